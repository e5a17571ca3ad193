using System;
using Android.Webkit;
using Java.Interop;
using Java.Lang;

namespace CatalogueForms.Droid.Utils
{
	/// <summary>
	/// Exposed to page JavaScript; resize passes the reported height to subscribers. It is called
	/// from a JavaScript bridge thread, so handlers that update views must switch to the UI thread.
	/// </summary>
	public class WebViewHelper : Java.Lang.Object, IRunnable
	{
		/// <summary>
		/// Gets called when the view changes height
		/// </summary>
		public event EventHandler<float> WebViewHeightEvent;

		/// <summary>
		/// Called from JavaScript with the current height
		/// </summary>
		[Export]
		[JavascriptInterface]
		public void resize(float height)
		{
			if (WebViewHeightEvent != null)
				WebViewHeightEvent.Invoke(this, height);
		}

		public void Run()
		{

		}
	}
}
