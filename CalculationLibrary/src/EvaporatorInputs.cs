/*
 * Collects the inputs of one evaporator calculation as plain get/set properties on top of
 * HeatExchangerInputs. No property validates, converts or links to another, so any combination of
 * values can be stored. The constructor fixes the starting values, and ShallowCopy gives callers a
 * separate object they can change without altering the one they copied.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CalculationLibrary
{
    public class EvaporatorInputs : HeatExchangerInputs
    {
        private bool _IsSide2Ref;
        private bool _RefInStateBeforeValve;
        private Double _RefLiqTempAtValve;
        private Double _RefXqIn;
        private Double _RefTempIn;
        private Double _RefTempOut;
        private Double _BriTempIn;
        private Double _BriTempOut;
        private Double _RefTempEvap;
        private bool _RefOutStateSH;
        private Double _RefSHOut;
        private Double _RefXqOut;
        private Double _RefPressDropChannelMax;
        private Double _RefPressDropMax;
        private Double _BriPressDropMax;
        /// <summary>
        /// _LiqTempVlv, _refInletState and _isPhaseOut are not set in the constructor, so a new
        /// object holds the language defaults 0, 0 and false for them.
        /// </summary>
        private Double _LiqTempVlv;
        private int _refInletState;
        private bool _isPhaseOut;
        /// <summary>
        /// Sets RefInStateBeforeValve and RefOutStateSH to true, IsSide2Ref to false and every
        /// numeric field it lists to zero; fields of the base class are left to the base
        /// constructor.
        /// </summary>
        public EvaporatorInputs()
        {
            this._RefInStateBeforeValve = true;
            this._RefLiqTempAtValve = 0;
            this._RefXqIn = 0;
            this._RefTempEvap = 0;
            this._RefOutStateSH = true;
            this._RefSHOut = 0;
            this._RefXqOut = 0;
            this._RefTempIn = 0;
            this._RefTempOut = 0;
            this._RefPressDropMax = 0;
            this._RefPressDropChannelMax = 0;
            this._IsSide2Ref = false;

            this._BriTempIn = 0;
            this._BriTempOut = 0;
            this._BriPressDropMax = 0;
        }

        /// <summary>
        /// MemberwiseClone copies every field, inherited ones included, into a new object. The
        /// fields declared here are all bools, doubles or an int, so changing them on the copy
        /// leaves the source untouched, while any reference-type field of the base class would be
        /// shared by both objects.
        /// </summary>
        public EvaporatorInputs ShallowCopy()
        {
            return (EvaporatorInputs)this.MemberwiseClone();
        }

        #region Properties
        public bool IsSide2Ref
        {
            get { return this._IsSide2Ref; }
            set { this._IsSide2Ref = value; }
        }

        public bool RefInStateBeforeValve
        {
            get { return _RefInStateBeforeValve; }
            set { _RefInStateBeforeValve = value; }
        }
        public Double RefLiqTempAtValve
        {
            get { return _RefLiqTempAtValve; }
            set { _RefLiqTempAtValve = value; }
        }
        public Double RefXqIn
        {
            get { return _RefXqIn; }
            set { _RefXqIn = value; }
        }
        public Double RefTempIn
        {
            get { return _RefTempIn; }
            set { _RefTempIn = value; }
        }
        public Double RefTempOut
        {
            get { return _RefTempOut; }
            set { _RefTempOut = value; }
        }

        public Double BriTempIn
        {
            get
            { return _BriTempIn; }
            set
            { _BriTempIn = value; }
        }
        public Double BriTempOut
        {
            get
            { return _BriTempOut; }
            set
            { _BriTempOut = value; }
        }

        public Double RefTempEvap
        {
            get { return _RefTempEvap; }
            set { _RefTempEvap = value; }
        }
        public bool RefOutStateSH
        {
            get { return _RefOutStateSH; }
            set { _RefOutStateSH = value; }
        }
        /// <summary>
        /// RefSHOut and RefXqOut are stored independently; setting RefOutStateSH neither clears nor
        /// selects either of them.
        /// </summary>
        public Double RefSHOut
        {
            get { return _RefSHOut; }
            set { _RefSHOut = value; }
        }
        public Double RefXqOut
        {
            get { return _RefXqOut; }
            set { _RefXqOut = value; }
        }
        public Double RefPressDropChannelMax
        {
            get { return _RefPressDropChannelMax; }
            set { _RefPressDropChannelMax = value; }
        }
        public Double RefPressDropMax
        {
            get { return _RefPressDropMax; }
            set { _RefPressDropMax = value; }
        }
        public Double BriPressDropMax
        {
            get { return _BriPressDropMax; }
            set { _BriPressDropMax = value; }
        }
        public Double LiqTempVlv
        {
            get { return _LiqTempVlv; }
            set { _LiqTempVlv = value; }
        }

        /// <summary>
        /// Accepts any int; nothing here limits it to a set of states.
        /// </summary>
        public int refInletState
        {
            get { return this._refInletState; }
            set { this._refInletState = value; }
        }

        public bool isPhaseOut
        {
            get
            {
                return _isPhaseOut;
            }
            set
            {
                _isPhaseOut = value;
            }
        }
        #endregion
    }
}
