/*
 * Holds the evaporator-specific outputs of a calculation next to the shared fields of
 * HeatExchangerResults; each member is a stored value with no checks or derived logic.
 */
using System;

namespace CalculationLibrary
{
    public class EvaporatorResults : HeatExchangerResults
    {
        private bool _IsFluid2Liquid;
        private Double _TempEvap;
        private Double _PEvap;
        private Double _XqIn;
        private Double _XqOut;
        private Double _dTsh;
        /// <summary>
        /// A new result reports zero for every number declared here and IsFluid2Liquid as true
        /// until a caller overwrites them.
        /// </summary>
        public EvaporatorResults()
        {
            _TempEvap = 0;
            _PEvap = 0;
            _XqIn = 0;
            _XqOut = 0;
            _dTsh = 0;
            _IsFluid2Liquid = true;
        }

        public bool IsFluid2Liquid
        {
            get
            {
                return _IsFluid2Liquid;
            }
            set
            {
                _IsFluid2Liquid = value;
            }
        }
        public Double TempEvap
        {
            get { return _TempEvap; }
            set { _TempEvap = value; }
        }
        public Double PEvap
        {
            get { return _PEvap; }
            set { _PEvap = value; }
        }
        public Double XqIn
        {
            get { return _XqIn; }
            set { _XqIn = value; }
        }
        public Double XqOut
        {
            get { return _XqOut; }
            set { _XqOut = value; }
        }
        /// <summary>
        /// Set only by callers; nothing here computes it from TempEvap or the other values.
        /// </summary>
        public Double dTsh
        {
            get { return _dTsh; }
            set { _dTsh = value; }
        }
    }
}
