/*
 * Orders single-phase heat exchanger results ascending by total cost, then unit number, then heat
 * exchanger area, so sorting puts the cheapest result first. Compare is an explicit interface
 * implementation, reachable only through an IComparer reference.
 */
using System.Collections.Generic;


namespace CalculationLibrary
{
    public class MarginAscendSingleClass : IComparer<SinglePhaseHeatExchangerResults>
    {
        int IComparer<SinglePhaseHeatExchangerResults>.Compare(
        SinglePhaseHeatExchangerResults x, SinglePhaseHeatExchangerResults y)
        {
            double X, Y;
            double XN = x.UnitNumber;
            double YN = y.UnitNumber;
            X = x.HeatExchangerArea;
            Y = y.HeatExchangerArea;
            double XC = x.TotalCost;
            double YC = y.TotalCost;

            if (XC > YC)
            {
                return 1;
            }
            else if (XC == YC)
            {
                // Equal costs fall through to unit number; costs 100 and 100 with units 2 and 3
                // return -1, so x sorts first.
                if (XN > YN)
                {
                    return 1;
                }
                else if (XN == YN)
                {
                    if (X > Y)
                    {
                        return 1;
                    }
                    else if (X == Y)
                    {
                        // Returns 0 only when all three keys match exactly under double ==.
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    return -1;
                }

            }
            else
            {
                return -1;
            }
        }
    }

}
