/*
 * Shows each product or category as one square thumbnail in a grid. For each cell it searches the
 * shared model's images for those whose ItemId matches the entry. Their Type must be 'item' for
 * Galnoria_ItemsTM entries and 'category' otherwise, and the one with the lowest Ordering wins.
 * The chosen image loads from the server address plus its path; if none matches, a placeholder
 * drawable is shown. A GetTemplate callback, when set, replaces all of this.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Widget;
using CatalogueForms.Droid.AsuncLoadImage;
using DTO.Models;

namespace CatalogueForms.Droid
{
	public class ProductGalleryAdapter : ViewItemBaseAdapter
	{
		private Context context;
		private int _imgWidth;
	    private int emptyItemImage, emptyCategoryImage;

        public ProductGalleryAdapter(Context c, IList<IViewItem> items, int imgWidth)
            : base(items)
		{
			context = c;
		    _imgWidth = imgWidth;
            emptyItemImage = Resource.Drawable.Empty_greyOrange;
            emptyCategoryImage = Resource.Drawable.Empty_greyOrange;
        }

		public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
		{
			if (GetTemplate == null)
			{
				RecyclingImageView imageView;
				if (convertView == null)
				{
					imageView = new RecyclingImageView(context);
					// Cells are square, _imgWidth by _imgWidth pixels, and the image is cropped to
					// fill them.
					imageView.LayoutParameters = new AbsListView.LayoutParams(_imgWidth, _imgWidth);

					imageView.SetScaleType(ImageView.ScaleType.CenterCrop);
					imageView.SetPadding(5, 5, 5, 5);
				}
				else
				{
					// Recycled views are cast back to RecyclingImageView, which holds because this
					// branch is what creates them.
					imageView = (RecyclingImageView)convertView;
				}
			    if (Items[position] is Galnoria_ItemsTM)
			    {
			        var img = Model.Instance.Images.Where(t => t.ItemId == Items[position].Id && t.Type == "item").OrderBy(t => t.Ordering).FirstOrDefault();
                    if (img != null)
			        {
                        // The image's Id goes to the loader as the second argument, next to the
                        // full URL.
                        imageView.SetUrlDrawable(ServerSettings.ServerImageAddress + img.FullPath, img.Id);
			        }
			        else
			        {
			            imageView.SetImageResource(emptyItemImage);
			        }
			    }
			    else 
			    {
			        var imgp = Model.Instance.Images.Where(t => t.ItemId == Items[position].Id && t.Type == "category").OrderBy(t => t.Ordering).FirstOrDefault();
                    if (imgp != null)
			        {
                        imageView.SetUrlDrawable(ServerSettings.ServerImageAddress + imgp.FullPath, imgp.Id);
			        }
			        else
			        {
                        imageView.SetImageResource(emptyCategoryImage);
                    }
			    }


				return imageView;
			}
			return GetTemplate(position, Items[position], convertView);
		}
	}
}
