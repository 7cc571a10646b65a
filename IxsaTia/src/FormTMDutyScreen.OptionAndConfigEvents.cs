/*
 * Event handlers for the options and configuration tabs of the duty screen. ConvertCurrency
 * re-prices the result grids and accessory rows into the display currency. Masked text boxes are
 * normalized to non-negative floats, integers or positive integers, and localized combo text is
 * turned back into invariant keys stored in form fields. Most option handlers then call
 * SetPassPlateType(false), but only when none of the guard flags (followChangeInitialOption,
 * initialForm, languageChanged and, for some, followChangeDeconcept) is set, so batch updates that
 * raise a flag first avoid recomputing on every control change. The mixed-channel and
 * standard-plate-number checkboxes drive each other through their CheckedChanged and
 * EnabledChanged handlers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using CalculationLibrary;
using eQuotation;

namespace IxsaTia
{
    public partial class FormTMDutyScreen : Form
    {
        /// <summary>
        /// Refreshes the three EUR-based rates into fields that UpdateTotalCost also reads, then
        /// rewrites the price cells of both selection grids and the accessory grid. Result index i
        /// is written to grid row i, so each grid must have at least as many rows as its result
        /// list. For XGS each result is converted with its own defaultCurrent. Otherwise one ratio
        /// from the default currency is used for every row.
        /// </summary>
        public void ConvertCurrency()
        {
            if (HeatExchangerResultsList != null && HeatExchangerResultsList.Count > 0)
            {
                // Stays 1 only when later steps do not replace it. For XGS it is recomputed per
                // result and again for the accessories.
                double ExchangeRatio = 1;

                bool isXGS = AppType == "X China" && HeatExchangerType == "XGS"; //默认RMB，的XGS用两条路线来显示RMB+EUR的价格

                RMBtoEUR = query_ERate.getExchangeRate("RMB"); //库里的是RMB转EUR的汇率值

                USDtoEUR = query_ERate.getExchangeRate("USD");

                GBPtoEUR = query_ERate.getExchangeRate("GBP");

                if (!isXGS)
                {
                    string Default_Currency = AppType == "X China" && HeatExchangerType == "XG" ? "RMB" : "EUR"; //XG选RMB，其它选EUR
                    // The default currency is RMB only for XG on the X China app, and EUR in all
                    // other non-XGS cases. The resulting ratio is shared by every row of both
                    // grids and by the accessories.
                    ExchangeRatio = query_ERate.getCurrencyRateData(resHeat.GetString(usedCurrent), Default_Currency, RMBtoEUR, USDtoEUR, GBPtoEUR);
                }

                // The previous EUR/RMB factor is kept so XGS costs already expressed with it can
                // be rescaled to the new one. Example: cost 750 with old 7.5 and new 7.8 becomes
                // 750 / 7.5 * 7.8 = 780. If the rate is unchanged, the cost is unchanged. This
                // expects EURtoRMBValue to be nonzero from an earlier call.
                double origR = EURtoRMBValue;

                // USD and GBP rates are passed as 0, since only the RMB-EUR pair is needed for
                // this factor.
                EURtoRMBValue = query_ERate.getCurrencyRateData("RMB", "EUR", RMBtoEUR, 0, 0);

                for (int winRoot = 0; winRoot < HeatExchangerResultsList.Count; winRoot++)
                {
                    // Every entry must be a SinglePhaseHeatExchangerResults, or the cast throws
                    // InvalidCastException.
                    SinglePhaseHeatExchangerResults result1 = (SinglePhaseHeatExchangerResults)HeatExchangerResultsList[winRoot];

                    if (isXGS)
                    {
                        ExchangeRatio = query_ERate.getCurrencyRateData(resHeat.GetString(usedCurrent), result1.defaultCurrent, RMBtoEUR, USDtoEUR, GBPtoEUR);
                    }

                    // Rows whose TotalCost is 0 are skipped and keep whatever price the grid
                    // already shows.
                    if (result1.TotalCost != 0)
                    {
                        // The rescale applies only to XGS results with a non-empty producingArea
                        // other than "Anshan". It writes back into TotalCost, so the stored result
                        // keeps the rescaled value for the next call.
                        if (isXGS && result1.producingArea != "Anshan" && result1.producingArea != "")
                        {
                            result1.TotalCost = result1.TotalCost / origR * EURtoRMBValue;//外部工厂不用转换系数
                        }

                        // Only the displayed value is multiplied by the ratio; TotalCost itself is
                        // not. Switching currencies repeatedly therefore does not compound.
                        // Example: TotalCost 1000 with ratio 7.8 shows 7800, formatted with
                        // FormUnits.FormatCost.
                        double cost = result1.TotalCost * ExchangeRatio;

                        //单价价格转半角再显示出来
                        DataGridViewSelection.Rows[winRoot].Cells["clmPrice"].Value = strHelp.stringConverttoDouble(cost.ToString(FormUnits.FormatCost));

                    }
                }

                // Same pass for the second exchanger's results, written to DataGridViewSelection1
                // in column clmPrice1.
                if (HeatExchangerResultsList1 != null && HeatExchangerResultsList1.Count > 0)
                {
                    for (int winRoot = 0; winRoot < HeatExchangerResultsList1.Count; winRoot++)
                    {
                        SinglePhaseHeatExchangerResults result2 = (SinglePhaseHeatExchangerResults)HeatExchangerResultsList1[winRoot];

                        if (isXGS)
                        {
                            ExchangeRatio = query_ERate.getCurrencyRateData(resHeat.GetString(usedCurrent), result2.defaultCurrent, RMBtoEUR, USDtoEUR, GBPtoEUR);
                        }

                        if (result2.TotalCost != 0)
                        {
                            if (isXGS && result2.producingArea != "Anshan" && result2.producingArea != "")
                            {
                                result2.TotalCost = result2.TotalCost / origR * EURtoRMBValue;//外部工厂不用转换系数
                            }

                            double cost = result2.TotalCost * ExchangeRatio;

                            //单价价格转半角再显示出来
                            DataGridViewSelection1.Rows[winRoot].Cells["clmPrice1"].Value = strHelp.stringConverttoDouble(cost.ToString(FormUnits.FormatCost));

                        }
                    }
                }

                // The accessory grid belongs to one selection. dgvSelectIndex 1 picks
                // SelectedResult, and any other value picks SelectedResult1. The new instance is
                // always replaced.
                SinglePhaseHeatExchangerResults SelectedResultTmp = new SinglePhaseHeatExchangerResults();
                if (dgvSelectIndex == 1)
                {
                    SelectedResultTmp = SelectedResult;
                }
                else
                {
                    SelectedResultTmp = SelectedResult1;
                }
                // When the chosen result has no accessoriesGPL, this array of null entries, one
                // per accessory row, is what the loop below reads.
                string[] accGPL = new string[DataGridViewAccessories.Rows.Count];
                if (SelectedResultTmp != null && SelectedResultTmp.accessoriesGPL != null)
                {
                    accGPL = SelectedResultTmp.accessoriesGPL;
                    if (isXGS)
                    {
                        ExchangeRatio = query_ERate.getCurrencyRateData(resHeat.GetString(usedCurrent), SelectedResultTmp.defaultCurrent, RMBtoEUR, USDtoEUR, GBPtoEUR);
                    }
                }

                // Row 0 of the accessory grid is skipped, and row j takes accGPL[j - 1]. With 4
                // rows, entries 0 to 2 fill rows 1 to 3. accGPL needs at least Rows.Count - 1
                // entries, or indexing throws IndexOutOfRangeException. The converted price goes
                // into column 2.
                if (accGPL != null && accGPL.Length > 0 && DataGridViewAccessories.Rows.Count > 1)
                {
                    for (int j = 1; j < DataGridViewAccessories.Rows.Count; j++)
                    {
                        string pricestr = accGPL[j - 1];
                        // Entries of exactly "0" are left unconverted. For XGS the ratio used here
                        // is the selected result's.
                        if (pricestr != "0")
                        {
                            double priceAcc = strHelp.stringConverttoDouble(pricestr) * ExchangeRatio;

                            DataGridViewAccessories.Rows[j].Cells[2].Value = priceAcc.ToString(FormUnits.FormatCost);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Enter paints the box LightBlue; leaving restores the normal color before the value is
        /// normalized.
        /// </summary>
        private void mtbFoulingFactor_Leave(object sender, EventArgs e)
        {
            MaskedTextBox curmtb = (MaskedTextBox)sender;
            curmtb.BackColor = NormalTextBoxBackColor;
            TextBoxNoneNegativeFloatCheck((MaskedTextBox)sender);
        }

        /// <summary>
        /// 检查文本框中是否由有效的非负数，无效的则为空。
        /// </summary>
        protected void TextBoxNoneNegativeFloatCheck(MaskedTextBox tmpBox)
        {
            // The number of decimals drops as the magnitude grows, so about five significant
            // digits are shown: 0.12345 gives "0.12345", 3.2 gives "3.2000", 250 gives "250.00",
            // 1234.5 gives "1234.5", and 12345 gives "1.235e4". Negative values clear the box.
            // Empty or unparsable text makes Convert.ToSingle throw, and the catch also clears the
            // box. Parsing uses the current culture.
            string tmpstr = tmpBox.Text;
            try
            {
                float tmpfloat = Convert.ToSingle(tmpstr);
                if (tmpfloat < 0) { tmpstr = ""; }
                else if (tmpfloat >= 0 && tmpfloat < 1) { tmpstr = tmpfloat.ToString("F5"); }
                else if (tmpfloat >= 1 && tmpfloat < 10) { tmpstr = tmpfloat.ToString("F4"); }
                else if (tmpfloat >= 10 && tmpfloat < 100) { tmpstr = tmpfloat.ToString("F3"); }
                else if (tmpfloat >= 100 && tmpfloat < 1000) { tmpstr = tmpfloat.ToString("F2"); }
                else if (tmpfloat >= 1000 && tmpfloat < 10000) { tmpstr = tmpfloat.ToString("F1"); }
                else { tmpstr = tmpfloat.ToString("0.000e0"); }
                tmpBox.Text = tmpstr;
            }
            catch { tmpBox.Text = ""; }
        }

        /// <summary>
        /// The fore color is reset only while the colorChange flag is set. The status reset always
        /// runs.
        /// </summary>
        private void mtbFoulingFactor_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox curmtb = (MaskedTextBox)sender;
            if (colorChange)
            {
                ResetTextBoxForeColor(curmtb);
            }
            ResetTextBoxStatus(curmtb);
        }

        /// <summary>
        /// 工艺管长度或直径限制checkbox事件
        /// </summary>
        private void checkBoxSizeLimitation_CheckedChanged(object sender, EventArgs e)
        {
            // The height and width boxes and their two labels are enabled or disabled together.
            if (checkBoxSizeLimitation.Checked)
            {
                EnableTextBox(mtbLimitHeight);
                EnableTextBox(mtbLimitWidth);

                lblSizeLimitationXSign.Enabled = true;
                lblSizeLimitUnit.Enabled = true;
            }
            else
            {
                DisableTextBox(mtbLimitHeight);
                DisableTextBox(mtbLimitWidth);

                lblSizeLimitationXSign.Enabled = false;
                lblSizeLimitUnit.Enabled = false;
            }
        }

        /// <summary>
        /// The labels follow the checkbox's own Enabled state, whatever its Checked state. The
        /// height and width boxes are not touched here.
        /// </summary>
        private void checkBoxSizeLimitation_EnabledChanged(object sender, EventArgs e)
        {
            lblSizeLimitationXSign.Enabled = checkBoxSizeLimitation.Enabled;
            lblSizeLimitUnit.Enabled = checkBoxSizeLimitation.Enabled;
        }

        /// <summary>
        /// Only resets the box status. Normalization of the limit values happens elsewhere.
        /// </summary>
        private void mtbLimitHeight_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtbObj = (MaskedTextBox)sender;
            ResetTextBoxStatus(mtbObj);
        }

        private void mtbLimitWidth_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtbObj = (MaskedTextBox)sender;
            ResetTextBoxStatus(mtbObj);
        }

        /// <summary>
        /// On uncheck the combo is reset to index 0 before it is disabled. If the index changes,
        /// this raises cbPlateThickness_SelectedIndexChanged, which updates plateThickness. The
        /// combo needs at least one item, or setting index 0 throws.
        /// </summary>
        private void checkBoxPlateThickness_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxPlateThickness.Checked)
            {
                cbPlateThickness.Enabled = true;
                lblPlateThicknessUnits.Enabled = true;
            }
            else
            {
                cbPlateThickness.SelectedIndex = 0;
                cbPlateThickness.Enabled = false;
                lblPlateThicknessUnits.Enabled = false;
            }
        }

        /// <summary>
        /// The value is rounded through float. Convert.ToInt32 rounds to nearest with ties to even,
        /// so "2.5" gives "2", "3.5" gives "4" and "-7.6" gives "-8". Negative results are kept.
        /// Text that does not parse, or that lies outside the int range, throws and clears the box.
        /// </summary>
        protected void TextBoxIntCheck(MaskedTextBox tmpBox)
        {
            string tmpstr = tmpBox.Text;
            try
            {
                float tmpfloat = Convert.ToSingle(tmpstr);

                int tmpint = Convert.ToInt32(tmpfloat);

                tmpstr = Convert.ToString(tmpint);

                tmpBox.Text = tmpstr;
            }

            catch { tmpBox.Text = ""; }
        }

        /// <summary>
        /// checkQuotation alone decides visibility. Both grid price columns and the accessory GPL
        /// column always share it.
        /// </summary>
        private void cbPricelist_SelectedIndexChanged(object sender, EventArgs e)//enQuotation
        {
            clmPrice.Visible = checkQuotation();
            clmPrice1.Visible = clmPrice.Visible;
            clmAccGPL.Visible = clmPrice.Visible;
        }

        /// <summary>
        /// The displayed text is stored unless looking it up in resHeat yields "Auto", in which
        /// case the invariant "Auto" is stored. The extra followChangeDeconcept guard stops the
        /// refresh run by cbDeliveryCon from recomputing here.
        /// </summary>
        private void cbPlateThickness_SelectedIndexChanged(object sender, EventArgs e)
        {
            plateThickness = cbPlateThickness.Text;
            if (resHeat.GetString(plateThickness) == "Auto")
            {
                plateThickness = "Auto";
            }

            if (!followChangeInitialOption && !initialForm && !languageChanged && !followChangeDeconcept)
            {
                SetPassPlateType(false);
            }
        }

        /// <summary>
        /// Both pressure boxes are normalized to integers before SetMaxOpressValue reads them. This
        /// also runs from the two TextChanged handlers, not only on Leave.
        /// </summary>
        private void mtbDesignPressureMax_Leave(object sender, EventArgs e)
        {
            mtbDesignPressureMax1.BackColor = NormalTextBoxBackColor;
            mtbDesignPressureMax2.BackColor = NormalTextBoxBackColor;
            TextBoxIntCheck(mtbDesignPressureMax1);
            TextBoxIntCheck(mtbDesignPressureMax2);

            SetMaxOpressValue();

            if (!followChangeInitialOption && !initialForm && !languageChanged)
            {
                SetPassPlateType(false);

            }
        }

        /// <summary>
        /// Box 1 is mirrored into box 2, which raises box 2's TextChanged. Normalization runs at
        /// once only when box 1 is not being edited, that is, not painted LightBlue by Enter, as
        /// for programmatic changes. While the user types, it waits for Leave.
        /// </summary>
        private void mtbDesignPressureMax1_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox curmtb = (MaskedTextBox)sender;

            mtbDesignPressureMax2.Text = curmtb.Text;
            if (curmtb.BackColor != Color.LightBlue)
            {
                mtbDesignPressureMax_Leave(sender, e);
            }

            ResetTextBoxStatus(curmtb);
        }

        private void mtbDesignPressureMax2_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox curmtb = (MaskedTextBox)sender;

            // Both boxes must be out of editing. The copy from box 1 while the user is typing in
            // it must not normalize the half-typed value.
            if (curmtb.BackColor != Color.LightBlue && mtbDesignPressureMax1.BackColor != Color.LightBlue)
            {
                mtbDesignPressureMax_Leave(sender, e);
            }
            ResetTextBoxStatus(curmtb);
        }

        /// <summary>
        /// After normalization, empty text (blank or invalid input) stores "Auto" in maxOtemp;
        /// otherwise the rounded integer text is stored. Example: "85.6" gives "86".
        /// </summary>
        private void mtbDesignTempMax_Leave(object sender, EventArgs e)
        {
            mtbDesignTempMax.BackColor = NormalTextBoxBackColor;
            TextBoxIntCheck((MaskedTextBox)sender);
            if (mtbDesignTempMax.Text == "")
            {
                maxOtemp = "Auto";
            }
            else if (mtbDesignTempMax.Text != "")
            {
                maxOtemp = mtbDesignTempMax.Text;
            }

            if (!followChangeInitialOption && !initialForm && !languageChanged)
            {
                SetPassPlateType(false);
            }
        }

        private void mtbDesignTempMax_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox curmtb = (MaskedTextBox)sender;
            ResetTextBoxStatus(curmtb);
        }

        /// <summary>
        /// Same rule as the maximum: an empty box after normalization stores "Auto" in minOtemp,
        /// otherwise the integer text.
        /// </summary>
        private void mtbDesignTempMin_Leave(object sender, EventArgs e)
        {
            mtbDesignTempMin.BackColor = NormalTextBoxBackColor;
            TextBoxIntCheck((MaskedTextBox)sender);
            if (mtbDesignTempMin.Text == "")
            {
                minOtemp = "Auto";
            }
            else if (mtbDesignTempMin.Text != "")
            {
                minOtemp = mtbDesignTempMin.Text;
            }
            if (!followChangeInitialOption && !initialForm && !languageChanged)
            {
                SetPassPlateType(false);
            }
        }

        private void mtbDesignTempMin_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox curmtb = (MaskedTextBox)sender;
            ResetTextBoxStatus(curmtb);
        }

        private void mtbMaxPortVel_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox curmtb = (MaskedTextBox)sender;
            ResetTextBoxStatus(curmtb);
        }

        /// <summary>
        /// Same invariant "Auto" mapping as the other option combos. The followChangeDeconcept
        /// guard skips recomputation during the delivery-concept refresh.
        /// </summary>
        private void cbPlateMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            plateMaterial = cbPlateMaterial.Text;
            if (resHeat.GetString(plateMaterial) == "Auto")
            {
                plateMaterial = "Auto";
            }
            if (!followChangeInitialOption && !initialForm && !languageChanged && !followChangeDeconcept)
            {
                SetPassPlateType(false);
            }
        }

        /// <summary>
        /// The NBR note is shown on every selection of NBR. This happens even during
        /// initialization, because the message is outside the guard flags. Unlike the plate
        /// material handler, this guard does not test followChangeDeconcept.
        /// </summary>
        private void cbGasketMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            gasketMaterial = cbGasketMaterial.Text;
            if (resHeat.GetString(gasketMaterial) == "Auto")
            {
                gasketMaterial = "Auto";
            }
            if (gasketMaterial == "NBR")
            {
                MessageBox.Show(resHeat.GetString("GMaterialvsMaxTemp"), resHeat.GetString("Note"), MessageBoxButtons.OK);
            }
            if (!followChangeInitialOption && !initialForm && !languageChanged)
            {
                SetPassPlateType(false);
            }
        }

        /// <summary>
        /// deConcept is the resHeat lookup of the displayed text. concernPrice is true only when
        /// query_DEN reports more than one price series for the current standard flag, application,
        /// type, plant and concept.
        /// </summary>
        private void cbDeliveryCon_SelectedValueChanged(object sender, EventArgs e)
        {
            deConcept = resHeat.GetString(cbDeliveryCon.Text);

            concernPrice = query_DEN.hasOnePriceSeries(isStandardCalc, appID, HeatExchangerType, plantName, deConcept) ? false : true;

            // When the list offers the localized "Obsolete" entry, the dependent option lists are
            // rebuilt. followChangeDeconcept is held true around the rebuild, so the plate
            // material, thickness, connection type and size handlers skip SetPassPlateType. The
            // certification handler does not test that flag. A single recompute follows below.
            if (cbDeliveryCon.Items.Contains(resHeat.GetString("Obsolete")) && !followChangeInitialOption)
            {
                followChangeDeconcept = true;
                UpdateOptionPlateMaterial(false);
                UpdateOptionPlateThickness(false);
                UpdateOptionConType(false);
                UpdateOptionConSize(false);
                UpdateOptionCertification(false);
                followChangeDeconcept = false;
            }

            if (!followChangeInitialOption && !initialForm && !languageChanged)
            {
                SetPassPlateType(false);
            }

        }

        /// <summary>
        /// Stores "Auto" when the resHeat lookup of the text yields "Auto", otherwise the displayed
        /// certification text.
        /// </summary>
        private void cbCertification_SelectedIndexChanged(object sender, EventArgs e)
        {
            approveType = cbCertification.Text;
            if (resHeat.GetString(approveType) == "Auto")
            {
                approveType = "Auto";
            }

            if (!followChangeInitialOption && !initialForm && !languageChanged)
            {
                SetPassPlateType(false);
            }
        }

        private void cbConnectionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            conType = getConTypeValue(cbConnectionType.Text);

            if (!followChangeInitialOption && !initialForm && !languageChanged && !followChangeDeconcept)
            {
                SetPassPlateType(false);
            }
        }

        /// <summary>
        /// Compares the localized text against resHeat's translation of each known key in turn and
        /// returns the first matching key. The combined "Flange unlined / Thread" entry is tested
        /// before its parts. Text that matches no key is returned unchanged. If two keys translate
        /// to the same text, the earlier one in this chain wins.
        /// </summary>
        string getConTypeValue(string conType)
        {
            string conTypeValue = conType;
            if (conTypeValue == resHeat.GetString("Auto"))
            {
                conTypeValue = "Auto";
            }
            else if (conTypeValue == resHeat.GetString("Flange unlined") + " / " + resHeat.GetString("Thread"))
            {
                conTypeValue = "Flange unlined / Thread";
            }
            else if (conTypeValue == resHeat.GetString("Flange w/linings"))
            {
                conTypeValue = "Flange w/linings";
            }
            else if (conTypeValue == resHeat.GetString("Flange unlined"))
            {
                conTypeValue = "Flange unlined";
            }
            else if (conTypeValue == resHeat.GetString("Thread"))
            {
                conTypeValue = "Thread";
            }
            else if (conTypeValue == resHeat.GetString("Threaded SS"))
            {
                conTypeValue = "Threaded SS";
            }
            else if (conTypeValue == resHeat.GetString("Threaded Ti"))
            {
                conTypeValue = "Threaded Ti";
            }
            else if (conTypeValue == resHeat.GetString("Threaded Pipe 316"))
            {
                conTypeValue = "Threaded Pipe 316";
            }
            else if (conTypeValue == resHeat.GetString("Threaded Pipe Ti"))
            {
                conTypeValue = "Threaded Pipe Ti";
            }
            else if (conTypeValue == resHeat.GetString("Flange rubberlined"))
            {
                conTypeValue = "Flange rubberlined";
            }
            else if (conTypeValue == resHeat.GetString("Flange with rubber lining"))
            {
                conTypeValue = "Flange with rubber lining";
            }
            else if (conTypeValue == resHeat.GetString("Flange with SS lining"))
            {
                conTypeValue = "Flange with SS lining";
            }
            else if (conTypeValue == resHeat.GetString("Flange with Ti lining"))
            {
                conTypeValue = "Flange with Ti lining";
            }
            else if (conTypeValue == resHeat.GetString("SS lining"))
            {
                conTypeValue = "SS lining";
            }
            else if (conTypeValue == resHeat.GetString("Groove"))
            {
                conTypeValue = "Groove";
            }
            return conTypeValue;
        }

        /// <summary>
        /// Connection size follows the same "Auto" mapping and guards as plate thickness.
        /// </summary>
        private void cbConnectionSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            conSize = cbConnectionSize.Text;
            if (resHeat.GetString(conSize) == "Auto")
            {
                conSize = "Auto";
            }
            if (!followChangeInitialOption && !initialForm && !languageChanged && !followChangeDeconcept)
            {
                SetPassPlateType(false);
            }
        }

        private void btnOptionsSaveAsDefault_Click(object sender, EventArgs e)
        {
            SaveInputsValueInOptions();
        }

        /// <summary>
        /// initialForm is raised while the defaults are written into the controls. The handlers
        /// they fire then skip SetPassPlateType, and no recompute is run afterwards here.
        /// </summary>
        private void btnOptionsUsetheDefault_Click(object sender, EventArgs e)
        {
            initialForm = true;//设置初始化页面状态
            ShowDefaultInOptions(false);
            initialForm = false;
        }

        /// <summary>
        /// Rounds like TextBoxIntCheck, but a result of zero or less clears the box. "0.4" rounds
        /// to 0 and clears; "1.5" gives "2".
        /// </summary>
        protected void TextBoxPositiveIntCheck(MaskedTextBox tmpBox)
        {
            string tmpstr = tmpBox.Text;
            try
            {
                float tmpfloat = Convert.ToSingle(tmpstr);

                int tmpint = Convert.ToInt32(tmpfloat);
                tmpstr = "";
                if (tmpint > 0) { tmpstr = Convert.ToString(tmpint); }

                tmpBox.Text = tmpstr;
            }

            catch { tmpBox.Text = ""; }
        }

        /// <summary>
        /// LightBlue marks the box being edited. The design pressure handlers test for it, and the
        /// Leave handlers restore the normal color. SelectAll lets typing replace the whole value.
        /// </summary>
        private void mtbEnterResetForeColor(object sender, EventArgs e)
        {
            MaskedTextBox curmtb = (MaskedTextBox)sender;
            curmtb.BackColor = Color.LightBlue;
            curmtb.SelectAll();
            ResetTextBoxForeColor(curmtb);
        }

        private void mtbLeavePositiveIntCheck(object sender, EventArgs e)
        {
            MaskedTextBox curmtb = (MaskedTextBox)sender;
            curmtb.BackColor = NormalTextBoxBackColor;
            TextBoxPositiveIntCheck((MaskedTextBox)sender);
        }

        /// <summary>
        /// A change in any of the eight channel-count boxes resets the status of all of them that
        /// are enabled. Disabled boxes keep their current status.
        /// </summary>
        private void mtbTextChangedConfigHexCh(object sender, EventArgs e)
        {
            if (mtbConfigHEX1Side1Ch1.Enabled)
            {
                ResetTextBoxStatus(mtbConfigHEX1Side1Ch1);
            }
            if (mtbConfigHEX1Side1Ch2.Enabled)
            {
                ResetTextBoxStatus(mtbConfigHEX1Side1Ch2);
            }
            if (mtbConfigHEX1Side2Ch1.Enabled)
            {
                ResetTextBoxStatus(mtbConfigHEX1Side2Ch1);
            }
            if (mtbConfigHEX1Side2Ch2.Enabled)
            {
                ResetTextBoxStatus(mtbConfigHEX1Side2Ch2);
            }

            if (mtbConfigHEX2Side1Ch1.Enabled)
            {
                ResetTextBoxStatus(mtbConfigHEX2Side1Ch1);
            }
            if (mtbConfigHEX2Side1Ch2.Enabled)
            {
                ResetTextBoxStatus(mtbConfigHEX2Side1Ch2);
            }
            if (mtbConfigHEX2Side2Ch1.Enabled)
            {
                ResetTextBoxStatus(mtbConfigHEX2Side2Ch1);
            }
            if (mtbConfigHEX2Side2Ch2.Enabled)
            {
                ResetTextBoxStatus(mtbConfigHEX2Side2Ch2);
            }
        }

        /// <summary>
        /// isStandardCalc must be set first, because the price-series query below reads it.
        /// followChangewithcheckboxST stays true for the whole update and is cleared at the end.
        /// The plate number visibility, recompute and one-channel-more refresh are skipped during
        /// form initialization. The bigger connection and bigger gap options are refreshed in every
        /// case.
        /// </summary>
        private void checkBoxStandardPN_CheckedChanged(object sender, EventArgs e)
        {

            isStandardCalc = checkBoxStandardPN.Checked;

            followChangewithcheckboxST = true;

            concernPrice = query_DEN.hasOnePriceSeries(isStandardCalc, appID, HeatExchangerType, plantName, deConcept) ? false : true;

            UpdateFormOptionalwithSt(false);

            if (!initialForm)
            {
                SetcbPlateNumber1Visible();
                SetcbPlateNumber2Visible();
                SetPassPlateType(false);
            }

            if (!initialForm)
            {
                UpdatecheckBoxOneChannelMore(false, false);
            }
            UpdatecheckBoxHasBiggerConn(false, false);
            UpdatecheckBoxHasBiggerGap(false, false);//updata charachars when checkbox is changed

            SetConfigrdbStEnable();
            followChangewithcheckboxST = false;
        }

        /// <summary>
        /// True only when deConcept is "Obsolete" and an XB51 plate is involved. For an "Optimum"
        /// XB selection, the XB root must have more than one child and contain an XB51 node.
        /// Otherwise the selected text itself must contain "XB51".
        /// </summary>
        private bool haveBlockMixedinTree()
        {
            bool haveBlockMixed = false;
            if (HeatExchangerType == "XB" && cbHeatExchanger.Text != "" && cbHeatExchanger.Text.Contains(resHeat.GetString("Optimum")))
            {
                TreeNode rootNode = treeViewHeatExchanger.Nodes["XB"];
                if (rootNode.Nodes.Count > 1)
                {
                    TreeNode node = FindNode(rootNode, "XB51");
                    if (node != null && deConcept == "Obsolete")
                    {
                        haveBlockMixed = true;
                    }
                }
            }
            else if (cbHeatExchanger.Text != "" && cbHeatExchanger.Text.Contains("XB51") && deConcept == "Obsolete")
            {
                haveBlockMixed = true;
            }
            return haveBlockMixed;
        }

        private bool haveMixedChannelofHex(TreeView tvObj)
        {
            bool haveMixedChanel = false;
            // A pass number of 0, or the two-exchanger AC configuration, is treated as one pass
            // for the channel query.
            int numpass = FindPassNumber(cbPassNumber1);
            if (numpass == 0 || checkBoxConfig2AC2HEX.Checked)
            {
                numpass = 1;
            }
            int wPrice = 0;
            if (tvObj.Name == "treeViewHeatExchanger2")
            {
                wPrice = wPrice2;
            }
            else
            {
                wPrice = wPrice1;
            }
            // An "Optimum" node stands for its siblings from index 1 onward. Any other node is
            // checked alone. No selection or empty text leaves the list empty, which returns
            // false.
            TreeNode node = tvObj.SelectedNode;
            var tmp = new List<string>();
            if (node != null && node.Text != "")
            {
                if (node.Text.Contains(resHeat.GetString("Optimum")))
                {
                    if (node.Parent.Nodes.Count > 1)
                    {
                        for (int i = 1; i < node.Parent.Nodes.Count; i++)
                        {
                            tmp.Add(node.Parent.Nodes[i].Text);
                        }
                    }
                }
                else
                {
                    tmp.Add(node.Text);
                }
            }

            if (tmp.Count > 0)
            {
                foreach (string str in tmp)
                {
                    List<string> chList = query_DEN.getChannelList(iseQCalc, false, appID, HeatExchangerType, str, numpass, plateMaterial, hexType, productType,
                          maxOpress, maxOtemp, minOtemp, conType, conSize, plateThickness, approveType, gasketMaterial, gasketAchment, plantName, deConcept, true, concernPrice, wPrice);
                    // A plate needs more than one channel type to count. LH qualifies either for
                    // an obsolete XB51 in standard mode, or for any non-XB plate outside standard
                    // mode. Outside standard mode, M also qualifies when the product is fishbone
                    // or the plate is XGM050. The first match stops the loop.
                    if (chList != null && chList.Count > 1)
                    {
                        if (chList.Contains("LH"))
                        {
                            if ((checkBoxStandardPN.Checked && str.Contains("XB51") && deConcept == "Obsolete") ||
                                (!checkBoxStandardPN.Checked && (!str.Contains("XB"))))
                            {
                                haveMixedChanel = true;
                                break;
                            }
                        }
                        if (!checkBoxStandardPN.Checked)
                        {
                            bool isfishbone = query_DENCh.getValueformCharactInfoBool(plantName, query_DEN.getProductName(str, chList[0], 1), "isFishBone");
                            if (chList.Contains("M") && (isfishbone || str.Contains("XGM050")))
                            {
                                haveMixedChanel = true;
                                break;
                            }
                        }
                    }
                }
            }
            return haveMixedChanel;
        }

        /// <summary>
        /// The second tree is consulted only when it is visible and the first tree found nothing.
        /// Without allowedMixedChannel the checkbox stays disabled whatever the trees contain.
        /// </summary>
        private void UpdateCheckBoxMixedAllowed()
        {
            bool haveMixedChanel = haveMixedChannelofHex(treeViewHeatExchanger);
            if (treeViewHeatExchanger2.Visible && !haveMixedChanel)
            {
                haveMixedChanel = haveMixedChannelofHex(treeViewHeatExchanger2);
            }

            checkBoxMixedAllowed.Enabled = (allowedMixedChannel == true) ? haveMixedChanel : false;


        }

        private void UpdateCheckBoxMixedChecked()
        {
            // Enabling checks the box and disabling unchecks it. This runs from the EnabledChanged
            // handler, so the two states always move together.
            checkBoxMixedAllowed.Checked = checkBoxMixedAllowed.Enabled == true;
        }

        /// <summary>
        /// Standard plate numbers are locked whenever any listed case holds. An XBXG selection of
        /// an XB plate forces the box checked. The other locked cases force it to
        /// !allowedMixedChannel.
        /// </summary>
        private void UpdateCheckBoxStandardPN()
        {
            if (!allowedMixedChannel || HeatExchangerType == "TR" || HeatExchangerType == "XGS" ||
                AppType == "X China" ||
                (AppType.Contains("Pre") && HeatExchangerType == "XG") ||
                (cbHeatExchanger.Text != "" &&
                    ((!cbHeatExchanger.Text.Contains(resHeat.GetString("Optimum")) || isDCS) && !stPlateTypeList.Contains(cbHeatExchanger.Text))) ||
                (HeatExchangerType == "XBXG" && cbHeatExchanger.Text != "" && cbHeatExchanger.Text.Contains("XB")))
            {
                checkBoxStandardPN.Enabled = false;
                if (HeatExchangerType == "XBXG" && cbHeatExchanger.Text != "" && cbHeatExchanger.Text.Contains("XB"))
                {
                    checkBoxStandardPN.Checked = true;
                }
                else
                {
                    checkBoxStandardPN.Checked = !allowedMixedChannel;
                }
            }
            else
            {
                // When the box is unlocked, it is forced on only if mixed channels are checked and
                // an obsolete XB51 is in play. Otherwise the user's choice is left as it is.
                checkBoxStandardPN.Enabled = true;
                bool haveBlockMixedPl = haveBlockMixedinTree();

                if (checkBoxMixedAllowed.Checked)
                {
                    if (haveBlockMixedPl)
                    {
                        checkBoxStandardPN.Checked = true;
                    }
                }

            }

        }

        /// <summary>
        /// The standard checkbox is updated before the radio buttons and channel lists are rebuilt,
        /// so that the rebuild sees its state. Skipped during initialization.
        /// </summary>
        private void checkBoxMixedAllowed_CheckedChanged(object sender, EventArgs e)
        {
            isAllowMixedChannel = checkBoxMixedAllowed.Checked;
            UpdateCheckBoxStandardPN();
            if (!initialForm)
            {
                SetConfigrdbMixedEnable();
                SetChannelTypeList(treeViewHeatExchanger, cbHeatExchanger);
                if (gbConfigHex2.Visible)
                {
                    SetChannelTypeList(treeViewHeatExchanger2, cbHeatExchanger2);
                }
            }
        }

        private void checkBoxMixedAllowed_EnabledChanged(object sender, EventArgs e)
        {
            UpdateCheckBoxMixedChecked();
        }

        private void checkBoxHasBiggerConn_EnabledChanged(object sender, EventArgs e)
        {
            UpdatecheckBoxHasBiggerConn(false, false);
            // Disabling also clears the option and its combo. Unchecking raises CheckedChanged,
            // which resets the combo to index 0. Not when Mono disables the whole form while a
            // message box is open.
            if (!checkBoxHasBiggerConn.Enabled && Enabled)
            {
                checkBoxHasBiggerConn.Checked = false;
                cbConfigHasBiggerConn.Enabled = false;
            }

        }

        private void checkBoxHasBiggerGap_EnabledChanged(object sender, EventArgs e)
        {
            UpdatecheckBoxHasBiggerGap(false, false);
            // Not when Mono disables the whole form while a message box is open.
            if (!checkBoxHasBiggerGap.Enabled && Enabled)
            {
                checkBoxHasBiggerGap.Checked = false;
                cbConfigHasBiggerGap.Enabled = false;
            }
        }

        /// <summary>
        /// On uncheck, resetting the combo to index 0 can itself raise
        /// cbConfigOneChannelMore_SelectedIndexChanged. SetOneChannelMore may then run twice in one
        /// change.
        /// </summary>
        private void checkBoxOneChannelMore_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOneChannelMore.Checked)
            {
                cbConfigOneChannelMore.Enabled = true;
            }
            else
            {
                if (cbConfigOneChannelMore.Items.Count > 0)
                {
                    cbConfigOneChannelMore.SelectedIndex = 0;
                }
                cbConfigOneChannelMore.Enabled = false;
            }

            SetOneChannelMore();
        }

        /// <summary>
        /// Unlike the bigger connection and gap handlers, this does not test the form's Enabled
        /// state before clearing.
        /// </summary>
        private void checkBoxOneChannelMore_EnabledChanged(object sender, EventArgs e)
        {
            UpdatecheckBoxOneChannelMore(false, false);
            if (!checkBoxOneChannelMore.Enabled)
            {
                checkBoxOneChannelMore.Checked = false;
                cbConfigOneChannelMore.Enabled = false;
            }

        }
        /// <summary>
        /// The note box is modal, so the combo is enabled only after the user dismisses it.
        /// Unchecking resets the combo to its first item when it has any.
        /// </summary>
        private void checkBoxHasBiggerConn_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxHasBiggerConn.Checked)
            {
                MessageBox.Show(resHeat.GetString("differentHole"), resHeat.GetString("Note"), MessageBoxButtons.OK);

                cbConfigHasBiggerConn.Enabled = true;
            }
            else
            {
                if (cbConfigHasBiggerConn.Items.Count > 0)
                {
                    cbConfigHasBiggerConn.SelectedIndex = 0;
                }
                cbConfigHasBiggerConn.Enabled = false;

            }
        }

        private void checkBoxHasBiggerGap_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxHasBiggerGap.Checked)
            {
                MessageBox.Show(resHeat.GetString("differentChannelGap"), resHeat.GetString("Note"), MessageBoxButtons.OK);

                cbConfigHasBiggerGap.Enabled = true;
            }
            else
            {
                if (cbConfigHasBiggerGap.Items.Count > 0)
                {
                    cbConfigHasBiggerGap.SelectedIndex = 0;
                }
                cbConfigHasBiggerGap.Enabled = false;

            }
        }

        private void cbConfigOneChannelMore_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetOneChannelMore();
        }

        /// <summary>
        /// Defaults are restored in dependency order: mixed, standard, combos, main and sub radio
        /// buttons, then hex info. Unlike the options button, initialForm is not raised here.
        /// </summary>
        private void btnConfigUsetheDefault_Click(object sender, EventArgs e)
        {
            ShowDefaultInConfigMixed(false);
            ShowDefaultInConfigSt(false);
            UpdateInitialFormConfigcb(false, true);
            ShowDefaultConfigMainrdb(false);
            ShowDefaultConfigSubrdb(false);
            ShowDefaultConfigHexinfo(false);
        }

        private void btnConfigSaveAsDefault_Click(object sender, EventArgs e)
        {
            SaveInputsValueInConfig();
        }

        /// <summary>
        /// 换热器选型结果页面：新增价格均选择本地货币进行显示
        /// </summary>
        private double UpdateTotalCost(double totalCost, string defaultCurrent)
        {
            double cost = totalCost;
            cost = totalCost * query_ERate.getCurrencyRateData(resHeat.GetString(usedCurrent), defaultCurrent, RMBtoEUR, USDtoEUR, GBPtoEUR);
            return cost;
        }
    }
}
