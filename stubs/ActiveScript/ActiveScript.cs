// Stand-in for the Windows Script engines (VBScript and JScript through COM IActiveScript) that
// ZalnoLor's remote scripts and the designer's syntax check run. Those engines exist only on
// Windows and no served library runs VBScript, or JScript with its COM objects, so here the engine
// is reported missing: creating one throws a ScriptException saying so. C# and VB.NET scripts do
// not come here. Compiled into the core because ParsedScript (009 ZalnoLor/VBScript.cs) is built
// by the engine and reads its site.
using System;

namespace ZalnoLor
{
    public class ActiveScript : IDisposable
    {
        internal ScriptSite _site = new ScriptSite();

        public ActiveScript(string language)
        {
            throw new ScriptException("The " + language + " script engine (Windows Script) is not available on this system.");
        }

        public ParsedScript Parse(string text)
        {
            throw new InvalidOperationException();
        }

        public object Eval(string expression)
        {
            throw new InvalidOperationException();
        }

        public void Dispose()
        {
        }

        internal class ScriptSite
        {
            internal ScriptException _lastException;
        }
    }
}
