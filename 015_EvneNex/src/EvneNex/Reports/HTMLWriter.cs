/*
 * Streams indented HTML to a StreamWriter, tracking open elements on a stack. BeginTag leaves the
 * start tag open so WriteAttribute can append to it. A later child tag or WriteValue closes it
 * with '>'. EndTag then writes a matching end tag, or ' />' when the element got no content.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace EvneNex.Reports
{
    class HTMLWriter
    {
        private StreamWriter _sw;
        /// <summary>
        /// Nesting depth: WriteIndent emits three spaces per level, and only when the writer sits
        /// at the start of a line.
        /// </summary>
        private int _IndentLevel = 0;

        /// <summary>
        /// WriteLine sets this and Write clears it, so an end tag written after an inline value
        /// stays on the same line.
        /// </summary>
        private bool _AtBeginningOfLine=true;


        private Stack<TagStackClass> _TagStack =new Stack<TagStackClass>();
        /// <summary>
        /// HasIndented means this start tag was closed with a line break that raised the indent, so
        /// EndTag must lower it again; HasValueOrSubTag makes EndTag choose an end tag over '
        /// /&gt;'.
        /// </summary>
        private class TagStackClass
        {
            public bool HasIndented;
            public bool HasValueOrSubTag;
            public string Tag = "";
            public TagStackClass() { }
            public TagStackClass(string TagName)
            {
                Tag = TagName;
            }
        }


        public HTMLWriter(StreamWriter Writer)
        {
            _sw = Writer;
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
            TagStackClass ts;
            // The parent's start tag is still open, so its first child closes it with '>' and a
            // newline.
            if (_TagStack.Count > 0)
            {
                ts= _TagStack.Peek();
                if (!ts.HasIndented)
                {
                    _IndentLevel++;
                    WriteLine(">");
                }
                ts.HasValueOrSubTag = true;
                ts.HasIndented = true;
            }

            WriteIndent();
            Write("<" + Tag);
            
            ts= new TagStackClass(Tag);
            _TagStack.Push(ts);
        }
        public void EndTag()
        {
            TagStackClass ts = _TagStack.Pop();
            if (ts.HasIndented)
            {
                _IndentLevel--;
            }
            if (_IndentLevel < 0)
                _IndentLevel = 0;
            // For example, BeginTag("td"), WriteValue("a&b"), EndTag() gives <td>a&amp;b</td>,
            // while BeginTag("br"), EndTag() gives <br />.
            if (ts.HasValueOrSubTag)
            {
                WriteIndent();
                WriteLine("</" + ts.Tag + ">");
            }
            else
            {
                WriteLine(" />");
            }
            
        }


        /// <summary>
        /// Call this only while the start tag is still open, right after BeginTag and before any
        /// value or child.
        /// </summary>
        public void WriteAttribute(string Name,string Value)
        {
            Write(" " + Name + "=\"" + WebUtility.HtmlEncode(Value) + "\"");
        }


        public void WriteValue(string Value)
        {
            _TagStack.Peek().HasValueOrSubTag = true;
            Write(">");
            Write(WebUtility.HtmlEncode(Value));
        }


        private void WriteIndent()
        {
            if (_IndentLevel > 0 && _AtBeginningOfLine)
                Write(new string(' ', _IndentLevel * 3));
        }

        /// <summary>
        /// Pops and closes each element still open, innermost first.
        /// </summary>
        private void CompleteDocument()
        {
            while (_TagStack.Count > 0)
                EndTag();
        }
    }
}
