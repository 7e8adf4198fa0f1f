// Stand-in for the DevExpress WinForms suite (DevExpress.XtraRichEdit, .API.Native, .Model): the rich-edit engine
// is not rebuilt; RichEditControl is a read/write RichTextBox that shows HtmlText as plain text (tags dropped,
// line breaks kept). Only what the project calls.
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType { PrintLayout, Draft, Simple }
    public enum DocumentLayoutUnit { Document, Twip, Pixel }

    public class RichEditControl : RichTextBox
    {
        private string htmlText = "";

        public RichEditControl() { BorderStyle = BorderStyle.None; }
        public RichEditViewType ActiveViewType { get; set; }
        public DocumentLayoutUnit LayoutUnit { get; set; }
        public bool ShowCaretInReadOnly { get; set; } = true;

        /// <summary>The HTML last given; the control shows its text.</summary>
        public string HtmlText
        {
            get { return htmlText; }
            set { htmlText = value ?? ""; Text = HtmlToText(htmlText); }
        }

        internal static string HtmlToText(string html)
        {
            string s = Regex.Replace(html, @"<(style|script|head)[^>]*>.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"\s+", " ");
            s = Regex.Replace(s, @"<\s*br\s*/?\s*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<\s*/\s*(p|div|h\d|li|tr|table|pre)\s*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<\s*li[^>]*>", "\u2022 ", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<\s*/\s*td\s*>", "\t", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]+>", "");
            s = WebUtility.HtmlDecode(s);
            s = Regex.Replace(s, @"[ \t]*\n[ \t]*", "\n");
            s = Regex.Replace(s, @"\n{3,}", "\n\n");
            return s.Trim().Replace("\n", Environment.NewLine);
        }
    }
}

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>Kept for the namespace (the stand-in has no document model).</summary>
    internal static class NamespaceDoc { }
}

namespace DevExpress.XtraRichEdit.Model
{
    /// <summary>Kept for the namespace (the stand-in has no document model).</summary>
    internal static class NamespaceDoc { }
}
