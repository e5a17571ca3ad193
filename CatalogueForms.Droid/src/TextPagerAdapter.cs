/*
 * Supplies one PageFragment per page text and tracks the one-based number of the current page in
 * CurrentPosition, which FullScreenTextActivity reads for its indicator. Count is the number of
 * texts.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Support.V4.App;
using Android.Text;
using Android.Views;
using Android.Widget;

namespace CatalogueForms.Droid
{
    public class TextPagerAdapter : FragmentPagerAdapter
    {
        List<SpannableStringBuilder> pageTexts;
        public int CurrentPosition = 1;

        public TextPagerAdapter(Android.Support.V4.App.FragmentManager fm, List<SpannableStringBuilder> pageTexts) : base(fm)
        {
            this.pageTexts = pageTexts;
        }

        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            // GetItem also sets the number, so creating a neighbouring page can raise it until
            // SetPrimaryItem sets it back; both SetPrimaryItem overloads are overridden so that
            // either call path updates it.
            CurrentPosition =position+ 1;
            return PageFragment.NewInstance(pageTexts[position]);
        }

        public override void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            CurrentPosition = position + 1;
            base.SetPrimaryItem(container, position, @object);
        }

        public override void SetPrimaryItem(View container, int position, Java.Lang.Object @object)
        {
            CurrentPosition = position + 1;
            base.SetPrimaryItem(container, position, @object);
        }

        public override int Count
        {
            get { return pageTexts.Count; }
        }
    }
}
