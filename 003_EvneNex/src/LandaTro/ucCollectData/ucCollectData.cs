/*
 * Hosts a running data-collection program on screen and passes the user's input to it. Initialize
 * loads or adopts the program, CollectData starts it, and ShutdownDataCollection ends it and
 * restores the screen orientation. While it runs, the program sets the active prompt here. Paint
 * draws that prompt, and mouse and key events go to it through an off-screen focus control.
 * Windows Forms timers poll the cradle state, run the program's timer script, keep the device from
 * idling, apply a forced rotation after a resize, hide notifications and flash the prompt
 * background.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

using OpenNETCF.WindowsCE;

using OpenNETCF;
using EvneNex;
using EvneNex.Elements;

using NorsaTec.ITHardwareBase;
using EvneNex.Prompts;
using EvneNex.PromptLayout;


namespace LandaTro.ucCollectData
{
    public class ucCollectData : UserControl
    {
        #region Properties
        /// <summary>
        /// Set only by the Initialize overloads and cleared by ShutdownDataCollection; the timer
        /// and power-up handlers use it without a null check.
        /// </summary>
        private ITProgramCore _Program = null;
        public ITProgramCore Program
        {
            get { return _Program; }
        }

        /// <summary>
        /// The prompt that painting, mouse and key handling act on. While it is null, those
        /// handlers do nothing.
        /// </summary>
        private ITPrompt _CollectActivePrompt = null;
        public ITPrompt CollectActivePrompt
        {
            get { return _CollectActivePrompt; }
        }
        #endregion

        #region Public Variables
        /// <summary>
        /// The server address from the client's settings. It becomes the hardware layer's configured
        /// and current address, which the server client connects to.
        /// </summary>
        public string OMNIServerAddress
        {
            // Without a hardware layer, reading gives an empty string and writing does nothing.
            get { return ITHardwareBase.GlobalHardware != null ? ITHardwareBase.GlobalHardware.OMNIServerAddress_Config : ""; }
            set
            {
                if (ITHardwareBase.GlobalHardware != null)
                    ITHardwareBase.GlobalHardware.OMNIServerAddress = ITHardwareBase.GlobalHardware.OMNIServerAddress_Config = value;
            }
        }

        /// <summary>
        /// When true, Initialize only loads the program and skips the device-wide setup (fonts,
        /// cradle polling, program and power timers).
        /// </summary>
        public bool IsSubprompt = false;
        #endregion

        #region Private Variables
        /// <summary>
        /// The point of the last MouseDown. Click and DoubleClick carry no coordinates, so they use
        /// this point.
        /// </summary>
        Point pt = new Point(0, 0);
        private FocusControl _FocusCtl = null;

        /// <summary>
        /// Last cradle state seen by timerCradled_Tick, used to spot changes.
        /// </summary>
        private bool _IsCradled = false;

        /// <summary>
        /// Flash steps still to run; see timerFlashBackground_Tick for the sequence.
        /// </summary>
        private int _FlashCount = 0;
        private Color _FlashOriginalColor;
        private Color _FlashNewColor;

        public delegate void ShutdownDataCollectionDelgate(bool bUsePassword, bool bRestart);
        public ucCollectData.ShutdownDataCollectionDelgate delShutdown = null;
        #endregion

        #region Constructors/Destructors
        public ucCollectData()
        {
            // Runs first, because the timers it creates are switched by SetActivePrompt and
            // Initialize.
            this.InitializeComponent();

            // A 1x1 control placed off the visible area at (-5,-5). It holds keyboard focus for
            // the prompt, and its key events are routed to the active prompt.
            _FocusCtl = new FocusControl();
            _FocusCtl.Left = -5;
            _FocusCtl.Top = -5;
            _FocusCtl.Width = 1;
            _FocusCtl.Height = 1;
            this.Controls.Add(_FocusCtl);
            _FocusCtl.KeyPress += new KeyPressEventHandler(_FocusCtl_KeyPress);
            _FocusCtl.KeyUp += new KeyEventHandler(_FocusCtl_KeyUp);
        }

        protected override void Dispose(bool disposing)
        {
            // Resets the backlight mode and leaves unattended mode before the components are
            // released.
            ITHardwareBase.GlobalHardware.NotifySetBacklightMode(null, 0);

            UnattendedMode.SetUnattendedMode(false);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Data Collection
        private ScreenOrientation _OriginalOrientation;
        private ucNotificationControl _NotificationControl = null;
        #endregion

        #region Methods


        /// <summary>
        /// Stops any background flash that is running, so a flash never carries over to the new
        /// prompt.
        /// </summary>
        public void SetActivePrompt(ITPrompt prompt)
        {
            _CollectActivePrompt = prompt;
            timerFlashBackground.Enabled = false;
        }

        public void SetActiveLayoutAndScaling(string ForceLayoutName, SizeF ForceLayoutScaling)
        {
            _ForceLayoutName = ForceLayoutName;
            // The cast to int truncates each factor, so a scaling of 1.5 x 2.7 is stored as 1 x 2.
            _ForceLayoutScaling = new SizeF((int)ForceLayoutScaling.Width, (int)ForceLayoutScaling.Height);

            if (_CollectActivePrompt != null)
                _CollectActivePrompt.ForceLayout(ForceLayoutName, _ForceLayoutScaling);
        }
        private string _ForceLayoutName = "";
        private SizeF _ForceLayoutScaling = new SizeF(1.0f, 1.0f);

        /// <summary>
        /// Left empty on purpose: ucCollectData_Paint draws the whole client area.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // do not paint the background to prevent flicker
        }

        /// <summary>
        /// Picks a layout and a scale in this order. A forced layout name that resolves uses the
        /// forced scaling. A forced name that does not resolve falls back to choosing by screen
        /// size. With no forced name, the prompt's current layout and scale factor are used if both
        /// are set, otherwise the choice is made by screen size. Nothing is drawn if no layout is
        /// found.
        /// </summary>
        private void ucCollectData_Paint(object sender, PaintEventArgs e)
        {
            if (_CollectActivePrompt != null)
            {
                PromptRenderer renderer = new PromptRenderer(_CollectActivePrompt);
                if (renderer != null)
                {
                    bool bFoundLayout = false;
                    ITPromptLayout layout = null;
                    SizeF scale = new SizeF(1, 1);
                    Size screensize = new Size(_ScreenSize.Width, _ScreenSize.Height);

                    if (_ForceLayoutName.Length > 0)
                    {
                        layout = _CollectActivePrompt.listPromptLayouts.GetLayoutByName(_ForceLayoutName) as ITPromptLayout;
                        if (layout != null)
                        {
                            scale = new SizeF(_ForceLayoutScaling.Width, _ForceLayoutScaling.Height);
                            bFoundLayout = true;
                        }
                        else
                        {
                            bFoundLayout = _CollectActivePrompt.listPromptLayouts.DetermineLayoutFromScreenSize(screensize, ref layout, ref scale);
                        }
                    }
                    else
                    {
                        if (_CollectActivePrompt.CurrentLayout != null && _CollectActivePrompt.CurrentScaleFactor != null)
                        {
                            layout = _CollectActivePrompt.CurrentLayout;
                            scale = _CollectActivePrompt.CurrentScaleFactor.GetScaleFactor();
                            bFoundLayout = true;
                        }
                        else
                        {
                            bFoundLayout = _CollectActivePrompt.listPromptLayouts.DetermineLayoutFromScreenSize(screensize, ref layout, ref scale);
                        }
                    }

                    if (bFoundLayout == true)
                    {
                        renderer.DrawLayout(e.Graphics, layout, scale, this.ClientRectangle, e.ClipRectangle);
                    }
                }
            }
            return;
       }

        /// <summary>
        /// Defaults to 240x320 until Initialize reads the primary screen bounds. Note that
        /// SetScreenSize takes the height first.
        /// </summary>
        private Size _ScreenSize = new Size(240, 320);
        public void SetScreenSize(int Height, int Width)
        {
            _ScreenSize.Height = Height;
            _ScreenSize.Width = Width;
        }
        public Size GetScreenSize()
        {
            return new Size (_ScreenSize.Width, _ScreenSize.Height);
        }

        /// <summary>
        /// Returns the result of ITProgramCore.Load. Any exception is swallowed, so an exception
        /// thrown before Load returns gives false.
        /// </summary>
        public bool Initialize(string strProgramFile)
        {
            bool bRet = false;
            try
            {
                _ScreenSize = new Size(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);

                _Program = new ITProgramCore();

                DateTime dtStart = DateTime.Now;
                bRet = _Program.Load(strProgramFile, false);
                TimeSpan ts = DateTime.Now - dtStart;
                string strt = ts.ToString();

                // An unregistered program still runs; the user only sees a message.
                if (!_Program.License.RegisteredProgram)
                {
                    MessageBox.Show(LanguageFile.GetLanguageString(LanguageFile.LanguageStrings.UnregisteredProgram));
                }

                if (IsSubprompt == false)
                {
                    NorsaTec.TrueTypeFont.TrueTypeFontHelper.EnumerateTTF();

                    ITHardwareBase.GlobalHardware.LoadPrivateFonts();

                    _IsCradled = ITHardwareBase.GlobalHardware.Cradled();
                    this.timerCradled.Enabled = true;

                    // Starts the program's timer script at the interval the program was designed
                    // with. A value of zero or less leaves it off.
                    SetProgramTimerInterval(_Program.ProgramTimerInterval.DesignValue);
                    this.timerPowerDown.Enabled = true;
                }
            }
            catch
            {
            }
                    return bRet;
        }

        /// <summary>
        /// Adopts a program that is already loaded (for example one shared with a parent control)
        /// and does none of the device setup.
        /// </summary>
        public bool Initialize(ITProgramCore Program)
        {
            bool bRet = false;
            try
            {
                _ScreenSize = new Size(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
                _Program = Program;
            }
            catch
            {
            }
                    return bRet;
        }

        /// <summary>
        /// Characters typed while the hidden focus control has focus are handled as if typed on
        /// this control.
        /// </summary>
        private void _FocusCtl_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.ucCollectData_KeyPress(sender, e);
        }

        private void _FocusCtl_KeyUp(object sender, KeyEventArgs e)
        {
            // Look for ONLY multiselect list Up/Down arrow keys here
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                ITMultiPrompt multiprompt = _CollectActivePrompt as ITMultiPrompt;
                if (multiprompt != null)
                {
                    ITElement.SpecialKey spkey = ITElement.SpecialKey.Unknown;
                    if (e.KeyCode == Keys.Up)
                    {
                        spkey = ITElement.SpecialKey.UpArrow;
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        spkey = ITElement.SpecialKey.DownArrow;
                    }

                    if (spkey != ITElement.SpecialKey.Unknown)
                    {
                        multiprompt.KeyUp(spkey);
                    }
                }
            }
        }

        public void SetFocusToFocusControl()
        {
            _FocusCtl.Focus();
        }

        /// <summary>
        /// Does nothing before Initialize or after shutdown. A program with no prompts is not
        /// started, but the PowerUp subscription and the saved orientation are still set up.
        /// </summary>
        public void CollectData()
        {
            if (_Program != null)
            {
                OpenNETCF.WindowsCE.PowerManagement.PowerUp += new DeviceNotification(PowerManagement_PowerUp);
            
                if (_Program.listPrompts.Count>0)
                {
                    _Program.ClientStartProgram(this);

                    this.Invalidate();
                }

                // Saved so that ShutdownDataCollection can put the device's orientation back.
                _OriginalOrientation = Microsoft.WindowsCE.Forms.SystemSettings.ScreenOrientation;
            }
        }

        /// <summary>
        /// Stops the timers before ClientEndProgram, so no cradle or program-timer script runs
        /// while the program is ending. Setting _Program to null makes a second call do nothing. The
        /// flags are those of ShutdownDataCollectionDelgate; the owner acts on them, not this control.
        /// </summary>
        public void ShutdownDataCollection(bool bUsePassword = false, bool bRestart = false)
        {
            if (_Program != null)
            {
                // Removing a new delegate works because delegates that wrap the same target and
                // method compare equal.
                OpenNETCF.WindowsCE.PowerManagement.PowerUp -= new DeviceNotification(PowerManagement_PowerUp);

                timerCradled.Enabled = false;
                timerProgramEvent.Enabled = false;

                _Program.ClientEndProgram();

                NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ReleasePrivateFonts();

                Microsoft.WindowsCE.Forms.SystemSettings.ScreenOrientation = _OriginalOrientation;

                _Program = null;
            }
        }

        /// <summary>
        /// Tab moves between fields, backwards when Shift is held. Every other character goes to
        /// a multi-prompt's own key handling.
        /// </summary>
        private void ucCollectData_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\t')
            {
                if (_CollectActivePrompt != null)
                {
                    ITMultiPrompt prompt = _CollectActivePrompt as ITMultiPrompt;
                    if (prompt != null) prompt.TabMovement(KeyboardHelpers.IsShiftPressed());
                }
            }
            else
            {
                if (_CollectActivePrompt != null)
                {
                    ITMultiPrompt prompt = _CollectActivePrompt as ITMultiPrompt;
                    if (prompt != null) prompt.KeyPress(e.KeyChar);
                }
            }
        }


        /// <summary>
        /// A prompt that forces an orientation gets it applied 250 ms later by timerForceRotation,
        /// not during the resize itself.
        /// </summary>
        private void ucCollectData_Resize(object sender, EventArgs e)
        {
            if (ITHardwareBase.GlobalHardware == null)
            {
                return;
            }

            if (_CollectActivePrompt != null)
            {
                if (_CollectActivePrompt.ForceScreenOrientation.RunningValue != ITGlobalEnums.ForceScreenOrientations.Default)
                {
                    timerForceRotation.Enabled = true;
                }
            }

            LayoutChanged();
        }

        private void ucCollectData_MouseDown(object sender, MouseEventArgs e)
        {
            pt = new Point(e.X, e.Y);

            if (_CollectActivePrompt != null)
            {
                _CollectActivePrompt.MouseDown(pt.X, pt.Y);
            }
        }

        private void ucCollectData_MouseUp(object sender, MouseEventArgs e)
        {
            if (_CollectActivePrompt != null)
            {
                _CollectActivePrompt.MouseUp(e.X, e.Y);
            }
        }

        /// <summary>
        /// Lets code outside this class ask the owner to shut down, through delShutdown. Nothing
        /// happens if no owner has subscribed.
        /// </summary>
        internal void NotifyParentToShutdown(bool bUsePassword, bool bRestart)
        {
            if (delShutdown != null)
            {
                delShutdown(bUsePassword, bRestart);
            }
        }

        private void ucCollectData_Click(object sender, EventArgs e)
        {
            if (_CollectActivePrompt != null)
            {
                _CollectActivePrompt.CheckClick(pt.X, pt.Y);
            }
        }

        private void ucCollectData_DoubleClick(object sender, EventArgs e)
        {
            if (_CollectActivePrompt != null)
            {
                _CollectActivePrompt.CheckDoubleClick(pt.X, pt.Y);
            }
        }

        /// <summary>
        /// Tells both the program and the barcode scanner view (if any) that the layout changed, so
        /// each can recompute its geometry.
        /// </summary>
        public void LayoutChanged()
        {
            if (_Program !=  null)
            {
                _Program.LayoutChanged();
            }

            if (ITHardwareBase.GlobalHardware.ZXingScanner != null)
            {
                ITHardwareBase.GlobalHardware.ZXingScanner.LayoutChanged();
            }
        }

        private void timerForceRotation_Tick(object sender, EventArgs e)
        {
            // Fires once per resize: the timer disables itself and checks the prompt's orientation
            // setting again before forcing it.
            timerForceRotation.Enabled = false;

            if (_CollectActivePrompt != null)
            {
                if (_CollectActivePrompt.ForceScreenOrientation.RunningValue != ITGlobalEnums.ForceScreenOrientations.Default)
                {
                    ITHardwareBase.GlobalHardware.ForceScreenOrientation(_CollectActivePrompt.ForceScreenOrientation.RunningValue);
                }
            }
        }

        #endregion

        /// <summary>
        /// The notification control is created once and kept while it is shown. A second call only
        /// changes the text and restarts the 2-second timer.
        /// </summary>
        public void ShowNotification(string strText)
        {
            if (_NotificationControl== null)
            {
                _NotificationControl = new ucNotificationControl();
                this.Controls.Add(_NotificationControl);
                _NotificationControl.BringToFront();
            }
            else
            {
                this.timerNotification.Enabled = false;
            }

            _NotificationControl.ChangeText(strText);
            this.timerNotification.Interval = 2000;
            this.timerNotification.Enabled = true;
        }

        private void timerNotification_Tick(object sender, EventArgs e)
        {
            this.timerNotification.Enabled = false;
            _NotificationControl.HideNotification();
            // Dropping the reference makes the next ShowNotification create a fresh control.
            _NotificationControl= null;
        }

        private void timerCradled_Tick(object sender, EventArgs e)
        {
            // Polled every 900 ms. The program's cradled script runs only when the state changes,
            // not on every tick.
            bool NewValue = ITHardwareBase.GlobalHardware.Cradled();

            if (NewValue != _IsCradled)
            {
                _IsCradled = NewValue;
                _Program.ClientExecutePropertyScript(_Program.CradledEvent, null);
            }
        }

        /// <summary>
        /// An interval of zero or less stops the program timer.
        /// </summary>
        public void SetProgramTimerInterval(int iInterval)
        {
            if (iInterval>0)
            {
                timerProgramEvent.Interval = iInterval;
                timerProgramEvent.Enabled = true;
            }
            else
            {
                timerProgramEvent.Enabled = false;
            }
        }

        private void timerProgramEvent_Tick(object sender, EventArgs e)
        {
            _Program.ClientExecutePropertyScript(_Program.ProgramTimerInterval, null);
        }

        private void PowerManagement_PowerUp()
        {
            // PowerUp may be raised on a notification thread, so the call is marshalled to the UI
            // thread before the script runs.
            if (InvokeRequired)
            {
                // We're not in the UI thread, so we need to call Invoke
                Invoke(new DeviceNotification(PowerManagement_PowerUp));
                return;
            }

            _Program.ClientExecutePropertyScript(_Program.PowerOnEvent, null);
        }

        /// <summary>
        /// Each flash is two steps, new colour and back. With iTimes = 2 the count starts at 3, the
        /// new colour is shown at once, and the ticks show original, new, original, then stop at 0.
        /// An interval of zero or less, or any exception, stops the flash.
        /// </summary>
        public void FlashPromptBackground(Color colorBackground, int iTimes, int iInterval)
        {
            try
            {
                if (iInterval > 0)
                {
                    _FlashCount = iTimes * 2 - 1;
                    _FlashOriginalColor = _Program.ClientActivePrompt.CurrentLayout.BackgroundColor.RunningValue;
                    _FlashNewColor = colorBackground;
                    timerFlashBackground.Interval = iInterval;
                    _Program.ClientActivePrompt.CurrentLayout.BackgroundColor.RunningValue = _FlashNewColor;
                    timerFlashBackground.Enabled = true;
                    this.Invalidate();
                }
                else
                {
                    timerFlashBackground.Enabled = false;
                }
            }
            catch
            {
                timerFlashBackground.Enabled = false;
            }
        }

        /// <summary>
        /// The timer is disabled while the colour changes and re-enabled only if the count is not
        /// 0. If the count starts below 1 (iTimes = 0 gives -1), it swaps between -2 (original) and
        /// -1 (new, since -1 % 2 is -1 in C#). The flash then goes on until SetActivePrompt or a
        /// zero interval stops it.
        /// </summary>
        private void timerFlashBackground_Tick(object sender, EventArgs e)
        {
            try
            {
                timerFlashBackground.Enabled = false;

                if (_FlashCount > 0)
                {
                    _FlashCount -= 1;
                }
                else
                {
                    if (_FlashCount == -1)
                    {
                        _FlashCount = -2;
                    }
                    else
                    {
                        _FlashCount = -1;
                    }
                }

                _Program.ClientActivePrompt.CurrentLayout.BackgroundColor.RunningValue = ((_FlashCount % 2) == 0) ? _FlashOriginalColor : _FlashNewColor;
                this.Invalidate();

                if (_FlashCount != 0)
                    timerFlashBackground.Enabled = true;
            }
            catch { }
        }

        /// <summary>
        /// Runs every 10 s. While the hardware reports that power mode is on, it resets the system
        /// idle timer so the device does not suspend during collection.
        /// </summary>
        private void timerPowerDown_Tick(object sender, EventArgs e)
        {
            if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.PowerModeOn == true)
            {
                UnattendedMode.SystemIdleTimerReset();
            }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timerForceRotation;
        private System.Windows.Forms.Timer timerNotification;
        private System.Windows.Forms.Timer timerCradled;
        private System.Windows.Forms.Timer timerProgramEvent;
        private System.Windows.Forms.Timer timerFlashBackground;
        private System.Windows.Forms.Timer timerPowerDown;

        private void InitializeComponent()
        {
            this.timerForceRotation = new System.Windows.Forms.Timer();
            this.timerNotification = new System.Windows.Forms.Timer();
            this.timerCradled = new System.Windows.Forms.Timer();
            this.timerProgramEvent = new System.Windows.Forms.Timer();
            this.timerFlashBackground = new System.Windows.Forms.Timer();
            this.timerPowerDown = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // timerForceRotation
            // 
            this.timerForceRotation.Interval = 250;
            this.timerForceRotation.Tick += new System.EventHandler(this.timerForceRotation_Tick);
            // 
            // timerNotification
            // 
            this.timerNotification.Tick += new System.EventHandler(this.timerNotification_Tick);
            // 
            // timerCradled
            // 
            this.timerCradled.Interval = 900;
            this.timerCradled.Tick += new System.EventHandler(this.timerCradled_Tick);
            // 
            // timerProgramEvent
            // 
            this.timerProgramEvent.Tick += new System.EventHandler(this.timerProgramEvent_Tick);
            // 
            // timerFlashBackground
            // 
            this.timerFlashBackground.Tick += new System.EventHandler(this.timerFlashBackground_Tick);
            // 
            // timerPowerDown
            // 
            this.timerPowerDown.Interval = 10000;
            this.timerPowerDown.Tick += new System.EventHandler(this.timerPowerDown_Tick);
            // 
            // ucCollectData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "ucCollectData";
            this.Size = new System.Drawing.Size(246, 192);
            this.DoubleClick += new System.EventHandler(this.ucCollectData_DoubleClick);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucCollectData_Paint);
            this.Click += new System.EventHandler(this.ucCollectData_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ucCollectData_MouseDown);
            this.Resize += new System.EventHandler(this.ucCollectData_Resize);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ucCollectData_KeyPress);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ucCollectData_MouseUp);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
