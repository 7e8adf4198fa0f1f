/*
 * Draws a designer preview of one radio button item. It finds the item's containing radio button,
 * then uses the container's RadiobuttonStyle to pick DrawPushbutton or DrawRadioButton. Those
 * helpers hand the actual painting to ButtonDrawing or RadioButtonDrawing. Nothing is drawn when
 * the container uses the OS default style, while the helpers apply the OS default overrides of the
 * item itself. The label comes from the program's string table for the current language, and the
 * caller's clip and smoothing mode are restored in a finally block.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using PelmeRia.Elements;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;

namespace ValsaRio
{
    internal class LayoutRendererInputRadiobutton : ElementRendererBase
    {
        internal override void DrawElement(Graphics graf, ITElement element, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            try
            {
                ITInputRadiobuttonItem rbi = element as ITInputRadiobuttonItem;
                if (rbi != null)
                {
                    // The item must sit inside an ITInputRadiobutton container, because the style
                    // and the label key both come from the container.
                    ITInputRadiobutton rb = rbi.ContainerElement() as ITInputRadiobutton;
                    if (rb != null)
                    {
                        // The layout is looked up on the item, not on its container.
                        ITElementLayout layout = element.listElementLayouts.GetLayoutByName(strLayoutName) as ITElementLayout;
                        if (layout != null)
                        {
                            SmoothingMode sm = graf.SmoothingMode;
                            Region clipRegion = graf.Clip;
                            graf.SmoothingMode = SmoothingMode.AntiAlias;
                            try
                            {

                            _ScaleFactor.SetScaleFactor(szScale);

                            // A container in OS default style draws nothing. A style other than
                            // PushButton, LeftCheck or RightCheck also draws nothing.
                            if (!rb.OSDefaultStyle.DesignValue)
                            {
                                switch (rb.RadiobuttonStyle.DesignValue)
                                {
                                    case ITInputRadiobutton.RadiobuttonStyles.PushButton:
                                        DrawPushbutton(graf, rb, rbi, ClientDimensions, layout);
                                        break;
                                    case ITInputRadiobutton.RadiobuttonStyles.LeftCheck:
                                    case ITInputRadiobutton.RadiobuttonStyles.RightCheck:
                                        DrawRadioButton(graf, rb, rbi, ClientDimensions, layout);
                                        break;
                                }
                            }
                            }
                            finally
                            {
                                graf.Clip = clipRegion;
                                graf.SmoothingMode = sm;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }


        /// <summary>
        /// Draws the check-style item inside the scaled layout rectangle, clipped to the part that
        /// lies within the client area.
        /// </summary>
        void DrawRadioButton(Graphics graf, ITInputRadiobutton rb, ITInputRadiobuttonItem rbi, Rectangle ClientDimensions, ITElementLayout layout)
        {
            int x1 = _ScaleFactor.ScaleX(layout.Left.DesignValue) + ClientDimensions.Left;
            int y1 = _ScaleFactor.ScaleY(layout.Top.DesignValue) + ClientDimensions.Top;
            int x2 = _ScaleFactor.ScaleX(layout.Width.DesignValue) - 1;
            int y2 = _ScaleFactor.ScaleY(layout.Height.DesignValue) - 1;

            Rectangle rect = new Rectangle(x1, y1, x2, y2);

            // This restores the clip only when drawing happened. DrawElement's finally block
            // restores the caller's clip in any case.
            Region clipRegion = graf.Clip;
            Rectangle elementClip = new Rectangle(x1, y1, x2 + 1, y2 + 1);
            elementClip.Intersect(ClientDimensions);
            if (!elementClip.IsEmpty)
            {
                graf.Clip = new Region(elementClip);

                RadioButtonDrawing rbd = new RadioButtonDrawing(_ScaleFactor, x1, y1, x2, y2);

                Color rb_BackColor = rbi.BackgroundColor.DesignValue;
                Color rb_ForeColor = rbi.ForegroundColor.DesignValue;
                bool rb_Transparent = rbi.Transparent.DesignValue;
                // An item in OS default style is drawn white on black and is never transparent.
                if (rbi.OSDefaultStyle.DesignValue)
                {
                    rb_BackColor = Color.White;
                    rb_ForeColor = Color.Black;
                    rb_Transparent = false;
                }

                // The label is looked up with the key that BuildTextPropertyName builds for this
                // item, in the language currently selected.
                string res = rb.Parent.Program.stringTable.GetStringTableEntryOrDefault(GlobalCore.CurrentLanguage, rb.BuildTextPropertyName(rbi, ""));
                // The state arguments after the focused selection colour are fixed literals rather
                // than item properties, so every preview is drawn with the same state. Font values
                // are passed as unscaled design values, and RadioButtonDrawing is given
                // _ScaleFactor.
                rbd.DrawRadioButton(graf, rb_BackColor, rb_ForeColor, rbi.DisabledBackgroundColor.DesignValue, rbi.DisabledForegroundColor.DesignValue, rbi.FocusedBackgroundColor.DesignValue, rbi.FocusedForegroundColor.DesignValue, rbi.SelectionColor.DesignValue, rbi.DisabledSelectionColor.DesignValue, rbi.FocusedSelectionColor.DesignValue, true, false, ButtonSettings.PressedDisplay.ChangeColor, false, ButtonSettings.FocusedDisplay.Nothing, rb_Transparent, rb.RadiobuttonStyle.DesignValue, layout.FontName.DesignValue, layout.FontHeight.DesignValue, layout.FontWidth.DesignValue, layout.FontBold.DesignValue, layout.FontItalic.DesignValue, layout.FontUnderline.DesignValue, layout.FontStrikeout.DesignValue, rbi.TextAlignment.DesignValue, res);

                graf.Clip = clipRegion;
            }
        }

        /// <summary>
        /// Draws the item as a push button. ButtonDrawing builds the outline paths, and DrawButton
        /// then fills and strokes them.
        /// </summary>
        void DrawPushbutton(Graphics graf, ITInputRadiobutton rb, ITInputRadiobuttonItem rbi, Rectangle ClientDimensions, ITElementLayout layout)
        {
            int x1 = _ScaleFactor.ScaleX(layout.Left.DesignValue) + ClientDimensions.Left;
            int y1 = _ScaleFactor.ScaleY(layout.Top.DesignValue) + ClientDimensions.Top;
            int x2 = _ScaleFactor.ScaleX(layout.Width.DesignValue) - 1;
            int y2 = _ScaleFactor.ScaleY(layout.Height.DesignValue) - 1;
            int borderWidth = _ScaleFactor.ScaleX(rbi.BorderWidth.DesignValue);
            if (rbi.OSDefaultStyle.DesignValue)
            {
                borderWidth = _ScaleFactor.ScaleX(1);
            }
            // Unlike the listbox, half the border width is rounded down here: a border 3 wide
            // gives 1.
            int borderHalf = borderWidth / 2;

            Rectangle rect = new Rectangle(x1, y1, x2, y2);

            Region clipRegion = graf.Clip;
            // The clip is widened by the border width so the pen stroke around the button edge is
            // not cut off.
            Rectangle elementClip = new Rectangle(x1 - borderHalf, y1 - borderHalf, x2 + 1 + borderWidth, y2 + 1 + borderWidth);
            elementClip.Intersect(ClientDimensions);
            if (!elementClip.IsEmpty)
            {
                graf.Clip = new Region(elementClip);

                ButtonSettings.ButtonShapes shape = rbi.ButtonShape.DesignValue;
                // The OS default style forces a rectangular shape and a light gray fill. The text,
                // gradient and border colours still come from the item.
                if (rbi.OSDefaultStyle.DesignValue)
                {
                    shape = ButtonSettings.ButtonShapes.Rectangle;
                }

                // The corner radius is scaled with ScaleX before ButtonDrawing receives it.
                ButtonDrawing bd = new ButtonDrawing(_ScaleFactor, x1, y1, x2, y2, shape, _ScaleFactor.ScaleX(rbi.CornerRadius.DesignValue), 0);

                GraphicsPath innerPath = new GraphicsPath();
                GraphicsPath borderPath = new GraphicsPath();
                GraphicsPath outerPath = new GraphicsPath();
                GraphicsPath innerAntialias = new GraphicsPath();
                GraphicsPath outerAntialias = new GraphicsPath();
                // BuildOutlinePaths fills the five paths passed by reference, and all five are
                // handed on to DrawButton.
                bd.BuildOutlinePaths(ref innerPath, ref borderPath, ref outerPath, ref innerAntialias, ref outerAntialias);

                Color fillColor = rbi.BackgroundColor.DesignValue;
                if (rbi.OSDefaultStyle.DesignValue)
                {
                    fillColor = Color.LightGray;
                }

                string res = rb.Parent.Program.stringTable.GetStringTableEntryOrDefault(GlobalCore.CurrentLanguage, rb.BuildTextPropertyName(rbi, ""));
                // The border width is already scaled, while the font, margin and image values are
                // passed as design values. The two empty strings are passed in place of item
                // properties.
                bd.DrawButton(graf, rbi.ButtonType.DesignValue, fillColor, rbi.ForegroundColor.DesignValue, rbi.TopGradientColor.DesignValue, rbi.BottomGradientColor.DesignValue, rbi.BorderColor.DesignValue, borderWidth,
                    Color.Black, 0, true, false, rbi.PressDisplay.DesignValue, false, rbi.FocusDisplay.DesignValue, rbi.UnselectedImage.DesignValue, rbi.SelectedImage.DesignValue, "", "", rbi.ImageHorzMargin.DesignValue, rbi.ImageVertMargin.DesignValue,
                    rbi.ImageWidth.DesignValue, rbi.ImageHeight.DesignValue, rbi.ImageAlignment.DesignValue, layout.FontName.DesignValue, layout.FontHeight.DesignValue, layout.FontWidth.DesignValue, layout.FontBold.DesignValue, layout.FontItalic.DesignValue,
                    layout.FontUnderline.DesignValue, layout.FontStrikeout.DesignValue, rbi.TextHorzMargin.DesignValue, rbi.TextVertMargin.DesignValue, rbi.TextAlignment.DesignValue, res, rbi.Parent.Program, innerPath, borderPath, outerPath, innerAntialias, outerAntialias);

                graf.Clip = clipRegion;
            }
        }
    }
}
