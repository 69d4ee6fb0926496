namespace CALVITRO.WMOCodes.Formatters.Definitions
{
    using CALVITRO.WMOCodes.Codes;

    /// <summary>
    /// Turns a METAR or SPECI report into text
    /// </summary>
    public interface IMetarFormatter
    {
        /// <summary>
        /// generate string
        /// </summary>
        /// <param name="metar">metar</param>
        /// <returns>info string</returns>
        string ToString(Metar metar);
    }
}
