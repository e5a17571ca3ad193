using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using System.Collections.Generic;

namespace CatalogueForms.Droid.AsuncLoadImage
{
    public static class ExtensionMethods{
        public static void SetUrlDrawable(this ImageView imageView, string url, int id)
        {
			UrlImageViewHelper.SetUrlDrawable(imageView, url, id);
		}
	}

	/// <summary>
	/// A dictionary in which every access takes one lock. Put overwrites an existing key.
	/// </summary>
	public class HashTable<TKey, TValue>
	{
		object lockObj = new object();
		Dictionary<TKey, TValue> hashset = new Dictionary<TKey, TValue>();

		public void Put(TKey key, TValue value)
		{
			lock (lockObj)
			{
				if (hashset.ContainsKey(key))
				{
					hashset[key] = value;
				}
				else
				{
					hashset.Add(key, value);
				}
			}
		}

        public TValue Get(TKey key)
        {
            // A missing key returns default(TValue), so for reference types it looks the same as a
            // stored null.
            TValue result = default(TValue);
            lock (lockObj)
            {
                if (hashset.ContainsKey(key))
                {
                    result = hashset[key];
                }
            }
            return result;
        }

        public void Remove(TKey key)
        {
            lock (lockObj)
            {
                // Removing an absent key does nothing.
                hashset.Remove(key);
            }
        }
	}

	/// <summary>
	/// Loads a picture into an ImageView: from UrlImageCache by the image id, else downloaded in
	/// the background (through the system proxy setting) and cached under the id.
	/// </summary>
	public static class UrlImageViewHelper
	{
		static readonly System.Net.Http.HttpClient client = new System.Net.Http.HttpClient();

		public static void SetUrlDrawable(ImageView imageView, string url, int id)
		{
			string key = id.ToString();
			RecyclingBitmapDrawable cached = UrlImageCache.Instance.Get(key);
			if (cached != null)
			{
				imageView.SetImageDrawable(cached);
				return;
			}
			if (string.IsNullOrEmpty(url))
			{
				return;
			}
			System.Threading.Tasks.Task.Run(async () =>
			{
				try
				{
					byte[] data = await client.GetByteArrayAsync(url);
					Bitmap bitmap = BitmapFactory.DecodeByteArray(data, 0, data.Length);
					if (bitmap == null)
					{
						return;
					}
					new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() =>
					{
						var drawable = new RecyclingBitmapDrawable(imageView.Context.Resources, bitmap);
						drawable.setKey(key);
						UrlImageCache.Instance.Put(key, drawable);
						imageView.SetImageDrawable(drawable);
					});
				}
				catch (System.Exception e)
				{
					Android.Util.Log.Warn("UrlImageViewHelper", url, e);
				}
			});
		}
	}
}
