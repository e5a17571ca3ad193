/*
 * Declares an Android activity whose creation step only runs the base Activity setup. No layout is
 * set, so the screen shows no content of its own, and the expandable list field is never assigned
 * in the code shown.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using DTO.Models;
using Android.Support.V4.App;
using Android.Content.Res;
using Android.Support.V4.Widget;
using Android.Util;
using CatalogueForms.Droid.Interfaces;
using Android.Provider;
using Java.Interop;
using Android.Graphics;
using Android.Graphics.Drawables;
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using CatalogueForms.Droid.Managers;
using Google.Analytics.Tracking;
using Android.Support.V4.View;
using CatalogueForms.Droid.Services;

namespace CatalogueForms.Droid.Views
{
	[Activity (Label = "ExpandableSearchResult")]			
	public class ExpandableSearchResult : Activity
	{
		ExpandableListView resulItemList;

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
		}
	}
}
