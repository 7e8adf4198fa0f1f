/*
 * Writes HTML markup to a StreamWriter, indenting three spaces per nesting level and tracking open
 * elements on a stack. BeginTag leaves the opening tag unclosed so WriteAttribute can append to
 * it; the first child tag or value then closes it with ">". EndTag pops the element and writes
 * either a full closing tag or " />" if it got no content. Attributes must therefore be written
 * straight after BeginTag, before any value or child.
 */
using System.Collections.Generic;
using System.IO;

namespace EvneNex.Reports
{
    class HTMLWriter
    {
        private StreamWriter _sw;
        /// <summary>
        /// Rises only when an element gets its first child tag, not when it gets a value.
        /// </summary>
        private int _IndentLevel = 0;
        /// <summary>
        /// WriteIndent pads only at the start of a line, so a closing tag that follows a value
        /// stays on the value's line.
        /// </summary>
        private bool _AtBeginningOfLine = true;

        private class TagStackClass
        {
            public string Tag = "";
            /// <summary>
            /// Set once the first child tag has closed the opening tag with a line break and raised
            /// the indent; EndTag lowers the indent again only if this is set.
            /// </summary>
            public bool HasIndented = false;
            /// <summary>
            /// Chooses between a full closing tag and the self-closing " /&gt;" form.
            /// </summary>
            public bool HasValueOrSubTag = false;

            public TagStackClass(string TagName)
            {
                Tag = TagName;
            }

            public TagStackClass()
            {
            }
        }

        private Stack<TagStackClass> _TagStack = new Stack<TagStackClass>();

        public HTMLWriter(StreamWriter Writer)
        {
            this._sw = Writer;
        }

        private void Write(string Data)
        {
            _sw.Write(Data);
            _AtBeginningOfLine = false;
        }

        private void WriteLine(string Data)
        {
            _sw.WriteLine(Data);
            _AtBeginningOfLine = true;
        }

        public void WriteHeader()
        {
            WriteLine("<!DOCTYPE html>");
        }

        public void BeginTag(string Tag)
        {
            if (_TagStack.Count > 0)
            {
                TagStackClass TSC = _TagStack.Peek();
                if (TSC.HasIndented == false)
                {
                    _IndentLevel++;
                    WriteLine(">");
                }
                TSC.HasValueOrSubTag = true;
                TSC.HasIndented = true;
            }
            WriteIndent();
            Write("<");
            Write(Tag);
            TagStackClass TS = new TagStackClass(Tag);
            _TagStack.Push(TS);
        }

        public void EndTag()
        {
            TagStackClass TSC = _TagStack.Pop();
            if (TSC.HasIndented == true)
            {
                _IndentLevel--;
            }
            // Keeps the padding count non-negative.
            if (_IndentLevel < 0)
            {
                _IndentLevel = 0;
            }
            // BeginTag("p"), WriteValue("x"), EndTag() gives "<p>x</p>" on one line, while
            // BeginTag("br"), EndTag() gives "<br />".
            if (TSC.HasValueOrSubTag == true)
            {
                WriteIndent();
                WriteLine("</" + TSC.Tag + ">");
            }
            else
            {
                WriteLine(" />");
            }
        }

        public void WriteAttribute(string Name, string Value)
        {
            Write(" " + Name + "=\"" + Value + "\"");
        }

        public void WriteValue(string Value)
        {
            TagStackClass TSC = _TagStack.Peek();
            TSC.HasValueOrSubTag = true;
            Write(">");
            Write(Value);
        }

        private void WriteIndent()
        {
            if (_IndentLevel > 0)
            {
                if (_AtBeginningOfLine == true)
                {
                    // Level 2 gives six spaces.
                    Write(new string(' ', _IndentLevel * 3));
                }
            }
        }

        private void CompleteDocument()
        {
            // Closes every still-open element, innermost first.
            while (_TagStack.Count > 0)
            {
                EndTag();
            }
        }
    }
}
