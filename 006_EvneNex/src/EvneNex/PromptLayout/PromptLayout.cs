/*
 * Describes a prompt's screen layouts and picks one for a given screen size. Each layout adds
 * background, status bar, size and display-name properties to the base save list. A layout created
 * from scratch gets a new GUID as its name, and SetParent passes the parent on to each property.
 * The list fixes its archive node names and finds layouts by size or by display name.
 * DetermineLayoutFromScreenSize runs a chain of matching steps, from exact size through whole
 * multiples and same-aspect fits to a fallback on the first layout. It returns the chosen layout
 * with a uniform scale of at least 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using EvneNex.Layout;
using EvneNex.Archiver;
using NorsaTec;

namespace EvneNex.PromptLayout
{
    /// <summary>
    /// This class represents one layout, be it portrait or landscape
    /// </summary>
    public class ITPromptLayout : ITLayoutBase
    {
        #region Properties

        /// <summary>
        /// Defaults are set in InitializeMembers, which the base constructor calls.
        /// </summary>
        public ITPropertyType<Color> BackgroundColor;
        public ITPropertyType<bool> UseBackgroundImage;
        public ITPropertyType<string> BackgroundImage;
        public ITPropertyType<ITGlobalEnums.BackgroundImageOption> BackgroundImageOption;
        public ITPropertyType<Color> StatusBarColor;

        // The LayoutSize is the size of the layout in design-time. If the user changed the window
        // size such that it is not a multiple of the design size, then there will be extra dead space.
        public ITPropertyType<Size> LayoutSize;
        /// <summary>
        /// Defaults to 0x0.
        /// </summary>
        public ITPropertyType<Size> LayoutUsableSize;
        public ITPropertyType<ITGlobalEnums.FullScreenMode> FullScreenMode;

        /// <summary>
        /// Display text; it defaults to "240x320", and Load rebuilds it from LayoutSize when it is
        /// blank.
        /// </summary>
        public ITPropertyType<string> LayoutDisplayName;

        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public ITPromptLayout()
        {
            // The base constructor has already created the properties, so only the name is set
            // here, giving each new layout a unique GUID name. The copy constructor does not pass
            // through this constructor and keeps the source's name.
            LayoutName.DesignValue = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="NewParent"></param>
        public ITPromptLayout(Object NewParent)
            : this()
        {
            // SetParent rebinds every property that was created with a null parent.
            SetParent(NewParent);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="LayoutSize"></param>
        /// <param name="FullScreenMode"></param>
        /// <param name="LayoutDisplayName"></param>
        /// <param name="NewParent"></param>
        public ITPromptLayout(Size LayoutSize, ITGlobalEnums.FullScreenMode FullScreenMode, string LayoutDisplayName, Object NewParent)
            : this(NewParent)
        {
            // this. selects the fields over the parameters of the same name.
            this.LayoutSize.DesignValue = LayoutSize;
            this.FullScreenMode.DesignValue = FullScreenMode;
            this.LayoutDisplayName.DesignValue = LayoutDisplayName;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="old"></param>
        /// <param name="NewParent"></param>
        public ITPromptLayout(ITPromptLayout old, Object NewParent)
            : base(old)
        {
            // The base copy constructor has already created default properties and copied
            // LayoutName. These lines replace the defaults with copies of the source's values,
            // bound to the new parent.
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

            // Rebuilds the save list so it points at the copied property objects instead of the
            // defaults created earlier.
            AddPropertiesToSaveList();
        }
        #endregion

        protected override void InitializeMembers()
        {
            // This runs from the base constructor, before _Parent is set, so every property starts
            // with a null parent.
            BackgroundColor = new ITPropertyType<Color>("BackgroundColor", Color.White, _Parent);
            UseBackgroundImage = new ITPropertyType<bool>("UseBackgroundImage", false, _Parent);
            BackgroundImage = new ITPropertyType<string>("BackgroundImage", "", _Parent);
            BackgroundImageOption = new ITPropertyType<ITGlobalEnums.BackgroundImageOption>("BackgroundImageOption", ITGlobalEnums.BackgroundImageOption.Stretched, _Parent);

            // 240x320 is the default design size, and it matches the default display name.
            LayoutSize = new ITPropertyType<Size>("LayoutSize", new Size(240, 320), _Parent);
            LayoutUsableSize = new ITPropertyType<Size>("LayoutUsableSize", new Size(0,0), _Parent);
            LayoutDisplayName = new ITPropertyType<string>("LayoutDisplayName", "240x320", _Parent);
            FullScreenMode = new ITPropertyType<ITGlobalEnums.FullScreenMode>("FullScreenMode", ITGlobalEnums.FullScreenMode.Normal, _Parent);
            StatusBarColor = new ITPropertyType<Color>("StatusBarColor", Color.Black, _Parent);

            // The base constructor calls AddPropertiesToSaveList again right after this. Because
            // the list is cleared each time, it ends up with one entry per property.
            AddPropertiesToSaveList();
        }

        protected override void AddPropertiesToSaveList()
        {
            // The base call clears the list and adds LayoutName, so LayoutName comes first and
            // these properties follow in this order.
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
        /// 
        /// </summary>
        /// <param name="NewParent"></param>
        public override void SetParent(object NewParent)
        {
            _Parent = NewParent;
            // Rebinds each non-null property, along with _Parent, to the new parent.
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

        public static string DefaultLayoutDisplayName(int LayoutWidth, int LayoutHeight)
        {
            // Joins width and height with "x", so (480, 640) gives "480x640".
            return LayoutWidth.ToString() + "x" + LayoutHeight.ToString();
        }

        internal override bool Load(ArchiverLoad load)
        {
            bool bSuccess = base.Load(load);
            // A blank or whitespace display name is replaced by the size text; an archive with
            // LayoutSize 320x240 and no display name ends up with "320x240".
            if (LayoutDisplayName.DesignValue.Trim().Length == 0)
            {
                LayoutDisplayName.DesignValue = DefaultLayoutDisplayName(
                    LayoutSize.DesignValue.Width,
                    LayoutSize.DesignValue.Height);
            }
            return bSuccess;
        }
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
                // Anything that shows the item through ToString shows strText instead of the type
                // name.
                return (strText);
            }
        }
    }

    /// <summary>
    /// 
    /// </summary>
    public class ITPromptLayoutList :
        ITLayoutListBase<ITPromptLayout>
    {
        private object _Parent;

        public ITPromptLayoutList(Object Parent)
        {
            // Sets the archive object names that the base Save writes.
            _Parent = Parent;
            sLayoutListNode = "PromptLayoutList";
            sLayoutNode = "PromptLayout";
        }

        public List<string> GetLayoutNames()
        {
            // Returns LayoutName values, which are GUIDs for layouts created from scratch, not
            // display names.
            List<string> list = new List<string>(256);
            foreach (ITPromptLayout layout in this)
            {
                list.Add(layout.LayoutName.DesignValue);
            }
            return list;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="old"></param>
        /// <param name="Parent"></param>
        public void CopyElements(ITPromptLayoutList old, Object Parent)
        {
            // Takes the source's node names, empties this list, then adds copies bound to this
            // list's own parent.
            sLayoutListNode = old.sLayoutListNode;
            sLayoutNode = old.sLayoutNode;
            this.Clear();
            foreach (ITPromptLayout layout in old)
            {
                this.Add(new ITPromptLayout(layout, _Parent));
            }
        }

        public ITPromptLayout FindLayoutBySize(Size LayoutSize)
        {
            ITPromptLayout layoutResult = null;
            try
            {
                foreach (ITPromptLayout ELayout in this)
                {
                    // Size equality needs both width and height to match. Returns the first match,
                    // or null when none matches.
                    if (ELayout.LayoutSize.DesignValue == LayoutSize)
                    {
                        layoutResult = ELayout;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }
            return layoutResult;
        }

        public ITPromptLayout GetLayoutByNameDisplay(string strLayoutDisplayName)
        {
            ITPromptLayout layoutResult = null;
            try
            {
                foreach (ITPromptLayout ELayout in this)
                {
                    // Matches on display name, ignoring case; the first match wins.
                    if (string.Compare(ELayout.LayoutDisplayName.DesignValue, strLayoutDisplayName, true) == 0)
                    {
                        layoutResult = ELayout;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }
            return layoutResult;
        }

        public bool DetermineLayoutFromScreenSize(Size szScreenSize, ref ITPromptLayout layoutResult, ref SizeF szScaling)
        {
            bool bSuccess = false;
            // layoutResult is cleared first. The caller's incoming szScaling matters only in step
            // 4, where it sets the least number of repetitions a layout must reach on each axis.
            layoutResult = null;
            // The screen's aspect ratio is worked out once, for use in step 3a.
            ITGlobalEnums.AspectRatio RequestedAspectRatio = DetermineAspectRatio(szScreenSize.Width, szScreenSize.Height);
            try
            {
                // Step 1: Look for an exact match in the layout size and window size
                foreach (ITPromptLayout layout in this)
                {
                    // An exact size match is used at scale 1.
                    if (layout.LayoutSize.DesignValue == szScreenSize)
                    {
                        layoutResult = layout;
                        bSuccess = true;
                        szScaling = new SizeF(1.0F, 1.0F);
                        break;
                    }
                }

                if (!bSuccess)
                {
                    // Step 2: Look for integer multiple and integer multiple only and pick the layout size whcih gives the best yield
                    int iBestRepetitionsX = 0;
                    int iBestRepetitionsY = 0;

                    ITPromptLayout IntegerMultipleLayout = null;
                    foreach (ITPromptLayout layout in this)
                    {
                        // Only layouts that divide the screen evenly on both axes qualify. The
                        // first one always becomes the candidate. A later one replaces it only if
                        // its repetition counts are equal on both axes and no higher than the
                        // current best, so the larger layout wins. On a 720x960 screen, 240x320
                        // (3x3) is taken first and 360x480 (2x2) replaces it, giving scale 2. A
                        // layout with zero width or height throws here; the catch logs it and the
                        // later steps do not run.
                        if (((szScreenSize.Width % layout.LayoutSize.DesignValue.Width) == 0) &&
                            ((szScreenSize.Height % layout.LayoutSize.DesignValue.Height) == 0))
                        {
                            int iRepetitionsX = szScreenSize.Width / layout.LayoutSize.DesignValue.Width;
                            int iRepetitionsY = szScreenSize.Height / layout.LayoutSize.DesignValue.Height;

                            if ((iRepetitionsX <= iBestRepetitionsX) && (iRepetitionsY <= iBestRepetitionsY) &&
                                (iRepetitionsX == iRepetitionsY) && (iRepetitionsX > 0) && (iRepetitionsY > 0) ||
                                (IntegerMultipleLayout == null))
                            {
                                iBestRepetitionsX = iRepetitionsX;
                                iBestRepetitionsY = iRepetitionsY;

                                IntegerMultipleLayout = layout;
                            }
                        }
                    }

                    if (IntegerMultipleLayout != null)
                    {
                        layoutResult = IntegerMultipleLayout;
                        // The scale is the smaller repetition count. A first candidate of 240x160
                        // on a 480x640 screen repeats 2 and 4 times, giving scale 2.
                        szScaling = new SizeF(Math.Min(iBestRepetitionsX, iBestRepetitionsY),
                            Math.Min(iBestRepetitionsX, iBestRepetitionsY));
                        bSuccess = true;
                    }
                }

                if (!bSuccess)
                {
                    // Step 3a: Look for a partial integer multiple (meaning it's an integer multiple using the aspect ratios) and pick the layout size whcih gives the best yield
                    int iBestRepetitionsX = 0;
                    int iBestRepetitionsY = 0;

                    ITPromptLayout IntegerPartialMultipleLayout = null;
                    foreach (ITPromptLayout layout in this)
                    {
                        // One axis dividing evenly is enough, but the layout must share the
                        // screen's aspect ratio. A later layout replaces the candidate only with
                        // no more repetitions than the best and with one axis repeated exactly
                        // once. On an 800x600 screen, a 400x320 layout repeats 2 and 1 times,
                        // giving scale 1.
                        if (((szScreenSize.Width % layout.LayoutSize.DesignValue.Width) == 0) ||
                            ((szScreenSize.Height % layout.LayoutSize.DesignValue.Height) == 0))
                        {
                            if (DetermineAspectRatio(layout.LayoutSize.DesignValue.Width,
                                layout.LayoutSize.DesignValue.Height) != RequestedAspectRatio)
                                continue;

                            int iRepetitionsX = szScreenSize.Width / layout.LayoutSize.DesignValue.Width;
                            int iRepetitionsY = szScreenSize.Height / layout.LayoutSize.DesignValue.Height;

                            if ((iRepetitionsX <= iBestRepetitionsX) && (iRepetitionsY <= iBestRepetitionsY) &&
                                (((iRepetitionsY == 1) || (iRepetitionsX == 1)) &&
                                (iRepetitionsX > 0) && (iRepetitionsY > 0)) ||
                                (IntegerPartialMultipleLayout == null))
                            {
                                iBestRepetitionsX = iRepetitionsX;
                                iBestRepetitionsY = iRepetitionsY;

                                IntegerPartialMultipleLayout = layout;
                            }
                        }
                    }

                    if (IntegerPartialMultipleLayout != null)
                    {
                        layoutResult = IntegerPartialMultipleLayout;
                        szScaling = new SizeF(Math.Min(iBestRepetitionsX, iBestRepetitionsY),
                            Math.Min(iBestRepetitionsX, iBestRepetitionsY));
                        bSuccess = true;
                    }
                }

                if (!bSuccess)
                {
                    // Step 3b: Look for multiple layouts where the aspect ratio is the same and they fit together featly
                    int iBestRepetitionsX = 0;
                    int iBestRepetitionsY = 0;
                    int iBestRemainderX = 0;    // This is the under/over size of the screen compared to the layout size.
                    int iBestRemainderY = 0;
                    double iBestUsableX = 0;
                    double iBestUsableY = 0;

                    ITPromptLayout BestLayout = null;
                    foreach (ITPromptLayout layout in this)
                    {
                        // Any layout whose whole repetition counts are equal on both axes
                        // qualifies, zero included. A later one replaces the candidate only with
                        // no more repetitions and strictly smaller leftovers on both axes.
                        int iRemainderX = szScreenSize.Width % layout.LayoutSize.DesignValue.Width;
                        int iRemainderY = szScreenSize.Height % layout.LayoutSize.DesignValue.Height;

                        int iRepetitionsX = szScreenSize.Width / layout.LayoutSize.DesignValue.Width;
                        int iRepetitionsY = szScreenSize.Height / layout.LayoutSize.DesignValue.Height;

                        if (iRepetitionsX == iRepetitionsY)
                        {
                            if ((iRepetitionsX <= iBestRepetitionsX) && (iRepetitionsY <= iBestRepetitionsY) &&
                                (iRemainderX < iBestRemainderX) && (iRemainderY < iBestRemainderY) &&
                                (iRepetitionsX > 0) && (iRepetitionsY > 0) ||
                                (BestLayout == null))
                            {
                                iBestRepetitionsX = iRepetitionsX;
                                iBestRepetitionsY = iRepetitionsY;
                                iBestRemainderX = iRemainderX;
                                iBestRemainderY = iRemainderY;
                                // 2 * W / w is integer division before dividing by 2.0, so the
                                // scale rounds down to a half step. A 700x900 screen with a
                                // 240x320 layout gives 1400/240 = 5 and 1800/320 = 5, so 2.5 on
                                // each axis.
                                iBestUsableX = 2 * szScreenSize.Width / layout.LayoutSize.DesignValue.Width / 2.0;
                                iBestUsableY = 2 * szScreenSize.Height / layout.LayoutSize.DesignValue.Height / 2.0;

                                BestLayout = layout;
                            }
                        }
                    }

                    if (BestLayout != null)
                    {
                        layoutResult = BestLayout;
                        szScaling = new SizeF(Math.Min((float)iBestUsableX, (float)iBestUsableY), Math.Min((float)iBestUsableX,
                            (float)iBestUsableY));
                        bSuccess = true;
                    }
                }

                if(!bSuccess)
                {
                    // Step 4: Bigger layout scenarios that pack into the Multiplier without any left over
                    int iBestRepetitionsX = 0;
                    int iBestRepetitionsY = 0;
                    double iBestUsableX = 0;
                    double iBestUsableY = 0;

                    ITPromptLayout BestLayout = null;
                    foreach (ITPromptLayout layout in this)
                    {
                        int iRepetitionsX = szScreenSize.Width / layout.LayoutSize.DesignValue.Width;
                        int iRepetitionsY = szScreenSize.Height / layout.LayoutSize.DesignValue.Height;

                        // szScaling still holds the caller's value here, because every earlier
                        // assignment also ended the search. A layout qualifies only if it repeats
                        // at least that many times on each axis, and among those the one with
                        // fewer repetitions wins.
                        if (iRepetitionsX >= szScaling.Width && iRepetitionsY >= szScaling.Height)
                        {
                            // Choose the largest layout this way as it's the cloeste match.
                            if ((iRepetitionsX <= iBestRepetitionsX) && (iRepetitionsY <= iBestRepetitionsY) &&
                                (iRepetitionsX > 0) && (iRepetitionsY > 0) ||
                                (BestLayout == null))
                            {
                                iBestRepetitionsX = iRepetitionsX;
                                iBestRepetitionsY = iRepetitionsY;
                                // Uses the same half-step rounding as step 3b.
                                iBestUsableX = 2 * szScreenSize.Width / layout.LayoutSize.DesignValue.Width / 2.0;
                                iBestUsableY = 2 * szScreenSize.Height / layout.LayoutSize.DesignValue.Height / 2.0;
                                BestLayout = layout;
                            }
                        }
                    }

                    if (BestLayout != null)
                    {
                        layoutResult = BestLayout;
                        szScaling = new SizeF(Math.Min((float)iBestUsableX, (float)iBestUsableY), Math.Min((float)iBestUsableX,
                            (float)iBestUsableY));
                        bSuccess = true;
                    }
                }

                if (!bSuccess && (Count>0))
                {
                    // Step 5: Everything else 
                    layoutResult = (ITPromptLayout)this[0];
                    bSuccess = true;
                    int iRepetitionsX = szScreenSize.Width / layoutResult.LayoutSize.DesignValue.Width;
                    int iRepetitionsY = szScreenSize.Height / layoutResult.LayoutSize.DesignValue.Height;
                    if (iRepetitionsY == 0) iRepetitionsY = 1;
                    float BestUsableX = 2 * szScreenSize.Width / layoutResult.LayoutSize.DesignValue.Width / 2F;
                    float BestUsableY = 2 * szScreenSize.Height / layoutResult.LayoutSize.DesignValue.Height / 2F;
                    szScaling = new SizeF(Math.Min(BestUsableX, BestUsableY), Math.Min(BestUsableX, BestUsableY));
                }
            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }

            // Layouts are never scaled down. Any scale under 1 becomes 1x1, even when no layout
            // was found, which overwrites a caller value below 1. With an empty list the result is
            // false and layoutResult stays null.
            if (szScaling.Width < 1F || szScaling.Height < 1F)
            {
                szScaling = new SizeF(1.0F, 1.0F);
            }
            return bSuccess;
        }

        private ITGlobalEnums.AspectRatio DetermineAspectRatio(int iWidth, int iHeight)
        {
            // Square when width and height are equal, Landscape when wider, otherwise Portrait; a
            // 0x0 size counts as Square.
            ITGlobalEnums.AspectRatio Aspect = ITGlobalEnums.AspectRatio.Portrait;
            if (iWidth == iHeight)
            {
                Aspect = ITGlobalEnums.AspectRatio.Square;
            }
            else if (iWidth > iHeight)
            {
                Aspect = ITGlobalEnums.AspectRatio.Landscape;
            }

            return Aspect;
        }
    }
}
