/*
 * Collects the heat exchanger screen's inputs for a multi-calculation run and opens the
 * multi-calculation dialog. Which set of grid and run handlers the dialog gets depends on whether
 * rdbConfig2AC is checked; the template and export handlers are the same in both cases.
 * SetTemplateMultiCalc gathers the selected calculation type and the unit and fluid lists from
 * this form, then hands them to ExcelReport.TemplateMultiCalc. Two builders turn the current GUI
 * state into flat, position-based string lists, one for each configuration. In these lists,
 * missing or excluded values become empty strings and check states become "1" or "0".
 */
using eQuotation;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace IxsaTia
{
    public partial class FormTMDutyScreen : Form
    {
        //method for multicalc technical matrix form
        private List<string> ComBoxSetMultiCalc(ComboBox comb)
        {
            // Copies each item's ToString text in list order, so an empty combo box gives an empty
            // list. SetTemplateMultiCalc uses it to pass the two fluid item lists.
            List<string> combobox_set = new List<string>();
            for (int i = 0; i < comb.Items.Count; i++)
            {
                combobox_set.Add(comb.Items[i].ToString());
            }
            return combobox_set;
        }

        /// <summary>
        /// Refreshes and validates the screen's inputs, then shows the multi-calculation dialog
        /// modally, with handlers that call back into this form.
        /// </summary>
        public void MultiCalcNew()
        {
            CleanResultsOnInputs();
            // The flag is set to true before the two setup calls. A false value left from an
            // earlier run therefore cannot block this one, and only a false left by these calls
            // keeps the dialog from opening.
            InputsOK = true;
            SetHeatExchangerInputs();
            UpdateFluidState();

            if (InputsOK)
            {
                FormMultiCalcNew form = new FormMultiCalcNew();
                // The dialog's grid is filled by the branch below before ShowDialog, so it already
                // has its rows and columns when it appears.
                DataGridView dataGridView = form.ShownGrid;

                // The grid layout and the run handler are chosen together, so grid contents always
                // match the handler that will read them.
                if (rdbConfig2AC.Checked)
                {
                    SetMultiCalcGrid2AC(dataGridView);

                    form.RunMultiCalc += new FormMultiCalcNew.RunMultiCalcHandler(RunMultiCalcGrid2AC);
                    form.SetTemplate += new FormMultiCalcNew.SetTemplateHandler(SetTemplateMultiCalc);
                }
                else
                {
                    SetMultiCalcGridNormal(dataGridView);

                    form.RunMultiCalc += new FormMultiCalcNew.RunMultiCalcHandler(RunMultiCalcGridNormal);
                    form.SetTemplate += new FormMultiCalcNew.SetTemplateHandler(SetTemplateMultiCalc);
                }

                // The handlers are attached to a form created on each call, so they never pile up
                // across repeated calls.
                form.ExportReport += new FormMultiCalcNew.ExportReportHandler(ExportReport);
                // ShowDialog blocks until the dialog closes, and every handler attached above runs
                // while it is open.
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Called back from the dialog to export a template of its grid. It passes along the
        /// calculation type, the unit set from the heat exchanger tree, and the item lists of both
        /// fluid combo boxes.
        /// </summary>
        private void SetTemplateMultiCalc(DataGridView dataGridView)
        {
            string CalcType = "";
            // A type is chosen only when exactly one of the three radio buttons is checked. For
            // example, only Rating checked gives "Rating". Any other combination leaves CalcType
            // as the empty string.
            if (rdbDesign.Checked == true && rdbRating.Checked == false && rdbPerformance.Checked == false)
            {
                CalcType = "Design";
            }
            else if (rdbDesign.Checked == false && rdbRating.Checked == true && rdbPerformance.Checked == false)
            {
                CalcType = "Rating";
            }
            else if (rdbDesign.Checked == false && rdbRating.Checked == false && rdbPerformance.Checked == true)
            {
                CalcType = "Performance";
            }

            List<string> unitsetHeatExchanger = new List<string>();
            List<string> unitsetfluid1 = new List<string>();
            List<string> unitsetfluid2 = new List<string>();
            unitsetHeatExchanger = TreeSetMultiCalc(treeViewHeatExchanger);
            unitsetfluid1 = ComBoxSetMultiCalc(cbFluid1);
            unitsetfluid2 = ComBoxSetMultiCalc(cbFluid2);
            ExcelReport excel = new ExcelReport();
            // 46 equals the number of entries GetDataInGui2AC adds, and 36 the number
            // GetDataInGuiNormal adds. Adding or removing an entry in either builder breaks that
            // match.
            if (rdbConfig2AC.Checked)
            {
                excel.TemplateMultiCalc(dataGridView, HeatExchangerType, CalcType, 46, unitsetHeatExchanger, unitsetfluid1, unitsetfluid2);
            }
            else
            {
                excel.TemplateMultiCalc(dataGridView, HeatExchangerType, CalcType, 36, unitsetHeatExchanger, unitsetfluid1, unitsetfluid2);
            }
        }
        /// <summary>
        /// Builds the 46-entry position-based list for the rdbConfig2AC layout. Each slot holds a
        /// fixed quantity, so entries are added even when their value is empty. Changing the order
        /// or removing an add shifts every later slot. A text field counts as input only when it is
        /// non-empty and its ForeColor differs from resultTextBoxForeColor; otherwise its slot gets
        /// "".
        /// </summary>
        private List<string> GetDataInGui2AC()
        {
            List<string> result = new List<string>();
            string str;

            // The first slot is always the constant "0" in both builders.
            str = "0";
            result.Add(str);

            // Check and radio states are written as "1" when checked and "0" otherwise.
            str = checkBoxStandardPN.Checked ? "1" : "0";
            result.Add(str);

            str = checkBoxMixedAllowed.Checked ? "1" : "0";
            result.Add(str);

            str = rdbCoCurrent.Checked ? "1" : "0";
            result.Add(str);

            // The connection mode is compared with the string from resHeat rather than a literal,
            // so the match follows whatever text that resource supplies.
            str = cbUnitsConnectionMode.Text == resHeat.GetString("Parallel") ? "1" : "0";
            result.Add(str);

            result.Add(cbUnitNumber.Text);
            result.Add(cbHeatExchanger.Text);

            // The second exchanger name is kept only when the 2AC radio is checked and its combo
            // box is visible. Otherwise the slot stays "".
            str = (rdbConfig2AC.Checked && cbHeatExchanger2.Visible) ? cbHeatExchanger2.Text : "";
            result.Add(str);

            // The two type texts are joined when they differ and one copy is kept when they match.
            // For example, "A" and "B" give "AB", while "A" and "A" give "A".
            str = cbConfigHEX1Side1Type1.Text != cbConfigHEX1Side1Type2.Text ?
                  cbConfigHEX1Side1Type1.Text + cbConfigHEX1Side1Type2.Text :
                  cbConfigHEX1Side1Type1.Text;
            result.Add(str);

            str = (rdbConfig2AC.Checked && checkBoxConfig2AC2HEX.Checked && !checkBoxConfig2AC1HEX.Checked) ?
                  (cbConfigHEX2Side1Type1.Text != cbConfigHEX2Side1Type2.Text ?
                   cbConfigHEX2Side1Type1.Text + cbConfigHEX2Side1Type2.Text :
                   cbConfigHEX2Side1Type1.Text) :
                  "";
            result.Add(str);

            // The first-exchanger channel fields use the ForeColor test. The second-exchanger
            // fields below use Enabled instead.
            str = (mtbConfigHEX1Side1Ch1.Text != "" && mtbConfigHEX1Side1Ch1.ForeColor != resultTextBoxForeColor) ?
                  mtbConfigHEX1Side1Ch1.Text : "";
            result.Add(str);

            str = (mtbConfigHEX1Side2Ch1.Text != "" && mtbConfigHEX1Side2Ch1.ForeColor != resultTextBoxForeColor) ?
                  mtbConfigHEX1Side2Ch1.Text : "";
            result.Add(str);

            str = (mtbConfigHEX1Side1Ch2.Text != "" && mtbConfigHEX1Side1Ch2.ForeColor != resultTextBoxForeColor) ?
                  mtbConfigHEX1Side1Ch2.Text : "";
            result.Add(str);

            str = (mtbConfigHEX1Side2Ch2.Text != "" && mtbConfigHEX1Side2Ch2.ForeColor != resultTextBoxForeColor) ?
                  mtbConfigHEX1Side2Ch2.Text : "";
            result.Add(str);

            // Second-exchanger values count only when the 2AC radio and the 2HEX box are both
            // checked and the 1HEX box is not. Otherwise all four channel slots are "".
            bool config2HEX = rdbConfig2AC.Checked && checkBoxConfig2AC2HEX.Checked && !checkBoxConfig2AC1HEX.Checked;

            str = (config2HEX && (mtbConfigHEX2Side1Ch1.Text != "") && mtbConfigHEX2Side1Ch1.Enabled) ?
                  mtbConfigHEX2Side1Ch1.Text : "";
            result.Add(str);

            str = (config2HEX && (mtbConfigHEX2Side2Ch1.Text != "") && mtbConfigHEX2Side2Ch1.Enabled) ?
                  mtbConfigHEX2Side2Ch1.Text : "";
            result.Add(str);

            str = (config2HEX && (mtbConfigHEX2Side1Ch2.Text != "") && mtbConfigHEX2Side1Ch2.Enabled) ?
                  mtbConfigHEX2Side1Ch2.Text : "";
            result.Add(str);

            str = (config2HEX && (mtbConfigHEX2Side2Ch2.Text != "") && mtbConfigHEX2Side2Ch2.Enabled) ?
                  mtbConfigHEX2Side2Ch2.Text : "";
            result.Add(str);

            // SelectedIndex is written as a number string, and it is "-1" when the combo box is
            // enabled but nothing is selected. A disabled combo box gives "".
            str = cb2ACCalcMode.Enabled ? cb2ACCalcMode.SelectedIndex.ToString() : "";
            result.Add(str);

            str = (rdbConfig2AC.Checked && mtb2ACHeatLoad2Per.Text != "" && mtb2ACHeatLoad2Per.Enabled) ?
                  mtb2ACHeatLoad2Per.Text : "";
            result.Add(str);

            // With per-exchanger margins on, this slot takes the first exchanger's margin and is
            // gated by Enabled. Otherwise it takes the shared margin field and is gated by
            // ForeColor.
            if (checkBox2ACeachMargin.Checked)
            {
                str = (mtb2ACeachMargin1.Text != "" && mtb2ACeachMargin1.Enabled) ?
                      mtb2ACeachMargin1.Text : "";
            }
            else
            {
                str = (mtbMargin.Text != "" && mtbMargin.ForeColor != resultTextBoxForeColor) ?
                      mtbMargin.Text : "";
            }
            result.Add(str);

            str = (rdbConfig2AC.Checked && mtb2ACeachMargin2.Text != "" && mtb2ACeachMargin2.Enabled) ?
                  mtb2ACeachMargin2.Text : "";
            result.Add(str);

            result.Add(cbFluid1.Text);

            str = cbPhase1.Text == resHeat.GetString("Gas") ? "1" : "0";
            result.Add(str);

            str = (mtbConcentration1.Text != "" && mtbConcentration1.ForeColor != resultTextBoxForeColor) ?
                  mtbConcentration1.Text : "";
            result.Add(str);

            str = (mtbGasPressure1.Text != "" && mtbGasPressure1.ForeColor != resultTextBoxForeColor) ?
                  mtbGasPressure1.Text : "";
            result.Add(str);

            result.Add(cbFluid2.Text);

            str = cbPhase2.Text == resHeat.GetString("Gas") ? "1" : "0";
            result.Add(str);

            str = (mtbConcentration2.Text != "" && mtbConcentration2.ForeColor != resultTextBoxForeColor) ?
                  mtbConcentration2.Text : "";
            result.Add(str);

            str = (mtbGasPressure2.Text != "" && mtbGasPressure2.ForeColor != resultTextBoxForeColor) ?
                  mtbGasPressure2.Text : "";
            result.Add(str);

            str = (mtbInletTemp1.Text != "" && mtbInletTemp1.ForeColor != resultTextBoxForeColor) ?
                  mtbInletTemp1.Text : "";
            result.Add(str);

            str = (mtbOutletTemp1.Text != "" && mtbOutletTemp1.ForeColor != resultTextBoxForeColor) ?
                  mtbOutletTemp1.Text : "";
            result.Add(str);

            // One flow field fills two slots. When the unit combo box shows the resource text for
            // "Mass", the value goes to the first slot and the second is "". Otherwise it is the
            // other way round. For example, "1.5" with a non-mass unit gives "" followed by "1.5".
            str = (cbFlowRate1.Text == resHeat.GetString("Mass") && mtbFlowSide1.Text != "" &&
                   mtbFlowSide1.ForeColor != resultTextBoxForeColor) ? mtbFlowSide1.Text : "";
            result.Add(str);

            str = (cbFlowRate1.Text != resHeat.GetString("Mass") && mtbFlowSide1.Text != "" &&
                   mtbFlowSide1.ForeColor != resultTextBoxForeColor) ? mtbFlowSide1.Text : "";
            result.Add(str);

            // With per-exchanger pressure drops on, the first exchanger's value is copied
            // unfiltered. Otherwise the shared pressure drop field is used.
            if (rdbConfig2AC.Checked && checkBox2ACeachDP.Checked)
            {
                str = mtb2ACHEX1HmaxDP.Text;
            }
            else
            {
                str = (mtbPressDrop1.Text != "" && mtbPressDrop1.ForeColor != resultTextBoxForeColor) ?
                      mtbPressDrop1.Text : "";
            }
            result.Add(str);

            // Unlike most slots, this one always takes the field's text, with no configuration,
            // emptiness or color check.
            str = mtb2ACHEX2HmaxDP.Text;
            result.Add(str);

            str = (mtbInletTemp2.Text != "" && mtbInletTemp2.ForeColor != resultTextBoxForeColor) ?
                  mtbInletTemp2.Text : "";
            result.Add(str);

            str = (mtbOutletTemp2.Text != "" && mtbOutletTemp2.ForeColor != resultTextBoxForeColor) ?
                  mtbOutletTemp2.Text : "";
            result.Add(str);

            str = (cbFlowRate2.Text == resHeat.GetString("Mass") && mtbFlowSide2.Text != "" &&
                   mtbFlowSide2.ForeColor != resultTextBoxForeColor) ? mtbFlowSide2.Text : "";
            result.Add(str);

            str = (cbFlowRate2.Text != resHeat.GetString("Mass") && mtbFlowSide2.Text != "" &&
                   mtbFlowSide2.ForeColor != resultTextBoxForeColor) ? mtbFlowSide2.Text : "";
            result.Add(str);

            if (rdbConfig2AC.Checked && checkBox2ACeachDP.Checked)
            {
                str = mtb2ACHEX1CmaxDP.Text;
            }
            else
            {
                str = (mtbPressDrop2.Text != "" && mtbPressDrop2.ForeColor != resultTextBoxForeColor) ?
                      mtbPressDrop2.Text : "";
            }
            result.Add(str);

            str = mtb2ACHEX2CmaxDP.Text;
            result.Add(str);

            // These four trailing slots are filled only in the 2AC configuration and only when the
            // field is non-empty.
            str = (rdbConfig2AC.Checked && mtb2ACCenterHeatingTin.Text != "") ? mtb2ACCenterHeatingTin.Text : "";
            result.Add(str);

            str = (rdbConfig2AC.Checked && mtb2ACCenterHeatingGin.Text != "") ? mtb2ACCenterHeatingGin.Text : "";
            result.Add(str);

            str = (rdbConfig2AC.Checked && mtb2ACCirculHWTin.Text != "") ? mtb2ACCirculHWTin.Text : "";
            result.Add(str);

            str = (rdbConfig2AC.Checked && mtb2ACCirculHWGin.Text != "") ? mtb2ACCirculHWGin.Text : "";
            result.Add(str);

            return result;
        }

        /// <summary>
        /// Builds the 36-entry position-based list for the normal layout, using the same encoding
        /// rules as GetDataInGui2AC. It differs in slot contents: it has a pass number instead of a
        /// second exchanger and no second-exchanger channels. It also has a load field and one
        /// trailing group of three flow and pressure slots.
        /// </summary>
        private List<string> GetDataInGuiNormal()
        {
            List<string> result = new List<string>();
            string str;

            str = "0";
            result.Add(str);

            str = checkBoxStandardPN.Checked ? "1" : "0";
            result.Add(str);

            str = checkBoxMixedAllowed.Checked ? "1" : "0";
            result.Add(str);

            str = rdbCoCurrent.Checked ? "1" : "0";
            result.Add(str);

            str = cbUnitsConnectionMode.Text == resHeat.GetString("Parallel") ? "1" : "0";
            result.Add(str);

            result.Add(cbUnitNumber.Text);
            // The pass number takes the slot right after the unit number, so from here on
            // positions differ from the 2AC list.
            result.Add(cbPassNumber1.Text);
            result.Add(cbHeatExchanger.Text);

            str = cbConfigHEX1Side1Type1.Text != cbConfigHEX1Side1Type2.Text ?
                  cbConfigHEX1Side1Type1.Text + cbConfigHEX1Side1Type2.Text :
                  cbConfigHEX1Side1Type1.Text;
            result.Add(str);

            str = (mtbConfigHEX1Side1Ch1.Text != "" && mtbConfigHEX1Side1Ch1.ForeColor != resultTextBoxForeColor) ?
                  mtbConfigHEX1Side1Ch1.Text : "";
            result.Add(str);

            str = (mtbConfigHEX1Side2Ch1.Text != "" && mtbConfigHEX1Side2Ch1.ForeColor != resultTextBoxForeColor) ?
                  mtbConfigHEX1Side2Ch1.Text : "";
            result.Add(str);

            str = (mtbConfigHEX1Side1Ch2.Text != "" && mtbConfigHEX1Side1Ch2.ForeColor != resultTextBoxForeColor) ?
                  mtbConfigHEX1Side1Ch2.Text : "";
            result.Add(str);

            str = (mtbConfigHEX1Side2Ch2.Text != "" && mtbConfigHEX1Side2Ch2.ForeColor != resultTextBoxForeColor) ?
                  mtbConfigHEX1Side2Ch2.Text : "";
            result.Add(str);

            // The load field is filtered like the other inputs, and then a single shared margin
            // follows, with no per-exchanger choice.
            str = (mtbLoad.Text != "" && mtbLoad.ForeColor != resultTextBoxForeColor) ? mtbLoad.Text : "";
            result.Add(str);

            str = (mtbMargin.Text != "" && mtbMargin.ForeColor != resultTextBoxForeColor) ? mtbMargin.Text : "";
            result.Add(str);

            result.Add(cbFluid1.Text);

            str = cbPhase1.Text == resHeat.GetString("Gas") ? "1" : "0";
            result.Add(str);

            str = (mtbConcentration1.Text != "" && mtbConcentration1.ForeColor != resultTextBoxForeColor) ?
                  mtbConcentration1.Text : "";
            result.Add(str);

            str = (mtbGasPressure1.Text != "" && mtbGasPressure1.ForeColor != resultTextBoxForeColor) ?
                  mtbGasPressure1.Text : "";
            result.Add(str);

            result.Add(cbFluid2.Text);

            str = cbPhase2.Text == resHeat.GetString("Gas") ? "1" : "0";
            result.Add(str);

            str = (mtbConcentration2.Text != "" && mtbConcentration2.ForeColor != resultTextBoxForeColor) ?
                  mtbConcentration2.Text : "";
            result.Add(str);

            str = (mtbGasPressure2.Text != "" && mtbGasPressure2.ForeColor != resultTextBoxForeColor) ?
                  mtbGasPressure2.Text : "";
            result.Add(str);

            str = (mtbInletTemp1.Text != "" && mtbInletTemp1.ForeColor != resultTextBoxForeColor) ?
                  mtbInletTemp1.Text : "";
            result.Add(str);

            str = (mtbOutletTemp1.Text != "" && mtbOutletTemp1.ForeColor != resultTextBoxForeColor) ?
                  mtbOutletTemp1.Text : "";
            result.Add(str);

            str = (cbFlowRate1.Text == resHeat.GetString("Mass") && mtbFlowSide1.Text != "" &&
                   mtbFlowSide1.ForeColor != resultTextBoxForeColor) ? mtbFlowSide1.Text : "";
            result.Add(str);

            str = (cbFlowRate1.Text != resHeat.GetString("Mass") && mtbFlowSide1.Text != "" &&
                   mtbFlowSide1.ForeColor != resultTextBoxForeColor) ? mtbFlowSide1.Text : "";
            result.Add(str);

            str = (mtbPressDrop1.Text != "" && mtbPressDrop1.ForeColor != resultTextBoxForeColor) ?
                  mtbPressDrop1.Text : "";
            result.Add(str);

            str = (mtbInletTemp2.Text != "" && mtbInletTemp2.ForeColor != resultTextBoxForeColor) ?
                  mtbInletTemp2.Text : "";
            result.Add(str);

            str = (mtbOutletTemp2.Text != "" && mtbOutletTemp2.ForeColor != resultTextBoxForeColor) ?
                  mtbOutletTemp2.Text : "";
            result.Add(str);

            str = (cbFlowRate2.Text == resHeat.GetString("Mass") && mtbFlowSide2.Text != "" &&
                   mtbFlowSide2.ForeColor != resultTextBoxForeColor) ? mtbFlowSide2.Text : "";
            result.Add(str);

            str = (cbFlowRate2.Text != resHeat.GetString("Mass") && mtbFlowSide2.Text != "" &&
                   mtbFlowSide2.ForeColor != resultTextBoxForeColor) ? mtbFlowSide2.Text : "";
            result.Add(str);

            str = (mtbPressDrop2.Text != "" && mtbPressDrop2.ForeColor != resultTextBoxForeColor) ?
                  mtbPressDrop2.Text : "";
            result.Add(str);

            // The last three slots are read only while that group box is visible. The flow value
            // is split into mass and non-mass slots in the same way as the side flows.
            if (gb2ACSimple.Visible)
            {
                str = (cbFlowRateAC.Text == resHeat.GetString("Mass") && mtbFlowRateAC.Text != "" &&
                       mtbFlowRateAC.ForeColor != resultTextBoxForeColor) ? mtbFlowRateAC.Text : "";
                result.Add(str);

                str = (cbFlowRateAC.Text != resHeat.GetString("Mass") && mtbFlowRateAC.Text != "" &&
                       mtbFlowRateAC.ForeColor != resultTextBoxForeColor) ? mtbFlowRateAC.Text : "";
                result.Add(str);

                str = mtbMaxPressDropAC.Text != "" ? mtbMaxPressDropAC.Text : "";
                result.Add(str);
            }
            else
            {
                // Three empty strings keep the list at 36 entries when the group is hidden, so the
                // count stays fixed whatever the visibility.
                result.Add("");
                result.Add("");
                result.Add("");
            }

            return result;
        }
    }
}
