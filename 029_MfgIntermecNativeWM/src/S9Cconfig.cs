/*
 * Sends configuration commands to the scan engine through IntermecS9C.dll and itc50.dll, and holds
 * byte sequences for those commands. Get and set calls pass a command buffer plus a 255-byte reply
 * buffer whose used length comes back in a ref counter; the readers treat a counter still at 255
 * as no reply. Short commands are two identifier bytes plus a value byte. Preamble and postamble
 * strings are framed as two identifier bytes, a two-byte length and the ASCII text.
 * ScannerSettings and VideoSettings only hold such sequences for callers to pass to setConfig or
 * getConfig.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

namespace MfgIntermecNativeWM
{

    public static class S9Cconfig
    {
        #region API CALLS

        /// <summary>
        /// The caller fills rgbCommandBuff. The native side writes up to dwReplyBuffMaxSize bytes
        /// into rgbReplyBuff and stores the reply length in pdwReplyBuffSize.
        /// </summary>
        [DllImport("IntermecS9C.dll", CharSet = CharSet.Unicode)]
        private static extern int ITCSCPGetConfig(Byte[] rgbCommandBuff, UInt32 dwCommandBuffSize, [In, Out] Byte[] rgbReplyBuff, UInt32 dwReplyBuffMaxSize, ref UInt32 pdwReplyBuffSize);
        [DllImport("IntermecS9C.dll", CharSet = CharSet.Unicode)]
        public static extern int setDevice(string newDevice);
        /// <summary>
        /// Bound to the native export getDevice under a different managed name, so the public
        /// getDevice wrapper can keep that name.
        /// </summary>
        [DllImport("IntermecS9C.dll", EntryPoint = "getDevice", CharSet = CharSet.Unicode, PreserveSig = false)]
        private static extern Int32 getDeviceW(StringBuilder szDest, int maxChars);
        [DllImport("itc50.dll", CharSet = CharSet.Unicode)]
        private static extern int ITCCommand(string sCmd);
        /// <summary>
        /// Takes the query text and its length by ref; HWTrigger2 is its caller in this class.
        /// </summary>
        [DllImport("itc50.dll", CharSet = CharSet.Unicode)]
        public static extern int ITCGetConfigInfo(ref string lpszConfigString, ref int uLength);
        [DllImport("IntermecS9C.dll", CharSet = CharSet.Unicode)]
        private static extern int ITCSCPSetConfig(Byte[] rgbCommandBuff, UInt32 dwCommandBuffSize, [In, Out] Byte[] rgbReplyBuff, UInt32 dwReplyBuffMaxSize, ref UInt32 pdwReplyBuffSize);

        #endregion

        /// <summary>
        /// Uses a 32-character buffer. The text is returned only when the call reports 0, and any
        /// other result gives an empty string.
        /// </summary>
        public static string getDevice()
        {


            StringBuilder sbDst = new StringBuilder(32);
            if (0 == getDeviceW(sbDst, 32))
                return sbDst.ToString();
            else
                return "";
        }

        /// <summary>
        /// Passes the command unchanged and returns the native result. An empty reply forces 0, and
        /// an exception thrown by the call gives -1.
        /// </summary>
        public static int setConfig(Byte[] bCmd)
        {
            Byte[] rgbCommandReply = new Byte[255];
            // The counter goes in at the buffer size and comes back as the number of reply bytes
            // written.
            UInt32 uiByteCounter = 255;
            Int32 i;
            try
            {
                i = ITCSCPSetConfig(bCmd, (uint)bCmd.Length, rgbCommandReply, (uint)rgbCommandReply.Length, ref uiByteCounter);
                string strReply = System.BitConverter.ToString(bCmd);
                strReply = System.BitConverter.ToString(rgbCommandReply);
                // A count of 0 is treated as success, whatever the native call returned.
                if (uiByteCounter == 0) i = 0;
            }
            catch (Exception ex)
            {
                i = -1;
            }
            return i;
        }


        public static int HWTrigger2
        {
            get
            {
                string strConfig = "$+SC  ";
                int len = strConfig.Length;
                // The query text and its length are both passed by ref, and only the return code
                // is used: 0 gives 1 and anything else gives 0.
                int ret = ITCGetConfigInfo(ref strConfig, ref len);

                if (ret == 0) return 1;
                else return 0;
            }
            set
            {

            }

        }
        /// <summary>
        /// Gets a scanner configuration value
        /// </summary>
        /// <returns>the last reply byte, -1 if there was no reply, -2 on error</returns>
        public static int getConfig(Byte[] bCmd)
        {
            // The reply buffer size and the starting counter are both 255, so an unchanged counter
            // after the call is how a missing reply is detected.
            Byte[] rgbCommandReply = new Byte[255];
            UInt32 uiByteCounter = 255;
            Int32 i = -1;
            try
            {
                i = ITCSCPGetConfig(bCmd, (uint)bCmd.Length, rgbCommandReply, (uint)rgbCommandReply.Length, ref uiByteCounter);
                string strReply = System.BitConverter.ToString(bCmd);
                strReply = System.BitConverter.ToString(rgbCommandReply);

                if (uiByteCounter == 255) return -1;


                // Copies the used part of the reply and returns its last byte, so a 3-byte reply
                // ending in 1 returns 1. A counter of 0 fails on the index, and the catch returns
                // -2.
                Byte[] b2 = new Byte[uiByteCounter];

                for (int j = 0; j < uiByteCounter; j++)
                    b2[j] = rgbCommandReply[j];



                i = b2[uiByteCounter - 1];
            }
            catch (Exception ex)
            {
                i = -2;
            }
            return i;
        }
        /// <summary>
        /// Reads a framed string reply made of two identifier bytes, a two-byte length, then the
        /// text. Returns an empty string when there is no reply, when the length is 0, or when the
        /// call throws.
        /// </summary>
        private static string getStrReply(Byte[] bCmd)
        {
            Byte[] rgbCommandReply = new Byte[255];
            UInt32 uiByteCounter = 255;

            try
            {
                int i = ITCSCPGetConfig(bCmd, (uint)bCmd.Length, rgbCommandReply, (uint)rgbCommandReply.Length, ref uiByteCounter);
                string strReply = System.BitConverter.ToString(bCmd);
                strReply = System.BitConverter.ToString(rgbCommandReply);

                // An unchanged counter means no reply, which gives an empty string rather than an
                // exception.
                if (uiByteCounter == 255) return "";

                // replay format command identifier (2 bytes), length (2 bytes) , reply (xx byte), response acknowledge (1 byte)
                int iLength = rgbCommandReply[2] * 255 + rgbCommandReply[3];

                // The length is the high byte times 255 plus the low byte: bytes 0x01 and 0x0A
                // give 255 + 10 = 265 characters.
                if (iLength == 0) return "";

                // Everything after the four header bytes is copied, but only the first iLength
                // bytes are decoded, so trailing reply bytes are left out of the string.
                Byte[] b2 = new Byte[uiByteCounter - 4];
                for (int j = 0; j < uiByteCounter - 4; j++)
                    b2[j] = rgbCommandReply[j + 4];


                Byte[] b1 = new Byte[uiByteCounter - 4];

                b2.CopyTo(b1, 0);

                // ASCII decoding turns any byte above 0x7F into '?'.
                strReply = System.Text.Encoding.ASCII.GetString(b1, 0, iLength);
                return strReply;

            }
            catch (Exception ex)
            {
                return "";
            }
        }
        /// <summary>
        /// currently does not work, don't use.
        /// </summary>
        [Obsolete("Does not work")]
        private static string getFwVersion()
        {
            Byte[] bCmd = new Byte[] { 0x43, 0x30, 0xC0 };
            return getStrReply(bCmd);
        }
        public static class HWTrigger
        {
            /// <summary>
            /// Sets the HW Trigger
            /// </summary>
            /// <param name="bEnable">true sets HW trigger
            /// false disables the HW trigger</param>
            /// <returns>true success
            /// false error occured.</returns>
            public static bool setHWTrigger(bool bEnable)
            {
                Byte[] bCmd;
                // Picks one of the two stored HardwareTrigger sequences, so the command sent is
                // always three bytes.
                if (bEnable)
                {
                    bCmd = ScannerSettings.HardwareTrigger.Enable;
                }
                else bCmd = ScannerSettings.HardwareTrigger.Disable;

                Byte[] rgbCommandReply = new Byte[255];
                UInt32 uiByteCount = 255;
                Int32 i = -1;
                try
                {
                    i = ITCSCPSetConfig(bCmd, (uint)bCmd.Length, rgbCommandReply, (uint)rgbCommandReply.Length, ref uiByteCount);
                    string strReply = System.BitConverter.ToString(bCmd);
                    strReply = System.BitConverter.ToString(rgbCommandReply);

                }
                catch (Exception ex)
                {
                }
                // Only a native result of 0 counts as success. An exception leaves i at -1, so the
                // method returns false.
                if (i == 0) return true;
                else return false;
            }
            /// <summary>
            /// Gets the scanner HW trigger
            /// </summary>
            /// <returns>1 enabled, 0 disabled, -1 no reply, -2 error</returns>
            public static int getHWTrigger()
            {
                // The query uses the first two bytes of the HardwareTrigger sequences, without a
                // value byte.
                Byte[] bCmd = new Byte[2] { 0x70, 0x41 };
                Byte[] rgbCommandReply = new Byte[255];
                UInt32 uiByteCount = 255;
                Int32 i = -1;
                try
                {
                    // Unlike setHWTrigger, the native return code here is overwritten by the reply
                    // check below, so only the reply decides the result.
                    i = ITCSCPGetConfig(bCmd, (uint)bCmd.Length, rgbCommandReply, (uint)rgbCommandReply.Length, ref uiByteCount);
                    string strReply = System.BitConverter.ToString(bCmd);
                    strReply = System.BitConverter.ToString(rgbCommandReply);

                    // A counter still at 255 returns -1 before any reply byte is read.
                    if (uiByteCount == 255) return -1;


                    Byte[] b2 = new Byte[uiByteCount];

                    for (int j = 0; j < uiByteCount; j++)
                        b2[j] = rgbCommandReply[j];



                    // Only a last reply byte of exactly 1 reports enabled. Any other value, even a
                    // nonzero one, reports 0.
                    if(b2[uiByteCount-1]==1)
                        i = 1;
                    else i=0;
                    
                    
                
                }
                catch (Exception ex)
                {
                    i = -2;
                }
                return i;
            }
        }
        /// <summary>
        /// Reads and writes the scan engine's preamble and postamble text, keeping the most recent
        /// payload bytes in the private fields.
        /// </summary>
        public class ScannerStrings
        {
            private Byte[] _bPostamble;
            private Byte[] _bPreamble;
            #region Constructors

            /// <summary>
            /// Holds no state until a getter or setter runs.
            /// </summary>
            public ScannerStrings()
            {

            }
            #endregion
            public string sPostamble
            {
                get
                {
                    // Performs the same framed read as getStrReply but with the postamble
                    // identifier, and keeps the decoded bytes in _bPostamble.
                    Byte[] bCmd = new Byte[2] { 0x60, 0xC1 };
                    Byte[] rgbCommandReply = new Byte[255];
                    UInt32 uiByteCounter = 255;

                    try
                    {
                        S9Cconfig.ITCSCPGetConfig(bCmd, (uint)bCmd.Length, rgbCommandReply, (uint)rgbCommandReply.Length, ref uiByteCounter);
                        string strReply = System.BitConverter.ToString(bCmd);
                        strReply = System.BitConverter.ToString(rgbCommandReply);

                        // With no reply the getter returns an empty string and leaves _bPostamble
                        // as it was.
                        if (uiByteCounter == 255) return "";

                        // replay format command identifier (2 bytes), length (2 bytes) , reply (xx byte), response acknowledge (1 byte)
                        int iLength = rgbCommandReply[2] * 255 + rgbCommandReply[3];

                        // A zero length also returns early, so an empty postamble reads back the
                        // same as no reply.
                        if (iLength == 0) return "";

                        Byte[] b2 = new Byte[uiByteCounter - 4];
                        for (int i = 0; i < uiByteCounter - 4; i++)
                            b2[i] = rgbCommandReply[i + 4];

                        _bPostamble = new Byte[uiByteCounter - 4];
                        b2.CopyTo(_bPostamble, 0);

                        // Only iLength bytes are decoded: for length bytes 0x00 and 0x03, the
                        // first three payload bytes become the string.
                        strReply = System.Text.Encoding.ASCII.GetString(_bPostamble, 0, iLength);

                        return strReply;

                    }
                    catch (Exception ex)
                    {
                        return "";
                    }
                }
                set
                {
                    // The text is ASCII-encoded, then framed with the postamble identifier and a
                    // two-byte length before being sent.
                    _bPostamble = System.Text.Encoding.ASCII.GetBytes(value);

                    Byte[] bPostamble = new Byte[_bPostamble.Length + 4];

                    bPostamble[0] = 0x60;
                    bPostamble[1] = 0xC1;
                    // The length is split using 255, the same base the getter uses to rebuild it.
                    // For example, 300 characters give bytes 1 and 45, and 1 * 255 + 45 = 300.
                    // Lengths below 255 put 0 in byte 2 and the whole length in byte 3.
                    bPostamble[2] = (byte)(_bPostamble.Length / 255);
                    bPostamble[3] = (byte)(_bPostamble.Length % 255);
                    // The text starts at offset 4, right after the header, so the array is always
                    // four bytes longer than the text.
                    _bPostamble.CopyTo(bPostamble, 4);

                    Byte[] rgbCommandReply = new Byte[255];
                    UInt32 uiByteCounter = 255;

                    try
                    {
                        S9Cconfig.ITCSCPSetConfig(bPostamble, (uint)bPostamble.Length, rgbCommandReply, (uint)rgbCommandReply.Length, ref uiByteCounter);
                        string strReply = System.BitConverter.ToString(bPostamble);
                        strReply = System.BitConverter.ToString(rgbCommandReply);
                        if (uiByteCounter == 255) return;
                        int iLength = rgbCommandReply[2] * 255 + rgbCommandReply[3];
                        if (iLength == 0) return;
                        Byte[] b2 = new Byte[uiByteCounter - 4];
                        for (int i = 0; i < uiByteCounter; i++)
                            b2[i] = rgbCommandReply[i];
                        b2.CopyTo(_bPostamble, 0);
                    }
                    catch (Exception ex) { }
                }

            }
            public string sPreamble
            {
                get
                {
                    // Mirrors the sPostamble getter with the preamble identifier, storing the
                    // payload bytes in _bPreamble.
                    Byte[] bCmd = new Byte[2] { 0x60, 0xC0 };
                    Byte[] rgbCommandReply = new Byte[255];
                    UInt32 uiByteCounter = 255;

                    try
                    {
                        S9Cconfig.ITCSCPGetConfig(bCmd, (uint)bCmd.Length, rgbCommandReply, (uint)rgbCommandReply.Length, ref uiByteCounter);
                        string strReply = System.BitConverter.ToString(bCmd);
                        strReply = System.BitConverter.ToString(rgbCommandReply);

                        if (uiByteCounter == 255) return "";

                        // replay format command identifier (2 bytes), length (2 bytes) , reply (xx byte), response acknowledge (1 byte)
                        int iLength = rgbCommandReply[2] * 255 + rgbCommandReply[3];

                        // As with the postamble, a zero length and a missing reply both read back
                        // as an empty string.
                        if (iLength == 0) return "";

                        Byte[] b2 = new Byte[uiByteCounter - 4];
                        for (int i = 0; i < uiByteCounter - 4; i++)
                            b2[i] = rgbCommandReply[i + 4];

                        _bPreamble = new Byte[uiByteCounter - 4];
                        b2.CopyTo(_bPreamble, 0);

                        strReply = System.Text.Encoding.ASCII.GetString(_bPreamble, 0, iLength);

                        return strReply;

                    }
                    catch (Exception ex)
                    {
                        return "";
                    }
                }
                set
                {
                    // Built like the postamble command. For example, a 4-character preamble
                    // becomes 8 bytes: the identifier pair, 0, 4, then the text.
                    _bPreamble = System.Text.Encoding.ASCII.GetBytes(value);

                    Byte[] bPreamble = new Byte[_bPreamble.Length + 4];

                    bPreamble[0] = 0x60;
                    bPreamble[1] = 0xC0;
                    bPreamble[2] = (byte)(_bPreamble.Length / 255);
                    bPreamble[3] = (byte)(_bPreamble.Length % 255);
                    _bPreamble.CopyTo(bPreamble, 4);

                    Byte[] rgbCommandReply = new Byte[255];
                    UInt32 uiByteCounter = 255;

                    try
                    {
                        S9Cconfig.ITCSCPSetConfig(bPreamble, (uint)bPreamble.Length, rgbCommandReply, (uint)rgbCommandReply.Length, ref uiByteCounter);
                        string strReply = System.BitConverter.ToString(bPreamble);
                        strReply = System.BitConverter.ToString(rgbCommandReply);

                        if (uiByteCounter == 255) return;

                        int iLength = rgbCommandReply[2] * 255 + rgbCommandReply[3];

                        if (iLength == 0) return;

                        Byte[] b2 = new Byte[uiByteCounter - 4];
                        for (int i = 0; i < uiByteCounter; i++)
                            b2[i] = rgbCommandReply[i];
                        b2.CopyTo(_bPreamble, 0);

                    }
                    catch (Exception ex) { }
                }

            }
        }
        /// <summary>
        /// Most members are ready commands for setConfig, made of two identifier bytes and a value
        /// byte. Options of one setting share the identifier pair and differ only in the last byte.
        /// </summary>
        public static class ScannerSettings
        {
            public static class TriggeringMode
            {
                public static Byte[] ContinuousEdge = { 0x70, 0x40, 0x00 };
                public static Byte[] Level = { 0x70, 0x40, 0x01 };
                public static Byte[] Aim = { 0x70, 0x40, 0x05 };

            }

            /// <summary>
            /// setHWTrigger sends one of these two sequences, and getHWTrigger queries with their
            /// first two bytes.
            /// </summary>
            public static class HardwareTrigger
            {
                public static Byte[] Disable = { 0x70, 0x41, 0x00 };
                public static Byte[] Enable = { 0x70, 0x41, 0x01 };
            }
            // scanning

            public static class AimThenScan
            {
                public static Byte[] Disable = { 0x70, 0x45, 0x00 };
                public static Byte[] Enable = { 0x70, 0x45, 0x02 };
            }

            public static class TurnOffAfterGoodRead
            {
                public static Byte[] DisableAutoTrigger = { 0x70, 0x46, 0x00 };
                public static Byte[] EnableOneShot = { 0x70, 0x46, 0x01 };

            }

            public static class SpotterBeamDuration
            {

                /// <summary>
                /// Holds four bytes, where the other settings here hold three.
                /// </summary>
                public static Byte[] BeamDuration = { 0x70, 0x81, 0x00, 0x00 };
            }
            ///<summary>
            /// Aimer timeout settings.
            /// </summary>

            public static class AimerTimeout
            {
                /// <summary>
                /// Each timeout uses the same identifier pair with a different last byte.
                /// </summary>
                public static Byte[] seconds5 = { 0x70, 0x83, 5 };
                public static Byte[] seconds10 = { 0x70, 0x83, 16 };
                public static Byte[] seconds15 = { 0x70, 0x83, 21 };
                public static Byte[] seconds20 = { 0x70, 0x83, 32 };
                public static Byte[] seconds30 = { 0x70, 0x83, 0x30 };
                public static Byte[] seconds40 = { 0x70, 0x83, 0x40 };
                public static Byte[] seconds50 = { 0x70, 0x83, 0x50 };
                public static Byte[] seconds60 = { 0x70, 0x83, 0x60 };
            }
            /// <summary>
            /// Scanner timeout
            /// </summary>
            public static class ScannerTimeout
            {

                public static Byte[] ScanTimeout = { 0xFF, 0x5B, 0 };// if the scanner times out before a good read it requires consecutive presses of the trigger.  This is to avoid this.
            }

            public static class ScannerDataBuffering
            {
                public static byte[] Disable = { 0xFF, 0x5C, 0x00 };
                public static byte[] Enable = { 0xFF, 0x5C, 0x01 };
            }

            public static class Preamble
            {
                /// <summary>
                /// Holds only the identifier pair, the same pair the sPreamble getter and setter
                /// use.
                /// </summary>
                public static byte[] bChars = new Byte[] { 0x60, 0xC0 };
            }
            public static class Postamble
            {
                static private char[] _cPostamble;
                /// <summary>
                /// Stored as chars and converted through ASCII on each get and set, so a byte above
                /// 0x7F set here comes back as '?' (0x3F).
                /// </summary>
                static public Byte[] bPostamble
                {
                    get { return System.Text.Encoding.ASCII.GetBytes(_cPostamble); }
                    set { _cPostamble = System.Text.Encoding.ASCII.GetChars(value); }
                }
                static private byte[] bChars = new Byte[] { 0x60, 0xC1 };
            }
            public static class GlobalSymbologyID
            {
                /// <summary>
                /// Three choices for one setting, told apart by the last byte only.
                /// </summary>
                public static byte[] Disable = new byte[] { 0x60, 0x40, 0x00 };
                public static byte[] UserDefined = new byte[] { 0x60, 0x40, 0x01 };
                public static byte[] AIM_ISOIECstandard = new byte[] { 0x60, 0x40, 0x02 };
            }
        }
        // Video window / snapshot
        public static class VideoSettings
        {
            /// <summary>
            /// The start, stop and snapshot condition lists use the same seven last bytes, 0xB0
            /// through 0xB6, in the same order, and differ only in the second byte.
            /// </summary>
            public static class VideoStartCondition
            {
                public static Byte[] TriggerPressed = new Byte[] { 0x6A, 0xA0, 0xB0 };
                public static Byte[] TriggerReleased = new Byte[] { 0x6A, 0xA0, 0xB1 };
                public static Byte[] GoodRead = new Byte[] { 0x6A, 0xA0, 0xB2 };
                public static Byte[] SignatureCaptureSuccess = new Byte[] { 0x6A, 0xA0, 0xB3 };
                public static Byte[] SignatureCaptureFailed = new Byte[] { 0x6A, 0xA0, 0xB4 };
                public static Byte[] StartOfReadingSession = new Byte[] { 0x6A, 0xA0, 0xB5 };
                public static Byte[] EndOfReadingSession = new Byte[] { 0x6A, 0xA0, 0xB6 };

            }

            public static class VideoStopCondition
            {
                public static Byte[] TriggerPressed = new Byte[] { 0x6A, 0xA1, 0xB0 };
                public static Byte[] TriggerReleased = new Byte[] { 0x6A, 0xA1, 0xB1 };
                public static Byte[] GoodRead = new Byte[] { 0x6A, 0xA1, 0xB2 };
                public static Byte[] SignatureCaptureSuccess = new Byte[] { 0x6A, 0xA1, 0xB3 };
                public static Byte[] SignatureCaptureFailed = new Byte[] { 0x6A, 0xA1, 0xB4 };
                public static Byte[] StartOfReadingSession = new Byte[] { 0x6A, 0xA1, 0xB5 };
                public static Byte[] EndOfReadingSession = new Byte[] { 0x6A, 0xA1, 0xB6 };
            }

            /// <summary>
            /// The compression choices for video and snapshot differ in the second byte, 0x42 and
            /// 0x52.
            /// </summary>
            public static class VideoCompressionType
            {
                public static Byte[] None = new Byte[] { 0x6A, 0x42, 0x00 };
                public static Byte[] JPEG = new Byte[] { 0x6A, 0x42, 0x01 };
            }

            /// <summary>
            /// The quality, resolution, offset, width and height entries hold only two bytes with
            /// no value byte, unlike the option lists above.
            /// </summary>
            public static class VideoQualityFactor
            {
                public static Byte[] Quality = { 0x6A, 0x43 };
            }

            public static class VideoResolution
            {
                public static Byte[] Resolution = { 0x6A, 0x44 };
            }

            public static class SnapshotCondition
            {
                public static Byte[] TriggerPressed = new Byte[] { 0x6A, 0xB0, 0xB0 };
                public static Byte[] TriggerReleased = new Byte[] { 0x6A, 0xB0, 0xB1 };
                public static Byte[] GoodRead = new Byte[] { 0x6A, 0xB0, 0xB2 };
                public static Byte[] SignatureCaptureSuccess = new Byte[] { 0x6A, 0xB0, 0xB3 };
                public static Byte[] SignatureCaptureFailure = new Byte[] { 0x6A, 0xB0, 0xB4 };
                public static Byte[] StartOfReadingSession = new Byte[] { 0x6A, 0xB0, 0xB5 };
                public static Byte[] EndOfReadingSession = new Byte[] { 0x6A, 0xB0, 0xB6 };
            }

            public static class SnapshotCompressionType
            {
                public static Byte[] None = new Byte[] { 0x6A, 0x52, 0x00 };
                public static Byte[] JPEG = new Byte[] { 0x6A, 0x52, 0x01 };
            }

            public static class SnapshotQualityFactor
            {
                public static Byte[] Factor = { 0x6A, 0x53 };
            }

            public static class SnapshotResolution
            {
                public static Byte[] Resolution = { 0x6A, 0x54 };
            }

            public static class VideoHorizontalOffset
            {
                public static Byte[] Offset = { 0x6A, 0x80 };
            }

            public static class VideoVerticalOffset
            {
                public static Byte[] Offset = { 0x6A, 0x81 };
            }

            public static class VideoWidth
            {
                public static Byte[] Width = { 0x6A, 0x82 };
            }

            public static class VideoHeight
            {
                public static Byte[] Height = { 0x6A, 0x83 };
            }

            /// <summary>
            /// The snapshot geometry entries use second bytes 0x90 to 0x93, matching the video
            /// geometry entries at 0x80 to 0x83 in the same order.
            /// </summary>
            public static class SnapshotHorizontalOffset
            {
                public static Byte[] Offset = { 0x6A, 0x90 };
            }

            public static class SnapshotVerticalOffset
            {
                public static Byte[] Offset = { 0x6A, 0x91 };
            }

            public static class SnapshotWidth
            {
                public static Byte[] Width = { 0x6A, 0x92 };
            }

            public static class SnapshotHeight
            {
                public static Byte[] Height = { 0x6A, 0x93 };
            }
        }
    }
}
