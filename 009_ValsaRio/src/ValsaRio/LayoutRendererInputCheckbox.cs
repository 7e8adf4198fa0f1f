/*
 * Paints a design-time preview of a checkbox element onto a Graphics surface in one of three
 * looks, chosen by DrawElement: a classic check box drawn by a checkbox helper, a push button
 * drawn by a button helper, or a slide switch drawn directly here. DrawElement sets the shared
 * _ScaleFactor from the requested scale before it calls any draw method, because every helper
 * converts layout design units to pixels through it. Each draw method turns the layout's left,
 * top, width and height into pixel coordinates offset by the client area. It then clips to that
 * box intersected with the client area and skips drawing when the intersection is empty. The
 * switch look is built from GraphicsPath shapes made by three path builders, with the caption and
 * the on/off label laid over them, and the OS default style setting replaces the element's colors,
 * shape and border with fixed values.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using NorsaTec;
using EvneNex.Elements;

namespace ValsaRio
{
    internal class LayoutRendererInputCheckbox : ElementRendererBase
    {
        /// <summary>
        /// Entry point for one element and one named layout. It returns silently when the element
        /// is not a checkbox or the layout name is not found, and it logs rather than rethrows any
        /// exception raised while drawing.
        /// </summary>
        internal override void DrawElement(Graphics graf, ITElement element, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            try
            {

                ITInputCheckbox cb = element as ITInputCheckbox; if (cb == null) return;
                ITElementLayout layout = element.listElementLayouts.GetLayoutByName(strLayoutName) as ITElementLayout;
                if (layout == null) return;

                SmoothingMode oldSmoothingMode = graf.SmoothingMode;
                Region oldClip = graf.Clip;
                graf.SmoothingMode = SmoothingMode.AntiAlias;
                try
                {

                // Must come before every draw call below, since all of them read scaled sizes from
                // this shared factor.
                _ScaleFactor.SetScaleFactor(szScale);

                // With OS default style on, the stored CheckboxStyle is ignored and the plain
                // check box look is always drawn.
                if (cb.OSDefaultStyle.DesignValue == true) // OS default display style
                {
                    DrawCheckbox(graf, cb, ClientDimensions, layout);
                }
                else
                {
                    // Both check positions share one painter, which receives the style, and both
                    // switch sides share DrawSwitch. A style value outside these five cases draws
                    // nothing.
                    switch (cb.CheckboxStyle.DesignValue)
                    {
                        case ITInputCheckbox.CheckboxStyles.LeftCheck:
                        case ITInputCheckbox.CheckboxStyles.RightCheck:
                            DrawCheckbox(graf, cb, ClientDimensions, layout);
                            break;
                        case ITInputCheckbox.CheckboxStyles.PushButton:
                            DrawPushbutton(graf, cb, ClientDimensions, layout);
                            break;
                        case ITInputCheckbox.CheckboxStyles.LeftSwitch:
                        case ITInputCheckbox.CheckboxStyles.RightSwitch:
                            DrawSwitch(graf, cb, ClientDimensions, layout);
                            break;
                    }//switch
                }
                }
                finally
                {
                    // The draw methods' clip and the smoothing mode are put back even when one throws.
                    graf.Clip = oldClip;
                    graf.SmoothingMode = oldSmoothingMode;
                }

            }
            catch (Exception e)
            {
                // Errors are only logged, so a broken element leaves a gap in the preview instead
                // of stopping the rest of the layout from rendering.
                ErrorLogging.LogException(e);
            }
        }

        /// <summary>
        /// Draws the classic box-and-caption look through CheckboxDrawing, using the element's
        /// colors, the layout's font and a caption taken from the program's string table.
        /// </summary>
        private void DrawCheckbox(Graphics graf, ITInputCheckbox cb, Rectangle ClientDimensions, ITElementLayout layout)
        {
            int x = _ScaleFactor.ScaleX(layout.Left.DesignValue) + ClientDimensions.Left;
            int y = _ScaleFactor.ScaleY(layout.Top.DesignValue) + ClientDimensions.Top;
            // The box is one pixel smaller than the scaled size in each direction, and the clip
            // below adds that pixel back. For example, a scaled width of 100 gives a box width of
            // 99 and a clip 100 pixels wide.
            int width = _ScaleFactor.ScaleX(layout.Width.DesignValue) - 1;
            int height = _ScaleFactor.ScaleY(layout.Height.DesignValue) - 1;

            Rectangle inner = new Rectangle(x, y, width, height);

            Region oldClip = graf.Clip;
            Rectangle newClip = new Rectangle(x, y, width + 1, height + 1);
            // Restricting the clip to the client area cuts off an element placed partly outside
            // it; one placed wholly outside draws nothing at all.
            newClip.Intersect(ClientDimensions);
            if (newClip.IsEmpty == false)
            {
                graf.Clip = new Region(newClip);

                PelmeRia.Elements.CheckboxDrawing cbDraw = new PelmeRia.Elements.CheckboxDrawing(_ScaleFactor, x, y, width, height);
                Color backgroundColor = cb.BackgroundColor.DesignValue;
                Color foregroundColor = cb.ForegroundColor.DesignValue;
                bool transparent = cb.Transparent.DesignValue;
                // OS default style forces black on white and an opaque background, whatever the
                // element's own colors and transparency say.
                if (cb.OSDefaultStyle.DesignValue == true)
                {
                    backgroundColor = Color.White;
                    foregroundColor = Color.Black;
                    transparent = false;
                }

                // The caption is looked up for the current language under the key that
                // BuildTextPropertyName builds; a missing entry yields whatever
                // GetStringTableEntryOrDefault supplies.
                string strText = cb.Parent.Program.stringTable.GetStringTableEntryOrDefault(GlobalCore.CurrentLanguage, cb.BuildTextPropertyName(""));
                // The pressed and focused flags and their display modes are passed as constants,
                // so the element's own PressDisplay and FocusDisplay settings do not affect this
                // look.
                cbDraw.DrawCheckbox(graf,
                    backgroundColor,
                    foregroundColor,
                    cb.DisabledBackgroundColor.DesignValue,
                    cb.DisabledForegroundColor.DesignValue,
                    cb.FocusedBackgroundColor.DesignValue,
                    cb.FocusedForegroundColor.DesignValue,
                    true, false, ButtonSettings.PressedDisplay.ChangeColor,
                    false, ButtonSettings.FocusedDisplay.Nothing,
                    transparent, cb.CheckboxStyle.DesignValue,
                    layout.FontName.DesignValue, layout.FontHeight.DesignValue,
                    layout.FontWidth.DesignValue, layout.FontBold.DesignValue,
                    layout.FontItalic.DesignValue, layout.FontUnderline.DesignValue,
                    layout.FontStrikeout.DesignValue, cb.TextAlignment.DesignValue,
                    strText);

                // Restored only inside the non-empty branch, because when nothing was drawn the
                // clip was never changed.
                graf.Clip = oldClip;
            }
        }

        /// <summary>
        /// Draws the push-button look through ButtonDrawing. It builds the outline paths for the
        /// chosen shape, then hands them to DrawButton together with the colors, images, font and
        /// caption.
        /// </summary>
        private void DrawPushbutton(Graphics graf, ITInputCheckbox cb, Rectangle ClientDimensions, ITElementLayout layout)
        {
            int x = _ScaleFactor.ScaleX(layout.Left.DesignValue) + ClientDimensions.Left;
            int y = _ScaleFactor.ScaleY(layout.Top.DesignValue) + ClientDimensions.Top;
            int width = _ScaleFactor.ScaleX(layout.Width.DesignValue) - 1;
            int height = _ScaleFactor.ScaleY(layout.Height.DesignValue) - 1;

            // The border width is scaled horizontally only, and the same value is also used to
            // grow the clip vertically.
            int borderWidth = _ScaleFactor.ScaleX(cb.BorderWidth.DesignValue);
            if (cb.OSDefaultStyle.DesignValue == true)
                borderWidth = _ScaleFactor.ScaleX(1);

            int borderHalfWidth = borderWidth / 2;

            Rectangle inner = new Rectangle(x, y, width, height);

            Region oldClip = graf.Clip;
            // Grows the clip so the border is not cut off. For example, borderWidth 5 gives a half
            // width of 2, so the clip starts 2 pixels left of and above the box and is width + 1 +
            // 5 wide, reaching 3 pixels past the right and bottom edges.
            Rectangle newClip = new Rectangle(x - borderHalfWidth, y - borderHalfWidth, width + 1 + borderWidth, height + 1 + borderWidth);
            newClip.Intersect(ClientDimensions);
            if (newClip.IsEmpty == false)
            {
                graf.Clip = new Region(newClip);


                // Set the correct shape for OS settings
                ButtonSettings.ButtonShapes shape = cb.ButtonShape.DesignValue;
                // OS default style forces a plain rectangle regardless of ButtonShape, in line
                // with the one-pixel border above and the light gray fill below.
                if (cb.OSDefaultStyle.DesignValue == true)
                    shape = ButtonSettings.ButtonShapes.Rectangle;

                // The corner radius is scaled as a horizontal distance, and the last argument is
                // fixed at 0.
                PelmeRia.Elements.ButtonDrawing buttonDrawing = new PelmeRia.Elements.ButtonDrawing(_ScaleFactor, x, y, width, height, shape, _ScaleFactor.ScaleX(cb.CornerRadius.DesignValue), 0);

                GraphicsPath normalPath = new GraphicsPath();
                GraphicsPath selectedPath = new GraphicsPath();
                GraphicsPath pathNormalGradient = new GraphicsPath();
                GraphicsPath pathPressedGradient = new GraphicsPath();
                GraphicsPath pathplainGradient = new GraphicsPath();
                // BuildOutlinePaths fills in the five empty paths, which are then passed unchanged
                // to DrawButton.
                buttonDrawing.BuildOutlinePaths(ref normalPath, ref selectedPath, ref pathNormalGradient, ref pathPressedGradient, ref pathplainGradient);

                ButtonSettings.ButtonTypes bt = cb.ButtonType.DesignValue;

                Color backgroundColor = cb.BackgroundColor.DesignValue;
                if (cb.OSDefaultStyle.DesignValue == true)
                    backgroundColor = Color.LightGray;

                string strText = cb.Parent.Program.stringTable.GetStringTableEntryOrDefault(GlobalCore.CurrentLanguage, cb.BuildTextPropertyName(""));
                // The two image names are passed as empty strings, and the focus border color and
                // width as black and 0. The caption comes from the string table, as in
                // DrawCheckbox.
                buttonDrawing.DrawButton(graf, bt,
                    backgroundColor,
                    cb.ForegroundColor.DesignValue,
                    cb.TopGradientColor.DesignValue,
                    cb.BottomGradientColor.DesignValue, cb.BorderColor.DesignValue, borderWidth,
                    Color.Black, 0, true, false, cb.PressDisplay.DesignValue,
                    false, cb.FocusDisplay.DesignValue,
                    cb.UnselectedImage.DesignValue,
                    cb.SelectedImage.DesignValue, "", "", cb.ImageHorzMargin.DesignValue,
                    cb.ImageVertMargin.DesignValue, cb.ImageWidth.DesignValue,
                    cb.ImageHeight.DesignValue, cb.ImageAlignment.DesignValue, layout.FontName.DesignValue, layout.FontHeight.DesignValue,
                    layout.FontWidth.DesignValue, layout.FontBold.DesignValue, layout.FontItalic.DesignValue, layout.FontUnderline.DesignValue,
                    layout.FontStrikeout.DesignValue, cb.TextHorzMargin.DesignValue, cb.TextVertMargin.DesignValue,
                    cb.TextAlignment.DesignValue, strText,
                    cb.Parent.Program, normalPath, selectedPath, pathNormalGradient, pathPressedGradient, pathplainGradient);

                graf.Clip = oldClip;
            }
        }

        /// <summary>
        /// Draws the slide-switch look directly. The order is: an optional background, a track (the
        /// 'off' shape) colored by state, a slider at the left when off and at the right when on,
        /// optional Popup-style shading and borders, and finally the caption beside the switch plus
        /// the on/off label.
        /// </summary>
        private void DrawSwitch(Graphics graf, ITInputCheckbox cb, Rectangle ClientDimensions, ITElementLayout layout)
        {
            int x = _ScaleFactor.ScaleX(layout.Left.DesignValue) + ClientDimensions.Left;
            int y = _ScaleFactor.ScaleY(layout.Top.DesignValue) + ClientDimensions.Top;
            int width = _ScaleFactor.ScaleX(layout.Width.DesignValue) - 1;
            int height = _ScaleFactor.ScaleY(layout.Height.DesignValue) - 1;


            // The preview shows the design-time default answer: any value that SafeInt turns into
            // a non-zero integer counts as switched on.
            bool bSelected = GlobalHelpers.SafeInt(cb.DefaultResponse.DesignValue) != 0;

            Rectangle inner = new Rectangle(x, y, width, height);
            string strText = cb.Parent.Program.stringTable.GetStringTableEntryOrDefault(GlobalCore.CurrentLanguage, cb.BuildTextPropertyName(""));

            Region oldClip = graf.Clip;
            Rectangle newClip = new Rectangle(x, y, width + 1, height + 1);
            newClip.Intersect(ClientDimensions);
            if (newClip.IsEmpty == false)
            {
                graf.Clip = new Region(newClip);

                // Draw background, if opaque
                if (cb.Transparent.DesignValue == false)
                {
                    using (Brush b1 = new SolidBrush(cb.BackgroundColor.DesignValue))
                    {
                        graf.FillRectangle(b1, inner);
                    }
                }

                // Get Switch drawing areas

                int sliderheight = _ScaleFactor.ScaleY(cb.SliderHeight.DesignValue);
                // The track is always three slider heights wide. For example, a scaled slider
                // height of 20 gives a 60-pixel track, a corner value of 4 and, further down, a
                // 26-pixel slider.
                int switchwidth = 3 * sliderheight;
                int xMargin = _ScaleFactor.ScaleX(4);
                int sliderCornerDiv = sliderheight / 5;    // 1 = square, larger number = bigger radius
                // Keeping the corner value at least 1 means the path builders never receive a zero
                // radius, even for slider heights under 5.
                if (sliderCornerDiv < 1) sliderCornerDiv = 1;

                Rectangle switchArea;
                // A left switch sits flush with the element's left edge and a right switch flush
                // with its right edge, and both are centered vertically. For example, height 39
                // with slider 20 puts the track 9 pixels below y, since 19 / 2 rounds down.
                if (cb.CheckboxStyle.DesignValue == ITInputCheckbox.CheckboxStyles.LeftSwitch)
                {
                    switchArea = new Rectangle(x, y + (height - sliderheight) / 2, switchwidth, sliderheight);
                }
                else
                {
                    switchArea = new Rectangle(x + width - switchwidth, y + (height - sliderheight) / 2, switchwidth, sliderheight);
                }

                // Draw 'off' shape
                GraphicsPath path;
                // Circle and Ellipse tracks are both capsules. Angle uses the rounded rectangle
                // with radius 1, which gives near-square corners. Unknown types fall back to the
                // rounded rectangle.
                switch (cb.SwitchType.DesignValue)
                {
                    case ITInputCheckbox.SwitchTypes.Rectangle:
                        path = CreateRectangularSwitchPath(cb, switchArea.Left, switchArea.Top, switchArea.Width, switchArea.Height, sliderCornerDiv);
                        break;
                    case ITInputCheckbox.SwitchTypes.Circle:
                    case ITInputCheckbox.SwitchTypes.Ellipse:
                        path = CreateHalfCircleSwitchPath(cb, switchArea.Left, switchArea.Top, switchArea.Width, switchArea.Height, sliderCornerDiv);
                        break;
                    case ITInputCheckbox.SwitchTypes.Angle:
                        path = CreateRectangularSwitchPath(cb, switchArea.Left, switchArea.Top, switchArea.Width, switchArea.Height, 1);
                        break;
                    default:
                        path = CreateRectangularSwitchPath(cb, switchArea.Left, switchArea.Top, switchArea.Width, switchArea.Height, sliderCornerDiv);
                        break;
                }


                // The track takes the selected background color when the switch is on and the
                // unselected one when it is off.
                Color unselectedBackgroundColor = cb.SliderUnselectedBackgroundColor.DesignValue;
                Color selectedBackgroundColor = cb.SliderSelectedBackgroundColor.DesignValue;


                Color backgroundColor;
                backgroundColor = unselectedBackgroundColor;
                if (bSelected == true)
                    backgroundColor = selectedBackgroundColor;


                using (Brush b1 = new SolidBrush(backgroundColor))
                {
                    graf.FillPath(b1, path);
                }

                // Popup style lays a translucent vertical gradient, derived from the selected
                // background color, over the track in either state, and then outlines the track in
                // black.
                if (cb.FlatStyle.DesignValue == ITInputCheckbox.FlatStyles.Popup)
                {
                    // Highlight background
                    if (switchArea.Width > 0 && switchArea.Height > 0)
                    {
                        // Alpha 128 keeps the fill underneath visible, and the 90-degree angle
                        // runs the gradient from top to bottom. The size check avoids passing a
                        // zero-size rectangle, which LinearGradientBrush rejects.
                        using (LinearGradientBrush shading =
                            new LinearGradientBrush(
                                switchArea,
                                Color.FromArgb(128, ControlPaint.Dark(selectedBackgroundColor)),
                                Color.FromArgb(128, ControlPaint.Light(selectedBackgroundColor)),
                                90))
                        {
                            // With focus 1, the blend reaches the pure light end color only at the
                            // bottom edge.
                            shading.SetSigmaBellShape(1);
                            graf.FillPath(shading, path);
                        }
                    }
                }


                if (cb.FlatStyle.DesignValue == ITInputCheckbox.FlatStyles.Popup)
                {
                    // Draw border
                    using (Pen p = new Pen(Color.Black, _ScaleFactor.ScaleX(1)))
                    {
                        graf.DrawPath(p, path);
                    }
                }

                // Draw the slider

                int selectedSliderWidth = (sliderheight * 4) / 3;
                // Popup style insets the slider one scaled pixel inside the track; in other flat
                // styles the offset is 0 and the slider touches the track edges.
                int sliderOffset = 0;
                if (cb.FlatStyle.DesignValue == ITInputCheckbox.FlatStyles.Popup)
                    sliderOffset = _ScaleFactor.ScaleX(1);


                Rectangle sliderArea;
                GraphicsPath path2;
                int sliderx = 0;
                switch (cb.SwitchType.DesignValue)
                {
                    // Rectangle, Ellipse and default sliders are selectedSliderWidth wide (four
                    // thirds of the slider height) and sit at the track's left when off and its
                    // right when on, inset by the offset at both ends. path2 is the same shape
                    // shrunk by the offset on every side. For example, a track from 239 to 299
                    // with offset 1 and width 26 puts the slider at 240 when off and at 299 − 26 −
                    // 1 = 272 when on.
                    case ITInputCheckbox.SwitchTypes.Rectangle:

                        sliderx = switchArea.Left + sliderOffset;
                        if (bSelected == true)
                            sliderx = switchArea.Right - selectedSliderWidth - sliderOffset;

                        sliderArea = new Rectangle(sliderx, switchArea.Top + sliderOffset, selectedSliderWidth, sliderheight - 2 * sliderOffset);
                        path = CreateRectangularSwitchPath(cb, sliderArea.Left, sliderArea.Top, sliderArea.Width, sliderArea.Height, sliderCornerDiv);
                        path2 = CreateRectangularSwitchPath(cb, sliderArea.Left + sliderOffset, sliderArea.Top + sliderOffset, sliderArea.Width - sliderOffset - sliderOffset, sliderArea.Height - sliderOffset - sliderOffset, sliderCornerDiv);
                        break;

                    // The circle slider is an ellipse of about the slider height, and when on it
                    // is placed a full slider height left of the track's right edge, with no
                    // offset. For example, height 20 and offset 1 give a 19×18 ellipse at Right −
                    // 20.
                    case ITInputCheckbox.SwitchTypes.Circle:

                        sliderx = switchArea.Left + sliderOffset;
                        if (bSelected == true)
                            sliderx = switchArea.Right - sliderheight;

                        sliderArea = new Rectangle(sliderx, switchArea.Top + sliderOffset, sliderheight - sliderOffset, sliderheight - 2 * sliderOffset);
                        path = new GraphicsPath();
                        path.AddEllipse(sliderArea.Left, sliderArea.Top, sliderArea.Width, sliderArea.Height);
                        path2 = new GraphicsPath();
                        path2.AddEllipse(sliderArea.Left + sliderOffset, sliderArea.Top + sliderOffset, sliderArea.Width - sliderOffset - sliderOffset, sliderArea.Height - sliderOffset - sliderOffset);
                        break;

                    case ITInputCheckbox.SwitchTypes.Ellipse:

                        sliderx = switchArea.Left + sliderOffset;
                        if (bSelected == true)
                            sliderx = switchArea.Right - selectedSliderWidth - sliderOffset;

                        sliderArea = new Rectangle(sliderx, switchArea.Top + sliderOffset, selectedSliderWidth, sliderheight - 2 * sliderOffset);
                        path = CreateHalfCircleSwitchPath(cb, sliderArea.Left, sliderArea.Top, sliderArea.Width, sliderArea.Height, sliderCornerDiv);
                        path2 = CreateHalfCircleSwitchPath(cb, sliderArea.Left + sliderOffset, sliderArea.Top + sliderOffset, sliderArea.Width - sliderOffset - sliderOffset, sliderArea.Height - sliderOffset - sliderOffset, sliderCornerDiv);
                        break;

                    // The Angle slider is three fifths of the track width (36 of 60) and is
                    // slanted on one side. Passing !bSelected makes the off slider slope on its
                    // right side and the on slider slope on its left.
                    case ITInputCheckbox.SwitchTypes.Angle:

                        selectedSliderWidth = (switchwidth * 3) / 5;
                        sliderx = switchArea.Left + sliderOffset;
                        if (bSelected == true)
                            sliderx = switchArea.Right - selectedSliderWidth - sliderOffset;

                        sliderArea = new Rectangle(sliderx, switchArea.Top + sliderOffset, selectedSliderWidth, sliderheight - 2 * sliderOffset);
                        path = CreateAngleSwitchPath(cb, sliderArea.Left, sliderArea.Top, sliderArea.Width, sliderArea.Height, !bSelected);
                        path2 = CreateAngleSwitchPath(cb, sliderArea.Left + sliderOffset, sliderArea.Top + sliderOffset, sliderArea.Width - sliderOffset - sliderOffset, sliderArea.Height - sliderOffset - sliderOffset, !bSelected);
                        break;

                    default:

                        sliderx = switchArea.Left + sliderOffset;
                        if (bSelected == true)
                            sliderx = switchArea.Right - selectedSliderWidth - sliderOffset;

                        sliderArea = new Rectangle(sliderx, switchArea.Top + sliderOffset, selectedSliderWidth, sliderheight - 2 * sliderOffset);
                        path = CreateRectangularSwitchPath(cb, sliderArea.Left, sliderArea.Top, sliderArea.Width, sliderArea.Height, sliderCornerDiv);
                        path2 = CreateRectangularSwitchPath(cb, sliderArea.Left + sliderOffset, sliderArea.Top + sliderOffset, sliderArea.Width - sliderOffset - sliderOffset, sliderArea.Height - sliderOffset - sliderOffset, sliderCornerDiv);
                        break;
                }

                // The slider color follows the state, but the Popup shading and inner border below
                // use the off color in both states.
                Color slidercolor = cb.SliderColorOff.DesignValue;
                if (bSelected == true) slidercolor = cb.SliderColorOn.DesignValue;

                using (Brush b1 = new SolidBrush(slidercolor))
                {
                    graf.FillPath(b1, path);
                }

                if (cb.FlatStyle.DesignValue == ITInputCheckbox.FlatStyles.Popup)
                {
                    // Highlight background
                    if (switchArea.Width > 0 && switchArea.Height > 0)
                    {
                        using (LinearGradientBrush shading =
                            new LinearGradientBrush(
                                switchArea,
                                Color.FromArgb(128, ControlPaint.Dark(cb.SliderColorOff.DesignValue)),
                                Color.FromArgb(128, ControlPaint.Light(cb.SliderColorOff.DesignValue)),
                                90))
                        {
                            shading.SetSigmaBellShape(1);
                            graf.FillPath(shading, path);
                        }
                    }


                    // Highlight border - path2 is just in from path
                    using (Pen p = new Pen(cb.SliderColorOff.DesignValue, _ScaleFactor.ScaleX(1)))
                    {
                        graf.DrawPath(p, path2);
                    }

                    // Highlight border
                    using (Pen p = new Pen(Color.Gray, _ScaleFactor.ScaleX(1)))
                    {
                        graf.DrawPath(p, path);
                    }
                }

                // Now draw the text, including the selected and unselected states
                using (VeldeZo.TextRenderPC tr = new VeldeZo.TextRenderPC(layout.FontName.DesignValue, _ScaleFactor.ScaleY(layout.FontHeight.DesignValue), _ScaleFactor.ScaleX(layout.FontWidth.DesignValue), layout.FontBold.DesignValue, layout.FontItalic.DesignValue, layout.FontUnderline.DesignValue, layout.FontStrikeout.DesignValue))
                {
                    // The caption box is the element width less the track and a 4-pixel scaled
                    // margin. A left switch pushes the caption past the track and margin, while a
                    // right switch leaves the caption at x so that it ends before the track.
                    int txtleft;
                    int txtwidth = width - switchwidth - xMargin;
                    int xstart = 0;
                    int ystart = 0;

                    Size sz = tr.GetTextSize(graf, strText);
                    if (cb.CheckboxStyle.DesignValue == ITInputCheckbox.CheckboxStyles.LeftSwitch)
                        txtleft = x + switchwidth + xMargin;
                    else
                        txtleft = x;

                    if (txtleft < x) txtleft = x;
                    Rectangle rect = new Rectangle(txtleft, y, txtwidth, height);

                    // Sets the caption's offsets within its box according to the alignment. For
                    // example, Center with a 135-wide box and 60-wide text gives xstart 37. The
                    // offsets go negative when the text is larger than the box, and the text is
                    // then drawn against newrect, the box limited to the element's clip.
                    switch (cb.TextAlignment.DesignValue)
                    {
                        case ITElement.ElementAlignment.UpperLeft: xstart = 0; ystart = 0; break;
                        case ITElement.ElementAlignment.UpperCenter: xstart = (rect.Width - sz.Width) / 2; ystart = 0; break;
                        case ITElement.ElementAlignment.UpperRight: xstart = (rect.Width - sz.Width); ystart = 0; break;
                        case ITElement.ElementAlignment.MiddleLeft: xstart = 0; ystart = (rect.Height - sz.Height) / 2; break;
                        case ITElement.ElementAlignment.MiddleRight: xstart = (rect.Width - sz.Width); ystart = ((rect.Height - sz.Height) / 2); break;
                        case ITElement.ElementAlignment.LowerLeft: xstart = 0; ystart = (rect.Height - sz.Height); break;
                        case ITElement.ElementAlignment.LowerCenter: xstart = (rect.Width - sz.Width) / 2; ystart = (rect.Height - sz.Height); break;
                        case ITElement.ElementAlignment.LowerRight: xstart = (rect.Width - sz.Width); ystart = (rect.Height - sz.Height); break;
                        case ITElement.ElementAlignment.Center:
                        default: xstart = ((rect.Width - sz.Width) / 2); ystart = ((rect.Height - sz.Height) / 2); break;
                    }


                    // The caption is skipped entirely when its box lies outside the clip.
                    Rectangle newrect = Rectangle.Intersect(rect, newClip);
                    if (newrect.IsEmpty == false)
                    {
                        tr.DrawText(graf, strText, rect.Left + xstart, rect.Top + ystart, cb.ForegroundColor.DesignValue, newrect);
                    }


                    // Get the exact size of the unselected string and draw it directly over the drawn slider, if we are to show this text
                    int tx = 0;
                    int ty = 0;

                    // The on/off label's color and text both follow the switch state.
                    Color colorSwitchText = cb.SliderUnselectedColor.DesignValue;
                    if (bSelected == true)
                        colorSwitchText = cb.SliderSelectedColor.DesignValue;

                    string switchText = cb.UnselectedText.DesignValue;
                    if (bSelected == true)
                        switchText = cb.SelectedText.DesignValue;


                    // The label box is the part of the track the slider does not cover: when off,
                    // the slider is at the left, so the box starts one slider width in; when on,
                    // it starts at the track's left. With InSlider the label goes in that free
                    // part of the track, and for any other TextPosition it is centered on the
                    // slider itself.
                    int SwitchTextBoxAreaStartX = switchArea.Left + sliderArea.Width;
                    if (bSelected == true)
                        SwitchTextBoxAreaStartX = switchArea.Left;

                    Rectangle switchTextBoxArea;
                    if (cb.TextPosition.DesignValue == ITInputCheckbox.TextPositions.InSlider)
                    {
                        switchTextBoxArea = new Rectangle(SwitchTextBoxAreaStartX, switchArea.Top, switchArea.Width - sliderArea.Width, switchArea.Height);
                    }
                    else
                    {
                        // If TextInSwitch, position into slider bar area
                        switchTextBoxArea = sliderArea;
                    }


                    // Centers the on/off label in its box; for example, a 34-wide box with 20-wide
                    // text gives tx 7.
                    Size sel = tr.GetTextSize(graf, switchText);
                    tx = (switchTextBoxArea.Width - sel.Width) / 2;
                    ty = (switchTextBoxArea.Height - sel.Height) / 2;

                    newrect = Rectangle.Intersect(switchTextBoxArea, newClip);
                    if (newrect.IsEmpty == false)
                    {
                        tr.DrawText(graf, switchText, switchTextBoxArea.Left + tx, switchTextBoxArea.Top + ty, colorSwitchText, newrect);
                    }
                }

                // Restored only when the clip was changed; DrawElement's finally block also resets
                // it.
                graf.Clip = oldClip;
            }

        }

        /// <summary>
        /// Builds a closed rounded-rectangle outline from four corner arcs, going clockwise from
        /// the top right. GraphicsPath joins consecutive arcs with straight edges, and CloseFigure
        /// adds the remaining top edge.
        /// </summary>
        private GraphicsPath CreateRectangularSwitchPath(ITInputCheckbox cb, int iLeft, int iTop, int iWidth, int iHeight, int iRadius)
        {
            GraphicsPath path = new GraphicsPath();

            // The radius is clamped to half the height and half the width so opposite corners
            // never overlap, and to at least 1. For example, a 26×20 shape with radius 4 keeps 4,
            // so each corner arc lies in an 8×8 square.
            if (iRadius > iHeight / 2) iRadius = iHeight / 2;
            if (iRadius > iWidth / 2) iRadius = iWidth / 2;
            if (iRadius < 1) iRadius = 1;

            Rectangle rect = new Rectangle(iLeft + iWidth - iRadius * 2, iTop, iRadius * 2, iRadius * 2);
            path.AddArc(rect, 270, 90);

            rect.Offset(-1, 1);
            rect = new Rectangle(iLeft + iWidth - iRadius * 2, iTop + iHeight - iRadius * 2, iRadius * 2, iRadius * 2);
            path.AddArc(rect, 0, 90);

            rect.Offset(-1, -1);
            rect = new Rectangle(iLeft, iTop + iHeight - iRadius * 2, iRadius * 2, iRadius * 2);
            path.AddArc(rect, 90, 90);

            rect.Offset(1, -1);
            rect = new Rectangle(iLeft, iTop, iRadius * 2, iRadius * 2);
            path.AddArc(rect, 180, 90);

            rect.Offset(1, 1);

            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Builds a capsule. The radius argument is ignored and replaced by half the height, so
        /// each end is a half circle spanning the full height, joined by straight top and bottom
        /// edges.
        /// </summary>
        private GraphicsPath CreateHalfCircleSwitchPath(ITInputCheckbox cb, int iLeft, int iTop, int iWidth, int iHeight, int iRadius)
        {
            GraphicsPath path = new GraphicsPath();
            Rectangle rect;

            int halfHeight = iHeight;
            int nudgeY = iTop;
            iRadius = iHeight / 2;
            if (iRadius < 1) iRadius = 1;

            // Only an odd height makes the diameter fall one short of the height; the arcs then
            // use the even diameter and a centering shift. That shift, (iHeight − halfHeight) / 2,
            // rounds to 0: height 21 gives radius 10, diameter 20 and no vertical shift.
            if (halfHeight > iRadius * 2)
            {
                halfHeight = iRadius * 2;
                nudgeY = iTop + (iHeight - halfHeight) / 2;
            }

            // The right arc sweeps 180 degrees from the top through the right side to the bottom,
            // and the left arc sweeps from the bottom through the left side back up, so the path
            // runs clockwise.
            rect = new Rectangle(iLeft + iWidth - iRadius * 2, nudgeY, iRadius * 2, iRadius * 2);
            path.AddArc(rect, 270, 180);

            rect = new Rectangle(iLeft, nudgeY + halfHeight - iRadius * 2, iRadius * 2, iRadius * 2);
            path.AddArc(rect, 90, 180);

            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Builds a four-sided shape with one slanted side whose horizontal run is a quarter of the
        /// width, e.g. 9 pixels for a 36-wide slider. With bLeft the right side leans inward at the
        /// bottom; otherwise the left side leans inward at the top.
        /// </summary>
        private GraphicsPath CreateAngleSwitchPath(ITInputCheckbox cb, int iLeft, int iTop, int iWidth, int iHeight, bool bLeft)
        {
            int iAngle = iWidth / 4;

            GraphicsPath path = new GraphicsPath();
            if (bLeft == true)
            {
                path.AddLine(iLeft, iTop, iLeft + iWidth, iTop);
                path.AddLine(iLeft + iWidth - iAngle, iTop + iHeight, iLeft, iTop + iHeight);
            }
            else
            {
                path.AddLine(iLeft + iAngle, iTop, iLeft + iWidth, iTop);
                path.AddLine(iLeft + iWidth, iTop + iHeight, iLeft, iTop + iHeight);
            }
            path.CloseFigure();

            return path;
        }
    }
}
