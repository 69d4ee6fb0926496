/*
 * Renders METAR and TAF object graphs as a run of English sentences, taking every word and
 * punctuation mark from Resources. Each part of a report goes through a helper that returns a
 * phrase or null, and AddSentence skips null or empty phrases, so absent data leaves no sentence.
 * Phrases are built with three joiners: Words joins with spaces, Series joins with a separator,
 * and Titled puts a label first. All three drop null or empty pieces, so nulls propagate upward
 * until a whole sentence disappears. Enum codes become words because their member names are used
 * as resource keys.
 */
namespace CALVITRO.WMOCodes.Formatters.InfoFormatter
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using CALVITRO.WMOCodes.Codes;
    using CALVITRO.WMOCodes.Formatters.InfoFormatter.Properties;

    /// <summary>
    /// Writes METAR and TAF reports as English sentences, with the words of Resources
    /// </summary>
    internal static class Formatter
    {
        /// <summary>
        /// generate sentences for a METAR or SPECI
        /// </summary>
        /// <param name="metar">metar</param>
        /// <returns>info text</returns>
        public static StringBuilder ToString(Metar metar)
        {
            // Sentences are appended in this order; AddSentence capitalizes each one and ends it
            // with a dot.
            var ret = new StringBuilder();
            // IssuedAt must not be null, because Time reads its fields directly.
            AddSentence(ret, Header(Word(metar.Type), metar.Station, metar.IssuedAt));
            AddSentence(ret, Wind(metar.Wind));
            AddSentence(ret, Visibility(metar.Visibility));
            AddSentence(ret, RunwayVisualRanges(metar.RunwayVisualRanges));
            AddSentence(ret, Weather(metar.Weather));
            AddSentence(ret, Clouds(metar.Clouds));
            // Temperature and dew point share one sentence. If one is null only the other is
            // written, and if both are null the sentence is skipped.
            AddSentence(ret, Series(
                Resources.Comma,
                Value(Resources.Temperature, metar.Temperature, Resources.Celsius),
                Value(Resources.DewPoint, metar.DewPoint, Resources.Celsius)));
            AddSentence(ret, Value(Resources.Pressure, metar.Pressure, Word(metar.PressureUnit)));
            AddSentence(ret, Windshear(metar));
            if (metar.Snoclo)
            {
                AddSentence(ret, Resources.SNOCLO);
            }

            // Each runway condition becomes its own sentence, titled with its runway.
            foreach (var condition in metar.RunwayConditions)
            {
                AddSentence(ret, RunwayCondition(condition));
            }

            if (metar.Trend != null)
            {
                // A trend with no conditions, such as NOSIG, still renders its title alone,
                // because Group falls back to the title.
                AddSentence(ret, Group(Word(metar.Trend.Type), metar.Trend));
            }

            // A null or empty remark leaves no sentence.
            AddSentence(ret, Titled(Resources.Remark, metar.Remark));
            return ret;
        }

        /// <summary>
        /// generate sentences for a TAF
        /// </summary>
        /// <param name="taf">taf</param>
        /// <returns>info text</returns>
        public static string ToString(Taf taf)
        {
            var ret = new StringBuilder();
            AddSentence(ret, Header(Resources.TAF, taf.Station, taf.IssuedAt));
            // A NIL forecast ends after the header and the missing word; no other field is read,
            // so those fields may be unset.
            if (taf.IsMissing)
            {
                AddSentence(ret, Resources.Missing);
                return ret.ToString();
            }

            // ValidFrom and ValidTo must both be set, since Period formats each of them.
            AddSentence(ret, Period(Resources.ValidFrom, taf.ValidFrom, taf.ValidTo));
            // A cancelled forecast stops after its validity period.
            if (taf.IsCancelled)
            {
                AddSentence(ret, Resources.Cancelled);
                return ret.ToString();
            }

            // Unlike a METAR trend, the base conditions are written as separate sentences, one for
            // each part that is not null.
            foreach (var part in Details(taf))
            {
                AddSentence(ret, part);
            }

            AddSentence(ret, Temperature(Resources.Max, taf.MaxTemperature));
            AddSentence(ret, Temperature(Resources.Min, taf.MinTemperature));
            foreach (var change in taf.Changes)
            {
                // FM has no end, so only its start is written; every other change needs both From
                // and To. For a PROB group alone Type is null, which is not equal to From, and
                // Word(null) drops the type word, leaving the probability word and the period.
                var period = change.Type == TafChangeType.From
                    ? Words(Resources.From, DayTime(change.From))
                    : Words(Word(change.Probability), Word(change.Type), Period(Resources.From, change.From, change.To));
                // Each change is one sentence: the expected-weather phrase and its period form the
                // title, and the change's conditions follow the colon.
                AddSentence(ret, Group(Words(Resources.NextWeatherIsExpected, period), change));
            }

            return ret.ToString();
        }

        private static string Header(string type, string station, DayTime issuedAt)
        {
            // Gives the type, station and time, with the Zulu word after it; Time supplies the day
            // and the padded hour and minute.
            return Words(type, Resources.For, station, Resources.IssuedAtDay, Time(issuedAt), Resources.Zulu);
        }

        private static string[] Details(Conditions conditions)
        {
            // Always returns four entries, any of which may be null; callers filter them.
            return new[] { Wind(conditions.Wind), Visibility(conditions.Visibility), Weather(conditions.Weather), Clouds(conditions.Clouds) };
        }

        private static string Group(string title, Conditions conditions)
        {
            // When no detail is present, Series returns null and Titled returns null, so the title
            // alone is returned.
            return Titled(title, Series(Resources.Comma, Details(conditions))) ?? title;
        }

        private static string Wind(Wind wind)
        {
            if (wind == null)
            {
                return null;
            }

            // Speed 0 means calm, whatever the direction or gust.
            if (wind.Speed == 0)
            {
                return Resources.WindCalm;
            }

            // The gust reuses the wind's unit. Direction is an int? joined to the degree sign by
            // string concatenation, giving 240 followed by the degree word. When VaryingFrom is
            // set, the range becomes a second clause after a comma.
            var unit = Word(wind.Unit);
            return Series(
                Resources.Comma,
                Words(
                    Resources.Wind,
                    wind.Direction.HasValue ? Words(Resources.From, wind.Direction + Resources.Degree) : Resources.WindVariable,
                    Resources.WindSpeedAt,
                    wind.Speed.ToString(),
                    unit,
                    wind.Gust.HasValue ? Words(Resources.WindGustingTo, wind.Gust.ToString(), unit) : null),
                wind.VaryingFrom.HasValue
                    ? Words(Resources.WindIsVaryingBetween, wind.VaryingFrom + Resources.Degree, Resources.And, wind.VaryingTo + Resources.Degree)
                    : null);
        }

        private static string Visibility(Visibility visibility)
        {
            if (visibility == null)
            {
                return null;
            }

            // CAVOK replaces every other visibility field.
            if (visibility.IsCavok)
            {
                return Resources.VisibilityClear;
            }

            // The minimum and its direction go in brackets, for example (1500 to the north-east).
            var minimum = visibility.MinimumDistance.HasValue
                ? Resources.OpeningBracket + Words(visibility.MinimumDistance.ToString(), Toward(visibility.MinimumDirection)) + Resources.ClosingBracket
                : null;
            // Distance is always written, even when it is 0.
            return Words(Resources.Visibility, visibility.Distance.ToString(), Toward(visibility.Direction), minimum);
        }

        private static string Toward(Direction? direction)
        {
            // Returns null when there is no direction, so the calling Words drops it.
            return direction.HasValue ? Words(Resources.VisibilityFrom, Word(direction)) : null;
        }

        private static string RunwayVisualRanges(List<RunwayVisualRange> ranges)
        {
            // Ranges are separated by semicolons, and each tendency follows its range after a
            // comma. An empty list gives null and so no sentence. The tendency word is looked up
            // by the key RunwayVisibilityTendency_ plus the member name, for example
            // RunwayVisibilityTendency_U.
            return Titled(Resources.RunwaysVisibilities, Series(Resources.Semicolon, ranges.Select(range => Series(
                Resources.Comma,
                Words(
                    Resources.Runway,
                    range.Runway,
                    range.MaxDistance.HasValue
                        ? Words(Resources.RunwayVisibilityVariableBetween, range.Distance.ToString(), Resources.And, range.MaxDistance.ToString())
                        : range.Distance.ToString()),
                range.Tendency.HasValue ? Word("RunwayVisibilityTendency_" + range.Tendency) : null)).ToArray()));
        }

        private static string Weather(List<WeatherGroup> weather)
        {
            // Each group lists intensity, descriptor and phenomena as words; a null intensity
            // (moderate) or a null descriptor adds nothing. Groups are separated by semicolons. A
            // group with no words yields an empty string, which Series drops.
            return Titled(Resources.Weather, Series(Resources.Semicolon, weather.Select(group => Words(
                new[] { Word(group.Intensity), Word(group.Descriptor) }.Concat(group.Phenomena.Select(phenomenon => Word(phenomenon))).ToArray())).ToArray()));
        }

        private static string Clouds(List<CloudLayer> clouds)
        {
            // Layers are joined by commas without a title, so the sentence starts with the first
            // amount word. A layer with no height reads unknown only for amounts up to
            // VerticalVisibility, which relies on the enum order. NSC, NCD and SKC get no height
            // word.
            return Series(Resources.Comma, clouds.Select(layer => Words(
                Word(layer.Amount),
                layer.Height.HasValue ? Words(layer.Height.ToString(), Resources.Ft) : layer.Amount <= CloudAmount.VerticalVisibility ? Resources.Unknown : null,
                layer.Type.HasValue ? Resources.OpeningBracket + Word(layer.Type) + Resources.ClosingBracket : null)).ToArray());
        }

        private static string Windshear(Metar metar)
        {
            // The all-runways flag takes precedence, and the runway list is then ignored.
            if (metar.WindshearAllRunways)
            {
                return Resources.WindshearAllRunways;
            }

            var runways = Series(Resources.Comma, metar.WindshearRunways.Select(runway => Words(Resources.Runway, runway)).ToArray());
            // An empty list makes Series return null, so no sentence follows.
            return runways == null ? null : Words(Resources.WindshearAt, runways);
        }

        private static string RunwayCondition(RunwayCondition condition)
        {
            // The title is the all-runways word when Runway is null. If every part is absent,
            // Titled returns null and the condition writes no sentence, unlike Group.
            return Titled(
                condition.Runway == null ? Resources.AllRunways : Words(Resources.Runway, condition.Runway),
                Series(
                    Resources.Comma,
                    condition.IsCleared ? Resources.RunwayIsCleared : null,
                    Word(condition.Deposit),
                    condition.Coverage.HasValue ? Words(Resources.CoveredBy, Word(condition.Coverage)) : null,
                    Depth(condition.Depth),
                    condition.BrakingAction.HasValue ? Words(Resources.BrakingAction, BrakingAction(condition.BrakingAction.Value)) : null));
        }

        private static string Depth(int? depth)
        {
            switch (depth)
            {
                case null:
                    return null;
                case 0:
                    return Resources.LessThan1MM;
                case 91:
                    return Resources.Reserved;
                case 98:
                    return Resources.MoreThan40CM;
                case 99:
                    return Resources.NotReportedOrClosed;
                // The constant cases above are matched first, so this case handles 92 to 97: for
                // example, 92 gives (92 - 90) * 50 = 100.
                case > 91:
                    return ((depth - 90) * 50).ToString();
                default:
                    // Codes 1 to 90, and any other value not matched above, print as the number.
                    return depth.ToString();
            }
        }

        private static string BrakingAction(int code)
        {
            switch (code)
            {
                // Codes up to 90 become a decimal with two digits: 5 gives 0.05 and 55 gives 0.55.
                case <= 90:
                    return "0" + Resources.Dot + code.ToString("00");
                case 91:
                    return Resources.BrakingActionPoor;
                case 92:
                    return Resources.BrakingActionMediumPoor;
                case 93:
                    return Resources.BrakingActionMedium;
                case 94:
                    return Resources.BrakingActionMediumGood;
                case 95:
                    return Resources.BrakingActionGood;
                case 99:
                    return Resources.BrakingActionUnreliable;
                // Codes 96 to 98 and anything above 99 reach this case.
                default:
                    return Resources.Unknown;
            }
        }

        private static string Temperature(string kind, TafTemperature temperature)
        {
            // A null forecast temperature gives no sentence; a non-null one needs its Time set.
            return temperature == null
                ? null
                : Words(kind, Resources.Temperature, temperature.Value.ToString(), Resources.Celsius, Resources.TemperatureAtTime, DayTime(temperature.Time));
        }

        private static string Value(string name, int? value, string unit)
        {
            return value.HasValue ? Words(name, value.ToString(), unit) : null;
        }

        private static string Period(string title, DayTime from, DayTime to)
        {
            return Words(title, DayTime(from), Resources.To, DayTime(to));
        }

        private static string DayTime(DayTime dayTime)
        {
            return Words(Resources.Day, Time(dayTime));
        }

        private static string Time(DayTime dayTime)
        {
            // Day is not padded, while hour and minute are padded to two digits: Day 1, Hour 6
            // gives 1 06:00.
            return Words(dayTime.Day.ToString(), dayTime.Hour.ToString("00") + Resources.Colon + dayTime.Minute.ToString("00"));
        }

        /// <summary>
        /// the word of a code whose name is its resource key, null for no code
        /// </summary>
        private static string Word(object code)
        {
            // ToString on a boxed enum gives its member name, so SpeedUnit.KT looks up the key KT.
            // A null nullable enum boxes to null and gives null. ResourceManager.GetString returns
            // null for a missing key, and the joiners drop it.
            return code == null ? null : Resources.ResourceManager.GetString(code.ToString(), Resources.Culture);
        }

        private static string Words(params string[] parts)
        {
            // Null or empty parts are skipped, so input that is all null gives an empty string,
            // not null.
            return string.Join(Resources.Space, parts.Where(part => !string.IsNullOrEmpty(part)));
        }

        /// <summary>
        /// the parts apart by the separator, null when there is none
        /// </summary>
        private static string Series(string separator, params string[] parts)
        {
            var present = parts.Where(part => !string.IsNullOrEmpty(part)).ToArray();
            return present.Length == 0 ? null : string.Join(separator + Resources.Space, present);
        }

        /// <summary>
        /// title: text, null when there is no text
        /// </summary>
        private static string Titled(string title, string text)
        {
            return string.IsNullOrEmpty(text) ? null : title + Resources.Colon + Resources.Space + text;
        }

        private static void AddSentence(StringBuilder ret, string sentence)
        {
            if (string.IsNullOrEmpty(sentence))
            {
                return;
            }

            // A space separates sentences, but none goes before the first.
            if (ret.Length > 0)
            {
                ret.Append(Resources.Space);
            }

            // Only the first character is capitalized, and the rest keeps its resource casing; the
            // check above ensures there is at least one character.
            ret.Append(char.ToUpper(sentence[0])).Append(sentence, 1, sentence.Length - 1).Append(Resources.Dot);
        }
    }
}
