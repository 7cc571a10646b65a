/*
 * Shared enums for calculation mode, exchanger type, selection status, fluid pairing and unit
 * connection; exchanger type, status, pairing and connection carry explicit values, so their
 * numbers must stay fixed when members are added.
 */
namespace CalculationLibrary
{
    public enum CalculationMode
    {
        DesignMode,
        RatingMode,
        PerformanceMode,
        MTD
    };

    /// <summary>
    /// Members have explicit values 0 to 8, and XBObsolete keeps its slot between TR and XGS.
    /// </summary>
    public enum PlateHeatExchangerType
    {
        MPHE=0, 
        BPHE=1, 
        XB=2, 
        XG=3, 
        XGC=4, 
        TR=5, 
        XBObsolete=6, 
        XGS=7, 
        XBXG=8
    };

    public enum SelectionStatus
    {
        NoWarning = 0,
        Warning = 1,
        Error = 2
    };

    public enum SinglePhaseHeatExchangerType
    {
        Fld2Fld= 0,
        Ref2Fld= 1,
        Ref2Ref = 2
    };

    public enum UnitConnectionType
    {
        Parallel = 0,
        Series = 1
    };

    /// <summary>
    /// Index of each field in the TauCalculation auto-field flags (Tbo = 3, q = 6).
    /// </summary>
    public enum CalculationField
    {
        Tai, Tao, Tbi, Tbo, m1, m2, q
    };
}
