/*
 * Holds the design-time properties of one prompt layout: background colour and image settings,
 * status bar colour, layout size, usable size, full-screen mode and display name, each wrapped in
 * an ITPropertyType that is tied to a parent object. InitializeMembers creates these properties
 * with default values, and the copy constructor clones them from another layout under a new
 * parent; both then register the properties in the save/load list. The parent can be changed later
 * with SetParent, which pushes the new parent down into every property that already exists. After
 * a load, a blank display name is filled in from the layout size.
 */
using System;
using System.Linq;

using System.Drawing;

using EvneNex.Archiver;
using NorsaTec;

using EvneNex.Layout;
using EvneNex.Themes;
using EvneNex.Prompts;

namespace EvneNex.PromptLayout
{
    public class ITPromptLayout : ITLayoutBase
    {
        /// <summary>
        /// These property fields stay null until InitializeMembers or the copy constructor creates
        /// them, which is why SetParent checks each one before using it.
        /// </summary>
        public ITPropertyType<Color> BackgroundColor;
        public ITPropertyType<bool> UseBackgroundImage;
        public ITPropertyType<String> BackgroundImage;
        public ITPropertyType<ITGlobalEnums.BackgroundImageOption> BackgroundImageOption;

        public ITPropertyType<Color> StatusBarColor;

        /// <summary>
        /// Defaults to 240x320, and Load uses it to build a display name when the loaded name is
        /// blank.
        /// </summary>
        public ITPropertyType<Size> LayoutSize;
        public ITPropertyType<Size> LayoutUsableSize;
        public ITPropertyType<ITGlobalEnums.FullScreenMode> FullScreenMode;
        public ITPropertyType<String> LayoutDisplayName;

        /// <summary>
        /// Each new layout gets a fresh GUID string as its LayoutName design value, so two layouts
        /// created this way never share a name.
        /// </summary>
        public ITPromptLayout()
            : base()
        {
            LayoutName.DesignValue = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the properties already carry a GUID name
        /// when SetParent hands the parent down to each of them.
        /// </summary>
        public ITPromptLayout(object NewParent) : this()
        {
            this.SetParent(NewParent);
        }

        public ITPromptLayout(Size LayoutSize, ITGlobalEnums.FullScreenMode FullScreenMode, String LayoutDisplayName, object NewParent) :
            this(NewParent)
        {
            // The design values are set only after the parent is attached, so each property is
            // already linked to that parent when its value is written.
            this.LayoutSize.DesignValue = LayoutSize;
            this.FullScreenMode.DesignValue = FullScreenMode;
            this.LayoutDisplayName.DesignValue = LayoutDisplayName;
        }

        /// <summary>
        /// Unlike the other constructors, this one chains to base(old) and not to this(), so it
        /// does not assign a new GUID here.
        /// </summary>
        public ITPromptLayout(ITPromptLayout old, object NewParent) : base(old)
        {
            // The parent must be set before the properties are cloned, because each clone receives
            // this._Parent.
            this._Parent = NewParent;

            this.BackgroundColor = new ITPropertyType<Color>(old.BackgroundColor, this._Parent);
            this.UseBackgroundImage = new ITPropertyType<bool>(old.UseBackgroundImage, this._Parent);
            this.BackgroundImage = new ITPropertyType<String>(old.BackgroundImage, this._Parent);
            this.BackgroundImageOption = new ITPropertyType<ITGlobalEnums.BackgroundImageOption>(old.BackgroundImageOption, this._Parent);

            this.LayoutSize = new ITPropertyType<Size>(old.LayoutSize, this._Parent);
            this.LayoutUsableSize = new ITPropertyType<Size>(old.LayoutUsableSize, this._Parent);
            this.LayoutDisplayName = new ITPropertyType<String>(old.LayoutDisplayName, this._Parent);
            this.FullScreenMode = new ITPropertyType<ITGlobalEnums.FullScreenMode>(old.FullScreenMode, this._Parent);

            this.StatusBarColor = new ITPropertyType<Color>(old.StatusBarColor, this._Parent);


            // The save/load list holds references to the property objects, so it can only be
            // filled after the clones above exist.
            AddPropertiesToSaveList();
        }


        /// <summary>
        /// Defaults are a white background, no background image, a stretched image option, a
        /// 240x320 size with the matching display name "240x320", a 0x0 usable size, normal
        /// full-screen mode and a black status bar.
        /// </summary>
        protected override void InitializeMembers()
        {
            BackgroundColor = new ITPropertyType<Color>("BackgroundColor", Color.White, _Parent);
            UseBackgroundImage = new ITPropertyType<bool>("UseBackgroundImage", false, _Parent);
            BackgroundImage = new ITPropertyType<string>("BackgroundImage", "", _Parent);
            BackgroundImageOption = new ITPropertyType<ITGlobalEnums.BackgroundImageOption>("BackgroundImageOption", ITGlobalEnums.BackgroundImageOption.Stretched, _Parent);

            LayoutSize = new ITPropertyType<Size>("LayoutSize", new Size(240, 320), _Parent);
            LayoutUsableSize = new ITPropertyType<Size>("LayoutUsableSize", new Size(0, 0), _Parent);
            LayoutDisplayName = new ITPropertyType<string>("LayoutDisplayName", "240x320", _Parent);
            FullScreenMode = new ITPropertyType<ITGlobalEnums.FullScreenMode>("FullScreenMode", ITGlobalEnums.FullScreenMode.Normal, _Parent);
            StatusBarColor = new ITPropertyType<Color>("StatusBarColor", Color.Black, _Parent);

            AddPropertiesToSaveList();
        }

        /// <summary>
        /// The base entries are added first, then these nine properties in a fixed order. Both
        /// InitializeMembers and the copy constructor call this as their last step, after the
        /// properties are created.
        /// </summary>
        protected override void AddPropertiesToSaveList()
        {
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

        /// <summary>
        /// Each property is checked for null, so this can run even before the properties have been
        /// created.
        /// </summary>
        public override void SetParent(object NewParent)
        {
            this._Parent = NewParent;

            if (BackgroundColor != null)
            {
                BackgroundColor.Parent = NewParent;
            }
            if (UseBackgroundImage != null)
            {
                UseBackgroundImage.Parent = NewParent;
            }
            if (BackgroundImage != null)
            {
                BackgroundImage.Parent = NewParent;
            }
            if (BackgroundImageOption != null)
            {
                BackgroundImageOption.Parent = NewParent;
            }
            if (LayoutSize != null)
            {
                LayoutSize.Parent = NewParent;
            }
            if (LayoutUsableSize != null)
            {
                LayoutUsableSize.Parent = NewParent;
            }
            if (LayoutDisplayName != null)
            {
                LayoutDisplayName.Parent = NewParent;
            }
            if (FullScreenMode != null)
            {
                FullScreenMode.Parent = NewParent;
            }
            if (StatusBarColor != null)
            {
                StatusBarColor.Parent = NewParent;
            }
        }

        /// <summary>
        /// For example, a width of 480 and a height of 640 give "480x640".
        /// </summary>
        public static string DefaultLayoutDisplayName(int LayoutWidth, int LayoutHeight)
        {
            string s = LayoutWidth.ToString() + "x" + LayoutHeight.ToString();
            return s;
        }

        //These are not thread safe, but that should not matter because they are Load and Save and occur from the implementation layer
        internal override bool Load(ArchiverLoad load)
        {
            bool bRetVal = base.Load(load);

            // Because the name is trimmed, a name made only of spaces also counts as blank. For
            // example, a loaded size of 480x640 with a blank name becomes "480x640".
            if (LayoutDisplayName.DesignValue.Trim().Length == 0)
            {
                LayoutDisplayName.DesignValue = ITPromptLayout.DefaultLayoutDisplayName(LayoutSize.DesignValue.Width, LayoutSize.DesignValue.Height);
            }

            return (bRetVal);
        }

        /// <summary>
        /// Pairs a size, its display text and a layout name. ToString returns only the text, so
        /// anything that shows the item through ToString displays strText.
        /// </summary>
        internal class LayoutItem
        {
            public Size szLayout;
            public string strText;
            public string strLayoutName;

            public LayoutItem(Size size, string text, string layoutname)
            {
                this.szLayout = size;
                this.strText = text;
                this.strLayoutName = layoutname;
            }

            public override string ToString()
            {
                return strText;
            }
        }
    }
}
