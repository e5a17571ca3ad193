/*
 * Feeds a grid with tuples of id, image URL and HTML caption, one cell per tuple. Unless a
 * GetTemplate callback is set, each cell is the ImageWithTitle layout: its image loads from the
 * URL and its title renders the caption. A caller can swap Items and call NotifyDataSetChanged to
 * refresh the grid.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Text;
using Android.Widget;
using DTO.Models;
using Java.Lang;
using Android.Views;
using Android.App;
using CatalogueForms.Droid.AsuncLoadImage;

namespace CatalogueForms.Droid
{
	public class ImgGridViewAdapter : BaseAdapter
	{
        private Activity context;
	    private int emptyItemImage, emptyCategoryImage, _imgWidth;
        /// <summary>
        /// When set, this takes over cell creation entirely. It receives the position, that tuple
        /// and the recycled view, and must return the cell.
        /// </summary>
        public Func<int, Tuple<int,string, string>, View, View> GetTemplate { get; set; }
        public IList<Tuple<int, string, string>> Items { get; set; }

        public ImgGridViewAdapter(Activity c, IList<Tuple<int,string, string>> items, int imgWidth)
		{
			context = c;
            Items = items;
            _imgWidth = imgWidth;
            emptyItemImage = Resource.Drawable.Empty_greyOrange;
            emptyCategoryImage = Resource.Drawable.Empty_greyOrange;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (GetTemplate == null)
            {
                if (convertView == null)
                {
                    convertView = context.LayoutInflater.Inflate(Resource.Layout.ImageWithTitle, null);
                    
                }

                RecyclingImageView img = convertView.FindViewById<RecyclingImageView>(Resource.Id.img);

                convertView.FindViewById<TextView>(Resource.Id.tvImgTitle).TextFormatted = Html.FromHtml(Items[position].Item3);
                 
                    // The tuple's id goes to the loader as the second argument, next to the URL.
                    img.SetUrlDrawable(Items[position].Item2, Items[position].Item1);
                
                return convertView;
            }
            return GetTemplate(position, Items[position], convertView);
        }

        /// <summary>
        /// Ids are just positions, so they change meaning whenever Items is replaced.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override int Count
        {
            get { return Items.Count; }
        }
    }
}
