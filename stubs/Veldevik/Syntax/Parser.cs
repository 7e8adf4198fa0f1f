// Stand-in for Veldevik.Syntax.Parser (the Veldevik editor's scheme-driven parser): a lexer whose scheme is given as XML.
using System.ComponentModel;
using Veldevik.Editor.TextSource;

namespace Veldevik.Syntax
{
    public interface ISyntaxParser
    {
        /// <summary>
        /// Binds the parser to the text it will read.
        /// </summary>
        void Prepare(string fileName, ITextStrings strings, object syntaxTree, bool reparse);
    }

    [DesignerCategory("Code")]
    public class Parser : Lexer.Lexer, ISyntaxParser
    {
        private ITextStrings strings;
        private string fileName;

        /// <summary>
        /// The scheme as XML (see LexScheme.LoadFromXml).
        /// </summary>
        public string XmlScheme
        {
            get { return Scheme.SaveToXml(); }
            set { Scheme.LoadFromXml(value); }
        }

        public string FileName
        {
            get { return fileName; }
        }

        public ITextStrings Strings
        {
            get { return strings; }
        }

        public virtual void Prepare(string fileName, ITextStrings strings, object syntaxTree, bool reparse)
        {
            this.fileName = fileName;
            this.strings = strings;
        }
    }
}
