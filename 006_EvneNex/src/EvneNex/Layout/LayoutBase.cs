/*
 * Provides the shared base for layouts and their lists. A layout keeps its properties in a
 * save/load list, which subclasses extend through two virtual hooks that the base constructor
 * calls. Each property is saved under a dotted key built from the parent prompt or element and the
 * layout's name. The generic list creates layouts of its type parameter by reflection when loading
 * or copying. It writes them as one object per layout inside a list object, and it finds, deletes
 * and reorders layouts by case-insensitive name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvneNex.Archiver;
using EvneNex.Prompts;
using EvneNex.Elements;
using EvneNex;
using NorsaTec;

// Ignore Spelling: old

namespace EvneNex.Layout
{
    /// <summary>
    /// This is a base class for layouts.  It contains the common elements between
    /// the Element layout and the Prompt layout.  Besides the "standard" layout properties
    /// (like BackColor), it also contains properties that the user can define here, then use
    /// in scripts to change on the fly (like DisabledBackColor).
    /// </summary>
    public class ITLayoutBase
    {
        /// <summary>
        /// Set through SetParent; Save uses it to choose the key path.
        /// </summary>
        protected Object _Parent;                                   // Whatever object created us.
        public ITPropertyType<string> LayoutName = new ITPropertyType<string>("LayoutName", "", null);
        /// <summary>
        /// Every property listed here is saved, loaded by name and reset for the simulator.
        /// Subclasses add their own properties in AddPropertiesToSaveList.
        /// </summary>
        public ITPropertySaveLoadList listSaveLoadProperties = new ITPropertySaveLoadList();

        public ITLayoutBase()
        {
            // Both hooks are virtual and run before any subclass constructor body, so an override
            // cannot rely on anything that body sets. _Parent is still null at this point.
            InitializeMembers();
            AddPropertiesToSaveList();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="old"></param>
        public ITLayoutBase(ITLayoutBase old)
            : this()
        {
            LayoutName = new ITPropertyType<string>(old.LayoutName, null);
            // The list still holds the LayoutName object created by this(), so it is rebuilt to
            // hold the copied one. Without this, Save and Load would work on the discarded
            // property.
            AddPropertiesToSaveList();
        }

        public virtual void SetParent(Object Parent)
        {
            _Parent = Parent;
        }

        protected virtual void InitializeMembers()
        {
        }

        protected virtual void AddPropertiesToSaveList()
        {
            // Clearing first lets repeated calls, such as the one in the copy constructor, rebuild
            // the list without duplicates.
            listSaveLoadProperties.Clear();
            listSaveLoadProperties.Add(LayoutName);
        }

        internal virtual void RunLayoutScripts(ITProgramCore Program, ITPrompt Prompt)
        {
        }

        protected void SearchScriptsForText(ITProperty Property, List<ITProgramCore.FindProperty> listMatches, string strSearchTextUppercase)
        {
            int[] iaScriptLocations;
            // Adds one match for each location in the script, each tagged with this layout's name.
            // Nothing is added when the text is absent.
            if (Property.DoesScriptContainText(strSearchTextUppercase, out iaScriptLocations))
            {
                foreach (int iLocation in iaScriptLocations)
                {
                    listMatches.Add(new ITProgramCore.FindProperty(LayoutName.DesignValue, Property, iLocation));
                }
            }
        }

        public virtual void ResetPropertiesForSimulator()
        {
            // Only properties in the save list are reset.
            foreach (ITProperty prop in listSaveLoadProperties)
            {
                prop.SetRunningValueToDesignValue();
            }
        }

        internal virtual void RunLayoutScripts(ITProgramCore Program, ITPrompt Prompt, EvneNex.ValidationFiles.ITValidationFileReader ValFileRdr)
        {
        }

        internal virtual bool Load(ArchiverLoad load)
        {
            bool bSuccess = false;
            string strNextElement = "";
            try
            {
                do
                {
                    strNextElement = load.GetNextElement(true);
                    if (strNextElement.Length > 0)
                    {
                        // Known property names load directly. Any other element is opened as a
                        // nested archive and offered to LoadSpecialObject; the base version
                        // declines, so the element is skipped. An element that yields no nested
                        // archive is ignored. The result is false only when an exception is caught
                        // and logged.
                        ITProperty propLoadProperty = listSaveLoadProperties.GetPropertyByName(strNextElement);
                        if (propLoadProperty != null)
                        {
                            propLoadProperty.LoadProperty(load);
                        }
                        else
                        {
                            // Maybe it's an array
                            ArchiverLoad Array = load.CreateFromElement();
                            if (Array != null)
                            {
                                if (!LoadSpecialObject(Array,strNextElement))
                                {
                                    // Invalid property or object - skip it.
                                    Array.Skip();
                                }
                                Array.CloseArchive();
                            }
                        }
                    }
                } while (strNextElement != "");
                bSuccess = true;
            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }
            return bSuccess;
        }

        internal virtual bool LoadSpecialObject(ArchiverLoad load, string strNode)
        {
            // Subclasses override this to read nested objects. Returning true means the object was
            // read; false makes Load skip it.
            return (false);
        }

        internal virtual void Save(ArchiverSave save)
        {
            // Saves with no sub-layout segment in the key.
            Save(save, "");
        }

        internal virtual void Save(ArchiverSave save, string sSubLayout)
        {
            foreach (ITProperty prop in listSaveLoadProperties)
            {
                // An element parent is tested first. With prompt "Main", element "Btn1" and layout
                // "L1", BackgroundColor saves as
                // "Prompts.Main.Elements.Btn1.Layouts.L1.BackgroundColor", and a sub-layout
                // "Pressed" adds ".Pressed" before ".Layouts". A prompt parent gives
                // "Prompts.Main.Layouts.L1.BackgroundColor". With neither parent, the property's
                // plain save form is used. A whitespace-only sSubLayout counts as none.
                ITPrompt Prompt = _Parent as ITPrompt;
                ITElement Element = _Parent as ITElement;

                if (Element != null)
                {
                    if (!string.IsNullOrWhiteSpace(sSubLayout))
                    {
                        prop.SaveProperty(save, "Prompts." + Element.Parent.PromptName.DesignValue + ".Elements." +
                            Element.ElementName.DesignValue + "." + sSubLayout + ".Layouts." + LayoutName.DesignValue + "." + prop.PropertyName);
                    }
                    else
                    {
                        prop.SaveProperty(save, "Prompts." + Element.Parent.PromptName.DesignValue + ".Elements." +
                            Element.ElementName.DesignValue + ".Layouts." + LayoutName.DesignValue + "." + prop.PropertyName);
                    }
                    continue;
                }

                if (Prompt != null)
                {
                    prop.SaveProperty(save, "Prompts." + Prompt.PromptName.DesignValue + ".Layouts." + LayoutName.DesignValue + "." + prop.PropertyName);
                    continue;
                }
                prop.SaveProperty(save);
            }
        }
    }

    /// <summary>
    /// This is a base list class for layouts.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ITLayoutListBase<T> : List<ITLayoutBase>
    {
        /// <summary>
        /// Archive names for the list object and for each layout object. The base constructor
        /// leaves them null, so a subclass must set them before Save.
        /// </summary>
        public string sLayoutListNode;
        public string sLayoutNode;
        public ITLayoutListBase()
        {
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="old"></param>
        public ITLayoutListBase(ITLayoutListBase<T> old)
            : base(old.Count)
        {
            foreach (ITLayoutBase layout in old)
            {
                Type[] Types = { layout.GetType() };
                // Looks up a public constructor of T that takes one argument of the layout's
                // runtime type, then calls it with the layout. If no such constructor exists,
                // GetConstructor returns null and the call throws.
                ITLayoutBase newLayout = (ITLayoutBase)typeof(T).GetConstructor(Types).Invoke(new object[] { layout });
                Add(newLayout);
            }
        }

        internal virtual void Save(ArchiverSave save)
        {
            Save(save, "");
        }

        internal virtual void Save(ArchiverSave save, string sSubLayout)
        {
            // Load reads this back: one sLayoutNode object per layout inside sLayoutListNode.
            save.StartObject(sLayoutListNode);
            foreach (ITLayoutBase layout in this)
            {
                // Each layout is wrapped in its own sLayoutNode object.
                save.StartObject(sLayoutNode);
                layout.Save(save, sSubLayout);
                save.EndObject();
            }
            save.EndObject();
        }

        internal virtual bool Load(ArchiverLoad load, Object Parent)
        {
            bool bSuccess = false;
            string strNextElement = "";
            try
            {
                // The list is cleared first. Every child element, whatever its name, becomes a new
                // T built by its parameterless constructor; it gets the parent before loading,
                // then reads its own nested archive. T must have a public parameterless
                // constructor.
                Clear();
                do
                {
                    strNextElement = load.GetNextElement(true);
                    if (strNextElement.Length>0)
                    {
                        ArchiverLoad NewLoad = load.CreateFromElement();
                        ITLayoutBase layout = (ITLayoutBase)Activator.CreateInstance(typeof(T));    // Eek!
                        layout.SetParent(Parent);
                        layout.Load(NewLoad);
                        Add(layout);
                        NewLoad.CloseArchive();
                    }
                } while (strNextElement != "");
                bSuccess = true;
            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }
            return bSuccess;
        }

        public ITLayoutBase GetLayoutByName(string strLayoutName)
        {
            ITLayoutBase layoutResult = null;
            try
            {
                foreach (ITLayoutBase ELayout in this)
                {
                    // The comparison ignores case and the first match wins; returns null when no
                    // layout matches.
                    if (string.Compare(ELayout.LayoutName.DesignValue, strLayoutName, true) == 0)
                    {
                        layoutResult = ELayout;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }
            return layoutResult;
        }

        public void DeleteLayout(string strLayoutName)
        {
            try
            {
                foreach (ITLayoutBase ELayout in this)
                {
                    if (string.Compare(ELayout.LayoutName.DesignValue, strLayoutName, true) == 0)
                    {
                        // Stops after the first removal, because continuing the foreach after
                        // Remove would throw on the changed list.
                        Remove(ELayout);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }
        }

        public void ReorderLayouts(List<string> listNames)
        {
            List<ITLayoutBase> listTempLayouts = new List<ITLayoutBase>(this.Count);
            // Rebuilds the list in the order of listNames. A name with no matching layout adds
            // null, a repeated name adds the same layout twice, and layouts not named are dropped.
            foreach (string strName in listNames)
            {
                ITLayoutBase NewLayout = GetLayoutByName(strName);
                listTempLayouts.Add(NewLayout);
            }
            Clear();
            foreach (ITLayoutBase NewLayout in listTempLayouts)
            {
                Add(NewLayout);
            }
        }
    }
}
