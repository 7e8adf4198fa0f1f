/*
 * Turns a print file into raw bytes for sending, reading it either from the file system or from
 * the program's stored print file list. Text is passed through ConvertTextLine, which replaces
 * tokens wrapped in $, # or @ with program responses, lookups or global variables. Stored print
 * files then also go through ConvertASCII, which drops control characters and expands <hh>
 * escapes, before being encoded byte for byte. Every method logs failures to the log file only and
 * returns an empty array rather than throwing.
 */
using System;
using System.IO;
using EvneNex;
using TalnoVik;
using System.Text;
namespace EvneNex.PrintFiles
{
    internal class Printing
    {
        /// <summary>
        /// Reads the whole file named relative to the program's directory as bytes, with no text
        /// conversion; a missing file gives an empty array.
        /// </summary>
        internal byte[] ReadBinaryFile(ITProgramCore Program, string strFileName)
        {
            byte[] rawdata = new byte[0];
            try
            {
                String strPath = Program.ConvertPathToITBPath(strFileName, true);
                using (FileStream fStream = new FileStream(strPath, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader reader = new BinaryReader(fStream))
                    {
                        rawdata = new byte[fStream.Length];
                        reader.Read(rawdata, 0, (int)fStream.Length);
                    }
                }
            }
            catch (Exception err)
            {
                NorsaTec.ErrorLogging.LogExceptionToFileOnly(err);
            }
            return rawdata;
        }

        /// <summary>
        /// Substitution only runs when bEvaluate is true, and ConvertASCII is never applied here;
        /// ASCII encoding turns any character above 127 into '?'.
        /// </summary>
        internal byte[] ConvertPrintFileFilesystem(ITProgramCore Program, VariableList GlobalVariables, String strFileName, bool bEvaluate)
        {
            byte[] rawdata = new byte[0];
            try
            {
                String strPath = Program.ConvertPathToITBPath(strFileName, true);
                string strInputPage = "";
                using (StreamReader SW = new StreamReader(strPath))
                { 
                    string strStringToSend = "";
                    strInputPage = SW.ReadToEnd();
                    if (bEvaluate)
                    {
                        strStringToSend = ConvertTextLine(Program, GlobalVariables, strInputPage);
                    }
                    else
                    {
                        strStringToSend = strInputPage;
                    }
                    rawdata = System.Text.Encoding.ASCII.GetBytes(strStringToSend);
                }
            }
            catch (Exception err)
            {
                NorsaTec.ErrorLogging.LogExceptionToFileOnly(err);
            }
            return rawdata;
        }
        /// <summary>
        /// The print file is looked up by name in the program's list, so an unknown name returns an
        /// empty array; substitution always runs and ConvertASCII runs after it, so substituted
        /// data can also contain &lt;hh&gt; escapes.
        /// </summary>
        internal byte[] ConvertPrintFileInternal(ITProgramCore Program, VariableList GlobalVariables, String strFileName)
        {
            byte[] rawdata = new byte[0];
            try
            {
                ITPrintFile pFile = Program.listPrintFiles.GetPrintFileByName(strFileName);
                if (pFile != null)
                {
                    string strStringToSend = ConvertTextLine(Program, GlobalVariables, pFile.PrintFileData.DesignValue);
                    strStringToSend = ConvertASCII(strStringToSend);
                    // Code page 28591 is ISO-8859-1, which maps characters 0 to 255 each to a
                    // single byte, so escape-produced values such as control bytes are sent
                    // unchanged.
                    rawdata = System.Text.Encoding.GetEncoding(28591).GetBytes(strStringToSend);
                }
            }
            catch (Exception err)
            {
                NorsaTec.ErrorLogging.LogExceptionToFileOnly(err);
            }
            return rawdata;
        }
        /// <summary>
        /// A token runs from a $, # or @ to the next occurrence of that same character; for
        /// example, in "Hi $NAME$!" with response "Bob", iOpen is 3, iClose is 8, strVar is
        /// "$NAME$" and the text becomes "Hi Bob!".
        /// </summary>
        internal string ConvertTextLine(ITProgramCore Program, VariableList GlobalVariables, string strSource)
        {
            //Look for any valid Variables in the Source
            //valid is hidden rsp or key or variable that contains
            //NO spaces inside the brackets
            char[] chTest = new char[] { '$', '#', '@' };
            int iOpen = 0;
            int iClose = 0;
            string s = strSource;
            do
            {
                if (iOpen < s.Length)
                {
                    iOpen = s.IndexOfAny(chTest, iOpen);
                    if (iOpen >= 0 && iOpen < s.Length)
                    {
                        iClose = s.IndexOf(s[iOpen], iOpen + 1);
                        if (iClose >= 0)
                        {
                            string strVar = s.Substring(iOpen, iClose - iOpen + 1);
                            if (strVar.IndexOf(' ') < 0)
                            {
                                string strData = "";
                                switch (strVar[0])
                                {
                                    case '#':
                                        // Lookups and responses get the name without its
                                        // delimiters, while global variables get the whole token
                                        // including both @ characters.
                                        Program.GetLookup(strVar.Substring(1, strVar.Length - 2), ref strData);
                                        break;
                                    case '$':
                                        Program.GetResponse(strVar.Substring(1, strVar.Length - 2), ref strData);
                                        break;
                                    case '@':
                                        GlobalVariables.GetVariable(strVar, ref strData);
                                        break;
                                }
                                s = NorsaTec.GlobalHelpers.ReplaceStringCaseInsensitive(s, strVar, strData);
                                // After a non-empty replacement the scan moves one past the token
                                // start; after an empty one the token is removed and the same
                                // index is scanned again, since it now holds the character that
                                // followed.
                                if (strData.Length > 0)
                                {
                                    iOpen++;
                                }
                            }
                            else
                            {
                                // A token containing a space is left in place and the scan steps
                                // past its opening character, so "$ 5 $" stays literal.
                                iOpen++;
                            }
                        }
                        else
                        {
                            // An opening character with no matching closer is skipped and the scan
                            // moves on.
                            iOpen++;
                        }
                    }
                }
            } while (iOpen >= 0 && iOpen < s.Length);
            return s;
        }
        /// <summary>
        /// Builds a copy that drops every character below space, such as tabs and line breaks, and
        /// turns a four-character "&lt;hh&gt;" sequence into one character.
        /// </summary>
        internal string ConvertASCII(string strSource)
        {
            StringBuilder sb = new StringBuilder(strSource.Length);
            for (int i = 0; i < strSource.Length; i++)
            {
                if (strSource[i] >= ' ')
                {
                    if (strSource[i] == '<')
                    {
                        //Embedded ASCII <##>
                        if (i + 3 < strSource.Length && strSource[i + 3] == '>')
                        {
                            char ch1 = strSource[i + 1];
                            char ch2 = strSource[i + 2];
                            // Skips the two digits and the '>'; the loop's own i++ then moves past
                            // the sequence.
                            i += 3;
                            char ch = (char)(((NorsaTec.GlobalHelpers.HexToInt(ch1)) * 16) +
                                                NorsaTec.GlobalHelpers.HexToInt(ch2));
                            sb.Append(ch);
                        }
                        else
                        {
                            sb.Append(strSource[i]);
                        }
                    }
                    else
                    {
                        sb.Append(strSource[i]);
                    }
                }
            }
            return (sb.ToString());
        }
    }
}
