/*
 * Shows one page of the current item's gallery, with up to nine images per fragment. OnCreateView
 * reads the page index from the arguments, collects the nine image views in order and calls
 * initPictures. initPictures keeps the current item's "item" images in Model.Instance.Images,
 * orders them by Ordering and loads this page's slice into the views. GalleryBodyFragment returns
 * the default view and is created through GetInstance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Support.V4.View;
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using DTO.Models;
using Java.Lang;
using Android.Graphics.Drawables;
using CatalogueForms.Droid.AsuncLoadImage;

namespace CatalogueForms.Droid
{
    public class ProductGalleryFragment : Android.Support.V4.App.Fragment
    {
        List<ImageView> mImageViewsArr;
        private int mPageId;
        public static int IMG_PER_PAGE = 9;
        public static string PAGE_ID = "PAGE_ID";

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Arguments must be set; a missing PAGE_ID reads as 0, the first page.
            mPageId = Arguments.GetInt(PAGE_ID);
            mImageViewsArr = new List<ImageView>();
            View v = inflater.Inflate(Resource.Layout.ProductGalleryFragment, null);
            // The nine views, in this order, match IMG_PER_PAGE, and initPictures relies on that
            // when it indexes this list.
            mImageViewsArr.Add(v.FindViewById<ImageView>(Resource.Id.imageView1));
            mImageViewsArr.Add(v.FindViewById<ImageView>(Resource.Id.imageView2));
            mImageViewsArr.Add(v.FindViewById<ImageView>(Resource.Id.imageView3));
            mImageViewsArr.Add(v.FindViewById<ImageView>(Resource.Id.imageView4));
            mImageViewsArr.Add(v.FindViewById<ImageView>(Resource.Id.imageView5));
            mImageViewsArr.Add(v.FindViewById<ImageView>(Resource.Id.imageView6));
            mImageViewsArr.Add(v.FindViewById<ImageView>(Resource.Id.imageView7));
            mImageViewsArr.Add(v.FindViewById<ImageView>(Resource.Id.imageView8));
            mImageViewsArr.Add(v.FindViewById<ImageView>(Resource.Id.imageView9));
            initPictures();
            return v;
        }

        private void initPictures()
        {
            List<Galnoria_ImagesTM> strPictures = Model.Instance.Images.Where(t => t.ItemId == Model.Instance.CurrentItem.Id && t.Type == "item").OrderBy(t => t.Ordering).ToList<Galnoria_ImagesTM>();
            List<Galnoria_ImagesTM> pageImages = new List<Galnoria_ImagesTM>();
            // Takes indices from 9 times the page up to 8 more, stopping at the end of the list:
            // with 20 images, page 1 loads 9 to 17 and page 2 loads only 18 and 19, leaving the
            // other views untouched.
            for (int i = IMG_PER_PAGE * mPageId; i < strPictures.Count() && i < IMG_PER_PAGE * mPageId + IMG_PER_PAGE; i++)
            {
                pageImages.Add(strPictures[i]);
            }
            for (int i = 0; i < pageImages.Count; i++)
            {
                // The URL is the server image address followed by the image's FullPath, and the
                // image Id is passed along.
                mImageViewsArr[i].SetUrlDrawable(ServerSettings.ServerImageAddress + pageImages[i].FullPath, pageImages[i].Id);
            }
        }
    }

    public class GalleryBodyFragment : Android.Support.V4.App.Fragment
    {
        private ProductGalleryFragmentAdapter mAdapter;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        public static GalleryBodyFragment GetInstance()
        {
            return new GalleryBodyFragment();
        }

    }
}
