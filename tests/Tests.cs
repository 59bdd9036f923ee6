/*
 * Tests both objects with xunit. Each test joins several results with | and compares them to one
 * expected string, so any single mismatch fails the whole test. The shared date 13 December 2026
 * prints with the Buddhist year 2569.
 */
#:package xunit.v3@3.2.2
#:project ../src/WELLENO.csproj
using System.Globalization;
using WELLENO;
using Xunit;

public class JobTests
{
    static readonly IBahtStringObject Baht = new BahtStringObject();
    static readonly IFormatObject Format = new FormatObject();
    static readonly DateTime Day = new(2026, 12, 13);

    static string Join(params object[] values) => string.Join("|", values);

    [Fact]
    public void ThaiWords() => Assert.Equal("ลบหนึ่งล้านยี่สิบเอ็ดบาทห้าสิบเอ็ดสตางค์|ศูนย์ USD ห้า cent",
        Join(Baht.MoneyTextT(-1000021.505), Baht.MoneyText(0.05, true, false, "USD", "cent")));

    [Fact]
    public void EnglishWords() => Assert.Equal("Twenty Baht Fifty Satang", Baht.MoneyTextE(20.5));

    /// <summary>
    /// The four-digit EAN-8 input yields empty text, which leaves the trailing | in the expected
    /// string.
    /// </summary>
    [Fact]
    public void BarCodes() => Assert.Equal("*AB-1*|5JKLCDO*bcdefh+|:FFBC*defh+|", Join(Format.BarCode39("ab-1"), Format.BarCodeEAN13("590123412345"), Format.BarCodeEAN8("5512345"), Format.BarCodeEAN8("5512")));

    [Fact]
    public void ThaiDates()
    {
        // en-GB puts the day first in the culture-derived date pattern.
        CultureInfo.CurrentCulture = new CultureInfo("en-GB");
        Assert.Equal("13/12/2569|05/01/69|False", Join(Format.FormatTDate2(Day), Format.FormatTDate3(new(2026, 1, 5), 1, true, true), Format.IsTDate("31/02/2569")));
        Assert.Equal(Day, Format.CTDATE(Format.FormatTDate2(Day)));
        // Empty text cannot match the pattern, so ParseExact throws.
        Assert.Throws<FormatException>(() => Format.CTDATE(""));
    }

    [Fact]
    public void Names() => Assert.Equal("ธ.ค.|ธันวาคม 2569|Sat", Join(Format.MonthText(12, false, true), Format.MonthYearTextFull(Day), Format.GetDayTextArray(false, false)[6]));

    [Fact]
    public void Calendar() => Assert.Equal("29|7|8|202702", Join(Format.GetLastDayOfMonthYear(2, 2028).Day, Format.GetFirstMondayOfMonthYear(Day),
        Format.GetFirstSaturdayOfMonthYear(new(2026, 8, 9), true), Format.GETAccountPeriodAdd(2026, 11, 3)));

    [Fact]
    public void Hours() => Assert.Equal("02:04:00|25:30", Join(Format.FormatDDHHMM2(20 / 24.0, true, 8), Format.FormatHourDouble(25.5)));

    [Fact]
    public void Numbers() => Assert.Equal("1.01|-0.29|1234.5|0|A014|PO1", Join(Format.FixNumber2(1.005, 2, false), Format.FixNumber2(-0.299, 2, true),
        Format.StrVal2("1,234.504", 2), Format.StrVal("x"), Format.IncreaseString("A009", "5"), Format.IncreaseString("PO")));

    [Fact]
    public void Codes() => Assert.Equal("ภ.ง.ด.1ก พิเศษ|7|MXTX|001250", Join(Format.TaxCode2Type(2), Format.TaxType2Code("ภ.ง.ด.53"),
        Format.FormatCostCode(1, 1100, "MAKEPROFIT", "X"), Format.FormatCostCode(0, 12.5, "", "", 2, 6)));

    [Fact]
    public void TaxNumber() => Assert.Equal("True|False|True", Join(Format.ValidateETP("T", "1-1017-00004-08-2"), Format.ValidateETP("T", "1101700004081"), Format.ValidateETP("I", "0105536000")));

    [Fact]
    public void PermissionText() => Assert.Equal("++Sales 11010", Format.FormatPermissionText(1, "Sales", 1, 1, 0, 1, 0, "pw"));

    [Fact]
    public void Files()
    {
        // GetTempFileName creates an empty file, so copying it succeeds, while the name plus x
        // does not exist.
        var image = Path.GetTempFileName();
        Assert.Equal("False|True|True", Join(Format.DisplayImage(image + "x", image), Format.DisplayImage(image, image + "y"), Format.FileExists(image + "y") && Format.FolderExists("/")));
    }
}
