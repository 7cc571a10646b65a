using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace IxsaTia
{
	public partial class FormCascadeCondenser : FormHeatExchanger
	{
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCascadeCondenser));
			this.cbInletStateEvap = new System.Windows.Forms.ComboBox();
			this.lblInlet = new System.Windows.Forms.Label();
			this.mtbLiqTempEvap = new System.Windows.Forms.MaskedTextBox();
			this.lblLiqTempEvapUnit = new System.Windows.Forms.Label();
			this.mtbQualityInEvap = new System.Windows.Forms.MaskedTextBox();
			this.cbOutletStateEvap = new System.Windows.Forms.ComboBox();
			this.mtbSuperheatEvap = new System.Windows.Forms.MaskedTextBox();
			this.lblSuperheatEvapUnit = new System.Windows.Forms.Label();
			this.mtbQualityOutEvap = new System.Windows.Forms.MaskedTextBox();
			this.lblDewTemp = new System.Windows.Forms.Label();
			this.lblOutlet = new System.Windows.Forms.Label();
			this.mtbDewTempEvap = new System.Windows.Forms.MaskedTextBox();
			this.lblDewTempEvapUnit = new System.Windows.Forms.Label();
			this.mtbDewTempCond = new System.Windows.Forms.MaskedTextBox();
			this.lblDewTempCondUnit = new System.Windows.Forms.Label();
			this.cbOutletStateCond = new System.Windows.Forms.ComboBox();
			this.lblSubcoolCondUnit = new System.Windows.Forms.Label();
			this.mtbSubcoolCond = new System.Windows.Forms.MaskedTextBox();
			this.mtbInTempCond = new System.Windows.Forms.MaskedTextBox();
			this.lblInTempCondUnit = new System.Windows.Forms.Label();
			this.cbInletStateCond = new System.Windows.Forms.ComboBox();
			this.mtbQualityInCond = new System.Windows.Forms.MaskedTextBox();
			this.mtbQualityOutCond = new System.Windows.Forms.MaskedTextBox();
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
			this.panelInputs.Controls.Add(this.mtbDewTempCond);
			this.panelInputs.Controls.Add(this.lblDewTempCondUnit);
			this.panelInputs.Controls.Add(this.cbOutletStateCond);
			this.panelInputs.Controls.Add(this.lblSubcoolCondUnit);
			this.panelInputs.Controls.Add(this.mtbSubcoolCond);
			this.panelInputs.Controls.Add(this.lblInTempCondUnit);
			this.panelInputs.Controls.Add(this.mtbInTempCond);
			this.panelInputs.Controls.Add(this.cbInletStateCond);
			this.panelInputs.Controls.Add(this.mtbQualityInCond);
			this.panelInputs.Controls.Add(this.mtbQualityOutCond);
			this.panelInputs.Controls.Add(this.mtbDewTempEvap);
			this.panelInputs.Controls.Add(this.lblDewTempEvapUnit);
			this.panelInputs.Controls.Add(this.lblOutlet);
			this.panelInputs.Controls.Add(this.lblDewTemp);
			this.panelInputs.Controls.Add(this.cbOutletStateEvap);
			this.panelInputs.Controls.Add(this.lblSuperheatEvapUnit);
			this.panelInputs.Controls.Add(this.mtbLiqTempEvap);
			this.panelInputs.Controls.Add(this.lblLiqTempEvapUnit);
			this.panelInputs.Controls.Add(this.lblInlet);
			this.panelInputs.Controls.Add(this.cbInletStateEvap);
			this.panelInputs.Controls.Add(this.mtbQualityInEvap);
			this.panelInputs.Controls.Add(this.mtbSuperheatEvap);
			this.panelInputs.Controls.Add(this.mtbQualityOutEvap);
			resources.ApplyResources(this.panelInputs, "panelInputs");
			this.panelInputs.Controls.SetChildIndex(this.mtbQualityOutEvap, 0);
			this.panelInputs.Controls.SetChildIndex(this.mtbSuperheatEvap, 0);
			this.panelInputs.Controls.SetChildIndex(this.mtbQualityInEvap, 0);
			this.panelInputs.Controls.SetChildIndex(this.cbInletStateEvap, 0);
			this.panelInputs.Controls.SetChildIndex(this.lblInlet, 0);
			this.panelInputs.Controls.SetChildIndex(this.lblLiqTempEvapUnit, 0);
			this.panelInputs.Controls.SetChildIndex(this.mtbLiqTempEvap, 0);
			this.panelInputs.Controls.SetChildIndex(this.lblSuperheatEvapUnit, 0);
			this.panelInputs.Controls.SetChildIndex(this.cbOutletStateEvap, 0);
			this.panelInputs.Controls.SetChildIndex(this.lblDewTemp, 0);
			this.panelInputs.Controls.SetChildIndex(this.lblOutlet, 0);
			this.panelInputs.Controls.SetChildIndex(this.lblDewTempEvapUnit, 0);
			this.panelInputs.Controls.SetChildIndex(this.mtbDewTempEvap, 0);
			this.panelInputs.Controls.SetChildIndex(this.mtbQualityOutCond, 0);
			this.panelInputs.Controls.SetChildIndex(this.mtbQualityInCond, 0);
			this.panelInputs.Controls.SetChildIndex(this.cbInletStateCond, 0);
			this.panelInputs.Controls.SetChildIndex(this.mtbInTempCond, 0);
			this.panelInputs.Controls.SetChildIndex(this.lblInTempCondUnit, 0);
			this.panelInputs.Controls.SetChildIndex(this.mtbSubcoolCond, 0);
			this.panelInputs.Controls.SetChildIndex(this.lblSubcoolCondUnit, 0);
			this.panelInputs.Controls.SetChildIndex(this.cbOutletStateCond, 0);
			this.panelInputs.Controls.SetChildIndex(this.lblDewTempCondUnit, 0);
			this.panelInputs.Controls.SetChildIndex(this.mtbDewTempCond, 0);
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
			this.mtbPressDrop2.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Insert;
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
			resources.ApplyResources(this.mtbPressDrop1, "mtbPressDrop1");
			//
			// lblFlowSide2Unit
			//
			resources.ApplyResources(this.lblFlowSide2Unit, "lblFlowSide2Unit");
			//
			// mtbFlowSide2
			//
			resources.ApplyResources(this.mtbFlowSide2, "mtbFlowSide2");
			//
			// lblFoulingFactorUnit
			//
			resources.ApplyResources(this.lblFoulingFactorUnit, "lblFoulingFactorUnit");
			//
			// lblFlowSide1Unit
			//
			resources.ApplyResources(this.lblFlowSide1Unit, "lblFlowSide1Unit");
			//
			// lblFlowRate
			//
			resources.ApplyResources(this.lblFlowRate, "lblFlowRate");
			//
			// mtbFlowSide1
			//
			resources.ApplyResources(this.mtbFlowSide1, "mtbFlowSide1");
			//
			// mtbMargin
			//
			this.mtbMargin.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.mtbMargin, "mtbMargin");
			//
			// lblSide2
			//
			resources.ApplyResources(this.lblSide2, "lblSide2");
			//
			// lblSide1
			//
			resources.ApplyResources(this.lblSide1, "lblSide1");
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
			// cbInletStateEvap
			//
			this.cbInletStateEvap.BackColor = System.Drawing.SystemColors.Window;
			this.cbInletStateEvap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbInletStateEvap, "cbInletStateEvap");
			this.cbInletStateEvap.FormattingEnabled = true;
			this.cbInletStateEvap.Name = "cbInletStateEvap";
			this.cbInletStateEvap.TabStop = false;
			this.cbInletStateEvap.SelectedIndexChanged += new System.EventHandler(this.cbInletStateEvap_SelectedIndexChanged);
			//
			// lblInlet
			//
			resources.ApplyResources(this.lblInlet, "lblInlet");
			this.lblInlet.Name = "lblInlet";
			//
			// mtbLiqTempEvap
			//
			resources.ApplyResources(this.mtbLiqTempEvap, "mtbLiqTempEvap");
			this.mtbLiqTempEvap.Name = "mtbLiqTempEvap";
			this.mtbLiqTempEvap.TextChanged += new System.EventHandler(this.mtbLiqTempEvap_TextChanged);
			this.mtbLiqTempEvap.Enter += new System.EventHandler(this.mtbLiqTempEvap_Enter);
			this.mtbLiqTempEvap.Leave += new System.EventHandler(this.mtbLiqTempEvap_Leave);
			//
			// lblLiqTempEvapUnit
			//
			resources.ApplyResources(this.lblLiqTempEvapUnit, "lblLiqTempEvapUnit");
			this.lblLiqTempEvapUnit.Name = "lblLiqTempEvapUnit";
			//
			// mtbQualityInEvap
			//
			resources.ApplyResources(this.mtbQualityInEvap, "mtbQualityInEvap");
			this.mtbQualityInEvap.Name = "mtbQualityInEvap";
			this.mtbQualityInEvap.TextChanged += new System.EventHandler(this.mtbQualityInEvap_TextChanged);
			this.mtbQualityInEvap.Enter += new System.EventHandler(this.mtbQualityInEvap_Enter);
			this.mtbQualityInEvap.Leave += new System.EventHandler(this.mtbQualityInEvap_Leave);
			//
			// cbOutletStateEvap
			//
			this.cbOutletStateEvap.BackColor = System.Drawing.SystemColors.Window;
			this.cbOutletStateEvap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbOutletStateEvap, "cbOutletStateEvap");
			this.cbOutletStateEvap.FormattingEnabled = true;
			this.cbOutletStateEvap.Name = "cbOutletStateEvap";
			this.cbOutletStateEvap.TabStop = false;
			this.cbOutletStateEvap.SelectedIndexChanged += new System.EventHandler(this.cbOutletStateEvap_SelectedIndexChanged);
			//
			// mtbSuperheatEvap
			//
			resources.ApplyResources(this.mtbSuperheatEvap, "mtbSuperheatEvap");
			this.mtbSuperheatEvap.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Insert;
			this.mtbSuperheatEvap.Name = "mtbSuperheatEvap";
			this.mtbSuperheatEvap.TextChanged += new System.EventHandler(this.mtbSuperheatEvap_TextChanged);
			this.mtbSuperheatEvap.Enter += new System.EventHandler(this.mtbSuperheatEvap_Enter);
			this.mtbSuperheatEvap.Leave += new System.EventHandler(this.mtbSuperheatEvap_Leave);
			//
			// lblSuperheatEvapUnit
			//
			resources.ApplyResources(this.lblSuperheatEvapUnit, "lblSuperheatEvapUnit");
			this.lblSuperheatEvapUnit.Name = "lblSuperheatEvapUnit";
			//
			// mtbQualityOutEvap
			//
			resources.ApplyResources(this.mtbQualityOutEvap, "mtbQualityOutEvap");
			this.mtbQualityOutEvap.Name = "mtbQualityOutEvap";
			this.mtbQualityOutEvap.TextChanged += new System.EventHandler(this.mtbQualityOutEvap_TextChanged);
			this.mtbQualityOutEvap.Enter += new System.EventHandler(this.mtbQualityOutEvap_Enter);
			this.mtbQualityOutEvap.Leave += new System.EventHandler(this.mtbQualityOutEvap_Leave);
			//
			// lblDewTemp
			//
			resources.ApplyResources(this.lblDewTemp, "lblDewTemp");
			this.lblDewTemp.Name = "lblDewTemp";
			//
			// lblOutlet
			//
			resources.ApplyResources(this.lblOutlet, "lblOutlet");
			this.lblOutlet.Name = "lblOutlet";
			//
			// mtbDewTempEvap
			//
			resources.ApplyResources(this.mtbDewTempEvap, "mtbDewTempEvap");
			this.mtbDewTempEvap.Name = "mtbDewTempEvap";
			this.mtbDewTempEvap.TextChanged += new System.EventHandler(this.mtbDewTempEvap_TextChanged);
			this.mtbDewTempEvap.Enter += new System.EventHandler(this.mtbDewTempEvap_Enter);
			this.mtbDewTempEvap.Leave += new System.EventHandler(this.mtbDewTempEvap_Leave);
			//
			// lblDewTempEvapUnit
			//
			resources.ApplyResources(this.lblDewTempEvapUnit, "lblDewTempEvapUnit");
			this.lblDewTempEvapUnit.Name = "lblDewTempEvapUnit";
			//
			// mtbDewTempCond
			//
			resources.ApplyResources(this.mtbDewTempCond, "mtbDewTempCond");
			this.mtbDewTempCond.Name = "mtbDewTempCond";
			//
			// lblDewTempCondUnit
			//
			resources.ApplyResources(this.lblDewTempCondUnit, "lblDewTempCondUnit");
			this.lblDewTempCondUnit.Name = "lblDewTempCondUnit";
			//
			// cbOutletStateCond
			//
			this.cbOutletStateCond.BackColor = System.Drawing.SystemColors.Window;
			this.cbOutletStateCond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbOutletStateCond, "cbOutletStateCond");
			this.cbOutletStateCond.FormattingEnabled = true;
			this.cbOutletStateCond.Name = "cbOutletStateCond";
			this.cbOutletStateCond.TabStop = false;
			this.cbOutletStateCond.SelectedIndexChanged += new System.EventHandler(this.cbOutletStateCond_SelectedIndexChanged);
			//
			// lblSubcoolCondUnit
			//
			resources.ApplyResources(this.lblSubcoolCondUnit, "lblSubcoolCondUnit");
			this.lblSubcoolCondUnit.Name = "lblSubcoolCondUnit";
			//
			// mtbSubcoolCond
			//
			resources.ApplyResources(this.mtbSubcoolCond, "mtbSubcoolCond");
			this.mtbSubcoolCond.Name = "mtbSubcoolCond";
			//
			// mtbInTempCond
			//
			resources.ApplyResources(this.mtbInTempCond, "mtbInTempCond");
			this.mtbInTempCond.Name = "mtbInTempCond";
			//
			// lblInTempCondUnit
			//
			resources.ApplyResources(this.lblInTempCondUnit, "lblInTempCondUnit");
			this.lblInTempCondUnit.Name = "lblInTempCondUnit";
			//
			// cbInletStateCond
			//
			this.cbInletStateCond.BackColor = System.Drawing.SystemColors.Window;
			this.cbInletStateCond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cbInletStateCond, "cbInletStateCond");
			this.cbInletStateCond.FormattingEnabled = true;
			this.cbInletStateCond.Name = "cbInletStateCond";
			this.cbInletStateCond.TabStop = false;
			this.cbInletStateCond.SelectedIndexChanged += new System.EventHandler(this.cbInletStateCond_SelectedIndexChanged);
			//
			// mtbQualityInCond
			//
			resources.ApplyResources(this.mtbQualityInCond, "mtbQualityInCond");
			this.mtbQualityInCond.Name = "mtbQualityInCond";
			//
			// mtbQualityOutCond
			//
			resources.ApplyResources(this.mtbQualityOutCond, "mtbQualityOutCond");
			this.mtbQualityOutCond.Name = "mtbQualityOutCond";
			//
			// $this
			//
			resources.ApplyResources(this, "$this");
			this.Name = "FormCascadeCondenser";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.FormCascadeCondenser_Load);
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
	}
}
