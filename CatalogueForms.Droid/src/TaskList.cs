/*
 * Names a list type for asynchronous image tasks that produce RecyclingBitmapDrawable, next to an
 * empty AsyncTaskTimeComparator class.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace CatalogueForms.Droid
{
    public class TaskList : List<AsuncLoadImage.AnonymousAsyncTask<string, string, RecyclingBitmapDrawable>>
    {
    }

    public class AsyncTaskTimeComparator
    {
    }
}
