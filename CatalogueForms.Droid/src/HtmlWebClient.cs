/*
 * Routes link navigation out of a WebView: every URL the page tries to load goes to whatever
 * activity can view it, while the other callbacks just pass through to the base client.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.Webkit;
using Android.Widget;

namespace CatalogueForms.Droid
{
	public class HtmlWebClient : WebViewClient
	{
		public override void OnPageFinished (WebView view, string url)
		{
			base.OnPageFinished (view, url);
		}

		/// <summary>
		/// Returning true in both branches stops the WebView from loading the URL itself, even when
		/// no activity could be started.
		/// </summary>
		public override bool ShouldOverrideUrlLoading (WebView view, string url)
		{
			try {
				var intent = new Intent (Intent.ActionView, Android.Net.Uri.Parse (url));
				view.Context.StartActivity(intent);
				return true;
			} catch (Exception) {}
			return true;

		}

		public override void OnPageStarted (WebView view, string url, Bitmap favicon)
		{
			base.OnPageStarted (view, url, favicon);
		}

		public override void OnScaleChanged (WebView view, float oldScale, float newScale)
		{
			base.OnScaleChanged (view, oldScale, newScale);
		}

		public override void OnLoadResource (WebView view, string url)
		{
			base.OnLoadResource (view, url);
		}
	}
}
