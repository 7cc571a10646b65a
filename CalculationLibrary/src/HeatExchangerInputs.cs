/*
 * Holds the general inputs of a plate heat exchanger calculation: product family and plate, the
 * fluids with their concentrations and pressures on both sides, flows, load, margin, fouling, size
 * limits, and plate and pass counts. It also holds fields such as errMessage, stockConn and
 * regLevel that travel alongside the inputs. Nearly every property is a plain read and write of
 * its backing field. The PlateType setter is the exception: it derives PlateCode on the spot
 * through RCListQuery, DENListQuery and DENCharacteristicsQuery. That lookup reads
 * HeatExchangerType, compType, isTransfer, ChannelType, PassNumber1 and AppType as they stand at
 * that moment, so these must be set before PlateType. Changing them afterwards leaves PlateCode
 * unchanged.
 */
using System;
using System.Linq;

namespace CalculationLibrary
{
    public class HeatExchangerInputs
    {
        /// <summary>
        /// Sets the inputs to empty or neutral values. ProfileType, HeatExchangerFouling1,
        /// HeatExchangerFouling2 and isHighPressFluid are not assigned here and keep their language
        /// defaults (null, 0, 0 and false). maxOpressFluid keeps its field initializer.
        /// </summary>
        public HeatExchangerInputs()
        {
            AppType = "";
            compType = "";
            PerformanceMode = 0;
            HeatExchangerType = PlateHeatExchangerType.MPHE;
            OnlyStockProducts = false;
            CalcMode = CalculationMode.DesignMode;
            // This assignment goes through the PlateType setter. An empty string has no "Optimum"
            // and no characters, so the else branch runs and PlateCode also becomes "". No lookup
            // runs, but an RCListQuery object is still created.
            PlateType = "";
            // This writes the field directly. Here that has the same effect as the ChannelType
            // setter, because the setter only stores the value.
            _ChannelType = "Auto";
            ChannelType2 = "";
            UnitConnection = UnitConnectionType.Parallel;
            UnitConnectNumber = 1;
            SizeLimitationEnable = false;
            HeightLimitation = 0;
            WidthLimitation = 0;
            CoCurrent = false;
            Side1FluidName = "";
            Side1FluidConc = 0;
            Side1FluidPress = 0;
            Side2FluidName = "";
            Side2FluidConc = 0;
            Side2FluidPress = 0;
            HeatExchangerLoad = 0;
            HeatExchangerMargin = 0;
            HeatExchangerFouling = 0;
            PlateNumber = 0;
            PNumberMax = 0;
            _UserCustomer = "";
            _UserReference = "";
            _UserDorreviaRef = "";
            Side1MassFlow = 0;
            Side2MassFlow = 0;
            Side1VolumetricFlow = 0;
            Side2VolumetricFlow = 0;
            DENTypeCode = "";
            stockConn = "";
            errMessage = "";
            PlateNumber2 = 0;
            // Pass numbers start at 1, not 0. PassNumber1 feeds the product name lookup in the
            // PlateType setter for the XB, XG, XGC, TR and XGS families.
            _PassNumber1 = 1;
            _PassNumber2 = 1;
            // Both sides start flagged as mass flow.
            _ismflowside1 = true;
            _ismflowside2 = true;
            isTransfer = false;
            _regLevel = 0;
        }

        private bool _isHighPressFluid;
        /// <summary>
        /// This is the only initializer with a non-empty value that the constructor does not
        /// override, so a new object reports 30 until it is set.
        /// </summary>
        private int _maxOpressFluid = 30;
        private bool _isTransfer;
        private bool _ismflowside1;
        private bool _ismflowside2;
        private string _errMessage;
        private string _stockConn;
        private string _DENTypeCode;
        private int _PerformanceMode;
        private string _UserCustomer = "";
        private string _UserReference = "";
        private string _UserDorreviaRef = "";
        /// <summary>
        /// Derived classes can read and write the protected fields below without going through the
        /// setters. The PlateType setter in this class reads _ChannelType, _PassNumber1 and
        /// _AppType directly.
        /// </summary>
        protected string _AppType;
        protected string _ProfileType;
        protected PlateHeatExchangerType _HeatExchangerType;
        protected bool _OnlyStockProducts;
        protected CalculationMode _CalcMode;
        protected string _PlateType;
        protected string _ChannelType;
        protected string _ChannelType2;
        protected UnitConnectionType _UnitConnection;
        protected int _UnitConnectNumber;
        protected bool _SizeLimitationEnable;
        protected double _HeightLimitation;
        protected double _WidthLimitation;
        protected bool _CoCurrent;
        protected string _Side1FluidName;
        protected string _Side2FluidName;
        protected double _Side1FluidConc;
        protected double _Side2FluidConc;
        protected double _Side1FluidPress;
        protected double _Side2FluidPress;
        protected double _HeatExchangerLoad;
        protected double _HeatExchangerMargin;
        protected double _HeatExchangerFouling;
        protected double _HeatExchangerFouling1;
        protected double _HeatExchangerFouling2;
        private int _PlateNumber;
        protected double _Side1MassFlow;
        protected double _Side2MassFlow;
        protected double _Side1VolumetricFlow;
        protected double _Side2VolumetricFlow;
        private int _PlateNumber2;
        private int _PassNumber1;
        private int _PassNumber2;
        private int _regLevel;
        /// <summary>
        /// Two paths write this field: the isThermosyphon setter and the PlateType setter.
        /// Whichever runs last decides the value.
        /// </summary>
        protected bool _isThermosyphon;

        /// <summary>
        /// 取得是否需要高壓加強板
        /// </summary>
        public bool isHighPressFluid
        {
            get
            {
                return _isHighPressFluid;
            }

            set
            {
                _isHighPressFluid = value;
            }
        }

        /// <summary>
        ///  取得壓力最大
        /// </summary>
        public int maxOpressFluid
        {
            get { return _maxOpressFluid; }
            set { _maxOpressFluid = value; }
        }

        /// <summary>
        ///  取得是否為transfer
        /// </summary>
        public bool isTransfer
        {
            // The PlateType lookup reads this only when compType contains "Condenser". For any
            // other component type, false is passed in its place.
            get
            {
                return _isTransfer;
            }

            set
            {
                _isTransfer = value;
            }
        }

        /// <summary>
        /// side1是否mass flow
        /// </summary>
        public bool ismflowside1
        {
            get
            {
                return _ismflowside1;
            }

            set
            {
                _ismflowside1 = value;
            }
        }
        /// <summary>
        /// side2是否mass flow
        /// </summary>
        public bool ismflowside2
        {
            get
            {
                return _ismflowside2;
            }

            set
            {
                _ismflowside2 = value;
            }
        }
        
        /// <summary>
        ///存放計算錯誤訊息用   errMessage
        /// </summary>
        public string errMessage
        {
            // The constructor sets this to "", so reading it before any message is written gives
            // an empty string, not null.
            get
            {
                return _errMessage;
            }

            set
            {
                _errMessage = value;
            }
        }

        /// <summary>
        ///  連線方式最後一段值
        /// </summary>
        public string stockConn
        {
            get
            {
                return _stockConn;
            }

            set
            {
                _stockConn = value;
            }
        }
        public string DENTypeCode
        {
            get
            {
                return _DENTypeCode;
            }

            set
            {
                _DENTypeCode = value;
            }
        }
        public string UserCustomer
        {
            get
            {
                return _UserCustomer;
            }

            set
            {
                _UserCustomer = value;
            }
        }
        public string UserReference
        {
            get
            {
                return _UserReference;
            }

            set
            {
                _UserReference = value;
            }
        }
        public string UserDorreviaRef
        {
            get
            {
                return _UserDorreviaRef;
            }

            set
            {
                _UserDorreviaRef = value;
            }
        }
        
        public int PerformanceMode
        {
            get
            {
                return _PerformanceMode;
            }

            set
            {
                _PerformanceMode = value;
            }
        }

        public string AppType
        {
            // Besides being stored, AppType picks the site passed to the plate code lookup for the
            // XB, XG, XGC, TR and XGS families. Exactly "X China" selects "Anshan"; anything else,
            // null included, selects "Kamnik".
            get
            {
                return _AppType;
            }

            set
            {
                _AppType = value;
            }
        }
        public string ProfileType
        {
            get
            {
                return _ProfileType;
            }

            set
            {
                _ProfileType = value;
            }
        }
        public PlateHeatExchangerType HeatExchangerType
        {
            // This value selects the branch taken by the PlateType setter. Any type other than
            // MPHE, BPHE, XB, XG, XGC, TR or XGS produces an empty PlateCode.
            get
            {
                return _HeatExchangerType;
            }

            set
            {
                _HeatExchangerType = value;
            }
        }
        public bool OnlyStockProducts
        {
            get
            {
                return _OnlyStockProducts;
            }

            set
            {
                _OnlyStockProducts = value;
            }
        }
        public CalculationMode CalcMode
        {
            get
            {
                return _CalcMode;
            }

            set
            {
                _CalcMode = value;
            }
        }

        public string PlateType
        {
            get
            {
                return _PlateType;
            }

            set
            {
                // The query object is created before the value is checked, so it is built even for
                // an empty or "Optimum" value. A null value is stored in _PlateType and then
                // throws NullReferenceException at IndexOf, leaving PlateCode unchanged.
                RCListQuery iQuery = new RCListQuery();
                _PlateType = value;
                // Values that contain "Optimum" anywhere, and empty values, are not looked up;
                // they pass to PlateCode unchanged. For example, "Optimum" gives PlateCode
                // "Optimum". Count() comes from System.Linq and counts the characters of the
                // string.
                if (_PlateType.IndexOf("Optimum") < 0 && _PlateType.Count() > 0)
                {
                    string plateCode = "";
                    // The flag is recomputed on every lookup from an exact, case-sensitive match
                    // on compType, which overwrites any value set earlier through isThermosyphon.
                    // For example, "Thermosyphon evaporator" gives false.
                    _isThermosyphon = (this.compType == "Thermosyphon");

                    switch (HeatExchangerType)
                    {
                        case PlateHeatExchangerType.MPHE:
                            // compType must not be null here. Contains is a case-sensitive ordinal
                            // search, so any component type containing "Condenser" takes this
                            // path. Condensers pass isTransfer and never the thermosyphon flag.
                            // Other MPHE types pass false for transfer and the thermosyphon flag
                            // computed just above.
                            if(compType.Contains("Condenser"))
                            {
                                plateCode = iQuery.getPlateCode(_PlateType, isTransfer, "MPHE",false);
                            }else {
                                plateCode = iQuery.getPlateCode(_PlateType, false, "MPHE",isThermosyphon);
                            }                            
                            break;
                        case PlateHeatExchangerType.BPHE:
                            // BPHE follows the same condenser split, except that the thermosyphon
                            // argument is false on both paths.
                            if (compType.Contains("Condenser"))
                            {
                                plateCode = iQuery.getPlateCode(_PlateType, isTransfer, "BPHE",false);
                            }
                            else
                            {
                                plateCode = iQuery.getPlateCode(_PlateType, false, "BPHE",false);
                            }
                            break;
                        // These families derive the plate code in two lookups. The first finds a
                        // product name from the plate type, the channel code and the first-side
                        // pass number; the second finds the plate code for that product name at
                        // one of two sites.
                        case PlateHeatExchangerType.XB:
                        case PlateHeatExchangerType.XG:
                        case PlateHeatExchangerType.XGC:
                        case PlateHeatExchangerType.TR:
                        case PlateHeatExchangerType.XGS:
                            //檢查_ChannelType是否為代碼，根據代碼找出板片名稱，再找出板片代碼；或者代碼直接找板片名稱
                            string _Channel = _ChannelType;
                            //XS通道代碼
                            if(_Channel.Contains("H")&&(_Channel.Contains("L")|| _Channel.Contains("M")) || (_Channel.Contains("L") && _Channel.Contains("M"))) { _Channel = _Channel.Substring(0, 1); }
                            // The line above shortens only the local copy of the channel code,
                            // cutting it to its first character when it holds two of H, L and M.
                            // "HL" gives "H", "LM" gives "L" and "MH" gives "M", while "H" or the
                            // default "Auto" pass through unchanged. _ChannelType itself is never
                            // changed.
                            DENListQuery iQuery1 = new DENListQuery();
                            // Only PassNumber1 is used here; ChannelType2 and PassNumber2 play no
                            // part in this lookup.
                            string pName = iQuery1.getProductName(_PlateType, _Channel, _PassNumber1); //板片名稱
                            string country = (_AppType == "X China")? "Anshan" : "Kamnik";
                            DENCharacteristicsQuery iQuery2 = new DENCharacteristicsQuery();
                            // Returns the PlateCode characteristic of the row whose ProductName
                            // equals pName, for the chosen site.
                            plateCode = iQuery2.getValueformCharactInfo(country, pName, "ProductName", "PlateCode");
                            break;
                        default:
                                plateCode =  "";
                            break;
                    }
                    // PlateCode is assigned once after the switch, so every path, including the
                    // default, replaces any earlier code.
                    PlateCode = plateCode;
                }
                else
                {
                    PlateCode = _PlateType;
                }
            }
        }
        /// <summary>
        /// The constructor sets this to "". The PlateType setter compares it exactly with
        /// "Thermosyphon" and searches it for "Condenser", so it must be set before PlateType.
        /// </summary>
        public string compType { get; set; }
        /// <summary>
        /// The setter is public, but any later PlateType assignment that completes overwrites the
        /// value set here.
        /// </summary>
        public string PlateCode { get; set; }
        public int PNumberMax { get; set; }
        public string ChannelType
        {
            get
            {
                // The default is "Auto". Only the PlateType setter reads this, and only for the
                // XB, XG, XGC, TR and XGS families, so changing it after PlateType does not
                // refresh PlateCode.
                return _ChannelType;
            }

            set
            {
                _ChannelType = value;
            }
        }

        public string ChannelType2
        {
            get
            {
                return _ChannelType2;
            }

            set
            {
                _ChannelType2 = value;
            }
        }
        public UnitConnectionType UnitConnection
        {
            get
            {
                return _UnitConnection;
            }

            set
            {
                _UnitConnection = value;
            }
        }
        public int UnitConnectNumber
        {
            get
            {
                return _UnitConnectNumber;
            }

            set
            {
                _UnitConnectNumber = value;
            }
        }
        public bool SizeLimitationEnable
        {
            get
            {
                return _SizeLimitationEnable;
            }

            set
            {
                _SizeLimitationEnable = value;
            }
        }
        public double HeightLimitation
        {
            get
            {
                return _HeightLimitation;
            }

            set
            {
                _HeightLimitation = value;
            }
        }
        public double WidthLimitation
        {
            get
            {
                return _WidthLimitation;
            }

            set
            {
                _WidthLimitation = value;
            }
        }
        public bool CoCurrent
        {
            get
            {
                return _CoCurrent;
            }

            set
            {
                _CoCurrent = value;
            }
        }
        public string Side1FluidName
        {
            get
            {
                return _Side1FluidName;
            }

            set
            {
                _Side1FluidName = value;
            }
        }
        public string Side2FluidName
        {
            get
            {
                return _Side2FluidName;
            }

            set
            {
                _Side2FluidName = value;
            }
        }
        public double Side1FluidConc
        {
            get
            {
                return _Side1FluidConc;
            }

            set
            {
                _Side1FluidConc = value;
            }
        }
        public double Side2FluidConc
        {
            get
            {
                return _Side2FluidConc;
            }

            set
            {
                _Side2FluidConc = value;
            }
        }
        public double Side1FluidPress
        {
            get
            {
                return _Side1FluidPress;
            }

            set
            {
                _Side1FluidPress = value;
            }
        }
        public double Side2FluidPress
        {
            get
            {
                return _Side2FluidPress;
            }

            set
            {
                _Side2FluidPress = value;
            }
        }
        public double HeatExchangerLoad
        {
            get
            {
                return _HeatExchangerLoad;
            }

            set
            {
                _HeatExchangerLoad = value;
            }
        }
        public double HeatExchangerMargin
        {
            get
            {
                return _HeatExchangerMargin;
            }

            set
            {
                _HeatExchangerMargin = value;
            }
        }
        public double HeatExchangerFouling
        {
            get
            {
                return _HeatExchangerFouling;
            }

            set
            {
                _HeatExchangerFouling = value;
            }
        }
        public double HeatExchangerFouling1
        {
            get
            {
                return _HeatExchangerFouling1;
            }

            set
            {
                _HeatExchangerFouling1 = value;
            }
        }
        public double HeatExchangerFouling2
        {
            get
            {
                return _HeatExchangerFouling2;
            }

            set
            {
                _HeatExchangerFouling2 = value;
            }
        }
        public int PlateNumber
        {
            get
            {
                return _PlateNumber;
            }

            set
            {
                _PlateNumber = value;
            }
        }

        public double Side1MassFlow
        {
            get
            {
                return _Side1MassFlow;
            }

            set
            {
                _Side1MassFlow = value;
            }
        }

        public double Side2MassFlow
        {
            get
            {
                return _Side2MassFlow;
            }

            set
            {
                _Side2MassFlow = value;
            }
        }

        public double Side1VolumetricFlow
        {
            get
            {
                return _Side1VolumetricFlow;
            }

            set
            {
                _Side1VolumetricFlow = value;
            }
        }

        public double Side2VolumetricFlow
        {
            get
            {
                return _Side2VolumetricFlow;
            }

            set
            {
                _Side2VolumetricFlow = value;
            }
        }

        public int PlateNumber2
        {
            get
            {
                return _PlateNumber2;
            }

            set
            {
                _PlateNumber2 = value;
            }
        }
       
        public int PassNumber1
        {
            get
            {
                // The PlateType lookup reads this field directly, so changing it after PlateType
                // is set leaves PlateCode as it was.
                return _PassNumber1;
            }

            set
            {
                _PassNumber1 = value;
            }
        }

        public int PassNumber2
        {
            get
            {
                return _PassNumber2;
            }

            set
            {
                _PassNumber2 = value;
            }
        }
        
        /// <summary>
        /// regLevel==1 有stock，但是jumper不匹配，要顯示單價為0，
        /// regLevel==2 無stock，但在注冊的範圍內,顯示加加肋板的錯誤
        /// </summary>
        public int regLevel
        {
            get { return _regLevel; }
            set { _regLevel = value; }
        }
        /// <summary>
        /// 是否為虹吸式蒸發器Thermosyphon
        /// </summary>
        public bool isThermosyphon
        {
            get
            {
                // Setting PlateType to a non-empty value without "Optimum" recomputes this flag
                // from compType and replaces anything written here.
                return _isThermosyphon; }
            set
            {
                _isThermosyphon = value; }
        }
    }
}
