using System.Collections.Generic;
using System.Text;

namespace CatalogueForms.Droid.dummy
{
    /// <summary>
    /// Helper class for providing sample content for user interfaces created by
    /// Android template wizards.
    /// </summary>
    public class DummyContent
    {
        /// <summary>
        /// An array of sample (dummy) items.
        /// </summary>
        public static List<DummyItem> ITEMS = new List<DummyItem>();

        /// <summary>
        /// A map of sample (dummy) items, by ID.
        /// </summary>
        public static Dictionary<string, DummyItem> ITEM_MAP = new Dictionary<string, DummyItem>();

        private static readonly int COUNT = 25;

        static List<DummyItem> _Items;

        private static void AddItem(DummyItem item)
        {
            ITEMS.Add(item);
            // Ids are unique positions; Dictionary.Add throws on a repeated key.
            ITEM_MAP.Add(item.id, item);
        }

        private static DummyItem createDummyItem(int position)
        {
            return new DummyItem(position.ToString(), "Item " + position, MakeDetails(position));
        }

        /// <summary>
        /// Detail text grows with position: item 3 gets the heading plus three extra lines, item 0
        /// only the heading.
        /// </summary>
        private static string MakeDetails(int position)
        {
            var builder = new StringBuilder();
            builder.Append("Details about Item: ").Append(position);
            for (var i = 0; i < position; i++)
            {
                builder.Append("\nMore details information here.");
            }
            return builder.ToString();
        }

        /// <summary>
        /// Fills only when empty, so repeated calls add no duplicate ids.
        /// </summary>
        public static void Initialization()
        {
            if (ITEMS.Count == 0)
            {
                for (int i = 0; i < COUNT; i++)
                {
                    AddItem(createDummyItem(i));
                }
            }
        }
    }
}
