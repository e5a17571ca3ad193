/*
 * Returns a localized string by looking up a field of that name on AppResEn or AppResRu through
 * reflection. Each language first checks its own dictionary, which is created on first call. Any
 * failure yields an empty string rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace CatalogueForms.Resources
{
    public static class ResourceHelper
    {

        private static Dictionary<string, string> resourcesRu;
        private static Dictionary<string, string> resourcesEn;


        private static IEnumerable<PropertyInfo> propertiesRu;
        private static IEnumerable<PropertyInfo> propertiesEn;

        public static string GetStringEn(string name)
        {

            // This empty string is returned unchanged whenever the lookup below fails.
            string result = string.Empty;

            if (resourcesEn == null)
                resourcesEn = new Dictionary<string, string>();

            if (resourcesEn.ContainsKey(name))
            {
                result = resourcesEn[name];
            }
            else
            {
                try
                {
                    // A new resource object is created on every lookup that misses the dictionary.
                    var app = new AppResEn();

                    // GetDeclaredField finds only fields declared on this type. An unknown name
                    // gives null, so GetValue throws, as does a non-string value on the cast. Both
                    // are caught below and the result stays empty.
                    result = (string)app.GetType().GetTypeInfo().GetDeclaredField(name).GetValue(app);
                }
                catch (Exception) { }
            }
            return result;
        }


        public static string GetStringRu(string name)
        {
            string result = string.Empty;

            if (resourcesRu == null)
                resourcesRu = new Dictionary<string, string>();

            if (resourcesRu.ContainsKey(name))
            {
                result = resourcesRu[name];
            }
            else
            {
                try
                {
                    var app = new AppResRu();

                    // Resolved and caught the same way as the English lookup.
                    result = (string)app.GetType().GetTypeInfo().GetDeclaredField(name).GetValue(app);
                }
                catch (Exception) { }
            }
            return result;
        }
    }
}
