/*
 * Keeps the signed-in user in memory behind a UserManager singleton that loads from UserDb once
 * and writes every save back to storage. UserService exposes this to shared code and adds server
 * calls: ReloginUser re-registers the current user to refresh their group list, and Logout
 * unregisters the device, clears the saved user and registers the device again with blank user
 * details.
 */
using DTO.Models;
using CatalogueForms.Interfaces;
using SharedResources;

namespace CatalogueForms.Droid
{
    public class UserManager
    {
        static UserManager mInstance;

        #region Constructor
        /// <summary>
        /// Runs once, on first access to Instance, so later reads of Model come from memory rather
        /// than the database.
        /// </summary>
        UserManager()
        {
            UserDb db = new UserDb();
            Model = db.LoadData();
        }
        #endregion

        public static UserManager Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new UserManager();
                }
                return mInstance;
            }
        }

        public UserModel Model { get; set; }

        #region Method
        /// <summary>
        /// Memory and storage are updated together, so GetUser reflects the change at once.
        /// </summary>
        public void SaveModel(UserModel model)
        {
            Model = model;
            UserDb db = new UserDb();
            db.SaveUser(model);
        }
        #endregion
    }

    public class UserService : IUserService
    {
        public UserService() { }

        public UserModel GetUser()
        {
            return UserManager.Instance.Model;
        }

        public void SaveUser(UserModel model)
        {
            UserManager.Instance.SaveModel(model);
        }

        public void ReloginUser()
        {
            // The installed app's version code is passed to DataService for the requests built
            // here.
            int assemblyVersionCode = Android.App.Application.Context.PackageManager
                .GetPackageInfo(Android.App.Application.Context.PackageName, 0).VersionCode;

            DataService service = new DataService("http://m.service.example", ".php", new AndroidRequestApi(), assemblyVersionCode);
            UserModel existUser = GetUser();
            service.RegisterUser(result =>
            {
                lock (new object())
                {
                    var id = DeviceIdHelper.DeviceId;
                    // Only a non-empty group list replaces the saved user. The new model copies
                    // the code and phone from the current user and takes its groups from the
                    // server, leaving other UserModel fields at their defaults. Errors are ignored
                    // and the old user is kept.
                    if (result != null && result.Count > 0)
                    {
                        UserModel user = new UserModel();
                        user.UserCode = existUser.UserCode;
                        user.GroupsList = result;
                        user.Phone = existUser.Phone;
                        SaveUser(user);
                    }
                }
            }, error => { }, Model.Instance.GCMRegistrationID, DeviceIdHelper.DeviceId, existUser.UserCode, existUser.Phone);
        }


        public void Logout()
        {
            var context = ContextHolder.GetContext();
            int assemblyVersionCode = Android.App.Application.Context.PackageManager
                .GetPackageInfo(Android.App.Application.Context.PackageName, 0).VersionCode;

            DataService service = new DataService("http://m.service.example", ".php", new AndroidRequestApi(), assemblyVersionCode);
            service.DeleteRegistrationUser(result => { }, error => { }, Model.Instance.GCMRegistrationID);

            // The local user is cleared at once, without waiting for either server call, and the
            // device is then registered with a blank user code and phone.
            UserManager.Instance.SaveModel(UserModel.Empty());

            service.RegisterUser(result => { }, error => { }, Model.Instance.GCMRegistrationID, DeviceIdHelper.DeviceId, "", "");
        }
    }
}
