/*
 * A base adapter for IViewItem lists that leaves every cell to the GetTemplate callback, so that
 * callback must be set before the list asks for views. Item ids are the items' own Id values, and
 * GetItem wraps each item in an ItemWrap.
 */
using System;
using System.Collections.Generic;
using Android.Widget;
using Android.Views;
using DTO.Models;

namespace CatalogueForms.Droid
{
	public class ViewItemBaseAdapter : BaseAdapter
	{
		private IList<IViewItem> _items;
	    

		public Func<int, IViewItem, View, View> GetTemplate { get; set; }


		public IList<IViewItem> Items
		{
			get {
				return _items;
			}
			set{
				_items = value;
			}
		}

		public ViewItemBaseAdapter(IList<IViewItem> item )
		{
			Items = item;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			return GetTemplate(position, Items[position], convertView);
		}

		public override long GetItemId(int position)
		{
			return Items[position].Id;
		}

        public override Java.Lang.Object GetItem(int position)
		{
            return new ItemWrap(Items[position]);
		}

		public override int Count
		{
			get
			{
				return Items.Count;
			}
		}
	}
}
