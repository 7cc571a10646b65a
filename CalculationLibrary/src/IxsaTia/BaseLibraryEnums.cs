/*
 * Currency and unit-system choices, each numbered from 1.
 */
namespace IxsaTia
{
    public enum CurrencySystem
    {
        RMB = 1,
        EUR = 2,
        USD = 3
    }

    public enum UnitsSystem
    {
        Base = 1,
        SI = 2,
        British = 3,
        US = 4,
        Metric = 5,
        UDefined = 6,
    }
}
