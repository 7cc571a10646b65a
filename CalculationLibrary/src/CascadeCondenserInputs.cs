/*
 * Carries the refrigerant-side inputs of a cascade condenser calculation: the state at the
 * condenser inlet and outlet, the state at the evaporator inlet and outlet, and the allowed
 * pressure drops on each side. These sit on top of the general inputs inherited from
 * HeatExchangerInputs. The constructor runs the base constructor first and then fills in a default
 * set of states, so a new object already describes a superheated condenser inlet and a liquid
 * evaporator inlet. Each property only reads or writes its backing field, so the caller must keep
 * each state flag in step with the quality, subcooling or superheat value that goes with it.
 * ShallowCopy lets a caller vary one set of inputs without changing the original object.
 */
namespace CalculationLibrary
{
    public class CascadeCondenserInputs:HeatExchangerInputs
    {
        /// <summary>
        /// There is one backing field per property below. No setter checks ranges, and no setter
        /// keeps a flag and its matching values consistent.
        /// </summary>
        private bool _IsCondInSuperheat;
        private double _CondTempIn;
        private double _CondXqIn;
        private double _CondTempOut;
        private bool _IsCondOutSubcool;
        private double _CondScOut;
        private double _CondXqOut;
        private double _CondDewTemp;
        private bool _IsEvapInValveLiquid;
        private double _EvapLiqTempAtValve;
        private double _EvapXqIn;
        private double _EvapTempIn;
        private double _EvapTempOut;
        private double _EvapDewTemp;
        private bool _IsEvapOutSuperheat;
        public double _EvapShOut;
        private double _EvapXqOut;
        private double _CondPressDropChannelMax;
        private double _CondPressDropMax;
        private double _EvapPressDropChannelMax;
        private double _EvapPressDropMax;

        /// <summary>
        /// base() runs first, so shared defaults such as ChannelType "Auto" and pass numbers of 1
        /// are already in place when the lines below run. CondTempOut, EvapTempIn, EvapTempOut and
        /// EvapDewTemp are not assigned here and keep the double default of 0.
        /// </summary>
        public CascadeCondenserInputs():base()
        {
            // The default condenser inlet is superheated, with quality 1 to match a fully vapour
            // state and an inlet temperature of 0.
            IsCondInSuperheat = true;
            CondTempIn = 0;
            CondXqIn = 1;

            // The default condenser outlet is not subcooled, so it is two-phase at quality 0, with
            // a subcooling of 0 to match.
            IsCondOutSubcool = false;
            CondXqOut = 0;
            CondScOut = 0;

            CondDewTemp = 0;

            // Both condenser pressure drop limits, per channel and total, start at 0. They are
            // stored independently, and nothing here ties one to the other.
            CondPressDropMax = 0;
            CondPressDropChannelMax = 0;

            // The default evaporator inlet is liquid after the expansion valve, with a valve
            // liquid temperature of 0 and an inlet quality of 0.
            IsEvapInValveLiquid = true;
            EvapLiqTempAtValve = 0;
            
            EvapXqIn = 0;

            // The default evaporator outlet is not superheated: it is two-phase at quality 1, with
            // a superheat of 0.
            IsEvapOutSuperheat = false;
            EvapXqOut = 1;
            EvapShOut = 0;

            // The evaporator limits, per channel and total, also start at 0 and are independent of
            // each other.
            EvapPressDropMax = 0;
            EvapPressDropChannelMax = 0;
        }

        /// <summary>
        /// MemberwiseClone copies every field of this class and its base class into a new object of
        /// the same runtime type. Numbers, flags and enums become independent copies, while any
        /// reference-type field points to the same object as in the original.
        /// </summary>
        public CascadeCondenserInputs ShallowCopy()
        {
            return (CascadeCondenserInputs)this.MemberwiseClone();
        }

        /// <summary>
        /// 冷凝器進口是否過熱
        /// </summary>
        public bool IsCondInSuperheat
        { 
            get
            {
                return _IsCondInSuperheat;
            }
            set
            {
                _IsCondInSuperheat = value;
            }
        }
        /// <summary>
        /// 冷凝器進口溫度
        /// </summary>
        public double CondTempIn
        {
            get
            {
                return _CondTempIn;
            }
            set
            {
                _CondTempIn = value;
            }
        }
        /// <summary>
        /// 冷凝器進口乾度
        /// </summary>
        public double CondXqIn
        {
            get
            {
                return _CondXqIn;
            }
            set
            {
                _CondXqIn = value;
            }
        }
        /// <summary>
        /// 冷凝器出口溫度，如過冷，是出口溫度；如為兩相，是出口的飽和溫度
        /// </summary>
        public double CondTempOut
        {
            // Read this together with IsCondOutSubcool. One field holds either kind of
            // temperature, and nothing here records which kind was written.
            get
            {
                return _CondTempOut;
            }
            set
            {
                _CondTempOut = value;
            }
        }
        /// <summary>
        /// 冷凝器出口是過冷，還是兩相
        /// </summary>
        public bool IsCondOutSubcool
        {
            get
            {
                return _IsCondOutSubcool;
            }
            set
            {
                _IsCondOutSubcool = value;
            }
        }
        /// <summary>
        /// 冷凝器出口過冷度
        /// </summary>
        public double CondScOut
        {
            get
            {
                return _CondScOut;
            }
            set
            {
                _CondScOut = value;
            }
        }
        /// <summary>
        /// 冷凝器出口乾度
        /// </summary>
        public double CondXqOut
        {
            get
            {
                return _CondXqOut;
            }
            set
            {
                _CondXqOut = value;
            }
        }
        /// <summary>
        /// 冷凝器出口露點溫度
        /// </summary>
        public double CondDewTemp
        {
            get
            {
                return _CondDewTemp;
            }
            set
            {
                _CondDewTemp = value;
            }
        }
        /// <summary>
        /// 蒸發器進口狀態是否是節流後的液態
        /// </summary>
        public bool IsEvapInValveLiquid
        {
            get
            {
                return _IsEvapInValveLiquid;
            }
            set
            {
                _IsEvapInValveLiquid = value;
            }
        }
        /// <summary>
        /// 蒸發器進口節流閥後的溫度
        /// </summary>
        public double EvapLiqTempAtValve
        {
            get
            {
                return _EvapLiqTempAtValve;
            }
            set
            {
                _EvapLiqTempAtValve = value;
            }
        }
        /// <summary>
        /// 蒸發器進口的蒸汽乾度
        /// </summary>
        public double EvapXqIn
        {
            get
            {
                return _EvapXqIn;
            }
            set
            {
                _EvapXqIn = value;
            }
        }
        /// <summary>
        /// 蒸發器進口蒸發溫度
        /// </summary>
        public double EvapTempIn
        {
            get
            {
                return _EvapTempIn;
            }
            set
            {
                _EvapTempIn = value;
            }
        }
        /// <summary>
        /// 蒸發器出口截至溫度,如出口為過熱，輸入過熱溫度；如為兩相，輸入飽和溫度
        /// </summary>
        public double EvapTempOut
        {
            // Read this together with IsEvapOutSuperheat. As with CondTempOut, a single field
            // serves both outlet cases, and the setter does not check which case applies.
            get
            {
                return _EvapTempOut;
            }
            set
            {
                _EvapTempOut = value;
            }
        }
        /// <summary>
        /// 蒸發器出口的露點溫度
        /// </summary>
        public double EvapDewTemp
        {
            get
            {
                return _EvapDewTemp;
            }
            set
            {
                _EvapDewTemp = value;
            }
        }
        /// <summary>
        /// 蒸發器出口是啥，兩相還是過熱
        /// </summary>
        public bool IsEvapOutSuperheat
        {
            get
            {
                return _IsEvapOutSuperheat;
            }
            set
            {
                _IsEvapOutSuperheat = value;
            }
        }
        /// <summary>
        /// 蒸發器出口過熱度
        /// </summary>
        public double EvapShOut
        {
            get
            {
                return _EvapShOut;
            }
            set
            {
                _EvapShOut = value;
            }
        }
        /// <summary>
        /// 蒸發器出口乾度
        /// </summary>
        public double EvapXqOut
        {
            get
            {
                return _EvapXqOut;
            }
            set
            {
                _EvapXqOut = value;
            }
        }
        /// <summary>
        /// 允許的冷凝器的最大壓降值
        /// </summary>
        public double CondPressDropChannelMax
        {
            get
            {
                return _CondPressDropChannelMax;
            }
            set
            {
                _CondPressDropChannelMax = value;
            }
        }
        /// <summary>
        /// 允許的冷凝器的總壓力降值
        /// </summary>
        public double CondPressDropMax
        {
            get
            {
                return _CondPressDropMax;
            }
            set
            {
                _CondPressDropMax = value;
            }
        }
        /// <summary>
        /// 允許的蒸發器的最大壓降值
        /// </summary>
        public double EvapPressDropChannelMax
        {
            get
            {
                return _EvapPressDropChannelMax;
            }
            set
            {
                _EvapPressDropChannelMax = value;
            }
        }
        /// <summary>
        /// 允許的蒸發器的總壓力降值
        /// </summary>
        public double EvapPressDropMax
        {
            get
            {
                return _EvapPressDropMax;
            }
            set
            {
                _EvapPressDropMax = value;
            }
        }
    }
}
