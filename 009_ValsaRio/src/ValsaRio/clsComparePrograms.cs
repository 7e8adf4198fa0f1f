/*
 * Compares two program definitions and appends each difference as a row to a caller-supplied
 * DataTable. That table needs the columns fldPrompt, fldElement, fldSetting, fldValue1, fldValue2,
 * fldScript1, fldScript2, fldLanguage1 and fldLanguage2. The program-level settings are checked
 * first, then validation files, remote scripts, global scripts, prompts and subprompts, so rows
 * are grouped in that order. Named items are matched by name: items found in both programs are
 * compared setting by setting, while an item found in only one produces a single Not Found row
 * marking the side that lacks it. Setting comparisons all funnel into one CompareProperty overload
 * that checks both the design value and the attached script text, and prompts hand their own field
 * checks to ComparePrompts.
 */
using System.Data;
using EvneNex.GlobalScripts;
using EvneNex.Prompts;
using EvneNex.RemoteScripts;
using EvneNex.ValidationFiles;

namespace ValsaRio
{
    /// <summary>
    /// Holds no state of its own; the only state passed between calls is the DataTable handed to
    /// every method.
    /// </summary>
    class clsComparePrograms
    {
        /// <summary>
        /// Entry point. It appends difference rows to dtResult, which the caller reads afterwards;
        /// rows already in the table are left in place because rows are only ever added.
        /// </summary>
        public static bool ComparePrograms(EvneNex.ITProgramCore FirstProgram, EvneNex.ITProgramCore SecondProgram, DataTable dtResult)
        {
            bool bDifferences = false;

            CompareProgramProperties(FirstProgram, SecondProgram, dtResult);

            return bDifferences;
        }

        /// <summary>
        /// The order of calls here fixes the order of rows in the report. Scalar settings go under
        /// the literal section labels passed as strPrompt, and they pass an empty element name
        /// because they belong to the program itself rather than to a named item.
        /// </summary>
        static void CompareProgramProperties(EvneNex.ITProgramCore FirstProgram, EvneNex.ITProgramCore SecondProgram, DataTable dtResult)
        {
            //
            //  Program Settings
            //  Technically not every setting on the Program Settings screen, but it does check a lot of core settings
            //
            CompareProperty("Program Settings", "", FirstProgram.ProgramName, SecondProgram.ProgramName, dtResult);
            CompareProperty("Program Settings", "", FirstProgram.ProgDescription, SecondProgram.ProgDescription, dtResult);
            CompareProperty("Program Settings", "", FirstProgram.ProgramImage, SecondProgram.ProgramImage, dtResult);
            CompareProperty("Program Settings", "", FirstProgram.ITBVersion, SecondProgram.ITBVersion, dtResult);
            CompareProperty("Program Settings", "", FirstProgram.ProgAuthor, SecondProgram.ProgAuthor, dtResult);
            CompareProperty("Program Settings", "", FirstProgram.ProgComment, SecondProgram.ProgComment, dtResult);
            CompareProperty("Program Settings", "", FirstProgram.FullScreenMode, SecondProgram.FullScreenMode, dtResult);
            CompareProperty("Program Settings", "", FirstProgram.PwdCollect, SecondProgram.PwdCollect, dtResult);
            CompareProperty("Program Settings", "", FirstProgram.PwdProgram, SecondProgram.PwdProgram, dtResult);
            CompareProperty("Program Settings", "", FirstProgram.PwdExit, SecondProgram.PwdExit, dtResult);
            CompareProperty("Program Settings", "", FirstProgram.ProtectPassword, SecondProgram.ProtectPassword, dtResult);
            CompareProperty("Program Settings", "", FirstProgram.OverrideINIPassword, SecondProgram.OverrideINIPassword, dtResult);

            //
            //  Receive Settings
            //  Some of them
            //
            CompareProperty("Receive Settings", "", FirstProgram.DownloadType, SecondProgram.DownloadType, dtResult);
            CompareProperty("Receive Settings", "", FirstProgram.DatabaseName, SecondProgram.DatabaseName, dtResult);
            CompareProperty("Receive Settings", "", FirstProgram.TextFileFormat, SecondProgram.TextFileFormat, dtResult);
            CompareProperty("Receive Settings", "", FirstProgram.TextFileDelimiter, SecondProgram.TextFileDelimiter, dtResult);
            CompareProperty("Receive Settings", "", FirstProgram.TextFileDelimiterOther, SecondProgram.TextFileDelimiterOther, dtResult);
            CompareProperty("Receive Settings", "", FirstProgram.TextFileQualifier, SecondProgram.TextFileQualifier, dtResult);
            CompareProperty("Receive Settings", "", FirstProgram.TextFileQualifierOther, SecondProgram.TextFileQualifierOther, dtResult);
            CompareProperty("Receive Settings", "", FirstProgram.TextQualifierAlways, SecondProgram.TextQualifierAlways, dtResult);
            CompareProperty("Receive Settings", "", FirstProgram.IsolateDBConnections, SecondProgram.IsolateDBConnections, dtResult);
            CompareProperty("Receive Settings", "", FirstProgram.SQLFieldEscapes, SecondProgram.SQLFieldEscapes, dtResult);
            CompareProperty("Receive Settings", "", FirstProgram.AppendToFile, SecondProgram.AppendToFile, dtResult);
            CompareProperty("Receive Settings", "", FirstProgram.Timestamp, SecondProgram.Timestamp, dtResult);
            CompareProperty("Receive Settings", "", FirstProgram.TimestampFormat, SecondProgram.TimestampFormat, dtResult);
            CompareProperty("Receive Settings", "", FirstProgram.TimestampUTC, SecondProgram.TimestampUTC, dtResult);
            CompareProperty("Receive Settings", "", FirstProgram.Alias, SecondProgram.Alias, dtResult);
            CompareProperty("Receive Settings", "", FirstProgram.ProgramVersionField, SecondProgram.ProgramVersionField, dtResult);
            CompareProperty("Receive Settings", "", FirstProgram.OmniOption, SecondProgram.OmniOption, dtResult);
            CompareProperty("Receive Settings", "", FirstProgram.DefaultRemoteMode, SecondProgram.DefaultRemoteMode, dtResult);
            CompareProperty("Receive Settings", "", FirstProgram.WaitForServer, SecondProgram.WaitForServer, dtResult);
            // Script-bearing settings use the language overload. Each side's DesignValue is cast
            // to int and written to fldLanguage1 and fldLanguage2, but only on rows where the
            // script text differs.
            CompareProperty("Receive Settings", "", FirstProgram.PreUploadScript, SecondProgram.PreUploadScript, (int)FirstProgram.PreUploadScript.DesignValue, (int)SecondProgram.PreUploadScript.DesignValue, dtResult);
            CompareProperty("Receive Settings", "", FirstProgram.PostUploadScript, SecondProgram.PostUploadScript, (int)FirstProgram.PostUploadScript.DesignValue, (int)SecondProgram.PostUploadScript.DesignValue, dtResult);
            CompareProperty("Receive Settings", "", FirstProgram.PreDownloadScript, SecondProgram.PreDownloadScript, (int)FirstProgram.PreDownloadScript.DesignValue, (int)SecondProgram.PreDownloadScript.DesignValue, dtResult);
            CompareProperty("Receive Settings", "", FirstProgram.DataProcessingScript, SecondProgram.DataProcessingScript, (int)FirstProgram.DataProcessingScript.DesignValue, (int)SecondProgram.DataProcessingScript.DesignValue, dtResult);

            //
            //  GPS
            //
            CompareProperty("GPS", "", FirstProgram.gpsTrackingCfg.CollectionMode, SecondProgram.gpsTrackingCfg.CollectionMode, dtResult);
            CompareProperty("GPS", "", FirstProgram.gpsTrackingCfg.FilteringMode, SecondProgram.gpsTrackingCfg.FilteringMode, dtResult);
            CompareProperty("GPS", "", FirstProgram.gpsTrackingCfg.ConnectionString, SecondProgram.gpsTrackingCfg.ConnectionString, dtResult);
            CompareProperty("GPS", "", FirstProgram.gpsTrackingCfg.DatabaseTable, SecondProgram.gpsTrackingCfg.DatabaseTable, dtResult);
            CompareProperty("GPS", "", FirstProgram.gpsTrackingCfg.ProgramSpecificDataFile, SecondProgram.gpsTrackingCfg.ProgramSpecificDataFile, dtResult);
            CompareProperty("GPS", "", FirstProgram.gpsTrackingCfg.CollectUTC, SecondProgram.gpsTrackingCfg.CollectUTC, dtResult);
            CompareProperty("GPS", "", FirstProgram.gpsTrackingCfg.MapLatitude, SecondProgram.gpsTrackingCfg.MapLatitude, dtResult);
            CompareProperty("GPS", "", FirstProgram.gpsTrackingCfg.MapLongitude, SecondProgram.gpsTrackingCfg.MapLongitude, dtResult);
            CompareProperty("GPS", "", FirstProgram.gpsTrackingCfg.MapSpeed, SecondProgram.gpsTrackingCfg.MapSpeed, dtResult);
            CompareProperty("GPS", "", FirstProgram.gpsTrackingCfg.MapHeading, SecondProgram.gpsTrackingCfg.MapHeading, dtResult);
            CompareProperty("GPS", "", FirstProgram.gpsTrackingCfg.MapAltitude, SecondProgram.gpsTrackingCfg.MapAltitude, dtResult);
            CompareProperty("GPS", "", FirstProgram.gpsTrackingCfg.MapNumSatellites, SecondProgram.gpsTrackingCfg.MapNumSatellites, dtResult);
            CompareProperty("GPS", "", FirstProgram.gpsTrackingCfg.MapAlias, SecondProgram.gpsTrackingCfg.MapAlias, dtResult);
            CompareProperty("GPS", "", FirstProgram.gpsTrackingCfg.MapTimestamp, SecondProgram.gpsTrackingCfg.MapTimestamp, dtResult);
            CompareProperty("GPS", "", FirstProgram.gpsTrackingCfg.MapUserField, SecondProgram.gpsTrackingCfg.MapUserField, dtResult);

            //
            //  Program Events
            //
            CompareProperty("Program Events", "", FirstProgram.PowerOnEvent, SecondProgram.PowerOnEvent, dtResult);
            CompareProperty("Program Events", "", FirstProgram.ProgramTimerInterval, SecondProgram.ProgramTimerInterval, dtResult);
            CompareProperty("Program Events", "", FirstProgram.CradledEvent, SecondProgram.CradledEvent, dtResult);
            CompareProperty("Program Events", "", FirstProgram.ProgramLoadEvent, SecondProgram.ProgramLoadEvent, dtResult);
            CompareProperty("Program Events", "", FirstProgram.ProgramExitEvent, SecondProgram.ProgramExitEvent, dtResult);

            // Collection comparisons run after all scalar settings. Each helper appends its own
            // rows for matched items first, then rows for missing items.
            CompareValidationFiles(FirstProgram, SecondProgram, dtResult);
            CompareRemoteScripts(FirstProgram, SecondProgram, dtResult);
            CompareGlobalScripts(FirstProgram, SecondProgram, dtResult);
            IteratePrompts(FirstProgram, SecondProgram, dtResult);
            IterateSubprompts(FirstProgram, SecondProgram, dtResult);
        }

        //
        //  Validation Files
        //
        static void CompareValidationFiles(EvneNex.ITProgramCore FirstProgram, EvneNex.ITProgramCore SecondProgram, DataTable dtResult)
        {
            // Used as fldPrompt on every row from this method, while the validation file's design
            // name goes into fldElement.
            string strPrompt = "Validation Files";

            foreach (ITValidationFile file1 in FirstProgram.listValFiles)
            {
                // Looks up by the first file's design name. A null result means the second program
                // has no file of that name, and the pass below reports it instead of this one.
                ITValidationFile file2 = SecondProgram.listValFiles.GetValidationFileByName(file1.FileName.DesignValue);

                //
                //  It exists in both, so compare its settings
                //
                if (file2 != null)
                {
                    CompareProperty(strPrompt, file1.FileName.DesignValue, file1.AssemblyFile, file2.AssemblyFile, dtResult);
                    CompareProperty(strPrompt, file1.FileName.DesignValue, file1.AssemblyMethod, file2.AssemblyMethod, dtResult);
                    CompareProperty(strPrompt, file1.FileName.DesignValue, file1.ConnectionString, file2.ConnectionString, dtResult);
                    CompareProperty(strPrompt, file1.FileName.DesignValue, file1.FieldDelimiter, file2.FieldDelimiter, dtResult);
                    CompareProperty(strPrompt, file1.FileName.DesignValue, file1.FieldDelimiterOther, file2.FieldDelimiterOther, dtResult);
                    CompareProperty(strPrompt, file1.FileName.DesignValue, file1.FileNameOverrideScript, file2.FileNameOverrideScript, dtResult);
                    CompareProperty(strPrompt, file1.FileName.DesignValue, file1.FileType, file2.FileType, dtResult);
                    CompareProperty(strPrompt, file1.FileName.DesignValue, file1.FirstLineIsHeader, file2.FirstLineIsHeader, dtResult);
                    CompareProperty(strPrompt, file1.FileName.DesignValue, file1.ManualGeneration, file2.ManualGeneration, dtResult);
                    CompareProperty(strPrompt, file1.FileName.DesignValue, file1.SendWithProgramLoad, file2.SendWithProgramLoad, dtResult);
                    CompareProperty(strPrompt, file1.FileName.DesignValue, file1.ServerLookups, file2.ServerLookups, dtResult);
                    CompareProperty(strPrompt, file1.FileName.DesignValue, file1.SQLQuery, file2.SQLQuery, dtResult);
                    CompareProperty(strPrompt, file1.FileName.DesignValue, file1.TextQualifier, file2.TextQualifier, dtResult);
                    CompareProperty(strPrompt, file1.FileName.DesignValue, file1.TextQualifierOther, file2.TextQualifierOther, dtResult);                                     
                }
            }

            // The second and third passes report one-sided items: this one marks files present
            // only in the first program (fldValue2 set to Not Found), and the next marks files
            // present only in the second. Names found in both lists were already compared above,
            // so each name yields either settings rows or one missing row.
            foreach (ITValidationFile file1 in FirstProgram.listValFiles)
            {
                if (SecondProgram.listValFiles.GetValidationFileByName(file1.FileName.DesignValue) == null)
                {
                    ManuallyAddMissingItem(strPrompt, file1.FileName.DesignValue, true, dtResult);
                }
            }

            // Mirror of the pass above, walking the second program's list with bSecondMissing
            // false, so Not Found lands in fldValue1.
            foreach (ITValidationFile file2 in SecondProgram.listValFiles)
            {
                if (FirstProgram.listValFiles.GetValidationFileByName(file2.FileName.DesignValue) == null)
                {
                    ManuallyAddMissingItem(strPrompt, file2.FileName.DesignValue, false, dtResult);
                }
            }
        }

        //
        //  Remote Scripts
        //
        static void CompareRemoteScripts(EvneNex.ITProgramCore FirstProgram, EvneNex.ITProgramCore SecondProgram, DataTable dtResult)
        {
            string strPrompt = "Remote Scripts";

            foreach (ITRemoteScript rs1 in FirstProgram.listRemoteScripts)
            {
                // Remote scripts are matched by GetScriptName(). Only the RemoteScript property is
                // compared, and its DesignValue is cast to int to supply each side's language.
                ITRemoteScript rs2 = SecondProgram.listRemoteScripts.GetRemoteScriptByName(rs1.GetScriptName());

                if (rs2 != null)
                {
                    CompareProperty(strPrompt, rs1.GetScriptName(), rs1.RemoteScript, rs2.RemoteScript, (int)rs1.RemoteScript.DesignValue, (int)rs2.RemoteScript.DesignValue, dtResult);

                }
            }

            // Same two one-sided passes as for validation files, with the script name as the
            // element.
            foreach (ITRemoteScript rs1 in FirstProgram.listRemoteScripts)
            {
                if (SecondProgram.listRemoteScripts.GetRemoteScriptByName(rs1.GetScriptName()) == null)
                {
                    ManuallyAddMissingItem(strPrompt, rs1.GetScriptName(), true, dtResult);
                }
            }

            foreach (ITRemoteScript rs2 in SecondProgram.listRemoteScripts)
            {
                if (FirstProgram.listRemoteScripts.GetRemoteScriptByName(rs2.GetScriptName()) == null)
                {
                    ManuallyAddMissingItem(strPrompt, rs2.GetScriptName(), false, dtResult);
                }
            }
        }

        //
        //Global Scripts
        //
        static void CompareGlobalScripts(EvneNex.ITProgramCore FirstProgram, EvneNex.ITProgramCore SecondProgram, DataTable dtResult)
        {
            string strPrompt = "Global Scripts";

            foreach (ITGlobalScript gs1 in FirstProgram.listGlobalScripts)
            {
                // Global scripts use their Property's design value as both the lookup name and the
                // element label. Because a matched pair is the same Property on both sides, any
                // difference between them appears through the script-text check in
                // CompareProperty.
                ITGlobalScript gs2 = SecondProgram.listGlobalScripts.FindScriptByName(gs1.Property.DesignValue);

                if (gs2 != null)
                {
                    CompareProperty(strPrompt, gs1.Property.DesignValue, gs1.Property, gs2.Property, dtResult);

                }
            }

            // Reports global scripts found only in the first program, then only in the second,
            // matched on the same design value.
            foreach (ITGlobalScript gs1 in FirstProgram.listGlobalScripts)
            {
                if (SecondProgram.listGlobalScripts.FindScriptByName(gs1.Property.DesignValue) == null)
                {
                    ManuallyAddMissingItem(strPrompt, gs1.Property.DesignValue, true, dtResult);
                }
            }

            foreach (ITGlobalScript gs2 in SecondProgram.listGlobalScripts)
            {
                if (FirstProgram.listGlobalScripts.FindScriptByName(gs2.Property.DesignValue) == null)
                {
                    ManuallyAddMissingItem(strPrompt, gs2.Property.DesignValue, false, dtResult);
                }
            }
        }

        //
        //  Prompts
        //
        static void IteratePrompts(EvneNex.ITProgramCore FirstProgram, EvneNex.ITProgramCore SecondProgram, DataTable dtResult)
        {
            // Prompts are matched by the design value of PromptName. For each matched pair, the
            // field-by-field comparison is handed to ComparePrompts on the first prompt, which
            // receives the same table.
            foreach (ITPrompt prompt in FirstProgram.listPrompts)
            {
                ITPrompt prompt2 = SecondProgram.listPrompts.FindPromptByName(prompt.PromptName.DesignValue);

                //
                //  Promts exists in each, so check fields on the prompt
                //
                if (prompt2 != null)
                {
                    prompt.ComparePrompts(prompt2, dtResult);
                }  
            }

            //
            //  Find prompts
            //
            foreach (ITPrompt prompt in FirstProgram.listPrompts)
            {
                if (SecondProgram.listPrompts.FindPromptByName(prompt.PromptName.DesignValue) == null)
                {
                    // Missing prompts put the prompt name in fldPrompt and leave fldElement empty.
                    // The collection helpers instead use a section label for fldPrompt and the
                    // item name for fldElement.
                    ManuallyAddMissingItem(prompt.PromptName.DesignValue, "", true, dtResult);
                }
            }
            foreach (ITPrompt prompt in SecondProgram.listPrompts)
            {
                if (FirstProgram.listPrompts.FindPromptByName(prompt.PromptName.DesignValue) == null)
                {
                    ManuallyAddMissingItem(prompt.PromptName.DesignValue, "", false, dtResult);
                }
            }
        }

        //
        //  Subprompts
        //
        static void IterateSubprompts(EvneNex.ITProgramCore FirstProgram, EvneNex.ITProgramCore SecondProgram, DataTable dtResult)
        {
            // Follows the same three passes over listSubPrompts. The rows are written in the same
            // shape as prompt rows, with no subprompt label added.
            foreach (ITPrompt prompt in FirstProgram.listSubPrompts)
            {
                ITPrompt prompt2 = SecondProgram.listSubPrompts.FindPromptByName(prompt.PromptName.DesignValue);

                //
                //  Promts exists in each, so check fields on the prompt
                //
                if (prompt2 != null)
                {
                    prompt.ComparePrompts(prompt2, dtResult);
                }
            }

            //
            //  Find subprompts
            //
            foreach (ITPrompt prompt in FirstProgram.listSubPrompts)
            {
                if (SecondProgram.listSubPrompts.FindPromptByName(prompt.PromptName.DesignValue) == null)
                {
                    ManuallyAddMissingItem(prompt.PromptName.DesignValue, "", true, dtResult);
                }
            }
            // Subprompts found only in the second program get Not Found in fldValue1, and the
            // subprompt name goes in fldPrompt.
            foreach (ITPrompt sp in SecondProgram.listSubPrompts)
            {
                if (FirstProgram.listSubPrompts.FindPromptByName(sp.PromptName.DesignValue) == null)
                {
                    ManuallyAddMissingItem(sp.PromptName.DesignValue, "", false, dtResult);
                }
            }
        }

        //
        //  Compares properties, checks both the property, and begins/end scripts, and adds to DataTable report
        //
        public static void CompareProperty(string strPrompt, string strElement, EvneNex.ITProperty FirstProperty, EvneNex.ITProperty SecondProperty, DataTable dtResult)
        {
            // Uses 0 as the language on both sides; these values are only written when the script
            // texts differ.
            CompareProperty(strPrompt, strElement, FirstProperty, SecondProperty, 0, 0, dtResult);
        }

        public static void CompareProperty(string strPrompt, string strElement, string strPropertyName, EvneNex.ITProperty FirstProperty, EvneNex.ITProperty SecondProperty, DataTable dtResult)
        {
            // Takes a caller-supplied display name, so AddSpacesToSentence is skipped, and uses
            // language 0 on both sides.
            CompareProperty(strPrompt, strElement, strPropertyName, FirstProperty, SecondProperty, 0, 0, dtResult);
        }

        public static void CompareProperty(string strPrompt, string strElement, EvneNex.ITProperty FirstProperty, EvneNex.ITProperty SecondProperty, int FirstLanguage, int SecondLanguage, DataTable dtResult)
        {
            // The display name comes only from the first property's PropertyName passed through
            // NorsaTec.GlobalHelpers.AddSpacesToSentence. The second property's name is not read.
            string strPropertyName = NorsaTec.GlobalHelpers.AddSpacesToSentence(FirstProperty.PropertyName, true);
            CompareProperty(strPrompt, strElement, strPropertyName, FirstProperty, SecondProperty, FirstLanguage, SecondLanguage, dtResult);
        }

        public static void CompareProperty(string strPrompt, string strElement, string strPropertyName, EvneNex.ITProperty FirstProperty, EvneNex.ITProperty SecondProperty, int FirstLanguage, int SecondLanguage, DataTable dtResult)
        {
            // Two independent checks decide whether a row is written: one on the design values
            // compared as strings, the other on the script text. Columns belonging to a check that
            // found no difference stay unset, which means DBNull unless the table defines
            // defaults.
            string Value1 = "";
            string Value2 = "";
            bool bShouldReport = false;
            bool bCheckBeginEndScripts = false;
            
            Value1 = FirstProperty.GetDesignValueToString();
            Value2 = SecondProperty.GetDesignValueToString();
            
            // Plain string inequality is ordinal, so design values that differ only in case or
            // formatting are reported.
            if (Value1 != Value2)
            {
                bShouldReport = true;
            }


            //
            //  Get the script values, handling null/empty strings and setting Bool to true when there's a difference
            //
            string Value1Det = FirstProperty.PropertyScript;
            string Value2Det = SecondProperty.PropertyScript;

            // Blank is decided by IsNullOrWhiteSpace, so null, empty and whitespace-only scripts
            // all count as no script and never differ from each other. One blank side against one
            // non-blank side always counts as a difference.
            if (string.IsNullOrWhiteSpace(Value1Det) != string.IsNullOrWhiteSpace(Value2Det))
            {
                bCheckBeginEndScripts = true;
            }

            else if (!string.IsNullOrWhiteSpace(Value1Det) && !string.IsNullOrWhiteSpace(Value2Det))
            {
                // When both scripts are present, the length check rejects quickly before the full
                // ordinal comparison. Either inequality sets the flag, so the result is the same
                // as comparing the text alone.
                if (Value1Det.Length != Value2Det.Length)
                {
                    bCheckBeginEndScripts = true;
                }

                else if (Value1Det != Value2Det)
                {
                    bCheckBeginEndScripts = true;
                }
            }


            // For example, values 5 and 7 with identical scripts give a row with fldValue1 set to
            // 5, fldValue2 set to 7 and no script columns. Equal values with scripts "a" and " "
            // give the script and language columns but no value columns.
            if (bShouldReport || bCheckBeginEndScripts)
            {
                DataRow dr = dtResult.NewRow();
                dr["fldPrompt"] = strPrompt;
                dr["fldElement"] = strElement;
                dr["fldSetting"] = strPropertyName;

                if (bShouldReport)
                {
                    dr["fldValue1"] = Value1;
                    dr["fldValue2"] = Value2;
                }

                if (bCheckBeginEndScripts)
                {
                    dr["fldScript1"] = Value1Det;
                    dr["fldScript2"] = Value2Det;
                    dr["fldLanguage1"] = FirstLanguage;
                    dr["fldLanguage2"] = SecondLanguage;
                }

                // The row is filled completely before it is added, so a column name the table
                // lacks throws before anything is appended.
                dtResult.Rows.Add(dr);
            }
        }

        /// <summary>
        /// bSecondMissing says which side lacks the item. True writes Not Found into fldValue2,
        /// meaning the item is present only in the first program; false writes it into fldValue1.
        /// fldSetting and the script and language columns are left unset.
        /// </summary>
        public static void ManuallyAddMissingItem(string strPrompt, string strElement, bool bSecondMissing, DataTable dtResult)
        {
            string strValueNotFound = "Not Found";
            
            DataRow dr = dtResult.NewRow();
            dr["fldPrompt"] = strPrompt;
            dr["fldElement"] = strElement;

            if (bSecondMissing)
            {
                dr["fldValue2"] = strValueNotFound;
            }

            else
            {
                dr["fldValue1"] = strValueNotFound;
            }

            dtResult.Rows.Add(dr);
        }
        
    }

}
