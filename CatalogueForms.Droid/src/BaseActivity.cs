using Android.App;

namespace CatalogueForms.Droid
{
    /// <summary>
    /// Base of the plain (non-fragment) screens.
    /// </summary>
    public class BaseActivity : Activity
    {
    }
}
