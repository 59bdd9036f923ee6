namespace WELLENO
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Thai Baht string
    /// </summary>
    [ComVisible(true)]
    [Guid("122C7094-3E79-4D69-8150-823AF331C636")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBahtStringObject
    {
        /// <summary>
        /// Convert double into Thai Baht string left-to-right
        /// </summary>
        string MoneyTextT(double inDouble);

        /// <summary>
        /// Convert double into Thai Baht string right-to-left
        /// </summary>
        string MoneyTextE(double inDouble);

        /// <summary>
        /// Convert double into Baht string with condition
        /// </summary>
        string MoneyText(double inDouble, bool useBreak = false, bool useEnglish = false,
            string newUnit = "", string newSubUnit = "");
    }
}
