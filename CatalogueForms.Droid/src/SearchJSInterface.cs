using System;
using Android.Content;
using Android.Webkit;
using Java.Interop;

namespace CatalogueForms.Droid
{
    /// <summary>
    /// The item page's JavaScript bridge, named "SearchJSInterface" in the page: it reports the
    /// page height (Resize, ResizeAfterTimeout) and keeps the in-page search state (the query in
    /// value, the found element's position in elementAbsolutePos). Its methods are called on the
    /// bridge thread.
    /// </summary>
    public class SearchJSInterface : Java.Lang.Object
    {
        private readonly Context _context;

        public string value;

        public int elementAbsolutePos;

        public event EventHandler<float> webViewHeightHandler;

        public event EventHandler<float> webViewTimeoutHandler;

        public SearchJSInterface(Context context)
        {
            _context = context;
        }

        [Export]
        [JavascriptInterface]
        public void Resize(float height)
        {
            webViewHeightHandler?.Invoke(this, height);
        }

        [Export]
        [JavascriptInterface]
        public void ResizeAfterTimeout(float height)
        {
            webViewTimeoutHandler?.Invoke(this, height);
        }
    }
}
