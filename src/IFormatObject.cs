namespace WELLENO
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Format of Date, Time, Number, Permission
    /// </summary>
    [ComVisible(true)]
    [Guid("CD7AA628-8901-4EBE-A0DA-037655F49A16")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IFormatObject
    {
        /// <summary>
        /// Code 39
        /// </summary>
        string BarCode39(string iText);

        /// <summary>
        /// EAN-8
        /// </summary>
        string BarCodeEAN8(string chaine);

        /// <summary>
        /// EAN-13
        /// </summary>
        string BarCodeEAN13(string chaine);

        /// <summary>
        /// Get difference years of Christ and Buddha
        /// </summary>
        int GetEraDif();

        /// <summary>
        /// Get Buddha era difference with year 2000 value
        /// </summary>
        int Year2000(DateTime inDate);

        /// <summary>
        /// Get date format type
        /// </summary>
        int GetDateFormat();

        /// <summary>
        /// Get month name
        /// </summary>
        string MonthText(int monthNumber, bool fullText, bool useThai);

        /// <summary>
        /// Get month name y year 
        /// </summary>
        string MonthYearTextFull(DateTime iDate);

        /// <summary>
        /// Convert date into text with format
        /// </summary>
        string FormatTDate2(DateTime inDate, int outputDateFormat = 0, bool zeroLeader = false);

        /// <summary>
        /// Convert date into text with format
        /// </summary>
        string FormatTDate3(DateTime inDate, int outputDateFormat = 0,
            bool zeroLeader = false, bool shortYear = false);

        /// <summary>
        /// Convert text into Date
        /// </summary>
        DateTime CTDATE(string iText);

        /// <summary>
        /// Get account period by month and year
        /// </summary>
        string GETAccountPeriodAdd(int iYear, int iMonth, int AddMonth);

        /// <summary>
        /// Convert date format into string
        /// </summary>
        string GetDateFormatString(int dateFormat);

        /// <summary>
        /// Get first day of month
        /// </summary>
        DateTime GetFirstDayOfMonthYear(int iMonth, int iYear2000);

        /// <summary>
        /// Get first day of month
        /// </summary>
        int GetFirstMondayOfMonthYear(DateTime iDate);

        /// <summary>
        /// Get first day of month
        /// </summary>
        int GetFirstSaturdayOfMonthYear(DateTime iDate, bool use4WeekPerMonth = false);

        /// <summary>
        /// Get last day of month
        /// </summary>
        DateTime GetLastDayOfMonthYear(int iMonth, int iiYear2000);

        /// <summary>
        /// Get UTC max date
        /// </summary>
        DateTime GetMaxDate();

        /// <summary>
        /// Transfer hours to Hour
        /// </summary>
        double H2D(double inValue);

        /// <summary>
        /// Validate text as date
        /// </summary>
        bool IsTDate(string iText);

        /// <summary>
        /// Format time as quote day, hour, minute
        /// </summary>
        string FormatDDHHMM(double inDay, bool leaderZero = false);

        /// <summary>
        /// Format time as quote day, hour, minute, based neer any hour per day
        /// </summary>
        string FormatDDHHMM2(double inDay, bool leaderZero = false, int hourPerDay = 24);

        /// <summary>
        /// Format time as hour
        /// </summary>
        string FormatHour(DateTime inDate, bool leaderZero = false);

        /// <summary>
        /// Format double as hour, minute
        /// </summary>
        string FormatHourDouble(double inHour, bool leaderZero = false);

        /// <summary>
        /// Convert hour to day
        /// </summary>
        double D2H(double inValue);

        /// <summary>
        /// Get text array of day name
        /// </summary>
        string[] GetDayTextArray(bool fullText, bool useThai);

        /// <summary>
        /// Format date into English long text
        /// </summary>
        string FormatTDateEnglishFull(DateTime inDate);

        /// <summary>
        /// Format date into English short text
        /// </summary>
        string FormatTDateEnglishShort(DateTime inDate);

        /// <summary>
        /// Get name of day in week
        /// </summary>
        string DayText(DateTime iDate, bool fullText, bool useThai);

        /// <summary>
        /// Display image from file into Crystal Report image object
        /// </summary>
        bool DisplayImage(string fullPathName, string pictureObjectName);

        /// <summary>
        /// Test whether a file is exist
        /// </summary>
        bool FileExists(string fileSpec);

        /// <summary>
        /// Test whether a folder is exist
        /// </summary>
        bool FolderExists(string folderSpec);

        /// <summary>
        /// Fix number based on precision
        /// </summary>
        double FixNumber(double iValue, int decimalDigit);

        /// <summary>
        /// Fix the Lsb bit for comparing
        /// </summary>
        double FixNumber2(double iValue, int decimalDigit, bool ignoreNextDigit);

        /// <summary>
        /// Convert text value (if text is null or empty, then return 0)
        /// </summary>
        double StrVal(string iStr);

        /// <summary>
        /// Convert text value (if text is null or empty, then return 0) based on decimal digit
        /// </summary>
        double StrVal2(string iStr, int decimalDigit);

        /// <summary>
        /// Get next string
        /// </summary>
        string IncreaseString(string inputString, string addStringNumber = "");

        /// <summary>
        /// Get payment type group sum text BHT | $ | EUR
        /// </summary>
        string PaymentTypeGroupNum2Text(int tPyTGroupSum);

        /// <summary>
        /// Get type from integer Code where Thai text
        /// </summary>
        string TaxCode2Type(int taxCode);

        /// <summary>
        /// Get integer Code from tax typr where Thai Text
        /// </summary>
        int TaxType2Code(string taxType);

        /// <summary>
        /// Validate text as TaxNumber(13) or ID(10)
        /// </summary>
        bool ValidateETP(string iType, string iETP, int QuestionID = 2);

        /// <summary>
        /// Get cost code
        /// </summary>
        string FormatCostCode(int formatType, double inValue,
            string inputString1 = "", string inputString2 = "", int inPutCode1 = 0, int inPutCode2 = 0);

        /// <summary>
        /// Get text for print format, show ++ before text it need permission,
        /// arrange style
        /// </summary>
        string FormatPermissionText(int textStyle, string commandType, int iDisplay,
            int iDatabase, int iExport, int iPrint, int iGrantPermiss, string iPassword);
    }
}
