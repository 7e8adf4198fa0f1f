/*
 * Holds one script function as a record: the constructor sets its name, group and handler, and the
 * properties only read them back.
 */
using System;
using System.Collections.Generic;

namespace TalnoVik
{
    /// <summary>
    /// A named built-in script function in a group, with the method that runs it. The groups are
    /// those of DispatchFunctions' registration table, in its order.
    /// </summary>
    class FunctionBase
    {
        /// <summary>
        /// A handler receives the engine, the expression text and its parameter list, and hands its
        /// value back through oResult besides its bool return.
        /// </summary>
        public delegate bool FunctionDelegate(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult);

        /// <summary>
        /// The members have no explicit values, so they number from 0 in declaration order: String
        /// is 0 and GPS is 15.
        /// </summary>
        public enum FunctionGroup
        {
            String,
            Math,
            DateTime,
            Conversion,
            Logical,
            Response,
            Notification,
            Other,
            Element,
            Lookup,
            Omni,
            File,
            Print,
            Serial,
            Report,
            GPS
        }

        protected string _Name = "";
        public string Name
        {
            get
            {
                return _Name;
            }
        }

        protected FunctionGroup _Group;
        public FunctionGroup Group
        {
            get
            {
                return _Group;
            }
        }

        protected FunctionDelegate _Function;
        public FunctionDelegate Function
        {
            get
            {
                return _Function;
            }
        }

        /// <summary>
        /// Name keeps its given case; FunctionDictionary upper-cases it only for the key, and a
        /// null Name makes that Add throw.
        /// </summary>
        public FunctionBase(string Name, FunctionGroup Group, FunctionDelegate Function)
        {
            _Name = Name;
            _Group = Group;
            _Function = Function;
        }
    }
}
