/*
 * Splits text into pages by greedy word wrapping against a width and height in pixels. Append
 * breaks the text at newlines and spaces, measures each word with the TextPaint and adds it to
 * currentLine. A line is committed to currentPage at a newline or when the next word would reach
 * pageWidth. A page is closed into pages when its height plus the pending line's height would
 * exceed pageHeight.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Text;
using Android.Text.Style;
using Java.Lang;

namespace CatalogueForms.Droid
{
    public class PageSplitter
    {
        List<SpannableStringBuilder> pages = new List<SpannableStringBuilder>();

        SpannableStringBuilder currentLine = new SpannableStringBuilder();

        SpannableStringBuilder currentPage = new SpannableStringBuilder();

        private int pageWidth;
        private int pageHeight;
        private float lineSpacingMultiplier;
        private int lineSpacingExtra;
        private int currentLineHeight;
        private int pageContentHeight;
        private int currentLineWidth;

        private int textLineHeight;

        public PageSplitter(int pageWidth, int pageHeight, float lineSpacingMultiplier, int lineSpacingExtra)
        {
            this.pageWidth = pageWidth;
            this.pageHeight = pageHeight;
            this.lineSpacingMultiplier = lineSpacingMultiplier;
            this.lineSpacingExtra = lineSpacingExtra;

        }
        public void Append(string text, TextPaint textPaint)
        {
            // Line height is the paint's font spacing times the multiplier, plus the extra,
            // rounded up; spacing 18.2, multiplier 1.0 and extra 0 give 19.
            textLineHeight = (int)System.Math.Ceiling((textPaint.GetFontMetrics(null) * lineSpacingMultiplier + lineSpacingExtra));
            string[] additions = text.Split('\n');
            int i;
            // Each segment except the last is followed by a forced line break, so "a\nb" appends
            // "a", a newline, then "b".
            for (i = 0; i < additions.Length - 1; i++)
            {
                AppendText(additions[i], textPaint);
                AppendNewLine();
            }
            AppendText(additions[i], textPaint);
        }

        private void AppendText(string text, TextPaint textPaint)
        {
            string[] words = text.Split(' ');
            int i;
            // Each word but the last gets its space back, so a double space gives an empty word
            // that is appended as a lone space.
            for (i = 0; i < words.Length - 1; i++)
            {
                AppendWord(words[i] + " ", textPaint);
            }
            AppendWord(words[i], textPaint);
        }

        private void AppendNewLine()
        {
            currentLine.Append("\n");
            CheckForPageEnd();
            AppendLineToPage(textLineHeight);
        }

        private void CheckForPageEnd()
        {
            // The test uses the pending line's height, so a line that would not fit first closes
            // the page and then lands on a fresh one.
            if (pageContentHeight + currentLineHeight > pageHeight)
            {
                pages.Add(currentPage);
                currentPage = new SpannableStringBuilder();
                pageContentHeight = 0;
            }
        }

        private void AppendWord(string appendedText, TextPaint textPaint)
        {
            int textWidth = (int)System.Math.Ceiling(textPaint.MeasureText(appendedText));
            // Reaching the width exactly also wraps. A word wider than the page still goes
            // unbroken onto its own line, after the empty pending line is committed.
            if (currentLineWidth + textWidth >= pageWidth)
            {
                CheckForPageEnd();
                AppendLineToPage(textLineHeight);
            }
            AppendTextToLine(appendedText, textPaint, textWidth);
        }

        private void AppendLineToPage(int textLineHeight)
        {
            currentPage.Append(currentLine);
            pageContentHeight += currentLineHeight;
            currentLine = new SpannableStringBuilder();
            currentLineHeight = textLineHeight;
            currentLineWidth = 0;
        }

        private void AppendTextToLine(string appendedText, TextPaint textPaint, int textWidth)
        {
            currentLineHeight = System.Math.Max(currentLineHeight, textLineHeight);
            currentLine.Append(RenderToSpannable(appendedText, textPaint));
            currentLineWidth += textWidth;
        }

        public List<SpannableStringBuilder> GetPages()
        {
            List<SpannableStringBuilder> returnList = new List<SpannableStringBuilder>(pages);
            var buffSpan = new SpannableStringBuilder(currentPage);
            // This is the same fit test as CheckForPageEnd, run on copies so that repeated calls
            // return the same pages; the last page is always added, so empty text still gives one
            // page.
            if (pageContentHeight + currentLineHeight > pageHeight)
            {
                returnList.Add(buffSpan);
                buffSpan = new SpannableStringBuilder();
            }
            buffSpan.Append(currentLine);
            returnList.Add(buffSpan);
            return returnList;
        }

        private SpannableString RenderToSpannable(string text, TextPaint textPaint)
        {
            var span = new SpannableString(text);
            if (textPaint.FakeBoldText)
            {
                span.SetSpan(new StyleSpan(Android.Graphics.TypefaceStyle.Bold), 0, span.Length(), 0);
            }

            return span;

        }
    }
}
