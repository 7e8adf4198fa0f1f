using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Drawing;
namespace EvneNex.Archiver
{
    /// <summary>
    /// Reads what ArchiverSave writes: an XML tree, gzip-compressed or plain, of objects
    /// (StartObject/EndObject) and values whose attributes are "value" (or width/height,
    /// left/top/width/height), "colorname", "script" or "scriptfile", and "runningvalue...".
    /// GetNextElement(true) walks the elements in document order; CreateFromElement gives an
    /// archive over the current element only, positioned on it, so its first
    /// GetNextElement(true) returns the first child.
    /// </summary>
    public class ArchiverLoad
    {
        private XmlReader _xr;
        private ArchiverLoad _Root;
        private bool _bFileMissing;
        private Dictionary<string, string> _ScriptFiles;

        public bool bLoadedFromCompressedProgram = false;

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

        /// <summary>
        /// Set when a "scriptfile" named in the archive was not found in the scripts directory.
        /// </summary>
        public bool FileMissing
        {
            get { return _Root._bFileMissing; }
        }

        public ArchiverLoad()
        {
            _Root = this;
        }

        /// <summary>
        /// A project (".itbp") reads its scripts from "&lt;name&gt;_Scripts" beside it, as
        /// ItProgramCore.Save writes them.
        /// </summary>
        public bool OpenArchive(string strFileName)
        {
            bool bOk = false;
            try
            {
                if (File.Exists(strFileName))
                {
                    if (strFileName.EndsWith(".itbp", StringComparison.OrdinalIgnoreCase))
                    {
                        _bProjectMode = true;
                        _sScriptsDir = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(strFileName)), Path.GetFileNameWithoutExtension(strFileName) + "_Scripts");
                    }
                    bOk = OpenArchive(new MemoryStream(File.ReadAllBytes(strFileName)));
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
            return bOk;
        }

        public bool OpenArchive(Stream str)
        {
            bool bOk = false;
            try
            {
                // A gzip stream starts with 0x1F 0x8B; ArchiverSave writes one when compressing.
                MemoryStream ms = new MemoryStream();
                str.CopyTo(ms);
                ms.Position = 0;
                Stream input = ms;
                if (ms.Length > 2 && ms.GetBuffer()[0] == 0x1F && ms.GetBuffer()[1] == 0x8B)
                {
                    bLoadedFromCompressedProgram = true;
                    input = new System.IO.Compression.GZipStream(ms, System.IO.Compression.CompressionMode.Decompress);
                }
                XmlReaderSettings xrs = new XmlReaderSettings();
                xrs.IgnoreWhitespace = true;
                xrs.IgnoreComments = true;
                xrs.IgnoreProcessingInstructions = true;
                xrs.CloseInput = true;
                _xr = XmlReader.Create(input, xrs);
                bOk = true;
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
            return bOk;
        }

        public void CloseArchive()
        {
            if (_xr != null)
            {
                // Closing a child archive moves its parent to the end of the element.
                _xr.Close();
                _xr = null;
            }
        }

        public bool ScriptsDirExists()
        {
            return Directory.Exists(_sScriptsDir);
        }

        /// <summary>
        /// Without an argument: the element the archive stands on, else the next one. With true:
        /// always the next element in document order. "" at the end.
        /// </summary>
        public string GetNextElement()
        {
            return GetNextElement(false);
        }

        public string GetNextElement(bool bReadNext)
        {
            if (!bReadNext && _xr.ReadState == ReadState.Interactive && _xr.NodeType == XmlNodeType.Element)
            {
                return _xr.Name;
            }
            while (_xr.Read())
            {
                if (_xr.NodeType == XmlNodeType.Element)
                {
                    return _xr.Name;
                }
            }
            return "";
        }

        public bool IsEmptyElement()
        {
            return _xr.IsEmptyElement;
        }

        /// <summary>
        /// Moves to the end of the current element, so the next GetNextElement(true) returns the
        /// element after it.
        /// </summary>
        public void Skip()
        {
            if (_xr.ReadState == ReadState.Interactive && _xr.NodeType == XmlNodeType.Element && !_xr.IsEmptyElement)
            {
                int iDepth = _xr.Depth;
                while (_xr.Read() && !(_xr.NodeType == XmlNodeType.EndElement && _xr.Depth == iDepth))
                {
                }
            }
        }

        public ArchiverLoad CreateFromElement()
        {
            ArchiverLoad load = null;
            if (_xr.ReadState == ReadState.Interactive && _xr.NodeType == XmlNodeType.Element)
            {
                load = new ArchiverLoad();
                load._Root = _Root;
                load._bProjectMode = _bProjectMode;
                load._sScriptsDir = _sScriptsDir;
                load.bLoadedFromCompressedProgram = bLoadedFromCompressedProgram;
                load._xr = _xr.ReadSubtree();
                load._xr.Read();
            }
            return load;
        }

        /// <summary>
        /// The script of the current value: inline, or read from the file that WriteScript wrote
        /// into the scripts directory (its extension is not stored, so any one is taken). Null
        /// when there is none.
        /// </summary>
        private string GetScript()
        {
            string strScript = _xr.GetAttribute("script");
            string strScriptFile = _xr.GetAttribute("scriptfile");
            if (strScript == null && strScriptFile != null)
            {
                if (_Root._ScriptFiles == null)
                {
                    _Root._ScriptFiles = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    if (Directory.Exists(_sScriptsDir))
                    {
                        foreach (string strFile in Directory.GetFiles(_sScriptsDir))
                        {
                            _Root._ScriptFiles[Path.GetFileNameWithoutExtension(strFile)] = strFile;
                        }
                    }
                }
                string strPath;
                if (_Root._ScriptFiles.TryGetValue(strScriptFile, out strPath))
                {
                    strScript = File.ReadAllText(strPath);
                }
                else
                {
                    _Root._bFileMissing = true;
                }
            }
            return strScript;
        }

        private int GetInt(string strAttribute, int iDefault)
        {
            string strValue = _xr.GetAttribute(strAttribute);
            int iValue;
            return (strValue != null && int.TryParse(strValue, out iValue)) ? iValue : iDefault;
        }

        /// <summary>
        /// Attributes that are not there come back as null; a value saved without its running
        /// value runs with the value itself, as for the typed values.
        /// </summary>
        public void GetAttributeValue(out string strValue, out string strRunningValue, out string strScript)
        {
            strValue = _xr.GetAttribute("value");
            strRunningValue = _xr.GetAttribute("runningvalue") ?? strValue;
            strScript = GetScript();
        }

        /// <summary>
        /// For the typed values a missing running value is the value itself.
        /// </summary>
        public void GetAttributeValue(out int iValue, out int iRunningValue, out string strScript)
        {
            iValue = GetInt("value", 0);
            iRunningValue = GetInt("runningvalue", iValue);
            strScript = GetScript();
        }

        public void GetAttributeValue(out bool bValue, out bool bRunningValue, out string strScript)
        {
            string strValue = _xr.GetAttribute("value");
            string strRunning = _xr.GetAttribute("runningvalue");
            bValue = strValue != null && bool.Parse(strValue);
            bRunningValue = strRunning != null ? bool.Parse(strRunning) : bValue;
            strScript = GetScript();
        }

        public void GetAttributeValue(out double dValue, out double dRunningValue, out string strScript)
        {
            string strValue = _xr.GetAttribute("value");
            string strRunning = _xr.GetAttribute("runningvalue");
            dValue = strValue != null ? double.Parse(strValue) : 0.0;
            dRunningValue = strRunning != null ? double.Parse(strRunning) : dValue;
            strScript = GetScript();
        }

        public void GetAttributeValue(out Color cValue, out Color cRunningValue, out string strScript)
        {
            // A named color comes back by name, so it still equals the named default it was
            // compared with when saved.
            string strName = _xr.GetAttribute("colorname");
            cValue = strName != null ? Color.FromName(strName) : Color.FromArgb(GetInt("value", 0));
            string strRunning = _xr.GetAttribute("runningvalue");
            cRunningValue = strRunning != null ? Color.FromArgb(int.Parse(strRunning)) : cValue;
            strScript = GetScript();
        }

        public void GetAttributeValue(out Size szValue, out Size szRunningValue, out string strScript)
        {
            szValue = new Size(GetInt("width", 0), GetInt("height", 0));
            szRunningValue = new Size(GetInt("runningvaluewidth", szValue.Width), GetInt("runningvalueheight", szValue.Height));
            strScript = GetScript();
        }

        public void GetAttributeValue(out Rectangle rValue, out Rectangle rRunningValue, out string strScript)
        {
            rValue = new Rectangle(GetInt("left", 0), GetInt("top", 0), GetInt("width", 0), GetInt("height", 0));
            rRunningValue = new Rectangle(GetInt("runningvalueleft", rValue.Left), GetInt("runningvaluetop", rValue.Top),
                GetInt("runningvaluewidth", rValue.Width), GetInt("runningvalueheight", rValue.Height));
            strScript = GetScript();
        }
    }
}
