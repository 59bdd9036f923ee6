/*
 * Turns a double amount into Baht text in Thai or English words. MoneyText rounds the absolute
 * value, splits it into baht and satang, and joins these parts in order: an optional minus word,
 * the baht words, a unit, then either the "only" word or the satang words with a sub-unit. English
 * numbers come from Humanizer, and Thai numbers come from ThaiWords digit by digit.
 */
namespace WELLENO
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.InteropServices;
    using Humanizer;

    /// <summary>
    /// Thai Baht string: amounts in Thai or English words
    /// </summary>
    [ComVisible(true)]
    public class BahtStringObject : IBahtStringObject
    {
        public string MoneyTextT(double inDouble) => MoneyText(inDouble, false, false, "", "");

        public string MoneyTextE(double inDouble) => MoneyText(inDouble, false, true, "", "");

        public string MoneyText(double inDouble, bool useBreak, bool useEnglish, string newUnit, string newSubUnit)
        {
            // Rounding happens in decimal, away from zero. The test value -1000021.505 gives
            // amount 1000021.51 and satang 51.
            var amount = Math.Round(Math.Abs((decimal)inDouble), 2, MidpointRounding.AwayFromZero);
            var satang = (long)(amount % 1 * 100);
            Func<long, string> toWords = number => useEnglish ? number.ToWords(CultureInfo.InvariantCulture).Transform(To.TitleCase) : ThaiWords(number);
            var words = (useEnglish ? "Minus Baht Only Satang" : "ลบ บาท ถ้วน สตางค์").Split(' ');
            // Empty parts are dropped at the join. Minus appears only for an input that is still
            // nonzero after rounding, and satang 0 puts the "only" word in place of satang words
            // and sub-unit.
            var parts = new[]
            {
                inDouble < 0 && amount > 0 ? words[0] : "",
                toWords((long)amount),
                string.IsNullOrEmpty(newUnit) ? words[1] : newUnit,
                satang == 0 ? words[2] : toWords(satang),
                satang == 0 ? "" : string.IsNullOrEmpty(newSubUnit) ? words[3] : newSubUnit,
            };
            // Thai text runs together unless useBreak is set; English is always space-separated.
            return string.Join(useBreak || useEnglish ? " " : "", parts.Where(part => part != ""));
        }

        private static string ThaiWords(long number)
        {
            var names = "ศูนย์ หนึ่ง สอง สาม สี่ ห้า หก เจ็ด แปด เก้า".Split(' ');
            var places = " สิบ ร้อย พัน หมื่น แสน".Split(' ');
            var digits = number.ToString();
            var text = number == 0 ? names[0] : "";
            for (var i = 0; i < digits.Length; i++)
            {
                // place is the position inside a six-digit group, counted from the right. In
                // 1000021 the leading 1 has place 0, so ล้าน follows it.
                int digit = digits[i] - '0', place = (digits.Length - 1 - i) % 6;
                // A tens digit of 1 is silent and a tens digit of 2 becomes ยี่. A units 1 that is
                // not the first digit becomes เอ็ด, so 21 reads ยี่สิบเอ็ด. Each place-0 digit
                // except the last appends ล้าน.
                text += (digit == 0 ? "" : (place == 1 && digit < 3 ? (digit == 2 ? "ยี่" : "") : place == 0 && digit == 1 && i > 0 ? "เอ็ด" : names[digit]) + places[place])
                    + (place == 0 && i < digits.Length - 1 ? "ล้าน" : "");
            }

            return text;
        }
    }
}
