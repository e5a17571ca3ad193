using Android.OS;
using Android.Support.V4.App;
using Android.Text;
using Android.Views;
using Android.Widget;

namespace CatalogueForms.Droid
{
    /// <summary>
    /// One page of the text reader (FullScreenTextActivity): the page's text in a TextView.
    /// </summary>
    public class PageFragment : Fragment
    {
        private const string PageTextKey = "pageText";

        public static PageFragment NewInstance(SpannableStringBuilder pageText)
        {
            var fragment = new PageFragment();
            var arguments = new Bundle();
            arguments.PutString(PageTextKey, pageText.ToString());
            fragment.Arguments = arguments;
            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.textPage, container, false);
            view.FindViewById<TextView>(Resource.Id.text).Text = Arguments.GetString(PageTextKey);
            return view;
        }
    }
}
