/*
 * Turns the plate-number entry on the duty screen into channel counts, opens the report and
 * pressure-drop dialogs, and exports the selected result to Excel while logging the export to a
 * usage database. dgvSelectIndex is shared state: when it is 1, GenerateReport and SaveInExcel
 * take their result from the first result list or selection, and otherwise from the second.
 * SaveInExcel runs the Excel export first and then calls SaveUserData. SaveUserData converts each
 * input and result into a display-unit string, builds a machine code through GetMachineCode and
 * Generate, and inserts one row through AddParameter. The grid guards, the tree walks and the
 * dialog launchers use only the form's current controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Word = Microsoft.Office.Interop.Word;
using CalculationLibrary;
using System.Diagnostics.Contracts;
using Config = CalculationLibrary.Helper;

namespace IxsaTia
{
    public partial class FormTMDutyScreen : Form
    {
        /// <summary>
        /// Find currect number of Channel with read-in number of PHE
        /// </summary>
        /// <param name="cbpNo">which configuration is needed to configurate with read-in number</param>
        public virtual void SetConfigchNumwithPlateNumber(int cbpNo)
        {
            // Placeholder only: one of the calculation routines below replaces this array, and the
            // code then reads slots 0 to 3, so the returned array must hold at least four entries.
            int[] chNum = new int[4];
            bool IsGap0 = false;
            string phecombNumber = "";
            // A cbpNo of 1 reads the first plate combo and fills the HEX1 boxes. Any other value,
            // not just 2, reads the second combo and fills the HEX2 boxes.
            if (cbpNo == 1)
            {
                phecombNumber = cbPlateNumber.Text;
            }
            else
            {
                phecombNumber = cbPlateNumber2.Text;
            }
            // Empty text leaves every channel box and radio button as it was.
            if(phecombNumber != string.Empty)
            {
                // Three text forms are accepted. "12/10" gives PHENum 12 and PHENumber2 10.
                // "10L12H" gives PHENumber2 10 and PHENum 12, taken from between L and H. Plain
                // "24" gives PHENum 24 and PHENumber2 0. The "> 0" tests mean a separator in the
                // first position is not treated as a separator.
                int indexspl = phecombNumber.IndexOf("/");
                int indexgap1 = phecombNumber.IndexOf("L");
                int indexgap2 = phecombNumber.IndexOf("H");
                int PHENum = 0;
                int PHENumber2 = 0;
                if (indexspl > 0)
                {
                    // Convert.ToInt32 throws FormatException when a piece is not all digits, for
                    // example when there are spaces around the slash.
                    PHENum = Convert.ToInt32(phecombNumber.Substring(0, indexspl));
                    PHENumber2 = Convert.ToInt32(phecombNumber.Substring(indexspl + 1));
                }
                else if (indexgap1 > 0)
                {
                    IsGap0 = true;
                    // The number before L goes to PHENumber2 and the number between L and H goes
                    // to PHENum, the reverse of the slash form's order. If there is no H,
                    // indexgap2 is -1 and the Substring length becomes negative, which throws
                    // ArgumentOutOfRangeException.
                    PHENumber2 = Convert.ToInt32(phecombNumber.Substring(0, indexgap1));
                    PHENum = Convert.ToInt32(phecombNumber.Substring(indexgap1 + 1, indexgap2 - indexgap1 - 1));
                }
                else
                {
                    PHENum = Convert.ToInt32(phecombNumber);
                    PHENumber2 = 0;
                }
                // The pass count matters only for the single-number path. When the config-2
                // checkbox is ticked, it is forced to 1.
                int passnum = FindPassNumber(cbPassNumber1);
                if (checkBoxConfig2AC2HEX.Checked)
                {
                    passnum = 1;
                }
                // A second plate number, from either the slash form or the L/H form, selects the
                // two-number routine and passes it the gap flag. A plain number selects the single
                // routine with the pass count.
                if (PHENumber2 > 0)
                {
                    chNum = TailorModeObj.TMFuncGetPlateOrCh.getChnumTwoPassOrBlocked(PHENum, PHENumber2, IsGap0, side1WithMoreChannel);
                }
                else
                {
                    chNum = TailorModeObj.TMFuncGetPlateOrCh.getChnumSingle(PHENum, passnum, side1WithMoreChannel);
                }

                if(cbpNo == 1)
                {
                    // If slots 2 and 3 are both zero, there is only one channel pair. The standard
                    // type is selected, Ch1 is filled, and SetConfigmtbNullwithPlateNumber is
                    // called for the same configuration.
                    if (chNum[2] == 0 && chNum[3] == 0)
                    {
                        rdbConfigStChType.Checked = true;
                        mtbConfigHEX1Side1Ch1.Text = chNum[0].ToString();
                        mtbConfigHEX1Side2Ch1.Text = chNum[1].ToString();
                        SetConfigmtbNullwithPlateNumber(cbpNo);
                    }
                    else if (IsGap0)
                    {
                        // In the L/H form the pairs are swapped on screen: slots 2 and 3 go to Ch1
                        // and slots 0 and 1 go to Ch2. For example, {5,6,7,8} shows Ch1 as 7/8 and
                        // Ch2 as 5/6.
                        rdbConfigMixedChType.Checked = true;
                        mtbConfigHEX1Side1Ch1.Text = chNum[2].ToString();
                        mtbConfigHEX1Side2Ch1.Text = chNum[3].ToString();
                        mtbConfigHEX1Side1Ch2.Text = chNum[0].ToString();
                        mtbConfigHEX1Side2Ch2.Text = chNum[1].ToString();
                    }
                    else
                    {
                        // Any other two-pair result is shown as asymmetric, with slots in returned
                        // order: 0 and 1 go to Ch1, 2 and 3 go to Ch2.
                        rdbConfigAsyChType.Checked = true;
                        mtbConfigHEX1Side1Ch1.Text = chNum[0].ToString();
                        mtbConfigHEX1Side2Ch1.Text = chNum[1].ToString();
                        mtbConfigHEX1Side1Ch2.Text = chNum[2].ToString();
                        mtbConfigHEX1Side2Ch2.Text = chNum[3].ToString();
                    }
                }
                else
                {
                    // The HEX2 branch mirrors the HEX1 slot mapping but does not change any
                    // channel-type radio button.
                    if(chNum[2] == 0 && chNum[3] == 0)
                    {
                        mtbConfigHEX2Side1Ch1.Text = chNum[0].ToString();
                        mtbConfigHEX2Side2Ch1.Text = chNum[1].ToString();
                        SetConfigmtbNullwithPlateNumber(cbpNo);
                    }
                    else if(IsGap0)
                    {
                        mtbConfigHEX2Side1Ch1.Text = chNum[2].ToString();
                        mtbConfigHEX2Side2Ch1.Text = chNum[3].ToString();
                        mtbConfigHEX2Side1Ch2.Text = chNum[0].ToString();
                        mtbConfigHEX2Side2Ch2.Text = chNum[1].ToString();
                    }
                    else
                    {
                        mtbConfigHEX2Side1Ch1.Text = chNum[0].ToString();
                        mtbConfigHEX2Side2Ch1.Text = chNum[1].ToString();
                        mtbConfigHEX2Side1Ch2.Text = chNum[2].ToString();
                        mtbConfigHEX2Side2Ch2.Text = chNum[3].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Checks each top-level node with FindNode and returns the first non-null match. A null
        /// tree, an empty tree or no match all return null.
        /// </summary>
        protected TreeNode FindNodeInTree(TreeView tree, string str)
        {
            if (tree == null) return null;
            TreeNode node = null;
            foreach (TreeNode tn in tree.Nodes)
            {
                node = FindNode(tn, str);
                if (node != null)
                {
                    break;
                }
            }
            return node;
        }

        public virtual void GenerateReport()
        {
            // A report needs a selected row in the selection grid. Without one, a localized
            // message is shown and nothing else happens.
            if (DataGridViewSelection.SelectedRows.Count == 0)
            {
                string noResultSave = resHeat.GetString("noResultSave");
                string inReport = resHeat.GetString("inReport");
                MessageBox.Show(noResultSave, inReport,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // ParentForm is cast to FormMain before being passed to the dialog. The dialog also
            // receives the launch time and the current inputs.
            FormProjectDialog tmp = new FormProjectDialog((FormMain)this.ParentForm, launchTim);
            tmp.tmpInputs = TailorModeObj.Inputs;

            // This new instance is always replaced by one of the two selections below.
            SinglePhaseHeatExchangerResults tmpResults = new SinglePhaseHeatExchangerResults();
            if (dgvSelectIndex == 1)
            {
                tmpResults = SelectedResult;
            }
            else
            {
                tmpResults = SelectedResult1;
            }

            tmp.mainHEXType = tmpResults.HeatExchangerName;
            tmp.dgvDuty = DataGridViewDetails;
            tmp.dgvDimmensions = dataGridViewDimData;
            // TabPages.Contains reports whether the tab is currently attached to the control. A
            // tab that was removed, rather than just not selected, sends null for its grid to the
            // dialog.
            if (TabControlDetails.TabPages.Contains(tabPunchList))
            {
                tmp.dgvPunch = dataGridViewPunch;
            }
            else
            {
                tmp.dgvPunch = null;
            }
            if (TabControlDetails.TabPages.Contains(tabBOMResults))
            {
                tmp.dgvBOM = dataGridViewBOM;
            }
            else
            {
                tmp.dgvBOM = null;
            }
            if (TabControlDetails.TabPages.Contains(tabPADResults))
            {
                // Adding panelPADDrawing to a temporary white form detaches it from panelPAD,
                // because a WinForms control has one parent. The form is shown before the panel is
                // rendered.
                Form f = new Form();
                f.BackColor = Color.White;
                f.Controls.Add(panelPADDrawing);
                f.Show();

                tmp.dgvPAD = dataGridViewPAD;
                // The bitmap has the panel's current size, so the captured image matches the
                // panel's size on screen.
                Bitmap bitmap = new Bitmap(panelPADDrawing.Width, panelPADDrawing.Height);
                panelPADDrawing.DrawToBitmap(bitmap, new Rectangle(0, 0, panelPADDrawing.Width, panelPADDrawing.Height));
                // The panel and the captured bitmap are passed here before the bitmap is saved, so
                // any changes this call makes to the bitmap are included in the file.
                FormCodeInformation.DrawPADChildren(panelPADDrawing, bitmap);
                // The JPEG goes to a fixed file name in the TEMP folder, so each report overwrites
                // the previous image.
                string tempdrawingPath = System.IO.Path.Combine(System.Environment.GetEnvironmentVariable("TEMP"), "hexacttemppaddrawing.jpg");
                bitmap.Save(tempdrawingPath, ImageFormat.Jpeg);

                // return panel back
                panelPAD.Controls.Add(panelPADDrawing);
                // The panel was moved back to panelPAD just above. Only the now-empty temporary
                // form is closed and disposed, so the drawing stays in the tab.
                f.Close();
                f.Dispose();

            }
            else
            {
                tmp.dgvPAD = null;
            }
            tmp.dgvAcc = DataGridViewAccessories;
            tmp.tmpResults = tmpResults;
            // Opens the dialog modally, so this method returns only after the user closes it.
            tmp.ShowDialog();
        }

        public virtual void SaveInExcel()
        {
            // Uses the same selected-row guard and message as report generation.
            if (DataGridViewSelection.SelectedRows.Count == 0)
            {
                string noResultSave = resHeat.GetString("noResultSave");
                string inReport = resHeat.GetString("inReport");
                MessageBox.Show(noResultSave, inReport,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            ExcelReport saveTMExcelreport = new ExcelReport();
            int Forindex = 0;
            if (dgvSelectIndex == 1)
            {
                // The index comes from whichever result grid dgvSelectIndex names. It is used to
                // read the matching results list, so each grid and its list must stay in the same
                // order.
                Forindex = getSelectedItemIndex();
            }
            else
            {
                Forindex = getSelectedItem1Index();
            }

            var tmpInputs = TailorModeObj.Inputs;
            var tmpResults = new SinglePhaseHeatExchangerResults();

            if (dgvSelectIndex == 1)
            {
                // The cast throws InvalidCastException if the list entry is not a
                // SinglePhaseHeatExchangerResults.
                tmpResults = (CalculationLibrary.SinglePhaseHeatExchangerResults)HeatExchangerResultsList[Forindex];
            }
            else
            {
                tmpResults = (CalculationLibrary.SinglePhaseHeatExchangerResults)HeatExchangerResultsList1[Forindex];
            }
            
            // The Excel export runs first. The usage row is written only after it returns without
            // throwing.
            saveTMExcelreport.SinglePhaseSaving(tmpInputs, tmpResults);

            // Logged with the operation name "SaveInExcel" and an empty quote number.
            SaveUserData(tmpInputs, tmpResults, "SaveInExcel", "");
        }

        /// <summary>
        /// Returns the absolute gap between the two times in whole seconds, as text. The order of
        /// the arguments does not matter, and fractions of a second are dropped.
        /// </summary>
        private string DateDiff(DateTime DateTime1, DateTime DateTime2)
        {
            TimeSpan ts1 = new TimeSpan(DateTime1.Ticks);
            TimeSpan ts2 = new TimeSpan(DateTime2.Ticks);
            TimeSpan ts = ts1.Subtract(ts2).Duration();
            // Example: a gap of 1 day 2 h 3 min 4 s gives 86400 + 7200 + 180 + 4 = 93784. The int
            // holds gaps up to about 24855 days.
            int suc = ts.Days * 24 * 3600 + ts.Hours * 3600 + ts.Minutes * 60 + ts.Seconds;
            return suc.ToString();
        }

        public void SaveUserData(SinglePhaseHeatExchangerInputs Inputs, SinglePhaseHeatExchangerResults Results,
            string operationType, string QuoteNum)
        {
            // dt is used only for the elapsed time. SaveDate below reads the clock again.
            DateTime dt = DateTime.Now; ;
            // Seconds since launchTim are kept as text here and turned back into an int for the
            // Operations column.
            string isSuc = DateDiff(dt, launchTim);
            string isMachineCode = GetMachineCode();
            string calcMode = "";
            // The Standard flag is checked before the mixed flag, so a standard calculation is
            // logged as "Standard" even if resultIsMixed is also set.
            if (Inputs.isstandardCalc)
            {
                calcMode = "Standard";
            }
            else if (Inputs.resultIsMixed)
            {
                calcMode = "Mixed";
            }
            else
            {
                calcMode = "TM";
            }
            string unitSystem = "";
            unitSystem = FormUnits.CurrentUnitsSystem.ToString();
            // The unit-system name is matched by substring in this order, and the first match
            // wins. A name that matches none of them is logged unchanged.
            if (unitSystem.Contains("SI"))
            {
                unitSystem = "SI";
            }
            else if (unitSystem.Contains("B"))
            {
                unitSystem = "British";
            }
            else if (unitSystem.Contains("US"))
            {
                unitSystem = "US";
            }
            else if (unitSystem.Contains("M"))
            {
                unitSystem = "Metric";
            }
            else if (unitSystem.Contains("UDefined"))
            {
                unitSystem = "UserDefined";
            }

            string Results_coCurrent = Results.CoCurrent.ToString();
            RefListQuery refListQuery = new RefListQuery();
            BriListQuery briListQuery = new BriListQuery();
            string Inputs_Side1FluidName = "";
            // A side-1 fluid that neither the refrigerant list nor the brine list recognizes is
            // logged as an empty name.
            if (refListQuery.IsRef(Inputs.Side1FluidName))
            {
                Inputs_Side1FluidName = refListQuery.getRefName(Inputs.Side1FluidName);
            }
            else if (briListQuery.IsBrine(Inputs.Side1FluidName))
            {
                Inputs_Side1FluidName = briListQuery.getBriName(Inputs.Side1FluidName);
            }

            string Inputs_isGas1 = Inputs.IsGas1.ToString();
            string Inputs_Side1FluidConc = "";
            // A value whose FormatRe text is exactly "0" counts as unset and is logged as "-". The
            // concentration and the side pressure and saturation temperature below use the same
            // test.
            if (Inputs.Side1FluidConc.ToString(FormUnits.FormatRe) == "0")
            {
                Inputs_Side1FluidConc = "-";
            }
            else
            {
                Inputs_Side1FluidConc = Inputs.Side1FluidConc.ToString(FormUnits.FormatPersent);
            }
            string Inputs_Side1FluidPress = "";
            double valueSingleUnit;
            double valueConverted;
            string unitSingle;

            if (Inputs.Side1FluidPress.ToString(FormUnits.FormatRe) == "0")
            {
                Inputs_Side1FluidPress = "-";
            }
            else
            {
                // Each variable first holds the unit name from UnitsSystemList, which is used as
                // the target unit for ConvertFromBase. It is then overwritten with the converted
                // number. The stored value has no unit text, and only the system name goes into
                // the Unit column.
                Inputs_Side1FluidPress = FormUnits.UnitsSystemList["Pressure"];
                valueSingleUnit = Inputs.Side1FluidPress;
                valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Inputs_Side1FluidPress);
                // These first side values are formatted with the current culture. From the heat
                // load on, InvariantInfo is passed, so those columns always use a period as the
                // decimal separator.
                Inputs_Side1FluidPress = valueConverted.ToString(FormUnits.FormatPressure);
            }
            string Inputs_SatTemp1 = "";
            if (Inputs.SatTemp1.ToString(FormUnits.FormatRe) == "0")
            {
                Inputs_SatTemp1 = "-";
            }
            else
            {
                Inputs_SatTemp1 = FormUnits.UnitsSystemList["Temp"];
                valueSingleUnit = Inputs.SatTemp1;
                valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Inputs_SatTemp1);
                Inputs_SatTemp1 = valueConverted.ToString(FormUnits.FormatTemp);
            }
            string Inputs_Side2FluidName = "";
            // Side 2 uses the same lookup as side 1. An unrecognized fluid is logged as an empty
            // name.
            if (refListQuery.IsRef(Inputs.Side2FluidName))
            {
                Inputs_Side2FluidName = refListQuery.getRefName(Inputs.Side2FluidName);
            }
            else if (briListQuery.IsBrine(Inputs.Side2FluidName))
            {
                Inputs_Side2FluidName = briListQuery.getBriName(Inputs.Side2FluidName);
            }
            string Inputs_isGas2 = Inputs.IsGas2.ToString();
            string Inputs_Side2FluidConc = "";
            if (Inputs.Side2FluidConc.ToString(FormUnits.FormatRe) == "0")
            {
                Inputs_Side2FluidConc = "-";
            }
            else
            {
                Inputs_Side2FluidConc = Inputs.Side2FluidConc.ToString(FormUnits.FormatTemp);
            }
            string Inputs_Side2FluidPress = "";
            if (Inputs.Side2FluidPress.ToString(FormUnits.FormatRe) == "0")
            {
                Inputs_Side2FluidPress = "-";
            }
            else
            {
                Inputs_Side2FluidPress = FormUnits.UnitsSystemList["Pressure"];
                valueSingleUnit = Inputs.Side2FluidPress;
                valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Inputs_Side2FluidPress);
                Inputs_Side2FluidPress = valueConverted.ToString(FormUnits.FormatPressure);
            }
            string Inputs_SatTemp2 = "";
            if (Inputs.SatTemp2.ToString(FormUnits.FormatRe) == "0")
            {
                Inputs_SatTemp2 = "-";
            }
            else
            {
                Inputs_SatTemp2 = FormUnits.UnitsSystemList["Temp"];
                valueSingleUnit = Inputs.SatTemp2;
                valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Inputs_SatTemp2);
                Inputs_SatTemp2 = valueConverted.ToString(FormUnits.FormatTemp);
            }
            // The load, the temperatures and the flows have no zero test, so a zero value is
            // logged as a number, not "-".
            string Inputs_HeatExchangerLoad = FormUnits.UnitsSystemList["Load"];
            valueSingleUnit = Inputs.HeatExchangerLoad;
            valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Inputs_HeatExchangerLoad);
            Inputs_HeatExchangerLoad = valueConverted.ToString(FormUnits.FormatLoad, NumberFormatInfo.InvariantInfo);
            string Inputs_InletTemp1 = FormUnits.UnitsSystemList["Temp"];
            valueSingleUnit = Inputs.InletTemp1;
            valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Inputs_InletTemp1);
            Inputs_InletTemp1 = valueConverted.ToString(FormUnits.FormatTemp, NumberFormatInfo.InvariantInfo);
            
            string Inputs_OutletTemp1 = FormUnits.UnitsSystemList["Temp"];
            valueSingleUnit = Inputs.OutletTemp1;
            valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Inputs_OutletTemp1);
            Inputs_OutletTemp1 = valueConverted.ToString(FormUnits.FormatTemp, NumberFormatInfo.InvariantInfo);

            string Inputs_Side1MassFlow = FormUnits.UnitsSystemList["MassFlowRate"];
            valueSingleUnit = Inputs.Side1MassFlow;
            valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Inputs_Side1MassFlow);
            Inputs_Side1MassFlow = valueConverted.ToString(FormUnits.FormatMassFlowRate, NumberFormatInfo.InvariantInfo);
            string Inputs_Side1VolumetricFlow = FormUnits.UnitsSystemList["VolumetricFlowRate"];
            valueSingleUnit = Inputs.Side1VolumetricFlow;
            valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Inputs_Side1VolumetricFlow);
            Inputs_Side1VolumetricFlow = valueConverted.ToString(FormUnits.FormatVolumetricFlowRate, NumberFormatInfo.InvariantInfo);

            string Inputs_MaxPressureDrop1 = "";
            if (Inputs.MaxPressureDrop1.ToString(FormUnits.FormatRe) == "0")
            {
                Inputs_MaxPressureDrop1 = "-";
            }
            else
            {
                Inputs_MaxPressureDrop1 = FormUnits.UnitsSystemList["PressureDrop"];
                valueSingleUnit = Inputs.MaxPressureDrop1;
                valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Inputs_MaxPressureDrop1);
                Inputs_MaxPressureDrop1 = valueConverted.ToString(FormUnits.FormatPressure, NumberFormatInfo.InvariantInfo);
            }

            string Inputs_InletTemp2 = FormUnits.UnitsSystemList["Temp"];
            valueSingleUnit = Inputs.InletTemp2;
            valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Inputs_InletTemp2);
            Inputs_InletTemp2 = valueConverted.ToString(FormUnits.FormatTemp, NumberFormatInfo.InvariantInfo);
            string Inputs_OutletTemp2 = FormUnits.UnitsSystemList["Temp"];
            valueSingleUnit = Inputs.OutletTemp2;
            valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Inputs_OutletTemp2);
            Inputs_OutletTemp2 = valueConverted.ToString(FormUnits.FormatTemp, NumberFormatInfo.InvariantInfo);
            string Inputs_Side2MassFlow = FormUnits.UnitsSystemList["MassFlowRate"];
            valueSingleUnit = Inputs.Side2MassFlow;
            valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Inputs_Side2MassFlow);
            Inputs_Side2MassFlow = valueConverted.ToString(FormUnits.FormatMassFlowRate, NumberFormatInfo.InvariantInfo);
            string Inputs_Side2VolumetricFlow = FormUnits.UnitsSystemList["VolumetricFlowRate"];
            valueSingleUnit = Inputs.Side2VolumetricFlow;
            valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Inputs_Side2VolumetricFlow);
            Inputs_Side2VolumetricFlow = valueConverted.ToString(FormUnits.FormatVolumetricFlowRate, NumberFormatInfo.InvariantInfo);

            string Inputs_MaxPressureDrop2 = "";
            if (Inputs.MaxPressureDrop2.ToString(FormUnits.FormatRe) == "0")
            {
                Inputs_MaxPressureDrop2 = "-";
            }
            else
            {
                Inputs_MaxPressureDrop2 = FormUnits.UnitsSystemList["PressureDrop"];
                valueSingleUnit = Inputs.MaxPressureDrop2;
                valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Inputs_MaxPressureDrop2);
                Inputs_MaxPressureDrop2 = valueConverted.ToString(FormUnits.FormatPressure, NumberFormatInfo.InvariantInfo);
            }
            string Results_UnitConnection = Results.UnitConnection.ToString();
            string Results_HeatExchangerArea = FormUnits.UnitsSystemList["Area"];
            valueSingleUnit = Results.HeatExchangerArea;
            valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Results_HeatExchangerArea);
            Results_HeatExchangerArea = valueConverted.ToString(FormUnits.FormatArea, NumberFormatInfo.InvariantInfo);

            // Both the available and the required coefficients are converted to the single HTC
            // unit looked up here.
            string Results_HTC_Single = FormUnits.UnitsSystemList["HTC"];
            valueSingleUnit = Results.AvailableHeatTransferCoefficient;
            valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Results_HTC_Single);
            string Results_AvailableHeatTransferCoefficient = valueConverted.ToString(FormUnits.FormatHTC, NumberFormatInfo.InvariantInfo);
            valueSingleUnit = Results.RequiredHeatTransferCoefficient;
            valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Results_HTC_Single);
            string Results_RequiredHeatTransferCoefficient = valueConverted.ToString(FormUnits.FormatHTC, NumberFormatInfo.InvariantInfo);
            
            string Results_HeatFlux = FormUnits.UnitsSystemList["HeatFlux"];
            valueSingleUnit = Results.HeatFlux;
            valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Results_HeatFlux);
            // The converted heat flux is printed with the load's number format.
            Results_HeatFlux = valueConverted.ToString(FormUnits.FormatLoad, NumberFormatInfo.InvariantInfo);

            string Results_PressureDropSide1 = FormUnits.UnitsSystemList["PressureDrop"];
            valueSingleUnit = Results.PressureDropSide1;
            valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Results_PressureDropSide1);
            Results_PressureDropSide1 = valueConverted.ToString(FormUnits.FormatPressure, NumberFormatInfo.InvariantInfo);
            string Results_PressureDropSide2 = FormUnits.UnitsSystemList["PressureDrop"];
            valueSingleUnit = Results.PressureDropSide2;
            valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Results_PressureDropSide2);
            Results_PressureDropSide2 = valueConverted.ToString(FormUnits.FormatPressure, NumberFormatInfo.InvariantInfo);

            string Results_MTD = FormUnits.UnitsSystemList["TempDiff"];
            valueSingleUnit = Results.MTD;
            valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Results_MTD);
            Results_MTD = valueConverted.ToString(FormUnits.FormatTemp, NumberFormatInfo.InvariantInfo);

            // These two port values are converted from the same PressureDropSide1 and
            // PressureDropSide2 as the total drops above, so they produce the same text. They are
            // written to the DesignPressureSide columns.
            string Results_PressureD_Port1 = FormUnits.UnitsSystemList["PressureDrop"];
            valueSingleUnit = Results.PressureDropSide1;
            valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Results_PressureD_Port1);
            Results_PressureD_Port1 = valueConverted.ToString(FormUnits.FormatPressure, NumberFormatInfo.InvariantInfo);
            string Results_PressureD_Port2 = FormUnits.UnitsSystemList["PressureDrop"];
            valueSingleUnit = Results.PressureDropSide2;
            valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Results_PressureD_Port2);
            Results_PressureD_Port2 = valueConverted.ToString(FormUnits.FormatPressure, NumberFormatInfo.InvariantInfo);
            string Results_PortVelocity1 = FormUnits.UnitsSystemList["Velocity"];
            valueSingleUnit = Results.PortVelocity1;
            valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Results_PortVelocity1);
            Results_PortVelocity1 = valueConverted.ToString(FormUnits.FormatVelocity, NumberFormatInfo.InvariantInfo);
            string Results_PortVelocity2 = FormUnits.UnitsSystemList["Velocity"];
            valueSingleUnit = Results.PortVelocity2;
            valueConverted = FormUnits.ConvertFromBase(valueSingleUnit, Results_PortVelocity2);
            Results_PortVelocity2 = valueConverted.ToString(FormUnits.FormatVelocity, NumberFormatInfo.InvariantInfo);

            string Inputs_maxPreDesign = "";
            string Inputs_maxPreDesign2 = "";
            // Any value other than "Auto" must contain a '/'. For example, "16/10" logs "16" and
            // "10". Without a slash, the [1] index throws IndexOutOfRangeException.
            if (Inputs.maxOpress != "Auto")
            {
                Inputs_maxPreDesign = Inputs.maxOpress.Split('/')[0];
                Inputs_maxPreDesign2 = Inputs.maxOpress.Split('/')[1];
            }
            else
            {
                Inputs_maxPreDesign = "-";
                Inputs_maxPreDesign2 = "-";
            }
            // "Auto" design temperatures are logged as "-". Any other text is stored as entered.
            string Inputs_minOtemp = Inputs.minOtemp == "Auto" ? "-" : Inputs.minOtemp;
            string Inputs_maxOtemp = Inputs.maxOtemp == "Auto" ? "-" : Inputs.maxOtemp;
            // Null results fields are stored as defaults: plate thickness becomes "0.0", and
            // gasket material and grouping become empty strings.
            string Results_plateThickness = Results.plateThickness == null ? "0.0" : Results.plateThickness;
            string Results_gasketMaterial = Results.gasketMaterial == null ? "" : Results.gasketMaterial;
            string Results_grouping = Results.grouping == null ? "" : Results.grouping;

            // Each column in this list pairs by position with an @ name in VALUES, and each @ name
            // needs an AddParameter call below. A new column needs all three.
            string sql = @"insert into SavingData (MachineCode, OperationType, CalcMode, ProductRange, Operations, ST, SaveDate, Unit, HeatExchanger, ChannelType, CoCurrent, FluidSide1, Gas1, 
                                                           Concentration1, Pressure1, SaturationTemp1, FluidSide2, Gas2, Concentration2, Pressure2, SaturationTemp2, HeatLoad,
                                                           SurfaceMargin, InletTemperature1, OutletTemperature1, MassFlowSide1, VolumetricFlowSide1, MaxPressureDrop1, PassNumber1, InletTemperature2, OutletTemperature2, 
                                                           MassFlowSide2, VolumetricFlowSide2, MaxPressureDrop2, PassNumber2, Parallel, Units, NumberOfPlates, TotalArea, HTCAvailable, HTCRequired, HeatFlux,
                                                           TotalPressureDrop1, TotalPressureDrop2, ReynoldsNumber1, ReynoldsNumber2, DesignPressureSide1, DesignPressureSide2, DesignTemperatureMax, DesignTemperatureMin,
                                                           PlateThickness, GasketMaterial, LMTD, NTU1, NTU2, DPport1, DPport2, VelocityPort1, VelocityPort2, Certification, Grouping, GPL, ConnectionType, ConnectionSize, QuoteNumber) values (
                                                           @MachineCode, @OperationType, @CalcMode, @ProductRange, @Operations, @ST, @SaveDate, @Unit, @HeatExchanger, @ChannelType, @CoCurrent, @FluidSide1, @Gas1,
                                                           @Concentration1, @Pressure1, @SaturationTemp1, @FluidSide2, @Gas2, @Concentration2, @Pressure2, @SaturationTemp2, @HeatLoad,
                                                           @SurfaceMargin, @InletTemperature1, @OutletTemperature1, @MassFlowSide1, @VolumetricFlowSide1, @MaxPressureDrop1, @PassNumber1, @InletTemperature2, @OutletTemperature2,
                                                           @MassFlowSide2, @VolumetricFlowSide2, @MaxPressureDrop2, @PassNumber2, @Parallel, @Units, @NumberOfPlates, @TotalArea, @HTCAvailable, @HTCRequired, @HeatFlux,
                                                           @TotalPressureDrop1, @TotalPressureDrop2, @ReynoldsNumber1, @ReynoldsNumber2, @DesignPressureSide1, @DesignPressureSide2, @DesignTemperatureMax, @DesignTemperatureMin,
                                                           @PlateThickness, @GasketMaterial, @LMTD, @NTU1, @NTU2, @DPport1, @DPport2, @VelocityPort1, @VelocityPort2, @Certification, @Grouping, @GPL, @ConnectionType, @ConnectionSize, @QuoteNumber)";

            IDbConnection dbcon = Helper.GetSaveingUserData();
            try
            {
                // A failure to open the connection is not caught here. It propagates after the
                // finally block disposes the connection.
                dbcon.Open();
                IDbCommand dbcmd = dbcon.CreateCommand();
                dbcmd.CommandText = sql;
                AddParameter(dbcmd, "@MachineCode", isMachineCode);
                AddParameter(dbcmd, "@OperationType", operationType);
                AddParameter(dbcmd, "@CalcMode", Convert.ToString(Inputs.CalcMode));
                // ProductRange gets the Standard/Mixed/TM label worked out above, while CalcMode
                // gets the inputs' own calculation mode.
                AddParameter(dbcmd, "@ProductRange", calcMode);
                AddParameter(dbcmd, "@Operations", int.Parse(isSuc));
                // ST is always written as 0.
                AddParameter(dbcmd, "@ST", 0);
                // The save time is written in invariant-culture text, so the format does not
                // change with the PC's regional settings.
                AddParameter(dbcmd, "@SaveDate", DateTime.Now.ToString(CultureInfo.InvariantCulture));
                AddParameter(dbcmd, "@Unit", unitSystem);
                AddParameter(dbcmd, "@HeatExchanger", Results.HeatExchangerName.ToString());
                AddParameter(dbcmd, "@ChannelType", Results.ChannelType.ToString());
                AddParameter(dbcmd, "@CoCurrent", Results_coCurrent);
                AddParameter(dbcmd, "@FluidSide1", Inputs_Side1FluidName);
                AddParameter(dbcmd, "@Gas1", Inputs_isGas1);
                AddParameter(dbcmd, "@Concentration1", Inputs_Side1FluidConc);
                AddParameter(dbcmd, "@Pressure1", Inputs_Side1FluidPress);
                AddParameter(dbcmd, "@SaturationTemp1", Inputs_SatTemp1);
                AddParameter(dbcmd, "@FluidSide2", Inputs_Side2FluidName);
                AddParameter(dbcmd, "@Gas2", Inputs_isGas2);
                AddParameter(dbcmd, "@Concentration2", Inputs_Side2FluidConc);
                AddParameter(dbcmd, "@Pressure2", Inputs_Side2FluidPress);
                AddParameter(dbcmd, "@SaturationTemp2", Inputs_SatTemp2);
                AddParameter(dbcmd, "@HeatLoad", Inputs_HeatExchangerLoad);
                AddParameter(dbcmd, "@SurfaceMargin", Results.HeatExchangerMargin.ToString(FormUnits.FormatMargin, NumberFormatInfo.InvariantInfo));
                AddParameter(dbcmd, "@InletTemperature1", Inputs_InletTemp1);
                AddParameter(dbcmd, "@OutletTemperature1", Inputs_OutletTemp1);
                AddParameter(dbcmd, "@MassFlowSide1", Inputs_Side1MassFlow);
                AddParameter(dbcmd, "@VolumetricFlowSide1", Inputs_Side1VolumetricFlow);
                AddParameter(dbcmd, "@MaxPressureDrop1", Inputs_MaxPressureDrop1);
                // PassNumber1 is converted to a string but PassNumber2 is passed as it stands.
                // Units and NumberOfPlates are also passed as their own types.
                AddParameter(dbcmd, "@PassNumber1", Convert.ToString(Inputs.PassNumber1));
                AddParameter(dbcmd, "@InletTemperature2", Inputs_InletTemp2);
                AddParameter(dbcmd, "@OutletTemperature2", Inputs_OutletTemp2);
                AddParameter(dbcmd, "@MassFlowSide2", Inputs_Side2MassFlow);
                AddParameter(dbcmd, "@VolumetricFlowSide2", Inputs_Side2VolumetricFlow);
                AddParameter(dbcmd, "@MaxPressureDrop2", Inputs_MaxPressureDrop2);
                AddParameter(dbcmd, "@PassNumber2", Inputs.PassNumber2);
                AddParameter(dbcmd, "@Parallel", Results_UnitConnection);
                AddParameter(dbcmd, "@Units", Results.UnitNumber);
                AddParameter(dbcmd, "@NumberOfPlates", Results.PlateNumber);
                AddParameter(dbcmd, "@TotalArea", Results_HeatExchangerArea);
                AddParameter(dbcmd, "@HTCAvailable", Results_AvailableHeatTransferCoefficient);
                AddParameter(dbcmd, "@HTCRequired", Results_RequiredHeatTransferCoefficient);
                AddParameter(dbcmd, "@HeatFlux", Results_HeatFlux);
                AddParameter(dbcmd, "@TotalPressureDrop1", Results_PressureDropSide1);
                AddParameter(dbcmd, "@TotalPressureDrop2", Results_PressureDropSide2);
                AddParameter(dbcmd, "@ReynoldsNumber1", Results.Re1.ToString(FormUnits.FormatRe, NumberFormatInfo.InvariantInfo));
                AddParameter(dbcmd, "@ReynoldsNumber2", Results.Re2.ToString(FormUnits.FormatRe, NumberFormatInfo.InvariantInfo));
                AddParameter(dbcmd, "@DesignPressureSide1", Results_PressureD_Port1);
                AddParameter(dbcmd, "@DesignPressureSide2", Results_PressureD_Port2);
                AddParameter(dbcmd, "@DesignTemperatureMax", Inputs_maxOtemp);
                AddParameter(dbcmd, "@DesignTemperatureMin", Inputs_minOtemp);
                AddParameter(dbcmd, "@PlateThickness", Results_plateThickness);
                AddParameter(dbcmd, "@GasketMaterial", Results_gasketMaterial);
                AddParameter(dbcmd, "@LMTD", Results_MTD);
                AddParameter(dbcmd, "@NTU1", Results.NTU1.ToString(FormUnits.FormatNTU, NumberFormatInfo.InvariantInfo));
                AddParameter(dbcmd, "@NTU2", Results.NTU2.ToString(FormUnits.FormatNTU, NumberFormatInfo.InvariantInfo));
                // The DPport columns receive the two halves of the design-pressure setting, not
                // pressure drops.
                AddParameter(dbcmd, "@DPport1", Inputs_maxPreDesign);
                AddParameter(dbcmd, "@DPport2", Inputs_maxPreDesign2);
                AddParameter(dbcmd, "@VelocityPort1", Results_PortVelocity1);
                AddParameter(dbcmd, "@VelocityPort2", Results_PortVelocity2);
                AddParameter(dbcmd, "@Certification", Convert.ToString(Inputs.approveType));
                AddParameter(dbcmd, "@Grouping", Results_grouping);
                // The cost is rounded to 2 decimals and then printed with 1. For example, 1234.567
                // becomes 1234.57 and then "1234.6".
                AddParameter(dbcmd, "@GPL", Math.Round(Results.TotalCost, 2).ToString("F1", NumberFormatInfo.InvariantInfo));
                AddParameter(dbcmd, "@ConnectionType", Convert.ToString(Inputs.conType));
                AddParameter(dbcmd, "@ConnectionSize", Convert.ToString(Inputs.conSize));
                AddParameter(dbcmd, "@QuoteNumber", QuoteNum);
                // Any exception from the insert is caught and ignored, so the caller is not told
                // when the usage row is missing.
                try
                {
                    dbcmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                }
                
            }
            finally
            {
                // Disposing the connection also closes it, whether the insert succeeded or not.
                if (dbcon != null)
                {
                    dbcon.Dispose();
                }
            }
        }

        private static void AddParameter(IDbCommand command, string name, object value)
        {
            // The parameter is created by the command itself, so it has the provider's parameter
            // type.
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // A null value becomes an empty string, so no parameter is ever sent as null.
            parameter.Value = value ?? string.Empty;
            command.Parameters.Add(parameter);
        }

        public string GetMachineCode()
        {
            // Generate appends 32 uppercase hex characters, two for each of the 16 MD5 bytes.
            StringBuilder guid0 = new StringBuilder();
            Generate(guid0);
            string guid = guid0.ToString();
            // The last hex character is always replaced with "1". For example, a code ending "…A7"
            // is stored ending "…A1". The result keeps 32 characters, and it is the same on every
            // call on the same machine and domain.
            guid = guid.Substring(0, guid.Length - 1) + "1";
            return guid;
        }

        /// <summary>
        /// Writes this computer's code for the usage log: the hex digits of a hash of the machine
        /// and user domain names, the same on every run.
        /// </summary>
        private static void Generate(StringBuilder code)
        {
            // The MD5 instance is created for this single hash and disposed when the using block
            // ends.
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                // The "|" between the two names keeps different splits apart. For example, machine
                // "AB" with domain "C" hashes differently from machine "A" with domain "BC".
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + Environment.UserDomainName)))
                    code.Append(b.ToString("X2"));
            }
        }

        public void SavingInExcelSettings()
        {
            FormSavingInExcelSetting tmp = new FormSavingInExcelSetting();
            tmp.ApplicationType = AppType;
            tmp.HeatAppType = HeatExchangerType;
            // The mode is set only when exactly one of the three radio buttons is checked.
            // Otherwise HeatModel keeps whatever default the settings dialog has.
            if (rdbDesign.Checked && !rdbRating.Checked && !rdbPerformance.Checked)
            {
                tmp.HeatModel = CalculationMode.DesignMode.ToString();
            }
            else if (!rdbDesign.Checked && rdbRating.Checked && !rdbPerformance.Checked)
            {
                tmp.HeatModel = CalculationMode.RatingMode.ToString();
            }
            else if (!rdbDesign.Checked && !rdbRating.Checked && rdbPerformance.Checked)
            {
                tmp.HeatModel = CalculationMode.PerformanceMode.ToString();
            }
            // Opens the settings dialog modally, so the caller waits until it is closed.
            tmp.ShowDialog();
        }

        #region  Pressure Drop Brine

        public void PressureDropBrine()
        {
            FormPressureDrop tmp = new FormPressureDrop();
            // The pressure-drop dialog receives the exchanger names from the tree and the side-2
            // fluid list, along with the form's application, registration, standard-calculation
            // and plant settings.
            tmp.heatType = TreeSetMultiCalc(treeViewHeatExchanger);
            tmp.fluidSide2 = ComBoxSetMultiCalc(cbFluid2);
            tmp.ApplicationType = AppType;
            tmp.appID = appID;
            tmp.HeatAppType = HeatExchangerType;
            tmp.regLevel = regLevel;
            tmp.isStandard = isStandardCalc;
            tmp.plantName = plantName;
            tmp.ShowDialog();
        }

        /// <summary>
        /// Collects the text of every second-level node, skipping names that contain the localized
        /// "Optimum" string. Top-level nodes and anything deeper than the second level are not
        /// included. A tree with no children returns an empty list.
        /// </summary>
        private List<string> TreeSetMultiCalc(TreeView tree)
        {
            List<string> heatexchangertype = new List<string>();
            for (int i = 0; i < tree.Nodes.Count; i++)
            {
                string name;
                foreach (TreeNode tn in tree.Nodes[i].Nodes)
                {
                    name = tn.Text.ToString();
                    // The filter uses the resource string for the current UI culture, so it skips
                    // only nodes whose text contains that culture's wording.
                    if (!name.Contains(resHeat.GetString("Optimum")))
                    {
                        heatexchangertype.Add(name);
                    }
                }
            }
            return heatexchangertype;
        }
        #endregion
    }
}
