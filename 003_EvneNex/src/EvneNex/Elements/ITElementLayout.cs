/*
 * Holds one named layout for an element: position, size, font and anchor settings, each kept as a
 * property with a design value and a running value. The base constructor calls the overridden
 * InitializeMembers to build default properties. The constructors then either point those
 * properties at a parent or replace them with copies, and rebuild the save list so it holds the
 * current instances. ITElementLayoutList makes copies through CreateNewCopy, and the owning
 * element gets running values by calling RunLayoutScripts.
 */
using System;

using EvneNex.Archiver;
using NorsaTec;
using EvneNex.Prompts;
using EvneNex.Layout;
using EvneNex.ValidationFiles;


namespace EvneNex.Elements
{
	[Serializable()]
	public class ITElementLayout : ITLayoutBase
	{		//
		// ------------ data properties to be saved/loaded
		public ITPropertyType<int> Left;
		public ITPropertyType<int> Top;
		public ITPropertyType<int> Width;
		public ITPropertyType<int> Height;

		public ITPropertyType<string> FontName;
		public ITPropertyType<int> FontWidth;
		public ITPropertyType<int> FontHeight;
		public ITPropertyType<bool> FontBold;
		public ITPropertyType<bool> FontItalic;
		public ITPropertyType<bool> FontStrikeout;
		public ITPropertyType<bool> FontUnderline;

        public ITPropertyType<bool> AnchorLeft;
        public ITPropertyType<bool> AnchorTop;
        public ITPropertyType<bool> AnchorRight;
        public ITPropertyType<bool> AnchorBottom;

        /// <summary>
        /// ITLayoutListBase.Load reaches this constructor through Activator.CreateInstance. The
        /// properties built during base construction have a null parent until that method calls
        /// SetParent.
        /// </summary>
        public ITElementLayout() { }

		/// <summary>
		/// The base constructor has already built the default properties with a null parent.
		/// SetParent re-points them, and the layout name goes only into the design value.
		/// </summary>
		public ITElementLayout(object NewParent, string strLayoutName)
			: this()
		{
			this.SetParent(NewParent);
			this.SetLayoutName(strLayoutName);
			AddPropertiesToSaveList();
		}

		/// <summary>
		/// base(old) first runs InitializeMembers, so the default properties exist, and each is
		/// then replaced by a copy of old's property tied to NewParent. The final
		/// AddPropertiesToSaveList is needed because the list still points at the discarded
		/// defaults. Without it, saving and loading would act on those defaults, not on the copies.
		/// </summary>
		public ITElementLayout(ITElementLayout old, object NewParent)
			: base(old)
		{
			// make a deep copy of all the members
			this._Parent = NewParent;

			this.Left = new ITPropertyType<int>(old.Left, this._Parent);
			this.Top = new ITPropertyType<int>(old.Top, this._Parent);
			this.Width = new ITPropertyType<int>(old.Width, this._Parent);
			this.Height = new ITPropertyType<int>(old.Height, this._Parent);

			this.FontName = new ITPropertyType<string>(old.FontName, this._Parent);
			this.FontWidth = new ITPropertyType<int>(old.FontWidth, this._Parent);
			this.FontHeight = new ITPropertyType<int>(old.FontHeight, this._Parent);
			this.FontBold = new ITPropertyType<bool>(old.FontBold, this._Parent);
			this.FontItalic = new ITPropertyType<bool>(old.FontItalic, this._Parent);
			this.FontStrikeout = new ITPropertyType<bool>(old.FontStrikeout, this._Parent);
			this.FontUnderline = new ITPropertyType<bool>(old.FontUnderline, this._Parent);

            this.AnchorLeft = new ITPropertyType<bool>(old.AnchorLeft, this._Parent);
            this.AnchorTop = new ITPropertyType<bool>(old.AnchorTop, this._Parent);
            this.AnchorRight = new ITPropertyType<bool>(old.AnchorRight, this._Parent);
            this.AnchorBottom = new ITPropertyType<bool>(old.AnchorBottom, this._Parent);
   
			AddPropertiesToSaveList();
		}

		//
		// ------------- methods run on all elements in common
		//
		public virtual ITElementLayout CreateNewCopy(ITElementLayout old, object NewParent)
		{
			return new ITElementLayout(old, NewParent);
		}


		/// <summary>
		/// Runs inside the base constructor, so _Parent is still null here and every property
		/// starts without a parent. The defaults are position and size 0, Tahoma at height 12 and
		/// width 0, no style flags, and anchored to left and top only.
		/// </summary>
		protected override void InitializeMembers()
		{
			//
			// create and initialize all properties
			base.InitializeMembers();

			this.Left = new ITPropertyType<int>("Left", 0, _Parent);
			this.Top = new ITPropertyType<int>("Top", 0, _Parent);
			this.Width = new ITPropertyType<int>("Width", 0, _Parent);
			this.Height = new ITPropertyType<int>("Height", 0, _Parent);

			this.FontName = new ITPropertyType<string>("FontName", "Tahoma", _Parent);
			this.FontWidth = new ITPropertyType<int>("FontWidth", 0, _Parent);
			this.FontHeight = new ITPropertyType<int>("FontHeight", 12, _Parent);
			this.FontBold = new ITPropertyType<bool>("FontBold", false, _Parent);
			this.FontItalic = new ITPropertyType<bool>("FontItalic", false, _Parent);
			this.FontStrikeout = new ITPropertyType<bool>("FontStrikeout", false, _Parent);
			this.FontUnderline = new ITPropertyType<bool>("FontUnderline", false, _Parent);

            this.AnchorLeft = new ITPropertyType<bool>("AnchorLeft", true, _Parent);
            this.AnchorTop = new ITPropertyType<bool>("AnchorTop", true, _Parent);
            this.AnchorRight = new ITPropertyType<bool>("AnchorRight", false, _Parent);
            this.AnchorBottom = new ITPropertyType<bool>("AnchorBottom", false, _Parent);

            // Calling this here as well as in the base constructor adds no duplicates, because the
            // base version clears the list before refilling it.
            AddPropertiesToSaveList();

        }

		/// <summary>
		/// The base call clears the list and re-adds LayoutName before these fifteen. Base Load
		/// finds properties in this list by name, so a property left out here is skipped when
		/// loading.
		/// </summary>
		protected override void AddPropertiesToSaveList()
		{
			base.AddPropertiesToSaveList();

			this.listSaveLoadProperties.Add(this.Left);
			this.listSaveLoadProperties.Add(this.Top);
			this.listSaveLoadProperties.Add(this.Width);
			this.listSaveLoadProperties.Add(this.Height);

			this.listSaveLoadProperties.Add(this.FontName);
			this.listSaveLoadProperties.Add(this.FontWidth);
			this.listSaveLoadProperties.Add(this.FontHeight);
			this.listSaveLoadProperties.Add(this.FontBold);
			this.listSaveLoadProperties.Add(this.FontItalic);
			this.listSaveLoadProperties.Add(this.FontStrikeout);
			this.listSaveLoadProperties.Add(this.FontUnderline);

            this.listSaveLoadProperties.Add(this.AnchorLeft);
            this.listSaveLoadProperties.Add(this.AnchorTop);
            this.listSaveLoadProperties.Add(this.AnchorRight);
            this.listSaveLoadProperties.Add(this.AnchorBottom);
    }

		/// <summary>
		/// Sets _Parent itself instead of calling the base version, then sets each property's
		/// parent. The null checks let it run before the properties exist.
		/// </summary>
		public override void SetParent(object NewParent)
		{
            _Parent = NewParent;
			if (Left != null) { Left.Parent = NewParent; }
			if (Top != null) { Top.Parent = NewParent; }
			if (Width != null) { Width.Parent = NewParent; }
			if (Height != null) { Height.Parent = NewParent; }

			if (FontName != null) { FontName.Parent = NewParent; }
			if (FontWidth != null) { FontWidth.Parent = NewParent; }
			if (FontHeight != null) { FontHeight.Parent = NewParent; }
			if (FontBold != null) { FontBold.Parent = NewParent; }
			if (FontItalic != null) { FontItalic.Parent = NewParent; }
			if (FontStrikeout != null) { FontStrikeout.Parent = NewParent; }
			if (FontUnderline != null) { FontUnderline.Parent = NewParent; }

            if (AnchorLeft != null) { AnchorLeft.Parent = NewParent; }
            if (AnchorTop != null) { AnchorTop.Parent = NewParent; }
            if (AnchorRight != null) { AnchorRight.Parent = NewParent; }
            if (AnchorBottom != null) { AnchorBottom.Parent = NewParent; }

				
		}

		/// <summary>
		/// ITLayoutListBase.GetLayoutByName and DeleteLayout find layouts by this design value,
		/// ignoring case.
		/// </summary>
		public void SetLayoutName(string strLayoutName)
		{
			// routine to set the LayoutName for this instance - used when creating a new layout

            // since the name should never be set at run time, we are only going to update the 
            // design time value
			LayoutName.DesignValue = strLayoutName;
		}

        /// <summary>
        /// Hands a null validation file reader to the full overload.
        /// </summary>
        internal override void RunLayoutScripts(ITProgramCore Program, ITPrompt Prompt)
        {
            RunLayoutScripts(Program, Prompt, null);
        }

        /// <summary>
        /// All fifteen properties are evaluated with the same program, prompt and reader. A null
        /// reader is passed straight through to EvaluateProperty.
        /// </summary>
        internal override void RunLayoutScripts(ITProgramCore Program, ITPrompt Prompt, ITValidationFileReader ValFileRdr)
        {
            // layout properties aren't permitted to be queried, since elements sometimes need to
            // read our values to resolve their running values.  So, the element always calls RunLayoutScripts
            // rather that element.Layout.property.EvaluateProperty itself
            this.Left.EvaluateProperty(Program, Prompt, ValFileRdr);
            this.Top.EvaluateProperty(Program, Prompt, ValFileRdr);
            this.Height.EvaluateProperty(Program, Prompt, ValFileRdr);
            this.Width.EvaluateProperty(Program, Prompt, ValFileRdr);

            this.FontName.EvaluateProperty(Program, Prompt, ValFileRdr);
            this.FontHeight.EvaluateProperty(Program, Prompt, ValFileRdr);
            this.FontWidth.EvaluateProperty(Program, Prompt, ValFileRdr);
            this.FontBold.EvaluateProperty(Program, Prompt, ValFileRdr);
            this.FontItalic.EvaluateProperty(Program, Prompt, ValFileRdr);
            this.FontUnderline.EvaluateProperty(Program, Prompt, ValFileRdr);
            this.FontStrikeout.EvaluateProperty(Program, Prompt, ValFileRdr);

            this.AnchorLeft.EvaluateProperty(Program, Prompt, ValFileRdr);
            this.AnchorTop.EvaluateProperty(Program, Prompt, ValFileRdr);
            this.AnchorRight.EvaluateProperty(Program, Prompt, ValFileRdr);
            this.AnchorBottom.EvaluateProperty(Program, Prompt, ValFileRdr);
        }

    }

}
