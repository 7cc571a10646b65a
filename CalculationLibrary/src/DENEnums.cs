namespace CalculationLibrary
{
    /// <summary>
    /// The values are fixed numbers; 1 is not used.
    /// </summary>
    public enum DENCalcMode
    {
        DENPreCalc = 0,
        DENNew2AC = 2,
        // One-unit requests run the DENPreCalc paths (TailorModeCalc.DesignCalc, RatingCalc,
        // PerformanceCalc); two-unit (2AC) requests run the DENNew2AC paths.
        PlateMode = DENPreCalc,
        Ratio = DENPreCalc,
        AllPlatesGiven_Max35 = DENPreCalc,
        Ratio2AC = DENNew2AC,
        PlateSizeMode = DENNew2AC
    };

    /// <summary>
    /// These numbers may be stored or compared, so do not renumber them.
    /// </summary>
    public enum DENGroupingMode
    {
        UnlimitedMode = 0,
        StandardMode = 1,
        AsymetricalMode = 2,
        MixedChannelMode = 3
    }
}
