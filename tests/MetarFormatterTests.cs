/*
 * Pins the exact English text MetarFormatter produces for four cases: the full sample report, a
 * report with calm wind, CAVOK, SNOCLO and NOSIG, a report using the other form of each part, and
 * a table of runway depth and braking codes. Each expectation is the whole string or its ending,
 * so wording, order and punctuation all matter.
 */
namespace CALVITRO.WMOCodes.Formatters.InfoFormatter.Tests
{
    using CALVITRO.WMOCodes.Codes;
    using CALVITRO.WMOCodes.Example;
    using Xunit;

    /// <summary>
    /// METAR and SPECI reports to text
    /// </summary>
    public class MetarFormatterTests
    {
        /// <summary>
        /// Reads Reports.Metar, so changing that sample changes this expectation. Every kind of
        /// sentence except SNOCLO appears.
        /// </summary>
        [Fact]
        public void RendersEveryPartOfAMetar()
        {
            Assert.Equal(
                "METAR for LKPR issued on day 13 12:30 UTC. Wind from 240° at 15 kt gusting to 27 kt, varying between 200° and 280°. "
                + "Visibility in metres 6000 (1500 to the north-east). Runway visual range in metres: runway 24 variable between 550 and 800, rising. "
                + "Weather: light showers of rain; nearby thunderstorm. Broken clouds at 1200 ft (cumulonimbus), overcast at 3000 ft. "
                + "Temperature 8 °C, dew point 5 °C. Pressure 1012 hPa. Windshear on runway 24. "
                + "Runway 24: wet or water patches, covering more than 50 %, less than 1 mm deep, braking action 0.55. "
                + "Becoming: visibility in metres 4000, weather: mist. Remark: CIG 012.",
                new MetarFormatter().ToString(Reports.Metar()));
        }

        [Fact]
        public void CalmCavokSnocloAndNosigLeaveOutWhatIsMissing()
        {
            // SPECI EGLL 131250Z 00000KT CAVOK 10/09 Q0998 SNOCLO NOSIG
            var metar = new Metar
            {
                Type = MetarType.SPECI,
                Station = "EGLL",
                IssuedAt = new DayTime { Day = 13, Hour = 12, Minute = 50 },
                Wind = new Wind(),
                Visibility = new Visibility { IsCavok = true },
                Temperature = 10,
                DewPoint = 9,
                Pressure = 998,
                Snoclo = true,
                Trend = new Trend { Type = TrendType.NOSIG },
            };

            // Wind() has speed 0, so it renders as calm. The empty lists for ranges, weather,
            // clouds, windshear and runway conditions leave no sentences. Q0998 is stored as 998
            // and printed without padding. NOSIG has no conditions, so only its title is written.
            Assert.Equal(
                "SPECI for EGLL issued on day 13 12:50 UTC. Calm wind. Ceiling and visibility OK. Temperature 10 °C, dew point 9 °C. "
                + "Pressure 998 hPa. Aerodrome closed by snow. No significant change.",
                new MetarFormatter().ToString(metar));
        }

        [Fact]
        public void RendersTheOtherFormsOfEachPart()
        {
            // Type stays at its default, METAR, the first member. Minute defaults to 0, so the
            // time reads 06:00.
            var metar = new Metar
            {
                Station = "UUEE",
                IssuedAt = new DayTime { Day = 1, Hour = 6 },
                Wind = new Wind { Speed = 3, Unit = SpeedUnit.MPS },
                Visibility = new Visibility { Distance = 800, Direction = Direction.S },
                RunwayVisualRanges = { new RunwayVisualRange { Runway = "06", Distance = 1200 } },
                Weather = { new WeatherGroup { Intensity = WeatherIntensity.Heavy, Descriptor = WeatherDescriptor.FZ, Phenomena = { WeatherPhenomenon.DZ, WeatherPhenomenon.SN } } },
                Clouds =
                {
                    new CloudLayer { Amount = CloudAmount.VerticalVisibility },
                    new CloudLayer { Amount = CloudAmount.VerticalVisibility, Height = 200 },
                    new CloudLayer { Amount = CloudAmount.NoSignificantCloud },
                    new CloudLayer { Amount = CloudAmount.FEW, Height = 2000, Type = CloudType.TCU },
                },
                DewPoint = -2,
                Pressure = 745,
                PressureUnit = PressureUnit.mmHq,
                WindshearAllRunways = true,
                WindshearRunways = { "24" },
                RunwayConditions = { new RunwayCondition { IsCleared = true, BrakingAction = 95 } },
            };

            // A null direction gives variable wind, and WindshearAllRunways takes precedence over
            // the runway 24 entry. The first vertical visibility has no height, so it reads
            // unknown, while NSC gets no height word. With Temperature null only the dew point
            // remains, and a condition with no Runway is titled All runways.
            Assert.Equal(
                "METAR for UUEE issued on day 1 06:00 UTC. Wind variable at 3 m/s. Visibility in metres 800 to the south. "
                + "Runway visual range in metres: runway 06 1200. Weather: heavy freezing drizzle snow. "
                + "Vertical visibility unknown, vertical visibility 200 ft, no significant cloud, few clouds at 2000 ft (towering cumulus). "
                + "Dew point -2 °C. Pressure 745 mmHg. Windshear on all runways. All runways: cleared, braking action good.",
                new MetarFormatter().ToString(metar));
        }

        /// <summary>
        /// Depth 5 prints as itself, and 92 gives (92 - 90) * 50 = 100. 98 gives its fixed phrase
        /// even though it is above 91. Braking 97 matches no case and reads unknown, 99 reads
        /// unreliable, and 5 gives 0.05.
        /// </summary>
        [Theory]
        [InlineData(5, 91, "5, braking action poor")]
        [InlineData(92, 99, "100, braking action unreliable")]
        [InlineData(98, 97, "40 cm deep or more, braking action unknown")]
        [InlineData(99, 5, "depth not reported or runway closed, braking action 0.05")]
        public void RunwayDepthAndBrakingCodes(int depth, int braking, string expected)
        {
            var metar = new Metar
            {
                Station = "LKPR",
                IssuedAt = new DayTime { Day = 13 },
                RunwayConditions = { new RunwayCondition { Runway = "24", Deposit = RunwayDeposit.WetSnow, Depth = depth, BrakingAction = braking } },
            };

            // EndsWith is enough because the runway condition is the last sentence when there is
            // no trend or remark.
            Assert.EndsWith("Runway 24: wet snow, " + expected + ".", new MetarFormatter().ToString(metar));
        }
    }
}
