/*
 * Turns ul, ol and li tags that the Html parser passes to this handler into plain-text lists,
 * where each li gets a newline, a tab and a bullet or a number. The opening flag is ignored, so
 * opening and closing calls are told apart only because they alternate.
 */
using Android.Text;
using Android.Runtime;
using Org.Xml.Sax;
using Java.Lang;

namespace CatalogueForms.Droid
{
    public class CustomTagHandler : Object, Html.ITagHandler
    {
        /// <summary>
        /// True before an li opening call, and false until the matching closing call flips it back.
        /// </summary>
        bool first = true;
        string parent;
        int index = 1;

        public void HandleTag(bool opening, string tag, IEditable output, IXMLReader xmlReader)
        {
            if (tag.Equals("ul"))
            {
                parent = "ul";
            }
            else if (tag.Equals("ol"))
            {
                parent = "ol";
            }
            if (tag.Equals("li"))
            {
                if (parent.Equals("ul"))
                {
                    if (first)
                    {
                        output.Append(new Java.Lang.String("\n\t• "));
                        first = false;
                    }
                    else
                    {
                        first = true;
                    }
                }
                else
                {
                    if (first)
                    {
                        // Three li elements in an ol give "\n\t1. ", "\n\t2. " and "\n\t3. ";
                        // index is shared by every ol this instance handles.
                        output.Append(new Java.Lang.String("\n\t" + index + ". "));
                        first = false;
                        index++;
                    }
                    else
                    {
                        first = true;
                    }
                }
            }
        }
    }
}
