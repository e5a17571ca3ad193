/*
 * Shows a contact form for the current catalogue item in one of three layouts, chosen by the
 * "Type" intent extra. OnCreate first restores the shared Model state through InitCheckState,
 * which also creates the view model, and only then reads VM.CurrentItem to set the title and the
 * item caption. All four text fields share one editor-action handler, where Next or Tab moves
 * focus and Done sends the form. Each visible field gets a text watcher that toggles its warning
 * icon. A send reports back through the view model's MessageSended and MessageError events. Both
 * handlers read sendingProgress, so it must be set before a result can arrive.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using Android.Net;

using Newtonsoft.Json.Linq;

using DTO.Models;
using Android.Support.V4.View;
using Android.Graphics.Drawables;
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using V4App = Android.Support.V4.App;


using CatalogueForms.Droid.AsuncLoadImage;


namespace CatalogueForms.Droid
{
    [Activity(Label = "Feedback", ScreenOrientation = ScreenOrientation.Portrait, ClearTaskOnLaunch = true, Theme = "@android:style/Theme.Light.NoTitleBar")]
    public partial class FeedBackActivity : BaseFragmentActivity
    {
        /// <summary>
        /// The view fields are filled on first access by the properties below and then reused. A
        /// lookup before SetContentView finds nothing and leaves the field null, so the next access
        /// looks again.
        /// </summary>
        LinearLayout _backButton;
        LinearLayout _menuButton;

        FeedbackViewModel _vm;

        Button _sendMail;
        EditText _nameEditText;
        EditText _messageEditText;
        EditText _emailEditText;
        EditText _phoneEditText;
        TextView _itemInfoText;

        ImageView _nameAttentionIcon;
        ImageView _phoneAttentionIcon;
        ImageView _emailAttentionIcon;

        /// <summary>
        /// Form variant from the intent. 0 shows name, phone and e-mail with a radio choice between
        /// the last two, 1 shows name and phone, and any other value shows name and e-mail.
        /// </summary>
        int type;

        /// <summary>
        /// The result callbacks look at whether this dialog is still showing to decide whether to
        /// close the form.
        /// </summary>
        ProgressDialog sendingProgress;

        /// <summary>
        /// Null until InitCheckState runs in OnCreate.
        /// </summary>
        public FeedbackViewModel VM
        {
            get
            {
                return _vm;
            }
        }

        public Button SendMail
        {
            get
            {
                if (_sendMail == null)
                {
                    _sendMail = FindViewById<Button>(Resource.Id.sendMail);
                }

                return _sendMail;
            }
        }

        public EditText NameEditText
        {
            get
            {
                if (_nameEditText == null)
                {
                    _nameEditText = FindViewById<EditText>(Resource.Id.nameEditText);
                }

                return _nameEditText;
            }
        }

        public EditText MessageEditText
        {
            get
            {
                if (_messageEditText == null)
                {
                    _messageEditText = FindViewById<EditText>(Resource.Id.messageEditText);
                }

                return _messageEditText;
            }
        }

        public EditText EmailEditText
        {
            get
            {
                if (_emailEditText == null)
                {
                    _emailEditText = FindViewById<EditText>(Resource.Id.emailEditText);
                }

                return _emailEditText;
            }
        }

        public EditText PhoneEditText
        {
            get
            {
                if (_phoneEditText == null)
                {
                    _phoneEditText = FindViewById<EditText>(Resource.Id.phoneEditText);
                }

                return _phoneEditText;
            }
        }

        public TextView ItemInfoText
        {
            get
            {
                if (_itemInfoText == null)
                {
                    _itemInfoText = FindViewById<TextView>(Resource.Id.ItemInfoText);
                }

                return _itemInfoText;
            }
        }

        public LinearLayout BackButton
        {
            get
            {
                if (_backButton == null)
                {
                    _backButton = FindViewById<LinearLayout>(Resource.Id.mBackButton);
                }

                return _backButton;
            }
        }

        public LinearLayout MenuButton
        {
            get
            {
                if (_menuButton == null)
                {
                    _menuButton = FindViewById<LinearLayout>(Resource.Id.mMenuButton);
                }

                return _menuButton;
            }
        }

        public ImageView NameAttentionIcon
        {
            get
            {
                if (_nameAttentionIcon == null)
                {
                    _nameAttentionIcon = FindViewById<ImageView>(Resource.Id.nameAttentionIcon);
                }

                return _nameAttentionIcon;
            }
        }

        public ImageView PhoneAttentionIcon
        {
            get
            {
                if (_phoneAttentionIcon == null)
                {
                    _phoneAttentionIcon = FindViewById<ImageView>(Resource.Id.phoneAttentionIcon);
                }

                return _phoneAttentionIcon;
            }
        }

        public ImageView EmailAttentionIcon
        {
            get
            {
                if (_emailAttentionIcon == null)
                {
                    _emailAttentionIcon = FindViewById<ImageView>(Resource.Id.emailAttentionIcon);
                }

                return _emailAttentionIcon;
            }
        }

        /// <summary>
        /// Sets up the context holder and Model before any model read. The model is loaded from
        /// file only if it is not loaded yet, and the saved category and item are reloaded only
        /// when either one is still null.
        /// </summary>
        void InitCheckState()
        {
            if (ContextHolder.GetContext() == null)
            {
                ContextHolder.SetContext(ApplicationContext);
            }

            CurrentStateHelper helper = new CurrentStateHelper(ApplicationContext);

            if (!Model.Instance.IsLoaded)
            {
                Model.Instance.LoadCurrentDataFromFileNotAsync();
            }

            if (Model.Instance.CurrentCategory == null || Model.Instance.CurrentItem == null)
            {
                helper.LoadCurrentState();
            }

            // Created after the state restore so that the view model sees the restored current
            // item. OnCreate then dereferences VM.CurrentItem without a null check.
            _vm = new FeedbackViewModel();

            // Saved on every start, so a later restore returns to this category and item.
            helper.SaveCurrentState(Model.Instance.CurrentCategory, Model.Instance.CurrentItem);
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.FeedBackLayout);
            InitCheckState();

            BackButton.Click += (sender, e) =>
            {
                OnBackPressed();
            };

            // The menu button is hidden and its click handler does nothing.
            MenuButton.Visibility = ViewStates.Invisible;
            MenuButton.Click += (sender, e) =>
            {
            };

            // Defaults to 0, the radio variant, when no type is passed.
            type = Intent.GetIntExtra("Type", 0);
            // The category is looked up by the item's CatId. When it is null, the title stays
            // unset until the branch below sets it.
            var category = Model.Instance.GetCategory(VM.CurrentItem.CatId);
            if (category != null)
            {
                // The category name is only an interim title; each branch below replaces it.
                SetCustomTitle(category.Name);
            }



            // Subscribed before any send can start, so the result callbacks are not missed.
            VM.MessageSended += MessageSended;
            VM.MessageError += MessageError;



            // The send button and the Done action of every field both start a send through
            // SendMailClicked.
            SendMail.Click += SendMailClicked;
            // All four fields share one handler, so Next and Done behave the same in each of them.
            NameEditText.EditorAction += CodeEditTextAction;
            PhoneEditText.EditorAction += CodeEditTextAction;
            EmailEditText.EditorAction += CodeEditTextAction;
            MessageEditText.EditorAction += CodeEditTextAction;


            if (type == 0)
            {
                SetCustomTitle(Resources.GetString(Resource.String.sendMail));

                var radioGroup = FindViewById<RadioGroup>(Resource.Id.radioGroup);
                radioGroup.CheckedChange += RadioGroupAction;
                // Checking the radio button after attaching the handler runs RadioGroupAction
                // once. That sets the e-mail field as active and the phone field as disabled from
                // the start.
                radioGroup.Check(Resource.Id.emailButton);

                // The Check call above moved focus to the e-mail field, so this call must come
                // after it to start the user on the name field.
                NameEditText.RequestFocus();

                // All three calls pass true, so each one only attaches a watcher. The icons keep
                // their layout visibility until the first edit of their field.
                NameEditTextVisibile(true);
                PhoneEditTextVisibile(true);
                EmailEditTextVisibile(true);
                
            }
            else
            {
                // Without the radio group, RadioGroupAction never runs, so both contact fields
                // keep their layout's enabled and focus settings.
                FindViewById<RadioGroup>(Resource.Id.radioGroup).Visibility = ViewStates.Gone;

                if (type == 1)
                {

                    SetCustomTitle(Resources.GetString(Resource.String.requestCall));

                    NameEditTextVisibile(true);
                    PhoneEditTextVisibile(true);
                    EmailEditTextVisibile(false);
                    
                }
                else
                {
                    // Reached for any type other than 0 and 1, such as the 2 passed for the e-mail
                    // choice.
                    EmailEditTextVisibile(true);
                    NameEditTextVisibile(true);
                    PhoneEditTextVisibile(false);

                    SetCustomTitle(Resources.GetString(Resource.String.sendMail));
                }
            }

            // The item name is shown under the form as the subject of the message.
            ItemInfoText.Text = VM.CurrentItem.Name;

        }

        /// <summary>
        /// When the field is visible, this attaches a watcher that shows the warning icon while the
        /// field is empty. When it is hidden, the field and its icon are hidden together. Each call
        /// adds another handler, so calling it twice would attach two.
        /// </summary>
        void NameEditTextVisibile(bool isVisible)
        {
            if (isVisible)
            {
                NameEditText.AfterTextChanged += (sender, e) =>
                {
                    // Any character counts as filled, so a single space hides the icon.
                    if (NameEditText.Text.Length > 0)
                    {
                        NameAttentionIcon.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        NameAttentionIcon.Visibility = ViewStates.Visible;
                    }
                };
            }
            else
            {
                // A hidden field takes no layout space, and its icon is hidden with it so no
                // warning is shown for a field the user cannot see.
                NameEditText.Visibility = ViewStates.Gone;
                NameAttentionIcon.Visibility = ViewStates.Gone;

            }
        }

        /// <summary>
        /// Same pattern as the name field. Visible means a watcher is attached, and hidden means
        /// the field and its icon are both set to Gone.
        /// </summary>
        void PhoneEditTextVisibile(bool isVisible)
        {
            if (isVisible)
            {
                PhoneEditText.AfterTextChanged += (sender, e) =>
                {
                    // The phone text is checked only for length and not for format. For example,
                    // "abc" hides the icon.
                    if (PhoneEditText.Text.Length > 0)
                    {
                        PhoneAttentionIcon.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        PhoneAttentionIcon.Visibility = ViewStates.Visible;
                    }
                };
            }
            else
            {
                PhoneEditText.Visibility = ViewStates.Gone;
                PhoneAttentionIcon.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Same pattern as the name field, but the watcher also checks the e-mail address format.
        /// </summary>
        void EmailEditTextVisibile(bool isVisible)
        {
            if (isVisible)
            {
                EmailEditText.AfterTextChanged += (sender, e) =>
                {
                    // An empty e-mail field counts as acceptable. The icon only shows for
                    // non-empty text that fails Android's e-mail address pattern.
                    if ((EmailEditText.Text.Length > 0 && Android.Util.Patterns.EmailAddress.Matcher(EmailEditText.Text).Matches()) || string.IsNullOrEmpty(EmailEditText.Text))
                    {
                        // For example, "abc" has no "@" and shows the icon, while clearing the
                        // field hides it again.
                        EmailAttentionIcon.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        EmailAttentionIcon.Visibility = ViewStates.Visible;
                    }
                };
            }
            else
            {
                EmailEditText.Visibility = ViewStates.Gone;
                EmailAttentionIcon.Visibility = ViewStates.Gone;
            }
        }

        

        /// <summary>
        /// Only one contact field is editable at a time. The chosen field gets focus, and the other
        /// field keeps its text but is disabled.
        /// </summary>
        void RadioGroupAction(object sender, RadioGroup.CheckedChangeEventArgs e)
        {
            // Any id other than the two buttons leaves both fields as they are.
            switch (e.CheckedId)
            {
                case Resource.Id.emailButton:
                    PhoneEditText.Enabled = false;
                    PhoneEditText.Focusable = false;

                    // FocusableInTouchMode is set back explicitly because setting Focusable to
                    // false also clears focus in touch mode. Without it, the field could not be
                    // tapped into after being disabled once.
                    EmailEditText.Enabled = true;
                    EmailEditText.Focusable = true;
                    EmailEditText.FocusableInTouchMode = true;
                    EmailEditText.RequestFocus();

                    break;
                case Resource.Id.phoneButton:
                    // Mirrors the e-mail case. The phone field regains both focus flags before it
                    // requests focus.
                    PhoneEditText.Enabled = true;
                    PhoneEditText.Focusable = true;
                    PhoneEditText.FocusableInTouchMode = true;

                    EmailEditText.Enabled = false;
                    EmailEditText.Focusable = false;
                    PhoneEditText.RequestFocus();

                    break;
            }
        }

        void CodeEditTextAction(object sender, TextView.EditorActionEventArgs e)
        {
            // Both the IME Next action and a Tab key release move focus to the next field.
            if (e.ActionId == Android.Views.InputMethods.ImeAction.Next || e.Event != null && e.Event.KeyCode == Keycode.Tab && e.Event.Action == KeyEventActions.Up)
            {
                ((EditText)sender).FocusSearch(FocusSearchDirection.Forward).RequestFocus();
            }
            else if (e.ActionId == Android.Views.InputMethods.ImeAction.Done)
            {
                // The send starts before the keyboard is hidden. The window token comes from the
                // field that raised the Done action.
                SendMailClicked(sender, e);
                // The using block disposes the managed wrapper of the input method service after
                // the keyboard is hidden.
                using (var inm = (Android.Views.InputMethods.InputMethodManager)GetSystemService(Context.InputMethodService))
                {
                    inm.HideSoftInputFromWindow(((EditText)sender).WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);
                }
            }
        }

        /// <summary>
        /// The result may arrive off the UI thread, so the UI work is posted. The form only closes
        /// if the progress dialog is still showing. The toast appears in every case.
        /// </summary>
        void MessageSended(string status)
        {
            RunOnUiThread(() =>
            {
                // Closing the form through OnBackPressed comes before the dialog is dismissed. If
                // the dialog is no longer showing, the form stays open and only the toast appears.
                if (sendingProgress.IsShowing)
                {
                    OnBackPressed();
                    sendingProgress.Dismiss();
                }

                // The status text from the view model is shown as it is.
                Toast.MakeText(this, status, ToastLength.Short).Show();
            });
        }

        /// <summary>
        /// On failure only the progress dialog is dismissed. The form stays open with the text the
        /// user entered.
        /// </summary>
        void MessageError(string status)
        {

            RunOnUiThread(() =>
            {
                if (sendingProgress.IsShowing)
                {
                    sendingProgress.Dismiss();
                }
            });

            // An empty status from the server is replaced with the generic server error text.
            if (string.IsNullOrEmpty(status))
            {
                status = Resources.GetString(Resource.String.ServerError);
            }

            // Posted after the dismissal, so the toast with the status, or with the replacement
            // text, follows it on the UI thread.
            RunOnUiThread(() =>
            {
                Toast.MakeText(this, status, ToastLength.Short).Show();
            });
        }
    }
}
