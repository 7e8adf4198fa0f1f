using System;

using EvneNex.Archiver;
using NorsaTec;
using EvneNex.Prompts;
using EvneNex.ValidationFiles;

namespace EvneNex.Layout
{
    /// <summary>
    /// Base for named layouts whose properties are loaded by name through listSaveLoadProperties;
    /// derived classes extend InitializeMembers and AddPropertiesToSaveList.
    /// </summary>
    [Serializable]
    public class ITLayoutBase
    {
        protected object _Parent = null;


		// layout name - used by layout lists to find specific layouts
		public ITPropertyType<string> LayoutName = new ITPropertyType<string>("LayoutName", "", null);

		// property list aggregator
		public ITPropertySaveLoadList listSaveLoadProperties = new ITPropertySaveLoadList();

		public ITLayoutBase()
		{
			// initialize the members
			this.InitializeMembers();

			// add all the existing properties to the property list for auto-management
			this.AddPropertiesToSaveList();
		}

		/// <summary>
		/// Runs the default constructor first, then replaces LayoutName with a copy, so the save
		/// list is rebuilt to point at the new LayoutName object.
		/// </summary>
		public ITLayoutBase(ITLayoutBase old)
			: this()
		{
			// make a deep copy
			this.LayoutName = new ITPropertyType<string>(old.LayoutName, null);
			this.AddPropertiesToSaveList();
		}

        public virtual void SetParent(object Parent)
        {
            _Parent = Parent;
        }

        protected virtual void InitializeMembers()
        {
            // overridden by derived classes
        }

        protected virtual void AddPropertiesToSaveList()
        {
            // overridden by derived classes
            this.listSaveLoadProperties.Clear();

            this.listSaveLoadProperties.Add(this.LayoutName);
        }

        internal virtual void RunLayoutScripts(ITProgramCore Program, ITPrompt Prompt)
        {
            // overridden by derived classes
        }

        internal virtual void RunLayoutScripts(ITProgramCore Program, ITPrompt Prompt, ITValidationFileReader ValFileRdr)
        {
            // overridden by derived classes
        }

        /// <summary>
        /// Reads child elements until GetNextElement returns an empty name. Known property names
        /// load directly; any other element goes to LoadSpecialObject and is skipped if unhandled.
        /// Returns false if any exception was logged.
        /// </summary>
        internal virtual bool Load(ArchiverLoad load)
        {
            bool bLoaded = false;

            string strElementName = "";
            try
            {
				// load the properties from the load archiver
                do
                {
                    strElementName = load.GetNextElement(true);
                    if (strElementName.Length > 0)
                    {
                        ITProperty p = listSaveLoadProperties.GetPropertyByName(strElementName);
                        if (p != null)
                        {
                            // if this is one of our generic properties, load it from archiver
                            p.LoadProperty(load);
                        }
                        else
                        {
							// not one of the generic properties, so special load
                            ArchiverLoad newLoad = load.CreateFromElement();

                            if (newLoad != null)
                            {
                                // An unhandled element must be skipped so the reader moves past
                                // its content before the next GetNextElement.
                                if (!LoadSpecialObject(newLoad, strElementName))
                                {
                                    newLoad.Skip();
                                }
                                newLoad.CloseArchive();
                            }
                        }
                    }
                } while (strElementName != "");

                bLoaded = true;
            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }
            return bLoaded;

        }
        
        /// <summary>
        /// Returns true only if the element was consumed; the base handles none.
        /// </summary>
        internal virtual bool LoadSpecialObject(ArchiverLoad load, string strNode)
        {
            return false;
        }

    
    }


}
