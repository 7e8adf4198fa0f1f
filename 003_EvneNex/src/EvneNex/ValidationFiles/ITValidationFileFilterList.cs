/*
 * Holds the filters of a validation file, with a copy constructor that builds a new filter from
 * each old one, archive loading, and a pass that evaluates every filter's properties against a
 * program and prompt.
 */
using System;
using System.Collections.Generic;
using EvneNex.Prompts;

namespace EvneNex.ValidationFiles
{
    public class ITValidationFileFilterList:List<ITValidationFileFilter>
    {
        internal const string sValidationFileFilterListNode = "ValidationFileFilterList";

        public ITValidationFileFilterList()
        { }

        public ITValidationFileFilterList(ITValidationFileFilterList old)
            :this()
        {
            foreach (ITValidationFileFilter filter in old)
            {
                ITValidationFileFilter NewFilter = new ITValidationFileFilter(filter);
                Add(NewFilter);
            }
        }

        /// <summary>
        /// Each non-empty element name starts one filter, which loads from a child archive built
        /// from that element, is added whatever its Load returns, and has its archive closed; an
        /// empty name ends the list, and an exception is logged and gives false.
        /// </summary>
        internal bool Load(Archiver.ArchiverLoad load)
        {
            bool bReturn = false;
            string sElement = "";

            try
            {
                // end of string == end of list
                do
                {
                    sElement = load.GetNextElement(true);
                    if (sElement.Length > 0)
                    {
                        EvneNex.Archiver.ArchiverLoad NewFilterLoad = load.CreateFromElement();
                        ITValidationFileFilter NewFilter = new ITValidationFileFilter();
                        NewFilter.Load(NewFilterLoad);
                        Add(NewFilter);
                        NewFilterLoad.CloseArchive();
                    }
                } while (sElement != "");

                bReturn = true;
            }
            catch (Exception ex)
            { NorsaTec.ErrorLogging.LogException(ex); }


            return bReturn;
        }

        internal void EvaluateProperties(ITProgramCore Program, ITPrompt Prompt)
        {
            foreach (ITValidationFileFilter filter in this)
            {
                filter.EvaluateProperties(Program, Prompt);
            }
        }

    }
}
