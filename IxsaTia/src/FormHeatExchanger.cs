/*
 * Collects heat exchanger design inputs from the form's controls, checks them, and runs a
 * calculation whose results fill the selection and detail grids. The calculate button drives the
 * sequence: it resets the results, copies control values into HeatExchangerInputsObj, validates
 * the fluid fields, runs the overridable RunCalculationEngine, and then refreshes the grids. Each
 * check that fails paints its control with ErrorBackColor, may attach a tooltip, and clears the
 * shared InputsOK flag, which stops the run before the engine is called. Derived forms override
 * the engine, input and fluid steps. With a demo licence, a counter in license.xml limits the
 * number of calculations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using CalculationLibrary;
using System.Xml;
using System.Collections;

namespace IxsaTia
{
	/// <summary>
	/// Summary description for FormHeatExchanger.
	/// </summary>
	public partial class FormHeatExchanger : System.Windows.Forms.Form
	{
        #region -- designer winform
        /// <summary>
        /// The parameterless constructor chains to the five-string one, which already calls
        /// InitializeComponent and InitializeFormControl. Both therefore run once on this path.
        /// </summary>
        public FormHeatExchanger()
			:this("","","","","")
		{
			// Designer support initialization is done by the chained constructor.
		}
		/// <summary>
		/// A flag that is initialised here but not read or written anywhere else in this file.
		/// </summary>
		protected bool saveInputOk = true;
        protected Helper strHelp = new Helper();
		protected string CurrentCurrency = "";
        /// <summary>
        /// Starts at 1, the neutral rate, until a currency is chosen.
        /// </summary>
        protected double exchangeRateNum = 1;
        protected bool colorChange = true;
        protected readonly Color resultTextBoxForeColor = Color.DarkRed;
        protected readonly Color inputsTextBoxForeColor = SystemColors.WindowText;
        protected List<string> userDefinedFluidListGas = new List<string>();
        protected List<string> userDefinedFluidListLiquid = new List<string>();

        /// <summary>
        /// Fluid names that are kept apart from the others; only the isHighPressFluid flag and
        /// maxOpressFluid are passed on to the inputs object here.
        /// </summary>
        protected readonly string[] highPressFluidList = new string[] { "R410A" , "R32" };
        protected int maxOpressFluid = 30;
		/// <summary>
		/// Field initialisers such as resHeat run before this body, so resource lookups already
		/// work here. The type arguments are resource keys, and GetString gives null for a key it
		/// cannot find.
		/// </summary>
		public FormHeatExchanger(string tmpAppType, string tmpHeatExchangerType, string tmpCustomer, string tmpReference, string tmpDorreviaRef)
		{
			userCustomer = tmpCustomer;
			userReference = tmpReference;
			userDorreviaRef = tmpDorreviaRef;

			FilePath = "";

			query_lan = new Language();            
			AppType = resHeat.GetString(tmpAppType);
			HeatExchangerType = resHeat.GetString(tmpHeatExchangerType);
			// If the type key has no resource of its own but contains the localised "Single phase"
			// text, the type falls back to the plain key "Single phase".
			if(HeatExchangerType == null && tmpHeatExchangerType.Contains(resHeat.GetString("Single phase")))
            {
				HeatExchangerType = "Single phase";
            }

			// The transfer flag is copied from FormMain's static value once, at construction.
			// Later changes to FormMain are not seen here.
			isTransfer = FormMain.isTransfer;
			TempValidationMessage = "";
			// The designer controls must exist before InitializeFormControl sets column sizing on
			// clmEmpty.
			InitializeComponent();
			InitializeFormControl();
		}

        #region InitializeFormControl
        public string FilePath { get; set; }

		/// <summary>
		/// Returns true only when QuotationLevel is positive. For example, 0 or -1 gives false and
		/// 2 gives true.
		/// </summary>
		private bool checkQuatation()
        {
			if(QuotationLevel > 0)
            {
				return true;
            }
			return false;
        }
		/// <summary>
		/// Resets the temperature profile, saturation and query state to starting values.
		/// HeatExchangerInputsObj is left null, so a derived form has to assign it before
		/// btnCalc_Click runs, because SetHeatExchangerInputs writes to it directly.
		/// </summary>
		private void InitializeFormControl()
		{
			Icon = IxsaTia.Properties.Resources.Hexact_16X16;

            TempHighLeft = "";
            TempHighRight = "";
            TempLowLeft = "";
            TempLowRight = "";

            THighLeft = 0;
            THighRight = 0;
            TLowLeft = 0;
            TLowRight = 0;

            IsCross = false;
            ProfileType = "";

            TSat0 = 0;
            TSat1 = 1;
            TSat1Evap = 1;

            query_RC = new RCListQuery();
            query_Bri = new BriListQuery();
            query_Ref = new RefListQuery();

            HeatExchangerInputsObj = null;
            HeatExchangerResultsList = new ArrayList();
            SelectedResult = null;

            clmEmpty.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            InputsOK = false;
            WarningBackColor = Color.Yellow;
            ErrorBackColor = Color.Red;

            NormalTextBoxBackColor = SystemColors.Window;

            ToolTipInputError = new ToolTip();

            // This cap on the number of candidate results is passed to RunCalculationEngine on
            // every calculation.
            maxListNumber = 40; 
        }
        #endregion
        #region btnCalc_Click
        /// <summary>
        /// Each step below may clear InputsOK. The grids and SelectedResult are cleared before that
        /// flag is checked, so a failed validation never leaves results from an earlier run on
        /// screen.
        /// </summary>
        public void btnCalc_Click(object sender, System.EventArgs e)
		{
            InputsOK = true;
            // Starts false so that the temperature profile is shown only if one of the input steps
            // below sets this flag.
            IsTempProfileShown = false;
            string AppPath = Directory.GetCurrentDirectory();
            // The engine runs with the startup folder as the current directory. The previous
            // directory is restored only after a successful run.
            Directory.SetCurrentDirectory(Application.StartupPath);
            CleanResultsOnInputs();
            SetHeatExchangerInputs();
            UpdateFluidState();

            if (IsTempProfileShown)
            {
                ShowTempProfile(TempValidationMessage);
            }

            DataGridViewSelection.Rows.Clear();
            DataGridViewSelection.Refresh();

            DataGridViewDetails.Rows.Clear();
            DataGridViewDetails.Refresh();
            setDimensionsDetails();

            SelectedResult = null;
            
            SetReportButton();

            // Exits after the grids are cleared, so the failed controls stay highlighted and no
            // engine call is made.
            if (!InputsOK)
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            // The button is disabled during the synchronous engine call and enabled again after
            // it.
            btnCalc.Enabled = false;

            RunCalculationEngine(maxListNumber);

            btnCalc.Enabled = true;
            Cursor = Cursors.Default; 
            
            Directory.SetCurrentDirectory(AppPath);

            UpdateSelectionList(true);
            UpdateTabControl(true, true);
            LMTDcalc = true;
            // The license file is loaded by a relative name, so it resolves against the directory
            // restored above. The counter node is created if it is missing, and text that does not
            // parse counts as 0.
            if (Registration.IsDemo)
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load("license.xml");

                XmlNode node = doc.GetElementsByTagName("CalculationCount")[0];
                if (node == null)
                {
                    node = doc.CreateElement("CalculationCount");
                    (doc["root"]).PrependChild(node);
                }

                int CC = 0;
                int.TryParse(node.InnerText, out CC);
                // At 20 or more, the grids are emptied after the run, so nothing can be selected.
                // For example, a stored count of 5 is saved as 6 and the message reports 14
                // remaining.
                if (CC >= 20)
                {
                    DataGridViewSelection.Rows.Clear();
                    DataGridViewDetails.Rows.Clear();
                    MessageBox.Show("Sorry, no more calcuations available for demo license.");
                    return;
                }
                node.InnerText = (CC + 1).ToString();
                doc.Save("license.xml");
                MessageBox.Show((20 - CC - 1).ToString() + " calculations remaining for demo license.");
            }
        }
        #endregion
        #region  HideNoneDatagridView

        /// <summary>
        /// Hides the dimension picture, name label and grid, and empties that grid, until a result
        /// is selected again.
        /// </summary>
        private void setDimensionsDetails()
        {
            pictureBoxDimension.Visible = false;            
            labelHeatExchangerName.Visible = false;
            dataGridViewDimensions.Visible = false;
            dataGridViewDimensions.Rows.Clear();
        }

        public void CleanSelectionList()
        {
            DataGridViewSelection.Rows.Clear();
        }
        #endregion

        #region -- Abstract Method: RunCalculationEngine
        /// <summary>
        /// The base version only empties the result list; results come only from an override, which
        /// receives the cap from maxListNumber.
        /// </summary>
        protected virtual void RunCalculationEngine(int maxResultNum)
        {
            HeatExchangerResultsList.Clear();
        }
        #endregion

        #region -- Method: setHeatExchangerInputs
        /// <summary>
        /// Copies mode, plate, connection, size, flow and margin settings from the controls into
        /// HeatExchangerInputsObj. Invalid entries are flagged through ErrorBackColor and InputsOK.
        /// </summary>
        protected virtual void SetHeatExchangerInputs()
        {
            HeatExchangerInputsObj.AppType = AppType;
            HeatExchangerInputsObj.compType = HeatExchangerType;
            // This is true exactly when the type is the literal "Thermosyphon".
            HeatExchangerInputsObj.isThermosyphon = (HeatExchangerType == "Thermosyphon" ? 1 : 0) == 1;

            HeatExchangerInputsObj.UserCustomer = userCustomer;
            HeatExchangerInputsObj.UserReference = userReference;
            HeatExchangerInputsObj.UserDorreviaRef = userDorreviaRef;

            HeatExchangerInputsObj.isHighPressFluid = isHighPressFluid;
            HeatExchangerInputsObj.maxOpressFluid = maxOpressFluid;

            #region -- setHeatExchangerInputs.modes
            // Exactly one of the three mode buttons must be checked. Any other combination marks
            // the mode group as an error.
            if ((rdbDesign.Checked) && (!rdbRating.Checked) && (!rdbPerformance.Checked))
            {
                HeatExchangerInputsObj.CalcMode = CalculationMode.DesignMode;
            }
            else if ((!rdbDesign.Checked) && (rdbRating.Checked) && (!rdbPerformance.Checked))
            {
                HeatExchangerInputsObj.CalcMode = CalculationMode.RatingMode;
            }
            else if ((!rdbDesign.Checked) && (!rdbRating.Checked) && (rdbPerformance.Checked))
            {
                HeatExchangerInputsObj.CalcMode = CalculationMode.PerformanceMode;
            }
            else
            {
                ModeGroupBox.BackColor = ErrorBackColor;
                InputsOK = false;
            }

            HeatExchangerInputsObj.isTransfer = isTransfer;
            string PlateType = cbHeatExchanger.Text;
            string PlateTypeOptimum = resHeat.GetString("Optimum");// "Optimum";
            string PlateTypeOptimumStandard = resHeat.GetString("Optimum-Standard"); // "Optimum-Standard";
            string PlateTypeOptimumNAM = resHeat.GetString("Optimum-NAM Std");
            string tmpPItype = "";
            string tmpPlateInfo = "";
            // The longer Optimum labels are tested first. If the plain Optimum text is part of
            // them, testing it first would split the combo text at the wrong place.
            if( PlateType.Contains(PlateTypeOptimumStandard) )
            {
                tmpPItype = PlateType.Substring(0, PlateTypeOptimumStandard.Length);
                tmpPlateInfo = PlateType.Substring(PlateTypeOptimumStandard.Length);
            }
            else if (PlateType.Contains(PlateTypeOptimumNAM))
            {
                tmpPItype = PlateType.Substring(0, PlateTypeOptimumNAM.Length);
                tmpPlateInfo = PlateType.Substring(PlateTypeOptimumNAM.Length);
            }
            else if (PlateType.Contains(PlateTypeOptimum))
            {
                tmpPItype = PlateType.Substring(0, PlateTypeOptimum.Length);
                tmpPlateInfo = PlateType.Substring(PlateTypeOptimum.Length);
            }
            // For a matched Optimum label with a BPHE or MPHE suffix, the displayed prefix is
            // looked up as a resource key and the suffix is appended again. Without a match,
            // tmpPlateInfo stays empty and the displayed text is kept.
            if (tmpPlateInfo.Contains("BPHE") || tmpPlateInfo.Contains("MPHE"))
            {
                PlateType = resHeat.GetString(tmpPItype) + tmpPlateInfo;
            }

            HeatExchangerInputsObj.PlateType = PlateType;
            // A plate type containing "BPHE" or "B3-" counts as brazed, and every other type
            // counts as MPHE.
            HeatExchangerInputsObj.HeatExchangerType = (PlateType.Contains("BPHE")) || PlateType.Contains("B3-") ? PlateHeatExchangerType.BPHE : PlateHeatExchangerType.MPHE;

            // Only a concrete plate (not an Optimum choice) has a plate code to look up.
            if (!HeatExchangerInputsObj.PlateType.Contains("Optimum"))
            {
                HeatExchangerInputsObj.PlateCode = query_RC.getPlateCode(PlateType, HeatExchangerInputsObj.isTransfer, HeatExchangerInputsObj.HeatExchangerType.ToString(), HeatExchangerInputsObj.isThermosyphon);
            }
            string ChannelType = cbChannelType.Text;
            string autoStr = resHeat.GetString("Auto");
            // Any localised text containing the Auto word is stored as the plain key "Auto", which
            // the check just below compares against.
            if (ChannelType.Contains(autoStr))
            {
                ChannelType = "Auto";
            }
            HeatExchangerInputsObj.ChannelType = ChannelType;
            if ( !HeatExchangerInputsObj.PlateType.Contains("Optimum") && ChannelType != "Auto" )
            {
                string BrazedOrGasketed;
                // This branch decides on the first two characters only, so the plate type text
                // needs at least two characters here.
                if( HeatExchangerInputsObj.PlateType.Substring(0,2) =="B3" )
                {
                    BrazedOrGasketed = "BPHE";
                }
                else
                {
                    BrazedOrGasketed = "MPHE";
                }
                HeatExchangerInputsObj.PNumberMax = query_RC.getPlateInfoInt(PlateType, BrazedOrGasketed, "MaxPlate");
            }
            #endregion
            #region -- setHeatExchangerInputs.available
            // Index 0 means parallel and index 1 means series. Any other selection only colours
            // the combo with the error colour.
            if (cbUnitsConnectionMode.SelectedIndex == 0)
            {
                HeatExchangerInputsObj.UnitConnection = UnitConnectionType.Parallel;
            }
            else if (cbUnitsConnectionMode.SelectedIndex == 1)
            {
                HeatExchangerInputsObj.UnitConnection = UnitConnectionType.Series;
            }
            else
            {
                cbUnitsConnectionMode.BackColor = ErrorBackColor;
            }

            // Non-empty text is parsed with Convert.ToInt32. Empty text leaves the previous
            // UnitConnectNumber unchanged.
            if (cbUnitNumber.Text.Length > 0)
            {
                HeatExchangerInputsObj.UnitConnectNumber = Convert.ToInt32(cbUnitNumber.Text);
            }
            #endregion

            #region -- setHeatExchangerInputs.size limiation
            // Size limits apply only in design mode with the box ticked. Entered values are scaled
            // by 0.001, so 500 becomes 0.5, and an empty box gives 0.
            if (rdbDesign.Checked && cbSizeLimitation.Checked)
            {
                HeatExchangerInputsObj.SizeLimitationEnable = true;
                if (mtbWidthLimitation.Text.Length > 0)
                {
                    HeatExchangerInputsObj.WidthLimitation = (double)(strHelp.stringConverttoDouble(mtbWidthLimitation.Text)) * 0.001;
                }
                else
                {
                    HeatExchangerInputsObj.WidthLimitation = 0;
                }
                if (mtbHeightLimitation.Text.Length > 0)
                {
                    HeatExchangerInputsObj.HeightLimitation = (double)(strHelp.stringConverttoDouble(mtbHeightLimitation.Text)) * 0.001;
                }
                else
                {
                    HeatExchangerInputsObj.HeightLimitation = 0;
                }
            }
            else
            {
                HeatExchangerInputsObj.SizeLimitationEnable = false;
                HeatExchangerInputsObj.WidthLimitation = 0;
                HeatExchangerInputsObj.HeightLimitation = 0;
            }
            #endregion
            #region -- setHeatExchangerInputs.flow direction
            // When neither direction is checked, the flow group turns red. Otherwise CoCurrent is
            // true for co-current and false for counter flow.
            if (rdbCounter.Checked || rdbCoCurrent.Checked)
            {
                HeatExchangerInputsObj.CoCurrent = rdbCoCurrent.Checked;
            }
            else
            {
                FlowGroupBox.BackColor = ErrorBackColor;
                InputsOK = false;
            }
            #endregion
            #region -- setHeatExchangerInputs. desgin etc...
            if (rdbDesign.Checked)
            {
                if (mtbMargin.Text.Length > 0)
                {
                    var tmpMar = strHelp.stringConverttoDouble(mtbMargin.Text);
                    // The allowed range is -50 to 200 inclusive. A value outside it, such as 250,
                    // is still stored but marks the field and blocks the run.
                    if (tmpMar < -50 || tmpMar > 200)
                    {
                        mtbMargin.BackColor = ErrorBackColor;
                        ToolTipInputError.SetToolTip(mtbMargin, resHeat.GetString("outRange") + "(-50 - 200)");
                        InputsOK = false;
                    }
                    HeatExchangerInputsObj.HeatExchangerMargin = tmpMar;
                }
                else
                {
                    HeatExchangerInputsObj.HeatExchangerMargin = 0;
                }
            }
            // Rating and performance modes take no margin, so any text in the margin box is an
            // error.
            if (rdbRating.Checked || rdbPerformance.Checked)
            {
                if (mtbMargin.Text.Length > 0)
                {
                    ToolTipInputError.SetToolTip(mtbMargin, resHeat.GetString("remove1Inputs") + " " + resHeat.GetString("Margin"));
                    mtbMargin.BackColor = ErrorBackColor;
                    InputsOK = false;
                }
            }
            if (mtbFoulingFactor.Text.Length > 0)
            {
                double fv = strHelp.stringConverttoDouble(mtbFoulingFactor.Text);
                // The range check runs on the value after conversion to base units. The limit 0–2
                // therefore applies to the converted number and not to the typed one.
                fv = FormUnits.ConvertToBase(fv, lblFoulingFactorUnit.Text);
                if (fv < 0 || fv > 2)
                {
                    mtbFoulingFactor.BackColor = ErrorBackColor;
                    ToolTipInputError.SetToolTip(mtbFoulingFactor, resHeat.GetString("outRange") + "(0 - 2)");
                    InputsOK = false;
                }
                HeatExchangerInputsObj.HeatExchangerFouling = fv;
            }
            else
            {
                HeatExchangerInputsObj.HeatExchangerFouling = 0;
            }
            #endregion
        }
        #endregion

        #region -- UpdateFluidState
        /// <summary>
        /// Marks each required fluid field that is active but empty. Concentration and
        /// pressure-drop boxes are checked only for Enabled, while pressure and saturation
        /// temperature boxes must also be Visible.
        /// </summary>
        protected virtual void UpdateFluidState()
        {
            if (mtbSide1FluidConcentration.Enabled && mtbSide1FluidConcentration.Text.Length < 1)
            {
                mtbSide1FluidConcentration.BackColor = ErrorBackColor;
                ToolTipInputError.SetToolTip(mtbSide1FluidConcentration, resHeat.GetString("add1Inputs") + " " + resHeat.GetString("Concentration"));
                InputsOK = false;
            }

            if (mtbSide2FluidConcentration.Enabled && mtbSide2FluidConcentration.Text.Length < 1)
            {
                mtbSide2FluidConcentration.BackColor = ErrorBackColor;
                ToolTipInputError.SetToolTip(mtbSide2FluidConcentration, resHeat.GetString("add1Inputs") + " " + resHeat.GetString("Concentration"));
                InputsOK = false;
            }
            if (mtbGasPressure1.Visible && mtbGasPressure1.Enabled && mtbGasPressure1.Text.Length < 1)
            {
                mtbGasPressure1.BackColor = ErrorBackColor;
                ToolTipInputError.SetToolTip(mtbGasPressure1, resHeat.GetString("add1Inputs") + " " + resHeat.GetString("Pressure"));
                InputsOK = false;
            }
            if (mtbTs1.Visible && mtbTs1.Enabled && mtbTs1.Text.Length < 1)
            {
                mtbTs1.BackColor = ErrorBackColor;
                ToolTipInputError.SetToolTip(mtbTs1, resHeat.GetString("add1Inputs") + " " + resHeat.GetString("Ts"));
                InputsOK = false;
            }
            if (mtbGasPressure2.Visible && mtbGasPressure2.Enabled && mtbGasPressure2.Text.Length < 1)
            {
                mtbGasPressure2.BackColor = ErrorBackColor;
                ToolTipInputError.SetToolTip(mtbGasPressure2, resHeat.GetString("add1Inputs") + " " + resHeat.GetString("Pressure"));
                InputsOK = false;
            }
            if (mtbTs2.Visible && mtbTs2.Enabled && mtbTs2.Text.Length < 1)
            {
                mtbTs2.BackColor = ErrorBackColor;
                ToolTipInputError.SetToolTip(mtbTs2, resHeat.GetString("add1Inputs") + " " + resHeat.GetString("Ts"));
                InputsOK = false;
            }
            if (mtbPressDrop1.Enabled && mtbPressDrop1.Text.Length < 1)
            {
                mtbPressDrop1.BackColor = ErrorBackColor;
                ToolTipInputError.SetToolTip(mtbPressDrop1, resHeat.GetString("add1Inputs") + " " + resHeat.GetString("MaxPD"));
                InputsOK = false;
            }

            if (mtbPressDrop2.Enabled && mtbPressDrop2.Text.Length < 1)
            {
                mtbPressDrop2.BackColor = ErrorBackColor;
                ToolTipInputError.SetToolTip(mtbPressDrop2, resHeat.GetString("add1Inputs") + " " + resHeat.GetString("MaxPD"));
                InputsOK = false;
            }
        }
        #endregion

        #region  Show Gui Table            
        /// <summary>
        /// Builds grid headers from localised names and the current unit labels. Every key used
        /// here must exist in FormUnits.UnitsSystemList.
        /// </summary>
        private void SetclmTextinSelectionList()
        {
            clmTotalArea.HeaderText = resHeat.GetString("TotalArea") + " (" + FormUnits.UnitsSystemList["Area"] + ")";
            clmOverallHTC.HeaderText = "HTC (" + FormUnits.UnitsSystemList["HTC"] + ")";
            clmPressureDrop1.HeaderText = "P.D.1 (" + FormUnits.UnitsSystemList["PressureDrop"] + ")";
            clmPressureDrop2.HeaderText = "P.D.2 (" + FormUnits.UnitsSystemList["PressureDrop"] + ")";
            clmFoul.HeaderText = resHeat.GetString("FoulingFactor") + " (" + FormUnits.UnitsSystemList["Foul"] + ")";            
        }
        #endregion
        
        private void ConvertSelectionListUnits()
        {
            // The list is rebuilt in the new units; the chosen candidate stays chosen, so its
            // results are shown again in those units.
            int selected = DataGridViewSelection.SelectedRows.Count > 0 ? DataGridViewSelection.SelectedRows[0].Index : -1;
            SetclmTextinSelectionList();
            UpdateSelectionList(false);
            // The bounds check covers a rebuilt list with fewer rows. SelectionChanged is called
            // directly so that the details are redrawn in the new units.
            if (selected >= 0 && selected < DataGridViewSelection.Rows.Count)
            {
                DataGridViewSelection.Rows[selected].Selected = true;
                DataGridViewSelection_SelectionChanged(this, EventArgs.Empty);
            }
        }

        #region -- Class Properties and Attributes
        /// <summary>
        /// Set to 40 in InitializeFormControl and passed as the result cap on each calculation.
        /// </summary>
        protected int maxListNumber;
        
        protected string TempHighLeft, TempHighRight, TempLowLeft, TempLowRight;
        protected double THighLeft, THighRight, TLowLeft, TLowRight;
        protected bool IsCross;
        protected string ProfileType;        
        /// <summary>
        /// Starts as 0, 1 and 1 in InitializeFormControl.
        /// </summary>
        protected double TSat0 /* [K] */, TSat1 /* [K] */, TSat1Evap /* [K] */;

		/// <summary>
		/// Set to true again after every calculation that reaches the engine.
		/// </summary>
		protected bool LMTDcalc = true;

		/* Data Members */
		protected string userCustomer, userReference, userDorreviaRef;

		protected string AppType;
		protected string HeatExchangerType;

		protected HeatExchangerInputs HeatExchangerInputsObj;
		/// <summary>
		/// This untyped list is emptied by the base engine and filled by overrides.
		/// </summary>
		protected ArrayList HeatExchangerResultsList;
		/// <summary>
		/// Reset to null on each calculation until a grid row is chosen.
		/// </summary>
		protected HeatExchangerResults SelectedResult;

		protected RCListQuery query_RC;
		protected SavingInputsValue save_Inputs;
		protected object[] Side1FluidList, Side2FluidList;
		protected bool isSide1Stream, isSide2Stream;

		protected BriListQuery query_Bri;
		protected RefListQuery query_Ref;

		/// <summary>
		/// Set to true at the start of each calculation; any failed check sets it to false, and the
		/// engine runs only if it is still true.
		/// </summary>
		protected bool InputsOK;

		protected bool IsTempProfileShown;
		/// <summary>
		/// Localised strings come from the resources of FormLanguage, and lookups use its keys.
		/// </summary>
		public ComponentResourceManager resHeat = new ComponentResourceManager(typeof(FormLanguage));

		protected Color WarningBackColor;
		protected Color ErrorBackColor;
		protected Color NormalTextBoxBackColor;

		protected ToolTip ToolTipInputError;
		
		protected double EURtoRMB;
		protected double USDtoRMB;

		protected bool isHighPressFluid;
		protected string selectedFluidName1;
		protected string selectedFluidName2;
		protected bool isTransfer;

		public string selectedRePlateType = "";
        public string selectedReChannelType = "";
		public string selectedRePlateNum = "";

		protected bool GivenLoad;
		protected bool GivenT1Fld1;
		protected bool GivenT2Fld1;
		protected bool GivenMassFlowFld1;
		protected bool GivenT1Fld2;
		protected bool GivenT2Fld2;
		protected bool GivenMassFlowFld2;

		private System.ComponentModel.IContainer components;
		protected Language query_lan;

        public bool followChangewithrdbDesign = false;

        private string _TempValidationMessage = "";
        #endregion
        #region -- Properties
		public int QuotationLevel { get; set; }

		public string TempValidationMessage
		{
			get
			{
				return _TempValidationMessage;
			}
			set
			{
				_TempValidationMessage = value;
			}
		}


        #endregion

        #region -- Controls
        /// <summary>
        /// These controls are declared here, and InitializeComponent assigns them; they are
        /// protected so derived forms can read and lay them out.
        /// </summary>
        protected SplitContainer HeatExchangerSplitContainer;
        protected SplitContainer ResultSplitContainer;
        protected Button btnCalc;
        protected Panel panelInputs;
        protected TreeView treeViewHeatExchanger;
        protected ComboBox cbUnitNumber;
        protected ComboBox comboBoxFlowRateSelection2;
        protected ComboBox comboBoxFlowRateSelection1;
        protected GroupBox groupBoxSide2;
        protected RadioButton rdbP2;
        protected RadioButton rdbTs2;
        protected GroupBox groupBoxSide1;
        protected RadioButton rdbP1;
        protected RadioButton rdbTs1;
        protected Label lblTs2Unit;
        protected MaskedTextBox mtbTs2;
        protected Label lblTs1Unit;
        protected MaskedTextBox mtbTs1;
        private Label lblSatTemp;
        protected ComboBox cbPhaseSide2;
        protected ComboBox cbPhaseSide1;
        protected Label lblPhase;
        protected Label lblGasPressure2Unit;
        protected Label lblGasPressure1Unit;
        protected MaskedTextBox mtbGasPressure2;
        protected Label lblPressure;
        protected MaskedTextBox mtbGasPressure1;
        protected ComboBox comboBoxPerformanceMode;
        private Label labelPerfomanceMode;
        protected Label lblPlateNumber;
        protected MaskedTextBox mtbPlateNumber;
        protected Label lblDp2Unit;
        protected Label lblSide2Concentration;
        protected MaskedTextBox mtbPressDrop2;
        protected Label lblSide1Concentration;
        protected Label lblDp1Unit;
        protected MaskedTextBox mtbSide2FluidConcentration;
        protected Label lblMaxPressDrop;
        protected Label lblConcentration;
        protected MaskedTextBox mtbPressDrop1;
        protected MaskedTextBox mtbSide1FluidConcentration;
        protected Label lblFlowSide2Unit;
        protected ComboBox cbUnitsConnectionMode;
        protected MaskedTextBox mtbFlowSide2;
        protected Label lblFoulingFactorUnit;
        protected Label lblFlowSide1Unit;
        protected Label lblFoulingFactor;
        protected Label lblFlowRate;
        protected MaskedTextBox mtbFoulingFactor;
        protected MaskedTextBox mtbFlowSide1;
        protected Label lblMarginUnit;
        protected Label lblMargin;
        protected MaskedTextBox mtbMargin;
        protected Label lblLoadUnit;
        protected Label lblLoad;
        protected MaskedTextBox mtbLoad;
        protected ComboBox cbSide2Fluid;
        protected ComboBox cbSide1Fluid;
        protected Label lblFluid;
        protected Label lblSide2;
        protected Label lblSide1;
        protected GroupBox ModeGroupBox;
        protected RadioButton rdbPerformance;
        protected RadioButton rdbDesign;
        protected RadioButton rdbRating;
        protected GroupBox FlowGroupBox;
        protected RadioButton rdbCounter;
        protected RadioButton rdbCoCurrent;
        private Label lblLengthUnit;
        protected MaskedTextBox mtbHeightLimitation;
        protected MaskedTextBox mtbWidthLimitation;
        private Label lblSizeLimitationXSign;
        protected ComboBox cbHeatExchanger;
        private Label lblHeatExchangerType;
        public Label lblChannelType;
        public ComboBox cbChannelType;
        private Label lblUnitsConnection;
        protected CheckBox cbSizeLimitation;
        protected DataGridView DataGridViewSelection;
        protected TabControl TabControlDetails;
        protected TabPage tabPage1;
        protected DataGridView DataGridViewDetails;
        protected TabPage tabPage2;
        private DataGridView dataGridViewDimensions;
        private DataGridViewTextBoxColumn clmItem1;
        private DataGridViewTextBoxColumn clmItem2;
        private DataGridViewTextBoxColumn clmItem3;
        private DataGridViewTextBoxColumn clmItem4;
        private DataGridViewTextBoxColumn clmItem5;
        private DataGridViewTextBoxColumn clmItem6;
        private Label labelHeatExchangerName;
        protected PictureBox pictureBoxDimension;
        protected TabPage tabPage3;
        protected DataGridView dataGridViewAccessories;
        private DataGridViewTextBoxColumn clmAccCode;
        private DataGridViewTextBoxColumn clmAcc;
        private DataGridViewTextBoxColumn clmAccPcs;
        private DataGridViewTextBoxColumn clmItem;
        private DataGridViewTextBoxColumn clmUnits;
        private DataGridViewTextBoxColumn clmSide1Variable;
        private DataGridViewTextBoxColumn clmHeatExchangerVariable;
        private DataGridViewTextBoxColumn clmSide2Variable;
        private DataGridViewTextBoxColumn clmStatus;
        private DataGridViewTextBoxColumn clmHeatExchanger;
        private DataGridViewTextBoxColumn clmUnitNumber;
        private DataGridViewTextBoxColumn clmQuotation;
        private DataGridViewTextBoxColumn clmMargin;
        private DataGridViewTextBoxColumn clmPlateNumber;
        private DataGridViewTextBoxColumn clmChannels;
        private DataGridViewTextBoxColumn clmTotalArea;
        private DataGridViewTextBoxColumn clmOverallHTC;
        private DataGridViewTextBoxColumn clmPressureDrop1;
        private DataGridViewTextBoxColumn clmPressureDrop2;
        private DataGridViewTextBoxColumn clmFoul;
        private DataGridViewTextBoxColumn clmDorreviaCode;
        private DataGridViewTextBoxColumn clmEmpty;
        private FlowLayoutPanel flowLayoutPanel5;
        private FlowLayoutPanel flowLayoutPanel4;
        private FlowLayoutPanel flowLayoutPanel3;
        private FlowLayoutPanel flowLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel1;
        #endregion

        #endregion
    };


};
