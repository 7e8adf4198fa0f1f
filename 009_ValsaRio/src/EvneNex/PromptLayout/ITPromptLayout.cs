/*
 * Describes a prompt layout as a set of typed properties on top of ITLayoutBase: colors,
 * background image, size, full-screen mode and display name. InitializeMembers creates each
 * property with its default and registers it in listSaveLoadProperties. The copy constructor
 * instead clones each property from another layout under a new parent and registers the clones.
 * SetParent keeps the layout and its properties pointing at the same owner. Load fills in a
 * size-based display name when none was stored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;


using NorsaTec;
using EvneNex;
using EvneNex.Archiver;
using EvneNex.Layout;

namespace EvneNex.PromptLayout
{
    public class ITPromptLayout : ITLayoutBase
    {
        #region Properties
        //Layout properties
        public ITPropertyType<Color> BackgroundColor;
        public ITPropertyType<bool> UseBackgroundImage;
        public ITPropertyType<string> BackgroundImage;
        public ITPropertyType<ITGlobalEnums.BackgroundImageOption> BackgroundImageOption;
        public ITPropertyType<Color> StatusBarColor;
        public ITPropertyType<Size> LayoutSize;
        public ITPropertyType<Size> LayoutUsableSize;
        public ITPropertyType<ITGlobalEnums.FullScreenMode> FullScreenMode;
        public ITPropertyType<string> LayoutDisplayName;
        #endregion
        #region Constructors

        public ITPromptLayout()
        {
            // Each new layout gets a fresh GUID as its LayoutName design value, so layouts created
            // this way do not share a name.
            this.LayoutName.DesignValue = Guid.NewGuid().ToString();
        }

        public ITPromptLayout(object NewParent)
            : this()
        {
            SetParent(NewParent);
        }

        /// <summary>
        /// Writes straight into the properties' design values, so those properties must already
        /// exist when this constructor body runs.
        /// </summary>
        public ITPromptLayout(Size LayoutSize, ITGlobalEnums.FullScreenMode FullScreenMode, string LayoutDisplayName, object NewParent)
            : this(NewParent)
        {
            this.LayoutSize.DesignValue = LayoutSize;
            this.FullScreenMode.DesignValue = FullScreenMode;
            this.LayoutDisplayName.DesignValue = LayoutDisplayName;
        }

        public ITPromptLayout(ITPromptLayout old, object NewParent)
            : base(old)
        {
            // Clones each property of old with the new parent. Each clone's running value starts
            // from old's design value, as the ITPropertyType copy constructor sets it.
            _Parent = NewParent;
            BackgroundColor = new ITPropertyType<Color>(old.BackgroundColor, _Parent);
            UseBackgroundImage = new ITPropertyType<bool>(old.UseBackgroundImage, _Parent);
            BackgroundImage = new ITPropertyType<string>(old.BackgroundImage, _Parent);
            BackgroundImageOption = new ITPropertyType<ITGlobalEnums.BackgroundImageOption>(old.BackgroundImageOption, _Parent);
            LayoutSize = new ITPropertyType<Size>(old.LayoutSize, _Parent);
            LayoutUsableSize = new ITPropertyType<Size>(old.LayoutUsableSize, _Parent);
            LayoutDisplayName = new ITPropertyType<string>(old.LayoutDisplayName, _Parent);
            FullScreenMode = new ITPropertyType<ITGlobalEnums.FullScreenMode>(old.FullScreenMode, _Parent);
            StatusBarColor = new ITPropertyType<Color>(old.StatusBarColor, _Parent);

            // Registration comes after every property has been cloned, so the save list holds the
            // new objects.
            AddPropertiesToSaveList();
        }
        #endregion

        #region Protected Methods
        protected override void InitializeMembers()
        {
            //Layout properties
            BackgroundColor = new ITPropertyType<Color>("BackgroundColor", Color.White, _Parent);
            UseBackgroundImage = new ITPropertyType<bool>("UseBackgroundImage", false, _Parent);
            BackgroundImage = new ITPropertyType<string>("BackgroundImage", "", _Parent);
            BackgroundImageOption = new ITPropertyType<ITGlobalEnums.BackgroundImageOption>("BackgroundImageOption", ITGlobalEnums.BackgroundImageOption.Stretched, _Parent);
            // LayoutSize defaults to 240x320, matching the "240x320" default display name below,
            // while LayoutUsableSize starts at 0x0.
            LayoutSize = new ITPropertyType<Size>("LayoutSize", new Size(240, 320), _Parent);
            LayoutUsableSize = new ITPropertyType<Size>("LayoutUsableSize", new Size(0, 0), _Parent);
            LayoutDisplayName = new ITPropertyType<string>("LayoutDisplayName", "240x320", _Parent);
            FullScreenMode = new ITPropertyType<ITGlobalEnums.FullScreenMode>("FullScreenMode", ITGlobalEnums.FullScreenMode.Normal, _Parent);
            StatusBarColor = new ITPropertyType<Color>("StatusBarColor", Color.Black, _Parent);
            // Registering here is what places these properties in listSaveLoadProperties; a
            // property added to the class but not to AddPropertiesToSaveList stays out of that
            // list.
            AddPropertiesToSaveList();
        }

        protected override void AddPropertiesToSaveList()
        {
            // Base entries go first, then these nine properties in a fixed order.
            base.AddPropertiesToSaveList();

            listSaveLoadProperties.Add(BackgroundColor);
            listSaveLoadProperties.Add(UseBackgroundImage);
            listSaveLoadProperties.Add(BackgroundImage);
            listSaveLoadProperties.Add(BackgroundImageOption);
            listSaveLoadProperties.Add(LayoutSize);
            listSaveLoadProperties.Add(LayoutUsableSize);
            listSaveLoadProperties.Add(LayoutDisplayName);
            listSaveLoadProperties.Add(FullScreenMode);
            listSaveLoadProperties.Add(StatusBarColor);
        }

        #endregion

        #region Public Methods
        public override void SetParent(object NewParent)
        {
            _Parent = NewParent;
            // The null checks let this run before the properties have been created.
            if (BackgroundColor != null) { BackgroundColor.Parent = NewParent; }
            if (UseBackgroundImage != null) { UseBackgroundImage.Parent = NewParent; }
            if (BackgroundImage != null) { BackgroundImage.Parent = NewParent; }
            if (BackgroundImageOption != null) { BackgroundImageOption.Parent = NewParent; }
            if (LayoutSize != null) { LayoutSize.Parent = NewParent; }
            if (LayoutUsableSize != null) { LayoutUsableSize.Parent = NewParent; }
            if (LayoutDisplayName != null) { LayoutDisplayName.Parent = NewParent; }
            if (FullScreenMode != null) { FullScreenMode.Parent = NewParent; }
            if (StatusBarColor != null) { StatusBarColor.Parent = NewParent; }
        }

        public static string DefaultLayoutDisplayName(int LayoutWidth, int LayoutHeight)
        {
            // Builds the "WidthxHeight" label, e.g. 240 and 320 give "240x320", the same text as
            // the default LayoutDisplayName.
            return LayoutWidth.ToString() + "x" + LayoutHeight.ToString();
        }

        /// <summary>
        /// Searches all the Scripts owned by the designer's properties and elements elements for a specific string.
        /// </summary>
        public virtual void SearchScriptsForText(List<ITProgramCore.FindProperty> listMatches, string strSearchTextUppercase)
        {
            // Each call adds any matches for that property to the same listMatches, in the order
            // listed.
            SearchScriptsForText(BackgroundColor, listMatches, strSearchTextUppercase);
            SearchScriptsForText(UseBackgroundImage, listMatches, strSearchTextUppercase);
            SearchScriptsForText(BackgroundImage, listMatches, strSearchTextUppercase);
            SearchScriptsForText(BackgroundImageOption, listMatches, strSearchTextUppercase);
            SearchScriptsForText(LayoutSize, listMatches, strSearchTextUppercase);
            SearchScriptsForText(LayoutUsableSize, listMatches, strSearchTextUppercase);
            SearchScriptsForText(FullScreenMode, listMatches, strSearchTextUppercase);
            SearchScriptsForText(StatusBarColor, listMatches, strSearchTextUppercase); 
        }

        internal override bool Load(ArchiverLoad load)
        {
            bool bRetVal = base.Load(load);
            // A stored name that is empty or only whitespace is replaced with the size-based name,
            // e.g. a 480x640 LayoutSize gives "480x640". DesignValue must be non-null for Trim.
            if (LayoutDisplayName.DesignValue.Trim().Length == 0)
            {
                LayoutDisplayName.DesignValue = DefaultLayoutDisplayName(LayoutSize.DesignValue.Width, LayoutSize.DesignValue.Height);
            }
            return bRetVal;
        }
        #endregion

        /// <summary>
        /// Plain holder pairing a size with its display text and layout name. ToString returns
        /// strText, so anything that shows the item through ToString displays that text.
        /// </summary>
        internal class LayoutItem
        {
            public Size szLayout;
            public string strText;
            public string strLayoutName;
            public LayoutItem(Size size, string text, string layoutname)
            {
                szLayout = size;
                strText = text;
                strLayoutName = layoutname;
            }

            public override string ToString()
            {
                return strText;
            }
        }
    }
}
