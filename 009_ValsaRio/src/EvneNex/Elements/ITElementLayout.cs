/*
 * Holds one named layout for an element: its position, size, font and anchoring, each as a
 * script-capable property with a design value and a running value. A layout is built fresh, with
 * defaults from InitializeMembers and a parent and name from the two-argument constructor. It can
 * also be built as a copy of another layout, moved to a new owner. Every property is registered in
 * listSaveLoadProperties for save and load, receives the same parent object through SetParent, and
 * is evaluated in turn by RunLayoutScripts when the client runs layout scripts.
 */
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList;
using NorsaTec;
using EvneNex.Layout;
using DevExpress.XtraRichEdit.Model;
using System.Windows.Forms;


namespace EvneNex.Elements
{
    public class ITElementLayout : ITLayoutBase
    {
        /// <summary>
        /// Position and size of the element; InitializeMembers gives each a default of 0.
        /// </summary>
        public ITPropertyType<int> Left;
        public ITPropertyType<int> Top;
        public ITPropertyType<int> Width;
        public ITPropertyType<int> Height;
        /// <summary>
        /// Font settings. The defaults are Tahoma, height 12, width 0, and bold, italic, strikeout
        /// and underline all off.
        /// </summary>
        public ITPropertyType<string> FontName;
        public ITPropertyType<int> FontWidth;
        public ITPropertyType<int> FontHeight;
        public ITPropertyType<bool> FontBold;
        public ITPropertyType<bool> FontItalic;
        public ITPropertyType<bool> FontStrikeout;
        public ITPropertyType<bool> FontUnderline;
        /// <summary>
        /// Anchor flags; by default only AnchorLeft and AnchorTop are true.
        /// </summary>
        public ITPropertyType<bool> AnchorLeft;
        public ITPropertyType<bool> AnchorTop;
        public ITPropertyType<bool> AnchorRight;
        public ITPropertyType<bool> AnchorBottom;

        /// <summary>
        /// Builds a layout with no parent or name. The two-argument constructor calls this first
        /// and then fills in both.
        /// </summary>
        public ITElementLayout()
            : base()
        { }

        /// <summary>
        /// The parent is set before the name so that every property that already exists is moved to
        /// the new owner by SetParent. The properties are then registered in the save list.
        /// </summary>
        public ITElementLayout(object NewParent, string strLayoutName)
            : this()
        {
            SetParent(NewParent);
            SetLayoutName(strLayoutName);
            AddPropertiesToSaveList();
        }

        /// <summary>
        /// Copy constructor. base(old) handles the base members, then each property is rebuilt from
        /// old's through ITPropertyType's copy constructor with the new parent. The copy and old
        /// therefore hold separate property objects.
        /// </summary>
        public ITElementLayout(ITElementLayout old, object NewParent)
            : base(old)
        {
            // _Parent must be set first, because every property copy below takes it as its parent.
            _Parent = NewParent;

            Left = new ITPropertyType<int>(old.Left, _Parent);
            Top = new ITPropertyType<int>(old.Top, _Parent);
            Width = new ITPropertyType<int>(old.Width, _Parent);
            Height = new ITPropertyType<int>(old.Height, _Parent);
            FontName = new ITPropertyType<string>(old.FontName, _Parent);
            FontWidth = new ITPropertyType<int>(old.FontWidth, _Parent);
            FontHeight = new ITPropertyType<int>(old.FontHeight, _Parent);
            FontBold = new ITPropertyType<bool>(old.FontBold, _Parent);
            FontItalic = new ITPropertyType<bool>(old.FontItalic, _Parent);
            FontStrikeout = new ITPropertyType<bool>(old.FontStrikeout, _Parent);
            FontUnderline = new ITPropertyType<bool>(old.FontUnderline, _Parent);
            AnchorLeft = new ITPropertyType<bool>(old.AnchorLeft, _Parent);
            AnchorTop = new ITPropertyType<bool>(old.AnchorTop, _Parent);
            AnchorRight = new ITPropertyType<bool>(old.AnchorRight, _Parent);
            AnchorBottom = new ITPropertyType<bool>(old.AnchorBottom, _Parent);

            // This runs only after every field has been replaced, so the save list refers to this
            // copy's property objects.
            AddPropertiesToSaveList();
        }

        /// <summary>
        /// Virtual factory used by ITElementLayoutList.CopyElements. A derived layout can override
        /// it to return its own type, so list copies keep each layout's concrete class. The old
        /// argument is the layout to copy.
        /// </summary>
        public virtual ITElementLayout CreateNewCopy(ITElementLayout old, object NewParent)
        {
            return new ITElementLayout(old, NewParent);
        }

        /// <summary>
        /// Creates every property with its name, its default value and the current _Parent as
        /// owner, in the same order the save list uses.
        /// </summary>
        protected override void InitializeMembers()
        {
            // Base members are created first, then this class's properties, and the save list is
            // filled last.
            base.InitializeMembers();
            this.Left = new ITPropertyType<int>("Left",
                                               0,
                                               _Parent);
            this.Top = new ITPropertyType<int>("Top",
                                               0,
                                               _Parent);
            this.Width = new ITPropertyType<int>("Width",
                                               0,
                                               _Parent);
            this.Height = new ITPropertyType<int>("Height",
                                               0,
                                               _Parent);
            this.FontName = new ITPropertyType<string>("FontName",
                                        "Tahoma",
                                        _Parent);
            this.FontWidth = new ITPropertyType<int>("FontWidth",
                                        0,
                                        _Parent);
            this.FontHeight = new ITPropertyType<int>("FontHeight",
                                        12,
                                        _Parent);
            this.FontBold = new ITPropertyType<bool>("FontBold",
                                        false,
                                        _Parent);
            this.FontItalic = new ITPropertyType<bool>("FontItalic",
                                        false,
                                        _Parent);
            this.FontStrikeout = new ITPropertyType<bool>("FontStrikeout",
                                        false,
                                        _Parent);
            this.FontUnderline = new ITPropertyType<bool>("FontUnderline",
                                        false,
                                        _Parent);
            this.AnchorLeft = new ITPropertyType<bool>("AnchorLeft",
                                        true,
                                        _Parent);
            this.AnchorTop = new ITPropertyType<bool>("AnchorTop",
                                        true,
                                        _Parent);
            this.AnchorRight = new ITPropertyType<bool>("AnchorRight",
                                        false,
                                        _Parent);
            this.AnchorBottom = new ITPropertyType<bool>("AnchorBottom",
                                        false,
                                        _Parent);
            // Registration comes after every property exists, so no null field reaches
            // listSaveLoadProperties.
            AddPropertiesToSaveList();
        }

        /// <summary>
        /// A new layout property must be added here as well as in InitializeMembers, the copy
        /// constructor, SetParent and RunLayoutScripts. Otherwise it is missing from one of those
        /// paths.
        /// </summary>
        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();
            // This list defines what properties are saved between sessions
            listSaveLoadProperties.Add(this.Left);
            listSaveLoadProperties.Add(this.Top);
            listSaveLoadProperties.Add(this.Width);
            listSaveLoadProperties.Add(this.Height);
            listSaveLoadProperties.Add(this.FontName);
            listSaveLoadProperties.Add(this.FontWidth);
            listSaveLoadProperties.Add(this.FontHeight);
            listSaveLoadProperties.Add(this.FontBold);
            listSaveLoadProperties.Add(this.FontItalic);
            listSaveLoadProperties.Add(this.FontStrikeout);
            listSaveLoadProperties.Add(this.FontUnderline);
            listSaveLoadProperties.Add(this.AnchorLeft);
            listSaveLoadProperties.Add(this.AnchorTop);
            listSaveLoadProperties.Add(this.AnchorRight);
            listSaveLoadProperties.Add(this.AnchorBottom);
        }

        /// <summary>
        /// Stores the new owner and passes it to each property. The null checks let this run both
        /// before and after the properties have been created.
        /// </summary>
        public override void SetParent(object NewParent)
        {
            _Parent = NewParent;
            if (this.Left != null)
            {
                this.Left.Parent = NewParent;
            }
            if (this.Top != null)
            {
                this.Top.Parent = NewParent;
            }
            if (this.Width != null)
            {
                this.Width.Parent = NewParent;
            }
            if (this.Height != null)
            {
                this.Height.Parent = NewParent;
            }
            if (this.FontName != null)
            {
                this.FontName.Parent = NewParent;
            }
            if (this.FontWidth != null)
            {
                this.FontWidth.Parent = NewParent;
            }
            if (this.FontHeight != null)
            {
                this.FontHeight.Parent = NewParent;
            }
            if (this.FontBold != null)
            {
                this.FontBold.Parent = NewParent;
            }
            if (this.FontItalic != null)
            {
                this.FontItalic.Parent = NewParent;
            }
            if (this.FontStrikeout != null)
            {
                this.FontStrikeout.Parent = NewParent;
            }
            if (this.FontUnderline != null)
            {
                this.FontUnderline.Parent = NewParent;
            }
            if (this.AnchorLeft != null)
            {
                this.AnchorLeft.Parent = NewParent;
            }
            if (this.AnchorTop != null)
            {
                this.AnchorTop.Parent = NewParent;
            }
            if (this.AnchorRight != null)
            {
                this.AnchorRight.Parent = NewParent;
            }
            if (this.AnchorBottom != null)
            {
                this.AnchorBottom.Parent = NewParent;
            }
        }

        /// <summary>
        /// Writes the name into the design value of LayoutName, which comes from the base class.
        /// </summary>
        public void SetLayoutName(string strLayoutName)
        {
            this.LayoutName.DesignValue = strLayoutName;
        }

        #region Client Layout Scripts and Variable Setting
        /// <summary>
        /// Runs the layout scripts without a validation-file reader by passing null to the
        /// three-argument overload.
        /// </summary>
        internal override void RunLayoutScripts(ITProgramCore Program, EvneNex.Prompts.ITPrompt Prompt)
        {
            RunLayoutScripts(Program, Prompt, null);
        }

        /// <summary>
        /// Evaluates each property against the program, the prompt and the optional reader. The
        /// order is Left, Top, Height, Width, the font properties (FontHeight before FontWidth),
        /// and the four anchors last.
        /// </summary>
        internal override void RunLayoutScripts(ITProgramCore Program, EvneNex.Prompts.ITPrompt Prompt, EvneNex.ValidationFiles.ITValidationFileReader ValFileRdr)
        {
            Left.EvaluateProperty(Program, Prompt, ValFileRdr);
            Top.EvaluateProperty(Program, Prompt, ValFileRdr);
            Height.EvaluateProperty(Program, Prompt, ValFileRdr);
            Width.EvaluateProperty(Program, Prompt, ValFileRdr);
            FontName.EvaluateProperty(Program, Prompt, ValFileRdr);
            FontHeight.EvaluateProperty(Program, Prompt, ValFileRdr);
            FontWidth.EvaluateProperty(Program, Prompt, ValFileRdr);
            FontBold.EvaluateProperty(Program, Prompt, ValFileRdr);
            FontItalic.EvaluateProperty(Program, Prompt, ValFileRdr);
            FontUnderline.EvaluateProperty(Program, Prompt, ValFileRdr);
            FontStrikeout.EvaluateProperty(Program, Prompt, ValFileRdr);
            AnchorLeft.EvaluateProperty(Program, Prompt, ValFileRdr);
            AnchorTop.EvaluateProperty(Program, Prompt, ValFileRdr);
            AnchorRight.EvaluateProperty(Program, Prompt, ValFileRdr);
            AnchorBottom.EvaluateProperty(Program, Prompt, ValFileRdr);
        }
        #endregion

        #region Prompt Search
        /// <summary>
        /// Hands each property to the base overload, which adds hits to listMatches. The text is
        /// passed on unchanged, so the caller supplies it already upper-cased. Position, size and
        /// font properties are searched; the anchor flags are not passed.
        /// </summary>
        public virtual void SearchScriptsForText(List<ITProgramCore.FindProperty> listMatches, string strSearchTextUppercase)
        {
            SearchScriptsForText(Left, listMatches, strSearchTextUppercase);
            SearchScriptsForText(Top, listMatches, strSearchTextUppercase);
            SearchScriptsForText(Height, listMatches, strSearchTextUppercase);
            SearchScriptsForText(Width, listMatches, strSearchTextUppercase);
            SearchScriptsForText(FontName, listMatches, strSearchTextUppercase);
            SearchScriptsForText(FontHeight, listMatches, strSearchTextUppercase);
            SearchScriptsForText(FontWidth, listMatches, strSearchTextUppercase);
            SearchScriptsForText(FontBold, listMatches, strSearchTextUppercase);
            SearchScriptsForText(FontItalic, listMatches, strSearchTextUppercase);
            SearchScriptsForText(FontUnderline, listMatches, strSearchTextUppercase);
            SearchScriptsForText(FontStrikeout, listMatches, strSearchTextUppercase);
        }
        #endregion
    }
}
