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
}
