/*
 * Gathers everything needed to show one catalogue item, and all of it is done once in the
 * constructor. It looks the item up by id in Model.Instance and collects its "item"-type images as
 * URL, id and caption tuples, in their Ordering. It then joins the item's text, numeric and date
 * extra-field values with their field definitions into Wrap rows.
 */
using DTO.Models;
using CatalogueForms.ViewModel;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

namespace CatalogueForms
{
    public class DetailedViewModel
    {

        int mItemId;
        public Galnoria_ItemsTM CurrentItem { get; set; }

        public ObservableCollection<Tuple<int, string, string>> Images { get; set; }

        public ObservableCollection<Wrap> Fields { get; set; }

        public bool IsAvailableVisible { get { return false; } }

        /// <summary>
        /// A price of zero or below hides the price.
        /// </summary>
        public bool IsPriceVisible { get { return CurrentItem.Price > 0; } }

        public bool IsDescriptionVisible { get { return !String.IsNullOrEmpty(CurrentItem.IntroDesc); } }

        public ObservableCollection<IViewItem> NavigationList { get; set; }
        public ObservableCollection<Galnoria_ItemsTM> RelatedItems { get; set; }

        public DetailedViewModel(int itemId)
        {
            mItemId = itemId;
            Images = new ObservableCollection<Tuple<int, string, string>>();
            Fields = new ObservableCollection<Wrap>();
            CurrentItem = Model.Instance.Items.FirstOrDefault(x => x.Id == mItemId);

            // For an unknown id the constructor stops here, leaving Images and Fields empty.
            if (CurrentItem == null)
            {
                RelatedItems = new ObservableCollection<Galnoria_ItemsTM>();
                return;
            }

            foreach (var image in Model.Instance.Images.Where(t => t.ItemId == CurrentItem.Id && t.Type == "item").OrderBy(t => t.Ordering))
            {
                // The id's sign picks the server: ids of zero or more use ServerImageAddress,
                // negative ids use SecondDbServerImageAddress. For example, path "a", name "b" and
                // ext "jpg" give base + "a/b.jpg".
                if (image.Id >= 0)
                    Images.Add(new Tuple<int, string, string>(image.Id, ServerSettings.ServerImageAddress + image.Path + "/" + image.Name + "." + image.Ext, image.Caption));
                else
                    Images.Add(new Tuple<int, string, string>(image.Id, ServerSettings.SecondDbServerImageAddress + image.Path + "/" + image.Name + "." + image.Ext, image.Caption));
            }

            // Each value list may be null and is then skipped. A value whose FieldId matches no
            // definition in ExtraFields is dropped, and rows are not sorted here; Ordering and
            // GroupId are copied onto each one.
            if (Model.Instance.ExtraFieldsValueText != null)
            {
                foreach (var itemFieldsObj in Model.Instance.ExtraFieldsValueText.Where(t => t.ItemId == CurrentItem.Id))
                {
                    Wrap wrap = new Wrap();
                    wrap.value = itemFieldsObj.Value;
                    var field = Model.Instance.ExtraFields.FirstOrDefault(t => t.Id == itemFieldsObj.FieldId);
                    if (field != null)
                    {
                        wrap.fieldId = field.Id;
                        wrap.name = field.Name;
                        wrap.order = field.Ordering;
                        wrap.groupId = field.GroupId;
                        wrap.type = field.Type;
                        Fields.Add(wrap);
                    }
                }
            }

            if (Model.Instance.ExtraFieldsValueInt != null)
            {
                foreach (var itemFieldsObj in Model.Instance.ExtraFieldsValueInt.Where(t => t.ItemId == CurrentItem.Id))
                {
                    Wrap wrap = new Wrap();
                    // "N1" always shows one decimal in the current culture; under en-US a value of
                    // 1234 becomes "1,234.0".
                    wrap.value = itemFieldsObj.Value.ToString("N1", CultureInfo.CurrentCulture);
                    var field = Model.Instance.ExtraFields.FirstOrDefault(t => t.Id == itemFieldsObj.FieldId);
                    if (field != null)
                    {
                        // Only numeric fields are filtered by Visibility, and only the values 1
                        // and 3 are shown; text and date rows have no such check.
                        if (field.Visibility == 1 || field.Visibility == 3)
                        {
                            wrap.fieldId = field.Id;
                            wrap.name = field.Name;
                            wrap.order = field.Ordering;
                            wrap.groupId = field.GroupId;
                            wrap.type = field.Type;
                            Fields.Add(wrap);
                        }
                    }
                }
            }

            if (Model.Instance.ExtraFieldsValueDate != null)
            {
                foreach (var itemFieldsObj in Model.Instance.ExtraFieldsValueDate.Where(t => t.ItemId == CurrentItem.Id))
                {
                    Wrap wrap = new Wrap();
                    // Only the date part is kept, formatted with the current culture's short date
                    // pattern "d".
                    wrap.value = itemFieldsObj.Value.Date.ToString("d");
                    var field = Model.Instance.ExtraFields.FirstOrDefault(t => t.Id == itemFieldsObj.FieldId);
                    if (field != null)
                    {
                        wrap.fieldId = field.Id;
                        wrap.name = field.Name;
                        wrap.order = field.Ordering;
                        wrap.groupId = field.GroupId;
                        wrap.type = field.Type;
                        Fields.Add(wrap);
                    }
                }
            }
        }
    }
}
