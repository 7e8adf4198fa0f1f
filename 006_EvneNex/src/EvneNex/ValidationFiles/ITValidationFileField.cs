/*
 * Describes a named field of a validation file, with integer start and length values and a Text or
 * Binary type, and a list of such fields. Both the field and the list can be deep-copied and read
 * from an archive, but neither writes itself back here. The list reads one field per child element
 * through a loader scoped to that element. Each field fills its properties by matching element
 * names against their PropertyName.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using NorsaTec;
using EvneNex.Archiver;

namespace EvneNex.ValidationFiles
{
    public class ITValidationFileField
    {
        internal static string sValidationFileFieldNode = "ValidationFileField";

        public enum ValidationFieldType
        {
            Text,
            Binary,
        }

        public ITPropertyType<string> FieldName = new ITPropertyType<string>("FieldName", "");
        public ITPropertyType<int> FieldStart = new ITPropertyType<int>("FieldStart", 0);
        public ITPropertyType<int> FieldLength = new ITPropertyType<int>("FieldLength", 0);
        /// <summary>
        /// The four properties start as empty, 0, 0 and Text, and a field keeps those values for
        /// any property its archive node leaves out.
        /// </summary>
        public ITPropertyType<ValidationFieldType> FieldType = new ITPropertyType<ValidationFieldType>("FieldType", ValidationFieldType.Text);
        
        #region Constructors

        public ITValidationFileField()
        {
            
        }

        // copy conscructor
        public ITValidationFileField(ITValidationFileField old)
        {
            // Each property is rebuilt from the source, so the copy holds its own property
            // objects.
            FieldName = new ITPropertyType<string>(old.FieldName);
            FieldStart = new ITPropertyType<int>(old.FieldStart);
            FieldLength = new ITPropertyType<int>(old.FieldLength);
            FieldType = new ITPropertyType<ValidationFieldType>(old.FieldType);
        }

        #endregion

        #region Archive Functions

        internal bool Load(ArchiverLoad load)
        {
            bool bRV = false;
            string strElement = "";
            try
            {
                do
                {
                    // Reading stops at the first empty element name; elements whose names match
                    // none of the four properties are passed over.
                    strElement = load.GetNextElement(true);
                    if (strElement.Length > 0)
                    {
                        if (strElement == FieldName.PropertyName)
                        {
                            FieldName.LoadProperty(load);
                        }
                        else if (strElement == FieldStart.PropertyName)
                        {
                            FieldStart.LoadProperty(load);
                        }
                        else if (strElement == FieldLength.PropertyName)
                        {
                            FieldLength.LoadProperty(load);
                        }
                        else if (strElement == FieldType.PropertyName)
                        {
                            FieldType.LoadProperty(load);
                        }
                    }
                }
                while (strElement != "");

                // True means the loop ended without an exception; a failure is logged and returns
                // false, keeping whatever properties were already read.
                bRV = true;
            }
            catch (Exception E)
            {
                ErrorLogging.LogException(E);
            }
            return bRV;
        }


        #endregion

    }


    public class ITValidationFileFieldList : List<ITValidationFileField>
    {
        internal const string sValidationFileFieldListNode = "ValidationFileFieldList";

        public ITValidationFileFieldList()
        {

        }

        // copy constructor
        public ITValidationFileFieldList(ITValidationFileFieldList old)
            : this()
        {
            // Fields are copied one by one through the field copy constructor, keeping the
            // original order.
            foreach (ITValidationFileField OldField in old)
            {
                ITValidationFileField NewField = new ITValidationFileField(OldField);
                this.Add(NewField);
            }
        }

        #region Archive Functions

        internal bool Load(ArchiverLoad load)
        {
            bool bRV = false;
            string strElement = "";
            try
            {
                do
                {
                    strElement = load.GetNextElement(true);
                    if (strElement.Length > 0)
                    {
                        // Each child element gets its own loader; the field is added even if its
                        // Load returns false, and the loader is closed afterwards.
                        ArchiverLoad NodeLoad = load.CreateFromElement();

                        ITValidationFileField newField = new ITValidationFileField();
                        newField.Load(NodeLoad);
                        Add(newField);

                        NodeLoad.CloseArchive();
                    }
                }
                while (strElement != "");

                bRV = true;
            }
            catch (Exception E)
            {
                ErrorLogging.LogException(E);
            }
            return bRV;
        }


        #endregion

    }
}
