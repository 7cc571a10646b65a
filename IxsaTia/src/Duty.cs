/*
 * Keeps one shared, mutable job record and moves it to and from disk as JSON. GetInstance creates
 * the object on first use, and every later caller gets that same object. Save writes all of its
 * public properties, including the nested UnitCollection, to a file. Open copies a file's values
 * back onto the existing object instead of replacing it, so any screen still holding the instance
 * sees the loaded values. Apart from UnitCollection, every value is a string, so parsing and
 * checking happen wherever the values are read or written.
 */
using System.IO;
using Newtonsoft.Json;

namespace IxsaTia
{
    /// <summary>
    /// The job record of the open screen: its inputs, options and the selected solution, all kept
    /// as text. One instance is shared by the whole program; Save writes it as JSON (.dat) and
    /// Open reads such a file back into it.
    /// </summary>
    public class Duty
    {
        /// <summary>
        /// Holds the shared record; it is null until the first GetInstance call. Json.NET skips
        /// static members when it serializes, so this field never appears in a saved file.
        /// </summary>
        private static Duty _instance;

        /// <summary>
        /// The null check means only the first call constructs an object; every later call returns
        /// that same reference. Duty still has a public default constructor, so other instances can
        /// be made with new. Save and Open act only on the instance they are called through.
        /// </summary>
        public static Duty GetInstance()
        {
            if (_instance == null)
            {
                // The new object starts with every property null, because no constructor or
                // initializer sets defaults. A value stays null until some caller assigns it or
                // Open loads it.
                _instance = new Duty();
            }
            return _instance;
        }

        /// <summary>
        /// Serializes every public property with Json.NET's default settings, so null strings are
        /// written as JSON null rather than left out. WriteAllText creates the file or fully
        /// overwrites an existing one. IO and serialization errors are not caught here and go back
        /// to the caller.
        /// </summary>
        public void Save(string fileName)
        {
            // Formatting.Indented only changes whitespace, so an indented file and a compact file
            // load the same way through Open.
            File.WriteAllText(fileName, JsonConvert.SerializeObject(this, Formatting.Indented));
        }

        /// <summary>
        /// PopulateObject copies values onto this instance and creates no new Duty. GetInstance
        /// therefore keeps returning the object that now holds the loaded data. Properties missing
        /// from the JSON keep their current values. For example, if the file holds only DutyName
        /// "A", DutyName becomes "A" and Margin keeps whatever it had before. A key set to null
        /// clears its property. With default settings, keys that match no property are ignored. A
        /// missing file or malformed JSON throws to the caller.
        /// </summary>
        public void Open(string fileName)
        {
            // The whole file is read into memory before it is parsed, so any read failure happens
            // before a single property is changed.
            JsonConvert.PopulateObject(File.ReadAllText(fileName), this);
        }

        /// <summary>
        /// The only member that is not a string. In the JSON it appears as a nested object whose
        /// shape follows how Json.NET serializes the UnitCollection type.
        /// </summary>
        public UnitCollection UnitCollection { get; set; }
        /// <summary>
        /// Every property from here to the end is a string, including flag-like ones such as isAC
        /// or IsParallel and numeric ones such as FlowRate1 or Margin. The file therefore stores
        /// text exactly as assigned, and nothing in this class checks its format or range.
        /// </summary>
        public string ApproveType { get; set; }
        /// <summary>
        /// JSON keys match property names exactly, including the ones that start lowercase, like
        /// this one. Renaming any property changes the file format. After a rename, Open quietly
        /// ignores the old key in existing files and leaves the renamed property unchanged.
        /// </summary>
        public string asyChannel1Side1 { get; set; }
        public string asyChannel1Side2 { get; set; }
        public string asyChannel2Side1 { get; set; }
        public string asyChannel2Side2 { get; set; }
        public string CalcChType { get; set; }
        public string ChannelType { get; set; }
        public string Concentration1 { get; set; }
        public string Concentration2 { get; set; }
        public string ConfigTabNo { get; set; }
        public string ConnectionSize { get; set; }
        public string ConnectionType { get; set; }
        public string DeliveryConcept { get; set; }
        public string DewTempCond { get; set; }
        public string DewTempEvap { get; set; }
        public string DutyFileLocation { get; set; }
        public string DutyName { get; set; }
        public string DutyType { get; set; }
        public string FlowRate1 { get; set; }
        public string FlowRate2 { get; set; }
        public string FlowRateAC { get; set; }
        public string Fluid1 { get; set; }
        public string Fluid2 { get; set; }
        public string Fouling { get; set; }
        public string GasketMaterial { get; set; }
        public string HasBiggestConn { get; set; }
        public string HasBiggestGap { get; set; }
        public string HeatExchanger { get; set; }
        public string HeatExchanger2 { get; set; }
        public string heightLimitation { get; set; }
        /// <summary>
        /// The HEX1 and HEX2 side, channel, pass and type values are independent strings. This
        /// class does not enforce any relation between the two groups or between Side1 and Side2.
        /// </summary>
        public string HEX1Side1Ch1 { get; set; }
        public string HEX1Side1Ch2 { get; set; }
        public string HEX1Side1Pass1 { get; set; }
        public string HEX1Side1Pass2 { get; set; }
        public string HEX1Side1Type1 { get; set; }
        public string HEX1Side1Type2 { get; set; }
        public string HEX1Side2Ch1 { get; set; }
        public string HEX1Side2Ch2 { get; set; }
        public string HEX1Side2Pass1 { get; set; }
        public string HEX1Side2Pass2 { get; set; }
        public string HEX1Side2Type1 { get; set; }
        public string HEX1Side2Type2 { get; set; }
        public string HEX2Side1Ch1 { get; set; }
        public string HEX2Side1Ch2 { get; set; }
        public string HEX2Side1Pass1 { get; set; }
        public string HEX2Side1Pass2 { get; set; }
        public string HEX2Side1Type1 { get; set; }
        public string HEX2Side1Type2 { get; set; }
        public string HEX2Side2Ch1 { get; set; }
        public string HEX2Side2Ch2 { get; set; }
        public string HEX2Side2Pass1 { get; set; }
        public string HEX2Side2Pass2 { get; set; }
        public string HEX2Side2Type1 { get; set; }
        public string HEX2Side2Type2 { get; set; }
        public string InletQualityCond { get; set; }
        public string InletQualityEvap { get; set; }
        public string InletStateCond { get; set; }
        public string InletStateEvap { get; set; }
        public string InletTemp1 { get; set; }
        public string InletTemp2 { get; set; }
        public string InletTempCond { get; set; }
        public string InletTempEvap { get; set; }
        public string is2ACeachDP { get; set; }
        public string is2ACeachMargin { get; set; }
        public string isAC { get; set; }
        public string IsCocurrent { get; set; }
        public string isHasBiggestConn { get; set; }
        public string isHasBiggestGap { get; set; }
        public string isMassFlowAC { get; set; }
        public string IsMassFlowRate1 { get; set; }
        public string IsMassFlowRate2 { get; set; }
        public string isMixedAllowed { get; set; }
        public string isNormalor2AC { get; set; }
        public string isOneChannelMore { get; set; }
        public string IsParallel { get; set; }
        public string isPlateThickness { get; set; }
        public string isSizeLimitation { get; set; }
        public string IsSolutionHex1 { get; set; }
        public string isStandard { get; set; }
        /// <summary>
        /// Items, like Load and Unit, is just text here; any structure inside it is up to the code
        /// that fills it.
        /// </summary>
        public string Items { get; set; }
        public string Language { get; set; }
        public string Load { get; set; }
        public string Margin { get; set; }
        public string MaxDesignPressureSide1 { get; set; }
        public string MaxDesignPressureSide2 { get; set; }
        public string MaxDesignTemp { get; set; }
        public string MaxDP1 { get; set; }
        public string MaxDP2 { get; set; }
        public string MaxDPAC { get; set; }
        public string MaxPortVelocity { get; set; }
        public string MaxUnits { get; set; }
        public string MinDesignTemp { get; set; }
        public string mixedChannel1Side1 { get; set; }
        public string mixedChannel1Side2 { get; set; }
        public string mixedChannel2Side1 { get; set; }
        public string mixedChannel2Side2 { get; set; }
        public string mixedPass1 { get; set; }
        public string mixedPass2 { get; set; }
        public string Mode { get; set; }
        public string One2passHEX { get; set; }
        public string OneChannelMore { get; set; }
        public string OutletQualityCond { get; set; }
        public string OutletQualityEvap { get; set; }
        public string OutletStateCond { get; set; }
        public string OutletStateEvap { get; set; }
        public string OutletSubcoolingCond { get; set; }
        public string OutletSuperHeatingEvap { get; set; }
        public string OutletTemp1 { get; set; }
        public string OutletTemp2 { get; set; }
        public string PassNumber1 { get; set; }
        public string PassNumber2 { get; set; }
        public string PerformanceMode { get; set; }
        public string Phase1 { get; set; }
        public string Phase2 { get; set; }
        public string PlateMaterial { get; set; }
        public string PlateNumber { get; set; }
        public string PlateNumber2 { get; set; }
        public string PlateThickness { get; set; }
        public string Pressure1 { get; set; }
        public string Pressure2 { get; set; }
        public string Pricelist { get; set; }
        /// <summary>
        /// Result values are saved in the same file as the inputs. Open restores them exactly as
        /// stored, and nothing here recalculates them or checks them against the current inputs.
        /// </summary>
        public string result2Hex { get; set; }
        public string resultAccCode { get; set; }
        public string resultAccDetail { get; set; }
        public string resultAccPcs { get; set; }
        /// <summary>
        /// All the MC and Hex2MC result fields below follow the same rule: each one is saved and
        /// restored on its own, with no pairing enforced.
        /// </summary>
        public string resultAsyChannelXGM050 { get; set; }
        public string resultBOMCode { get; set; }
        public string resultBOMDescription { get; set; }
        public string resultBOMProductCategory { get; set; }
        public string resultBOMQuantity { get; set; }
        public string resultChannelVolume1 { get; set; }
        public string resultChannelVolume2 { get; set; }
        public string resultConnSizeList { get; set; }
        public string resultDENTypeCode { get; set; }
        public string resultDimHexA { get; set; }
        public string resultDimHexB { get; set; }
        public string resultDimHexC { get; set; }
        public string resultDimHexConnL { get; set; }
        public string resultDimHexD { get; set; }
        public string resultDimHexG { get; set; }
        public string resultDimHexH { get; set; }
        public string resultDimHexLmax { get; set; }
        public string resultDimHexLofPackage { get; set; }
        public string resultDimPicName { get; set; }
        public string resultDimWeight { get; set; }
        public string resultHasAcc { get; set; }
        public string resultHasBOM { get; set; }
        public string resultHasPAD { get; set; }
        public string resultHex2ConnSizeList { get; set; }
        public string resultHex2MaxOpressList { get; set; }
        public string resultHex2MCConnSize { get; set; }
        public string resultHex2MCConnType { get; set; }
        public string resultHex2MCDesignPressure { get; set; }
        public string resultHex2MCExtension { get; set; }
        public string resultHex2MCFrameMaterial { get; set; }
        public string resultHex2MCFrameMaterialList { get; set; }
        public string resultHex2MCGasketAttachment { get; set; }
        public string resultHex2MCGasketMaterial { get; set; }
        public string resultHex2MCPackingType { get; set; }
        public string resultHex2MCPackingTypeList { get; set; }
        public string resultHex2MCPainting { get; set; }
        public string resultHex2MCPaintingCustomColor { get; set; }
        public string resultHex2MCPlateMaterial { get; set; }
        public string resultHex2MCPlateThickness { get; set; }
        public string resultHex2ProductName { get; set; }
        public string resultIsMixed { get; set; }
        public string resultMaxOpressList { get; set; }
        public string resultmaxOtemp { get; set; }
        public string resultMCConnSize { get; set; }
        public string resultMCConnType { get; set; }
        public string resultMCDesignPressure { get; set; }
        public string resultMCExtension { get; set; }
        public string resultMCFrameMaterial { get; set; }
        public string resultMCFrameMaterialList { get; set; }
        public string resultMCGasketAttachment { get; set; }
        public string resultMCGasketMaterial { get; set; }
        public string resultMCPackingType { get; set; }
        public string resultMCPackingTypeList { get; set; }
        public string resultMCPainting { get; set; }
        public string resultMCPaintingCustomColor { get; set; }
        public string resultMCPlateMaterial { get; set; }
        public string resultMCPlateThickness { get; set; }
        public string resultminOtemp { get; set; }
        public string resultPADDrawingCodeList { get; set; }
        public string resultPADDrawingCommentList { get; set; }
        public string resultPADDrawingList { get; set; }
        public string resultPortDiameter1 { get; set; }
        public string resultPortDiameter2 { get; set; }
        public string resultPunchSpecFlowinSide { get; set; }
        public string resultPunchSpecGasketCode { get; set; }
        public string resultPunchSpecPlateCode { get; set; }
        public string resultPunchSpecPlateNo { get; set; }
        public string resultPunchSpecPlateProfile { get; set; }
        public string resultPunchSpecPunchCode { get; set; }
        public string resultPunchSumPunchCode { get; set; }
        public string resultPunchSumPunchProfile { get; set; }
        public string resultPunchSumQuantity { get; set; }
        /// <summary>
        /// Saved and loaded like every other string, so its value after Open is whatever the file
        /// held.
        /// </summary>
        public string saveViaDutyFunc { get; set; }
        public string Separated1passHex { get; set; }
        public string solutionisROT { get; set; }
        /// <summary>
        /// The solution fields are plain strings, and Open restores them regardless of whether the
        /// inputs above still match.
        /// </summary>
        public string solutionProductGPL { get; set; }
        public string solutionProductName { get; set; }
        public string stChannel1 { get; set; }
        public string stChannel2 { get; set; }
        public string stPass1 { get; set; }
        public string stPass2 { get; set; }
        /// <summary>
        /// The TwoAC values are serialized only as text. Percent-style fields such as
        /// TwoACHeatLoad1Per and TwoACHeatLoad2Per are not checked here to add up to anything.
        /// </summary>
        public string TwoACCalcMode { get; set; }
        public string TwoACCenterHeatingFlowRate { get; set; }
        public string TwoACCenterHeatingGin { get; set; }
        public string TwoACCenterHeatingTin { get; set; }
        public string TwoACCirculationFlowRate { get; set; }
        public string TwoACCirculHWGin { get; set; }
        public string TwoACCirculHWGinPer { get; set; }
        public string TwoACCirculHWTin { get; set; }
        public string TwoACeachMargin1 { get; set; }
        public string TwoACeachMargin2 { get; set; }
        public string TwoACHeatLoad1Per { get; set; }
        public string TwoACHeatLoad2Per { get; set; }
        public string TwoACHex1maxDPC { get; set; }
        public string TwoACHex1maxDPH { get; set; }
        public string TwoACHex2maxDPC { get; set; }
        public string TwoACHex2maxDPH { get; set; }
        /// <summary>
        /// Unit is separate from UnitCollection; the two are written and loaded independently.
        /// </summary>
        public string Unit { get; set; }
        /// <summary>
        /// Its lowercase JSON key has to stay as it is to keep existing saved files loading into
        /// this property.
        /// </summary>
        public string widthLimitation { get; set; }
    }
}
