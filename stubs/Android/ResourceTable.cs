// Stand-in for the Android resource system behind Mono.Android: ids of the app's Resource class to names and files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content.Res;

namespace StandIn
{
    /// <summary>
    /// Names the app's resource ids through its Resource class (nested Layout, Id, String, ...) and
    /// finds their files and values under Resources/, as aapt would have packed them.
    /// </summary>
    internal class ResourceTable
    {
        readonly Dictionary<string, Dictionary<int, string>> names = new Dictionary<string, Dictionary<int, string>>();
        readonly Dictionary<string, Dictionary<string, int>> ids = new Dictionary<string, Dictionary<string, int>>();
        readonly Dictionary<string, XElement> values = new Dictionary<string, XElement>();
        readonly string dir;

        public ResourceTable(Assembly app, string dir)
        {
            this.dir = dir;
            var resource = app.GetTypes().FirstOrDefault(t => t.Name == "Resource" && !t.IsNested);
            foreach (var kind in resource?.GetNestedTypes() ?? new Type[0])
            {
                var byId = names[kind.Name] = new Dictionary<int, string>();
                var byName = ids[kind.Name] = new Dictionary<string, int>();
                foreach (var field in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                {
                    var id = (int)field.GetValue(null);
                    byId.TryAdd(id, field.Name);
                    byName[field.Name] = id;
                }
            }
            var folder = Path.Combine(dir, "values");
            if (Directory.Exists(folder))
            {
                foreach (var file in Directory.GetFiles(folder, "*.xml"))
                {
                    foreach (var e in XDocument.Load(file).Root.Elements())
                    {
                        values[e.Name.LocalName + "/" + (string)e.Attribute("name")] = e;
                    }
                }
            }
        }

        /// <summary>The name of an id of the given kind (Layout, Id, String...), or null.</summary>
        public string Name(string kind, int id)
        {
            return names.TryGetValue(kind, out var map) && map.TryGetValue(id, out var name) ? name : null;
        }

        public int Id(string kind, string name)
        {
            if (ids.TryGetValue(kind, out var map) && map.TryGetValue(name, out var id))
            {
                return id;
            }
            throw new Resources.NotFoundException(kind + " resource named " + name + " is not in the app's Resource class");
        }

        /// <summary>The file of a layout or drawable: Resources/layout/SplashScreen.axml for Resource.Layout.SplashScreen.</summary>
        public string File(string folder, string kind, int id)
        {
            var name = Name(kind, id) ?? throw new Resources.NotFoundException(folder + " resource ID #0x" + id.ToString("x"));
            var path = Path.Combine(dir, folder);
            var file = Directory.Exists(path)
                ? Directory.GetFiles(path).FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase))
                : null;
            return file ?? throw new Resources.NotFoundException("File " + folder + "/" + name + " from resource ID #0x" + id.ToString("x") + " is missing");
        }

        /// <summary>The text of a value in Resources/values/*.xml: element is string, color, dimen...</summary>
        public string Value(string element, string kind, int id)
        {
            var name = Name(kind, id);
            if (name == null || !values.TryGetValue(element + "/" + name, out var e))
            {
                throw new Resources.NotFoundException(element + " resource ID #0x" + id.ToString("x") + (name != null ? " (" + name + ")" : "") + " is not in Resources/values");
            }
            return element == "string" ? Unescape(e.Value) : e.Value.Trim();
        }

        /// <summary>The items of a string-array in Resources/values.</summary>
        public string[] Array(int id)
        {
            var name = Name("Array", id);
            if (name == null || !values.TryGetValue("string-array/" + name, out var e))
            {
                throw new Resources.NotFoundException("String array resource ID #0x" + id.ToString("x") + " is not in Resources/values");
            }
            return e.Elements("item").Select(i => Unescape(i.Value)).ToArray();
        }

        /// <summary>@string/name or a literal, as a layout attribute gives it.</summary>
        public string Text(string attribute)
        {
            if (attribute != null && attribute.StartsWith("@string/", StringComparison.Ordinal))
            {
                return Value("string", "String", Id("String", attribute.Substring(8)));
            }
            return attribute;
        }

        /// <summary>Java's %1$s / %d / %s placeholders filled in order as String.format does.</summary>
        public static string Format(string format, object[] args)
        {
            var next = 0;
            return System.Text.RegularExpressions.Regex.Replace(format, @"%(?:(\d+)\$)?([sdf%])", m =>
            {
                if (m.Groups[2].Value == "%")
                {
                    return "%";
                }
                var i = m.Groups[1].Success ? int.Parse(m.Groups[1].Value) - 1 : next++;
                return Convert.ToString(args[i], CultureInfo.InvariantCulture);
            });
        }

        static string Unescape(string text)
        {
            text = text.Trim();
            if (text.Length > 1 && text[0] == '"' && text[text.Length - 1] == '"')
            {
                text = text.Substring(1, text.Length - 2);
            }
            return text.Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"");
        }
    }
}
