/*
 * Holds one entry's data string alongside two display strings; its text form comes only from the
 * custom display string.
 */
using NorsaTec;

namespace EvneNex.Elements
{
    class ListItem
    {
        public string ItemData;
        public string DisplayField;
        public string CustomDisplayString;

        public ListItem()
        {
        }

        public ListItem(string sItemData, string sDisplayField, string sCustomDisplayString)
        {
            ItemData = sItemData;
            DisplayField = sDisplayField;
            CustomDisplayString = sCustomDisplayString;
        }

        /// <summary>
        /// Returns null if the parameterless constructor was used and CustomDisplayString was never
        /// set.
        /// </summary>
        public override string ToString()
        {
            return CustomDisplayString;
        }
    }
}
