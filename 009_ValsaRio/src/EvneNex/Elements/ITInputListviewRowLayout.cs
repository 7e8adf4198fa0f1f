/*
 * Holds the row appearance of an input list view for one layout: row height, background, selected
 * and disabled colours, a gradient given by two colours and two range values, and a row separator
 * colour and thickness. Properties get defaults in InitializeMembers or are copied from another
 * layout in the copy constructor. They are listed for save and load, moved to a new owner in
 * SetParent, and evaluated against the program and prompt in RunLayoutScripts. Unlike field
 * layouts, these scripts are evaluated without a validation file reader.
 */
using System.Drawing;
using EvneNex;
using EvneNex.Archiver;
using EvneNex.Layout;
using EvneNex.Prompts;
using EvneNex.ValidationFiles;

namespace EvneNex.Elements
{
    public class ITInputListviewRowLayout : ITElementLayout
    {
        #region Properties
        public ITPropertyType<int> RowHeight;
        public ITPropertyType<Color> BackgroundColor;
        public ITPropertyType<Color> SelectedColor;
        public ITPropertyType<Color> DisabledColor;
        public ITPropertyType<Color> TopGradientColor;
        public ITPropertyType<Color> BottomGradientColor;
        public ITPropertyType<int> GradientRangeTop;        
        public ITPropertyType<int> GradientRangeBottom;             
        public ITPropertyType<Color> RowSeparatorColor;
        public ITPropertyType<int> RowSeparatorThickness;
        #endregion
        #region Constructor
        public ITInputListviewRowLayout()
            : base()
        {
        }

        /// <summary>
        /// strLayoutName is the name of the layout that these row settings apply to.
        /// </summary>
        public ITInputListviewRowLayout(object NewParent, string strLayoutName)
            : base(NewParent, strLayoutName)
        {
        }

        /// <summary>
        /// The base constructor copies its own properties, then each of the ten row properties is
        /// built from the matching property of old, under the new parent. If old is not an
        /// ITInputListviewRowLayout, none of them is copied.
        /// </summary>
        public ITInputListviewRowLayout(ITElementLayout old, object NewParent)
            : base(old, NewParent)
        {
            ITInputListviewRowLayout oldElement = old as ITInputListviewRowLayout;

            if (oldElement != null)
            {
                RowHeight = new ITPropertyType<int>(oldElement.RowHeight, _Parent);
                BackgroundColor = new ITPropertyType<Color>(oldElement.BackgroundColor, _Parent);
                SelectedColor = new ITPropertyType<Color>(oldElement.SelectedColor, _Parent);
                DisabledColor = new ITPropertyType<Color>(oldElement.DisabledColor, _Parent);
                TopGradientColor = new ITPropertyType<Color>(oldElement.TopGradientColor, _Parent);
                BottomGradientColor = new ITPropertyType<Color>(oldElement.BottomGradientColor, _Parent);
                GradientRangeTop = new ITPropertyType<int>(oldElement.GradientRangeTop, _Parent);
                GradientRangeBottom = new ITPropertyType<int>(oldElement.GradientRangeBottom, _Parent);        
                RowSeparatorColor = new ITPropertyType<Color>(oldElement.RowSeparatorColor, _Parent);
                RowSeparatorThickness = new ITPropertyType<int>(oldElement.RowSeparatorThickness, _Parent);              

                // Registration runs only after the copies exist, so saving uses the new property
                // objects.
                AddPropertiesToSaveList();
            }
        }

        /// <summary>
        /// Lets the row layout list copy items through the base type while keeping this concrete
        /// type.
        /// </summary>
        public override ITElementLayout CreateNewCopy(ITElementLayout old, object NewParent)
        {
            return new ITInputListviewRowLayout(old, NewParent);
        }
        #endregion

        #region Initialize Members
        /// <summary>
        /// Defaults: row height 32, a white background, light blue when selected, gray when
        /// disabled, a gradient from light gray to dark gray with range values 100 and 0, and a
        /// black separator of thickness 1. The save list is filled at the end of this method, after
        /// every property exists.
        /// </summary>
        protected override void InitializeMembers()
        {
            base.InitializeMembers();

            RowHeight = new ITPropertyType<int>("RowHeight", 32, _Parent);
            BackgroundColor = new ITPropertyType<Color>("BackgroundColor", Color.White, _Parent);   
            SelectedColor = new ITPropertyType<Color>("SelectedColor", Color.LightBlue, _Parent);   
            DisabledColor = new ITPropertyType<Color>("DisabledColor", Color.Gray, _Parent);
            TopGradientColor = new ITPropertyType<Color>("TopGradientColor", Color.LightGray, _Parent);
            BottomGradientColor = new ITPropertyType<Color>("BottomGradientColor", Color.DarkGray, _Parent);            
            GradientRangeTop = new ITPropertyType<int>("GradientRangeTop", 100, _Parent);    
            GradientRangeBottom = new ITPropertyType<int>("GradientRangeBottom", 0, _Parent);           
            RowSeparatorColor = new ITPropertyType<Color>("RowSeparatorColor", Color.Black, _Parent);   
            RowSeparatorThickness = new ITPropertyType<int>("RowSeparatorThickness", 1, _Parent);

            AddPropertiesToSaveList();
        }

        /// <summary>
        /// Base entries come first, then the ten row properties in declaration order. A property
        /// left out of this list is neither saved nor loaded.
        /// </summary>
        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();

            listSaveLoadProperties.Add(RowHeight);
            listSaveLoadProperties.Add(BackgroundColor);
            listSaveLoadProperties.Add(SelectedColor);
            listSaveLoadProperties.Add(DisabledColor);
            listSaveLoadProperties.Add(TopGradientColor);
            listSaveLoadProperties.Add(BottomGradientColor);
            listSaveLoadProperties.Add(GradientRangeTop);
            listSaveLoadProperties.Add(GradientRangeBottom);        
            listSaveLoadProperties.Add(RowSeparatorColor);
            listSaveLoadProperties.Add(RowSeparatorThickness);
        }

        /// <summary>
        /// The null checks skip any property that has not been created yet, and base.SetParent runs
        /// before these properties are moved.
        /// </summary>
        public override void SetParent(object NewParent)
        {
            base.SetParent(NewParent);

            if (RowHeight != null)
            {
                RowHeight.Parent = NewParent;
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
            if (RowSeparatorColor != null)
            {
                RowSeparatorColor.Parent = NewParent;
            }
            if (RowSeparatorThickness != null)
            {
                RowSeparatorThickness.Parent = NewParent;
            }
        }
        #endregion

        /// <summary>
        /// Evaluates all ten row properties against the program and prompt, in declaration order.
        /// </summary>
        internal override void RunLayoutScripts(ITProgramCore Program, ITPrompt Prompt)
        {
            RowHeight.EvaluateProperty(Program, Prompt);
            BackgroundColor.EvaluateProperty(Program, Prompt);
            SelectedColor.EvaluateProperty(Program, Prompt);
            DisabledColor.EvaluateProperty(Program, Prompt);
            TopGradientColor.EvaluateProperty(Program, Prompt);
            BottomGradientColor.EvaluateProperty(Program, Prompt);
            GradientRangeTop.EvaluateProperty(Program, Prompt);
            GradientRangeBottom.EvaluateProperty(Program, Prompt);           
            RowSeparatorColor.EvaluateProperty(Program, Prompt);
            RowSeparatorThickness.EvaluateProperty(Program, Prompt);
        }
    }
}
