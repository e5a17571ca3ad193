/*
 * Wraps a view item in a Java object so an adapter's GetItem can return it.
 */
using System;
using Android.Content;
using Android.Net;
using Java.Lang.Reflect;

namespace CatalogueForms.Droid
{
	public class ItemWrap : Java.Lang.Object
	{

        public ItemWrap(DTO.Models.IViewItem store)
		{
			value = store;
		}

		public DTO.Models.IViewItem value
		{
			get;
			set;
		}
    }
}
