/*
 * Holds the per-layout look of one list view field: six colours for normal, disabled and selected
 * text and background, plus a text alignment, on top of the base element layout. Properties get
 * defaults in InitializeMembers or are copied from another layout in the copy constructor. They
 * are registered in the save and load list, moved to a new owner in SetParent, and evaluated for a
 * run in RunLayoutScripts, and each of these methods calls the base class first.
 */
using System.Drawing;
using EvneNex;
using EvneNex.Archiver;
using EvneNex.Layout;
using EvneNex.Prompts;
using EvneNex.ValidationFiles;

namespace EvneNex.Elements
{
    /// <summary>
    /// Instances are created by the field layout list and by ITInputListviewField.Clone.
    /// </summary>
    public class ITInputListviewFieldLayout : ITElementLayout
    {
        #region Properties
        public ITPropertyType<Color> ForegroundColor;
        public ITPropertyType<Color> DisabledForegroundColor;
        public ITPropertyType<Color> SelectedForegroundColor;
        public ITPropertyType<Color> BackgroundColor;
        public ITPropertyType<Color> DisabledBackgroundColor;
        public ITPropertyType<Color> SelectedBackgroundColor;
        public ITPropertyType<ITElement.ElementAlignment> TextAlignment;
        #endregion

        #region Constructor
        public ITInputListviewFieldLayout()
            : base()
        {
        }

        /// <summary>
        /// strLayoutName is the name of the layout that these settings apply to.
        /// </summary>
        public ITInputListviewFieldLayout(object NewParent, string strLayoutName)
            : base(NewParent, strLayoutName)
        {
        }

        /// <summary>
        /// The base constructor copies its own properties, then each property here is built from
        /// the matching property of old, under the new parent. If old is not an
        /// ITInputListviewFieldLayout, the cast gives null and none of these seven properties is
        /// copied.
        /// </summary>
        public ITInputListviewFieldLayout(ITElementLayout old, object NewParent)
            : base(old, NewParent)
        {
            ITInputListviewFieldLayout oldElement = old as ITInputListviewFieldLayout;

            if (oldElement != null)
            {
                ForegroundColor = new ITPropertyType<Color>(oldElement.ForegroundColor, _Parent);
                DisabledForegroundColor = new ITPropertyType<Color>(oldElement.DisabledForegroundColor, _Parent);
                SelectedForegroundColor = new ITPropertyType<Color>(oldElement.SelectedForegroundColor, _Parent);
                BackgroundColor = new ITPropertyType<Color>(oldElement.BackgroundColor, _Parent);
                DisabledBackgroundColor = new ITPropertyType<Color>(oldElement.DisabledBackgroundColor, _Parent);
                SelectedBackgroundColor = new ITPropertyType<Color>(oldElement.SelectedBackgroundColor, _Parent);
                TextAlignment = new ITPropertyType<ITElement.ElementAlignment>(oldElement.TextAlignment, _Parent);              

                // Registration runs only after the copies exist, so the save list holds the new
                // property objects and not the ones belonging to old.
                AddPropertiesToSaveList();
            }
        }

        /// <summary>
        /// Lets a list copy its items through the base type while keeping this concrete type.
        /// </summary>
        public override ITElementLayout CreateNewCopy(ITElementLayout old, object NewParent)
        {
            return new ITInputListviewFieldLayout(old, NewParent);
        }
        #endregion

        #region Initialize Members
        /// <summary>
        /// Base members are set up first, then these defaults: black text, dark gray text when
        /// disabled, black text when selected, transparent backgrounds and upper-left alignment.
        /// </summary>
        protected override void InitializeMembers()
        {
            base.InitializeMembers();

            ForegroundColor = new ITPropertyType<Color>("ForegroundColor", Color.Black, _Parent);
            DisabledForegroundColor = new ITPropertyType<Color>("DisabledForegroundColor", Color.DarkGray, _Parent);
            SelectedForegroundColor = new ITPropertyType<Color>("SelectedForegroundColor", Color.Black, _Parent);
            BackgroundColor = new ITPropertyType<Color>("BackgroundColor", Color.Transparent, _Parent);
            DisabledBackgroundColor = new ITPropertyType<Color>("DisabledBackgroundColor", Color.Transparent, _Parent);
            SelectedBackgroundColor = new ITPropertyType<Color>("SelectedBackgroundColor", Color.Transparent, _Parent);
            TextAlignment = new ITPropertyType<ITElement.ElementAlignment>("TextAlignment", ITElement.ElementAlignment.UpperLeft, _Parent);

        }

        /// <summary>
        /// Properties in this list are the ones saved and loaded for the layout. Base entries come
        /// first, followed by these seven.
        /// </summary>
        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();

            listSaveLoadProperties.Add(ForegroundColor);
            listSaveLoadProperties.Add(DisabledForegroundColor);
            listSaveLoadProperties.Add(SelectedForegroundColor);
            listSaveLoadProperties.Add(BackgroundColor);
            listSaveLoadProperties.Add(DisabledBackgroundColor);
            listSaveLoadProperties.Add(SelectedBackgroundColor);
            listSaveLoadProperties.Add(TextAlignment);

        }

        /// <summary>
        /// The null checks skip any property that has not been created yet.
        /// </summary>
        public override void SetParent(object NewParent)
        {
            base.SetParent(NewParent);

            if (ForegroundColor != null)
            {
                ForegroundColor.Parent = NewParent;
            }
            if (DisabledForegroundColor != null)
            {
                DisabledForegroundColor.Parent = NewParent;
            }
            if (SelectedForegroundColor != null)
            {
                SelectedForegroundColor.Parent = NewParent;
            }
            if (BackgroundColor != null)
            {
                BackgroundColor.Parent = NewParent;
            }
            if (DisabledBackgroundColor != null)
            {
                DisabledBackgroundColor.Parent = NewParent;
            }
            if (SelectedBackgroundColor != null)
            {
                SelectedBackgroundColor.Parent = NewParent;
            }
            if (TextAlignment != null)
            {
                TextAlignment.Parent = NewParent;
            }
        }
        #endregion

        /// <summary>
        /// The base layout scripts run first. Then each colour and the alignment are evaluated for
        /// the current program, prompt and validation file reader.
        /// </summary>
        internal override void RunLayoutScripts(ITProgramCore Program, ITPrompt Prompt, ITValidationFileReader ValFileRdr)
        {
            base.RunLayoutScripts(Program, Prompt, ValFileRdr);
            ForegroundColor.EvaluateProperty(Program, Prompt, ValFileRdr);
            DisabledForegroundColor.EvaluateProperty(Program, Prompt, ValFileRdr);
            SelectedForegroundColor.EvaluateProperty(Program, Prompt, ValFileRdr);
            BackgroundColor.EvaluateProperty(Program, Prompt, ValFileRdr);
            DisabledBackgroundColor.EvaluateProperty(Program, Prompt, ValFileRdr);
            SelectedBackgroundColor.EvaluateProperty(Program, Prompt, ValFileRdr);

            TextAlignment.EvaluateProperty(Program, Prompt, ValFileRdr);
        }

    }
}
