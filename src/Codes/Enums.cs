namespace CALVITRO.WMOCodes.Codes
{
    // The member names are the keys of their words in the formatter's resources.

    /// <summary>
    /// Kind of report
    /// </summary>
    public enum MetarType
    {
        METAR,
        SPECI,
    }

    /// <summary>
    /// Unit of wind speed
    /// </summary>
    public enum SpeedUnit
    {
        KT,
        MPS,
        KPH,
        MIPH,
    }

    /// <summary>
    /// Compass direction
    /// </summary>
    public enum Direction
    {
        N,
        NE,
        E,
        SE,
        S,
        SW,
        W,
        NW,
    }

    /// <summary>
    /// Intensity or proximity of a weather group
    /// </summary>
    public enum WeatherIntensity
    {
        Light,
        Heavy,
        VC,
    }

    /// <summary>
    /// Descriptor of a weather group
    /// </summary>
    public enum WeatherDescriptor
    {
        PR,
        DR,
        BL,
        SH,
        TS,
        FZ,
    }

    /// <summary>
    /// Weather phenomenon
    /// </summary>
    public enum WeatherPhenomenon
    {
        DZ,
        RA,
        SN,
        SG,
        IC,
        PL,
        GR,
        GS,
        BR,
        FG,
        FU,
        VA,
        DU,
        SA,
        HZ,
        PO,
        SQ,
        FC,
        SS,
        DS,
    }

    /// <summary>
    /// Amount of a cloud group; the kinds up to VerticalVisibility have a height
    /// </summary>
    public enum CloudAmount
    {
        FEW,
        SCT,
        BKN,
        OVC,
        VerticalVisibility,
        NoSignificantCloud,
        NoCloudsDetected,
        SkyClear,
    }

    /// <summary>
    /// Convective cloud type
    /// </summary>
    public enum CloudType
    {
        CB,
        TCU,
    }

    /// <summary>
    /// Tendency of a runway visual range: up, down, no change
    /// </summary>
    public enum RunwayTendency
    {
        U,
        D,
        N,
    }

    /// <summary>
    /// Unit of pressure
    /// </summary>
    public enum PressureUnit
    {
        hPa,
        mmHq,
    }

    /// <summary>
    /// Runway deposit, codes 0 to 9
    /// </summary>
    public enum RunwayDeposit
    {
        CleanDry,
        WetDamp,
        WetOrWetPatches,
        RimeOrFrost,
        DrySnow,
        WetSnow,
        Slush,
        Ice,
        CompactSnow,
        FrozentRutsRidges,
    }

    /// <summary>
    /// Part of a runway covered by its deposit
    /// </summary>
    public enum RunwayCoverage
    {
        LessThan10Percent,
        LessThan25Percent,
        LessThan50Percent,
        MoreThan50Percent,
    }

    /// <summary>
    /// Kind of METAR trend
    /// </summary>
    public enum TrendType
    {
        NOSIG,
        BECMG,
        TEMPO,
    }

    /// <summary>
    /// Kind of TAF change group; From is FM
    /// </summary>
    public enum TafChangeType
    {
        From,
        BECMG,
        TEMPO,
    }

    /// <summary>
    /// Probability of a TAF change group
    /// </summary>
    public enum TafProbability
    {
        Prob30,
        Prob40,
    }
}
