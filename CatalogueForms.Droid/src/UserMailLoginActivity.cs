/*
 * Registers a user with a server, starting either from an incoming link or from manual entry.
 * OnCreate restores a saved user code and then parses a link query of the form type=code. The type
 * sets IsVolunteer (for regid or bokk) and Messages (for regid only), and these two flags decide
 * the input hint, the validation, the phone prefix and which data service receives the
 * registration. Confirming calls SendGuid, which hides the form and calls RegisterUser. The
 * success and failure callbacks switch to the UI thread with RunOnUiThread and then either store
 * the user and show the OK button, or bring the form back with an error. OK and Cancel both start
 * a background Model update and return to SplashActivity.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;

using Android.OS;
using Android.Views;

using Android.Widget;

using DTO.Models;

using ZXing;
using Xamarin.Auth;
using ZXing.Mobile;

namespace CatalogueForms.Droid
{
    /// <summary>
    /// Opens this screen from links with the scheme "elrario" and host "guid"; the query string
    /// carries the link type and the user code.
    /// </summary>
    [IntentFilter(new[] { Intent.ActionView },
        DataScheme = "elrario",
        DataHost = "guid",
        Categories = new[]
            {
                Intent.CategoryBrowsable,
                Intent.CategoryDefault
            })]

    [Activity]
    public class UserMailLoginActivity : BaseFragmentActivity, Interfaces.IViewInit
    {
        // Bundle key that OnSaveInstanceState and OnCreate use so the user code survives
        // recreation of the activity.
        private const string USERCODE_BUNDLE = "USERCODE";

        public ProgressBar WaitBar;
        public TextView InfoView;
        public Button OkButton;
        private LinearLayout UserMailLogin_LinerLayout_PhoneLoginBody;
        private Button UserMailLogin_Button_PhoneOk;
        private EditText UserMailLogin_EditText_Phone;
        private Button UserMailLogin_Button_PhoneCancel;
        private TextView UserMailLogin_TextView_Error;
        private TextView UserMailLogin_TextView_Enter;
        private TextView UserMailLogin_TextView_Code;
        private Button UserMailLogin_Button_ScanQR;

        // Comes from saved state or from the link query, and is sent to the server by SendGuid.
        private string UserCode { get; set; }

        // True when the link type is regid or bokk; it switches entry from a nine-digit local
        // number to free text or a full number.
        private bool IsVolunteer;
        // True only for regid links; it routes registration to MessagesDataService and keeps the
        // resulting user in MessagesModel instead of saving it through UserService.
        private bool Messages;
        // Kept by SendGuid so that RegisterUser_Success can store the phone number with the user.
        string _phone;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The saved code is restored first, so a link query that parses successfully overrides
            // it.
            if (savedInstanceState != null && savedInstanceState.ContainsKey(USERCODE_BUNDLE))
            {
                UserCode = savedInstanceState.GetString(USERCODE_BUNDLE);
            }

            SetContentView(Resource.Layout.activity_usermaillogin);

            // EncodedQuery is used without percent-decoding. For example, "regid=abc123" has '='
            // at index 5, so UserCode is "abc123", type is "regid" and both flags are true.
            // Without '=', IndexOf returns -1: UserCode becomes the whole query, then Substring(0,
            // -1) throws, the exception is caught, and both flags stay false.
            if (Intent != null && Intent.Data != null && Intent.Data.EncodedQuery != null)
            {
                string query = Intent.Data.EncodedQuery;
                try
                {
                     UserCode = query.Substring(query.IndexOf("=") + 1, query.Length - query.IndexOf("=") - 1);
                     string type = query.Substring(0, query.IndexOf("="));
                    IsVolunteer = type == "regid" || type == "bokk";
                    Messages = type == "regid";
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
            // Must run after the query has been parsed, because InitViewState reads IsVolunteer to
            // choose the prompt and the input type.
            InitFindView();
            InitViewState();
            InitEvents();

            // ZXing.Net.Mobile needs this Android initialization before MobileBarcodeScanner.Scan
            // is used by the scan button.
            MobileBarcodeScanner.Initialize(Application);
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutString(USERCODE_BUNDLE, UserCode);
        }

        // Clears the current item and opens SplashActivity before the base handler finishes this
        // activity.
        public override void OnBackPressed()
        {
            Model.Instance.CurrentItem = null;
            StartActivity(new Intent(this, typeof(SplashActivity)));
            base.OnBackPressed();
        }

        // Hides the form, shows the progress bar with the request message, and sends the user
        // code, phone, push registration ID, device ID and app version code to the service that
        // Messages selects.
        private void SendGuid(string userCode, string phone)
        {
            UserMailLogin_LinerLayout_PhoneLoginBody.Visibility = ViewStates.Gone;
            WaitBar.Visibility = ViewStates.Visible;
            InfoView.Visibility = ViewStates.Visible;
            InfoView.Text = Resources.GetString(Resource.String.params_zapros_dannih);
            _phone = phone;
            if (Messages)
            {
                new MessagesDataService("https://app.rescue-service.example", ".php", new AndroidRequestApi(), Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionCode).RegisterUser(RegisterUser_Success, RegisterUser_Failed, Model.Instance.GCMRegistrationID, DeviceIdHelper.DeviceId, userCode, phone);
            }
            else
            {
                new DataService("https://m.rescue-service.example", ".php", new AndroidRequestApi(), Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionCode).RegisterUser(RegisterUser_Success, RegisterUser_Failed, Model.Instance.GCMRegistrationID, DeviceIdHelper.DeviceId, userCode, phone);
            }
        }

        // A null or empty list shows the wrong-number error. A first entry with a null guid shows
        // the expired-authorization error. Otherwise, a UserModel is built from the first entry's
        // guid and usr_id, with the whole list kept as its groups.
        private void RegisterUser_Success(System.Collections.Generic.List<UserGroup> result)
        {
            RunOnUiThread(() =>
            {
                InfoView.Visibility = ViewStates.Gone;
                WaitBar.Visibility = ViewStates.Gone;
                if (result != null && result.Count > 0)
                {
                    var userOne = result.First();
                    if (userOne != null && userOne.guid != null)
                    {
                        var userCode = result.First().guid;
                        var userRepository = new UserService();
                        var user = new UserModel();
                        user.UserCode = userCode;
                        user.GroupsList = result;
                        user.Phone = _phone;
                        user.UserId = result.First().usr_id;
                        // For regid links the user is kept only in MessagesModel.Instance;
                        // otherwise it is persisted with UserService.SaveUser.
                        if (Messages)
                        {
                            MessagesModel.Instance.User  = user;
                        }
                        else
                        {
                            userRepository.SaveUser(user);
                        }

                        InfoView.Visibility = ViewStates.Visible;
                        InfoView.Text = this.Resources.GetString(Resource.String.params_uspeshnaya_registaciya) + " " + user.GetGroupString();
                        OkButton.Visibility = ViewStates.Visible;
                        // When a push registration ID exists, it is sent to each backend for which
                        // a user code is available; the main backend's code is read back through
                        // UserService.GetUser.
                        if (!string.IsNullOrEmpty(Model.Instance.GCMRegistrationID))
                        {
                            if (!string.IsNullOrEmpty(userRepository.GetUser().UserCode))
                            {
                                Model.Instance.SendRecipientRegistrationId(
                                    Model.Instance.GCMRegistrationID,
                                    DeviceIdHelper.DeviceId,
                                    userRepository.GetUser().UserCode, r => { });
                            }

                            if (!string.IsNullOrEmpty(MessagesModel.Instance.User.UserCode))
                            {
                                MessagesModel.DataService.SaveRegistrationId(
                                    (r) => { },
                                    (er) => { },
                                    Model.Instance.GCMRegistrationID,
                                    DeviceIdHelper.DeviceId,
                                    MessagesModel.Instance.User.UserCode);
                            }
                        }

                        // Asks for location and storage permissions; both callbacks are empty, so
                        // the answer does not change what happens next.
                        PermissionHelper.Instance.GetPermission(
                            this,
                            new[]{
                                Android.Manifest.Permission.AccessCoarseLocation,
                                Android.Manifest.Permission.AccessFineLocation,
                                Android.Manifest.Permission.ReadExternalStorage,
                                Android.Manifest.Permission.ReadExternalStorage
                            },
                            () =>
                            {
                            },
                            () =>
                            {
                            }
                        );
                    }
                    else
                    {
                        UserMailLogin_TextView_Error.Visibility = ViewStates.Visible;
                        UserMailLogin_TextView_Error.Text = "Срок авторизации окончен, пожалуйста, обратитесь к отправителю ссылки (или на ящик apps@rescue-service.example)";
                        UserMailLogin_LinerLayout_PhoneLoginBody.Visibility = ViewStates.Visible;
                    }
                }
                else
                {
                    UserMailLogin_TextView_Error.Visibility = ViewStates.Visible;
                    UserMailLogin_TextView_Error.Text = "Неправильный номер" + (IsVolunteer ? " или код авторизации" : "") + ": введите правильный номер" + (IsVolunteer ? " или код авторизации" : "") + " или обратитесь к отправителю ссылки (или на ящик: app@rescue-service.example)";
                    UserMailLogin_LinerLayout_PhoneLoginBody.Visibility = ViewStates.Visible;
                }
            });
        }
        // Any exception produces the same no-connection message. The progress bar is hidden and
        // the phone form is shown again so the user can retry.
        private void RegisterUser_Failed(Exception result)
        {
            RunOnUiThread(() =>
            {
                WaitBar.Visibility = ViewStates.Gone;
                UserMailLogin_TextView_Error.Visibility = ViewStates.Visible;
                UserMailLogin_TextView_Error.Text = "Нет подключения к серверу";
                UserMailLogin_LinerLayout_PhoneLoginBody.Visibility = ViewStates.Visible;
            });
        }
        public void InitFindView(View view = null)
        {
            WaitBar = FindViewById<ProgressBar>(Resource.Id.UserMailLogin_ProgressBar_Wait);
            InfoView = FindViewById<TextView>(Resource.Id.UserMailLogin_TextView_Info);
            OkButton = FindViewById<Button>(Resource.Id.UserMailLogin_Button_Ok);

            UserMailLogin_LinerLayout_PhoneLoginBody = FindViewById<LinearLayout>(Resource.Id.UserMailLogin_LinerLayout_PhoneLoginBody);
            UserMailLogin_Button_PhoneOk = FindViewById<Button>(Resource.Id.UserMailLogin_Button_PhoneOk);
            UserMailLogin_Button_PhoneCancel = FindViewById<Button>(Resource.Id.UserMailLogin_Button_PhoneCancel);
            UserMailLogin_EditText_Phone = FindViewById<EditText>(Resource.Id.UserMailLogin_EditText_Phone);
            UserMailLogin_TextView_Error = FindViewById<TextView>(Resource.Id.UserMailLogin_TextView_Error);
            UserMailLogin_TextView_Enter = FindViewById<TextView>(Resource.Id.UserMailLogin_TextView_Enter);
            UserMailLogin_TextView_Code = FindViewById<TextView>(Resource.Id.UserMailLogin_TextView_Code);

            UserMailLogin_Button_ScanQR = FindViewById<Button>(Resource.Id.UserMailLogin_Button_ScanQR);
        }

        public void InitEvents()
        {
            // Marks the menu item whose Id is WhilePlus as not viewed, starts the background
            // update, opens SplashActivity and finishes this activity.
            OkButton.Click += (sender, args) =>
            {
                var crashWhilePlus = Model.Instance.Items.FirstOrDefault(x => x.Id == (int)MenuItemParamEnum.WhilePlus);
                if (crashWhilePlus != null)
                {
                    crashWhilePlus.IsViewed = false;
                }
                Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
                StartUpdate();
                StartActivity(new Intent(this, typeof(SplashActivity)));
                Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
                Finish();
            };

            // Valid non-volunteer input gets the 375 prefix, so "291234567" is sent as
            // "375291234567"; volunteer input is sent unchanged.
            UserMailLogin_Button_PhoneOk.Click += (sender, args) =>
            {
                if (IsInputCorrect(UserMailLogin_EditText_Phone.Text))
                {
                    Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
                    SendGuid(UserCode, (IsVolunteer ? "" : "375") + UserMailLogin_EditText_Phone.Text);
                    Window.SetSoftInputMode(SoftInput.StateHidden);
                    return;
                }
                UserMailLogin_TextView_Error.Visibility = ViewStates.Visible;
                UserMailLogin_TextView_Error.Text = "Неправильный номер" + (IsVolunteer ? " или код авторизации" : "") + ": введите правильный номер" + (IsVolunteer ? " или код авторизации" : "") + " или обратитесь к отправителю ссылки (или на ящик: app@rescue-service.example)";
                UserMailLogin_LinerLayout_PhoneLoginBody.Visibility = ViewStates.Visible;
            };

            // Leaves without registering, but still triggers the background Model update before
            // returning to SplashActivity.
            UserMailLogin_Button_PhoneCancel.Click += (sender, args) =>
            {
                StartUpdate();
                Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
                StartActivity(new Intent(this, typeof(SplashActivity)));
                Finish();
            };

            // A cancelled scan gives a null result and leaves the field unchanged; otherwise every
            // '+' is removed, so "+375291234567" becomes "375291234567".
            UserMailLogin_Button_ScanQR.Click += async (sender, args) =>
            {
                var result = await QRTask();
                if (result?.Text != null)
                {
                    UserMailLogin_EditText_Phone.Text = (result.Text ?? "").Replace("+","");
                }
            };
        }

        private static async Task<ZXing.Result> QRTask()
        {
            return await new MobileBarcodeScanner().Scan();
        }

        // Non-volunteers must enter exactly nine digits. For volunteers, "^.+$" matches any
        // non-empty text without line breaks, so both full numbers and authorization codes pass.
        private  bool IsInputCorrect(string input)
        {
            if (!IsVolunteer)
            {
                return new Regex(@"^\d{9}$").IsMatch(input);
            }
            else
            {
                return new Regex(@"^375\d{9}$").IsMatch(input) || new Regex(@"^.+$").IsMatch(input);
            }
        }
        // Runs Model.Instance.Update on the thread pool without waiting for it, so SplashActivity
        // opens before the update finishes, and nothing here observes the task's result or
        // exceptions.
        private void StartUpdate()
        {
            var task = new Task(() =>
            {
                Model.Instance.Update();
            });
            task.Start();
        }

        // Sets up the form for the mode chosen by IsVolunteer: the prompt, text or phone keyboard,
        // the code label, and a QR scan button shown only when the device has a camera. It then
        // focuses the field and shows the keyboard.
        public void InitViewState()
        {
            InfoView.Visibility = ViewStates.Gone;
            UserMailLogin_LinerLayout_PhoneLoginBody.Visibility = ViewStates.Visible;
            UserMailLogin_TextView_Enter.Text = "Введите, пожалуйста, ваш телефонный номер в формате " + (IsVolunteer ? "375YYXXXXXXX или код авторизации" : "YYXXXXXXX");
            UserMailLogin_EditText_Phone.InputType = IsVolunteer ? Android.Text.InputTypes.ClassText : Android.Text.InputTypes.ClassPhone;
            UserMailLogin_TextView_Code.Visibility = IsVolunteer ? ViewStates.Gone : ViewStates.Visible;
            UserMailLogin_Button_ScanQR.Visibility = (IsVolunteer && PackageManager.HasSystemFeature("android.hardware.camera.any")) ? ViewStates.Visible : ViewStates.Gone;
            UserMailLogin_EditText_Phone.RequestFocus();
            Window.SetSoftInputMode(SoftInput.StateVisible);
        }
    }
}
