namespace CalculationLibrary
{
    /// <summary>
    /// The values are fixed numbers; 1 is not used.
    /// </summary>
    public enum DENCalcMode
    {
        DENPreCalc = 0,
        DENNew2AC = 2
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
