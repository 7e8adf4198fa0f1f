/*
 * Defines how a gridview field's text is drawn in three states: normal, disabled and selected,
 * each with a foreground and a background color, plus a text alignment. InitializeMembers sets
 * defaults, and the copy constructor builds each property from a source field layout before
 * registering them for save and load. SetParent moves the seven properties to a new owner.
 * RunLayoutScripts evaluates the base layout first, then these properties, using a validation file
 * reader.
 */
using static EvneNex.ITProgramCore;
using EvneNex.Archiver;
using EvneNex.Layout;
using EvneNex.Prompts;
using EvneNex.ValidationFiles;
using System.Drawing;

namespace EvneNex.Elements
{
    public class ITInputGridviewFieldLayout : ITElementLayout
    {
        public ITPropertyType<Color> ForegroundColor;
        public ITPropertyType<Color> DisabledForegroundColor;
        public ITPropertyType<Color> SelectedForegroundColor;
        public ITPropertyType<Color> BackgroundColor;
        public ITPropertyType<Color> DisabledBackgroundColor;
        public ITPropertyType<Color> SelectedBackgroundColor;
        /// <summary>
        /// Defaults to UpperLeft.
        /// </summary>
        public ITPropertyType<ITElement.ElementAlignment> TextAlignment;

        #region Layout Methods

        /// <summary>
        /// Constructor--Create a new field layout
        /// </summary>
        public ITInputGridviewFieldLayout()
            : base()
        {
        }

        /// <summary>
        /// Create a new InputGridview Field layout
        /// </summary>
        /// <param name="NewParent">Parent of this layout</param>
        /// <param name="strLayoutName"></param>
        public ITInputGridviewFieldLayout(object NewParent, string strLayoutName)
            : base(NewParent, strLayoutName)
        {
        }

        /// <summary>
        /// Create a new Grid View Field layout from an existing Field layout
        /// </summary>
        /// <param name="old">Field layout that we want to copy</param>
        /// <param name="NewParent">Parent for the new layout</param>
        public ITInputGridviewFieldLayout(ITElementLayout old, object NewParent)
            : base(old, NewParent)
        {
            // The properties are copied only when the source is also a field layout. For any other
            // type they are left unassigned by this body.
            var oldButton = old as ITInputGridviewFieldLayout;
            if (oldButton != null)
            {
                // The base constructor has already run, so _Parent is the owner that the copied
                // properties receive.
                ForegroundColor = new ITPropertyType<Color>(oldButton.ForegroundColor, _Parent);
                DisabledForegroundColor = new ITPropertyType<Color>(oldButton.DisabledForegroundColor, _Parent);
                SelectedForegroundColor = new ITPropertyType<Color>(oldButton.SelectedForegroundColor, _Parent);
                BackgroundColor = new ITPropertyType<Color>(oldButton.BackgroundColor, _Parent);
                DisabledBackgroundColor = new ITPropertyType<Color>(oldButton.DisabledBackgroundColor, _Parent);
                SelectedBackgroundColor = new ITPropertyType<Color>(oldButton.SelectedBackgroundColor, _Parent);
                TextAlignment = new ITPropertyType<ITElement.ElementAlignment>(oldButton.TextAlignment, _Parent);

                // Registered after all seven assignments so the save list holds the new property
                // objects.
                AddPropertiesToSaveList();
            }
        }

        /// <summary>
        /// Lets list code such as CopyElements copy a field layout through the base type.
        /// </summary>
        public override ITElementLayout CreateNewCopy(ITElementLayout old, object NewParent)
        {
            return new ITInputGridviewFieldLayout(old, NewParent);
        }


        protected override void InitializeMembers()
        {
            base.InitializeMembers();

            // Foreground defaults are Black normally, DarkGray when disabled and Black when
            // selected.
            ForegroundColor = new ITPropertyType<Color>("ForegroundColor", Color.Black, _Parent);
            DisabledForegroundColor = new ITPropertyType<Color>("DisabledForegroundColor", Color.DarkGray, _Parent);
            SelectedForegroundColor = new ITPropertyType<Color>("SelectedForegroundColor", Color.Black, _Parent);
            // All three background colors default to Transparent.
            BackgroundColor = new ITPropertyType<Color>("BackgroundColor",Color.Transparent, _Parent);
            DisabledBackgroundColor = new ITPropertyType<Color>("DisabledBackgroundColor", Color.Transparent, _Parent);
            SelectedBackgroundColor = new ITPropertyType<Color>("SelectedBackgroundColor", Color.Transparent, _Parent);
            TextAlignment = new ITPropertyType<ITElement.ElementAlignment>("TextAlignment", ITElement.ElementAlignment.UpperLeft, _Parent);
        }

        protected override void AddPropertiesToSaveList()
        {
            // The base entries stay first, followed by the seven field properties in declaration
            // order.
            base.AddPropertiesToSaveList();

            listSaveLoadProperties.Add(ForegroundColor);
            listSaveLoadProperties.Add(DisabledForegroundColor);
            listSaveLoadProperties.Add(SelectedForegroundColor);
            listSaveLoadProperties.Add(BackgroundColor);
            listSaveLoadProperties.Add(DisabledBackgroundColor);
            listSaveLoadProperties.Add(SelectedBackgroundColor);
            listSaveLoadProperties.Add(TextAlignment);
        }

        public override void SetParent(object NewParent)
        {
            base.SetParent(NewParent);
            // Null checks let this run while properties are still unassigned, for example after
            // copying from a layout of another type.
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

        internal override void RunLayoutScripts(ITProgramCore Program, ITPrompt Prompt, ITValidationFileReader ValFileRdr)
        {
            // The base layout's scripts are evaluated before the field-specific ones.
            base.RunLayoutScripts(Program, Prompt, ValFileRdr);

            // All seven properties must be assigned by this point, or the call on the first
            // unassigned one throws.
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
