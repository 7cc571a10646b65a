/*
 * Orders evaporator results by TotalCost ascending, breaking ties by UnitNumber and then by
 * HeatExchangerMargin, so a sort puts the cheapest result first and, among equal costs, the one
 * with the fewest units.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace CalculationLibrary
{
    /// <summary>
    /// Compare is implemented explicitly, so it is reached only through an
    /// IComparer&lt;EvaporatorResults&gt; reference, as a sort method receives it.
    /// </summary>
    internal class MarginAscendEvaporatorClass : IComparer<EvaporatorResults>
    {
        #region IComparer<EvaporatorResults> 멤버

        /// <summary>
        /// Returns 0 only when all three values are equal; for example, costs 100 and 100 with
        /// units 2 and 1 give 1, placing y before x whatever their margins.
        /// </summary>
        int IComparer<EvaporatorResults>.Compare(EvaporatorResults x, EvaporatorResults y)
        {
            Double xvalue;
            Double yvalue;
            Double xunits = x.UnitNumber;
            Double yunits = y.UnitNumber;

            xvalue = x.HeatExchangerMargin;
            yvalue = y.HeatExchangerMargin;
            Double xtemp = x.TotalCost;
            Double ytemp = y.TotalCost;

            if (xtemp > ytemp)
                return 1;
            else if (xtemp == ytemp)
            {
                if (xunits > yunits)
                    return 1;
                else if (xunits == yunits)
                {
                    if (xvalue > yvalue)
                        return 1;
                    else if (xvalue == yvalue)
                        return 0;
                    else
                        return -1;
                }
                else
                    return -1;
            }
            else
                return -1;
        }

        #endregion
    }
}
