using System;
using System.Collections.Generic;

using EvneNex.Archiver;
using NorsaTec;

namespace EvneNex.Layout
{
    /// <summary>
    /// List of layouts instantiated as T. T must have a public parameterless constructor for Load
    /// and a constructor taking the element's runtime type for the copy constructor.
    /// </summary>
    public class ITLayoutListBase<T> : System.Collections.Generic.List<ITLayoutBase>
    {
		// layout list name/node
		public string sLayoutListNode;

		// layout name/node
		public string sLayoutNode;

		public ITLayoutListBase() : base() { }

        public ITLayoutListBase(ITLayoutListBase<T> old)
            : base()
        {
			// make a deep copy
            foreach (ITLayoutBase el in old)
            {
                // get the copy constructor info directly from the type info
                System.Type[] types = new Type[] { el.GetType()};
				System.Reflection.ConstructorInfo ci = typeof(T).GetConstructor(types);
                // ci is null if T has no constructor accepting the exact runtime type of el, and
                // Invoke then throws.
                ITLayoutBase NewLayout = (ITLayoutBase)ci.Invoke(new object[] { el });
                this.Add(NewLayout);
            }
        }
     

      
		internal virtual void Save(ArchiverSave save)
        {
            Save(save, "");
        }

		// declare a save function which passes the sublayout name
		internal virtual void Save(ArchiverSave save, string sSubLayout)
        {
        }

        /// <summary>
        /// Replaces the contents with one new T per child element, each given Parent before
        /// loading. On an exception the layouts loaded so far stay in the list and false is
        /// returned.
        /// </summary>
        internal virtual bool Load(ArchiverLoad load, object Parent)
        {
            // load the list, assigning the parent to each layout created
            bool bLoaded = false;

            string strElementName = "";
            try
            {

                // because we need to create individual layouts from scratch before passing 
                // to their routines, we implement the load here and don't pass the layout load
                // up the virtual chain

                // clear first
                this.Clear();

                do
                {
                    strElementName = load.GetNextElement(true);
                    if (strElementName.Length > 0)
                    {
                        ArchiverLoad newLoad = load.CreateFromElement();

                        ITLayoutBase newLayout = (ITLayoutBase)Activator.CreateInstance(typeof(T));
                        newLayout.SetParent(Parent);
                        newLayout.Load(newLoad);

                        this.Add(newLayout);
                        newLoad.CloseArchive();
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
		/// Matches on the design-time name ignoring case; returns null if nothing matches, and the
		/// first match if names repeat.
		/// </summary>
		public ITLayoutBase GetLayoutByName(string strLayoutName)
		{
			ITLayoutBase layFound = null;

			try
			{
				// enumerate the layouts
				foreach (ITLayoutBase lay in this)
				{
					if (string.Compare(lay.LayoutName.DesignValue, strLayoutName, true) == 0)
					{
						layFound = lay;
						break;
					}
				}

			}
			catch (Exception e)
			{
				ErrorLogging.LogException(e);
			}

			return layFound;
		}

		/// <summary>
		/// Breaking right after Remove is required, because continuing the foreach after changing
		/// the list would throw.
		/// </summary>
		public void DeleteLayout(string strLayoutName)
		{
			try
			{
				foreach (ITLayoutBase lay in this)
				{
					if (string.Compare(lay.LayoutName.DesignValue, strLayoutName, true) == 0)
					{
						// remove the layout at this index
						this.Remove(lay);
						break;
					}
				}
			}
			catch (Exception e)
			{
				ErrorLogging.LogException(e);
			}
		}

		/// <summary>
		/// A name with no matching layout adds a null entry, and layouts not named are dropped from
		/// the list.
		/// </summary>
		public void ReorderLayouts(List<string> listNames)
		{
            List<ITLayoutBase> listTemp = new List<ITLayoutBase>();

            // first, find/store layouts in the new order
            foreach (string strName in listNames)
            {
                ITLayoutBase lay = this.GetLayoutByName(strName);
                listTemp.Add(lay);
            }

			// then, delete all the existing entries
			this.Clear();

			// finally, repopulate the list in the correct order
			foreach (ITLayoutBase lay in listTemp)
			{
				this.Add(lay);
			}
		}
		

    }
}
