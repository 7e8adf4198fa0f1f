using System;
using System.Collections.Generic;

using System.Drawing;

using EvneNex;
using EvneNex.Archiver;
using EvneNex.Layout;
using NorsaTec;

namespace EvneNex.PromptLayout {
    /// <summary>
    /// List of prompt layouts saved under the "PromptLayoutList" node with one "PromptLayout" node
    /// per entry.
    /// </summary>
    public class ITPromptLayoutList : ITLayoutListBase<ITPromptLayout> {
        private object _Parent;
        public ITPromptLayoutList(object Parent) {
            _Parent = Parent;
            sLayoutListNode = "PromptLayoutList";
            sLayoutNode = "PromptLayout";
        }

        public List<String> GetLayoutNames() {
            List<String> lstNames = new List<string>();

            foreach (ITPromptLayout layout in this) {
                lstNames.Add(layout.LayoutName.DesignValue);
            }

            return (lstNames);
        }

        public void CopyElements(ITPromptLayoutList old, object Parent) {
            this.sLayoutListNode = old.sLayoutListNode;
            this.sLayoutNode = old.sLayoutNode;
            this.Clear();
            foreach (ITPromptLayout o in old) {
                // Copies are parented to this list's own parent; the Parent argument is not used.
                this.Add(new ITPromptLayout(o, _Parent));
            }
        }

        public ITPromptLayout FindLayoutBySize(Size LayoutSize) {
            ITPromptLayout layout = null;

            try {
                foreach (ITPromptLayout o in this) {
                    // Only an exact match on the design size counts; the first match in list order
                    // wins.
                    if (o.LayoutSize.DesignValue == LayoutSize) {
                        layout = o;
                        break;
                    }
                }
            }
            catch (Exception ex) {
                ErrorLogging.LogException(ex);
            }
            return (layout);
        }

        public ITPromptLayout GetLayoutByNameDisplay(string strLayoutDisplayName) {
            ITPromptLayout layout = null;
            try {
                foreach (ITPromptLayout lm in this) {
                    // Display names are compared ignoring case, and the first match in list order
                    // is returned.
                    if (String.Compare(lm.LayoutDisplayName.DesignValue, strLayoutDisplayName, true) == 0) {
                        layout = lm;
                        break;
                    }
                }
            }
            catch (Exception ex) {
                ErrorLogging.LogException(ex);
            }
            return layout;
        }

        //We want to choose a layout on initialization based on the inputted size with the following rules
        // 1) First try and find a layout with exact same size as display size (easy)
        // 2) Second try and find a layout where the modulus of the screen % the size == 0 for both dimmension, and pick the one with the largest denominator (Square aspect 1:1)
        // 3) Third try and find a layout where the modulus of the screen % the size == 0 for one of the dimmensions, and pick the one with the largest denominator (Aspect ration matches) ***Note any aspect ratio thats common across windows works - i.e. 4:3, 16:9#
        // 4) Try and find a layout where the moduluse of the screen % the size == 0 for one of the dimmensions, and pick the one with the smallest modulus, compensate
        // 5) Try and find a layout where there is no modulous reminder, but the layout is less than the screen (only layout I can think of where this is true is the 470x320 layout
        // 6) Finally, choose some layout that fits in the screen so that something can at least be displayed.  The scaling factor is calculated as the smaller of the 
        //        imbalance between the width and height
        public bool DetermineLayoutFromScreenSize(Size szScreenSize, ref ITPromptLayout layoutResult,
            ref System.Drawing.SizeF szScaling) {
            // szScaling is only written by the step that finds a layout, and is clamped to at
            // least 1x1 at the end, so callers always get a scale of 1 or more.
            bool bRetVal = false;
            layoutResult = null;

            ITGlobalEnums.AspectRatio aspectRatioScreen = DetermineAspectRatio(szScreenSize.Width, szScreenSize.Height);

            try {
                //Step 1 try to find an exact match
                foreach (ITPromptLayout layout in this) {
                    if (layout.LayoutSize.DesignValue == szScreenSize) {
                        layoutResult = layout;
                        bRetVal = true;
                        szScaling = new SizeF(1, 1);
                        break;
                    }
                }
                if (!bRetVal) {
                    //Start the Step 2 implementation
                    int iLargestWidthScale = 0;
                    int iLargestHeightScale = 0;
                    ITPromptLayout layoutFavorite = null;

                    foreach (ITPromptLayout layout in this) {
                        // A layout with a zero width or height makes these modulus and division
                        // steps throw; the exception is logged and whatever result was set so far
                        // is returned.
                        if ((szScreenSize.Width % layout.LayoutSize.DesignValue.Width == 0) &&
                            (szScreenSize.Height % layout.LayoutSize.DesignValue.Height == 0)) {
                            // For example a 480x640 screen and a 240x320 layout give a
                            // whole-number scale of 2 on both axes.
                            int WidthScale = szScreenSize.Width / layout.LayoutSize.DesignValue.Width;
                            int HeightScale = szScreenSize.Height / layout.LayoutSize.DesignValue.Height;

                            // The first candidate always becomes the favourite; a later one
                            // replaces it only if its scales are equal on both axes, greater than
                            // zero and no larger than the favourite's.
                            if ((WidthScale <= iLargestWidthScale) && (HeightScale <= iLargestHeightScale) && (WidthScale == HeightScale) && (WidthScale > 0) && (HeightScale > 0) ||
                                (layoutFavorite == null)) {
                                iLargestWidthScale = WidthScale;
                                iLargestHeightScale = HeightScale;
                                layoutFavorite = layout;
                            }
                        }
                    }
                    if (layoutFavorite != null) {
                        layoutResult = layoutFavorite;
                        // Both axes get the same factor, the smaller of the two scales, so the
                        // layout keeps its proportions.
                        szScaling = new SizeF(Math.Min(iLargestWidthScale, iLargestHeightScale), Math.Min(iLargestWidthScale, iLargestHeightScale));
                        bRetVal = true;
                    }

                }
                if (!bRetVal) {
                    //Step 3 determine an aspect ratio match with an integer denominator
                    int iLargestWidthScale = 0;
                    int iLargestHeightScale = 0;
                    ITPromptLayout layoutFavorite = null;

                    foreach (ITPromptLayout layout in this) {
                        // Only one axis has to divide evenly here, but the layout must still have
                        // the same portrait, landscape or square shape as the screen.
                        if ((szScreenSize.Width % layout.LayoutSize.DesignValue.Width == 0) ||
                            (szScreenSize.Height % layout.LayoutSize.DesignValue.Height == 0)) {
                            //Compare aspect ratio matches
                            ITGlobalEnums.AspectRatio aspectRatioLayout = DetermineAspectRatio(layout.LayoutSize.DesignValue.Width, layout.LayoutSize.DesignValue.Height);
                            if (aspectRatioLayout == aspectRatioScreen) {
                                int WidthScale = szScreenSize.Width / layout.LayoutSize.DesignValue.Width;
                                int HeightScale = szScreenSize.Height / layout.LayoutSize.DesignValue.Height;

                                // A later candidate only replaces the favourite when one of its
                                // axes has a scale of exactly 1.
                                if ((WidthScale > 0) && (HeightScale > 0) && ((WidthScale <= iLargestWidthScale) && (HeightScale <= iLargestHeightScale) && ((HeightScale == 1) || (WidthScale == 1)) ||
                                    (layoutFavorite == null))) {
                                    iLargestWidthScale = WidthScale;
                                    iLargestHeightScale = HeightScale;
                                    layoutFavorite = layout;
                                }
                            }
                        }
                    }
                    if (layoutFavorite != null) {
                        layoutResult = layoutFavorite;
                        szScaling = new SizeF(Math.Min(iLargestWidthScale, iLargestHeightScale), Math.Min(iLargestWidthScale, iLargestHeightScale));
                        bRetVal = true;
                    }

                }

                if (!bRetVal) {
                    //Step 4 determine a layout where there is a modulous remainder, but that the 
                    //  there is a good aspect match
                    int iLargestWidthScale = 0;
                    int iLargestHeightScale = 0;
                    int iModWidth = 0;
                    int iModHeight = 0;
                    double scaleWidthExtended = 0.0;
                    double scaleHeightExtended = 0.0;
                    ITPromptLayout layoutFavorite = null;

                    foreach (ITPromptLayout layout in this) {
                        {
                            int WidthModulusRemainder = szScreenSize.Width % layout.LayoutSize.DesignValue.Width;
                            int HeightModulusRemainder = szScreenSize.Height % layout.LayoutSize.DesignValue.Height;

                            int WidthScale = szScreenSize.Width / layout.LayoutSize.DesignValue.Width;
                            int HeightScale = szScreenSize.Height / layout.LayoutSize.DesignValue.Height;

                            // Only layouts that scale by the same whole number on both axes are
                            // considered, even though a remainder is allowed.
                            if ((WidthScale == HeightScale) && (WidthScale > 0)) {
                                if ((WidthScale <= iLargestWidthScale) && (HeightScale <= iLargestHeightScale) && (WidthModulusRemainder < iModWidth) &&
                                    (HeightModulusRemainder < iModHeight) && (WidthScale > 0) && (HeightScale > 0) ||
                                    (layoutFavorite == null)) {
                                    iLargestWidthScale = WidthScale;
                                    iLargestHeightScale = HeightScale;
                                    iModWidth = WidthModulusRemainder;
                                    iModHeight = HeightModulusRemainder;
                                    // The integer expression is evaluated before dividing by 2.0,
                                    // so the result is always a whole number or a half, for
                                    // example 2*800/240 = 6, giving 3.0.
                                    scaleWidthExtended = (2 * szScreenSize.Width / layout.LayoutSize.DesignValue.Width) / 2.0;
                                    scaleHeightExtended = (2 * szScreenSize.Height / layout.LayoutSize.DesignValue.Height) / 2.0;
                                    layoutFavorite = layout;
                                }
                            }
                        }
                    }
                    if (layoutFavorite != null) {
                        layoutResult = layoutFavorite;
                        szScaling = new SizeF((float)Math.Min(scaleWidthExtended, scaleHeightExtended), (float)Math.Min(scaleWidthExtended, scaleHeightExtended));
                        bRetVal = true;
                    }
                }
                if (!bRetVal) {
                    //Step 5 determine a layout where there is a modulous remainder, but that the 
                    //  the layout is smaller than the screen size.  Safe assumption
                    int iLargestWidthScale = 0;
                    int iLargestHeightScale = 0;
                    double scaleWidthExtended = 0.0;
                    double scaleHeightExtended = 0.0;
                    ITPromptLayout layoutFavorite = null;

                    foreach (ITPromptLayout layout in this) {
                        int WidthScale = szScreenSize.Width / layout.LayoutSize.DesignValue.Width;
                        int HeightScale = szScreenSize.Height / layout.LayoutSize.DesignValue.Height;

                        // szScaling still holds whatever the caller passed in, so layouts are
                        // compared against that incoming scale.
                        if (WidthScale >= szScaling.Width && HeightScale >= szScaling.Height) {
                            if ((WidthScale <= iLargestWidthScale) && (HeightScale <= iLargestHeightScale) && (WidthScale > 0) && (HeightScale > 0) ||
                                (layoutFavorite == null)) {
                                iLargestWidthScale = WidthScale;
                                iLargestHeightScale = HeightScale;
                                scaleWidthExtended = (2 * szScreenSize.Width / layout.LayoutSize.DesignValue.Width) / 2.0;
                                scaleHeightExtended = (2 * szScreenSize.Height / layout.LayoutSize.DesignValue.Height) / 2.0;
                                layoutFavorite = layout;
                            }
                        }
                    }
                    if (layoutFavorite != null) {
                        layoutResult = layoutFavorite;
                        szScaling = new SizeF((float)Math.Min(scaleWidthExtended, scaleHeightExtended), (float)Math.Min(scaleWidthExtended, scaleHeightExtended));
                        bRetVal = true;
                    }
                }
                // Last resort: the first layout is used whenever the list has any entry, so the
                // method returns false only for an empty list or after an exception.
                if (!bRetVal && (this.Count > 0)) {
                    //Finally just default to the first layout
                    layoutResult = this[0] as ITPromptLayout;
                    bRetVal = true;
                    int iWidthModulus = szScreenSize.Width / layoutResult.LayoutSize.DesignValue.Width;
                    int iHeightModulus = szScreenSize.Height / layoutResult.LayoutSize.DesignValue.Height;

                    if (iWidthModulus == 0)
                        iWidthModulus = 1;

                    if (iHeightModulus == 0)
                        iHeightModulus = 1;

                    float scaleWidthExtended = (2 * szScreenSize.Width / layoutResult.LayoutSize.DesignValue.Width) / 2.0f;
                    float scaleHeightExtended = (2 * szScreenSize.Height / layoutResult.LayoutSize.DesignValue.Height) / 2.0f;
                    szScaling = new SizeF((float)Math.Min(scaleWidthExtended, scaleHeightExtended), (float)Math.Min(scaleWidthExtended, scaleHeightExtended));
                }

            }
            catch (Exception ex) {
                ErrorLogging.LogException(ex);
            }

            // A layout larger than the screen gives a scale below 1, for example 0.5; the result
            // is clamped to 1 so the layout is never shrunk.
            if (szScaling.Width < 1 || szScaling.Height < 1)
                szScaling = new SizeF(1, 1);

            return (bRetVal);

        }

        /// <summary>
        /// A width equal to the height is Square, a wider one is Landscape, and anything else is
        /// Portrait.
        /// </summary>
        private ITGlobalEnums.AspectRatio DetermineAspectRatio(int iWidth, int iHeight) {
            ITGlobalEnums.AspectRatio Retval = ITGlobalEnums.AspectRatio.Portrait;
            if (iWidth == iHeight) {
                Retval = ITGlobalEnums.AspectRatio.Square;
            }
            else if (iWidth > iHeight) {
                Retval = ITGlobalEnums.AspectRatio.Landscape;
            }
            return (Retval);
        }


    }
}
