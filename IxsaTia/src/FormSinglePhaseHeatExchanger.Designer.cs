using System;
using System.Collections.Generic;

namespace IxsaTia
{
    public partial class FormSinglePhaseHeatExchanger : FormHeatExchanger
    {
        protected override void checkFluidname(bool isSteam)
        {
            base.checkFluidname(isSteam);

            if (rdbPerformance.Checked)
            {
                if (isSteam)
                {
                    InputsOK = false;

                    String error = resHeat.GetString("performanceNoSteam");
                    String cap = resHeat.GetString("error");
                    System.Windows.Forms.MessageBox.Show(error, cap, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
        }

        public override void UpdateFormHeatExchangerUILanguage()
        {
            base.UpdateFormHeatExchangerUILanguage();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSinglePhaseHeatExchanger));

            //form label
            resources.ApplyResources(this.panelInputs, this.panelInputs.Name);
            resources.ApplyResources(this.lblSide1, this.lblSide1.Name);
            resources.ApplyResources(this.lblSide2, this.lblSide2.Name);
            resources.ApplyResources(this.lblInletTemp, this.lblInletTemp.Name);
            resources.ApplyResources(this.lblOutletTemp, this.lblOutletTemp.Name);
            resources.ApplyResources(this.comboBoxFlowRateSelection1, this.comboBoxFlowRateSelection1.Name);
            resources.ApplyResources(this.comboBoxFlowRateSelection2, this.comboBoxFlowRateSelection2.Name);
            resources.ApplyResources(this.lblFlowRate, this.lblFlowRate.Name);
            resources.ApplyResources(this.lblNTU, this.lblNTU.Name);
            resources.ApplyResources(this.lblMaxPressDrop, this.lblMaxPressDrop.Name);
            resources.ApplyResources(this.lblPassNumber, this.lblPassNumber.Name);
            resources.ApplyResources(this.lblPlateNumber, this.lblPlateNumber.Name);
            resources.ApplyResources(this.btnCalc, this.btnCalc.Name);
        }

        public override void UpdateInitialForm()
        {
            base.UpdateInitialForm();

            //performance
            List<string> performanceModeList = new List<string>();
            int modeIndex = 0;
            var item11 = resHeat.GetString("FindSide1Temp");
            var item12 = resHeat.GetString("FindSide2Temp");
            var item13 = resHeat.GetString("FindTemp");
            var item14 = resHeat.GetString("FindSide2Flow");
            performanceModeList.Add(item11);
            performanceModeList.Add(item12);
            performanceModeList.Add(item13);
            performanceModeList.Add(item14);
            if (this.comboBoxPerformanceMode.SelectedIndex >= 0)
            {
                modeIndex = this.comboBoxPerformanceMode.SelectedIndex;
            }
            this.comboBoxPerformanceMode.Items.Clear();
            this.AddComboBoxList(comboBoxPerformanceMode, performanceModeList);
            this.comboBoxPerformanceMode.SelectedIndex = modeIndex;
            performanceModeList.Clear();
        }

        protected override void setDisableControl()
        {
            base.setDisableControl();
            mtbSide1FluidConcentration.Enabled = false;
            mtbSide2FluidConcentration.Enabled = false;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSinglePhaseHeatExchanger));
            this.lblOutletTemp2Unit = new System.Windows.Forms.Label();
            this.lblOutletTemp = new System.Windows.Forms.Label();
            this.mtbOutletTemp2 = new System.Windows.Forms.MaskedTextBox();
            this.lblInletTemp2Unit = new System.Windows.Forms.Label();
            this.lblInletTemp = new System.Windows.Forms.Label();
            this.mtbInletTemp2 = new System.Windows.Forms.MaskedTextBox();
            this.lblOutletTemp1Unit = new System.Windows.Forms.Label();
            this.mtbOutletTemp1 = new System.Windows.Forms.MaskedTextBox();
            this.lblInletTemp1Unit = new System.Windows.Forms.Label();
            this.lblPassNumber = new System.Windows.Forms.Label();
            this.comboBoxPassNumber1 = new System.Windows.Forms.ComboBox();
            this.comboBoxPassNumber2 = new System.Windows.Forms.ComboBox();
            this.mtbInletTemp1 = new System.Windows.Forms.MaskedTextBox();
            this.lblNTU = new System.Windows.Forms.Label();
            this.mtbNTU1 = new System.Windows.Forms.MaskedTextBox();
            this.mtbNTU2 = new System.Windows.Forms.MaskedTextBox();
            this.mtbLMTD = new System.Windows.Forms.MaskedTextBox();
            this.HeatExchangerSplitContainer.Panel1.SuspendLayout();
            this.HeatExchangerSplitContainer.Panel2.SuspendLayout();
            this.HeatExchangerSplitContainer.SuspendLayout();
            this.ResultSplitContainer.Panel2.SuspendLayout();
            this.ResultSplitContainer.SuspendLayout();
            this.panelInputs.SuspendLayout();
            this.groupBoxSide2.SuspendLayout();
            this.groupBoxSide1.SuspendLayout();
            this.FlowGroupBox.SuspendLayout();
            this.TabControlDetails.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDimension)).BeginInit();
            this.SuspendLayout();
            // 
            // HeatExchangerSplitContainer
            // 
            resources.ApplyResources(this.HeatExchangerSplitContainer, "HeatExchangerSplitContainer");
            // 
            // ResultSplitContainer
            // 
            resources.ApplyResources(this.ResultSplitContainer, "ResultSplitContainer");
            // 
            // btnCalc
            // 
            resources.ApplyResources(this.btnCalc, "btnCalc");
            // 
            // panelInputs
            // 
            this.panelInputs.Controls.Add(this.mtbNTU2);
            this.panelInputs.Controls.Add(this.mtbNTU1);
            this.panelInputs.Controls.Add(this.lblNTU);
            this.panelInputs.Controls.Add(this.mtbOutletTemp1);
            this.panelInputs.Controls.Add(this.mtbOutletTemp2);
            this.panelInputs.Controls.Add(this.mtbInletTemp1);
            this.panelInputs.Controls.Add(this.mtbInletTemp2);
            this.panelInputs.Controls.Add(this.lblInletTemp2Unit);
            this.panelInputs.Controls.Add(this.lblInletTemp1Unit);
            this.panelInputs.Controls.Add(this.lblInletTemp);
            this.panelInputs.Controls.Add(this.lblOutletTemp2Unit);
            this.panelInputs.Controls.Add(this.lblOutletTemp1Unit);
            this.panelInputs.Controls.Add(this.lblOutletTemp);
            this.panelInputs.Controls.Add(this.comboBoxPassNumber2);
            this.panelInputs.Controls.Add(this.lblPassNumber);
            this.panelInputs.Controls.Add(this.comboBoxPassNumber1);
            this.panelInputs.Controls.Add(this.mtbLMTD);
            resources.ApplyResources(this.panelInputs, "panelInputs");
            this.panelInputs.Controls.SetChildIndex(this.mtbLMTD, 0);
            this.panelInputs.Controls.SetChildIndex(this.comboBoxPassNumber1, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblPassNumber, 0);
            this.panelInputs.Controls.SetChildIndex(this.comboBoxPassNumber2, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblOutletTemp, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblOutletTemp1Unit, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblOutletTemp2Unit, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblInletTemp, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblInletTemp1Unit, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblInletTemp2Unit, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbInletTemp2, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbInletTemp1, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbOutletTemp2, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbOutletTemp1, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblNTU, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbNTU1, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbNTU2, 0);
            this.panelInputs.Controls.SetChildIndex(this.FlowGroupBox, 0);
            this.panelInputs.Controls.SetChildIndex(this.ModeGroupBox, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblSide1, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblSide2, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblFluid, 0);
            this.panelInputs.Controls.SetChildIndex(this.cbSide1Fluid, 0);
            this.panelInputs.Controls.SetChildIndex(this.cbSide2Fluid, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbLoad, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblLoad, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblLoadUnit, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbMargin, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblMargin, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblMarginUnit, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbFlowSide1, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbFoulingFactor, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblFlowRate, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblFoulingFactor, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblFlowSide1Unit, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblFoulingFactorUnit, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbFlowSide2, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblFlowSide2Unit, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbSide1FluidConcentration, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbPressDrop1, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblConcentration, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblMaxPressDrop, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbSide2FluidConcentration, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblDp1Unit, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblSide1Concentration, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbPressDrop2, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblSide2Concentration, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblDp2Unit, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbPlateNumber, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblPlateNumber, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbGasPressure1, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblPressure, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbGasPressure2, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblGasPressure1Unit, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblGasPressure2Unit, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblPhase, 0);
            this.panelInputs.Controls.SetChildIndex(this.cbPhaseSide1, 0);
            this.panelInputs.Controls.SetChildIndex(this.cbPhaseSide2, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbTs1, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblTs1Unit, 0);
            this.panelInputs.Controls.SetChildIndex(this.mtbTs2, 0);
            this.panelInputs.Controls.SetChildIndex(this.lblTs2Unit, 0);
            this.panelInputs.Controls.SetChildIndex(this.groupBoxSide1, 0);
            this.panelInputs.Controls.SetChildIndex(this.groupBoxSide2, 0);
            this.panelInputs.Controls.SetChildIndex(this.comboBoxFlowRateSelection1, 0);
            this.panelInputs.Controls.SetChildIndex(this.comboBoxFlowRateSelection2, 0);
            this.panelInputs.Controls.SetChildIndex(this.treeViewHeatExchanger, 0);
            // 
            // treeViewHeatExchanger
            // 
            this.treeViewHeatExchanger.LineColor = System.Drawing.Color.Black;
            // 
            // rdbP2
            // 
            this.rdbP2.Checked = true;
            this.rdbP2.TabStop = true;
            // 
            // rdbP1
            // 
            this.rdbP1.Checked = true;
            this.rdbP1.TabStop = true;
            // 
            // mtbTs2
            // 
            this.mtbTs2.BackColor = System.Drawing.SystemColors.Control;
            // 
            // mtbTs1
            // 
            this.mtbTs1.BackColor = System.Drawing.SystemColors.Control;
            // 
            // cbPhaseSide2
            // 
            resources.ApplyResources(this.cbPhaseSide2, "cbPhaseSide2");
            // 
            // cbPhaseSide1
            // 
            resources.ApplyResources(this.cbPhaseSide1, "cbPhaseSide1");
            // 
            // lblPlateNumber
            // 
            resources.ApplyResources(this.lblPlateNumber, "lblPlateNumber");
            // 
            // mtbPlateNumber
            // 
            this.mtbPlateNumber.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.mtbPlateNumber, "mtbPlateNumber");
            // 
            // lblDp2Unit
            // 
            resources.ApplyResources(this.lblDp2Unit, "lblDp2Unit");
            // 
            // mtbPressDrop2
            // 
            resources.ApplyResources(this.mtbPressDrop2, "mtbPressDrop2");
            // 
            // lblDp1Unit
            // 
            resources.ApplyResources(this.lblDp1Unit, "lblDp1Unit");
            // 
            // lblMaxPressDrop
            // 
            resources.ApplyResources(this.lblMaxPressDrop, "lblMaxPressDrop");
            // 
            // mtbPressDrop1
            // 
            this.mtbPressDrop1.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.mtbPressDrop1, "mtbPressDrop1");
            // 
            // mtbFlowSide2
            // 
            this.mtbFlowSide2.BackColor = System.Drawing.SystemColors.Window;
            // 
            // lblFoulingFactorUnit
            // 
            resources.ApplyResources(this.lblFoulingFactorUnit, "lblFoulingFactorUnit");
            // 
            // mtbFlowSide1
            // 
            this.mtbFlowSide1.BackColor = System.Drawing.SystemColors.Window;
            // 
            // mtbMargin
            // 
            this.mtbMargin.BackColor = System.Drawing.SystemColors.Window;
            this.mtbMargin.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.mtbMargin, "mtbMargin");
            // 
            // mtbLoad
            // 
            this.mtbLoad.BackColor = System.Drawing.SystemColors.Window;
            // 
            // cbSide2Fluid
            // 
            resources.ApplyResources(this.cbSide2Fluid, "cbSide2Fluid");
            // 
            // lblSide2
            // 
            resources.ApplyResources(this.lblSide2, "lblSide2");
            // 
            // lblSide1
            // 
            resources.ApplyResources(this.lblSide1, "lblSide1");
            // 
            // FlowGroupBox
            // 
            resources.ApplyResources(this.FlowGroupBox, "FlowGroupBox");
            // 
            // rdbCounter
            // 
            resources.ApplyResources(this.rdbCounter, "rdbCounter");
            // 
            // rdbCoCurrent
            // 
            resources.ApplyResources(this.rdbCoCurrent, "rdbCoCurrent");
            // 
            // TabControlDetails
            // 
            resources.ApplyResources(this.TabControlDetails, "TabControlDetails");
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            // 
            // lblOutletTemp2Unit
            // 
            resources.ApplyResources(this.lblOutletTemp2Unit, "lblOutletTemp2Unit");
            this.lblOutletTemp2Unit.Name = "lblOutletTemp2Unit";
            // 
            // lblOutletTemp
            // 
            resources.ApplyResources(this.lblOutletTemp, "lblOutletTemp");
            this.lblOutletTemp.Name = "lblOutletTemp";
            // 
            // mtbOutletTemp2
            // 
            resources.ApplyResources(this.mtbOutletTemp2, "mtbOutletTemp2");
            this.mtbOutletTemp2.Name = "mtbOutletTemp2";
            this.mtbOutletTemp2.EnabledChanged += new System.EventHandler(this.mtbOutletTemp2_EnabledChanged);
            this.mtbOutletTemp2.TextChanged += new System.EventHandler(this.mtbOutletTemp2_TextChanged);
            this.mtbOutletTemp2.Enter += new System.EventHandler(this.mtbOutletTemp2_Enter);
            this.mtbOutletTemp2.Leave += new System.EventHandler(this.mtbOutletTemp2_Leave);
            // 
            // lblInletTemp2Unit
            // 
            resources.ApplyResources(this.lblInletTemp2Unit, "lblInletTemp2Unit");
            this.lblInletTemp2Unit.Name = "lblInletTemp2Unit";
            // 
            // lblInletTemp
            // 
            resources.ApplyResources(this.lblInletTemp, "lblInletTemp");
            this.lblInletTemp.Name = "lblInletTemp";
            // 
            // mtbInletTemp2
            // 
            resources.ApplyResources(this.mtbInletTemp2, "mtbInletTemp2");
            this.mtbInletTemp2.Name = "mtbInletTemp2";
            this.mtbInletTemp2.TextChanged += new System.EventHandler(this.mtbInletTemp2_TextChanged);
            this.mtbInletTemp2.Enter += new System.EventHandler(this.mtbInletTemp2_Enter);
            this.mtbInletTemp2.Leave += new System.EventHandler(this.mtbInletTemp2_Leave);
            // 
            // lblOutletTemp1Unit
            // 
            resources.ApplyResources(this.lblOutletTemp1Unit, "lblOutletTemp1Unit");
            this.lblOutletTemp1Unit.Name = "lblOutletTemp1Unit";
            // 
            // mtbOutletTemp1
            // 
            resources.ApplyResources(this.mtbOutletTemp1, "mtbOutletTemp1");
            this.mtbOutletTemp1.Name = "mtbOutletTemp1";
            this.mtbOutletTemp1.EnabledChanged += new System.EventHandler(this.mtbOutletTemp1_EnabledChanged);
            this.mtbOutletTemp1.TextChanged += new System.EventHandler(this.mtbOutletTemp1_TextChanged);
            this.mtbOutletTemp1.Enter += new System.EventHandler(this.mtbOutletTemp1_Enter);
            this.mtbOutletTemp1.Leave += new System.EventHandler(this.mtbOutletTemp1_Leave);
            // 
            // lblInletTemp1Unit
            // 
            resources.ApplyResources(this.lblInletTemp1Unit, "lblInletTemp1Unit");
            this.lblInletTemp1Unit.Name = "lblInletTemp1Unit";
            // 
            // lblPassNumber
            // 
            resources.ApplyResources(this.lblPassNumber, "lblPassNumber");
            this.lblPassNumber.Name = "lblPassNumber";
            // 
            // comboBoxPassNumber1
            // 
            this.comboBoxPassNumber1.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxPassNumber1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxPassNumber1, "comboBoxPassNumber1");
            this.comboBoxPassNumber1.FormattingEnabled = true;
            this.comboBoxPassNumber1.Name = "comboBoxPassNumber1";
            this.comboBoxPassNumber1.TabStop = false;
            // 
            // comboBoxPassNumber2
            // 
            this.comboBoxPassNumber2.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxPassNumber2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxPassNumber2, "comboBoxPassNumber2");
            this.comboBoxPassNumber2.FormattingEnabled = true;
            this.comboBoxPassNumber2.Name = "comboBoxPassNumber2";
            this.comboBoxPassNumber2.TabStop = false;
            // 
            // mtbInletTemp1
            // 
            resources.ApplyResources(this.mtbInletTemp1, "mtbInletTemp1");
            this.mtbInletTemp1.Name = "mtbInletTemp1";
            this.mtbInletTemp1.TextChanged += new System.EventHandler(this.mtbInletTemp1_TextChanged);
            this.mtbInletTemp1.Enter += new System.EventHandler(this.mtbInletTemp1_Enter);
            this.mtbInletTemp1.Leave += new System.EventHandler(this.mtbInletTemp1_Leave);
            // 
            // lblNTU
            // 
            resources.ApplyResources(this.lblNTU, "lblNTU");
            this.lblNTU.Name = "lblNTU";
            // 
            // mtbNTU1
            // 
            this.mtbNTU1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.mtbNTU1, "mtbNTU1");
            this.mtbNTU1.Name = "mtbNTU1";
            this.mtbNTU1.TabStop = false;
            // 
            // mtbNTU2
            // 
            this.mtbNTU2.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.mtbNTU2, "mtbNTU2");
            this.mtbNTU2.Name = "mtbNTU2";
            this.mtbNTU2.TabStop = false;
            // 
            // mtbLMTD
            // 
            this.mtbLMTD.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.mtbLMTD, "mtbLMTD");
            this.mtbLMTD.Name = "mtbLMTD";
            this.mtbLMTD.TabStop = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FormSinglePhaseHeatExchanger";
            this.ShowInTaskbar = false;
            this.Controls.SetChildIndex(this.HeatExchangerSplitContainer, 0);
            this.HeatExchangerSplitContainer.Panel1.ResumeLayout(false);
            this.HeatExchangerSplitContainer.Panel1.PerformLayout();
            this.HeatExchangerSplitContainer.Panel2.ResumeLayout(false);
            this.HeatExchangerSplitContainer.ResumeLayout(false);
            this.ResultSplitContainer.Panel2.ResumeLayout(false);
            this.ResultSplitContainer.ResumeLayout(false);
            this.panelInputs.ResumeLayout(false);
            this.panelInputs.PerformLayout();
            this.groupBoxSide2.ResumeLayout(false);
            this.groupBoxSide2.PerformLayout();
            this.groupBoxSide1.ResumeLayout(false);
            this.groupBoxSide1.PerformLayout();
            this.FlowGroupBox.ResumeLayout(false);
            this.FlowGroupBox.PerformLayout();
            this.TabControlDetails.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDimension)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
