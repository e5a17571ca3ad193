using System;
using System.Collections.Generic;
using Android.Content;
using Android.Support.V4.View;
using Android.Views;
using CatalogueForms.Droid.AsuncLoadImage;

namespace CatalogueForms.Droid
{
    /// <summary>
    /// Pager over (id, URL, caption) tuples of the item and message pages; a tap on a picture
    /// raises ClickEventHandler (the pages open the full-screen gallery).
    /// </summary>
    public class GalleryAdapter : PagerAdapter
    {
        Context parent;
        IList<Tuple<int, string, string>> imageList;

        public event Action ClickEventHandler;

        public GalleryAdapter(Context _parent, IList<Tuple<int, string, string>> _imageList)
        {
            this.parent = _parent;
            this.imageList = _imageList;
        }

        public override int Count
        {
            get { return imageList.Count; }
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            View view = LayoutInflater.From(parent).Inflate(Resource.Layout.FullImageGallery, container, false);
            RecyclingImageView imageView = view.FindViewById<RecyclingImageView>(Resource.Id.fullImage);
            imageView.SetUrlDrawable(imageList[position].Item2, imageList[position].Item1);
            imageView.Click += (sender, e) => ClickEventHandler?.Invoke();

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
