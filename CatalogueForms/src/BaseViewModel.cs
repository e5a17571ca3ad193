/*
 * Rebuilds the navigation list from the shared catalogue model on each HierarhyUpdate call. It
 * adds a refresh entry, then the visible top-level categories and the root-level items. The root
 * category is then moved to the front under a localized "Menu" name. A favourites entry is
 * appended when any favourites exist, and entries with Id 117 or 118 are removed depending on the
 * messaging state.
 */
using DTO.Models;
using CatalogueForms.Resources;
using System.Collections.ObjectModel;
using System.Linq;

namespace CatalogueForms
{
    public class BaseViewModel
    {
        public ObservableCollection<IViewItem> NavigationList { get; set; }

        public BaseViewModel()
        {
            NavigationList = new ObservableCollection<IViewItem>();
        }

        public void HierarhyUpdate()
        {

            // Clearing first means repeated calls replace the list rather than append duplicates.
            NavigationList.Clear();
            NavigationList.Add(new Galnoria_CategoriesTM() { Id = AppSettings.RefreshId, Name = GetLocalizedString("Update") });

            //Others categories
            foreach (var cat in Model.Instance.Categories
                .Where(t => t.ParentId == AppSettings.RootCategoryId)
                .Where(t => t.Id != AppSettings.HiddenId)
                .Where(t => t.Id != AppSettings.PromocodeId)
                .OrderBy(t => t.Ordering))
            {
                NavigationList.Add(cat);
            }

            //Others items
            foreach (var item in Model.Instance.Items
                .Where(t => t.CatId == AppSettings.RootCategoryId)
                .OrderBy(t => t.Ordering))
            {
                NavigationList.Add(item);
            }

            //Menu
            var menuCat = Model.Instance.Categories.FirstOrDefault(t => t.Id == AppSettings.RootCategoryId);
            if (menuCat != null)
            {
                // This renames the category object held in Model.Instance.Categories itself, so
                // the new name shows wherever that object is used.
                menuCat.Name = GetLocalizedString("Menu");
                // Inserting at index 0 puts Menu ahead of the refresh entry, giving the order
                // Menu, Update, categories, items, then Favourites.
                NavigationList.Insert(0, menuCat);
            }

            //Favourites
            if (AppSettings.FavouritesEnabled)
            {
                // Both controllers' counts are summed, so one favourite in either one (for example
                // 0 + 1) is enough to add the entry.
                var favs = FavouritesController.Instance.Count + PicFavouritesController.Instance.Count;
                if (favs > 0)
                {
                    NavigationList.Add(new Galnoria_CategoriesTM() { Id = AppSettings.FavouritesId, Name = GetLocalizedString("Favourites") });
                }
            }

            //Messages
            if (!MessagesModel.Instance.IsAuthorized)
            {
                // Entry 117 stays only for an authorized user, and entry 118 only when at least
                // one channel exists.
                NavigationList.RemoveWhere(t => t.Id == 117);
            }
            if (MessagesModel.Instance.Channels.Count == 0)
            {
                NavigationList.RemoveWhere(t => t.Id == 118);
            }

        }

        public string GetLocalizedString(string name)
        {
            // Every label in the list is resolved through ResourceHelper.GetStringRu.
            return ResourceHelper.GetStringRu(name);
        }

    }
}
