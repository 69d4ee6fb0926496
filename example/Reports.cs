/*
 * Builds one METAR and one TAF as object graphs, matching field by field the encoded report
 * written above each method. Each call constructs new objects, so a caller can change one without
 * affecting another. Program prints them, and the tests compare their rendering.
 */
namespace CALVITRO.WMOCodes.Example
{
    using CALVITRO.WMOCodes.Codes;

    /// <summary>
    /// The first METAR and TAF of the jobs, built in code; the tests read them too
    /// </summary>
    public static class Reports
    {
        // METAR LKPR 131230Z 24015G27KT 200V280 6000 1500NE R24/0550V0800U -SHRA VCTS BKN012CB OVC030 08/05 Q1012
        //   WS R24 R24/290055 BECMG 4000 BR RMK CIG 012
        public static Metar Metar()
        {
            // Group heights are in feet, so BKN012 becomes Height 1200 and OVC030 becomes 3000.
            // 1500NE goes to MinimumDistance and MinimumDirection rather than Direction, so the
            // formatter writes it in brackets. -SHRA is Light, SH and RA. VCTS is a group with the
            // VC intensity and the TS descriptor but no phenomenon. R24/290055 carries deposit 2
            // (WetOrWetPatches, the third member), depth 00 and braking 55. Depth 0 renders as
            // less than 1 mm and braking 55 as 0.55.
            return new Metar
            {
                Type = MetarType.METAR,
                Station = "LKPR",
                IssuedAt = new DayTime { Day = 13, Hour = 12, Minute = 30 },
                Wind = new Wind { Direction = 240, Speed = 15, Gust = 27, Unit = SpeedUnit.KT, VaryingFrom = 200, VaryingTo = 280 },
                Visibility = new Visibility { Distance = 6000, MinimumDistance = 1500, MinimumDirection = Direction.NE },
                RunwayVisualRanges = { new RunwayVisualRange { Runway = "24", Distance = 550, MaxDistance = 800, Tendency = RunwayTendency.U } },
                Weather =
                {
                    new WeatherGroup { Intensity = WeatherIntensity.Light, Descriptor = WeatherDescriptor.SH, Phenomena = { WeatherPhenomenon.RA } },
                    new WeatherGroup { Intensity = WeatherIntensity.VC, Descriptor = WeatherDescriptor.TS },
                },
                Clouds =
                {
                    new CloudLayer { Amount = CloudAmount.BKN, Height = 1200, Type = CloudType.CB },
                    new CloudLayer { Amount = CloudAmount.OVC, Height = 3000 },
                },
                Temperature = 8,
                DewPoint = 5,
                Pressure = 1012,
                PressureUnit = PressureUnit.hPa,
                WindshearRunways = { "24" },
                RunwayConditions =
                {
                    new RunwayCondition { Runway = "24", Deposit = RunwayDeposit.WetOrWetPatches, Coverage = RunwayCoverage.MoreThan50Percent, Depth = 0, BrakingAction = 55 },
                },
                Trend = new Trend
                {
                    Type = TrendType.BECMG,
                    Visibility = new Visibility { Distance = 4000 },
                    Weather = { new WeatherGroup { Phenomena = { WeatherPhenomenon.BR } } },
                },
                Remark = "CIG 012",
            };
        }

        // TAF LKPR 131100Z 1312/1412 24012KT 9999 SCT030 TX12/1314Z TN03/1405Z BECMG 1318/1320 VRB03KT
        //   TEMPO 1400/1406 3000 BR PROB30 1406/1409 -RA FM141000 30010KT CAVOK
        public static Taf Taf()
        {
            // TX and TN give no minute, so Minute stays 0 and renders as 00. Visibility 9999 is
            // stored as the number and printed as it is. The base wind, visibility and clouds come
            // from Conditions, and the formatter writes each as its own sentence.
            return new Taf
            {
                Station = "LKPR",
                IssuedAt = new DayTime { Day = 13, Hour = 11 },
                ValidFrom = new DayTime { Day = 13, Hour = 12 },
                ValidTo = new DayTime { Day = 14, Hour = 12 },
                Wind = new Wind { Direction = 240, Speed = 12, Unit = SpeedUnit.KT },
                Visibility = new Visibility { Distance = 9999 },
                Clouds = { new CloudLayer { Amount = CloudAmount.SCT, Height = 3000 } },
                MaxTemperature = new TafTemperature { Value = 12, Time = new DayTime { Day = 13, Hour = 14 } },
                MinTemperature = new TafTemperature { Value = 3, Time = new DayTime { Day = 14, Hour = 5 } },
                Changes =
                {
                    new TafChange
                    {
                        // VRB03KT leaves Direction null, which the formatter writes as variable
                        // wind. The PROB30 group below has no Type, so only its probability word
                        // comes before the period. FM has no To because only its start is printed.
                        Type = TafChangeType.BECMG,
                        From = new DayTime { Day = 13, Hour = 18 },
                        To = new DayTime { Day = 13, Hour = 20 },
                        Wind = new Wind { Speed = 3, Unit = SpeedUnit.KT },
                    },
                    new TafChange
                    {
                        Type = TafChangeType.TEMPO,
                        From = new DayTime { Day = 14, Hour = 0 },
                        To = new DayTime { Day = 14, Hour = 6 },
                        Visibility = new Visibility { Distance = 3000 },
                        Weather = { new WeatherGroup { Phenomena = { WeatherPhenomenon.BR } } },
                    },
                    new TafChange
                    {
                        Probability = TafProbability.Prob30,
                        From = new DayTime { Day = 14, Hour = 6 },
                        To = new DayTime { Day = 14, Hour = 9 },
                        Weather = { new WeatherGroup { Intensity = WeatherIntensity.Light, Phenomena = { WeatherPhenomenon.RA } } },
                    },
                    new TafChange
                    {
                        Type = TafChangeType.From,
                        From = new DayTime { Day = 14, Hour = 10 },
                        Wind = new Wind { Direction = 300, Speed = 10, Unit = SpeedUnit.KT },
                        Visibility = new Visibility { IsCavok = true },
                    },
                },
            };
        }
    }
}
