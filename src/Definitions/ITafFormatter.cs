namespace CALVITRO.WMOCodes.Formatters.Definitions
{
    using CALVITRO.WMOCodes.Codes;

    /// <summary>
    /// Turns a TAF forecast into text
    /// </summary>
    public interface ITafFormatter
    {
        /// <summary>
        /// generate string
        /// </summary>
        /// <param name="taf">taf</param>
        /// <returns>info string</returns>
        string ToString(Taf taf);
    }
}
