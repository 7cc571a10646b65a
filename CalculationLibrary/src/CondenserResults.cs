/*
 * Holds condenser calculation results and an ordering for them. CondenserResults extends
 * HeatExchangerResults with a flag, two temperatures, a pressure and three more numbers, all zero
 * at first except IsFluid2Liquid, which starts true. MarginAscendCondenserClass compares two
 * results by TotalCost, UnitNumber and HeatExchangerMargin, which are inherited from the base
 * class, so a list of results can be sorted by lowest cost first.
 */
using System.Collections.Generic;


namespace CalculationLibrary
{
    /// <summary>
    /// The class is internal to the assembly, and Compare is implemented explicitly, so it can be
    /// called only through an IComparer&lt;CondenserResults&gt; reference, for example when passed
    /// to List.Sort.
    /// </summary>
    class MarginAscendCondenserClass : IComparer<CondenserResults>
    {
        int IComparer<CondenserResults>.Compare(CondenserResults x, CondenserResults y)
        {
            double p, q;
            // UnitNumber is read as double, so ties are compared numerically. A null x or y throws
            // on this first member access.
            double h = x.UnitNumber, g = y.UnitNumber;

            p = x.HeatExchangerMargin; q = y.HeatExchangerMargin;
            double c = x.TotalCost, d = y.TotalCost;

            // Sorts ascending by TotalCost, then UnitNumber, then HeatExchangerMargin. For
            // example, costs of 10 and 10 with units 2 and 3 return -1, so x comes first.
            // HeatExchangerMargin decides the order only when both earlier keys are equal.
            if (c > d) return 1;
            if (c == d)
            {
                if (h > g) return 1;
                if (h == g)
                {
                    if (p > q) return 1;
                    if (p == q) return 0;
                    return -1;
                }
                return -1;
            }
            return -1;
        }
    }

    public class CondenserResults : HeatExchangerResults
    {
        // Properties
        private bool _IsFluid2Liquid;

        private double _TempBubbleCond;
        private double _TempDewCond;
        private double _PCond;
        private double _XqIn;
        private double _XqOut;
        private double _dTsc;

        // Constructors
        public CondenserResults()
        {

            _TempDewCond = 0;
            _PCond = 0;
            _TempBubbleCond = 0;
            _XqIn = 0;
            _XqOut = 0;
            _dTsc = 0;
            _IsFluid2Liquid = true;
        }

        // ************************************
        // Accessor methods
        // ************************************

        public bool IsFluid2Liquid
        {
            get { return this._IsFluid2Liquid; }
            set { this._IsFluid2Liquid = value; }
        }

        public double TempBubbleCond
        {
            get { return this._TempBubbleCond; }
            set { this._TempBubbleCond = value; }
        }

        public double TempDewCond
        {
            get { return this._TempDewCond; }
            set { this._TempDewCond = value; }
        }

        public double PCond
        {
            get { return this._PCond; }
            set { this._PCond = value; }
        }

        public double XqIn
        {
            get { return this._XqIn; }
            set { this._XqIn = value; }
        }

        public double XqOut
        {
            get { return this._XqOut; }
            set { this._XqOut = value; }
        }

        public double dTsc
        {
            get { return this._dTsc; }
            set { this._dTsc = value; }
        }
    }
}
