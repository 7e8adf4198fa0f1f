using NorsaTec;
using ITSNManualRegistration.RegisterSoap;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.ServiceModel;
namespace NorsaTec {
    public static partial class GlobalHelpers {
        public static String SafeString(Object obj) {
            String strRetVal = "";
            try {
                if (obj != null) {
                    strRetVal = obj.ToString();
                }
            } catch (Exception) {
            }
            return strRetVal;
        }
        public static int SafeInt(Object obj) {
            int iRetVal = 0;
            try {
                if (obj != null) {
                    if (!(obj is string) || ((string)obj).Length > 0) {
                        iRetVal = Convert.ToInt32(obj.ToString());
                    }
                }
            } catch (Exception) {
                // convert as a double, if it fits in int32 range return as int. 
                try {
                    double dblValue = Convert.ToDouble(obj.ToString() );
                    if( dblValue <= Int32.MaxValue && dblValue >= Int32.MinValue )
                        iRetVal = (int)dblValue;
                } catch (Exception) {
                }
            }
            return iRetVal;
        }
        public static double SafeDouble(Object obj) {
            double dblRetVal = 0;
            try {
                if (obj != null) {
                    if (!(obj is string) || ((string)obj).Length > 0) {
                        dblRetVal = Convert.ToDouble(obj.ToString());
                    }
                }
            } catch (Exception) {
            }
            return dblRetVal;
        }
        public static decimal SafeDecimal(Object obj) {
            decimal dblRetVal = new decimal(0.0);
            try {
                if (obj != null) {
                    if (!(obj is string) || ((string)obj).Length > 0) {
                        dblRetVal = Convert.ToDecimal(obj.ToString());
                    }
                }
            } catch (Exception) {
            }
            return dblRetVal;
        }
        public static Int64 SafeLong(Object obj) {
            Int64 iRetVal = 0;
            try {
                if (obj != null) {
                    if (!(obj is string) || ((string)obj).Length > 0) {
                        iRetVal = Convert.ToInt64(obj.ToString());
                    }
                }
            } catch (Exception) {
            }
            return iRetVal;
        }
        public static bool SafeBool(Object obj) {
            bool bRetVal = false;
            try {
                if (obj != null) {
                    if (!(obj is string) || ((string)obj).Length > 0) {
                        bRetVal = Convert.ToBoolean(obj.ToString());
                    }
                }
            } catch (Exception) {
            }
            return bRetVal;
        }
        public static System.DateTime SafeDateTime(Object obj) {
            System.DateTime dtDT = System.DateTime.Now;
            try {
                if (obj != null) {
                    if (!(obj is string) || ((string)obj).Length > 0) {
                        dtDT = Convert.ToDateTime(obj.ToString());
                    }
                }
            } catch (Exception) {
            }
            return dtDT;
        }
        public static String SafeDateOnlyString(Object obj) {
            String strRetVal = "";
            try {
                if (obj != null) {
                    if (!(obj is string) || ((string)obj).Length > 0) {
                        strRetVal = Convert.ToString(Convert.ToDateTime(obj.ToString()).ToShortDateString());
                    }
                }
            } catch (Exception) {
            }
            return strRetVal;
        }
        public static String SafeTimeOnlyString(Object obj) {
            String strRetVal = "";
            try {
                if (obj != null) {
                    if (!(obj is string) || ((string)obj).Length > 0) {
                        strRetVal = Convert.ToString(Convert.ToDateTime(obj.ToString()).ToString("HH:mm"));
                    }
                }
            } catch (Exception) {
            }
            return strRetVal;
        }
        /// Convert AN Enumerator to its int value as string.
        /// it's for very situational use, use only when you know it works.
        public static String SafeEnumToString(Object eEnum) {
            string strRetVal = "";
            try {
                strRetVal = ((int)eEnum).ToString();
            } catch (Exception) {
            }
            return strRetVal;
        }
        ////////////////////////////////////////////////
        // VB.Net functions not in .Net
        ///////
        public static bool IsNumeric(String strString, bool fDecimalsOK, bool fNegativeOK) {
            bool bRetVal = true;
            Boolean bHasDot = false;
            Boolean bHasNumber = false;
            int iIdx = 0;

            if (strString == null) {
                return false;
            }

            int iLen = strString.Length;
            for (iIdx = 0; iIdx < iLen; iIdx++) {
                if (strString[iIdx] != ' ') {
                    break;
                }
            }
            while (iLen > 0 && strString[iLen - 1] == ' ') {
                iLen--;
            }

            char ch;
            if (iLen > 0 & fNegativeOK) {
                if (iIdx < iLen) {
                    ch = strString[iIdx];
                    if (ch == '+' || ch == '-') {
                        iIdx++;
                    }
                }

            }

            if (iIdx < iLen) {
                for (; iIdx < iLen; iIdx++) {
                    ch = strString[iIdx];
                    if (ch < '0' || ch > '9') {
                        if (fDecimalsOK) {
                            if (ch == '.' && !bHasDot) {
                                bHasDot = true;
                                continue;
                            }

                        }
                        bRetVal = false;
                        break;
                    }
                    bHasNumber = true;
                }
            } else {
                bRetVal = false;
            }

            if (!bHasNumber) {
                bRetVal = false;
            }

            return bRetVal;
        }

        public static void TrimTrailingZeros(ref String strString) {
            if (strString.IndexOf('.') < 0) {
                return;
            }
            int iIdx = strString.Length - 1;
            while (iIdx > 0) {
                char c = strString[iIdx];
                if (c == '0') {
                    iIdx--;
                } else {
                    if (c == '.') {
                        strString = strString.Substring(0, iIdx);
                        break;
                    } else {
                        strString = strString.Substring(0, iIdx + 1);
                        break;
                    }
                }
            }
        }

        public static int SwapRGB(int iSourceColor) {
            int iBlue, iOtherBit;
            iOtherBit = (iSourceColor & 0xff0000) >> 16;
            iBlue = (iSourceColor & 0x00ff00) >> 8;
            return ((iSourceColor & 0xff) << 16 & 0xff0000) | (iBlue << 8 & 0x00ff00) | (iOtherBit & 0x0000ff);
        }

        public static Color RGBIntToColor(int iColorInt) {
            Color vColor = Color.Black;
            try {
                Color tColor = Color.FromArgb(SwapRGB(iColorInt));
                vColor = Color.FromArgb(255, tColor);
            } catch (Exception) {
            }
            return vColor;
        }

        public static Color RGBStringToColor(this String strColorInt) {
            Color vColor = Color.Black;
            try {
                vColor = RGBIntToColor(SafeInt(strColorInt));
            } catch (Exception) {
            }
            return vColor;
        }

        public static String ColorToRGBString(this Color cColor) {
            String strRetVal = "";
            try {
                strRetVal = SwapRGB(cColor.ToArgb() & 0xFFFFFF).ToString();
            } catch (Exception) {
            };
            return strRetVal;
        }

        public static void NormalizeDateTime(ref int iYear, ref int iMonth, ref int iDay,
                                     ref int iHour, ref int iMinute, ref int iSecond) {
            try {
                if (iYear < 70) {
                    iYear += 2000;
                }
                if (iYear < 100) {
                    iYear += 1900;
                }

                int iIntegerDiv;
                int iRemainder;

                if (iSecond < 0 || iSecond > 59) {
                    iIntegerDiv = iSecond / 60;
                    iRemainder = iSecond % 60;
                    iMinute += iIntegerDiv;
                    if (iRemainder < 0) {
                        iSecond = 60 + iRemainder;
                        iMinute -= 1;
                    } else {
                        iSecond = iRemainder;
                    }
                }
                if (iMinute < 0 || iMinute > 59) {
                    iIntegerDiv = iMinute / 60;
                    iRemainder = iMinute % 60;
                    iHour += iIntegerDiv;
                    if (iRemainder < 0) {
                        iMinute = 60 + iRemainder;
                        iHour -= 1;
                    } else {
                        iMinute = iRemainder;
                    }
                }
                if (iHour < 0 || iHour > 23) {
                    iIntegerDiv = iHour / 24;
                    iRemainder = iHour % 24;
                    iDay += iIntegerDiv;
                    if (iRemainder < 0) {
                        iHour = 24 + iRemainder;
                        iDay -= 1;
                    } else {
                        iHour = iRemainder;
                    }
                }
                int[] arrDays = {0, 31, 28, 31, 30,
                                 31, 30, 31, 31, 30,
                                 31, 30, 31};

                if (iMonth == 2 && iDay == 29) {
                    if (((iYear % 4) == 0 && (iYear % 100) != 0) ||
                        (iYear % 400) == 0) {
                        arrDays[2] = 29; // leap year February
                    }
                }

                int iOneBasedMonth = iMonth - 1;
                iOneBasedMonth %= 12;
                if (iOneBasedMonth < 0) {
                    iOneBasedMonth += 12;
                }
                iOneBasedMonth++;

                int iZeroBasedDay;
                if (iDay >= 0) {
                    iZeroBasedDay = iDay - 1;
                } else {
                    iZeroBasedDay = iDay;
                }

                if (iZeroBasedDay < 0 || iZeroBasedDay >= arrDays[iOneBasedMonth]) {

                    iIntegerDiv = iZeroBasedDay / (arrDays[iOneBasedMonth] - 1);
                    iRemainder = iZeroBasedDay % (arrDays[iOneBasedMonth] - 1);
                    iMonth += iIntegerDiv;
                    if (iRemainder <= 0) {
                        iMonth -= 1;
                        iDay = arrDays[iMonth] + iRemainder + 1;
                    } else {
                        iDay = iRemainder;
                    }
                }

                iOneBasedMonth = iMonth - 1;

                if (iOneBasedMonth < 0 || iOneBasedMonth > 11) {
                    iIntegerDiv = iOneBasedMonth / 12;
                    iRemainder = iOneBasedMonth % 12;
                    iYear += iIntegerDiv;
                    if (iRemainder < 0) {
                        iOneBasedMonth = 12 + iRemainder;
                        iYear -= 1;
                    } else {
                        iOneBasedMonth = iRemainder;
                    }
                    iMonth = iOneBasedMonth + 1;
                }

                if (iYear > 9999) {
                    iYear = 9999;
                }
            } catch (Exception x) {
                ErrorLogging.LogException(x);
            }
        }

        public static bool ParseDateTime(String strDateTimeString, ref System.DateTime dtDT) {
            int iYear = 1;
            int iMonth = 1;
            int iDay = 1;
            int iHour = 0;
            int iMinute = 0;
            int iSec = 0;
            int iIdx1, iIdx2;
            bool uRetVal = false;

            try {
                dtDT = new System.DateTime(2000, 1, 1, 0, 0, 0);

                iIdx1 = strDateTimeString.IndexOf('/');
                if (iIdx1 > 0) {
                    // first get month
                    iMonth = SafeInt(strDateTimeString.Substring(0, iIdx1));
                    iIdx1++;
                    iIdx2 = strDateTimeString.IndexOf('/', iIdx1);
                    if (iIdx2 >= 0) {
                        iDay = SafeInt(strDateTimeString.Substring(iIdx1,
                                                                  iIdx2 - iIdx1));
                        iIdx1 = iIdx2 + 1;
                    }

                    iIdx2 = strDateTimeString.IndexOf(' ', iIdx1);
                    if (iIdx2 > 0) {
                        iYear = SafeInt(strDateTimeString.Substring(iIdx1,
                                                                  iIdx2 - iIdx1));
                        iIdx1 = iIdx2 + 1;

                        iIdx2 = strDateTimeString.IndexOf(':', iIdx1);
                        iHour = SafeInt(strDateTimeString.Substring(iIdx1,
                                                                  iIdx2 - iIdx1));
                        iIdx1 = iIdx2 + 1;

                        iIdx2 = strDateTimeString.IndexOf(':', iIdx1);
                        if (iIdx2 > 0) {
                            iMinute = SafeInt(strDateTimeString.Substring(iIdx1,
                                                                         iIdx2 - iIdx1));
                            iIdx1 = iIdx2 + 1;
                            iSec = SafeInt(strDateTimeString.Substring(iIdx1));
                        } else {
                            iMinute = SafeInt(strDateTimeString.Substring(iIdx1));
                        }
                    } else {
                        iYear = SafeInt(strDateTimeString.Substring(iIdx1));
                    }
                    NormalizeDateTime(ref iYear, ref iMonth, ref iDay,
                                      ref iHour, ref iMinute, ref iSec);
                    dtDT = new System.DateTime(iYear, iMonth, iDay,
                                             iHour, iMinute, iSec);
                    uRetVal = true;
                } else {
                    iIdx1 = 0;
                    iIdx2 = strDateTimeString.IndexOf(':');
                    if (iIdx2 - iIdx1 > 0) {
                        iHour = SafeInt(strDateTimeString.Substring(iIdx1,
                                                                  iIdx2 - iIdx1));
                        iIdx1 = iIdx2 + 1;

                        iIdx2 = strDateTimeString.IndexOf(':', iIdx1);
                        if (iIdx2 > 0) {
                            if (iIdx2 - iIdx1 > 0) {
                                iMinute = SafeInt(strDateTimeString.Substring(iIdx1,
                                                                             iIdx2 - iIdx1));
                                iIdx1 = iIdx2 + 1;
                                iSec = SafeInt(strDateTimeString.Substring(iIdx1));
                            }
                        } else {
                            iMinute = SafeInt(strDateTimeString.Substring(iIdx1));
                        }

                    }
                    NormalizeDateTime(ref iYear, ref iMonth, ref iDay,
                                      ref iHour, ref iMinute, ref iSec);
                    dtDT = new System.DateTime(iYear, iMonth, iDay,
                                             iHour, iMinute, iSec);
                    uRetVal = true;
                }
            } catch (Exception x) {
                ErrorLogging.LogException(strDateTimeString, x);
            }

            return uRetVal;
        }

        public static String RemovePath(String strSourcePath) {
            String strRetVal = "";
            try {
                int iIdx = strSourcePath.LastIndexOfAny(new char[]{ '\\', '/' });
                if (iIdx >= 0) {
                    if (strSourcePath.Length > (iIdx + 1)) {
                        strRetVal = strSourcePath.Substring(iIdx + 1);
                    } else {
                        strRetVal = "";
                    }
                } else {
                    strRetVal = strSourcePath;
                }
            } catch (Exception x) {
                ErrorLogging.LogException(x);
            }
            return strRetVal;
        }

        ///<summary>
        ///Find and replace and replace all case insensitive text in a string.        
        ///</summary>        
        public static String ReplaceStringCaseInsensitive(this string strSource, string oldValue, string newValue) {
            System.Text.StringBuilder retval = new System.Text.StringBuilder();
            try {

                Int32 prevIndex = 0;
                for (Int32 index = strSource.IndexOf(oldValue, StringComparison.CurrentCultureIgnoreCase); index != -1; index = strSource.IndexOf(oldValue, index, StringComparison.CurrentCultureIgnoreCase)) {
                    retval.Append(strSource.Substring(prevIndex, index - prevIndex));
                    retval.Append(newValue);
                    index += oldValue.Length; // reset index to next section
                    prevIndex = index;
                }
                retval.Append(strSource.Substring(prevIndex));
            } catch (Exception x) {
                ErrorLogging.LogException(x);
            }
            return retval.ToString();
        }
        ///<summary>
        ///Convert hex character to int.                
        ///</summary>
        internal static int HexToInt(char c) {
            int iRetVal = 0;
            switch (c) {
                case 'A':
                case 'a':
                    iRetVal = 10;
                    break;
                case 'B':
                case 'b':
                    iRetVal = 11;
                    break;
                case 'C':
                case 'c':
                    iRetVal = 12;
                    break;
                case 'D':
                case 'd':
                    iRetVal = 13;
                    break;
                case 'E':
                case 'e':
                    iRetVal = 14;
                    break;
                case 'F':
                case 'f':
                    iRetVal = 15;
                    break;
                default:
                    if (c >= '0' && c <= '9') {
                        iRetVal = c - '0';
                    }
                    break;
            }

            return iRetVal;
        }
    } // GlobalHelpers
} // NorsaTec
namespace ITSNManualRegistration.RegisterSoap {
    [GeneratedCodeAttribute("System.Xml", "2.0.50727.1434")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [MessageContractAttribute(WrapperName = "TestConnection", WrapperNamespace = "http://register.vendor.example/ITSNRegistration/", IsWrapped = true)]
    public partial class TestConnectionRequest {
        [MessageBodyMemberAttribute(Namespace = "http://register.vendor.example/ITSNRegistration/", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string Message;

        public TestConnectionRequest() {
        }

        public TestConnectionRequest(string Message) {
            this.Message = Message;
        }
    }

    [MessageContractAttribute(IsWrapped = false)]
    public partial class TestConnectionResponse {
        [MessageBodyMemberAttribute(Namespace = "", Order = 0)]
        public string TestConnectionResult;

        public TestConnectionResponse() {
        }

        public TestConnectionResponse(string TestConnectionResult) {
            this.TestConnectionResult = TestConnectionResult;
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.1434")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [MessageContractAttribute(WrapperName = "GetUnregisterNumberITSN", WrapperNamespace = "http://register.vendor.example/ITSNRegistration/", IsWrapped = true)]
    public partial class GetUnregisterNumberITSNRequest {
        [MessageBodyMemberAttribute(Namespace = "http://register.vendor.example/ITSNRegistration/", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SerialNumber;

        public GetUnregisterNumberITSNRequest() {
        }

        public GetUnregisterNumberITSNRequest(string SerialNumber) {
            this.SerialNumber = SerialNumber;
        }
    }

    [MessageContractAttribute(IsWrapped = false)]
    public partial class GetUnregisterNumberITSNResponse {
        [MessageBodyMemberAttribute(Namespace = "", Order = 0)]
        public string GetUnregisterNumberITSNResult;

        public GetUnregisterNumberITSNResponse() {
        }

        public GetUnregisterNumberITSNResponse(string GetUnregisterNumberITSNResult) {
            this.GetUnregisterNumberITSNResult = GetUnregisterNumberITSNResult;
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.1434")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [MessageContractAttribute(WrapperName = "RegisterITSN", WrapperNamespace = "http://register.vendor.example/ITSNRegistration/", IsWrapped = true)]
    public partial class RegisterITSNRequest {
        [MessageBodyMemberAttribute(Namespace = "http://register.vendor.example/ITSNRegistration/", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SerialNumber;

        [MessageBodyMemberAttribute(Namespace = "http://register.vendor.example/ITSNRegistration/", Order = 1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string ISN;

        [MessageBodyMemberAttribute(Namespace = "http://register.vendor.example/ITSNRegistration/", Order = 2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string LocalKeyCode;

        public RegisterITSNRequest() {
        }

        public RegisterITSNRequest(string SerialNumber, string ISN, string LocalKeyCode) {
            this.SerialNumber = SerialNumber;
            this.ISN = ISN;
            this.LocalKeyCode = LocalKeyCode;
        }
    }

    [MessageContractAttribute(IsWrapped = false)]
    public partial class RegisterITSNResponse {
        [MessageBodyMemberAttribute(Namespace = "", Order = 0)]
        public string RegisterITSNResult;

        public RegisterITSNResponse() {
        }

        public RegisterITSNResponse(string RegisterITSNResult) {
            this.RegisterITSNResult = RegisterITSNResult;
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.1434")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [MessageContractAttribute(WrapperName = "UnregisterITSN", WrapperNamespace = "http://register.vendor.example/ITSNRegistration/", IsWrapped = true)]
    public partial class UnregisterITSNRequest {
        [MessageBodyMemberAttribute(Namespace = "http://register.vendor.example/ITSNRegistration/", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SerialNumber;

        public UnregisterITSNRequest() {
        }

        public UnregisterITSNRequest(string SerialNumber) {
            this.SerialNumber = SerialNumber;
        }
    }

    [MessageContractAttribute(IsWrapped = false)]
    public partial class UnregisterITSNResponse {
        [MessageBodyMemberAttribute(Namespace = "", Order = 0)]
        public string UnregisterITSNResult;

        public UnregisterITSNResponse() {
        }

        public UnregisterITSNResponse(string UnregisterITSNResult) {
            this.UnregisterITSNResult = UnregisterITSNResult;
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.1434")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [MessageContractAttribute(WrapperName = "CheckCentralizedSerialQuantityStatus", WrapperNamespace = "http://register.vendor.example/ITSNRegistration/", IsWrapped = true)]
    public partial class CheckCentralizedSerialQuantityStatusRequest {
        [MessageBodyMemberAttribute(Namespace = "http://register.vendor.example/ITSNRegistration/", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string SerialNumber;

        public CheckCentralizedSerialQuantityStatusRequest() {
        }

        public CheckCentralizedSerialQuantityStatusRequest(string SerialNumber) {
            this.SerialNumber = SerialNumber;
        }
    }

    [MessageContractAttribute(IsWrapped = false)]
    public partial class CheckCentralizedSerialQuantityStatusResponse {
        [MessageBodyMemberAttribute(Namespace = "", Order = 0)]
        public string CheckCentralizedSerialQuantityStatusResult;

        public CheckCentralizedSerialQuantityStatusResponse() {
        }

        public CheckCentralizedSerialQuantityStatusResponse(string CheckCentralizedSerialQuantityStatusResult) {
            this.CheckCentralizedSerialQuantityStatusResult = CheckCentralizedSerialQuantityStatusResult;
        }
    }
}

[GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[ServiceContractAttribute(Namespace = "http://register.vendor.example/ITSNRegistration/", ConfigurationName = "RegisterSoap")]
public interface RegisterSoap {
    [OperationContractAttribute(Action = "http://register.vendor.example/ITSNRegistration/TestConnection", ReplyAction = "*")]
    TestConnectionResponse TestConnection(TestConnectionRequest request);

    [OperationContractAttribute(Action = "http://register.vendor.example/ITSNRegistration/RegisterITSN", ReplyAction = "*")]
    RegisterITSNResponse RegisterITSN(RegisterITSNRequest request);

    [OperationContractAttribute(Action = "http://register.vendor.example/ITSNRegistration/GetUnregisterNumberITSN", ReplyAction = "*")]
    GetUnregisterNumberITSNResponse GetUnregisterNumberITSN(GetUnregisterNumberITSNRequest request);

    [OperationContractAttribute(Action = "http://register.vendor.example/ITSNRegistration/UnregisterITSN", ReplyAction = "*")]
    UnregisterITSNResponse UnregisterITSN(UnregisterITSNRequest request);

    [OperationContractAttribute(Action = "http://register.vendor.example/ITSNRegistration/CheckCentralizedSerialQuantityStatus", ReplyAction = "*")]
    CheckCentralizedSerialQuantityStatusResponse CheckCentralizedSerialQuantityStatus(CheckCentralizedSerialQuantityStatusRequest request);
}
