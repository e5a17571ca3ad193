/*
 * Feeds a ViewPager one full-screen page per image, each page an inflated layout whose
 * RecyclingImageView loads its picture from a URL. The constructor keeps only tuples whose third
 * item does not contain "icon", and Count, InstantiateItem and the pager's positions all refer to
 * that filtered list, so a start position given by a caller counts only kept entries.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

using Java.Lang;
using Android.Graphics;
using Android.Support.V4.View;
using CatalogueForms.Droid.AsuncLoadImage;
using System.Linq;
using System.Collections;

namespace CatalogueForms.Droid
{
    public class FullScreenGalleryAdapter : PagerAdapter
    {
        Activity parent;
        IList<Tuple<int, string, string>> imageList;
        Bitmap emptyImage;

        public FullScreenGalleryAdapter(Activity _parent, IList<Tuple<int, string, string>> _imageList, Bitmap _emptyImage)
        {
            this.parent = _parent;
            // Contains is case-sensitive, and a null third item throws here.
            this.imageList = _imageList.Where(t => !t.Item3.Contains("icon")).ToList();
            this.emptyImage = _emptyImage;
        }

        public override int Count
        {
            get { return imageList.Count; }
        }

        public object GetItem(int pos)
        {
            return pos;
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            View view = parent.LayoutInflater.Inflate(Resource.Layout.FullImageGallery, container, false);
            RecyclingImageView imageView = view.FindViewById<RecyclingImageView>(Resource.Id.fullImage);
            imageView.Scalable = true;

            

            // Item2 is the URL to load and Item1 the image id passed along with it.
            imageView.SetUrlDrawable(imageList[position].Item2, imageList[position].Item1);

            container.AddView(view);
            return view;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object obj)
        {
            container.RemoveView((View)obj);
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object obj)
        {
            return view == (View)obj;
        }
    }
}
