/*
 * An adapter for a list of view items, using only its base class.
 */
using System.Collections.Generic;
using DTO.Models;

namespace CatalogueForms.Droid
{
    public class ObservableCategoriesAdapter : ViewItemBaseAdapter
    {
        public ObservableCategoriesAdapter(IList<IViewItem> items) : base(items)
        {
        }
    }
}
