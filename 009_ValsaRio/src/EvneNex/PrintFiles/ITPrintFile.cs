using System;

using EvneNex.Archiver;
using NorsaTec;

namespace EvneNex.PrintFiles
{
  /// <summary>
  /// ITPrintFile
  /// ITPrintFile represents each individual print file.
  /// Print files contain a name and contents.
  /// </summary>
  public class ITPrintFile
  {
    /// <summary>
    /// Define each field in the print file. Each print file
    /// contains a file name and the file itself.
    /// </summary>
    public ITPropertyType<string> PrintFileName = new ITPropertyType<string>("PrintFileName", "", null);
    /// <summary>
    /// Holds the template text itself; the placeholders in it are filled at print time.
    /// </summary>
    public ITPropertyType<string> PrintFileData = new ITPropertyType<string>("PrintFileData", "", null);
    /// <summary>
    /// ITPrintFile()
    /// Constructor for the print file class.
    /// </summary>
    public ITPrintFile()
    {

    }
    /// <summary>
    /// ITPrintFile(string strPrintFileName, string strPrintFileData)
    /// Constructor for the print file class. 
    /// This version includes input parameters for the file name and file data.
    /// </summary>
    /// <param name="strPrintFileName"></param>
    /// <param name="strPrintFileData"></param>
    public ITPrintFile(string strPrintFileName, string strPrintFileData)
    {
      // Set the print file parameters
      // print file name
      this.PrintFileName.DesignValue = strPrintFileName;
      // print file data
      this.PrintFileData.DesignValue = strPrintFileData;
    }
    /// <summary>
    /// ITPrintFile(ITPrintFile old) 
    /// Constructor for the print file class. 
    /// ITPrintFile(ITPrintFile old) populates an ITPrintFile with a copy of 
    /// an existing ITPrintFile object.
    /// </summary>
    public ITPrintFile(ITPrintFile old)
    {
      // The new properties are built from the old ones, so the copy does not share its property
      // objects with the original. Both are created with no parent.
      this.PrintFileName = new ITPropertyType<string>(old.PrintFileName, null);
      this.PrintFileData = new ITPropertyType<string>(old.PrintFileData, null);
    }

    // define the element name in the ITB configuration file
    // Print File Node
    internal static string sPrintFileNode = "PrintFile";

    /// <summary>
    /// Save(ArchiverSave save) 
    /// Custom save method for the print file class.
    /// </summary>
    /// <param name="save"></param>
    internal void Save(ArchiverSave save)
    {
      // open a new object
      save.StartObject(sPrintFileNode);

      // save the print file name
      this.PrintFileName.SaveProperty(save);
      // save the print file data
      this.PrintFileData.SaveProperty(save);

      // close the object
      save.EndObject();

    }
    /// <summary>
    /// Load(ArchiverLoad load) 
    /// Custom load method for the print file class.
    /// </summary>
    /// <param name="load"></param>
    /// <returns></returns>
    internal bool Load(ArchiverLoad load)
    {
      // result value
      bool bResult = false;
      // element value
      string sElement = "";

      try
      {
        // loop for each element
        do
        {
          // get the next element
          sElement = load.GetNextElement(true);

          // Elements other than the name and data are skipped, so a newer file with extra fields
          // still loads.
          if (sElement.Length > 0)
          {
            // chk for a print file name
            if (sElement == this.PrintFileName.PropertyName)
            {
              // load the print file name
              this.PrintFileName.LoadProperty(load);
            }
            else if (sElement == this.PrintFileData.PropertyName)
            {
              // load the print file data
              this.PrintFileData.LoadProperty(load);
            }
          }
        }
        while (sElement != "");

        // return a good value
        bResult = true;
      }
      catch (Exception ex)
      {
        // On failure the properties loaded so far are kept and false is returned.
        NorsaTec.ErrorLogging.LogException(ex);
      }
      return bResult;
    }
    /// <summary>
    /// ToString()
    /// Returns the value of the print file name.
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      // The stored name may include a folder path, and it is shown as stored.
      return this.PrintFileName.DesignValue;
    }
  }
}
