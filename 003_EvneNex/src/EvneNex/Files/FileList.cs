/*
 * Keeps files open for reading by name, with one BinaryReader decoding UTF-8 per file. Readers are
 * stored in a dictionary keyed by the upper-cased name, so names that differ only in case share
 * one reader. OpenFile must come first. Every read, position or seek call looks the name up and,
 * when the file is not open, returns its default (empty string, false or zero) without an error.
 * OpenFile and Seek report failures through strErrorMessage, while the other calls swallow read
 * errors and return their default.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using NorsaTec;

namespace EvneNex.Files
{
    public class FileList
    {
        public FileList()
        {
        }

        Dictionary<string, BinaryReader> _listFiles = new Dictionary<string, BinaryReader>();
        /// <summary>
        /// A close that throws is ignored so the remaining readers still close, and the dictionary
        /// is emptied in either case.
        /// </summary>
        public void CloseAllFiles()
        {
            try
            {
                foreach (KeyValuePair<string, BinaryReader> kvp in _listFiles)
                {
                    try
                    {
                        kvp.Value.Close();
                    }
                    catch { }
                }
                _listFiles.Clear();
            }
            catch(Exception ex) 
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// A name that is already open returns true without reopening, so that reader keeps its
        /// current position. A failed open stores nothing and returns the exception message.
        /// </summary>
        public bool OpenFile(string strFileName, out string strErrorMessage)
        {
            bool bRetVal = false;
            strErrorMessage = "";
            try
            {
                string strFileNameUC = strFileName.ToUpper();
                if (_listFiles.ContainsKey(strFileNameUC))
                {
                    bRetVal = true;
                }
                else
                {
                    try
                    {
                        FileStream fsFile = File.OpenRead(strFileName);
                        BinaryReader brFile = new BinaryReader(fsFile, Encoding.UTF8);
                        _listFiles.Add(strFileNameUC, brFile);
                        bRetVal = true;
                    }
                    catch (Exception ex)
                    {
                        strErrorMessage = ex.Message;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return bRetVal;
        }

        public void CloseFile(string strFileName)
        {
            try
            {
                string strFileNameUC = strFileName.ToUpper();
                if (_listFiles.ContainsKey(strFileNameUC))
                {
                    BinaryReader brFile = _listFiles[strFileNameUC];
                    try
                    {
                        brFile.Close();
                    }
                    catch { }
                    _listFiles.Remove(strFileNameUC);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Reads one character at a time until a line feed or until a read fails at the end of the
        /// stream. Carriage returns and line feeds are never kept, so "ab\r\n" gives "ab". At the
        /// end of the file the result is "", the same as for an empty line, so callers need EOF to
        /// tell the two apart.
        /// </summary>
        public string ReadFileLine(string strFileName)
        {
            string strRetVal = "";
            try
            {
                string strFileNameUC = strFileName.ToUpper();
                if (_listFiles.ContainsKey(strFileNameUC))
                {
                    BinaryReader brFile = _listFiles[strFileNameUC];
                    try
                    {
                        StringBuilder sb = new StringBuilder();
                        char c;
                        do
                        {
                            try
                            {
                                c = brFile.ReadChar();
                            }
                            catch 
                            { 
                                break;
                            }
                            if (c != '\r' && c != '\n')
                                sb.Append(c);
                        } while (c != '\n');
                        strRetVal = sb.ToString();
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return strRetVal;
        }

        public string Read(string strFileName, int iLength)
        {
            string strRetVal = "";
            try
            {
                string strFileNameUC = strFileName.ToUpper();
                if (_listFiles.ContainsKey(strFileNameUC))
                {
                    BinaryReader brFile = _listFiles[strFileNameUC];
                    try
                    {
                        // The count is capped by the bytes left, not the characters left. In UTF-8
                        // a character can take more than one byte, so this only bounds the request
                        // and ReadChars may return fewer characters. With 10 bytes left and
                        // iLength 4, 4 characters are read; a negative iLength throws inside and
                        // gives "".
                        int iLen = (int)(brFile.BaseStream.Length - brFile.BaseStream.Position);
                        if (iLen > iLength)
                            iLen = iLength;

                        char[] ac = brFile.ReadChars(iLen);
                        strRetVal = new string(ac);
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return strRetVal;
        }

        /// <summary>
        /// True once the position reaches the stream length; a name that is not open gives false.
        /// </summary>
        public bool EOF(string strFileName)
        {
            bool bRetVal = false;
            try
            {
                string strFileNameUC = strFileName.ToUpper();
                if (_listFiles.ContainsKey(strFileNameUC))
                {
                    BinaryReader brFile = _listFiles[strFileNameUC];
                    try
                    {
                        if (brFile.BaseStream.Position >= brFile.BaseStream.Length)
                            bRetVal = true;
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return bRetVal;
        }

        /// <summary>
        /// The position is counted in bytes of the underlying stream; a name that is not open gives
        /// 0.
        /// </summary>
        public long GetFilePosition(string strFileName)
        {
            long lRetVal = 0;
            try
            {
                string strFileNameUC = strFileName.ToUpper();
                if (_listFiles.ContainsKey(strFileNameUC))
                {
                    BinaryReader brFile = _listFiles[strFileNameUC];
                    lRetVal = brFile.BaseStream.Position;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return lRetVal;
        }

        /// <summary>
        /// Seeks from the start of the file. A name that is not open returns false with an empty
        /// message, and a failing seek returns false with the exception message.
        /// </summary>
        public bool Seek(string strFileName, long lPosition, out string strErrorMessage)
        {
            bool bRetVal = false;
            strErrorMessage = "";
            try
            {
                string strFileNameUC = strFileName.ToUpper();
                if (_listFiles.ContainsKey(strFileNameUC))
                {
                    BinaryReader brFile = _listFiles[strFileNameUC];
                    try
                    {
                        brFile.BaseStream.Seek(lPosition, SeekOrigin.Begin);
                        bRetVal = true;
                    }
                    catch(Exception ex)
                    {
                        strErrorMessage = ex.Message;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return bRetVal;
        }
    }
}
