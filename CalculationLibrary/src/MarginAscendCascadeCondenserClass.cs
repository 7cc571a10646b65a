/*
 * Orders CascadeCondenserResults for sorting: lowest TotalCost first, with ties broken by the
 * smaller UnitNumber and then by the smaller HeatExchangerMargin. Results equal on all three keys
 * compare as 0. Compare is implemented explicitly, so it can be reached only through an
 * IComparer<CascadeCondenserResults> reference, such as one passed to List.Sort.
 */
using System.Collections.Generic;

namespace CalculationLibrary
{
    internal class MarginAscendCascadeCondenserClass : IComparer<CascadeCondenserResults>
    {
        int IComparer<CascadeCondenserResults>.Compare(CascadeCondenserResults x, CascadeCondenserResults y)
        {

            double _UnitNumber_x;
            double _UnitNumber_y;
            _UnitNumber_x = x.UnitNumber;
            _UnitNumber_y = y.UnitNumber;

            double _Price_x;
            double _Price_y;
            _Price_x = x.TotalCost;
            _Price_y = y.TotalCost;

            double _Margin_x;
            double _Margin_y;
            _Margin_x = x.HeatExchangerMargin;
            _Margin_y = y.HeatExchangerMargin;


            // x and y are dereferenced above, so a null result throws before any comparison runs.
            if (_Price_x > _Price_y) //_x > _y
            {
                return 1;
            }
            else if (_Price_x == _Price_y)
            {
                // For example, with both costs at 500 and units of 2 and 3, this returns -1, so x
                // sorts first.
                if (_UnitNumber_x > _UnitNumber_y)
                {
                    return 1;
                }
                else if (_UnitNumber_x == _UnitNumber_y)
                {
                    if (_Margin_x > _Margin_y)
                    {
                        return 1;
                    }
                    else if (_Margin_x == _Margin_y)
                    {
                        return 0;
                    }
                    else
                        return -1;
                }
                else
                    return -1;
            }
            else
                return -1;

        }
    }
}
