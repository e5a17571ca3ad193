using Android.Content;
using Android.Widget;

namespace CatalogueForms.Droid
{
    /// <summary>
    /// The item pages' row of one e-mail, phone or link field (each value of the field with that
    /// name is a line of it), and the message page's reply (its date over its text).
    /// </summary>
    public class FieldsContainer : LinearLayout
    {
        public string FieldType { get; set; }

        public string FieldName { get; set; }

        public string Name { get; set; }

        public string FieldNameFormatted { get; set; }

        public FieldsContainer(Context context) : base(context)
        {
        }

        public void AddAdditionalHeader(string header)
        {
            AddView(new TextView(Context) { Text = header });
        }

        public void AddField(string name, string value)
        {
            AddView(new TextView(Context) { Text = name + ": " + value });
        }
    }
}
