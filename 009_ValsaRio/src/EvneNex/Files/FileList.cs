using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using EvneNex;

namespace EvneNex.Files
{
  /// <summary>
  /// FileList
  /// Provides storage and handling of system files.
  /// </summary>
  public class FileList
  {
    /// <summary>
    /// List of all opened binary files
    /// </summary>
    private System.Collections.Generic.Dictionary<string, System.IO.BinaryReader> _listFiles = new Dictionary<string, System.IO.BinaryReader>();

		/// <summary>
		/// CloseAllFiles()
		/// Closes any open files.
		/// </summary>
		public void CloseAllFiles()
    {

      // Each reader is closed in its own try block, so one failure does not leave the others open.
      // The dictionary is cleared only after every reader has been tried.
      try
      {
        // close any open files
        foreach (KeyValuePair<string, System.IO.BinaryReader> pairFile in _listFiles)
        {
          try
          {
            // Close and dispose of the file
            pairFile.Value.Close();
            pairFile.Value.Dispose();
          }
          catch
          {
          }
        }

        // clear the list after closing all of the files
        _listFiles.Clear();
      }
      catch (Exception ex)
      {
        NorsaTec.ErrorLogging.LogException(ex);
      }
    }

    /// <summary>
    /// OpenFile(string strFileName, out string strErrorMessage)
    /// Opens a file used by our filesystem handler.
    /// </summary>
    /// <param name="strFileName"></param>
    /// <param name="strErrorMessage"></param>
    /// <returns></returns>
    public bool OpenFile(string strFileName, out string strErrorMessage)
    {
      // init the response
      bool bResult = false;
      // set the message
      strErrorMessage = "";

      try
      {
        // find the file name in our list
        string strFileNameUpper = strFileName.ToUpper();

        // File names are keyed in upper case, so "a.txt" and "A.TXT" share one reader. Opening a
        // file that is already open succeeds and keeps its current position.
        if (_listFiles.ContainsKey(strFileNameUpper))
        {
          // Chk to see if there is a file already open with this name
          bResult = true;
        }
        else
        {
          // An open failure goes back to the caller as a message and is not logged. The reader
          // decodes as UTF-8.
          try
          {
            // open the file
            System.IO.BinaryReader br = new System.IO.BinaryReader(System.IO.File.OpenRead(strFileName), System.Text.Encoding.UTF8);

            // add the open binary reader to our list
            _listFiles.Add(strFileNameUpper, br);

            // return the result
            bResult = true;
          }
          catch (Exception ex)
          {
            // set the result
            strErrorMessage = ex.Message;
          }
        }
      }
      catch (Exception ex)
      {
        NorsaTec.ErrorLogging.LogException(ex);
      }

      return bResult;
    }

    /// <summary>
    /// CloseFile(string strFileName)
    /// Close the file and remove it from the files list.
    /// </summary>
    /// <param name="strFileName"></param>
    public void CloseFile(string strFileName)
    {
      try
      {
        // find the file name in our list
        string strFileNameUpper = strFileName.ToUpper();

        // check to see if the filename is opened
        if (_listFiles.ContainsKey(strFileNameUpper))
        {
          // find the open binary reader
          System.IO.BinaryReader br = _listFiles[strFileNameUpper];

          try
          {
            // close the stream
            br.Close();

            // dispose of the binary reader
            br.Dispose();
          }
          catch
          {
          }

          // finally remove the open binary reader from our list
          _listFiles.Remove(strFileNameUpper);
        }
      }
      catch (Exception ex)
      {
        NorsaTec.ErrorLogging.LogException(ex);
      }
    }
    /// <summary>
    /// ReadFileLine(string strFileName)
    /// Read a line from the file.
    /// </summary>
    /// <param name="strFileName"></param>
    /// <returns></returns>
    public string ReadFileLine(string strFileName)
    {
      // set the result
      string strResult = "";

      try
      {
        // find the file name in our list
        string strFileNameUpper = strFileName.ToUpper();

        // check to see if the filename is opened
        if (_listFiles.ContainsKey(strFileNameUpper))
        {
          // find the open binary reader
          System.IO.BinaryReader br = _listFiles[strFileNameUpper];

          try
          {
            // allocate our result
            System.Text.StringBuilder sbResult = new StringBuilder();

            // Read to the end of line char
            char ch;
            // Characters are read until LF or end of file. CR and LF are dropped, so "ab\r\n"
            // gives "ab". At end of file the result is "", the same as for an empty line, so EOF
            // must be checked.
            do
            {
              try
              {
                ch = br.ReadChar();
              }
              catch
              {
                break;
              }

              if (ch != '\r' && ch != '\n')
              {
                sbResult.Append(ch);
              }
            }
            while (ch != '\n');

            // convert to a string
            strResult = sbResult.ToString();
          }
          catch
          {
          }
        }
      }
      catch (Exception ex)
      {
        NorsaTec.ErrorLogging.LogException(ex);
      }

      // return the result
      return strResult;
    }
    /// <summary>
    /// Read(string strFileName, int iLength)
    /// Read a sequence of characters from a file.
    /// </summary>
    /// <param name="strFileName"></param>
    /// <param name="iLength"></param>
    /// <returns></returns>
    public string Read(string strFileName, int iLength)
    {
      // set the result
      string strResult = "";

      try
      {
        // find the file name in our list
        string strFileNameUpper = strFileName.ToUpper();

        // check to see if the filename is opened
        if (_listFiles.ContainsKey(strFileNameUpper))
        {
          // find the open binary reader
          System.IO.BinaryReader br = _listFiles[strFileNameUpper];

          try
          {
            // Calc the amount we can read
            int iReadLen = (int)(br.BaseStream.Length - br.BaseStream.Position);
            // Chk to see if the amount we can read is less than what is being requested
            if (iReadLen > iLength)
            {
              // set the amount to read
              iReadLen = iLength;
            }

            // read the data
            strResult = new string(br.ReadChars(iReadLen));
          }
          catch
          {
          }
        }
      }
      catch (Exception ex)
      {
        NorsaTec.ErrorLogging.LogException(ex);
      }

      // return the result
      return strResult;
    }
    /// <summary>
    /// EOF(string strFileName)
    /// Check to see if we are at the end of the file.
    /// </summary>
    /// <param name="strFileName"></param>
    /// <returns></returns>
    public bool EOF(string strFileName)
    {
      // set the result
      bool bResult = false;

      try
      {
        // find the file name in our list
        string strFileNameUpper = strFileName.ToUpper();

        // check to see if the filename is opened
        if (_listFiles.ContainsKey(strFileNameUpper))
        {
          // find the open binary reader
          System.IO.BinaryReader br = _listFiles[strFileNameUpper];

          try
          {
            // Check the position
            if (br.BaseStream.Position >= br.BaseStream.Length)
            {
              // we are at the end
              bResult = true;
            }
          }
          catch
          {
          }
        }
      }
      catch (Exception ex)
      {
        NorsaTec.ErrorLogging.LogException(ex);
      }

      // return the result
      return bResult;
    }
    /// <summary>
    /// GetFilePosition(string strFileName)
    /// Get the current file position
    /// </summary>
    /// <param name="strFileName"></param>
    /// <returns></returns>
    public Int64 GetFilePosition(string strFileName)
    {
      // set the result
      Int64 lResult = 0;

      try
      {
        // find the file name in our list
        string strFileNameUpper = strFileName.ToUpper();

        // check to see if the filename is opened
        if (_listFiles.ContainsKey(strFileNameUpper))
        {
          // find the open binary reader
          System.IO.BinaryReader br = _listFiles[strFileNameUpper];

          // read the position
          lResult = br.BaseStream.Position;
        }
      }
      catch (Exception ex)
      {
        NorsaTec.ErrorLogging.LogException(ex);
      }

      // return the result
      return lResult;
    }
    /// <summary>
    /// Seek(string strFileName, Int64 lPosition, out string strErrorMessage)
    /// seek to a known position
    /// </summary>
    /// <param name="strFileName"></param>
    /// <param name="lPosition"></param>
    /// <param name="strErrorMessage"></param>
    /// <returns></returns>
    public bool Seek(string strFileName, Int64 lPosition, out string strErrorMessage)
    {
      // set the result
      bool bResult = false;
      strErrorMessage = "";

      try
      {
        // find the file name in our list
        string strFileNameUpper = strFileName.ToUpper();

        // check to see if the filename is opened
        if (_listFiles.ContainsKey(strFileNameUpper))
        {
          // find the open binary reader
          System.IO.BinaryReader br = _listFiles[strFileNameUpper];

          // Seeking uses an absolute byte offset. It can land in the middle of a multi-byte UTF-8
          // character.
          try
          {
            // seek to the position
            br.BaseStream.Seek(lPosition, System.IO.SeekOrigin.Begin);

            bResult = true;
          }
          catch (Exception ex)
          {
            // set the result
            strErrorMessage = ex.Message;
          }
        }
      }
      catch (Exception ex)
      {
        NorsaTec.ErrorLogging.LogException(ex);
      }

      return bResult;
    }
  }
}
