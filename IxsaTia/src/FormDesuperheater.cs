/*
 * Specialises the single-phase heat exchanger form for a desuperheater, where side 1 holds a gas
 * from the refrigerant list and side 2 a liquid from the brine list. InitializeForm,
 * UpdateUserDefinedFluidList, SetSide1State, UpdateInitialForm and setDisableControl each call
 * their base version first and then adjust its results: default inputs, fluid lists, fixed phases
 * and which fields stay editable.
 */
using System.ComponentModel;
using System.Collections.Generic;

namespace IxsaTia
{
	public class FormDesuperheater : FormSinglePhaseHeatExchanger
	{
		private IContainer components;

		public FormDesuperheater()
		{
			InitializeComponent();
		}

		public FormDesuperheater(string tmpAppType, string tmpHeatExchangerType, string tmpCustomer, string tmpReference, string tmpDorreviaRef) : base(tmpAppType, tmpHeatExchangerType, tmpCustomer, tmpReference, tmpDorreviaRef)
		{
			InitializeComponent();
		}

		protected override void InitializeForm()
		{
			base.InitializeForm();
			// Defaults are written as text through the FormUnits format strings: side 1 cools from
			// 85 to 65 while side 2 warms from 40 to 45.
			mtbLoad.Text = 10.ToString(FormUnits.FormatLoad);
			mtbMargin.Text = 0.ToString(FormUnits.FormatMargin);
			mtbFoulingFactor.Text = 0.ToString(FormUnits.FormatFoul);
			mtbInletTemp1.Text = 85.ToString(FormUnits.FormatTemp);
			mtbOutletTemp1.Text = 65.ToString(FormUnits.FormatTemp);
			mtbInletTemp2.Text = 40.ToString(FormUnits.FormatTemp);
			mtbOutletTemp2.Text = 45.ToString(FormUnits.FormatTemp);
			mtbPressDrop1.Text = 50.ToString(FormUnits.FormatPressure);
			mtbPressDrop2.Text = 50.ToString(FormUnits.FormatPressure);
			mtbGasPressure1.Text = 30.ToString(FormUnits.FormatPressure);
			ProfileType = HeatExchangerType;
			// Runs after the temperatures above are set, so it works from these defaults.
			UpdateLMTD();
		}

		public override void UpdateUserDefinedFluidList()
		{
			base.UpdateUserDefinedFluidList();
			string text = "NGRef";
			List<string> refList = query_Ref.getRefList(text);
			List<string> list = new List<string>();
			int i;
			// Outside en-US each name is translated one by one; in en-US the query list itself is
			// used.
			if (Language.CurrentLanguageSystem.ToString() != "en-US")
			{
				for (i = 0; i < refList.Count; i++)
				{
					list.Add(GetFluidLanguage(refList[i], Language.CurrentLanguageSystem));
				}
			}
			else
			{
				list = refList;
			}
			List<string> list2 = new List<string>();
			// The first five refrigerants keep their query order and the rest follow sorted;
			// GetRange needs at least five entries.
			list2 = list.GetRange(0, 5);
			List<string> range = list.GetRange(5, list.Count - 5);
			range.Sort();
			list2.AddRange(range);
			cbSide1Fluid.Items.Clear();
			AddComboBoxList(cbSide1Fluid, list2);
			// The previous selection is restored if it is still offered; otherwise the first entry
			// is selected.
			if (cbSide1Fluid.Items.Count > 0)
			{
				if (cbSide1Fluid.Items.Contains(selectedFluidName1))
				{
					cbSide1Fluid.Text = selectedFluidName1;
				}
				else
				{
					cbSide1Fluid.SelectedIndex = 0;
				}
			}
			string text2 = "GeneralLiqFld";
			// Applications whose type does not contain "General" take their liquids from the NGFld
			// list.
			if (!AppType.Contains("General"))
			{
				text2 = "NGFld";
			}
			List<string> briList = query_Bri.getBriList(text2);
			List<string> list3 = new List<string>();
			int j;
			if (Language.CurrentLanguageSystem.ToString() != "en-US")
			{
				list3.Clear();
				for (j = 0; j < briList.Count; j++)
				{
					list3.Add(GetFluidLanguage(briList[j], Language.CurrentLanguageSystem));
				}
			}
			else
			{
				list3 = briList;
			}
			List<string> list4 = new List<string>();
			// The first four brines stay in place; the rest are merged with the user-defined
			// liquids and sorted together behind them.
			list4 = list3.GetRange(0, 4);
			List<string> range2 = list3.GetRange(4, list3.Count - 4);
			range2.AddRange(userDefinedFluidListLiquid);
			range2.Sort();
			list4.AddRange(range2);
			cbSide2Fluid.Items.Clear();
			AddComboBoxList(cbSide2Fluid, list4);
			if (cbSide2Fluid.Items.Count > 0)
			{
				if (cbSide2Fluid.Items.Contains(selectedFluidName2))
				{
					cbSide2Fluid.Text = selectedFluidName2;
				}
				else
				{
					cbSide2Fluid.SelectedIndex = 0;
				}
			}
		}

		protected override void SetSide1State(string FluidName, bool isRefFld)
		{
			base.SetSide1State(FluidName, isRefFld);
			// Whatever the base set, side 1 is forced back to the gas phase.
			cbPhaseSide1.SelectedItem = resHeat.GetString("Gas");
		}

		public override void UpdateInitialForm()
		{
			base.UpdateInitialForm();
			string @string = resHeat.GetString("RefSide");
			lblSide1.Text = @string;
			@string = resHeat.GetString("BriSide");
			lblSide2.Text = @string;
			List<string> list = new List<string>();
			// Each phase box gets a single entry and is disabled, so side 1 stays gas and side 2
			// stays liquid.
			cbPhaseSide1.Visible = true;
			@string = resHeat.GetString("Gas");
			list.Add(@string);
			cbPhaseSide1.Items.Clear();
			AddComboBoxList(cbPhaseSide1, list);
			cbPhaseSide1.SelectedIndex = 0;
			cbPhaseSide1.Enabled = false;
			list.Clear();
			@string = resHeat.GetString("Liquid");
			list.Add(@string);
			cbPhaseSide2.Items.Clear();
			AddComboBoxList(cbPhaseSide2, list);
			cbPhaseSide2.SelectedIndex = 0;
			cbPhaseSide2.Enabled = false;
			list.Clear();
		}

		protected override void setDisableControl()
		{
			base.setDisableControl();
			// The side 1 concentration is shown read-only, while only the side 1 gas pressure
			// stays editable.
			mtbSide1FluidConcentration.Visible = true;
			DisableTextBox(mtbSide1FluidConcentration);
			lblSide1Concentration.Visible = true;
			DisableTextBox(mtbSide2FluidConcentration);
			mtbGasPressure1.Visible = true;
			EnableTextBox(mtbGasPressure1);
			lblGasPressure1Unit.Visible = true;
			DisableTextBox(mtbGasPressure2);
			DisableTextBox(mtbTs2);
		}

		protected override void Dispose(bool disposing)
		{
			// Frees designer components only on explicit disposal, before the base form cleans up.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is suspended before the designer overrides and resumed afterwards in matching
		/// pairs.
		/// </summary>
		private void InitializeComponent()
		{
			HeatExchangerSplitContainer.Panel1.SuspendLayout();
			HeatExchangerSplitContainer.Panel2.SuspendLayout();
			HeatExchangerSplitContainer.SuspendLayout();
			ResultSplitContainer.Panel2.SuspendLayout();
			ResultSplitContainer.SuspendLayout();
			panelInputs.SuspendLayout();
			groupBoxSide2.SuspendLayout();
			groupBoxSide1.SuspendLayout();
			FlowGroupBox.SuspendLayout();
			TabControlDetails.SuspendLayout();
			tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pictureBoxDimension).BeginInit();
			SuspendLayout();
			mtbOutletTemp2.ForeColor = System.Drawing.SystemColors.WindowText;
			mtbInletTemp2.ForeColor = System.Drawing.SystemColors.WindowText;
			mtbOutletTemp1.ForeColor = System.Drawing.SystemColors.WindowText;
			mtbInletTemp1.ForeColor = System.Drawing.SystemColors.WindowText;
			mtbFoulingFactor.ForeColor = System.Drawing.SystemColors.WindowText;
			mtbLoad.ForeColor = System.Drawing.SystemColors.WindowText;
			tabPage1.Size = new System.Drawing.Size(449, 438);
			tabPage2.Size = new System.Drawing.Size(430, 449);
			tabPage2.Text = "Dimensional data";
			tabPage3.Size = new System.Drawing.Size(449, 438);
			Name = "FormDesuperheater";
			Controls.SetChildIndex(HeatExchangerSplitContainer, 0);
			HeatExchangerSplitContainer.Panel1.ResumeLayout(false);
			HeatExchangerSplitContainer.Panel2.ResumeLayout(false);
			HeatExchangerSplitContainer.ResumeLayout(false);
			ResultSplitContainer.Panel2.ResumeLayout(false);
			ResultSplitContainer.ResumeLayout(false);
			panelInputs.ResumeLayout(false);
			panelInputs.PerformLayout();
			groupBoxSide2.ResumeLayout(false);
			groupBoxSide2.PerformLayout();
			groupBoxSide1.ResumeLayout(false);
			groupBoxSide1.PerformLayout();
			FlowGroupBox.ResumeLayout(false);
			FlowGroupBox.PerformLayout();
			TabControlDetails.ResumeLayout(false);
			tabPage2.ResumeLayout(false);
			tabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)pictureBoxDimension).EndInit();
			ResumeLayout(false);
		}
	}
}
