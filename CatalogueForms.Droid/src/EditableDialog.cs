/*
 * Shows a dialog for editing one settings value: the phone number, one of two SMS numbers, or the
 * SMS text, selected by the "TYPE" argument that GetInstance stores with the title. OnCreateView
 * reads those arguments, inflates the layout, prefills the field from SettingsRedButtonRepository
 * and sets up input rules for the type. OK passes the text through invokePresenter to the settings
 * presenter and then dismisses the dialog. The presenter can be given through SetPresenter, is
 * replaced in OnActivityCreated by the hosting SettingsActivity's presenter, and is cleared in
 * OnDestroy. IsContactsAvailable has to be set before the view is created, and SetContactPhone
 * writes a chosen number into the field.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using DTO.Models.Settings;

namespace CatalogueForms.Droid
{
    public class EditableDialog : DialogFragment
    {
        /// <summary>
        /// Accepted values of the "TYPE" argument. Any other value leaves the field unfilled, and
        /// OK then sends nothing.
        /// </summary>
        private const string TYPE_PHONE = "phone";
        private const string TYPE_SMS1 = "sms1";
        private const string TYPE_SMS2 = "sms2";
        private const string TEXT = "text";

        private string mTitle;
        private Context mContext;

        private Button mButton_Ok;
        private Button mButton_Cancel;
        private Button mButton_Contact;

        private EditText mEditText_Text;
        private TextView mTextView_Title;

        private ISettingsPresenter mSettingsPresenter = null;
        private TextView TextView_DialogEditable_Info;

        /// <summary>
        /// Empty until OnCreateView reads the argument. invokePresenter does nothing while it stays
        /// empty.
        /// </summary>
        private string type = "";

        public EditableDialog() : base()
        { 
        
        }

        /// <summary>
        /// Read only in OnCreateView, so setting it after the dialog is shown has no effect on the
        /// contact button.
        /// </summary>
        public bool IsContactsAvailable { get; set; }

        /// <summary>
        /// Title and type go into Arguments rather than fields so the values are still there when
        /// the framework recreates the fragment with the parameterless constructor.
        /// </summary>
        public static EditableDialog GetInstance(string title, string type)
        {
            EditableDialog edit = new EditableDialog();
            Bundle bundle = new Bundle();
            bundle.PutString("TITLE", title);
            bundle.PutString("TYPE", type);
            edit.Arguments = bundle;

            return edit;
        }

        public void SetPresenter(ISettingsPresenter presenter)
        {
            this.mSettingsPresenter = presenter;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // A window feature must be requested before the dialog's content is set, so this runs
            // at the start of view creation.
            this.Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            mContext = this.Activity.ApplicationContext;

            // A missing title or type becomes an empty string, so the later Text assignment and
            // type comparisons never see null.
            mTitle = this.Arguments.GetString("TITLE");
            if (mTitle == null)
            {
                mTitle = "";
            }
            this.type = this.Arguments.GetString("TYPE");
            if (this.type == null)
            {
                this.type = "";
            }

            View view = inflater.Inflate(Resource.Layout.Fragment_Dialog_Editable, container, false);

            mButton_Ok = view.FindViewById<Button>(Resource.Id.Button_DialogEditable_Ok);
            // The keyboard is hidden while the dialog still holds focus, because after Dismiss the
            // focused view is gone.
            mButton_Ok.Click += delegate
            {
                HideKeyboard();
                invokePresenter(mEditText_Text.Text);
                this.Dismiss();
            };

            mButton_Cancel = view.FindViewById<Button>(Resource.Id.Button_DialogEditable_Cancel);
            mButton_Cancel.Click += delegate
            {
                HideKeyboard();
                this.Dismiss();
            };

            mEditText_Text = view.FindViewById<EditText>(Resource.Id.edittext_dialog_editable_text);
            // Single line is the default. The TEXT case below switches it back to multi-line.
            mEditText_Text.SetSingleLine();
            mTextView_Title = view.FindViewById<TextView>(Resource.Id.TextView_DialogEditable_Title);
            mTextView_Title.Text = mTitle;
            TextView_DialogEditable_Info = view.FindViewById<TextView>(Resource.Id.TextView_DialogEditable_Info);

            mButton_Contact = view.FindViewById<Button>(Resource.Id.button_dialog_editable_cotact);

            ISettingsRedButtonRepository repository = new SettingsRedButtonRepository();

            // Each type prefills the field with its stored predefined value.
            switch (this.type)
            {
                case EditableDialog.TEXT:
                    mEditText_Text.SetLines(4);
                    mEditText_Text.Gravity = GravityFlags.Top;
                    mEditText_Text.SetSingleLine(false);
                    mButton_Contact.Visibility = ViewStates.Gone;
                    TextView_DialogEditable_Info.Visibility = ViewStates.Visible;
                    // While the field is empty OK is disabled. The handler is attached before the
                    // prefill below, so assigning the stored text runs it and sets the initial OK
                    // state.
                    mEditText_Text.TextChanged += delegate
                    {
                        if (mEditText_Text.Text == "")
                        {
                            mButton_Ok.Enabled = false;
                            return;
                        }
                        if (!mButton_Ok.Enabled)
                        {
                            mButton_Ok.Enabled = true;
                        }
                    };

                    mEditText_Text.Text = repository.GetSettings().SmsTextPredefined;                    
                    break;
                case TYPE_PHONE:                    
                    mEditText_Text.Text = repository.GetSettings().PhoneNumberPredefined;
                    break;
                case TYPE_SMS1:                   
                    mEditText_Text.Text = repository.GetSettings().SmsNumberPredefined1;
                    break;
                case TYPE_SMS2:                   
                    mEditText_Text.Text = repository.GetSettings().SmsNumberPredefined2;                    
                    break;
            }

            // Number types get a phone keyboard and a 16-character limit. The filter also applies
            // to text set later through SetContactPhone, so a longer number is cut to 16
            // characters.
            if (this.type == TYPE_PHONE || this.type == TYPE_SMS1 || this.type == TYPE_SMS2)
            {
                mEditText_Text.InputType = InputTypes.ClassPhone;
                mEditText_Text.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(16) });

                // When the stored number is blank, "+375" is shown as a starting value.
                // invokePresenter converts it back to empty.
                if (string.IsNullOrEmpty(mEditText_Text.Text) || string.IsNullOrWhiteSpace(mEditText_Text.Text))
                {
                    mEditText_Text.Text = "+375";
                }
            }           

            if (this.IsContactsAvailable)
            {
                // The null check matters because OnDestroy clears the presenter.
                mButton_Contact.Click += delegate(object sender, System.EventArgs args)
                {
                    if (mSettingsPresenter != null)
                    {
                        mSettingsPresenter.GetPhoneFromContacts();
                    }
                };
            }
            else
            {
                mButton_Contact.Visibility = ViewStates.Gone;
            }

            // The minimum width is 80% of the screen width, so a 1080 px screen gives an 864 px
            // dialog.
            Point screenSize = new Point();
            this.Activity.WindowManager.DefaultDisplay.GetSize(screenSize);
            int width = screenSize.X;
            view.SetMinimumWidth((int)(width * 0.8));

            // Focusing the field and asking for a visible soft input opens the keyboard as soon as
            // the dialog appears.
            mEditText_Text.RequestFocus();
            Dialog.Window.SetSoftInputMode(SoftInput.StateVisible);

            return view;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {            
            base.OnActivityCreated(savedInstanceState);
            // This overrides any presenter passed earlier through SetPresenter.
            this.mSettingsPresenter = (this.Activity as SettingsActivity).GetPresenter();
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        private void HideKeyboard()
        {
            // Only acts when a view inside the dialog has focus, because its window token is
            // needed to hide the keyboard.
            if (this.Dialog.CurrentFocus != null)
            {
                using (InputMethodManager inputMethodManager = (InputMethodManager)this.Activity.GetSystemService(Context.InputMethodService))
                {
                    inputMethodManager.HideSoftInputFromWindow(this.Dialog.CurrentFocus.WindowToken, HideSoftInputFlags.NotAlways);
                }               
            }
        }

        private void invokePresenter(string value)
        {
            // Text left at exactly "+375" is sent as empty, so leaving the starting value clears
            // the stored number.
            if(value == "+375")
            {
                value = "";
            }
            if (mSettingsPresenter != null && this.type != "")
            {
                switch (this.type)
                {
                    case EditableDialog.TYPE_PHONE:
                        mSettingsPresenter.InputPhoneNumber1(value);
                        break;
                    case EditableDialog.TYPE_SMS1:
                        mSettingsPresenter.InputSmsNumber1(value);
                        break;
                    case EditableDialog.TYPE_SMS2:
                        mSettingsPresenter.InputSmsNumber2(value);
                        break;
                    case EditableDialog.TEXT:
                        mSettingsPresenter.InputSmsText(value);
                        break;
                    default:

                        break;
                }
            }
        }

        /// <summary>
        /// The view must already be created, because the field is assigned only in OnCreateView.
        /// </summary>
        public void SetContactPhone(string phone)
        {
            this.mEditText_Text.Text = phone;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Cleared so click handlers that fire late skip the presenter calls.
            this.mSettingsPresenter = null;
        }
    }
}
