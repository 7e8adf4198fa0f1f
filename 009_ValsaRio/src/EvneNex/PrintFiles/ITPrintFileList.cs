using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using EvneNex;
using EvneNex.Archiver;
using NorsaTec;

namespace EvneNex.PrintFiles
{
  /// <summary>
  /// ITPrintFileList provides storage for all print
  /// files used in an DRAVEVEX application.
  /// </summary>
  public class ITPrintFileList : List<ITPrintFile>
  {
    // define the element name in the ITB configuration file
    // Print File List Node
    internal const string sPrintFileListNode = "PrintFileList";

    /// <summary>
    /// ITPrintFileList()
    /// Constructs a print file list object.
    /// </summary>
    public ITPrintFileList()
    {

    }

    /// <summary>
    /// ITPrintFileList(ITPrintFileList old) 
    /// Constructs a copy of a previous print file list.
    /// </summary>
    /// <param name="old"></param>
    public ITPrintFileList(ITPrintFileList old)
      : this()
    {
      // loop through the old list
      foreach (ITPrintFile oldPrintFile in old)
      {
        // make a new print file from this print file
        ITPrintFile newPrintFile = new ITPrintFile(oldPrintFile);
        // add it to the new list we are building
        this.Add(newPrintFile);
      }
    }
    /// <summary>
    /// Save(ArchiverSave save) 
    /// Custom save method for the print file list.
    /// </summary>
    /// <param name="save"></param>
    internal void Save(ArchiverSave save)
    {
      // Open the object
      save.StartObject(sPrintFileListNode);

      // Save the files
      foreach (ITPrintFile printFile in this)
      {
        // save the print file
        printFile.Save(save);
      }

      // Close the object
      save.EndObject();
    }
    /// <summary>
    /// Load(ArchiverLoad load) 
    /// Custom load method for the print file list.
    /// </summary>
    /// <param name="load"></param>
    /// <returns></returns>
    internal bool Load(ArchiverLoad load)
    {
      // set the load result value
      bool bResult = false;
      // the element we found
      string sElement = "";

      // Each child element is handed to a new print file through its own archiver, which is closed
      // once that file has loaded. Any exception stops the loop and leaves the files already added
      // in the list, but the method then returns false.
      try
      {
        // loop for each element
        do
        {
          // get the next element
          sElement = load.GetNextElement(true);
          // check to see if we found one
          if (sElement.Length > 0)
          {
            // create a new archiver for this element
            ArchiverLoad newElement = load.CreateFromElement();

            // create a new print file
            ITPrintFile newPrintFile = new ITPrintFile();

            // let it load itself
            newPrintFile.Load(newElement);

            // add it to our list
            this.Add(newPrintFile);

            // we are done with this element, close it
            newElement.CloseArchive();
          }
        }
        while (sElement != "");
        // set the load result value
        bResult = true;
      }
      catch (Exception ex)
      {
        // catch all exceptions
        ErrorLogging.LogException(ex);
      }

      // True only when the loop reached an empty element name without throwing; an empty list
      // still returns true.
      return bResult;
    }
    /// <summary>
    /// GetPrintFileByName(string strName)
    /// Searches the print file list for the named file.
    /// </summary>
    /// <param name="strName"></param>
    /// <returns></returns>
    public ITPrintFile GetPrintFileByName(string strName)
    {
      // Set the initial result
      ITPrintFile printFileResult = null;

      // Only the part after the last backslash of each stored name is compared, so
      // "C:\labels\Part.prn" matches "part.prn". The comparison ignores case, and when several
      // entries share a file name the first one wins.
      try
      {
        // loop through the list and look for this file
        foreach (ITPrintFile printFileLoop in this)
        {
          // set the print file name
          string strPrintFileName = "";

          // get tha last slash
          int iLastSlash = printFileLoop.PrintFileName.DesignValue.LastIndexOf('\\');
          // if there is a slash then parse the print file name
          if (iLastSlash >= 0)
          {
            // chk to make sure we are not at the end of the file
            if (iLastSlash < printFileLoop.PrintFileName.DesignValue.Length)
            {
              // remove the slash
              strPrintFileName = printFileLoop.PrintFileName.DesignValue.Substring(iLastSlash + 1);
            }
          }
          else
          {
            // use the filename as is
            strPrintFileName = printFileLoop.PrintFileName.DesignValue;
          }

          // do a case insenstive compare of the printfile name with our input
          // and chk to see if there is an exact match
          if (String.Compare(strPrintFileName, strName, true) == 0)
          {
            // save the result
            printFileResult = printFileLoop;
            // stop looping
            break;
          }
        }
      }
      catch (Exception ex)
      {
        // A failure is logged and the method returns null, the same result as no match.
        NorsaTec.ErrorLogging.LogException(ex);
      }

      // return the result
      return printFileResult;
    }

    /// <summary>
    /// AddUniqueFile(string strName, string strData)
    /// Adds a unique file to the print file list. If the file name already 
    /// exists we do nothing.
    /// </summary>
    /// <param name="strName"></param>
    /// <param name="strData"></param>
    /// <returns></returns>
    public bool AddUniqueFile(string strName, string strData)
    {
      /// result value
      bool bResult = false;

      // Uniqueness is decided by GetPrintFileByName, so a new name that differs from an existing
      // one only in case or folder is treated as a duplicate and not added.
      try
      {
        // Chk to see if we have this print file
        ITPrintFile printFileAdd = GetPrintFileByName(strName);
        // if there is no match then add the print file
        if (printFileAdd == null)
        {
          // make a new print file object
          printFileAdd = new ITPrintFile(strName, strData);
          // add it to the list
          this.Add(printFileAdd);

          // return a good value
          bResult = true;
        }
      }
      catch (Exception ex)
      {
        NorsaTec.ErrorLogging.LogException(ex);
      }

      // False means either the name already existed or adding it failed; the caller cannot tell
      // these apart.
      return bResult;
    }
  }
  /// <summary>
  /// Printing
  /// Handles all printing jobs on files.
  /// </summary>
  internal class Printing
  {
    /// <summary>
    /// ReadBinaryFile(ITProgramCore Program, string strFileName)
    /// Reads an entire file into a byte array.
    /// </summary>
    /// <param name="Program"></param>
    /// <param name="strFileName"></param>
    /// <returns></returns>
    internal byte[] ReadBinaryFile(ITProgramCore Program, string strFileName)
    {
      // set the initial result
      byte[] result = new byte[0];

      // On any failure the empty array is returned, never null, and the error goes only to the log
      // file.
      try
      {
        using (System.IO.FileStream f = new System.IO.FileStream(Program.ConvertPathToITBPath(strFileName, true), System.IO.FileMode.Open, System.IO.FileAccess.Read))
        using (System.IO.BinaryReader b = new System.IO.BinaryReader(f))
        {
          // Read in the entire file.
          result = new byte[f.Length];
          // A single Read call is made and its return count is not checked. Files of 2 GB or more
          // cannot be held, because the length is cast to int.
          b.Read(result, 0, (int)f.Length);
        }
      }
      catch (Exception ex)
      {
        // Log any file errors to the debug window
        ErrorLogging.LogExceptionToFileOnly(ex);
      }
      return result;
    }
    /// <summary>
    /// ConvertPrintFileFilesystem(ITProgramCore Program, TalnoVik.VariableList GlobalVariables, string strFileName, bool bEvaluate)
    /// Converts printfiles from the filesystem. 
    /// If the "bEvaluate" is set to true any text like $"Time"$ will be evaluated and replaced.
    /// </summary>
    /// <param name="Program"></param>
    /// <param name="GlobalVariables"></param>
    /// <param name="strFileName"></param>
    /// <param name="bEvaluate">If the "bEvaluate" is set to true any text like $"Time"$ will be evaluated and replace</param>
    /// <returns></returns>
    internal byte[] ConvertPrintFileFilesystem(ITProgramCore Program, TalnoVik.VariableList GlobalVariables, string strFileName, bool bEvaluate)
    {
      // setup the result
      byte[] bResult = new byte[0];

      // The path is mapped through ConvertPathToITBPath before opening, so relative names resolve
      // the same way as in ReadBinaryFile.
      try
      {
        string strConvertPath = Program.ConvertPathToITBPath(strFileName, true);
        string strLine = "";

        // create a stream reader
        using (System.IO.StreamReader sr = new System.IO.StreamReader(strConvertPath))
        {
          string strReplaceLine = "";
          // read the file
          strLine = sr.ReadToEnd();

          // Chk to see if we need to evaluate the data
          if (bEvaluate)
          {
            // convert the lines
            strReplaceLine = ConvertTextLine(Program, GlobalVariables, strLine);
          }
          else
          {
            // Without evaluation the text is sent unchanged, and no <hh> code expansion happens
            // here, unlike ConvertPrintFileInternal.
            strReplaceLine = strLine;
          }

          // convert to ascii
          bResult = Encoding.ASCII.GetBytes(strReplaceLine);
        }
      }
      catch (Exception ex)
      {
        // Log any file errors to the debug window
        ErrorLogging.LogExceptionToFileOnly(ex);
      }

      return bResult;
    }
    /// <summary>
    /// ConvertPrintFileInternal(ITProgramCore Program, TalnoVik.VariableList GlobalVariables, string strFileName)
    /// Converts a print file from an internal list within the application.
    /// </summary>
    /// <param name="Program"></param>
    /// <param name="GlobalVariables"></param>
    /// <param name="strFileName"></param>
    /// <returns></returns>
    internal byte[] ConvertPrintFileInternal(ITProgramCore Program, TalnoVik.VariableList GlobalVariables, string strFileName)
    {
      // setup the result
      byte[] bResult = new byte[0];

      // An unknown template name gives an empty array rather than an exception.
      try
      {
        // Find the print file within our internal list
        ITPrintFile printFile = Program.listPrintFiles.GetPrintFileByName(strFileName);
        // check to see if we got a good match
        if (printFile != null)
        {
          // convert the print file data
          string strConvertedFile = ConvertTextLine(Program, GlobalVariables, printFile.PrintFileData.DesignValue);
          // Chk to see if we got any ASCII codes for specialized ASCII characters
          strConvertedFile = ConvertASCII(strConvertedFile);
          // convert the file to ASCII
          bResult = System.Text.Encoding.GetEncoding(28591).GetBytes(strConvertedFile);
        }
      }
      catch (Exception ex)
      {
        // Log any file errors to the debug window
        ErrorLogging.LogExceptionToFileOnly(ex);
      }

			// Placeholders are filled before the <hh> codes are expanded. If the order were
			// reversed, a code that produces '$', '#' or '@' would be read as the start of a
			// placeholder.
			return bResult;
    }
		/// <summary>
    /// ConvertTextLine(ITProgramCore Program, TalnoVik.VariableList GlobalVariables, string strSource)
    /// Replaces codes in the print file ala Report Editor.
    /// </summary>
    /// <param name="Program"></param>
    /// <param name="GlobalVariables"></param>
    /// <param name="strSource"></param>
    /// <returns></returns>
    internal string ConvertTextLine(ITProgramCore Program, TalnoVik.VariableList GlobalVariables, string strSource)
    {
      // set the current string
      string strCurrentString = strSource;
      // define special characters
      char[] chSpecials = { '$', '#', '@' };
      // the first character location
      int iFirstLocation = 0;
      // the END character location
      int iEndLocation = 0;

      // The scan goes left to right. A token starts at '$', '#' or '@' and ends at the next copy
      // of the same character, for example "$Time$". A candidate that contains a space is skipped,
      // and the search moves on one character.
      do
      {
        // chk to see what index we are at
        if (iFirstLocation < strCurrentString.Length)
        {
          // find the first special location
          iFirstLocation = strCurrentString.IndexOfAny(chSpecials, iFirstLocation);
          // chk to see if we found a value
          if (iFirstLocation >= 0 && iFirstLocation < strCurrentString.Length)
          {
            // find the next matching special character
            iEndLocation = strCurrentString.IndexOf(strCurrentString[iFirstLocation], iFirstLocation + 1);
            // chk to see if we got a good value
            if (iEndLocation >= 0)
            {
              // get the substring
              string strSubString = strCurrentString.Substring(iFirstLocation, (iEndLocation - iFirstLocation + 1));

              // chk to make sure there is no space in the string
              if (strSubString.IndexOf(' ') < 0)
              {

                // An unknown lookup, response or variable presumably leaves this empty, which
                // removes the token from the text.
                string strReplaceValue = "";

                // switch on the first character
                switch (strSubString[0])
                {
                  // '#' and '$' pass the name without its delimiters: "#Part#" passes "Part". '@'
                  // passes the whole token, "@Qty@".
                  case '#':
                    Program.GetLookup(strSubString.Substring(1, strSubString.Length - 2), ref strReplaceValue);
                    break;
                  // This branch handles the response placeholders written as $"Time"$.
                  case '$':
                    Program.GetResponse(strSubString.Substring(1, strSubString.Length - 2), ref strReplaceValue);
                    break;
                  case '@':
                    GlobalVariables.GetVariable(strSubString, ref strReplaceValue);
                    break;
                }

                // replace the string
                strCurrentString = NorsaTec.GlobalHelpers.ReplaceStringCaseInsensitive(strCurrentString, strSubString, strReplaceValue);

                // move to the next location
                if (strReplaceValue.Length > 0)
                  iFirstLocation++;
              }
              else
              {
                // move to the next location
                iFirstLocation++;
              }
            }
            else
            {
              // move to the next location
              iFirstLocation++;
            }
          }
        }
      }
      while (iFirstLocation >= 0 && iFirstLocation < strCurrentString.Length);

      // A source with no special characters is returned unchanged. Scanning stops when IndexOfAny
      // returns -1.
      return strCurrentString;
    }
    /// <summary>
    /// ConvertASCII(string strSource)
    /// Locates ASCII codes in the data file and replaces the characters.
    /// </summary>
    /// <param name="strSource"></param>
    /// <returns></returns>
    internal string ConvertASCII(string strSource)
    {
      // set the result
      StringBuilder sbResult = new StringBuilder(strSource.Length);

      // loop for each character
      for (int iIndex = 0; iIndex < strSource.Length; iIndex++)
      {
        // skip control characters
        if (strSource[iIndex] >= 32)
        {
          // chk to see if the character is the start character
          if (strSource[iIndex] == '<')
          {
            // chk to see if the closing bracket matches
            if (iIndex + 3 < strSource.Length && strSource[iIndex + 3] == '>')
            {
              // get the two bytes from the string
              char digit1 = strSource[iIndex + 1];
              // Exactly two characters sit between the brackets; any other length is copied as
              // plain text. The digits are not checked to be hex.
              char digit2 = strSource[iIndex + 2];
              // increment the source index
              iIndex += 3;

              // Convert to hex
              char result = (char)(NorsaTec.GlobalHelpers.HexToInt(digit1) * 16 + NorsaTec.GlobalHelpers.HexToInt(digit2));
              // add it to the string
              sbResult.Append(result);
            }
            else
            {
              // we could not find the closing bracket so the
              // this must just be a normal character
              sbResult.Append(strSource[iIndex]);
            }
          }
          else
          {
            // not a special character just add it to the string
            sbResult.Append(strSource[iIndex]);
          }
        }
      }

			return sbResult.ToString();
    }
  }
}
