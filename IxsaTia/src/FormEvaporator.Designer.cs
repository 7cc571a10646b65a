namespace IxsaTia
{
	partial class FormEvaporator
	{
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEvaporator));
			this.mtbCondTemp = new System.Windows.Forms.MaskedTextBox();
			this.lblCondTempUnit = new System.Windows.Forms.Label();
			this.mtbQualityIn = new System.Windows.Forms.MaskedTextBox();
			this.lblInletTempUnit = new System.Windows.Forms.Label();
			this.lblInletTemp = new System.Windows.Forms.Label();
			this.mtbInletTemp = new System.Windows.Forms.MaskedTextBox();
			this.lblOutletTempUnit = new System.Windows.Forms.Label();
			this.lblOutletTemp = new System.Windows.Forms.Label();
			this.mtbOutletTemp = new System.Windows.Forms.MaskedTextBox();
			this.lblEvapTempUnit = new System.Windows.Forms.Label();
			this.lblEvapTemp = new System.Windows.Forms.Label();
			this.mtbEvapTemp = new System.Windows.Forms.MaskedTextBox();
			this.mtbQualityOut = new System.Windows.Forms.MaskedTextBox();
			this.lblSuperheatUnit = new System.Windows.Forms.Label();
			this.mtbSuperheat = new System.Windows.Forms.MaskedTextBox();
			this.cbInletState = new System.Windows.Forms.ComboBox();
			this.cbOutletState = new System.Windows.Forms.ComboBox();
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
			this.panelInputs.Controls.Add(this.mtbEvapTemp);
			this.panelInputs.Controls.Add(this.lblEvapTempUnit);
			this.panelInputs.Controls.Add(this.cbOutletState);
			this.panelInputs.Controls.Add(this.lblSuperheatUnit);
			this.panelInputs.Controls.Add(this.lblEvapTemp);
			this.panelInputs.Controls.Add(this.cbInletState);
			this.panelInputs.Controls.Add(this.mtbOutletTemp);
			this.panelInputs.Controls.Add(this.lblOutletTempUnit);
			this.panelInputs.Controls.Add(this.lblOutletTemp);
			this.panelInputs.Controls.Add(this.lblInletTempUnit);
			this.panelInputs.Controls.Add(this.lblInletTemp);
			this.panelInputs.Controls.Add(this.lblCondTempUnit);
			this.panelInputs.Controls.Add(this.mtbInletTemp);
			this.panelInputs.Controls.Add(this.mtbSuperheat);
			this.panelInputs.Controls.Add(this.mtbQualityOut);
			this.panelInputs.Controls.Add(this.mtbCondTemp);
			this.panelInputs.Controls.Add(this.mtbQualityIn);
			resources.ApplyResources(this.panelInputs, "panelInputs");
			this.panelInputs.Controls.SetChildIndex(this.mtbQualityIn, 0);
			this.panelInputs.Controls.SetChildIndex(this.mtbCondTemp, 0);
			this.panelInputs.Controls.SetChildIndex(this.mtbQualityOut, 0);
			this.panelInputs.Controls.SetChildIndex(this.mtbSuperheat, 0);
			this.panelInputs.Controls.SetChildIndex(this.mtbInletTemp, 0);
			this.panelInputs.Controls.SetChildIndex(this.lblCondTempUnit, 0);
			this.panelInputs.Controls.SetChildIndex(this.lblInletTemp, 0);
			this.panelInputs.Controls.SetChildIndex(this.lblInletTempUnit, 0);
			this.panelInputs.Controls.SetChildIndex(this.lblOutletTemp, 0);
			this.panelInputs.Controls.SetChildIndex(this.lblOutletTempUnit, 0);
			this.panelInputs.Controls.SetChildIndex(this.mtbOutletTemp, 0);
			this.panelInputs.Controls.SetChildIndex(this.cbInletState, 0);
			this.panelInputs.Controls.SetChildIndex(this.lblEvapTemp, 0);
			this.panelInputs.Controls.SetChildIndex(this.lblSuperheatUnit, 0);
			this.panelInputs.Controls.SetChildIndex(this.cbOutletState, 0);
			this.panelInputs.Controls.SetChildIndex(this.lblEvapTempUnit, 0);
			this.panelInputs.Controls.SetChildIndex(this.mtbEvapTemp, 0);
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
			this.mtbMargin.BackColor = System.Drawing.SystemColors.Window;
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
			// rdbCounter
			// 
			this.rdbCounter.TabStop = false;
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
			// mtbCondTemp
			// 
			resources.ApplyResources(this.mtbCondTemp, "mtbCondTemp");
			this.mtbCondTemp.Name = "mtbCondTemp";
			this.mtbCondTemp.TextChanged += new System.EventHandler(this.mtbCondTemp_TextChanged);
			this.mtbCondTemp.Enter += new System.EventHandler(this.mtbCondTemp_Enter);
			this.mtbCondTemp.Leave += new System.EventHandler(this.mtbCondTemp_Leave);
			// 
			// lblCondTempUnit
			// 
			resources.ApplyResources(this.lblCondTempUnit, "lblCondTempUnit");
			this.lblCondTempUnit.Name = "lblCondTempUnit";
			// 
			// mtbQualityIn
			// 
			resources.ApplyResources(this.mtbQualityIn, "mtbQualityIn");
			this.mtbQualityIn.Name = "mtbQualityIn";
			this.mtbQualityIn.TextChanged += new System.EventHandler(this.mtbQualityIn_TextChanged);
			this.mtbQualityIn.Enter += new System.EventHandler(this.mtbQualityIn_Enter);
			this.mtbQualityIn.Leave += new System.EventHandler(this.mtbQualityIn_Leave);
			// 
			// lblInletTempUnit
			// 
			resources.ApplyResources(this.lblInletTempUnit, "lblInletTempUnit");
			this.lblInletTempUnit.Name = "lblInletTempUnit";
			// 
			// lblInletTemp
			// 
			resources.ApplyResources(this.lblInletTemp, "lblInletTemp");
			this.lblInletTemp.Name = "lblInletTemp";
			// 
			// mtbInletTemp
			// 
			resources.ApplyResources(this.mtbInletTemp, "mtbInletTemp");
			this.mtbInletTemp.Name = "mtbInletTemp";
			this.mtbInletTemp.TextChanged += new System.EventHandler(this.mtbInletTemp_TextChanged);
			this.mtbInletTemp.Enter += new System.EventHandler(this.mtbInletTemp_Enter);
			this.mtbInletTemp.Leave += new System.EventHandler(this.mtbInletTemp_Leave);
			// 
			// lblOutletTempUnit
			// 
			resources.ApplyResources(this.lblOutletTempUnit, "lblOutletTempUnit");
			this.lblOutletTempUnit.Name = "lblOutletTempUnit";
			// 
			// lblOutletTemp
			// 
			resources.ApplyResources(this.lblOutletTemp, "lblOutletTemp");
			this.lblOutletTemp.Name = "lblOutletTemp";
			// 
			// mtbOutletTemp
			// 
			resources.ApplyResources(this.mtbOutletTemp, "mtbOutletTemp");
			this.mtbOutletTemp.Name = "mtbOutletTemp";
			this.mtbOutletTemp.TextChanged += new System.EventHandler(this.mtbOutletTemp_TextChanged);
			this.mtbOutletTemp.Enter += new System.EventHandler(this.mtbOutletTemp_Enter);
			this.mtbOutletTemp.Leave += new System.EventHandler(this.mtbOutletTemp_Leave);
			// 
			// lblEvapTempUnit
			// 
			resources.ApplyResources(this.lblEvapTempUnit, "lblEvapTempUnit");
			this.lblEvapTempUnit.Name = "lblEvapTempUnit";
			// 
			// lblEvapTemp
			// 
			resources.ApplyResources(this.lblEvapTemp, "lblEvapTemp");
			this.lblEvapTemp.Name = "lblEvapTemp";
			// 
			// mtbEvapTemp
			// 
			resources.ApplyResources(this.mtbEvapTemp, "mtbEvapTemp");
			this.mtbEvapTemp.Name = "mtbEvapTemp";
			this.mtbEvapTemp.TextChanged += new System.EventHandler(this.mtbEvapTemp_TextChanged);
			this.mtbEvapTemp.Enter += new System.EventHandler(this.mtbEvapTemp_Enter);
			this.mtbEvapTemp.Leave += new System.EventHandler(this.mtbEvapTemp_Leave);
			// 
			// mtbQualityOut
			// 
			resources.ApplyResources(this.mtbQualityOut, "mtbQualityOut");
			this.mtbQualityOut.Name = "mtbQualityOut";
			this.mtbQualityOut.TextChanged += new System.EventHandler(this.mtbQualityOut_TextChanged);
			this.mtbQualityOut.Enter += new System.EventHandler(this.mtbQualityOut_Enter);
			this.mtbQualityOut.Leave += new System.EventHandler(this.mtbQualityOut_Leave);
			// 
			// lblSuperheatUnit
			// 
			resources.ApplyResources(this.lblSuperheatUnit, "lblSuperheatUnit");
			this.lblSuperheatUnit.Name = "lblSuperheatUnit";
			// 
			// mtbSuperheat
			// 
			resources.ApplyResources(this.mtbSuperheat, "mtbSuperheat");
			this.mtbSuperheat.Name = "mtbSuperheat";
			this.mtbSuperheat.TextChanged += new System.EventHandler(this.mtbSuperheat_TextChanged);
			this.mtbSuperheat.Enter += new System.EventHandler(this.mtbSuperheat_Enter);
			this.mtbSuperheat.Leave += new System.EventHandler(this.mtbSuperheat_Leave);
			// 
			// cbInletState
			// 
			this.cbInletState.BackColor = System.Drawing.SystemColors.Window;
			this.cbInletState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbInletState.DropDownWidth = 240;
			resources.ApplyResources(this.cbInletState, "cbInletState");
			this.cbInletState.FormattingEnabled = true;
			this.cbInletState.Name = "cbInletState";
			this.cbInletState.TabStop = false;
			this.cbInletState.SelectedIndexChanged += new System.EventHandler(this.cbInletState_SelectedIndexChanged);
			// 
			// cbOutletState
			// 
			this.cbOutletState.BackColor = System.Drawing.SystemColors.Window;
			this.cbOutletState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOutletState.DropDownWidth = 240;
			resources.ApplyResources(this.cbOutletState, "cbOutletState");
			this.cbOutletState.FormattingEnabled = true;
			this.cbOutletState.Name = "cbOutletState";
			this.cbOutletState.TabStop = false;
			this.cbOutletState.SelectedIndexChanged += new System.EventHandler(this.cbOutletState_SelectedIndexChanged);
			// 
			// FormEvaporator
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.Name = "FormEvaporator";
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


		protected System.Windows.Forms.ComboBox cbInletState;
		protected System.Windows.Forms.ComboBox cbOutletState;
		protected System.Windows.Forms.MaskedTextBox mtbCondTemp;
		protected System.Windows.Forms.MaskedTextBox mtbInletTemp;
		protected System.Windows.Forms.MaskedTextBox mtbOutletTemp;
		protected System.Windows.Forms.MaskedTextBox mtbEvapTemp;
		protected System.Windows.Forms.MaskedTextBox mtbSuperheat;
		protected System.Windows.Forms.MaskedTextBox mtbQualityIn;
		protected System.Windows.Forms.MaskedTextBox mtbQualityOut;
		private System.Windows.Forms.Label lblCondTempUnit;
		private System.Windows.Forms.Label lblInletTempUnit;
		private System.Windows.Forms.Label lblInletTemp;
		private System.Windows.Forms.Label lblOutletTempUnit;
		private System.Windows.Forms.Label lblOutletTemp;
		private System.Windows.Forms.Label lblEvapTempUnit;
		private System.Windows.Forms.Label lblEvapTemp;
		private System.Windows.Forms.Label lblSuperheatUnit;
		private System.ComponentModel.IContainer components = null;
	}
}
