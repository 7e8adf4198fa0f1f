// Stand-in for the Veldevik editor's formatted-text import (Veldevik.Editor.Serialization): reads simple HTML
// (b/strong, i/em, u, font color, span style colours, br/p, entities) and reports each run of text with its
// font style and colours.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Veldevik.Editor.Serialization
{
    public class ReadFormattedTextEventArgs : EventArgs
    {
        public ReadFormattedTextEventArgs(string text, FontStyle fontStyle, Color foreColor, Color backColor, object userData)
        {
            Text = text;
            FontStyle = fontStyle;
            ForeColor = foreColor;
            BackColor = backColor;
            UserData = userData;
        }

        public string Text { get; private set; }
        public FontStyle FontStyle { get; private set; }
        public Color ForeColor { get; private set; }
        public Color BackColor { get; private set; }
        public object UserData { get; private set; }
    }

    public delegate void ReadFormattedTextEvent(object sender, ReadFormattedTextEventArgs e);

    public interface IFmtImport : IDisposable
    {
        event ReadFormattedTextEvent ReadFormattedText;

        Color DefaultForeColor { get; set; }

        Color DefaultBackColor { get; set; }

        FontStyle DefaultStyle { get; set; }

        void BeginRead(TextReader reader, object userData);

        void Read();

        void EndRead();
    }

    public class HtmlImporter : IFmtImport
    {
        private static readonly Regex Token = new Regex(@"<(/?)\s*([a-zA-Z0-9]+)([^>]*)>|([^<]+)", RegexOptions.Compiled);
        private static readonly Regex ColorAttribute = new Regex(@"color\s*=\s*[""']?([#\w]+)", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex StyleColor = new Regex(@"(?<![-\w])color\s*:\s*([#\w]+)", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex StyleBackColor = new Regex(@"background(?:-color)?\s*:\s*([#\w]+)", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        private TextReader reader;
        private object userData;

        private struct Format
        {
            public string Tag;
            public FontStyle Style;
            public Color ForeColor;
            public Color BackColor;
        }

        public event ReadFormattedTextEvent ReadFormattedText;

        public Color DefaultForeColor { get; set; }

        public Color DefaultBackColor { get; set; }

        public FontStyle DefaultStyle { get; set; }

        public void BeginRead(TextReader reader, object userData)
        {
            this.reader = reader;
            this.userData = userData;
        }

        public void Read()
        {
            if (reader == null)
                return;

            string html = reader.ReadToEnd();
            Stack<Format> formats = new Stack<Format>();
            formats.Push(new Format { Tag = "", Style = DefaultStyle, ForeColor = DefaultForeColor, BackColor = DefaultBackColor });

            foreach (Match m in Token.Matches(html))
            {
                Format current = formats.Peek();
                if (m.Groups[4].Success)
                {
                    string text = WebUtility.HtmlDecode(Regex.Replace(m.Groups[4].Value, @"[\r\n\t ]+", " "));
                    if (text.Length > 0)
                        Raise(text, current);
                    continue;
                }

                bool closing = m.Groups[1].Value == "/";
                string tag = m.Groups[2].Value.ToLowerInvariant();
                string attributes = m.Groups[3].Value;

                if (tag == "br")
                {
                    Raise("\n", current);
                    continue;
                }
                if (tag == "p" || tag == "div" || tag == "li")
                {
                    if (closing)
                        Raise("\n", current);
                }

                if (closing)
                {
                    // Closes the innermost open tag of this name and everything opened inside it.
                    if (ContainsTag(formats, tag))
                        while (formats.Count > 1 && formats.Pop().Tag != tag)
                        {
                        }
                    continue;
                }

                Format next = current;
                next.Tag = tag;
                switch (tag)
                {
                    case "b":
                    case "strong":
                        next.Style |= FontStyle.Bold;
                        break;
                    case "i":
                    case "em":
                        next.Style |= FontStyle.Italic;
                        break;
                    case "u":
                        next.Style |= FontStyle.Underline;
                        break;
                }
                Match color = ColorAttribute.Match(attributes);
                if (tag == "font" && color.Success)
                    next.ForeColor = ParseColor(color.Groups[1].Value, next.ForeColor);
                Match styleColor = StyleColor.Match(attributes);
                if (styleColor.Success)
                    next.ForeColor = ParseColor(styleColor.Groups[1].Value, next.ForeColor);
                Match styleBack = StyleBackColor.Match(attributes);
                if (styleBack.Success)
                    next.BackColor = ParseColor(styleBack.Groups[1].Value, next.BackColor);

                if (!attributes.TrimEnd().EndsWith("/"))
                    formats.Push(next);
            }
        }

        public void EndRead()
        {
            reader = null;
            userData = null;
        }

        public void Dispose()
        {
            EndRead();
        }

        private static bool ContainsTag(Stack<Format> formats, string tag)
        {
            foreach (Format f in formats)
                if (f.Tag == tag)
                    return true;
            return false;
        }

        private static Color ParseColor(string text, Color fallback)
        {
            try
            {
                return ColorTranslator.FromHtml(text);
            }
            catch (Exception)
            {
                return fallback;
            }
        }

        private void Raise(string text, Format format)
        {
            if (ReadFormattedText != null)
                ReadFormattedText(this, new ReadFormattedTextEventArgs(text, format.Style, format.ForeColor, format.BackColor, userData));
        }
    }
}
