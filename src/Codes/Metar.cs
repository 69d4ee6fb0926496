namespace CALVITRO.WMOCodes.Codes
{
    using System.Collections.Generic;

    /// <summary>
    /// METAR or SPECI report
    /// </summary>
    public class Metar : Conditions
    {
        public MetarType Type { get; set; }

        public string Station { get; set; }

        public DayTime IssuedAt { get; set; }

        public List<RunwayVisualRange> RunwayVisualRanges { get; set; } = new List<RunwayVisualRange>();

        public int? Temperature { get; set; }

        public int? DewPoint { get; set; }

        public int? Pressure { get; set; }

        public PressureUnit PressureUnit { get; set; }

        public bool WindshearAllRunways { get; set; }

        public List<string> WindshearRunways { get; set; } = new List<string>();

        /// <summary>
        /// aerodrome closed by snow (SNOCLO)
        /// </summary>
        public bool Snoclo { get; set; }

        public List<RunwayCondition> RunwayConditions { get; set; } = new List<RunwayCondition>();

        public Trend Trend { get; set; }

        public string Remark { get; set; }
    }

    /// <summary>
    /// Runway visual range of one runway, in metres
    /// </summary>
    public class RunwayVisualRange
    {
        public string Runway { get; set; }

        public int Distance { get; set; }

        /// <summary>
        /// upper distance when the range varies between Distance and this
        /// </summary>
        public int? MaxDistance { get; set; }

        public RunwayTendency? Tendency { get; set; }
    }

    /// <summary>
    /// State of one runway, such as R24/290055; the numbers are the code tables' values
    /// </summary>
    public class RunwayCondition
    {
        /// <summary>
        /// runway designator, null for all runways
        /// </summary>
        public string Runway { get; set; }

        public bool IsCleared { get; set; }

        public RunwayDeposit? Deposit { get; set; }

        public RunwayCoverage? Coverage { get; set; }

        /// <summary>
        /// depth code: 0 less than 1 mm, 1-90 mm, 91 reserved, 92-97 10-35 cm, 98 40 cm or more, 99 not reported
        /// </summary>
        public int? Depth { get; set; }

        /// <summary>
        /// braking code: 1-90 friction coefficient in hundredths, 91-95 poor to good, 99 unreliable
        /// </summary>
        public int? BrakingAction { get; set; }
    }

    /// <summary>
    /// Trend of a METAR: NOSIG, or BECMG or TEMPO with its conditions
    /// </summary>
    public class Trend : Conditions
    {
        public TrendType Type { get; set; }
    }
}
