/*
 * Implements the collected-data functions of the script language, plus the character functions Asc
 * and Chr, and the dispatcher that resolves a function name to its handler. CallFunction first
 * looks the upper-cased name up in the built-in _listFunctions table. If that fails, it falls back
 * to a prompt script and then to a global script of the same name. Every handler takes the engine,
 * the source expression, the raw parameter expressions and a by-ref result, and returns true on
 * success. Each handler evaluates its parameters, usually into leading scalar values followed by
 * name/value pairs. It gathers the pairs into an ITValidationMatchList and, unless the engine is
 * in syntax-check mode, passes them to a new CollectedDataSQLite instance for the program's file
 * name and ITB directory. A wrong parameter count sets WrongNumberOfParameters and returns false.
 * Exceptions are logged against the expression, and false is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorsaTec;

namespace TalnoVik
{
    // ************************************************************************************************************** //
    internal partial class DispatchFunctions
    {
        // ********************************************************************************************************** //
        public bool CallFunction( TalnoVik eng, string strExpression, string strFunctionName, List<string> listParams, ref object oResult )
        {
            // Resolves strFunctionName in three stages and returns the handler's success flag. The
            // stages are built-in functions, then prompt scripts, then global scripts. When no
            // stage matches, it returns false without setting an error code or touching oResult,
            // so the caller has to decide how to report an unknown function.
            bool bReturn = false;

            try
            {
                FunctionBase oFunctionBase;
                // The built-in table is keyed by upper-case names, so script code can call
                // built-ins in any letter case. The script lookups below receive the name as
                // written.
                if( _listFunctions.TryGetValue( strFunctionName.ToUpper(), out oFunctionBase ) )
                {
                    bReturn = oFunctionBase.Function( eng, strExpression, listParams, ref oResult );
                }
                else
                {
                    // Prompt scripts are consulted before global scripts, so a prompt script hides
                    // a global script with the same name.
                    EvneNex.PromptScripts.ITPromptScript  oPromptScript  = eng.Prompt.listPromptScripts.FindScriptByName ( strFunctionName );
                    if( oPromptScript  != null )
                    {
                        // The script name is prepended as a quoted literal so that
                        // FunctionPromptScript receives it as its first parameter expression. This
                        // changes the caller's listParams in place, so a list reused after this
                        // call holds one extra leading element.
                        listParams.Insert( 0, "\"" + strFunctionName + "\"" );
                        bReturn = FunctionPromptScript( eng, strExpression, listParams, ref oResult );
                    }
                    else
                    {
                        // Reached only when neither a built-in nor a prompt script matched the
                        // name.
                        EvneNex.GlobalScripts.ITGlobalScript oGlobalScript = eng.Program.listGlobalScripts.FindScriptByName( strFunctionName );
                        if( oGlobalScript != null )
                        {
                            // Same quoting as for prompt scripts: the name becomes parameter 0,
                            // and the caller's list grows by one.
                            listParams.Insert( 0, "\"" + strFunctionName + "\"" );
                            bReturn = FunctionGlobalScript( eng, strExpression, listParams, ref oResult );
                        }
                    }
                }
            }
            catch( Exception objException )
            {
                // Any exception, including one thrown by a script handler or by ToUpper on a null
                // name, is logged here, and the method returns false.
                eng.LogException( strExpression, objException );
            }

            // False means either that no function of this name exists or that the handler failed;
            // the two cases are not told apart here.
            return( bReturn );
        }

        // ********************************************************************************************************** //
        public bool FunctionSaveCollectedData( TalnoVik eng, string strExpression, List<string> listParams, ref object oResult )
        {
            // Takes exactly one parameter, a force flag, and saves the current collected-data
            // record through the program. oResult becomes "1" when the record was stored and "0"
            // when not. In syntax-check mode oResult is left as the caller passed it.
            bool bReturn = false;

            try
            {
                if( listParams.Count == 1 )
                {
                    string strStore = "";
                    eng.Evaluate( listParams[0], ref strStore );
                    // Only the exact string "1" sets force; "true", "01" or an empty result all
                    // count as not forced.
                    bool bForce = ( strStore == "1" );

                    // Syntax-check mode still evaluates the parameter, so errors in the expression
                    // surface, but it skips the save, which has side effects.
                    if (!eng.SyntaxCheckMode)
                    {
                        // The second argument is false here; FunctionDeleteCollect calls the same
                        // method with false, true after a full delete.
                        bool bStored = eng.Program.ClientSaveCollectedDataRecord(bForce, false);
                        oResult = (bStored ? "1" : "0");
                    }
                    bReturn = true;
                }
                else
                {
                    // Any count other than one, including zero, is rejected before anything is
                    // evaluated.
                    eng.SetErrorCode( strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters );
                }
            }
            catch( Exception objException )
            {
                eng.LogException( strExpression, objException );
            }

            return( bReturn );
        }

        // ********************************************************************************************************** //
        public bool FunctionCountCollect( TalnoVik eng, string strExpression, List<string> listParams, ref object oResult )
        {
            // Counts the collected-data rows that match all the given name/value pairs and returns
            // the count as a string. The parameters are pairs only, with no leading scalar, so an
            // empty list is accepted and gives an empty match list.
            bool bReturn = false;
            try
            {
                // An even count is required, which includes zero. For example, four parameters
                // make two match pairs, while three parameters are rejected.
                if( (listParams.Count() % 2) == 0 )
                {
                    var oValidationMatchList = new EvneNex.ValidationFiles.ITValidationMatchList();
                    // Stepping by two keeps i + 1 in range, because the count is even. Pair i
                    // becomes ITValidationMatchParam(value of listParams[i], value of
                    // listParams[i+1]).
                    for( int i = 0; i < listParams.Count; i += 2 )
                    {
                        string strParam0 = "";
                        string strParam1 = "";
                        eng.Evaluate( listParams[i], ref strParam0 );
                        eng.Evaluate( listParams[i + 1], ref strParam1 );
                        oValidationMatchList.Add( new EvneNex.ValidationFiles.ITValidationMatchParam( strParam0, strParam1 ) );
                    }
                    if (!eng.SyntaxCheckMode)
                    {
                        var oCollectedData = new EvneNex.CollectedData.CollectedDataSQLite();
                        // The integer count from the store is turned into a string so that oResult
                        // holds script text.
                        var iRowCount = oCollectedData.CountCollect( eng.Program.sProgramFileName, eng.Program.GetITBDirectory (), oValidationMatchList );
                        oResult = iRowCount.ToString();
                    }
                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode( strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters );
                }
            }
            catch( Exception objException )
            {
                eng.LogException( strExpression, objException );
            }

            return( bReturn );
        }


        // ********************************************************************************************************** //
        public bool FunctionSumCollect( TalnoVik eng, string strExpression, List<string> listParams, ref object oResult )
        {
            // Sums one field over the matching rows. Parameter 0 names the field to sum, and the
            // remaining parameters are match pairs. oResult receives whatever SumCollect returns,
            // unconverted.
            bool bReturn = false;
            try
            {
                // An odd count means one field name plus whole pairs. For example, three
                // parameters ("Amount", "Region", "North") sum Amount over rows where Region
                // matches North. One parameter alone gives an empty match list.
                if( (listParams.Count() % 2) != 0 )
                {
                    string strSumField = "";
                    var oValidationMatchList = new EvneNex.ValidationFiles.ITValidationMatchList();
                    eng.Evaluate( listParams[0], ref strSumField );

                    // Pairs start at index 1 because index 0 was taken as the sum field; the odd
                    // count keeps i + 1 in range.
                    for( int i = 1; i < listParams.Count; i += 2 )
                    {
                        string strParam0 = "";
                        string strParam1 = "";
                        eng.Evaluate( listParams[i], ref strParam0 );
                        eng.Evaluate( listParams[i + 1], ref strParam1 );
                        oValidationMatchList.Add( new EvneNex.ValidationFiles.ITValidationMatchParam( strParam0, strParam1 ) );
                    }
                    if (!eng.SyntaxCheckMode)
                    {
                        var oCollectedData = new EvneNex.CollectedData.CollectedDataSQLite();
                        // Unlike CountCollect, the result is stored as returned, without a
                        // ToString conversion here.
                        oResult = oCollectedData.SumCollect (eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory (), strSumField, oValidationMatchList );
                    }
                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode( strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters );
                }
            }
            catch( Exception objException )
            {
                eng.LogException( strExpression, objException );
            }

            return( bReturn );
        }


        // ********************************************************************************************************** //
        public bool FunctionDeleteCollect( TalnoVik eng, string strExpression, List<string> listParams, ref object oResult )
        {
            // Deletes collected-data rows. Parameter 0 is a delete-all flag, and the remaining
            // parameters are match pairs. oResult is always set to an empty string, so the call
            // yields no value, whether or not it ran in syntax-check mode.
            bool bReturn = false;
            try
            {
                if( ( listParams.Count() % 2 ) != 0 )
                {
                    string strDeleteAll = "";
                    var oValidationMatchList = new EvneNex.ValidationFiles.ITValidationMatchList();
                    // Cleared before evaluation so that a later failure still leaves an empty
                    // result rather than the caller's old value.
                    oResult = "";

                    eng.Evaluate( listParams[0], ref strDeleteAll );
                    // Only the exact string "1" turns on delete-all.
                    bool bDeleteAll = (strDeleteAll == "1");
                    for( int i = 1; i < listParams.Count; i += 2 )
                    {
                        string strParam0 = "";
                        string strParam1 = "";
                        eng.Evaluate( listParams[i], ref strParam0 );
                        eng.Evaluate( listParams[i + 1], ref strParam1 );
                        oValidationMatchList.Add( new EvneNex.ValidationFiles.ITValidationMatchParam( strParam0, strParam1 ) );
                    }

                    if( !eng.SyntaxCheckMode )
                    {
                        var oCollectedData = new EvneNex.CollectedData.CollectedDataSQLite();
                        oCollectedData.DeleteCollect( eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory (), bDeleteAll, oValidationMatchList );

                        // When everything was deleted with no filters at all, the program is also
                        // asked to save with arguments false, true. This is the same call
                        // FunctionSaveCollectedData makes with false as its second argument.
                        if (bDeleteAll && oValidationMatchList.Count == 0 )
                        {
                            if (eng.Program != null)
                                eng.Program.ClientSaveCollectedDataRecord(false, true);
                        }
                    }
                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode( strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters );
                }
            }
            catch( Exception objException )
            {
                eng.LogException( strExpression, objException );
            }

            return( bReturn );
        }


        // ********************************************************************************************************** //
        public bool FunctionLookupCollect( TalnoVik eng, string strExpression, List<string> listParams, ref object oResult )
        {
            // Looks up one field's value in a matching collected-data row. Parameter 0 is the
            // field name, and the rest are match pairs. oResult starts as an empty string and
            // stays that way in syntax-check mode.
            bool bReturn = false;
            try
            {
                // An odd count already implies at least one parameter, so the second test does not
                // change which counts are accepted.
                if( (listParams.Count() % 2) != 0 && listParams.Count >= 1 )
                {
                    string strFieldName = "";
                    var oValidationMatchList = new EvneNex.ValidationFiles.ITValidationMatchList();
                    oResult = "";

                    eng.Evaluate( listParams[0], ref strFieldName );
                    for( int i = 1; i < listParams.Count; i += 2 )
                    {
                        string strParam0 = "";
                        string strParam1 = "";
                        eng.Evaluate( listParams[i], ref strParam0 );
                        eng.Evaluate( listParams[i + 1], ref strParam1 );
                        oValidationMatchList.Add( new EvneNex.ValidationFiles.ITValidationMatchParam( strParam0, strParam1 ) );
                    }

                    if( !eng.SyntaxCheckMode )
                    {
                        var oCollectedData = new EvneNex.CollectedData.CollectedDataSQLite();
                        // The boolean true is the only argument that differs from
                        // FunctionLookupCollectReverse, which passes false with otherwise
                        // identical arguments.
                        oResult = oCollectedData.LookupCollect( eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory (),true, strFieldName, oValidationMatchList );
                    }
                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode( strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters );
                }
            }
            catch( Exception objException )
            {
                eng.LogException( strExpression, objException );
            }

            return( bReturn );
        }

        // ********************************************************************************************************** //
        public bool FunctionLookupCollectReverse( TalnoVik eng, string strExpression, List<string> listParams, ref object oResult )
        {
            // Same parameter layout and checks as FunctionLookupCollect, parameter 0 being the
            // field name followed by match pairs. The only difference is that it passes false to
            // LookupCollect.
            bool bReturn = false;
            try
            {
                if( ( listParams.Count() % 2 ) != 0 && listParams.Count >= 1 )
                {
                    string strFieldName = "";
                    var oValidationMatchList = new EvneNex.ValidationFiles.ITValidationMatchList();
                    oResult = "";

                    eng.Evaluate( listParams[0], ref strFieldName );
                    for( int i = 1; i < listParams.Count; i += 2 )
                    {
                        string strParam0 = "";
                        string strParam1 = "";
                        eng.Evaluate( listParams[i], ref strParam0 );
                        eng.Evaluate( listParams[i + 1], ref strParam1 );
                        oValidationMatchList.Add( new EvneNex.ValidationFiles.ITValidationMatchParam( strParam0, strParam1 ) );
                    }

                    if( !eng.SyntaxCheckMode )
                    {
                        var oCollectedData = new EvneNex.CollectedData.CollectedDataSQLite();
                        // False here versus true in FunctionLookupCollect selects the other lookup
                        // mode of LookupCollect.
                        oResult = oCollectedData.LookupCollect( eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory (), false, strFieldName, oValidationMatchList );
                    }
                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode( strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters );
                }
            }
            catch( Exception objException )
            {
                eng.LogException( strExpression, objException );
            }

            return( bReturn );
        }


        // ********************************************************************************************************** //
        public bool FunctionLastCollect( TalnoVik eng, string strExpression, List<string> listParams, ref object oResult )
        {
            // Takes exactly one parameter, a field name, and returns that field's value from
            // LastCollect. oResult is an empty string in syntax-check mode.
            bool bReturn = false;
            try
            {
                if( listParams.Count == 1 )
                {
                    string strFieldName = "";
                    oResult = "";
                    eng.Evaluate( listParams[0], ref strFieldName );

                    if( !eng.SyntaxCheckMode )
                    {
                        var oCollectedData = new EvneNex.CollectedData.CollectedDataSQLite();
                        // Only the field name is passed along with the program's file name and ITB
                        // directory; no match pairs are involved.
                        oResult = oCollectedData.LastCollect( eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory (), strFieldName);
                    }
                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode( strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters );
                }
            }
            catch( Exception objException )
            {
                eng.LogException( strExpression, objException );
            }

            return( bReturn );
        }

        // ********************************************************************************************************** //
        public bool FunctionLastCollectRecord( TalnoVik eng, string strExpression, List<string> listParams, ref object oResult )
        {
            // Accepts any number of parameters and never evaluates them, so no
            // WrongNumberOfParameters error can come from here. The program object is passed to
            // LastCollectRecord, and its return value becomes oResult.
            bool bReturn = false;
            try
            {
                // In syntax-check mode nothing is done and oResult keeps the caller's value,
                // unlike the handlers that clear it first.
                if( !eng.SyntaxCheckMode )
                {
                    var oCollectedData = new EvneNex.CollectedData.CollectedDataSQLite();
                    oResult = oCollectedData.LastCollectRecord( eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory (), eng.Program);
                }
                bReturn = true;
            }
            catch( Exception objException )
            {
                eng.LogException( strExpression, objException );
            }

            return( bReturn );
        }

        // ********************************************************************************************************** //
        public bool FunctionLastCollectList( TalnoVik eng, string strExpression, List<string> listParams, ref object oResult )
        {
            // Takes one parameter, a list field name, and fills that list from the last collected
            // record through LastCollectList. oResult is "1" when a record was found and "0"
            // otherwise, including in syntax-check mode.
            bool bReturn = false;
            try
            {
                if( listParams.Count == 1 )
                {
                    // Defaulting to "0" before the lookup means a skipped or unsuccessful lookup
                    // reads as "not found".
                    oResult = "0";
                    string strListFieldName = "";
                    eng.Evaluate( listParams[0], ref strListFieldName );

                    if( !eng.SyntaxCheckMode )
                    {
                        var oCollectedData = new EvneNex.CollectedData.CollectedDataSQLite();
                        var bRecordFound = oCollectedData.LastCollectList( eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory (), eng.Program, strListFieldName );
                        if( bRecordFound )
                        {
                            oResult = "1";
                        }
                    }
                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode( strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters );
                }
            }
            catch( Exception objException )
            {
                eng.LogException( strExpression, objException );
            }

            return( bReturn );
        }


        // ********************************************************************************************************** //
        public bool FunctionUpdateCollect( TalnoVik eng, string strExpression, List<string> listParams, ref object oResult )
        {
            // Sets one field to a value on the matching rows. Parameters 0, 1 and 2 are the field
            // name, the new value and a store flag, and the rest are match pairs. oResult receives
            // UpdateCollect's return value, or an empty string in syntax-check mode.
            bool bReturn = false;
            try
            {
                // An odd count of at least three means the three leading values plus whole pairs.
                // For example, five parameters give one match pair, and exactly three give an
                // empty match list.
                if( ( listParams.Count() % 2 ) != 0 && listParams.Count >= 3 )
                {
                    var oValidationMatchList = new EvneNex.ValidationFiles.ITValidationMatchList();
                    oResult = "";
                    string strUpdateName = "";
                    string strUpdateValue = "";
                    string strUpdateStore = "";
                    eng.Evaluate( listParams[0], ref strUpdateName );
                    eng.Evaluate( listParams[1], ref strUpdateValue );
                    eng.Evaluate( listParams[2], ref strUpdateStore );
                    // Only the exact string "1" sets the store flag.
                    bool bStore = ( strUpdateStore == "1" );
                    // Pairs start after the three leading parameters, and the odd count keeps i +
                    // 1 in range.
                    for( int i = 3; i < listParams.Count; i += 2 )
                    {
                        string strParam0 = "";
                        string strParam1 = "";
                        eng.Evaluate( listParams[i], ref strParam0 );
                        eng.Evaluate( listParams[i + 1], ref strParam1 );
                        oValidationMatchList.Add( new EvneNex.ValidationFiles.ITValidationMatchParam( strParam0, strParam1 ) );
                    }

                    if (!eng.SyntaxCheckMode)
                    {
                        var oCollectedData = new EvneNex.CollectedData.CollectedDataSQLite();
                        // The arguments follow UpdateCollect's parameter order, with the name and
                        // value before the store flag, not in script order.
                        oResult = oCollectedData.UpdateCollect( eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory (), strUpdateName, strUpdateValue, bStore, oValidationMatchList );
                    }
                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode( strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters );
                }
            }
            catch( Exception objException )
            {
                eng.LogException( strExpression, objException );
            }

            return( bReturn );
        }

        // ********************************************************************************************************** //
        public bool FunctionLookupCollectRecord( TalnoVik eng, string strExpression, List<string> listParams, ref object oResult )
        {
            // Loads a whole matching record through the program object, looking up in the mode
            // selected by true. The parameters are pairs only, and oResult receives
            // LookupCollectRecord's return value.
            bool bReturn = false;
            try
            {
                // An even count, including zero, is accepted. Zero parameters give an empty match
                // list, which is then passed on as is.
                if( (listParams.Count() % 2) == 0  )
                {
                    var oValidationMatchList = new EvneNex.ValidationFiles.ITValidationMatchList();
                    oResult = "";
                    for( int i = 0; i < listParams.Count; i += 2 )
                    {
                        string strParam0 = "";
                        string strParam1 = "";
                        eng.Evaluate( listParams[i], ref strParam0 );
                        eng.Evaluate( listParams[i + 1], ref strParam1 );
                        oValidationMatchList.Add( new EvneNex.ValidationFiles.ITValidationMatchParam( strParam0, strParam1 ) );
                    }

                    if( !eng.SyntaxCheckMode )
                    {
                        var oCollectedData = new EvneNex.CollectedData.CollectedDataSQLite();
                        // True is the only argument that differs from
                        // FunctionLookupCollectReverseRecord, which passes false.
                        oResult = oCollectedData.LookupCollectRecord( eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory (), eng.Program, true, oValidationMatchList );
                    }
                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode( strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters );
                }
            }
            catch( Exception objException )
            {
                eng.LogException( strExpression, objException );
            }

            return( bReturn );
        }

        // ********************************************************************************************************** //
        public bool FunctionLookupCollectReverseRecord( TalnoVik eng, string strExpression, List<string> listParams, ref object oResult )
        {
            // Same layout as FunctionLookupCollectRecord, with pairs only and any even count
            // including zero, but it passes false as the mode flag.
            bool bReturn = false;
            try
            {
                if( ( listParams.Count() % 2 ) == 0  )
                {
                    var oValidationMatchList = new EvneNex.ValidationFiles.ITValidationMatchList();
                    oResult = "";
                    for( int i = 0; i < listParams.Count; i += 2 )
                    {
                        string strParam0 = "";
                        string strParam1 = "";
                        eng.Evaluate( listParams[i], ref strParam0 );
                        eng.Evaluate( listParams[i + 1], ref strParam1 );
                        oValidationMatchList.Add( new EvneNex.ValidationFiles.ITValidationMatchParam( strParam0, strParam1 ) );
                    }

                    if( !eng.SyntaxCheckMode )
                    {
                        var oCollectedData = new EvneNex.CollectedData.CollectedDataSQLite();
                        // False selects the other lookup mode of LookupCollectRecord.
                        oResult = oCollectedData.LookupCollectRecord( eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory (), eng.Program, false, oValidationMatchList );
                    }
                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode( strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters );
                }
            }
            catch( Exception objException )
            {
                eng.LogException( strExpression, objException );
            }

            return( bReturn );
        }



        // ********************************************************************************************************** //
        public bool FunctionLookupParseCollectField( TalnoVik eng, string strExpression, List<string> listParams, ref object oResult )
        {
            // Takes exactly two parameters and passes both evaluated values, together with the
            // program object, to LookupParseCollectField. Its result becomes oResult, or an empty
            // string in syntax-check mode.
            bool bReturn = false;
            try
            {
                if( listParams.Count == 2 )
                {
                    oResult = "";
                    string strParam0 = "";
                    eng.Evaluate( listParams[0], ref strParam0 );
                    string strParam1 = "";
                    eng.Evaluate( listParams[1], ref strParam1 );

                    if( !eng.SyntaxCheckMode )
                    {
                        var oCollectedData = new EvneNex.CollectedData.CollectedDataSQLite();
                        // The two values are passed in script order, parameter 0 first.
                        oResult = oCollectedData.LookupParseCollectField( eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory (), eng.Program, strParam0, strParam1 );
                    }
                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode( strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters );
                }
            }
            catch( Exception objException )
            {
                eng.LogException( strExpression, objException );
            }

            return( bReturn );
        }


        // ********************************************************************************************************** //
        public bool FunctionUpdateCollectField( TalnoVik eng, string strExpression, List<string> listParams, ref object oResult )
        {
            // Takes exactly three parameters. Parameter 0 is used twice: its evaluated value and
            // its raw expression text, the latter as the target of the assignment below.
            bool bReturn = false;
            try
            {
                if( listParams.Count == 3 )
                {
                    oResult = "";
                    string strParam0 = "";
                    eng.Evaluate( listParams[0], ref strParam0 );
                    string strParam1 = "";
                    eng.Evaluate( listParams[1], ref strParam1 );
                    string strParam2 = "";
                    eng.Evaluate( listParams[2], ref strParam2 );

                    if (!eng.SyntaxCheckMode)
                    {
                        var oCollectedData = new EvneNex.CollectedData.CollectedDataSQLite();
                        // The arguments are reordered. The values of parameters 1 and 2 come
                        // first, and the value of parameter 0 comes last. For example, F(v, "a",
                        // "b") passes "a", "b" and then v's current value.
                        string strResult = oCollectedData.UpdateCollectField( eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory (), eng.Program, strParam1, strParam2, strParam0 );
                        // The raw expression listParams[0], not its evaluated value, is handed to
                        // AssignVariable. So the first argument is expected to name a variable,
                        // and oResult itself stays an empty string.
                        eng.AssignVariable( listParams[0], strResult );
                    }
                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode( strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters );
                }
            }
            catch( Exception objException )
            {
                eng.LogException( strExpression, objException );
            }

            return( bReturn );
        }

        // ********************************************************************************************************** //
        public bool FunctionUpdateCollectRecord( TalnoVik eng, string strExpression, List<string> listParams, ref object oResult )
        {
            // Updates a named record from the program object on the matching rows. Parameters 0
            // and 1 are the record name and a store flag, and the rest are match pairs. oResult is
            // the affected row count as a string, or "0" in syntax-check mode.
            bool bReturn = false;
            try
            {
                // An even count of at least two means the two leading values plus whole pairs. For
                // example, two parameters give an empty match list, and four give one pair.
                if(( listParams.Count() % 2 ) == 0 && listParams.Count >= 2 )
                {
                    var oValidationMatchList = new EvneNex.ValidationFiles.ITValidationMatchList();
                    oResult = "0";
                    string strUpdateName = "";
                    string strUpdateStore = "";
                    eng.Evaluate( listParams[0], ref strUpdateName );
                    eng.Evaluate( listParams[1], ref strUpdateStore );
                    // Only the exact string "1" sets the store flag.
                    bool bStore = ( strUpdateStore == "1" );
                    for( int i = 2; i < listParams.Count; i += 2 )
                    {
                        string strParam0 = "";
                        string strParam1 = "";
                        eng.Evaluate( listParams[i], ref strParam0 );
                        eng.Evaluate( listParams[i + 1], ref strParam1 );
                        oValidationMatchList.Add( new EvneNex.ValidationFiles.ITValidationMatchParam( strParam0, strParam1 ) );
                    }

                    if( !eng.SyntaxCheckMode )
                    {
                        var oCollectedData = new EvneNex.CollectedData.CollectedDataSQLite();
                        int iRowCount = oCollectedData.UpdateCollectRecord( eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory (), eng.Program, bStore, strUpdateName, oValidationMatchList );
                        // The integer returned by UpdateCollectRecord is converted to a string for
                        // the script.
                        oResult = iRowCount.ToString();
                    }
                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode( strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters );
                }
            }
            catch( Exception objException )
            {
                eng.LogException( strExpression, objException );
            }

            return( bReturn );
        }

        // ********************************************************************************************************** //
        public bool FunctionLookupCollectList( TalnoVik eng, string strExpression, List<string> listParams, ref object oResult )
        {
            // Fills a list from matching rows in the mode selected by true. Parameter 0 is the
            // list field name, and the rest are match pairs. oResult reports "1" when a record was
            // found and "0" otherwise.
            bool bReturn = false;
            try
            {
                if( ( listParams.Count() % 2 ) != 0 && listParams.Count >= 1 )
                {
                    var oValidationMatchList = new EvneNex.ValidationFiles.ITValidationMatchList();
                    // Set before evaluation, so syntax-check mode and a failed lookup both read as
                    // "0".
                    oResult = "0";
                    string strListFieldName = "";
                    eng.Evaluate( listParams[0], ref strListFieldName );
                    for( int i = 1; i < listParams.Count; i += 2 )
                    {
                        string strParam0 = "";
                        string strParam1 = "";
                        eng.Evaluate( listParams[i], ref strParam0 );
                        eng.Evaluate( listParams[i + 1], ref strParam1 );
                        oValidationMatchList.Add( new EvneNex.ValidationFiles.ITValidationMatchParam( strParam0, strParam1 ) );
                    }

                    if( !eng.SyntaxCheckMode )
                    {
                        var oCollectedData = new EvneNex.CollectedData.CollectedDataSQLite();
                        // True is the only argument that differs from
                        // FunctionLookupCollectReverseList.
                        var bRecordFound = oCollectedData.LookupCollectList( eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory (), eng.Program, true, strListFieldName, oValidationMatchList );
                        if( bRecordFound )
                        {
                            oResult = "1";
                        }
                    }
                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode( strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters );
                }
            }
            catch( Exception objException )
            {
                eng.LogException( strExpression, objException );
            }

            return( bReturn );
        }

        // ********************************************************************************************************** //
        public bool FunctionLookupCollectReverseList( TalnoVik eng, string strExpression, List<string> listParams, ref object oResult )
        {
            // Same layout and result convention as FunctionLookupCollectList, with a list field
            // name, then pairs, giving "1" or "0", but it passes false as the mode flag.
            bool bReturn = false;
            try
            {
                if( ( listParams.Count() % 2 ) != 0 && listParams.Count >= 1 )
                {
                    var oValidationMatchList = new EvneNex.ValidationFiles.ITValidationMatchList();
                    oResult = "0";
                    string strListFieldName = "";
                    eng.Evaluate( listParams[0], ref strListFieldName );
                    for( int i = 1; i < listParams.Count; i += 2 )
                    {
                        string strParam0 = "";
                        string strParam1 = "";
                        eng.Evaluate( listParams[i], ref strParam0 );
                        eng.Evaluate( listParams[i + 1], ref strParam1 );
                        oValidationMatchList.Add( new EvneNex.ValidationFiles.ITValidationMatchParam( strParam0, strParam1 ) );
                    }

                    if( !eng.SyntaxCheckMode )
                    {
                        var oCollectedData = new EvneNex.CollectedData.CollectedDataSQLite();
                        // False selects the other lookup mode of LookupCollectList.
                        var bRecordFound = oCollectedData.LookupCollectList( eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory (), eng.Program, false, strListFieldName, oValidationMatchList );
                        if( bRecordFound )
                        {
                            oResult = "1";
                        }
                    }
                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode( strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters );
                }
            }
            catch( Exception objException )
            {
                eng.LogException( strExpression, objException );
            }

            return( bReturn );
        }


        // ********************************************************************************************************** //
        public bool FunctionLookupCollectTable( TalnoVik eng, string strExpression, List<string> listParams, ref object oResult )
        {
            // Fills a script table from the matching rows. Parameter 0 names the table, and the
            // rest are match pairs. Instead of "1", a successful lookup reports the table's row
            // count as a string.
            bool bReturn = false;
            try
            {
                if( ( listParams.Count() % 2 ) != 0 && listParams.Count >= 1 )
                {
                    var oValidationMatchList = new EvneNex.ValidationFiles.ITValidationMatchList();
                    oResult = "0";
                    string strListFieldName = "";
                    eng.Evaluate( listParams[0], ref strListFieldName );
                    for( int i = 1; i < listParams.Count; i += 2 )
                    {
                        string strParam0 = "";
                        string strParam1 = "";
                        eng.Evaluate( listParams[i], ref strParam0 );
                        eng.Evaluate( listParams[i + 1], ref strParam1 );
                        oValidationMatchList.Add( new EvneNex.ValidationFiles.ITValidationMatchParam( strParam0, strParam1 ) );
                    }

                    if( !eng.SyntaxCheckMode )
                    {
                        var oCollectedData = new EvneNex.CollectedData.CollectedDataSQLite();
                        var bRecordFound = oCollectedData.LookupCollectTable( eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory (), eng.Program, strListFieldName, oValidationMatchList );
                        if( bRecordFound )
                        {
                            // The count is read back from the program's ScriptTables after
                            // LookupCollectTable has filled the table. For example, a table left
                            // with 4 rows yields "4". When nothing was found, the result stays
                            // "0".
                            oResult = ( eng.Program.ScriptTables.TableRowCount( strListFieldName ) ).ToString();
                        }
                    }
                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode( strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters );
                }
            }
            catch( Exception objException )
            {
                eng.LogException( strExpression, objException );
            }

            return( bReturn );
        }

        // ********************************************************************************************************** //
        public bool FunctionUpdateCollectList( TalnoVik eng, string strExpression, List<string> listParams, ref object oResult )
        {
            // Updates the matching rows from a named list. Parameters 0 and 1 are the list name
            // and a store flag, and the rest are match pairs. oResult is the affected row count as
            // a string.
            bool bReturn = false;
            try
            {
                // The same count rule as FunctionUpdateCollectRecord: an even number, at least
                // two, with two leading values and then whole pairs.
                if( ( listParams.Count() % 2 ) == 0 && listParams.Count >= 2 )
                {
                    var oValidationMatchList = new EvneNex.ValidationFiles.ITValidationMatchList();
                    oResult = "0";
                    string strUpdateListName = "";
                    string strStore = "";
                    eng.Evaluate( listParams[0], ref strUpdateListName );
                    eng.Evaluate( listParams[1], ref strStore );
                    // Only the exact string "1" sets the store flag.
                    bool bStore = ( strStore == "1" );
                    for( int i = 2; i < listParams.Count; i += 2 )
                    {
                        string strParam0 = "";
                        string strParam1 = "";
                        eng.Evaluate( listParams[i], ref strParam0 );
                        eng.Evaluate( listParams[i + 1], ref strParam1 );
                        oValidationMatchList.Add( new EvneNex.ValidationFiles.ITValidationMatchParam( strParam0, strParam1 ) );
                    }

                    if( !eng.SyntaxCheckMode )
                    {
                        var oCollectedData = new EvneNex.CollectedData.CollectedDataSQLite();
                        int iRowCount = oCollectedData.UpdateCollectList( eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory (), eng.Program, bStore, strUpdateListName, oValidationMatchList );
                        // A skipped call in syntax-check mode leaves the default "0".
                        oResult = iRowCount.ToString();
                    }
                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode( strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters );
                }
            }
            catch( Exception objException )
            {
                eng.LogException( strExpression, objException );
            }

            return( bReturn );
        }


        // ********************************************************************************************************** //
        public bool FunctionAsc( TalnoVik eng, string strExpression, List<string> listParams, ref object oResult )
        {
            // Takes one parameter and returns the UTF-16 code of its first character as an int, or
            // -1 for an empty string. For example, "A" gives 65. Unlike the collected-data
            // handlers, it runs normally in syntax-check mode.
            bool bReturn = false;
            try
            {
                if( listParams.Count == 1 )
                {
                    string strText = "";
                    eng.Evaluate( listParams[0], ref strText );
                    if ( strText.Length > 0 )
                    {
                        // Only the first char is read, so the rest of the string is ignored, and a
                        // surrogate pair yields just its high surrogate.
                        oResult = (int)strText[0];
                    }
                    else
                    {
                        // -1 marks empty input, because no char code is negative.
                        oResult = -1;
                    }

                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode( strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters );
                }
            }
            catch( Exception objException )
            {
                eng.LogException( strExpression, objException );
            }
            return( bReturn );
        }

        // ********************************************************************************************************** //
        public bool FunctionChr( TalnoVik eng, string strExpression, List<string> listParams, ref object oResult )
        {
            // Takes one parameter, converts its value to an int with GlobalHelpers.SafeInt, and
            // returns the matching char. It returns an empty string when the number is zero or
            // negative.
            bool bReturn = false;
            try
            {
                if( listParams.Count == 1 )
                {
                    string strInt = "";
                    eng.Evaluate( listParams[0], ref strInt );
                    int iInt = NorsaTec.GlobalHelpers.SafeInt( strInt );
                    // A positive number is cast straight to char. For example, 65 gives 'A'.
                    if ( iInt > 0 )
                    {
                        oResult = (char)iInt;
                    }
                    else
                    {
                        // Zero and negative numbers give an empty string instead of a char, so the
                        // result's type depends on the input.
                        oResult = "";
                    }
                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode( strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters );
                }
            }
            catch( Exception objException )
            {
                eng.LogException( strExpression, objException );
            }
            return( bReturn );
        }
    }
}
