namespace CALVITRO.WMOCodes.Codes
{
    using System.Collections.Generic;

    /// <summary>
    /// Wind, visibility, weather and clouds, as a report, a trend or a forecast holds them
    /// </summary>
    public class Conditions
    {
        public Wind Wind { get; set; }

        public Visibility Visibility { get; set; }

        public List<WeatherGroup> Weather { get; set; } = new List<WeatherGroup>();

        public List<CloudLayer> Clouds { get; set; } = new List<CloudLayer>();
    }

    /// <summary>
    /// Wind; a speed of 0 is calm
    /// </summary>
    public class Wind
    {
        /// <summary>
        /// direction in degrees, null when variable (VRB)
        /// </summary>
        public int? Direction { get; set; }

        public int Speed { get; set; }

        public int? Gust { get; set; }

        public SpeedUnit Unit { get; set; }

        public int? VaryingFrom { get; set; }

        public int? VaryingTo { get; set; }
    }

    /// <summary>
    /// Visibility in metres, or CAVOK
    /// </summary>
    public class Visibility
    {
        public bool IsCavok { get; set; }

        public int Distance { get; set; }

        public Direction? Direction { get; set; }

        public int? MinimumDistance { get; set; }

        public Direction? MinimumDirection { get; set; }
    }

    /// <summary>
    /// One weather group, such as -SHRA
    /// </summary>
    public class WeatherGroup
    {
        /// <summary>
        /// Light, Heavy or VC; null when moderate
        /// </summary>
        public WeatherIntensity? Intensity { get; set; }

        public WeatherDescriptor? Descriptor { get; set; }

        public List<WeatherPhenomenon> Phenomena { get; set; } = new List<WeatherPhenomenon>();
    }

    /// <summary>
    /// One cloud group: a layer, vertical visibility, NSC, NCD or SKC
    /// </summary>
    public class CloudLayer
    {
        public CloudAmount Amount { get; set; }

        /// <summary>
        /// height in feet, null when not known
        /// </summary>
        public int? Height { get; set; }

        public CloudType? Type { get; set; }
    }

    /// <summary>
    /// Day of the month and time of day (UTC)
    /// </summary>
    public class DayTime
    {
        public int Day { get; set; }

        public int Hour { get; set; }

        public int Minute { get; set; }
    }
}
