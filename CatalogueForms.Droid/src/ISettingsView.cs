/*
 * View contract for the red-button settings screen. Its setters display the stored fields,
 * NavigateBack leaves the screen, and StartContactActivity and SetContactPhone handle contact
 * picking.
 */
using DTO.Models.Settings;

namespace CatalogueForms.Droid
{
    public interface ISettingsView
    {
        void NavigateBack();
        void SetRadioButtonState(RedButtonTypeEnum redButtonTypeEnum);
        void SetSimState(SimNumEnum simNum);
        void SetRedButtonState();

        void SetPhoneNumber(string PhoneNumber);
        void SetSmsNumber1(string SmsNumber1);
        void SetSmsNumber2(string SmsNumber2);
        void SetSmsText(string SmsText);
        void SetGpsIsEnabled(bool GpsIsEnabled);
        void SetCallElrarioIsEnabled(bool callElrarioIsEnbaled);
        /// <summary>
        /// This opens the contact picker, and SetContactPhone then shows the number that was
        /// chosen.
        /// </summary>
        void StartContactActivity();
        void SetContactPhone(string phone);
    }
}
