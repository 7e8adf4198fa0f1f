// Stand-in for Veldevik.Syntax.CodeCompletion (the Veldevik editor's completion data): providers of completion
// items, their categories, and the quick-info provider that shows a text.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Veldevik.Syntax.CodeCompletion
{
    public interface ICodeCompletionProvider
    {
        int Count { get; }

        ImageList Images { get; }

        string GetText(int index);

        int GetImageIndex(int index);
    }

    public interface ICategorizedCodeCompletionProvider : ICodeCompletionProvider
    {
        IEnumerable<CodeCompletionCategory> GetAvailableCategories();

        CodeCompletionCategory GetCategory(int index);
    }

    public class CodeCompletionCategory
    {
        public CodeCompletionCategory(string displayName)
        {
            DisplayName = displayName;
        }

        public string DisplayName { get; set; }

        public Image Image { get; set; }

        public int? ImageIndex { get; set; }
    }

    /// <summary>
    /// Provider holding the lines of one text, shown by a hint.
    /// </summary>
    public class QuickInfo : ICodeCompletionProvider
    {
        private readonly string[] lines;

        public QuickInfo(string text)
        {
            lines = (text ?? string.Empty).Replace("\r\n", "\n").Split('\n');
        }

        public int Count
        {
            get { return lines.Length; }
        }

        public ImageList Images
        {
            get { return null; }
        }

        public string GetText(int index)
        {
            return lines[index];
        }

        public int GetImageIndex(int index)
        {
            return -1;
        }
    }
}
