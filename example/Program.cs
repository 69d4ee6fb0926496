/*
 * Prints the sample METAR and TAF from Reports as English text, each through its formatter
 * interface.
 */
using System;
using CALVITRO.WMOCodes.Example;
using CALVITRO.WMOCodes.Formatters.Definitions;
using CALVITRO.WMOCodes.Formatters.InfoFormatter;

IMetarFormatter metarFormatter = new MetarFormatter();
Console.WriteLine(metarFormatter.ToString(Reports.Metar()));
ITafFormatter tafFormatter = new TafFormatter();
Console.WriteLine(tafFormatter.ToString(Reports.Taf()));
