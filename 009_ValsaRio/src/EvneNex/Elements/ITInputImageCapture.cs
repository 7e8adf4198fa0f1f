/*
 * A button element that captures a photo. A click runs the click script, then picks the hardware
 * imager or the camera from Camera and captures a timestamped JPEG into the program's folder. When
 * the capture calls back, the caption and timestamp are drawn onto the file if either is placed,
 * ImageFile is set, and the after-capture script runs. ImageFile is the state the other methods
 * share: Activate and ElementClear reset it, GetResponse and SaveResponse return it, and
 * validation fails while it is empty unless blank is allowed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using EvneNex.Prompts;
using NorsaTec.ITHardwareBase;

namespace EvneNex.Elements
{
    /// <summary>
    /// A button that takes a picture; the response is the image file name (in the program's
    /// folder), and the collected data marks the field as an image. A caption and a timestamp can
    /// be written onto the picture.
    /// </summary>
    public class ITInputImageCapture : ITInputButton
    {
        /// <summary>
        /// Values match the script constants capNone..capLowerRight.
        /// </summary>
        public enum CaptionPositions
        {
            /// <summary>
            /// Both CaptionPosition and TimestampPosition use these values; when both are Off, the
            /// captured file is not re-encoded.
            /// </summary>
            [Description("Off")] Off = 0,
            [Description("Upper Left")] UpperLeft = 1,
            [Description("Upper Center")] UpperCenter = 2,
            [Description("Upper Right")] UpperRight = 3,
            [Description("Lower Left")] LowerLeft = 4,
            [Description("Lower Center")] LowerCenter = 5,
            [Description("Lower Right")] LowerRight = 6
        }

        /// <summary>
        /// Values match the script constants capNoDate..capTime; Custom uses TimestampFormatCustom.
        /// </summary>
        public enum TimestampFormats
        {
            [Description("No Date")] NoDate = 0,
            [Description("Date and Time")] DateTime = 1,
            [Description("Date")] Date = 2,
            [Description("Time")] Time = 3,
            [Description("Custom")] Custom = 4
        }

        /// <summary>
        /// HardwareImager selects the hardware imager; any other value selects the camera.
        /// </summary>
        public ITPropertyType<ImageCaptureCameras> Camera;
        /// <summary>
        /// The resolution value is cast to int and passed to CaptureImage as the size limit.
        /// </summary>
        public ITPropertyType<ImageCaptureResolutions> MaxResolution;
        public ITPropertyType<string> CaptionText;
        public ITPropertyType<CaptionPositions> CaptionPosition;
        public ITPropertyType<int> CaptionFontHeight;
        public ITPropertyType<bool> CaptionFontBlack;
        public ITPropertyType<bool> CaptionFontTransparent;
        public ITPropertyType<TimestampFormats> TimestampFormat;
        public ITPropertyType<string> TimestampFormatCustom;
        public ITPropertyType<CaptionPositions> TimestampPosition;
        public ITPropertyType<int> TimestampFontHeight;
        public ITPropertyType<bool> TimestampFontBlack;
        public ITPropertyType<bool> TimestampFontTransparent;
        /// <summary>
        /// This script is run after each completed capture, once ImageFile has been set.
        /// </summary>
        public ITPropertyType<string> AfterCaptureEvent;

        /// <summary>
        /// The picture taken on this visit of the prompt ("" until one is taken).
        /// </summary>
        internal string ImageFile = "";

        internal ITInputImageCapture(ElementTypes eType, ITPrompt prParent) : base(eType, prParent)
        {
            ImageField = true;
        }

        protected override void InitializeMembers()
        {
            base.InitializeMembers();
            Camera = new ITPropertyType<ImageCaptureCameras>("Camera", ImageCaptureCameras.Camera, this);
            MaxResolution = new ITPropertyType<ImageCaptureResolutions>("MaxResolution", ImageCaptureResolutions.UpTo800, this);
            CaptionText = new ITPropertyType<string>("CaptionText", "", this);
            CaptionPosition = new ITPropertyType<CaptionPositions>("CaptionPosition", CaptionPositions.Off, this);
            CaptionFontHeight = new ITPropertyType<int>("CaptionFontHeight", 12, this);
            CaptionFontBlack = new ITPropertyType<bool>("CaptionFontBlack", true, this);
            CaptionFontTransparent = new ITPropertyType<bool>("CaptionFontTransparent", false, this);
            TimestampFormat = new ITPropertyType<TimestampFormats>("TimestampFormat", TimestampFormats.NoDate, this);
            TimestampFormatCustom = new ITPropertyType<string>("TimestampFormatCustom", "", this);
            TimestampPosition = new ITPropertyType<CaptionPositions>("TimestampPosition", CaptionPositions.Off, this);
            TimestampFontHeight = new ITPropertyType<int>("TimestampFontHeight", 12, this);
            TimestampFontBlack = new ITPropertyType<bool>("TimestampFontBlack", true, this);
            TimestampFontTransparent = new ITPropertyType<bool>("TimestampFontTransparent", false, this);
            AfterCaptureEvent = new ITPropertyType<string>("AfterCaptureEvent", "", this);
            // Unlike a button, the picture is stored.
            DoNotStore.DesignValue = false;
        }

        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();
            AddDeclaredProperties(typeof(ITInputImageCapture));
        }

        protected override void CopyElementData(ITElement old)
        {
            base.CopyElementData(old);
            if (old is ITInputImageCapture)
            {
                CopyDeclaredProperties(old, typeof(ITInputImageCapture));
            }
        }

        internal override void Activate()
        {
            base.Activate();
            EvaluateDeclaredProperties(typeof(ITInputImageCapture));
            // It is reset on each activation, so coming back to the prompt starts with no picture,
            // and validation fails again unless blank is allowed.
            ImageFile = "";
        }

        internal override void ElementClear()
        {
            ImageFile = "";
            // The element is repainted after the picture name is cleared.
            ForceRepaint();
        }

        /// <summary>
        /// The click script runs first (not the button's actions); then the camera takes the
        /// picture into the program's folder, the caption and timestamp are drawn on it, and the
        /// after-capture script runs.
        /// </summary>
        internal override void ElementClickedEvent()
        {
            ForceElementClickedEvent();
            NorsaTec.ImageCapture.ImageCaptureBase capture = Camera.RunningValue == ImageCaptureCameras.HardwareImager ? ITHardwareBase.GlobalHardware.HardwareImageCapture : ITHardwareBase.GlobalHardware.CameraImageCapture;
            // Without a capture device, the click script has still run, but ImageFile keeps its
            // value.
            if (capture == null)
            {
                return;
            }
            // A program file "Survey.itp" and an element "Photo" give "Survey_Photo_" followed by
            // a 17-digit timestamp and ".jpg". The millisecond stamp keeps repeated captures from
            // sharing a name.
            string strFile = Path.GetFileNameWithoutExtension(_Parent.Program.sProgramFileName) + "_" + ElementName.DesignValue + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".jpg";
            // The capture is written to the full path, but only the bare file name, strFile,
            // becomes the response.
            string strPath = _Parent.Program.ConvertPathToITBPath(strFile, true);
            // ImageFile is set only inside this callback, after the file has been written and
            // captioned.
            capture.CaptureImage((int)MaxResolution.RunningValue, strPath, delegate
            {
                // If either position is not Off, the file is redrawn; otherwise it stays exactly
                // as captured.
                if (CaptionPosition.RunningValue != CaptionPositions.Off || TimestampPosition.RunningValue != CaptionPositions.Off)
                {
                    Bitmap bmpFinal;
                    // Image.FromFile keeps the file locked while the image is alive. The pixels
                    // are copied into a new Bitmap and the image is disposed before the copy is
                    // saved over the same path.
                    using (Image img = Image.FromFile(strPath))
                    {
                        bmpFinal = new Bitmap(img);
                    }
                    using (bmpFinal)
                    {
                        // The captions are drawn using this element's caption and timestamp
                        // properties.
                        PelmeRia.ImageCapture.ImageCaptureCaptions.DrawImageCaptureCaptions(bmpFinal, this);
                        // The file is overwritten in place as a JPEG, which re-encodes the
                        // picture.
                        bmpFinal.Save(strPath, ImageFormat.Jpeg);
                    }
                }
                ImageFile = strFile;
                _Parent.Program.ClientExecutePropertyScript(AfterCaptureEvent, _Parent);
            });
        }

        public override bool GetResponse(string[] saPromptElement, ref string strValue)
        {
            // The file name is returned whatever saPromptElement holds, and the result is always
            // true.
            strValue = ImageFile;
            return true;
        }

        internal override void SaveResponse(EvneNex.CollectedData.CollectedDataSQLite col, bool bInitializeOnly)
        {
            if (!DoNotStore.DesignValue)
            {
                // The field key is "Prompt.Element", holding the bare file name, or an empty
                // string if no picture was taken.
                col.AddFieldToCollectedDataRecord(_Parent.PromptName.DesignValue + "." + ElementName.DesignValue, ImageFile);
            }
        }

        internal override bool PostInPromptScripts(out string strValidationErrorMessage)
        {
            strValidationErrorMessage = "";
            // AllowBlank is evaluated before it is read, but only if it is script-only.
            AllowBlank.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);
            // The element is valid once a picture has been taken on this visit, or when blank is
            // allowed.
            bool bValid = ImageFile.Length > 0 || AllowBlank.RunningValue;
            if (!bValid)
            {
                // The message is the "must not be blank" string in the client's language.
                strValidationErrorMessage = LanguageFile.GetLanguageString(_Parent.Program, LanguageFile.LanguageStrings.MustNotBeBlank, NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ClientLanguage);
            }
            return bValid;
        }
    }
}
