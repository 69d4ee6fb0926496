namespace CALVITRO.WMOCodes.Codes
{
    using System.Collections.Generic;

    /// <summary>
    /// TAF forecast
    /// </summary>
    public class Taf : Conditions
    {
        public string Station { get; set; }

        public DayTime IssuedAt { get; set; }

        /// <summary>
        /// NIL
        /// </summary>
        public bool IsMissing { get; set; }

        public DayTime ValidFrom { get; set; }

        public DayTime ValidTo { get; set; }

        /// <summary>
        /// CNL
        /// </summary>
        public bool IsCancelled { get; set; }

        public TafTemperature MaxTemperature { get; set; }

        public TafTemperature MinTemperature { get; set; }

        public List<TafChange> Changes { get; set; } = new List<TafChange>();
    }

    /// <summary>
    /// Forecast temperature (TX or TN) and its time
    /// </summary>
    public class TafTemperature
    {
        public int Value { get; set; }

        public DayTime Time { get; set; }
    }

    /// <summary>
    /// Change group of a TAF: FM, BECMG, TEMPO, PROB30, PROB40 or PROB with TEMPO
    /// </summary>
    public class TafChange : Conditions
    {
        /// <summary>
        /// null for a PROB group alone
        /// </summary>
        public TafChangeType? Type { get; set; }

        public TafProbability? Probability { get; set; }

        public DayTime From { get; set; }

        /// <summary>
        /// end of the period; not used by FM
        /// </summary>
        public DayTime To { get; set; }
    }
}
