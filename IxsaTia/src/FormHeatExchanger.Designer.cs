namespace IxsaTia
{
    /// <summary>
    /// Class <c>FormHeatExchanger</c> represents a form to perform a selection of a heat exchanger.
    /// </summary>
    public partial class FormHeatExchanger : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHeatExchanger));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            this.HeatExchangerSplitContainer = new System.Windows.Forms.SplitContainer();
            this.panelInputs = new System.Windows.Forms.Panel();
            this.treeViewHeatExchanger = new System.Windows.Forms.TreeView();
            this.cbSizeLimitation = new System.Windows.Forms.CheckBox();
            this.mtbWidthLimitation = new System.Windows.Forms.MaskedTextBox();
            this.lblHeatExchangerType = new System.Windows.Forms.Label();
            this.cbHeatExchanger = new System.Windows.Forms.ComboBox();
            this.comboBoxPerformanceMode = new System.Windows.Forms.ComboBox();
            this.comboBoxFlowRateSelection2 = new System.Windows.Forms.ComboBox();
            this.comboBoxFlowRateSelection1 = new System.Windows.Forms.ComboBox();
            this.groupBoxSide2 = new System.Windows.Forms.GroupBox();
            this.rdbP2 = new System.Windows.Forms.RadioButton();
            this.rdbTs2 = new System.Windows.Forms.RadioButton();
            this.groupBoxSide1 = new System.Windows.Forms.GroupBox();
            this.rdbP1 = new System.Windows.Forms.RadioButton();
            this.rdbTs1 = new System.Windows.Forms.RadioButton();
            this.lblTs2Unit = new System.Windows.Forms.Label();
            this.mtbTs2 = new System.Windows.Forms.MaskedTextBox();
            this.lblTs1Unit = new System.Windows.Forms.Label();
            this.mtbTs1 = new System.Windows.Forms.MaskedTextBox();
            this.lblSatTemp = new System.Windows.Forms.Label();
            this.cbPhaseSide2 = new System.Windows.Forms.ComboBox();
            this.cbPhaseSide1 = new System.Windows.Forms.ComboBox();
            this.lblPhase = new System.Windows.Forms.Label();
            this.lblGasPressure2Unit = new System.Windows.Forms.Label();
            this.lblGasPressure1Unit = new System.Windows.Forms.Label();
            this.mtbGasPressure2 = new System.Windows.Forms.MaskedTextBox();
            this.lblPressure = new System.Windows.Forms.Label();
            this.mtbGasPressure1 = new System.Windows.Forms.MaskedTextBox();
            this.lblPlateNumber = new System.Windows.Forms.Label();
            this.mtbPlateNumber = new System.Windows.Forms.MaskedTextBox();
            this.lblDp2Unit = new System.Windows.Forms.Label();
            this.lblSide2Concentration = new System.Windows.Forms.Label();
            this.mtbPressDrop2 = new System.Windows.Forms.MaskedTextBox();
            this.lblSide1Concentration = new System.Windows.Forms.Label();
            this.lblDp1Unit = new System.Windows.Forms.Label();
            this.mtbSide2FluidConcentration = new System.Windows.Forms.MaskedTextBox();
            this.lblMaxPressDrop = new System.Windows.Forms.Label();
            this.lblConcentration = new System.Windows.Forms.Label();
            this.mtbPressDrop1 = new System.Windows.Forms.MaskedTextBox();
            this.mtbSide1FluidConcentration = new System.Windows.Forms.MaskedTextBox();
            this.lblFlowSide2Unit = new System.Windows.Forms.Label();
            this.mtbFlowSide2 = new System.Windows.Forms.MaskedTextBox();
            this.lblFoulingFactorUnit = new System.Windows.Forms.Label();
            this.lblFlowSide1Unit = new System.Windows.Forms.Label();
            this.lblFoulingFactor = new System.Windows.Forms.Label();
            this.lblFlowRate = new System.Windows.Forms.Label();
            this.mtbFoulingFactor = new System.Windows.Forms.MaskedTextBox();
            this.mtbFlowSide1 = new System.Windows.Forms.MaskedTextBox();
            this.lblMarginUnit = new System.Windows.Forms.Label();
            this.lblMargin = new System.Windows.Forms.Label();
            this.mtbMargin = new System.Windows.Forms.MaskedTextBox();
            this.lblLoadUnit = new System.Windows.Forms.Label();
            this.lblLoad = new System.Windows.Forms.Label();
            this.mtbLoad = new System.Windows.Forms.MaskedTextBox();
            this.cbSide2Fluid = new System.Windows.Forms.ComboBox();
            this.cbSide1Fluid = new System.Windows.Forms.ComboBox();
            this.lblFluid = new System.Windows.Forms.Label();
            this.lblSide2 = new System.Windows.Forms.Label();
            this.lblSide1 = new System.Windows.Forms.Label();
            this.ModeGroupBox = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.rdbDesign = new System.Windows.Forms.RadioButton();
            this.rdbRating = new System.Windows.Forms.RadioButton();
            this.rdbPerformance = new System.Windows.Forms.RadioButton();
            this.FlowGroupBox = new System.Windows.Forms.GroupBox();
            this.rdbCounter = new System.Windows.Forms.RadioButton();
            this.rdbCoCurrent = new System.Windows.Forms.RadioButton();
            this.labelPerfomanceMode = new System.Windows.Forms.Label();
            this.btnCalc = new System.Windows.Forms.Button();
            this.ResultSplitContainer = new System.Windows.Forms.SplitContainer();
            this.DataGridViewSelection = new System.Windows.Forms.DataGridView();
            this.clmStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmHeatExchanger = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmUnitNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmQuotation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMargin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPlateNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmChannels = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTotalArea = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmOverallHTC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPressureDrop1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPressureDrop2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmFoul = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDorreviaCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmEmpty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TabControlDetails = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.DataGridViewDetails = new System.Windows.Forms.DataGridView();
            this.clmItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmUnits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSide1Variable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmHeatExchangerVariable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSide2Variable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dataGridViewDimensions = new System.Windows.Forms.DataGridView();
            this.clmItem1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmItem2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmItem3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmItem4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmItem5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmItem6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelHeatExchangerName = new System.Windows.Forms.Label();
            this.pictureBoxDimension = new System.Windows.Forms.PictureBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dataGridViewAccessories = new System.Windows.Forms.DataGridView();
            this.clmAccCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmAcc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmAccPcs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblChannelType = new System.Windows.Forms.Label();
            this.cbChannelType = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.mtbHeightLimitation = new System.Windows.Forms.MaskedTextBox();
            this.lblSizeLimitationXSign = new System.Windows.Forms.Label();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblUnitsConnection = new System.Windows.Forms.Label();
            this.cbUnitsConnectionMode = new System.Windows.Forms.ComboBox();
            this.cbUnitNumber = new System.Windows.Forms.ComboBox();
            this.lblLengthUnit = new System.Windows.Forms.Label();
            this.HeatExchangerSplitContainer.Panel1.SuspendLayout();
            this.HeatExchangerSplitContainer.Panel2.SuspendLayout();
            this.HeatExchangerSplitContainer.SuspendLayout();
            this.panelInputs.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.groupBoxSide2.SuspendLayout();
            this.groupBoxSide1.SuspendLayout();
            this.ModeGroupBox.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.FlowGroupBox.SuspendLayout();
            this.ResultSplitContainer.Panel1.SuspendLayout();
            this.ResultSplitContainer.Panel2.SuspendLayout();
            this.ResultSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewSelection)).BeginInit();
            this.TabControlDetails.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewDetails)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDimensions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDimension)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAccessories)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.HeatExchangerSplitContainer, "HeatExchangerSplitContainer");
            this.HeatExchangerSplitContainer.Name = "HeatExchangerSplitContainer";
            resources.ApplyResources(this.HeatExchangerSplitContainer.Panel1, "HeatExchangerSplitContainer.Panel1");
            this.HeatExchangerSplitContainer.Panel1.Controls.Add(this.panelInputs);
            this.HeatExchangerSplitContainer.Panel1.Controls.Add(this.btnCalc);
            this.HeatExchangerSplitContainer.Panel1.Click += new System.EventHandler(this.HeatExchangerSplitContainer_Panel1_Click);
            this.HeatExchangerSplitContainer.Panel2.Controls.Add(this.ResultSplitContainer);
            resources.ApplyResources(this.HeatExchangerSplitContainer.Panel2, "HeatExchangerSplitContainer.Panel2");
            this.HeatExchangerSplitContainer.Click += new System.EventHandler(this.HeatExchangerSplitContainer_Click);
            resources.ApplyResources(this.panelInputs, "panelInputs");
            this.panelInputs.Controls.Add(this.treeViewHeatExchanger);
            this.panelInputs.Controls.Add(this.flowLayoutPanel5);
            this.panelInputs.Controls.Add(this.flowLayoutPanel4);
            this.panelInputs.Controls.Add(this.flowLayoutPanel3);
            this.panelInputs.Controls.Add(this.flowLayoutPanel2);
            this.panelInputs.Controls.Add(this.comboBoxFlowRateSelection2);
            this.panelInputs.Controls.Add(this.comboBoxFlowRateSelection1);
            this.panelInputs.Controls.Add(this.groupBoxSide2);
            this.panelInputs.Controls.Add(this.groupBoxSide1);
            this.panelInputs.Controls.Add(this.lblTs2Unit);
            this.panelInputs.Controls.Add(this.mtbTs2);
            this.panelInputs.Controls.Add(this.lblTs1Unit);
            this.panelInputs.Controls.Add(this.mtbTs1);
            this.panelInputs.Controls.Add(this.lblSatTemp);
            this.panelInputs.Controls.Add(this.cbPhaseSide2);
            this.panelInputs.Controls.Add(this.cbPhaseSide1);
            this.panelInputs.Controls.Add(this.lblPhase);
            this.panelInputs.Controls.Add(this.lblGasPressure2Unit);
            this.panelInputs.Controls.Add(this.lblGasPressure1Unit);
            this.panelInputs.Controls.Add(this.mtbGasPressure2);
            this.panelInputs.Controls.Add(this.lblPressure);
            this.panelInputs.Controls.Add(this.mtbGasPressure1);
            this.panelInputs.Controls.Add(this.lblPlateNumber);
            this.panelInputs.Controls.Add(this.mtbPlateNumber);
            this.panelInputs.Controls.Add(this.lblDp2Unit);
            this.panelInputs.Controls.Add(this.lblSide2Concentration);
            this.panelInputs.Controls.Add(this.mtbPressDrop2);
            this.panelInputs.Controls.Add(this.lblSide1Concentration);
            this.panelInputs.Controls.Add(this.lblDp1Unit);
            this.panelInputs.Controls.Add(this.mtbSide2FluidConcentration);
            this.panelInputs.Controls.Add(this.lblMaxPressDrop);
            this.panelInputs.Controls.Add(this.lblConcentration);
            this.panelInputs.Controls.Add(this.mtbPressDrop1);
            this.panelInputs.Controls.Add(this.mtbSide1FluidConcentration);
            this.panelInputs.Controls.Add(this.lblFlowSide2Unit);
            this.panelInputs.Controls.Add(this.mtbFlowSide2);
            this.panelInputs.Controls.Add(this.lblFoulingFactorUnit);
            this.panelInputs.Controls.Add(this.lblFlowSide1Unit);
            this.panelInputs.Controls.Add(this.lblFoulingFactor);
            this.panelInputs.Controls.Add(this.lblFlowRate);
            this.panelInputs.Controls.Add(this.mtbFoulingFactor);
            this.panelInputs.Controls.Add(this.mtbFlowSide1);
            this.panelInputs.Controls.Add(this.lblMarginUnit);
            this.panelInputs.Controls.Add(this.lblMargin);
            this.panelInputs.Controls.Add(this.mtbMargin);
            this.panelInputs.Controls.Add(this.lblLoadUnit);
            this.panelInputs.Controls.Add(this.lblLoad);
            this.panelInputs.Controls.Add(this.mtbLoad);
            this.panelInputs.Controls.Add(this.cbSide2Fluid);
            this.panelInputs.Controls.Add(this.cbSide1Fluid);
            this.panelInputs.Controls.Add(this.lblFluid);
            this.panelInputs.Controls.Add(this.lblSide2);
            this.panelInputs.Controls.Add(this.lblSide1);
            this.panelInputs.Controls.Add(this.ModeGroupBox);
            this.panelInputs.Controls.Add(this.FlowGroupBox);
            this.panelInputs.Name = "panelInputs";
            this.panelInputs.Click += new System.EventHandler(this.panelInputs_Click);
            // 
            // treeViewHeatExchanger
            // 
            this.treeViewHeatExchanger.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.treeViewHeatExchanger, "treeViewHeatExchanger");
            this.treeViewHeatExchanger.Name = "treeViewHeatExchanger";
            this.treeViewHeatExchanger.TabStop = false;
            this.treeViewHeatExchanger.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewHeatExchanger_BeforeSelect);
            this.treeViewHeatExchanger.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewHeatExchanger_NodeMouseClick);
            this.treeViewHeatExchanger.Leave += new System.EventHandler(this.treeViewHeatExchanger_Leave);
            // 
            // flowLayoutPanel5
            // 
            resources.ApplyResources(this.flowLayoutPanel5, "flowLayoutPanel5");
            this.flowLayoutPanel5.Controls.Add(this.lblUnitsConnection);
            this.flowLayoutPanel5.Controls.Add(this.cbUnitsConnectionMode);
            this.flowLayoutPanel5.Controls.Add(this.cbUnitNumber);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            // 
            // lblUnitsConnection
            // 
            resources.ApplyResources(this.lblUnitsConnection, "lblUnitsConnection");
            this.lblUnitsConnection.Name = "lblUnitsConnection";
            // 
            // cbUnitsConnectionMode
            // 
            this.cbUnitsConnectionMode.BackColor = System.Drawing.SystemColors.Window;
            this.cbUnitsConnectionMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbUnitsConnectionMode, "cbUnitsConnectionMode");
            this.cbUnitsConnectionMode.FormattingEnabled = true;
            this.cbUnitsConnectionMode.Name = "cbUnitsConnectionMode";
            this.cbUnitsConnectionMode.TabStop = false;
            // 
            // cbUnitNumber
            // 
            this.cbUnitNumber.BackColor = System.Drawing.SystemColors.Window;
            this.cbUnitNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbUnitNumber, "cbUnitNumber");
            this.cbUnitNumber.FormattingEnabled = true;
            this.cbUnitNumber.Name = "cbUnitNumber";
            this.cbUnitNumber.TabStop = false;
            // 
            // flowLayoutPanel4
            // 
            resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
            this.flowLayoutPanel4.Controls.Add(this.cbSizeLimitation);
            this.flowLayoutPanel4.Controls.Add(this.mtbHeightLimitation);
            this.flowLayoutPanel4.Controls.Add(this.lblSizeLimitationXSign);
            this.flowLayoutPanel4.Controls.Add(this.mtbWidthLimitation);
            this.flowLayoutPanel4.Controls.Add(this.lblLengthUnit);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // cbSizeLimitation
            // 
            resources.ApplyResources(this.cbSizeLimitation, "cbSizeLimitation");
            this.cbSizeLimitation.Name = "cbSizeLimitation";
            this.cbSizeLimitation.TabStop = false;
            this.cbSizeLimitation.UseVisualStyleBackColor = true;
            this.cbSizeLimitation.CheckedChanged += new System.EventHandler(this.cbSizeLimitation_CheckedChanged);
            this.cbSizeLimitation.EnabledChanged += new System.EventHandler(this.cbSizeLimitation_EnabledChanged);
            // 
            // mtbWidthLimitation
            // 
            resources.ApplyResources(this.mtbWidthLimitation, "mtbWidthLimitation");
            this.mtbWidthLimitation.Name = "mtbWidthLimitation";
            this.mtbWidthLimitation.TextChanged += new System.EventHandler(this.mtbWidthLimitation_TextChanged);
            this.mtbWidthLimitation.Enter += new System.EventHandler(this.mtbWidthLimitation_Enter);
            this.mtbWidthLimitation.Leave += new System.EventHandler(this.mtbWidthLimitation_Leave);
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Controls.Add(this.lblHeatExchangerType);
            this.flowLayoutPanel3.Controls.Add(this.cbHeatExchanger);
            this.flowLayoutPanel3.Controls.Add(this.lblChannelType);
            this.flowLayoutPanel3.Controls.Add(this.cbChannelType);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // lblHeatExchangerType
            // 
            resources.ApplyResources(this.lblHeatExchangerType, "lblHeatExchangerType");
            this.lblHeatExchangerType.Name = "lblHeatExchangerType";
            // 
            // cbHeatExchanger
            // 
            this.cbHeatExchanger.DropDownHeight = 1;
            this.cbHeatExchanger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbHeatExchanger, "cbHeatExchanger");
            this.cbHeatExchanger.FormattingEnabled = true;
            this.cbHeatExchanger.Name = "cbHeatExchanger";
            this.cbHeatExchanger.TabStop = false;
            this.cbHeatExchanger.TextChanged += new System.EventHandler(this.cbHeatExchanger_TextChanged);
            this.cbHeatExchanger.SelectedIndexChanged += new System.EventHandler(this.cbHeatExchanger_TextChanged);
            this.cbHeatExchanger.Click += new System.EventHandler(this.cbHeatExchanger_Click);
            // 
            // lblChannelType
            // 
            resources.ApplyResources(this.lblChannelType, "lblChannelType");
            this.lblChannelType.Name = "lblChannelType";
            // 
            // cbChannelType
            // 
            this.cbChannelType.BackColor = System.Drawing.SystemColors.Window;
            this.cbChannelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbChannelType, "cbChannelType");
            this.cbChannelType.FormattingEnabled = true;
            this.cbChannelType.Name = "cbChannelType";
            this.cbChannelType.TabStop = false;
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Controls.Add(this.labelPerfomanceMode);
            this.flowLayoutPanel2.Controls.Add(this.comboBoxPerformanceMode);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // comboBoxPerformanceMode
            // 
            this.comboBoxPerformanceMode.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxPerformanceMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPerformanceMode.DropDownWidth = 420;
            resources.ApplyResources(this.comboBoxPerformanceMode, "comboBoxPerformanceMode");
            this.comboBoxPerformanceMode.FormattingEnabled = true;
            this.comboBoxPerformanceMode.Name = "comboBoxPerformanceMode";
            this.comboBoxPerformanceMode.TabStop = false;
            this.comboBoxPerformanceMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxPerformanceMode_SelectedIndexChanged);
            // 
            // comboBoxFlowRateSelection2
            // 
            this.comboBoxFlowRateSelection2.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxFlowRateSelection2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxFlowRateSelection2, "comboBoxFlowRateSelection2");
            this.comboBoxFlowRateSelection2.FormattingEnabled = true;
            this.comboBoxFlowRateSelection2.Name = "comboBoxFlowRateSelection2";
            this.comboBoxFlowRateSelection2.TabStop = false;
            this.comboBoxFlowRateSelection2.SelectedIndexChanged += new System.EventHandler(this.comboBoxFlowRateSelection2_SelectedIndexChanged);
            // 
            // comboBoxFlowRateSelection1
            // 
            this.comboBoxFlowRateSelection1.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxFlowRateSelection1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxFlowRateSelection1, "comboBoxFlowRateSelection1");
            this.comboBoxFlowRateSelection1.FormattingEnabled = true;
            this.comboBoxFlowRateSelection1.Name = "comboBoxFlowRateSelection1";
            this.comboBoxFlowRateSelection1.TabStop = false;
            this.comboBoxFlowRateSelection1.SelectedIndexChanged += new System.EventHandler(this.comboBoxFlowRateSelection1_SelectedIndexChanged);
            // 
            // groupBoxSide2
            // 
            this.groupBoxSide2.Controls.Add(this.rdbP2);
            this.groupBoxSide2.Controls.Add(this.rdbTs2);
            resources.ApplyResources(this.groupBoxSide2, "groupBoxSide2");
            this.groupBoxSide2.Name = "groupBoxSide2";
            this.groupBoxSide2.TabStop = false;
            // 
            // rdbP2
            // 
            resources.ApplyResources(this.rdbP2, "rdbP2");
            this.rdbP2.Name = "rdbP2";
            this.rdbP2.UseVisualStyleBackColor = true;
            this.rdbP2.CheckedChanged += new System.EventHandler(this.rdbP2_CheckedChanged);
            // 
            // rdbTs2
            // 
            resources.ApplyResources(this.rdbTs2, "rdbTs2");
            this.rdbTs2.Name = "rdbTs2";
            this.rdbTs2.UseVisualStyleBackColor = true;
            // 
            // groupBoxSide1
            // 
            this.groupBoxSide1.Controls.Add(this.rdbP1);
            this.groupBoxSide1.Controls.Add(this.rdbTs1);
            resources.ApplyResources(this.groupBoxSide1, "groupBoxSide1");
            this.groupBoxSide1.Name = "groupBoxSide1";
            this.groupBoxSide1.TabStop = false;
            // 
            // rdbP1
            // 
            resources.ApplyResources(this.rdbP1, "rdbP1");
            this.rdbP1.Name = "rdbP1";
            this.rdbP1.UseVisualStyleBackColor = true;
            this.rdbP1.CheckedChanged += new System.EventHandler(this.rdbP1_CheckedChanged);
            // 
            // rdbTs1
            // 
            resources.ApplyResources(this.rdbTs1, "rdbTs1");
            this.rdbTs1.Name = "rdbTs1";
            this.rdbTs1.UseVisualStyleBackColor = true;
            // 
            // lblTs2Unit
            // 
            resources.ApplyResources(this.lblTs2Unit, "lblTs2Unit");
            this.lblTs2Unit.Name = "lblTs2Unit";
            // 
            // mtbTs2
            // 
            resources.ApplyResources(this.mtbTs2, "mtbTs2");
            this.mtbTs2.Name = "mtbTs2";
            this.mtbTs2.TextChanged += new System.EventHandler(this.mtbTs2_TextChanged);
            this.mtbTs2.Enter += new System.EventHandler(this.mtbTs2_Enter);
            this.mtbTs2.Leave += new System.EventHandler(this.mtbTs2_Leave);
            // 
            // lblTs1Unit
            // 
            resources.ApplyResources(this.lblTs1Unit, "lblTs1Unit");
            this.lblTs1Unit.Name = "lblTs1Unit";
            // 
            // mtbTs1
            // 
            resources.ApplyResources(this.mtbTs1, "mtbTs1");
            this.mtbTs1.Name = "mtbTs1";
            this.mtbTs1.TextChanged += new System.EventHandler(this.mtbTs1_TextChanged);
            this.mtbTs1.Enter += new System.EventHandler(this.mtbTs1_Enter);
            this.mtbTs1.Leave += new System.EventHandler(this.mtbTs1_Leave);
            // 
            // lblSatTemp
            // 
            resources.ApplyResources(this.lblSatTemp, "lblSatTemp");
            this.lblSatTemp.Name = "lblSatTemp";
            // 
            // cbPhaseSide2
            // 
            this.cbPhaseSide2.BackColor = System.Drawing.SystemColors.Window;
            this.cbPhaseSide2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbPhaseSide2, "cbPhaseSide2");
            this.cbPhaseSide2.FormattingEnabled = true;
            this.cbPhaseSide2.Name = "cbPhaseSide2";
            this.cbPhaseSide2.TabStop = false;
            this.cbPhaseSide2.TextChanged += new System.EventHandler(this.cbPhaseSide2_TextChanged);
            this.cbPhaseSide2.SelectedIndexChanged += new System.EventHandler(this.cbPhaseSide2_TextChanged);
            // 
            // cbPhaseSide1
            // 
            this.cbPhaseSide1.BackColor = System.Drawing.SystemColors.Window;
            this.cbPhaseSide1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbPhaseSide1, "cbPhaseSide1");
            this.cbPhaseSide1.FormattingEnabled = true;
            this.cbPhaseSide1.Name = "cbPhaseSide1";
            this.cbPhaseSide1.TabStop = false;
            this.cbPhaseSide1.TextChanged += new System.EventHandler(this.cbPhaseSide1_TextChanged);
            this.cbPhaseSide1.SelectedIndexChanged += new System.EventHandler(this.cbPhaseSide1_TextChanged);
            // 
            // lblPhase
            // 
            resources.ApplyResources(this.lblPhase, "lblPhase");
            this.lblPhase.Name = "lblPhase";
            // 
            // lblGasPressure2Unit
            // 
            resources.ApplyResources(this.lblGasPressure2Unit, "lblGasPressure2Unit");
            this.lblGasPressure2Unit.Name = "lblGasPressure2Unit";
            // 
            // lblGasPressure1Unit
            // 
            resources.ApplyResources(this.lblGasPressure1Unit, "lblGasPressure1Unit");
            this.lblGasPressure1Unit.Name = "lblGasPressure1Unit";
            // 
            // mtbGasPressure2
            // 
            resources.ApplyResources(this.mtbGasPressure2, "mtbGasPressure2");
            this.mtbGasPressure2.Name = "mtbGasPressure2";
            this.mtbGasPressure2.TextChanged += new System.EventHandler(this.mtbGasPressure2_TextChanged);
            this.mtbGasPressure2.Enter += new System.EventHandler(this.mtbGasPressure2_Enter);
            this.mtbGasPressure2.Leave += new System.EventHandler(this.mtbGasPressure2_Leave);
            // 
            // lblPressure
            // 
            resources.ApplyResources(this.lblPressure, "lblPressure");
            this.lblPressure.Name = "lblPressure";
            // 
            // mtbGasPressure1
            // 
            resources.ApplyResources(this.mtbGasPressure1, "mtbGasPressure1");
            this.mtbGasPressure1.Name = "mtbGasPressure1";
            this.mtbGasPressure1.TextChanged += new System.EventHandler(this.mtbGasPressure1_TextChanged);
            this.mtbGasPressure1.Enter += new System.EventHandler(this.mtbGasPressure1_Enter);
            this.mtbGasPressure1.Leave += new System.EventHandler(this.mtbGasPressure1_Leave);
            // 
            // lblPlateNumber
            // 
            resources.ApplyResources(this.lblPlateNumber, "lblPlateNumber");
            this.lblPlateNumber.Name = "lblPlateNumber";
            // 
            // mtbPlateNumber
            // 
            resources.ApplyResources(this.mtbPlateNumber, "mtbPlateNumber");
            this.mtbPlateNumber.Name = "mtbPlateNumber";
            this.mtbPlateNumber.TextChanged += new System.EventHandler(this.mtbPlateNumber_TextChanged);
            this.mtbPlateNumber.Enter += new System.EventHandler(this.mtbPlateNumber_Enter);
            this.mtbPlateNumber.Leave += new System.EventHandler(this.mtbPlateNumber_Leave);
            // 
            // lblDp2Unit
            // 
            resources.ApplyResources(this.lblDp2Unit, "lblDp2Unit");
            this.lblDp2Unit.Name = "lblDp2Unit";
            // 
            // lblSide2Concentration
            // 
            resources.ApplyResources(this.lblSide2Concentration, "lblSide2Concentration");
            this.lblSide2Concentration.Name = "lblSide2Concentration";
            // 
            // mtbPressDrop2
            // 
            resources.ApplyResources(this.mtbPressDrop2, "mtbPressDrop2");
            this.mtbPressDrop2.Name = "mtbPressDrop2";
            this.mtbPressDrop2.TextChanged += new System.EventHandler(this.mtbPressDrop2_TextChanged);
            this.mtbPressDrop2.Enter += new System.EventHandler(this.mtbPressDrop2_Enter);
            this.mtbPressDrop2.Leave += new System.EventHandler(this.mtbPressDrop2_Leave);
            // 
            // lblSide1Concentration
            // 
            resources.ApplyResources(this.lblSide1Concentration, "lblSide1Concentration");
            this.lblSide1Concentration.Name = "lblSide1Concentration";
            // 
            // lblDp1Unit
            // 
            resources.ApplyResources(this.lblDp1Unit, "lblDp1Unit");
            this.lblDp1Unit.Name = "lblDp1Unit";
            // 
            // mtbSide2FluidConcentration
            // 
            resources.ApplyResources(this.mtbSide2FluidConcentration, "mtbSide2FluidConcentration");
            this.mtbSide2FluidConcentration.Name = "mtbSide2FluidConcentration";
            this.mtbSide2FluidConcentration.TextChanged += new System.EventHandler(this.mtbSide2FluidConcentration_TextChanged);
            this.mtbSide2FluidConcentration.Enter += new System.EventHandler(this.mtbSide2FluidConcentration_Enter);
            this.mtbSide2FluidConcentration.Leave += new System.EventHandler(this.mtbSide2FluidConcentration_Leave);
            // 
            // lblMaxPressDrop
            // 
            resources.ApplyResources(this.lblMaxPressDrop, "lblMaxPressDrop");
            this.lblMaxPressDrop.Name = "lblMaxPressDrop";
            // 
            // lblConcentration
            // 
            resources.ApplyResources(this.lblConcentration, "lblConcentration");
            this.lblConcentration.Name = "lblConcentration";
            // 
            // mtbPressDrop1
            // 
            resources.ApplyResources(this.mtbPressDrop1, "mtbPressDrop1");
            this.mtbPressDrop1.Name = "mtbPressDrop1";
            this.mtbPressDrop1.TextChanged += new System.EventHandler(this.mtbPressDrop1_TextChanged);
            this.mtbPressDrop1.Enter += new System.EventHandler(this.mtbPressDrop1_Enter);
            this.mtbPressDrop1.Leave += new System.EventHandler(this.mtbPressDrop1_Leave);
            // 
            // mtbSide1FluidConcentration
            // 
            resources.ApplyResources(this.mtbSide1FluidConcentration, "mtbSide1FluidConcentration");
            this.mtbSide1FluidConcentration.Name = "mtbSide1FluidConcentration";
            this.mtbSide1FluidConcentration.TextChanged += new System.EventHandler(this.mtbSide1FluidConcentration_TextChanged);
            this.mtbSide1FluidConcentration.Enter += new System.EventHandler(this.mtbSide1FluidConcentration_Enter);
            this.mtbSide1FluidConcentration.Leave += new System.EventHandler(this.mtbSide1FluidConcentration_Leave);
            // 
            // lblFlowSide2Unit
            // 
            resources.ApplyResources(this.lblFlowSide2Unit, "lblFlowSide2Unit");
            this.lblFlowSide2Unit.Name = "lblFlowSide2Unit";
            // 
            // mtbFlowSide2
            // 
            resources.ApplyResources(this.mtbFlowSide2, "mtbFlowSide2");
            this.mtbFlowSide2.Name = "mtbFlowSide2";
            this.mtbFlowSide2.TextChanged += new System.EventHandler(this.mtbFlowSide2_TextChanged);
            this.mtbFlowSide2.Enter += new System.EventHandler(this.mtbFlowSide2_Enter);
            this.mtbFlowSide2.Leave += new System.EventHandler(this.mtbFlowSide2_Leave);
            // 
            // lblFoulingFactorUnit
            // 
            resources.ApplyResources(this.lblFoulingFactorUnit, "lblFoulingFactorUnit");
            this.lblFoulingFactorUnit.Name = "lblFoulingFactorUnit";
            // 
            // lblFlowSide1Unit
            // 
            resources.ApplyResources(this.lblFlowSide1Unit, "lblFlowSide1Unit");
            this.lblFlowSide1Unit.Name = "lblFlowSide1Unit";
            // 
            // lblFoulingFactor
            // 
            resources.ApplyResources(this.lblFoulingFactor, "lblFoulingFactor");
            this.lblFoulingFactor.Name = "lblFoulingFactor";
            // 
            // lblFlowRate
            // 
            resources.ApplyResources(this.lblFlowRate, "lblFlowRate");
            this.lblFlowRate.Name = "lblFlowRate";
            // 
            // mtbFoulingFactor
            // 
            resources.ApplyResources(this.mtbFoulingFactor, "mtbFoulingFactor");
            this.mtbFoulingFactor.Name = "mtbFoulingFactor";
            this.mtbFoulingFactor.TextChanged += new System.EventHandler(this.mtbFoulingFactor_TextChanged);
            this.mtbFoulingFactor.Enter += new System.EventHandler(this.mtbFoulingFactor_Enter);
            this.mtbFoulingFactor.Leave += new System.EventHandler(this.mtbFoulingFactor_Leave);
            // 
            // mtbFlowSide1
            // 
            resources.ApplyResources(this.mtbFlowSide1, "mtbFlowSide1");
            this.mtbFlowSide1.Name = "mtbFlowSide1";
            this.mtbFlowSide1.TextChanged += new System.EventHandler(this.mtbFlowSide1_TextChanged);
            this.mtbFlowSide1.Enter += new System.EventHandler(this.mtbFlowSide1_Enter);
            this.mtbFlowSide1.Leave += new System.EventHandler(this.mtbFlowSide1_Leave);
            // 
            // lblMarginUnit
            // 
            resources.ApplyResources(this.lblMarginUnit, "lblMarginUnit");
            this.lblMarginUnit.Name = "lblMarginUnit";
            // 
            // lblMargin
            // 
            resources.ApplyResources(this.lblMargin, "lblMargin");
            this.lblMargin.Name = "lblMargin";
            // 
            // mtbMargin
            // 
            resources.ApplyResources(this.mtbMargin, "mtbMargin");
            this.mtbMargin.Name = "mtbMargin";
            this.mtbMargin.TextChanged += new System.EventHandler(this.mtbMargin_TextChanged);
            this.mtbMargin.Enter += new System.EventHandler(this.mtbMargin_Enter);
            this.mtbMargin.Leave += new System.EventHandler(this.mtbMargin_Leave);
            // 
            // lblLoadUnit
            // 
            resources.ApplyResources(this.lblLoadUnit, "lblLoadUnit");
            this.lblLoadUnit.Name = "lblLoadUnit";
            // 
            // lblLoad
            // 
            resources.ApplyResources(this.lblLoad, "lblLoad");
            this.lblLoad.Name = "lblLoad";
            // 
            // mtbLoad
            // 
            resources.ApplyResources(this.mtbLoad, "mtbLoad");
            this.mtbLoad.Name = "mtbLoad";
            this.mtbLoad.TextChanged += new System.EventHandler(this.mtbLoad_TextChanged);
            this.mtbLoad.Enter += new System.EventHandler(this.mtbLoad_Enter);
            this.mtbLoad.Leave += new System.EventHandler(this.mtbLoad_Leave);
            // 
            // cbSide2Fluid
            // 
            this.cbSide2Fluid.BackColor = System.Drawing.SystemColors.Window;
            this.cbSide2Fluid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbSide2Fluid, "cbSide2Fluid");
            this.cbSide2Fluid.FormattingEnabled = true;
            this.cbSide2Fluid.Name = "cbSide2Fluid";
            this.cbSide2Fluid.TabStop = false;
            this.cbSide2Fluid.SelectedIndexChanged += new System.EventHandler(this.cbSide2Fluid_SelectedIndexChanged);
            // 
            // cbSide1Fluid
            // 
            this.cbSide1Fluid.BackColor = System.Drawing.SystemColors.Window;
            this.cbSide1Fluid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbSide1Fluid, "cbSide1Fluid");
            this.cbSide1Fluid.FormattingEnabled = true;
            this.cbSide1Fluid.Name = "cbSide1Fluid";
            this.cbSide1Fluid.TabStop = false;
            this.cbSide1Fluid.SelectedIndexChanged += new System.EventHandler(this.cbSide1Fluid_SelectedIndexChanged);
            // 
            // lblFluid
            // 
            resources.ApplyResources(this.lblFluid, "lblFluid");
            this.lblFluid.Name = "lblFluid";
            // 
            // lblSide2
            // 
            resources.ApplyResources(this.lblSide2, "lblSide2");
            this.lblSide2.Name = "lblSide2";
            // 
            // lblSide1
            // 
            resources.ApplyResources(this.lblSide1, "lblSide1");
            this.lblSide1.Name = "lblSide1";
            // 
            // ModeGroupBox
            // 
            this.ModeGroupBox.Controls.Add(this.flowLayoutPanel1);
            resources.ApplyResources(this.ModeGroupBox, "ModeGroupBox");
            this.ModeGroupBox.Name = "ModeGroupBox";
            this.ModeGroupBox.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.rdbDesign);
            this.flowLayoutPanel1.Controls.Add(this.rdbRating);
            this.flowLayoutPanel1.Controls.Add(this.rdbPerformance);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // rdbDesign
            // 
            resources.ApplyResources(this.rdbDesign, "rdbDesign");
            this.rdbDesign.Checked = true;
            this.rdbDesign.Name = "rdbDesign";
            this.rdbDesign.TabStop = true;
            this.rdbDesign.UseVisualStyleBackColor = true;
            this.rdbDesign.CheckedChanged += new System.EventHandler(this.rdbDesign_CheckedChanged);
            // 
            // rdbRating
            // 
            resources.ApplyResources(this.rdbRating, "rdbRating");
            this.rdbRating.Name = "rdbRating";
            this.rdbRating.UseVisualStyleBackColor = true;
            this.rdbRating.CheckedChanged += new System.EventHandler(this.rdbRating_CheckedChanged);
            // 
            // rdbPerformance
            // 
            resources.ApplyResources(this.rdbPerformance, "rdbPerformance");
            this.rdbPerformance.Name = "rdbPerformance";
            this.rdbPerformance.UseVisualStyleBackColor = true;
            this.rdbPerformance.CheckedChanged += new System.EventHandler(this.rdbPerformance_CheckedChanged);
            // 
            // FlowGroupBox
            // 
            this.FlowGroupBox.Controls.Add(this.rdbCounter);
            this.FlowGroupBox.Controls.Add(this.rdbCoCurrent);
            resources.ApplyResources(this.FlowGroupBox, "FlowGroupBox");
            this.FlowGroupBox.Name = "FlowGroupBox";
            this.FlowGroupBox.TabStop = false;
            // 
            // rdbCounter
            // 
            resources.ApplyResources(this.rdbCounter, "rdbCounter");
            this.rdbCounter.Checked = true;
            this.rdbCounter.Name = "rdbCounter";
            this.rdbCounter.TabStop = true;
            this.rdbCounter.UseVisualStyleBackColor = true;
            // 
            // rdbCoCurrent
            // 
            resources.ApplyResources(this.rdbCoCurrent, "rdbCoCurrent");
            this.rdbCoCurrent.Name = "rdbCoCurrent";
            this.rdbCoCurrent.UseVisualStyleBackColor = true;
            // 
            // labelPerfomanceMode
            // 
            resources.ApplyResources(this.labelPerfomanceMode, "labelPerfomanceMode");
            this.labelPerfomanceMode.Name = "labelPerfomanceMode";
            // 
            // btnCalc
            // 
            resources.ApplyResources(this.btnCalc, "btnCalc");
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.UseVisualStyleBackColor = true;
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            this.btnCalc.Enter += new System.EventHandler(this.btnCalc_Enter);
            this.btnCalc.Leave += new System.EventHandler(this.btnCalc_Leave);
            // 
            // ResultSplitContainer
            // 
            this.ResultSplitContainer.BackColor = System.Drawing.SystemColors.Control;
            this.ResultSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.ResultSplitContainer, "ResultSplitContainer");
            this.ResultSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.ResultSplitContainer.Name = "ResultSplitContainer";
            // 
            // ResultSplitContainer.Panel1
            // 
            this.ResultSplitContainer.Panel1.Controls.Add(this.DataGridViewSelection);
            this.ResultSplitContainer.Panel1.Cursor = System.Windows.Forms.Cursors.Default;
            // 
            // ResultSplitContainer.Panel2
            // 
            this.ResultSplitContainer.Panel2.Controls.Add(this.TabControlDetails);
            this.ResultSplitContainer.Click += new System.EventHandler(this.ResultSplitContainer_Click);
            // 
            // DataGridViewSelection
            // 
            this.DataGridViewSelection.AllowUserToAddRows = false;
            this.DataGridViewSelection.AllowUserToDeleteRows = false;
            this.DataGridViewSelection.AllowUserToResizeRows = false;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataGridViewSelection.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle12;
            this.DataGridViewSelection.BackgroundColor = System.Drawing.SystemColors.Window;
            this.DataGridViewSelection.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DataGridViewSelection.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.DataGridViewSelection.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            resources.ApplyResources(this.DataGridViewSelection, "DataGridViewSelection");
            this.DataGridViewSelection.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DataGridViewSelection.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmStatus,
            this.clmHeatExchanger,
            this.clmUnitNumber,
            this.clmQuotation,
            this.clmMargin,
            this.clmPlateNumber,
            this.clmChannels,
            this.clmTotalArea,
            this.clmOverallHTC,
            this.clmPressureDrop1,
            this.clmPressureDrop2,
            this.clmFoul,
            this.clmDorreviaCode,
            this.clmEmpty});
            this.DataGridViewSelection.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewSelection.DefaultCellStyle = dataGridViewCellStyle16;
            this.DataGridViewSelection.MultiSelect = false;
            this.DataGridViewSelection.Name = "DataGridViewSelection";
            this.DataGridViewSelection.ReadOnly = true;
            this.DataGridViewSelection.RowHeadersVisible = false;
            this.DataGridViewSelection.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataGridViewSelection.RowsDefaultCellStyle = dataGridViewCellStyle17;
            this.DataGridViewSelection.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataGridViewSelection.RowTemplate.Height = 23;
            this.DataGridViewSelection.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridViewSelection.TabStop = false;
            this.DataGridViewSelection.SelectionChanged += new System.EventHandler(this.DataGridViewSelection_SelectionChanged);
            // 
            // clmStatus
            // 
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmStatus.DefaultCellStyle = dataGridViewCellStyle18;
            resources.ApplyResources(this.clmStatus, "clmStatus");
            this.clmStatus.Name = "clmStatus";
            this.clmStatus.ReadOnly = true;
            this.clmStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmHeatExchanger
            // 
            this.clmHeatExchanger.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmHeatExchanger.DefaultCellStyle = dataGridViewCellStyle19;
            resources.ApplyResources(this.clmHeatExchanger, "clmHeatExchanger");
            this.clmHeatExchanger.Name = "clmHeatExchanger";
            this.clmHeatExchanger.ReadOnly = true;
            // 
            // clmUnitNumber
            // 
            this.clmUnitNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmUnitNumber.DefaultCellStyle = dataGridViewCellStyle20;
            resources.ApplyResources(this.clmUnitNumber, "clmUnitNumber");
            this.clmUnitNumber.Name = "clmUnitNumber";
            this.clmUnitNumber.ReadOnly = true;
            // 
            // clmQuotation
            // 
            this.clmQuotation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmQuotation.DefaultCellStyle = dataGridViewCellStyle21;
            resources.ApplyResources(this.clmQuotation, "clmQuotation");
            this.clmQuotation.Name = "clmQuotation";
            this.clmQuotation.ReadOnly = true;
            this.clmQuotation.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // clmMargin
            // 
            this.clmMargin.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmMargin.DefaultCellStyle = dataGridViewCellStyle22;
            resources.ApplyResources(this.clmMargin, "clmMargin");
            this.clmMargin.Name = "clmMargin";
            this.clmMargin.ReadOnly = true;
            // 
            // clmPlateNumber
            // 
            this.clmPlateNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmPlateNumber.DefaultCellStyle = dataGridViewCellStyle23;
            resources.ApplyResources(this.clmPlateNumber, "clmPlateNumber");
            this.clmPlateNumber.Name = "clmPlateNumber";
            this.clmPlateNumber.ReadOnly = true;
            // 
            // clmChannels
            // 
            this.clmChannels.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmChannels.DefaultCellStyle = dataGridViewCellStyle24;
            resources.ApplyResources(this.clmChannels, "clmChannels");
            this.clmChannels.Name = "clmChannels";
            this.clmChannels.ReadOnly = true;
            this.clmChannels.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmTotalArea
            // 
            this.clmTotalArea.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmTotalArea.DefaultCellStyle = dataGridViewCellStyle25;
            resources.ApplyResources(this.clmTotalArea, "clmTotalArea");
            this.clmTotalArea.Name = "clmTotalArea";
            this.clmTotalArea.ReadOnly = true;
            // 
            // clmOverallHTC
            // 
            this.clmOverallHTC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmOverallHTC.DefaultCellStyle = dataGridViewCellStyle26;
            resources.ApplyResources(this.clmOverallHTC, "clmOverallHTC");
            this.clmOverallHTC.Name = "clmOverallHTC";
            this.clmOverallHTC.ReadOnly = true;
            this.clmOverallHTC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmPressureDrop1
            // 
            this.clmPressureDrop1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmPressureDrop1.DefaultCellStyle = dataGridViewCellStyle27;
            resources.ApplyResources(this.clmPressureDrop1, "clmPressureDrop1");
            this.clmPressureDrop1.Name = "clmPressureDrop1";
            this.clmPressureDrop1.ReadOnly = true;
            // 
            // clmPressureDrop2
            // 
            this.clmPressureDrop2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmPressureDrop2.DefaultCellStyle = dataGridViewCellStyle28;
            resources.ApplyResources(this.clmPressureDrop2, "clmPressureDrop2");
            this.clmPressureDrop2.Name = "clmPressureDrop2";
            this.clmPressureDrop2.ReadOnly = true;
            // 
            // clmFoul
            // 
            this.clmFoul.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle29.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmFoul.DefaultCellStyle = dataGridViewCellStyle29;
            resources.ApplyResources(this.clmFoul, "clmFoul");
            this.clmFoul.Name = "clmFoul";
            this.clmFoul.ReadOnly = true;
            this.clmFoul.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmDorreviaCode
            // 
            this.clmDorreviaCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.clmDorreviaCode, "clmDorreviaCode");
            this.clmDorreviaCode.Name = "clmDorreviaCode";
            this.clmDorreviaCode.ReadOnly = true;
            this.clmDorreviaCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmEmpty
            // 
            dataGridViewCellStyle30.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmEmpty.DefaultCellStyle = dataGridViewCellStyle30;
            resources.ApplyResources(this.clmEmpty, "clmEmpty");
            this.clmEmpty.Name = "clmEmpty";
            this.clmEmpty.ReadOnly = true;
            this.clmEmpty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TabControlDetails
            // 
            resources.ApplyResources(this.TabControlDetails, "TabControlDetails");
            this.TabControlDetails.Controls.Add(this.tabPage1);
            this.TabControlDetails.Controls.Add(this.tabPage2);
            this.TabControlDetails.Controls.Add(this.tabPage3);
            this.TabControlDetails.Name = "TabControlDetails";
            this.TabControlDetails.SelectedIndex = 0;
            this.TabControlDetails.TabStop = false;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Window;
            this.tabPage1.Controls.Add(this.DataGridViewDetails);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // DataGridViewDetails
            // 
            this.DataGridViewDetails.AllowUserToAddRows = false;
            this.DataGridViewDetails.AllowUserToDeleteRows = false;
            this.DataGridViewDetails.AllowUserToResizeColumns = false;
            this.DataGridViewDetails.AllowUserToResizeRows = false;
            dataGridViewCellStyle31.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataGridViewDetails.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle31;
            this.DataGridViewDetails.BackgroundColor = System.Drawing.SystemColors.Window;
            this.DataGridViewDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DataGridViewDetails.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.DataGridViewDetails.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewDetails.ColumnHeadersVisible = false;
            this.DataGridViewDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmItem,
            this.clmUnits,
            this.clmSide1Variable,
            this.clmHeatExchangerVariable,
            this.clmSide2Variable});
            resources.ApplyResources(this.DataGridViewDetails, "DataGridViewDetails");
            this.DataGridViewDetails.GridColor = System.Drawing.SystemColors.Window;
            this.DataGridViewDetails.Name = "DataGridViewDetails";
            this.DataGridViewDetails.ReadOnly = true;
            this.DataGridViewDetails.RowHeadersVisible = false;
            dataGridViewCellStyle32.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataGridViewDetails.RowsDefaultCellStyle = dataGridViewCellStyle32;
            this.DataGridViewDetails.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataGridViewDetails.RowTemplate.Height = 23;
            this.DataGridViewDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewDetails.TabStop = false;
            // 
            // clmItem
            // 
            this.clmItem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle33.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmItem.DefaultCellStyle = dataGridViewCellStyle33;
            resources.ApplyResources(this.clmItem, "clmItem");
            this.clmItem.Name = "clmItem";
            this.clmItem.ReadOnly = true;
            // 
            // clmUnits
            // 
            this.clmUnits.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle34.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmUnits.DefaultCellStyle = dataGridViewCellStyle34;
            resources.ApplyResources(this.clmUnits, "clmUnits");
            this.clmUnits.Name = "clmUnits";
            this.clmUnits.ReadOnly = true;
            // 
            // clmSide1Variable
            // 
            this.clmSide1Variable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle35.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmSide1Variable.DefaultCellStyle = dataGridViewCellStyle35;
            resources.ApplyResources(this.clmSide1Variable, "clmSide1Variable");
            this.clmSide1Variable.Name = "clmSide1Variable";
            this.clmSide1Variable.ReadOnly = true;
            // 
            // clmHeatExchangerVariable
            // 
            this.clmHeatExchangerVariable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle36.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmHeatExchangerVariable.DefaultCellStyle = dataGridViewCellStyle36;
            resources.ApplyResources(this.clmHeatExchangerVariable, "clmHeatExchangerVariable");
            this.clmHeatExchangerVariable.Name = "clmHeatExchangerVariable";
            this.clmHeatExchangerVariable.ReadOnly = true;
            // 
            // clmSide2Variable
            // 
            this.clmSide2Variable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle37.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmSide2Variable.DefaultCellStyle = dataGridViewCellStyle37;
            resources.ApplyResources(this.clmSide2Variable, "clmSide2Variable");
            this.clmSide2Variable.Name = "clmSide2Variable";
            this.clmSide2Variable.ReadOnly = true;
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackColor = System.Drawing.SystemColors.Window;
            this.tabPage2.Controls.Add(this.dataGridViewDimensions);
            this.tabPage2.Controls.Add(this.labelHeatExchangerName);
            this.tabPage2.Controls.Add(this.pictureBoxDimension);
            this.tabPage2.Name = "tabPage2";
            // 
            // dataGridViewDimensions
            // 
            this.dataGridViewDimensions.AllowUserToAddRows = false;
            this.dataGridViewDimensions.AllowUserToDeleteRows = false;
            this.dataGridViewDimensions.AllowUserToResizeColumns = false;
            this.dataGridViewDimensions.AllowUserToResizeRows = false;
            dataGridViewCellStyle38.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewDimensions.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle38;
            this.dataGridViewDimensions.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewDimensions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewDimensions.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewDimensions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDimensions.ColumnHeadersVisible = false;
            this.dataGridViewDimensions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmItem1,
            this.clmItem2,
            this.clmItem3,
            this.clmItem4,
            this.clmItem5,
            this.clmItem6});
            this.dataGridViewDimensions.GridColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.dataGridViewDimensions, "dataGridViewDimensions");
            this.dataGridViewDimensions.Name = "dataGridViewDimensions";
            this.dataGridViewDimensions.ReadOnly = true;
            this.dataGridViewDimensions.RowHeadersVisible = false;
            // 
            // clmItem1
            // 
            this.clmItem1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.clmItem1, "clmItem1");
            this.clmItem1.Name = "clmItem1";
            this.clmItem1.ReadOnly = true;
            this.clmItem1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmItem2
            // 
            this.clmItem2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.clmItem2, "clmItem2");
            this.clmItem2.Name = "clmItem2";
            this.clmItem2.ReadOnly = true;
            this.clmItem2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmItem3
            // 
            this.clmItem3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.clmItem3, "clmItem3");
            this.clmItem3.Name = "clmItem3";
            this.clmItem3.ReadOnly = true;
            this.clmItem3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmItem4
            // 
            this.clmItem4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.clmItem4, "clmItem4");
            this.clmItem4.Name = "clmItem4";
            this.clmItem4.ReadOnly = true;
            this.clmItem4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmItem5
            // 
            this.clmItem5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.clmItem5, "clmItem5");
            this.clmItem5.Name = "clmItem5";
            this.clmItem5.ReadOnly = true;
            this.clmItem5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmItem6
            // 
            this.clmItem6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.clmItem6, "clmItem6");
            this.clmItem6.Name = "clmItem6";
            this.clmItem6.ReadOnly = true;
            this.clmItem6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // labelHeatExchangerName
            // 
            resources.ApplyResources(this.labelHeatExchangerName, "labelHeatExchangerName");
            this.labelHeatExchangerName.Name = "labelHeatExchangerName";
            // 
            // pictureBoxDimension
            // 
            resources.ApplyResources(this.pictureBoxDimension, "pictureBoxDimension");
            this.pictureBoxDimension.Name = "pictureBoxDimension";
            this.pictureBoxDimension.TabStop = false;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Window;
            this.tabPage3.Controls.Add(this.dataGridViewAccessories);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            // 
            // dataGridViewAccessories
            // 
            this.dataGridViewAccessories.AllowUserToAddRows = false;
            this.dataGridViewAccessories.AllowUserToDeleteRows = false;
            this.dataGridViewAccessories.AllowUserToResizeColumns = false;
            this.dataGridViewAccessories.AllowUserToResizeRows = false;
            dataGridViewCellStyle39.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle39.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle39.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle39.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewAccessories.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle39;
            this.dataGridViewAccessories.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewAccessories.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewAccessories.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewAccessories.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewAccessories.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewAccessories.ColumnHeadersVisible = false;
            this.dataGridViewAccessories.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmAccCode,
            this.clmAcc,
            this.clmAccPcs});
            resources.ApplyResources(this.dataGridViewAccessories, "dataGridViewAccessories");
            this.dataGridViewAccessories.GridColor = System.Drawing.SystemColors.Window;
            this.dataGridViewAccessories.Name = "dataGridViewAccessories";
            this.dataGridViewAccessories.RowHeadersVisible = false;
            this.dataGridViewAccessories.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewAccessories.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewAccessories.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.dataGridViewAccessories.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.dataGridViewAccessories.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewAccessories.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAccessories.RowTemplate.Height = 24;
            this.dataGridViewAccessories.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewAccessories.TabStop = false;
            // 
            // clmAccCode
            // 
            this.clmAccCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle40.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmAccCode.DefaultCellStyle = dataGridViewCellStyle40;
            resources.ApplyResources(this.clmAccCode, "clmAccCode");
            this.clmAccCode.Name = "clmAccCode";
            this.clmAccCode.ReadOnly = true;
            this.clmAccCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmAcc
            // 
            this.clmAcc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle41.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmAcc.DefaultCellStyle = dataGridViewCellStyle41;
            resources.ApplyResources(this.clmAcc, "clmAcc");
            this.clmAcc.Name = "clmAcc";
            this.clmAcc.ReadOnly = true;
            this.clmAcc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmAccPcs
            // 
            this.clmAccPcs.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle42.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmAccPcs.DefaultCellStyle = dataGridViewCellStyle42;
            resources.ApplyResources(this.clmAccPcs, "clmAccPcs");
            this.clmAccPcs.Name = "clmAccPcs";
            this.clmAccPcs.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // mtbHeightLimitation
            // 
            resources.ApplyResources(this.mtbHeightLimitation, "mtbHeightLimitation");
            this.mtbHeightLimitation.Name = "mtbHeightLimitation";
            this.mtbHeightLimitation.TextChanged += new System.EventHandler(this.mtbHeightLimitation_TextChanged);
            this.mtbHeightLimitation.Enter += new System.EventHandler(this.mtbHeightLimitation_Enter);
            this.mtbHeightLimitation.Leave += new System.EventHandler(this.mtbHeightLimitation_Leave);
            // 
            // lblSizeLimitationXSign
            // 
            resources.ApplyResources(this.lblSizeLimitationXSign, "lblSizeLimitationXSign");
            this.lblSizeLimitationXSign.Name = "lblSizeLimitationXSign";
            // 
            // lblLengthUnit
            // 
            resources.ApplyResources(this.lblLengthUnit, "lblLengthUnit");
            this.lblLengthUnit.Name = "lblLengthUnit";
            // 
            // FormHeatExchanger
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.HeatExchangerSplitContainer);
            this.Name = "FormHeatExchanger";
            this.Activated += new System.EventHandler(this.HeatExchangerForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormHeatExchanger_FormClosing);
            this.Load += new System.EventHandler(this.FormHeatExchanger_Load);
            this.Shown += new System.EventHandler(this.FormHeatExchanger_Shown);
            this.Resize += new System.EventHandler(this.HeatExchangerForm_Resize);
            this.HeatExchangerSplitContainer.Panel1.ResumeLayout(false);
            this.HeatExchangerSplitContainer.Panel1.PerformLayout();
            this.HeatExchangerSplitContainer.Panel2.ResumeLayout(false);
            this.HeatExchangerSplitContainer.ResumeLayout(false);
            this.panelInputs.ResumeLayout(false);
            this.panelInputs.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.groupBoxSide2.ResumeLayout(false);
            this.groupBoxSide2.PerformLayout();
            this.groupBoxSide1.ResumeLayout(false);
            this.groupBoxSide1.PerformLayout();
            this.ModeGroupBox.ResumeLayout(false);
            this.ModeGroupBox.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.FlowGroupBox.ResumeLayout(false);
            this.FlowGroupBox.PerformLayout();
            this.ResultSplitContainer.Panel1.ResumeLayout(false);
            this.ResultSplitContainer.Panel2.ResumeLayout(false);
            this.ResultSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewSelection)).EndInit();
            this.TabControlDetails.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewDetails)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDimensions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDimension)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAccessories)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Windows Form Designer generated fields and properties
        #endregion
        #region input flowLayoutPanels
    }
    #endregion
}
