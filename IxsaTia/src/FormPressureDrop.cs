/*
 * Shows a dialog that tabulates, for a fixed series of pressure drops, the mass flow rate and the
 * channel and port pressure drops of one plate heat exchanger and one fluid. The caller fills the
 * public fields (heatType, fluidSide2, HeatAppType, ApplicationType, plantName, appID, isStandard)
 * before the form loads. Load then builds the plate tree, the fluid list and the grid columns.
 * Selection handlers cascade: plate, then channel type, then pass number; fluid, then phase, then
 * which input boxes are enabled. Any input change clears the result rows. The Calc button
 * validates the enabled boxes and then calls the solver once per pressure-drop column. Export
 * recalculates when needed and passes the grid plus a nine-entry header to ExcelReport.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;
using System.Drawing;
using CalculationLibrary;
namespace IxsaTia
{
    public class FormPressureDrop : Form
    {
        // UI
        readonly ComponentResourceManager _resHeat = new ComponentResourceManager(typeof(FormLanguage));
        public Form DialogParent;

        // vars
        protected bool InputsOK;
        
        /// <summary>
        /// Created in the constructor; the translation checks below read the static
        /// Language.CurrentLanguageSystem rather than this instance.
        /// </summary>
        protected Language query_Lan;

        /// <summary>
        /// Both lists are replaced from a new FormUserDefinedFluidEditor on every fluid selection.
        /// Names found in them skip resource translation and decide the phase list of user-defined
        /// fluids.
        /// </summary>
        protected List<string> userDefinedFluidListGas = new List<string>();
        protected List<string> userDefinedFluidListLiquid = new List<string>();

        Helper strHelp = new Helper();

        /// <summary>
        /// Set by SetChannelTypeList from the parent node of the tree selection, such as "MPHE" or
        /// "BPHE". RunCalculation switches on it to choose how the plate code is looked up.
        /// </summary>
        protected string heatExchangerType;

        /// <summary>
        /// Lookup objects for plate, channel, product, brine and refrigerant data; getRefID and
        /// getBriID return "" when a name is not found, which is how the fluid mapping below tells
        /// the kinds apart.
        /// </summary>
        protected DENListQuery query_DEN;
        protected RCListQuery query_RC;
        protected DENCharacteristicsQuery query_DENCh;
        protected BriListQuery query_Bri;
        protected RefListQuery query_Ref;

        /// <summary>
        /// Set to 0 in the constructor and not read by this form.
        /// </summary>
        public int regLevel { get; set; }

        // windows forms vars
        protected string selectedFluidName;

        /// <summary>
        /// WarningBackColor marks a required box left empty; ResetTextBoxStatus acts only on boxes
        /// that carry it and restores NormalTextBoxBackColor.
        /// </summary>
        protected readonly Color inputsTextBoxForeColor = SystemColors.WindowText;
        protected Color WarningBackColor;
        protected Color NormalTextBoxBackColor;

        // tool tip
        protected ToolTip ToolTipInputError;

        // FormUserdefinedFluidEditor
        FormUserDefinedFluidEditor formUserDefinedFluidEditor;

        // heatType
        public List<string> heatType = new List<string>();

        // windown forms
        public List<string> fluidSide2 = new List<string>();

        // Project detail
        public string plantName = "";

        // temp
        double[] dp;

        /// <summary>
        /// Read once in the constructor. The dp grid values are interpreted in
        /// fluidPressureDropUnit, and the solver results are converted back into these two units.
        /// </summary>
        string fluidPressureDropUnit, fluidFlowMassRateUnit;

        /// <summary>
        /// Filled by the caller before Load. HeatAppType drives the tree layout, the phase choice
        /// and the thermosyphon flag; ApplicationType selects the country key for pass lookups.
        /// </summary>
        public string ApplicationType, appID, HeatAppType, plateMaterial, hexType, productType, maxOpress;
        /// <summary>
        /// Passed straight to query_DEN.getChannelList when the channel types of plates outside
        /// MPHE and BPHE are listed.
        /// </summary>
        public bool isStandard;

        // designer
        private IContainer components = null;
        private Label labelFluidName;
        private ComboBox comboBoxFluid;
        private ComboBox comboBoxHeatExchanger;
        private Label labelHeatExchanger;
        private ComboBox comboBoxChannelType;
        private Label labelChannelType;
        private ComboBox comboBoxPassNumber;
        private Label labelPassNumber;
        private Label labelConnectration;
        private TextBox textBoxConcentration;
        private Label labelChannelNumber;
        private TextBox textBoxChannelNumber;
        private TextBox textBoxPressure;
        private ComboBox comboBoxPhase;
        private Label labelPhase;
        private Label labelPressureUnit;
        private Label labelPressure;
        private Label labelConcentrationUnit;
        private DataGridView dataGridViewResults;
        private Button buttonOK;
        private Button buttonCalc;
        private TreeView treeViewHeatExchanger;
        private SplitContainer splitContainer1;
        private Label labelInputs;
        private TextBox textBoxReferenceTemp;
        private Label labelReferenceTemp;
        private Label labelReferenceTempUnit;
        private Button buttonExport;

        /// <summary>
        /// The constructor builds the designer controls first, then the query objects, colours and
        /// tooltip. Grid columns are not created here but in Load, one per dp entry.
        /// </summary>
        public FormPressureDrop()
        {
            // Nothing in this form reads regLevel after this point.
            regLevel = 0;

            // Must run before anything touches the controls; all control fields stay null until it
            // returns.
            InitializeComponent();

            query_DEN = new DENListQuery();
            query_RC = new RCListQuery();
            query_DENCh = new DENCharacteristicsQuery();
            query_Bri = new BriListQuery();
            query_Ref = new RefListQuery();

            query_Lan = new Language();

            WarningBackColor = Color.Red;
            NormalTextBoxBackColor = SystemColors.Window;

            ToolTipInputError = new ToolTip();         
            // update
            dp = new double[] { 1.0, 2.0, 3.0, 5.0, 7.0, 10.0, 15.0, 20.0, 30.0, 50.0, 70.0, 100.0, 150.0, 200.0, 300.0 };

            // Unit names are captured here, so the dp values and converted results use the unit
            // system that was current when the form was constructed.
            fluidPressureDropUnit = FormUnits.UnitsSystemList["PressureDrop"];
            fluidFlowMassRateUnit = FormUnits.UnitsSystemList["MassFlowRate"];
            
        }

        /// <summary>
        /// Rebuilds the channel-type list for the plate in comboBoxHeatExchanger. The tree
        /// selection must be a child node, because its parent's text picks the branch. Setting
        /// comboBoxChannelType.Text to the first entry fires its SelectedIndexChanged, which
        /// refreshes the pass list and clears results.
        /// </summary>
        protected virtual void SetChannelTypeList()
        {
            comboBoxChannelType.Items.Clear();
            List<string> tmpList = new List<string>();
            string tmpPlateCode = comboBoxHeatExchanger.Text;
            // Stored for RunCalculation, which uses it to pick the plate-code lookup.
            heatExchangerType = treeViewHeatExchanger.SelectedNode.Parent.Text;

            // MPHE plates have no channel choice, so the label and box are hidden and the list
            // stays empty; RunCalculation then passes an empty channel type.
            if (treeViewHeatExchanger.SelectedNode.Parent.Text == "MPHE")
            {
                labelChannelType.Visible = false;
                comboBoxChannelType.Visible = false;
            }
            else if (treeViewHeatExchanger.SelectedNode.Parent.Text == "BPHE")
            {
                List<string> channelList = new List<string>();

                labelChannelType.Visible = true;
                comboBoxChannelType.Visible = true;
                // Returns null or an empty list when nothing matches. In that case the box stays
                // visible but empty.
                channelList = query_RC.GetChannelType(HeatAppType, tmpPlateCode, false, "BPHE");

                if (channelList != null && channelList.Count > 0)
                {
                    tmpList.AddRange(channelList);

                    comboBoxChannelType.Items.AddRange(channelList.ToArray());
                    // Selecting the first type fires comboBoxChannelType_SelectedIndexChanged, so
                    // the pass list is rebuilt for that channel type.
                    comboBoxChannelType.Text = tmpList[0];
                }
            }
            else
            {
                List<string> productList = new List<string>();
                int passnum;

                // Expects the pass box to hold an integer; Convert.ToInt32 throws FormatException
                // on text such as "" or "Auto".
                passnum = Convert.ToInt32(comboBoxPassNumber.Text);
                productList = query_DEN.getChannelList(false, isStandard, appID, HeatAppType, tmpPlateCode, passnum, "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", plantName, "Auto", true, false, 1);

                if (productList != null && productList.Count > 0) {

                    // The "LH" entry is removed before the list is shown, so it can never be
                    // chosen here.
                    if (productList.Contains("LH")) { productList.Remove("LH"); }

                    tmpList.AddRange(productList);
                    comboBoxChannelType.Items.AddRange(productList.ToArray());
                    comboBoxChannelType.Text = tmpList[0];
                    labelChannelType.Visible = true;
                    comboBoxChannelType.Visible = true;
                } else {

                    // With no products for this plate and pass count, the channel controls are
                    // hidden instead of showing an empty list.
                    labelChannelType.Visible = false;
                    comboBoxChannelType.Visible = false;
                }
            }
        }

        // ==========================================
        // PLATE CODE TREE VIEW
        // ==========================================

        protected TreeNode FindNode(TreeNode tnParent, string strValue)
        {
            // Depth-first, pre-order search that returns the first node in tnParent's subtree
            // whose text equals strValue, or null. The parent itself is tested before its
            // children; for example, with MPHE holding H1 and H2, searching MPHE for "H2" checks
            // MPHE, then H1, then returns H2.
            if (tnParent == null) return null;
            if (tnParent.Text == strValue) return tnParent;
            TreeNode tnRet = null;
            foreach (TreeNode tn in tnParent.Nodes)
            {
                tnRet = FindNode(tn, strValue);
                if (tnRet != null) break;
            }
            return tnRet;
        }

        // ==========================================
        // BUTTONS
        // ==========================================

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Closes the dialog without touching results; any export has to be done before this.
            this.Close();
        }

        // ==========================================
        // INPUTS COMBO BOXES
        // ==========================================

        private void comboBoxHeatExchanger_TextChanged(object sender, EventArgs e)
        {
            // This handler is wired to both TextChanged and SelectedIndexChanged, so one plate
            // change can run it twice. Items.Clear in UpdateTreeViewHeatExchangerSelection first
            // sets the text to "", and the guard skips that intermediate state.
            if (comboBoxHeatExchanger.Text != "")
            {
                ResetResult();
                SetChannelTypeList();
                SetPassNumberComboBox();
            }
        }

        
        /// <summary>
        /// Group nodes (MPHE, BPHE, XB, XG, XGC, TR, XGS) cannot be selected, so SelectedNode is
        /// always a plate whose parent names its type, as SetChannelTypeList requires.
        /// </summary>
        private void treeViewHeatExchanger_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode tn = e.Node;
            if (tn.Text == "MPHE" || tn.Text == "BPHE" || tn.Text == "XB" || tn.Text == "XG" || tn.Text == "XGC" || tn.Text == "TR" || tn.Text == "XGS")
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Hides the tree when focus leaves it and copies its current selection into the plate
        /// combo box.
        /// </summary>
        private void treeViewHeatExchanger_Leave(object sender, EventArgs e)
        {
            treeViewHeatExchanger.Hide();
            UpdateTreeViewHeatExchangerSelection();
        }
        
        /// <summary>
        /// Moves the tree selection into comboBoxHeatExchanger as its single item. Setting the
        /// combo text fires comboBoxHeatExchanger_TextChanged, which resets results and rebuilds
        /// the channel and pass lists.
        /// </summary>
        private void UpdateTreeViewHeatExchangerSelection()
        {
            TreeNode tn;

            treeViewHeatExchanger.Visible = false;
            comboBoxHeatExchanger.Items.Clear();

            // With no selection the combo box is left empty, and the TextChanged guard then skips
            // the dependent updates.
            if (treeViewHeatExchanger.SelectedNode == null) return;
            tn = treeViewHeatExchanger.SelectedNode;

            // If a group node is selected, the tree selection moves to its first child.
            if (tn.Text == "MPHE" || tn.Text == "BPHE" || tn.Text == "XB" || tn.Text == "XG" || tn.Text == "XGC" || tn.Text == "TR" || tn.Text == "XGS")
            {
                treeViewHeatExchanger.SelectedNode = tn.Nodes[0];
            }

            comboBoxHeatExchanger.Items.Add(tn.Text);
            comboBoxHeatExchanger.Text = tn.Text;
        }
        /// <summary>
        /// Clicking a group node only expands or collapses it; clicking a plate selects it and
        /// applies it immediately, without waiting for the tree to lose focus.
        /// </summary>
        private void treeViewHeatExchanger_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) {
            TreeNode tn = e.Node;
            if (tn.Text == "MPHE" || tn.Text == "BPHE" || tn.Text == "XB" || tn.Text == "XG" || tn.Text == "XGC" || tn.Text == "TR" || tn.Text == "XGS") {
                return;
            }
            treeViewHeatExchanger.SelectedNode = e.Node;
            UpdateTreeViewHeatExchangerSelection();
        }

        /// <summary>
        /// Maps the displayed fluid name to the key the query objects and solver use, then
        /// refreshes phase, enabled inputs and pass count. The name is translated through resources
        /// unless it is user-defined. A refrigerant ID is tried before a brine ID, and the isRefFld
        /// flag records which one matched.
        /// </summary>
        private void comboBoxFluid_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetResult();
            string tmpFluid = ((ComboBox)sender).Text;
            bool isRefFld = false;

            // A fresh editor instance is created on every selection, so fluids added in the editor
            // appear here without reopening the form.
            formUserDefinedFluidEditor = new FormUserDefinedFluidEditor();
            userDefinedFluidListGas = formUserDefinedFluidEditor.UserDefinedFluidListGas;
            userDefinedFluidListLiquid = formUserDefinedFluidEditor.UserDefinedFluidListLiquid;

            if (Language.CurrentLanguageSystem.ToString() != "en-US" && !userDefinedFluidListLiquid.Contains(tmpFluid) && !userDefinedFluidListGas.Contains(tmpFluid))
            {
                tmpFluid = GetFluidLanguage(tmpFluid, Language.CurrentLanguageSystem);
            }

            // getRefID is called twice; a non-empty result both marks the fluid as a refrigerant
            // and replaces the name with its ID.
            if (query_Ref.getRefID(tmpFluid) != "")
            {
                tmpFluid = query_Ref.getRefID(tmpFluid);
                isRefFld = true;
            }
            else if (query_Bri.getBriID(tmpFluid) != "")
            {
                tmpFluid = query_Bri.getBriID(tmpFluid);
            }

            // An empty name skips all updates, leaving the previous phase and inputs in place.
            if (tmpFluid.Length > 0)
            {
                SetSideState(tmpFluid, isRefFld);
                SetFluid();

                SetPassNumberComboBox(); //Update the pass number
            }
        }

        /// <summary>
        /// Offers one or two passes. Refrigerants always get one. Other fluids get two unless the
        /// plate code contains "X" or "TR" and the characteristics lookup says that plate and
        /// channel type has no second pass. For example, a non-refrigerant on an MPHE plate gets
        /// {"1","2"} and the box is enabled; a refrigerant gets {"1"} and the box is disabled.
        /// </summary>
        protected virtual void SetPassNumberComboBox()
        {
            int npass = 1;
            bool isRef = false, hWExgPass = true;
            // These reads use the current texts, so the channel-type list must already be set for
            // X and TR plates to be looked up correctly.
            string fluid = comboBoxFluid.Text, ptC = comboBoxHeatExchanger.Text, chTyp = comboBoxChannelType.Text,country;

            if (Language.CurrentLanguageSystem.ToString() != "en-US" && !userDefinedFluidListLiquid.Contains(fluid) && !userDefinedFluidListGas.Contains(fluid)) {
                fluid = GetFluidLanguage(fluid, Language.CurrentLanguageSystem);
            }

            if (query_Ref.getRefID(fluid) != "") {
                isRef = true;
            }

            if (ptC.Contains("X") || ptC.Contains("TR")) {
                // The country key passed to the lookup depends only on whether ApplicationType
                // equals "X China".
                country = (ApplicationType == "X China") ? "Anshan" : "Kamnik";
                hWExgPass = query_DENCh.getValueformCharactInfoHave2Pass(country, ptC, chTyp);
            }
            if (isRef == false) {
                if (hWExgPass) { npass = 2; }
            }
                comboBoxPassNumber.Enabled = (npass != 1);
            List<string> passList = new List<string>();
            for (int i = 1; i <= npass; i++) {
                passList.Add(i.ToString());
            }
            comboBoxPassNumber.Items.Clear();
            for (int idx = 0; idx < passList.Count; idx++) {
                comboBoxPassNumber.Items.Add(passList[idx]);
            }
            // Always selects "1"; this fires comboBoxPassNumber_SelectedIndexChanged, which clears
            // the results.
            comboBoxPassNumber.Text = passList[0];
        }

        /// <summary>
        /// Fills the phase box with translated "Liquid" and "Gas" entries that the fluid supports.
        /// For refrigerants the liquid and gas flags come from query_Ref, for brines from
        /// query_Bri, and for other fluids from membership in the user-defined liquid and gas
        /// lists. Outside single-phase, X and TR applications, only Liquid is offered and the box
        /// is locked.
        /// </summary>
        protected virtual void SetSideState(string fluidName, bool isRefFld)
        {
            comboBoxPhase.Items.Clear();

            List<string> stateNameList = new List<string>();

            string stateLiquid = _resHeat.GetString("Liquid");
            string stateGas = _resHeat.GetString("Gas");

            // The first test reads HeatAppType and the others ApplicationType; either being null
            // throws here.
            if (HeatAppType.Contains("Single") || ApplicationType.Contains("X") || ApplicationType.Contains("TR"))
            {
                if (isRefFld)
                {
                    if (query_Ref.IsLiquid(fluidName) && query_Ref.IsGas(fluidName))
                    {
                        stateNameList.Clear();
                        stateNameList.Add(stateLiquid);
                        stateNameList.Add(stateGas);
                    }
                    else if (query_Ref.IsLiquid(fluidName) && !query_Ref.IsGas(fluidName))
                    {
                        stateNameList.Clear();
                        stateNameList.Add(stateLiquid);
                    }
                    else if (!query_Ref.IsLiquid(fluidName) && query_Ref.IsGas(fluidName))
                    {
                        stateNameList.Clear();
                        stateNameList.Add(stateGas);
                    }
                }
                else
                {
                    if (query_Bri.IsBrine(fluidName))
                    {
                        if (query_Bri.IsLiquid(fluidName) && query_Bri.IsGas(fluidName))
                        {
                            stateNameList.Clear();
                            stateNameList.Add(stateLiquid);
                            stateNameList.Add(stateGas);
                        }
                        else if (query_Bri.IsLiquid(fluidName) && !query_Bri.IsGas(fluidName))
                        {
                            stateNameList.Clear();
                            stateNameList.Add(stateLiquid);
                        }
                        else if (!query_Bri.IsLiquid(fluidName) && query_Bri.IsGas(fluidName))
                        {
                            stateNameList.Clear();
                            stateNameList.Add(stateGas);
                        }
                    }
                    else
                    {
                        // A user-defined fluid present in both lists offers both phases. One in
                        // neither list, and not a brine or refrigerant, leaves stateNameList
                        // empty.
                        if (userDefinedFluidListLiquid != null && userDefinedFluidListLiquid.Contains(fluidName) && userDefinedFluidListGas != null && userDefinedFluidListGas.Contains(fluidName))
                        {
                            stateNameList.Clear();
                            stateNameList.Add(stateLiquid);
                            stateNameList.Add(stateGas);
                        }
                        else
                        {
                            if ((userDefinedFluidListLiquid != null && userDefinedFluidListLiquid.Contains(fluidName)) && (userDefinedFluidListGas == null || !userDefinedFluidListGas.Contains(fluidName)))
                            {
                                stateNameList.Clear();
                                stateNameList.Add(stateLiquid);
                            }
                            else if ((userDefinedFluidListLiquid == null || !userDefinedFluidListLiquid.Contains(fluidName)) && (userDefinedFluidListGas != null && userDefinedFluidListGas.Contains(fluidName)))
                            {
                                stateNameList.Clear();
                                stateNameList.Add(stateGas);
                            }
                        }
                    }
                }

                comboBoxPhase.Enabled = true;
            }
            else
            {
                stateNameList.Clear();
                stateNameList.Add(stateLiquid);
                comboBoxPhase.Enabled = false;
            }

            // With an empty list the box stays cleared and no phase is selected. Otherwise index 0
            // is selected, which fires comboBoxPhase_TextChanged and so SetFluid.
            if (stateNameList.Count > 0)
            {
                AddComboBoxList(comboBoxPhase, stateNameList);
                comboBoxPhase.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Enables only the inputs the solver needs for the chosen fluid and phase. Gas disables
        /// concentration and needs pressure unless the fluid is steam. Liquid disables pressure and
        /// needs concentration only for a brine solution. The translated phase text is mapped back
        /// through _resHeat before the "Gas" and "Liquid" tests.
        /// </summary>
        protected virtual void SetFluid()
        {
            string fluidName = comboBoxFluid.Text;
            string stateName = comboBoxPhase.Text;

            if (Language.CurrentLanguageSystem.ToString() != "en-US" && !userDefinedFluidListLiquid.Contains(fluidName) && !userDefinedFluidListGas.Contains(fluidName))
            {
                fluidName = GetFluidLanguage(fluidName, Language.CurrentLanguageSystem);
            }

            if (query_Ref.getRefID(fluidName) != "")
            {
                fluidName = query_Ref.getRefID(fluidName);
            }
            else if (query_Bri.getBriID(fluidName) != "")
            {
                fluidName = query_Bri.getBriID(fluidName);
            }

            stateName = _resHeat.GetString(stateName);

            // Warning colours are cleared first, so a box that becomes disabled, or stays enabled,
            // never keeps a red background from an earlier failed Calc.
            ResetTextBoxStatus(textBoxPressure);
            ResetTextBoxStatus(textBoxConcentration);

            if (stateName.Contains("Gas"))
            {
                DisableTextBox(textBoxConcentration);
                
                if (query_Bri.IsSteam(fluidName))
                {
                    //Only inputs: Steam
                    DisableTextBox(textBoxPressure);
                }
                else
                {
                    EnableTextBox(textBoxPressure);
                }
            }
            else if (stateName.Contains("Liquid"))
            {
                DisableTextBox(textBoxPressure);
                
                if (query_Bri.IsBrine(fluidName) && query_Bri.IsSolution(fluidName))
                {
                    // Inputs: Brine
                    EnableTextBox(textBoxConcentration);
                }
                else
                {
                    DisableTextBox(textBoxConcentration);
                }
            }
        }

        /// <summary>
        /// Does nothing on a box that is already enabled, so its text and colour are kept.
        /// </summary>
        protected void EnableTextBox(TextBox obj)
        {
            if (obj.Enabled) return;
            obj.Enabled = true;
            obj.BackColor = NormalTextBoxBackColor;
        }

        /// <summary>
        /// Clearing Text fires the box's TextChanged handler, which clears the results. The back
        /// colour is set to the form's colour so the box blends into the panel.
        /// </summary>
        protected void DisableTextBox(TextBox obj)
        {
            obj.Text = "";
            obj.BackColor = BackColor;
            obj.Enabled = false;
        }

        /// <summary>
        /// Only acts on boxes marked by a failed Calc: it restores the normal colour and removes
        /// the error tooltip.
        /// </summary>
        protected void ResetTextBoxStatus(TextBox obj)
        {
            if (obj.BackColor != WarningBackColor) return;
            obj.BackColor = NormalTextBoxBackColor;
            ToolTipInputError.SetToolTip(obj, "");
        }

        /// <summary>
        /// Appends without clearing, so callers clear the box first; SetSideState does this at its
        /// start.
        /// </summary>
        protected void AddComboBoxList(ComboBox boxObject, List<string> strList)
        {
            for (int i = 0; i < strList.Count; i++)
            {
                boxObject.Items.Add(strList[i]);
            }
        }
        /// <summary>
        /// Appends the given array in one call and, like AddComboBoxList, keeps the existing items.
        /// </summary>
        protected void SetComboBoxList(ComboBox boxObject, object[] list)
        {
            boxObject.Items.AddRange(list);
        }
        // ==========================================
        // FORM
        // ==========================================

        private void comboBoxHeatExchanger_Click(object sender, EventArgs e)
        {
            // The plate combo box has a one-pixel drop-down, so clicking it shows the tree view
            // instead, and focus goes to the tree so its Leave handler later hides it again.
            treeViewHeatExchanger.Show();
            treeViewHeatExchanger.Select();
        }

        private void FormPressureDrop_Click(object sender, EventArgs e)
        {
            // Clicking empty form space calls Select on the fluid label.
            labelFluidName.Select();
        }

        private void splitContainer1_Click(object sender, EventArgs e)
        {
            // Selecting the container takes focus from the box being edited, so that box's Leave
            // check and reformatting run.
            splitContainer1.Select();
        }

        private void splitContainer1_Panel1_Click(object sender, EventArgs e)
        {
            splitContainer1.Select();
        }

        private void FormPressureDrop_Load(object sender, EventArgs e)
        {
            // language
            UpdataFormPressureDropUILanguage();
            // Order matters. The fluid list is filled first, and its selection fires the fluid
            // handler. The plate tree is built next, and its combo text fires the channel and pass
            // updates. Default reference temperature and channel count are then set before unit
            // conversion reformats them.
            UpdateUserDefinedFluidListNew();
            SetPlateTypeTreeNew();
            textBoxReferenceTemp.Text = 45.ToString(FormUnits.FormatTemp);
            textBoxChannelNumber.Text = 5.ToString();

            // Converts the default and any existing values from the units shown in the labels to
            // the current unit system, and updates the labels.
            ConvertInputsUnits();

            // datagrid
            string cName = "clm", sFormat = "N3";

            // Creates one read-only, unsortable column per dp entry, named "clm0" onward, so
            // RunCalculation can address results by the same index i as dp[i].
            DataGridViewTextBoxCell cellTemplate = new DataGridViewTextBoxCell();
            for (int i = 0, idx = dp.Length; i < idx; i++)
            {
                DataGridViewColumn col = new DataGridViewColumn();
                col.Name = cName + i;
                col.DefaultCellStyle.Format = sFormat;
                col.CellTemplate = cellTemplate;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.ReadOnly = true;
                dataGridViewResults.Columns.Insert(i, col);
            }
        }

        // ==========================================
        // FLUID
        // ==========================================

        private void comboBoxPhase_TextChanged(object sender, EventArgs e)
        {
            ResetResult();
            ResetTextBoxStatus(textBoxReferenceTemp);
            SetFluid();
        }

        private void textBoxConcentration_Leave(object sender, EventArgs e)
        {
            TextBoxPercentageCheck((TextBox)sender);
        }

        /// <summary>
        /// Parses the text with the current culture. Values from 0 to 100 are rewritten with
        /// FormUnits.FormatTemp. An out-of-range number such as "150" keeps its typed text, and
        /// unparsable text becomes "".
        /// </summary>
        protected void TextBoxPercentageCheck(TextBox tmpBox)
        {
            string tmpStr = tmpBox.Text;
            float tmpVar;

            try
            {
                tmpVar = Convert.ToSingle(tmpStr);
                if (tmpVar >= 0.0f && tmpVar <= 100.0f) tmpStr = tmpVar.ToString(FormUnits.FormatTemp);

                tmpBox.Text = tmpStr;
            }
            catch
            {
                tmpBox.Text = "";
            }
        }

        private void textBoxConcentration_TextChanged(object sender, EventArgs e)
        {
            ResetResult();
            TextBox tmpBox = (TextBox)sender;
            ResetTextBoxStatus(tmpBox);
        }

        private void textBoxPressure_Leave(object sender, EventArgs e)
        {
            // Leaving the box normalises it to a positive number with magnitude-dependent
            // decimals, or "".
            TextBoxPositiveFloatCheck((TextBox)sender);
        }

        private void textBoxPressure_TextChanged(object sender, EventArgs e)
        {
            ResetResult();
            TextBox tmpBox = (TextBox)sender;
            ResetTextBoxStatus(tmpBox);
        }

        private void textBoxReferenceTemp_Leave(object sender, EventArgs e)
        {
            TextBoxFloatCheck((TextBox)sender);
        }

        /// <summary>
        /// Reformats any parsable number, negatives included, with FormUnits.FormatTemp; unparsable
        /// text becomes "".
        /// </summary>
        protected void TextBoxFloatCheck(TextBox tmpBox)
        {
            string tmpStr = tmpBox.Text;

            try
            {
                tmpStr = Convert.ToSingle(tmpStr).ToString(FormUnits.FormatTemp);
                tmpBox.Text = tmpStr;
            }
            catch
            {
                tmpBox.Text = "";
            }
        }

        private void textBoxReferenceTemp_TextChanged(object sender, EventArgs e)
        {
            ResetResult();
            TextBox tmpBox = (TextBox)sender;
            ResetTextBoxStatus(tmpBox);
        }

        private void textBoxChannelNumber_Leave(object sender, EventArgs e)
        {
            ((TextBox)sender).BackColor = NormalTextBoxBackColor;
            // Channel count is read back as an integer by RunCalculation, so it is normalised to a
            // positive whole number here.
            TextBoxPositiveIntCheck((TextBox)sender);
        }

        /// <summary>
        /// Parses as float, then rounds with Convert.ToInt32, which rounds to even on halves. For
        /// example, "3.6" becomes "4" and "2.5" becomes "2". Zero or negative results such as "0.4"
        /// and "-2" give "", as does unparsable text.
        /// </summary>
        protected void TextBoxPositiveIntCheck(TextBox tmpBox)
        {
            string tmpStr = tmpBox.Text;
            float tmpVar;
            int iVar;

            try
            {
                tmpVar = Convert.ToSingle(tmpStr);
                iVar = Convert.ToInt32(tmpVar);

                tmpStr = "";

                if (iVar > 0) { tmpStr = Convert.ToString(iVar); }

                tmpBox.Text = tmpStr;
            }
            catch
            {
                tmpBox.Text = "";
            }
        }

        private void textBoxChannelNumber_TextChanged(object sender, EventArgs e)
        {
            // Reset result
            ResetResult();
            // The fore colour is restored as well, in case another part of the program marks this
            // box through ForeColor.
            TextBox tmpBox = (TextBox)sender;
            ResetTextBoxForeColor(tmpBox);
            ResetTextBoxStatus(tmpBox);
        }

        protected void ResetTextBoxForeColor(TextBox obj)
        {
            obj.ForeColor = inputsTextBoxForeColor;
        }

        /// <summary>
        /// Re-expresses pressure and reference temperature in the current unit system. Each value
        /// is converted from the unit shown in its label to the base unit, then from base to the
        /// target unit, and the label is then updated. An empty label means no previous unit is
        /// known, so only the label is set.
        /// </summary>
        protected virtual void ConvertInputsUnits()
        {
            double doubVar, bvar;
            string btmpStr = "";
            string atmpStr = "";
            string tmpStr = "";
            //-----pressure start

            btmpStr = labelPressureUnit.Text;
            // The pressure box is skipped when empty, for example when the phase is Liquid, but
            // its label is updated anyway.
            atmpStr = FormUnits.UnitsSystemList["Pressure"];

            if (btmpStr.Length > 0)
            {
                TextBoxPositiveFloatCheck(textBoxPressure);
                tmpStr = textBoxPressure.Text;
                if (tmpStr.Length > 0)
                {
                    doubVar = strHelp.stringConverttoDouble(tmpStr);
                    bvar = FormUnits.ConvertToBase(doubVar, btmpStr);
                    // When the label already shows the target unit, the value passes through base
                    // unchanged, apart from reformatting by TextBoxPositiveFloatCheck.
                    doubVar = FormUnits.ConvertFromBase(bvar, atmpStr);

                    textBoxPressure.Text = doubVar.ToString();
                    TextBoxPositiveFloatCheck(textBoxPressure);
                }
            }
            labelPressureUnit.Text = atmpStr;

            //------pressure end

            btmpStr = labelReferenceTempUnit.Text;
            atmpStr = FormUnits.UnitsSystemList["Temp"];

            if (btmpStr.Length > 0)
            {
                TextBoxFloatCheck(textBoxReferenceTemp);
                tmpStr = textBoxReferenceTemp.Text;
                if (tmpStr.Length > 0)
                {
                    doubVar = strHelp.stringConverttoDouble(tmpStr);
                    bvar = FormUnits.ConvertToBase(doubVar, btmpStr);
                    doubVar = FormUnits.ConvertFromBase(bvar, atmpStr);

                    textBoxReferenceTemp.Text = doubVar.ToString();
                    TextBoxFloatCheck(textBoxReferenceTemp);
                }
            }
            labelReferenceTempUnit.Text = atmpStr;
        }

        /// <summary>
        /// Normalises a positive number with more decimals for smaller magnitudes: 0.5 gives
        /// "0.5000", 5 gives "5.000", 12.3 gives "12.30", 150 gives "150.0" and 2500 gives "2500".
        /// Zero, negatives and unparsable text give "".
        /// </summary>
        protected void TextBoxPositiveFloatCheck(TextBox tmpBox)
        {
            string tmpStr = tmpBox.Text;
            float tmpVar;

            try
            {
                tmpVar = Convert.ToSingle(tmpStr);
                if (tmpVar <= 0.0f)
                {
                    tmpStr = "";
                }
                else if (tmpVar > 0.0f && tmpVar < 1.0f)
                {
                    tmpStr = tmpVar.ToString("0.0000");
                }
                else if (tmpVar >= 1.0f & tmpVar < 10.0f)
                {
                    tmpStr = tmpVar.ToString("0.000");
                }
                else if (tmpVar >= 10.0f & tmpVar < 100.0f)
                {
                    tmpStr = tmpVar.ToString("#0.00");
                }
                else if (tmpVar >= 100.0f & tmpVar < 1000.0f)
                {
                    tmpStr = tmpVar.ToString("##0.0");
                }
                else
                {
                    tmpStr = tmpVar.ToString("###0");
                }

                tmpBox.Text = tmpStr;
            }
            catch
            {
                tmpBox.Text = "";
            }
        }
        

        // ==========================================
        // RUN CALCULATION
        // ==========================================

        private void buttonCalc_Click(object sender, EventArgs e)
        {
            // InputsOK starts true and each validator may clear it; both validators run, so every
            // missing input is marked before returning.
            InputsOK = true;

            UpdateFluidState();
            SetHeatExchangerInputs();

            if (!InputsOK) return;

            // The calculation runs on the UI thread, so only the cursor signals progress.
            this.Cursor = Cursors.WaitCursor;
            RunCalculation();
            this.Cursor = Cursors.Default;
        }
        
        /// <summary>
        /// Rebuilds four result rows: the pressure-drop points themselves, flow rate, channel
        /// pressure drop and port pressure drop. It then calls the refrigerant or general solver
        /// once per dp entry. All inputs are read from the controls and converted to base units
        /// first, and each result is converted back to display units.
        /// </summary>
        protected void RunCalculation()
        {
            // ADD 4 ROWS
            dataGridViewResults.Rows.Clear();
            dataGridViewResults.Refresh();

            DataGridViewRow rowResult = new DataGridViewRow();

            // Row headers use the unit system current at run time, while the dp values and
            // conversions use the units captured in the constructor.
            rowResult.HeaderCell.Value = _resHeat.GetString("TotalDP") + " [" + FormUnits.UnitsSystemList["PressureDrop"] + "]:";
            dataGridViewResults.Rows.Add(rowResult);

            rowResult = new DataGridViewRow();
            rowResult.HeaderCell.Value = _resHeat.GetString("Flowrate") + " [" + FormUnits.UnitsSystemList["MassFlowRate"] + "]:";
            dataGridViewResults.Rows.Add(rowResult);

            rowResult = new DataGridViewRow();
            rowResult.HeaderCell.Value = _resHeat.GetString("ChannelDP") + " [" + FormUnits.UnitsSystemList["PressureDrop"] + "]:";
            dataGridViewResults.Rows.Add(rowResult);

            rowResult = new DataGridViewRow();
            rowResult.HeaderCell.Value = _resHeat.GetString("PortDP") + " [" + FormUnits.UnitsSystemList["PressureDrop"] + "]:";
            dataGridViewResults.Rows.Add(rowResult);

            // AUTO RESIZE ROW HEADERS
            dataGridViewResults.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);

            // fluid 
            string sFormat = "N0";
            string fStr = comboBoxFluid.Text;
            bool isRef = false;

            // Same name-to-key mapping as the fluid handler. isRef selects RefDPFlowRateCalc,
            // which takes no concentration argument.
            if (Language.CurrentLanguageSystem.ToString() != "en-US" && !userDefinedFluidListLiquid.Contains(fStr) && !userDefinedFluidListGas.Contains(fStr))
            {
                fStr = GetFluidLanguage(fStr, Language.CurrentLanguageSystem);
            }

            if (query_Ref.getRefID(fStr) != "")
            {
                fStr = query_Ref.getRefID(fStr);
                isRef = true;
            }
            else if (query_Bri.getBriID(fStr) != "")
            {
                fStr = query_Bri.getBriID(fStr);
            }

            int strLen = fStr.Length;

            string pStr = comboBoxHeatExchanger.Text;
            string cStr = comboBoxChannelType.Text;

            int chanTypLen = cStr.Length;
            // Returns 0 for "Auto", 2 for "2-AC", otherwise the numeric pass count.
            int npass = FindPassNumber(comboBoxPassNumber);
            
            bool isThSyphon = (HeatAppType == "Thermosyphon");
            string pltcode2;

            // heatExchangerType comes from the tree parent node. MPHE passes the thermosyphon flag
            // to the plate-code lookup, BPHE never does, and the X and TR types map the product
            // name to a plate code through plantName. Any other value gives an empty plate code.
            switch (heatExchangerType)
            {
                case "MPHE":
                    pltcode2 = query_RC.getPlateCode(pStr, false, "MPHE", isThSyphon);
                    break;
                case "BPHE":
                    pltcode2 = query_RC.getPlateCode(pStr, false, "BPHE", false);
                    break;
                case "XB":
                case "XG":
                case "XGC":
                case "TR":
                case "XGS":
                    pltcode2 = query_DENCh.getValueformCharactInfo(plantName, query_DEN.getProductName(pStr, cStr, npass), "ProductName", "PlateCode");
                    break;
                default:
                    pltcode2 = "";
                    break;
            }
            // The solver receives each string's length next to it: fluid, plate code and channel
            // type.
            int op1Len = pltcode2.Length;
            int cdlp = 0;

            // A failed parse leaves cdlp at 0; the same holds for concentration below and for the
            // reference temperature when its text does not parse.
            Int32.TryParse(textBoxChannelNumber.Text, out cdlp);

            double conc = 0;
            Double.TryParse(textBoxConcentration.Text, out conc);

            // Copied because the solver takes concentration by ref.
            double ctn = conc;
            double doubVar;

            double Tref = 0;
            if (Double.TryParse(textBoxReferenceTemp.Text, out doubVar))
            {
                Tref = FormUnits.ConvertToBase(doubVar, labelReferenceTempUnit.Text);
            }
            
            double phOutP = 0;
            // Pressure counts only when the box is enabled, which SetFluid allows only for
            // non-steam gases; otherwise 0 is passed.
            if (this.textBoxPressure.Enabled && Double.TryParse(textBoxPressure.Text, out doubVar))
            {
                phOutP = FormUnits.ConvertToBase(doubVar, labelPressureUnit.Text);
            }

            double mFlowtn = 0;
            double Pdrop = 0;
            double Pp = 0;

            // Flagin and the three result variables are not reset between iterations, so each
            // solver call receives by ref whatever the previous call left in them.
            int Flagin = 0;

            for (int i = 0; i < dp.Length; i++)
            {
                // Row 0 shows the dp value itself; its N0 cell format overrides the column's N3,
                // so 1.0 displays as "1".
                dataGridViewResults.Rows[0].Cells[i].Value = dp[i];
                dataGridViewResults.Rows[0].Cells[i].Style.Format = sFormat;
                // The dp value is taken as being in the captured pressure-drop unit and converted
                // to base for the solver; for example, dp[3] = 5.0 is 5 of that unit.
                double tDP = FormUnits.ConvertToBase(dp[i], fluidPressureDropUnit);

                if (!isRef)
                {
                    HeatExchangerSolver.FluidDPFlowRateCalc(ref Flagin, fStr, ref ctn, pltcode2, cStr, ref npass, ref cdlp, ref Tref, ref phOutP, ref tDP, ref mFlowtn, ref Pdrop, ref Pp, strLen, op1Len, chanTypLen);
                }
                else
                {
                    HeatExchangerSolver.RefDPFlowRateCalc(ref Flagin, fStr, pltcode2, cStr, ref npass, ref cdlp, ref Tref, ref phOutP, ref tDP, ref mFlowtn, ref Pdrop, ref Pp, strLen, op1Len, chanTypLen);
                }

                // doubVar is reused here for the flow rate, after its earlier use for parsing
                // pressure and temperature.
                doubVar = FormUnits.ConvertFromBase(mFlowtn, fluidFlowMassRateUnit);
                Pdrop = FormUnits.ConvertFromBase(Pdrop, fluidPressureDropUnit);
                Pp = FormUnits.ConvertFromBase(Pp, fluidPressureDropUnit);

                // Each result is formatted with the FormUnits format and parsed back, so the cell
                // stores a rounded number and the column's N3 format still applies.
                dataGridViewResults.Rows[1].Cells[i].Value = strHelp.stringConverttoDouble(doubVar.ToString(FormUnits.FormatMassFlowRate));
                dataGridViewResults.Rows[2].Cells[i].Value = strHelp.stringConverttoDouble(Pdrop.ToString(FormUnits.FormatPressure));
                dataGridViewResults.Rows[3].Cells[i].Value = strHelp.stringConverttoDouble(Pp.ToString(FormUnits.FormatPressure));
            }
            // Column widths are recomputed after every cell is filled, so wide flow values are not
            // clipped.
            dataGridViewResults.AutoResizeColumns();
        }

        /// <summary>
        /// Marks only enabled inputs that are empty. Disabled boxes, which SetFluid empties, are
        /// never required. Pressure is also skipped while hidden. Each failure colours the box red,
        /// sets a tooltip and clears InputsOK without stopping the other checks.
        /// </summary>
        protected virtual void UpdateFluidState()
        {
            if (textBoxConcentration.Enabled && textBoxConcentration.Text.Length < 1)
            {
                textBoxConcentration.BackColor = WarningBackColor;
                ToolTipInputError.SetToolTip(textBoxConcentration, "Add 1 of the following inputs: Concentration of fluid");
                InputsOK = false;
            }
            if (textBoxPressure.Visible && textBoxPressure.Enabled && textBoxPressure.Text.Length < 1)
            {
                textBoxPressure.BackColor = WarningBackColor;
                ToolTipInputError.SetToolTip(textBoxPressure, "Add 1 of the following inputs: Fluid pressure");
                InputsOK = false;
            }
            if (textBoxReferenceTemp.Enabled && textBoxReferenceTemp.Text.Length < 1)
            {
                textBoxReferenceTemp.BackColor = WarningBackColor;
                ToolTipInputError.SetToolTip(textBoxReferenceTemp, "Add 1 of the following inputs: reference temperature");
                InputsOK = false;
            }
        }

        /// <summary>
        /// Channel count is the only input checked here; its value was already normalised to a
        /// positive integer or "" when the box lost focus.
        /// </summary>
        protected virtual void SetHeatExchangerInputs()
        {
            // NUMCH
            if (textBoxChannelNumber.Text.Length == 0)
            {
                InputsOK = false;
                ToolTipInputError.SetToolTip(textBoxChannelNumber, "Add 1 of the following inputs: Channel number");
                textBoxChannelNumber.BackColor = WarningBackColor;
            }
        }

        // ==========================================
        // OTHERS
        // ==========================================
        private void ResetResult()
        {
            // Only rows are removed; the columns built in Load stay, so the next calculation can
            // fill them by index.
            dataGridViewResults.Rows.Clear();
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            //export results
            if (dataGridViewResults.Rows.Count != 2)
            {
                // Recalculates whenever the row count differs from 2; if validation fails, the
                // export still runs with whatever rows the grid holds.
                buttonCalc_Click(sender, e);
            }
            ExcelReport reportFile = new ExcelReport();
            // Fixed header order for ExportPressureDrop: plate, channel type, passes, channel
            // count, fluid, concentration, phase, pressure, reference temperature. Entries that do
            // not apply are written as "-".
            string[] hname = new string[9];
            string strUnit = " ";
            int i = 0;

            hname[i] = comboBoxHeatExchanger.SelectedItem.ToString();
            i++;

            if (comboBoxChannelType.SelectedItem != null) {
                hname[i] = comboBoxChannelType.SelectedItem.ToString();
            }
            else {
                hname[i] = "-";
            }
            i++;

            hname[i] = comboBoxPassNumber.SelectedItem.ToString();
            i++;

            hname[i] = textBoxChannelNumber.Text;
            i++;

            hname[i] = comboBoxFluid.SelectedItem.ToString();
            i++;

            // Concentration and pressure are exported with their units only when enabled, matching
            // the inputs that RunCalculation actually used.
            if (textBoxConcentration.Enabled)
            {
                hname[i] = textBoxConcentration.Text + strUnit + labelConcentrationUnit.Text;
            }
            else
            {
                hname[i] = "-";
            }
            i++;
            hname[i] = comboBoxPhase.SelectedItem.ToString();
            i++;

            if (textBoxPressure.Enabled)
            {
                hname[i] = textBoxPressure.Text + strUnit + labelPressureUnit.Text;
            }
            else
            {
                hname[i] = "-";
            }
            i++;

            hname[i] = textBoxReferenceTemp.Text + strUnit + labelReferenceTempUnit.Text;

            // ExcelReport receives the grid itself, so the exported values are the rounded numbers
            // stored by RunCalculation.
            reportFile.ExportPressureDrop(dataGridViewResults, hname);
        }

        /// <summary>
        /// For X and TR plates the two-pass lookup depends on channel type, so the pass list is
        /// rebuilt whenever the channel type changes.
        /// </summary>
        private void comboBoxChannelType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reset number of pass
            SetPassNumberComboBox();
            ResetResult();
        }

        private void comboBoxPassNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new pass count invalidates the table; the user has to press Calc again.
            ResetResult();
        }

        // ==========================================
        // WinForm begin 
        // ==========================================
        protected virtual void SetPlateTypeTreeNew()
        {
            // Rebuilds the plate tree from heatType and selects its first plate. For application
            // types not starting with "X" and not "TR", codes are grouped by prefix under MPHE and
            // BPHE. Otherwise all codes go under one node named after HeatAppType. HeatAppType
            // must be non-empty, and heatType must match at least one group, or the
            // Nodes[0].Nodes[0] selection throws.
            comboBoxHeatExchanger.Items.Clear();
            treeViewHeatExchanger.Nodes.Clear();

            int type01, type02;
            TreeNode lcur;

            // Example: HeatAppType "Single" with heatType {"H1","B3A","C1"} gives MPHE with H1 and
            // C1, then BPHE with B3A, and selects H1.
            if (HeatAppType.Substring(0, 1) != "X" && HeatAppType != "TR")
            {
                type01 = 0;
                type02 = 0;

                // H, C and D prefixes go under MPHE. The group node is created on the first match
                // and keyed by its text so Nodes["MPHE"] finds it later.
                foreach (string str in heatType)
                {
                    if (str.Substring(0, 1) == "H" || str.Substring(0, 1) == "C" || str.Substring(0, 1) == "D")
                    {

                        type01 += 1;
                        if (type01 == 1)
                        {
                            treeViewHeatExchanger.Nodes.Add("MPHE", "MPHE");
                        }
                        lcur = treeViewHeatExchanger.Nodes["MPHE"];
                        lcur.Nodes.Add(str, str);
                    }
                }

                // This pass takes the first two characters of every entry, so each heatType entry
                // must be at least two characters long.
                foreach (string str in heatType)
                {
                    if (str.Substring(0, 2) == "B3")
                    {
                        type02 += 1;

                        if (type02 == 1)
                        {
                            treeViewHeatExchanger.Nodes.Add("BPHE", "BPHE");
                        }

                        TreeNode cnode = treeViewHeatExchanger.Nodes["BPHE"];
                        cnode.Nodes.Add(str, str);
                    }
                }
                // MPHE comes first whenever it exists, so its first plate is the default; with no
                // MPHE codes, BPHE is node 0.
                treeViewHeatExchanger.SelectedNode = treeViewHeatExchanger.Nodes[0].Nodes[0];
            }
            else
            {
                // Every code, whatever its prefix, goes under the single HeatAppType node.
                type01 = 0;

                foreach (string str in heatType)
                {
                    type01 += 1;
                    if (type01 == 1)
                    {
                        treeViewHeatExchanger.Nodes.Add(HeatAppType, HeatAppType);
                    }
                    lcur = treeViewHeatExchanger.Nodes[HeatAppType];
                    lcur.Nodes.Add(str, str);
                }
                treeViewHeatExchanger.SelectedNode = treeViewHeatExchanger.Nodes[0].Nodes[0];
            }

            // Setting Text fires comboBoxHeatExchanger_TextChanged, which resets results and
            // builds the channel and pass lists for this default plate.
            comboBoxHeatExchanger.Items.Add(treeViewHeatExchanger.SelectedNode.Text);
            comboBoxHeatExchanger.Text = treeViewHeatExchanger.SelectedNode.Text;
        }

        // fluid
        public virtual void UpdateUserDefinedFluidListNew()
        {
            // Refills the fluid box from fluidSide2; an empty list leaves nothing selected, so the
            // fluid handler does not run.
            comboBoxFluid.Items.Clear();

            AddComboBoxList(comboBoxFluid, fluidSide2);
            // Text is read after the clear and refill, so unless an item equals it, index 0 is
            // selected, which fires comboBoxFluid_SelectedIndexChanged.
            selectedFluidName = comboBoxFluid.Text;
            if (comboBoxFluid.Items.Count > 0)
            {
                if (comboBoxFluid.Items.Contains(selectedFluidName))
                {
                    comboBoxFluid.Text = selectedFluidName;
                }
                else
                {
                    comboBoxFluid.SelectedIndex = 0;
                }
            }

        }

        private void UpdataFormPressureDropUILanguage()
        {
            // Reapplies the form's localized resources for the current UI culture to the form and
            // the listed labels, plate controls and buttons.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormPressureDrop));
            resources.ApplyResources(this, this.Name);

            resources.ApplyResources(labelInputs, labelInputs.Name);
            resources.ApplyResources(labelHeatExchanger, labelHeatExchanger.Name);
            resources.ApplyResources(labelFluidName, labelFluidName.Name);
            resources.ApplyResources(labelChannelType, labelChannelType.Name);
            resources.ApplyResources(labelConnectration, labelConnectration.Name);
            resources.ApplyResources(labelPassNumber, labelPassNumber.Name);
            resources.ApplyResources(labelPhase, labelPhase.Name);
            resources.ApplyResources(labelChannelNumber, labelChannelNumber.Name);
            resources.ApplyResources(labelPressure, labelPressure.Name);
            resources.ApplyResources(labelReferenceTemp, labelReferenceTemp.Name);
            
            resources.ApplyResources(comboBoxHeatExchanger, comboBoxHeatExchanger.Name);
            resources.ApplyResources(treeViewHeatExchanger, treeViewHeatExchanger.Name);
            resources.ApplyResources(buttonExport, buttonExport.Name);
            resources.ApplyResources(buttonCalc, buttonCalc.Name);
            resources.ApplyResources(buttonOK, buttonOK.Name);

        }

        /// <summary>
        /// Returns the FormLanguage resource entry keyed by fluidName for the given culture, or
        /// fluidName itself when there is no entry or the culture is en-US.
        /// </summary>
        private string GetFluidLanguage(string fluidName, CultureInfo currentCulture)
        {
            string fluidText = fluidName;
            if (currentCulture.ToString() != "en-US")
            {
                string tmp = _resHeat.GetString(fluidName, currentCulture);
                if (tmp != null)
                {
                    fluidText = tmp;
                }
            }
            return fluidText;
        }
        /// <summary>
        /// Turns the pass box text into the solver's pass count. For example, "1" gives 1, "2"
        /// gives 2, "2-AC" gives 2, and text that translates to "Auto" gives 0. Any other text is
        /// parsed as an integer, and non-numeric text throws FormatException.
        /// </summary>
        private int FindPassNumber(ComboBox obj) {
            int result;
            string comName = obj.Text;

            // Only texts other than "1" and those without a "2" are looked up in the resources, so
            // translated labels can be matched against "Auto".
            if (comName != "1" && comName.Contains("2") == false) {
                comName = _resHeat.GetString(obj.Text);
            }

            // When the resource lookup returns null, the switch takes the default branch and
            // parses the original text.
            switch (comName) {

                case "Auto":
                    result = 0;
                    break;
                case "2-AC":
                    result = 2;
                    break;
                default:
                    result = Convert.ToInt32(obj.Text);
                    break;

            }

            return result;
        }

        // ==========================================
        // DESIGNER
        // ==========================================

        protected override void Dispose(bool disposing)
        {
            // Disposes designer-owned components only on explicit disposal, then lets Form release
            // the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies localized layout resources and wires the handlers above.
        /// The plate combo box gets a one-pixel drop-down so the tree view acts as its list. Its
        /// TextChanged and SelectedIndexChanged share one handler, and grid column headers are
        /// hidden because Load adds the columns.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormPressureDrop));
            this.splitContainer1 = new SplitContainer();
            this.comboBoxHeatExchanger = new ComboBox();
            this.labelReferenceTempUnit = new Label();
            this.textBoxReferenceTemp = new TextBox();
            this.labelReferenceTemp = new Label();
            this.labelInputs = new Label();
            this.labelConcentrationUnit = new Label();
            this.labelPressureUnit = new Label();
            this.labelHeatExchanger = new Label();
            this.textBoxPressure = new TextBox();
            this.labelFluidName = new Label();
            this.comboBoxPhase = new ComboBox();
            this.labelPressure = new Label();
            this.comboBoxFluid = new ComboBox();
            this.textBoxConcentration = new TextBox();
            this.labelChannelType = new Label();
            this.labelPhase = new Label();
            this.labelPassNumber = new Label();
            this.labelChannelNumber = new Label();
            this.labelConnectration = new Label();
            this.comboBoxChannelType = new ComboBox();
            this.comboBoxPassNumber = new ComboBox();
            this.textBoxChannelNumber = new TextBox();
            this.dataGridViewResults = new DataGridView();
            this.buttonOK = new Button();
            this.buttonCalc = new Button();
            this.treeViewHeatExchanger = new TreeView();
            this.buttonExport = new Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewResults)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.comboBoxHeatExchanger);
            this.splitContainer1.Panel1.Controls.Add(this.labelReferenceTempUnit);
            this.splitContainer1.Panel1.Controls.Add(this.textBoxReferenceTemp);
            this.splitContainer1.Panel1.Controls.Add(this.labelReferenceTemp);
            this.splitContainer1.Panel1.Controls.Add(this.labelInputs);
            this.splitContainer1.Panel1.Controls.Add(this.labelConcentrationUnit);
            this.splitContainer1.Panel1.Controls.Add(this.labelPressureUnit);
            this.splitContainer1.Panel1.Controls.Add(this.labelHeatExchanger);
            this.splitContainer1.Panel1.Controls.Add(this.textBoxPressure);
            this.splitContainer1.Panel1.Controls.Add(this.labelFluidName);
            this.splitContainer1.Panel1.Controls.Add(this.comboBoxPhase);
            this.splitContainer1.Panel1.Controls.Add(this.labelPressure);
            this.splitContainer1.Panel1.Controls.Add(this.comboBoxFluid);
            this.splitContainer1.Panel1.Controls.Add(this.textBoxConcentration);
            this.splitContainer1.Panel1.Controls.Add(this.labelChannelType);
            this.splitContainer1.Panel1.Controls.Add(this.labelPhase);
            this.splitContainer1.Panel1.Controls.Add(this.labelPassNumber);
            this.splitContainer1.Panel1.Controls.Add(this.labelChannelNumber);
            this.splitContainer1.Panel1.Controls.Add(this.labelConnectration);
            this.splitContainer1.Panel1.Controls.Add(this.comboBoxChannelType);
            this.splitContainer1.Panel1.Controls.Add(this.comboBoxPassNumber);
            this.splitContainer1.Panel1.Controls.Add(this.textBoxChannelNumber);
            this.splitContainer1.Panel1.Click += new EventHandler(this.splitContainer1_Panel1_Click);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dataGridViewResults);
            this.splitContainer1.Click += new EventHandler(this.splitContainer1_Click);
            // 
            // comboBoxHeatExchanger
            // 
            this.comboBoxHeatExchanger.DropDownHeight = 1;
            this.comboBoxHeatExchanger.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxHeatExchanger.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxHeatExchanger, "comboBoxHeatExchanger");
            this.comboBoxHeatExchanger.Name = "comboBoxHeatExchanger";
            this.comboBoxHeatExchanger.TextChanged += new EventHandler(this.comboBoxHeatExchanger_TextChanged);
            this.comboBoxHeatExchanger.SelectedIndexChanged += new EventHandler(this.comboBoxHeatExchanger_TextChanged);
            this.comboBoxHeatExchanger.Click += new EventHandler(this.comboBoxHeatExchanger_Click);
            // 
            // labelReferenceTempUnit
            // 
            resources.ApplyResources(this.labelReferenceTempUnit, "labelReferenceTempUnit");
            this.labelReferenceTempUnit.Name = "labelReferenceTempUnit";
            // 
            // textBoxReferenceTemp
            // 
            resources.ApplyResources(this.textBoxReferenceTemp, "textBoxReferenceTemp");
            this.textBoxReferenceTemp.Name = "textBoxReferenceTemp";
            this.textBoxReferenceTemp.TextChanged += new EventHandler(this.textBoxReferenceTemp_TextChanged);
            this.textBoxReferenceTemp.Leave += new EventHandler(this.textBoxReferenceTemp_Leave);
            // 
            // labelReferenceTemp
            // 
            resources.ApplyResources(this.labelReferenceTemp, "labelReferenceTemp");
            this.labelReferenceTemp.Name = "labelReferenceTemp";
            // 
            // labelInputs
            // 
            resources.ApplyResources(this.labelInputs, "labelInputs");
            this.labelInputs.Name = "labelInputs";
            // 
            // labelConcentrationUnit
            // 
            resources.ApplyResources(this.labelConcentrationUnit, "labelConcentrationUnit");
            this.labelConcentrationUnit.Name = "labelConcentrationUnit";
            // 
            // labelPressureUnit
            // 
            resources.ApplyResources(this.labelPressureUnit, "labelPressureUnit");
            this.labelPressureUnit.Name = "labelPressureUnit";
            // 
            // labelHeatExchanger
            // 
            resources.ApplyResources(this.labelHeatExchanger, "labelHeatExchanger");
            this.labelHeatExchanger.Name = "labelHeatExchanger";
            // 
            // textBoxPressure
            // 
            resources.ApplyResources(this.textBoxPressure, "textBoxPressure");
            this.textBoxPressure.Name = "textBoxPressure";
            this.textBoxPressure.TextChanged += new EventHandler(this.textBoxPressure_TextChanged);
            this.textBoxPressure.Leave += new EventHandler(this.textBoxPressure_Leave);
            // 
            // labelFluidName
            // 
            resources.ApplyResources(this.labelFluidName, "labelFluidName");
            this.labelFluidName.Name = "labelFluidName";
            // 
            // comboBoxPhase
            // 
            this.comboBoxPhase.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPhase.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPhase, "comboBoxPhase");
            this.comboBoxPhase.Name = "comboBoxPhase";
            this.comboBoxPhase.TextChanged += new EventHandler(this.comboBoxPhase_TextChanged);
            // 
            // labelPressure
            // 
            resources.ApplyResources(this.labelPressure, "labelPressure");
            this.labelPressure.Name = "labelPressure";
            // 
            // comboBoxFluid
            // 
            this.comboBoxFluid.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxFluid.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxFluid, "comboBoxFluid");
            this.comboBoxFluid.Name = "comboBoxFluid";
            this.comboBoxFluid.SelectedIndexChanged += new EventHandler(this.comboBoxFluid_SelectedIndexChanged);
            // 
            // textBoxConcentration
            // 
            resources.ApplyResources(this.textBoxConcentration, "textBoxConcentration");
            this.textBoxConcentration.Name = "textBoxConcentration";
            this.textBoxConcentration.TextChanged += new EventHandler(this.textBoxConcentration_TextChanged);
            this.textBoxConcentration.Leave += new EventHandler(this.textBoxConcentration_Leave);
            // 
            // labelChannelType
            // 
            resources.ApplyResources(this.labelChannelType, "labelChannelType");
            this.labelChannelType.Name = "labelChannelType";
            // 
            // labelPhase
            // 
            resources.ApplyResources(this.labelPhase, "labelPhase");
            this.labelPhase.Name = "labelPhase";
            // 
            // labelPassNumber
            // 
            resources.ApplyResources(this.labelPassNumber, "labelPassNumber");
            this.labelPassNumber.Name = "labelPassNumber";
            // 
            // labelChannelNumber
            // 
            resources.ApplyResources(this.labelChannelNumber, "labelChannelNumber");
            this.labelChannelNumber.Name = "labelChannelNumber";
            // 
            // labelConnectration
            // 
            resources.ApplyResources(this.labelConnectration, "labelConnectration");
            this.labelConnectration.Name = "labelConnectration";
            // 
            // comboBoxChannelType
            // 
            this.comboBoxChannelType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxChannelType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxChannelType, "comboBoxChannelType");
            this.comboBoxChannelType.Name = "comboBoxChannelType";
            this.comboBoxChannelType.SelectedIndexChanged += new EventHandler(this.comboBoxChannelType_SelectedIndexChanged);
            // 
            // comboBoxPassNumber
            // 
            this.comboBoxPassNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPassNumber.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPassNumber, "comboBoxPassNumber");
            this.comboBoxPassNumber.Name = "comboBoxPassNumber";
            this.comboBoxPassNumber.SelectedIndexChanged += new EventHandler(this.comboBoxPassNumber_SelectedIndexChanged);
            // 
            // textBoxChannelNumber
            // 
            resources.ApplyResources(this.textBoxChannelNumber, "textBoxChannelNumber");
            this.textBoxChannelNumber.Name = "textBoxChannelNumber";
            this.textBoxChannelNumber.TextChanged += new EventHandler(this.textBoxChannelNumber_TextChanged);
            this.textBoxChannelNumber.Leave += new EventHandler(this.textBoxChannelNumber_Leave);
            // 
            // dataGridViewResults
            // 
            this.dataGridViewResults.AllowUserToAddRows = false;
            this.dataGridViewResults.AllowUserToDeleteRows = false;
            this.dataGridViewResults.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewResults.ColumnHeadersVisible = false;
            resources.ApplyResources(this.dataGridViewResults, "dataGridViewResults");
            this.dataGridViewResults.Name = "dataGridViewResults";
            this.dataGridViewResults.RowTemplate.Height = 23;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCalc
            // 
            resources.ApplyResources(this.buttonCalc, "buttonCalc");
            this.buttonCalc.Name = "buttonCalc";
            this.buttonCalc.UseVisualStyleBackColor = true;
            this.buttonCalc.Click += new EventHandler(this.buttonCalc_Click);
            // 
            // treeViewHeatExchanger
            // 
            resources.ApplyResources(this.treeViewHeatExchanger, "treeViewHeatExchanger");
            this.treeViewHeatExchanger.Name = "treeViewHeatExchanger";
            this.treeViewHeatExchanger.BeforeSelect += new TreeViewCancelEventHandler(this.treeViewHeatExchanger_BeforeSelect);
            this.treeViewHeatExchanger.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.treeViewHeatExchanger_NodeMouseClick);
            this.treeViewHeatExchanger.Leave += new EventHandler(this.treeViewHeatExchanger_Leave);
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new EventHandler(this.buttonExport_Click);
            // 
            // FormPressureDrop
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.treeViewHeatExchanger);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCalc);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPressureDrop";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.FormPressureDrop_Load);
            this.Click += new EventHandler(this.FormPressureDrop_Click);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridViewResults)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
