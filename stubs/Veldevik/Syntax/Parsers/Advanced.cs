// Stand-in for Veldevik.Syntax.Parsers.Advanced (the Veldevik editor's language parsers): each gives its
// language's line comment.
namespace Veldevik.Syntax.Parsers.Advanced
{
    public class CsParser : Parser
    {
        public CsParser()
        {
            Scheme.Name = "C#";
            LineComment = "//";
        }
    }

    public class VbParser : Parser
    {
        public VbParser()
        {
            Scheme.Name = "VB.NET";
            LineComment = "'";
        }
    }

    public class JavaScriptParser : Parser
    {
        public JavaScriptParser()
        {
            Scheme.Name = "JavaScript";
            LineComment = "//";
        }
    }

    public class VbScriptParser : Parser
    {
        public VbScriptParser()
        {
            Scheme.Name = "VBScript";
            LineComment = "'";
        }
    }
}
