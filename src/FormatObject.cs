/*
 * Collects formatting and parsing helpers for Thai business use: dates through th-TH, month and
 * day names, hour text, rounding, tax and ID checks, cost codes and EAN barcode text. Date output
 * and parsing share DatePattern, which takes its layout from GetDateFormatString. When no layout
 * is chosen, that method falls back to the current culture's day, month and year order from
 * GetDateFormat. Hour text goes through Clock, and the barcode and tax-number checks share
 * IsDigits. Apart from static culture and tax-name tables, the type holds no state.
 */
namespace WELLENO
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Format of Date, Time, Number, Permission
    /// </summary>
    [ComVisible(true)]
    public class FormatObject : IFormatObject
    {
        /// <summary>
        /// th-TH uses the Thai Buddhist calendar by default, so 2026 prints as 2569.
        /// </summary>
        private static readonly CultureInfo Thai = new CultureInfo("th-TH"), English = CultureInfo.InvariantCulture;

        /// <summary>
        /// Codes 1 to 7 index this array, so order matters: code 2 is the special 1ก form and
        /// ภ.ง.ด.53 is code 7.
        /// </summary>
        private static readonly string[] TaxTypes = "1ก|1ก พิเศษ|2|3|2ก|3ก|53".Split('|').Select(form => "ภ.ง.ด." + form).ToArray();

        /// <summary>
        /// Adds the Code 39 start and stop asterisks, so ab-1 becomes *AB-1*.
        /// </summary>
        public string BarCode39(string iText) => "*" + iText.ToUpperInvariant() + "*";

        public string BarCodeEAN8(string chaine) => Ean(chaine, 7);

        public string BarCodeEAN13(string chaine) => Ean(chaine, 12);

        public int GetEraDif() => 543;

        /// <summary>
        /// Years above 2400 are treated as Buddhist-era and shifted back by 543, so 2569 becomes
        /// 2026; smaller years pass through unchanged.
        /// </summary>
        public int Year2000(DateTime inDate) => inDate.Year > 2400 ? inDate.Year - GetEraDif() : inDate.Year;

        /// <summary>
        /// Reads the first letter of the current short-date pattern: 1 for day-first, 2 for
        /// month-first, 3 for year-first, and 0 for anything else.
        /// </summary>
        public int GetDateFormat() => "dMy".IndexOf(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern[0]) + 1;

        /// <summary>
        /// Year and day are fixed so only the month matters. A month outside 1 to 12 throws from
        /// the DateTime constructor.
        /// </summary>
        public string MonthText(int monthNumber, bool fullText, bool useThai) => new DateTime(2000, monthNumber, 1).ToString(fullText ? "MMMM" : "MMM", useThai ? Thai : English);

        public string MonthYearTextFull(DateTime iDate) => iDate.ToString("MMMM yyyy", Thai);

        public string FormatTDate2(DateTime inDate, int outputDateFormat, bool zeroLeader) => FormatTDate3(inDate, outputDateFormat, zeroLeader, false);

        public string FormatTDate3(DateTime inDate, int outputDateFormat, bool zeroLeader, bool shortYear) => inDate.ToString(DatePattern(outputDateFormat, zeroLeader, shortYear), Thai);

        /// <summary>
        /// Uses format 0, so the current culture's order, single-letter day and month, and a
        /// four-digit Buddhist year. ParseExact throws FormatException on text that does not match.
        /// </summary>
        public DateTime CTDATE(string iText) => DateTime.ParseExact(iText, DatePattern(0, false), Thai);

        /// <summary>
        /// AddMonths carries into the next year, so 2026-11 plus 3 gives 202702.
        /// </summary>
        public string GETAccountPeriodAdd(int iYear, int iMonth, int AddMonth) => new DateTime(iYear, iMonth, 1).AddMonths(AddMonth).ToString("yyyyMM", English);

        /// <summary>
        /// dateFormat 1 to 3 picks the layout directly; any other value uses GetDateFormat.
        /// </summary>
        public string GetDateFormatString(int dateFormat) => new[] { "dd/MM/yyyy", "MM/dd/yyyy", "yyyy/MM/dd" }[(dateFormat > 0 && dateFormat < 4 ? dateFormat : GetDateFormat()) - 1];

        public DateTime GetFirstDayOfMonthYear(int iMonth, int iYear2000) => new DateTime(iYear2000, iMonth, 1);

        /// <summary>
        /// Takes the first Saturday and moves two days on, wrapping within the first week. December
        /// 2026's first Saturday is 5, giving Monday 7.
        /// </summary>
        public int GetFirstMondayOfMonthYear(DateTime iDate) => (GetFirstSaturdayOfMonthYear(iDate, false) + 1) % 7 + 1;

        public int GetFirstSaturdayOfMonthYear(DateTime iDate, bool use4WeekPerMonth)
        {
            // Steps back to day 1 of the month and counts to Saturday: a Sunday start (DayOfWeek
            // 0) gives 7, a Saturday start gives 1.
            var day = 7 - (int)iDate.AddDays(1 - iDate.Day).DayOfWeek;
            // If five Saturdays fit in the month, the second one is used instead. August 2026
            // starts on Saturday 1, and 1+28 fits in 31 days, so the result is 8.
            return use4WeekPerMonth && day + 28 <= DateTime.DaysInMonth(iDate.Year, iDate.Month) ? day + 7 : day;
        }

        /// <summary>
        /// Goes to the next month's first day and back one day, so February 2028 ends on 29.
        /// </summary>
        public DateTime GetLastDayOfMonthYear(int iMonth, int iiYear2000) => GetFirstDayOfMonthYear(iMonth, iiYear2000).AddMonths(1).AddDays(-1);

        public DateTime GetMaxDate() => DateTime.SpecifyKind(DateTime.MaxValue, DateTimeKind.Utc);

        public double H2D(double inValue) => inValue / 24;

        /// <summary>
        /// Uses the same pattern as CTDATE but returns false instead of throwing, so 31/02/2569 is
        /// false.
        /// </summary>
        public bool IsTDate(string iText) => DateTime.TryParseExact(iText, DatePattern(0, false), Thai, DateTimeStyles.None, out _);

        public string FormatDDHHMM(double inDay, bool leaderZero) => FormatDDHHMM2(inDay, leaderZero, 24);

        public string FormatDDHHMM2(double inDay, bool leaderZero, int hourPerDay)
        {
            // The day fraction is rounded to whole minutes first. With 8-hour days, 20 hours is
            // 1200 minutes: 2 days and 240 minutes, printed as 02:04:00.
            var minutes = (long)Math.Round(inDay * 1440);
            return (minutes / (hourPerDay * 60)).ToString(leaderZero ? "00" : "0") + ":" + Clock(minutes % (hourPerDay * 60), true);
        }

        public string FormatHour(DateTime inDate, bool leaderZero) => inDate.ToString(leaderZero ? "HH:mm" : "H:mm", English);

        /// <summary>
        /// Hours are not wrapped at 24, so 25.5 gives 25:30.
        /// </summary>
        public string FormatHourDouble(double inHour, bool leaderZero) => Clock((long)Math.Round(inHour * 60), leaderZero);

        public double D2H(double inValue) => inValue * 24;

        /// <summary>
        /// 2 January 2000 was a Sunday, so index 0 is Sunday and index 6 is Saturday.
        /// </summary>
        public string[] GetDayTextArray(bool fullText, bool useThai) => Enumerable.Range(0, 7).Select(day => DayText(new DateTime(2000, 1, 2 + day), fullText, useThai)).ToArray();

        public string FormatTDateEnglishFull(DateTime inDate) => inDate.ToString("d MMMM yyyy", English);

        public string FormatTDateEnglishShort(DateTime inDate) => inDate.ToString("d MMM yyyy", English);

        public string DayText(DateTime iDate, bool fullText, bool useThai) => iDate.ToString(fullText ? "dddd" : "ddd", useThai ? Thai : English);

        /// <summary>
        /// Copies the source over pictureObjectName, replacing any existing file. If the source
        /// file does not exist, it returns false and copies nothing.
        /// </summary>
        public bool DisplayImage(string fullPathName, string pictureObjectName)
        {
            if (!File.Exists(fullPathName))
            {
                return false;
            }

            File.Copy(fullPathName, pictureObjectName, true);
            return true;
        }

        public bool FileExists(string fileSpec) => File.Exists(fileSpec);

        public bool FolderExists(string folderSpec) => Directory.Exists(folderSpec);

        /// <summary>
        /// Halves round away from zero, so 2.5 to zero digits gives 3.
        /// </summary>
        public double FixNumber(double iValue, int decimalDigit) => Math.Round(iValue, decimalDigit, MidpointRounding.AwayFromZero);

        public double FixNumber2(double iValue, int decimalDigit, bool ignoreNextDigit)
        {
            // Working in decimal keeps 1.005 as written, so rounding to two digits gives 1.01.
            var value = (decimal)iValue;
            // Truncation subtracts the remainder, whose sign follows the value, so it cuts toward
            // zero: -0.299 minus -0.009 gives -0.29.
            return (double)(ignoreNextDigit ? value - value % (decimal)Math.Pow(10, -decimalDigit) : Math.Round(value, decimalDigit, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Commas are dropped and the text is parsed with invariant culture. Null or unparseable
        /// input returns 0.
        /// </summary>
        public double StrVal(string iStr) => double.TryParse(iStr?.Replace(",", ""), NumberStyles.Float, English, out var value) ? value : 0;

        public double StrVal2(string iStr, int decimalDigit) => FixNumber(StrVal(iStr), decimalDigit);

        public string IncreaseString(string inputString, string addStringNumber)
        {
            // The pattern always matches, possibly as empty text at the end, so Index marks where
            // the trailing digits begin.
            var number = Regex.Match(inputString, "[0-9]*$");
            // The leading 0 lets an empty match parse as zero. An empty step counts as 1.
            var next = decimal.Parse("0" + number.Value) + decimal.Parse(addStringNumber == "" ? "1" : addStringNumber);
            // The result is zero-padded to the old digit count but may grow longer. A009 plus 5
            // gives A014, and PO with no digits gives PO1.
            return inputString.Substring(0, number.Index) + next.ToString(new string('0', number.Length));
        }

        public string PaymentTypeGroupNum2Text(int tPyTGroupSum) => tPyTGroupSum > 0 && tPyTGroupSum < 4 ? "BHT $ EUR".Split(' ')[tPyTGroupSum - 1] : "";

        public string TaxCode2Type(int taxCode) => taxCode > 0 && taxCode <= TaxTypes.Length ? TaxTypes[taxCode - 1] : "";

        /// <summary>
        /// An unknown name gives 0, since IndexOf returns -1.
        /// </summary>
        public int TaxType2Code(string taxType) => Array.IndexOf(TaxTypes, taxType) + 1;

        public bool ValidateETP(string iType, string iETP, int QuestionID)
        {
            var number = iETP.Replace("-", "").Replace(" ", "");
            // Type T requires 13 digits; any other type requires 10. A check runs only for
            // QuestionID 2 with 13 digits: the first 12 digits are weighted 13 down to 2, and (11
            // - sum mod 11) mod 10 must equal the last digit.
            return IsDigits(number, iType == "T" ? 13 : 10) && (QuestionID != 2 || number.Length < 13
                || (11 - Enumerable.Range(0, 12).Sum(i => (number[i] - '0') * (13 - i)) % 11) % 10 == number[12] - '0');
        }

        public string FormatCostCode(int formatType, double inValue, string inputString1, string inputString2, int inPutCode1, int inPutCode2)
        {
            // inPutCode1 shifts the decimal point and inPutCode2 is the minimum width, so 12.5
            // with 2 and 6 gives 001250.
            var digits = (inValue * Math.Pow(10, inPutCode1)).ToString("0", English).PadLeft(inPutCode2, '0');
            // Digit d maps to inputString1[(d+9) mod 10], so 1 takes the first letter and 0 the
            // tenth. A digit repeating its predecessor becomes inputString2 when that is set, so
            // 1100 with MAKEPROFIT and X gives MXTX.
            return formatType == 0 ? digits : string.Concat(digits.Select((digit, i) => inputString2 != "" && i > 0 && digit == digits[i - 1] ? inputString2 : inputString1[(digit - '0' + 9) % 10].ToString()));
        }

        public string FormatPermissionText(int textStyle, string commandType, int iDisplay,
            int iDatabase, int iExport, int iPrint, int iGrantPermiss, string iPassword)
        {
            // A password adds a ++ prefix. Any textStyle other than 0 appends the five flags.
            var text = (string.IsNullOrEmpty(iPassword) ? "" : "++") + commandType;
            return textStyle == 0 ? text : $"{text} {iDisplay}{iDatabase}{iExport}{iPrint}{iGrantPermiss}";
        }

        /// <summary>
        /// Null counts as empty text.
        /// </summary>
        private static bool IsDigits(string text, int length) => Regex.IsMatch(text ?? "", "^[0-9]{" + length + "}$");

        /// <summary>
        /// Minutes always take two digits; leaderZero pads only the hours.
        /// </summary>
        private static string Clock(long minutes, bool leaderZero) => (minutes / 60).ToString(leaderZero ? "00" : "0") + ":" + (minutes % 60).ToString("00");

        private string DatePattern(int dateFormat, bool zeroLeader, bool shortYear = false)
        {
            var pattern = GetDateFormatString(dateFormat);
            // Without zeroLeader, day and month lose their padding. With shortYear, 5 January 2026
            // in format 1 becomes 05/01/69.
            pattern = zeroLeader ? pattern : pattern.Replace("dd", "d").Replace("MM", "M");
            return shortYear ? pattern.Replace("yyyy", "yy") : pattern;
        }

        private static string Ean(string chaine, int length)
        {
            // Anything other than exactly 7 or 12 digits yields empty text.
            if (!IsDigits(chaine, length))
            {
                return "";
            }

            // Appends the EAN check digit, with weights alternating 3 and 1 starting from the
            // rightmost data digit.
            chaine += (10 - chaine.Select((digit, i) => (digit - '0') * ((length - i) % 2 * 2 + 1)).Sum() % 10) % 10;
            // For EAN-13 the leading digit selects the A/B pattern of the left half; EAN-8 uses
            // all A. The right half is always a.
            var sets = (length == 7 ? "" : "0" + "AAAAAA AABABB AABBAB AABBBA ABAABB ABBAAB ABBBAA ABABAB ABABBA ABBABA".Split(' ')[chaine[0] - '0'])
                .PadRight(length / 2 + 1, 'A').PadRight(length + 1, 'a');
            // Each digit is offset into a letter range: A gives A to J, B gives K to T, and a
            // gives a to j. The leading EAN-13 digit stays a numeral because its set entry is 0.
            var text = string.Concat(chaine.Select((digit, i) => (char)(digit - '0' + (sets[i] == 'B' ? 'K' : sets[i]))));
            // A * goes between the halves and + ends the text; EAN-8 also gets a leading colon.
            return (length == 7 ? ":" : "") + text.Insert(length / 2 + 1, "*") + "+";
        }
    }
}
