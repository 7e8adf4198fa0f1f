/*
 * A hidden input element that cannot be resized and never takes focus, and only holds a value for
 * saving. Scripts set and read that value through "text" or "value". ElementClear empties it, and
 * SaveCurrentValue writes it under the element's name. Its MaxLength property, default 15, is kept
 * with the layout and evaluated on activation.
 */
using System.Windows.Forms;

using NorsaTec;
using PelmeRia;
using EvneNex.Archiver;
using EvneNex.Prompts;

namespace EvneNex.Elements
{
    public class ITInputSaveonly : ITInput
    {
        public ITPropertyType<int> MaxLen;

        internal ITInputSaveonly(ElementTypes eType, ITPrompt prParent) : base(eType, prParent)
        {
            // Resizing and designer visibility are turned off, and TabStop's design value is set
            // to false.
            Resizable = false;
            VisibleInDesigner = false;

            AddPropertiesToSaveList();
            CreatePropertyDispatch();

            _bCanAcceptFocus = false;
            TabStop.DesignValue = false;
        }

        protected override void InitializeMembers()
        {
            base.InitializeMembers();

            MaxLen = new ITPropertyType<int>("MaxLength", 15, this);
        }

        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();

            listSaveLoadProperties.Add(MaxLen);
        }

        /// <summary>
        /// Returns the design-time MaxLength (15 unless changed in the designer), not any value
        /// Activate evaluates from the program.
        /// </summary>
        internal override int SaveLength()
        {
            return MaxLen.DesignValue;
        }

        internal override void Activate()
        {
            base.Activate();

            MaxLen.EvaluateProperty(_Parent.Program, _Parent);

            _bHasActivated = true;
        }

        internal override void ElementClear()
        {
            ElementValue.RunningValue = "";
        }

        /// <summary>
        /// Empty override, so focus acceptance stays as the constructor left it with
        /// _bCanAcceptFocus false.
        /// </summary>
        protected override void SetAcceptFocus()
        {
        }

        internal override void SaveCurrentValue(ArchiverSave save)
        {
            // Only the element name and the running value are passed; the three remaining
            // arguments are fixed as two empty strings and null.
            save.WriteValue(ElementName.DesignValue, ElementValue.RunningValue, "", "", null);
        }

        protected override void CreatePropertyDispatch()
        {
            base.CreatePropertyDispatch();

            _dicSetProperty.Add("text", SetValueProperty);
            _dicGetProperty.Add("text", GetValueProperty);
            _dicSetProperty.Add("value", SetValueProperty);
            _dicGetProperty.Add("value", GetValueProperty);

            _listProperties.Add("Text");
        }
    }
}
