/*
 * Serves named colour strings by using reflection to read the same-named property of one of two
 * colour objects on the shared model. A static constructor caches each ColorsTM property by name
 * once. Every getter passes its own name to GetColor, which picks the palette on each call from
 * the model's current state.
 */
using DTO.Models;
using System.Collections.Generic;
using System.Reflection;

namespace CatalogueForms
{
    public static class ColorManager
    {
        /// <summary>
        /// Only PropertyInfo objects are cached, and the colour values themselves are read fresh on
        /// every call.
        /// </summary>
        private static Dictionary<string, PropertyInfo> colorProperties = new Dictionary<string, PropertyInfo>();

        static ColorManager()
        {
            var properties = typeof(ColorsTM).GetRuntimeProperties();

            if (properties != null)
            {
                foreach (var propertyInfo in properties)
                {
                    colorProperties.Add(propertyInfo.Name, propertyInfo);
                }
            }                      
        }

        public static string MainColor
        {
            get { return GetColor("MainColor"); }
        }

        public static string BackgroundColor
        {
            get { return GetColor("BackgroundColor"); }
        }

        public static string SearchColor
        {
            get { return GetColor("SearchColor"); }
        }

        public static string SearchBackgroundColor
        {
            get { return GetColor("SearchBackgroundColor"); }
        }

        public static string MainTextColor
        {
            get { return GetColor("MainTextColor"); }
        }

        public static string TextColor
        {
            get { return GetColor("TextColor"); }
        }

        public static string TextColorPressed
        {
            get { return GetColor("TextColorPressed"); }
        }

        public static string TextColor2
        {
            get { return GetColor("TextColor2"); }
        }

        public static string TextColor2Pressed
        {
            get { return GetColor("TextColor2Pressed"); }
        }

        public static string ImageSliderPagination
        {
            get { return GetColor("ImageSliderPagination"); }
        }

        private static string GetColor(string colorName)
        {
            PropertyInfo info = null;

            if (colorProperties.ContainsKey(colorName))
            {
                info = colorProperties[colorName];
            }
            else
            {
                // A name with no matching ColorsTM property throws instead of returning a default
                // colour.
                throw new System.ArgumentException("Unknown color", "colorName");
            }

            if (Model.Instance.SecondDbColors != null && Model.Instance.CurrentCategory != null)
            {
                // SecondDbColors is used only when it exists, a category is selected and that
                // category's Id is below -1. So Id -2 selects it, while -1 or 0 keeps the main
                // Colors.
                if (Model.Instance.CurrentCategory.Id < -1)
                {
                    return (string)info.GetValue(Model.Instance.SecondDbColors);
                }
            }

            // The cast requires the property to be string-typed.
            return (string)info.GetValue(Model.Instance.Colors);
        }
    }
}
