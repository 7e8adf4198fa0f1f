/*
 * Turns print templates into byte buffers for output. Templates come either from a file, whose
 * path is first mapped through the program, or from the program's stored print file list;
 * ConvertTextLine then replaces $, # and @ tokens with program responses, lookups and global
 * variables. Stored templates also pass through ConvertASCII, which strips control characters and
 * turns <HH> hex escapes into single characters before Latin-1 encoding. Every entry point logs
 * exceptions to file only and returns an empty array on failure.
 */
using System;
using System.IO;
using System.Text;
using EvneNex.Archiver;
using NorsaTec;
using EvneNex;
using TalnoVik;

namespace EvneNex.PrintFiles
{
    internal class Printing
    {
        internal byte[] ReadBinaryFile(ITProgramCore Program, string strFileName)
        {
            byte[] result = new byte[0];
            try
            {
                string strITBFileName = Program.ConvertPathToITBPath(strFileName, true);

                using (FileStream fs = new FileStream(strITBFileName, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader reader = new BinaryReader(fs))
                    {
                        // The buffer is sized from the stream length, which is cast to int for the
                        // read.
                        result = new byte[fs.Length];
                        reader.Read(result, 0, (int)fs.Length);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
            return result;
        }

        internal byte[] ConvertPrintFileFilesystem(ITProgramCore Program, VariableList GlobalVariables, string strFileName, bool bEvaluate)
        {
            byte[] result = new byte[0];
            try
            {
                string strITBFileName = Program.ConvertPathToITBPath(strFileName, true);
                string strFileData = "";
                using (System.IO.StreamReader reader = new StreamReader(strITBFileName))
                {
                    string strPrintData = "";
                    strFileData = reader.ReadToEnd();
                    // When bEvaluate is false the file text is sent unchanged; in both cases no
                    // hex escape conversion is applied, and ASCII encoding turns characters above
                    // 127 into question marks.
                    if (bEvaluate)
                    {
                        strPrintData = ConvertTextLine(Program, GlobalVariables, strFileData);
                    }
                    else
                    {
                        strPrintData = strFileData;
                    }
                    result = System.Text.Encoding.ASCII.GetBytes(strPrintData);
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
            return result;
        }

        internal byte[] ConvertPrintFileInternal(ITProgramCore Program, VariableList GlobalVariables, string strFileName)
        {
            byte[] result = new byte[0];
            try
            {
                ITPrintFile printFile = Program.listPrintFiles.GetPrintFileByName(strFileName);
                if (printFile != null)
                {
                    string strPrintData = ConvertTextLine(Program, GlobalVariables, printFile.PrintFileData.DesignValue);
                    strPrintData = ConvertASCII(strPrintData);
                    // Code page 28591 is ISO-8859-1, which maps characters 0 to 255 to the same
                    // byte values, so characters decoded by ConvertASCII come out as raw bytes.
                    result = System.Text.Encoding.GetEncoding(28591).GetBytes(strPrintData);
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
            return result;
        }

        internal string ConvertTextLine(ITProgramCore Program, VariableList GlobalVariables, string strSource)
        {
            char[] charArray = new char[] { '$', '#', '@' };
            int startItem = 0, endItem = 0;
            string strText = strSource;
            do
            {
                if (startItem < strText.Length)
                {
                    startItem = strText.IndexOfAny(charArray, startItem);
                    if ((startItem >= 0) && (startItem < strText.Length))
                    {
                        // A token runs from a marker to the next occurrence of the same marker, so
                        // "$a#b$" is read as a single $ token.
                        endItem = strText.IndexOf(strText[startItem], startItem + 1);
                        if (endItem >= 0)
                        {
                            string matchString = strText.Substring(startItem, endItem - startItem + 1);
                            // Tokens containing a space are left as text and the scan moves past
                            // the opening marker.
                            if (matchString.IndexOf(' ') < 0)
                            {
                                string strReplacement = "";
                                // # and $ tokens pass the name without its markers; @ tokens pass
                                // the whole token, markers included.
                                switch (matchString[0])
                                {
                                    case '#':
                                        Program.GetLookup(matchString.Substring(1, matchString.Length - 2), ref strReplacement);
                                        break;
                                    case '@':
                                        GlobalVariables.GetVariable(matchString, ref strReplacement);
                                        break;
                                    default:
                                        Program.GetResponse(matchString.Substring(1, matchString.Length - 2), ref strReplacement);
                                        break;
                                }
                                // Every occurrence of the token anywhere in the text is replaced,
                                // ignoring case; for example "Hi $NAME$!" with the response Bob
                                // becomes "Hi Bob!".
                                strText = NorsaTec.GlobalHelpers.ReplaceStringCaseInsensitive(strText, matchString, strReplacement);
                                // An empty replacement leaves startItem on the text that moved
                                // into place; otherwise the scan resumes one character into the
                                // replacement, so markers inside it can be expanded too.
                                if (strReplacement.Length > 0)
                                {
                                    startItem++;
                                }
                            }
                            else
                            {
                                startItem++;
                            }
                        }
                        else
                        {
                            // No closing marker: skip this one and keep looking.
                            startItem++;
                        }
                    }
                }
            } while ((startItem >= 0) && (startItem < strText.Length));
            return strText;
        }

        internal string ConvertASCII(string strSource)
        {
            System.Text.StringBuilder sbResult = new StringBuilder(strSource.Length);
            for (int position = 0; position < strSource.Length; position++)
            {
                // Characters below 32, including tabs and line breaks, are dropped.
                if (strSource[position] >= 32)
                {
                    if (strSource[position] == '<')
                    {
                        // Only an exact four-character <HH> form is decoded; any other < is copied
                        // as is.
                        if ((position + 3 < strSource.Length) && (strSource[position + 3] == '>'))
                        {
                            char c1 = strSource[position + 1];
                            char c2 = strSource[position + 2];
                            // Advancing by 3 plus the loop increment skips all four characters;
                            // the value is HexToInt(c1)*16 + HexToInt(c2), so digit values 1 and
                            // 11 give 27.
                            position += 3;
                            char c = (char)(NorsaTec.GlobalHelpers.HexToInt(c1) * 16 + NorsaTec.GlobalHelpers.HexToInt(c2));
                            sbResult.Append(c);
                        }
                        else
                        {
                            sbResult.Append(strSource[position]);
                        }
                    }
                    else
                    {
                        sbResult.Append(strSource[position]);
                    }
                }
            }
            return sbResult.ToString();
        }

    }
}
