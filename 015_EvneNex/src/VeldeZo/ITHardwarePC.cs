/*
 * The Windows PC device layer. A static table maps each element type to the control class that
 * runs it: CreateControl builds that control and adds it to the container, and DestroyControl
 * removes and disposes it. Redraws, prompt switches and shutdown go to the ucCollectData that the
 * container holds, or to CollectForm, which the host must set before any dialog so that dialogs
 * have an owner. Sub-prompts run modally in a second ucCollectData. Device readings come from the
 * drive that holds ITBDirectory, the kernel's power-supply files, a UDP socket and TimeZoneInfo,
 * so the constructor must set ITBDirectory before any storage reading.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using NorsaTec.ITHardwareBase;
using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;
using EvneNex.PromptLayout;
using PelmeRia.Elements;
using LandaTro.ucCollectData;

namespace VeldeZo
{
    /// <summary>
    /// The device layer of a Windows PC: programs run in a ucCollectData on the collecting form,
    /// each element gets its control there, messages and sub-prompt dialogs are forms, and the
    /// device readings come from the PC (disk, power, network, time zone). Programs and their files
    /// live in the ITB directory.
    /// </summary>
    public class ITHardwarePC : ITHardwareBase
    {
        /// <summary>
        /// The form that hosts data collection; it owns the dialogs.
        /// </summary>
        public Form CollectForm = null;

        /// <summary>
        /// The control each element type runs with. Elements of other types get no control.
        /// </summary>
        private static readonly Dictionary<Type, Func<ITElement, Control, object>> _ControlFactory = new Dictionary<Type, Func<ITElement, Control, object>>
        {
            { typeof(ITInputButton), (el, c) => new ITInputButton_Control(el, c) },
            { typeof(ITInputImageCapture), (el, c) => new ITInputButton_Control(el, c) },
            { typeof(ITInputText), (el, c) => new ITInputText_Control(el, c) },
            { typeof(ITInputCheckbox), (el, c) => new ITInputCheckbox_Control(el, c) },
            { typeof(ITInputRadiobutton), (el, c) => new ITInputRadiobutton_Control(el, c) },
            { typeof(ITInputCombobox), (el, c) => new ITInputCombobox_Control(el, c) },
            { typeof(ITInputListbox), (el, c) => new ITInputListbox_Control(el, c) },
            { typeof(ITInputGridview), (el, c) => new ITInputGridview_Control(el, c) },
            { typeof(ITInputListview), (el, c) => new ITInputListview_Control(el, c) },
            { typeof(ITStaticImage), (el, c) => new ITStaticImage_Control(el, c) },
            { typeof(ITStaticShape), (el, c) => new ITStaticShape_Control(el, c) },
            { typeof(ITStaticPopup), (el, c) => new ITStaticPopup_Control(el, c) },
            { typeof(ITStaticTimer), (el, c) => new ITStaticTimer_Control(el, c) },
            { typeof(ITStaticBackground), (el, c) => new ITStaticBackground_Control(el, c) },
            { typeof(ITStaticText), (el, c) => new ITStaticText_Control(el, c) },
            { typeof(ITStaticTextlist), (el, c) => new ITStaticTextlist_Control(el, c) },
            { typeof(ITStaticStatus), (el, c) => new ITStaticStatus_Control(el, c) },
            { typeof(ITStaticSubprompt), (el, c) => new ITStaticSubprompt_Control(el, c) },
        };

        public ITHardwarePC(string ITBDirectory)
        {
            // The storage readings take the drive root from this path, e.g. "C:\ITB" gives "C:\".
            this.ITBDirectory = ITBDirectory;
            // The machine name is both the unique ID and the alias, and the configured alias
            // starts equal to it.
            DeviceUniqueID = Environment.MachineName;
            DeviceAlias = DeviceAlias_Config = Environment.MachineName;
            // Bounds covers the whole primary screen, taskbar included, so the client size starts
            // as the full screen size in pixels.
            ScreenWidth = ClientWidth = Screen.PrimaryScreen.Bounds.Width;
            ScreenHeight = ClientHeight = Screen.PrimaryScreen.Bounds.Height;
            OmniClient = new NorsaTec.DRAVEVEXOmniClient.DRAVEVEXOmniClient();
        }

        #region Controls and containers

        internal override void CreateControl(ITElement element, object Container)
        {
            Func<ITElement, Control, object> create;
            // The lookup uses the exact runtime type, so a subclass of a listed type gets no
            // control unless it has its own entry. For an unlisted type element.Control is left as
            // it was.
            if (_ControlFactory.TryGetValue(element.GetType(), out create))
            {
                // A container that is not a Control reaches the constructor as null. The object is
                // stored on the element even when it is not a Control.
                element.Control = create(element, Container as Control);
                Control control = element.Control as Control;
                // Only real controls are added to the container. The timer object is not a
                // Control, so it stays on the element without being placed anywhere.
                if (control != null && Container is Control)
                {
                    ((Control)Container).Controls.Add(control);
                }
            }
        }

        internal override void DestroyControl(object Control)
        {
            Control control = Control as Control;
            if (control != null && control.Parent != null)
            {
                // The control is detached from its parent before disposal, so the container no
                // longer lists a disposed child.
                control.Parent.Controls.Remove(control);
            }
            // This handles both cases: a WinForms control is IDisposable, and so is the timer
            // object, which never had a parent.
            IDisposable disposable = Control as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        internal override void AfterControlsCreated(object Container)
        {
            ForceRedraw(Container);
        }

        internal override void AfterControlsDestroyed(object Container)
        {
            ForceRedraw(Container);
        }

        internal override void ForceRedraw(object Container)
        {
            Control container = Container as Control;
            if (container != null)
            {
                // Passing true also invalidates the child controls, so frames that parents paint
                // around their children are redrawn as well.
                container.Invalidate(true);
            }
        }

        internal override Size GetContainerSize(object Container)
        {
            Control container = Container as Control;
            // A container that is not a Control reports a size of zero.
            return container != null ? container.ClientSize : new Size(0, 0);
        }

        internal override void SetCurrentActivePrompt(object Container, ITPrompt prompt)
        {
            ucCollectData collect = Container as ucCollectData;
            if (collect != null)
            {
                collect.SetActivePrompt(prompt);
            }
        }

        /// <summary>
        /// The form that hosts the container decides how collection ends (password, restart).
        /// </summary>
        internal override void ShutdownDataCollection(object Container, bool bUsePassword, bool bRestart)
        {
            // The base work runs first; the hosting form then decides on a password prompt or a
            // restart.
            base.ShutdownDataCollection(Container, bUsePassword, bRestart);
            ucCollectData collect = Container as ucCollectData;
            if (collect != null)
            {
                collect.NotifyParentToShutdown(bUsePassword, bRestart);
            }
        }

        internal override int ExitProgram(ITProgramCore Program, bool bRestartProgram)
        {
            // A program exit never asks for a password. The call reports 1 whatever the outcome.
            ShutdownDataCollection(Program.Container, false, bRestartProgram);
            return 1;
        }

        internal override void SetFullscreenMode(ITGlobalEnums.FullScreenMode Mode)
        {
            base.SetFullscreenMode(Mode);
            if (CollectForm != null)
            {
                // Any mode other than Fullscreen gives a sizable window in the normal state.
                bool bFullscreen = Mode == ITGlobalEnums.FullScreenMode.Fullscreen;
                CollectForm.FormBorderStyle = bFullscreen ? FormBorderStyle.None : FormBorderStyle.Sizable;
                CollectForm.WindowState = bFullscreen ? FormWindowState.Maximized : FormWindowState.Normal;
            }
        }

        internal override void SetGlobalTimerInterval(ITProgramCore Program, int iInterval)
        {
            ucCollectData collect = Program.Container as ucCollectData;
            if (collect != null)
            {
                collect.SetProgramTimerInterval(iInterval);
            }
        }

        #endregion

        #region Notifications

        /// <summary>
        /// Returns 1 for the first button and 2 for the second; an empty second button shows OK
        /// alone.
        /// </summary>
        public override int NotifyMessage(string strText, string strCaption, string strButton1, string strButton2)
        {
            // The button captions are not shown; only whether the second one is empty decides
            // between OK and OK/Cancel.
            DialogResult result = MessageBox.Show(CollectForm, strText, strCaption, string.IsNullOrEmpty(strButton2) ? MessageBoxButtons.OK : MessageBoxButtons.OKCancel);
            // Closing an OK/Cancel box with Esc or its close box counts as Cancel, giving 2. An
            // OK-only box always gives 1.
            return result == DialogResult.Cancel ? 2 : 1;
        }

        /// <summary>
        /// Runs a sub-prompt in a modal dialog sized from its layout (the one named, else its
        /// first) at the active prompt's scale. Returns 1 when the sub-prompt is accepted and 0
        /// when it is exited or closed.
        /// </summary>
        public override int NotifyDialogBox(ITProgramCore Program, string strSubPromptName, string strCaption, string strLayout)
        {
            ITPrompt prompt = Program.listSubPrompts.FindPromptByName(strSubPromptName);
            if (prompt == null)
            {
                // An unknown sub-prompt name returns 0 without showing any dialog.
                return 0;
            }
            using (Form formDialog = new Form())
            {
                ucCollectData collect = new ucCollectData();
                // The flag is set before Initialize, so the control starts out in sub-prompt mode.
                collect.IsSubprompt = true;
                collect.Dock = DockStyle.Fill;
                formDialog.Controls.Add(collect);
                formDialog.Text = strCaption;
                formDialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                formDialog.StartPosition = FormStartPosition.CenterParent;
                formDialog.MinimizeBox = formDialog.MaximizeBox = formDialog.ShowInTaskbar = false;

                collect.Initialize(Program);
                collect.SetActivePrompt(prompt);
                // Setting DialogResult on a modal form closes it, so accepting or exiting the
                // sub-prompt ends ShowDialog.
                prompt.delPromptAccepted = delegate { formDialog.DialogResult = DialogResult.OK; };
                prompt.delPromptExited = delegate { formDialog.DialogResult = DialogResult.Cancel; };

                // An empty layout name skips the lookup. A name the lookup cannot find falls back
                // to the first layout, just as an empty one does.
                ITPromptLayout layout = strLayout.Length > 0 ? prompt.listPromptLayouts.GetLayoutByNameDisplay(strLayout) : null;
                if (layout == null && prompt.listPromptLayouts.Count > 0)
                {
                    layout = prompt.listPromptLayouts[0] as ITPromptLayout;
                }
                // Without a layout or an active prompt, the dialog keeps the default Form size and
                // the prompt is not forced to a layout.
                if (layout != null && Program.ClientActivePrompt != null)
                {
                    NorsaTec.ScaleFactor scale = Program.ClientActivePrompt.CurrentScaleFactor;
                    prompt.ForceLayout(layout.LayoutName.DesignValue, scale.GetScaleFactor());
                    formDialog.ClientSize = new Size(scale.ScaleX(layout.LayoutSize.DesignValue.Width), scale.ScaleY(layout.LayoutSize.DesignValue.Height));
                    // Height is passed before width here.
                    collect.SetScreenSize(formDialog.ClientSize.Height, formDialog.ClientSize.Width);
                }
                // Activation scripts run on Load, after the form's handle exists but before it is
                // shown.
                formDialog.Load += delegate { Program.ClientRunPromptActivationScripts(prompt, collect, null, null, true); };

                DialogResult result = formDialog.ShowDialog(CollectForm);
                // Deactivation and clearing InDialogBoxMode happen on both outcomes. The using
                // block then disposes the form and the nested ucCollectData.
                prompt.DeactivatePrompt(collect);
                prompt.InDialogBoxMode = false;
                return result == DialogResult.OK ? 1 : 0;
            }
        }

        public override void NotifyNotification(ITProgramCore Program, string strText)
        {
            ucCollectData collect = Program.Container as ucCollectData;
            if (collect != null)
            {
                collect.ShowNotification(strText);
            }
        }

        internal override void NotifyWaitCursor(bool bSet)
        {
            // Cursor.Current changes only the current cursor, and the caller sets it back with
            // false.
            Cursor.Current = bSet ? Cursors.WaitCursor : Cursors.Default;
        }

        internal override void NotifyPlaySound(ITProgramCore Program, string strWAVFile, bool Async)
        {
            try
            {
                // The file name is resolved against the ITB directory. Play returns at once, while
                // PlaySync blocks the UI thread until the sound ends.
                using (System.Media.SoundPlayer player = new System.Media.SoundPlayer(Program.ConvertPathToITBPath(strWAVFile, true)))
                {
                    if (Async)
                    {
                        player.Play();
                    }
                    else
                    {
                        player.PlaySync();
                    }
                }
            }
            catch (Exception ex)
            {
                // A missing or unreadable sound file is only logged to file; the program carries
                // on silently.
                NorsaTec.ErrorLogging.LogExceptionToFileOnly(ex);
            }
        }

        internal override void NotifyMinimizeProgram(ITProgramCore Program)
        {
            if (CollectForm != null)
            {
                CollectForm.WindowState = FormWindowState.Minimized;
            }
        }

        internal override void NotifySetPromptBackground(ITProgramCore Program, Color colorBackground)
        {
            if (Program.ClientActivePrompt != null && Program.ClientActivePrompt.CurrentLayout != null)
            {
                Program.ClientActivePrompt.CurrentLayout.BackgroundColor.RunningValue = colorBackground;
                ForceRedraw(Program.Container);
            }
        }

        internal override void NotifyFlashPromptBackground(ITProgramCore Program, Color colorBackground, int iTimes, int iInterval)
        {
            ucCollectData collect = Program.Container as ucCollectData;
            if (collect != null)
            {
                collect.FlashPromptBackground(colorBackground, iTimes, iInterval);
            }
        }

        #endregion

        #region Other programs

        /// <summary>
        /// Runs a command line (program and arguments); without bNoWait it waits for the program
        /// and returns its standard output.
        /// </summary>
        internal override string OtherShell(ITProgramCore Program, string strCommandLine, bool bNoWait)
        {
            string strResult = "";
            try
            {
                string strFile = strCommandLine.Trim();
                string strArguments = "";
                // Examples: "notepad a.txt" splits at the space (7), giving "notepad" and "a.txt".
                // "\"C:\Program Files\x.exe\" -a" splits just past the closing quote. With no
                // space, or an opening quote that is never closed, iSplit is 0 and the whole line
                // is the file.
                int iSplit = strFile.StartsWith("\"") ? strFile.IndexOf('"', 1) + 1 : strFile.IndexOf(' ');
                // A split at the very end, such as a line that is only one quoted path, leaves the
                // line whole with no arguments.
                if (iSplit > 0 && iSplit < strFile.Length)
                {
                    strArguments = strFile.Substring(iSplit).Trim();
                    strFile = strFile.Substring(0, iSplit);
                }
                // Quotes are stripped from the file name only; the arguments keep theirs.
                ProcessStartInfo info = new ProcessStartInfo(strFile.Trim('"'), strArguments);
                // Redirecting output requires UseShellExecute to be false. So the waiting mode
                // starts the file directly, while the no-wait mode goes through the shell, which
                // can also open documents.
                info.UseShellExecute = bNoWait;
                info.RedirectStandardOutput = !bNoWait;
                using (Process process = Process.Start(info))
                {
                    if (!bNoWait && process != null)
                    {
                        // Output is read to the end before WaitForExit, so a full pipe cannot
                        // leave the child blocked while it is being waited for.
                        strResult = process.StandardOutput.ReadToEnd();
                        process.WaitForExit();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed start is logged and gives an empty result, the same as a program that
                // printed nothing.
                NorsaTec.ErrorLogging.LogException(ex);
            }
            return strResult;
        }

        internal override void OpenURLInBrowser(string strURL, bool bSeparateProcess)
        {
            try
            {
                // The URL goes to the shell, which opens it with the associated handler.
                Process.Start(strURL);
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        #endregion

        #region Device readings

        internal override long StorageFreeSpace()
        {
            // AvailableFreeSpace is the space the current user may use, which disk quotas can make
            // smaller than the drive's total free space.
            return new DriveInfo(Path.GetPathRoot(Path.GetFullPath(ITBDirectory))).AvailableFreeSpace;
        }

        internal override long StorageTotalSize()
        {
            return new DriveInfo(Path.GetPathRoot(Path.GetFullPath(ITBDirectory))).TotalSize;
        }

        /// <summary>
        /// The first battery's charge as the kernel reports it (/sys/class/power_supply); a PC
        /// without a battery reports a full one.
        /// </summary>
        internal override int BatteryLevel()
        {
            string strCapacity = ReadPowerSupply("capacity");
            // An empty or non-numeric capacity is left to SafeInt to turn into a number.
            return strCapacity != null ? NorsaTec.GlobalHelpers.SafeInt(strCapacity) : 100;
        }

        /// <summary>
        /// On mains power: a mains supply reports online, or there is no supply information at
        /// all, as on a desktop.
        /// </summary>
        internal override bool Cradled()
        {
            string strOnline = ReadPowerSupply("online");
            // Only the exact text "1", after trimming, counts as online.
            return strOnline == null || strOnline == "1";
        }

        private static string ReadPowerSupply(string strAttribute)
        {
            const string strPowerSupplies = "/sys/class/power_supply";
            if (Directory.Exists(strPowerSupplies))
            {
                // The first supply directory that has the attribute file wins, so "capacity" and
                // "online" may come from different supplies.
                foreach (string strSupply in Directory.GetDirectories(strPowerSupplies))
                {
                    string strFile = Path.Combine(strSupply, strAttribute);
                    if (File.Exists(strFile))
                    {
                        // The trailing newline of the kernel file is trimmed before the value is
                        // compared or parsed.
                        return File.ReadAllText(strFile).Trim();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The local address that reaches the destination, found by connecting a UDP socket to it
        /// (nothing is sent).
        /// </summary>
        internal override string GetIPAddress(string strDestinationAddress)
        {
            try
            {
                using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                {
                    // An empty destination uses the loopback address, which gives the loopback
                    // interface's own address.
                    socket.Connect(strDestinationAddress.Length > 0 ? strDestinationAddress : "127.0.0.1", 41200);
                    return ((IPEndPoint)socket.LocalEndPoint).Address.ToString();
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogExceptionToFileOnly(ex);
            }
            // Any failure, such as an unreachable or malformed destination, gives an empty string.
            return "";
        }

        internal override string GetTZOffsetMinutes()
        {
            // The offset is cut to whole minutes, e.g. UTC+05:30 gives "330" and UTC-03:30 gives
            // "-210".
            return ((int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes).ToString();
        }

        internal override string GetTZName()
        {
            // The daylight name is used only while daylight saving time is in effect at the moment
            // of the call.
            return TimeZoneInfo.Local.IsDaylightSavingTime(DateTime.Now) ? TimeZoneInfo.Local.DaylightName : TimeZoneInfo.Local.StandardName;
        }

        /// <summary>
        /// The initials of the zone's name, e.g. "CET" for Central European Time, or the name
        /// itself when it is one word.
        /// </summary>
        internal override string GetTZAbbreviation()
        {
            // Runs of spaces produce no empty words, since RemoveEmptyEntries drops them.
            string[] saWords = GetTZName().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (saWords.Length < 2)
            {
                // A one-word name, or an empty one, is returned unchanged.
                return GetTZName();
            }
            string strAbbreviation = "";
            foreach (string strWord in saWords)
            {
                // Each word adds its first letter in upper case, e.g. "Central European Standard
                // Time" gives "CEST".
                strAbbreviation += char.ToUpper(strWord[0]);
            }
            return strAbbreviation;
        }

        /// <summary>
        /// Asks the server for its version; the answer, or the reason the server could not be
        /// reached.
        /// </summary>
        internal override string TestOmniServerConnection()
        {
            // An engine with no program (the request then names none).
            TalnoVik.TalnoVik eng = new TalnoVik.TalnoVik();
            // Reset with an empty name and nulls leaves the engine with no program loaded.
            eng.Reset("", null, null, null, null, null);
            string strVersion = OmniClient.RemoteGetOmniServerVersion(eng);
            // LastCommunicationSucceeded reflects this latest request, so the result is either the
            // server's version or the client's error text.
            return OmniClient.LastCommunicationSucceeded ? strVersion : OmniClient.LastCommunicationErrorText;
        }

        #endregion
    }
}
