/*
 * Keeps a history of category and item id pairs recorded while following links, so the app can
 * step back through them. AddLastView appends to the end of the list and SetLastView takes from
 * the end, so the newest entry is restored first. Restoring writes CurrentItem and CurrentCategory
 * on the shared Model.Instance. When the history is empty, SetLastView instead clears
 * WasLinkTransaction on Model.Instance's controller. ClearList drops all entries.
 */
using System.Collections.Generic;
using System.Linq;
using DTO.Models;

namespace CatalogueForms.Controllers
{
    public class Hierarchy
    {
        public int CategoryId { get; set; }

        public int ItemId { get; set; }
    }

	public class LinkNavigationController
	{
        public bool WasLinkTransaction;

        List<Hierarchy> list;
        public LinkNavigationController()
        {
            this.WasLinkTransaction = false; 
            list = new List<Hierarchy>();

        }


        public void SetLastView()
        {
            if (list.Count == 0)
            {
                // This resets the flag on the controller held by Model.Instance, which need not be
                // this instance.
                Model.Instance.LinkNavigationContoller.WasLinkTransaction = false;
                return;
            }

            var lastView = list[list.Count-1];

            // Ids are looked up again in the model's current lists; if no entry has a matching id,
            // FirstOrDefault sets the current item or category to null.
            Model.Instance.CurrentItem = Model.Instance.Items.FirstOrDefault(t => t.Id == lastView.ItemId);
            Model.Instance.CurrentCategory =  Model.Instance.Categories.FirstOrDefault(t => t.Id == lastView.CategoryId);

            // Hierarchy does not override Equals, so Remove matches by reference and removes
            // exactly this last entry.
            list.Remove(lastView);
        }

        public void AddLastView(Galnoria_CategoriesTM lastcategory, Galnoria_ItemsTM lastItem)
        {
            list.Add(new Hierarchy { CategoryId = lastcategory.Id, ItemId = lastItem.Id });
        }

        public void ClearList()
        {
            list = new List<Hierarchy>();
        }

    }
}
