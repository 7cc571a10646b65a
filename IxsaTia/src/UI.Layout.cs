/*
 * Sets up a form that collects heat-exchanger duty inputs and shows calculated exchanger results
 * in two grids, one per exchanger of a two-stage layout. The full constructor resolves the
 * application and exchanger type through localized resources, picks a plant name, reads currency
 * rates, and then builds the controls and the database query objects that the rest of the form
 * uses. On Load, the grid gets a numeric-aware sort, and a loaded file that carries a saved
 * solution is recalculated, after which the saved exchanger rows and results are reselected. The
 * shared Duty instance carries the saved-file data, and the isLoadFile and isLoadFileWithSolution
 * flags stay set only while Load runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CalculationLibrary;
using IxsaTia.Properties;

namespace IxsaTia
{
    public partial class FormTMDutyScreen : Form
    {
        #region Protected Fields

        /// <summary>
        /// Customer, reference and secondary reference text passed in by the full constructor and
        /// stored unchanged.
        /// </summary>
        protected string userCustomer;
        protected string userReference;
        protected string userDorreviaRef;

        /// <summary>
        /// Localized application type, resolved from resources in the constructor and later passed
        /// to the type and ID lookups.
        /// </summary>
        protected string AppType;

        protected string appTypeID;

        /// <summary>
        /// Temperature-profile strings and numbers for the left and right ends of the high and low
        /// curves, all reset to empty or zero by InitializeFormControl.
        /// </summary>
        protected string TempHighLeft;
        protected string TempHighRight;

        protected string TempLowLeft;
        protected string TempLowRight;

        protected double THighLeft;
        protected double THighRight;

        protected double TLowLeft;
        protected double TLowRight;

        protected bool IsCross;


        /// <summary>
        /// Reset values are 0.0 for TSat0 and 1.0 for TSat1 and TSat1Evap, not zero for all three.
        /// </summary>
        protected double TSat0;
        protected double TSat1;
        protected double TSat1Evap;


        /// <summary>
        /// Result chosen in the second exchanger grid (DataGridViewSelection1), set on Load when a
        /// saved solution matches an entry in HeatExchangerResultsList1.
        /// </summary>
        protected SinglePhaseHeatExchangerResults SelectedResult1;

        /// <summary>
        /// Created in the full constructor after InitializeComponent and before
        /// InitializeFormControl.
        /// </summary>
        private TailorModeCalc TailorModeObj;

        /// <summary>
        /// Created in InitializeFormControl only when HeatExchangerType is non-null.
        /// </summary>
        protected DENAccessoriesQuery query_DENAcc;
        protected DENCharacteristicsQuery query_DENCh;
        protected RCListQuery query_RC;


        /// <summary>
        /// Unlike the DEN and RC queries, these two are created whatever the exchanger type is.
        /// </summary>
        protected BriListQuery query_Bri;
        protected RefListQuery query_Ref;
        /// <summary>
        /// Supplies the RMB, USD and GBP rates read once in the full constructor.
        /// </summary>
        protected QuotationRate query_ERate;




        /// <summary>
        /// Filled from query_ERate in the full constructor; EURtoRMBValue is derived from the RMB
        /// rate just read.
        /// </summary>
        protected double RMBtoEUR;
        protected double USDtoEUR;
        protected double GBPtoEUR;
        protected double EURtoRMBValue;
        #endregion

        #region Public Properties

        public string FilePath { get; set; }
        

        /// <summary>
        /// Set true during Load only when the saved solution name yields a non-empty prefix, and
        /// reset to false before Load returns.
        /// </summary>
        public bool isLoadFileWithSolution = false;


        /// <summary>
        /// Thin wrapper over _TempValidationMessage, which the full constructor sets to an empty
        /// string.
        /// </summary>
        public string TempValidationMessage
        {
            get { return _TempValidationMessage; }
            set { _TempValidationMessage = value; }
        }
        
        private string _TempValidationMessage;

        public int QuotationLevel { get; set; }

        public bool allowedMixedChannel { get; set; }

        public bool showPlateThicknessBPHE { get; set; }

        public int regLevel { get; set; }

        public string usedCurrent { get; set; }

        #endregion

        /// <summary>
        /// Set to 400 by InitializeFormControl.
        /// </summary>
        protected int maxListNumber;
        /// <summary>
        /// Either Kamnik or Anshan, chosen in the full constructor from the application and
        /// exchanger type.
        /// </summary>
        public string plantName;
        protected DateTime launchTim;


        protected RadioButton rdbPerformance;
        protected RadioButton rdbDesign;
        protected RadioButton rdbRating;

        protected Button btnRealOutCalc;
        protected Button btnCalc;
        protected Button btnOptionsSaveAsDefault;
        protected Button btnOptionsUsetheDefault;
        private Label lblPlateMaterial;

        private Label lblMCConnSize;
        private Label lblMCConnType;
        private Label lblMCPainting;
        private Label lblMCExtension;
        private Label lblMCDesignPDrop;
        private Label lblMCGasketAttachment;
        private Label lblMCGasketMaterial;
        private Label lblMCPlateThickness;
        private Label lblMCPlateMaterial;
        
        private RadioButton rdbConfig2ACSimple;
        private RadioButton rdbConfigAsyChType;
        private RadioButton rdbConfigMixedChType;
        private RadioButton rdbConfigStChType;
        protected CheckBox checkBoxStandardPN;
        protected CheckBox checkBoxHasBiggerGap;
        protected CheckBox checkBoxHasBiggerConn;
        protected CheckBox checkBoxOneChannelMore;
        protected CheckBox checkBoxMixedAllowed;
        private DataGridViewTextBoxColumn clmHeatExchanger1;
        private GroupBox gbConfig2AC;

        protected bool saveInputOk = true;

        /// <summary>
        /// Localizes type names and tooltip texts through the resources of FormLanguage; a missing
        /// key returns null, which the tooltip code skips.
        /// </summary>
        public ComponentResourceManager resHeat = new ComponentResourceManager(typeof(FormLanguage));

        /// <summary>
        /// Option flags that start true, with both price weights starting at 1.
        /// </summary>
        protected bool have2PassDEN = true;
        protected bool side1isHotter = true;
        protected bool allowAsyPlate = true;
        protected int wPrice1 = 1;
        protected int wPrice2 = 1;
        protected bool LMTDcalc = true;

        private string fluidNameH = "";
        private string fluidNameC = "";
        private int dgvSelectIndex = 1;
        private bool isMassFlowH = true;
        private bool isMassFlowC = true;
        /// <summary>
        /// Starts at 1.0, a neutral multiplier.
        /// </summary>
        protected double exchangeRateNum = 1.0;
        protected bool colorChange = true;
        protected string CurrentDPressure = "";

        /// <summary>
        /// Names of user-defined gas and liquid fluids, kept in two lists that start empty.
        /// </summary>
        protected List<string> userDefinedFluidListGas = new List<string>();
        protected List<string> userDefinedFluidListLiquid = new List<string>();

        /// <summary>
        /// Recomputed on every read from the rdbConfig2AC radio button, so it cannot drift from the
        /// control.
        /// </summary>
        private bool is2AC { get { return rdbConfig2AC.Checked; } }
        private bool isRealOutletCalc = false;
        private bool isAllowMixedChannel = false;
        private bool concernPrice = true;
        private bool haveMixedChannel2 = true;
        private bool side1WithMoreChannel = false;
        private bool IsTempProfileShown = false;
        private bool dgvWidthChange = false;
        private int dgvSelect2AC = 0;
        private List<string> stPlateTypeList = new List<string>();
        private string selectedFluidName1 = "";
        private string selectedFluidName2 = "";
        private double minDesignPressDB1;
        private double minDesignPressDB2;
        private PunchListBOMPAD punchBomPad = new PunchListBOMPAD();
        private double[] tmWeightList;
        private eQuotation.eQuotationDll eQuotationObj;
        /// <summary>
        /// Flags held true while one control drives others, so their change handlers do not
        /// refresh again.
        /// </summary>
        private bool followChangeInitialOption, followChangeDeconcept, followChangewithrdbDesign, followChangewithcheckboxST,
            followChangePassNum, followChangewithrdbConfig2AC, hex1ChannelTypeChanged, mcConTypevsConSize,
            mcDesignPFollowingFrameMat, mcFrameMatFollowingDesignP;
        /// <summary>
        /// Flow-rate base selections from the previous change of each flow input, one for each of
        /// the three streams.
        /// </summary>
        private int FlowRate1BaseLastTime, FlowRate2BaseLastTime, FlowRateACBaseLastTime;
        /// <summary>
        /// Two-stage (2AC) state in base units: hot stream HEX1 then HEX2, with the central-heating
        /// return (cent) mixed in between; cold stream HEX2 then HEX1, with the circulation (circ)
        /// mixed in between. Fluid properties of the hot (H) and cold (C) streams.
        /// </summary>
        private double hex1HTin, hex1HTout, hex1CTin, hex1CTout, hex2HTin, hex2HTout, hex2CTin, hex2CTout, hex1HGin, hex2CGin;
        /// <summary>
        /// Temperature (Tin) and G value (Gin) of the central-heating return and the circulation
        /// streams that are mixed into the two-stage chain.
        /// </summary>
        private double centTin, centGin, circTin, circGin;
        private double pfldH, pfldC, concH, concC;
        /// <summary>
        /// lnH, lnC and TunitH belong to the hot and cold fluid state of the two-stage layout.
        /// </summary>
        private int lnH, lnC;
        private string TunitH = "";

        #region Const

        /// <summary>
        /// Mutable option defaults: most choices start as "Auto", with the price name starting at
        /// "GPL".
        /// </summary>
        private bool isStandardCalc = true;
        private bool haveMixedChannel = true;

        private string plateMaterial = "Auto";

        private string hexType = "Auto";
        private string productType = "Auto";
        private string maxOpress = "Auto";
        private string maxOtemp = "Auto";
        private string minOtemp = "Auto";
        private string conType = "Auto";
        private string conSize = "Auto";
        private string plateThickness = "Auto";
        private string approveType = "Auto";
        private string gasketMaterial = "Auto";
        private string gasketAchment = "Auto";
        private string deConcept = "Auto";
        private string priceName = "GPL";
        private bool followcbHeatExchangerMouseClick = true;

        private string frameCode = "";
        #endregion

        #region Calculation Lib
        private Helper strHelp = new Helper();
        /// <summary>
        /// Shared Duty instance; on Load, the saved-file solution fields are read from it.
        /// </summary>
        private Duty duty = Duty.GetInstance();
        #endregion


        #region Tailored mode

        /// <summary>
        /// Tailored-mode selections for the first exchanger (no suffix) and the second (suffix 2);
        /// each channel-number array holds four entries.
        /// </summary>
        private int selectedReHexNo = 1;
        private string selectedRePlateType = "";
        private string selectedRePassNum = "";
        private string selectedReChannelType = "";
        private int[] selectedReChannelNum = new int[4];

        private string selectedRePlateType2 = "";
        private string selectedRePassNum2 = "";
        private string selectedReChannelType2 = "";
        private int[] selectedReChannelNum2 = new int[4];

        #endregion

        #region Public functions

        /// <summary>
        /// Initialize the layout form.
        /// </summary>
        public FormTMDutyScreen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialize the layout form.
        /// </summary>
        /// <name>launchTime</name>
        /// <description>The datetime that the software was launched.</description>
        public FormTMDutyScreen(DateTime launchTime)
        {
            // Stores the launch time only.
            launchTim = launchTime;
        }

        /// <summary>
        /// Initialize the layout form.
        /// </summary>
        /// <name>formMain</name>
        /// <description>The handle of the Main.</description>
        /// <name>tmpAppType</name>
        /// <description>The last heat of heat run.</description>
        /// <name>tmpHeatExchangerType</name>
        /// <description>The second last heat of heat run.</description>
        public FormTMDutyScreen(FormMain formMain, string tmpAppType, string tmpHeatExchangerType, string tmpCustomer,
            string tmpReference, string tmpDorreviaRef, DateTime launchTime)
        {
            // Sets the MDI parent first, because ParentForm is cast to FormMain later in this
            // constructor and again in InitializeFormControl.
            MdiParent = formMain;
            launchTim = launchTime;
            userCustomer = tmpCustomer;
            userReference = tmpReference;
            userDorreviaRef = tmpDorreviaRef;
            AppType = tmpAppType;
            HeatExchangerType = tmpHeatExchangerType;
            FilePath = "";
            
            // Overwrites the raw value assigned above with its localized resource string; the key
            // "Tau" is then forced to "X External" whatever the resource returned.
            AppType = resHeat.GetString(tmpAppType);
            if (tmpAppType == "Tau")
            {
                AppType = "X External";
            }
            // HeatExchangerType must be set before InitializeFormControl, which creates the DEN
            // and RC query objects only when it is non-null.
            HeatExchangerType = resHeat.GetString(tmpHeatExchangerType);

            if (AppType == "X Dorrevia")
            {
                ((FormMain)MdiParent).ProductInfotoolStripSplitButtonVisible = true;
            }

            // Anshan is picked only for "X China", or for "Pre Released" with exchanger type "XG";
            // every other combination gets Kamnik.
            if (!(AppType == "X China" || (AppType == "Pre Released" && HeatExchangerType == "XG")))
            {
                plantName = "Kamnik";
            }
            else
            {
                plantName = "Anshan";
            }
            usedCurrent = (this.ParentForm as FormMain).CurrencyLabel;
            
            query_ERate = new QuotationRate();
            RMBtoEUR = query_ERate.getExchangeRate("RMB");
            USDtoEUR = query_ERate.getExchangeRate("USD");
            GBPtoEUR = query_ERate.getExchangeRate("GBP");
            // Derives the EUR-to-RMB value from the RMB rate just read, so the three rate reads
            // must run first.
            this.EURtoRMBValue = this.query_ERate.getCurrencyRateData("RMB", "EUR", RMBtoEUR, 0, 0);

            TempValidationMessage = "";
            // Must run before InitializeFormControl, which sets tooltips on the controls created
            // here.
            InitializeComponent();

            TailorModeObj = new TailorModeCalc();

            // Creates query_DEN, so it must run before the getAppType call below.
            InitializeFormControl();

            // The type ID comes from the localized AppType and HeatExchangerType, and appID is
            // then looked up from that ID.
            appTypeID = query_DEN.getAppType(AppType, HeatExchangerType);
            appID = query_DEN.getAppID(appTypeID);
            // The two-stage configuration panel starts hidden; Load then calls
            // ShoworHideConfig(false).
            gbConfig2AC.Visible = false;
        }


        /// <summary>
        /// Initializes properties and Controls of the Mdi's window.
        /// </summary>
        private void InitializeFormControl()
        {
            //Form Icon

            Icon = IxsaTia.Properties.Resources.Hexact_16X16;

            TempHighLeft = "";
            TempHighRight = "";

            TempLowLeft = "";
            TempLowRight = "";

            THighLeft = 0.0;
            THighRight = 0.0;

            TLowLeft = 0.0;
            TLowRight = 0.0;

            IsCross = false;

            ProfileType = "";

            TSat0 = 0.0;
            TSat1 = 1.0;
            TSat1Evap = 1.0;
            // The DEN and RC queries depend on a known exchanger type; when the type is null they
            // stay unset.
            if (HeatExchangerType != null)
            {
                // --> Pass the values of DORREVIA PLATE EXCHANGER NO BRAZED - DEN
                query_DEN = new DENListQuery();
                query_DENAcc = new DENAccessoriesQuery();
                query_DENCh = new DENCharacteristicsQuery();
                // --> Pass the values of provider city - RC

                query_RC = new RCListQuery();
            }
            // --> Pass the values of BRAZED PLATE EXCHANGER – BxT
            query_Bri = new BriListQuery();

            // --> Pass the values of BpT of REFNET
            query_Ref = new RefListQuery();

            // HeatExchangerResultsList pairs with DataGridViewSelection and
            // HeatExchangerResultsList1 with DataGridViewSelection1; Load relies on this pairing
            // when it reselects a saved solution.
            HeatExchangerResultsList = new ArrayList();
            HeatExchangerResultsList1 = new ArrayList();
            SelectedResult = null;
            SelectedResult1 = null;

            // Starts false, so the inputs count as not validated yet.
            InputsOK = false;

            // Colors for warning, error and normal input fields.
            WarningBackColor = Color.Yellow;
            ErrorBackColor = Color.Red;
            NormalTextBoxBackColor = SystemColors.Window;

            // This ToolTip instance is also the one SetToopTipTextforDescription writes to, so it
            // must exist before that call.
            ToolTipInputError = new ToolTip();
            SetToopTipTextforDescription(this, (this.ParentForm as FormMain).showDesText);
           
            // Holds a new input-saving object for this form.
            save_Inputs = new SavingInputsValue();

            maxListNumber = 400;

        }

        #endregion

        /// <summary>
        /// Walks the control tree depth-first and gives a description tooltip only to leaf
        /// controls; a container with children, such as a group box, never receives one itself.
        /// Each leaf name is matched against a fixed set of control names, each mapped to its own
        /// resource key.
        /// </summary>
        public void SetToopTipTextforDescription(Control ctrl, bool showDesText)
        {
            if (ctrl.HasChildren)
            {
                foreach (Control ctrlChild in ctrl.Controls)
                {
                    SetToopTipTextforDescription(ctrlChild, showDesText);
                }
            }
            else
            {
                // Stays empty for any name not in the switch, which the check below turns into a
                // no-op.
                string toolTipText = "";

                switch (ctrl.Name)
                {
                    case "rdbDesign":
                        toolTipText = resHeat.GetString("ToolTipDesignMode");
                        break;
                    case "rdbRating":
                        toolTipText = resHeat.GetString("ToolTipRatingMode");
                        break;
                    case "rdbPerformance":
                        toolTipText = resHeat.GetString("ToolTipPerformanceMode");
                        break;
                    // The three duty labels share one tooltip text.
                    case "lblLoad":
                    case "lblInletTemp":
                    case "lblOutletTemp":
                        toolTipText = resHeat.GetString("ToolTipTheDuty");
                        break;
                    case "lblMargin":
                        toolTipText = resHeat.GetString("ToolTipSurfaceMargin");
                        break;
                    case "btnCalc":
                        toolTipText = resHeat.GetString("ToolTipCalc");
                        break;
                    case "btnRealOutCalc":
                        toolTipText = resHeat.GetString("ToolTipROTCalc");
                        break;
                    case "lblFoolingFactor":
                        toolTipText = resHeat.GetString("ToolTipFoolingFactor");
                        break;
                    case "lblPlateMaterial":
                        toolTipText = resHeat.GetString("ToolTipPlateMaterialInOptions");
                        break;
                    case "btnOptionsUsetheDefault":
                        toolTipText = resHeat.GetString("ToolTipUseTheDefaultInOptions");
                        break;
                    case "btnOptionsSaveAsDefault":
                        toolTipText = resHeat.GetString("ToolTipSaveAsDefaultInOptions");
                        break;
                    case "checkBoxStandardPN":
                        toolTipText = resHeat.GetString("ToolTipStandardNumbersOfPlates");
                        break;
                    case "checkBoxMixedAllowed":
                        toolTipText = resHeat.GetString("ToolTipMixedIsAllowed");
                        break;
                    case "checkBoxOneChannelMore":
                        toolTipText = resHeat.GetString("ToolTipOneChannelMore");
                        break;
                    case "checkBoxHasBiggerConn":
                        toolTipText = resHeat.GetString("ToolTipHasBiggerHole");
                        break;
                    case "checkBoxHasBiggerGap":
                        toolTipText = resHeat.GetString("ToolTipHasBiggerGap");
                        break;
                    case "rdbConfig2AC":
                        toolTipText = resHeat.GetString("ToolTip2ACCalculation");
                        break;
                    case "rdbConfig2ACSimple":
                        toolTipText = resHeat.GetString("ToolTip2ACSimpleCalculation");
                        break;
                    case "rdbConfigStChType":
                        toolTipText = resHeat.GetString("ToolTipStandardChannelType");
                        break;
                    case "rdbConfigAsyChType":
                        toolTipText = resHeat.GetString("ToolTipAsymmetricChannelType");
                        break;
                    case "rdbConfigMixedChType":
                        toolTipText = resHeat.GetString("ToolTipMixedChannelType");
                        break;
                    case "lblMCPlateMaterial":
                        toolTipText = resHeat.GetString("ToolTipPlateMaterial");
                        break;
                    case "lblMCPlateThickness":
                        toolTipText = resHeat.GetString("ToolTipPlateThickness");
                        break;
                    case "lblMCGasketMaterial":
                        toolTipText = resHeat.GetString("ToolTipGasketMaterial");
                        break;
                    case "lblMCGasketAttachment":
                        toolTipText = resHeat.GetString("ToolTipGasketAttachment");
                        break;
                    case "lblMCDesignPDrop":
                        toolTipText = resHeat.GetString("ToolTipDesignPressure");
                        break;
                    case "lblMCExtension":
                        toolTipText = resHeat.GetString("ToolTipExtension");
                        break;
                    case "lblMCPainting":
                        toolTipText = resHeat.GetString("ToolTipPainting");
                        break;
                    case "lblMCConnType":
                        toolTipText = resHeat.GetString("ToolTipConnectionType");
                        break;
                    case "lblMCConnSize":
                        toolTipText = resHeat.GetString("ToolTipConnectionSize");
                        break;
                }
                // Names not in the switch, and resource keys that return null or empty, leave the
                // control's tooltip untouched; the others show the description only while it is on.
                if (!string.IsNullOrEmpty(toolTipText))
                {
                    ToolTipInputError.SetToolTip(ctrl, showDesText ? toolTipText : null);
                }
            }
        }
        /// <summary>
        /// Sets the icon again on the form that raised the event each time it is activated.
        /// </summary>
        private void FormTMDutyScreen_Activated(object sender, EventArgs e)
        {
            ((Form)sender).Icon = IxsaTia.Properties.Resources.Hexact_16X16;
        }

        /// <summary>
        /// Loaded form's controls
        /// </summary>
        private void FormTMDutyScreen_Load(object sender, EventArgs e)
        {
            // Replaces the default sort: when both formatted cells parse as doubles they compare
            // numerically, otherwise as strings; for example "10" against "9" sorts 10 after 9,
            // whereas a string comparison would put "10" first.
            this.DataGridViewSelection.SortCompare += delegate(object sender1, DataGridViewSortCompareEventArgs e1)
            {
                DataGridView owner = (DataGridView)sender1;
                string strL = owner.Rows[e1.RowIndex1].Cells[e1.Column.Index].FormattedValue.ToString();
                string strR = owner.Rows[e1.RowIndex2].Cells[e1.Column.Index].FormattedValue.ToString();
                double dblL;
                double dblR;
                // Parsing uses the current culture; if either cell fails to parse, the pair falls
                // back to String.Compare, so "abc" against "5" compares as text.
                if (Double.TryParse(strL, out dblL) && Double.TryParse(strR, out dblR))
                {
                    e1.SortResult = dblL.CompareTo(dblR);
                }
                else
                {
                    e1.SortResult = String.Compare(strL, strR);
                }
                // Marks the comparison as handled so the grid uses SortResult and not its own
                // ordering.
                e1.Handled = true;
            };

            // Mixed channels are allowed for these four exchanger types; for any other type the
            // property keeps the value it already has.
            if (HeatExchangerType == "XG" || HeatExchangerType == "TR" || HeatExchangerType == "XGS" || HeatExchangerType == "XBXG")
            {
                allowedMixedChannel = true;
            }
            ShoworHideConfig(false);
            // The 2AC panel shows its stage values on this circuit drawing.
            Paint2ACDrawing();
            // A non-empty FilePath means the form was opened from a saved file.
            isLoadFile = FilePath.Length > 0;
            Saved = false;

            // Fills the inputs, from the file when one is being loaded, before the saved solution
            // is recalculated below.
            InitializeForm(isLoadFile);
            // Only a loaded file whose saveViaDutyFunc is "0" and that has a solution product name
            // gets its results rebuilt and reselected.
            if (isLoadFile && duty.saveViaDutyFunc == "0" && duty.solutionProductName != null)
            {
                // Kept false while the calculation runs and set true only once a usable solution
                // prefix is found.
                isLoadFileWithSolution = false;
                if (duty.solutionisROT == "1")
                {
                    // Reruns the same kind of calculation that produced the saved solution, which
                    // fills the result lists and grids searched below.
                    btnRealOutCalc_Click(sender, e);
                }
                else
                {
                    btnCalc_Click(sender, e);
                }
                // Drops everything from the last '-' onward: "AB-12-3" gives "AB-12". A name
                // without '-' gives LastIndexOf -1, which Math.Max turns into 0, so the prefix is
                // empty and no row is reselected.
                string solutionHeatMain = duty.solutionProductName.Substring(0, Math.Max(0, duty.solutionProductName.LastIndexOf('-')));
                if (solutionHeatMain != "")
                {
                    isLoadFileWithSolution = true;
                    // Mono keeps row 0 selected beside the saved row despite MultiSelect = false;
                    // disposing the form would then run the selection handler on the second row.
                    DataGridViewSelection.ClearSelection();
                    // "1" marks a saved result for a second exchanger; its product name is trimmed
                    // at the last '-' the same way.
                    if (duty.result2Hex == "1")
                    {
                        string result2HexProductName = duty.resultHex2ProductName.Substring(0, Math.Max(0, duty.resultHex2ProductName.LastIndexOf('-')));
                        // When IsSolutionHex1 is "1", the second-exchanger name is matched in
                        // DataGridViewSelection1 and HeatExchangerResultsList1, and the main
                        // solution in the first grid; the else branch swaps the two.
                        if (duty.IsSolutionHex1 == "1")
                        {
                            #region when second hex has a solution
                            if (result2HexProductName != "")
                            {
                                // Each search selects the first row whose name contains the prefix
                                // and stops, so when several names share a prefix, the first row
                                // in grid order wins.
                                for (int i = 0; i < DataGridViewSelection1.Rows.Count; i++)
                                {
                                    if (DataGridViewSelection1.Rows[i].Cells["clmHeatExchanger1"].Value.ToString().Contains(result2HexProductName))
                                    {
                                        DataGridViewSelection1.Rows[i].Selected = true;
                                        break;
                                    }
                                }
                                for (int i = 0; i < HeatExchangerResultsList1.Count; i++)
                                {
                                    SinglePhaseHeatExchangerResults result1 = (SinglePhaseHeatExchangerResults)HeatExchangerResultsList1[i];
                                    if (result1.HeatExchangerName.Contains(result2HexProductName))
                                    {
                                        SelectedResult1 = (SinglePhaseHeatExchangerResults)HeatExchangerResultsList1[i];
                                        // The third argument is true only for the main solution
                                        // name, and the fourth is true only for entries from
                                        // HeatExchangerResultsList.
                                        SetSavedResultinTabControl(result1, i, false, false);
                                        break;
                                    }
                                }
                            }
                            // This grid's loop skips empty cells before matching, unlike the loop
                            // over DataGridViewSelection1.
                            for (int i = 0; i < DataGridViewSelection.Rows.Count; i++)
                            {
                                if (DataGridViewSelection.Rows[i].Cells["clmHeatExchanger"].Value != null && DataGridViewSelection.Rows[i].Cells["clmHeatExchanger"].Value.ToString().Contains(solutionHeatMain))
                                {
                                    DataGridViewSelection.Rows[i].Selected = true;
                                    break;
                                }
                            }
                            for (int i = 0; i < HeatExchangerResultsList.Count; i++)
                            {
                                SinglePhaseHeatExchangerResults result1 = (SinglePhaseHeatExchangerResults)HeatExchangerResultsList[i];
                                if (result1.HeatExchangerName.Contains(solutionHeatMain))
                                {
                                    SelectedResult = (SinglePhaseHeatExchangerResults)HeatExchangerResultsList[i];
                                    SetSavedResultinTabControl(result1, i, true, true);
                                    break;
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            #region when first hex has a solution
                            // Same matching as above with the grids swapped: the second-exchanger
                            // name goes to the first grid and the main solution to the second.
                            if (result2HexProductName != "")
                            {
                                for (int i = 0; i < DataGridViewSelection.Rows.Count; i++)
                                {
                                    if (DataGridViewSelection.Rows[i].Cells["clmHeatExchanger"].Value != null && DataGridViewSelection.Rows[i].Cells["clmHeatExchanger"].Value.ToString().Contains(result2HexProductName))
                                    {
                                        DataGridViewSelection.Rows[i].Selected = true;
                                        break;
                                    }
                                }
                                for (int i = 0; i < HeatExchangerResultsList.Count; i++)
                                {
                                    SinglePhaseHeatExchangerResults result1 = (SinglePhaseHeatExchangerResults)HeatExchangerResultsList[i];
                                    if (result1.HeatExchangerName.Contains(result2HexProductName))
                                    {
                                        SelectedResult = (SinglePhaseHeatExchangerResults)HeatExchangerResultsList[i];
                                        SetSavedResultinTabControl(result1, i, false, true);
                                        break;
                                    }
                                }
                            }
                            for (int i = 0; i < DataGridViewSelection1.Rows.Count; i++)
                            {
                                if (DataGridViewSelection1.Rows[i].Cells["clmHeatExchanger1"].Value.ToString().Contains(solutionHeatMain))
                                {
                                    DataGridViewSelection1.Rows[i].Selected = true;
                                    break;
                                }
                            }
                            for (int i = 0; i < HeatExchangerResultsList1.Count; i++)
                            {
                                SinglePhaseHeatExchangerResults result1 = (SinglePhaseHeatExchangerResults)HeatExchangerResultsList1[i];
                                if (result1.HeatExchangerName.Contains(solutionHeatMain))
                                {
                                    SelectedResult1 = (SinglePhaseHeatExchangerResults)HeatExchangerResultsList1[i];
                                    SetSavedResultinTabControl(result1, i, true, false);
                                    break;
                                }
                            }
                            #endregion
                        }
                    }
                    else
                    {
                        #region when there is no Hex2
                        // Single-exchanger case: only the first grid and HeatExchangerResultsList
                        // are searched.
                        for (int i = 0; i < DataGridViewSelection.Rows.Count; i++)
                        {
                            if (DataGridViewSelection.Rows[i].Cells["clmHeatExchanger"].Value != null && DataGridViewSelection.Rows[i].Cells["clmHeatExchanger"].Value.ToString().Contains(solutionHeatMain))
                            {
                                DataGridViewSelection.Rows[i].Selected = true;
                                break;
                            }
                        }
                        for (int i = 0; i < HeatExchangerResultsList.Count; i++)
                        {
                            SinglePhaseHeatExchangerResults result1 = (SinglePhaseHeatExchangerResults)HeatExchangerResultsList[i];
                            if (result1.HeatExchangerName.Contains(solutionHeatMain))
                            {
                                SelectedResult = (SinglePhaseHeatExchangerResults)HeatExchangerResultsList[i];
                                SetSavedResultinTabControl(result1, i, true, true);
                                break;
                            }
                        }
                        #endregion
                    }

                    // Runs after both selections are made, so the tabs and the input fields
                    // reflect the reselected results.
                    UpdateTabControl(true, true, true);
                    CleanResultsOnInputs();
                    ShowResultsOnInputs();
                }
            }
            // Both flags are cleared before Load returns, so later recalculations and selection
            // changes are handled as normal user actions.
            isLoadFile = false;
            isLoadFileWithSolution = false;
        }

    }
}
