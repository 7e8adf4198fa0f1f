/*
 * Defines the look of one grid cell as fourteen script-evaluable properties: cell size,
 * background, selected and disabled colors, a two-color gradient with its two range values, a
 * background image, border color and thickness, and vertical and horizontal spacing.
 * InitializeMembers gives each property a default, and the copy constructor builds each one from
 * the matching property of a source layout. Both paths then register the properties with the save
 * list. SetParent moves the properties to a new owner, and RunLayoutScripts evaluates their
 * scripts against a program and prompt.
 */
using EvneNex.Layout;
using System.Drawing;

namespace EvneNex.Elements
{
    public class ITInputGridviewCellLayout : ITElementLayout
    {

        /// <summary>
        /// Cell size. InitializeMembers sets both values to 64, so an untouched layout describes a
        /// 64 by 64 cell.
        /// </summary>
        public ITPropertyType<int> CellHeight;
        public ITPropertyType<int> CellWidth;

        /// <summary>
        /// Default colors are White for background, LightBlue for selected, Gray for disabled, and
        /// LightGray over DarkGray for the gradient.
        /// </summary>
        public ITPropertyType<Color> BackgroundColor;
        public ITPropertyType<Color> SelectedColor;
        public ITPropertyType<Color> DisabledColor;
        public ITPropertyType<Color> TopGradientColor;
        public ITPropertyType<Color> BottomGradientColor;

        /// <summary>
        /// Defaults to an empty string.
        /// </summary>
        public ITPropertyType<string> BackgroundImage;
        /// <summary>
        /// Range values that go with the two gradient colors. They default to 100 for the top and 0
        /// for the bottom.
        /// </summary>
        public ITPropertyType<int> GradientRangeTop;
        public ITPropertyType<int> GradientRangeBottom;
        /// <summary>
        /// Border and spacing default to a Gray border 1 thick with 0 spacing in both directions.
        /// </summary>
        public ITPropertyType<Color> CellBorderColor;
        public ITPropertyType<int> CellBorderThickness;
        public ITPropertyType<int> CellSpacingVertical;
        public ITPropertyType<int> CellSpacingHorizontal;

        /// <summary>
        /// Adds nothing to the base constructor, so anything that sets these properties for this
        /// overload happens in the base class.
        /// </summary>
        public ITInputGridviewCellLayout()
            : base()
        {
        }

        /// <summary>
        /// Create a new Gridview Cell Layout
        /// </summary>
        /// <param name="NewParent">Parent of this layout</param>
        /// <param name="strLayoutName"></param>
        public ITInputGridviewCellLayout(object NewParent, string strLayoutName)
            : base(NewParent, strLayoutName)
        {
        }

        /// <summary>
        /// Create a new Grid View Cell layout from an existing layout
        /// </summary>
        /// <param name="old">Cell layout that we want to copy</param>
        /// <param name="NewParent">Parent for the new layout</param>
        public ITInputGridviewCellLayout(ITElementLayout old, object NewParent)
            : base(old, NewParent)
        {
            // The properties are copied only when the source is also a cell layout. For any other
            // layout type, nothing in this body assigns them.
            var oldCell = old as ITInputGridviewCellLayout;
            if (oldCell != null)
            {
                // The base constructor has finished before this body runs, so _Parent already
                // holds whatever value it set. Each new property is built from the source's
                // property but parented to this layout's owner.
                CellHeight = new ITPropertyType<int>(oldCell.CellHeight, _Parent);
                CellWidth = new ITPropertyType<int>(oldCell.CellWidth, _Parent);
                BackgroundImage = new ITPropertyType<string>(oldCell.BackgroundImage, _Parent);
                BackgroundColor = new ITPropertyType<Color>(oldCell.BackgroundColor, _Parent);
                SelectedColor = new ITPropertyType<Color>(oldCell.SelectedColor, _Parent);
                DisabledColor = new ITPropertyType<Color>(oldCell.DisabledColor, _Parent);
                TopGradientColor = new ITPropertyType<Color>(oldCell.TopGradientColor, _Parent);
                BottomGradientColor = new ITPropertyType<Color>(oldCell.BottomGradientColor, _Parent);
                GradientRangeTop = new ITPropertyType<int>(oldCell.GradientRangeTop, _Parent);
                GradientRangeBottom = new ITPropertyType<int>(oldCell.GradientRangeBottom, _Parent);
                CellBorderColor = new ITPropertyType<Color>(oldCell.CellBorderColor, _Parent);
                CellBorderThickness = new ITPropertyType<int>(oldCell.CellBorderThickness, _Parent);
                CellSpacingVertical = new ITPropertyType<int>(oldCell.CellSpacingVertical, _Parent);
                CellSpacingHorizontal = new ITPropertyType<int>(oldCell.CellSpacingHorizontal, _Parent);

                // Called only after all fourteen assignments, because the list stores the
                // references that exist at the time of the call. Calling it earlier would add
                // nulls or the wrong objects.
                AddPropertiesToSaveList();
            }
        }

        /// <summary>
        /// Lets list code copy a layout through the base type; the cell list's CopyElements relies
        /// on this.
        /// </summary>
        public override ITElementLayout CreateNewCopy(ITElementLayout old, object NewParent)
        {
            return new ITInputGridviewCellLayout(old, NewParent);
        }


        protected override void InitializeMembers()
        {
            // The base members are initialized first, then the cell properties.
            base.InitializeMembers();

            CellHeight = new ITPropertyType<int>("CellHeight", 64, _Parent);
            CellWidth = new ITPropertyType<int>("CellWidth", 64, _Parent);
            BackgroundImage = new ITPropertyType<string>("BackgroundImage", "", _Parent);
            BackgroundColor = new ITPropertyType<Color>("BackgroundColor", Color.White, _Parent);
            SelectedColor = new ITPropertyType<Color>("SelectedColor", Color.LightBlue, _Parent);
            DisabledColor = new ITPropertyType<Color>("DisabledColor", Color.Gray, _Parent);
            TopGradientColor = new ITPropertyType<Color>("TopGradientColor", Color.LightGray, _Parent);
            BottomGradientColor = new ITPropertyType<Color>("BottomGradientColor", Color.DarkGray, _Parent);
            GradientRangeTop = new ITPropertyType<int>("GradientRangeTop", 100, _Parent);
            GradientRangeBottom = new ITPropertyType<int>("GradientRangeBottom", 0, _Parent);
            CellBorderColor = new ITPropertyType<Color>("CellBorderColor", Color.Gray, _Parent);
            CellBorderThickness = new ITPropertyType<int>("CellBorderThickness", 1, _Parent);
            CellSpacingVertical = new ITPropertyType<int>("CellSpacingVertical", 0, _Parent);
            CellSpacingHorizontal = new ITPropertyType<int>("CellSpacingHorizontal", 0, _Parent);

            // Registration comes after the defaults are assigned, for the same reason as in the
            // copy constructor.
            AddPropertiesToSaveList();
        }


        protected override void AddPropertiesToSaveList()
        {
            // The base class's entries stay at the front, and these fourteen follow in the order
            // written here.
            base.AddPropertiesToSaveList();

            listSaveLoadProperties.Add(CellHeight);
            listSaveLoadProperties.Add(CellWidth);
            listSaveLoadProperties.Add(BackgroundImage);
            listSaveLoadProperties.Add(BackgroundColor);
            listSaveLoadProperties.Add(SelectedColor);
            listSaveLoadProperties.Add(DisabledColor);
            listSaveLoadProperties.Add(TopGradientColor);
            listSaveLoadProperties.Add(BottomGradientColor);
            listSaveLoadProperties.Add(GradientRangeTop);
            listSaveLoadProperties.Add(GradientRangeBottom);
            listSaveLoadProperties.Add(CellBorderColor);
            listSaveLoadProperties.Add(CellBorderThickness);
            listSaveLoadProperties.Add(CellSpacingVertical);
            listSaveLoadProperties.Add(CellSpacingHorizontal);
        }

        public override void SetParent(object NewParent)
        {
            base.SetParent(NewParent);
            // Every property is checked for null, so this can run while some are still unassigned,
            // such as after copying from a layout that is not a cell layout.
            if (CellHeight != null)
            {
                CellHeight.Parent = NewParent;
            }
            if (CellWidth != null)
            {
                CellWidth.Parent = NewParent;
            }
            if (BackgroundImage != null)
            {
                BackgroundImage.Parent = NewParent;
            }
            if (BackgroundColor != null)
            {
                BackgroundColor.Parent = NewParent;
            }
            if (SelectedColor != null)
            {
                SelectedColor.Parent = NewParent;
            }
            if (DisabledColor != null)
            {
                DisabledColor.Parent = NewParent;
            }
            if (TopGradientColor != null)
            {
                TopGradientColor.Parent = NewParent;
            }
            if (BottomGradientColor != null)
            {
                BottomGradientColor.Parent = NewParent;
            }
            if (GradientRangeTop != null)
            {
                GradientRangeTop.Parent = NewParent;
            }
            if (GradientRangeBottom != null)
            {
                GradientRangeBottom.Parent = NewParent;
            }
            if (CellBorderColor != null)
            {
                CellBorderColor.Parent = NewParent;
            }
            if (CellBorderThickness != null)
            {
                CellBorderThickness.Parent = NewParent;
            }
            if (CellSpacingVertical != null)
            {
                CellSpacingVertical.Parent = NewParent;
            }
            if (CellSpacingHorizontal != null)
            {
                CellSpacingHorizontal.Parent = NewParent;
            }
        }

        internal override void RunLayoutScripts(ITProgramCore Program, EvneNex.Prompts.ITPrompt Prompt)
        {
            // Evaluates the fourteen properties in declaration order using only the program and
            // prompt. Every property must be assigned first, or the call on it throws.
            CellHeight.EvaluateProperty(Program, Prompt);
            CellWidth.EvaluateProperty(Program, Prompt);
            BackgroundImage.EvaluateProperty(Program, Prompt);
            BackgroundColor.EvaluateProperty(Program, Prompt);
            SelectedColor.EvaluateProperty(Program, Prompt);
            DisabledColor.EvaluateProperty(Program, Prompt);
            TopGradientColor.EvaluateProperty(Program, Prompt);
            BottomGradientColor.EvaluateProperty(Program, Prompt);
            GradientRangeTop.EvaluateProperty(Program, Prompt);
            GradientRangeBottom.EvaluateProperty(Program, Prompt);
            CellBorderColor.EvaluateProperty(Program, Prompt);
            CellBorderThickness.EvaluateProperty(Program, Prompt);
            CellSpacingVertical.EvaluateProperty(Program, Prompt);
            CellSpacingHorizontal.EvaluateProperty(Program, Prompt);
        }
    }
}
