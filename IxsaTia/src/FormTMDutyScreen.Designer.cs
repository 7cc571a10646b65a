namespace IxsaTia
{
    public partial class FormTMDutyScreen : System.Windows.Forms.Form
    {
        /// <summary>
        /// 设计器支持所需的方法 - 不要所修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTMDutyScreen));
            this.splitContainerOptions = new System.Windows.Forms.SplitContainer();
            this.splitContainerInputs = new System.Windows.Forms.SplitContainer();
            this.splitContainerTempOption = new System.Windows.Forms.SplitContainer();
            this.panelPicTemp = new System.Windows.Forms.Panel();
            this.lblTempProfile = new System.Windows.Forms.Label();
            this.picBoxTemp = new System.Windows.Forms.PictureBox();
            this.panelOptions = new System.Windows.Forms.Panel();
            this.mtbFoulingFactor2 = new System.Windows.Forms.MaskedTextBox();
            this.cbPlateThickness = new System.Windows.Forms.ComboBox();
            this.rdbCounter = new System.Windows.Forms.RadioButton();
            this.rdbCoCurrent = new System.Windows.Forms.RadioButton();
            this.btnOptionsSaveAsDefault = new System.Windows.Forms.Button();
            this.btnOptionsUsetheDefault = new System.Windows.Forms.Button();
            this.mtbLimitHeight = new System.Windows.Forms.MaskedTextBox();
            this.gbDesignConditions = new System.Windows.Forms.GroupBox();
            this.mtbDesignPressureMax2 = new System.Windows.Forms.MaskedTextBox();
            this.cbConnectionSize = new System.Windows.Forms.ComboBox();
            this.lblConnectionSize = new System.Windows.Forms.Label();
            this.cbConnectionType = new System.Windows.Forms.ComboBox();
            this.lblConnectionType = new System.Windows.Forms.Label();
            this.mtbDesignTempMin = new System.Windows.Forms.MaskedTextBox();
            this.lblMaxPortVelUnits1 = new System.Windows.Forms.Label();
            this.mtbMaxPortVel = new System.Windows.Forms.MaskedTextBox();
            this.lblMaxPortVel = new System.Windows.Forms.Label();
            this.lblDesignTemp = new System.Windows.Forms.Label();
            this.lblDesignPressure = new System.Windows.Forms.Label();
            this.lblDesignTempUnits = new System.Windows.Forms.Label();
            this.lblDesignPressureUnits = new System.Windows.Forms.Label();
            this.mtbDesignTempMax = new System.Windows.Forms.MaskedTextBox();
            this.mtbDesignPressureMax1 = new System.Windows.Forms.MaskedTextBox();
            this.mtbLimitWidth = new System.Windows.Forms.MaskedTextBox();
            this.lblPlateThicknessUnits = new System.Windows.Forms.Label();
            this.checkBoxPlateThickness = new System.Windows.Forms.CheckBox();
            this.cbCertification = new System.Windows.Forms.ComboBox();
            this.lblCertification = new System.Windows.Forms.Label();
            this.cbDeliveryCon = new System.Windows.Forms.ComboBox();
            this.lblDeliveryCon = new System.Windows.Forms.Label();
            this.cbGasketMaterial = new System.Windows.Forms.ComboBox();
            this.lblGasketMaterial = new System.Windows.Forms.Label();
            this.cbPlateMaterial = new System.Windows.Forms.ComboBox();
            this.lblPlateMaterial = new System.Windows.Forms.Label();
            this.lblFlowType = new System.Windows.Forms.Label();
            this.lblFoulingFactorUnit = new System.Windows.Forms.Label();
            this.lblFoulingFactor = new System.Windows.Forms.Label();
            this.mtbFoulingFactor = new System.Windows.Forms.MaskedTextBox();
            this.cbUnitNumber = new System.Windows.Forms.ComboBox();
            this.cbUnitsConnectionMode = new System.Windows.Forms.ComboBox();
            this.lblMaxUnits = new System.Windows.Forms.Label();
            this.lblSizeLimitUnit = new System.Windows.Forms.Label();
            this.lblSizeLimitationXSign = new System.Windows.Forms.Label();
            this.cbPricelist = new System.Windows.Forms.ComboBox();
            this.lblPricelist = new System.Windows.Forms.Label();
            this.checkBoxSizeLimitation = new System.Windows.Forms.CheckBox();
            this.splitContainerConfig2AC = new System.Windows.Forms.SplitContainer();
            this.panelConfig = new System.Windows.Forms.Panel();
            this.panelConfigCh = new System.Windows.Forms.Panel();
            this.gbConfig2AC = new System.Windows.Forms.GroupBox();
            this.checkBoxConfig2AC1HEX = new System.Windows.Forms.CheckBox();
            this.checkBoxConfig2AC2HEX = new System.Windows.Forms.CheckBox();
            this.rdbConfig2ACSimple = new System.Windows.Forms.RadioButton();
            this.rdbConfig2AC = new System.Windows.Forms.RadioButton();
            this.rdbConfigNormalCalc = new System.Windows.Forms.RadioButton();
            this.gbConfigChType = new System.Windows.Forms.GroupBox();
            this.rdbConfigAsyChType = new System.Windows.Forms.RadioButton();
            this.rdbConfigMixedChType = new System.Windows.Forms.RadioButton();
            this.rdbConfigStChType = new System.Windows.Forms.RadioButton();
            this.gbConfigHex2 = new System.Windows.Forms.GroupBox();
            this.panelConfigHEX2 = new System.Windows.Forms.Panel();
            this.lblConfigHEX2Mult2 = new System.Windows.Forms.Label();
            this.lblConfigHEX2PassNo2 = new System.Windows.Forms.Label();
            this.cbConfigHEX2Side2Pass2 = new System.Windows.Forms.ComboBox();
            this.cbConfigHEX2Side1Pass2 = new System.Windows.Forms.ComboBox();
            this.cbConfigHEX2Side1Type2 = new System.Windows.Forms.ComboBox();
            this.mtbConfigHEX2Side2Ch2 = new System.Windows.Forms.MaskedTextBox();
            this.mtbConfigHEX2Side1Ch2 = new System.Windows.Forms.MaskedTextBox();
            this.lblConfigHEX2Type2 = new System.Windows.Forms.Label();
            this.lblConfigHEX2Ch2 = new System.Windows.Forms.Label();
            this.cbConfigHEX2Side2Type2 = new System.Windows.Forms.ComboBox();
            this.lblConfigHEX2Add = new System.Windows.Forms.Label();
            this.lblConfigHEX2Mult1 = new System.Windows.Forms.Label();
            this.cbConfigHEX2Side1Type1 = new System.Windows.Forms.ComboBox();
            this.mtbConfigHEX2Side2Ch1 = new System.Windows.Forms.MaskedTextBox();
            this.mtbConfigHEX2Side1Ch1 = new System.Windows.Forms.MaskedTextBox();
            this.cbConfigHEX2Side2Pass1 = new System.Windows.Forms.ComboBox();
            this.lblConfigHEX2Type1 = new System.Windows.Forms.Label();
            this.lblConfigHEX2Side2 = new System.Windows.Forms.Label();
            this.lblConfigHEX2Side1 = new System.Windows.Forms.Label();
            this.lblConfigHEX2Ch1 = new System.Windows.Forms.Label();
            this.lblConfigHEX2PassNo1 = new System.Windows.Forms.Label();
            this.cbConfigHEX2Side2Type1 = new System.Windows.Forms.ComboBox();
            this.cbConfigHEX2Side1Pass1 = new System.Windows.Forms.ComboBox();
            this.gbConfigHex1 = new System.Windows.Forms.GroupBox();
            this.panelConfigHEX1 = new System.Windows.Forms.Panel();
            this.lblConfigHEX1Mult2 = new System.Windows.Forms.Label();
            this.lblConfigHEX1PassNo2 = new System.Windows.Forms.Label();
            this.cbConfigHEX1Side2Pass2 = new System.Windows.Forms.ComboBox();
            this.cbConfigHEX1Side1Pass2 = new System.Windows.Forms.ComboBox();
            this.cbConfigHEX1Side1Type2 = new System.Windows.Forms.ComboBox();
            this.mtbConfigHEX1Side2Ch2 = new System.Windows.Forms.MaskedTextBox();
            this.mtbConfigHEX1Side1Ch2 = new System.Windows.Forms.MaskedTextBox();
            this.lblConfigHEX1Type2 = new System.Windows.Forms.Label();
            this.lblConfigHEX1Ch2 = new System.Windows.Forms.Label();
            this.cbConfigHEX1Side2Type2 = new System.Windows.Forms.ComboBox();
            this.lblConfigHEX1Add = new System.Windows.Forms.Label();
            this.lblConfigHEX1Mult1 = new System.Windows.Forms.Label();
            this.cbConfigHEX1Side1Type1 = new System.Windows.Forms.ComboBox();
            this.mtbConfigHEX1Side2Ch1 = new System.Windows.Forms.MaskedTextBox();
            this.mtbConfigHEX1Side1Ch1 = new System.Windows.Forms.MaskedTextBox();
            this.cbConfigHEX1Side2Pass1 = new System.Windows.Forms.ComboBox();
            this.lblConfigHEX1Type1 = new System.Windows.Forms.Label();
            this.lblConfigHEX1Side2 = new System.Windows.Forms.Label();
            this.lblConfigHEX1Side1 = new System.Windows.Forms.Label();
            this.lblConfigHEX1Ch1 = new System.Windows.Forms.Label();
            this.lblConfigHEX1PassNo1 = new System.Windows.Forms.Label();
            this.cbConfigHEX1Side2Type1 = new System.Windows.Forms.ComboBox();
            this.cbConfigHEX1Side1Pass1 = new System.Windows.Forms.ComboBox();
            this.checkBoxStandardPN = new System.Windows.Forms.CheckBox();
            this.btnConfigSaveAsDefault = new System.Windows.Forms.Button();
            this.btnConfigUsetheDefault = new System.Windows.Forms.Button();
            this.cbConfigHasBiggerGap = new System.Windows.Forms.ComboBox();
            this.cbConfigHasBiggerConn = new System.Windows.Forms.ComboBox();
            this.cbConfigOneChannelMore = new System.Windows.Forms.ComboBox();
            this.checkBoxHasBiggerGap = new System.Windows.Forms.CheckBox();
            this.checkBoxHasBiggerConn = new System.Windows.Forms.CheckBox();
            this.checkBoxOneChannelMore = new System.Windows.Forms.CheckBox();
            this.checkBoxMixedAllowed = new System.Windows.Forms.CheckBox();
            this.panel2AC = new System.Windows.Forms.Panel();
            this.btn2ACSaveAsDefault = new System.Windows.Forms.Button();
            this.btn2ACUsetheDefault = new System.Windows.Forms.Button();
            this.panel2ACDrawing = new System.Windows.Forms.Panel();
            this.lbl2ACHEX1Name = new System.Windows.Forms.Label();
            this.lbl2ACHEX2Name = new System.Windows.Forms.Label();
            this.lbl2ACHEX1HmaxDP = new System.Windows.Forms.Label();
            this.lbl2ACHEX1CmaxDP = new System.Windows.Forms.Label();
            this.lbl2ACHEX2HmaxDP = new System.Windows.Forms.Label();
            this.lbl2ACHEX2CmaxDP = new System.Windows.Forms.Label();
            this.lbl2ACHEX1HmaxDPUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX1HmaxDP = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX1CmaxDPUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX1CmaxDP = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX2HmaxDPUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX2HmaxDP = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX2CmaxDPUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX2CmaxDP = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACCenterHeatingGinUnit = new System.Windows.Forms.Label();
            this.lbl2ACCenterHeatingGin = new System.Windows.Forms.Label();
            this.mtb2ACCenterHeatingGin = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACCenterHeating = new System.Windows.Forms.Label();
            this.lbl2ACCenterHeatingTinUnit = new System.Windows.Forms.Label();
            this.lbl2ACCenterHeatingTin = new System.Windows.Forms.Label();
            this.mtb2ACCenterHeatingTin = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACCirculHWGinPer = new System.Windows.Forms.Label();
            this.mtb2ACCirculHWGinPer = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACCirculHWGinUnit = new System.Windows.Forms.Label();
            this.lbl2ACCirculHWGin = new System.Windows.Forms.Label();
            this.mtb2ACCirculHWGin = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACCirculHW = new System.Windows.Forms.Label();
            this.lbl2ACCirculHWTinUnit = new System.Windows.Forms.Label();
            this.lbl2ACCirculHWTin = new System.Windows.Forms.Label();
            this.mtb2ACCirculHWTin = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX1CGoutUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX1CGout = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX1CToutUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX1CTout = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX1HGinUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX1HGin = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX1HTinUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX1HTin = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX2CGinUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX2CGin = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX2CTinUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX2CTin = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX1CTinUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX1CTin = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX2CToutUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX2CTout = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX1HToutUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX1HTout = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX2HTinUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX2HTin = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX2HGoutUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX2HGout = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX2HToutUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX2HTout = new System.Windows.Forms.MaskedTextBox();
            this.picBox2ACDrawing = new System.Windows.Forms.PictureBox();
            this.gb2ACeachMargin = new System.Windows.Forms.GroupBox();
            this.lbl2ACeachMargin2Unit = new System.Windows.Forms.Label();
            this.lbl2ACeachMargin1Unit = new System.Windows.Forms.Label();
            this.mtb2ACeachMargin2 = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACeachMargin2 = new System.Windows.Forms.Label();
            this.lbl2ACeachMargin1 = new System.Windows.Forms.Label();
            this.mtb2ACeachMargin1 = new System.Windows.Forms.MaskedTextBox();
            this.checkBox2ACeachMargin = new System.Windows.Forms.CheckBox();
            this.gb2ACCalcMode = new System.Windows.Forms.GroupBox();
            this.lbl2ACHeatLoad2Per = new System.Windows.Forms.Label();
            this.lbl2ACHeatLoad1Per = new System.Windows.Forms.Label();
            this.mtb2ACHeatLoad2Per = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHeatLoad2 = new System.Windows.Forms.Label();
            this.lbl2ACHeatLoad1 = new System.Windows.Forms.Label();
            this.mtb2ACHeatLoad1Per = new System.Windows.Forms.MaskedTextBox();
            this.cb2ACCalcMode = new System.Windows.Forms.ComboBox();
            this.lbl2ACCalMode = new System.Windows.Forms.Label();
            this.checkBox2ACeachDP = new System.Windows.Forms.CheckBox();
            this.splitContainerResults = new System.Windows.Forms.SplitContainer();
            this.splitContainerSelectedList = new System.Windows.Forms.SplitContainer();
            this.DataGridViewSelection = new System.Windows.Forms.DataGridView();
            this.clmStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmHexNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmHeatExchanger = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmUnitNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMargin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPlateNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmGrouping = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTotalArea = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPressureDrop1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPressureDrop2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDeliveryCon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPED = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmEmpty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridViewSelection1 = new System.Windows.Forms.DataGridView();
            this.clmStatus1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmHexNo1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmHeatExchanger1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmUnitNumber1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPrice1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMargin1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPlateNumber1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmGrouping1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTotalArea1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPressureDrop11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPressureDrop12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDeliveryCon1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPED1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmEmpty1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TabControlDetails = new System.Windows.Forms.TabControl();
            this.tabDMResults = new System.Windows.Forms.TabPage();
            this.DataGridViewDetails = new System.Windows.Forms.DataGridView();
            this.clmItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmUnits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSide1Variable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmHeatExchangerVariable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSide2Variable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDorreviaCodeVariable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabMCResults = new System.Windows.Forms.TabPage();
            this.panelMC = new System.Windows.Forms.Panel();
            this.mtbMCUnitDP = new System.Windows.Forms.TextBox();
            this.lblMCUnitDP = new System.Windows.Forms.Label();
            this.lblMCPackingType = new System.Windows.Forms.Label();
            this.lblPacking = new System.Windows.Forms.Label();
            this.cbMCPackingType = new System.Windows.Forms.ComboBox();
            this.lblMCFrameMaterial = new System.Windows.Forms.Label();
            this.cbMCFrameMaterial = new System.Windows.Forms.ComboBox();
            this.dataGridViewMCTitle = new System.Windows.Forms.DataGridView();
            this.dgvMCTitle1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvMCTitle1Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvMCTitle2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvMCTitle2Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvMCTitle3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvMCTitle3Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mtbMCCustomerPainting = new System.Windows.Forms.MaskedTextBox();
            this.lblMCTop = new System.Windows.Forms.Label();
            this.lblMCConnSize = new System.Windows.Forms.Label();
            this.cbMCConnSize = new System.Windows.Forms.ComboBox();
            this.lblMCConnType = new System.Windows.Forms.Label();
            this.lblMCConnections = new System.Windows.Forms.Label();
            this.cbMCConnType = new System.Windows.Forms.ComboBox();
            this.lblMCPainting = new System.Windows.Forms.Label();
            this.cbMCPainting = new System.Windows.Forms.ComboBox();
            this.lblMCExtension = new System.Windows.Forms.Label();
            this.cbMCExtension = new System.Windows.Forms.ComboBox();
            this.lblMCDesignPDrop = new System.Windows.Forms.Label();
            this.lblMCFrame = new System.Windows.Forms.Label();
            this.cbMCDesignPressure = new System.Windows.Forms.ComboBox();
            this.lblMCGasketAttachment = new System.Windows.Forms.Label();
            this.cbMCGasketAttachment = new System.Windows.Forms.ComboBox();
            this.lblMCGasketMaterial = new System.Windows.Forms.Label();
            this.lblMCGaskets = new System.Windows.Forms.Label();
            this.cbMCGasketMaterial = new System.Windows.Forms.ComboBox();
            this.lblMCPlateThickness = new System.Windows.Forms.Label();
            this.cbMCPlateThickness = new System.Windows.Forms.ComboBox();
            this.lblMCPlateMaterial = new System.Windows.Forms.Label();
            this.lblMCPlates = new System.Windows.Forms.Label();
            this.cbMCPlateMaterial = new System.Windows.Forms.ComboBox();
            this.tabDDResults = new System.Windows.Forms.TabPage();
            this.panelDimData = new System.Windows.Forms.Panel();
            this.dataGridViewDimTitle = new System.Windows.Forms.DataGridView();
            this.dgvDimTitle1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ddgvDimTitle1Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDimTitle2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDimTitle2Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDimTitle3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDimTitle3Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pictureBoxDimension = new System.Windows.Forms.PictureBox();
            this.dataGridViewDimData = new System.Windows.Forms.DataGridView();
            this.clmDimDate1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDimDate2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDimData3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDimDate4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabAcResults = new System.Windows.Forms.TabPage();
            this.DataGridViewAccessories = new System.Windows.Forms.DataGridView();
            this.clmAccCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmAcc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmAccGPL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmAccPcs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPunchList = new System.Windows.Forms.TabPage();
            this.dataGridViewPunch = new System.Windows.Forms.DataGridView();
            this.clmPunchPlateNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPunchCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPunchFlowinSide = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPunchPlateProfile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPunchPlateCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPunchGasketCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabBOMResults = new System.Windows.Forms.TabPage();
            this.panelBOM = new System.Windows.Forms.Panel();
            this.dataGridViewBOM = new System.Windows.Forms.DataGridView();
            this.clmBOMItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmBOMCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmBOMProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmBOMDescrip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmBOMQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmBOMUnits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPADResults = new System.Windows.Forms.TabPage();
            this.panelPAD = new System.Windows.Forms.Panel();
            this.panelPADDrawing = new System.Windows.Forms.Panel();
            this.dataGridViewPAD = new System.Windows.Forms.DataGridView();
            this.dvgPADCol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dvgPADCol2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPADCol3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPADCol4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPADCol5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPADCol6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelDutyScreen = new System.Windows.Forms.Panel();
            this.panelFluid1 = new System.Windows.Forms.Panel();
            this.lblConcentration1Unit = new System.Windows.Forms.Label();
            this.lblConcentration1 = new System.Windows.Forms.Label();
            this.mtbConcentration1 = new System.Windows.Forms.MaskedTextBox();
            this.cbPhase1 = new System.Windows.Forms.ComboBox();
            this.lblPhase1 = new System.Windows.Forms.Label();
            this.lblGasPressure1Unit = new System.Windows.Forms.Label();
            this.lblPressure1 = new System.Windows.Forms.Label();
            this.mtbGasPressure1 = new System.Windows.Forms.MaskedTextBox();
            this.btnCalc = new System.Windows.Forms.Button();
            this.gb2ACSimple = new System.Windows.Forms.GroupBox();
            this.lblMaxPressDropACUnits = new System.Windows.Forms.Label();
            this.mtbMaxPressDropAC = new System.Windows.Forms.MaskedTextBox();
            this.lblMaxPressDropAC = new System.Windows.Forms.Label();
            this.lblFlowRateACUnits = new System.Windows.Forms.Label();
            this.mtbFlowRateAC = new System.Windows.Forms.MaskedTextBox();
            this.cbFlowRateAC = new System.Windows.Forms.ComboBox();
            this.lblFlowRateAC = new System.Windows.Forms.Label();
            this.btnRealOutCalc = new System.Windows.Forms.Button();
            this.btnTauCalc = new System.Windows.Forms.Button();
            this.btnShoworHideTempGraph = new System.Windows.Forms.Button();
            this.btnShoworHideResults = new System.Windows.Forms.Button();
            this.treeViewHeatExchanger = new System.Windows.Forms.TreeView();
            this.btnShoworHide2AC = new System.Windows.Forms.Button();
            this.btnShoworHideConfig = new System.Windows.Forms.Button();
            this.panelFluid2 = new System.Windows.Forms.Panel();
            this.lblConcentration2Unit = new System.Windows.Forms.Label();
            this.lblConcentration2 = new System.Windows.Forms.Label();
            this.mtbConcentration2 = new System.Windows.Forms.MaskedTextBox();
            this.cbPhase2 = new System.Windows.Forms.ComboBox();
            this.lblPhase2 = new System.Windows.Forms.Label();
            this.lblGasPressure2Unit = new System.Windows.Forms.Label();
            this.lblPressure2 = new System.Windows.Forms.Label();
            this.mtbGasPressure2 = new System.Windows.Forms.MaskedTextBox();
            this.btnShoworHideOptions = new System.Windows.Forms.Button();
            this.treeViewHeatExchanger2 = new System.Windows.Forms.TreeView();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelLabels = new System.Windows.Forms.Panel();
            this.lblPerfomanceMode = new System.Windows.Forms.Label();
            this.lblHeatExchangerType = new System.Windows.Forms.Label();
            this.lblOutletTemp = new System.Windows.Forms.Label();
            this.lblInletTemp = new System.Windows.Forms.Label();
            this.lblLoad = new System.Windows.Forms.Label();
            this.lblFluid = new System.Windows.Forms.Label();
            this.lblPlateNumber = new System.Windows.Forms.Label();
            this.lblFlowRate = new System.Windows.Forms.Label();
            this.lblMaxPressDrop = new System.Windows.Forms.Label();
            this.lblPassNumber = new System.Windows.Forms.Label();
            this.panelInputs = new System.Windows.Forms.Panel();
            this.cbHeatExchanger2 = new System.Windows.Forms.ComboBox();
            this.lblFlowSide2Unit = new System.Windows.Forms.Label();
            this.cbHeatExchanger = new System.Windows.Forms.ComboBox();
            this.cbFlowRate2 = new System.Windows.Forms.ComboBox();
            this.lblInletTemp1Unit = new System.Windows.Forms.Label();
            this.cbFluid2 = new System.Windows.Forms.ComboBox();
            this.mtbInletTemp1 = new System.Windows.Forms.MaskedTextBox();
            this.cbPlateNumber2 = new System.Windows.Forms.ComboBox();
            this.mtbOutletTemp1 = new System.Windows.Forms.MaskedTextBox();
            this.lblMargin = new System.Windows.Forms.Label();
            this.mtbPressDrop2 = new System.Windows.Forms.MaskedTextBox();
            this.cbPerformanceMode = new System.Windows.Forms.ComboBox();
            this.mtbFlowSide2 = new System.Windows.Forms.MaskedTextBox();
            this.mtbLoad = new System.Windows.Forms.MaskedTextBox();
            this.lblOutletTemp2Unit = new System.Windows.Forms.Label();
            this.cbPlateNumber = new System.Windows.Forms.ComboBox();
            this.cbPassNumber2 = new System.Windows.Forms.ComboBox();
            this.lblLoadUnit = new System.Windows.Forms.Label();
            this.mtbInletTemp2 = new System.Windows.Forms.MaskedTextBox();
            this.lblSide1 = new System.Windows.Forms.Label();
            this.lblDp2Unit = new System.Windows.Forms.Label();
            this.lblOutletTemp1Unit = new System.Windows.Forms.Label();
            this.lblSide2 = new System.Windows.Forms.Label();
            this.cbPassNumber1 = new System.Windows.Forms.ComboBox();
            this.mtbOutletTemp2 = new System.Windows.Forms.MaskedTextBox();
            this.mtbFlowSide1 = new System.Windows.Forms.MaskedTextBox();
            this.lblInletTemp2Unit = new System.Windows.Forms.Label();
            this.lblFlowSide1Unit = new System.Windows.Forms.Label();
            this.lblMarginUnit = new System.Windows.Forms.Label();
            this.cbFluid1 = new System.Windows.Forms.ComboBox();
            this.mtbMargin = new System.Windows.Forms.MaskedTextBox();
            this.mtbPressDrop1 = new System.Windows.Forms.MaskedTextBox();
            this.lblDp1Unit = new System.Windows.Forms.Label();
            this.cbFlowRate1 = new System.Windows.Forms.ComboBox();
            this.mtbNTU1 = new System.Windows.Forms.MaskedTextBox();
            this.mtbLMTD = new System.Windows.Forms.MaskedTextBox();
            this.mtbNTU2 = new System.Windows.Forms.MaskedTextBox();
            this.gbInputMode = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.rdbDesign = new System.Windows.Forms.RadioButton();
            this.rdbRating = new System.Windows.Forms.RadioButton();
            this.rdbPerformance = new System.Windows.Forms.RadioButton();
            this.lblNTU = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblConfigHEX1LeftBracket = new System.Windows.Forms.Label();
            this.lblConfigHEX2LeftBracket = new System.Windows.Forms.Label();
            this.lblConfigHEX1RightBracket = new System.Windows.Forms.Label();
            this.lblConfigHEX2RightBracket = new System.Windows.Forms.Label();
            this.splitContainerOptions.Panel1.SuspendLayout();
            this.splitContainerOptions.Panel2.SuspendLayout();
            this.splitContainerOptions.SuspendLayout();
            this.splitContainerInputs.Panel1.SuspendLayout();
            this.splitContainerInputs.Panel2.SuspendLayout();
            this.splitContainerInputs.SuspendLayout();
            this.splitContainerTempOption.Panel1.SuspendLayout();
            this.splitContainerTempOption.Panel2.SuspendLayout();
            this.splitContainerTempOption.SuspendLayout();
            this.panelPicTemp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxTemp)).BeginInit();
            this.panelOptions.SuspendLayout();
            this.gbDesignConditions.SuspendLayout();
            this.splitContainerConfig2AC.Panel1.SuspendLayout();
            this.splitContainerConfig2AC.Panel2.SuspendLayout();
            this.splitContainerConfig2AC.SuspendLayout();
            this.panelConfig.SuspendLayout();
            this.panelConfigCh.SuspendLayout();
            this.gbConfig2AC.SuspendLayout();
            this.gbConfigChType.SuspendLayout();
            this.gbConfigHex2.SuspendLayout();
            this.panelConfigHEX2.SuspendLayout();
            this.gbConfigHex1.SuspendLayout();
            this.panelConfigHEX1.SuspendLayout();
            this.panel2AC.SuspendLayout();
            this.panel2ACDrawing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox2ACDrawing)).BeginInit();
            this.gb2ACeachMargin.SuspendLayout();
            this.gb2ACCalcMode.SuspendLayout();
            this.splitContainerResults.Panel1.SuspendLayout();
            this.splitContainerResults.Panel2.SuspendLayout();
            this.splitContainerResults.SuspendLayout();
            this.splitContainerSelectedList.Panel1.SuspendLayout();
            this.splitContainerSelectedList.Panel2.SuspendLayout();
            this.splitContainerSelectedList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewSelection1)).BeginInit();
            this.TabControlDetails.SuspendLayout();
            this.tabDMResults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewDetails)).BeginInit();
            this.tabMCResults.SuspendLayout();
            this.panelMC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMCTitle)).BeginInit();
            this.tabDDResults.SuspendLayout();
            this.panelDimData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDimTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDimension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDimData)).BeginInit();
            this.tabAcResults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewAccessories)).BeginInit();
            this.tabPunchList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPunch)).BeginInit();
            this.tabBOMResults.SuspendLayout();
            this.panelBOM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBOM)).BeginInit();
            this.tabPADResults.SuspendLayout();
            this.panelPAD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPAD)).BeginInit();
            this.panelDutyScreen.SuspendLayout();
            this.panelFluid1.SuspendLayout();
            this.gb2ACSimple.SuspendLayout();
            this.panelFluid2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelLabels.SuspendLayout();
            this.panelInputs.SuspendLayout();
            this.gbInputMode.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerOptions
            // 
            this.splitContainerOptions.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitContainerOptions, "splitContainerOptions");
            this.splitContainerOptions.Name = "splitContainerOptions";
            // 
            // splitContainerOptions.Panel1
            // 
            this.splitContainerOptions.Panel1.Controls.Add(this.splitContainerInputs);
            // 
            // splitContainerOptions.Panel2
            // 
            this.splitContainerOptions.Panel2.Controls.Add(this.splitContainerResults);
            this.splitContainerOptions.TabStop = false;
            // 
            // splitContainerInputs
            // 
            resources.ApplyResources(this.splitContainerInputs, "splitContainerInputs");
            this.splitContainerInputs.Name = "splitContainerInputs";
            // 
            // splitContainerInputs.Panel1
            // 
            this.splitContainerInputs.Panel1.Controls.Add(this.splitContainerTempOption);
            // 
            // splitContainerInputs.Panel2
            // 
            this.splitContainerInputs.Panel2.Controls.Add(this.splitContainerConfig2AC);
            this.splitContainerInputs.TabStop = false;
            // 
            // splitContainerTempOption
            // 
            resources.ApplyResources(this.splitContainerTempOption, "splitContainerTempOption");
            this.splitContainerTempOption.Name = "splitContainerTempOption";
            // 
            // splitContainerTempOption.Panel1
            // 
            this.splitContainerTempOption.Panel1.Controls.Add(this.panelPicTemp);
            // 
            // splitContainerTempOption.Panel2
            // 
            this.splitContainerTempOption.Panel2.Controls.Add(this.panelOptions);
            // 
            // panelPicTemp
            // 
            this.panelPicTemp.BackColor = System.Drawing.SystemColors.Control;
            this.panelPicTemp.Controls.Add(this.lblTempProfile);
            this.panelPicTemp.Controls.Add(this.picBoxTemp);
            resources.ApplyResources(this.panelPicTemp, "panelPicTemp");
            this.panelPicTemp.Name = "panelPicTemp";
            // 
            // lblTempProfile
            // 
            resources.ApplyResources(this.lblTempProfile, "lblTempProfile");
            this.lblTempProfile.Name = "lblTempProfile";
            // 
            // picBoxTemp
            // 
            this.picBoxTemp.BackColor = System.Drawing.SystemColors.Window;
            this.picBoxTemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.picBoxTemp, "picBoxTemp");
            this.picBoxTemp.Name = "picBoxTemp";
            this.picBoxTemp.TabStop = false;
            // 
            // panelOptions
            // 
            this.panelOptions.BackColor = System.Drawing.SystemColors.Control;
            this.panelOptions.Controls.Add(this.mtbFoulingFactor2);
            this.panelOptions.Controls.Add(this.cbPlateThickness);
            this.panelOptions.Controls.Add(this.rdbCounter);
            this.panelOptions.Controls.Add(this.rdbCoCurrent);
            this.panelOptions.Controls.Add(this.btnOptionsSaveAsDefault);
            this.panelOptions.Controls.Add(this.btnOptionsUsetheDefault);
            this.panelOptions.Controls.Add(this.mtbLimitHeight);
            this.panelOptions.Controls.Add(this.gbDesignConditions);
            this.panelOptions.Controls.Add(this.mtbLimitWidth);
            this.panelOptions.Controls.Add(this.lblPlateThicknessUnits);
            this.panelOptions.Controls.Add(this.checkBoxPlateThickness);
            this.panelOptions.Controls.Add(this.cbCertification);
            this.panelOptions.Controls.Add(this.lblCertification);
            this.panelOptions.Controls.Add(this.cbDeliveryCon);
            this.panelOptions.Controls.Add(this.lblDeliveryCon);
            this.panelOptions.Controls.Add(this.cbGasketMaterial);
            this.panelOptions.Controls.Add(this.lblGasketMaterial);
            this.panelOptions.Controls.Add(this.cbPlateMaterial);
            this.panelOptions.Controls.Add(this.lblPlateMaterial);
            this.panelOptions.Controls.Add(this.lblFlowType);
            this.panelOptions.Controls.Add(this.lblFoulingFactorUnit);
            this.panelOptions.Controls.Add(this.lblFoulingFactor);
            this.panelOptions.Controls.Add(this.mtbFoulingFactor);
            this.panelOptions.Controls.Add(this.cbUnitNumber);
            this.panelOptions.Controls.Add(this.cbUnitsConnectionMode);
            this.panelOptions.Controls.Add(this.lblMaxUnits);
            this.panelOptions.Controls.Add(this.lblSizeLimitUnit);
            this.panelOptions.Controls.Add(this.lblSizeLimitationXSign);
            this.panelOptions.Controls.Add(this.cbPricelist);
            this.panelOptions.Controls.Add(this.lblPricelist);
            this.panelOptions.Controls.Add(this.checkBoxSizeLimitation);
            resources.ApplyResources(this.panelOptions, "panelOptions");
            this.panelOptions.Name = "panelOptions";
            // 
            // mtbFoulingFactor2
            // 
            resources.ApplyResources(this.mtbFoulingFactor2, "mtbFoulingFactor2");
            this.mtbFoulingFactor2.Name = "mtbFoulingFactor2";
            this.mtbFoulingFactor2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbFoulingFactor2.TextChanged += new System.EventHandler(this.mtbFoulingFactor_TextChanged);
            this.mtbFoulingFactor2.Enter += new System.EventHandler(this.mtbEnter);
            this.mtbFoulingFactor2.Leave += new System.EventHandler(this.mtbFoulingFactor_Leave);
            // 
            // cbPlateThickness
            // 
            this.cbPlateThickness.BackColor = System.Drawing.SystemColors.Window;
            this.cbPlateThickness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbPlateThickness, "cbPlateThickness");
            this.cbPlateThickness.FormattingEnabled = true;
            this.cbPlateThickness.Name = "cbPlateThickness";
            this.cbPlateThickness.SelectedIndexChanged += new System.EventHandler(this.cbPlateThickness_SelectedIndexChanged);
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
            // btnOptionsSaveAsDefault
            // 
            resources.ApplyResources(this.btnOptionsSaveAsDefault, "btnOptionsSaveAsDefault");
            this.btnOptionsSaveAsDefault.Name = "btnOptionsSaveAsDefault";
            this.btnOptionsSaveAsDefault.Tag = "Save As Default in \'Options\'";
            this.btnOptionsSaveAsDefault.UseVisualStyleBackColor = true;
            this.btnOptionsSaveAsDefault.Click += new System.EventHandler(this.btnOptionsSaveAsDefault_Click);
            this.btnOptionsSaveAsDefault.Enter += new System.EventHandler(this.btnEnter);
            this.btnOptionsSaveAsDefault.Leave += new System.EventHandler(this.btnLeave);
            // 
            // btnOptionsUsetheDefault
            // 
            resources.ApplyResources(this.btnOptionsUsetheDefault, "btnOptionsUsetheDefault");
            this.btnOptionsUsetheDefault.Name = "btnOptionsUsetheDefault";
            this.btnOptionsUsetheDefault.Tag = "Use the Default in \'Options\'";
            this.btnOptionsUsetheDefault.UseVisualStyleBackColor = true;
            this.btnOptionsUsetheDefault.Click += new System.EventHandler(this.btnOptionsUsetheDefault_Click);
            this.btnOptionsUsetheDefault.Enter += new System.EventHandler(this.btnEnter);
            this.btnOptionsUsetheDefault.Leave += new System.EventHandler(this.btnLeave);
            // 
            // mtbLimitHeight
            // 
            resources.ApplyResources(this.mtbLimitHeight, "mtbLimitHeight");
            this.mtbLimitHeight.Name = "mtbLimitHeight";
            this.mtbLimitHeight.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbLimitHeight.TextChanged += new System.EventHandler(this.mtbLimitHeight_TextChanged);
            this.mtbLimitHeight.Enter += new System.EventHandler(this.mtbEnter);
            this.mtbLimitHeight.Leave += new System.EventHandler(this.mtbLeavePositiveF);
            // 
            // gbDesignConditions
            // 
            this.gbDesignConditions.Controls.Add(this.mtbDesignPressureMax2);
            this.gbDesignConditions.Controls.Add(this.cbConnectionSize);
            this.gbDesignConditions.Controls.Add(this.lblConnectionSize);
            this.gbDesignConditions.Controls.Add(this.cbConnectionType);
            this.gbDesignConditions.Controls.Add(this.lblConnectionType);
            this.gbDesignConditions.Controls.Add(this.mtbDesignTempMin);
            this.gbDesignConditions.Controls.Add(this.lblMaxPortVelUnits1);
            this.gbDesignConditions.Controls.Add(this.mtbMaxPortVel);
            this.gbDesignConditions.Controls.Add(this.lblMaxPortVel);
            this.gbDesignConditions.Controls.Add(this.lblDesignTemp);
            this.gbDesignConditions.Controls.Add(this.lblDesignPressure);
            this.gbDesignConditions.Controls.Add(this.lblDesignTempUnits);
            this.gbDesignConditions.Controls.Add(this.lblDesignPressureUnits);
            this.gbDesignConditions.Controls.Add(this.mtbDesignTempMax);
            this.gbDesignConditions.Controls.Add(this.mtbDesignPressureMax1);
            resources.ApplyResources(this.gbDesignConditions, "gbDesignConditions");
            this.gbDesignConditions.Name = "gbDesignConditions";
            this.gbDesignConditions.TabStop = false;
            this.gbDesignConditions.Tag = "";
            // 
            // mtbDesignPressureMax2
            // 
            resources.ApplyResources(this.mtbDesignPressureMax2, "mtbDesignPressureMax2");
            this.mtbDesignPressureMax2.Name = "mtbDesignPressureMax2";
            this.mtbDesignPressureMax2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbDesignPressureMax2.Enter += new System.EventHandler(this.mtbEnter);
            this.mtbDesignPressureMax2.Leave += new System.EventHandler(this.mtbDesignPressureMax_Leave);
            // 
            // cbConnectionSize
            // 
            this.cbConnectionSize.BackColor = System.Drawing.SystemColors.Window;
            this.cbConnectionSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbConnectionSize, "cbConnectionSize");
            this.cbConnectionSize.FormattingEnabled = true;
            this.cbConnectionSize.Name = "cbConnectionSize";
            this.cbConnectionSize.SelectedIndexChanged += new System.EventHandler(this.cbConnectionSize_SelectedIndexChanged);
            // 
            // lblConnectionSize
            // 
            resources.ApplyResources(this.lblConnectionSize, "lblConnectionSize");
            this.lblConnectionSize.Name = "lblConnectionSize";
            // 
            // cbConnectionType
            // 
            this.cbConnectionType.BackColor = System.Drawing.SystemColors.Window;
            this.cbConnectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbConnectionType, "cbConnectionType");
            this.cbConnectionType.FormattingEnabled = true;
            this.cbConnectionType.Name = "cbConnectionType";
            this.cbConnectionType.SelectedIndexChanged += new System.EventHandler(this.cbConnectionType_SelectedIndexChanged);
            // 
            // lblConnectionType
            // 
            resources.ApplyResources(this.lblConnectionType, "lblConnectionType");
            this.lblConnectionType.Name = "lblConnectionType";
            // 
            // mtbDesignTempMin
            // 
            resources.ApplyResources(this.mtbDesignTempMin, "mtbDesignTempMin");
            this.mtbDesignTempMin.Name = "mtbDesignTempMin";
            this.mtbDesignTempMin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbDesignTempMin.TextChanged += new System.EventHandler(this.mtbDesignTempMin_TextChanged);
            this.mtbDesignTempMin.Enter += new System.EventHandler(this.mtbEnter);
            this.mtbDesignTempMin.Leave += new System.EventHandler(this.mtbDesignTempMin_Leave);
            // 
            // lblMaxPortVelUnits1
            // 
            resources.ApplyResources(this.lblMaxPortVelUnits1, "lblMaxPortVelUnits1");
            this.lblMaxPortVelUnits1.Name = "lblMaxPortVelUnits1";
            // 
            // mtbMaxPortVel
            // 
            resources.ApplyResources(this.mtbMaxPortVel, "mtbMaxPortVel");
            this.mtbMaxPortVel.Name = "mtbMaxPortVel";
            this.mtbMaxPortVel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbMaxPortVel.TextChanged += new System.EventHandler(this.mtbMaxPortVel_TextChanged);
            this.mtbMaxPortVel.Enter += new System.EventHandler(this.mtbEnter);
            this.mtbMaxPortVel.Leave += new System.EventHandler(this.mtbLeavePositiveF);
            // 
            // lblMaxPortVel
            // 
            resources.ApplyResources(this.lblMaxPortVel, "lblMaxPortVel");
            this.lblMaxPortVel.Name = "lblMaxPortVel";
            // 
            // lblDesignTemp
            // 
            resources.ApplyResources(this.lblDesignTemp, "lblDesignTemp");
            this.lblDesignTemp.Name = "lblDesignTemp";
            // 
            // lblDesignPressure
            // 
            resources.ApplyResources(this.lblDesignPressure, "lblDesignPressure");
            this.lblDesignPressure.Name = "lblDesignPressure";
            // 
            // lblDesignTempUnits
            // 
            resources.ApplyResources(this.lblDesignTempUnits, "lblDesignTempUnits");
            this.lblDesignTempUnits.Name = "lblDesignTempUnits";
            // 
            // lblDesignPressureUnits
            // 
            resources.ApplyResources(this.lblDesignPressureUnits, "lblDesignPressureUnits");
            this.lblDesignPressureUnits.Name = "lblDesignPressureUnits";
            // 
            // mtbDesignTempMax
            // 
            resources.ApplyResources(this.mtbDesignTempMax, "mtbDesignTempMax");
            this.mtbDesignTempMax.Name = "mtbDesignTempMax";
            this.mtbDesignTempMax.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbDesignTempMax.TextChanged += new System.EventHandler(this.mtbDesignTempMax_TextChanged);
            this.mtbDesignTempMax.Enter += new System.EventHandler(this.mtbEnter);
            this.mtbDesignTempMax.Leave += new System.EventHandler(this.mtbDesignTempMax_Leave);
            // 
            // mtbDesignPressureMax1
            // 
            resources.ApplyResources(this.mtbDesignPressureMax1, "mtbDesignPressureMax1");
            this.mtbDesignPressureMax1.Name = "mtbDesignPressureMax1";
            this.mtbDesignPressureMax1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbDesignPressureMax1.TextChanged += new System.EventHandler(this.mtbDesignPressureMax1_TextChanged);
            this.mtbDesignPressureMax1.Enter += new System.EventHandler(this.mtbEnter);
            this.mtbDesignPressureMax1.Leave += new System.EventHandler(this.mtbDesignPressureMax_Leave);
            // 
            // mtbLimitWidth
            // 
            resources.ApplyResources(this.mtbLimitWidth, "mtbLimitWidth");
            this.mtbLimitWidth.Name = "mtbLimitWidth";
            this.mtbLimitWidth.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbLimitWidth.TextChanged += new System.EventHandler(this.mtbLimitWidth_TextChanged);
            this.mtbLimitWidth.Enter += new System.EventHandler(this.mtbEnter);
            this.mtbLimitWidth.Leave += new System.EventHandler(this.mtbLeavePositiveF);
            // 
            // lblPlateThicknessUnits
            // 
            resources.ApplyResources(this.lblPlateThicknessUnits, "lblPlateThicknessUnits");
            this.lblPlateThicknessUnits.Name = "lblPlateThicknessUnits";
            // 
            // checkBoxPlateThickness
            // 
            resources.ApplyResources(this.checkBoxPlateThickness, "checkBoxPlateThickness");
            this.checkBoxPlateThickness.Name = "checkBoxPlateThickness";
            this.checkBoxPlateThickness.UseVisualStyleBackColor = true;
            this.checkBoxPlateThickness.CheckedChanged += new System.EventHandler(this.checkBoxPlateThickness_CheckedChanged);
            // 
            // cbCertification
            // 
            this.cbCertification.BackColor = System.Drawing.SystemColors.Window;
            this.cbCertification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbCertification, "cbCertification");
            this.cbCertification.FormattingEnabled = true;
            this.cbCertification.Name = "cbCertification";
            this.cbCertification.SelectedIndexChanged += new System.EventHandler(this.cbCertification_SelectedIndexChanged);
            // 
            // lblCertification
            // 
            resources.ApplyResources(this.lblCertification, "lblCertification");
            this.lblCertification.Name = "lblCertification";
            // 
            // cbDeliveryCon
            // 
            this.cbDeliveryCon.BackColor = System.Drawing.SystemColors.Window;
            this.cbDeliveryCon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbDeliveryCon, "cbDeliveryCon");
            this.cbDeliveryCon.FormattingEnabled = true;
            this.cbDeliveryCon.Name = "cbDeliveryCon";
            this.cbDeliveryCon.SelectedValueChanged += new System.EventHandler(this.cbDeliveryCon_SelectedValueChanged);
            // 
            // lblDeliveryCon
            // 
            resources.ApplyResources(this.lblDeliveryCon, "lblDeliveryCon");
            this.lblDeliveryCon.Name = "lblDeliveryCon";
            // 
            // cbGasketMaterial
            // 
            this.cbGasketMaterial.BackColor = System.Drawing.SystemColors.Window;
            this.cbGasketMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbGasketMaterial, "cbGasketMaterial");
            this.cbGasketMaterial.FormattingEnabled = true;
            this.cbGasketMaterial.Name = "cbGasketMaterial";
            this.cbGasketMaterial.SelectedIndexChanged += new System.EventHandler(this.cbGasketMaterial_SelectedIndexChanged);
            // 
            // lblGasketMaterial
            // 
            resources.ApplyResources(this.lblGasketMaterial, "lblGasketMaterial");
            this.lblGasketMaterial.Name = "lblGasketMaterial";
            // 
            // cbPlateMaterial
            // 
            this.cbPlateMaterial.BackColor = System.Drawing.SystemColors.Window;
            this.cbPlateMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbPlateMaterial, "cbPlateMaterial");
            this.cbPlateMaterial.FormattingEnabled = true;
            this.cbPlateMaterial.Name = "cbPlateMaterial";
            this.cbPlateMaterial.SelectedIndexChanged += new System.EventHandler(this.cbPlateMaterial_SelectedIndexChanged);
            // 
            // lblPlateMaterial
            // 
            resources.ApplyResources(this.lblPlateMaterial, "lblPlateMaterial");
            this.lblPlateMaterial.Name = "lblPlateMaterial";
            this.lblPlateMaterial.Tag = "Plate Material in \'Options\'";
            // 
            // lblFlowType
            // 
            resources.ApplyResources(this.lblFlowType, "lblFlowType");
            this.lblFlowType.Name = "lblFlowType";
            this.lblFlowType.Tag = "";
            // 
            // lblFoulingFactorUnit
            // 
            resources.ApplyResources(this.lblFoulingFactorUnit, "lblFoulingFactorUnit");
            this.lblFoulingFactorUnit.Name = "lblFoulingFactorUnit";
            // 
            // lblFoulingFactor
            // 
            resources.ApplyResources(this.lblFoulingFactor, "lblFoulingFactor");
            this.lblFoulingFactor.Name = "lblFoulingFactor";
            this.lblFoulingFactor.Tag = "Fouling Factor";
            // 
            // mtbFoulingFactor
            // 
            resources.ApplyResources(this.mtbFoulingFactor, "mtbFoulingFactor");
            this.mtbFoulingFactor.Name = "mtbFoulingFactor";
            this.mtbFoulingFactor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbFoulingFactor.TextChanged += new System.EventHandler(this.mtbFoulingFactor_TextChanged);
            this.mtbFoulingFactor.Enter += new System.EventHandler(this.mtbEnter);
            this.mtbFoulingFactor.Leave += new System.EventHandler(this.mtbFoulingFactor_Leave);
            // 
            // cbUnitNumber
            // 
            this.cbUnitNumber.BackColor = System.Drawing.SystemColors.Window;
            this.cbUnitNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbUnitNumber, "cbUnitNumber");
            this.cbUnitNumber.FormattingEnabled = true;
            this.cbUnitNumber.Name = "cbUnitNumber";
            this.cbUnitNumber.SelectedIndexChanged += new System.EventHandler(this.cbUnitNumber_SelectedIndexChanged);
            // 
            // cbUnitsConnectionMode
            // 
            this.cbUnitsConnectionMode.BackColor = System.Drawing.SystemColors.Window;
            this.cbUnitsConnectionMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbUnitsConnectionMode, "cbUnitsConnectionMode");
            this.cbUnitsConnectionMode.FormattingEnabled = true;
            this.cbUnitsConnectionMode.Name = "cbUnitsConnectionMode";
            // 
            // lblMaxUnits
            // 
            resources.ApplyResources(this.lblMaxUnits, "lblMaxUnits");
            this.lblMaxUnits.Name = "lblMaxUnits";
            // 
            // lblSizeLimitUnit
            // 
            resources.ApplyResources(this.lblSizeLimitUnit, "lblSizeLimitUnit");
            this.lblSizeLimitUnit.Name = "lblSizeLimitUnit";
            // 
            // lblSizeLimitationXSign
            // 
            resources.ApplyResources(this.lblSizeLimitationXSign, "lblSizeLimitationXSign");
            this.lblSizeLimitationXSign.Name = "lblSizeLimitationXSign";
            // 
            // cbPricelist
            // 
            this.cbPricelist.BackColor = System.Drawing.SystemColors.Window;
            this.cbPricelist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbPricelist, "cbPricelist");
            this.cbPricelist.FormattingEnabled = true;
            this.cbPricelist.Name = "cbPricelist";
            this.cbPricelist.SelectedIndexChanged += new System.EventHandler(this.cbPricelist_SelectedIndexChanged);
            // 
            // lblPricelist
            // 
            resources.ApplyResources(this.lblPricelist, "lblPricelist");
            this.lblPricelist.Name = "lblPricelist";
            // 
            // checkBoxSizeLimitation
            // 
            resources.ApplyResources(this.checkBoxSizeLimitation, "checkBoxSizeLimitation");
            this.checkBoxSizeLimitation.Name = "checkBoxSizeLimitation";
            this.checkBoxSizeLimitation.UseVisualStyleBackColor = true;
            this.checkBoxSizeLimitation.CheckedChanged += new System.EventHandler(this.checkBoxSizeLimitation_CheckedChanged);
            this.checkBoxSizeLimitation.EnabledChanged += new System.EventHandler(this.checkBoxSizeLimitation_EnabledChanged);
            // 
            // splitContainerConfig2AC
            // 
            resources.ApplyResources(this.splitContainerConfig2AC, "splitContainerConfig2AC");
            this.splitContainerConfig2AC.Name = "splitContainerConfig2AC";
            // 
            // splitContainerConfig2AC.Panel1
            // 
            this.splitContainerConfig2AC.Panel1.Controls.Add(this.panelConfig);
            // 
            // splitContainerConfig2AC.Panel2
            // 
            this.splitContainerConfig2AC.Panel2.Controls.Add(this.panel2AC);
            this.splitContainerConfig2AC.TabStop = false;
            // 
            // panelConfig
            // 
            this.panelConfig.Controls.Add(this.panelConfigCh);
            this.panelConfig.Controls.Add(this.checkBoxStandardPN);
            this.panelConfig.Controls.Add(this.btnConfigSaveAsDefault);
            this.panelConfig.Controls.Add(this.btnConfigUsetheDefault);
            this.panelConfig.Controls.Add(this.cbConfigHasBiggerGap);
            this.panelConfig.Controls.Add(this.cbConfigHasBiggerConn);
            this.panelConfig.Controls.Add(this.cbConfigOneChannelMore);
            this.panelConfig.Controls.Add(this.checkBoxHasBiggerGap);
            this.panelConfig.Controls.Add(this.checkBoxHasBiggerConn);
            this.panelConfig.Controls.Add(this.checkBoxOneChannelMore);
            this.panelConfig.Controls.Add(this.checkBoxMixedAllowed);
            resources.ApplyResources(this.panelConfig, "panelConfig");
            this.panelConfig.Name = "panelConfig";
            // 
            // panelConfigCh
            // 
            resources.ApplyResources(this.panelConfigCh, "panelConfigCh");
            this.panelConfigCh.Controls.Add(this.gbConfig2AC);
            this.panelConfigCh.Controls.Add(this.rdbConfig2ACSimple);
            this.panelConfigCh.Controls.Add(this.rdbConfig2AC);
            this.panelConfigCh.Controls.Add(this.rdbConfigNormalCalc);
            this.panelConfigCh.Controls.Add(this.gbConfigChType);
            this.panelConfigCh.Controls.Add(this.gbConfigHex2);
            this.panelConfigCh.Controls.Add(this.gbConfigHex1);
            this.panelConfigCh.Name = "panelConfigCh";
            // 
            // gbConfig2AC
            // 
            this.gbConfig2AC.Controls.Add(this.checkBoxConfig2AC1HEX);
            this.gbConfig2AC.Controls.Add(this.checkBoxConfig2AC2HEX);
            resources.ApplyResources(this.gbConfig2AC, "gbConfig2AC");
            this.gbConfig2AC.Name = "gbConfig2AC";
            this.gbConfig2AC.TabStop = false;
            // 
            // checkBoxConfig2AC1HEX
            // 
            resources.ApplyResources(this.checkBoxConfig2AC1HEX, "checkBoxConfig2AC1HEX");
            this.checkBoxConfig2AC1HEX.Name = "checkBoxConfig2AC1HEX";
            this.checkBoxConfig2AC1HEX.UseVisualStyleBackColor = true;
            this.checkBoxConfig2AC1HEX.CheckedChanged += new System.EventHandler(this.checkBoxConfig2AC1HEX_CheckedChanged);
            this.checkBoxConfig2AC1HEX.EnabledChanged += new System.EventHandler(this.checkBoxConfig2AC1HEX_EnabledChanged);
            // 
            // checkBoxConfig2AC2HEX
            // 
            resources.ApplyResources(this.checkBoxConfig2AC2HEX, "checkBoxConfig2AC2HEX");
            this.checkBoxConfig2AC2HEX.Name = "checkBoxConfig2AC2HEX";
            this.checkBoxConfig2AC2HEX.UseVisualStyleBackColor = true;
            this.checkBoxConfig2AC2HEX.CheckedChanged += new System.EventHandler(this.checkBoxConfig2AC2HEX_CheckedChanged);
            // 
            // rdbConfig2ACSimple
            // 
            resources.ApplyResources(this.rdbConfig2ACSimple, "rdbConfig2ACSimple");
            this.rdbConfig2ACSimple.Name = "rdbConfig2ACSimple";
            this.rdbConfig2ACSimple.Tag = "2-AC Simple Calculation";
            this.rdbConfig2ACSimple.UseVisualStyleBackColor = true;
            this.rdbConfig2ACSimple.EnabledChanged += new System.EventHandler(this.SetConfigrdbEnable);
            // 
            // rdbConfig2AC
            // 
            resources.ApplyResources(this.rdbConfig2AC, "rdbConfig2AC");
            this.rdbConfig2AC.Name = "rdbConfig2AC";
            this.rdbConfig2AC.Tag = "2-AC Calculation";
            this.rdbConfig2AC.UseVisualStyleBackColor = true;
            this.rdbConfig2AC.CheckedChanged += new System.EventHandler(this.rdbConfig2AC_CheckedChanged);
            this.rdbConfig2AC.EnabledChanged += new System.EventHandler(this.SetConfigrdbEnable);
            // 
            // rdbConfigNormalCalc
            // 
            resources.ApplyResources(this.rdbConfigNormalCalc, "rdbConfigNormalCalc");
            this.rdbConfigNormalCalc.Name = "rdbConfigNormalCalc";
            this.rdbConfigNormalCalc.UseVisualStyleBackColor = true;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainerOptions;
        private System.Windows.Forms.SplitContainer splitContainerInputs;
        private System.Windows.Forms.SplitContainer splitContainerTempOption;
        private System.Windows.Forms.Panel panelPicTemp;
        private System.Windows.Forms.Label lblTempProfile;
        private System.Windows.Forms.PictureBox picBoxTemp;
        private System.Windows.Forms.Panel panelOptions;
        private System.Windows.Forms.MaskedTextBox mtbFoulingFactor2;
        private System.Windows.Forms.ComboBox cbPlateThickness;
        private System.Windows.Forms.RadioButton rdbCounter;
        private System.Windows.Forms.GroupBox gbDesignConditions;
        private System.Windows.Forms.MaskedTextBox mtbDesignPressureMax2;
        private System.Windows.Forms.ComboBox cbConnectionSize;
        private System.Windows.Forms.Label lblConnectionSize;
        private System.Windows.Forms.ComboBox cbConnectionType;
        private System.Windows.Forms.Label lblConnectionType;
        private System.Windows.Forms.MaskedTextBox mtbDesignTempMin;
        private System.Windows.Forms.Label lblMaxPortVelUnits1;
        private System.Windows.Forms.MaskedTextBox mtbMaxPortVel;
        private System.Windows.Forms.Label lblMaxPortVel;
        private System.Windows.Forms.Label lblDesignTemp;
        private System.Windows.Forms.Label lblDesignPressure;
        private System.Windows.Forms.Label lblDesignTempUnits;
        private System.Windows.Forms.Label lblDesignPressureUnits;
        private System.Windows.Forms.MaskedTextBox mtbDesignTempMax;
        private System.Windows.Forms.MaskedTextBox mtbDesignPressureMax1;
        private System.Windows.Forms.Label lblPlateThicknessUnits;
        private System.Windows.Forms.CheckBox checkBoxPlateThickness;
        private System.Windows.Forms.ComboBox cbCertification;
        private System.Windows.Forms.Label lblCertification;
        private System.Windows.Forms.ComboBox cbDeliveryCon;
        private System.Windows.Forms.Label lblDeliveryCon;
        private System.Windows.Forms.ComboBox cbGasketMaterial;
        private System.Windows.Forms.Label lblGasketMaterial;
        private System.Windows.Forms.ComboBox cbPlateMaterial;
        private System.Windows.Forms.Label lblFlowType;
        private System.Windows.Forms.Label lblFoulingFactorUnit;
        private System.Windows.Forms.Label lblFoulingFactor;
        private System.Windows.Forms.MaskedTextBox mtbFoulingFactor;
        private System.Windows.Forms.ComboBox cbUnitNumber;
        private System.Windows.Forms.Label lblSizeLimitUnit;
        private System.Windows.Forms.Label lblSizeLimitationXSign;
        private System.Windows.Forms.ComboBox cbPricelist;
        private System.Windows.Forms.Label lblPricelist;
        private System.Windows.Forms.SplitContainer splitContainerConfig2AC;
        private System.Windows.Forms.Panel panelConfig;
        private System.Windows.Forms.Panel panelConfigCh;
        private System.Windows.Forms.CheckBox checkBoxConfig2AC1HEX;
        private System.Windows.Forms.CheckBox checkBoxConfig2AC2HEX;
        private System.Windows.Forms.RadioButton rdbConfigNormalCalc;
        private System.Windows.Forms.GroupBox gbConfigChType;
        private System.Windows.Forms.GroupBox gbConfigHex2;
        private System.Windows.Forms.Panel panelConfigHEX2;
        private System.Windows.Forms.Label lblConfigHEX2Mult2;
        private System.Windows.Forms.Label lblConfigHEX2PassNo2;
        private System.Windows.Forms.ComboBox cbConfigHEX2Side2Pass2;
        private System.Windows.Forms.ComboBox cbConfigHEX2Side1Pass2;
        private System.Windows.Forms.ComboBox cbConfigHEX2Side1Type2;
        private System.Windows.Forms.MaskedTextBox mtbConfigHEX2Side2Ch2;
        private System.Windows.Forms.MaskedTextBox mtbConfigHEX2Side1Ch2;
        private System.Windows.Forms.Label lblConfigHEX2Type2;
        private System.Windows.Forms.Label lblConfigHEX2Ch2;
        private System.Windows.Forms.ComboBox cbConfigHEX2Side2Type2;
        private System.Windows.Forms.Label lblConfigHEX2Add;
        private System.Windows.Forms.Label lblConfigHEX2Mult1;
        private System.Windows.Forms.ComboBox cbConfigHEX2Side1Type1;
        private System.Windows.Forms.MaskedTextBox mtbConfigHEX2Side2Ch1;
        private System.Windows.Forms.MaskedTextBox mtbConfigHEX2Side1Ch1;
        private System.Windows.Forms.ComboBox cbConfigHEX2Side2Pass1;
        private System.Windows.Forms.Label lblConfigHEX2Type1;
        private System.Windows.Forms.Label lblConfigHEX2Side2;
        private System.Windows.Forms.Label lblConfigHEX2Side1;
        private System.Windows.Forms.Label lblConfigHEX2Ch1;
        private System.Windows.Forms.Label lblConfigHEX2PassNo1;
        private System.Windows.Forms.ComboBox cbConfigHEX2Side2Type1;
        private System.Windows.Forms.ComboBox cbConfigHEX2Side1Pass1;
        private System.Windows.Forms.GroupBox gbConfigHex1;
        private System.Windows.Forms.Panel panelConfigHEX1;
        private System.Windows.Forms.Label lblConfigHEX1Mult2;
        private System.Windows.Forms.Label lblConfigHEX1PassNo2;
        private System.Windows.Forms.ComboBox cbConfigHEX1Side2Pass2;
        private System.Windows.Forms.ComboBox cbConfigHEX1Side1Pass2;
        private System.Windows.Forms.ComboBox cbConfigHEX1Side1Type2;
        private System.Windows.Forms.MaskedTextBox mtbConfigHEX1Side2Ch2;
        private System.Windows.Forms.MaskedTextBox mtbConfigHEX1Side1Ch2;
        private System.Windows.Forms.Label lblConfigHEX1Type2;
        private System.Windows.Forms.Label lblConfigHEX1Ch2;
        private System.Windows.Forms.ComboBox cbConfigHEX1Side2Type2;
        private System.Windows.Forms.Label lblConfigHEX1Add;
        private System.Windows.Forms.Label lblConfigHEX1Mult1;
        private System.Windows.Forms.ComboBox cbConfigHEX1Side1Type1;
        private System.Windows.Forms.MaskedTextBox mtbConfigHEX1Side2Ch1;
        private System.Windows.Forms.MaskedTextBox mtbConfigHEX1Side1Ch1;
        private System.Windows.Forms.ComboBox cbConfigHEX1Side2Pass1;
        private System.Windows.Forms.Label lblConfigHEX1Type1;
        private System.Windows.Forms.Label lblConfigHEX1Side2;
        private System.Windows.Forms.Label lblConfigHEX1Side1;
        private System.Windows.Forms.Label lblConfigHEX1Ch1;
        private System.Windows.Forms.Label lblConfigHEX1PassNo1;
        private System.Windows.Forms.ComboBox cbConfigHEX1Side2Type1;
        private System.Windows.Forms.ComboBox cbConfigHEX1Side1Pass1;
        private System.Windows.Forms.Button btnConfigSaveAsDefault;
        private System.Windows.Forms.Button btnConfigUsetheDefault;
        private System.Windows.Forms.ComboBox cbConfigHasBiggerGap;
        private System.Windows.Forms.ComboBox cbConfigHasBiggerConn;
        private System.Windows.Forms.ComboBox cbConfigOneChannelMore;
        private System.Windows.Forms.Panel panel2AC;
        private System.Windows.Forms.Button btn2ACSaveAsDefault;
        private System.Windows.Forms.Button btn2ACUsetheDefault;
        private System.Windows.Forms.Panel panel2ACDrawing;
        private System.Windows.Forms.Label lbl2ACHEX1Name;
        private System.Windows.Forms.Label lbl2ACHEX2Name;
        private System.Windows.Forms.Label lbl2ACHEX1HmaxDP;
        private System.Windows.Forms.Label lbl2ACHEX1CmaxDP;
        private System.Windows.Forms.Label lbl2ACHEX2HmaxDP;
        private System.Windows.Forms.Label lbl2ACHEX2CmaxDP;
        private System.Windows.Forms.Label lbl2ACHEX1HmaxDPUnit;
        private System.Windows.Forms.MaskedTextBox mtb2ACHEX1HmaxDP;
        private System.Windows.Forms.Label lbl2ACHEX1CmaxDPUnit;
        private System.Windows.Forms.MaskedTextBox mtb2ACHEX1CmaxDP;
        private System.Windows.Forms.Label lbl2ACHEX2HmaxDPUnit;
        private System.Windows.Forms.MaskedTextBox mtb2ACHEX2HmaxDP;
        private System.Windows.Forms.Label lbl2ACHEX2CmaxDPUnit;
        private System.Windows.Forms.MaskedTextBox mtb2ACHEX2CmaxDP;
        private System.Windows.Forms.Label lbl2ACCenterHeatingGin;
        private System.Windows.Forms.MaskedTextBox mtb2ACCenterHeatingGin;
        private System.Windows.Forms.Label lbl2ACCenterHeatingTinUnit;
        private System.Windows.Forms.Label lbl2ACCenterHeatingTin;
        private System.Windows.Forms.MaskedTextBox mtb2ACCenterHeatingTin;
        private System.Windows.Forms.Label lbl2ACCirculHWGinPer;
        private System.Windows.Forms.Label lbl2ACCirculHWGin;
        private System.Windows.Forms.MaskedTextBox mtb2ACCirculHWGin;
        private System.Windows.Forms.Label lbl2ACCirculHWTinUnit;
        private System.Windows.Forms.Label lbl2ACCirculHWTin;
        private System.Windows.Forms.MaskedTextBox mtb2ACCirculHWTin;
        private System.Windows.Forms.Label lbl2ACHEX1CGoutUnit;
        private System.Windows.Forms.MaskedTextBox mtb2ACHEX1CGout;
        private System.Windows.Forms.Label lbl2ACHEX1CToutUnit;
        private System.Windows.Forms.MaskedTextBox mtb2ACHEX1CTout;
        private System.Windows.Forms.Label lbl2ACHEX1HGinUnit;
        private System.Windows.Forms.MaskedTextBox mtb2ACHEX1HGin;
        private System.Windows.Forms.Label lbl2ACHEX1HTinUnit;
        private System.Windows.Forms.MaskedTextBox mtb2ACHEX1HTin;
        private System.Windows.Forms.Label lbl2ACHEX2CGinUnit;
        private System.Windows.Forms.MaskedTextBox mtb2ACHEX2CGin;
        private System.Windows.Forms.Label lbl2ACHEX2CTinUnit;
        private System.Windows.Forms.MaskedTextBox mtb2ACHEX2CTin;
        private System.Windows.Forms.Label lbl2ACHEX1CTinUnit;
        private System.Windows.Forms.MaskedTextBox mtb2ACHEX1CTin;
        private System.Windows.Forms.Label lbl2ACHEX2CToutUnit;
        private System.Windows.Forms.MaskedTextBox mtb2ACHEX2CTout;
        private System.Windows.Forms.Label lbl2ACHEX1HToutUnit;
        private System.Windows.Forms.MaskedTextBox mtb2ACHEX1HTout;
        private System.Windows.Forms.Label lbl2ACHEX2HTinUnit;
        private System.Windows.Forms.MaskedTextBox mtb2ACHEX2HTin;
        private System.Windows.Forms.Label lbl2ACHEX2HGoutUnit;
        private System.Windows.Forms.MaskedTextBox mtb2ACHEX2HGout;
        private System.Windows.Forms.Label lbl2ACHEX2HToutUnit;
        private System.Windows.Forms.MaskedTextBox mtb2ACHEX2HTout;
        private System.Windows.Forms.PictureBox picBox2ACDrawing;
        private System.Windows.Forms.GroupBox gb2ACeachMargin;
        private System.Windows.Forms.Label lbl2ACeachMargin2Unit;
        private System.Windows.Forms.Label lbl2ACeachMargin1Unit;
        private System.Windows.Forms.MaskedTextBox mtb2ACeachMargin2;
        private System.Windows.Forms.Label lbl2ACeachMargin2;
        private System.Windows.Forms.Label lbl2ACeachMargin1;
        private System.Windows.Forms.MaskedTextBox mtb2ACeachMargin1;
        private System.Windows.Forms.CheckBox checkBox2ACeachMargin;
        private System.Windows.Forms.GroupBox gb2ACCalcMode;
        private System.Windows.Forms.Label lbl2ACHeatLoad2Per;
        private System.Windows.Forms.Label lbl2ACHeatLoad1Per;
        private System.Windows.Forms.MaskedTextBox mtb2ACHeatLoad2Per;
        private System.Windows.Forms.Label lbl2ACHeatLoad2;
        private System.Windows.Forms.Label lbl2ACHeatLoad1;
        private System.Windows.Forms.MaskedTextBox mtb2ACHeatLoad1Per;
        private System.Windows.Forms.ComboBox cb2ACCalcMode;
        private System.Windows.Forms.CheckBox checkBox2ACeachDP;
        private System.Windows.Forms.SplitContainer splitContainerResults;
        private System.Windows.Forms.SplitContainer splitContainerSelectedList;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmUnitNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPlateNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmGrouping;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTotalArea;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPressureDrop1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPressureDrop2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDeliveryCon;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPED;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmEmpty;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmStatus1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmHexNo1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmUnitNumber1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPrice1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMargin1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPlateNumber1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmGrouping1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTotalArea1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPressureDrop11;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPressureDrop12;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDeliveryCon1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPED1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmEmpty1;
        private System.Windows.Forms.TabPage tabDMResults;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSide1Variable;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmHeatExchangerVariable;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSide2Variable;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDorreviaCodeVariable;
        private System.Windows.Forms.TabPage tabMCResults;
        private System.Windows.Forms.Panel panelMC;
        private System.Windows.Forms.TextBox mtbMCUnitDP;
        private System.Windows.Forms.Label lblMCUnitDP;
        private System.Windows.Forms.Label lblMCPackingType;
        private System.Windows.Forms.Label lblPacking;
        private System.Windows.Forms.ComboBox cbMCPackingType;
        private System.Windows.Forms.Label lblMCFrameMaterial;
        private System.Windows.Forms.ComboBox cbMCFrameMaterial;
        private System.Windows.Forms.DataGridView dataGridViewMCTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvMCTitle1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvMCTitle1Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvMCTitle2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvMCTitle2Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvMCTitle3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvMCTitle3Name;
        private System.Windows.Forms.MaskedTextBox mtbMCCustomerPainting;
        private System.Windows.Forms.Label lblMCTop;
        private System.Windows.Forms.ComboBox cbMCConnSize;
        private System.Windows.Forms.Label lblMCConnections;
        private System.Windows.Forms.Label lblMCFrame;
        private System.Windows.Forms.Label lblMCGaskets;
        private System.Windows.Forms.ComboBox cbMCPlateThickness;
        private System.Windows.Forms.Label lblMCPlates;
        private System.Windows.Forms.ComboBox cbMCPlateMaterial;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvDimTitle1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ddgvDimTitle1Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvDimTitle2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvDimTitle2Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvDimTitle3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvDimTitle3Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDimDate1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDimDate2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDimData3;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDimDate4;
        private System.Windows.Forms.TabPage tabAcResults;
        private System.Windows.Forms.DataGridView DataGridViewAccessories;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmAccCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmAcc;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmAccGPL;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmAccPcs;
        private System.Windows.Forms.TabPage tabPunchList;
        private System.Windows.Forms.DataGridView dataGridViewPunch;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPunchPlateNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPunchCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPunchFlowinSide;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPunchPlateProfile;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPunchPlateCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmPunchGasketCode;
        private System.Windows.Forms.TabPage tabBOMResults;
        private System.Windows.Forms.Panel panelBOM;
        private System.Windows.Forms.DataGridView dataGridViewBOM;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmBOMItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmBOMCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmBOMProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmBOMDescrip;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmBOMQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmBOMUnits;
        private System.Windows.Forms.TabPage tabPADResults;
        private System.Windows.Forms.Panel panelPAD;
        private System.Windows.Forms.Panel panelPADDrawing;
        private System.Windows.Forms.DataGridView dataGridViewPAD;
        private System.Windows.Forms.DataGridViewTextBoxColumn dvgPADCol1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dvgPADCol2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPADCol3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPADCol4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPADCol5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPADCol6;
        private System.Windows.Forms.Panel panelDutyScreen;
        private System.Windows.Forms.Label lblPhase1;
        private System.Windows.Forms.GroupBox gb2ACSimple;
        private System.Windows.Forms.Label lblMaxPressDropACUnits;
        private System.Windows.Forms.MaskedTextBox mtbMaxPressDropAC;
        private System.Windows.Forms.Label lblMaxPressDropAC;
        private System.Windows.Forms.Label lblFlowRateACUnits;
        private System.Windows.Forms.MaskedTextBox mtbFlowRateAC;
        private System.Windows.Forms.ComboBox cbFlowRateAC;
        private System.Windows.Forms.Label lblFlowRateAC;
        private System.Windows.Forms.Button btnTauCalc;
        private System.Windows.Forms.Button btnShoworHideTempGraph;
        private System.Windows.Forms.Button btnShoworHideResults;
        private System.Windows.Forms.Button btnShoworHide2AC;
        private System.Windows.Forms.Button btnShoworHideConfig;
        private System.Windows.Forms.Label lblPhase2;
        private System.Windows.Forms.Button btnShoworHideOptions;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panelLabels;
        private System.Windows.Forms.Label lblPerfomanceMode;
        private System.Windows.Forms.Panel panelInputs;
        private System.Windows.Forms.Label lblFlowSide2Unit;
        private System.Windows.Forms.Label lblInletTemp1Unit;
        private System.Windows.Forms.ComboBox cbPlateNumber2;
        private System.Windows.Forms.MaskedTextBox mtbPressDrop2;
        private System.Windows.Forms.Label lblOutletTemp2Unit;
        private System.Windows.Forms.ComboBox cbPlateNumber;
        private System.Windows.Forms.ComboBox cbPassNumber2;
        private System.Windows.Forms.Label lblLoadUnit;
        private System.Windows.Forms.Label lblDp2Unit;
        private System.Windows.Forms.Label lblOutletTemp1Unit;
        private System.Windows.Forms.Label lblInletTemp2Unit;
        private System.Windows.Forms.Label lblFlowSide1Unit;
        private System.Windows.Forms.Label lblMarginUnit;
        private System.Windows.Forms.MaskedTextBox mtbPressDrop1;
        private System.Windows.Forms.Label lblDp1Unit;
        private System.Windows.Forms.MaskedTextBox mtbNTU1;
        private System.Windows.Forms.MaskedTextBox mtbLMTD;
        private System.Windows.Forms.MaskedTextBox mtbNTU2;
        private System.Windows.Forms.GroupBox gbInputMode;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Label lblNTU;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblConfigHEX1LeftBracket;
        private System.Windows.Forms.Label lblConfigHEX2LeftBracket;
        private System.Windows.Forms.Label lblConfigHEX1RightBracket;
        private System.Windows.Forms.Label lblConfigHEX2RightBracket;
    }
}
