/*
 * Script-callable handlers for an expression engine, covering report conversion, validation
 * failure, prompts, the last scanner response, serial and Bluetooth SPP ports, and a few string
 * tests. Every handler takes the engine, the raw expression text (used for error and exception
 * reporting), the unevaluated argument strings and a ref result. Most handlers first check the
 * argument count and record WrongNumberOfParameters on a mismatch. They then evaluate each
 * argument to a string with eng.Evaluate and convert numeric ones with GlobalHelpers.SafeInt. The
 * report, prompt, response, serial and Bluetooth handlers skip their side effects in syntax-check
 * mode but still return true, while the string handlers evaluate in every mode. Exceptions are
 * logged against the expression and the handler returns false.
 */
using NorsaTec;
using EvneNex;
using System;
using System.Collections.Generic;
using static TalnoVik.TalnoVik;

namespace TalnoVik
{
  internal partial class DispatchFunctions
  {
    #region Report Functions
    /// <summary>
    /// Converts a report to an HTML file: argument 1 is the report ID, argument 2 the file name and
    /// an optional argument 3 the copy count. The result is "1" or "0" from the converter. The
    /// return value only says whether the call was well formed and did not throw.
    /// </summary>
    public bool FunctionReportConvertFileToHTML(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;

      try
      {
        // Two arguments are the minimum and extra ones past the third are ignored; fewer than two
        // records WrongNumberOfParameters and returns false.
        if (listParams.Count >= 2)
        {
          // In syntax-check mode no argument is evaluated and no file is written, so oResult stays
          // as the caller passed it, yet the call still counts as valid.
          if (!eng.SyntaxCheckMode)
          {
            string sCopies = "";
            string sReportID = "";
            string sFileName = "";
            int iCopies = 0;

            // Arguments are evaluated in order, so any side effects in the report-ID expression
            // happen before those in the file-name expression.
            eng.Evaluate(listParams[0], ref sReportID);
            eng.Evaluate(listParams[1], ref sFileName);
            if (listParams.Count > 2)
            {
              eng.Evaluate(listParams[2], ref sCopies);
              // The copy count stays 0 when the third argument is absent; otherwise SafeInt
              // converts the evaluated text, e.g. "2" gives 2.
              iCopies = GlobalHelpers.SafeInt(sCopies);
            }

            bool bRes = EvneNex.Reports.ConvertReportToHTML.ConvertReportFileToHTML(eng.Program, sReportID, sFileName, iCopies);
            // The converter's bool is returned to the script as the string "1" or "0", not as a
            // number.
            oResult = bRes ? "1" : "0";
          }
          // Reached in syntax-check mode too, so a well-formed call passes the check without
          // touching any report.
          bResult = true;
        }
        else
        {
          eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
        }
      }
      catch (Exception ex)
      {
        // Any exception from evaluation or conversion is logged and bResult stays false, so the
        // engine sees a failed call rather than a crash.
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }

    /// <summary>
    /// Same argument layout as the HTML file handler, but argument 2 is passed to the PCL converter
    /// as a network path, and an optional argument 3 gives the copy count.
    /// </summary>
    public bool FunctionReportConvertToPCL(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;

      try
      {
        if (listParams.Count >= 2)
        {
          if (!eng.SyntaxCheckMode)
          {
            string sCopies = "";
            string sReportID = "";
            string sNetworkPath = "";
            int iCopies = 0;

            eng.Evaluate(listParams[0], ref sReportID);
            eng.Evaluate(listParams[1], ref sNetworkPath);
            if (listParams.Count > 2)
            {
              eng.Evaluate(listParams[2], ref sCopies);
              iCopies = GlobalHelpers.SafeInt(sCopies);
            }

            bool bRes = EvneNex.Reports.ConvertReportToPCL.ConvertReportInternalToPCL(eng.Program, sReportID, sNetworkPath, iCopies);
            oResult = bRes ? "1" : "0";
          }
          bResult = true;
        }
        else
        {
          eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
        }
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }

    /// <summary>
    /// PCL counterpart of the HTML file handler: it takes a report ID, a file name and an optional
    /// copy count, and returns "1" or "0".
    /// </summary>
    public bool FunctionReportConvertFileToPCL(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;

      try
      {
        if (listParams.Count >= 2)
        {
          if (!eng.SyntaxCheckMode)
          {
            string sCopies = "";
            string sReportID = "";
            string sFileName = "";
            int iCopies = 0;

            eng.Evaluate(listParams[0], ref sReportID);
            eng.Evaluate(listParams[1], ref sFileName);
            if (listParams.Count > 2)
            {
              eng.Evaluate(listParams[2], ref sCopies);
              iCopies = GlobalHelpers.SafeInt(sCopies);
            }

            bool bRes = EvneNex.Reports.ConvertReportToPCL.ConvertReportFileToPCL(eng.Program, sReportID, sFileName, iCopies);
            oResult = bRes ? "1" : "0";
          }
          bResult = true;
        }
        else
        {
          eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
        }
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }

    /// <summary>
    /// ZPL conversion needs seven arguments: report ID, network path, user label, multipanel,
    /// container width, container height and ZPL options. Optional argument 8 gives the copy count
    /// and optional argument 9 a template.
    /// </summary>
    public bool FunctionReportConvertToZPL(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;

      try
      {
        // Fewer than seven arguments records WrongNumberOfParameters; anything past the ninth is
        // ignored.
        if (listParams.Count >= 7)
        {
          if (!eng.SyntaxCheckMode)
          {
            string sCopies = "";
            string sReportID = "";
            string sUserLabel = "";
            string sNetworkPath = "";
            string sContainerWidth = "";
            string sContainerHeight = "";
            string sZPLOptions = "";
            string sMultipanel = "";
            string sZPLTemplate = "";
            int iCopies = 0;

            // The width, height, multipanel and option values are left as evaluated strings; only
            // the copy count is converted to an integer here.
            eng.Evaluate(listParams[0], ref sReportID);
            eng.Evaluate(listParams[1], ref sNetworkPath);
            eng.Evaluate(listParams[2], ref sUserLabel);
            eng.Evaluate(listParams[3], ref sMultipanel);
            eng.Evaluate(listParams[4], ref sContainerWidth);
            eng.Evaluate(listParams[5], ref sContainerHeight);
            eng.Evaluate(listParams[6], ref sZPLOptions);
            // Each optional argument is read only when present, so a call with eight arguments
            // sends copies but an empty template, and a call with seven sends 0 copies and an
            // empty template.
            if (listParams.Count > 7)
            {
              eng.Evaluate(listParams[7], ref sCopies);
              iCopies = GlobalHelpers.SafeInt(sCopies);
            }
            if (listParams.Count > 8)
            {
              eng.Evaluate(listParams[8], ref sZPLTemplate);
            }

            // The evaluation order and the converter's parameter order match one to one, with the
            // copy count placed just before the template.
            bool bRes = EvneNex.Reports.ConvertReportToZPL.ConvertReportInternalToZPL(eng.Program, sReportID, sNetworkPath, sUserLabel, sMultipanel, sContainerWidth, sContainerHeight, sZPLOptions, iCopies, sZPLTemplate);
            oResult = bRes ? "1" : "0";
          }
          bResult = true;
        }
        else
        {
          eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
        }
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }

    /// <summary>
    /// File variant of the ZPL handler: it evaluates the arguments in the same order as
    /// FunctionReportConvertToZPL and passes them to ConvertReportFileToZPL.
    /// </summary>
    public bool FunctionReportConvertFileToZPL(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;

      try
      {
        if (listParams.Count >= 5)
        {
          if (!eng.SyntaxCheckMode)
          {
            string sCopies = "";
            string sReportID = "";
            string sUserLabel = "";
            string sNetworkPath = "";
            string sContainerWidth = "";
            string sContainerHeight = "";
            string sZPLOptions = "";
            string sMultipanel = "";
            string sZPLTemplate = "";
            int iCopies = 0;

            eng.Evaluate(listParams[0], ref sReportID);
            eng.Evaluate(listParams[1], ref sNetworkPath);
            eng.Evaluate(listParams[2], ref sUserLabel);
            eng.Evaluate(listParams[3], ref sMultipanel);
            eng.Evaluate(listParams[4], ref sContainerWidth);
            eng.Evaluate(listParams[5], ref sContainerHeight);
            eng.Evaluate(listParams[6], ref sZPLOptions);
            // The copy count and template follow the same rules as in the ZPL network-path
            // handler: 0 and empty when absent.
            if (listParams.Count > 7)
            {
              eng.Evaluate(listParams[7], ref sCopies);
              iCopies = GlobalHelpers.SafeInt(sCopies);
            }
            if (listParams.Count > 8)
            {
              eng.Evaluate(listParams[8], ref sZPLTemplate);
            }

            bool bRes = EvneNex.Reports.ConvertReportToZPL.ConvertReportFileToZPL(eng.Program, sReportID, sNetworkPath, sUserLabel, sMultipanel, sContainerWidth, sContainerHeight, sZPLOptions, iCopies, sZPLTemplate);
            oResult = bRes ? "1" : "0";
          }
          bResult = true;
        }
        else
        {
          eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
        }
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }

    /// <summary>
    /// Sends a report to PNG conversion with a report ID, a network path and an optional copy
    /// count, returning "1" or "0".
    /// </summary>
    public bool FunctionReportConvertToPNG(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;

      try
      {
        if (listParams.Count >= 2)
        {
          if (!eng.SyntaxCheckMode)
          {
            string sCopies = "";
            string sReportID = "";
            string sNetworkPath = "";
            int iCopies = 0;

            eng.Evaluate(listParams[0], ref sReportID);
            eng.Evaluate(listParams[1], ref sNetworkPath);
            if (listParams.Count > 2)
            {
              eng.Evaluate(listParams[2], ref sCopies);
              iCopies = GlobalHelpers.SafeInt(sCopies);
            }

            bool bRes = EvneNex.Reports.ConvertReportToPNG.ConvertReportInternalToPNG(eng.Program, sReportID, sNetworkPath, iCopies);
            oResult = bRes ? "1" : "0";
          }
          bResult = true;
        }
        else
        {
          eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
        }
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }

    /// <summary>
    /// PNG file variant: argument 2 is a file name passed to ConvertReportFileToPNG, and the
    /// optional third argument is the copy count.
    /// </summary>
    public bool FunctionReportConvertFileToPNG(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;

      try
      {
        if (listParams.Count >= 2)
        {
          if (!eng.SyntaxCheckMode)
          {
            string sCopies = "";
            string sReportID = "";
            string sFileName = "";
            int iCopies = 0;

            eng.Evaluate(listParams[0], ref sReportID);
            eng.Evaluate(listParams[1], ref sFileName);
            if (listParams.Count > 2)
            {
              eng.Evaluate(listParams[2], ref sCopies);
              iCopies = GlobalHelpers.SafeInt(sCopies);
            }

            bool bRes = EvneNex.Reports.ConvertReportToPNG.ConvertReportFileToPNG(eng.Program, sReportID, sFileName, iCopies);
            oResult = bRes ? "1" : "0";
          }
          bResult = true;
        }
        else
        {
          eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
        }
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }

    /// <summary>
    /// PDF conversion: argument 1 is the report ID and argument 2 the file name. Optional argument
    /// 3 is a paper-size number and optional argument 4 the copy count.
    /// </summary>
    public bool FunctionReportConvertToPDF(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;

      try
      {
        // The two tests together accept any count of two or more.
        if ((listParams.Count == 2) || (listParams.Count >= 3))
        {
          if (!eng.SyntaxCheckMode)
          {
            string sCopies = "";
            string sReportID = "";
            string sFileName = "";
            int iCopies = 0;
            // LETTER is the paper size used when no third argument is given.
            EvneNex.Reports.PDFPaperSizes.PaperSizes psSize = EvneNex.Reports.PDFPaperSizes.PaperSizes.LETTER;

            eng.Evaluate(listParams[0], ref sReportID);
            eng.Evaluate(listParams[1], ref sFileName);
            if (listParams.Count > 2)
            {
              // The third argument is read into sCopies but is interpreted as a paper size, not a
              // copy count.
              eng.Evaluate(listParams[2], ref sCopies);
              try
              {
                // SafeInt's integer is cast straight to the PaperSizes enum, and any exception
                // inside this block leaves LETTER in place. A number with no named enum member is
                // still cast and passed on.
                psSize = (EvneNex.Reports.PDFPaperSizes.PaperSizes)GlobalHelpers.SafeInt(sCopies);
              }
              catch { }
            }
            if (listParams.Count > 3)
            {
              // sCopies is overwritten here, so the paper size must already have been taken from
              // it on the line above.
              eng.Evaluate(listParams[3], ref sCopies);
              iCopies = GlobalHelpers.SafeInt(sCopies);
            }

            bool bRes = EvneNex.Reports.ConvertReportToPDF.ConvertReportInternalToPDF(eng.Program, sReportID, sFileName, psSize, iCopies);
            oResult = bRes ? "1" : "0";
          }
          bResult = true;
        }
        else
        {
          eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
        }
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }

    /// <summary>
    /// File variant of the PDF handler, with the same argument rules: report ID, file name, an
    /// optional paper-size number defaulting to LETTER and an optional copy count.
    /// </summary>
    public bool FunctionReportConvertFileToPDF(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;

      try
      {
        if ((listParams.Count == 2) || (listParams.Count >= 3))
        {
          if (!eng.SyntaxCheckMode)
          {
            string sCopies = "";
            string sReportID = "";
            string sFileName = "";
            int iCopies = 0;
            EvneNex.Reports.PDFPaperSizes.PaperSizes psSize = EvneNex.Reports.PDFPaperSizes.PaperSizes.LETTER;

            eng.Evaluate(listParams[0], ref sReportID);
            eng.Evaluate(listParams[1], ref sFileName);
            if (listParams.Count > 2)
            {
              eng.Evaluate(listParams[2], ref sCopies);
              try
              {
                psSize = (EvneNex.Reports.PDFPaperSizes.PaperSizes)GlobalHelpers.SafeInt(sCopies);
              }
              catch { }
            }
            if (listParams.Count > 3)
            {
              eng.Evaluate(listParams[3], ref sCopies);
              iCopies = GlobalHelpers.SafeInt(sCopies);
            }

            bool bRes = EvneNex.Reports.ConvertReportToPDF.ConvertReportFileToPDF(eng.Program, sReportID, sFileName, psSize, iCopies);
            oResult = bRes ? "1" : "0";
          }
          bResult = true;
        }
        else
        {
          eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
        }
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }
    #endregion

    #region ValidationFail Functions
    /// <summary>
    /// Marks validation as failed on the process-wide GlobalHardware object. Argument 1 is the
    /// message and argument 2 the element, and there is no count check. A call with no arguments
    /// still sets the flag and stores empty strings for both.
    /// </summary>
    public bool FunctionValidationFail(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;

      try
      {
        if (!eng.SyntaxCheckMode)
        {
          string sMessage = "";
          if (listParams.Count > 0)
          {
            eng.Evaluate(listParams[0], ref sMessage);
          }
          string sElement = "";
          if (listParams.Count > 1)
          {
            eng.Evaluate(listParams[1], ref sElement);
          }

          // The flag, message and element are written together, so any earlier failure's message
          // and element are replaced even when the new ones are empty.
          NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailed = true;
          NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailedMessage = sMessage;
          NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFailedElement = sElement;
        }
        // Set outside the syntax-check test, so the call is valid in both modes; only the writes
        // to GlobalHardware are skipped when checking syntax.
        bResult = true;
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }
    #endregion

    #region Prompt Functions
    /// <summary>
    /// Tells the program to accept the engine's current prompt; any arguments are ignored and never
    /// evaluated.
    /// </summary>
    public bool FunctionAcceptPrompt(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;

      try
      {
        if (!eng.SyntaxCheckMode)
        {
          eng.Program.ClientAcceptPrompt(eng.Prompt);
        }

        bResult = true;
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }

    /// <summary>
    /// Tells the program to exit the engine's current prompt through ClientExitPrompt; any
    /// arguments are ignored.
    /// </summary>
    public bool FunctionCancelPrompt(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;

      try
      {
        if (!eng.SyntaxCheckMode)
        {
          eng.Program.ClientExitPrompt(eng.Prompt);
        }

        bResult = true;
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }
    #endregion

    #region Response Functions
    /// <summary>
    /// Returns the LastSource value stored on GlobalHardware without evaluating any argument; in
    /// syntax-check mode oResult is left unchanged.
    /// </summary>
    public bool FunctionResponseSource(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;

      try
      {
        if (!eng.SyntaxCheckMode)
        {
          oResult = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.LastSource;
        }

        bResult = true;
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }

    /// <summary>
    /// Returns the LastSymbology value stored on GlobalHardware; any arguments are ignored.
    /// </summary>
    public bool FunctionResponseSymbology(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;

      try
      {
        if (!eng.SyntaxCheckMode)
        {
          oResult = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.LastSymbology;
        }

        bResult = true;
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }

    /// <summary>
    /// Returns the LastScan value stored on GlobalHardware; any arguments are ignored.
    /// </summary>
    public bool FunctionResponseScan(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;

      try
      {
        if (!eng.SyntaxCheckMode)
        {
          oResult = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.LastScan;
        }

        bResult = true;
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }
    #endregion

    #region Serial Functions
    /// <summary>
    /// Closes a serial port by number; exactly one argument is accepted.
    /// </summary>
    public bool FunctionSerialClose(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;

      try
      {
        if (listParams.Count == 1)
        {
          if (!eng.SyntaxCheckMode)
          {
            string sPort = "";
            eng.Evaluate(listParams[0], ref sPort);

            // SafeInt turns the evaluated text into the port number, e.g. "3" gives 3.
            int iPort = GlobalHelpers.SafeInt(sPort);
            NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.SerialPorts.Close(iPort);
          }
          bResult = true;
        }
        else
        {
          eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
        }
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }

    /// <summary>
    /// Flushes the serial port given by its single numeric argument.
    /// </summary>
    public bool FunctionSerialFlush(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;

      try
      {
        if (listParams.Count == 1)
        {
          if (!eng.SyntaxCheckMode)
          {
            string sPort = "";
            eng.Evaluate(listParams[0], ref sPort);

            int iPort = GlobalHelpers.SafeInt(sPort);
            NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.SerialPorts.Flush(iPort);
          }
          bResult = true;
        }
        else
        {
          eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
        }
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }

    /// <summary>
    /// Opens a serial port from exactly four arguments: port number, data value, parity text and
    /// stop value. It returns "1" or "0" from SerialPorts.Open.
    /// </summary>
    public bool FunctionSerialOpen(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;
      // Preset so that the result reads "0" in syntax-check mode, on a wrong argument count or
      // after an exception.
      oResult = "0";

      try
      {
        if (listParams.Count == 4)
        {
          if (!eng.SyntaxCheckMode)
          {
            string sValue = "";
            eng.Evaluate(listParams[0], ref sValue);
            // sValue is reused for each numeric argument, so each must be converted before the
            // next Evaluate overwrites it.
            var port = GlobalHelpers.SafeInt(sValue);
            eng.Evaluate(listParams[1], ref sValue);
            var data = GlobalHelpers.SafeInt(sValue);
            string parity = "";
            // Parity is kept as the evaluated text and is not converted to a number.
            eng.Evaluate(listParams[2], ref parity);
            eng.Evaluate(listParams[3], ref sValue);
            var stop = GlobalHelpers.SafeInt(sValue);

            bool bRes = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.SerialPorts.Open(port, data, parity, stop);
            oResult = bRes ? "1" : "0";
          }
          bResult = true;
        }
        else
        {
          eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
        }
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }

    /// <summary>
    /// Reads from a serial port using six arguments: port, wait in milliseconds, read type,
    /// character count, retry count and a sixth value. The text read is returned, or "" if nothing
    /// is set.
    /// </summary>
    public bool FunctionSerialRead(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;
      // Preset to an empty string so syntax-check mode and failures return "" rather than a stale
      // value.
      oResult = "";

      try
      {
        if (listParams.Count == 6)
        {
          if (!eng.SyntaxCheckMode)
          {
            string sValue = "";
            eng.Evaluate(listParams[0], ref sValue);
            var iPort = GlobalHelpers.SafeInt(sValue);
            eng.Evaluate(listParams[1], ref sValue);
            int iWaitMS = GlobalHelpers.SafeInt(sValue);
            string sReadType = "";
            eng.Evaluate(listParams[2], ref sReadType);
            eng.Evaluate(listParams[3], ref sValue);
            var iNumChars = GlobalHelpers.SafeInt(sValue);
            eng.Evaluate(listParams[4], ref sValue);
            var iNumRetries = GlobalHelpers.SafeInt(sValue);
            // The sixth argument is left as text in sValue and is passed to Read as is, after the
            // integers before it were already taken.
            eng.Evaluate(listParams[5], ref sValue);

            string resp = "";
            // The response comes back through the out parameter; Read's own return value is not
            // used.
            NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.SerialPorts.Read(iPort, iWaitMS, sReadType, iNumChars, iNumRetries, sValue, out resp);
            oResult = resp;
          }
          bResult = true;
        }
        else
        {
          eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
        }
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }

    /// <summary>
    /// Writes to a serial port from six arguments: port, wait in milliseconds, response text, a
    /// not-found value, attempt count and the sixth value. It returns the integer result of
    /// SerialPorts.Write as text.
    /// </summary>
    public bool FunctionSerialWrite(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;
      // Preset to "0" so the result is "0" in syntax-check mode or when the call fails.
      oResult = "0";

      try
      {
        if (listParams.Count == 6)
        {
          if (!eng.SyntaxCheckMode)
          {
            string sValue = "";

            eng.Evaluate(listParams[0], ref sValue);
            var iPort = GlobalHelpers.SafeInt(sValue);
            eng.Evaluate(listParams[1], ref sValue);
            int iWaitMS = GlobalHelpers.SafeInt(sValue);
            string sResponse = "";
            eng.Evaluate(listParams[2], ref sResponse);
            eng.Evaluate(listParams[3], ref sValue);
            var iNotFound = GlobalHelpers.SafeInt(sValue);
            eng.Evaluate(listParams[4], ref sValue);
            var iAttempts = GlobalHelpers.SafeInt(sValue);
            // The sixth argument ends up in sValue and is passed to Write ahead of the attempt
            // count, so the argument order differs from the script's parameter order.
            eng.Evaluate(listParams[5], ref sValue);

            var iRes = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.SerialPorts.Write(iPort, iWaitMS, sResponse, iNotFound, sValue, iAttempts);
            // The numeric result of Write is turned into a string, e.g. 5 becomes "5".
            oResult = iRes.ToString();
          }
          bResult = true;
        }
        else
        {
          eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
        }
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }

    /// <summary>
    /// Write-then-read on a serial port with seven arguments, laid out like FunctionSerialWrite
    /// plus a read type as argument 7. It returns the text read.
    /// </summary>
    public bool FunctionSerialWriteRead(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;

      try
      {
        if (listParams.Count == 7)
        {
          if (!eng.SyntaxCheckMode)
          {
            string sValue = "";

            eng.Evaluate(listParams[0], ref sValue);
            var iPort = GlobalHelpers.SafeInt(sValue);
            eng.Evaluate(listParams[1], ref sValue);
            int iWaitMS = GlobalHelpers.SafeInt(sValue);
            string sResponse = "";
            eng.Evaluate(listParams[2], ref sResponse);
            eng.Evaluate(listParams[3], ref sValue);
            var iNotFound = GlobalHelpers.SafeInt(sValue);
            eng.Evaluate(listParams[4], ref sValue);
            var iAttempts = GlobalHelpers.SafeInt(sValue);
            // As in FunctionSerialWrite, the sixth argument stays as text and is passed between
            // the not-found value and the attempt count.
            eng.Evaluate(listParams[5], ref sValue);
            string sReadType = "";
            eng.Evaluate(listParams[6], ref sReadType);

            string resp = "";
            // Only the out response is returned; oResult is left as passed in syntax-check mode
            // because this handler does not preset it.
            NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.SerialPorts.WriteRead(iPort, iWaitMS, sResponse, iNotFound, sValue, iAttempts, sReadType, out resp);
            oResult = resp;
          }
          bResult = true;
        }
        else
        {
          eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
        }
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }
    #endregion

    #region Bluetooth SPP Functions
    /// <summary>
    /// Closes a Bluetooth SPP port; the port is identified by its evaluated text, not by a number
    /// as on the serial side.
    /// </summary>
    public bool FunctionBTClose(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;

      try
      {
        if (listParams.Count == 1)
        {
          if (!eng.SyntaxCheckMode)
          {
            string sPort = "";
            eng.Evaluate(listParams[0], ref sPort);

            NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.BluetoothSPPPorts.Close(sPort);
          }
          bResult = true;
        }
        else
        {
          eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
        }
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }

    /// <summary>
    /// Opens a Bluetooth SPP port named by argument 1 with an optional name in argument 2. It
    /// returns "1" or "0" and ignores arguments past the second.
    /// </summary>
    public bool FunctionBTOpen(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;
      oResult = "0";

      try
      {
        if (listParams.Count >= 1)
        {
          if (!eng.SyntaxCheckMode)
          {
            string sValue = "";

            eng.Evaluate(listParams[0], ref sValue);
            string sName = "";
            // Without a second argument the name is passed as an empty string.
            if (listParams.Count >= 2)
            {
              eng.Evaluate(listParams[1], ref sName);
            }
            bool bRes = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.BluetoothSPPPorts.Open(sValue, sName);
            oResult = (bRes == true) ? "1" : "0";
          }
          bResult = true;
        }
        else
        {
          eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
        }
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }

    /// <summary>
    /// Reads from a Bluetooth SPP port with exactly three arguments: port text, wait in
    /// milliseconds and a terminator text. It returns the message read, or "" by default.
    /// </summary>
    public bool FunctionBTRead(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;
      oResult = "";

      try
      {
        if (listParams.Count == 3)
        {
          if (!eng.SyntaxCheckMode)
          {
            string sWaitMS = "";
            string sPort = "";
            int iWaitMS;
            string sTerm = "";

            eng.Evaluate(listParams[0], ref sPort);
            eng.Evaluate(listParams[1], ref sWaitMS);
            // The wait is converted with SafeInt, while the port and terminator stay as text.
            iWaitMS = GlobalHelpers.SafeInt(sWaitMS);
            eng.Evaluate(listParams[2], ref sTerm);

            string resMsg = "";
            NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.BluetoothSPPPorts.Read(sPort, iWaitMS, sTerm, out resMsg);
            oResult = resMsg;
          }
          bResult = true;
        }
        else
        {
          eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
        }
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }

    /// <summary>
    /// Writes the evaluated text of argument 2 to the Bluetooth port named by argument 1 and
    /// returns Write's numeric result as text.
    /// </summary>
    public bool FunctionBTWrite(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;
      oResult = "0";

      try
      {
        if (listParams.Count == 2)
        {
          if (!eng.SyntaxCheckMode)
          {
            string sPort = "";
            string sValue = "";

            eng.Evaluate(listParams[0], ref sPort);
            eng.Evaluate(listParams[1], ref sValue);

            var iRes = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.BluetoothSPPPorts.Write(sPort, sValue);
            oResult = iRes.ToString();
          }
          bResult = true;
        }
        else
        {
          eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
        }
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }

    /// <summary>
    /// Bluetooth write-then-read with four arguments: port, wait in milliseconds, text to send and
    /// terminator. It returns the reply text.
    /// </summary>
    public bool FunctionBTWriteRead(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;

      try
      {
        if (listParams.Count == 4)
        {
          if (!eng.SyntaxCheckMode)
          {
            string sPort = "";
            string sWaitMS = "";
            string sValue = "";
            int iWaitMS;
            string sTerm = "";

            eng.Evaluate(listParams[0], ref sPort);
            eng.Evaluate(listParams[1], ref sWaitMS);
            iWaitMS = GlobalHelpers.SafeInt(sWaitMS);
            eng.Evaluate(listParams[2], ref sValue);
            eng.Evaluate(listParams[3], ref sTerm);

            string resMsg = "";
            // BluetoothSPPPorts.WriteRead takes the text to send before the wait, which differs
            // from the script's argument order; the reply arrives through the out parameter.
            NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.BluetoothSPPPorts.WriteRead(sPort, sValue, iWaitMS, sTerm, out resMsg);
            oResult = resMsg;
          }
          bResult = true;
        }
        else
        {
          eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
        }
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }

    /// <summary>
    /// Reports whether the named Bluetooth port is connected as "1" or "0", with "0" also covering
    /// syntax-check mode and errors.
    /// </summary>
    public bool FunctionBTIsConnected(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;
      oResult = "0";

      try
      {
        if (listParams.Count == 1)
        {
          if (!eng.SyntaxCheckMode)
          {
            string sPort = "";
            eng.Evaluate(listParams[0], ref sPort);

            bool bRes = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.BluetoothSPPPorts.IsConnected(sPort);
            oResult = (bRes == true) ? "1" : "0";
          }
          bResult = true;
        }
        else
        {
          eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
        }
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }

    #endregion

    #region EndsWith Function
    /// <summary>
    /// Tests whether argument 1 ends with argument 2 and returns "1" or "0". An optional third
    /// argument selects case sensitivity, and arguments past the third are ignored.
    /// </summary>
    public bool FunctionEndsWith(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;

      try
      {
        if (listParams.Count >= 2)
        {
          // There is no syntax-check test here, so both arguments are evaluated and compared in
          // every mode.
          string sText = "";
          string sToken = "";
          string sCase = "";

          eng.Evaluate(listParams[0], ref sText);
          eng.Evaluate(listParams[1], ref sToken);
          if (listParams.Count >= 3)
            eng.Evaluate(listParams[2], ref sCase);

          // A missing or zero third argument keeps the comparison case-insensitive, and any
          // non-zero value makes it case-sensitive. For example, "Report.PDF" with ".pdf" gives
          // "1" by default and "0" when the third argument is 1.
          StringComparison comparisonType = StringComparison.InvariantCultureIgnoreCase;
          if (GlobalHelpers.SafeInt(sCase) != 0)
            comparisonType = StringComparison.InvariantCulture;

          if (sText.EndsWith(sToken, comparisonType))
            oResult = "1";
          else
            oResult = "0";

          bResult = true;
        }
        else
        {
          eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
        }
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }
    #endregion

    #region Exact Function
    /// <summary>
    /// Compares two evaluated arguments for an exact match; exactly two arguments are accepted.
    /// </summary>
    public bool FunctionExact(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;

      try
      {
        if (listParams.Count == 2)
        {
          string param_1 = "";
          string param_2 = "";
          // The result is the number 1 or 0 as a double, unlike the string "1"/"0" results of the
          // other handlers.
          double dResult = 0;

          eng.Evaluate(listParams[0], ref param_1);
          eng.Evaluate(listParams[1], ref param_2);

          // Check for Case-sensitive
          if (string.Compare(param_1, param_2, false) == 0)
          {
            dResult = 1;
          }

          oResult = dResult;

          bResult = true;
        }
        else
        {
          eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
        }
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }
    #endregion

    #region InStr Function
    /// <summary>
    /// Finds argument 3 inside argument 2, starting at the 1-based position in argument 1, and
    /// returns the 1-based match position as a double, or 0 when nothing is found. An optional
    /// argument 4 controls case sensitivity.
    /// </summary>
    public bool FunctionInStr(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
    {
      bool bResult = false;

      try
      {
        // Only three or four arguments are accepted; any other count records
        // WrongNumberOfParameters.
        if ((listParams.Count == 3) || (listParams.Count == 4))
        {
          string p1 = "";
          string p2 = "";
          string p3 = "";
          // Defaults to "0", which selects the case-insensitive search when no fourth argument is
          // given.
          string p4 = "0";

          int iRes = 0;
          int iCharPos = 0;

          eng.Evaluate(listParams[0], ref p1);
          eng.Evaluate(listParams[1], ref p2);
          eng.Evaluate(listParams[2], ref p3);
          if (listParams.Count == 4)
            eng.Evaluate(listParams[3], ref p4);

          // Check for Upper Conversion
          if (GlobalHelpers.SafeInt(p4) == 0)
          {
            // Convert to upper first
            p2 = p2.ToUpper();
            // Both strings are uppercased before searching, so a zero fourth argument makes the
            // match ignore case; a non-zero value searches the text as given.
            p3 = p3.ToUpper();
          }

          // The 1-based start is turned into a 0-based index and clamped at 0, so a start of 0 or
          // a negative start searches from the beginning.
          iCharPos = GlobalHelpers.SafeInt(p1) - 1;
          if (iCharPos < 0)
            iCharPos = 0;

          // A start past the end returns 0 instead of searching. For example, a start of 1 with
          // "Hello" and "l" uppercases both to "HELLO" and "L"; IndexOf gives 2, so the result is
          // 3.
          if (iCharPos < p2.Length)
            iRes = p2.IndexOf(p3, iCharPos) + 1;
          else
            iRes = 0;

          // Adding 1 to IndexOf maps a miss (-1) to 0. An empty search string matches at the start
          // index, so a start of 2 gives 2.
          oResult = (double)iRes;

          bResult = true;
        }
        else
        {
          eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
        }
      }
      catch (Exception ex)
      {
        eng.LogException(strExpression, ex);
      }

      return (bResult);
    }
    #endregion
  }
}
