using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace CatalogueForms.Droid
{
    /// <summary>
    /// NoHistory keeps this screen off the back stack, so pressing back in the catalogue never
    /// returns to the splash.
    /// </summary>
    [Activity(Theme = "@style/MyTheme.Splash", MainLauncher = true, NoHistory = true, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.SplashScreen);

            var versionNumber = PackageManager.GetPackageInfo(PackageName, 0).VersionName;
            FindViewById<TextView>(Resource.Id.textVersion).Text = GetString(Resource.String.version, new Java.Lang.Object[] { versionNumber });
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Initialisation runs on a worker task so the splash layout can draw while storage and
            // services are set up.
            var t = new Task(() => { InitModel(); });

            // The continuation is bound to the UI synchronization context captured here, so
            // StartActivity runs on the main thread after InitModel finishes, whether or not it
            // threw.
            t.ContinueWith(task =>
            {
                var intent = new Intent(Application.Context, typeof(CatalogActivity));
                this.StartActivity(intent);

            }, TaskScheduler.FromCurrentSynchronizationContext());

            t.Start();
        }

        private void InitModel()
        {
            // The user, the favourites and the update below read the context.
            ContextHolder.SetContext(ApplicationContext);
            VersionHelper.CheckVersion(this);

            //Create model
            var model = new Model();
            // Each static helper is created only when still null, so a resumed splash keeps the
            // instances already in use.
            InitServices();
            var versionCode = Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionCode;
            MessagesModel.DataService = new MessagesDataService("http://app.catalogue.example", ".php", new AndroidRequestApi(), versionCode);
            // Update is called only after DataService and UserService are assigned, because it
            // goes through them.
            Model.Instance.Update();
        }

        /// <summary>
        /// The model's helpers, user service and catalogue data service, which Update and LoadItem
        /// go through; a push that starts the app with no screen sets them here too.
        /// </summary>
        public static void InitServices()
        {
            if (Model.FavouritesHelper == null)
            {
                Model.FavouritesHelper = new FavouritesHelper();
            }

            if (Model.FavouritesPicHelper == null)
            {
                Model.FavouritesPicHelper = new FavouritesPicHelper();
            }

            if (Model.FileHelper == null)
            {
                Model.FileHelper = new FileHelper();
            }

            if (Model.UserPreference == null)
            {
                Model.UserPreference = new UserPreference();
            }

            if (Model.RunOnUI == null)
            {
                Model.RunOnUI = new AndroidRunOnUI();
            }

            if (Model.FileHelper == null)
            {
                Model.FileHelper = new FileHelper();
            }

            if (MessagesModel.FileHelper == null)
            {
                MessagesModel.FileHelper = new MessagesFileHelper();
            }

            AppSettings.DeviceId = DeviceIdHelper.DeviceId;
            Model.UserService = new UserService();

            var versionCode = Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionCode;
            // Both data services are replaced on every run and get the same request API type and
            // version code (the messages one in InitModel).
            Model.DataService = new DataService("http://m.catalogue.example", ".php", new AndroidRequestApi(), versionCode);
        }
    }
}
