using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using DTO.Models;
using System.Collections.Generic;

namespace CatalogueForms.Droid
{
	public class ImageAdapter : BaseAdapter
	{
		Context context;
	    IList<string> images;
		Bitmap emptyImage;
        IList<Bitmap> bitmapImages;

	    public ImageAdapter(Context _context, IList<string> _images, Bitmap _emptyImage)
		{
			context = _context;
			images = _images;
			emptyImage = _emptyImage;
		    // One null slot per URL; a slot is filled on first display and then reused.
		    bitmapImages = new System.Collections.ObjectModel.ObservableCollection<Bitmap>();
            for (var k = 0; k < images.Count; k++)
                bitmapImages.Add(null);
        }

	    public override int Count => images.Count;
	    public override Java.Lang.Object GetItem(int position) => null;
	    public override long GetItemId(int position) => 0;

        public override View GetView(int position, View convertView, ViewGroup parent)
		{
			ImageView imageView = new ImageView(context);

		    // Loads on the calling thread, usually the UI thread. A failed download caches the
		    // empty image, so that URL is never tried again.
		    if (bitmapImages[position] == null)
		        bitmapImages[position] = ImageUtils.GetImageBitmapFromUrl(images[position]) ?? emptyImage;

            imageView.SetImageBitmap(bitmapImages[position]);
			// Fixed 300 by 300 pixels whatever the density; a new view is built on every call and
			// convertView is ignored.
			imageView.LayoutParameters = new Gallery.LayoutParams(300, 300);
			return imageView;
		}
	}
}
