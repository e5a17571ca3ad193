/*
 * Adapter that draws one row per TestResult in the list it holds: place, user name, percent, time
 * as minutes and seconds, and an icon for the social network. The activity creates it with an
 * empty list and swaps in new results through ChangeList, which refreshes the ListView. Rows are
 * bound straight from the list by position, so GetItem and GetItemId return no real value.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using DTO.Models;
using Android.Views;
using Android.Widget;

namespace CatalogueForms.Droid.Views.TestRating
{
    class TestRatingAdapter : BaseAdapter
    {

        List<TestResult> Results;
        /// <summary>
        /// Used to inflate row layouts and to load the network icons.
        /// </summary>
        Activity context;

        public TestRatingAdapter(List<TestResult> results, Activity activity)
        {
            context = activity;
            Results = results;
        }
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return 0;
        }

        /// <summary>
        /// Reuses convertView when it is given and inflates TestRating_Item only otherwise.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (convertView == null)
            {
                convertView = LayoutInflater.FromContext(context).Inflate(Resource.Layout.TestRating_Item, null);
            }
            TextView place = convertView.FindViewById<TextView>(Resource.Id.placeTextView);
            TextView userName = convertView.FindViewById<TextView>(Resource.Id.nameTextView);
            TextView percentTextView = convertView.FindViewById<TextView>(Resource.Id.percentTextView);
            TextView timeTextView = convertView.FindViewById<TextView>(Resource.Id.timeTextView);
            ImageView socialImage = convertView.FindViewById<ImageView>(Resource.Id.socialImageView);
            place.Text = Results[position].Place.ToString();
            userName.Text = Results[position].UserName.ToString();
            percentTextView.Text = Results[position].Percent + "%";
            // Time is read as seconds and shown as minutes and seconds, so 450 gives 07:30. The
            // hours part is not shown, so 3700 seconds reads 01:40.
            timeTextView.Text = TimeSpan.FromSeconds((double)Results[position].Time).ToString("mm':'ss");
            // FB, TW and VK each pick an icon; any other value leaves the image as it is.
            switch (Results[position].NetworkType)
            {
                case "FB":
                    socialImage.SetImageDrawable(context.Resources.GetDrawable(Resource.Drawable.fb_small));
                    break;
                case "TW":
                    socialImage.SetImageDrawable(context.Resources.GetDrawable(Resource.Drawable.ic_launcher_twitter));           
                    break;
                case "VK":
                    socialImage.SetImageDrawable(context.Resources.GetDrawable(Resource.Drawable.vk_logo));
                    break;
            }
            return convertView;

        }

        /// <summary>
        /// Follows whichever list is held at the moment, so the count changes after ChangeList.
        /// </summary>
        public override int Count
        {
            get
            {
                return Results.Count;
            }
        }

        /// <summary>
        /// The new list is kept by reference, not copied.
        /// </summary>
        public void ChangeList(List<TestResult> result)
        {
            Results = result;
            //And call notifyDataSetChanged to tell the data set was updated
            NotifyDataSetChanged();
        }
    }
}
