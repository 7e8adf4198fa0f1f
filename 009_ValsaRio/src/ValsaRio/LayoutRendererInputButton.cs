/*
 * Paints an input button element in the designer at the given scale and layout, handing shape and
 * drawing to ButtonDrawing. DrawElement converts the layout's design values into client pixels and
 * clips to the button's painted area within the client area. It then builds the outline paths and
 * draws with colors, images and text from the button and font settings from the layout. The OS
 * default style overrides the border, shape and background color. Clip region and smoothing mode
 * are restored in a finally block, and any exception is logged rather than passed up.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using NorsaTec;
using EvneNex.Elements;
using EvneNex;
using PelmeRia.Elements;

namespace ValsaRio
{
    internal class LayoutRendererInputButton : ElementRendererBase
    {

        internal override void DrawElement(Graphics graf, ITElement element, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            try
            {
                // An element that is not an input button, or has no layout of this name, is
                // skipped without drawing.
                ITInputButton Button = element as ITInputButton;
                if (Button != null)
                {
                    ITElementLayout layout = element.listElementLayouts.GetLayoutByName(strLayoutName) as ITElementLayout;
                    if (layout != null)
                    {
                        SmoothingMode OldSmoothing = graf.SmoothingMode; //store off the original - we will need to restore it before we return control
                        graf.SmoothingMode = SmoothingMode.AntiAlias;

                        _ScaleFactor.SetScaleFactor(szScale);

                        int iLeft = _ScaleFactor.ScaleX(layout.Left.DesignValue) + ClientDimensions.Left;
                        int iTop = _ScaleFactor.ScaleY(layout.Top.DesignValue) + ClientDimensions.Top;
                        int iWidth = _ScaleFactor.ScaleX(layout.Width.DesignValue);
                        int iHeight = _ScaleFactor.ScaleY(layout.Height.DesignValue);

                        int iBorderWidth = _ScaleFactor.ScaleX(Button.BorderWidth.DesignValue);
                        if (Button.OSDefaultStyle.DesignValue == true)
                        {
                            // The OS default style always uses a scaled one-pixel border.
                            iBorderWidth = _ScaleFactor.ScaleX(1);
                        }
                        // Widens the clip left and upward by half the border: a 4-pixel border
                        // gives 2, and a 1-pixel border gives 0.
                        int iBorderOffset = iBorderWidth / 2;

                        int iDropShadowDistance = _ScaleFactor.ScaleX(Button.DropShadowDistance.DesignValue);

                        Rectangle rButtonRect = new Rectangle(iLeft, iTop, iWidth, iHeight);

                        Region clipRegionHolder = graf.Clip; //temporary hold the Clip Region since we are going to mess with it
                        try
                        {

                        // The clip area covers the button plus its border and drop shadow. For
                        // left 10, width 100, border 4 and shadow 3, it starts at x 8 with width
                        // 108 and reaches x 115. The intersection keeps painting inside the client
                        // area, and when none of it is inside, nothing is drawn.
                        Rectangle rIntersected = new Rectangle(
                            iLeft - iBorderOffset,
                            iTop - iBorderOffset,
                            iWidth + 1 + iBorderWidth + iDropShadowDistance,
                            iHeight + 1 + iBorderWidth + iDropShadowDistance);

                        rIntersected.Intersect(ClientDimensions);


                        if (rIntersected.IsEmpty == false)
                        {
                            graf.Clip = new Region(rIntersected);

                            // The OS default style always draws a rectangle, whatever ButtonShape
                            // holds.
                            ButtonSettings.ButtonShapes eButtonShape = Button.ButtonShape.DesignValue;
                            if (Button.OSDefaultStyle.DesignValue == true)
                            {
                                eButtonShape = ButtonSettings.ButtonShapes.Rectangle;
                            }

                            ButtonDrawing ButtonDraw = new ButtonDrawing(
                                _ScaleFactor,
                                iLeft, iTop, iWidth, iHeight,
                                eButtonShape,
                                _ScaleFactor.ScaleX(Button.CornerRadius.DesignValue),
                                _ScaleFactor.ScaleX(Button.DropShadowDistance.DesignValue));

                            // build the GraphicPaths that are involved with this button

                            GraphicsPath gfOutline = new GraphicsPath();
                            GraphicsPath gfHighlightRectangle = new GraphicsPath();
                            GraphicsPath gfHighlightFill = new GraphicsPath();
                            GraphicsPath gfShadowRectangle = new GraphicsPath();
                            GraphicsPath gfShadowFill = new GraphicsPath();

                            // The five paths start empty and pass by reference through
                            // BuildOutlinePaths, and the same variables are then given to
                            // DrawButton.
                            ButtonDraw.BuildOutlinePaths(
                                ref gfOutline,
                                ref gfHighlightRectangle,
                                ref gfHighlightFill,
                                ref gfShadowRectangle,
                                ref gfShadowFill);

                            Color BackColor = Button.BackgroundColor.DesignValue;
                            if (Button.OSDefaultStyle.DesignValue == true)
                            {
                                BackColor = Color.LightGray;
                            }

                            // The caption comes from the owning program's string table for
                            // GlobalCore.CurrentLanguage, keyed by the name BuildTextPropertyName
                            // returns, not from a property on the button.
                            string strText = Button.Parent.Program.stringTable.GetStringTableEntryOrDefault(GlobalCore.CurrentLanguage, Button.BuildTextPropertyName(""));

                            // Font settings come from the layout. Colors, border, shadow, images,
                            // margins and alignment come from the button, with BackColor and
                            // iBorderWidth already adjusted for the OS default style.
                            ButtonDraw.DrawButton(graf, Button.ButtonType.DesignValue,
                                              BackColor, Button.ForegroundColor.DesignValue, Button.TopGradientColor.DesignValue, Button.BottomGradientColor.DesignValue, Button.BorderColor.DesignValue, iBorderWidth, Button.DropShadowColor.DesignValue, iDropShadowDistance, true, false, Button.PressDisplay.DesignValue, false, Button.FocusDisplay.DesignValue,
                                              Button.ButtonImage.DesignValue, Button.ButtonImagePressed.DesignValue, Button.ButtonImageDisabled.DesignValue, Button.ButtonImageFocused.DesignValue, Button.ImageHorzMargin.DesignValue, Button.ImageVertMargin.DesignValue, Button.ImageWidth.DesignValue, Button.ImageHeight.DesignValue, Button.ImageAlignment.DesignValue,
                                              layout.FontName.DesignValue, layout.FontHeight.DesignValue, layout.FontWidth.DesignValue, layout.FontBold.DesignValue, layout.FontItalic.DesignValue, layout.FontUnderline.DesignValue, layout.FontStrikeout.DesignValue, Button.TextHorzMargin.DesignValue, Button.TextVertMargin.DesignValue, Button.TextAlignment.DesignValue,
                                              strText,
                                              Button.Parent.Program,
                                              gfOutline, gfHighlightRectangle, gfHighlightFill, gfShadowRectangle, gfShadowFill);
                        }
                        }
                        finally
                        {
                            // Runs even when drawing throws, so the caller's clip and smoothing
                            // mode are back before the outer catch logs the error.
                            graf.Clip = clipRegionHolder;
                            graf.SmoothingMode = OldSmoothing; //restore the original smoothing mode
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }
    }
}
