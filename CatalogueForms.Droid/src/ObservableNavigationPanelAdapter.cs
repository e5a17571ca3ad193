/*
 * Adds nothing to ViewItemBaseAdapter and only passes the item list to its constructor.
 */
using DTO.Models;
using System.Collections.Generic;

namespace CatalogueForms.Droid
{
    public class ObservableNavigationPanelAdapter : ViewItemBaseAdapter
	{
		public ObservableNavigationPanelAdapter(IList<IViewItem> items) : base(items) { }
	}
}
