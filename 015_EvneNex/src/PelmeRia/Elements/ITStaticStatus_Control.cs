/*
 * Turns a device or element reading into one integer and draws the matching indicator from it.
 * After Initialize, a one-second WinForms timer compares each new reading with the last one. A
 * change invalidates the parent container and then raises the element's value-changed event.
 * DrawElement takes a fresh reading of its own when it paints, then passes it and the element's
 * colours, levels and font to the drawing helper for the indicator type. Dispose stops the
 * polling, and a later Initialize starts it again.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NorsaTec;
using NorsaTec.ITHardwareBase;
using EvneNex.Elements;

namespace PelmeRia.Elements
{
    /// <summary>
    /// Paints a status indicator from the device's live state (battery, storage, radio, keyboard
    /// and GPS) or, for a progress bar, from the element's value. Once initialised it reads the
    /// state every second, and a changed reading repaints it and runs the value-changed script.
    /// </summary>
    internal class ITStaticStatus_Control : IDisposable
    {
        /// <summary>
        /// Null if the element is not a status element. DrawElement checks for this, but ReadLevel
        /// and the timer tick do not.
        /// </summary>
        ITStaticStatus _status;
        Control _ParentContainer;
        /// <summary>
        /// Null until Initialize and again after Dispose. Its Tick runs on the UI thread, so
        /// ReadLevel and ForceRepaint run there too.
        /// </summary>
        Timer _RefreshTimer;
        /// <summary>
        /// int.MinValue marks "no reading yet"; Initialize replaces it with a real reading.
        /// </summary>
        int _LastLevel = int.MinValue;

        public ITStaticStatus_Control(ITElement status, Control ParentContainer)
        {
            _status = status as ITStaticStatus;
            _ParentContainer = ParentContainer;
        }

        public void Initialize()
        {
            // The guard keeps repeated Initialize calls from adding a second timer or handler, but
            // each call still refreshes the baseline below.
            if (_RefreshTimer == null)
            {
                _RefreshTimer = new Timer();
                _RefreshTimer.Interval = 1000;
                _RefreshTimer.Tick += new EventHandler(_RefreshTimer_Tick);
                _RefreshTimer.Enabled = true;
            }
            // The baseline means that starting the timer does not raise a value-changed event by
            // itself; only a later, different reading does.
            _LastLevel = ReadLevel();
        }

        private void _RefreshTimer_Tick(object sender, EventArgs e)
        {
            int iLevel = ReadLevel();
            // The clock changes on its own, so a date/time indicator is repainted on every tick.
            if (iLevel != _LastLevel || _status.IndicatorType.RunningValue == ITStaticStatus.IndicatorTypes.DateTime)
            {
                // This is taken before _LastLevel is overwritten. A date/time indicator whose
                // reading is unchanged is repainted without raising the event.
                bool bChanged = iLevel != _LastLevel;
                _LastLevel = iLevel;
                ForceRepaint();
                if (bChanged)
                {
                    // The repaint is only queued by Invalidate, so the value-changed script runs
                    // before the indicator is actually redrawn.
                    _status.ElementValueChangedEvent();
                }
            }
        }

        /// <summary>
        /// The current reading as a number: a percentage or level, a fix type, or 1 and 0 for the
        /// on/off states.
        /// </summary>
        private int ReadLevel()
        {
            ITHardwareBase hardware = ITHardwareBase.GlobalHardware;
            EvneNex.ITProgramCore program = _status.Parent.Program;
            switch (_status.IndicatorType.RunningValue)
            {
                case ITStaticStatus.IndicatorTypes.BatteryLife:
                    return hardware.BatteryLevel();
                case ITStaticStatus.IndicatorTypes.FreeSpace:
                    long lTotal = hardware.StorageTotalSize();
                    // This uses long arithmetic and truncates. Example: 3,000 free of 8,000 total
                    // gives 300,000 / 8,000 = 37. A total of 0 or less gives 0 instead of dividing
                    // by zero.
                    return lTotal > 0 ? (int)(hardware.StorageFreeSpace() * 100 / lTotal) : 0;
                case ITStaticStatus.IndicatorTypes.ProgressBar:
                    return GlobalHelpers.SafeInt(_status.ElementValue.RunningValue);
                case ITStaticStatus.IndicatorTypes.AssociationState:
                    // The on/off readings use 1 and 0, and DrawElement turns them back into a bool
                    // with iLevel != 0.
                    return hardware.IsAssociated(program) ? 1 : 0;
                case ITStaticStatus.IndicatorTypes.WifiSignal:
                    return hardware.GetWiFiSignalStrength(program);
                case ITStaticStatus.IndicatorTypes.GSMRegistrationState:
                    return hardware.IsGSMRegistered(program) ? 1 : 0;
                case ITStaticStatus.IndicatorTypes.GSMSignal:
                    return hardware.GetGSMSignalStrength(program);
                case ITStaticStatus.IndicatorTypes.ShiftState:
                    return LandaTro.KeyboardHelpers.IsShiftPressed() ? 1 : 0;
                case ITStaticStatus.IndicatorTypes.NumlockState:
                    return Control.IsKeyLocked(Keys.NumLock) ? 1 : 0;
                case ITStaticStatus.IndicatorTypes.GPS:
                    // Without a GPS device the reading is the NoFix value. The number is cast back
                    // to FixType for drawing.
                    return hardware.GPS != null ? (int)hardware.GPS.CurrentFixType : (int)NorsaTec.GPS.ITGPSBase.FixType.NoFix;
            }
            // Types with no case, such as DateTime, always read 0, so their readings never differ;
            // the tick handles DateTime separately for that reason.
            return 0;
        }

        internal void DrawElement(object PaintObject)
        {
            // The paint argument is typed object, so anything other than a Graphics ends the call
            // without drawing.
            Graphics graf = PaintObject as Graphics;
            if (_status == null || graf == null)
            {
                return;
            }
            try
            {
                ITStaticStatus status = _status;
                ITElementLayout layout = status.CurrentLayout;
                ScaleFactor scale = status.CurrentScaleFactor;
                int x = scale.ScaleX(layout.Left.RunningValue);
                int y = scale.ScaleY(layout.Top.RunningValue);
                // One is subtracted so that x + w and y + h are the last pixel column and row
                // inside the element; rectClip adds the 1 back.
                int w = scale.ScaleX(layout.Width.RunningValue) - 1;
                int h = scale.ScaleY(layout.Height.RunningValue) - 1;
                int iBorder = scale.ScaleX(status.BorderWidth.RunningValue);
                // The clip is widened by half the border width on every side, leaving room for a
                // border that straddles the element's edge. Example: x 10, width 50, border 4
                // gives a clip from 8 with width 54, ending at 61.
                Rectangle rectClip = new Rectangle(x - iBorder / 2, y - iBorder / 2, w + 1 + iBorder, h + 1 + iBorder);
                // Nothing has been changed on the Graphics yet, so returning here needs no
                // restore.
                if (!graf.ClipBounds.IntersectsWith(rectClip))
                {
                    return;
                }
                SmoothingMode sm = graf.SmoothingMode;
                graf.SmoothingMode = SmoothingMode.AntiAlias;
                // The caller's clip region and smoothing mode are saved here and put back after
                // the switch.
                Region regionOld = graf.Clip;
                graf.SetClip(rectClip, CombineMode.Intersect);

                // A fresh reading is used rather than _LastLevel, so a paint caused by anything
                // else still shows the current state.
                int iLevel = ReadLevel();
                // The display type is passed through unchanged to whichever drawing helper is
                // chosen below.
                int iType = status.DisplayType.RunningValue;
                switch (status.IndicatorType.RunningValue)
                {
                    case ITStaticStatus.IndicatorTypes.BatteryLife:
                        // The AC-power flag is true only when the element asks for it and the
                        // device reports being cradled.
                        new StatusDrawingBattery(scale, x, y, w, h).DrawBattery(iType, graf, status.BackgroundColor.RunningValue, status.NormalColor.RunningValue, status.WarningColor.RunningValue, status.CriticalColor.RunningValue, status.WarningLevel.RunningValue, status.CriticalLevel.RunningValue,
                            iLevel, status.ShowACPower.RunningValue && ITHardwareBase.GlobalHardware.Cradled(), status.BorderColor.RunningValue, iBorder, layout.FontName.RunningValue, layout.FontHeight.RunningValue, layout.FontWidth.RunningValue,
                            layout.FontBold.RunningValue, layout.FontItalic.RunningValue, layout.FontUnderline.RunningValue, layout.FontStrikeout.RunningValue, status.CustomImage.RunningValue, status.TextAlignment.RunningValue, status.Parent.Program);
                        break;
                    case ITStaticStatus.IndicatorTypes.DateTime:
                        new StatusDrawingDatetime(scale, x, y, w, h).DrawDateTime(iType, graf, status.BackgroundColor.RunningValue, status.NormalColor.RunningValue, status.CustomFormat.RunningValue, status.BorderColor.RunningValue, iBorder, layout.FontName.RunningValue,
                            layout.FontHeight.RunningValue, layout.FontWidth.RunningValue, layout.FontBold.RunningValue, layout.FontItalic.RunningValue, layout.FontUnderline.RunningValue, layout.FontStrikeout.RunningValue,
                            status.TextAlignment.RunningValue, status.Parent.Program);
                        break;
                    case ITStaticStatus.IndicatorTypes.FreeSpace:
                        new StatusDrawingFreespace(scale, x, y, w, h).DrawFreeSpace(iType, graf, status.BackgroundColor.RunningValue, status.NormalColor.RunningValue, status.WarningColor.RunningValue, status.CriticalColor.RunningValue, status.WarningLevel.RunningValue,
                            status.CriticalLevel.RunningValue, iLevel, status.BorderColor.RunningValue, iBorder, layout.FontName.RunningValue, layout.FontHeight.RunningValue, layout.FontWidth.RunningValue, layout.FontBold.RunningValue,
                            layout.FontItalic.RunningValue, layout.FontUnderline.RunningValue, layout.FontStrikeout.RunningValue, status.CustomImage.RunningValue, status.TextAlignment.RunningValue, status.Parent.Program);
                        break;
                    case ITStaticStatus.IndicatorTypes.ProgressBar:
                        // The progress bar is drawn from the element's min and max, with no font.
                        // Its corner radius is converted with the X scale only.
                        new StatusDrawingProgress(scale, x, y, w, h).DrawProgress(iType, graf, status.BackgroundColor.RunningValue, status.NormalColor.RunningValue, status.MaxValue.RunningValue, status.MinValue.RunningValue, iLevel,
                            status.BorderColor.RunningValue, iBorder, scale.ScaleX(status.CornerRadius.RunningValue), status.Vertical.RunningValue, status.Smooth.RunningValue, status.Parent.Program);
                        break;
                    case ITStaticStatus.IndicatorTypes.AssociationState:
                        // This on/off indicator receives the reading as a bool.
                        new StatusDrawingWiFiAssociation(scale, x, y, w, h).DrawWiFiAssociation(iType, graf, status.BackgroundColor.RunningValue, status.NormalColor.RunningValue, iLevel != 0, status.BorderColor.RunningValue, iBorder, layout.FontName.RunningValue,
                            layout.FontHeight.RunningValue, layout.FontWidth.RunningValue, layout.FontBold.RunningValue, layout.FontItalic.RunningValue, layout.FontUnderline.RunningValue, layout.FontStrikeout.RunningValue, status.CustomImage.RunningValue,
                            status.TextAlignment.RunningValue, status.Parent.Program);
                        break;
                    case ITStaticStatus.IndicatorTypes.WifiSignal:
                        new StatusDrawingWiFiSignalStrength(scale, x, y, w, h).DrawWiFiSignalStrength(iType, graf, status.BackgroundColor.RunningValue, status.NormalColor.RunningValue, status.WarningColor.RunningValue, status.CriticalColor.RunningValue, status.WarningLevel.RunningValue,
                            status.CriticalLevel.RunningValue, iLevel, status.BorderColor.RunningValue, iBorder, layout.FontName.RunningValue, layout.FontHeight.RunningValue, layout.FontWidth.RunningValue, layout.FontBold.RunningValue,
                            layout.FontItalic.RunningValue, layout.FontUnderline.RunningValue, layout.FontStrikeout.RunningValue, status.CustomImage.RunningValue, status.TextAlignment.RunningValue, status.Parent.Program);
                        break;
                    case ITStaticStatus.IndicatorTypes.GSMRegistrationState:
                        new StatusDrawingGSMRegistered(scale, x, y, w, h).DrawGSMRegistered(iType, graf, status.BackgroundColor.RunningValue, status.NormalColor.RunningValue, iLevel != 0, status.BorderColor.RunningValue, iBorder,
                            layout.FontName.RunningValue, layout.FontHeight.RunningValue, layout.FontWidth.RunningValue, layout.FontBold.RunningValue, layout.FontItalic.RunningValue, layout.FontUnderline.RunningValue,
                            layout.FontStrikeout.RunningValue, status.CustomImage.RunningValue, status.TextAlignment.RunningValue, status.Parent.Program);
                        break;
                    case ITStaticStatus.IndicatorTypes.GSMSignal:
                        new StatusDrawingGSMSignalStrength(scale, x, y, w, h).DrawGSMSignalStrength(iType, graf, status.BackgroundColor.RunningValue, status.NormalColor.RunningValue, status.WarningColor.RunningValue, status.CriticalColor.RunningValue, status.WarningLevel.RunningValue,
                            status.CriticalLevel.RunningValue, iLevel, status.BorderColor.RunningValue, iBorder, layout.FontName.RunningValue, layout.FontHeight.RunningValue, layout.FontWidth.RunningValue, layout.FontBold.RunningValue,
                            layout.FontItalic.RunningValue, layout.FontUnderline.RunningValue, layout.FontStrikeout.RunningValue, status.CustomImage.RunningValue, status.TextAlignment.RunningValue, status.Parent.Program);
                        break;
                    case ITStaticStatus.IndicatorTypes.ShiftState:
                        new StatusDrawingShiftState(scale, x, y, w, h).DrawShiftState(iType, graf, status.BackgroundColor.RunningValue, status.NormalColor.RunningValue, iLevel != 0, status.BorderColor.RunningValue, iBorder,
                            layout.FontName.RunningValue, layout.FontHeight.RunningValue, layout.FontWidth.RunningValue, layout.FontBold.RunningValue, layout.FontItalic.RunningValue, layout.FontUnderline.RunningValue,
                            layout.FontStrikeout.RunningValue, status.CustomImage.RunningValue, status.TextAlignment.RunningValue, status.Parent.Program);
                        break;
                    case ITStaticStatus.IndicatorTypes.NumlockState:
                        new StatusDrawingNumlockState(scale, x, y, w, h).DrawNumlockState(iType, graf, status.BackgroundColor.RunningValue, status.NormalColor.RunningValue, iLevel != 0, status.BorderColor.RunningValue, iBorder,
                            layout.FontName.RunningValue, layout.FontHeight.RunningValue, layout.FontWidth.RunningValue, layout.FontBold.RunningValue, layout.FontItalic.RunningValue, layout.FontUnderline.RunningValue,
                            layout.FontStrikeout.RunningValue, status.CustomImage.RunningValue, status.TextAlignment.RunningValue, status.Parent.Program);
                        break;
                    case ITStaticStatus.IndicatorTypes.GPS:
                        // The number from ReadLevel is cast back to the GPS fix type.
                        new StatusDrawingGPSState(scale, x, y, w, h).DrawGPSState(iType, graf, status.BackgroundColor.RunningValue, status.NormalColor.RunningValue, status.WarningColor.RunningValue, status.CriticalColor.RunningValue, (NorsaTec.GPS.ITGPSBase.FixType)iLevel,
                            status.BorderColor.RunningValue, iBorder, layout.FontName.RunningValue, layout.FontHeight.RunningValue, layout.FontWidth.RunningValue, layout.FontBold.RunningValue, layout.FontItalic.RunningValue,
                            layout.FontUnderline.RunningValue, layout.FontStrikeout.RunningValue, status.CustomImage.RunningValue, status.TextAlignment.RunningValue, status.Parent.Program);
                        break;
                }
                graf.Clip = regionOld;
                graf.SmoothingMode = sm;
            }
            catch (Exception ex)
            {
                // Drawing exceptions are logged and not rethrown, so the rest of the container's
                // paint goes on.
                ErrorLogging.LogException(ex);
            }
        }

        public void ForceRepaint()
        {
            if (_ParentContainer != null)
            {
                // The whole container is invalidated, not only this indicator's box, so every
                // element on it is painted again.
                _ParentContainer.Invalidate();
            }
        }

        public void Dispose()
        {
            if (_RefreshTimer != null)
            {
                // Nulling the field lets Dispose run twice without error, and it lets Initialize
                // create a new timer.
                _RefreshTimer.Dispose();
                _RefreshTimer = null;
            }
        }
    }
}
