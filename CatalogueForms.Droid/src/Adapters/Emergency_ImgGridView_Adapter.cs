/*
 * Shows a grid of picked images, each with a sent or not-sent badge, and lets the user delete an
 * entry by tapping it and confirming. Callers add images through SetDrawable, which appends a
 * ModelAdapter entry and raises the count field that Count reports. The status overloads later
 * flip Sended, and CheckFileToSend tells whether a path is already listed. GetView decodes each
 * entry's uri into a small bitmap through DecodeBitmap. The list and count must move together,
 * since the grid is sized from Count while GetView indexes uriList directly.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using System.Linq;

namespace CatalogueForms.Droid.Adapters
{
    /// <summary>
    /// One grid entry: uri is the image shown, uri2 an optional second address that CheckFileToSend
    /// matches instead when set, and Sended the status drawn under the image.
    /// </summary>
    public class ModelAdapter
    {
        public bool Sended { get; set; }

        public Android.Net.Uri uri { get; set; }

        public Android.Net.Uri uri2 { get; set; }
    }

    public class Emergency_ImgGridView_Adapter : BaseAdapter
    {
        /// <summary>
        /// Number of rows reported to the grid through Count; SetDrawable and the delete handler
        /// change it together with uriList.
        /// </summary>
        private int count;
        /// <summary>
        /// Set by SetDrawable to the index the newly added entry receives in uriList.
        /// </summary>
        private int viewPosition;
        private List<ModelAdapter> uriList = new List<ModelAdapter>();

        /// <summary>
        /// Supplies the layout inflater for rows, the content resolver used to read images and the
        /// context for the delete dialog.
        /// </summary>
        private Activity _activity;

        public Emergency_ImgGridView_Adapter(Activity activity)
        {
            _activity = activity;
            uriList = new List<ModelAdapter>();

            for (int i = 0; i < count; i++)
            {
                uriList.Add(new ModelAdapter
                {
                    Sended = false,
                    uri = null
                });
            }
        }

        public static Android.Net.Uri ResourceToUri(Context context, int resID)
        {
            return Android.Net.Uri.Parse("android.resource://" + context.PackageName + "/" + resID);
        }

        #region implemented abstract members of BaseAdapter

        /// <summary>
        /// Returns the position itself, not the ModelAdapter entry stored there.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A fresh row is inflated on every call instead of reusing convertView, so each
            // returned row carries just the one Click handler attached below.
            View row = _activity.LayoutInflater.Inflate(Resource.Layout.EmergencyImgGridRow, null, false);
            var imageItem = row.FindViewById<ImageView>(Resource.Id.imageItem);
            var sendedItem = row.FindViewById<ImageView>(Resource.Id.checkItem);
            var sendedStatus = row.FindViewById<TextView>(Resource.Id.checkStatus);

            // A missing uri and an image that fails to decode both end up showing the error
            // drawable.
            if (uriList[position].uri != null)
            {
                var currentBitmap = DecodeBitmap(uriList[position].uri);

                if (currentBitmap != null)
                    imageItem.SetImageBitmap(currentBitmap);
                else
                    imageItem.SetImageResource(Resource.Drawable.error);
            }
            else
                imageItem.SetImageResource(Resource.Drawable.error);

            // When Sended is false the badge is Gone, so only the status text shows that the file
            // is unsent.
            sendedItem.Visibility = uriList[position].Sended == true ? ViewStates.Visible : ViewStates.Gone;
            sendedItem.SetImageResource(uriList[position].Sended == true ? Resource.Drawable.send : Resource.Drawable.error_red);
            sendedStatus.Text = uriList[position].Sended == true ? "отправлено" : "не отправлено";

            // Tapping a row opens a yes/no dialog; Yes removes the entry and lowers count
            // together, No only refreshes the grid.
            row.Click += (sender, e) =>
            {
                new AlertDialog.Builder(_activity)
                    .SetTitle("Удалить файл")
                    .SetPositiveButton("Да", (s, eventArgs) =>
                    {
                        uriList.RemoveAt(position);
                        count--;
                        NotifyDataSetChanged();
                    })
                    .SetNegativeButton("Нет", (o, args) =>
                    {
                        NotifyDataSetChanged();
                    })
                    .Show();
            };

            return row;
        }

        public override int Count
        {
            get { return count; }
        }

        #endregion

        public void SetDrawable(Android.Net.Uri uri, Android.Net.Uri uri2 = null)
        {
            // Post-increment: with three entries viewPosition becomes 3, the index the new entry
            // takes, and count becomes 4.
            viewPosition = count++;
            uriList.Add(new ModelAdapter
            {
                Sended = false,
                uri = uri,
                uri2 =  uri2
            });

            // Refreshing makes the grid read Count again and draw the new row.
            NotifyDataSetChanged();
        }

        public void SetDrawableStatus(int position, bool status)
        {
            // position has to be a current index in uriList, otherwise List throws
            // ArgumentOutOfRangeException.
            uriList[position].Sended = status;
            NotifyDataSetChanged();
        }

        public void SetDrawableStatus(Android.Net.Uri uri, Android.Net.Uri uri2, bool status)
        {
            // The first entry whose path matches either uri is updated, as CheckFileToSend compares
            // them. If nothing matches, nothing changes, but the grid still refreshes.
            var image = uriList.FirstOrDefault(t => t.uri?.Path == uri?.Path || (t.uri2 != null && t.uri2.Path == uri2?.Path));
            if (image != null)
                image.Sended = status;
            NotifyDataSetChanged();
        }

        public bool CheckFileToSend(Android.Net.Uri uri)
        {
            // With no entries there is nothing to match.
            if (count == 0)
            {
                return false;
            }

            // An entry is matched on uri2's path when it has one and on uri's path otherwise, so
            // an entry added with a second address is found only by that address.
            var elem = uriList.FirstOrDefault(t => t.uri2 == null ? t.uri.Path == uri.Path : t.uri2.Path == uri.Path);

            if (elem == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the image twice, first its bounds only, then its pixels subsampled by a power of
        /// two; any exception yields null, which GetView turns into the error drawable.
        /// </summary>
        public Bitmap DecodeBitmap(Android.Net.Uri selectedImage)
        {
            try
            {
                BitmapFactory.Options boundsOptions = new BitmapFactory.Options();
                boundsOptions.InJustDecodeBounds = true;
                // The bounds pass consumes this stream, so the pixel pass below opens a new one.
                using (var stream = _activity.ContentResolver.OpenInputStream(selectedImage))
                    BitmapFactory.DecodeStream(stream, null, boundsOptions);

                //The new size we want to scale to
                const int REQUIRED_SIZE = 50;

                //Find the correct scale value. It should be the power of 2.
                int width_tmp = boundsOptions.OutWidth, height_tmp = boundsOptions.OutHeight;
                int scale = 1;
                // Halves both sides until another halving would push either below 50: a 400×300
                // image goes to 200×150, then 100×75, stops because 75/2 is 37, and decodes with
                // scale 4.
                while (true)
                {
                    if (width_tmp / 2 < REQUIRED_SIZE
                        || height_tmp / 2 < REQUIRED_SIZE)
                        break;
                    width_tmp /= 2;
                    height_tmp /= 2;
                    scale *= 2;
                }

                //Decode with inSampleSize
                BitmapFactory.Options decodeOptions = new BitmapFactory.Options();
                // With scale 4, Android keeps one pixel out of every four in each direction.
                decodeOptions.InSampleSize = scale;

                using (var stream = _activity.ContentResolver.OpenInputStream(selectedImage))
                    return BitmapFactory.DecodeStream(stream, null, decodeOptions);
            }
            catch (Exception e)
            {
                return null;
            }
        }
    }
}
