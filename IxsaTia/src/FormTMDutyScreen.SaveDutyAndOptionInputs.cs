/*
 * Converts the duty screen's unit-dependent values when the unit system changes, and writes the
 * duty and option inputs into save_Inputs. Each entry is keyed by AppType, HeatExchangerType, a
 * section number (1 for duty fields, 2 for option fields) and a key name. The conversion methods
 * read the old unit from a label or column header, take each value to base units and then to the
 * unit in FormUnits.UnitsSystemList, and then rewrite that label or header so the next call sees
 * the new unit. On closing, unless the MDI parent is closing, SaveInputsValue stores the inputs
 * first and then offers to save the file when Saved is false. Text boxes drawn in
 * resultTextBoxForeColor hold computed results, so most duty fields and the fouling factors are
 * saved as an empty string when in that colour.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Resources;

using CalculationLibrary;

namespace IxsaTia
{
	public partial class FormTMDutyScreen : Form
	{
		/// <summary>
		/// The fouling factor and design temperature boxes are converted from the unit in their
		/// label to the current system unit. Afterwards the temperature profile label is rebuilt
		/// and the profile may be repainted.
		/// </summary>
		private void ConvertOptionTempUnits()
		{
			double vx1 = 0;
			double vx2 = 0;
			string old_unit = "";
			string new_unit = "";
			string sx = "";

			old_unit = lblFoulingFactorUnit.Text;
			new_unit = FormUnits.UnitsSystemList["Foul"];
			// An empty label means no unit has been shown yet, so the values are left untouched
			// and only the label is set.
			if (old_unit.Length > 0) {
				// TextBoxPositiveFloatCheck runs on the box before its text is read and again
				// after the converted value is written back.
				TextBoxPositiveFloatCheck(mtbFoulingFactor);
				sx = mtbFoulingFactor.Text;
				if (sx.Length > 0) {
					vx1 = strHelp.stringConverttoDouble(sx);
					// Conversion always goes through the base unit, so only a ToBase and FromBase
					// rule per unit is needed rather than one per pair of units.
					vx2 = FormUnits.ConvertToBase(vx1, old_unit);
					vx1 = FormUnits.ConvertFromBase(vx2, new_unit);
					mtbFoulingFactor.Text = vx1.ToString();
					TextBoxPositiveFloatCheck(mtbFoulingFactor);
				}

				TextBoxPositiveFloatCheck(mtbFoulingFactor2);
				sx = mtbFoulingFactor2.Text;
				if (sx.Length > 0) {
					vx1 = strHelp.stringConverttoDouble(sx);
					vx2 = FormUnits.ConvertToBase(vx1, old_unit);
					vx1 = FormUnits.ConvertFromBase(vx2, new_unit);
					mtbFoulingFactor2.Text = vx1.ToString();
					TextBoxPositiveFloatCheck(mtbFoulingFactor2);
				}
			}
			// The label is set even when nothing was converted, because its text is the old unit
			// that the next call converts from.
			lblFoulingFactorUnit.Text = new_unit;

			old_unit = lblDesignTempUnits.Text;
			new_unit = FormUnits.UnitsSystemList["Temp"];
			if (old_unit.Length > 0) {
				// Design temperatures go through TextBoxIntCheck rather than the float check, both
				// before reading and after writing the converted value.
				TextBoxIntCheck(mtbDesignTempMax);
				sx = mtbDesignTempMax.Text;
				if (sx.Length > 0) {
					vx1 = strHelp.stringConverttoDouble(sx);
					vx2 = FormUnits.ConvertToBase(vx1, old_unit);
					vx1 = FormUnits.ConvertFromBase(vx2, new_unit);
					mtbDesignTempMax.Text = vx1.ToString();
					TextBoxIntCheck(mtbDesignTempMax);
				}

				TextBoxIntCheck(mtbDesignTempMin);
				sx = mtbDesignTempMin.Text;
				if (sx.Length > 0) {
					vx1 = strHelp.stringConverttoDouble(sx);
					vx2 = FormUnits.ConvertToBase(vx1, old_unit);
					vx1 = FormUnits.ConvertFromBase(vx2, new_unit);
					mtbDesignTempMin.Text = vx1.ToString();
					TextBoxIntCheck(mtbDesignTempMin);
				}
			}
			lblDesignTempUnits.Text = new_unit;

			// This label holds the resource text followed by the unit in parentheses. It is
			// rewritten below with the new unit, whatever the old text was.
			old_unit = lblTempProfile.Text;
			new_unit = FormUnits.UnitsSystemList["Temp"];
			lblTempProfile.Text = resHeat.GetString("TempProfile")+ "("+new_unit+")";

			// The profile is repainted only when all four GivenT flags are set. It uses the inlet
			// and outlet temperature texts and the co-current radio state.
			if(old_unit != new_unit && GivenT1Fld1 && GivenT1Fld2 && GivenT2Fld1 && GivenT2Fld2 ){
				double t11;
				double t12;
				double t21;
				double t22;
				t11 = strHelp.stringConverttoDouble(mtbInletTemp1.Text);
				t12 = strHelp.stringConverttoDouble(mtbOutletTemp1.Text);
				t21 = strHelp.stringConverttoDouble(mtbInletTemp2.Text);
				t22 = strHelp.stringConverttoDouble(mtbOutletTemp2.Text);
				PaintTempProfileSingle(t11, t12, t21, t22, rdbCoCurrent.Checked);
			}
		}

		/// <summary>
		/// Headers are built as text, a space, then the unit in parentheses.
		/// ConvertSelectionListUnits later recovers the unit from that format.
		/// </summary>
		void SetclmTextinSelectionList()
		{
			clmTotalArea.HeaderText = resHeat.GetString("TotalArea") + " (" + FormUnits.UnitsSystemList["Area"] + ")";
			clmPressureDrop1.HeaderText = "P.D.1" + " (" + FormUnits.UnitsSystemList["PressureDrop"] + ")";
			clmPressureDrop2.HeaderText = "P.D.2" + " (" + FormUnits.UnitsSystemList["PressureDrop"] + ")";

		}

		/// <summary>
		/// Both result grids are converted from the units named in the first grid's headers to the
		/// current system units. The area and pressure-drop cells are rewritten as rounded doubles.
		/// </summary>
		void ConvertSelectionListUnits()
		{
			// The grids show the units their headers name; values go from those to the new ones.
			string areaOld = clmTotalArea.HeaderText.Substring(clmTotalArea.HeaderText.LastIndexOf('(') + 1).TrimEnd(')');
			// Only clmPressureDrop1's header is parsed. Its unit is used for both pressure-drop
			// columns in both grids, and the area unit is likewise reused for the second grid. For
			// example, a header ending in "(kPa)" gives LastIndexOf('(') + 1, then "kPa)", then
			// "kPa" after TrimEnd.
			string dpOld = clmPressureDrop1.HeaderText.Substring(clmPressureDrop1.HeaderText.LastIndexOf('(') + 1).TrimEnd(')');
			// This must come after the two reads above, because it overwrites the headers with the
			// new units.
			SetclmTextinSelectionList();
			if(DataGridViewSelection.RowCount > 0){
				for (int i = 0; i < DataGridViewSelection.RowCount; i++) {
					string unitNew = "";
					double vNew = 0;

					//换热面积
					unitNew = FormUnits.UnitsSystemList["Area"];
					// A null cell becomes an empty string and is passed to stringConverttoDouble
					// like any other text.
					var vOld =DataGridViewSelection.Rows[i].Cells["clmTotalArea"].Value != null ? DataGridViewSelection.Rows[i].Cells["clmTotalArea"].Value.ToString(): "";
					vNew = FormUnits.ConvertFromBase(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(vOld), areaOld), unitNew);
					// The value is formatted with FormatArea and then parsed back, so the cell
					// holds a rounded double rather than a string. For example, if FormatArea were
					// "0.00", 12.3456 would be stored as 12.35.
					DataGridViewSelection.Rows[i].Cells["clmTotalArea"].Value =(strHelp.stringConverttoDouble(vNew.ToString(FormUnits.FormatArea)));

					//潜压差
					unitNew = FormUnits.UnitsSystemList["PressureDrop"];
					vOld = DataGridViewSelection.Rows[i].Cells["clmPressureDrop1"].Value != null ?DataGridViewSelection.Rows[i].Cells["clmPressureDrop1"].Value.ToString():"";
					vNew = FormUnits.ConvertFromBase(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(vOld), dpOld), unitNew);
					// Pressure drops are rounded the same way, using FormatPressure.
					DataGridViewSelection.Rows[i].Cells["clmPressureDrop1"].Value = (strHelp.stringConverttoDouble(vNew.ToString(FormUnits.FormatPressure)));

					vOld = DataGridViewSelection.Rows[i].Cells["clmPressureDrop2"].Value != null ?DataGridViewSelection.Rows[i].Cells["clmPressureDrop2"].Value.ToString():"";
					vNew = FormUnits.ConvertFromBase(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(vOld), dpOld), unitNew);
					DataGridViewSelection.Rows[i].Cells["clmPressureDrop2"].Value = (strHelp.stringConverttoDouble(vNew.ToString(FormUnits.FormatPressure)));


				}
			}

			// The second grid repeats the same steps with its own column names, while reusing the
			// units parsed from the first grid's headers.
			if(DataGridViewSelection1.RowCount > 0){
				for (int i = 0; i < DataGridViewSelection1.RowCount; i++) {
					string unitNew1 = "";
					double vNew1 = 0;

					//换热面积
					unitNew1 = FormUnits.UnitsSystemList["Area"];
					// As in the first grid, a null cell becomes an empty string before conversion.
					var vOld1 = DataGridViewSelection1.Rows[i].Cells["clmTotalArea1"].Value != null ? DataGridViewSelection1.Rows[i].Cells["clmTotalArea1"].Value.ToString() : "";
					vNew1 = FormUnits.ConvertFromBase(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(vOld1), areaOld), unitNew1);
					DataGridViewSelection1.Rows[i].Cells["clmTotalArea1"].Value =(strHelp.stringConverttoDouble(vNew1.ToString(FormUnits.FormatArea)));

					//潜压差
					unitNew1 = FormUnits.UnitsSystemList["PressureDrop"];
					vOld1 = DataGridViewSelection1.Rows[i].Cells["clmPressureDrop11"].Value != null ? DataGridViewSelection1.Rows[i].Cells["clmPressureDrop11"].Value.ToString() : "";
					vNew1 = FormUnits.ConvertFromBase(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(vOld1), dpOld), unitNew1);
					DataGridViewSelection1.Rows[i].Cells["clmPressureDrop11"].Value = (strHelp.stringConverttoDouble(vNew1.ToString(FormUnits.FormatPressure)));

					vOld1 = DataGridViewSelection1.Rows[i].Cells["clmPressureDrop12"].Value != null ? DataGridViewSelection1.Rows[i].Cells["clmPressureDrop12"].Value.ToString() : "";
					vNew1 = FormUnits.ConvertFromBase(FormUnits.ConvertToBase(strHelp.stringConverttoDouble(vOld1), dpOld), unitNew1);
					DataGridViewSelection1.Rows[i].Cells["clmPressureDrop12"].Value = (strHelp.stringConverttoDouble(vNew1.ToString(FormUnits.FormatPressure)));


				}
			}
		}

		/// <summary>
		/// When the MDI parent is closing, this handler skips both saving the inputs and the
		/// unsaved-changes prompt.
		/// </summary>
		void FormTMDutyScreen_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason != CloseReason.MdiFormClosing) {
				// Inputs are written to save_Inputs before the prompt, so they stay stored even if
				// the user then cancels the close.
				SaveInputsValue();
				if (this.Saved == false) {

					string question = resHeat.GetString("SaveBefore");
					DialogResult decision = MessageBox.Show(question, Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
					// No closes without saving, Yes saves the heat exchanger file and then closes,
					// and any other answer cancels the close.
					if (decision == DialogResult.No) {
					} else if (decision == DialogResult.Yes) {
						SaveHeatExchangerFile(false);
					} else {
						e.Cancel = true;
					}
				}
			}
		}

		/// <summary>
		/// This base version stores only the duty section. The option section is written by
		/// SaveInputsValueInOptions, which this method does not call.
		/// </summary>
		protected virtual void SaveInputsValue()
		{

			SaveInputsValueInDuty();
		}
		protected virtual void SaveInputsValueInDuty()
		{
			// The culture name is matched by substring in a fixed order and the first match wins.
			// For example, "de-DE" is stored as "5", "zh-CN" as "1", and a name matching none of
			// the listed codes, such as "en-US", as "0".
			string language = Language.CurrentLanguageSystem.ToString();

			if (language.Contains("zh")) {
				language = "1";
			} else if (language.Contains("ru")) {
				language = "2";
			} else if (language.Contains("pl")) {
				language = "3";
			} else if (language.Contains("hu")) {
				language = "4";
			} else if (language.Contains("de")) {
				language = "5";
			} else if (language.Contains("fr")) {
				language = "6";
			} else if (language.Contains("it")) {
				language = "7";
			} else if (language.Contains("es")) {
				language = "8";
			} else if (language.Contains("pt")) {
				language = "9";
			} else if (language.Contains("ko")) {
				language = "10";
			} else if (language.Contains("ja")) {
				language = "11";
			} else if (language.Contains("lt")) {
				language = "12";
			} else if (language.Contains("uk")) {
				language = "13";
			} else if (language.Contains("sr")) {
				language = "14";
			} else if (language.Contains("cs")) {
				language = "15";
			} else if (language.Contains("sk")) {
				language = "16";
			} else if (language.Contains("bg")) {
				language = "17";
			} else {
				language = "0";
			}

			// Each setInputsValue call overwrites saveInputOk, so once the method ends it holds
			// only the result of the last call.
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "Language", language);

			string unit = "";
			// The unit system is stored as its enum's integer value.
			unit = ((int)FormUnits.CurrentUnitsSystem).ToString();
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "Unit", unit);

			// If no mode radio button is checked, an empty string is saved. The checks run in
			// order, so a later checked button would replace an earlier one.
			string mode = "";
			if (rdbDesign.Checked == true) {
				mode = ((int)CalculationMode.DesignMode).ToString();
			}
			if (rdbPerformance.Checked == true) {
				mode = ((int)CalculationMode.PerformanceMode).ToString();
			}
			if (rdbRating.Checked == true) {
				mode = ((int)CalculationMode.RatingMode).ToString();
			}
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "Mode", mode);

			// A disabled performance-mode list saves "0" instead of its selected index.
			string performancemode = "0";
			if (cbPerformanceMode.Enabled == true) {
				performancemode = (cbPerformanceMode.SelectedIndex).ToString();
			}
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "PerformanceMode", performancemode);

			string heatexchanger = "";
			//对换热器的热回收类型保存优化
			string optimum=resHeat.GetString("Optimum");
			string optimumStandard=resHeat.GetString("Optimum-Standard");

			string tempHeatExchanger="";
			string templowTC="";
			// The displayed text may start with the localized Optimum or Optimum-Standard text.
			// Optimum-Standard is tested first, so when both texts match, its split is the one
			// used.
			heatexchanger = this.cbHeatExchanger.Text;//得到文本

			if(heatexchanger.Contains(optimumStandard)){
				// The first Length characters are taken as the name and the remainder as a suffix.
				tempHeatExchanger=heatexchanger.Substring(0,optimumStandard.Length);
				templowTC=heatexchanger.Substring(optimumStandard.Length);
			}else{
				if(heatexchanger.Contains(optimum)){
					tempHeatExchanger=heatexchanger.Substring(0,optimum.Length);
					templowTC=heatexchanger.Substring(optimum.Length);
				}
			}
			// The text is rebuilt only when the suffix contains "X" or "TR". In that case the
			// split-off name is passed to resHeat.GetString and the suffix is appended to the
			// result.
			if(templowTC.Contains("X")||templowTC.Contains("TR")){
				heatexchanger=resHeat.GetString(tempHeatExchanger)+templowTC;
			}

			// A zero wPrice1 is marked by appending ";wp". For example, an exchanger text "ABC" is
			// saved as "ABC;wp".
			if(this.wPrice1==0)
			{
				heatexchanger = string.Format("{0};wp", heatexchanger);
			}
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "HeatExchanger", heatexchanger);

			//对换热器的热回收类型保存优化
			tempHeatExchanger="";
			templowTC="";
			heatexchanger="";
			// When the second exchanger list is hidden, HeatExchanger2 is saved as an empty
			// string.
			if(this.cbHeatExchanger2.Visible){
				heatexchanger = this.cbHeatExchanger2.Text;//得到文本
				if(heatexchanger.Contains(optimumStandard)){
					tempHeatExchanger=heatexchanger.Substring(0,optimumStandard.Length);
					templowTC=heatexchanger.Substring(optimumStandard.Length);
				}else{
					if(heatexchanger.Contains(optimum)){
						tempHeatExchanger=heatexchanger.Substring(0,optimum.Length);
						templowTC=heatexchanger.Substring(optimum.Length);
					}
				}
				if(templowTC.Contains("X")||templowTC.Contains("TR")){
					heatexchanger=resHeat.GetString(tempHeatExchanger)+templowTC;
				}

				if(this.wPrice2==0)
				{
					heatexchanger = string.Format("{0};wp", heatexchanger);
				}
			}
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "HeatExchanger2", heatexchanger);

			string fluid1Name = this.cbFluid1.Text;
			// The name from GetFluidName is saved without its last two characters.
			fluid1Name = this.GetFluidName(fluid1Name);
			fluid1Name = fluid1Name.Substring(0, fluid1Name.Length - 2);
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "Fluid1", fluid1Name);

			string fluid2Name = this.cbFluid2.Text;
			fluid2Name = this.GetFluidName(fluid2Name);
			fluid2Name = fluid2Name.Substring(0, fluid2Name.Length - 2);
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "Fluid2", fluid2Name);

			string phase1 = this.cbPhase1.Text;
			// Phase text is looked up in resHeat for the current language unless no old language
			// is set and the current one is en-US. Empty phase text is saved as it is.
			if (Language.OldLanguageSystem != null || Language.CurrentLanguageSystem.ToString() != "en-US") {
				if (phase1 != "") {
					phase1 = resHeat.GetString(phase1, Language.CurrentLanguageSystem);
				}
			}
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "Phase1", phase1);

			string phase2 = this.cbPhase2.Text;
			if (Language.OldLanguageSystem != null || Language.CurrentLanguageSystem.ToString() != "en-US") {
				if (phase2 != "") {
					phase2 = resHeat.GetString(phase2, Language.CurrentLanguageSystem);
				}
			}
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "Phase2", phase2);

			// Pressures and concentrations are saved as raw text, with no check on their colour.
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "Pressure1", this.mtbGasPressure1.Text);
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "Pressure2", this.mtbGasPressure2.Text);
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "Concentration1", this.mtbConcentration1.Text);
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "Concentration2", this.mtbConcentration2.Text);

			string load = "";
			// A load shown in the result colour was computed rather than entered, so an empty
			// string is stored in its place.
			if (this.mtbLoad.Text != "" && this.mtbLoad.ForeColor != this.resultTextBoxForeColor) {
				load = this.mtbLoad.Text;
			}
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "Load", load);

			string safetyMargin = "";
			if (this.mtbMargin.Text != "" && this.mtbMargin.ForeColor != this.resultTextBoxForeColor) {
				safetyMargin = this.mtbMargin.Text.ToString();
			}
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "Margin", safetyMargin);

			string inTemp1 = "";
			if (this.mtbInletTemp1.Text != "" && this.mtbInletTemp1.ForeColor != this.resultTextBoxForeColor) {
				inTemp1 = this.mtbInletTemp1.Text;
			}
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "InletTemp1", inTemp1);

			inTemp1 = "";
			if (this.mtbInletTemp2.Text != "" && this.mtbInletTemp2.ForeColor != this.resultTextBoxForeColor) {
				inTemp1 = this.mtbInletTemp2.Text;
			}
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "InletTemp2", inTemp1);

			string outTemp1 = "";
			if (this.mtbOutletTemp1.Text != "" && this.mtbOutletTemp1.ForeColor != this.resultTextBoxForeColor) {
				outTemp1 = this.mtbOutletTemp1.Text;
			}
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "OutletTemp1", outTemp1);

			outTemp1 = "";
			if (this.mtbOutletTemp2.Text != "" && this.mtbOutletTemp2.ForeColor != this.resultTextBoxForeColor) {
				outTemp1 = this.mtbOutletTemp2.Text;
			}
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "OutletTemp2", outTemp1);

			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "IsMassFlowRate1", this.cbFlowRate1.SelectedIndex.ToString());
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "IsMassFlowRate2", this.cbFlowRate2.SelectedIndex.ToString());

			string flowSide1 = "";
			if (this.mtbFlowSide1.Text != "" && this.mtbFlowSide1.ForeColor != this.resultTextBoxForeColor) {
				flowSide1 = this.mtbFlowSide1.Text;
			}
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "FlowRate1", flowSide1);

			flowSide1 = "";
			if (this.mtbFlowSide2.Text != "" && this.mtbFlowSide2.ForeColor != this.resultTextBoxForeColor) {
				flowSide1 = this.mtbFlowSide2.Text;
			}
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "FlowRate2", flowSide1);

			string mdp = "";
			// The maximum pressure drops are saved whenever they are non-empty, regardless of
			// their colour.
			if (this.mtbPressDrop1.Text != "") {
				mdp = this.mtbPressDrop1.Text;
			}
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "MaxDP1", mdp);

			mdp = "";
			if (this.mtbPressDrop2.Text != "") {
				mdp = this.mtbPressDrop2.Text;
			}
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "MaxDP2", mdp);

			string pass1 = cbPassNumber1.Text;
			if (Language.OldLanguageSystem != null || Language.CurrentLanguageSystem.ToString() != "en-US") {
				// Pass-number texts containing "1" or "2" are saved unchanged. Any other text is
				// looked up in resHeat under the same language condition used for the phases.
				if (!pass1.Contains("1") && !pass1.Contains("2")) {
					pass1 = resHeat.GetString(pass1, Language.CurrentLanguageSystem);
				}
			}
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "PassNumber1", pass1);

			pass1 = cbPassNumber2.Text;
			if (Language.OldLanguageSystem != null || Language.CurrentLanguageSystem.ToString() != "en-US") {
				if (!pass1.Contains("1") && !pass1.Contains("2")) {
					pass1 = resHeat.GetString(pass1, Language.CurrentLanguageSystem);
				}
			}
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "PassNumber2", pass1);
			string plateNumber = "";
			// The plate number is stored only when its list is visible and its text is not
			// empty.
			if (this.cbPlateNumber.Visible == true && this.cbPlateNumber.Text != "") {
				plateNumber = this.cbPlateNumber.Text;
			}
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "PlateNumber", plateNumber);
			plateNumber = "";
			if (this.cbPlateNumber2.Visible == true && this.cbPlateNumber2.Text != "") {
				plateNumber = this.cbPlateNumber2.Text;
			}
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "PlateNumber2", plateNumber);

			// Unlike the fields above, the AC flow rate and maximum pressure drop default to "0".
			// That value is kept when gb2ACSimple is hidden or the box is empty.
			flowSide1 = "0";
			mdp = "0";
			if (this.gb2ACSimple.Visible == true) {
				if (this.mtbFlowRateAC.Text != "") {
					flowSide1 = this.mtbFlowRateAC.Text;
				}
				if (this.mtbMaxPressDropAC.Text != "") {
					mdp = this.mtbMaxPressDropAC.Text;
				}
			}
			// isMassFlowAC is saved from the list index even when the AC group is hidden.
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "isMassFlowAC", this.cbFlowRateAC.SelectedIndex.ToString());
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "FlowRateAC", flowSide1);
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 1, "MaxDPAC", mdp);


		}
		/// <summary>
		/// The option-section inputs are written under section number 2, using the same save_Inputs
		/// call as the duty section.
		/// </summary>
		protected virtual void SaveInputsValueInOptions()
		{
			string pricelist = cbPricelist.Text;
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 2, "Pricelist", pricelist);

			string fuel1 = "";
			string fuel2 = "";
			if (this.mtbFoulingFactor.Text != "" && this.mtbFoulingFactor.ForeColor != this.resultTextBoxForeColor) {
				fuel1 = this.mtbFoulingFactor.Text;
			}
			if (this.mtbFoulingFactor2.Text != "" && this.mtbFoulingFactor2.ForeColor != this.resultTextBoxForeColor) {
				fuel2 = this.mtbFoulingFactor2.Text;
			}
			// Both fouling factors share one entry joined by ';'. For example, a first factor of
			// 0.1 with the second in the result colour is saved as "0.1;".
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 2, "Fouling", string.Format("{0};{1}", fuel1, fuel2));

			string isCocurrent = "0";
			// IsCocurrent is "1" when rdbCounter is checked and "0" otherwise.
			if (this.rdbCounter.Checked == true) {
				isCocurrent = "1";
			}
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 2, "IsCocurrent", isCocurrent);

			string isParallel = "0";
			// The saved value is the list index: only index 1 (series) saves "1".
			if (cbUnitsConnectionMode.SelectedIndex == 1) {
				isParallel = "1";
			}
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 2, "IsParallel", isParallel);

			// MaxUnits, the size limits and the later design values are saved as their raw text.
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 2, "MaxUnits", cbUnitNumber.Text);

			string isSizeLimitation = "0";
			if (checkBoxSizeLimitation.Checked == true) {
				isSizeLimitation = "1";
			}
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 2, "isSizeLimitation", isSizeLimitation);
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 2, "heightLimitation", mtbLimitHeight.Text);
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 2, "widthLimitation", mtbLimitWidth.Text);
			string str1 = cbPlateMaterial.Text;
			// The localized Auto text is replaced by the fixed word "Auto", so the saved value
			// does not depend on the interface language. The other option lists below are handled
			// the same way.
			if (resHeat.GetString("Auto") == str1) str1 = "Auto";
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 2, "PlateMaterial", str1);

			string isPlateThickness = "0";
			if (checkBoxPlateThickness.Checked == true) {
				isPlateThickness = "1";
			}
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 2, "isPlateThickness", isPlateThickness);

			string str2 = cbPlateThickness.Text;
			if (resHeat.GetString("Auto") == str2) str2 = "Auto";
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 2, "PlateThickness", str2);

			string str3 = cbGasketMaterial.Text;
			if (resHeat.GetString("Auto") == str3) str3 = "Auto";
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 2, "GasketMaterial", str3);

			string str4 = cbDeliveryCon.Text;
			if (resHeat.GetString("Auto") == str4) str4 = "Auto";
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 2, "DeliveryConcept", str4);

			string str5 = cbCertification.Text;
			if (resHeat.GetString("Auto") == str5) str5 = "Auto";
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 2, "ApproveType", str5);
			// Design pressures, design temperatures and the maximum port velocity are saved as raw
			// text, with no colour or empty checks.
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 2, "MaxDesignPressure", this.mtbDesignPressureMax1.Text);
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 2, "MaxDesignPressure2", this.mtbDesignPressureMax2.Text);
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 2, "MaxDesignTemp", this.mtbDesignTempMax.Text);
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 2, "MinDesignTemp", this.mtbDesignTempMin.Text);
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 2, "MaxPortVelocity", this.mtbMaxPortVel.Text);

			string str6 = cbConnectionType.Text;
			if (resHeat.GetString("Auto") == str6) str6 = "Auto";
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 2, "ConnectionType", str6);

			string str7 = cbConnectionSize.Text;
			if (resHeat.GetString("Auto") == str7) str7 = "Auto";
			saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 2, "ConnectionSize", str7);
		}
	}
}
