/*
 * Writes a tree of objects and their settings as an indented XML document, to a file or a caller's
 * stream, optionally GZip-compressed. The caller opens the archive with a CreateArchive overload,
 * nests elements with StartObject and EndObject, adds settings through the WriteValue overloads,
 * and finishes with SaveArchive, which closes the root element and the streams. Each setting is
 * written only when it differs from its default, or, when saving running state, from its running
 * value, or when it has a script. In project mode, multi-line scripts go to separate files on
 * thread-pool threads, tracked by ActiveCount and signalled through ewhAllDone.
 */
using System;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Linq;
namespace EvneNex.Archiver
{
    public class ArchiverSave
    {
        /// <summary>
        /// Target path; stays empty when the stream overload of CreateArchive is used, and
        /// SaveArchive then skips the rename.
        /// </summary>
        private string _strFinalFileName = "";
        /// <summary>
        /// Path actually written. For a normal save it is a "~name.tmp" sibling, so an existing
        /// archive is replaced only after the new one is complete.
        /// </summary>
        private string _strTempFileName = "";
        private StreamWriter _sw;
        /// <summary>
        /// Set only on the compressed file path; the GZip stream is opened with leaveOpen, so this
        /// is disposed separately in SaveArchive.
        /// </summary>
        private FileStream _fs;

        private System.IO.Compression.GZipStream _zip;

        /// <summary>
        /// Counter for generated script file names; it advances only when a name was generated, so
        /// unnamed scripts become Script_0, Script_1 and so on.
        /// </summary>
        private int _iScript;

        private XmlWriter _xw;
        /// <summary>
        /// When true, the archive is written straight to the final name, each written setting also
        /// gets running-value attributes, and scripts are never moved to external files.
        /// </summary>
        private bool _bSaveRunningState;
        private bool _bCompress;
        public XmlWriter XW
        {
            get { return _xw; }
        }

        public string FileName
        {
            get { return _strFinalFileName; }
        }

        public bool Compress
        {
            get { return _bCompress; }
        }

        /// <summary>
        /// Set only by SetProjectMode; nothing shown clears it again.
        /// </summary>
        private bool _bProjectMode;

        public bool ProjectMode
        {
            get { return _bProjectMode; }
        }

        private String _sScriptsDir = "";

        public string ScriptsDir
        {
            get { return _sScriptsDir; }
        }
        public void SetProjectMode(String sScriptDir)
        {
            _bProjectMode = true;
            _sScriptsDir = sScriptDir;
        }

        /// <summary>
        /// For a running-state save the temp and final names are the same, so the file is written
        /// in place. Any stale temp file is deleted first.
        /// </summary>
        internal void CreateArchive(string strFileName, string strRootNode, bool bSaveRunningState, bool bCompress)
        {
            if (!bSaveRunningState)
            {
                _strTempFileName = Path.GetDirectoryName(strFileName);
                _strTempFileName = _strTempFileName + Path.DirectorySeparatorChar + "~" + Path.GetFileNameWithoutExtension(strFileName);
                _strTempFileName += ".tmp";
            }
            else
            {
                _strTempFileName = strFileName;
            }
            _strFinalFileName = strFileName;
            _bSaveRunningState = bSaveRunningState;

            File.Delete((_strTempFileName));

            if (bCompress)
            {
                _bCompress = true;
                _fs = File.Create(_strTempFileName);
                // leaveOpen is true so disposing the GZip stream does not close _fs; SaveArchive
                // disposes both.
                _zip = new System.IO.Compression.GZipStream(_fs, System.IO.Compression.CompressionMode.Compress, true);
                _sw = new StreamWriter(_zip);
            }
            else
            {
                _sw = new StreamWriter(_strTempFileName);
            }
            var xws = new XmlWriterSettings();
            xws.Indent = true;

            // The XmlWriter wraps the StreamWriter, so every later write goes through the
            // compressor when one is present.
            _xw = XmlWriter.Create(_sw, xws);
            _xw.WriteStartDocument();
            _xw.WriteStartElement(strRootNode);
        }
        /// <summary>
        /// Writes into a stream owned by the caller. No file names are set, so SaveArchive does not
        /// rename anything. _bSaveRunningState keeps whatever value it already had.
        /// </summary>
        internal void CreateArchive(System.IO.Stream str, string strRootNode, bool bCompress)
        {
           
            if (bCompress)
            {
                _bCompress = true;
                // leaveOpen keeps the caller's stream open when the GZip stream is disposed. In
                // the uncompressed branch, closing the StreamWriter in SaveArchive closes the
                // caller's stream as well.
                _zip = new System.IO.Compression.GZipStream(str, System.IO.Compression.CompressionMode.Compress, true);
                _sw = new StreamWriter(_zip);
            }
            else
            {
                _sw = new StreamWriter(str);
            }
            var xws = new XmlWriterSettings();
            xws.Indent = true;

            _xw = XmlWriter.Create(_sw, xws);
            _xw.WriteStartDocument();
            _xw.WriteStartElement(strRootNode);
        }
        /// <summary>
        /// Manual-reset handle set by the worker that brings ActiveCount to zero, so a thread
        /// waiting on it is released once every queued script file has finished.
        /// </summary>
        public System.Threading.EventWaitHandle ewhAllDone = new EventWaitHandle(false, EventResetMode.ManualReset);

        /// <summary>
        /// Does nothing unless a CreateArchive overload ran. The end element closes the root opened
        /// there, so every StartObject must already be matched by EndObject.
        /// </summary>
        internal void SaveArchive()
        {
            if (_sw != null && _xw != null)
            {
                // Write the remaining end tags.
                _xw.WriteEndElement();
                _xw.WriteEndDocument();

                // Flush the XML to the underlying stream.
                _xw.Flush();

                // Closing the writer flushes its buffer into the GZip stream before that stream is
                // disposed, which writes the compressed trailer. After that the file stream can be
                // released.
                _sw.Close();
                _sw.Dispose();
                if (_zip != null)
                {
                    _zip.Dispose();
                }
                if (_fs != null)
                {
                    _fs.Dispose();
                }

                // The comparison ignores case, so names that differ only in case count as the same
                // file and no move happens. Otherwise any previous archive is deleted, then the
                // temp file takes its name.
                if ((_strFinalFileName != "") && (_strTempFileName != ""))
                    if (string.Compare(_strFinalFileName, _strTempFileName, true) != 0)
                    {
                        File.Delete(_strFinalFileName);
                        File.Move(_strTempFileName, _strFinalFileName);
                    }
            }
        }
        /// <summary>
        /// Starts at 1 so that workers finishing early cannot reach zero while scripts are still
        /// being queued.
        /// </summary>
        public int ActiveCount = 1;
        /// <summary>
        /// Set by a worker whose script file could not be written; the saving thread reports it
        /// once ewhAllDone is set.
        /// </summary>
        public Exception ScriptFileError;

        /// <summary>
        /// Opens a nested element; attributes written by WriteScript or the WriteValue overloads go
        /// onto whichever element is open.
        /// </summary>
        internal void StartObject(string strObjectType)
        {
            _xw.WriteStartElement(strObjectType);
        }
        internal void EndObject()
        {
            _xw.WriteEndElement();
        }

        internal void WriteScript(bool bWriteScript, string strScript, string sFileName)
        {
            WriteScript(bWriteScript, strScript, sFileName, "dravevex");
        }
        /// <summary>
        /// Must be called while an element start tag is still open, since it only adds an attribute
        /// to it.
        /// </summary>
        internal void WriteScript(bool bWriteScript, string strScript, string sFileName, string sExtension)
        {
            // External files are used only in project mode and only for normal saves; a
            // running-state save keeps every script inline.
            if (ProjectMode && bWriteScript && (!_bSaveRunningState))
            {
                int lines = strScript.Count(c => c == '\n');
                // For the default extension a script must contain at least two newlines to go
                // external: "a\nb" stays inline, "a\nb\nc" goes to a file. Any other extension
                // always goes to a file.
                if (lines > 1 || sExtension != "dravevex") // AlwaysExternal for CSS, etc
                {
                    var manested = false;
                    if (sFileName == "")
                    {
                        sFileName = "Script_" + _iScript.ToString();
                        manested = true;
                    }
                    // The element records only the file name without extension, so a reader has to
                    // add the extension itself.
                    _xw.WriteAttributeString("scriptfile", sFileName);
                    // The count is raised before the work item is queued, so the worker's
                    // decrement cannot reach zero before this file is counted.
                    Interlocked.Increment(ref ActiveCount);

                    // A name given by the caller is used as is, so two settings with the same name
                    // write to the same file.
                    string strFileName = Path.Combine(_sScriptsDir, sFileName + "." + sExtension);
                    // The path and text go in through the state array rather than captured locals.
                    ThreadPool.QueueUserWorkItem(state =>
                    {
                        // This is a completely foreign thread so could not use params and properties etc.
                        object[] array = state as object[];
                        try
                        {
                            File.WriteAllText(array[0].ToString(), array[1].ToString());
                        }
                        catch (Exception ex)
                        {
                            // The failure is stored instead of thrown because nothing on the pool
                            // thread would observe an exception.
                            ScriptFileError = ex;
                        }
                        finally
                        {
                            // Thread is done with this item and has been saved or aborted, but give trapping.
                            // ActiveCount will always be one bigger than the actual due to the main thread.
                            // If all scripts to write in threads are complete then the main thread drops it back to zero.
                            if (Interlocked.Decrement(ref ActiveCount) == 0)
                            {
                                ewhAllDone.Set();
                            }
                        }
                    }, new object[] { strFileName, strScript });

                    // The generated name is already recorded in the XML; incrementing after
                    // queuing keeps it unique for the next unnamed script.
                    if (manested)
                    {
                        _iScript++;
                    }
                }
                else
                {
                    _xw.WriteAttributeString("script", strScript);
                }
            }
            else
            {
                // Outside project mode, or during a running-state save, a script is always inline.
                if (bWriteScript)
                {
                    _xw.WriteAttributeString("script", strScript);
                }
            }
        }

        internal void WriteValue(String strValueName, String strValue)
        {
            // The default is null and the running value equals the value, so any non-null value is
            // written.
            this.WriteValue(strValueName, strValue, null, strValue, null);
        }
        internal void WriteValue(String strValueName, String strValue, String strDefaultValue, String strRunningValue, String strScript)
        {
            this.WriteValue(strValueName, strValue, strDefaultValue, strRunningValue, strScript, "");
        }
        internal void WriteValue(String strValueName, String strValue, String strDefaultValue, String strRunningValue, String strScript, String sFileName)
        {
            this.WriteValue(strValueName, strValue, strDefaultValue, strRunningValue, strScript, sFileName, "dravevex");
        }
        /// <summary>
        /// A setting is written when its value is non-null and differs from the default. During a
        /// running-state save it is also written when it differs from the running value. A
        /// non-blank script alone is also enough.
        /// </summary>
        internal void WriteValue(String strValueName, String strValue, String strDefaultValue, String strRunningValue, String strScript, String sFileName, String sExtension)
        {
            var iWriteValue = strValue != null && strValue != strDefaultValue;
            var iWriteScript = !String.IsNullOrWhiteSpace(strScript);
            if (_bSaveRunningState)
            {
                if ((!iWriteValue) && (string.Compare(strValue, strRunningValue) != 0))
                {
                    iWriteValue = true;
                }
            }
            if (iWriteValue || iWriteScript) //default value
            {
                _xw.WriteStartElement(strValueName);
                // This check repeats the outer one, so the value attribute is always written once
                // the element exists, even when only the script triggered it.
                if (iWriteValue || iWriteScript)
                {
                    _xw.WriteAttributeString("value", strValue);
                }
                WriteScript(iWriteScript, strScript, sFileName, sExtension);
                // The running value goes last, after any script attribute, and only for
                // running-state saves.
                if (_bSaveRunningState) _xw.WriteAttributeString("runningvalue", strRunningValue);
                _xw.WriteEndElement();
            }
        }

        internal void WriteValue(String strValueName, Int32 iValue)
        {
            // Converts to text and takes the two-argument string path, so an integer given this
            // way is always written.
            this.WriteValue(strValueName, iValue.ToString());
        }
        internal void WriteValue(String strValueName, Int32 iValue, Int32 iDefaultValue, Int32 iRunningValue, String strScript)
        {
            this.WriteValue(strValueName, iValue, iDefaultValue, iRunningValue, strScript, "");
        }
        /// <summary>
        /// Same rules as the string version, but comparing integers. Scripts use the default
        /// extension.
        /// </summary>
        internal void WriteValue(String strValueName, Int32 iValue, Int32 iDefaultValue, Int32 iRunningValue, String strScript, String sFileName)
        {
            var iWriteValue = iValue != iDefaultValue;
            var iWriteScript = !String.IsNullOrWhiteSpace(strScript);
            if (_bSaveRunningState)
            {
                if ((!iWriteValue) && (iValue != iRunningValue))
                {
                    iWriteValue = true;
                }
            }
            if (iWriteValue || iWriteScript) //default value
            {
                _xw.WriteStartElement(strValueName);
                if (iWriteValue || iWriteScript)
                {
                    _xw.WriteAttributeString("value", iValue.ToString());
                }
                WriteScript(iWriteScript, strScript, sFileName);
                if (_bSaveRunningState) _xw.WriteAttributeString("runningvalue", iRunningValue.ToString());
                _xw.WriteEndElement();
            }
        }

        internal void WriteValue(String strValueName, Boolean bValue, Boolean bDefaultValue, Boolean bRunningValue, String strScript)
        {
            this.WriteValue(strValueName, bValue, bDefaultValue, bRunningValue, strScript, "");
        }
        /// <summary>
        /// Same rules for Boolean settings; the value is written as the text of Boolean.ToString.
        /// </summary>
        internal void WriteValue(String strValueName, Boolean bValue, Boolean bDefaultValue, Boolean bRunningValue, String strScript, String sFileName)
        {
            var iWriteValue = bValue != bDefaultValue;
            var iWriteScript = !String.IsNullOrWhiteSpace(strScript);
            if (_bSaveRunningState)
            {
                if ((!iWriteValue) && (bValue != bRunningValue))
                {
                    iWriteValue = true;
                }
            }
            if (iWriteValue || iWriteScript) //default value
            {
                _xw.WriteStartElement(strValueName);
                if (iWriteValue || iWriteScript)
                {
                    _xw.WriteAttributeString("value", bValue.ToString());
                }
                WriteScript(iWriteScript, strScript, sFileName);
                if (_bSaveRunningState) _xw.WriteAttributeString("runningvalue", bRunningValue.ToString());
                _xw.WriteEndElement();
            }
        }

        internal void WriteValue(String strValueName, Color cColor, Color cDefaultColor, Color cRunningValue, String strScript)
        {
            this.WriteValue(strValueName, cColor, cDefaultColor, cRunningValue, strScript, "");
        }
        /// <summary>
        /// Color equality in System.Drawing also compares name and kind, so Color.Red and
        /// Color.FromArgb(255, 255, 0, 0) count as different and the value is written even though
        /// the ARGB is the same.
        /// </summary>
        internal void WriteValue(String strValueName, Color cColor, Color cDefaultColor, Color cRunningValue, String strScript, String sFileName)
        {
            var iWriteValue = cColor != cDefaultColor;
            var iWriteScript = !String.IsNullOrWhiteSpace(strScript);
            if (_bSaveRunningState && !iWriteValue)
            {
                if (!cColor.Equals(cRunningValue))
                {
                    iWriteValue = true;
                }
            }
            if (iWriteValue || iWriteScript) //default value
            {
                _xw.WriteStartElement(strValueName);
                if (iWriteValue || iWriteScript)
                {
                    // The value is stored as the signed ARGB integer. A known color also gets its
                    // name, so a reader can tell a named color apart from the same raw ARGB.
                    _xw.WriteAttributeString("value", cColor.ToArgb().ToString());
                    if (cColor.IsNamedColor)
                    {
                        _xw.WriteAttributeString("colorname", cColor.Name);
                    }
                }
                WriteScript(iWriteScript, strScript, sFileName);
                if (_bSaveRunningState) _xw.WriteAttributeString("runningvalue", cRunningValue.ToArgb().ToString());
                _xw.WriteEndElement();
            }
        }

        internal void WriteValue(String strValueName, Size szSize, Size szDefaultSize, Size szRunningValue, String strScript)
        {
            this.WriteValue(strValueName, szSize, szDefaultSize, szRunningValue, strScript, "");
        }
        /// <summary>
        /// Compares width and height together; a change in either one makes the whole size be
        /// written.
        /// </summary>
        internal void WriteValue(String strValueName, Size szSize, Size szDefaultSize, Size szRunningValue, String strScript, String sFileName)
        {
            var iWriteValue = szSize != szDefaultSize;
            var iWriteScript = !String.IsNullOrWhiteSpace(strScript);
            if (_bSaveRunningState)
            {
                if ((!iWriteValue) && (szSize != szRunningValue))
                {
                    iWriteValue = true;
                }
            }
            if (iWriteValue || iWriteScript) //default value
            {
                _xw.WriteStartElement(strValueName);
                if (iWriteValue || iWriteScript)
                {
                    _xw.WriteAttributeString("width", szSize.Width.ToString());
                    _xw.WriteAttributeString("height", szSize.Height.ToString());
                }
                WriteScript(iWriteScript, strScript, sFileName);
                // Running width and height are stored as separate attributes because one XML
                // attribute holds one value.
                if (_bSaveRunningState) _xw.WriteAttributeString("runningvaluewidth", szRunningValue.Width.ToString());
                if (_bSaveRunningState) _xw.WriteAttributeString("runningvalueheight", szRunningValue.Height.ToString());
                _xw.WriteEndElement();
            }
        }

        internal void WriteValue(String strValueName, Rectangle srRect, Rectangle rDefaultRect, Rectangle rRunningValue, String strScript)
        {
            this.WriteValue(strValueName, srRect, rDefaultRect, rRunningValue, strScript, "");
        }
        internal void WriteValue(String strValueName, Rectangle srRect, Rectangle rDefaultRect, Rectangle rRunningValue, String strScript, String sFileName)
        {
            // Rectangle equality covers position and size, so moving a rectangle without resizing
            // it still makes it be written.
            var iWriteValue = srRect != rDefaultRect;
            var iWriteScript = !String.IsNullOrWhiteSpace(strScript);
            if (_bSaveRunningState)
            {
                if ((!iWriteValue) && (srRect != rRunningValue))
                {
                    iWriteValue = true;
                }
            }
            if (iWriteValue || iWriteScript) //default value
            {
                _xw.WriteStartElement(strValueName);
                if (iWriteValue || iWriteScript)
                {
                    // Left and top are written along with width and height, so the rectangle can
                    // be rebuilt from the four attributes.
                    _xw.WriteAttributeString("left", srRect.Left.ToString());
                    _xw.WriteAttributeString("top", srRect.Top.ToString());
                    _xw.WriteAttributeString("width", srRect.Width.ToString());
                    _xw.WriteAttributeString("height", srRect.Height.ToString());
                }
                WriteScript(iWriteScript, strScript, sFileName);
                if (_bSaveRunningState) _xw.WriteAttributeString("runningvalueleft", rRunningValue.Left.ToString());
                if (_bSaveRunningState) _xw.WriteAttributeString("runningvaluetop", rRunningValue.Top.ToString());
                if (_bSaveRunningState) _xw.WriteAttributeString("runningvaluewidth", rRunningValue.Width.ToString());
                if (_bSaveRunningState) _xw.WriteAttributeString("runningvalueheight", rRunningValue.Height.ToString());
                _xw.WriteEndElement();
            }
        }
    }
}
