/*
 * Presenter contract for the red-button settings screen. Each Input and Change method passes one
 * user edit in, and InitView and OnBack start and leave the screen. Contact lookup is split
 * between GetPhoneFromContacts and GetPhoneFromUri.
 */
using DTO.Models.Settings;

namespace CatalogueForms.Droid
{
    public interface ISettingsPresenter
    {
        void OnDestroy();
        void RedButtonTypeChoose(RedButtonTypeEnum radioButtonTypeEnum);
        void ChangeSimState(SimNumEnum sinNum);
        void InitView();
        void InputPhoneNumber1(string phoneNumber1);
        void InputSmsNumber1(string smsNumber);
        void InputSmsNumber2(string smsNumber2);
        void InputSmsText(string smsText);
        void OnBack();
        void ChangeStateElrarioCall(bool isEnabled);
        void GetPhoneFromContacts();
        /// <summary>
        /// Takes an Android Uri plus a Context to read the phone number from.
        /// </summary>
        void GetPhoneFromUri(Android.Net.Uri uri, Android.Content.Context ctx);
    }
}
