namespace CALVITRO.WMOCodes.Formatters.InfoFormatter
{
    using CALVITRO.WMOCodes.Codes;
    using CALVITRO.WMOCodes.Formatters.Definitions;

    /// <summary>
    /// Metar formatter
    /// </summary>
    public class MetarFormatter : IMetarFormatter
    {
        /// <summary>
        /// generate string
        /// </summary>
        /// <param name="metar">metar</param>
        /// <returns>info string</returns>
        public string ToString(Metar metar)
        {
            // Formatter.ToString returns a StringBuilder, not a string; the shared routine
            // does the actual METAR formatting. Convert to string here so callers receive plain text.
            return Formatter.ToString(metar).ToString();
        }
    }
}
