/*
 * Implements ITafFormatter by passing each Taf to Formatter.ToString and returning its result
 * unchanged.
 */
using CALVITRO.WMOCodes.Codes;
using CALVITRO.WMOCodes.Formatters.Definitions;

namespace CALVITRO.WMOCodes.Formatters.InfoFormatter
{
    public class TafFormatter : ITafFormatter
    {
        public string ToString(Taf taf)
        {
            return Formatter.ToString(taf);
        }


    }
}
