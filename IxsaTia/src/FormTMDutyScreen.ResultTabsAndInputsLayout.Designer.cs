using System.ComponentModel;
using System.Windows.Forms;

namespace IxsaTia
{
    public partial class FormTMDutyScreen : Form
    {
        private void InitializeComponentPart4()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTMDutyScreen));
            DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle48 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle49 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle50 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle51 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle52 = new System.Windows.Forms.DataGridViewCellStyle();

            dataGridViewCellStyle37.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dataGridViewPunch.RowsDefaultCellStyle = dataGridViewCellStyle37;
            this.dataGridViewPunch.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dataGridViewPunch.RowTemplate.Height = 23;
            this.dataGridViewPunch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewPunch.TabStop = false;
            // 
            // clmPunchPlateNo
            // 
            this.clmPunchPlateNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle38.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.clmPunchPlateNo.DefaultCellStyle = dataGridViewCellStyle38;
            resources.ApplyResources(this.clmPunchPlateNo, "clmPunchPlateNo");
            this.clmPunchPlateNo.Name = "clmPunchPlateNo";
            this.clmPunchPlateNo.ReadOnly = true;
            // 
            // clmPunchCode
            // 
            this.clmPunchCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.clmPunchCode, "clmPunchCode");
            this.clmPunchCode.Name = "clmPunchCode";
            this.clmPunchCode.ReadOnly = true;
            // 
            // clmPunchFlowinSide
            // 
            this.clmPunchFlowinSide.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle39.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.clmPunchFlowinSide.DefaultCellStyle = dataGridViewCellStyle39;
            resources.ApplyResources(this.clmPunchFlowinSide, "clmPunchFlowinSide");
            this.clmPunchFlowinSide.Name = "clmPunchFlowinSide";
            this.clmPunchFlowinSide.ReadOnly = true;
            // 
            // clmPunchPlateProfile
            // 
            this.clmPunchPlateProfile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle40.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.clmPunchPlateProfile.DefaultCellStyle = dataGridViewCellStyle40;
            resources.ApplyResources(this.clmPunchPlateProfile, "clmPunchPlateProfile");
            this.clmPunchPlateProfile.Name = "clmPunchPlateProfile";
            this.clmPunchPlateProfile.ReadOnly = true;
            // 
            // clmPunchPlateCode
            // 
            this.clmPunchPlateCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle41.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.clmPunchPlateCode.DefaultCellStyle = dataGridViewCellStyle41;
            resources.ApplyResources(this.clmPunchPlateCode, "clmPunchPlateCode");
            this.clmPunchPlateCode.Name = "clmPunchPlateCode";
            this.clmPunchPlateCode.ReadOnly = true;
            // 
            // clmPunchGasketCode
            // 
            resources.ApplyResources(this.clmPunchGasketCode, "clmPunchGasketCode");
            this.clmPunchGasketCode.Name = "clmPunchGasketCode";
            this.clmPunchGasketCode.ReadOnly = true;
            // 
            // tabBOMResults
            // 
            this.tabBOMResults.Controls.Add(this.panelBOM);
            resources.ApplyResources(this.tabBOMResults, "tabBOMResults");
            this.tabBOMResults.Name = "tabBOMResults";
            this.tabBOMResults.UseVisualStyleBackColor = true;
            // 
            // panelBOM
            // 
            this.panelBOM.Controls.Add(this.dataGridViewBOM);
            resources.ApplyResources(this.panelBOM, "panelBOM");
            this.panelBOM.Name = "panelBOM";
            // 
            // dataGridViewBOM
            // 
            this.dataGridViewBOM.AllowUserToAddRows = false;
            this.dataGridViewBOM.AllowUserToDeleteRows = false;
            this.dataGridViewBOM.AllowUserToResizeColumns = false;
            this.dataGridViewBOM.AllowUserToResizeRows = false;
            dataGridViewCellStyle42.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dataGridViewBOM.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle42;
            this.dataGridViewBOM.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewBOM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewBOM.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dataGridViewBOM.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewBOM.ColumnHeadersVisible = false;
            this.dataGridViewBOM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmBOMItem,
            this.clmBOMCode,
            this.clmBOMProduct,
            this.clmBOMDescrip,
            this.clmBOMQuantity,
            this.clmBOMUnits});
            resources.ApplyResources(this.dataGridViewBOM, "dataGridViewBOM");
            this.dataGridViewBOM.Name = "dataGridViewBOM";
            this.dataGridViewBOM.ReadOnly = true;
            this.dataGridViewBOM.RowHeadersVisible = false;
            dataGridViewCellStyle43.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dataGridViewBOM.RowsDefaultCellStyle = dataGridViewCellStyle43;
            this.dataGridViewBOM.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dataGridViewBOM.RowTemplate.Height = 23;
            this.dataGridViewBOM.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewBOM.TabStop = false;
            // 
            // clmBOMItem
            // 
            this.clmBOMItem.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle44.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.clmBOMItem.DefaultCellStyle = dataGridViewCellStyle44;
            resources.ApplyResources(this.clmBOMItem, "clmBOMItem");
            this.clmBOMItem.Name = "clmBOMItem";
            this.clmBOMItem.ReadOnly = true;
            // 
            // clmBOMCode
            // 
            this.clmBOMCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.clmBOMCode, "clmBOMCode");
            this.clmBOMCode.Name = "clmBOMCode";
            this.clmBOMCode.ReadOnly = true;
            // 
            // clmBOMProduct
            // 
            this.clmBOMProduct.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle45.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.clmBOMProduct.DefaultCellStyle = dataGridViewCellStyle45;
            resources.ApplyResources(this.clmBOMProduct, "clmBOMProduct");
            this.clmBOMProduct.Name = "clmBOMProduct";
            this.clmBOMProduct.ReadOnly = true;
            // 
            // clmBOMDescrip
            // 
            this.clmBOMDescrip.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle46.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.clmBOMDescrip.DefaultCellStyle = dataGridViewCellStyle46;
            resources.ApplyResources(this.clmBOMDescrip, "clmBOMDescrip");
            this.clmBOMDescrip.Name = "clmBOMDescrip";
            this.clmBOMDescrip.ReadOnly = true;
            // 
            // clmBOMQuantity
            // 
            this.clmBOMQuantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle47.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.clmBOMQuantity.DefaultCellStyle = dataGridViewCellStyle47;
            resources.ApplyResources(this.clmBOMQuantity, "clmBOMQuantity");
            this.clmBOMQuantity.Name = "clmBOMQuantity";
            this.clmBOMQuantity.ReadOnly = true;
            // 
            // clmBOMUnits
            // 
            this.clmBOMUnits.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle48.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmBOMUnits.DefaultCellStyle = dataGridViewCellStyle48;
            resources.ApplyResources(this.clmBOMUnits, "clmBOMUnits");
            this.clmBOMUnits.Name = "clmBOMUnits";
            this.clmBOMUnits.ReadOnly = true;
            // 
            // tabPADResults
            // 
            this.tabPADResults.Controls.Add(this.panelPAD);
            resources.ApplyResources(this.tabPADResults, "tabPADResults");
            this.tabPADResults.Name = "tabPADResults";
            this.tabPADResults.UseVisualStyleBackColor = true;
            // 
            // panelPAD
            // 
            resources.ApplyResources(this.panelPAD, "panelPAD");
            this.panelPAD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPAD.Controls.Add(this.panelPADDrawing);
            this.panelPAD.Controls.Add(this.dataGridViewPAD);
            this.panelPAD.Name = "panelPAD";
            // 
            // panelPADDrawing
            // 
            resources.ApplyResources(this.panelPADDrawing, "panelPADDrawing");
            this.panelPADDrawing.Name = "panelPADDrawing";
            // 
            // dataGridViewPAD
            // 
            this.dataGridViewPAD.AllowUserToAddRows = false;
            this.dataGridViewPAD.AllowUserToDeleteRows = false;
            this.dataGridViewPAD.AllowUserToResizeColumns = false;
            this.dataGridViewPAD.AllowUserToResizeRows = false;
            dataGridViewCellStyle49.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dataGridViewPAD.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle49;
            this.dataGridViewPAD.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewPAD.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewPAD.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewPAD.ColumnHeadersVisible = false;
            this.dataGridViewPAD.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dvgPADCol1,
            this.dvgPADCol2,
            this.dgvPADCol3,
            this.dgvPADCol4,
            this.dgvPADCol5,
            this.dgvPADCol6});
            resources.ApplyResources(this.dataGridViewPAD, "dataGridViewPAD");
            this.dataGridViewPAD.Name = "dataGridViewPAD";
            this.dataGridViewPAD.ReadOnly = true;
            this.dataGridViewPAD.RowHeadersVisible = false;
            dataGridViewCellStyle50.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dataGridViewPAD.RowsDefaultCellStyle = dataGridViewCellStyle50;
            this.dataGridViewPAD.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dataGridViewPAD.RowTemplate.Height = 23;
            this.dataGridViewPAD.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewPAD.TabStop = false;
            // 
            // dvgPADCol1
            // 
            this.dvgPADCol1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle51.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dvgPADCol1.DefaultCellStyle = dataGridViewCellStyle51;
            resources.ApplyResources(this.dvgPADCol1, "dvgPADCol1");
            this.dvgPADCol1.Name = "dvgPADCol1";
            this.dvgPADCol1.ReadOnly = true;
            // 
            // dvgPADCol2
            // 
            this.dvgPADCol2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle52.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.dvgPADCol2.DefaultCellStyle = dataGridViewCellStyle52;
            resources.ApplyResources(this.dvgPADCol2, "dvgPADCol2");
            this.dvgPADCol2.Name = "dvgPADCol2";
            this.dvgPADCol2.ReadOnly = true;
            // 
            // dgvPADCol3
            // 
            this.dgvPADCol3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dgvPADCol3, "dgvPADCol3");
            this.dgvPADCol3.Name = "dgvPADCol3";
            this.dgvPADCol3.ReadOnly = true;
            // 
            // dgvPADCol4
            // 
            this.dgvPADCol4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dgvPADCol4, "dgvPADCol4");
            this.dgvPADCol4.Name = "dgvPADCol4";
            this.dgvPADCol4.ReadOnly = true;
            // 
            // dgvPADCol5
            // 
            this.dgvPADCol5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dgvPADCol5, "dgvPADCol5");
            this.dgvPADCol5.Name = "dgvPADCol5";
            this.dgvPADCol5.ReadOnly = true;
            // 
            // dgvPADCol6
            // 
            this.dgvPADCol6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dgvPADCol6, "dgvPADCol6");
            this.dgvPADCol6.Name = "dgvPADCol6";
            this.dgvPADCol6.ReadOnly = true;
            // 
            // panelDutyScreen
            // 
            resources.ApplyResources(this.panelDutyScreen, "panelDutyScreen");
            this.panelDutyScreen.Controls.Add(this.panelFluid1);
            this.panelDutyScreen.Controls.Add(this.btnCalc);
            this.panelDutyScreen.Controls.Add(this.gb2ACSimple);
            this.panelDutyScreen.Controls.Add(this.btnRealOutCalc);
            this.panelDutyScreen.Controls.Add(this.btnTauCalc);
            this.panelDutyScreen.Controls.Add(this.btnShoworHideTempGraph);
            this.panelDutyScreen.Controls.Add(this.btnShoworHideResults);
            this.panelDutyScreen.Controls.Add(this.treeViewHeatExchanger);
            this.panelDutyScreen.Controls.Add(this.btnShoworHide2AC);
            this.panelDutyScreen.Controls.Add(this.btnShoworHideConfig);
            this.panelDutyScreen.Controls.Add(this.panelFluid2);
            this.panelDutyScreen.Controls.Add(this.btnShoworHideOptions);
            this.panelDutyScreen.Controls.Add(this.treeViewHeatExchanger2);
            this.panelDutyScreen.Controls.Add(this.flowLayoutPanel1);
            this.panelDutyScreen.Controls.Add(this.mtbNTU1);
            this.panelDutyScreen.Controls.Add(this.mtbLMTD);
            this.panelDutyScreen.Controls.Add(this.mtbNTU2);
            this.panelDutyScreen.Controls.Add(this.gbInputMode);
            this.panelDutyScreen.Controls.Add(this.lblNTU);
            this.panelDutyScreen.Name = "panelDutyScreen";
            this.panelDutyScreen.Click += new System.EventHandler(this.panelDutyScreen_Click);
            this.panelDutyScreen.Resize += new System.EventHandler(this.panelDutyScreen_Resize);
            // 
            // panelFluid1
            // 
            this.panelFluid1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelFluid1.Controls.Add(this.lblConcentration1Unit);
            this.panelFluid1.Controls.Add(this.lblConcentration1);
            this.panelFluid1.Controls.Add(this.mtbConcentration1);
            this.panelFluid1.Controls.Add(this.cbPhase1);
            this.panelFluid1.Controls.Add(this.lblPhase1);
            this.panelFluid1.Controls.Add(this.lblGasPressure1Unit);
            this.panelFluid1.Controls.Add(this.lblPressure1);
            this.panelFluid1.Controls.Add(this.mtbGasPressure1);
            resources.ApplyResources(this.panelFluid1, "panelFluid1");
            this.panelFluid1.Name = "panelFluid1";
            // 
            // lblConcentration1Unit
            // 
            resources.ApplyResources(this.lblConcentration1Unit, "lblConcentration1Unit");
            this.lblConcentration1Unit.Name = "lblConcentration1Unit";
            // 
            // lblConcentration1
            // 
            resources.ApplyResources(this.lblConcentration1, "lblConcentration1");
            this.lblConcentration1.Name = "lblConcentration1";
            // 
            // mtbConcentration1
            // 
            resources.ApplyResources(this.mtbConcentration1, "mtbConcentration1");
            this.mtbConcentration1.Name = "mtbConcentration1";
            this.mtbConcentration1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbConcentration1.TextChanged += new System.EventHandler(this.mtbConcentration1_TextChanged);
            this.mtbConcentration1.Enter += new System.EventHandler(this.mtbEnter);
            this.mtbConcentration1.Leave += new System.EventHandler(this.mtbLeaveLMTDcalcPersent);
            // 
            // cbPhase1
            // 
            this.cbPhase1.BackColor = System.Drawing.SystemColors.Window;
            this.cbPhase1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbPhase1, "cbPhase1");
            this.cbPhase1.FormattingEnabled = true;
            this.cbPhase1.Name = "cbPhase1";
            this.cbPhase1.TabStop = false;
            this.cbPhase1.TextChanged += new System.EventHandler(this.cbPhase1_TextChanged);
            this.cbPhase1.SelectedIndexChanged += new System.EventHandler(this.cbPhase1_TextChanged);
            // 
            // lblPhase1
            // 
            resources.ApplyResources(this.lblPhase1, "lblPhase1");
            this.lblPhase1.Name = "lblPhase1";
            // 
            // lblGasPressure1Unit
            // 
            resources.ApplyResources(this.lblGasPressure1Unit, "lblGasPressure1Unit");
            this.lblGasPressure1Unit.Name = "lblGasPressure1Unit";
            // 
            // lblPressure1
            // 
            resources.ApplyResources(this.lblPressure1, "lblPressure1");
            this.lblPressure1.Name = "lblPressure1";
            // 
            // mtbGasPressure1
            // 
            resources.ApplyResources(this.mtbGasPressure1, "mtbGasPressure1");
            this.mtbGasPressure1.Name = "mtbGasPressure1";
            this.mtbGasPressure1.TabStop = false;
            this.mtbGasPressure1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbGasPressure1.TextChanged += new System.EventHandler(this.mtbGasPressure1_TextChanged);
            this.mtbGasPressure1.Enter += new System.EventHandler(this.mtbEnter);
            this.mtbGasPressure1.Leave += new System.EventHandler(this.mtbLeaveLMTDcalcPress);
            // 
            // btnCalc
            // 
            resources.ApplyResources(this.btnCalc, "btnCalc");
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.Tag = "Calc";
            this.btnCalc.UseVisualStyleBackColor = true;
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            this.btnCalc.Enter += new System.EventHandler(this.btnEnter);
            this.btnCalc.Leave += new System.EventHandler(this.btnLeave);
            // 
            // gb2ACSimple
            // 
            this.gb2ACSimple.Controls.Add(this.lblMaxPressDropACUnits);
            this.gb2ACSimple.Controls.Add(this.mtbMaxPressDropAC);
            this.gb2ACSimple.Controls.Add(this.lblMaxPressDropAC);
            this.gb2ACSimple.Controls.Add(this.lblFlowRateACUnits);
            this.gb2ACSimple.Controls.Add(this.mtbFlowRateAC);
            this.gb2ACSimple.Controls.Add(this.cbFlowRateAC);
            this.gb2ACSimple.Controls.Add(this.lblFlowRateAC);
            resources.ApplyResources(this.gb2ACSimple, "gb2ACSimple");
            this.gb2ACSimple.Name = "gb2ACSimple";
            this.gb2ACSimple.TabStop = false;
            // 
            // lblMaxPressDropACUnits
            // 
            resources.ApplyResources(this.lblMaxPressDropACUnits, "lblMaxPressDropACUnits");
            this.lblMaxPressDropACUnits.Name = "lblMaxPressDropACUnits";
            // 
            // mtbMaxPressDropAC
            // 
            resources.ApplyResources(this.mtbMaxPressDropAC, "mtbMaxPressDropAC");
            this.mtbMaxPressDropAC.Name = "mtbMaxPressDropAC";
            this.mtbMaxPressDropAC.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbMaxPressDropAC.Enter += new System.EventHandler(this.mtbEnter);
            this.mtbMaxPressDropAC.Leave += new System.EventHandler(this.mtbLeavePositiveF);
            // 
            // lblMaxPressDropAC
            // 
            resources.ApplyResources(this.lblMaxPressDropAC, "lblMaxPressDropAC");
            this.lblMaxPressDropAC.Name = "lblMaxPressDropAC";
            // 
            // lblFlowRateACUnits
            // 
            resources.ApplyResources(this.lblFlowRateACUnits, "lblFlowRateACUnits");
            this.lblFlowRateACUnits.Name = "lblFlowRateACUnits";
            // 
            // mtbFlowRateAC
            // 
            resources.ApplyResources(this.mtbFlowRateAC, "mtbFlowRateAC");
            this.mtbFlowRateAC.Name = "mtbFlowRateAC";
            this.mtbFlowRateAC.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbFlowRateAC.Enter += new System.EventHandler(this.mtbEnter);
            this.mtbFlowRateAC.Leave += new System.EventHandler(this.mtbLeavePositiveF);
            // 
            // cbFlowRateAC
            // 
            this.cbFlowRateAC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFlowRateAC.FormattingEnabled = true;
            resources.ApplyResources(this.cbFlowRateAC, "cbFlowRateAC");
            this.cbFlowRateAC.Name = "cbFlowRateAC";
            this.cbFlowRateAC.TabStop = false;
            this.cbFlowRateAC.SelectedIndexChanged += new System.EventHandler(this.cbFlowRateAC_SelectedIndexChanged);
            // 
            // lblFlowRateAC
            // 
            resources.ApplyResources(this.lblFlowRateAC, "lblFlowRateAC");
            this.lblFlowRateAC.Name = "lblFlowRateAC";
            // 
            // btnRealOutCalc
            // 
            resources.ApplyResources(this.btnRealOutCalc, "btnRealOutCalc");
            this.btnRealOutCalc.Name = "btnRealOutCalc";
            this.btnRealOutCalc.Tag = "ROT Calc";
            this.btnRealOutCalc.UseVisualStyleBackColor = true;
            this.btnRealOutCalc.Click += new System.EventHandler(this.btnRealOutCalc_Click);
            this.btnRealOutCalc.Enter += new System.EventHandler(this.btnEnter);
            this.btnRealOutCalc.Leave += new System.EventHandler(this.btnLeave);
            // 
            // btnTauCalc
            // 
            resources.ApplyResources(this.btnTauCalc, "btnTauCalc");
            this.btnTauCalc.Name = "btnTauCalc";
            this.btnTauCalc.UseVisualStyleBackColor = true;
            this.btnTauCalc.Click += new System.EventHandler(this.btnTauCalc_Click);
            this.btnTauCalc.Enter += new System.EventHandler(this.btnEnter);
            this.btnTauCalc.Leave += new System.EventHandler(this.btnLeave);
            // 
            // btnShoworHideTempGraph
            // 
            resources.ApplyResources(this.btnShoworHideTempGraph, "btnShoworHideTempGraph");
            this.btnShoworHideTempGraph.Name = "btnShoworHideTempGraph";
            this.btnShoworHideTempGraph.TabStop = false;
            this.btnShoworHideTempGraph.UseVisualStyleBackColor = true;
            this.btnShoworHideTempGraph.Click += new System.EventHandler(this.btnShoworhideTempGraph_Click);
            this.btnShoworHideTempGraph.Enter += new System.EventHandler(this.btnEnter);
            this.btnShoworHideTempGraph.Leave += new System.EventHandler(this.btnLeave);
            // 
            // btnShoworHideResults
            // 
            resources.ApplyResources(this.btnShoworHideResults, "btnShoworHideResults");
            this.btnShoworHideResults.Name = "btnShoworHideResults";
            this.btnShoworHideResults.TabStop = false;
            this.btnShoworHideResults.UseVisualStyleBackColor = true;
            this.btnShoworHideResults.Click += new System.EventHandler(this.btnShoworHideResults_Click);
            this.btnShoworHideResults.Enter += new System.EventHandler(this.btnEnter);
            this.btnShoworHideResults.Leave += new System.EventHandler(this.btnLeave);
            // 
            // treeViewHeatExchanger
            // 
            resources.ApplyResources(this.treeViewHeatExchanger, "treeViewHeatExchanger");
            this.treeViewHeatExchanger.Name = "treeViewHeatExchanger";
            this.treeViewHeatExchanger.TabStop = false;
            this.treeViewHeatExchanger.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.SettvHexBeforeSlect);
            this.treeViewHeatExchanger.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.SettvHexNodeMouseClick);
            // 
            // btnShoworHide2AC
            // 
            resources.ApplyResources(this.btnShoworHide2AC, "btnShoworHide2AC");
            this.btnShoworHide2AC.Name = "btnShoworHide2AC";
            this.btnShoworHide2AC.UseVisualStyleBackColor = true;
            this.btnShoworHide2AC.Click += new System.EventHandler(this.btnShoworHide2AC_Click);
            this.btnShoworHide2AC.Enter += new System.EventHandler(this.btnEnter);
            this.btnShoworHide2AC.Leave += new System.EventHandler(this.btnLeave);
            // 
            // btnShoworHideConfig
            // 
            resources.ApplyResources(this.btnShoworHideConfig, "btnShoworHideConfig");
            this.btnShoworHideConfig.Name = "btnShoworHideConfig";
            this.btnShoworHideConfig.UseVisualStyleBackColor = true;
            this.btnShoworHideConfig.Click += new System.EventHandler(this.btnShoworHideConfig_Click);
            this.btnShoworHideConfig.Enter += new System.EventHandler(this.btnEnter);
            this.btnShoworHideConfig.Leave += new System.EventHandler(this.btnLeave);
            // 
            // panelFluid2
            // 
            this.panelFluid2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelFluid2.Controls.Add(this.lblConcentration2Unit);
            this.panelFluid2.Controls.Add(this.lblConcentration2);
            this.panelFluid2.Controls.Add(this.mtbConcentration2);
            this.panelFluid2.Controls.Add(this.cbPhase2);
            this.panelFluid2.Controls.Add(this.lblPhase2);
            this.panelFluid2.Controls.Add(this.lblGasPressure2Unit);
            this.panelFluid2.Controls.Add(this.lblPressure2);
            this.panelFluid2.Controls.Add(this.mtbGasPressure2);
            resources.ApplyResources(this.panelFluid2, "panelFluid2");
            this.panelFluid2.Name = "panelFluid2";
            // 
            // lblConcentration2Unit
            // 
            resources.ApplyResources(this.lblConcentration2Unit, "lblConcentration2Unit");
            this.lblConcentration2Unit.Name = "lblConcentration2Unit";
            // 
            // lblConcentration2
            // 
            resources.ApplyResources(this.lblConcentration2, "lblConcentration2");
            this.lblConcentration2.Name = "lblConcentration2";
            // 
            // mtbConcentration2
            // 
            resources.ApplyResources(this.mtbConcentration2, "mtbConcentration2");
            this.mtbConcentration2.Name = "mtbConcentration2";
            this.mtbConcentration2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbConcentration2.TextChanged += new System.EventHandler(this.mtbConcentration2_TextChanged);
            this.mtbConcentration2.Enter += new System.EventHandler(this.mtbEnter);
            this.mtbConcentration2.Leave += new System.EventHandler(this.mtbLeaveLMTDcalcPersent);
            // 
            // cbPhase2
            // 
            this.cbPhase2.BackColor = System.Drawing.SystemColors.Window;
            this.cbPhase2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbPhase2, "cbPhase2");
            this.cbPhase2.FormattingEnabled = true;
            this.cbPhase2.Name = "cbPhase2";
            this.cbPhase2.TabStop = false;
            this.cbPhase2.TextChanged += new System.EventHandler(this.cbPhase2_TextChanged);
            this.cbPhase2.SelectedIndexChanged += new System.EventHandler(this.cbPhase2_TextChanged);
            // 
            // lblPhase2
            // 
            resources.ApplyResources(this.lblPhase2, "lblPhase2");
            this.lblPhase2.Name = "lblPhase2";
            // 
            // lblGasPressure2Unit
            // 
            resources.ApplyResources(this.lblGasPressure2Unit, "lblGasPressure2Unit");
            this.lblGasPressure2Unit.Name = "lblGasPressure2Unit";
            // 
            // lblPressure2
            // 
            resources.ApplyResources(this.lblPressure2, "lblPressure2");
            this.lblPressure2.Name = "lblPressure2";
            // 
            // mtbGasPressure2
            // 
            resources.ApplyResources(this.mtbGasPressure2, "mtbGasPressure2");
            this.mtbGasPressure2.Name = "mtbGasPressure2";
            this.mtbGasPressure2.TabStop = false;
            this.mtbGasPressure2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbGasPressure2.TextChanged += new System.EventHandler(this.mtbGasPressure2_TextChanged);
            this.mtbGasPressure2.Enter += new System.EventHandler(this.mtbEnter);
            this.mtbGasPressure2.Leave += new System.EventHandler(this.mtbLeaveLMTDcalcPress);
            // 
            // btnShoworHideOptions
            // 
            resources.ApplyResources(this.btnShoworHideOptions, "btnShoworHideOptions");
            this.btnShoworHideOptions.Name = "btnShoworHideOptions";
            this.btnShoworHideOptions.UseVisualStyleBackColor = true;
            this.btnShoworHideOptions.Click += new System.EventHandler(this.btnShoworHideOptions_Click);
            this.btnShoworHideOptions.Enter += new System.EventHandler(this.btnEnter);
            this.btnShoworHideOptions.Leave += new System.EventHandler(this.btnLeave);
            // 
            // treeViewHeatExchanger2
            // 
            resources.ApplyResources(this.treeViewHeatExchanger2, "treeViewHeatExchanger2");
            this.treeViewHeatExchanger2.Name = "treeViewHeatExchanger2";
            this.treeViewHeatExchanger2.TabStop = false;
            this.treeViewHeatExchanger2.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.SettvHexBeforeSlect);
            this.treeViewHeatExchanger2.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.SettvHexNodeMouseClick);
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.panelLabels);
            this.flowLayoutPanel1.Controls.Add(this.panelInputs);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // panelLabels
            // 
            resources.ApplyResources(this.panelLabels, "panelLabels");
            this.panelLabels.Controls.Add(this.lblPerfomanceMode);
            this.panelLabels.Controls.Add(this.lblHeatExchangerType);
            this.panelLabels.Controls.Add(this.lblOutletTemp);
            this.panelLabels.Controls.Add(this.lblInletTemp);
            this.panelLabels.Controls.Add(this.lblLoad);
            this.panelLabels.Controls.Add(this.lblFluid);
            this.panelLabels.Controls.Add(this.lblPlateNumber);
            this.panelLabels.Controls.Add(this.lblFlowRate);
            this.panelLabels.Controls.Add(this.lblMaxPressDrop);
            this.panelLabels.Controls.Add(this.lblPassNumber);
            this.panelLabels.Name = "panelLabels";
            this.panelLabels.Click += new System.EventHandler(this.panelLabels_Click);
            // 
            // lblPerfomanceMode
            // 
            resources.ApplyResources(this.lblPerfomanceMode, "lblPerfomanceMode");
            this.lblPerfomanceMode.Name = "lblPerfomanceMode";
            // 
            // lblHeatExchangerType
            // 
            resources.ApplyResources(this.lblHeatExchangerType, "lblHeatExchangerType");
            this.lblHeatExchangerType.Name = "lblHeatExchangerType";
            // 
            // lblOutletTemp
            // 
            resources.ApplyResources(this.lblOutletTemp, "lblOutletTemp");
            this.lblOutletTemp.Name = "lblOutletTemp";
            this.lblOutletTemp.Tag = "The Duty";
            // 
            // lblInletTemp
            // 
            resources.ApplyResources(this.lblInletTemp, "lblInletTemp");
            this.lblInletTemp.Name = "lblInletTemp";
            this.lblInletTemp.Tag = "The Duty";
            // 
            // lblLoad
            // 
            resources.ApplyResources(this.lblLoad, "lblLoad");
            this.lblLoad.Name = "lblLoad";
            this.lblLoad.Tag = "The Duty";
            // 
            // lblFluid
            // 
            resources.ApplyResources(this.lblFluid, "lblFluid");
            this.lblFluid.Name = "lblFluid";
            // 
            // lblPlateNumber
            // 
            resources.ApplyResources(this.lblPlateNumber, "lblPlateNumber");
            this.lblPlateNumber.Name = "lblPlateNumber";
            // 
            // lblFlowRate
            // 
            resources.ApplyResources(this.lblFlowRate, "lblFlowRate");
            this.lblFlowRate.Name = "lblFlowRate";
            this.lblFlowRate.Tag = "The Duty";
            // 
            // lblMaxPressDrop
            // 
            resources.ApplyResources(this.lblMaxPressDrop, "lblMaxPressDrop");
            this.lblMaxPressDrop.Name = "lblMaxPressDrop";
            // 
            // lblPassNumber
            // 
            resources.ApplyResources(this.lblPassNumber, "lblPassNumber");
            this.lblPassNumber.Name = "lblPassNumber";
            // 
            // panelInputs
            // 
            resources.ApplyResources(this.panelInputs, "panelInputs");
            this.panelInputs.Controls.Add(this.cbHeatExchanger2);
            this.panelInputs.Controls.Add(this.lblFlowSide2Unit);
            this.panelInputs.Controls.Add(this.cbHeatExchanger);
            this.panelInputs.Controls.Add(this.cbFlowRate2);
            this.panelInputs.Controls.Add(this.lblInletTemp1Unit);
            this.panelInputs.Controls.Add(this.cbFluid2);
            this.panelInputs.Controls.Add(this.mtbInletTemp1);
            this.panelInputs.Controls.Add(this.cbPlateNumber2);
            this.panelInputs.Controls.Add(this.mtbOutletTemp1);
            this.panelInputs.Controls.Add(this.lblMargin);
            this.panelInputs.Controls.Add(this.mtbPressDrop2);
            this.panelInputs.Controls.Add(this.cbPerformanceMode);
            this.panelInputs.Controls.Add(this.mtbFlowSide2);
            this.panelInputs.Controls.Add(this.mtbLoad);
            this.panelInputs.Controls.Add(this.lblOutletTemp2Unit);
            this.panelInputs.Controls.Add(this.cbPlateNumber);
            this.panelInputs.Controls.Add(this.cbPassNumber2);
            this.panelInputs.Controls.Add(this.lblLoadUnit);
            this.panelInputs.Controls.Add(this.mtbInletTemp2);
            this.panelInputs.Controls.Add(this.lblSide1);
            this.panelInputs.Controls.Add(this.lblDp2Unit);
            this.panelInputs.Controls.Add(this.lblOutletTemp1Unit);
            this.panelInputs.Controls.Add(this.lblSide2);
            this.panelInputs.Controls.Add(this.cbPassNumber1);
            this.panelInputs.Controls.Add(this.mtbOutletTemp2);
            this.panelInputs.Controls.Add(this.mtbFlowSide1);
            this.panelInputs.Controls.Add(this.lblInletTemp2Unit);
            this.panelInputs.Controls.Add(this.lblFlowSide1Unit);
            this.panelInputs.Controls.Add(this.lblMarginUnit);
            this.panelInputs.Controls.Add(this.cbFluid1);
            this.panelInputs.Controls.Add(this.mtbMargin);
            this.panelInputs.Controls.Add(this.mtbPressDrop1);
            this.panelInputs.Controls.Add(this.lblDp1Unit);
            this.panelInputs.Controls.Add(this.cbFlowRate1);
            this.panelInputs.Name = "panelInputs";
            this.panelInputs.Click += new System.EventHandler(this.panelInputs_Click);
            // 
            // cbHeatExchanger2
            // 
            this.cbHeatExchanger2.DropDownHeight = 1;
            this.cbHeatExchanger2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatExchanger2.FormattingEnabled = true;
            resources.ApplyResources(this.cbHeatExchanger2, "cbHeatExchanger2");
            this.cbHeatExchanger2.Name = "cbHeatExchanger2";
            this.cbHeatExchanger2.TabStop = false;
            this.cbHeatExchanger2.TextChanged += new System.EventHandler(this.cbHeatExchanger2_TextChanged);
            this.cbHeatExchanger2.SelectedIndexChanged += new System.EventHandler(this.cbHeatExchanger2_TextChanged);
            this.cbHeatExchanger2.Click += new System.EventHandler(this.cbHeatExchanger2_Click);
            // 
            // lblFlowSide2Unit
            // 
            resources.ApplyResources(this.lblFlowSide2Unit, "lblFlowSide2Unit");
            this.lblFlowSide2Unit.Name = "lblFlowSide2Unit";
            // 
            // cbHeatExchanger
            // 
            this.cbHeatExchanger.DropDownHeight = 1;
            this.cbHeatExchanger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatExchanger.FormattingEnabled = true;
            resources.ApplyResources(this.cbHeatExchanger, "cbHeatExchanger");
            this.cbHeatExchanger.Name = "cbHeatExchanger";
            this.cbHeatExchanger.TabStop = false;
            this.cbHeatExchanger.TextChanged += new System.EventHandler(this.cbHeatExchanger_TextChanged);
            this.cbHeatExchanger.SelectedIndexChanged += new System.EventHandler(this.cbHeatExchanger_TextChanged);
            this.cbHeatExchanger.Click += new System.EventHandler(this.cbHeatExchanger_Click);
            // 
            // cbFlowRate2
            // 
            this.cbFlowRate2.BackColor = System.Drawing.SystemColors.Window;
            this.cbFlowRate2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFlowRate2.FormattingEnabled = true;
            resources.ApplyResources(this.cbFlowRate2, "cbFlowRate2");
            this.cbFlowRate2.Name = "cbFlowRate2";
            this.cbFlowRate2.TabStop = false;
            this.cbFlowRate2.SelectedIndexChanged += new System.EventHandler(this.cbFlowRate2_SelectedIndexChanged);
            // 
            // lblInletTemp1Unit
            // 
            resources.ApplyResources(this.lblInletTemp1Unit, "lblInletTemp1Unit");
            this.lblInletTemp1Unit.Name = "lblInletTemp1Unit";
            // 
            // cbFluid2
            // 
            this.cbFluid2.BackColor = System.Drawing.SystemColors.Window;
            this.cbFluid2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFluid2.FormattingEnabled = true;
            resources.ApplyResources(this.cbFluid2, "cbFluid2");
            this.cbFluid2.Name = "cbFluid2";
            this.cbFluid2.TabStop = false;
            this.cbFluid2.SelectedIndexChanged += new System.EventHandler(this.cbFluid2_SelectedIndexChanged);
            this.cbFluid2.MouseEnter += new System.EventHandler(this.cbFluid2_MouseEnter);
            // 
            // mtbInletTemp1
            // 
            resources.ApplyResources(this.mtbInletTemp1, "mtbInletTemp1");
            this.mtbInletTemp1.Name = "mtbInletTemp1";
            this.mtbInletTemp1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbInletTemp1.TextChanged += new System.EventHandler(this.mtbInletTemp1_TextChanged);
            this.mtbInletTemp1.Enter += new System.EventHandler(this.mtbEnter);
            this.mtbInletTemp1.Leave += new System.EventHandler(this.mtbLeaveLMTDcalcTemp);
            // 
            // cbPlateNumber2
            // 
            this.cbPlateNumber2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlateNumber2.FormattingEnabled = true;
            resources.ApplyResources(this.cbPlateNumber2, "cbPlateNumber2");
            this.cbPlateNumber2.Name = "cbPlateNumber2";
            this.cbPlateNumber2.TabStop = false;
            this.cbPlateNumber2.SelectedIndexChanged += new System.EventHandler(this.cbPlateNumber2_SelectedIndexChanged);
            // 
            // mtbOutletTemp1
            // 
            resources.ApplyResources(this.mtbOutletTemp1, "mtbOutletTemp1");
            this.mtbOutletTemp1.Name = "mtbOutletTemp1";
            this.mtbOutletTemp1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbOutletTemp1.TextChanged += new System.EventHandler(this.mtbOutletTemp1_TextChanged);
            this.mtbOutletTemp1.Enter += new System.EventHandler(this.mtbEnter);
            this.mtbOutletTemp1.Leave += new System.EventHandler(this.mtbLeaveLMTDcalcTemp);
            // 
            // lblMargin
            // 
            resources.ApplyResources(this.lblMargin, "lblMargin");
            this.lblMargin.Name = "lblMargin";
            this.lblMargin.Tag = "Surface Margin";
            // 
            // mtbPressDrop2
            // 
            resources.ApplyResources(this.mtbPressDrop2, "mtbPressDrop2");
            this.mtbPressDrop2.Name = "mtbPressDrop2";
            this.mtbPressDrop2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbPressDrop2.TextChanged += new System.EventHandler(this.mtbPressDrop2_TextChanged);
            this.mtbPressDrop2.Enter += new System.EventHandler(this.mtbEnter);
            this.mtbPressDrop2.Leave += new System.EventHandler(this.mtbLeavePositiveF);
            // 
            // cbPerformanceMode
            // 
            this.cbPerformanceMode.BackColor = System.Drawing.SystemColors.Window;
            this.cbPerformanceMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPerformanceMode.FormattingEnabled = true;
            resources.ApplyResources(this.cbPerformanceMode, "cbPerformanceMode");
            this.cbPerformanceMode.Name = "cbPerformanceMode";
            this.cbPerformanceMode.TabStop = false;
            this.cbPerformanceMode.SelectedIndexChanged += new System.EventHandler(this.cbPerformanceMode_SelectedIndexChanged);
            // 
            // mtbFlowSide2
            // 
            resources.ApplyResources(this.mtbFlowSide2, "mtbFlowSide2");
            this.mtbFlowSide2.Name = "mtbFlowSide2";
            this.mtbFlowSide2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbFlowSide2.TextChanged += new System.EventHandler(this.mtbFlowSide2_TextChanged);
            this.mtbFlowSide2.Enter += new System.EventHandler(this.mtbEnter);
            this.mtbFlowSide2.Leave += new System.EventHandler(this.mtbLeaveLMTDcalcFlow);
            // 
            // mtbLoad
            // 
            resources.ApplyResources(this.mtbLoad, "mtbLoad");
            this.mtbLoad.Name = "mtbLoad";
            this.mtbLoad.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbLoad.TextChanged += new System.EventHandler(this.mtbLoad_TextChanged);
            this.mtbLoad.Enter += new System.EventHandler(this.mtbEnter);
            this.mtbLoad.Leave += new System.EventHandler(this.mtbLeaveLMTDcalcPositiveF);
            // 
            // lblOutletTemp2Unit
            // 
            resources.ApplyResources(this.lblOutletTemp2Unit, "lblOutletTemp2Unit");
            this.lblOutletTemp2Unit.Name = "lblOutletTemp2Unit";
            // 
            // cbPlateNumber
            // 
            this.cbPlateNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlateNumber.FormattingEnabled = true;
            resources.ApplyResources(this.cbPlateNumber, "cbPlateNumber");
            this.cbPlateNumber.Name = "cbPlateNumber";
            this.cbPlateNumber.TabStop = false;
            this.cbPlateNumber.SelectedIndexChanged += new System.EventHandler(this.cbPlateNumber_SelectedIndexChanged);
            // 
            // cbPassNumber2
            // 
            this.cbPassNumber2.BackColor = System.Drawing.SystemColors.Window;
            this.cbPassNumber2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPassNumber2.FormattingEnabled = true;
            resources.ApplyResources(this.cbPassNumber2, "cbPassNumber2");
            this.cbPassNumber2.Name = "cbPassNumber2";
            this.cbPassNumber2.TabStop = false;
            this.cbPassNumber2.SelectedIndexChanged += new System.EventHandler(this.cbPassNumber2_SelectedIndexChanged);
            // 
            // lblLoadUnit
            // 
            resources.ApplyResources(this.lblLoadUnit, "lblLoadUnit");
            this.lblLoadUnit.Name = "lblLoadUnit";
            // 
            // mtbInletTemp2
            // 
            resources.ApplyResources(this.mtbInletTemp2, "mtbInletTemp2");
            this.mtbInletTemp2.Name = "mtbInletTemp2";
            this.mtbInletTemp2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbInletTemp2.TextChanged += new System.EventHandler(this.mtbInletTemp2_TextChanged);
            this.mtbInletTemp2.Enter += new System.EventHandler(this.mtbEnter);
            this.mtbInletTemp2.Leave += new System.EventHandler(this.mtbLeaveLMTDcalcTemp);
            // 
            // lblSide1
            // 
            resources.ApplyResources(this.lblSide1, "lblSide1");
            this.lblSide1.Name = "lblSide1";
            // 
            // lblDp2Unit
            // 
            resources.ApplyResources(this.lblDp2Unit, "lblDp2Unit");
            this.lblDp2Unit.Name = "lblDp2Unit";
            // 
            // lblOutletTemp1Unit
            // 
            resources.ApplyResources(this.lblOutletTemp1Unit, "lblOutletTemp1Unit");
            this.lblOutletTemp1Unit.Name = "lblOutletTemp1Unit";
            // 
            // lblSide2
            // 
            resources.ApplyResources(this.lblSide2, "lblSide2");
            this.lblSide2.Name = "lblSide2";
            // 
            // cbPassNumber1
            // 
            this.cbPassNumber1.BackColor = System.Drawing.SystemColors.Window;
            this.cbPassNumber1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPassNumber1.FormattingEnabled = true;
            resources.ApplyResources(this.cbPassNumber1, "cbPassNumber1");
            this.cbPassNumber1.Name = "cbPassNumber1";
            this.cbPassNumber1.TabStop = false;
            this.cbPassNumber1.SelectedIndexChanged += new System.EventHandler(this.cbPassNumber1_SelectedIndexChanged);
            // 
            // mtbOutletTemp2
            // 
            resources.ApplyResources(this.mtbOutletTemp2, "mtbOutletTemp2");
            this.mtbOutletTemp2.Name = "mtbOutletTemp2";
            this.mtbOutletTemp2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbOutletTemp2.TextChanged += new System.EventHandler(this.mtbOutletTemp2_TextChanged);
            this.mtbOutletTemp2.Enter += new System.EventHandler(this.mtbEnter);
            this.mtbOutletTemp2.Leave += new System.EventHandler(this.mtbLeaveLMTDcalcTemp);
            // 
            // mtbFlowSide1
            // 
            resources.ApplyResources(this.mtbFlowSide1, "mtbFlowSide1");
            this.mtbFlowSide1.Name = "mtbFlowSide1";
            this.mtbFlowSide1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbFlowSide1.TextChanged += new System.EventHandler(this.mtbFlowSide1_TextChanged);
            this.mtbFlowSide1.Enter += new System.EventHandler(this.mtbEnter);
            this.mtbFlowSide1.Leave += new System.EventHandler(this.mtbLeaveLMTDcalcFlow);
            // 
            // lblInletTemp2Unit
            // 
            resources.ApplyResources(this.lblInletTemp2Unit, "lblInletTemp2Unit");
            this.lblInletTemp2Unit.Name = "lblInletTemp2Unit";
            // 
            // lblFlowSide1Unit
            // 
            resources.ApplyResources(this.lblFlowSide1Unit, "lblFlowSide1Unit");
            this.lblFlowSide1Unit.Name = "lblFlowSide1Unit";
            // 
            // lblMarginUnit
            // 
            resources.ApplyResources(this.lblMarginUnit, "lblMarginUnit");
            this.lblMarginUnit.Name = "lblMarginUnit";
            // 
            // cbFluid1
            // 
            this.cbFluid1.BackColor = System.Drawing.SystemColors.Window;
            this.cbFluid1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFluid1.FormattingEnabled = true;
            resources.ApplyResources(this.cbFluid1, "cbFluid1");
            this.cbFluid1.Name = "cbFluid1";
            this.cbFluid1.TabStop = false;
            this.cbFluid1.SelectedIndexChanged += new System.EventHandler(this.cbFluid1_SelectedIndexChanged);
            this.cbFluid1.MouseEnter += new System.EventHandler(this.cbFluid1_MouseEnter);
            // 
            // mtbMargin
            // 
            resources.ApplyResources(this.mtbMargin, "mtbMargin");
            this.mtbMargin.Name = "mtbMargin";
            this.mtbMargin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbMargin.TextChanged += new System.EventHandler(this.mtbMargin_TextChanged);
            this.mtbMargin.Enter += new System.EventHandler(this.mtbEnter);
            this.mtbMargin.Leave += new System.EventHandler(this.mtbMargin_Leave);
            // 
            // mtbPressDrop1
            // 
            resources.ApplyResources(this.mtbPressDrop1, "mtbPressDrop1");
            this.mtbPressDrop1.Name = "mtbPressDrop1";
            this.mtbPressDrop1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbPressDrop1.TextChanged += new System.EventHandler(this.mtbPressDrop1_TextChanged);
            this.mtbPressDrop1.Enter += new System.EventHandler(this.mtbEnter);
            this.mtbPressDrop1.Leave += new System.EventHandler(this.mtbLeavePositiveF);
            // 
            // lblDp1Unit
            // 
            resources.ApplyResources(this.lblDp1Unit, "lblDp1Unit");
            this.lblDp1Unit.Name = "lblDp1Unit";
            // 
            // cbFlowRate1
            // 
            this.cbFlowRate1.BackColor = System.Drawing.SystemColors.Window;
            this.cbFlowRate1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFlowRate1.FormattingEnabled = true;
            resources.ApplyResources(this.cbFlowRate1, "cbFlowRate1");
            this.cbFlowRate1.Name = "cbFlowRate1";
            this.cbFlowRate1.TabStop = false;
            this.cbFlowRate1.SelectedIndexChanged += new System.EventHandler(this.cbFlowRate1_SelectedIndexChanged);
            // 
            // mtbNTU1
            // 
            this.mtbNTU1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.mtbNTU1, "mtbNTU1");
            this.mtbNTU1.Name = "mtbNTU1";
            this.mtbNTU1.TabStop = false;
            // 
            // mtbLMTD
            // 
            this.mtbLMTD.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.mtbLMTD, "mtbLMTD");
            this.mtbLMTD.Name = "mtbLMTD";
            this.mtbLMTD.TabStop = false;
            // 
            // mtbNTU2
            // 
            this.mtbNTU2.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.mtbNTU2, "mtbNTU2");
            this.mtbNTU2.Name = "mtbNTU2";
            this.mtbNTU2.TabStop = false;
            // 
            // gbInputMode
            // 
            resources.ApplyResources(this.gbInputMode, "gbInputMode");
            this.gbInputMode.Controls.Add(this.flowLayoutPanel3);
            this.gbInputMode.Name = "gbInputMode";
            this.gbInputMode.TabStop = false;
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Controls.Add(this.rdbDesign);
            this.flowLayoutPanel3.Controls.Add(this.rdbRating);
            this.flowLayoutPanel3.Controls.Add(this.rdbPerformance);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // rdbDesign
            // 
            resources.ApplyResources(this.rdbDesign, "rdbDesign");
            this.rdbDesign.Checked = true;
            this.rdbDesign.Name = "rdbDesign";
            this.rdbDesign.TabStop = true;
            this.rdbDesign.Tag = "Design Mode";
            this.rdbDesign.UseVisualStyleBackColor = true;
            this.rdbDesign.CheckedChanged += new System.EventHandler(this.rdbDesign_CheckedChanged);
            // 
            // rdbRating
            // 
            resources.ApplyResources(this.rdbRating, "rdbRating");
            this.rdbRating.Name = "rdbRating";
            this.rdbRating.Tag = "Rating Mode";
            this.rdbRating.UseVisualStyleBackColor = true;
            // 
            // rdbPerformance
            // 
            resources.ApplyResources(this.rdbPerformance, "rdbPerformance");
            this.rdbPerformance.Name = "rdbPerformance";
            this.rdbPerformance.Tag = "Performance Mode";
            this.rdbPerformance.UseVisualStyleBackColor = true;
            this.rdbPerformance.CheckedChanged += new System.EventHandler(this.rdbPerformance_CheckedChanged);
            // 
            // lblNTU
            // 
            resources.ApplyResources(this.lblNTU, "lblNTU");
            this.lblNTU.Name = "lblNTU";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.splitContainerOptions, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelDutyScreen, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblConfigHEX1LeftBracket
            // 
            resources.ApplyResources(this.lblConfigHEX1LeftBracket, "lblConfigHEX1LeftBracket");
            this.lblConfigHEX1LeftBracket.Name = "lblConfigHEX1LeftBracket";
            // 
            // lblConfigHEX2LeftBracket
            // 
            resources.ApplyResources(this.lblConfigHEX2LeftBracket, "lblConfigHEX2LeftBracket");
            this.lblConfigHEX2LeftBracket.Name = "lblConfigHEX2LeftBracket";
            // 
            // lblConfigHEX1RightBracket
            // 
            resources.ApplyResources(this.lblConfigHEX1RightBracket, "lblConfigHEX1RightBracket");
            this.lblConfigHEX1RightBracket.Name = "lblConfigHEX1RightBracket";
            // 
            // lblConfigHEX2RightBracket
            // 
            resources.ApplyResources(this.lblConfigHEX2RightBracket, "lblConfigHEX2RightBracket");
            this.lblConfigHEX2RightBracket.Name = "lblConfigHEX2RightBracket";
            // 
            // FormTMDutyScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FormTMDutyScreen";
            this.Activated += new System.EventHandler(this.FormTMDutyScreen_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTMDutyScreen_FormClosing);
            this.Load += new System.EventHandler(this.FormTMDutyScreen_Load);
            this.splitContainerOptions.Panel1.ResumeLayout(false);
            this.splitContainerOptions.Panel2.ResumeLayout(false);
            this.splitContainerOptions.ResumeLayout(false);
            this.splitContainerInputs.Panel1.ResumeLayout(false);
            this.splitContainerInputs.Panel2.ResumeLayout(false);
            this.splitContainerInputs.ResumeLayout(false);
            this.splitContainerTempOption.Panel1.ResumeLayout(false);
            this.splitContainerTempOption.Panel2.ResumeLayout(false);
            this.splitContainerTempOption.ResumeLayout(false);
            this.panelPicTemp.ResumeLayout(false);
            this.panelPicTemp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxTemp)).EndInit();
            this.panelOptions.ResumeLayout(false);
            this.panelOptions.PerformLayout();
            this.gbDesignConditions.ResumeLayout(false);
            this.gbDesignConditions.PerformLayout();
            this.splitContainerConfig2AC.Panel1.ResumeLayout(false);
            this.splitContainerConfig2AC.Panel2.ResumeLayout(false);
            this.splitContainerConfig2AC.ResumeLayout(false);
            this.panelConfig.ResumeLayout(false);
            this.panelConfig.PerformLayout();
            this.panelConfigCh.ResumeLayout(false);
            this.panelConfigCh.PerformLayout();
            this.gbConfig2AC.ResumeLayout(false);
            this.gbConfig2AC.PerformLayout();
            this.gbConfigChType.ResumeLayout(false);
            this.gbConfigChType.PerformLayout();
            this.gbConfigHex2.ResumeLayout(false);
            this.panelConfigHEX2.ResumeLayout(false);
            this.panelConfigHEX2.PerformLayout();
            this.gbConfigHex1.ResumeLayout(false);
            this.panelConfigHEX1.ResumeLayout(false);
            this.panelConfigHEX1.PerformLayout();
            this.panel2AC.ResumeLayout(false);
            this.panel2AC.PerformLayout();
            this.panel2ACDrawing.ResumeLayout(false);
            this.panel2ACDrawing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox2ACDrawing)).EndInit();
            this.gb2ACeachMargin.ResumeLayout(false);
            this.gb2ACeachMargin.PerformLayout();
            this.gb2ACCalcMode.ResumeLayout(false);
            this.gb2ACCalcMode.PerformLayout();
            this.splitContainerResults.Panel1.ResumeLayout(false);
            this.splitContainerResults.Panel2.ResumeLayout(false);
            this.splitContainerResults.ResumeLayout(false);
            this.splitContainerSelectedList.Panel1.ResumeLayout(false);
            this.splitContainerSelectedList.Panel2.ResumeLayout(false);
            this.splitContainerSelectedList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewSelection1)).EndInit();
            this.TabControlDetails.ResumeLayout(false);
            this.tabDMResults.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewDetails)).EndInit();
            this.tabMCResults.ResumeLayout(false);
            this.panelMC.ResumeLayout(false);
            this.panelMC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMCTitle)).EndInit();
            this.tabDDResults.ResumeLayout(false);
            this.panelDimData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDimTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDimension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDimData)).EndInit();
            this.tabAcResults.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewAccessories)).EndInit();
            this.tabPunchList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPunch)).EndInit();
            this.tabBOMResults.ResumeLayout(false);
            this.panelBOM.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBOM)).EndInit();
            this.tabPADResults.ResumeLayout(false);
            this.tabPADResults.PerformLayout();
            this.panelPAD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPAD)).EndInit();
            this.panelDutyScreen.ResumeLayout(false);
            this.panelDutyScreen.PerformLayout();
            this.panelFluid1.ResumeLayout(false);
            this.panelFluid1.PerformLayout();
            this.gb2ACSimple.ResumeLayout(false);
            this.gb2ACSimple.PerformLayout();
            this.panelFluid2.ResumeLayout(false);
            this.panelFluid2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panelLabels.ResumeLayout(false);
            this.panelLabels.PerformLayout();
            this.panelInputs.ResumeLayout(false);
            this.panelInputs.PerformLayout();
            this.gbInputMode.ResumeLayout(false);
            this.gbInputMode.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
