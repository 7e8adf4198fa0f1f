/*
 * Tests three designer rules against the program core alone, with no window open: the script
 * syntax check, a breakpoint stop in a script running on its own thread, and the compare of two
 * programs into a DataTable. Check folds the engine's result into "ok" or "line: message", so each
 * case is one string assert. The breakpoint test reads the program's globals once while the script
 * waits at the breakpoint and again after the debugger is stopped.
 */
using System.Data;
using System.Linq;
using System.Threading;
using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;
using ValsaRio;
using Xunit;

namespace Tests.Designer.Tools
{
    // The rules under the designer's tools: the script check, the debugger's stop, the program compare.
    public class ToolRulesTests
    {
        /// <summary>
        /// Builds a new engine for each call, so ErrorLine and ErrorMessage only ever describe this
        /// script; the line is counted from zero.
        /// </summary>
        static string Check(string script)
        {
            var engine = new TalnoVik.TalnoVik();
            return engine.SyntaxCheck(script, new ITProgramCore(), null, null) ? "ok" : engine.ErrorLine + ": " + engine.ErrorMessage;
        }

        [Fact]
        public void ScriptCheckGivesTheLineOfTheFirstErrorAndRunsNothing()
        {
            Assert.Equal("2: Syntax Error:", Check("@a@ = 1\r\n; comment\r\n@b@ = Lenn(\"x\")\r\n@c@ = Foo("));
            Assert.Equal("1: Missing closing parenthesis:", Check("@a@ = 1\r\n@b@ = Len(\"x\""));
            Assert.Equal("0: Missing Terminating Keyword:", Check("IF(@a@ = 1)\r\n@b@ = 2"));
            // Functions do nothing while a script is checked: no hardware is there to act.
            Assert.Equal("ok", Check("WHILE(@i@ < 3)\r\n@i@ = @i@ + 1\r\nWEND\r\nGoToPrompt(\"Prompt2\")\r\nMessage(\"hi\")"));
        }

        [Fact]
        public void StopAtABreakpointEndsTheScriptThere()
        {
            var program = new ITProgramCore();
            var prompt = new ITMultiPrompt(program, false);
            var button = new ITInputButton(ITElement.ElementTypes.ActionButton, prompt);
            button.ClickedEvent.PropertyScript = "@a@ = 1\r\n@b@ = 2\r\n@c@ = 3";
            program.listBreakpoints.ToggleBreakpoint(button.ClickedEvent, 1);
            var debug = new SimulatorDebug();
            int hit = -1;
            debug.SetBreakpointHitDelegate((se, d, line) => hit = line);
            // The script runs on its own thread because it blocks at the breakpoint while this
            // thread goes on checking state.
            var script = new Thread(() => { program.SetDebugger(debug); program.ClientExecutePropertyScript(button.ClickedEvent, prompt); });
            script.Start();

            // WaitFor polls until the delegate has written the line, which is -1 until the
            // breakpoint is hit.
            Assert.True(TestHelpers.WaitFor(() => hit >= 0));
            Assert.Equal(1, hit);
            Assert.Equal(new[] { "@A@" }, program.ClientGetGlobals().Keys.Select(k => k.ToUpper()));
            debug.Stop();
            Assert.True(script.Join(10000));
            Assert.Equal(new[] { "@A@" }, program.ClientGetGlobals().Keys.Select(k => k.ToUpper()));
        }

        [Fact]
        public void CompareListsAPromptMissingFromTheOtherProgramAndAChangedSetting()
        {
            // Both programs get a Start prompt; the first also gets Extra, and its Start points to
            // Extra, giving exactly one changed setting and one missing prompt.
            var first = new ITProgramCore();
            var second = new ITProgramCore();
            foreach (var p in new[] { first, second })
            {
                var prompt = new ITMultiPrompt(p, false);
                prompt.PromptName.DesignValue = "Start";
                p.listPrompts.AppendPrompt(prompt);
            }
            var extra = new ITMultiPrompt(first, false);
            extra.PromptName.DesignValue = "Extra";
            first.listPrompts.AppendPrompt(extra);
            first.listPrompts[0].NextPrompt.DesignValue = "Extra";

            // These are the columns ComparePrograms fills; the two language columns are typed int
            // and the rest are strings.
            var table = new DataTable();
            foreach (string c in new[] { "fldPrompt", "fldElement", "fldSetting", "fldValue1", "fldValue2", "fldScript1", "fldScript2" })
                table.Columns.Add(c);
            table.Columns.Add("fldLanguage1", typeof(int));
            table.Columns.Add("fldLanguage2", typeof(int));
            clsComparePrograms.ComparePrograms(first, second, table);

            // Each row becomes prompt|element|setting|value1|value2; an empty element means a
            // setting of the prompt itself.
            var rows = table.Rows.Cast<DataRow>().Select(r => r["fldPrompt"] + "|" + r["fldElement"] + "|" + r["fldSetting"] + "|" + r["fldValue1"] + "|" + r["fldValue2"]).ToList();
            Assert.Contains("Start||Next Prompt|Extra|", rows);
            // Extra exists only in the first program, so value2 reads "Not Found" and the element
            // and setting are empty.
            Assert.Contains("Extra||||Not Found", rows);
        }
    }
}
