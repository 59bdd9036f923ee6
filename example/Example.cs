/*
 * Parses an amount from the first argument, then prints it as Thai and English Baht words and
 * formats today's date.
 */
#:project ../src/WELLENO.csproj
using System.Globalization;
using WELLENO;

IBahtStringObject baht = new BahtStringObject();
IFormatObject format = new FormatObject();
var amount = double.Parse(args[0], CultureInfo.InvariantCulture);
Console.WriteLine(baht.MoneyTextT(amount));
Console.WriteLine(baht.MoneyTextE(amount));
Console.WriteLine(format.FormatTDate2(DateTime.Today));
