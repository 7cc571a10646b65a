/*
 * Flattens the heat exchanger form's current selections into an ordered list of strings and
 * handles the form's teardown. saveTransferInfo reads controls, resource strings and
 * SelectedResult in a fixed sequence and adds one entry per slot, so every call that returns
 * yields 28 entries in the same order. Language, method, flags and modes become numeric codes.
 * Localized texts are mapped back through resHeat, and text fields are copied as typed. Dispose
 * detaches the grid selection handler before releasing components.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using CalculationLibrary;

namespace IxsaTia
{
    public partial class FormHeatExchanger : Form
    {
        #region save and load user's selections
        /// <summary>
        /// save user's selections
        /// </summary>
        /// <returns></returns>
        public List<string> saveTransferInfo()
        {
            // Consumers read entries by position, so every branch below adds exactly one entry to
            // keep later slots aligned.
            List<string> transferInformation = new List<string>();

            // The culture name is matched by substring in a fixed order, and the first hit wins:
            // for example "pl-PL" gives "3". Any culture not listed, such as "en-US", falls
            // through to "0".
            string neededLanguage = Language.CurrentLanguageSystem.ToString();

            if (neededLanguage.Contains("zh"))
            {
                neededLanguage = "1";
            }
            else if (neededLanguage.Contains("ru"))
            {
                neededLanguage = "2";
            }
            else if (neededLanguage.Contains("pl"))
            {
                neededLanguage = "3";
            }
            else if (neededLanguage.Contains("hu"))
            {
                neededLanguage = "4";
            }
            else if (neededLanguage.Contains("de"))
            {
                neededLanguage = "5";
            }
            else if (neededLanguage.Contains("fr"))
            {
                neededLanguage = "6";
            }
            else if (neededLanguage.Contains("it"))
            {
                neededLanguage = "7";
            }
            else if (neededLanguage.Contains("es"))
            {
                neededLanguage = "8";
            }
            else if (neededLanguage.Contains("pt"))
            {
                neededLanguage = "9";
            }
            else if (neededLanguage.Contains("ko"))
            {
                neededLanguage = "10";
            }
            else if (neededLanguage.Contains("ja"))
            {
                neededLanguage = "11";
            }
            else if (neededLanguage.Contains("lt"))
            {
                neededLanguage = "12";
            }
            else if (neededLanguage.Contains("uk"))
            {
                neededLanguage = "13";
            }
            else if (neededLanguage.Contains("sr"))
            {
                neededLanguage = "14";
            }
            else if (neededLanguage.Contains("cs"))
            {
                neededLanguage = "15";
            }
            else if (neededLanguage.Contains("sk"))
            {
                neededLanguage = "16";
            }
            else
            {
                neededLanguage = "0";
            }
            transferInformation.Add(neededLanguage);

            string currentUnitsSystem = ((int)FormUnits.CurrentUnitsSystem).ToString();

            transferInformation.Add(currentUnitsSystem);

            // The three checks run in sequence, so a later checked button overrides an earlier
            // one. Design and performance both give "2", rating gives "1", and the entry stays
            // empty when none is checked.
            string isRatingMethod = "";
            if (rdbDesign.Checked)
            {
                int t1 = 2;
                isRatingMethod = t1.ToString();
            }
            if (rdbPerformance.Checked)
            {
                int t2 = 2;
                isRatingMethod = t2.ToString();
            }

            if (rdbRating.Checked)
            {
                int t3 = 1;
                isRatingMethod = t3.ToString();
            }

            transferInformation.Add(isRatingMethod);

            // A disabled combo always saves "0". An enabled combo with nothing selected saves
            // "-1".
            string performanceMode = "0";
            if (comboBoxPerformanceMode.Enabled)
            {
                performanceMode = comboBoxPerformanceMode.SelectedIndex.ToString();
            }
            transferInformation.Add(performanceMode);

            string heatExchangerSeries = cbHeatExchanger.Text;

            string optimum = resHeat.GetString("Optimum");
            string optimumstandard = resHeat.GetString("Optimum-Standard");
            // The "Optimum-Standard" label is tested before "Optimum". The matched label is
            // assumed to lead the text: the first Length characters go to temp1 and the remainder
            // to temp2.
            string temp1 = string.Empty, temp2 = string.Empty;
            if (heatExchangerSeries.Contains(optimumstandard))
            {

                temp1 = heatExchangerSeries.Substring(0, optimumstandard.Length);
                temp2 = heatExchangerSeries.Substring(optimumstandard.Length);
            }
            else if (heatExchangerSeries.Contains(optimum))
            {
                temp1 = heatExchangerSeries.Substring(0, optimum.Length);
                temp2 = heatExchangerSeries.Substring(optimum.Length);
            }
            // For the listed suffixes, the leading label text is used as a resource key and its
            // lookup result is rejoined with the suffix.
            if (temp2.Contains("BPHE") || temp2.Contains("MPHE") || temp2.Contains("X") || temp2.Contains("TR"))
            {
                heatExchangerSeries = resHeat.GetString(temp1) + temp2;
            }


            // If the series still reads "Optimum", it is replaced by the selected result's
            // exchanger name. An empty name is saved as an empty entry.
            if (heatExchangerSeries.Contains("Optimum"))
            {
                heatExchangerSeries = SelectedResult.HeatExchangerName;
                if (heatExchangerSeries != "")
                {
                    // B3 names are cut at the first "-" at or after index 4. For "B3-X-20-A" that
                    // dash is at index 4, giving "B3-X".
                    if (heatExchangerSeries.Contains("B3"))
                    {
                        int index = heatExchangerSeries.IndexOf("-", 4);
                        heatExchangerSeries = heatExchangerSeries.Substring(0, index);
                    }
                    else
                    {
                        // Other names are cut at the last "-" and all "L" characters are removed:
                        // "AL-20-30" becomes "AL-20" and then "A-20". This throws if the name has
                        // no dash.
                        int indexOfSeries = heatExchangerSeries.LastIndexOf("-");
                        heatExchangerSeries = (heatExchangerSeries.Substring(0, indexOfSeries)).Replace("L", "");// remove L
                    }
                }
                
            }

            transferInformation.Add(heatExchangerSeries);
            // The channel slot holds the combo text when the combo is visible. Otherwise it holds
            // the last character of a B3 result name, or an empty string.
            if (cbChannelType.Visible)
            {
                string channelType = cbChannelType.Text;
                string channelformula = resHeat.GetString("Auto");
                if (channelformula == channelType)
                {
                    channelType = channelformula;
                }
                transferInformation.Add(channelType);
            }
            else if (SelectedResult != null && SelectedResult.HeatExchangerName != "" && SelectedResult.HeatExchangerName.Contains("B3"))
            {
                transferInformation.Add(SelectedResult.HeatExchangerName.Substring(SelectedResult.HeatExchangerName.Length - 1, 1));
            }
            else
            {
                transferInformation.Add("");
            }
     
            string SizeLimitationCheck = "0";
            if (cbSizeLimitation.Checked)
            {
                SizeLimitationCheck = "1";
            }
            transferInformation.Add(SizeLimitationCheck);

            transferInformation.Add(mtbHeightLimitation.Text);

            transferInformation.Add(mtbWidthLimitation.Text);
            string changeUnitType = "0";
            // Only index 1 saves "1". Every other index, including -1 for no selection, saves "0".
            if (cbUnitsConnectionMode.SelectedIndex == 1)
            {
                changeUnitType = "1";
            }
            transferInformation.Add(changeUnitType);

            transferInformation.Add(this.cbUnitNumber.Text);

            string headstyle = "0";
            // The head style flag is "1" only while rdbCounter is checked.
            if (rdbCounter.Checked)
            {
                headstyle = "1";
            }
            transferInformation.Add(headstyle);

            // The fluid name from GetFluidName loses its last two characters. A result shorter
            // than two characters makes Substring throw.
            string hotfluid = cbSide1Fluid.Text;
            hotfluid = GetFluidName(hotfluid);
            hotfluid = hotfluid.Substring(0, hotfluid.Length - 2);
            transferInformation.Add(hotfluid);

            string coldfluid = cbSide2Fluid.Text;
            coldfluid = GetFluidName(coldfluid);
            coldfluid = coldfluid.Substring(0, coldfluid.Length - 2);
            transferInformation.Add(coldfluid);

            string hotPhaseType = cbPhaseSide1.Text;
            // The phase text is passed through resHeat for the current culture when an old
            // language is set or the culture is not en-US. An empty selection is kept as is and
            // not looked up.
            if ((Language.OldLanguageSystem != null) || (Language.CurrentLanguageSystem.ToString() != "en-US"))
            {
                if (hotPhaseType != "")
                {
                    hotPhaseType = resHeat.GetString(hotPhaseType, Language.CurrentLanguageSystem);
                }
            }

            transferInformation.Add(hotPhaseType);

            string coldPhaseType = cbPhaseSide2.Text;
            // Same conversion as the hot side, applied to the cold side's phase text.
            if ((Language.OldLanguageSystem != null) || (Language.CurrentLanguageSystem.ToString() != "en-US"))
            {
                if (coldPhaseType != "")
                {
                    coldPhaseType = resHeat.GetString(coldPhaseType, Language.CurrentLanguageSystem);
                }
            }

            transferInformation.Add(coldPhaseType);

            transferInformation.Add(mtbGasPressure1.Text);

            transferInformation.Add(mtbGasPressure2.Text);

            transferInformation.Add(mtbTs1.Text);

            transferInformation.Add(mtbTs2.Text);

            transferInformation.Add(mtbSide1FluidConcentration.Text);

            transferInformation.Add(mtbSide2FluidConcentration.Text);


            // Flow rate selections get the same resource conversion as the phase texts.
            string flowSelection1 = comboBoxFlowRateSelection1.Text;
            if ((Language.OldLanguageSystem != null) || (Language.CurrentLanguageSystem.ToString() != "en-US"))
            {
                if (flowSelection1 != "")
                {
                    flowSelection1 = resHeat.GetString(flowSelection1, Language.CurrentLanguageSystem);
                }
            }

            transferInformation.Add(flowSelection1);

            string flowSelection2 = comboBoxFlowRateSelection2.Text;
            if ((Language.OldLanguageSystem != null) || (Language.CurrentLanguageSystem.ToString() != "en-US"))
            {
                if (flowSelection2 != "")
                {
                    flowSelection2 = resHeat.GetString(flowSelection2, Language.CurrentLanguageSystem);
                }
            }

            transferInformation.Add(flowSelection2);

            // Text drawn in resultTextBoxForeColor is treated as a calculated value and saved as
            // empty. Only a value shown in another color is kept.
            string p1 = "";
            if (mtbPressDrop1.Text != "" && mtbPressDrop1.ForeColor != resultTextBoxForeColor)
            {
                p1 = mtbPressDrop1.Text;
            }
            transferInformation.Add(p1);

            string p2 = "";
            // Same rule for the second side's pressure drop.
            if (mtbPressDrop2.Text != "" && mtbPressDrop2.ForeColor != resultTextBoxForeColor)
            {
                p2 = mtbPressDrop2.Text;
            }
            transferInformation.Add(p2);

            // AppType is saved as is, in slot 27.
            transferInformation.Add(AppType);

            // The plate number is the final slot, empty when the box is blank.
            string plateString = "";
            if (mtbPlateNumber.Text != "")
            {
                plateString = mtbPlateNumber.Text;
            }
            transferInformation.Add(plateString);
            return transferInformation;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Mono clears the grid selection while disposing, after the screen has left FormMain.
            DataGridViewSelection.SelectionChanged -= DataGridViewSelection_SelectionChanged;
            // Components are released only on an explicit Dispose, where disposing is true, and
            // not from a finalizer. The handler is detached above regardless of that flag, so
            // selection changes during teardown never reach this form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
