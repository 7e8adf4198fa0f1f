// Stand-in for Veldevik.Syntax.Lexer (the Veldevik editor's lexers): a lexer holds a scheme of styles, states,
// syntax blocks and reserved-word sets, and the string that starts a line comment in its language.
using System.ComponentModel;

namespace Veldevik.Syntax.Lexer
{
    public interface ILexer
    {
        LexScheme Scheme { get; }

        /// <summary>
        /// Text that starts a comment running to the end of the line, e.g. "//".
        /// </summary>
        string LineComment { get; }
    }

    /// <summary>
    /// Style data of one character of a formatted line: the index of its lexer style plus one (0 = no style).
    /// </summary>
    public struct StringItemInfo
    {
        public byte Data;
    }

    [DesignerCategory("Code")]
    public class Lexer : Component, ILexer
    {
        private LexScheme scheme = new LexScheme();

        public Lexer()
        {
        }

        public virtual LexScheme Scheme
        {
            get { return scheme; }
        }

        public virtual string LineComment
        {
            get { return scheme.LineComment; }
            set { scheme.LineComment = value; }
        }
    }
}
