/*
 * Keeps an ordered list of name/value string pairs and looks up either side by the other. When
 * nothing matches, it returns an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DTO.Models
{
    public class CatalogVariables
    {
        public CatalogVariables()
        {
            catalogVarsNameValue = new List<Tuple<string, string>>();
        }

        private List<Tuple<string, string>> catalogVarsNameValue;

        public void AddNameValueField(string name, string value)
        {
            Tuple<string, string> tuple = new Tuple<string, string>(name, value);

            // Tuple equality compares both strings, so only an exact repeat of name and value is
            // skipped. The same name with a new value is added as a second pair.
            if (!catalogVarsNameValue.Contains(tuple))
            {
                catalogVarsNameValue.Add(tuple);
            }
        }

        public string GetFieldValueByName(string name)
        {
            // Lookup takes the first match in insertion order: after adding (a, 1) and then (a,
            // 2), the value for a is 1.
            var res = catalogVarsNameValue.FirstOrDefault(t => t.Item1 == name);

            if (res == null) { return ""; }

            return res.Item2;
        }

        public string GetFieldNameByValue(string value)
        {
            var res = catalogVarsNameValue.FirstOrDefault(t => t.Item2 == value);

            if (res == null) { return ""; }

            return res.Item1;
        }
    }
}
