/*
 * Holds the inputs, derived fluid properties, two parallel sets of unit results (ACHEX1 and
 * ACHEX2), selection options and quotation data for one single-phase heat exchanger run, layered
 * on HeatExchangerResults. Every property declared here passes straight through to its own backing
 * field, with no validation, no change notification and no cross-property logic. Any consistency
 * between related values (side 1 versus side 2, ACHEX1 versus ACHEX2, a chosen value versus its
 * option list) is kept only by the code that fills the object. ShallowCopy is the one behaviour
 * beyond storage: it duplicates the whole object, inherited fields included, while sharing every
 * array and list with the source.
 */
using System.Collections.Generic;

namespace CalculationLibrary
{
	/// <summary>
	/// Instances can be passed wherever HeatExchangerResults is expected, but code that holds only
	/// a base-typed reference needs a cast to reach any member declared below.
	/// </summary>
	public class SinglePhaseHeatExchangerResults : HeatExchangerResults
	{
		/// <summary>
		/// Returns a new object whose fields, including those declared in HeatExchangerResults,
		/// hold the same values as this one. Doubles, ints, bools and the two enum-typed fields
		/// become independent copies. Arrays and List&lt;string&gt; fields are references, so both
		/// objects point at the same collection. After copy.plateMaterialList.Add("X") the
		/// original's list also contains "X", whereas copy.plateMaterialList = new
		/// List&lt;string&gt;() leaves the original's list untouched. Shared strings cannot be
		/// changed in place, so sharing them has no visible effect.
		/// </summary>
		public SinglePhaseHeatExchangerResults ShallowCopy()
		{
			// MemberwiseClone creates an object of this instance's runtime type without running
			// constructors or field initializers, so the cast holds for this class and any
			// subclass. Defaults such as frameExtention = 1.0 are not re-applied; the copy keeps
			// whatever the source holds at that moment.
			return (SinglePhaseHeatExchangerResults)MemberwiseClone();
		}

		/// <summary>
		/// Side-specific fluid properties use the suffixes 1 and 2. No units or ranges are checked,
		/// so zero, negative or NaN values are stored as given, and callers that divide by a
		/// density or viscosity must guard against zero themselves.
		/// </summary>
		private double _Density1;
		public double Density1
		{
			get { return _Density1; }
			set { _Density1 = value; }
		}
		private double _Density2;
		public double Density2
		{
			get { return _Density2; }
			set { _Density2 = value; }
		}
		private double _Viscosity1;
		public double Viscosity1
		{
			get { return _Viscosity1; }
			set { _Viscosity1 = value; }
		}
		private double _Viscosity2;
		public double Viscosity2
		{
			get { return _Viscosity2; }
			set { _Viscosity2 = value; }
		}
		/// <summary>
		/// Wall viscosities are stored apart from Viscosity1 and Viscosity2. Setting one pair never
		/// updates the other, so a recalculation that uses both must write both.
		/// </summary>
		private double _WallViscosity1;
		public double WallViscosity1
		{
			get { return _WallViscosity1; }
			set { _WallViscosity1 = value; }
		}
		private double _WallViscosity2;
		public double WallViscosity2
		{
			get { return _WallViscosity2; }
			set { _WallViscosity2 = value; }
		}
		private double _ThermalConductivity1;
		public double ThermalConductivity1
		{
			get { return _ThermalConductivity1; }
			set { _ThermalConductivity1 = value; }
		}
		private double _ThermalConductivity2;
		public double ThermalConductivity2
		{
			get { return _ThermalConductivity2; }
			set { _ThermalConductivity2 = value; }
		}
		private double _Cp1;
		public double Cp1
		{
			get { return _Cp1; }
			set { _Cp1 = value; }
		}
		private double _Cp2;
		public double Cp2
		{
			get { return _Cp2; }
			set { _Cp2 = value; }
		}
		/// <summary>
		/// NTU1 and NTU2 start at 0 until assigned, so a stored zero cannot be told apart from a
		/// value that was never computed.
		/// </summary>
		private double _NTU1;
		public double NTU1
		{
			get { return _NTU1; }
			set { _NTU1 = value; }
		}
		private double _NTU2;
		public double NTU2
		{
			get { return _NTU2; }
			set { _NTU2 = value; }
		}
		/// <summary>
		/// Starts as an empty string rather than null, so string methods can be called on it before
		/// assignment. frameColorID is a separate field and is not updated when this text changes.
		/// </summary>
		private string _frameColor = "";
		public string frameColor
		{
			get { return _frameColor; }
			set { _frameColor = value; }
		}
		/// <summary>
		/// Starts at 1.0, not 0, so an object that never had this set still reports 1.0.
		/// </summary>
		private double _frameExtention = 1.0;
		public double frameExtention
		{
			get { return _frameExtention; }
			set { _frameExtention = value; }
		}
		/// <summary>
		/// chP1S1, chP1S2, chP2S1 and chP2S2 are four independent integers that default to 0. The
		/// class does not relate them to each other or to totalPlateNumber.
		/// </summary>
		private int _chP1S1;
		public int chP1S1
		{
			get { return _chP1S1; }
			set { _chP1S1 = value; }
		}
		private int _chP1S2;
		public int chP1S2
		{
			get { return _chP1S2; }
			set { _chP1S2 = value; }
		}
		private int _chP2S1;
		public int chP2S1
		{
			get { return _chP2S1; }
			set { _chP2S1 = value; }
		}
		private int _chP2S2;
		public int chP2S2
		{
			get { return _chP2S2; }
			set { _chP2S2 = value; }
		}
		/// <summary>
		/// Has no initializer and therefore starts null, unlike the strings given "" further down.
		/// Callers that read it before it is assigned must handle null.
		/// </summary>
		private string _grouping;
		public string grouping
		{
			get { return _grouping; }
			set { _grouping = value; }
		}
		/// <summary>
		/// Like every bool here without an initializer, this starts false, so false also covers the
		/// case where it was never set.
		/// </summary>
		private bool _side1MoreChannel;
		public bool side1MoreChannel
		{
			get { return _side1MoreChannel; }
			set { _side1MoreChannel = value; }
		}
		private bool _fldAprimary;
		public bool fldAprimary
		{
			get { return _fldAprimary; }
			set { _fldAprimary = value; }
		}
		private double _dpfldAC;
		public double dpfldAC
		{
			get { return _dpfldAC; }
			set { _dpfldAC = value; }
		}
		/// <summary>
		/// These quotation and project strings have no initializers and start null. No format is
		/// enforced, so null, empty and arbitrary text are all accepted.
		/// </summary>
		private string _quoteNum;
		public string quoteNum
		{
			get { return _quoteNum; }
			set { _quoteNum = value; }
		}
		private string _projectCustomer;
		public string projectCustomer
		{
			get { return _projectCustomer; }
			set { _projectCustomer = value; }
		}
		private string _projectContactP;
		public string projectContactP
		{
			get { return _projectContactP; }
			set { _projectContactP = value; }
		}
		private string _projectEmail;
		public string projectEmail
		{
			get { return _projectEmail; }
			set { _projectEmail = value; }
		}
		private string _projectName;
		public string projectName
		{
			get { return _projectName; }
			set { _projectName = value; }
		}
		private string _personalEngineer;
		public string personalEngineer
		{
			get { return _personalEngineer; }
			set { _personalEngineer = value; }
		}
		/// <summary>
		/// Starts at 0 until assigned.
		/// </summary>
		private int _frameMaxPN;
		public int frameMaxPN
		{
			get { return _frameMaxPN; }
			set { _frameMaxPN = value; }
		}
		/// <summary>
		/// Holds the chosen value, while the offered options live separately in plateMaterialList.
		/// The setter does not check that the chosen text appears in that list. connSize with
		/// connSizeList and connType with connTypeList work the same way.
		/// </summary>
		private string _plateMaterial;
		public string plateMaterial
		{
			get { return _plateMaterial; }
			set { _plateMaterial = value; }
		}
		private string _connSize;
		public string connSize
		{
			get { return _connSize; }
			set { _connSize = value; }
		}
		private string _connType;
		public string connType
		{
			get { return _connType; }
			set { _connType = value; }
		}
		/// <summary>
		/// Kept as a double with an explicit initial 0 and stored independently of the frameColor
		/// text.
		/// </summary>
		private double _frameColorID = 0;
		public double frameColorID
		{
			get { return _frameColorID; }
			set { _frameColorID = value; }
		}
		/// <summary>
		/// Has no initializer and therefore starts null.
		/// </summary>
		private string _DEConcept;
		public string DEConcept
		{
			get { return _DEConcept; }
			set { _DEConcept = value; }
		}
		/// <summary>
		/// accessoriesCode, accessoriesName and accessoriesData are single strings, while
		/// accessoriesGPL, AccPCS, accessoriesCodeList and accessoriesDataLsit are arrays. Nothing
		/// here checks that arrays meant to be read together have equal lengths. If a caller fills
		/// them inconsistently, indexing one array with a position taken from another can throw
		/// IndexOutOfRangeException.
		/// </summary>
		private string _accessoriesCode;
		public string accessoriesCode
		{
			get { return _accessoriesCode; }
			set { _accessoriesCode = value; }
		}
		/// <summary>
		/// The getter returns the stored array itself, not a copy. A caller can therefore change
		/// elements in place, and that change is seen by every holder of the reference, shallow
		/// copies included.
		/// </summary>
		private string[] _accessoriesGPL;
		public string[] accessoriesGPL
		{
			get { return _accessoriesGPL; }
			set { _accessoriesGPL = value; }
		}
		/// <summary>
		/// Starts as an empty string, whereas accessoriesCode and accessoriesData start null.
		/// </summary>
		private string _accessoriesName = "";
		public string accessoriesName
		{
			get { return _accessoriesName; }
			set { _accessoriesName = value; }
		}
		/// <summary>
		/// There is one array per language, and each starts null and is filled on its own. A
		/// language that has not been loaded reads as null, not as an empty array. This class has
		/// no lookup that picks an array by language; the reader chooses the property directly.
		/// </summary>
		private string[] _accessoriesDataEnglish;
		public string[] accessoriesDataEnglish
		{
			get { return _accessoriesDataEnglish; }
			set { _accessoriesDataEnglish = value; }
		}
		private string[] _accessoriesDataPolish;
		public string[] accessoriesDataPolish
		{
			get { return _accessoriesDataPolish; }
			set { _accessoriesDataPolish = value; }
		}
		private string[] _accessoriesDataGerman;
		public string[] accessoriesDataGerman
		{
			get { return _accessoriesDataGerman; }
			set { _accessoriesDataGerman = value; }
		}
		private string[] _accessoriesDataHungarian;
		public string[] accessoriesDataHungarian
		{
			get { return _accessoriesDataHungarian; }
			set { _accessoriesDataHungarian = value; }
		}
		private string[] _accessoriesDataChinese;
		public string[] accessoriesDataChinese
		{
			get { return _accessoriesDataChinese; }
			set { _accessoriesDataChinese = value; }
		}
		private string[] _accessoriesDataFrench;
		public string[] accessoriesDataFrench
		{
			get { return _accessoriesDataFrench; }
			set { _accessoriesDataFrench = value; }
		}
		private string[] _accessoriesDataRussian;
		public string[] accessoriesDataRussian
		{
			get { return _accessoriesDataRussian; }
			set { _accessoriesDataRussian = value; }
		}
		private string[] _accessoriesDataItalian;
		public string[] accessoriesDataItalian
		{
			get { return _accessoriesDataItalian; }
			set { _accessoriesDataItalian = value; }
		}
		private string[] _accessoriesDataSpanish;
		public string[] accessoriesDataSpanish
		{
			get { return _accessoriesDataSpanish; }
			set { _accessoriesDataSpanish = value; }
		}
		private string[] _accessoriesDataPortuguese;
		public string[] accessoriesDataPortuguese
		{
			get { return _accessoriesDataPortuguese; }
			set { _accessoriesDataPortuguese = value; }
		}
		private string[] _accessoriesDataKorean;
		public string[] accessoriesDataKorean
		{
			get { return _accessoriesDataKorean; }
			set { _accessoriesDataKorean = value; }
		}
		private string[] _accessoriesDataJapanese;
		public string[] accessoriesDataJapanese
		{
			get { return _accessoriesDataJapanese; }
			set { _accessoriesDataJapanese = value; }
		}
		private string[] _accessoriesDataLithuanian;
		public string[] accessoriesDataLithuanian
		{
			get { return _accessoriesDataLithuanian; }
			set { _accessoriesDataLithuanian = value; }
		}
		private string[] _accessoriesDataUkrainian;
		public string[] accessoriesDataUkrainian
		{
			get { return _accessoriesDataUkrainian; }
			set { _accessoriesDataUkrainian = value; }
		}

		/// <summary>
		/// Behaves exactly like the other language arrays. Adding another language means adding one
		/// more property of this shape, and ShallowCopy includes it without change because
		/// MemberwiseClone copies every field.
		/// </summary>
		private string[] _accessoriesDataSerbian;
		public string[] accessoriesDataSerbian
		{
			get { return _accessoriesDataSerbian; }
			set { _accessoriesDataSerbian = value; }
		}

		private string _accessoriesData;
		public string accessoriesData
		{
			get { return _accessoriesData; }
			set { _accessoriesData = value; }
		}
		private string[] _accessoriesCodeList;
		public string[] accessoriesCodeList
		{
			get { return _accessoriesCodeList; }
			set { _accessoriesCodeList = value; }
		}
		/// <summary>
		/// Public callers reach this field only through the property name accessoriesDataLsit,
		/// which is also the name that any reflection-based binding or serializer sees. Renaming
		/// the property would change that external name.
		/// </summary>
		private string[] _accessoriesDataList;
		public string[] accessoriesDataLsit
		{
			get { return _accessoriesDataList; }
			set { _accessoriesDataList = value; }
		}

		/// <summary>
		/// Has no initializer and therefore starts null. The accepted category texts are not
		/// checked here.
		/// </summary>
		private string _hexType;
		public string hexType  //普通板式，半焊接板式，片冷还是可拆
		{
			get { return _hexType; }
			set { _hexType = value; }
		}
		/// <summary>
		/// productType, market and the operating-limit strings below all start as "", so they never
		/// read as null unless a caller assigns null.
		/// </summary>
		private string _productType = "";
		public string productType  //蒸发器冷却器之类
		{
			get { return _productType; }
			set { _productType = value; }
		}
		/// <summary>
		/// Starts false until assigned.
		/// </summary>
		private bool _isstandardCalc;
		public bool isstandardCalc  //是否标准计算
		{
			get { return _isstandardCalc; }
			set { _isstandardCalc = value; }
		}
		private string _market = "";
		public string market
		{
			get { return _market; }
			set { _market = value; }
		}
		/// <summary>
		/// The operating limits are stored as text rather than numbers. Any numeric use needs
		/// parsing by the reader, and that reader must also handle the initial empty string.
		/// </summary>
		private string _minOpress = "";
		public string minOpress
		{
			get { return _minOpress; }
			set { _minOpress = value; }
		}
		private string _maxOtemp = "";
		public string maxOtemp
		{
			get { return _maxOtemp; }
			set { _maxOtemp = value; }
		}
		private string _minOtemp = "";
		public string minOtemp
		{
			get { return _minOtemp; }
			set { _minOtemp = value; }
		}
		private string _maxOtempSp = "";
		public string maxOtempSp
		{
			get { return _maxOtempSp; }
			set { _maxOtempSp = value; }
		}
		private string _minOtempSp = "";
		public string minOtempSp
		{
			get { return _minOtempSp; }
			set { _minOtempSp = value; }
		}
		/// <summary>
		/// Holds the chosen thickness as text, while the offered values are in plateThicknessList.
		/// The two are not checked against each other.
		/// </summary>
		private string _plateThickness = "";
		public string plateThickness
		{
			get { return _plateThickness; }
			set { _plateThickness = value; }
		}
		/// <summary>
		/// Starts as "" until assigned.
		/// </summary>
		private string _approveType = "";
		public string approveType
		{
			get { return _approveType; }
			set { _approveType = value; }
		}
		/// <summary>
		/// Defaults to 0 until assigned. A check such as velocity &gt; maxPortV made before this is
		/// set would treat every positive velocity as above the limit.
		/// </summary>
		private double _maxPortV;
		public double maxPortV  //连接管路最大允许的过流速度
		{
			get { return _maxPortV; }
			set { _maxPortV = value; }
		}
		/// <summary>
		/// gasketMaterial and gasketAchment start as "" and are not validated against
		/// gasketMaterialList or gasketAttachmentList.
		/// </summary>
		private string _gasketMaterial = "";
		public string gasketMaterial
		{
			get { return _gasketMaterial; }
			set { _gasketMaterial = value; }
		}
		private string _gasketAchment = "";
		public string gasketAchment
		{
			get { return _gasketAchment; }
			set { _gasketAchment = value; }
		}
		private bool _isFishBone;
		public bool isFishBone  //是否鱼骨
		{
			get { return _isFishBone; }
			set { _isFishBone = value; }
		}
		/// <summary>
		/// Quantities are stored as strings, so a caller that sums or compares them must parse each
		/// entry. The array starts null.
		/// </summary>
		private string[] _AccPCS;
		public string[] AccPCS  //配件的数量
		{
			get { return _AccPCS; }
			set { _AccPCS = value; }
		}
		private bool _isRofCalc;
		public bool isRofCalc  //是否影响计算
		{
			get { return _isRofCalc; }
			set { _isRofCalc = value; }
		}
		/// <summary>
		/// An enum field without an initializer starts at the underlying value 0 of DENCalcMode.
		/// This holds whether or not a named member has that value, so code that switches on it
		/// should cover 0.
		/// </summary>
		private DENCalcMode _DENCalcModeNum;
		public DENCalcMode DENCalcModeNum   //计算方式
		{
			get { return _DENCalcModeNum; }
			set { _DENCalcModeNum = value; }
		}
		/// <summary>
		/// Unlike its neighbours, this backing field is protected. A subclass can assign it
		/// directly without going through the property, and ShallowCopy copies it like any other
		/// field.
		/// </summary>
		protected string _ACHEX2PlateType;
		public string ACHEX2PlateType   //ACHEX2备用修改的人字形板片类型
		{
			get { return _ACHEX2PlateType; }
			set { _ACHEX2PlateType = value; }
		}
		/// <summary>
		/// The ACHEX1 and ACHEX2 properties from here on form two parallel result sets of the same
		/// shape, each stored separately. A calculation must write the whole set for a unit,
		/// because any property it skips keeps its value from an earlier run or its default of 0.
		/// </summary>
		private double _ACHEX1Tin1;
		public double ACHEX1Tin1  //ACHEX1计算结果――介质1入口温度
		{
			get { return _ACHEX1Tin1; }
			set { _ACHEX1Tin1 = value; }
		}
		private double _ACHEX1Tout1;
		public double ACHEX1Tout1  //ACHEX1计算结果――介质1出口温度
		{
			get { return _ACHEX1Tout1; }
			set { _ACHEX1Tout1 = value; }
		}
		private double _ACHEX1Tin2;
		public double ACHEX1Tin2  //ACHEX1计算结果――介质2入口温度
		{
			get { return _ACHEX1Tin2; }
			set { _ACHEX1Tin2 = value; }
		}
		private double _ACHEX1Tout2;
		public double ACHEX1Tout2  //ACHEX1计算结果――介质2出口温度
		{
			get { return _ACHEX1Tout2; }
			set { _ACHEX1Tout2 = value; }
		}
		private double _ACHEX2Tin1;
		public double ACHEX2Tin1  //ACHEX2计算结果――介质1入口温度
		{
			get { return _ACHEX2Tin1; }
			set { _ACHEX2Tin1 = value; }
		}
		private double _ACHEX2Tout1;
		public double ACHEX2Tout1  //ACHEX2计算结果――介质1出口温度
		{
			get { return _ACHEX2Tout1; }
			set { _ACHEX2Tout1 = value; }
		}
		private double _ACHEX2Tin2;
		public double ACHEX2Tin2  //ACHEX2计算结果――介质2入口温度
		{
			get { return _ACHEX2Tin2; }
			set { _ACHEX2Tin2 = value; }
		}
		private double _ACHEX2Tout2;
		public double ACHEX2Tout2  //ACHEX2计算结果――介质2出口温度
		{
			get { return _ACHEX2Tout2; }
			set { _ACHEX2Tout2 = value; }
		}
		/// <summary>
		/// Heat load and margin are stored as supplied numbers. No property in this class is
		/// derived from another, so margin and the HTC values agree only if the filling code keeps
		/// them so.
		/// </summary>
		private double _ACHEX1HeatLoad;
		public double ACHEX1HeatLoad  //ACHEX1计算结果――换热功率
		{
			get { return _ACHEX1HeatLoad; }
			set { _ACHEX1HeatLoad = value; }
		}
		private double _ACHEX2HeatLoad;
		public double ACHEX2HeatLoad    //ACHEX2计算结果――换热功率
		{
			get { return _ACHEX2HeatLoad; }
			set { _ACHEX2HeatLoad = value; }
		}
		private double _ACHEX1Margin;
		public double ACHEX1Margin   //ACHEX1计算结果――热量富余量
		{
			get { return _ACHEX1Margin; }
			set { _ACHEX1Margin = value; }
		}
		private double _ACHEX2Margin;
		public double ACHEX2Margin    //ACHEX2计算结果――热量富余量
		{
			get { return _ACHEX2Margin; }
			set { _ACHEX2Margin = value; }
		}
		/// <summary>
		/// Mass and volumetric flows for the same medium are separate fields, and nothing converts
		/// between them through the density properties. For example, 1800 kg/h at 900 kg/m3
		/// corresponds to 2 m3/h, but ACHEX1VolmetricFlow1 holds 2 only if the filling code stores
		/// it.
		/// </summary>
		private double _ACHEX1MassFlow1;
		public double ACHEX1MassFlow1   //ACHEX1计算结果――介质1的质量流量(kg/h）
		{
			get { return _ACHEX1MassFlow1; }
			set { _ACHEX1MassFlow1 = value; }
		}
		private double _ACHEX1MassFlow2;
		public double ACHEX1MassFlow2   //ACHEX1计算结果――介质2的质量流量(kg/h）
		{
			get { return _ACHEX1MassFlow2; }
			set { _ACHEX1MassFlow2 = value; }
		}
		private double _ACHEX2MassFlow1;
		public double ACHEX2MassFlow1   //ACHEX2计算结果――介质1的质量流量(kg/h）
		{
			get { return _ACHEX2MassFlow1; }
			set { _ACHEX2MassFlow1 = value; }
		}
		private double _ACHEX2MassFlow2;
		public double ACHEX2MassFlow2   //ACHEX2计算结果――介质2的质量流量(kg/h）
		{
			get { return _ACHEX2MassFlow2; }
			set { _ACHEX2MassFlow2 = value; }
		}
		/// <summary>
		/// Area is stored per unit as given, with no link to totalPlateNumber or the plate counts.
		/// </summary>
		private double _ACHEX1Area; 
		public double ACHEX1Area    //ACHEX1计算结果――换热面积(m2)
		{
			get { return _ACHEX1Area; }
			set { _ACHEX1Area = value; }
		}
		private double _ACHEX2Area;
		public double ACHEX2Area     //ACHEX2计算结果――换热面积(m2)
		{
			get { return _ACHEX2Area; }
			set { _ACHEX2Area = value; }
		}
		/// <summary>
		/// The available and required coefficients are held side by side for each unit. Any
		/// comparison between them is made by the reader; nothing here computes it.
		/// </summary>
		private double _ACHEX1AvailableHTC;
		public double ACHEX1AvailableHTC    //ACHEX1计算结果――可用换热系数Wp(Wm2‧K)
		{
			get { return _ACHEX1AvailableHTC; }
			set { _ACHEX1AvailableHTC = value; }
		}
		private double _ACHEX2AvailableHTC;
		public double ACHEX2AvailableHTC     //ACHEX2计算结果――可用换热系数Wp(Wm2‧K)
		{
			get { return _ACHEX2AvailableHTC; }
			set { _ACHEX2AvailableHTC = value; }
		}
		private double _ACHEX1RequiredHTC;
		public double ACHEX1RequiredHTC    //ACHEX1计算结果――需用换热系数Wr(Wm2‧K)
		{
			get { return _ACHEX1RequiredHTC; }
			set { _ACHEX1RequiredHTC = value; }
		}
		private double _ACHEX2RequiredHTC;
		public double ACHEX2RequiredHTC     //ACHEX2计算结果――需用换热系数Wr(Wm2‧K)
		{
			get { return _ACHEX2RequiredHTC; }
			set { _ACHEX2RequiredHTC = value; }
		}
		/// <summary>
		/// Three families of pressure drop are kept per unit and side: overall, connection and
		/// channel. The class does not sum the parts, so whether the overall value includes the
		/// other two is decided by the calculation that writes them.
		/// </summary>
		private double _ACHEX1PressureDrop1;
		public double ACHEX1PressureDrop1   //ACHEX1计算结果――压降1
		{
			get { return _ACHEX1PressureDrop1; }
			set { _ACHEX1PressureDrop1 = value; }
		}
		private double _ACHEX1PressureDrop2;
		public double ACHEX1PressureDrop2   //ACHEX1计算结果――压降2
		{
			get { return _ACHEX1PressureDrop2; }
			set { _ACHEX1PressureDrop2 = value; }
		}
		private double _ACHEX2PressureDrop1;
		public double ACHEX2PressureDrop1    //ACHEX2计算结果――压降1
		{
			get { return _ACHEX2PressureDrop1; }
			set { _ACHEX2PressureDrop1 = value; }
		}
		private double _ACHEX2PressureDrop2;
		public double ACHEX2PressureDrop2    //ACHEX2计算结果――压降2
		{
			get { return _ACHEX2PressureDrop2; }
			set { _ACHEX2PressureDrop2 = value; }
		}
		private double _ACHEX1VolmetricFlow1;
		public double ACHEX1VolmetricFlow1   //ACHEX1计算结果――介质1的容积流量（m3/h）
		{
			get { return _ACHEX1VolmetricFlow1; }
			set { _ACHEX1VolmetricFlow1 = value; }
		}
		private double _ACHEX1VolmetricFlow2;
		public double ACHEX1VolmetricFlow2     //ACHEX1计算结果――介质2的容积流量（m3/h）
		{
			get { return _ACHEX1VolmetricFlow2; }
			set { _ACHEX1VolmetricFlow2 = value; }
		}
		private double _ACHEX2VolmetricFlow1;
		public double ACHEX2VolmetricFlow1     //ACHEX2计算结果――介质1的容积流量（m3/h）
		{
			get { return _ACHEX2VolmetricFlow1; }
			set { _ACHEX2VolmetricFlow1 = value; }
		}
		private double _ACHEX2VolmetricFlow2;
		public double ACHEX2VolmetricFlow2     //ACHEX2计算结果――介质2的容积流量（m3/h）
		{
			get { return _ACHEX2VolmetricFlow2; }
			set { _ACHEX2VolmetricFlow2 = value; }
		}
		/// <summary>
		/// The temperature difference is stored directly rather than derived from the ACHEX inlet
		/// and outlet temperatures above. Changing those temperatures does not update it.
		/// </summary>
		private double _ACHEX1MTD;
		public double ACHEX1MTD    //ACHEX1计算结果――平均对数温差
		{
			get { return _ACHEX1MTD; }
			set { _ACHEX1MTD = value; }
		}
		private double _ACHEX2MTD;
		public double ACHEX2MTD     //ACHEX2计算结果――平均对数温差
		{
			get { return _ACHEX2MTD; }
			set { _ACHEX2MTD = value; }
		}
		private double _ACHEX1ConnPressureDrop1;
		public double ACHEX1ConnPressureDrop1   //ACHEX1计算结果――连接口压降1
		{
			get { return _ACHEX1ConnPressureDrop1; }
			set { _ACHEX1ConnPressureDrop1 = value; }
		}
		private double _ACHEX1ConnPressureDrop2;
		public double ACHEX1ConnPressureDrop2  //ACHEX1计算结果――连接口压降2
		{
			get { return _ACHEX1ConnPressureDrop2; }
			set { _ACHEX1ConnPressureDrop2 = value; }
		}
		private double _ACHEX2ConnPressureDrop1;
		public double ACHEX2ConnPressureDrop1  //ACHEX2计算结果――连接口压降1
		{
			get { return _ACHEX2ConnPressureDrop1; }
			set { _ACHEX2ConnPressureDrop1 = value; }
		}
		private double _ACHEX2ConnPressureDrop2;
		public double ACHEX2ConnPressureDrop2  //ACHEX2计算结果――连接口压降2
		{
			get { return _ACHEX2ConnPressureDrop2; }
			set { _ACHEX2ConnPressureDrop2 = value; }
		}
		/// <summary>
		/// These unit-specific fluid properties are separate from the unprefixed Density1,
		/// Viscosity1, Cp1 and ThermalConductivity1 near the top. Writing one set leaves the other
		/// unchanged.
		/// </summary>
		private double _ACHEX1Viscosity1;
		public double ACHEX1Viscosity1    //ACHEX1计算结果――介质1此温度下粘度（cp）
		{
			get { return _ACHEX1Viscosity1; }
			set { _ACHEX1Viscosity1 = value; }
		}
		private double _ACHEX1Viscosity2;
		public double ACHEX1Viscosity2     //ACHEX1计算结果――介质2此温度下粘度（cp）
		{
			get { return _ACHEX1Viscosity2; }
			set { _ACHEX1Viscosity2 = value; }
		}
		private double _ACHEX2Viscosity1;
		public double ACHEX2Viscosity1     //ACHEX2计算结果――介质1此温度下粘度（cp）
		{
			get { return _ACHEX2Viscosity1; }
			set { _ACHEX2Viscosity1 = value; }
		}
		private double _ACHEX2Viscosity2;
		public double ACHEX2Viscosity2     //ACHEX2计算结果――介质2此温度下粘度（cp）
		{
			get { return _ACHEX2Viscosity2; }
			set { _ACHEX2Viscosity2 = value; }
		}
		private double _ACHEX1Density1;
		public double ACHEX1Density1     //ACHEX1计算结果――介质1此温度下密度（kg/m3）
		{
			get { return _ACHEX1Density1; }
			set { _ACHEX1Density1 = value; }
		}
		private double _ACHEX1Density2;    
		public double ACHEX1Density2    //ACHEX1计算结果――介质2此温度下密度（kg/m3）
		{
			get { return _ACHEX1Density2; }
			set { _ACHEX1Density2 = value; }
		}
		private double _ACHEX2Density1;
		public double ACHEX2Density1   //ACHEX2计算结果――介质1此温度下密度（kg/m3）
		{
			get { return _ACHEX2Density1; }
			set { _ACHEX2Density1 = value; }
		}
		private double _ACHEX2Density2;
		public double ACHEX2Density2   //ACHEX2计算结果――介质2此温度下密度（kg/m3）
		{
			get { return _ACHEX2Density2; }
			set { _ACHEX2Density2 = value; }
		}
		private double _ACHEX1Cp1;
		public double ACHEX1Cp1   //ACHEX1计算结果――介质1的定压比热（kJ/kg‧K）
		{
			get { return _ACHEX1Cp1; }
			set { _ACHEX1Cp1 = value; }
		}
		private double _ACHEX1Cp2;
		public double ACHEX1Cp2    //ACHEX1计算结果――介质2的定压比热（kJ/kg‧K）
		{
			get { return _ACHEX1Cp2; }
			set { _ACHEX1Cp2 = value; }
		}
		private double _ACHEX2Cp1;
		public double ACHEX2Cp1    //ACHEX2计算结果――介质1的定压比热（kJ/kg‧K）
		{
			get { return _ACHEX2Cp1; }
			set { _ACHEX2Cp1 = value; }
		}
		private double _ACHEX2Cp2;
		public double ACHEX2Cp2     //ACHEX2计算结果――介质2的定压比热（kJ/kg‧K）
		{
			get { return _ACHEX2Cp2; }
			set { _ACHEX2Cp2 = value; }
		}
		private double _ACHEX1ThermalCond1;
		public double ACHEX1ThermalCond1    //ACHEX1计算结果――介质1的导热系数
		{
			get { return _ACHEX1ThermalCond1; }
			set { _ACHEX1ThermalCond1 = value; }
		}
		private double _ACHEX1ThermalCond2;
		public double ACHEX1ThermalCond2    //ACHEX1计算结果――介质2的导热系数
		{
			get { return _ACHEX1ThermalCond2; }
			set { _ACHEX1ThermalCond2 = value; }
		}
		private double _ACHEX2ThermalCond1;
		public double ACHEX2ThermalCond1    //ACHEX2计算结果――介质1的导热系数
		{
			get { return _ACHEX2ThermalCond1; }
			set { _ACHEX2ThermalCond1 = value; }
		}
		private double _ACHEX2ThermalCond2;
		public double ACHEX2ThermalCond2     //ACHEX2计算结果――介质2的导热系数
		{
			get { return _ACHEX2ThermalCond2; }
			set { _ACHEX2ThermalCond2 = value; }
		}
		private double _ACHEX1ChannelDP1;
		public double ACHEX1ChannelDP1    //ACHEX1计算结果――通道压降1
		{
			get { return _ACHEX1ChannelDP1; }
			set { _ACHEX1ChannelDP1 = value; }
		}
		private double _ACHEX1ChannelDP2;
		public double ACHEX1ChannelDP2     //ACHEX1计算结果――通道压降2
		{
			get { return _ACHEX1ChannelDP2; }
			set { _ACHEX1ChannelDP2 = value; }
		}
		private double _ACHEX2ChannelDP1;
		public double ACHEX2ChannelDP1     //ACHEX2计算结果――通道压降1
		{
			get { return _ACHEX2ChannelDP1; }
			set { _ACHEX2ChannelDP1 = value; }
		}
		private double _ACHEX2ChannelDP2;
		public double ACHEX2ChannelDP2     //ACHEX2计算结果――通道压降2
		{
			get { return _ACHEX2ChannelDP2; }
			set { _ACHEX2ChannelDP2 = value; }
		}
		/// <summary>
		/// Velocities, Reynolds numbers and film coefficients are stored independently. A new
		/// velocity does not refresh the matching Re or FilmHTC value.
		/// </summary>
		private double _ACHEX1ChannelVel1;
		public double ACHEX1ChannelVel1   //ACHEX1计算结果――通道流速1（m/s）
		{
			get { return _ACHEX1ChannelVel1; }
			set { _ACHEX1ChannelVel1 = value; }
		}
		private double _ACHEX1ChannelVel2;
		public double ACHEX1ChannelVel2    //ACHEX1计算结果――通道流速2（m/s）
		{
			get { return _ACHEX1ChannelVel2; }
			set { _ACHEX1ChannelVel2 = value; }
		}
		private double _ACHEX2ChannelVel1;
		public double ACHEX2ChannelVel1    //ACHEX2计算结果――通道流速1（m/s）
		{
			get { return _ACHEX2ChannelVel1; }
			set { _ACHEX2ChannelVel1 = value; }
		}
		private double _ACHEX2ChannelVel2;
		public double ACHEX2ChannelVel2     //ACHEX2计算结果――通道流速2（m/s）
		{
			get { return _ACHEX2ChannelVel2; }
			set { _ACHEX2ChannelVel2 = value; }
		}
		private double _ACHEX1Re1;
		public double ACHEX1Re1    //ACHEX1计算结果――雷诺数1
		{
			get { return _ACHEX1Re1; }
			set { _ACHEX1Re1 = value; }
		}
		private double _ACHEX1Re2;
		public double ACHEX1Re2     //ACHEX1计算结果――雷诺数2
		{
			get { return _ACHEX1Re2; }
			set { _ACHEX1Re2 = value; }
		}
		private double _ACHEX2Re1;
		public double ACHEX2Re1     //ACHEX2计算结果――雷诺数1
		{
			get { return _ACHEX2Re1; }
			set { _ACHEX2Re1 = value; }
		}
		private double _ACHEX2Re2;
		public double ACHEX2Re2     //ACHEX2计算结果――雷诺数2
		{
			get { return _ACHEX2Re2; }
			set { _ACHEX2Re2 = value; }
		}
		private double _ACHEX1FilmHTC1;
		public double ACHEX1FilmHTC1     //ACHEX1计算结果――高温侧传热膜系数
		{
			get { return _ACHEX1FilmHTC1; }
			set { _ACHEX1FilmHTC1 = value; }
		}
		private double _ACHEX1FilmHTC2;
		public double ACHEX1FilmHTC2      //ACHEX1计算结果――低温侧传热膜系数
		{
			get { return _ACHEX1FilmHTC2; }
			set { _ACHEX1FilmHTC2 = value; }
		}
		private double _ACHEX2FilmHTC1;
		public double ACHEX2FilmHTC1      //ACHEX2计算结果――高温侧传热膜系数
		{
			get { return _ACHEX2FilmHTC1; }
			set { _ACHEX2FilmHTC1 = value; }
		}
		private double _ACHEX2FilmHTC2;
		public double ACHEX2FilmHTC2      //ACHEX2计算结果――低温侧传热膜系数
		{
			get { return _ACHEX2FilmHTC2; }
			set { _ACHEX2FilmHTC2 = value; }
		}
		/// <summary>
		/// Wall viscosity, reference temperature and wall temperature are kept as three separate
		/// sets per unit. Updating a wall temperature does not recompute the viscosity at that
		/// wall.
		/// </summary>
		private double _ACHEX1WallViscosity1;
		public double ACHEX1WallViscosity1   //ACHEX1计算结果――高温侧壁温下的粘度
		{
			get { return _ACHEX1WallViscosity1; }
			set { _ACHEX1WallViscosity1 = value; }
		}
		private double _ACHEX1WallViscosity2;
		public double ACHEX1WallViscosity2     //ACHEX1计算结果――低温侧壁温下的粘度
		{
			get { return _ACHEX1WallViscosity2; }
			set { _ACHEX1WallViscosity2 = value; }
		}
		private double _ACHEX2WallViscosity1;
		public double ACHEX2WallViscosity1      //ACHEX2计算结果――高温侧壁温下的粘度
		{
			get { return _ACHEX2WallViscosity1; }
			set { _ACHEX2WallViscosity1 = value; }
		}
		private double _ACHEX2WallViscosity2;
		public double ACHEX2WallViscosity2     //ACHEX2计算结果――低温侧壁温下的粘度
		{
			get { return _ACHEX2WallViscosity2; }
			set { _ACHEX2WallViscosity2 = value; }
		}
		private double _ACHEX1ReferTemp1;
		public double ACHEX1ReferTemp1     //ACHEX1计算结果――高温侧流体参考温度
		{
			get { return _ACHEX1ReferTemp1; }
			set { _ACHEX1ReferTemp1 = value; }
		}
		private double _ACHEX1ReferTemp2;
		public double ACHEX1ReferTemp2      //ACHEX1计算结果――低温侧流体参考温度
		{
			get { return _ACHEX1ReferTemp2; }
			set { _ACHEX1ReferTemp2 = value; }
		}
		private double _ACHEX2ReferTemp1;
		public double ACHEX2ReferTemp1     //ACHEX2计算结果――高温侧流体参考温度
		{
			get { return _ACHEX2ReferTemp1; }
			set { _ACHEX2ReferTemp1 = value; }
		}
		private double _ACHEX2ReferTemp2;
		public double ACHEX2ReferTemp2     //ACHEX2计算结果――低温侧流体参考温度
		{
			get { return _ACHEX2ReferTemp2; }
			set { _ACHEX2ReferTemp2 = value; }
		}
		private double _ACHEX1WallTempAve1;
		public double ACHEX1WallTempAve1     //ACHEX1计算结果――高温侧壁温
		{
			get { return _ACHEX1WallTempAve1; }
			set { _ACHEX1WallTempAve1 = value; }
		}
		private double _ACHEX1WallTempAve2;
		public double ACHEX1WallTempAve2     //ACHEX1计算结果――低温侧壁温
		{
			get { return _ACHEX1WallTempAve2; }
			set { _ACHEX1WallTempAve2 = value; }
		}
		private double _ACHEX2WallTempAve1;
		public double ACHEX2WallTempAve1     //ACHEX2计算结果――高温侧壁温
		{
			get { return _ACHEX2WallTempAve1; }
			set { _ACHEX2WallTempAve1 = value; }
		}
		private double _ACHEX2WallTempAve2;
		public double ACHEX2WallTempAve2     //ACHEX2计算结果――低温侧壁温
		{
			get { return _ACHEX2WallTempAve2; }
			set { _ACHEX2WallTempAve2 = value; }
		}
		/// <summary>
		/// Starts false, so an object that was never set reports side 1 as not the hotter side.
		/// </summary>
		private bool _Side1isHotter;
		public bool Side1isHotter
		{
			get { return _Side1isHotter; }
			set { _Side1isHotter = value; }
		}
		/// <summary>
		/// AC2Hex and AC2HexNo are independent. Setting AC2Hex to false does not reset AC2HexNo,
		/// which starts at 0.
		/// </summary>
		private bool _AC2Hex;
		public bool AC2Hex
		{
			get { return _AC2Hex; }
			set { _AC2Hex = value; }
		}
		private int _AC2HexNo;
		public int AC2HexNo
		{
			get { return _AC2HexNo; }
			set { _AC2HexNo = value; }
		}
		/// <summary>
		/// Starts at the underlying value 0 of DENGroupingMode until assigned, in the same way as
		/// DENCalcModeNum.
		/// </summary>
		private DENGroupingMode _DENGroupingModeNum;
		public DENGroupingMode DENGroupingModeNum
		{
			get { return _DENGroupingModeNum; }
			set { _DENGroupingModeNum = value; }
		}
		/// <summary>
		/// DenPED and plantName start as "".
		/// </summary>
		private string _DenPED = "";
		public string DenPED
		{
			get { return _DenPED; }
			set { _DenPED = value; }
		}
		private string _plantName = "";
		public string plantName
		{
			get { return _plantName; }
			set { _plantName = value; }
		}
		/// <summary>
		/// The public name differs in casing from its field, _totalCostXB37. The value starts at 0,
		/// and no currency is attached to it here.
		/// </summary>
		private double _totalCostXB37;
		public double TotalCostXB37  //总报价
		{
			get { return _totalCostXB37; }
			set { _totalCostXB37 = value; }
		}
		/// <summary>
		/// Starts at 0. It is not checked against maxminPlateNumber or the chP counters.
		/// </summary>
		private int _totalPlateNumber;
		public int totalPlateNumber
		{
			get { return _totalPlateNumber; }
			set { _totalPlateNumber = value; }
		}
		/// <summary>
		/// The option lists start null, not empty. Code that enumerates them must check for null
		/// first; for example, a foreach over plateThicknessList throws NullReferenceException
		/// until a list is assigned.
		/// </summary>
		private List<string> _plateThicknessList;
		public List<string> plateThicknessList
		{
			get { return _plateThicknessList; }
			set { _plateThicknessList = value; }
		}
		private List<string> _plateMaterialList;
		public List<string> plateMaterialList
		{
			get { return _plateMaterialList; }
			set { _plateMaterialList = value; }
		}
		private List<string> _gasketMaterialList;
		public List<string> gasketMaterialList
		{
			get { return _gasketMaterialList; }
			set { _gasketMaterialList = value; }
		}

		private List<string> _gasketAttachmentList;
		public List<string> gasketAttachmentList
		{
			get { return _gasketAttachmentList; }
			set { _gasketAttachmentList = value; }
		}

		private List<string> _connTypeList;
		public List<string> connTypeList
		{
			get { return _connTypeList; }
			set { _connTypeList = value; }
		}
		private List<string> _connSizeList;
		public List<string> connSizeList
		{
			get { return _connSizeList; }
			set { _connSizeList = value; }
		}
		/// <summary>
		/// The PG and MCF option lists start null, while the chosen maxOpressPG and maxOpressMCF
		/// strings start "". The chosen value is not checked against its list.
		/// </summary>
		private List<string> _maxOpressListPG;
		public List<string> maxOpressListPG
		{
			get { return _maxOpressListPG; }
			set { _maxOpressListPG = value; }
		}
		private List<string> _maxOpressListMCF;
		public List<string> maxOpressListMCF
		{
			get { return _maxOpressListMCF; }
			set { _maxOpressListMCF = value; }
		}
		private string _maxOpressPG = "";
		public string maxOpressPG
		{
			get { return _maxOpressPG; }
			set { _maxOpressPG = value; }
		}
		private string _maxOpressMCF = "";
		public string maxOpressMCF
		{
			get { return _maxOpressMCF; }
			set { _maxOpressMCF = value; }
		}
		/// <summary>
		/// Starts false until assigned.
		/// </summary>
		private bool _iseQCalc;
		public bool iseQCalc
		{
			get { return _iseQCalc; }
			set { _iseQCalc = value; }
		}
		private List<string> _channelTypeList;
		public List<string> channelTypeList
		{
			get { return _channelTypeList; }
			set { _channelTypeList = value; }
		}
		/// <summary>
		/// Created as a two-element array holding {0, 0}. The setter accepts an array of any length
		/// or null, so readers that index [0] and [1] depend on callers keeping the length at two.
		/// ShallowCopy shares this array, so copy.maxminPlateNumber[1] = 50 also changes the
		/// original.
		/// </summary>
		private int[] _maxminPlateNumber = new int[2];
		public int[] maxminPlateNumber
		{
			get { return _maxminPlateNumber; }
			set { _maxminPlateNumber = value; }
		}
		private bool _resultHasBOM;    //判断报价结果中有没有，BOM文件，导出报价单的话必须要有
		public bool resultHasBOM
		{
			get { return _resultHasBOM; }
			set { _resultHasBOM = value; }
		}
		private bool _resultHasAcc;    //没有CHIGASKET的话无法导出价格
		public bool resultHasAcc
		{
			get { return _resultHasAcc; }
			set { _resultHasAcc = value; }
		}

		/// <summary>
		/// Starts false until a quotation result sets it.
		/// </summary>
		private bool _resultAsyChannelXGM050;    //判断报价结果中集非对称中隔板厚度是不是0.5

		public bool resultAsyChannelXGM050
		{
			get { return _resultAsyChannelXGM050; }
			set { _resultAsyChannelXGM050 = value; }
		}
		private string _productName = "";    //产品型号
		public string productName
		{
			get { return _productName; }
			set { _productName = value; }
		}
		/// <summary>
		/// These result flags start false, so a fresh object reports no mixed or block-mixed
		/// grouping for either unit until a calculation sets them.
		/// </summary>
		private bool _resultIsMixed;    	//报价结果中，ACHEX1是不是混程
		public bool resultIsMixed
		{
			get { return _resultIsMixed; }
			set { _resultIsMixed = value; }
		}
		private bool _resultHasPAD;    	//报价结果中，是否有PAD（外垫）
		public bool resultHasPAD
		{
			get { return _resultHasPAD; }
			set { _resultHasPAD = value; }
		}
		/// <summary>
		/// Starts false until assigned.
		/// </summary>
		private bool _isElnovexProduct;
		public bool isElnovexProduct
		{
			get { return _isElnovexProduct; }
			set { _isElnovexProduct = value; }
		}
		private bool _resultIsBlockMixed;    //报价结果中ACHEX1是不是组块型混程
		public bool resultIsBlockMixed
		{
			get { return _resultIsBlockMixed; }
			set { _resultIsBlockMixed = value; }
		}
		private bool _resultIsMixedACHEX2;
		public bool resultIsMixedACHEX2
		{
			get { return _resultIsMixedACHEX2; }
			set { _resultIsMixedACHEX2 = value; }
		}
		private bool _resultIsBlockMixedACHEX2;
		public bool resultIsBlockMixedACHEX2
		{
			get { return _resultIsBlockMixedACHEX2; }
			set { _resultIsBlockMixedACHEX2 = value; }
		}

		/// <summary>
		/// appTypeID and appID are held as text and start "", so numeric comparisons need parsing.
		/// </summary>
		private string _appTypeID = "";
		public string appTypeID
		{
			get { return _appTypeID; }
			set { _appTypeID = value; }
		}
		private string _appID = "";
		public string appID
		{
			get { return _appID; }
			set { _appID = value; }
		}
		/// <summary>
		/// Holds the offered packing options and starts null. The chosen value is kept separately
		/// in packing, which starts "".
		/// </summary>
		private List<string> _packingList;
		public List<string> packingList
		{
			get { return _packingList; }
			set { _packingList = value; }
		}
		private string _packing = "";
		public string packing
		{
			get { return _packing; }
			set { _packing = value; }
		}
		private string _producingArea = "";
		public string producingArea
		{
			get { return _producingArea; }
			set { _producingArea = value; }
		}
		
		/// <summary>
		/// Holds the offered producing areas and starts null, while producingArea holds the chosen
		/// text and starts "". Neither is checked against the other.
		/// </summary>
		private List<string> _producingAreaList;
		public List<string> producingAreaList
		{
			get { return _producingAreaList; }
			set { _producingAreaList = value; }
		}
		private string _frameMaterial = "";
		public string frameMaterial
		{
			get { return _frameMaterial; }
			set { _frameMaterial = value; }
		}
		/// <summary>
		/// Holds the offered frame materials and starts null, while frameMaterial holds the chosen
		/// value and starts "".
		/// </summary>
		private List<string> _frameMaterialList;
		public List<string> frameMaterialList
		{
			get { return _frameMaterialList; }
			set { _frameMaterialList = value; }
		}
		/// <summary>
		/// Starts as "" until assigned.
		/// </summary>
		private string _defaultCurrent = "";
		public string defaultCurrent
		{
			get { return _defaultCurrent; }
			set { _defaultCurrent = value; }
		}
		/// <summary>
		/// One of the few fields initialized to true, so an object whose creator never sets it
		/// reports this as on.
		/// </summary>
		private bool _concernPrice = true;
		public bool concernPrice
		{
			get { return _concernPrice; }
			set { _concernPrice = value; }
		}
		/// <summary>
		/// Initialized to 1 rather than 0, so an unset object reports 1.
		/// </summary>
		private int _wPrice = 1;
		public int wPrice
		{
			get { return _wPrice; }
			set { _wPrice = value; }
		}
		/// <summary>
		/// Starts false until assigned.
		/// </summary>
		private bool _isDCS;
		public bool isDCS
		{
			get { return _isDCS; }
			set { _isDCS = value; }
		}
	}
}
