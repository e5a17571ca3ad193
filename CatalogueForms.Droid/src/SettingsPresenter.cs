/*
 * Drives the settings screen: InitView copies each red-button field from the interactor's model
 * into the view. Each user input writes its field into that same model, echoes it to the view
 * where needed and saves at once. The model is shared with the interactor through GetModel, so
 * every save writes all edits made so far.
 */
using DTO.Models.Settings;

namespace CatalogueForms.Droid
{
    public class SettingsPresenter : ISettingsPresenter
    {
        ISettingsView mView;
        ISettingsInteractor mInteractor;

        public SettingsPresenter(ISettingsView view)
        {
            mView = view;
            mInteractor = new SettingsInteractor();
        }

        /// <summary>
        /// After this the view is null, so no method that touches the view may be called.
        /// </summary>
        public void OnDestroy()
        {
            mView = null;
        }

        public void RedButtonTypeChoose(RedButtonTypeEnum radioButtonTypeEnum)
        {
            mInteractor.GetModel().RedButtonType = radioButtonTypeEnum;
            mView.SetRadioButtonState(radioButtonTypeEnum);
            mInteractor.SaveModel();
        }

        public void ChangeSimState(SimNumEnum sinNum)
        {
            mInteractor.GetModel().SimNum = sinNum;
            mInteractor.SaveModel();
        }

        public void InitView()
        {
            mView.SetPhoneNumber(mInteractor.GetModel().PhoneNumberPredefined);
            mView.SetSmsNumber1(mInteractor.GetModel().SmsNumberPredefined1);
            mView.SetSmsNumber2(mInteractor.GetModel().SmsNumberPredefined2);
            mView.SetSmsText(mInteractor.GetModel().SmsTextPredefined);
            mView.SetRadioButtonState(mInteractor.GetModel().RedButtonType);
            mView.SetGpsIsEnabled(mInteractor.GetModel().IsSendGPS);
            mView.SetCallElrarioIsEnabled(mInteractor.GetModel().IsCallElrario);
            mView.SetSimState(mInteractor.GetModel().SimNum);
        }

        public void OnBack()
        {
            mInteractor.SaveModel();
            mView.NavigateBack();
        }

        public void InputPhoneNumber1(string phoneNumber1)
        {
            mInteractor.GetModel().PhoneNumberPredefined = phoneNumber1;
            mView.SetPhoneNumber(phoneNumber1);
            mInteractor.SaveModel();
        }

        public void InputSmsNumber1(string smsNumber)
        {
            mInteractor.GetModel().SmsNumberPredefined1 = smsNumber;
            mView.SetSmsNumber1(smsNumber);
            mInteractor.SaveModel();
        }

        public void InputSmsNumber2(string smsNumber2)
        {
            mInteractor.GetModel().SmsNumberPredefined2 = smsNumber2;
            mView.SetSmsNumber2(smsNumber2);
            mInteractor.SaveModel();
        }

        public void InputSmsText(string smsText)
        {
            mInteractor.GetModel().SmsTextPredefined = smsText;
            mView.SetSmsText(smsText);
            mInteractor.SaveModel();
        }

        /// <summary>
        /// Only updates the model; the value reaches storage on the next SaveModel, such as the one
        /// in OnBack.
        /// </summary>
        public void ChangeStateElrarioCall(bool isEnabled)
        {
            mInteractor.GetModel().IsCallElrario = isEnabled;
        }

        public void GetPhoneFromContacts()
        {
            mView.StartContactActivity();
        }

        /// <summary>
        /// Truncation counts raw characters before spaces are removed: a number longer than 15
        /// characters is cut to 16 if it contains '+' anywhere, otherwise to 15. Example: "+1 234
        /// 567 890 123 45" (21 characters) keeps "+1 234 567 890 1" and ends as "+12345678901".
        /// </summary>
        public void GetPhoneFromUri(Android.Net.Uri uri, Android.Content.Context ctx)
        {
            // получаем телефон с сырыми данными
            string phone = ContactHelper.GetContactPhoneFromUri(uri, ctx);

            // форматируем телефонный номер для заполнения номера телефона
            phone = phone.Length > 15 ? phone.IndexOf("+") != -1
                                            ? phone.Substring(0, 16) // PLUS + 15 = 16
                                            : phone.Substring(0, 15)
                                         : phone;

            // Spaces are removed only after the cut, so a spaced number can end with well under 15
            // digits.
            phone = phone.Replace(" ", "");

            mView.SetContactPhone(phone);
            // Persists the model as it stands once the view has the number.
            mInteractor.SaveModel();
        }
    }
}
