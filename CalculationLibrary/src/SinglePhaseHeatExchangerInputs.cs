using System;
using System.Collections.Generic;

using System.Data.SQLite;

using System.Windows.Forms;

using Microsoft.Win32;

namespace CalculationLibrary
{
    /// <summary>
    /// Public parameters of single-phase heat exchanger
    /// </summary>
    /// <remarks></remarks>
    public class SinglePhaseHeatExchangerInputs : HeatExchangerInputs
    {
        /// <summary>
        /// Type of single-phase heat exchanger
        /// </summary>
        /// <remarks>Fld2Fld</remarks>
        private SinglePhaseHeatExchangerType _SingleHeatExchangerType;
        /// <summary>
        /// Refrigerant indicator for side1 
        /// </summary>
        /// <remarks>default is false; true for Reg</remarks>
        private bool _IsSide1Ref;
        /// <summary>
        /// Refrigerant indicator for side2 
        /// </summary>
        /// <remarks>default is false; true for Reg</remarks>
        private bool _IsSide2Ref;
        /// <summary>
        /// Inlet temperature on side1 
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _InletTemp1;
        /// <summary>
        /// Inlet temperature on side2 
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _InletTemp2;
        /// <summary>
        /// Outlet temperature on side1 
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _OutletTemp1;
        /// <summary>
        /// Outlet temperature on side2 
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _OutletTemp2;
        /// <summary>
        /// Max pressure drop on side1
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _MaxPressureDrop1;
        /// <summary>
        /// Max pressure drop on side2 
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _MaxPressureDrop2;
        /// <summary>
        /// Gas indicator for side1
        /// </summary>
        /// <remarks>
        /// true for Reg and Gas; default is false
        /// </remarks>
        private bool _IsGas1;
        /// <summary>
        /// Gas indicator for side2
        /// </summary>
        /// <remarks>
        /// true for Reg and Gas; default is false
        /// </remarks>
        private bool _IsGas2;
        /// <summary>
        /// Saturated temperature on side1 
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _SatTemp1;
        /// <summary>
        /// Saturated temperature on side2 
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _SatTemp2;
        /// <summary>
        /// LMTD  
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _LMTD;
        /// <summary>
        /// fldAprimary indicator  
        /// </summary>
        /// <remarks>
        /// default is true
        /// </remarks>
        private bool _fldAprimary;
        /// <summary>
        /// indicator of AC1hex is calcing, which will influence resultFlow calculation  
        /// </summary>
        /// <remarks>
        /// default is true
        /// </remarks>
        private bool _iseQCalc;
        /// <summary>
        /// flow of AC  
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _flowAC;
        /// <summary>
        /// flow type of AC  
        /// </summary>
        /// <remarks>
        /// default is true for mflow
        /// </remarks>
        private bool _ismflowAC;
        /// <summary>
        /// max pressure drop of AC  
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _MaxPressureDropAC;
        /// <summary>
        /// heat exchanger name   
        /// </summary>
        /// <remarks>
        /// default is ""
        /// </remarks>
        private string _heatExchangerName;
        /// <summary>
        /// is the outlet temperature [temp side] calculated by the program or the real value 
        /// </summary>
        /// <remarks>
        /// default is True
        /// </remarks>
        private bool _isRealOutletCalc;
        /// <summary>
        /// Standard calculation or not  
        /// </summary>
        /// <remarks>
        /// default is true
        /// </remarks>
        private bool _isstandardCalc;
        /// <summary>
        /// should the program have mixed channels  
        /// </summary>
        /// <remarks>
        /// default is False
        /// </remarks>
        private bool _allowedmixedChannel;
        /// <summary>
        /// can the program use asymmetrical plates inside the result
        /// </summary>
        /// <remarks>
        /// default is True
        /// </remarks>
        private bool _allowedAsyPlates;
        /// <summary>
        /// firstlize which side will have more channels 
        /// </summary>
        /// <remarks>
        /// default is False
        /// </remarks>
        private bool _side1MoreChannel;
        /// <summary>
        /// if D type flooded condenser, if the gconn should be firstly considered 
        /// </summary>
        /// <remarks>
        /// default is False
        /// </remarks>
        private bool _fldABigConn;
        /// <summary>
        /// if D type flooded condenser, if the conn gap should be large
        /// </summary>
        /// <remarks>
        /// default is False
        /// </remarks>
        private bool _fldABigGap;
        /// <summary>
        /// plate type desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        private string _plateMaterial;
        /// <summary>
        /// plate type desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        private string _hexType;
        /// <summary>
        /// plate type desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        private string _productType;
        /// <summary>
        /// market of the program, which will influence some default selection  
        /// </summary>
        /// <remarks>
        /// default is "Europe"
        /// </remarks>
        private string _market;
        /// <summary>
        /// max working pressure desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        private string _maxOpress = "Auto";
        /// <summary>
        /// max working pressure desinated by user for MCF
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        private string _maxOpressMCF = "Auto";
        /// <summary>
        /// max working temperature desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        private string _maxOtemp;
        /// <summary>
        /// min working temperature desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        private string _minOtemp;
        /// <summary>
        /// connection type desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        private string _conType = "Auto";
        /// <summary>
        /// connection size desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        private string _conSize = "Auto";
        /// <summary>
        /// plate thickness desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        private string _plateThickness = "Auto";
        /// <summary>
        /// approve type desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        private string _approveType = "Auto";
        /// <summary>
        /// GM desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        private string _gasketMaterial = "Auto";
        /// <summary>
        /// GA desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        private string _gasketAchment = "Auto";
        /// <summary>
        /// Plant name fully automatic 
        /// </summary>
        /// <remarks>
        /// default is "Kamnik"
        /// </remarks>
        private string _plantName = "Auto";
        /// <summary>
        /// DE concept desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "C"
        /// </remarks>
        private string _deConcept = "Auto";
        /// <summary>
        /// num of channels on side1 for firstP
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private int _chP1S1;
        /// <summary>
        /// num of channels on side1 for secondP
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private int _chP1S2;
        /// <summary>
        /// num of channels on side2 for firstP
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private int _chP2S1;
        /// <summary>
        /// num of channels on side2 for secondP
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private int _chP2S2;
        /// <summary>
        /// max velocity in a port (m/s)
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _portMaxVel;
        /// <summary>
        /// calc mode for DEN TOTAL COST
        /// </summary>
        /// <remarks>
        /// default is DENPreCalc
        /// </remarks>
        private DENCalcMode _DENCalcModeNum;
        /// <summary>
        /// group mode for DEN TOTAL COST
        /// </summary>
        /// <remarks>
        /// default is UnlimitedMode
        /// </remarks>
        private DENGroupingMode _DENGroupingModeNum;
        /// <summary>
        /// AC conditions - AC side Infinity hex inlet temp
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACCirculationTin;
        /// <summary>
        /// AC conditions - AC side Infinity hex inlet mflow
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACCirculationGin;
        /// <summary>
        /// AC conditions - hot side Infinity hex inlet temp
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACCentralHeatingTin;
        /// <summary>
        /// AC conditions - hot side Infinity hex inlet mflow
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACCentralHeatingGin;
        /// <summary>
        /// AC conditions - HEX1cold side max pressure drop
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACHEX1CMaxDP;
        /// <summary>
        /// AC conditions - HEX1hot side max pressure drop
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACHEX1HMaxDP;
        /// <summary>
        /// AC conditions - HEX2cold side max pressure drop
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACHEX2CMaxDP;
        /// <summary>
        /// AC conditions - HEX2hot side max pressure drop
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACHEX2HMaxDP;
        /// <summary>
        /// AC conditions - HEX1 heat load
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACHEX1HeatLoad;
        /// <summary>
        /// AC conditions - HEX2 heat load
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACHEX2HeatLoad;
        /// <summary>
        /// AC conditions - HEX1 margin
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACHEX1Margin;
        /// <summary>
        /// AC conditions - HEX2 margin
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACHEX2Margin;
        /// <summary>
        /// AC conditions - HEX1 cold inlet temp
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACHEX1CTin;
        /// <summary>
        /// AC conditions - HEX1 cold outlet temp
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACHEX1CTout;
        /// <summary>
        /// AC conditions - HEX1 hot inlet temp what should be the infinity hex temp
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACHEX1HTin;
        /// <summary>
        /// AC conditions - HEX1 hot outlet temp
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACHEX1HTout;
        /// <summary>
        /// AC conditions - HEX2 cold inlet temp
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACHEX2CTin;
        /// <summary>
        /// AC conditions - HEX2 cold outlet temp
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACHEX2CTout;
        /// <summary>
        /// AC conditions - HEX2 hot inlet temp what should be the infinity hex temp
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACHEX2HTin;
        /// <summary>
        /// AC conditions - HEX2 hot outlet temp
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACHEX2HTout;
        /// <summary>
        /// AC conditions - HEX2 cold inlet mflow
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACHEX2CGin;
        /// <summary>
        /// AC conditions - HEX1 cold outlet mflow
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACHEX1CGout;
        /// <summary>
        /// AC conditions - HEX1 hot inlet mflow what should be the infinity hex mflow
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACHEX1HGin;
        /// <summary>
        /// AC conditions - HEX2 hot outlet mflow
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACHEX2HGout;
        /// <summary>
        /// AC conditions - num of channels on side1 for firstP for hex2
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private int _ACHEX2chP1S1;
        /// <summary>
        /// AC conditions - num of channels on side1 for secondP for hex2
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private int _ACHEX2chP1S2;
        /// <summary>
        /// AC conditions - num of channels on side2 for firstP for hex2
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private int _ACHEX2chP2S1;
        /// <summary>
        /// AC conditions - num of channels on side2 for secondP for hex2
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private int _ACHEX2chP2S2;
        /// <summary>
        /// AC conditions - num of plates for hex1 desinated by user
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private int _ACHEX2PlateNumber;
        /// <summary>
        /// AC conditions - num of plates for hex2 desinated by user
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private int _ACHEX2PlateNumber2;
        /// <summary>
        /// AC conditions - if HEX2's side1 moreChannel
        /// </summary>
        /// <remarks>
        /// default is False
        /// </remarks>
        private bool _ACHEX2side1MoreChannel;
        /// <summary>
        /// indicator of hex2
        /// </summary>
        /// <remarks>
        /// default is False
        /// </remarks>
        private bool _AC2hex;
        /// <summary>
        /// indicator of hex1
        /// </summary>
        /// <remarks>
        /// default is False
        /// </remarks>
        private bool _AC1hex;
        /// <summary>
        /// previous node
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private int _ACCalcNode;
        /// <summary>
        /// firstly define side i is hotter than side j
        /// </summary>
        /// <remarks>
        /// default is True
        /// </remarks>
        private bool _Side1isHotter;
        /// <summary>
        /// hex1 LMTD
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACHEX1LMTD;
        /// <summary>
        /// hex2 LMTD
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _ACHEX2LMTD;
        /// <summary>
        /// indicate if the program believes that hot side need more port connections then least connection side
        /// </summary>
        /// <remarks>
        /// default is False
        /// </remarks>
        private bool _isHmoreL;
        /// <summary>
        /// min port connections from all sides
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        private double _connL;

        /// <summary>
        /// Indicate that if the HEX2 has a different tout from HEX1 or not 
        /// </summary>
        /// <remarks>
        /// <para>Default is True</para>
        /// </remarks>
        private bool _ACHToutInput = true;

        /// <summary>
        /// Indicate that if the output the seperated margin result
        /// </summary>
        /// <remarks>
        /// <para>Default is True</para>
        /// </remarks>
        private bool _ACseparatedMargin = true;

        /// <summary>
        /// Indicate that if the output the seperated DP result
        /// </summary>
        /// <remarks>
        /// <para>Default is True</para>
        /// </remarks>
        private bool _ACseparatedDP = true;


        /// <summary>
        /// Indicate that if the price of the heat exchanger is important or not
        /// </summary>
        /// <remarks>
        /// <para>Default is True</para>
        /// </remarks>
        private bool _concernPrice = true;
        /// <summary>
        /// Weight of single HEX of price when the sum of price is important
        /// </summary>
        /// <remarks>
        /// <para>Default is 1</para>
        /// </remarks>
        private int _wPrice1 = 1;
        /// <summary>
        /// Weight of single HEX of price when the sum of price is important
        /// </summary>
        /// <remarks>
        /// <para>Default is 1</para>
        /// </remarks>
        private int _wPrice2 = 1;
        /// <summary>
        /// Weight of the HEX of price
        /// </summary>
        /// <remarks>
        /// <para>Default is 1</para>
        /// </remarks>
        private int _wPrice = 1;
        /// <summary>
        /// plate material desinated by user  
        /// </summary>
        /// <remarks>
        /// <para>Default is "Auto"</para>
        /// </remarks>
        private string _plateMaterialACHEX2 = "Auto";
        /// <summary>
        /// AC conditions - plate type of hex2 desinated by user  
        /// </summary>
        /// <remarks>
        /// <para>Default is ""</para>
        /// </remarks>
        private string _ACHEX2PlateType = "";
        /// <summary>
        /// AC conditions - channel type of hex2 desinated by user  
        /// </summary>
        /// <remarks>
        /// <para>Default is "Auto"</para>
        /// </remarks>
        private string _ACHEX2ChannelType = "Auto";
        /// <summary>
        /// max working pressure desinated by user  
        /// </summary>
        /// <remarks>
        /// <para>Default is "Auto"</para>
        /// </remarks>
        private string _maxOpressACHEX2 = "Auto";
        /// <summary>
        /// max working temperature desinated by user  
        /// </summary>
        /// <remarks>
        /// <para>Default is "Auto"</para>
        /// </remarks>
        private string _maxOtempACHEX2 = "Auto";
        /// <summary>
        /// min working temperature desinated by user  
        /// </summary>
        /// <remarks>
        /// <para>Default is "Auto"</para>
        /// </remarks>
        private string _minOtempACHEX2 = "Auto";
        /// <summary>
        /// connection type desinated by user  
        /// </summary>
        /// <remarks>
        /// <para>Default is "Auto"</para>
        /// </remarks>
        private string _conTypeACHEX2 = "Auto";
        /// <summary>
        /// connection size desinated by user  
        /// </summary>
        /// <remarks>
        /// <para>Default is "Auto"</para>
        /// </remarks>
        private string _conSizeACHEX2 = "Auto";
        /// <summary>
        /// plate thickness desinated by user  
        /// </summary>
        /// <remarks>
        /// <para>Default is "Auto"</para>
        /// </remarks>
        private string _plateThicknessACHEX2 = "Auto";
        /// <summary>
        /// Indicate that if program have called getpropositions yet
        /// </summary>
        /// <remarks>
        /// <para>Default is "False"</para>
        /// </remarks>
        private bool _hadCallProperties;
        /// <summary>
        /// default plate thickness list
        /// </summary>
        /// <remarks>
        /// <para>Default is "null"</para>
        /// </remarks>
        private List<string> _plateThicknessList;
        /// <summary>
        /// default plate list
        /// </summary>
        /// <remarks>
        /// <para>Default is "null"</para>
        /// </remarks>
        private List<string> _plateList;
        /// <summary>
        /// default plate material list
        /// </summary>
        /// <remarks>
        /// <para>Default is "null"</para>
        /// </remarks>
        private List<string> _plateMaterialList;
        /// <summary>
        /// default plate thickness list HEX2
        /// </summary>
        /// <remarks>
        /// <para>Default is "null"</para>
        /// </remarks>
        private List<string> _plateThicknessListACHEX2;
        /// <summary>
        /// default plate material list HEX2
        /// </summary>
        /// <remarks>
        /// <para>Default is "null"</para>
        /// </remarks>
        private List<string> _plateMaterialListACHEX2;
        /// <summary>
        /// default channel type list
        /// </summary>
        /// <remarks>
        /// <para>Default is "null"</para>
        /// </remarks>
        private List<string> _channelTypeList;
        /// <summary>
        /// max and min number of plates
        /// </summary>
        /// <remarks>
        /// <para>Default is an array of two zeros</para>
        /// </remarks>
        private int[] _maxminPlateNumber = new int[2];
        /// <summary>
        /// max and min number of HEX2 plates
        /// </summary>
        /// <remarks>
        /// <para>Default is an array of two zeros</para>
        /// </remarks>
        private int[] _maxminPlateNumberACHEX2 = new int[2];
        /// <summary>
        /// indicator of resistance is belong to group method or not
        /// </summary>
        /// <remarks>
        /// <para>Default is "False"</para>
        /// </remarks>
        private bool _resultIsMixed;
        /// <summary>
        /// indicator of resistance is DCS2 or 3
        /// </summary>
        /// <remarks>
        /// <para>Default is "False"</para>
        /// </remarks>
        private bool _resultIsBlockMixed;
        /// <summary>
        /// indicator of resistance is belong to group method or not for HEX2
        /// </summary>
        /// <remarks>
        /// <para>Default is "False"</para>
        /// </remarks>
        private bool _resultIsMixedACHEX2;
        /// <summary>
        /// indicator of resistance is DCS2 or 3 for HEX2
        /// </summary>
        /// <remarks>
        /// <para>Default is "False"</para>
        /// </remarks>
        private bool _resultIsBlockMixedACHEX2;
        /// <summary>
        /// plate code desinated by user
        /// </summary>
        /// <remarks>
        /// <para>Default is ""</para>
        /// </remarks>
        private string _plateCodeACHEX2 = "";
        /// <summary>
        /// application type guessed by the program
        /// </summary>
        /// <remarks>
        /// <para>Default is ""</para>
        /// </remarks>
        private string _appTypeID = "";
        /// <summary>
        /// application  guessed by the program
        /// </summary>
        /// <remarks>
        /// <para>Default is ""</para>
        /// </remarks>
        private string _appID = "";
        /// <summary>
        /// original plate thickness desinated by user
        /// </summary>
        /// <remarks>
        /// <para>Default is "Auto"</para>
        /// </remarks>
        private string _plateThicknessOrg = "Auto";
        /// <summary>
        /// original plate material desinated by user  
        /// </summary>
        /// <remarks>
        /// <para>Default is "Auto"</para>
        /// </remarks>
        private string _plateMaterialOrg = "Auto";

        /// <summary>
        /// Euro to RMB (How much money is 1 Euro?)
        /// </summary>
        /// <remarks>
        /// <para>Default is "0"</para>
        /// </remarks>
        private double _EURtoRMBValue;

        /// <summary>
        /// Is DCS project or not
        /// </summary>
        /// <remarks>
        /// <para>Default is "false"</para>
        /// </remarks>
        private bool _isDCS;

        /// <summary>
        /// constructor
        /// </summary>
        /// <remarks></remarks>
        public SinglePhaseHeatExchangerInputs()
        {
            // Field initializers run before this body, so any value assigned here replaces the
            // initializer. _plantName and _deConcept start as "Auto" but end as "Kamnik" and "C".
            // Fields not listed here keep their initializer or the type default. For example,
            // _maxOpressMCF and the ACHEX2 option strings stay "Auto", _ACHEX2side1MoreChannel
            // stays false, and the lists stay null.
            _SingleHeatExchangerType = SinglePhaseHeatExchangerType.Fld2Fld;
            _IsSide1Ref = false;
            _IsSide2Ref = false;
            _InletTemp1 = 0;
            _InletTemp2 = 0;
            _OutletTemp1 = 0;
            _OutletTemp2 = 0;
            _MaxPressureDrop1 = 0;
            _MaxPressureDrop2 = 0;
            _IsGas1 = false;
            _IsGas2 = false;
            _SatTemp1 = 0;
            _SatTemp2 = 0;
            _LMTD = 0;
            _fldAprimary = true;
            _flowAC = 0;
            _ismflowAC = true;
            _MaxPressureDropAC = 0;
            _heatExchangerName = "";
            _isRealOutletCalc = true;
            _isstandardCalc = true;
            _side1MoreChannel = false;
            _allowedmixedChannel = false;
            _allowedAsyPlates = true;
            _fldABigConn = false;
            _fldABigGap = false;

            // "Auto" is the value that marks a user option as not chosen. Every string option set
            // here starts with it, so an unset option compares equal to "Auto".
            _plateMaterial = "Auto";
            _hexType = "Auto";
            _productType = "Auto";
            _maxOpress = "Auto";
            _maxOtemp = "Auto";
            _minOtemp = "Auto";
            _conType = "Auto";
            _conSize = "Auto";
            _plateThickness = "Auto";
            _approveType = "Auto";
            _gasketMaterial = "Auto";
            _gasketAchment = "Auto";

            // The market, plant and DE concept start with fixed values instead of "Auto".
            _market = "Europe";
            _plantName = "Kamnik";
            _deConcept = "C";

            _chP1S1 = 0;
            _chP1S2 = 0;
            _chP2S1 = 0;
            _chP2S2 = 0;

            // This starts true, so a fresh instance is treated as if the first exchanger is being
            // calculated.
            _iseQCalc = true;

            _portMaxVel = 0;

            // The DEN calculation and grouping modes start at DENPreCalc and UnlimitedMode.
            _DENCalcModeNum = DENCalcMode.DENPreCalc;
            _DENGroupingModeNum = DENGroupingMode.UnlimitedMode;

            _ACCirculationTin = 0;
            _ACCirculationGin = 0;
            _ACCentralHeatingTin = 0;
            _ACCentralHeatingGin = 0;
            _ACHEX1CMaxDP = 0;
            _ACHEX1HMaxDP = 0;
            _ACHEX2CMaxDP = 0;
            _ACHEX2HMaxDP = 0;
            _ACHEX1HeatLoad = 0;
            _ACHEX2HeatLoad = 0;
            _ACHEX1Margin = 0;
            _ACHEX2Margin = 0;

            _ACHEX1CTin = 0;
            _ACHEX1CTout = 0;
            _ACHEX1HTin = 0;
            _ACHEX1HTout = 0;
            _ACHEX2CTin = 0;
            _ACHEX2CTout = 0;
            _ACHEX2HTin = 0;
            _ACHEX2HTout = 0;
            _ACHEX2CGin = 0;
            _ACHEX1CGout = 0;
            _ACHEX1HGin = 0;
            _ACHEX2HGout = 0;
            _ACHEX2chP1S1 = 0;
            _ACHEX2chP1S2 = 0;
            _ACHEX2chP2S1 = 0;
            _ACHEX2chP2S2 = 0;

            _ACHEX2PlateType = "";
            _ACHEX2ChannelType = "Auto";
            _ACHEX2PlateNumber = 0;
            _ACHEX2PlateNumber2 = 0;

            _AC1hex = false;
            _AC2hex = false;
            _ACCalcNode = 0;
            // Side 1 starts as the hotter side until a caller sets otherwise.
            _Side1isHotter = true;

            // Price matters by default, and both per-exchanger weights start at 1.
            _concernPrice = true;
            _wPrice1 = 1;
            _wPrice2 = 1;
            // This copies the value of _wPrice1 once, at construction. Later writes to wPrice1 do
            // not change wPrice. With the defaults, all three weights are 1.
            _wPrice = _wPrice1;

            _connL = 0;
        }

        /// <summary>
        /// copy self
        /// </summary>
        /// <remarks></remarks>
        public SinglePhaseHeatExchangerInputs ShallowCopy()
        {
            // MemberwiseClone copies the fields one level deep. The copy and the source share the
            // same List<string> objects and the same maxminPlateNumber arrays. Changing an element
            // in either instance shows up in both, while assigning a new list or array to one does
            // not affect the other. Strings and value fields act independently after the copy.
            return (SinglePhaseHeatExchangerInputs)this.MemberwiseClone();
        }
        /// <summary>
        /// type of single-phase heat exchanger
        /// </summary>
        /// <remarks>Fld2Fld</remarks>
        public SinglePhaseHeatExchangerType SingleHeatExchangerType
        {
            get { return _SingleHeatExchangerType; }
            set { _SingleHeatExchangerType = value; }
        }

        /// <summary>
        /// refrigerant indicator for side1 
        /// </summary>
        /// <remarks>default is false; true for Reg</remarks>
        public bool IsSide1Ref
        {
            get { return _IsSide1Ref; }
            set { _IsSide1Ref = value; }
        }

        /// <summary>
        /// refrigerant indicator for side2 
        /// </summary>
        /// <remarks>default is false; true for Reg</remarks>
        public bool IsSide2Ref
        {
            get { return _IsSide2Ref; }
            set { _IsSide2Ref = value; }
        }

        /// <summary>
        /// Inlet temperature on side1 
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double InletTemp1
        {
            get { return _InletTemp1; }
            set { _InletTemp1 = value; }
        }

        /// <summary>
        /// Inlet temperature on side2 
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double InletTemp2
        {
            get { return _InletTemp2; }
            set { _InletTemp2 = value; }
        }

        /// <summary>
        /// Outlet temperature on side1 
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double OutletTemp1
        {
            get { return _OutletTemp1; }
            set { _OutletTemp1 = value; }
        }

        /// <summary>
        /// Outlet temperature on side2 
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double OutletTemp2
        {
            get { return _OutletTemp2; }
            set { _OutletTemp2 = value; }
        }

        /// <summary>
        /// Max pressure drop on side1
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double MaxPressureDrop1
        {
            get { return _MaxPressureDrop1; }
            set { _MaxPressureDrop1 = value; }
        }

        /// <summary>
        /// Max pressure drop on side2 
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double MaxPressureDrop2
        {
            get { return _MaxPressureDrop2; }
            set { _MaxPressureDrop2 = value; }
        }

        /// <summary>
        /// Gas indicator for side1
        /// </summary>
        /// <remarks>
        /// true for Reg and Gas; default is false
        /// </remarks>
        public bool IsGas1
        {
            get { return _IsGas1; }
            set { _IsGas1 = value; }
        }

        /// <summary>
        /// Gas indicator for side2
        /// </summary>
        /// <remarks>
        /// true for Reg and Gas; default is false
        /// </remarks>
        public bool IsGas2
        {
            get { return _IsGas2; }
            set { _IsGas2 = value; }
        }

        /// <summary>
        /// Saturated temperature on side1 
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double SatTemp1
        {
            get { return _SatTemp1; }
            set { _SatTemp1 = value; }
        }

        /// <summary>
        /// Saturated temperature on side2 
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double SatTemp2
        {
            get { return _SatTemp2; }
            set { _SatTemp2 = value; }
        }

        /// <summary>
        /// LMTD  
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double LMTD
        {
            get { return _LMTD; }
            set { _LMTD = value; }
        }
        /// <summary>
        /// fldAprimary indicator  
        /// </summary>
        /// <remarks>
        /// default is true
        /// </remarks>
        public bool fldAprimary
        {
            get { return _fldAprimary; }
            set { _fldAprimary = value; }
        }

        /// <summary>
        /// indicator of AC1hex is calcing, which will influence resultFlow calculation  
        /// </summary>
        /// <remarks>
        /// default is true
        /// </remarks>
        public bool iseQCalc
        {
            get { return _iseQCalc; }
            set { _iseQCalc = value; }
        }


        /// <summary>
        /// flow of AC  
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double flowAC
        {
            get { return _flowAC; }
            set { _flowAC = value; }
        }

        /// <summary>
        /// flow type of AC  
        /// </summary>
        /// <remarks>
        /// default is true for mflow
        /// </remarks>
        public bool ismflowAC
        {
            get { return _ismflowAC; }
            set { _ismflowAC = value; }
        }

        /// <summary>
        /// max pressure drop of AC  
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double MaxPressureDropAC
        {
            get { return _MaxPressureDropAC; }
            set { _MaxPressureDropAC = value; }
        }

        /// <summary>
        /// heat exchanger name   
        /// </summary>
        /// <remarks>
        /// default is ""
        /// </remarks>
        public string heatExchangerName
        {
            get { return _heatExchangerName; }
            set { _heatExchangerName = value; }
        }

        /// <summary>
        /// is the outlet temperature [temp side] calculated by the program or the real value 
        /// </summary>
        /// <remarks>
        /// default is True
        /// </remarks>
        public bool isRealOutletCalc
        {
            get { return _isRealOutletCalc; }
            set { _isRealOutletCalc = value; }
        }

        /// <summary>
        /// Standard calculation or not  
        /// </summary>
        /// <remarks>
        /// default is true
        /// </remarks>
        public bool isstandardCalc
        {
            get { return _isstandardCalc; }
            set { _isstandardCalc = value; }
        }

        /// <summary>
        /// should the program have mixed channels  
        /// </summary>
        /// <remarks>
        /// default is False
        /// </remarks>
        public bool allowedmixedChannel
        {
            get { return _allowedmixedChannel; }
            set { _allowedmixedChannel = value; }
        }

        /// <summary>
        /// can the program use asymmetrical plates inside the result
        /// </summary>
        /// <remarks>
        /// default is True
        /// </remarks>
        public bool allowedAsyPlates
        {
            get { return _allowedAsyPlates; }
            set { _allowedAsyPlates = value; }
        }

        /// <summary>
        /// firstlize which side will have more channels 
        /// </summary>
        /// <remarks>
        /// default is False
        /// </remarks>
        public bool side1MoreChannel
        {
            get { return _side1MoreChannel; }
            set { _side1MoreChannel = value; }
        }
        /// <summary>
        /// if D type flooded condenser, if the gconn should be firstly considered 
        /// </summary>
        /// <remarks>
        /// default is False
        /// </remarks>
        public bool fldABigConn
        {
            get { return _fldABigConn; }
            set { _fldABigConn = value; }
        }

        /// <summary>
        /// if D type flooded condenser, if the conn gap should be large
        /// </summary>
        /// <remarks>
        /// default is False
        /// </remarks>
        public bool fldABigGap
        {
            get { return _fldABigGap; }
            set { _fldABigGap = value; }
        }

        /// <summary>
        /// plate type desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        public string plateMaterial
        {
            get { return _plateMaterial; }
            set { _plateMaterial = value; }
        }

        /// <summary>
        /// plate type desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        public string hexType
        {
            get { return _hexType; }
            set { _hexType = value; }
        }

        /// <summary>
        /// plate type desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        public string productType
        {
            get { return _productType; }
            set { _productType = value; }
        }

        /// <summary>
        /// market of the program, which will influence some default selection  
        /// </summary>
        /// <remarks>
        /// default is "Europe"
        /// </remarks>
        public string market
        {
            get { return _market; }
            set { _market = value; }
        }

        /// <summary>
        /// max working pressure desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        public string maxOpress
        {
            get { return _maxOpress; }
            set { _maxOpress = value; }
        }
        /// <summary>
        /// max working pressure desinated by user for MCF  
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        public string maxOpressMCF
        {
            // No constructor line sets this, so it keeps its "Auto" initializer.
            get { return _maxOpressMCF; }
            set { _maxOpressMCF = value; }
        }

        /// <summary>
        /// max working temperature desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        public string maxOtemp
        {
            get { return _maxOtemp; }
            set { _maxOtemp = value; }
        }

        /// <summary>
        /// min working temperature desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        public string minOtemp
        {
            get { return _minOtemp; }
            set { _minOtemp = value; }
        }

        /// <summary>
        /// connection type desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        public string conType
        {
            get { return _conType; }
            set { _conType = value; }
        }

        /// <summary>
        /// connection size desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        public string conSize
        {
            get { return _conSize; }
            set { _conSize = value; }
        }

        /// <summary>
        /// plate thickness desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        public string plateThickness
        {
            get { return _plateThickness; }
            set { _plateThickness = value; }
        }
        /// <summary>
        /// approve type desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        public string approveType
        {
            get { return _approveType; }
            set { _approveType = value; }
        }

        /// <summary>
        /// GM desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        public string gasketMaterial
        {
            get { return _gasketMaterial; }
            set { _gasketMaterial = value; }
        }

        /// <summary>
        /// GA desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        public string gasketAchment
        {
            get { return _gasketAchment; }
            set { _gasketAchment = value; }
        }

        /// <summary>
        /// DE concept desinated by user  
        /// </summary>
        /// <remarks>
        /// default is "C"
        /// </remarks>
        public string deConcept
        {
            // The constructor sets this to "C", not to the "Auto" in the field initializer.
            get { return _deConcept; }
            set { _deConcept = value; }
        }

        /// <summary>
        /// Plant name fully automatic 
        /// </summary>
        /// <remarks>
        /// default is "Kamnik"
        /// </remarks>
        public string plantName
        {
            // The constructor sets this to "Kamnik", not to the "Auto" in the field initializer.
            get { return _plantName; }
            set { _plantName = value; }
        }
        /// <summary>
        /// num of channels on side1 for firstP
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public int chP1S1
        {
            get { return _chP1S1; }
            set { _chP1S1 = value; }
        }
        /// <summary>
        /// num of channels on side1 for secondP
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public int chP1S2
        {
            get { return _chP1S2; }
            set { _chP1S2 = value; }
        }
        /// <summary>
        /// num of channels on side2 for firstP
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public int chP2S1
        {
            get { return _chP2S1; }
            set { _chP2S1 = value; }
        }
        /// <summary>
        /// num of channels on side2 for secondP
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public int chP2S2
        {
            get { return _chP2S2; }
            set { _chP2S2 = value; }
        }

        /// <summary>
        /// max velocity in a port (m/s)
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double portMaxVel
        {
            get { return _portMaxVel; }
            set { _portMaxVel = value; }
        }

        /// <summary>
        /// calc mode for DEN TOTAL COST
        /// </summary>
        /// <remarks>
        /// default is DENPreCalc
        /// </remarks>
        public DENCalcMode DENCalcModeNum
        {
            get { return _DENCalcModeNum; }
            set { _DENCalcModeNum = value; }
        }

        /// <summary>
        /// group mode for DEN TOTAL COST
        /// </summary>
        /// <remarks>
        /// default is UnlimitedMode
        /// </remarks>
        public DENGroupingMode DENGroupingModeNum
        {
            get { return _DENGroupingModeNum; }
            set { _DENGroupingModeNum = value; }
        }

        /// <summary>
        /// AC conditions - AC side Infinity hex inlet temp
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACCirculationTin
        {
            get { return _ACCirculationTin; }
            set { _ACCirculationTin = value; }
        }
        /// <summary>
        /// AC conditions - AC side Infinity hex inlet mflow
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACCirculationGin
        {
            get { return _ACCirculationGin; }
            set { _ACCirculationGin = value; }
        }
        /// <summary>
        /// AC conditions - hot side Infinity hex inlet temp
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACCentralHeatingTin
        {
            get { return _ACCentralHeatingTin; }
            set { _ACCentralHeatingTin = value; }
        }
        /// <summary>
        /// AC conditions - hot side Infinity hex inlet mflow
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACCentralHeatingGin
        {
            get { return _ACCentralHeatingGin; }
            set { _ACCentralHeatingGin = value; }
        }
        /// <summary>
        /// AC conditions - HEX1cold side max pressure drop
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACHEX1CMaxDP
        {
            get { return _ACHEX1CMaxDP; }
            set { _ACHEX1CMaxDP = value; }
        }
        /// <summary>
        /// AC conditions - HEX1hot side max pressure drop
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACHEX1HMaxDP
        {
            get { return _ACHEX1HMaxDP; }
            set { _ACHEX1HMaxDP = value; }
        }
        /// <summary>
        /// AC conditions - HEX2cold side max pressure drop
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACHEX2CMaxDP
        {
            get { return _ACHEX2CMaxDP; }
            set { _ACHEX2CMaxDP = value; }
        }
        /// <summary>
        /// AC conditions - HEX2hot side max pressure drop
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACHEX2HMaxDP
        {
            get { return _ACHEX2HMaxDP; }
            set { _ACHEX2HMaxDP = value; }
        }
        /// <summary>
        /// AC conditions - HEX1 heat load
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACHEX1HeatLoad
        {
            get { return _ACHEX1HeatLoad; }
            set { _ACHEX1HeatLoad = value; }
        }
        /// <summary>
        /// AC conditions - HEX2 heat load
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACHEX2HeatLoad
        {
            get { return _ACHEX2HeatLoad; }
            set { _ACHEX2HeatLoad = value; }
        }
        /// <summary>
        /// AC conditions - HEX1 margin
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACHEX1Margin
        {
            get { return _ACHEX1Margin; }
            set { _ACHEX1Margin = value; }
        }
        /// <summary>
        /// AC conditions - HEX2 margin
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACHEX2Margin
        {
            get { return _ACHEX2Margin; }
            set { _ACHEX2Margin = value; }
        }
        /// <summary>
        /// AC conditions - HEX1 cold inlet temp
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACHEX1CTin
        {
            get { return _ACHEX1CTin; }
            set { _ACHEX1CTin = value; }
        }
        /// <summary>
        /// AC conditions - HEX1 cold outlet temp
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACHEX1CTout
        {
            get { return _ACHEX1CTout; }
            set { _ACHEX1CTout = value; }
        }
        /// <summary>
        /// AC conditions - HEX1 hot inlet temp what should be the infinity hex temp
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACHEX1HTin
        {
            get { return _ACHEX1HTin; }
            set { _ACHEX1HTin = value; }
        }
        /// <summary>
        /// AC conditions - HEX1 hot outlet temp
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACHEX1HTout
        {
            get { return _ACHEX1HTout; }
            set { _ACHEX1HTout = value; }
        }
        /// <summary>
        /// AC conditions - HEX2 cold inlet temp
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACHEX2CTin
        {
            get { return _ACHEX2CTin; }
            set { _ACHEX2CTin = value; }
        }
        /// <summary>
        /// AC conditions - HEX2 cold outlet temp
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACHEX2CTout
        {
            get { return _ACHEX2CTout; }
            set { _ACHEX2CTout = value; }
        }
        /// <summary>
        /// AC conditions - HEX2 hot inlet temp what should be the infinity hex temp
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACHEX2HTin
        {
            get { return _ACHEX2HTin; }
            set { _ACHEX2HTin = value; }
        }
        /// <summary>
        /// AC conditions - HEX2 hot outlet temp
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACHEX2HTout
        {
            get { return _ACHEX2HTout; }
            set { _ACHEX2HTout = value; }
        }
        /// <summary>
        /// AC conditions - HEX2 cold inlet mflow
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACHEX2CGin
        {
            get { return _ACHEX2CGin; }
            set { _ACHEX2CGin = value; }
        }
        /// <summary>
        /// AC conditions - HEX1 cold outlet mflow
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACHEX1CGout
        {
            get { return _ACHEX1CGout; }
            set { _ACHEX1CGout = value; }
        }
        /// <summary>
        /// AC conditions - HEX1 hot inlet mflow what should be the infinity hex mflow
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACHEX1HGin
        {
            get { return _ACHEX1HGin; }
            set { _ACHEX1HGin = value; }
        }
        /// <summary>
        /// AC conditions - HEX2 hot outlet mflow
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACHEX2HGout
        {
            get { return _ACHEX2HGout; }
            set { _ACHEX2HGout = value; }
        }
        /// <summary>
        /// AC conditions - num of channels on side1 for firstP for hex2
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public int ACHEX2chP1S1
        {
            get { return _ACHEX2chP1S1; }
            set { _ACHEX2chP1S1 = value; }
        }
        /// <summary>
        /// AC conditions - num of channels on side1 for secondP for hex2
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public int ACHEX2chP1S2
        {
            get { return _ACHEX2chP1S2; }
            set { _ACHEX2chP1S2 = value; }
        }
        /// <summary>
        /// AC conditions - num of channels on side2 for firstP for hex2
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public int ACHEX2chP2S1
        {
            get { return _ACHEX2chP2S1; }
            set { _ACHEX2chP2S1 = value; }
        }
        /// <summary>
        /// AC conditions - num of channels on side2 for secondP for hex2
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public int ACHEX2chP2S2
        {
            get { return _ACHEX2chP2S2; }
            set { _ACHEX2chP2S2 = value; }
        }
        /// <summary>
        /// AC conditions - plate type of hex2 desinated by user
        /// </summary>
        /// <remarks>
        /// default is ""
        /// </remarks>
        public string ACHEX2PlateType
        {
            get { return _ACHEX2PlateType; }
            set { _ACHEX2PlateType = value; }
        }
        /// <summary>
        /// AC conditions - channel type of hex2 desinated by user
        /// </summary>
        /// <remarks>
        /// default is "Auto"
        /// </remarks>
        public string ACHEX2ChannelType
        {
            get { return _ACHEX2ChannelType; }
            set { _ACHEX2ChannelType = value; }
        }
        /// <summary>
        /// AC conditions - num of plates for hex1 desinated by user
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public int ACHEX2PlateNumber
        {
            get { return _ACHEX2PlateNumber; }
            set { _ACHEX2PlateNumber = value; }
        }
        /// <summary>
        /// AC conditions - num of plates for hex2 desinated by user
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public int ACHEX2PlateNumber2
        {
            get { return _ACHEX2PlateNumber2; }
            set { _ACHEX2PlateNumber2 = value; }
        }
        /// <summary>
        /// AC conditions - if HEX2's side1 moreChannel
        /// </summary>
        /// <remarks>
        /// default is False
        /// </remarks>
        public bool ACHEX2side1MoreChannel
        {
            get { return _ACHEX2side1MoreChannel; }
            set { _ACHEX2side1MoreChannel = value; }
        }
        /// <summary>
        /// indicator of hex2
        /// </summary>
        /// <remarks>
        /// default is False
        /// </remarks>
        public bool AC2hex
        {
            get { return _AC2hex; }
            set { _AC2hex = value; }
        }
        /// <summary>
        /// indicator of hex1
        /// </summary>
        /// <remarks>
        /// default is False
        /// </remarks>
        public bool AC1hex
        {
            get { return _AC1hex; }
            set { _AC1hex = value; }
        }
        /// <summary>
        /// previous node
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public int ACCalcNode
        {
            get { return _ACCalcNode; }
            set { _ACCalcNode = value; }
        }
        /// <summary>
        /// firstly define side i is hotter than side j
        /// </summary>
        /// <remarks>
        /// default is True
        /// </remarks>
        public bool Side1isHotter
        {
            get { return _Side1isHotter; }
            set { _Side1isHotter = value; }
        }
        /// <summary>
        /// hex1 LMTD
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACHEX1LMTD
        {
            get { return _ACHEX1LMTD; }
            set { _ACHEX1LMTD = value; }
        }
        /// <summary>
        /// hex2 LMTD
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double ACHEX2LMTD
        {
            get { return _ACHEX2LMTD; }
            set { _ACHEX2LMTD = value; }
        }

        /// <summary>
        /// Indicate that if the HEX2 has a different tout from HEX1 or not 
        /// </summary>
        /// <remarks>
        /// <para>Default is True</para>
        /// </remarks>
        public bool ACHToutInput
        {
            get { return _ACHToutInput; }
            set { _ACHToutInput = value; }
        }

        /// <summary>
        /// Indicate that if the output the seperated margin result
        /// </summary>
        /// <remarks>
        /// <para>Default is True</para>
        /// </remarks>
        public bool ACseparatedMargin
        {
            get { return _ACseparatedMargin; }
            set { _ACseparatedMargin = value; }
        }

        /// <summary>
        /// Indicate that if the output the seperated DP result
        /// </summary>
        /// <remarks>
        /// <para>Default is True</para>
        /// </remarks>
        public bool ACseparatedDP
        {
            get { return _ACseparatedDP; }
            set { _ACseparatedDP = value; }
        }

        /// <summary>
        /// indicate if the program believes that hot side need more port connections then least connection side
        /// </summary>
        /// <remarks>
        /// default is False
        /// </remarks>
        public bool isHmoreL
        {
            get { return _isHmoreL; }
            set { _isHmoreL = value; }
        }

        /// <summary>
        /// Indicate that if the price of the heat exchanger is important or not
        /// </summary>
        /// <remarks>
        /// <para>Default is True</para>
        /// </remarks>
        public bool concernPrice
        {
            get { return _concernPrice; }
            set { _concernPrice = value; }
        }
        /// <summary>
        /// Weight of single HEX of price when the sum of price is important
        /// </summary>
        /// <remarks>
        /// <para>Default is 1</para>
        /// </remarks>
        public int wPrice1
        {
            get { return _wPrice1; }
            set { _wPrice1 = value; }
        }
        /// <summary>
        /// Weight of single HEX of price when the sum of price is important
        /// </summary>
        /// <remarks>
        /// <para>Default is 1</para>
        /// </remarks>
        public int wPrice2
        {
            get { return _wPrice2; }
            set { _wPrice2 = value; }
        }
        /// <summary>
        /// Weight of the HEX of price 
        /// </summary>
        /// <remarks>
        /// <para>Default is 1</para>
        /// </remarks>
        public int wPrice
        {
            // This holds its own value. It is set from wPrice1 only in the constructor and does
            // not follow later changes to wPrice1 or wPrice2.
            get { return _wPrice; }
            set { _wPrice = value; }
        }
        /// <summary>
        /// min port connections from all sides
        /// </summary>
        /// <remarks>
        /// default is 0
        /// </remarks>
        public double connL
        {
            get { return _connL; }
            set { _connL = value; }
        }
        /// <summary>
        /// plate material desinated by user  
        /// </summary>
        /// <remarks>
        /// <para>Default is "Auto"</para>
        /// </remarks>
        public string plateMaterialACHEX2
        {
            get { return _plateMaterialACHEX2; }
            set { _plateMaterialACHEX2 = value; }
        }
        /// <summary>
        /// max working pressure desinated by user  
        /// </summary>
        /// <remarks>
        /// <para>Default is "Auto"</para>
        /// </remarks>
        public string maxOpressACHEX2
        {
            get { return _maxOpressACHEX2; }
            set { _maxOpressACHEX2 = value; }
        }
        /// <summary>
        /// max working temperature desinated by user  
        /// </summary>
        /// <remarks>
        /// <para>Default is "Auto"</para>
        /// </remarks>
        public string maxOtempACHEX2
        {
            get { return _maxOtempACHEX2; }
            set { _maxOtempACHEX2 = value; }
        }
        /// <summary>
        /// min working temperature desinated by user  
        /// </summary>
        /// <remarks>
        /// <para>Default is "Auto"</para>
        /// </remarks>
        public string minOtempACHEX2
        {
            get { return _minOtempACHEX2; }
            set { _minOtempACHEX2 = value; }
        }
        /// <summary>
        /// connection type desinated by user  
        /// </summary>
        /// <remarks>
        /// <para>Default is "Auto"</para>
        /// </remarks>
        public string conTypeACHEX2
        {
            get { return _conTypeACHEX2; }
            set { _conTypeACHEX2 = value; }
        }
        /// <summary>
        /// connection size desinated by user  
        /// </summary>
        /// <remarks>
        /// <para>Default is "Auto"</para>
        /// </remarks>
        public string conSizeACHEX2
        {
            get { return _conSizeACHEX2; }
            set { _conSizeACHEX2 = value; }
        }
        /// <summary>
        /// plate thickness desinated by user  
        /// </summary>
        /// <remarks>
        /// <para>Default is "Auto"</para>
        /// </remarks>
        public string plateThicknessACHEX2
        {
            get { return _plateThicknessACHEX2; }
            set { _plateThicknessACHEX2 = value; }
        }

        /// <summary>
        /// Indicate that if program have called getpropositions yet
        /// </summary>
        /// <remarks>
        /// <para>Default is "False"</para>
        /// </remarks>
        public bool hadCallProperties
        {
            get { return _hadCallProperties; }
            set { _hadCallProperties = value; }
        }
        /// <summary>
        /// default plate thickness list
        /// </summary>
        /// <remarks>
        /// <para>Default is "null"</para>
        /// </remarks>
        public List<string> plateThicknessList
        {
            // This list is null until it is assigned, so readers must handle null.
            get { return _plateThicknessList; }
            set { _plateThicknessList = value; }
        }
        /// <summary>
        /// default plate list
        /// </summary>
        /// <remarks>
        /// <para>Default is "null"</para>
        /// </remarks>
        public List<string> plateList
        {
            // This list is null until it is assigned.
            get { return _plateList; }
            set { _plateList = value; }
        }
        /// <summary>
        /// default plate material list
        /// </summary>
        /// <remarks>
        /// <para>Default is "null"</para>
        /// </remarks>
        public List<string> plateMaterialList
        {
            // This list is null until it is assigned.
            get { return _plateMaterialList; }
            set { _plateMaterialList = value; }
        }
        /// <summary>
        /// default plate thickness list HEX2
        /// </summary>
        /// <remarks>
        /// <para>Default is "null"</para>
        /// </remarks>
        public List<string> plateThicknessListACHEX2
        {
            // This list is null until it is assigned.
            get { return _plateThicknessListACHEX2; }
            set { _plateThicknessListACHEX2 = value; }
        }
        /// <summary>
        /// default plate material list HEX2
        /// </summary>
        /// <remarks>
        /// <para>Default is "null"</para>
        /// </remarks>
        public List<string> plateMaterialListACHEX2
        {
            // This list is null until it is assigned.
            get { return _plateMaterialListACHEX2; }
            set { _plateMaterialListACHEX2 = value; }
        }
        /// <summary>
        /// default channel type list
        /// </summary>
        /// <remarks>
        /// <para>Default is "null"</para>
        /// </remarks>
        public List<string> channelTypeList
        {
            // This list is null until it is assigned.
            get { return _channelTypeList; }
            set { _channelTypeList = value; }
        }
        /// <summary>
        /// max and min number of plates
        /// </summary>
        /// <remarks>
        /// <para>Default is an array of two zeros</para>
        /// </remarks>
        public int[] maxminPlateNumber
        {
            // This returns the stored array itself, not a copy. Element writes by a caller change
            // this instance and any shallow copy that shares the array. The default is two zeros.
            get { return _maxminPlateNumber; }
            set { _maxminPlateNumber = value; }
        }
        /// <summary>
        /// max and min number of HEX2 plates
        /// </summary>
        /// <remarks>
        /// <para>Default is an array of two zeros</para>
        /// </remarks>
        public int[] maxminPlateNumberACHEX2
        {
            // This returns the stored array itself, so the same sharing as maxminPlateNumber
            // applies.
            get { return _maxminPlateNumberACHEX2; }
            set { _maxminPlateNumberACHEX2 = value; }
        }
        /// <summary>
        /// indicator of resistance is belong to group method or not
        /// </summary>
        /// <remarks>
        /// <para>Default is "False"</para>
        /// </remarks>
        public bool resultIsMixed
        {
            get { return _resultIsMixed; }
            set { _resultIsMixed = value; }
        }
        /// <summary>
        /// indicator of resistance is DCS2 or 3
        /// </summary>
        /// <remarks>
        /// <para>Default is "False"</para>
        /// </remarks>
        public bool resultIsBlockMixed
        {
            get { return _resultIsBlockMixed; }
            set { _resultIsBlockMixed = value; }
        }
        /// <summary>
        /// indicator of resistance is belong to group method or not for HEX2
        /// </summary>
        /// <remarks>
        /// <para>Default is "False"</para>
        /// </remarks>
        public bool resultIsMixedACHEX2
        {
            get { return _resultIsMixedACHEX2; }
            set { _resultIsMixedACHEX2 = value; }
        }
        /// <summary>
        /// indicator of resistance is DCS2 or 3 for HEX2
        /// </summary>
        /// <remarks>
        /// <para>Default is "False"</para>
        /// </remarks>
        public bool resultIsBlockMixedACHEX2
        {
            get { return _resultIsBlockMixedACHEX2; }
            set { _resultIsBlockMixedACHEX2 = value; }
        }
        /// <summary>
        /// plate code desinated by user
        /// </summary>
        /// <remarks>
        /// <para>Default is ""</para>
        /// </remarks>
        public string plateCodeACHEX2
        {
            get { return _plateCodeACHEX2; }
            set { _plateCodeACHEX2 = value; }
        }
        /// <summary>
        /// application type guessed by the program
        /// </summary>
        /// <remarks>
        /// <para>Default is ""</para>
        /// </remarks>
        public string appTypeID
        {
            get { return _appTypeID; }
            set { _appTypeID = value; }
        }
        /// <summary>
        /// application  guessed by the program
        /// </summary>
        /// <remarks>
        /// <para>Default is ""</para>
        /// </remarks>
        public string appID
        {
            get { return _appID; }
            set { _appID = value; }
        }
        
        /// <summary>
        /// original plate thickness desinated by user
        /// </summary>
        /// <remarks>
        /// <para>Default is "Auto"</para>
        /// </remarks>
        public string plateThicknessOrg
        {
            get { return _plateThicknessOrg; }
            set { _plateThicknessOrg = value; }
        }
        /// <summary>
        /// original plate material desinated by user  
        /// </summary>
        /// <remarks>
        /// <para>Default is "Auto"</para>
        /// </remarks>
        public string plateMaterialOrg
        {
            get { return _plateMaterialOrg; }
            set { _plateMaterialOrg = value; }
        }

        /// <summary>
        /// Euro to RMB (How much money is 1 Euro?)
        /// </summary>
        /// <remarks>
        /// <para>Default is "0"</para>
        /// </remarks>
        public double EURtoRMBValue
        {
            get { return _EURtoRMBValue; }
            set { _EURtoRMBValue = value; }
        }

        /// <summary>
        /// Is DCS project or not
        /// </summary>
        /// <remarks>
        /// <para>Default is "false"</para>
        /// </remarks>
        public bool isDCS
        {
            get { return _isDCS; }
            set { _isDCS = value; }
        }
    }
}
