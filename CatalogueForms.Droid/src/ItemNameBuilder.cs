/*
 * Returns display names for items and categories; both methods give back the name unchanged and
 * ignore the category id.
 */
using DTO.Models;
using SharedResources;
using Android.Util;

namespace CatalogueForms.Droid
{
    public static class ItemNameBuilder
    {
        public static string GetItemName(string name, int categoryId = 0)
        {
            return name;
        }

        public static string GetCategoryName(string name, int categoryId = 0)
        {
            return name;
        }
    }
}
