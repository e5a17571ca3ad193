// Stand-in for Mono.Android: Android.Text watchers and editable text, Android.Telephony, Android.Database, Java.Interop.
using System;
using Android.Content;
using Android.Views;

namespace Java.Lang
{
    public interface ICharSequence
    {
    }

    /// <summary>A string as Java's CharSequence.</summary>
    public sealed class String : Object, ICharSequence
    {
        readonly string value;

        public String(string value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            return value;
        }

        /// <summary>printf-style: each %s or %d takes the next argument.</summary>
        public static string Format(Java.Util.Locale locale, string format, params object[] args)
        {
            int next = 0;
            return System.Text.RegularExpressions.Regex.Replace(format, "%[sd]", m => System.Convert.ToString(args[next++], System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}

namespace Android.Text
{
    public interface IEditable : Java.Lang.ICharSequence
    {
    }

    public interface ITextWatcher
    {
        void AfterTextChanged(IEditable s);
        void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after);
        void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count);
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable)
        {
            Editable = editable;
        }

        public IEditable Editable { get; }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(Java.Lang.ICharSequence text)
        {
            Text = text;
        }

        public Java.Lang.ICharSequence Text { get; }
    }

    /// <summary>The text of a field, as its watchers get it.</summary>
    sealed class Editable : Java.Lang.Object, IEditable
    {
        readonly string text;

        public Editable(string text)
        {
            this.text = text;
        }

        public override string ToString()
        {
            return text;
        }
    }
}

namespace Android.Telephony
{
    /// <summary>Nothing is sent from here: the app only takes the default manager.</summary>
    public class SmsManager : Java.Lang.Object
    {
        public static SmsManager Default { get; } = new SmsManager();
    }

    /// <summary>The phone's IMEI: made once per device (data folder) from its android_id, as a phone keeps it.</summary>
    public class TelephonyManager : Java.Lang.Object
    {
        public string DeviceId
        {
            get
            {
                var id = Android.Provider.Settings.Secure.GetString(null, Android.Provider.Settings.Secure.AndroidId);
                return "35" + (ulong.Parse(id.Substring(0, 12), System.Globalization.NumberStyles.HexNumber) % 10000000000000UL).ToString("D13");
            }
        }
    }
}

namespace Android.Database
{
    public interface ICursor : IDisposable
    {
        int ColumnCount { get; }
        string GetColumnName(int columnIndex);
        int GetColumnIndex(string columnName);
        int GetColumnIndexOrThrow(string columnName);
        bool MoveToFirst();
        bool MoveToNext();
        int GetInt(int columnIndex);
        string GetString(int columnIndex);
    }
}

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ExportAttribute : Attribute
    {
    }
}

namespace Android.Views.Animations
{
    public interface IInterpolator
    {
    }
}

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        ClassText = 1,
        ClassPhone = 3,
    }

    public interface IInputFilter
    {
    }

    public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
    {
        public InputFilterLengthFilter(int max)
        {
            Max = max;
        }

        public int Max { get; }
    }

    public interface ISpanned : Java.Lang.ICharSequence
    {
    }

    public interface ISpannable : ISpanned
    {
        void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags);
    }

    public class SpannableFactory : Java.Lang.Object
    {
        public static SpannableFactory Instance { get; } = new SpannableFactory();

        public ISpannable NewSpannable(string source)
        {
            return new SpannableString(source);
        }
    }

    public static class Html
    {
        /// <summary>The text of the HTML, tags out and entities decoded.</summary>
        public static ISpanned FromHtml(string source)
        {
            var text = System.Text.RegularExpressions.Regex.Replace(source ?? "", "<br\\s*/?>|</p>", "\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            text = System.Text.RegularExpressions.Regex.Replace(text, "<[^>]+>", "");
            return new Spanned(System.Net.WebUtility.HtmlDecode(text));
        }

        sealed class Spanned : Java.Lang.Object, ISpanned
        {
            readonly string text;

            public Spanned(string text)
            {
                this.text = text;
            }

            public override string ToString()
            {
                return text;
            }
        }
    }
}

namespace Android.Util
{
    public static class Patterns
    {
        public static Java.Util.Regex.Pattern EmailAddress { get; } = new Java.Util.Regex.Pattern("^[a-zA-Z0-9+._%\\-]{1,256}@[a-zA-Z0-9][a-zA-Z0-9\\-]{0,64}(\\.[a-zA-Z0-9][a-zA-Z0-9\\-]{0,25})+$");
    }
}

namespace Java.Util.Regex
{
    public sealed class Pattern : Java.Lang.Object
    {
        readonly System.Text.RegularExpressions.Regex regex;

        internal Pattern(string pattern)
        {
            regex = new System.Text.RegularExpressions.Regex(pattern);
        }

        public Matcher Matcher(string input)
        {
            return new Matcher(regex, input);
        }
    }

    public sealed class Matcher : Java.Lang.Object
    {
        readonly System.Text.RegularExpressions.Regex regex;
        readonly string input;

        internal Matcher(System.Text.RegularExpressions.Regex regex, string input)
        {
            this.regex = regex;
            this.input = input;
        }

        public bool Matches()
        {
            return regex.IsMatch(input);
        }
    }
}

namespace Android.Text
{
    public enum SpanTypes
    {
    }

    /// <summary>Text with styles; only the text is kept here.</summary>
    public class SpannableString : Java.Lang.Object, ISpannable
    {
        readonly string text;

        public SpannableString(string text)
        {
            this.text = text ?? "";
        }

        public int Length()
        {
            return text.Length;
        }

        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
        }

        public override string ToString()
        {
            return text;
        }
    }

    public class SpannableStringBuilder : Java.Lang.Object, IEditable, ISpanned
    {
        readonly System.Text.StringBuilder text = new System.Text.StringBuilder();

        public SpannableStringBuilder()
        {
        }

        public SpannableStringBuilder(string text)
        {
            this.text.Append(text);
        }

        public SpannableStringBuilder(Java.Lang.ICharSequence text)
        {
            this.text.Append(text?.ToString());
        }

        public SpannableStringBuilder Append(string text)
        {
            this.text.Append(text);
            return this;
        }

        public SpannableStringBuilder Append(Java.Lang.ICharSequence text)
        {
            this.text.Append(text?.ToString());
            return this;
        }

        public int Length()
        {
            return text.Length;
        }

        public override string ToString()
        {
            return text.ToString();
        }
    }

    /// <summary>Text measured as on a phone screen: a character is half the text size wide, a line 1.2 times its height.</summary>
    public class TextPaint : Java.Lang.Object
    {
        public float TextSize { get; set; } = 14;

        public bool FakeBoldText { get; set; }

        public float MeasureText(string text)
        {
            return text.Length * TextSize * 0.5f;
        }

        /// <summary>The line spacing of the font.</summary>
        public float GetFontMetrics(Java.Lang.Object metrics)
        {
            return TextSize * 1.2f;
        }
    }
}

namespace Android.Text.Style
{
    public enum SpanAlign
    {
        Bottom = 0,
        Baseline = 1,
    }

    public class ImageSpan : Java.Lang.Object
    {
        public ImageSpan(Android.Graphics.Drawables.Drawable d, SpanAlign verticalAlignment)
        {
        }
    }

    public class StyleSpan : Java.Lang.Object
    {
        public StyleSpan(Android.Graphics.TypefaceStyle style)
        {
        }
    }
}

namespace Android.Graphics
{
    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
    }
}

namespace Org.Json
{
    public class JSONException : Exception
    {
        public JSONException(string message) : base(message)
        {
        }
    }

    /// <summary>A JSON object parsed from its text; text that is no JSON object throws JSONException, as on Android.</summary>
    public class JSONObject : Java.Lang.Object
    {
        public JSONObject(string json)
        {
            try
            {
                using (var document = System.Text.Json.JsonDocument.Parse(json ?? ""))
                {
                    if (document.RootElement.ValueKind != System.Text.Json.JsonValueKind.Object)
                    {
                        throw new JSONException("Value of type " + document.RootElement.ValueKind + " cannot be converted to JSONObject");
                    }
                }
            }
            catch (System.Text.Json.JsonException e)
            {
                throw new JSONException(e.Message);
            }
        }
    }
}

namespace Android.Text
{
    public abstract class Layout : Java.Lang.Object
    {
        public abstract int LineCount { get; }

        public abstract float GetLineRight(int line);
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod
    {
    }

    /// <summary>Links in a text view answer taps: here the text only keeps the method.</summary>
    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        public static LinkMovementMethod Instance { get; } = new LinkMovementMethod();
    }
}
