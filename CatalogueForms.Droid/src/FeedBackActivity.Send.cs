using System;
using Android.App;
using Android.Views;
using Android.Widget;
using DTO.Models;

namespace CatalogueForms.Droid
{
    public partial class FeedBackActivity
    {
        /// <summary>
        /// Builds the form from the shown fields and sends it for the current item. A missing
        /// name, message or contact (the chosen one of e-mail and phone) or a wrong e-mail is
        /// refused with its message; the result comes back to MessageSended or MessageError.
        /// </summary>
        void SendMailClicked(object sender, EventArgs e)
        {
            bool emailUsed = EmailEditText.Visibility == ViewStates.Visible && EmailEditText.Enabled;
            bool phoneUsed = PhoneEditText.Visibility == ViewStates.Visible && PhoneEditText.Enabled;

            int error = 0;
            if (NameEditText.Text.Trim().Length == 0)
                error = Resource.String.enterName;
            else if (emailUsed && EmailEditText.Text.Trim().Length == 0 && !phoneUsed)
                error = type == 0 ? Resource.String.fillContactString : Resource.String.enterMail;
            else if (phoneUsed && PhoneEditText.Text.Trim().Length == 0)
                error = type == 0 ? Resource.String.fillContactString : Resource.String.enterPhone;
            else if (emailUsed && !Android.Util.Patterns.EmailAddress.Matcher(EmailEditText.Text.Trim()).Matches())
                error = Resource.String.invalidEmail;
            else if (MessageEditText.Text.Trim().Length == 0)
                error = Resource.String.enterMessage;

            if (error != 0)
            {
                Toast.MakeText(this, error, ToastLength.Short).Show();
                return;
            }

            var form = new FeedBackForm
            {
                Name = NameEditText.Text.Trim(),
                Message = MessageEditText.Text.Trim(),
                Phone = phoneUsed ? PhoneEditText.Text.Trim() : null,
                EmailFrom = emailUsed ? EmailEditText.Text.Trim() : null,
                EmailTo = VM.CurrentItem.Email,
                Item = VM.CurrentItem.Name
            };

            sendingProgress = new ProgressDialog(this);
            sendingProgress.SetMessage(Resources.GetString(Resource.String.sending));
            sendingProgress.Show();
            VM.SendMessage(form);
        }
    }
}
