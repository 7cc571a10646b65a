/*
 * Stores the inputs and results of one heat exchanger selection as get/set properties, and
 * CascadeCondenserResults adds Cond- and Evap-prefixed values on top. No thermal calculation
 * happens here: callers fill the properties and read them back. Side1Channels and Side2Channels
 * are the only derived values. On every read they split PlateNumber and PlateNumber2 into per-pass
 * channel counts, using ChannelType, Side1PassNumber and Side2PassNumber, so those inputs must be
 * set first. The constructor gives most members zero or empty-string defaults and sets both pass
 * numbers to 1, while five string members stay null until assigned.
 */
using System;
using System.Data.SQLite;
using System.Windows;



namespace CalculationLibrary
{
    /// <summary>
    /// Flat data holder. Each public property reads and writes its own backing field with no
    /// validation, conversion or change notification, so a value is returned exactly as it was
    /// stored. Most fields are protected so subclasses can assign them directly. _isHighPressFluid,
    /// _dpRefdis, _stockConn, _DENTypeCode and the two average wall temperature fields are private,
    /// so subclasses must reach them through their properties.
    /// </summary>
    public class HeatExchangerResults
    {
        private bool _isHighPressFluid;
        private double _dpRefdis;
        private string _stockConn;

        /// <summary>
        /// The constructor sets only the two fluid names, to empty strings, so concentration and
        /// pressure start at the double default of 0.
        /// </summary>
        protected string _Side1FluidName;
        protected string _Side2FluidName;
        protected double _Side1FluidConc;
        protected double _Side2FluidConc;
        protected double _Side1FluidPress;
        protected double _Side2FluidPress;

        protected double _HeatExchangerA;
        protected double _HeatExchangerB;
        protected double _HeatExchangerG;
        protected double _HeatExchangerH;
        protected string _HeatExchangerI;
        protected double _HeatExchangerJ;
        protected string _HeatExchangerC;
        protected double _HeatExchangerD;
        private string _DENTypeCode;
        protected string _connSolder;
        protected string _connThread;
        protected double _connL;
        protected double _portDiameter1;
        protected double _portDiameter2;

        protected SelectionStatus _Status;
        protected string _HeatExchangerName;
        protected string _HeatExchangerPicName;
        protected string _ChannelVolume1Cap;
        protected string _ChannelVolume2Cap;

        protected string _PlateType;
        /// <summary>
        /// PlateNumber, PlateNumber2, ChannelType and the two pass numbers are read afresh by
        /// Side1Channels and Side2Channels on each call. Nothing is cached, so changing any of them
        /// changes the next result.
        /// </summary>
        protected int _PlateNumber;
        protected double _LengthOfPackage;
        /// <summary>
        /// Both channel getters test this with Contains("LH"), so it must not be null when they
        /// run. The constructor starts it as an empty string, which matches no "LH" layout and
        /// sends both getters down the pass-number path.
        /// </summary>
        protected string _ChannelType;
        protected string _ChannelType2;
        protected UnitConnectionType _UnitConnection;
        protected int _UnitNumber;
        protected bool _CoCurrent;

        protected double _HeatExchangerLoad;
        protected double _HeatFlux;
        protected double _HeatExchangerMargin;
        protected double _HeatExchangerArea;
        protected double _HeatExchangerWeight;

        protected double _ChannelVolume1;
        protected double _ChannelVolume2;

        protected double _AvailableHeatTransferCoefficient;
        protected double _RequiredHeatTransferCoefficient;
        protected double _FoulingFactor;
        protected double _FoulingFactor1;
        protected double _FoulingFactor2;

        protected double _PressureDropSide1;
        protected double _PressureDropSide2;

        protected double _InletTempSide1;
        protected double _InletTempSide2;
        protected double _OutletTempSide1;
        protected double _OutletTempSide2;

        protected double _MassFlowSide1;
        protected double _MassFlowSide2;
        protected double _VolumetricFlowSide1;
        protected double _VolumetricFlowSide2;

        protected double _MTD;

        protected double _ChannelPressureDrop1;
        protected double _ChannelPressureDrop2;
        protected double _ConnectionPressureDrop1;
        protected double _ConnectionPressureDrop2;
        protected double _PortVelocity1;
        protected double _PortVelocity2;
        protected double _ChannelVelocity1;
        protected double _ChannelVelocity2;
        protected double _Re1;
        protected double _Re2;

        protected double _FilmHTC1;
        protected double _FilmHTC2;
        private double _WallTempAve1;
        private double _WallTempAve2;
        protected double _WallTempMin1;
        protected double _WallTempMin2;

        protected double _ReferTemp1;
        protected double _ReferTemp2;

        protected double _LiquidViscosity1;
        protected double _LiquidViscosity2;
        protected double _VaporViscosity1;
        protected double _VaporViscosity2;

        protected double _LiquidDensity1;
        protected double _LiquidDensity2;
        protected double _VaporDensity1;
        protected double _VaporDensity2;

        protected double _LiquidHeatCapacity1;
        protected double _LiquidHeatCapacity2;
        protected double _VaporHeatCapacity1;
        protected double _VaporHeatCapacity2;

        protected double _LiquidThermalConductivity1;
        protected double _LiquidThermalConductivity2;
        protected double _VaporThermalConductivity1;
        protected double _VaporThermalConductivity2;

        protected double _LatentHeat1;
        protected double _LatentHeat2;

        protected string _Message;

        protected double _PortRefinVelocity;

        protected double _MaxWoringTemp;

        protected int _PlateNumber2;

        /// <summary>
        /// _AppType, _HeatExchangerType and _maxOpress get no value in the constructor, so they
        /// stay null until set, unlike most other string fields here.
        /// </summary>
        protected string _AppType;

        protected string _HeatExchangerType;
        protected string _maxOpress;

        /// <summary>
        /// Numeric value kept separately from the string _maxOpress; setting either property never
        /// updates the other.
        /// </summary>
        protected double _MaxOperPress;

        /// <summary>
        /// Initialised at its declaration rather than in the constructor body, so it reads as an
        /// empty string, not null, from the start.
        /// </summary>
        protected string _PlateCode = "";

        /// <summary>
        /// Sets explicit starting values so a fresh result reads as empty: strings become "",
        /// numbers 0, Status NoWarning, UnitConnection Parallel, CoCurrent false and both pass
        /// numbers 1. Members not listed keep their language defaults. For AppType,
        /// HeatExchangerType, maxOpress, Side1ConnPicName and Side2ConnPicName that default is
        /// null, so callers that format these must handle null.
        /// </summary>
        public HeatExchangerResults()
        {
            this._Status = SelectionStatus.NoWarning;
            this._HeatExchangerName = "";
            this._HeatExchangerPicName = "";
            this._PlateType = "";
            this._PlateNumber = 0;
            // Starting both pass numbers at 1 makes the channel getters allocate one slot for a
            // non-"LH" layout. A pass number of 0 would give an empty array, and the write to slot
            // 0 would then throw whenever the plate count is positive.
            this.Side1PassNumber = 1;
            this.Side2PassNumber = 1;
            this._ChannelType = "";
            this._ChannelType2 = "";
            this._ChannelVolume1Cap = "";
            this._ChannelVolume2Cap = "";
            this._UnitConnection = UnitConnectionType.Parallel;
            this._UnitNumber = 0;
            this._CoCurrent = false;
            this._HeatExchangerLoad = 0.0;
            this._HeatFlux = 0.0;
            this._HeatExchangerMargin = 0.0;
            this._HeatExchangerArea = 0.0;
            this._HeatExchangerWeight = 0.0;
            this._ChannelVolume1 = 0.0;
            this._ChannelVolume2 = 0.0;
            this._AvailableHeatTransferCoefficient = 0.0;
            this._RequiredHeatTransferCoefficient = 0.0;
            this._FoulingFactor = 0.0;
            this._PressureDropSide1 = 0.0;
            this._PressureDropSide2 = 0.0;
            this._InletTempSide1 = 0.0;
            this._InletTempSide2 = 0.0;
            this._OutletTempSide1 = 0.0;
            this._OutletTempSide2 = 0.0;
            this._MassFlowSide1 = 0.0;
            this._MassFlowSide2 = 0.0;
            this._VolumetricFlowSide1 = 0.0;
            this._VolumetricFlowSide2 = 0.0;
            this._MTD = 0.0;
            this._ChannelPressureDrop1 = 0.0;
            this._ChannelPressureDrop2 = 0.0;
            this._ConnectionPressureDrop1 = 0.0;
            this._ConnectionPressureDrop2 = 0.0;
            this._PortVelocity1 = 0.0;
            this._PortVelocity2 = 0.0;
            this._ChannelVelocity1 = 0.0;
            this._ChannelVelocity2 = 0.0;
            this._Re1 = 0.0;
            this._Re2 = 0.0;
            this._FilmHTC1 = 0.0;
            this._FilmHTC2 = 0.0;
            this._WallTempMin1 = 0.0;
            this._WallTempMin2 = 0.0;
            this._ReferTemp1 = 0.0;
            this._ReferTemp2 = 0.0;
            this._LiquidViscosity1 = 0.0;
            this._LiquidViscosity2 = 0.0;
            this._VaporViscosity1 = 0.0;
            this._VaporViscosity2 = 0.0;
            this._LiquidDensity1 = 0.0;
            this._LiquidDensity2 = 0.0;
            this._VaporDensity1 = 0.0;
            this._VaporDensity2 = 0.0;
            this._LiquidHeatCapacity1 = 0.0;
            this._LiquidHeatCapacity2 = 0.0;
            this._VaporHeatCapacity1 = 0.0;
            this._VaporHeatCapacity2 = 0.0;
            this._LiquidThermalConductivity1 = 0.0;
            this._LiquidThermalConductivity2 = 0.0;
            this._VaporThermalConductivity1 = 0.0;
            this._VaporThermalConductivity2 = 0.0;
            this._LatentHeat1 = 0.0;
            this._LatentHeat2 = 0.0;
            this._portDiameter1 = 0.0;
            this._portDiameter2 = 0.0;

            // Cost values, TestPress and the fluid names are set through plain setters that do
            // nothing beyond storing the value, so this is the same as writing the fields.
            this.CostUnit = "";
            this.FixedCost = 0.0;
            this.FlexCost = 0.0;
            this.TotalCost = 0.0;
            this._Message = "";
            this.TestPress = 0.0;
            this._connSolder = "";
            this._connThread = "";
            this._connL = 0;
            this._DENTypeCode = "";

            this._HeatExchangerA = 0.0;
            this._HeatExchangerB = 0.0;
            this._HeatExchangerG = 0.0;
            this._HeatExchangerH = 0.0;
            this._HeatExchangerI = "";
            this._HeatExchangerJ = 0.0;
            this._HeatExchangerC = "";
            this._HeatExchangerD = 0.0;

            this.Side1FluidName = "";
            this.Side2FluidName = "";
            this.stockConn = "";

            this._PortRefinVelocity = 0.0;
            this._MaxWoringTemp = 0.0;
            this._PlateNumber2 = 0;

            this._MaxOperPress = 0.0;

            this._dpRefdis = 0.0;
        }

        /// <summary>
        /// Not assigned in the constructor, so it starts false.
        /// </summary>
        public bool isHighPressFluid
        {
            get { return _isHighPressFluid; }
            set { _isHighPressFluid = value; }
        }
        public double dpRefdis
        {
            get { return _dpRefdis; }
            set { _dpRefdis = value; }
        }
        public string stockConn
        {
            get { return _stockConn; }
            set { _stockConn = value; }
        }
        public string Side1FluidName
        {
            get { return this._Side1FluidName; }
            set { this._Side1FluidName = value; }
        }
        public string Side2FluidName
        {
            get { return this._Side2FluidName; }
            set { this._Side2FluidName = value; }
        }
        public double Side1FluidConc
        {
            get { return this._Side1FluidConc; }
            set { this._Side1FluidConc = value; }
        }
        public double Side2FluidConc
        {
            get { return this._Side2FluidConc; }
            set { this._Side2FluidConc = value; }
        }
        public double Side1FluidPress
        {
            get { return this._Side1FluidPress; }
            set { this._Side1FluidPress = value; }
        }
        public double Side2FluidPress
        {
            get { return this._Side2FluidPress; }
            set { this._Side2FluidPress = value; }
        }

        public double HeatExchangerA
        {
            get { return _HeatExchangerA; }
            set { _HeatExchangerA = value; }
        }
        public double HeatExchangerB
        {
            get { return _HeatExchangerB; }
            set { _HeatExchangerB = value; }
        }
        public double HeatExchangerG
        {
            get { return _HeatExchangerG; }
            set { _HeatExchangerG = value; }
        }
        public double HeatExchangerH
        {
            get { return _HeatExchangerH; }
            set { _HeatExchangerH = value; }
        }
        public string HeatExchangerI
        {
            get { return _HeatExchangerI; }
            set { _HeatExchangerI = value; }
        }
        public double HeatExchangerJ
        {
            get { return _HeatExchangerJ; }
            set { _HeatExchangerJ = value; }
        }
        public string HeatExchangerC
        {
            get { return _HeatExchangerC; }
            set { _HeatExchangerC = value; }
        }
        public double HeatExchangerD
        {
            get { return _HeatExchangerD; }
            set { _HeatExchangerD = value; }
        }

        /// <summary>
        /// The only route for subclasses to read or set the private _DENTypeCode.
        /// </summary>
        public string DENTypeCode
        {
            get { return _DENTypeCode; }
            set { _DENTypeCode = value; }
        }
        public string connSolder
        {
            get { return _connSolder; }
            set { _connSolder = value; }
        }
        public string connThread
        {
            get { return _connThread; }
            set { _connThread = value; }
        }
        public double connL
        {
            get { return _connL; }
            set { _connL = value; }
        }

        

        /// <summary>
        /// TotalCost is stored on its own; this class never sums it from FixedCost and FlexCost, so
        /// callers must keep the three consistent themselves.
        /// </summary>
        public string CostUnit { get; set; }
        public double FixedCost { get; set; }
        public double FlexCost { get; set; }
        public double TotalCost { get; set; }
        public double TestPress { get; set; }                   //耐压
        public int Side1PassNumber { get; set; }                //设备程数,只有FP时用,一般默认为2为一程.但有1/3程的设备1/3程为1 
        public int Side2PassNumber { get; set; }                //设备程数,只有FP时用,一般默认为2为一程.但有1/3程的设备1/3程为1
        /// <summary>
        /// Builds a new array on each read, so editing the returned array changes nothing stored.
        /// Example without "LH", with both pass numbers 1 and PlateNumber 31: one slot, (31 - 1) /
        /// 2 = 15. With PlateNumber 30 it gives 29 / 2 = 14, and the odd channel goes to side 2.
        /// </summary>
        public int[] Side1Channels                              //侧1的配流板道数
        {
            get
            {
                int[] cc = null;
                int sum, temp;
                // PN1 feeds slot 0 and PN2 feeds slot 1. For an "LH" channel type the two plate
                // counts swap roles, so PlateNumber2 becomes the first group.
                int PN1 = PlateNumber;
                int PN2 = PlateNumber2;
                // An "LH" type gives exactly two slots whatever Side1PassNumber is.
                if (ChannelType.Contains("LH"))
                {
                    cc = new int[2];
                    PN1 = PlateNumber2;
                    PN2 = PlateNumber;
                }
                else
                {
                    // One slot per pass. With more than two passes only slots 0 and 1 are filled
                    // and the rest stay 0. With one pass there is no slot 1, which is why the PN2
                    // step below also checks Side1PassNumber > 1.
                    cc = new int[Side1PassNumber];
                }

                // A plate count of 0 or less leaves slot 0 at its default of 0.
                if (PN1 > 0)
                {
                    // In the default case side 1 takes sum / 2 here and Side2Channels takes the
                    // remainder, sum - sum / 2, so the two slot-0 values together equal PN1 - 1.
                    sum = (int)(PN1 - 1);
                    // With one pass on side 1 and two on side 2, side 1 keeps the whole PN1 - 1
                    // instead of half. Example: PN1 31 gives cc[0] = 30 here, while Side2Channels
                    // still reports 15 in its slot 0 for these pass numbers.
                    if (Side1PassNumber == 1 && Side2PassNumber == 2)
                    {
                        temp = sum;
                    }
                    else
                    {
                        // Integer division rounds down, so an odd sum leaves side 1 one channel
                        // short of side 2: sum 29 gives 14 here and 15 in Side2Channels.
                        temp = (int)(sum / 2);
                    }
                    cc[0] = temp;
                }
                // Slot 1 is PN2 halved and rounded down; for example PN2 15 gives 7. The step is
                // skipped when PN2 is 0 or side 1 has a single pass, and in that case a non-"LH"
                // array has no slot 1 to write.
                if (PN2 > 0 && Side1PassNumber > 1)
                {
                    sum = (int)PN2;
                    temp = (int)(sum / 2);
                    cc[1] = temp;
                }
                // For "LH", slot 1 is set from PlateNumber whatever the pass numbers are. This
                // repeats the same value if the step above already ran, and gives 0 when
                // PlateNumber is 0. Example: PlateNumber 20, PlateNumber2 11 and passes 1/1 give
                // [(11 - 1) / 2, 20 / 2] = [5, 10].
                if (ChannelType.Contains("LH"))
                {
                    sum = (int)PN2;
                    temp = (int)(sum / 2);
                    cc[1] = temp;
                }
                return cc;
            }
        }
        /// <summary>
        /// Counterpart of Side1Channels for side 2. It reads the same inputs but sizes the array by
        /// Side2PassNumber. Where Side1Channels takes the rounded-down half, this getter takes the
        /// rounded-up half, sum - sum / 2. Example without "LH", with both pass numbers 1 and
        /// PlateNumber 30: 29 - 14 = 15.
        /// </summary>
        public int[] Side2Channels                                                 //侧2的配流板道数
        {
            get
            {
                int[] cc = null;
                int sum, temp;
                int PN1 = PlateNumber;
                int PN2 = PlateNumber2;
                // Uses the same "LH" swap and fixed two-slot array as Side1Channels, so both
                // getters report the same plate groups in the same slot order.
                if (ChannelType.Contains("LH"))
                {
                    cc = new int[2];
                    PN1 = PlateNumber2;
                    PN2 = PlateNumber;
                }
                else
                {
                    // Sized by Side2PassNumber. A value of 0 leaves no slot 0, and the write below
                    // then throws when PN1 is positive.
                    cc = new int[Side2PassNumber];
                }

                if (PN1 > 0)
                {
                    sum = (int)PN1 - 1;
                    // With two passes on side 1 and one on side 2, slot 0 takes PN1 itself rather
                    // than a share of PN1 - 1. Example: PN1 31 gives 31 here, while Side1Channels
                    // gives (31 - 1) / 2 = 15 for the same pass numbers.
                    if (Side1PassNumber == 2 && Side2PassNumber == 1)
                    {
                        temp = PN1;
                    }
                    else
                    {
                        // Rounded-up half: sum 29 gives 29 - 14 = 15, one channel more than side 1
                        // gets from the same sum.
                        temp = sum - sum / 2;
                    }
                    cc[0] = temp;
                }
                // Slot 1 holds the rounded-up half of PN2: PN2 15 gives 8 here, against 7 in
                // Side1Channels when side 1 also fills its slot 1. The step is skipped when PN2 is
                // 0 or side 2 has one pass.
                if (PN2 > 0 && Side2PassNumber > 1)
                {
                    sum = (int)PN2;
                    temp = sum - sum / 2;
                    cc[1] = temp;
                }
                // For "LH", slot 1 is filled from PlateNumber regardless of pass numbers. Example:
                // PlateNumber 20, PlateNumber2 11 and passes 1/1 give [5, 10], the same as
                // Side1Channels. PlateNumber 21 gives 11 here against 10 on side 1.
                if (ChannelType.Contains("LH"))
                {
                    sum = (int)PN2;
                    temp = sum - sum / 2;
                    cc[1] = temp;
                }
                return cc;
            }
        }
        public double portDiameter1
        {
            get { return this._portDiameter1; }
            set { this._portDiameter1 = value; }
        }
        public double portDiameter2
        {
            get { return this._portDiameter2; }
            set { this._portDiameter2 = value; }
        }
        /// <summary>
        /// Starts as SelectionStatus.NoWarning and is changed only by callers; nothing in this
        /// class sets it afterwards.
        /// </summary>
        public SelectionStatus Status
        {
            get { return this._Status; }
            set { this._Status = value; }
        }
        public string HeatExchangerName
        {
            get { return this._HeatExchangerName; }
            set { this._HeatExchangerName = value; }
        }
        public string HeatExchangerPicName
        {
            get { return this._HeatExchangerPicName; }
            set { this._HeatExchangerPicName = value; }
        }

        /// <summary>
        /// Neither picture name is set by the constructor, so both read as null until assigned.
        /// </summary>
        public string Side1ConnPicName { get; set; }    //Side1连接方式图片名
        public string Side2ConnPicName { get; set; }    //Side2连接方式图片名

        public string ChannelVolume1Cap
        {
            get { return this._ChannelVolume1Cap; }
            set { this._ChannelVolume1Cap = value; }
        }
        public string ChannelVolume2Cap
        {
            get { return this._ChannelVolume2Cap; }
            set { this._ChannelVolume2Cap = value; }
        }
        public string PlateType
        {
            get { return this._PlateType; }
            set { this._PlateType = value; }
        }
        /// <summary>
        /// Both channel getters read this as the first plate group, or as the second group when
        /// ChannelType contains "LH".
        /// </summary>
        public int PlateNumber
        {
            get { return this._PlateNumber; }
            set { this._PlateNumber = value; }
        }
        public double LengthOfPackage
        {
            get { return this._LengthOfPackage; }
            set { this._LengthOfPackage = value; }
        }
        /// <summary>
        /// Assigning null here makes the next read of Side1Channels or Side2Channels throw, because
        /// both getters call Contains on this value.
        /// </summary>
        public string ChannelType
        {
            get { return this._ChannelType; }
            set { this._ChannelType = value; }
        }
        public string ChannelType2
        {
            get { return this._ChannelType2; }
            set { this._ChannelType2 = value; }
        }
        public UnitConnectionType UnitConnection
        {
            get { return this._UnitConnection; }
            set { this._UnitConnection = value; }
        }
        public int UnitNumber
        {
            get { return this._UnitNumber; }
            set { this._UnitNumber = value; }
        }
        public bool CoCurrent
        {
            get { return this._CoCurrent; }
            set { this._CoCurrent = value; }
        }
        public double HeatExchangerLoad
        {
            get { return this._HeatExchangerLoad; }
            set { this._HeatExchangerLoad = value; }
        }
        public double HeatFlux
        {
            get { return this._HeatFlux; }
            set { this._HeatFlux = value; }
        }
        public double HeatExchangerMargin
        {
            get { return this._HeatExchangerMargin; }
            set { this._HeatExchangerMargin = value; }
        }
        public double HeatExchangerArea
        {
            get { return this._HeatExchangerArea; }
            set { this._HeatExchangerArea = value; }
        }
        public double HeatExchangerWeight
        {
            get { return this._HeatExchangerWeight; }
            set { this._HeatExchangerWeight = value; }
        }
        public double ChannelVolume1
        {
            get { return this._ChannelVolume1; }
            set { this._ChannelVolume1 = value; }
        }
        public double ChannelVolume2
        {
            get { return this._ChannelVolume2; }
            set { this._ChannelVolume2 = value; }
        }
        public double AvailableHeatTransferCoefficient
        {
            get { return this._AvailableHeatTransferCoefficient; }
            set { this._AvailableHeatTransferCoefficient = value; }
        }
        public double RequiredHeatTransferCoefficient
        {
            get { return this._RequiredHeatTransferCoefficient; }
            set { this._RequiredHeatTransferCoefficient = value; }
        }
        public double FoulingFactor
        {
            get { return this._FoulingFactor; }
            set { this._FoulingFactor = value; }
        }
        public double FoulingFactor1
        {
            get { return this._FoulingFactor1; }
            set { this._FoulingFactor1 = value; }
        }
        public double FoulingFactor2
        {
            get { return this._FoulingFactor2; }
            set { this._FoulingFactor2 = value; }
        }
        public double PressureDropSide1
        {
            get { return this._PressureDropSide1; }
            set { this._PressureDropSide1 = value; }
        }
        public double PressureDropSide2
        {
            get { return this._PressureDropSide2; }
            set { this._PressureDropSide2 = value; }
        }
        public double InletTempSide1
        {
            get { return this._InletTempSide1; }
            set { this._InletTempSide1 = value; }
        }
        public double InletTempSide2
        {
            get { return this._InletTempSide2; }
            set { this._InletTempSide2 = value; }
        }
        public double OutletTempSide1
        {
            get { return this._OutletTempSide1; }
            set { this._OutletTempSide1 = value; }
        }
        public double OutletTempSide2
        {
            get { return this._OutletTempSide2; }
            set { this._OutletTempSide2 = value; }
        }
        public double MassFlowSide1
        {
            get { return this._MassFlowSide1; }
            set { this._MassFlowSide1 = value; }
        }
        public double MassFlowSide2
        {
            get { return this._MassFlowSide2; }
            set { this._MassFlowSide2 = value; }
        }
        public double VolumetricFlowSide1
        {
            get { return this._VolumetricFlowSide1; }
            set { this._VolumetricFlowSide1 = value; }
        }
        public double VolumetricFlowSide2
        {
            get { return this._VolumetricFlowSide2; }
            set { this._VolumetricFlowSide2 = value; }
        }
        public double MTD
        {
            get { return this._MTD; }
            set { this._MTD = value; }
        }
        public double ChannelPressureDrop1
        {
            get { return this._ChannelPressureDrop1; }
            set { this._ChannelPressureDrop1 = value; }
        }
        public double ChannelPressureDrop2
        {
            get { return this._ChannelPressureDrop2; }
            set { this._ChannelPressureDrop2 = value; }
        }
        public double ConnectionPressureDrop1
        {
            get { return this._ConnectionPressureDrop1; }
            set { this._ConnectionPressureDrop1 = value; }
        }
        public double ConnectionPressureDrop2
        {
            get { return this._ConnectionPressureDrop2; }
            set { this._ConnectionPressureDrop2 = value; }
        }
        public double PortVelocity1
        {
            get { return this._PortVelocity1; }
            set { this._PortVelocity1 = value; }
        }
        public double PortVelocity2
        {
            get { return this._PortVelocity2; }
            set { this._PortVelocity2 = value; }
        }
        public double ChannelVelocity1
        {
            get { return this._ChannelVelocity1; }
            set { this._ChannelVelocity1 = value; }
        }
        public double ChannelVelocity2
        {
            get { return this._ChannelVelocity2; }
            set { this._ChannelVelocity2 = value; }
        }
        public double Re1
        {
            get { return this._Re1; }
            set { this._Re1 = value; }
        }
        public double Re2
        {
            get { return this._Re2; }
            set { this._Re2 = value; }
        }
        public double FilmHTC1
        {
            get { return this._FilmHTC1; }
            set { this._FilmHTC1 = value; }
        }
        public double FilmHTC2
        {
            get { return this._FilmHTC2; }
            set { this._FilmHTC2 = value; }
        }

        /// <summary>
        /// Public access to the private average wall temperatures. Unlike the minimum wall
        /// temperatures, these are not reset in the constructor and start at the double default of
        /// 0.
        /// </summary>
        public double WallTempAve1
        {
            get { return this._WallTempAve1; }
            set { this._WallTempAve1 = value; }
        }
        public double WallTempAve2
        {
            get { return this._WallTempAve2; }
            set { this._WallTempAve2 = value; }
        }
        public double WallTempMin1
        {
            get { return this._WallTempMin1; }
            set { this._WallTempMin1 = value; }
        }
        public double WallTempMin2
        {
            get { return this._WallTempMin2; }
            set { this._WallTempMin2 = value; }
        }

        public double ReferTemp1
        {
            get { return this._ReferTemp1; }
            set { this._ReferTemp1 = value; }
        }
        public double ReferTemp2
        {
            get { return this._ReferTemp2; }
            set { this._ReferTemp2 = value; }
        }
        public double LiquidViscosity1
        {
            get { return this._LiquidViscosity1; }
            set { this._LiquidViscosity1 = value; }
        }
        public double LiquidViscosity2
        {
            get { return this._LiquidViscosity2; }
            set { this._LiquidViscosity2 = value; }
        }
        public double VaporViscosity1
        {
            get { return this._VaporViscosity1; }
            set { this._VaporViscosity1 = value; }
        }
        public double VaporViscosity2
        {
            get { return this._VaporViscosity2; }
            set { this._VaporViscosity2 = value; }
        }
        public double LiquidDensity1
        {
            get { return this._LiquidDensity1; }
            set { this._LiquidDensity1 = value; }
        }
        public double LiquidDensity2
        {
            get { return this._LiquidDensity2; }
            set { this._LiquidDensity2 = value; }
        }
        public double VaporDensity1
        {
            get { return this._VaporDensity1; }
            set { this._VaporDensity1 = value; }
        }
        public double VaporDensity2
        {
            get { return this._VaporDensity2; }
            set { this._VaporDensity2 = value; }
        }
        public double LiquidHeatCapacity1
        {
            get { return this._LiquidHeatCapacity1; }
            set { this._LiquidHeatCapacity1 = value; }
        }
        public double LiquidHeatCapacity2
        {
            get { return this._LiquidHeatCapacity2; }
            set { this._LiquidHeatCapacity2 = value; }
        }
        public double VaporHeatCapacity1
        {
            get { return this._VaporHeatCapacity1; }
            set { this._VaporHeatCapacity1 = value; }
        }
        public double VaporHeatCapacity2
        {
            get { return this._VaporHeatCapacity2; }
            set { this._VaporHeatCapacity2 = value; }
        }
        public double LiquidThermalConductivity1
        {
            get { return this._LiquidThermalConductivity1; }
            set { this._LiquidThermalConductivity1 = value; }
        }
        public double LiquidThermalConductivity2
        {
            get { return this._LiquidThermalConductivity2; }
            set { this._LiquidThermalConductivity2 = value; }
        }
        public double VaporThermalConductivity1
        {
            get { return this._VaporThermalConductivity1; }
            set { this._VaporThermalConductivity1 = value; }
        }
        public double VaporThermalConductivity2
        {
            get { return this._VaporThermalConductivity2; }
            set { this._VaporThermalConductivity2 = value; }
        }
        /// <summary>
        /// LatenHeat1 and LatenHeat2 are the accessors for _LatentHeat1 and _LatentHeat2; search by
        /// these property names when tracing callers.
        /// </summary>
        public double LatenHeat1
        {
            get { return this._LatentHeat1; }
            set { this._LatentHeat1 = value; }
        }
        public double LatenHeat2
        {
            get { return this._LatentHeat2; }
            set { this._LatentHeat2 = value; }
        }
        public string Message
        {
            get { return this._Message; }
            set { this._Message = value; }
        }

        public double PortRefinVelocity
        {
            get { return this._PortRefinVelocity; }
            set { this._PortRefinVelocity = value; }
        }
        public double MaxWoringTemp
        {
            get { return this._MaxWoringTemp; }
            set { this._MaxWoringTemp = value; }
        }
        /// <summary>
        /// The second plate group read by the channel getters. It feeds slot 1 normally, but slot 0
        /// when ChannelType contains "LH".
        /// </summary>
        public int PlateNumber2
        {
            get { return this._PlateNumber2; }
            set { this._PlateNumber2 = value; }
        }

        public string AppType
        {
            get { return this._AppType; }
            set { this._AppType = value; }
        }

        public string HeatExchangerType
        {
            get { return this._HeatExchangerType; }
            set { this._HeatExchangerType = value; }
        }
        /// <summary>
        /// String value stored apart from MaxOperPress; neither property converts or updates the
        /// other.
        /// </summary>
        public string maxOpress
        {
            get { return this._maxOpress; }
            set { this._maxOpress = value; }
        }

        public double MaxOperPress
        {
            get { return this._MaxOperPress; }
            set { this._MaxOperPress = value; }
        }

        /// <summary>
        /// Reads as an empty string until a caller assigns something else, because its field is
        /// initialised at declaration.
        /// </summary>
        public string PlateCode
        {
            get { return this._PlateCode; }
            set { this._PlateCode = value; }
        }

    }

    /// <summary>
    /// Adds the Cond- and Evap-prefixed values to the base result. Everything else, including the
    /// channel getters and all inherited defaults, comes unchanged from HeatExchangerResults. Its
    /// own fields are private, so any further subclass must go through these properties.
    /// </summary>
    public class CascadeCondenserResults:HeatExchangerResults
    {
        private double _CondBubbleTemp;
        private double _CondDewTemp;
        private double _CondDewPress;
        private double _CondXqIn;
        private double _CondXqOut;
        private double _CondScOut;
        private double _EvapDewTemp;
        private double _EvapDewPress;
        private double _EvapXqIn;
        private double _EvapXqOut;
        private double _EvapShOut;

        /// <summary>
        /// The base constructor runs first, so every inherited default is already set. This body
        /// then zeroes the added values through their setters, which gives the same values as the
        /// double default.
        /// </summary>
        public CascadeCondenserResults()
        {
            this.CondDewTemp = 0.0;
            this.CondDewPress = 0.0;
            this.CondBubbleTemp = 0.0;
            this.CondXqIn = 0.0;
            this.CondXqOut = 0.0;
            this.CondScOut = 0.0;
            this.EvapDewTemp = 0.0;
            this.EvapDewPress = 0.0;
            this.EvapXqIn = 0.0;
            this.EvapXqOut = 0.0;
            this.EvapShOut = 0.0;
        }

        public double CondBubbleTemp
        {
            get { return this._CondBubbleTemp; }
            set { this._CondBubbleTemp = value; }
        }
        public double CondDewTemp
        {
            get { return this._CondDewTemp; }
            set { this._CondDewTemp = value; }
        }
        public double CondDewPress
        {
            get { return this._CondDewPress; }
            set { this._CondDewPress = value; }
        }
        public double CondXqIn 
        {
            get { return this._CondXqIn; }
            set { this._CondXqIn = value; }
        }
        public double CondXqOut
        {
            get { return this._CondXqOut; }
            set { this._CondXqOut = value; }
        }
        public double CondScOut
        {
            get { return this._CondScOut; }
            set { this._CondScOut = value; }
        }
        public double EvapDewTemp
        {
            get { return this._EvapDewTemp; }
            set { this._EvapDewTemp = value; }
        }
        public double EvapDewPress 
        {
            get { return this._EvapDewPress; }
            set { this._EvapDewPress = value; }
        }
        public double EvapXqIn
        {
            get { return this._EvapXqIn; }
            set { this._EvapXqIn = value; }
        }
        public double EvapXqOut 
        {
            get { return this._EvapXqOut; }
            set { this._EvapXqOut = value; }
        }
        public double EvapShOut
        {
            get { return this._EvapShOut; }
            set { this._EvapShOut = value; }
        }

    }
}
