/*
 * Checks that TafFormatter renders a Taf as exact English text, matching whole strings. One test
 * formats the sample report from Reports.Taf(), and the others build small Taf objects with the At
 * helper to cover the cancelled, missing and probability cases.
 */
namespace CALVITRO.WMOCodes.Formatters.InfoFormatter.Tests
{
    using CALVITRO.WMOCodes.Codes;
    using CALVITRO.WMOCodes.Example;
    using Xunit;

    /// <summary>
    /// TAF forecasts to text
    /// </summary>
    public class TafFormatterTests
    {
        /// <summary>
        /// The expected text fixes the output order: header and validity, then main conditions and
        /// temperatures, then each change group in turn with its own "Next weather is expected"
        /// prefix.
        /// </summary>
        [Fact]
        public void RendersEveryPartOfATaf()
        {
            Assert.Equal(
                "TAF for LKPR issued on day 13 11:00 UTC. Valid from day 13 12:00 to day 14 12:00. Wind from 240° at 12 kt. "
                + "Visibility in metres 9999. Scattered clouds at 3000 ft. Maximum temperature 12 °C at day 13 14:00. "
                + "Minimum temperature 3 °C at day 14 05:00. "
                + "Next weather is expected becoming from day 13 18:00 to day 13 20:00: wind variable at 3 kt. "
                + "Next weather is expected temporarily from day 14 00:00 to day 14 06:00: visibility in metres 3000, weather: mist. "
                + "Next weather is expected probability 30 % from day 14 06:00 to day 14 09:00: weather: light rain. "
                + "Next weather is expected from day 14 10:00: wind from 300° at 10 kt, ceiling and visibility OK.",
                new TafFormatter().ToString(Reports.Taf()));
        }

        [Fact]
        public void NilAndCnlEndTheText()
        {
            var taf = new Taf { Station = "EGLL", IssuedAt = At(13, 11), ValidFrom = At(13, 12), ValidTo = At(14, 12), Wind = new Wind() };

            // The cancelled text keeps the validity period and ends at "Cancelled." with nothing
            // rendered after it.
            taf.IsCancelled = true;
            Assert.Equal(
                "TAF for EGLL issued on day 13 11:00 UTC. Valid from day 13 12:00 to day 14 12:00. Cancelled.",
                new TafFormatter().ToString(taf));

            // The same object is still flagged cancelled, yet the expected text drops the validity
            // period and shows only "Missing.", so missing takes precedence.
            taf.IsMissing = true;
            Assert.Equal("TAF for EGLL issued on day 13 11:00 UTC. Missing.", new TafFormatter().ToString(taf));
        }

        [Fact]
        public void ProbabilityWithTempoAndNoTemperatures()
        {
            // With no wind or temperatures set, nothing follows the change group's times. The
            // probability phrase comes before "temporarily".
            var taf = new Taf
            {
                Station = "EGLL",
                IssuedAt = At(13, 11),
                ValidFrom = At(13, 12),
                ValidTo = At(14, 12),
                Changes = { new TafChange { Type = TafChangeType.TEMPO, Probability = TafProbability.Prob40, From = At(13, 15), To = At(13, 18) } },
            };

            Assert.Equal(
                "TAF for EGLL issued on day 13 11:00 UTC. Valid from day 13 12:00 to day 14 12:00. "
                + "Next weather is expected probability 40 % temporarily from day 13 15:00 to day 13 18:00.",
                new TafFormatter().ToString(taf));
        }

        /// <summary>
        /// Only day and hour are set, so expected times read as whole hours, e.g. At(13, 11)
        /// appears as "day 13 11:00".
        /// </summary>
        private static DayTime At(int day, int hour)
        {
            return new DayTime { Day = day, Hour = hour };
        }
    }
}
