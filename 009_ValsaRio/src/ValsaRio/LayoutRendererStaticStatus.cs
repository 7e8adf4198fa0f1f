/*
 * Draws a static status indicator element for a named layout directly onto the caller's Graphics.
 * The layout box is scaled to screen coordinates and the drawing is clipped to it. A switch on the
 * indicator type then builds one drawing helper from the shared scale factor and that box. The
 * helper is passed the element's colors, levels, font settings, border, custom image, alignment
 * and owning program. Smoothing and clip are changed on the caller's Graphics and put back in a
 * finally block; exceptions are logged and not rethrown.
 */
namespace ValsaRio
{
    /// <summary>
    /// Renderer for status indicators. Unlike the ink renderer, it paints straight onto the target
    /// without an offscreen bitmap, so it has to return the caller's Graphics state itself.
    /// </summary>
    internal class LayoutRendererStaticStatus : EvneNex.Elements.ElementRendererBase
    {
        /// <summary>
        /// Draws nothing when the element is not a status indicator or lacks the named layout.
        /// </summary>
        internal override void DrawElement(System.Drawing.Graphics graf, EvneNex.Elements.ITElement element, System.Drawing.SizeF szScale, System.Drawing.Rectangle ClientDimensions, string strLayoutName)
        {
            try
            {
                EvneNex.Elements.ITStaticStatus status = element as EvneNex.Elements.ITStaticStatus;
                if (status != null)
                {
                    EvneNex.Elements.ITElementLayout layout = element.listElementLayouts.GetLayoutByName(strLayoutName) as EvneNex.Elements.ITElementLayout;
                    if (layout != null)
                    {
                        // Smoothing is set on the caller's Graphics, so it has to be restored at
                        // the end. That restore also runs if an exception is thrown.
                        System.Drawing.Drawing2D.SmoothingMode smoothingMode = graf.SmoothingMode;
                        // The clip is saved before anything is changed, so the finally block can
                        // restore it together with the smoothing mode.
                        System.Drawing.Region saveRegion = graf.Clip;
                        graf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        try
                        {
                        // Shared scale state is set from szScale first, so every ScaleX/ScaleY
                        // call below uses this call's scale rather than one left by an earlier
                        // element.
                        _ScaleFactor.SetScaleFactor(szScale);
                        int scaledOrigX = _ScaleFactor.ScaleX(layout.Left.DesignValue) + ClientDimensions.Left;
                        int scaledOrigY = _ScaleFactor.ScaleY(layout.Top.DesignValue) + ClientDimensions.Top;
                        // Width and height are one less than the scaled size, so the helpers
                        // receive the offset of the last pixel column and row. For example, a
                        // layout 50 wide at scale 1 gives scaledWidth 49, and the box spans x to
                        // x+49.
                        int scaledWidth = _ScaleFactor.ScaleX(layout.Width.DesignValue) - 1;
                        int scaledHeight = _ScaleFactor.ScaleY(layout.Height.DesignValue) - 1;
                        // The border width is scaled with the horizontal factor only, and that
                        // same value widens the clip box in both directions.
                        int scaledBorderWidth = _ScaleFactor.ScaleX(status.BorderWidth.DesignValue);
                        int halfBorderWidth = scaledBorderWidth / 2;
                        // With one pixel added back, the clip box covers the full scaled size plus
                        // the border, half of it before the origin. For example, origin (10,20),
                        // scaled size 50x20 (49x19 after the subtraction) and border 4 give (8,18)
                        // with size 54x24, which is then trimmed to the client area.
                        System.Drawing.Rectangle clientRect = new System.Drawing.Rectangle(scaledOrigX - halfBorderWidth, scaledOrigY - halfBorderWidth, scaledWidth + 1 + scaledBorderWidth, scaledHeight + 1 + scaledBorderWidth);
                        clientRect.Intersect(ClientDimensions);
                        // When the box falls outside the client area nothing is drawn, but the
                        // finally block still restores smoothing and clip.
                        if (!clientRect.IsEmpty)
                        {
                            graf.Clip = new System.Drawing.Region(clientRect);
                            // Each case builds its helper with the same scale factor and box and
                            // then makes a single draw call; the helper is not kept after the
                            // case.
                            switch (status.IndicatorType.DesignValue)
                            {
                                // Battery: warning and critical colors and levels are passed along
                                // with a literal 75 and a literal false. Font height and width go
                                // over as design values, with scaling left to the helper that
                                // holds _ScaleFactor.
                                case EvneNex.Elements.ITStaticStatus.IndicatorTypes.BatteryLife:
                                {
                                        PelmeRia.Elements.StatusDrawingBattery drawingBattery = new PelmeRia.Elements.StatusDrawingBattery(_ScaleFactor, scaledOrigX, scaledOrigY, scaledWidth, scaledHeight);
                                        drawingBattery.DrawBattery(status.DisplayType.DesignValue, graf, status.BackgroundColor.DesignValue, status.NormalColor.DesignValue, status.WarningColor.DesignValue, status.CriticalColor.DesignValue, status.WarningLevel.DesignValue, status.CriticalLevel.DesignValue,
                                                75, false, status.BorderColor.DesignValue, scaledBorderWidth, layout.FontName.DesignValue, layout.FontHeight.DesignValue, layout.FontWidth.DesignValue,
                                                layout.FontBold.DesignValue, layout.FontItalic.DesignValue, layout.FontUnderline.DesignValue, layout.FontStrikeout.DesignValue, status.CustomImage.DesignValue, status.TextAlignment.DesignValue, status.Parent.Program);
                                        break;
                                }
                                // Date and time: the custom format is passed instead of warning
                                // and critical colors and levels.
                                case EvneNex.Elements.ITStaticStatus.IndicatorTypes.DateTime:
                                {
                                        PelmeRia.Elements.StatusDrawingDatetime drawingDatetime = new PelmeRia.Elements.StatusDrawingDatetime(_ScaleFactor, scaledOrigX, scaledOrigY, scaledWidth, scaledHeight);
                                        drawingDatetime.DrawDateTime(status.DisplayType.DesignValue, graf, status.BackgroundColor.DesignValue, status.NormalColor.DesignValue, status.CustomFormat.DesignValue, status.BorderColor.DesignValue, scaledBorderWidth, layout.FontName.DesignValue,
                                            layout.FontHeight.DesignValue, layout.FontWidth.DesignValue, layout.FontBold.DesignValue, layout.FontItalic.DesignValue, layout.FontUnderline.DesignValue, layout.FontStrikeout.DesignValue,
                                            status.TextAlignment.DesignValue, status.Parent.Program);
                                        break;
                                }
                                // Free space: the arguments match the battery case except that the
                                // literal false is absent.
                                case EvneNex.Elements.ITStaticStatus.IndicatorTypes.FreeSpace:
                                {
                                        PelmeRia.Elements.StatusDrawingFreespace drawingFreespace = new PelmeRia.Elements.StatusDrawingFreespace(_ScaleFactor, scaledOrigX, scaledOrigY, scaledWidth, scaledHeight);
                                        drawingFreespace.DrawFreeSpace(status.DisplayType.DesignValue, graf, status.BackgroundColor.DesignValue, status.NormalColor.DesignValue, status.WarningColor.DesignValue, status.CriticalColor.DesignValue, status.WarningLevel.DesignValue,
                                            status.CriticalLevel.DesignValue, 75, status.BorderColor.DesignValue, scaledBorderWidth, layout.FontName.DesignValue, layout.FontHeight.DesignValue, layout.FontWidth.DesignValue, layout.FontBold.DesignValue,
                                            layout.FontItalic.DesignValue, layout.FontUnderline.DesignValue, layout.FontStrikeout.DesignValue, status.CustomImage.DesignValue, status.TextAlignment.DesignValue, status.Parent.Program);
                                        break;
                                }
                                // Progress bar: no font, text, image or alignment arguments are
                                // passed. The corner radius is scaled here, and min, max and the
                                // vertical and smooth flags are passed as read.
                                case EvneNex.Elements.ITStaticStatus.IndicatorTypes.ProgressBar:
                                {
                                        PelmeRia.Elements.StatusDrawingProgress drawingProgress = new PelmeRia.Elements.StatusDrawingProgress(_ScaleFactor, scaledOrigX, scaledOrigY, scaledWidth, scaledHeight);
                                        // The value drawn is the midpoint between the critical and
                                        // warning levels. For example, warning 60 and critical 20
                                        // give (60 - 20) / 2 + 20 = 40.
                                        drawingProgress.DrawProgress(status.DisplayType.DesignValue, graf, status.BackgroundColor.DesignValue, status.NormalColor.DesignValue, status.MaxValue.DesignValue, status.MinValue.DesignValue,
                                            (status.WarningLevel.DesignValue - status.CriticalLevel.DesignValue) / 2 + status.CriticalLevel.DesignValue,
                                            status.BorderColor.DesignValue, scaledBorderWidth, _ScaleFactor.ScaleX(status.CornerRadius.DesignValue), status.Vertical.DesignValue, status.Smooth.DesignValue, status.Parent.Program);
                                        break;
                                }
                                // WiFi association: a literal false is passed, and only the
                                // background and normal colors are supplied, with no warning or
                                // critical colors or levels.
                                case EvneNex.Elements.ITStaticStatus.IndicatorTypes.AssociationState:
                                {
                                        PelmeRia.Elements.StatusDrawingWiFiAssociation drawingAssoc = new PelmeRia.Elements.StatusDrawingWiFiAssociation(_ScaleFactor, scaledOrigX, scaledOrigY, scaledWidth, scaledHeight);
                                        drawingAssoc.DrawWiFiAssociation(status.DisplayType.DesignValue, graf, status.BackgroundColor.DesignValue, status.NormalColor.DesignValue, false, status.BorderColor.DesignValue, scaledBorderWidth, layout.FontName.DesignValue,
                                            layout.FontHeight.DesignValue, layout.FontWidth.DesignValue, layout.FontBold.DesignValue, layout.FontItalic.DesignValue, layout.FontUnderline.DesignValue, layout.FontStrikeout.DesignValue, status.CustomImage.DesignValue,
                                            status.TextAlignment.DesignValue, status.Parent.Program);
                                        break;
                                }
                                // WiFi signal: follows the free space argument pattern, including
                                // the literal 75.
                                case EvneNex.Elements.ITStaticStatus.IndicatorTypes.WifiSignal:
                                {
                                        PelmeRia.Elements.StatusDrawingWiFiSignalStrength drawingSignal = new PelmeRia.Elements.StatusDrawingWiFiSignalStrength(_ScaleFactor, scaledOrigX, scaledOrigY, scaledWidth, scaledHeight);
                                        drawingSignal.DrawWiFiSignalStrength(status.DisplayType.DesignValue, graf, status.BackgroundColor.DesignValue, status.NormalColor.DesignValue, status.WarningColor.DesignValue, status.CriticalColor.DesignValue, status.WarningLevel.DesignValue,
                                            status.CriticalLevel.DesignValue, 75, status.BorderColor.DesignValue, scaledBorderWidth, layout.FontName.DesignValue, layout.FontHeight.DesignValue, layout.FontWidth.DesignValue, layout.FontBold.DesignValue,
                                            layout.FontItalic.DesignValue, layout.FontUnderline.DesignValue, layout.FontStrikeout.DesignValue, status.CustomImage.DesignValue, status.TextAlignment.DesignValue, status.Parent.Program);
                                        break;
                                }
                                // GSM registration: follows the WiFi association argument pattern,
                                // with the literal false and normal color only.
                                case EvneNex.Elements.ITStaticStatus.IndicatorTypes.GSMRegistrationState:
                                {
                                        PelmeRia.Elements.StatusDrawingGSMRegistered drawingGSMRegistered = new PelmeRia.Elements.StatusDrawingGSMRegistered(_ScaleFactor, scaledOrigX, scaledOrigY, scaledWidth, scaledHeight);
                                        drawingGSMRegistered.DrawGSMRegistered(status.DisplayType.DesignValue, graf, status.BackgroundColor.DesignValue, status.NormalColor.DesignValue, false, status.BorderColor.DesignValue, scaledBorderWidth,
                                            layout.FontName.DesignValue, layout.FontHeight.DesignValue, layout.FontWidth.DesignValue, layout.FontBold.DesignValue, layout.FontItalic.DesignValue, layout.FontUnderline.DesignValue,
                                            layout.FontStrikeout.DesignValue, status.CustomImage.DesignValue, status.TextAlignment.DesignValue, status.Parent.Program);
                                        break;
                                }
                                // GSM signal: follows the WiFi signal argument pattern, with
                                // warning and critical levels and the literal 75.
                                case EvneNex.Elements.ITStaticStatus.IndicatorTypes.GSMSignal:
                                {
                                        PelmeRia.Elements.StatusDrawingGSMSignalStrength drawingGSMSignal = new PelmeRia.Elements.StatusDrawingGSMSignalStrength(_ScaleFactor, scaledOrigX, scaledOrigY, scaledWidth, scaledHeight);
                                        drawingGSMSignal.DrawGSMSignalStrength(status.DisplayType.DesignValue, graf, status.BackgroundColor.DesignValue, status.NormalColor.DesignValue, status.WarningColor.DesignValue, status.CriticalColor.DesignValue, status.WarningLevel.DesignValue,
                                            status.CriticalLevel.DesignValue, 75, status.BorderColor.DesignValue, scaledBorderWidth, layout.FontName.DesignValue, layout.FontHeight.DesignValue, layout.FontWidth.DesignValue, layout.FontBold.DesignValue,
                                            layout.FontItalic.DesignValue, layout.FontUnderline.DesignValue, layout.FontStrikeout.DesignValue, status.CustomImage.DesignValue, status.TextAlignment.DesignValue, status.Parent.Program);
                                        break;
                                }
                                // Shift state: passes a literal false and the normal color, with
                                // no warning or critical values.
                                case EvneNex.Elements.ITStaticStatus.IndicatorTypes.ShiftState:
                                {
                                        PelmeRia.Elements.StatusDrawingShiftState drawingShiftState = new PelmeRia.Elements.StatusDrawingShiftState(_ScaleFactor, scaledOrigX, scaledOrigY, scaledWidth, scaledHeight);
                                        drawingShiftState.DrawShiftState(status.DisplayType.DesignValue, graf, status.BackgroundColor.DesignValue, status.NormalColor.DesignValue, false, status.BorderColor.DesignValue, scaledBorderWidth,
                                            layout.FontName.DesignValue, layout.FontHeight.DesignValue, layout.FontWidth.DesignValue, layout.FontBold.DesignValue, layout.FontItalic.DesignValue, layout.FontUnderline.DesignValue,
                                            layout.FontStrikeout.DesignValue, status.CustomImage.DesignValue, status.TextAlignment.DesignValue, status.Parent.Program);
                                        break;
                                }
                                // Num lock: same arguments as the shift state case.
                                case EvneNex.Elements.ITStaticStatus.IndicatorTypes.NumlockState:
                                {
                                        PelmeRia.Elements.StatusDrawingNumlockState drawingNumlockState = new PelmeRia.Elements.StatusDrawingNumlockState(_ScaleFactor, scaledOrigX, scaledOrigY, scaledWidth, scaledHeight);
                                        drawingNumlockState.DrawNumlockState(status.DisplayType.DesignValue, graf, status.BackgroundColor.DesignValue, status.NormalColor.DesignValue, false, status.BorderColor.DesignValue, scaledBorderWidth,
                                            layout.FontName.DesignValue, layout.FontHeight.DesignValue, layout.FontWidth.DesignValue, layout.FontBold.DesignValue, layout.FontItalic.DesignValue, layout.FontUnderline.DesignValue,
                                            layout.FontStrikeout.DesignValue, status.CustomImage.DesignValue, status.TextAlignment.DesignValue, status.Parent.Program);
                                        break;
                                }
                                // GPS: the fix type passed is the constant Fix3D rather than a
                                // value read from the element; the warning and critical colors are
                                // supplied without levels.
                                case EvneNex.Elements.ITStaticStatus.IndicatorTypes.GPS:
                                {
                                        PelmeRia.Elements.StatusDrawingGPSState drawingGPSState = new PelmeRia.Elements.StatusDrawingGPSState(_ScaleFactor, scaledOrigX, scaledOrigY, scaledWidth, scaledHeight);
                                        drawingGPSState.DrawGPSState(status.DisplayType.DesignValue, graf, status.BackgroundColor.DesignValue, status.NormalColor.DesignValue, status.WarningColor.DesignValue, status.CriticalColor.DesignValue, NorsaTec.GPS.ITGPSBase.FixType.Fix3D,
                                            status.BorderColor.DesignValue, scaledBorderWidth, layout.FontName.DesignValue, layout.FontHeight.DesignValue, layout.FontWidth.DesignValue, layout.FontBold.DesignValue, layout.FontItalic.DesignValue,
                                            layout.FontUnderline.DesignValue, layout.FontStrikeout.DesignValue, status.CustomImage.DesignValue, status.TextAlignment.DesignValue, status.Parent.Program);
                                        break;
                                }


                                // Any other indicator type draws nothing, and the clip and
                                // smoothing mode are still restored.
                                default:
                                    break;
                            }
                        }
                        }
                        finally
                        {
                            // Both are put back whether the try block finishes normally or throws,
                            // so the caller's Graphics leaves with the clip and smoothing it came
                            // in with.
                            graf.Clip = saveRegion;
                            graf.SmoothingMode = smoothingMode;
                        }
                    }
                }
            }
            catch (System.Exception Error)
            {
                // The exception is logged and swallowed, so a failing indicator leaves its area
                // blank or partly drawn instead of stopping the caller's rendering.
                NorsaTec.ErrorLogging.LogException(Error);
            }
        }
    }
}
