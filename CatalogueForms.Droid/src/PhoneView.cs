/*
 * Builds the rows of a labelled detail block. FieldsContainer stacks a bold header row over a
 * vertical body, and AddField turns each value into a row whose kind depends on FieldType. Phone
 * values become PhoneView rows that open the dialer with a digits-only number, and email values
 * become EmailView rows that open a send chooser. Html values render as formatted text, reply
 * values get an indented grey box, and anything else is plain text. FieldType must be set before
 * AddField, because the switch reads it at call time. Header text comes from FieldName or
 * FieldNameFormatted, and whichever runs last wins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Util;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace CatalogueForms.Droid
{
	/// <summary>
	/// A single-line phone entry: black text at the title size with phone auto-linking, inside a
	/// clickable horizontal layout.
	/// </summary>
	public class PhoneView : LinearLayout
	{
        private TextView mTextView;

        public PhoneView(Context context) :
            base(context) {
            Initialize();
        }
        public PhoneView(Context context, IAttributeSet attrs) :
            base(context, attrs) {
            Initialize();
        }

        public PhoneView(Context context, IAttributeSet attrs, int defStyle) :
            base(context, attrs, defStyle) {
            Initialize();
        }

        private void Initialize() {
            // Inside a LinearLayout subclass, LayoutParams resolves to LinearLayout.LayoutParams.
            // It is assigned to this view only after its bottom margin of 5 is set below.
            LayoutParams parameters = new LayoutParams(LayoutParams.WrapContent,
                    LayoutParams.WrapContent);
            this.Orientation = Android.Widget.Orientation.Horizontal;
            mTextView = new TextView(this.Context);
            mTextView.LayoutParameters = new LinearLayout.LayoutParams(
                    LayoutParams.WrapContent, LayoutParams.WrapContent);
            
            // The size is the title dimension read in pixels, so it follows the resource value
            // directly rather than being given in sp.
            mTextView.SetTextSize(ComplexUnitType.Px, this.Context.Resources.GetDimension(Resource.Dimension.title_text_size));
            mTextView.SetTextColor(Color.Black);
            mTextView.AutoLinkMask = MatchOptions.Phone;
            
            // Tapping anywhere on the row opens the dialer with the number filled in; ActionDial
            // shows the number but does not place the call.
            this.Click += (sender, e) =>
            {
                var callIntent = new Android.Content.Intent(Intent.ActionDial);
                // The tel: URI gets only the digits and plus signs of the shown text, not its
                // spaces or brackets.
                callIntent.SetData(Android.Net.Uri.Parse("tel:" + correctPhoneNumber(this.Text)));
                this.Context.StartActivity(callIntent);
            };
            
            this.AddView(mTextView);
            parameters.BottomMargin = 5;
            this.LayoutParameters = parameters;
            this.Clickable = true;
        }

        public string Text {
            get { return mTextView.Text; }
            set { mTextView.Text = value; }
        }

        /// <summary>
        /// Keeps digits and '+' and drops every other character, so '+1 (234) 56-78' gives
        /// '+12345678'. Empty text gives an empty string, and the URI is then just 'tel:'.
        /// </summary>
        private string correctPhoneNumber(string text) {
            string result = "";
            for (int i = 0; i < text.Length; i++) {
                if (char.IsDigit(text[i]) || text[i] == '+') result += text[i];
            }
            return result;
        }
    }
	/// <summary>
	/// The email counterpart of PhoneView: the same text styling, but with email auto-linking and 5
	/// px margins on both sides of the text.
	/// </summary>
	public class EmailView : LinearLayout
    {
        private TextView mTextView;

        public string Text
        {
            get { return mTextView.Text; }
            set { mTextView.Text = value; }
        }


        public EmailView(Context context) :
            base(context) {
            Initialize();
        }
        public EmailView(Context context, IAttributeSet attrs) :
            base(context, attrs)
        {
            Initialize();
        }

        public EmailView(Context context, IAttributeSet attrs, int defStyle) :
            base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize() {
            var parameters = new LayoutParams(LayoutParams.WrapContent,
                    LayoutParams.WrapContent);
            var textParameters = new LayoutParams(LayoutParams.WrapContent,
                    LayoutParams.WrapContent) {LeftMargin = 5, RightMargin = 5};


            this.Orientation = Android.Widget.Orientation.Horizontal;
            mTextView = new TextView(this.Context);
            mTextView.LayoutParameters = textParameters;
            mTextView.SetTextSize(ComplexUnitType.Px, this.Context.Resources.GetDimension(Resource.Dimension.title_text_size));
            mTextView.SetTextColor(Color.Black);
            mTextView.AutoLinkMask = MatchOptions.EmailAddresses;
            this.Clickable = true;
            // A tap builds a send intent addressed to the shown text. It is launched through a
            // chooser whose title comes from a string resource, so the user picks the app.
            this.Click += (sender, e) =>
                {
                
                var intent = new Intent(Intent.ActionSend);
                intent.SetFlags(ActivityFlags.NewTask);

                intent.SetType("vnd.android.cursor.item/email");
                // ExtraEmail takes a string array, so the single shown address is wrapped in a
                // one-element array.
                intent.PutExtra(Intent.ExtraEmail, new[] {Text});
                var chooser = Intent.CreateChooser(intent, Resources.GetString(Resource.String.quick_action_title_router));
                Context.StartActivity(chooser);

                };
            this.AddView(mTextView);
            parameters.BottomMargin = 5;
            this.LayoutParameters = parameters;
        }
    }

	/// <summary>
	/// A vertical block: a header row holding the main title plus any extra headers, above a body
	/// column that AddField fills.
	/// </summary>
	public class FieldsContainer : LinearLayout
	{
        private LinearLayout mHeaderLayout;
        private LinearLayout mBodyLayout;
        private TextView mHeaderTextView;
        private string mName;
        private string mFieldName;
        private string mFieldType;
	    private Dictionary<string, List<View>> mKeys;

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        /// <summary>
        /// The getter returns the header's current text, whichever setter filled it. The setter
        /// restores the full title size and the left indent that FieldNameFormatted removes.
        /// </summary>
        public string FieldName {
            get { return mHeaderTextView.Text; }
            set {
                mHeaderTextView.SetTextSize(ComplexUnitType.Px, this.Context.Resources.GetDimension(Resource.Dimension.title_text_size));
                mHeaderTextView.Text = value; 
                this.SetPadding((int)this.Context.Resources.GetDimension(Resource.Dimension.header_extra_padding), 0, 0, 0);
            }
        }

        /// <summary>
        /// A write-only alternative to FieldName. The text is 80% of the title size and is prefixed
        /// by a bullet drawable sized to 90% of the line height, with padding removed. For a 40 px
        /// line height the bullet is 36 px.
        /// </summary>
        public string FieldNameFormatted
        {
            set
            {
                mHeaderTextView.SetTextSize(ComplexUnitType.Px, this.Context.Resources.GetDimension(Resource.Dimension.title_text_size) * 0.8f);
                var builder = new Android.Text.SpannableStringBuilder();
                ImageUtils.AppendDrawable(builder, Resource.Drawable.dot_list, (int)(mHeaderTextView.LineHeight * 0.9f));
                builder.Append(value);
                mHeaderTextView.TextFormatted = builder;
                this.SetPadding(0, 0, 0, 0);
            }
        }

        /// <summary>
        /// Chooses the row kind in AddField. 'email', 'phone', 'url', 'html' and 'reply' are
        /// recognised; null or any other value gives plain text rows.
        /// </summary>
        public string FieldType
        {
            get { return mFieldType; }
            set { mFieldType = value; }
        }


		public FieldsContainer(Context context) :
            base(context) {
            Initialize();
        }
		public FieldsContainer(Context context, IAttributeSet attrs) :
            base(context, attrs)
        {
            Initialize();
        }

		public FieldsContainer(Context context, IAttributeSet attrs, int defStyle) :
            base(context, attrs, defStyle)
        {
            Initialize();
        }

        /// <summary>
        /// Header and body share one LayoutParams instance: full width, wrapped height. The initial
        /// left padding matches what the FieldName setter applies.
        /// </summary>
        private void Initialize()
        {
            var parameter = new LayoutParams(LayoutParams.MatchParent,
                    LayoutParams.WrapContent);

            mHeaderLayout = new LinearLayout(this.Context);
            mHeaderLayout.LayoutParameters = parameter;
            mHeaderLayout.Orientation = Android.Widget.Orientation.Horizontal;
            mHeaderTextView = new TextView(this.Context);
            mHeaderTextView.LayoutParameters = new LinearLayout.LayoutParams(
                    LayoutParams.WrapContent, LayoutParams.WrapContent);
            mHeaderTextView.SetTextSize(ComplexUnitType.Px, this.Context.Resources.GetDimension(Resource.Dimension.title_text_size));
            mHeaderTextView.SetTextColor(Color.Black);
            mHeaderTextView.SetTypeface(null, Android.Graphics.TypefaceStyle.Bold);
            mHeaderLayout.AddView(mHeaderTextView);
            mBodyLayout = new LinearLayout(this.Context);
            mBodyLayout.LayoutParameters = parameter;
            mBodyLayout.Orientation = Android.Widget.Orientation.Vertical;
            this.Orientation = Android.Widget.Orientation.Vertical;
            this.AddView(mHeaderLayout);
            this.AddView(mBodyLayout);
            this.SetPadding((int)this.Context.Resources.GetDimension(Resource.Dimension.header_extra_padding), 0, 0, 0);

            mKeys = new Dictionary<string, List<View>>();

        }
        /// <summary>
        /// Each call appends rows below the earlier ones and never replaces existing rows; only
        /// text and the current FieldType shape what is added.
        /// </summary>
        public void AddField(string key, string text)
        {
            switch (mFieldType)
            {
                case "email":
                    var emailRow = new EmailView(this.Context);
                    emailRow.Text = text;
                    mBodyLayout.AddView(emailRow);
                    break;
                case "phone":

                    
                    // Several numbers in one value are separated by ';', and each becomes its own
                    // row. Empty pieces are dropped, so '111;;222;' gives two rows and ';' alone
                    // gives none.
                    if (text.Contains(';'))
                    {
                        var splitted = text.Split(new[] {';'}, StringSplitOptions.RemoveEmptyEntries);
                        foreach (var splt in splitted)
                        {
                            var phoneRow = new PhoneView(this.Context);
                            phoneRow.Text = splt;
                            mBodyLayout.AddView(phoneRow);
                        }

                        break;
                    }
                    // Without a separator, the whole text becomes a single row.
                    var phoneRowPart = new PhoneView(this.Context);
                    phoneRowPart.Text = text;
                    mBodyLayout.AddView(phoneRowPart);

			    
			    
                    break;
                // Url values are shown in a UrlView row holding the text.
                case "url":
                    var urlRow = new UrlView(this.Context);
                    urlRow.Text = text;
                    mBodyLayout.AddView(urlRow);
                    break;
			    // The HTML is converted to styled text and shown in a plain TextView.
			    case "html":
			        var webView = new TextView(this.Context);
                    webView.TextFormatted = Html.FromHtml(text);
            		mBodyLayout.AddView(webView);
			        break;
                case "reply":
			        var params2 = new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
			        var rpl = new TextView(this.Context);
			        rpl.LayoutParameters = params2;
                    rpl.Text = text;
			        // Paddings are set in dp and scaled by density. At density 2 the box gets 14,
			        // 8, 16 and 16 px (left, top, right, bottom).
			        float scale = Resources.DisplayMetrics.Density;
			        rpl.SetPadding((int)(scale * 7), (int)(scale * 4), (int)(scale * 8), (int)(scale * 8));
			        // Indents the whole body by the header line height plus one dp. This padding
			        // is on the body layout, so it shifts every body row, not only this one.
			        mBodyLayout.SetPadding((int) (mHeaderTextView.LineHeight + scale), 0, 0, 0);
			        mBodyLayout.AddView(rpl);
			        rpl.SetBackgroundColor(Color.ParseColor("#ECECEC"));
                    break;
                default:
                    var textRow = new TextView(this.Context);
                    textRow.Text = text;
                    mBodyLayout.AddView(textRow);
                    break;
            }
        }

        /// <summary>
        /// Clears only the body; extra headers added through AddAdditionalHeader stay in the header
        /// row.
        /// </summary>
        public void RemoveAllFields() {
            mBodyLayout.RemoveAllViews();
        }

        /// <summary>
        /// Besides building the new label, this caps the main header at one line and 70% of the
        /// screen width, ellipsized at the end, so the extra label fits beside it in the horizontal
        /// header row.
        /// </summary>
        private TextView MakeHeaderTextView(string key)
        {
            
            mHeaderTextView.SetSingleLine();
            mHeaderTextView.SetMaxWidth((int)(ViewUtils.RealScreenSize.X * 0.7f));
            mHeaderTextView.Ellipsize = Android.Text.TextUtils.TruncateAt.End;

            var textView = new TextView(this.Context);
            textView.LayoutParameters = new LinearLayout.LayoutParams(
                LayoutParams.WrapContent, LayoutParams.WrapContent);
            textView.SetTextSize(ComplexUnitType.Px,
                                 this.Context.Resources.GetDimension(Resource.Dimension.title_text_size) * 0.8f);
            textView.SetTextColor(Color.Gray);
            textView.SetTypeface(null, Android.Graphics.TypefaceStyle.Bold);

            // Gives 10 dp of side padding, for example 20 px at density 2.
            int padding = (int)(this.Resources.DisplayMetrics.Density * 10);
            textView.SetPadding(padding, 0, padding, 0);

            textView.SetSingleLine();
            textView.Text = key;
            return textView;
        }
        /// <summary>
        /// Each call appends another grey label after the main header, with the key as its text.
        /// </summary>
        public void AddAdditionalHeader(string key) {
            var header = MakeHeaderTextView(key);
            mHeaderLayout.AddView(header);
        }
    }
}
