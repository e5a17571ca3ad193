/*
 * Adapter for a chooser list that shows each entry as the label and icon of an installed app. The
 * caller passes a list of package names whose order must match the adapter's items, since both are
 * read by the same position. For each row, the base adapter builds the view, then the package
 * manager's label and icon replace the row's text and add a left-hand icon. If a package is not
 * installed, the base row is shown unchanged.
 */
using System.Collections.Generic;

using Android.Content;
using Android.Content.PM;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace CatalogueForms.Droid
{
    public class ChooserArrayAdapter<T> : ArrayAdapter<T>
    {
        PackageManager mPm;
        int mTextViewResourceId;
        /// <summary>
        /// Indexed by the same position as the adapter's items, so it needs at least as many
        /// entries as the adapter holds.
        /// </summary>
        List<string> mPackages;

        public ChooserArrayAdapter(Context context, int resource, int textViewResourceId,List<string> packages)
            : base(context, resource, textViewResourceId)
        {
            this.mPm = context.PackageManager;
            this.mTextViewResourceId = textViewResourceId;
            this.mPackages = packages;
        }

        public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
        {
            // A position past the end of mPackages throws here, before any view is built.
            string package = this.mPackages[position];

            // The base adapter inflates or reuses the row and fills the text view with the item's
            // ToString, which is overwritten below when the package resolves.
            var view = base.GetView(position, convertView, parent);

            try
            {
                ApplicationInfo info = this.mPm.GetApplicationInfo(package, 0);
                string title = mPm.GetApplicationLabel(info);
                Android.Graphics.Drawables.Drawable icon = mPm.GetApplicationIcon(package);
                TextView textview = (TextView)view.FindViewById(mTextViewResourceId);
                textview.Text = title;
                textview.SetCompoundDrawablesWithIntrinsicBounds(icon, null, null, null);
                // Converts 12 dp to pixels for the current screen, e.g. 24 px at a density of 2.
                textview.CompoundDrawablePadding = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 12f, this.Context.Resources.DisplayMetrics);
            }
            catch (PackageManager.NameNotFoundException)
            {
            }
            // When NameNotFoundException is caught, this returns the base row with its default
            // text and no icon.
            return view;
        }
    }
}
