/*
 * Covers prompt editing in the designer: insert before and after, move, remove, sub-prompts,
 * renaming with its checks and script updates, undo and redo, and cut, copy and paste from the
 * flowchart. Names and Nexts snapshot every prompt's name and next-prompt link in list order, so
 * each step can be compared as a whole array. Prompts are chosen by setting
 * GlobalCore.SelectedPrompt before the ribbon handler runs, and confirmations are answered through
 * WhenDialog.
 */
using System.Linq;
using System.Windows.Forms;
using EvneNex.Elements;
using ValsaRio;
using Xunit;
using static Tests.Designer.DesignerWindow;

namespace Tests.Designer
{
    // Job 4 and 9: prompts inserted, moved, removed, renamed; undo and redo; prompts on the clipboard.
    public class PromptTests
    {
        static string[] Names() => Enumerable.Range(0, GlobalCore.Program.listPrompts.Count).Select(i => Prompt(i).PromptName.DesignValue).ToArray();
        /// <summary>
        /// NextPrompt is the name of the prompt that follows; the tests read it to check that links
        /// are rewired.
        /// </summary>
        static string[] Nexts() => Enumerable.Range(0, GlobalCore.Program.listPrompts.Count).Select(i => Prompt(i).NextPrompt.DesignValue).ToArray();

        [Fact]
        public void PromptsAreInsertedMovedRemovedAndAddedAsSubPrompts()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    d.Click("barbtnPromptInsertAfter_ItemClick");
                    GlobalCore.SelectedPrompt = Prompt(0);
                    // With Prompt1 selected, insert before puts Prompt3 first and links it to
                    // Prompt1, which still links to Prompt2.
                    d.Click("barbtnPromptInsertBefore_ItemClick");
                    Assert.Equal(new[] { "Prompt3", "Prompt1", "Prompt2" }, Names());
                    Assert.Equal(new[] { "Prompt1", "Prompt2" }, Nexts().Take(2));

                    GlobalCore.SelectedPrompt = Prompt(0);
                    // Moving Prompt3 down puts it between Prompt1 and Prompt2, and both links are
                    // updated to match the new order.
                    d.Click("barbtnPromptMoveDown_ItemClick");
                    Assert.Equal(new[] { "Prompt1", "Prompt3", "Prompt2" }, Names());
                    Assert.Equal(new[] { "Prompt3", "Prompt2" }, Nexts().Take(2));
                    // Selection stays on Prompt3, so down and then up leaves the order unchanged.
                    d.Click("barbtnPromptMoveDown_ItemClick");
                    d.Click("barbtnPromptMoveUp_ItemClick");
                    Assert.Equal(new[] { "Prompt1", "Prompt3", "Prompt2" }, Names());

                    GlobalCore.SelectedPrompt = Prompt(1);
                    // Answering No leaves all three prompts; answering Yes removes Prompt3, and
                    // Prompt1's link skips to Prompt2.
                    WhenDialog(f => PressButton(f, "No"));
                    d.Click("barbtnPromptRemove_ItemClick");
                    Assert.Equal(3, Names().Length);
                    WhenDialog(f => PressButton(f, "Yes"));
                    d.Click("barbtnPromptRemove_ItemClick");
                    Assert.Equal(new[] { "Prompt1", "Prompt2" }, Names());
                    Assert.Equal("Prompt2", Prompt(0).NextPrompt.DesignValue);

                    var tree = d.Get<ValsaRio.ucScriptTree.ucScriptTree>("ucScriptTree");
                    // The script tree's menu handler is called with null sender and args; the
                    // sub-prompt is kept in its own list and the main list stays at two.
                    tree.GetType().GetMethod("barbtnAddSubpromptRoot_ItemClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(tree, new object[] { null, null });
                    Assert.Equal(1, GlobalCore.Program.listSubPrompts.Count);
                    Assert.True(GlobalCore.Program.listSubPrompts.GetAt(0).SubPrompt.DesignValue);
                    Assert.Equal(2, Names().Length);
                }
            });
        }

        [Fact]
        public void RenameUpdatesLinksAndWholeWordReferencesInScripts()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    d.Click("barbtnPromptInsertAfter_ItemClick");
                    d.OpenLayout(0);
                    d.Click("navBarItemButton_LinkClicked");
                    ITElement button = Prompt(0).listElements.GetElementByName("Button1");
                    // The script mixes whole-word references to Prompt2 with "Prompt20" and
                    // "Other.Prompt2", which a rename must leave untouched.
                    button.ClickedEvent.PropertyScript = "Prompt2.Text1 = 1\r\nGoTo(\"Prompt2\")\r\nPrompt20 = Other.Prompt2";

                    GlobalCore.SelectedPrompt = Prompt(1);
                    Form rename = null;
                    // A name that is no identifier, then one in use, are refused with a message.
                    WhenDialog(f =>
                    {
                        rename = f;
                        SetText(f, "2nd");
                        WhenDialog(m => { PressButton(m, "OK"); WhenDialog(f2 => { SetText(f2, "prompt1"); WhenDialog(m2 => { PressButton(m2, "OK"); WhenDialog(f3 => { SetText(f3, "Second"); PressButton(f3, "OK"); }, x => x == rename); }, x => x != rename); PressButton(f2, "OK"); }, x => x == rename); }, x => x != rename);
                        PressButton(f, "OK");
                    });
                    d.Click("barbtnPromptRename_ItemClick");

                    Assert.Equal(new[] { "Prompt1", "Second" }, Names());
                    Assert.Same(Prompt(1), GlobalCore.Program.listPrompts.FindPromptByName("Second"));
                    Assert.Equal("Second", Prompt(0).NextPrompt.DesignValue);
                    // Only the standalone Prompt2 words were replaced; Prompt20 and the member
                    // after "Other." kept their text.
                    Assert.Equal("Second.Text1 = 1\r\nGoTo(\"Second\")\r\nPrompt20 = Other.Prompt2", button.ClickedEvent.PropertyScript);
                    Assert.True(d.Get<bool>("_bChangesMade"));
                }
            });
        }

        /// <summary>
        /// Fills the name box of the prompt rename dialog, whether it is the first one shown or a
        /// later one.
        /// </summary>
        static void SetText(Form f, string text) => ((Control)Field(f.GetType(), "tbPromptName").GetValue(f)).Text = text;

        [Fact]
        public void UndoGoesBackInReverseOrderAndANewChangeDropsTheRedo()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    d.Click("barbtnPromptInsertAfter_ItemClick");
                    d.Click("barbtnPromptInsertAfter_ItemClick");
                    d.Click("barbtnPromptInsertAfter_ItemClick");
                    string[] all = Names(); // Prompt1 and the three inserted after it
                    GlobalCore.SelectedPrompt = Prompt(1);
                    // After the first removal the list is all[0], all[2], all[3], so index 2 now
                    // removes all[3].
                    d.Main.RemovePrompt(false);
                    GlobalCore.SelectedPrompt = Prompt(2);
                    d.Main.RemovePrompt(false);
                    Assert.Equal(new[] { all[0], all[2] }, Names());

                    // Undo restores the removals newest first: all[3] comes back first, then
                    // all[1].
                    d.Click("barbtnUndo_ItemClick");
                    Assert.Equal(new[] { all[0], all[2], all[3] }, Names());
                    d.Click("barbtnUndo_ItemClick");
                    Assert.Equal(all, Names());
                    // The two removals are the only steps left to undo at this point, so Undo is
                    // disabled.
                    Assert.False(d.Get<DevExpress.XtraBars.BarButtonItem>("barbtnUndo").Enabled);
                    d.Click("barbtnRedo_ItemClick");
                    Assert.Equal(new[] { all[0], all[2], all[3] }, Names());

                    GlobalCore.SelectedPrompt = Prompt(0);
                    // A new change after an undo clears the redo history; the Redo click that
                    // follows changes nothing.
                    d.Main.RemovePrompt(false);
                    Assert.False(d.Get<DevExpress.XtraBars.BarButtonItem>("barbtnRedo").Enabled);
                    d.Click("barbtnRedo_ItemClick");
                    Assert.Equal(new[] { all[2], all[3] }, Names());
                    d.Click("barbtnUndo_ItemClick");
                    d.Click("barbtnUndo_ItemClick");
                    Assert.Equal(all, Names());
                }
            });
        }

        [Fact]
        public void PromptsAreCutCopiedAndPastedFromTheFlowchart()
        {
            TestHelpers.OnUiThread(() =>
            {
                using (var d = new DesignerWindow())
                {
                    d.OpenLayout(0);
                    d.Click("navBarItemLabel_LinkClicked");
                    d.Click("barbtnPromptInsertAfter_ItemClick");
                    // The flowchart panel's Enter handler is called first, so the clipboard
                    // buttons act on prompts.
                    d.Click("dockPanelFlowchart_Enter", System.EventArgs.Empty);
                    GlobalCore.SelectedPrompt = Prompt(0);
                    d.Click("barButtonClipboardCopy_ItemClick");
                    Assert.True(d.Get<DevExpress.XtraBars.BarButtonItem>("barbtnClipboardPaste").Enabled);
                    // The copy is pasted after the selected prompt, with a new name and the
                    // original's one label, and becomes the selected prompt.
                    d.Click("barButtonClipboardPaste_ItemClick");
                    Assert.Equal(3, Names().Length);
                    Assert.NotEqual("Prompt1", Prompt(1).PromptName.DesignValue);
                    Assert.Equal(1, Prompt(1).listElements.GetCount());
                    Assert.Same(Prompt(1), GlobalCore.SelectedPrompt);

                    WhenDialog(f => PressButton(f, "Yes"));
                    // Cutting the selected copy asks for confirmation; Yes leaves only Prompt1 and
                    // Prompt2.
                    d.Click("barButtonClipboardCut_ItemClick");
                    Assert.Equal(new[] { "Prompt1", "Prompt2" }, Names());
                    GlobalCore.SelectedPrompt = Prompt(1);
                    // Pasting with Prompt2 selected puts the cut prompt after it, with its element
                    // still named Label1.
                    d.Click("barButtonClipboardPaste_ItemClick");
                    Assert.Equal(3, Names().Length);
                    Assert.Equal("Label1", Prompt(2).listElements.GetAt(0).ElementName.DesignValue);
                    // Leaving the flowchart panel must clear the flag that makes the clipboard
                    // buttons act on prompts.
                    d.Click("dockPanelFlowchart_Leave", System.EventArgs.Empty);
                    Assert.False(d.Get<bool>("_bCutCopyPrompt"));
                }
            });
        }
    }
}
