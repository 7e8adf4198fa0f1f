// Stand-in for the Veldevik editor's lexer scheme: styles, lexer states, syntax blocks and reserved-word sets,
// read from and written to XML (the XmlScheme of a Parser).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;

namespace Veldevik.Syntax
{
    public interface ILexStyle
    {
        int Index { get; }
        string Name { get; set; }
        Color ForeColor { get; set; }
        Color BackColor { get; set; }
        FontStyle FontStyle { get; set; }
    }

    public class LexStyle : ILexStyle
    {
        internal LexStyle(int index)
        {
            Index = index;
            ForeColor = Color.Empty;
            BackColor = Color.Empty;
        }

        public int Index { get; private set; }
        public string Name { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public FontStyle FontStyle { get; set; }
    }

    public class LexStyles : IEnumerable<ILexStyle>
    {
        private readonly List<LexStyle> list = new List<LexStyle>();

        public int Count
        {
            get { return list.Count; }
        }

        public ILexStyle this[int index]
        {
            get { return list[index]; }
        }

        public ILexStyle AddLexStyle()
        {
            LexStyle style = new LexStyle(list.Count);
            list.Add(style);
            return style;
        }

        /// <summary>
        /// Index of the style with this name, or -1.
        /// </summary>
        public int IndexOf(string name)
        {
            return list.FindIndex(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public void Clear()
        {
            list.Clear();
        }

        public IEnumerator<ILexStyle> GetEnumerator()
        {
            return list.Cast<ILexStyle>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A named set of reserved words, painted in one style.
    /// </summary>
    public class LexReswordSet
    {
        private readonly HashSet<string> words = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly List<string> order = new List<string>();

        public string Name { get; set; }

        public int Style { get; set; }

        public IEnumerable<string> Reswords
        {
            get { return order; }
        }

        public void AddResword(string word)
        {
            if (!string.IsNullOrEmpty(word) && words.Add(word))
                order.Add(word);
        }

        public bool Contains(string word)
        {
            return words.Contains(word);
        }

        public void Clear()
        {
            words.Clear();
            order.Clear();
        }
    }

    public class LexSyntaxBlock
    {
        public LexSyntaxBlock()
        {
            ReswordSets = new List<LexReswordSet>();
        }

        public string Name { get; set; }

        public List<LexReswordSet> ReswordSets { get; private set; }

        /// <summary>
        /// Index in ReswordSets of the set with this name, or -1.
        /// </summary>
        public int FindResword(string name)
        {
            return ReswordSets.FindIndex(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class LexSyntaxBlocks : List<LexSyntaxBlock>
    {
        public LexSyntaxBlock FindSyntaxBlock(string name)
        {
            return Find(b => string.Equals(b.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class LexState
    {
        public LexState()
        {
            SyntaxBlocks = new LexSyntaxBlocks();
        }

        public string Name { get; set; }

        public LexSyntaxBlocks SyntaxBlocks { get; private set; }
    }

    public class LexStates : List<LexState>
    {
        public LexState FindLexState(string name)
        {
            return Find(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class LexScheme
    {
        public LexScheme()
        {
            Styles = new LexStyles();
            States = new LexStates();
        }

        public string Name { get; set; }

        public string LineComment { get; set; }

        public LexStyles Styles { get; private set; }

        public LexStates States { get; private set; }

        /// <summary>
        /// The style of a word: the style of the first reserved-word set that holds it, or -1.
        /// </summary>
        public int GetReswordStyle(string word)
        {
            foreach (LexState state in States)
                foreach (LexSyntaxBlock block in state.SyntaxBlocks)
                    foreach (LexReswordSet set in block.ReswordSets)
                        if (set.Contains(word))
                            return set.Style;
            return -1;
        }

        /// <summary>
        /// Scheme as XML:
        /// &lt;LexScheme Name=".." LineComment=".."&gt;
        ///   &lt;Styles&gt;&lt;Style Name=".." ForeColor=".." BackColor=".." FontStyle=".."/&gt;&lt;/Styles&gt;
        ///   &lt;States&gt;&lt;State Name=".."&gt;&lt;SyntaxBlock Name=".."&gt;
        ///     &lt;ReswordSet Name=".." Style=".."&gt;&lt;Resword&gt;..&lt;/Resword&gt;&lt;/ReswordSet&gt;
        ///   &lt;/SyntaxBlock&gt;&lt;/State&gt;&lt;/States&gt;
        /// &lt;/LexScheme&gt;
        /// </summary>
        public string SaveToXml()
        {
            XElement root = new XElement("LexScheme",
                new XAttribute("Name", Name ?? ""),
                new XAttribute("LineComment", LineComment ?? ""),
                new XElement("Styles", Styles.Select(s => new XElement("Style",
                    new XAttribute("Name", s.Name ?? ""),
                    new XAttribute("ForeColor", ColorToString(s.ForeColor)),
                    new XAttribute("BackColor", ColorToString(s.BackColor)),
                    new XAttribute("FontStyle", s.FontStyle.ToString())))),
                new XElement("States", States.Select(st => new XElement("State",
                    new XAttribute("Name", st.Name ?? ""),
                    st.SyntaxBlocks.Select(b => new XElement("SyntaxBlock",
                        new XAttribute("Name", b.Name ?? ""),
                        b.ReswordSets.Select(r => new XElement("ReswordSet",
                            new XAttribute("Name", r.Name ?? ""),
                            new XAttribute("Style", r.Style >= 0 && r.Style < Styles.Count ? Styles[r.Style].Name : ""),
                            r.Reswords.Select(w => new XElement("Resword", w))))))))));
            return root.ToString();
        }

        public void LoadFromXml(string xml)
        {
            Styles.Clear();
            States.Clear();
            Name = null;
            LineComment = null;
            if (string.IsNullOrEmpty(xml))
                return;

            XElement root = XElement.Parse(xml);
            Name = (string)root.Attribute("Name");
            LineComment = (string)root.Attribute("LineComment");

            XElement styles = root.Element("Styles");
            if (styles != null)
                foreach (XElement e in styles.Elements("Style"))
                {
                    ILexStyle style = Styles.AddLexStyle();
                    style.Name = (string)e.Attribute("Name");
                    style.ForeColor = ColorFromString((string)e.Attribute("ForeColor"));
                    style.BackColor = ColorFromString((string)e.Attribute("BackColor"));
                    string fontStyle = (string)e.Attribute("FontStyle");
                    style.FontStyle = string.IsNullOrEmpty(fontStyle) ? FontStyle.Regular : (FontStyle)Enum.Parse(typeof(FontStyle), fontStyle);
                }

            XElement states = root.Element("States");
            if (states != null)
                foreach (XElement e in states.Elements("State"))
                {
                    LexState state = new LexState { Name = (string)e.Attribute("Name") };
                    foreach (XElement b in e.Elements("SyntaxBlock"))
                    {
                        LexSyntaxBlock block = new LexSyntaxBlock { Name = (string)b.Attribute("Name") };
                        foreach (XElement r in b.Elements("ReswordSet"))
                        {
                            LexReswordSet set = new LexReswordSet { Name = (string)r.Attribute("Name") };
                            set.Style = Styles.IndexOf((string)r.Attribute("Style") ?? "");
                            foreach (XElement w in r.Elements("Resword"))
                                set.AddResword(w.Value.Trim());
                            block.ReswordSets.Add(set);
                        }
                        state.SyntaxBlocks.Add(block);
                    }
                    States.Add(state);
                }
        }

        private static string ColorToString(Color color)
        {
            return color.IsEmpty ? "" : (color.IsNamedColor ? color.Name : ColorTranslator.ToHtml(color));
        }

        private static Color ColorFromString(string text)
        {
            return string.IsNullOrEmpty(text) ? Color.Empty : ColorTranslator.FromHtml(text);
        }
    }
}
