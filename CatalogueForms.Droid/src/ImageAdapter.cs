/*
 * Adapter that shows one new 300×300 pixel ImageView per URL and keeps decoded bitmaps in a list
 * parallel to the URL list. GetView starts a background download for any slot that is still null.
 * When the download finishes, the bitmap is stored and the adapter is told to redraw, so GetView
 * runs again and shows it.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using DTO.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CatalogueForms.Droid
{
	public class ImageAdapter : BaseAdapter
	{
		Context context;
	    IList<string> images;
		Bitmap emptyImage;
        IList<Bitmap> bitmapImages;
        /// <summary>
        /// Positions with a download in progress, so repeated GetView calls for one slot start only
        /// one download.
        /// </summary>
        readonly HashSet<int> loading = new HashSet<int>();

	    public ImageAdapter(Context _context, IList<string> _images, Bitmap _emptyImage)
		{
			context = _context;
			images = _images;
			emptyImage = _emptyImage;
		    bitmapImages = new System.Collections.ObjectModel.ObservableCollection<Bitmap>();
            // One null slot per URL, so bitmapImages[position] can be indexed for every position
            // below Count.
            for (var k = 0; k < images.Count; k++)
                bitmapImages.Add(null);
        }

	    public override int Count => images.Count;
	    public override Java.Lang.Object GetItem(int position) => null;
	    public override long GetItemId(int position) => 0;

        public override View GetView(int position, View convertView, ViewGroup parent)
		{
			ImageView imageView = new ImageView(context);

		    // Loads in the background and shows the empty image until the download completes;
		    // a failed download is tried again on the next display.
		    if (bitmapImages[position] == null)
		        LoadBitmapAsync(position);

            imageView.SetImageBitmap(bitmapImages[position] ?? emptyImage);
			imageView.LayoutParameters = new Gallery.LayoutParams(300, 300);
			return imageView;
		}

		private async void LoadBitmapAsync(int position)
		{
			if (!loading.Add(position))
				return;
			var url = images[position];
			Bitmap bitmap;
			try
			{
				bitmap = await Task.Run(() => ImageUtils.GetImageBitmapFromUrl(url));
			}
			finally
			{
				loading.Remove(position);
			}
			if (bitmap == null)
				return;
			bitmapImages[position] = bitmap;
			NotifyDataSetChanged();
		}
	}
}
