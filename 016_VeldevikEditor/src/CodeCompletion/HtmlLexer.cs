using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using Veldevik.Syntax.Lexer;
using Veldevik.Syntax;
using Veldevik.Editor.Serialization;
using Veldevik.Common;


namespace Veldevik.Editor.CodeCompletion
{
    /// <summary>
    /// Incapsulates Html Lexer
    /// </summary>
    [DesignerCategory("Code")]
    public class HtmlLexer : Veldevik.Syntax.Lexer.Lexer
    {
        private class HtmlItem : Editor.TextSource.StringItem
        {
            public HtmlItem(string s) : base(s)
            {
            }

            /// <summary>
            /// Appends text and gives every new character the same style, so TextData always has
            /// one entry per character of String.
            /// </summary>
            public void Add(string text, StringItemInfo style)
            {
                // When TextData is empty nothing is copied and the new array holds only the
                // appended part.
                int c = TextData.Length;

                var newData = new StringItemInfo[c + text.Length];
                if (c > 0)
                    TextData.CopyTo(newData, 0);

                String = String + text;

                for (int i = 0; i < text.Length; i++)
                {
                    newData[c + i] = style;
                }

                TextData = newData;
            }
        }
        IFmtImport importer;

        /// <summary>
        /// Constructor
        /// </summary>
        public HtmlLexer() : base()
        {
            importer = new HtmlImporter();
            importer.ReadFormattedText += new ReadFormattedTextEvent(this.ReadFormattedText);
        }

        /// <summary>
        /// Parce the doc to colorified representation and fill colorData values
        /// </summary>
        ///<param name="state">Previous state of Lexer</param>
        /// <param name="style">Default text style for the HTML document</param>
        /// <param name="color">Default text color for the HTML document</param>
        /// <param name="backColor">Default text background color for the HTML document</param>
        ///<param name="s">Input line, it will be replaced with the plain text of the HTML</param>
        ///<param name="colorData">Receives the style data for each character of the resulting text</param>
        ///<returns>State of Lexer after parsing</returns>
        public int ParseHtmlText(int state, FontStyle style, Color color, Color backColor,
            ref string s, ref StringItemInfo[] colorData)
        {
            StringReader r = new StringReader(s);
            // Collects the importer's output. It is passed as user data and comes back through
            // ReadFormattedText.
            HtmlItem w = new HtmlItem(string.Empty);
            importer.DefaultForeColor = color;
            importer.DefaultBackColor = backColor;
            importer.DefaultStyle = style;
            // The default colours and style are set before BeginRead so text without explicit
            // formatting uses them.
            importer.BeginRead(r, w);

            try
            {
                importer.Read();
            }
            finally
            {
                // EndRead runs even if Read throws, so the importer is not left mid-read. In that
                // case s and colorData stay unchanged.
                importer.EndRead();
            }

            s = w.String;
            colorData = w.TextData;

            // The state is returned as given; the HTML is handled as a whole and this carries no
            // lexer state between lines.
            return state;
        }

        /// <summary>
        /// Dispose the object
        /// </summary>
        ///<param name="disposing">This method is called from Dispose (disposing = true) or from finalizer (disposing=false)</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && importer != null)
            {
                // Detaches the handler before disposing so the importer no longer holds a
                // reference back to this lexer.
                importer.ReadFormattedText -= new ReadFormattedTextEvent(this.ReadFormattedText);
                importer.Dispose();
                importer = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Gets the style matching the given colors and font style from Scheme.Styles,
        /// adding a new one if none matches.
        /// </summary>
        ///<param name="foreColor">The foreground color</param>
        ///<param name="backColor">The background color</param>
        ///<param name="fontStyle">font style Regular, Italic, Bold</param>
        ///<returns>item index inside Scheme.Styles plus one</returns>
        protected byte GetStyle(Color foreColor, Color backColor, FontStyle fontStyle)
        {
            foreach (ILexStyle item in Scheme.Styles)
            {
                // The match needs all three values to be equal. The first match wins, so repeated
                // calls with the same values reuse one style rather than adding more.
                if (item.ForeColor == foreColor &&
                    item.BackColor == backColor && item.FontStyle == fontStyle)
                    return (byte)(item.Index + 1);
            }

            ILexStyle i = Scheme.Styles.AddLexStyle();
            i.ForeColor = foreColor;
            i.BackColor = backColor;
            i.FontStyle = fontStyle;

            // The result is index plus one, with 0 left for no style. It is cast to byte, so an
            // index above 254 wraps around.
            return (byte)(i.Index + 1);
        }

        /// <summary>
        /// Handles the importer's ReadFormattedText event
        /// </summary>
        ///<param name="sender">Sender</param>
        ///<param name="e">Args</param>
        protected void ReadFormattedText(object sender,
            ReadFormattedTextEventArgs e)
        {
            var st = new StringItemInfo();
            st.Data = this.GetStyle(e.ForeColor, e.BackColor, e.FontStyle);
            // Text is added only when the user data is an HtmlItem; text for any other target is
            // dropped.
            if (e.UserData is HtmlItem) ((HtmlItem)e.UserData).Add(e.Text, st);
        }
    }
}
