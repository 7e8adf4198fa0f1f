/*
 * Implements the script functions for text, conversion and dates as handlers that share one
 * signature. Each handler passes its raw parameter expressions, an allowed count range and a
 * lambda to EvaluateFunction, which checks the count, evaluates every expression to a string in
 * order and stores the lambda's return value in oResult. The lambdas read parameters by position
 * and fill in missing ones through DateParam, CaseParam and PadChar. Results are either doubles or
 * strings, and dates are formatted with a fixed en-US culture so they look the same whatever the
 * current culture is. Any exception thrown inside a lambda is caught and logged by
 * EvaluateFunction, which then returns false.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using NorsaTec;
using static TalnoVik.TalnoVik;

namespace TalnoVik
{
    /// <summary>
    /// The string, date/time and conversion functions of the registration table. Texts are
    /// compared ignoring case unless an optional case parameter is non-zero, positions count from
    /// 1 (0 when not found), and dates come and go in the "MM/dd/yyyy HH:mm:ss" form of Now.
    /// </summary>
    partial class DispatchFunctions
    {
        /// <summary>
        /// Index 0 is empty so that a month number from 1 to 12 indexes its name directly.
        /// </summary>
        static readonly string[] saMonthNamesLong = { "", "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };
        static readonly string[] saMonthNamesThree = { "", "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
        /// <summary>
        /// Index 0 is empty and names start at 1, so DayOfWeek plus one (Sunday 0 becomes 1) picks
        /// the name.
        /// </summary>
        static readonly string[] saDayNamesLong = { "", "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };
        static readonly string[] saDayNamesThree = { "", "Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat" };
        /// <summary>
        /// A fixed en-US culture, so "/" and ":" in the format strings stay those separators and tt
        /// gives AM or PM whatever the current culture is.
        /// </summary>
        static readonly CultureInfo ciDates = new CultureInfo("en-US");

        /// <summary>
        /// Evaluates the parameters and hands them to fnResult when there are iMin to iMax of them;
        /// otherwise the wrong-number error is set. In syntax-check mode only the count is checked.
        /// </summary>
        private static bool EvaluateFunction(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult, int iMin, int iMax, Func<string[], object> fnResult)
        {
            // Stays false when the count is wrong or the lambda throws; in syntax-check mode the
            // method returns true without touching oResult.
            bool bRet = false;
            try
            {
                if (listParams.Count >= iMin && listParams.Count <= iMax)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        string[] saParams = new string[listParams.Count];
                        for (int i = 0; i < saParams.Length; i++)
                        {
                            // Each slot starts as "" before Evaluate fills it by ref.
                            saParams[i] = "";
                            eng.Evaluate(listParams[i], ref saParams[i]);
                        }
                        // All parameters are evaluated left to right before fnResult runs, and if
                        // fnResult throws, oResult keeps its previous value.
                        oResult = fnResult(saParams);
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                // Catches throws from Evaluate and from fnResult alike, such as bad Substring
                // ranges, an invalid DateTime or a bad format string.
                eng.LogException(strExpression, e);
            }
            return bRet;
        }

        /// <summary>
        /// Parameter i as a date; the current local time when it is missing or does not parse.
        /// </summary>
        private static DateTime DateParam(string[] saParams, int i)
        {
            // Now is the fallback when the index lies past the supplied parameters, as for Day()
            // called with no argument.
            DateTime dt = DateTime.Now;
            if (i < saParams.Length)
            {
                GlobalHelpers.ParseDateTime(saParams[i], ref dt);
            }
            return dt;
        }

        private static bool CaseParam(string[] saParams, int i)
        {
            // A missing parameter means ignore case; only a value that SafeInt turns into non-zero
            // makes the comparison case-sensitive.
            return i < saParams.Length && GlobalHelpers.SafeInt(saParams[i]) != 0;
        }

        private static string DateString(DateTime dt)
        {
            return dt.ToString("MM/dd/yyyy HH:mm:ss", ciDates);
        }

        #region String Functions
        /// <summary>
        /// InStrRev(text, search [, start [, case]]): the last position of search that begins at or
        /// before start (default: the end).
        /// </summary>
        public bool FunctionInStrRev(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 2, 4, p =>
            {
                // A start above the length is clamped to it; a zero, negative or absent start
                // means the end. The match must end at or before that position: "abcabc", "bc",
                // start 4 gives startIndex 3 and finds index 1, so the result is 2, while with no
                // start the result is 5.
                int iStart = p.Length > 2 && GlobalHelpers.SafeInt(p[2]) > 0 ? Math.Min(GlobalHelpers.SafeInt(p[2]), p[0].Length) : p[0].Length;
                StringComparison sc = CaseParam(p, 3) ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase;
                // Empty text returns 0 without calling LastIndexOf; a miss gives -1 + 1 = 0.
                return (double)(p[0].Length == 0 ? 0 : p[0].LastIndexOf(p[1], Math.Max(iStart - 1, 0), sc) + 1);
            });
        }

        public bool FunctionIsNumeric(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            double d;
            // Uses double.TryParse with the current culture's default number styles and returns
            // the string "1" or "0", not a number.
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 1, 1, p => double.TryParse(p[0], out d) ? "1" : "0");
        }

        public bool FunctionLCase(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 1, 1, p => p[0].ToLower());
        }

        public bool FunctionUCase(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 1, 1, p => p[0].ToUpper());
        }

        /// <summary>
        /// Left(text, count): at most count characters from the start.
        /// </summary>
        public bool FunctionLeft(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // The count is clamped into 0..length, so Left("abc", 5) is "abc" and a negative count
            // gives "".
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 2, 2, p => p[0].Substring(0, Math.Min(Math.Max(GlobalHelpers.SafeInt(p[1]), 0), p[0].Length)));
        }

        public bool FunctionRight(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // Right("hello", 2) starts at 5 - 2 = 3 and returns "lo"; the same clamp as Left
            // applies.
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 2, 2, p => p[0].Substring(p[0].Length - Math.Min(Math.Max(GlobalHelpers.SafeInt(p[1]), 0), p[0].Length)));
        }

        /// <summary>
        /// Mid(text, start [, count]): from position start, to the end or at most count characters.
        /// </summary>
        public bool FunctionMid(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 2, 3, p =>
            {
                // Start 1 maps to index 0. Zero or negative starts act as 1, and a start past the
                // end yields "".
                int iStart = Math.Min(Math.Max(GlobalHelpers.SafeInt(p[1]) - 1, 0), p[0].Length);
                int iCount = p.Length > 2 ? Math.Max(GlobalHelpers.SafeInt(p[2]), 0) : p[0].Length;
                // Mid("hello", 2, 3): iStart is 1 and the count is min(3, 4) = 3, giving "ell";
                // without a count, every character from iStart on is kept.
                return p[0].Substring(iStart, Math.Min(iCount, p[0].Length - iStart));
            });
        }

        public bool FunctionLen(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // Returned as a double, like the other numeric results.
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 1, 1, p => (double)p[0].Length);
        }

        public bool FunctionLTrim(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // TrimStart, TrimEnd and Trim with no arguments remove every white-space character,
            // tabs and line breaks included, not only spaces.
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 1, 1, p => p[0].TrimStart());
        }

        public bool FunctionRTrim(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 1, 1, p => p[0].TrimEnd());
        }

        public bool FunctionTrim(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 1, 1, p => p[0].Trim());
        }

        private static char PadChar(string[] p)
        {
            // Uses the third parameter's first character, or a space when that parameter is absent
            // or empty; any further characters are ignored.
            return p.Length > 2 && p[2].Length > 0 ? p[2][0] : ' ';
        }

        /// <summary>
        /// Pad(text, width [, char]) centres the text in width characters; PadLeft and PadRight
        /// fill on one side. Text already as wide is returned as it is.
        /// </summary>
        public bool FunctionPad(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 2, 3, p =>
            {
                int iWidth = GlobalHelpers.SafeInt(p[1]);
                // Half the shortfall goes on the left, rounded down, and PadRight fills the rest:
                // "ab" in width 7 gets 5 / 2 = 2 on the left and 3 on the right. A negative width
                // makes PadRight throw, and EvaluateFunction logs it.
                return p[0].PadLeft(p[0].Length + Math.Max(iWidth - p[0].Length, 0) / 2, PadChar(p)).PadRight(iWidth, PadChar(p));
            });
        }

        public bool FunctionPadLeft(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // A width at or below the length leaves the text unchanged; a negative width throws
            // and is logged.
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 2, 3, p => p[0].PadLeft(GlobalHelpers.SafeInt(p[1]), PadChar(p)));
        }

        public bool FunctionPadRight(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 2, 3, p => p[0].PadRight(GlobalHelpers.SafeInt(p[1]), PadChar(p)));
        }

        /// <summary>
        /// Replace(text, find, replacement [, case]): every occurrence.
        /// </summary>
        public bool FunctionReplace(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // An empty find returns the text as it is, because an empty pattern would match
            // between every pair of characters. Regex.Escape makes find literal, and doubling "$"
            // stops the replacement from being read as group references such as $1.
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 3, 4, p => p[1].Length == 0 ? p[0] :
                System.Text.RegularExpressions.Regex.Replace(p[0], System.Text.RegularExpressions.Regex.Escape(p[1]), p[2].Replace("$", "$$"),
                    CaseParam(p, 3) ? System.Text.RegularExpressions.RegexOptions.None : System.Text.RegularExpressions.RegexOptions.IgnoreCase));
        }

        /// <summary>
        /// Subst(text, old, new [, instance]): case-sensitive; all occurrences, or only the
        /// instance-th one.
        /// </summary>
        public bool FunctionSubst(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 3, 4, p =>
            {
                if (p.Length < 4 || p[1].Length == 0)
                {
                    // Without an instance the work is done by string.Replace, which is ordinal and
                    // case-sensitive.
                    return p[1].Length == 0 ? p[0] : p[0].Replace(p[1], p[2]);
                }
                int iIndex = -1;
                // Each pass searches from one past the previous match, so overlapping matches
                // count: in "aaa" the second "aa" is at index 1. An instance of 0 or less skips
                // the loop and returns the text unchanged.
                for (int i = GlobalHelpers.SafeInt(p[3]); i > 0; i--)
                {
                    iIndex = p[0].IndexOf(p[1], iIndex + 1, StringComparison.Ordinal);
                    if (iIndex < 0)
                    {
                        // With fewer than instance occurrences, the text is returned unchanged.
                        return p[0];
                    }
                }
                // Subst("a-b-c", "-", "+", 2) finds index 1 and then 3, and returns "a-b+c".
                return iIndex < 0 ? p[0] : p[0].Substring(0, iIndex) + p[2] + p[0].Substring(iIndex + p[1].Length);
            });
        }

        /// <summary>
        /// Rept(text, times): the text repeated.
        /// </summary>
        public bool FunctionRept(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // Zero or negative times gives an empty string.
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 2, 2, p => string.Concat(Enumerable.Repeat(p[0], Math.Max(GlobalHelpers.SafeInt(p[1]), 0))));
        }

        /// <summary>
        /// StrDup(times, char): the first character of char repeated.
        /// </summary>
        public bool FunctionStrDup(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // The count comes first here. Only the first character of the second parameter is
            // used, and an empty second parameter gives "".
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 2, 2, p => p[1].Length == 0 ? "" : new string(p[1][0], Math.Max(GlobalHelpers.SafeInt(p[0]), 0)));
        }

        public bool FunctionSpace(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 1, 1, p => new string(' ', Math.Max(GlobalHelpers.SafeInt(p[0]), 0)));
        }

        /// <summary>
        /// Search(find, within [, start]): the position of find in within, ignoring case.
        /// </summary>
        public bool FunctionSearch(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 2, 3, p =>
            {
                // The text to find is the first parameter and the text searched is the second, the
                // reverse of InStrRev.
                int iStart = p.Length > 2 ? Math.Max(GlobalHelpers.SafeInt(p[2]) - 1, 0) : 0;
                // A start beyond the length returns 0 instead of letting IndexOf throw, while a
                // start equal to the length is still passed on. Search("b", "abcb", 3) searches
                // from index 2 and returns 4.
                return (double)(iStart > p[1].Length ? 0 : p[1].IndexOf(p[0], iStart, StringComparison.InvariantCultureIgnoreCase) + 1);
            });
        }

        /// <summary>
        /// Split(text, delimiter, index): the index-th piece, "" past the last one.
        /// </summary>
        public bool FunctionSplit(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 3, 3, p =>
            {
                // StringSplitOptions.None keeps empty pieces, so "a,,b" split on "," has three
                // pieces and piece 2 is "".
                string[] saPieces = p[0].Split(new string[] { p[1] }, StringSplitOptions.None);
                int iIndex = GlobalHelpers.SafeInt(p[2]);
                // Indexes count from 1; 0, negatives and indexes past the last piece give "".
                return iIndex >= 1 && iIndex <= saPieces.Length ? saPieces[iIndex - 1] : "";
            });
        }

        /// <summary>
        /// SplitN(text, delimiter): the number of pieces Split can return.
        /// </summary>
        public bool FunctionSplitN(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // Text without the delimiter, and empty text, count as 1 piece, because Split then
            // returns the whole string as a single element.
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 2, 2, p => (double)p[0].Split(new string[] { p[1] }, StringSplitOptions.None).Length);
        }

        public bool FunctionStartsWith(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // The case flag is the third parameter here, and the result is the string "1" or "0".
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 2, 3, p =>
                p[0].StartsWith(p[1], CaseParam(p, 2) ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase) ? "1" : "0");
        }

        /// <summary>
        /// StrComp(text1, text2 [, case]): -1, 0 or 1.
        /// </summary>
        public bool FunctionStrComp(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // Math.Sign turns string.Compare's result, whose size is not fixed, into -1, 0 or 1.
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 2, 3, p =>
                (double)Math.Sign(string.Compare(p[0], p[1], CaseParam(p, 2) ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase)));
        }
        #endregion

        #region Conversion Functions
        /// <summary>
        /// Format(value, format): a number or a date in a .NET format, else the value as it is.
        /// </summary>
        public bool FunctionFormat(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // Format and Text both use FormatValue with the current culture; an invalid format
            // string throws and is logged.
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 2, 2, p => FormatValue(p[0], p[1], CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Text(value, format): as Format.
        /// </summary>
        public bool FunctionText(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 2, 2, p => FormatValue(p[0], p[1], CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// FormatNumberCustom(number, format [, culture]): the number in a .NET numeric format,
        /// with the separators of the named culture (default: invariant).
        /// </summary>
        public bool FunctionFormatNumberCustom(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // An unknown culture name throws and is logged. The invariant default always uses "."
            // as the decimal separator.
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 2, 3, p =>
                GlobalHelpers.SafeDouble(p[0]).ToString(p[1], p.Length > 2 && p[2].Length > 0 ? new CultureInfo(p[2]) : CultureInfo.InvariantCulture));
        }

        private static string FormatValue(string strValue, string strFormat, CultureInfo ci)
        {
            double d;
            DateTime dt = DateTime.MinValue;
            // The number test comes first, so a value that could be read either way is formatted
            // as a number. NumberStyles.Any also accepts currency symbols, group separators and
            // parentheses for negatives.
            if (double.TryParse(strValue, NumberStyles.Any, ci, out d))
            {
                return d.ToString(strFormat, ci);
            }
            if (GlobalHelpers.ParseDateTime(strValue, ref dt))
            {
                return dt.ToString(strFormat, ci);
            }
            // When the value is neither a number nor a date, it comes back unformatted.
            return strValue;
        }

        /// <summary>
        /// Val(text): the number at the start of the text, 0 when there is none.
        /// </summary>
        public bool FunctionVal(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 1, 1, p =>
            {
                // Anchored at the start after leading white space: "  12.5kg" gives 12.5, "-.5e2x"
                // gives -50, "3e" gives 3 because the exponent needs digits, and "abc" gives 0.
                System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(p[0].TrimStart(), @"^[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?");
                // Parsed with the invariant culture, so the decimal point is always ".".
                return m.Success ? double.Parse(m.Value, CultureInfo.InvariantCulture) : 0.0;
            });
        }

        /// <summary>
        /// HexEncode(text): two hex digits per byte of the text's UTF-8 bytes.
        /// </summary>
        public bool FunctionHexEncode(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // Upper-case pairs, so "Hi" becomes "4869"; a character beyond ASCII takes more than
            // one pair.
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 1, 1, p => string.Concat(Encoding.UTF8.GetBytes(p[0]).Select(b => b.ToString("X2"))));
        }

        public bool FunctionHexDecode(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // Reads length / 2 pairs, so an odd trailing digit is dropped. A non-hex pair makes
            // Convert.ToByte throw, which is logged, and the bytes are then decoded as UTF-8.
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 1, 1, p =>
                Encoding.UTF8.GetString(Enumerable.Range(0, p[0].Length / 2).Select(i => Convert.ToByte(p[0].Substring(i * 2, 2), 16)).ToArray()));
        }

        /// <summary>
        /// SHA2(text [, digest]): the hash of the text for a digest of 256 (default), 384 or 512.
        /// </summary>
        public bool FunctionSHA2(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // The digest is 256 when absent; otherwise the SafeInt value is passed to SHA2Hash
            // unchanged.
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 1, 2, p =>
                NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.SHA2Hash(p[0], p.Length > 1 ? GlobalHelpers.SafeInt(p[1]) : 256));
        }
        #endregion

        #region DateTime Functions
        /// <summary>
        /// BuildDate(year, month, day [, hour [, minute [, second]]]).
        /// </summary>
        public bool FunctionBuildDate(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // Missing hour, minute and second default to 0. Out-of-range parts such as month 13
            // make the DateTime constructor throw, which is logged.
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 3, 6, p =>
                DateString(new DateTime(GlobalHelpers.SafeInt(p[0]), GlobalHelpers.SafeInt(p[1]), GlobalHelpers.SafeInt(p[2]),
                    p.Length > 3 ? GlobalHelpers.SafeInt(p[3]) : 0, p.Length > 4 ? GlobalHelpers.SafeInt(p[4]) : 0, p.Length > 5 ? GlobalHelpers.SafeInt(p[5]) : 0)));
        }

        public bool FunctionDate(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // Returns the date part only; with no argument it gives today.
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 0, 1, p => DateParam(p, 0).ToString("MM/dd/yyyy", ciDates));
        }

        /// <summary>
        /// The interval codes of the script constants dateYear..dateSecond.
        /// </summary>
        private static DateTime AddInterval(DateTime dt, string strInterval, int iNumber)
        {
            // ToUpper makes the codes case-insensitive; N stands for minutes because M is taken by
            // months.
            switch (strInterval.ToUpper())
            {
                case "Y": return dt.AddYears(iNumber);
                // AddMonths clamps to the last valid day, so one month after the 31st lands on the
                // 30th when the next month has 30 days.
                case "M": return dt.AddMonths(iNumber);
                case "D": return dt.AddDays(iNumber);
                case "H": return dt.AddHours(iNumber);
                case "N": return dt.AddMinutes(iNumber);
                case "S": return dt.AddSeconds(iNumber);
                // Unknown codes throw, so EvaluateFunction logs the call and returns false.
                default: throw new ArgumentException("Unknown interval " + strInterval);
            }
        }

        /// <summary>
        /// DateAdd(interval, number [, date]).
        /// </summary>
        public bool FunctionDateAdd(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // The parameters are interval, number, then the optional date; an absent date means
            // now.
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 2, 3, p => DateString(AddInterval(DateParam(p, 2), p[0], GlobalHelpers.SafeInt(p[1]))));
        }

        /// <summary>
        /// DateCompare(date1, date2): -1, 0 or 1.
        /// </summary>
        public bool FunctionDateCompare(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 2, 2, p => (double)DateParam(p, 0).CompareTo(DateParam(p, 1)));
        }

        /// <summary>
        /// DateDiff(interval, date1, date2): whole intervals from date1 to date2.
        /// </summary>
        public bool FunctionDateDiff(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 3, 3, p =>
            {
                DateTime dt1 = DateParam(p, 1), dt2 = DateParam(p, 2);
                // ts is computed for every interval but used only by D, H, N and S.
                TimeSpan ts = dt2 - dt1;
                switch (p[0].ToUpper())
                {
                    // Y and M compare calendar fields only: from the last day of one year to the
                    // first day of the next, Y is 1 and M is 12 + 1 - 12 = 1, though only one day
                    // has passed.
                    case "Y": return (double)(dt2.Year - dt1.Year);
                    case "M": return (double)((dt2.Year - dt1.Year) * 12 + dt2.Month - dt1.Month);
                    // Truncate rounds toward zero, so a span of -1.5 days gives -1 and one of 1.9
                    // days gives 1.
                    case "D": return Math.Truncate(ts.TotalDays);
                    case "H": return Math.Truncate(ts.TotalHours);
                    case "N": return Math.Truncate(ts.TotalMinutes);
                    case "S": return Math.Truncate(ts.TotalSeconds);
                    default: throw new ArgumentException("Unknown interval " + p[0]);
                }
            });
        }

        /// <summary>
        /// DateFormat(format [, date]), the format being one of the script constants
        /// dateMMDDYYYY..dateHHMMAM.
        /// </summary>
        public bool FunctionDateFormat(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 1, 2, p =>
            {
                string strFormat;
                // Codes are matched case-insensitively, so a letter among them never reaches .NET
                // as a standard format; any other string is used directly as the format.
                switch (p[0].ToUpper())
                {
                    case "M": strFormat = "MM/dd/yyyy"; break;
                    case "S": strFormat = "MM/dd/yy"; break;
                    case "D": strFormat = "dd/MM/yyyy"; break;
                    case "E": strFormat = "dd/MM/yy"; break;
                    case "T": strFormat = "HH:mm:ss"; break;
                    // hh and tt give a 12-hour clock with AM/PM from the en-US culture.
                    case "A": strFormat = "hh:mm:ss tt"; break;
                    case "H": strFormat = "HH:mm"; break;
                    case "P": strFormat = "hh:mm tt"; break;
                    default: strFormat = p[0]; break;
                }
                return DateParam(p, 1).ToString(strFormat, ciDates);
            });
        }

        public bool FunctionDay(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // Day, DayOfWeek, DayOfYear, Hour and Minute return strings, not doubles.
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 0, 1, p => DateParam(p, 0).Day.ToString());
        }

        /// <summary>
        /// DayOfWeek([date]): 1 for Sunday to 7 for Saturday.
        /// </summary>
        public bool FunctionDayOfWeek(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // DayOfWeek.Sunday is 0, so adding 1 gives 1 for Sunday and 7 for Saturday.
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 0, 1, p => ((int)DateParam(p, 0).DayOfWeek + 1).ToString());
        }

        /// <summary>
        /// DayOfWeekName(form [, date]): form 2 gives the three-letter name, any other the long
        /// one, as MonthName does.
        /// </summary>
        public bool FunctionDayOfWeekName(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // Any form other than 2 selects the long name, and the same +1 shift indexes both
            // arrays.
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 1, 2, p =>
                (GlobalHelpers.SafeInt(p[0]) == 2 ? saDayNamesThree : saDayNamesLong)[(int)DateParam(p, 1).DayOfWeek + 1]);
        }

        public bool FunctionDayOfYear(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 0, 1, p => DateParam(p, 0).DayOfYear.ToString());
        }

        public bool FunctionHour(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // Hour uses the 24-hour clock, 0 to 23.
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 0, 1, p => DateParam(p, 0).Hour.ToString());
        }

        public bool FunctionMinute(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 0, 1, p => DateParam(p, 0).Minute.ToString());
        }

        /// <summary>
        /// GetTickCount(): milliseconds since the system started.
        /// </summary>
        public bool FunctionGetTickCount(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // Environment.TickCount is an int that turns negative after about 24.9 days. The uint
            // cast keeps the value positive, so it counts up to 4294967295 and wraps to 0 after
            // about 49.7 days.
            return EvaluateFunction(eng, strExpression, listParams, ref oResult, 0, 0, p => ((uint)Environment.TickCount).ToString());
        }
        #endregion
    }
}
