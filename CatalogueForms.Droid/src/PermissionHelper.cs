using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Support.V4.App;
using Android.Support.V4.Content;

namespace CatalogueForms.Droid
{
    /// <summary>
    /// Asks for runtime permissions: granted runs at once when the app already holds them all,
    /// else after the user answers the request (BaseFragmentActivity hands the answer on); denied
    /// runs when any of them is refused.
    /// </summary>
    public class PermissionHelper
    {
        private static PermissionHelper _instance;
        private int _nextRequestCode = 1;
        private readonly Dictionary<int, Tuple<Action, Action>> _pending = new Dictionary<int, Tuple<Action, Action>>();

        public static PermissionHelper Instance
        {
            get { return _instance ?? (_instance = new PermissionHelper()); }
        }

        public void GetPermission(Activity activity, string[] permissions, Action granted, Action denied)
        {
            var missing = permissions.Where(p => ContextCompat.CheckSelfPermission(activity, p) != Permission.Granted).ToArray();
            if (missing.Length == 0)
            {
                granted?.Invoke();
                return;
            }

            int requestCode = _nextRequestCode++;
            _pending[requestCode] = Tuple.Create(granted, denied);
            ActivityCompat.RequestPermissions(activity, missing, requestCode);
        }

        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            Tuple<Action, Action> callbacks;
            if (!_pending.TryGetValue(requestCode, out callbacks))
            {
                return;
            }
            _pending.Remove(requestCode);

            if (grantResults.Length > 0 && grantResults.All(r => r == Permission.Granted))
            {
                callbacks.Item1?.Invoke();
            }
            else
            {
                callbacks.Item2?.Invoke();
            }
        }
    }
}
