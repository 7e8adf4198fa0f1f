/*
 * Builds a survey program with two global scripts and runs scripts in it, either through
 * Survey.Run or through a TalnoVik engine that is reset by hand, checking results and how errors
 * are reported. The run cases cover branches, loops and their exits, EXIT, recursive global
 * scripts, @...@ globals, $prompt.element$ references and the list functions. Errors carry a code,
 * a zero-based ErrorLine and an ErrorSource that names prompt, element, property and the one-based
 * line. The last test goes through save, load and client start, and finds the error in the log
 * file.
 */
using System.IO;
using EvneNex;
using EvneNex.Elements;
using EvneNex.GlobalScripts;
using NorsaTec.ITHardwareBase;
using Xunit;
using Engine = TalnoVik.TalnoVik;

namespace Tests.Runtime
{
    // The script interpreter (TalnoVik) as a program runs a property's script.
    public class InterpreterTests
    {
        /// <summary>
        /// A fresh global hardware object is set before the build. Fact calls itself: Fact(5) =
        /// 5*4*3*2*1 = 120.
        /// </summary>
        static ITProgramCore Program()
        {
            ITHardwareBase.GlobalHardware = new ITHardwareBase();
            ITProgramCore prog = Survey.Build("scripts");
            foreach (var (header, body) in new[] { ("Twice(n)", "r = n * 2\r\nr"), ("Fact(n)", "IF(n <= 1)\r\n  1\r\nELSE\r\n  n * Fact(n - 1)\r\nENDIF") })
            {
                var script = new ITGlobalScript(header);
                script.Property.PropertyScript = body;
                prog.listGlobalScripts.Add(script);
            }
            return prog;
        }

        /// <summary>
        /// Worked cases: the FOR loop over 1..4 sums to 10; EXITFOR at i = 4 leaves 1+2+3 = 6; a
        /// FOR whose condition fails at once never runs its body, but i keeps its start value 10;
        /// EXIT ends the script with an empty result. Keys "a" and "A" count as one list entry, and
        /// position 2 is "b".
        /// </summary>
        [Theory]
        [InlineData("x = 5\r\nIF(x > 3)\r\n  \"big\"\r\nELSE\r\n  \"small\"\r\nENDIF", "big")]
        [InlineData("x = 2\r\nIF(x > 3)\r\n  \"big\"\r\nELSE\r\n  \"small\"\r\nENDIF", "small")]
        [InlineData("x = 2\r\nIF(x > 3)\r\n  \"big\"\r\nELSEIF(x = 2)\r\n  \"two\"\r\nELSE\r\n  \"small\"\r\nENDIF", "two")]
        [InlineData("s = 0\r\nFOR(i = 1, i <= 4, i = i + 1)\r\n  s = s + i\r\nNEXT\r\ns", "10")]
        [InlineData("s = 0\r\nFOR(i = 1, i <= 10, i = i + 1)\r\n  IF(i = 4)\r\n    EXITFOR\r\n  ENDIF\r\n  s = s + i\r\nNEXT\r\ns", "6")]
        [InlineData("IF(1)\r\nFOR(i = 10, i <= 4, i = i + 1)\r\nNEXT\r\nENDIF\r\ni", "10")]
        [InlineData("i = 0\r\nWHILE(i < 10)\r\n  i = i + 1\r\n  IF(i = 3)\r\n    EXITWHILE\r\n  ENDIF\r\nWEND\r\ni", "3")]
        [InlineData("x = 1\r\nEXIT\r\nx = 2\r\nx", "")]
        [InlineData("Twice(21)", "42")]
        [InlineData("Fact(5)", "120")]
        [InlineData("@G@ = \"v\"\r\n@G@ & \"w\" & Len(\"abc\")", "vw3")]
        [InlineData("$P1.Name$ = \"Ann\"\r\n\"<\" & $P1.Name$ & \">\"", "<Ann>")]
        [InlineData("ListAdd(\"L\", \"a\", \"1\")\r\nListAdd(\"L\", \"A\", \"2\")\r\nListAdd(\"L\", \"b\", \"3\")\r\nListCount(\"L\") & ListGetKeyAt(\"L\", 2)", "2b")]
        public void ScriptRunsItsBranchesLoopsAndCalls(string script, string result)
        {
            // Survey.Run returns the script's last value as a string.
            Assert.Equal(result, Survey.Run(Program(), script));
        }

        // Run-time errors stop the script; the engine names the error, the line and the script's place.
        [Theory]
        [InlineData("x = 1\r\ny = Left(\"abc\"\r\nz = 2", TalnoVik.TalnoVik.ErrorCodes.MissingClosingParen, 1)]
        [InlineData("x = \"abc", TalnoVik.TalnoVik.ErrorCodes.MissingClosingQuote, 0)]
        [InlineData("x = 1\r\nx = $P1.Nothing$", TalnoVik.TalnoVik.ErrorCodes.VariableNotFound, 1)]
        [InlineData("Left(\"abc\")", TalnoVik.TalnoVik.ErrorCodes.WrongNumberOfParameters, 0)]
        [InlineData("NoSuchFunction(1)", TalnoVik.TalnoVik.ErrorCodes.SyntaxError, 0)]
        public void RunTimeErrorIsReportedWithItsPlace(string script, TalnoVik.TalnoVik.ErrorCodes code, int line)
        {
            ITProgramCore prog = Program();
            ITElement go = Survey.Element(prog, "P1", "Go");
            // The appended line sets @After@; if it stays unset, the error stopped the script.
            go.ClickedEvent.PropertyScript = script + "\r\n@After@ = 1";
            var globals = new TalnoVik.VariableList();
            var engine = new Engine();
            // Reset binds the script, the globals, the program, the element's prompt and the
            // property; ErrorSource is built from these.
            engine.Reset(go.ClickedEvent.PropertyScript, globals, prog, go.Parent, go.ClickedEvent, null);
            string result = "", after = "";

            Assert.Equal(code, engine.ExecuteScript(ref result));
            Assert.Equal(line, engine.ErrorLine);
            // ErrorSource counts lines from 1, while ErrorLine counts from 0.
            Assert.StartsWith("P1.Go.ClickedEvent:" + (line + 1) + " -> ", engine.ErrorSource);
            Assert.False(globals.GetVariable("@After@", ref after));
        }

        [Theory]
        [InlineData("x = 0\r\nIF(1)\r\n  x = 1", TalnoVik.TalnoVik.ErrorCodes.MissingTerminatingKeyword, 1, "IF(1)")]
        [InlineData("FOR(i = 1, i < 2, i = i + 1)\r\n  x = 1\r\nWEND", TalnoVik.TalnoVik.ErrorCodes.MismatchedKeyword, 2, "WEND")]
        [InlineData("WHILE(0)\r\nWEND", TalnoVik.TalnoVik.ErrorCodes.NoError, 0, null)]
        public void SyntaxCheckPairsTheKeywords(string script, TalnoVik.TalnoVik.ErrorCodes code, int line, string source)
        {
            ITProgramCore prog = Program();
            var engine = new Engine();
            // SyntaxCheck returns true only when no error was found.
            Assert.Equal(code == TalnoVik.TalnoVik.ErrorCodes.NoError, engine.SyntaxCheck(script, prog, prog.listPrompts[0], null));
            Assert.Equal(code, engine.ErrorCode);
            Assert.Equal(line, engine.ErrorLine);
            Assert.Equal(source, engine.ErrorSource);
        }

        // A loaded program whose button script has an error: running it writes the error, with the
        // prompt, element, property and line, to the program's log.
        [Fact]
        public void ScriptErrorInARunningProgramIsLogged()
        {
            // The folder name is unique to this run, so it marks this test's entry in a log that
            // may hold others.
            string dir = TestHelpers.NewFolder(), file = Path.Combine(dir, "broken.itbx"), mark = Path.GetFileName(dir);
            ITProgramCore prog = Survey.Build("broken");
            // The second line leaves the Mid call unclosed.
            Survey.Element(prog, "P1", "Go").ClickedEvent.PropertyScript = "x = 1\r\ny = Mid(\"" + mark + "\", 1";
            Assert.True(prog.Save(file, false, out string err), err);
            ITHardwareBase.GlobalHardware = new ITHardwareBase();
            var loaded = new ITProgramCore();
            Assert.True(loaded.Load(file, false));
            // The loaded program is started as a client before any property script is run.
            loaded.ClientStartProgram(null);

            ITElement go = Survey.Element(loaded, "P1", "Go");
            // A script that stops on an error yields an empty result.
            Assert.Equal("", loaded.ClientExecutePropertyScript(go.ClickedEvent, go.Parent));
            string log = Path.Combine(Path.GetDirectoryName(typeof(ITProgramCore).Assembly.Location), "ValsaRio.log");
            Assert.Contains("Script Error: Missing closing parenthesis: P1.Go.ClickedEvent:2 -> y = Mid(\"" + mark + "\", 1", File.ReadAllText(log));
        }
    }
}
