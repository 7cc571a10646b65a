/*
 * Validates the two-heat-exchanger (2AC) inputs on the duty screen and copies them into
 * TailorModeObj.Inputs. UpdateFluidState2AC first runs the shared fluid check, then tests the 2AC
 * text boxes in a fixed order, converts entered values to base units and splits the total heat
 * load between HEX1 and HEX2. Outside performance mode it also computes a mean temperature
 * difference for each exchanger. Get2ACTotalHeatLoad supplies the total load from the cold-side
 * flows and temperatures held in form fields. UpdateFuildStateSet2ACDefault zeroes the 2AC
 * temperatures, pressure drops, flags and calculation mode so a later run starts from blank
 * values.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CalculationLibrary;
using eQuotation;



namespace IxsaTia
{
    public partial class FormTMDutyScreen : Form
    {
        /// <summary>
        /// Any failed check sets InputsOK to false, warns on the offending box and returns, so a
        /// caller must test InputsOK before using the stored inputs. Most checks return at the
        /// first failure, so only one warning shows at a time. The pressure-drop and margin checks
        /// near the end collect every missing box before the single return at their end.
        /// </summary>
        private void UpdateFluidState2AC()
        {
            // The shared fluid check can already clear InputsOK, and then none of the 2AC values
            // are read or stored.
            UpdateFluidStateFluid();
            if (!InputsOK)
                return;

            string sTempUnit = lblInletTemp1Unit.Text;
            string sFlowUnit = lbl2ACCirculHWGinUnit.Text;
            string strAddInput = resHeat.GetString("addInputs");
            string strRemove1Input = resHeat.GetString("remove1Inputs");

            // All loads start at zero. In performance mode the total load is never computed, so
            // dAC_Htot stays 0.
            double dAC_Htot, dQhex1Per, dQhex2Per, dQHEX1, dQHEX2;
            dAC_Htot = dQhex1Per = dQhex2Per = dQHEX1 = dQHEX2 = 0;
            // Fields such as hex2CTin, hex1HTout, circGin and centTin are read further down but
            // never assigned in this method; this call comes before every such read.
            Set2ACValueswithInput(true);

            // The box holds the HEX2 share as a percentage. An entry of 30 gives dQhex2Per = 0.30
            // and dQhex1Per = 0.70, used by the split in calculation mode 0.
            if (mtb2ACHeatLoad2Per.Enabled)
            {
                if (mtb2ACHeatLoad2Per.Text.Length > 0)
                {
                    dQhex1Per = 1 - strHelp.stringConverttoDouble(mtb2ACHeatLoad2Per.Text) * 0.01;
                    dQhex2Per = strHelp.stringConverttoDouble(mtb2ACHeatLoad2Per.Text) * 0.01;
                }
                else
                {
                    SetTextBoxWarning(mtb2ACHeatLoad2Per, strAddInput);
                    ShoworHide2AC(false);
                    InputsOK = false;
                    return;
                }
            }

            // Which side is hotter decides which main-screen box gets the warning. With side 1
            // hotter, the 2AC cold inlet maps to side 2's inlet temperature, and the reverse when
            // side 2 is hotter.
            if (mtb2ACHEX2CTin.Text.Length == 0)
            {
                if (side1isHotter)
                    SetTextBoxWarning(mtbInletTemp2, strAddInput);
                else
                    SetTextBoxWarning(mtbInletTemp1, strAddInput);
                InputsOK = false;
                return;
            }

            // A missing cold flow is only reported when the matching side's flow box is enabled. A
            // disabled flow box lets an empty value pass this check.
            if (mtb2ACHEX2CGin.Text.Length == 0)
            {
                if (side1isHotter)
                {
                    if (mtbFlowSide2.Enabled)
                    {
                        SetTextBoxWarning(mtbFlowSide2, strAddInput);
                        InputsOK = false;
                        return;
                    }
                }
                else
                {
                    if (mtbFlowSide1.Enabled)
                    {
                        SetTextBoxWarning(mtbFlowSide1, strAddInput);
                        InputsOK = false;
                        return;
                    }
                }
            }

            if (mtb2ACHEX1CTout.Text.Length == 0)
            {
                if (side1isHotter)
                {
                    if (mtbOutletTemp2.Enabled)
                    {
                        SetTextBoxWarning(mtbOutletTemp2, strAddInput);
                        InputsOK = false;
                        return;
                    }
                }
                else
                {
                    if (mtbOutletTemp1.Enabled)
                    {
                        SetTextBoxWarning(mtbOutletTemp1, strAddInput);
                        InputsOK = false;
                        return;
                    }
                }
            }

            // The HEX1 hot inlet maps to the hotter side's inlet box, the mirror of the cold-inlet
            // check above.
            if (mtb2ACHEX1HTin.Text.Length == 0)
            {
                if (side1isHotter)
                    SetTextBoxWarning(mtbInletTemp1, strAddInput);
                else
                    SetTextBoxWarning(mtbInletTemp2, strAddInput);
                InputsOK = false;
                return;
            }

            // On the hotter side, outlet temperature and flow form an either-or pair. In design
            // mode exactly one may be entered; both gives "remove one", and neither (while both
            // boxes are enabled) gives "add one".
            if (side1isHotter)
            {
                if (mtbOutletTemp1.Text.Length > 0 && mtbFlowSide1.Text.Length > 0 && !rdbPerformance.Checked)
                {
                    SetTextBoxWarning(mtbOutletTemp1, strRemove1Input);
                    SetTextBoxWarning(mtbFlowSide1, strRemove1Input);
                    InputsOK = false;
                    return;
                }

                if (mtbOutletTemp1.Text.Length == 0 && mtbOutletTemp1.Enabled && mtbFlowSide1.Text.Length == 0 && mtbFlowSide1.Enabled)
                {
                    SetTextBoxWarning(mtbOutletTemp1, strAddInput);
                    SetTextBoxWarning(mtbFlowSide1, strAddInput);
                    InputsOK = false;
                    return;
                }

                // The outlet temperature becomes required when the flow box is disabled or
                // performance mode index 1 is selected.
                if (mtbOutletTemp1.Text.Length == 0 && mtbOutletTemp1.Enabled)
                {
                    if (!mtbFlowSide1.Enabled || rdbPerformance.Checked && cbPerformanceMode.SelectedIndex == 1)
                    {
                        SetTextBoxWarning(mtbOutletTemp1, strAddInput);
                        InputsOK = false;
                        return;
                    }
                }

                // Likewise, the flow is required when the outlet box is disabled or performance
                // mode index 1 is selected.
                if (!mtbOutletTemp1.Enabled || (rdbPerformance.Checked && cbPerformanceMode.SelectedIndex == 1))
                {
                    if (mtbFlowSide1.Text.Length == 0 && mtbFlowSide1.Enabled)
                    {
                        SetTextBoxWarning(mtbFlowSide1, strAddInput);
                        InputsOK = false;
                        return;
                    }
                }
            }
            else
            {
                if (mtbOutletTemp2.Text.Length > 0 && mtbFlowSide2.Text.Length > 0 && !rdbPerformance.Checked)
                {
                    SetTextBoxWarning(mtbOutletTemp2, strRemove1Input);
                    SetTextBoxWarning(mtbFlowSide2, strRemove1Input);
                    InputsOK = false;
                    return;
                }

                if (mtbOutletTemp2.Text.Length == 0 && mtbOutletTemp2.Enabled && mtbFlowSide2.Text.Length == 0 && mtbFlowSide2.Enabled)
                {
                    SetTextBoxWarning(mtbOutletTemp2, strAddInput);
                    SetTextBoxWarning(mtbFlowSide2, strAddInput);
                    InputsOK = false;
                    return;
                }

                if (mtbOutletTemp2.Text.Length == 0 && mtbOutletTemp2.Enabled)
                {
                    if (!mtbFlowSide2.Enabled || (rdbPerformance.Checked && cbPerformanceMode.SelectedIndex == 1))
                    {
                        SetTextBoxWarning(mtbOutletTemp2, strAddInput);
                        InputsOK = false;
                        return;
                    }
                }

                if (!mtbOutletTemp2.Enabled || rdbPerformance.Checked && cbPerformanceMode.SelectedIndex == 1)
                {
                    if (mtbFlowSide2.Text.Length == 0 && mtbFlowSide2.Enabled)
                    {
                        SetTextBoxWarning(mtbFlowSide2, strAddInput);
                        InputsOK = false;
                        return;
                    }
                }
            }

            // Only checked in design mode and only when the HEX2 hot outlet box has text. The
            // comparison uses the hex2HTout field, not the box text.
            if (!rdbPerformance.Checked && mtb2ACHEX2HTout.Text.Length > 0 && hex2HTout < 15)
            {
                InputsOK = false;
                MessageBox.Show("The hotter side outlet temp can never be less than 15C due to risk of condensation on the pipes", resHeat.GetString("message"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Each optional value becomes 0 when its box is empty. Flows are converted with the
            // unit from the circulation flow label, and temperatures with the unit from the side-1
            // inlet label.
            if (mtb2ACHEX2HGout.Text.Length > 0)
                TailorModeObj.Inputs.ACHEX2HGout = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtb2ACHEX2HGout.Text), sFlowUnit);
            else
                TailorModeObj.Inputs.ACHEX2HGout = 0;
            if (mtb2ACHEX1CGout.Text.Length > 0)
                TailorModeObj.Inputs.ACHEX1CGout = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtb2ACHEX1CGout.Text), sFlowUnit);
            else
                TailorModeObj.Inputs.ACHEX1CGout = 0;
            if (mtb2ACHEX2CTout.Text.Length > 0)
                TailorModeObj.Inputs.ACHEX2CTout = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtb2ACHEX2CTout.Text), sTempUnit);
            else
                TailorModeObj.Inputs.ACHEX2CTout = 0;
            if (mtb2ACHEX2HTin.Text.Length > 0)
                TailorModeObj.Inputs.ACHEX2HTin = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtb2ACHEX2HTin.Text), sTempUnit);
            else
                TailorModeObj.Inputs.ACHEX2HTin = 0;
            if (mtb2ACHEX1CTin.Text.Length > 0)
                TailorModeObj.Inputs.ACHEX1CTin = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtb2ACHEX1CTin.Text), sTempUnit);
            else
                TailorModeObj.Inputs.ACHEX1CTin = 0;
            if (mtb2ACHEX1HTout.Text.Length > 0)
                TailorModeObj.Inputs.ACHEX1HTout = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtb2ACHEX1HTout.Text), sTempUnit);
            else
                TailorModeObj.Inputs.ACHEX1HTout = 0;

            if (!rdbPerformance.Checked)
                dAC_Htot = Get2ACTotalHeatLoad();

            // With no items in the mode list, both per-exchanger loads stay 0.
            if (cb2ACCalcMode.Items.Count > 0)
            {
                // Modes other than 0 need the central heating inlet temperature. HEX2 then takes
                // the load from its own cold stream, and HEX1 takes the rest of the total.
                if (cb2ACCalcMode.SelectedIndex != 0)
                {
                    if (mtb2ACCenterHeatingTin.Text.Length == 0)
                    {
                        SetTextBoxWarning(mtb2ACCenterHeatingTin, strAddInput);
                        InputsOK = false;
                    }
                    if (!InputsOK)
                    {
                        ShoworHide2AC(false);
                        return;
                    }

                    // Q = G·cp·|ΔT|, with cp taken at the mean of the HEX2 cold inlet and outlet.
                    // For example, a 40 → 50 gives cp at 45 and ΔT = 10.
                    double meanT = 0.5 * (hex2CTin + hex2CTout);
                    dQHEX2 = hex2CGin * PropertiesBrine.SpecificHeat(fluidNameC, ref concC, ref pfldC, ref meanT, lnC) * Math.Abs(hex2CTout - hex2CTin);
                    dQHEX1 = dAC_Htot - dQHEX2;
                }
                else
                {
                    // Mode 0 splits the total by the entered percentage. A 100 total at 30 % gives
                    // HEX1 = 70 and HEX2 = 30.
                    dQHEX1 = dAC_Htot * dQhex1Per;
                    dQHEX2 = dAC_Htot * dQhex2Per;
                }
            }

            //determine the LMTD if co-current or counter-current is set.
            if (!rdbPerformance.Checked)
            {
                double dDT1, dDT2, dLMTD;
                dDT1 = dDT2 = dLMTD = 0.0;
                String strError = "";
                // Co-current compares inlet with inlet and outlet with outlet. Counter-current
                // pairs each hot end with the opposite cold end. For example, counter-current HTin
                // 70, HTout 40, CTin 10, CTout 50 gives dDT1 = 20 and dDT2 = 30.
                if (rdbCoCurrent.Checked)
                {
                    dDT1 = hex2HTin - hex2CTin;
                    dDT2 = hex2HTout - hex2CTout;
                }
                else
                {
                    dDT1 = hex2HTin - hex2CTout;
                    dDT2 = hex2HTout - hex2CTin;
                }

                // A zero or negative product means one end difference is zero or the two have
                // opposite signs, so the streams cross. This also keeps Math.Log and the division
                // below away from zero and negative arguments.
                if (dDT1 * dDT2 <= 0.0)
                {
                    InputsOK = false;
                    strError = resHeat.GetString("tempCrossing");
                    SetTextBoxWarning(mtb2ACHEX2CTout, strError);
                }
                else
                {
                    // The temperatures are accepted only if the hot stream is warmer on average,
                    // falls from inlet to outlet, and the cold stream rises, or if all three
                    // relations are mirrored.
                    if ((hex2HTin + hex2HTout - (hex2CTin + hex2CTout) > 0.0 && hex2HTin - hex2HTout > 0.0 && hex2CTin - hex2CTout < 0.0) ||
                        (hex2HTin + hex2HTout - (hex2CTin + hex2CTout) < 0.0 && hex2HTin - hex2HTout < 0.0 && hex2CTin - hex2CTout > 0.0))
                    {
                        // The log mean is used only when one end difference is more than twice the
                        // other; otherwise the arithmetic mean is used. For example, 30 and 10
                        // give a ratio of 3 and 20/ln 3 ≈ 18.2, while 20 and 30 give a ratio of
                        // 1.5 and a mean of 25.
                        if (dDT1 / dDT2 > 2)
                            dLMTD = (dDT1 - dDT2) / Math.Log(dDT1 / dDT2);
                        else if (dDT2 / dDT1 > 2)
                            dLMTD = (dDT2 - dDT1) / Math.Log(dDT2 / dDT1);
                        else
                            dLMTD = Math.Abs((dDT1 + dDT2) * 0.5);

                        // A mean difference under 1 K counts as a pinch and is rejected, so
                        // nothing is stored for this exchanger.
                        if (dLMTD < 1)
                        {
                            InputsOK = false;
                            strError = resHeat.GetString("tempPinch") + " (< 1 K)";
                            SetTextBoxWarning(mtb2ACHEX2CTout, strError);
                        }
                        else
                            TailorModeObj.Inputs.ACHEX1LMTD = dLMTD;
                        ResetTextBoxStatus(mtb2ACHEX2CTout);
                    }
                    else
                    {
                        InputsOK = false;
                        strError = resHeat.GetString("impossibleTemp");
                        SetTextBoxWarning(mtb2ACHEX2CTout, strError);
                    }
                }
                // HEX1 is only evaluated once the HEX2 result has passed. A failure here hides the
                // 2AC output and stops.
                if (!InputsOK)
                {
                    ShoworHide2AC(false);
                    return;
                }

                // The same crossing, direction, mean and pinch tests are applied to the HEX1
                // temperatures, with warnings placed on the HEX1 cold inlet box.
                if (rdbCoCurrent.Checked)
                {
                    dDT1 = hex1HTin - hex1CTin;
                    dDT2 = hex1HTout - hex1CTout;
                }
                else
                {
                    dDT1 = hex1HTin - hex1CTout;
                    dDT2 = hex1HTout - hex1CTin;
                }

                if (dDT1 * dDT2 <= 0.0)
                {
                    InputsOK = false;
                    strError = resHeat.GetString("tempCrossing");
                    SetTextBoxWarning(mtb2ACHEX1CTin, strError);
                }
                else
                {
                    if ((hex1HTin + hex1HTout - (hex1CTin + hex1CTout) > 0.0 && hex1HTin - hex1HTout > 0.0 && hex1CTin - hex1CTout < 0.0) ||
                        (hex1HTin + hex1HTout - (hex1CTin + hex1CTout) < 0.0 && hex1HTin - hex1HTout < 0.0 && hex1CTin - hex1CTout > 0.0))
                    {
                        if (dDT1 / dDT2 > 2)
                            dLMTD = (dDT1 - dDT2) / Math.Log(dDT1 / dDT2);
                        else if (dDT2 / dDT1 > 2)
                            dLMTD = (dDT2 - dDT1) / Math.Log(dDT2 / dDT1);
                        else
                            dLMTD = Math.Abs((dDT1 + dDT2) * 0.5);

                        if (dLMTD < 1)
                        {
                            InputsOK = false;
                            strError = resHeat.GetString("tempPinch") + " (< 1 K)";
                            SetTextBoxWarning(mtb2ACHEX1CTin, strError);
                        }
                        else
                            TailorModeObj.Inputs.ACHEX2LMTD = dLMTD;
                        ResetTextBoxStatus(mtb2ACHEX2CTout);
                    }
                    else
                    {
                        InputsOK = false;
                        strError = resHeat.GetString("impossibleTemp");
                        SetTextBoxWarning(mtb2ACHEX1CTin, strError);
                    }
                }
                if (!InputsOK)
                {
                    ShoworHide2AC(false);
                    return;
                }
            }

            ((HeatExchangerInputs)TailorModeObj.Inputs).HeatExchangerLoad = dAC_Htot;
            TailorModeObj.Inputs.ACHEX1HeatLoad = dQHEX1;
            TailorModeObj.Inputs.ACHEX2HeatLoad = dQHEX2;
            TailorModeObj.Inputs.ACCentralHeatingGin = centGin;
            TailorModeObj.Inputs.ACCentralHeatingTin = centTin;
            TailorModeObj.Inputs.ACCirculationGin = circGin;
            TailorModeObj.Inputs.ACCirculationTin = circTin;
            TailorModeObj.Inputs.ACHEX2CGin = hex2CGin;
            TailorModeObj.Inputs.ACHEX2CTin = hex2CTin;
            TailorModeObj.Inputs.ACHEX2HTout = hex2HTout;
            TailorModeObj.Inputs.ACHEX1HGin = hex1HGin;

            // ACHToutInput is true exactly when the HEX2 hot outlet box has no border. The box's
            // border style is used as the flag here.
            if (mtb2ACHEX2HTout.BorderStyle == BorderStyle.None)
                TailorModeObj.Inputs.ACHToutInput = true;
            else
                TailorModeObj.Inputs.ACHToutInput = false;

            TailorModeObj.Inputs.ACHEX1CTout = hex1CTout;
            TailorModeObj.Inputs.ACHEX1HTin = hex1HTin;
            string sUnit = lblDp1Unit.Text;
            // Each enabled pressure-drop box is required. Values are converted with the unit from
            // the side-1 pressure-drop label.
            if (mtb2ACHEX2CmaxDP.Enabled)
            {
                if (mtb2ACHEX2CmaxDP.Text.Length > 0)
                    TailorModeObj.Inputs.ACHEX2CMaxDP = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtb2ACHEX2CmaxDP.Text), sUnit);
                else
                {
                    SetTextBoxWarning(mtb2ACHEX2CmaxDP, strAddInput);
                    InputsOK = false;
                }
            }

            if (mtb2ACHEX2HmaxDP.Enabled)
            {
                if (mtb2ACHEX2HmaxDP.Text.Length > 0)
                    TailorModeObj.Inputs.ACHEX2HMaxDP = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtb2ACHEX2HmaxDP.Text), sUnit);
                else
                {
                    SetTextBoxWarning(mtb2ACHEX2HmaxDP, strAddInput);
                    InputsOK = false;
                }
            }

            if (mtb2ACHEX1CmaxDP.Enabled)
            {
                if (mtb2ACHEX1CmaxDP.Text.Length > 0)
                    TailorModeObj.Inputs.ACHEX1CMaxDP = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtb2ACHEX1CmaxDP.Text), sUnit);
                else
                {
                    SetTextBoxWarning(mtb2ACHEX1CmaxDP, strAddInput);
                    InputsOK = false;
                }
            }

            // An enabled HEX1 hot pressure-drop box marks the drops as entered separately. When it
            // is disabled, the four values set above are overwritten with defaults.
            if (mtb2ACHEX1HmaxDP.Enabled)
            {
                if (mtb2ACHEX1HmaxDP.Text.Length > 0)
                {
                    TailorModeObj.Inputs.ACHEX1HMaxDP = FormUnits.ConvertToBase(strHelp.stringConverttoDouble(mtb2ACHEX1HmaxDP.Text), sUnit);
                    TailorModeObj.Inputs.ACseparatedDP = true;
                }
                else
                {
                    SetTextBoxWarning(mtb2ACHEX1HmaxDP, strAddInput);
                    InputsOK = false;
                }
            }
            else
            {
                TailorModeObj.Inputs.ACseparatedDP = false;
                // Each default drop is half of the overall drop for the side that feeds that
                // stream. With side 1 hotter and MaxPressureDrop1 = 50, both hot drops become 25,
                // and the cold drops take half of MaxPressureDrop2.
                if (side1isHotter)
                {
                    TailorModeObj.Inputs.ACHEX1HMaxDP = 0.5 * TailorModeObj.Inputs.MaxPressureDrop1;
                    TailorModeObj.Inputs.ACHEX2HMaxDP = 0.5 * TailorModeObj.Inputs.MaxPressureDrop1;
                    TailorModeObj.Inputs.ACHEX1CMaxDP = 0.5 * TailorModeObj.Inputs.MaxPressureDrop2;
                    TailorModeObj.Inputs.ACHEX2CMaxDP = 0.5 * TailorModeObj.Inputs.MaxPressureDrop2;
                }
                else
                {
                    TailorModeObj.Inputs.ACHEX1HMaxDP = 0.5 * TailorModeObj.Inputs.MaxPressureDrop2;
                    TailorModeObj.Inputs.ACHEX2HMaxDP = 0.5 * TailorModeObj.Inputs.MaxPressureDrop2;
                    TailorModeObj.Inputs.ACHEX1CMaxDP = 0.5 * TailorModeObj.Inputs.MaxPressureDrop1;
                    TailorModeObj.Inputs.ACHEX2CMaxDP = 0.5 * TailorModeObj.Inputs.MaxPressureDrop1;
                }
            }

            // A disabled HEX1 margin box stores 0. An enabled but empty box warns and fails.
            if (mtb2ACeachMargin1.Enabled)
            {
                if (mtb2ACeachMargin1.Text.Length > 0)
                    TailorModeObj.Inputs.ACHEX1Margin = strHelp.stringConverttoDouble(mtb2ACeachMargin1.Text);
                else
                {
                    SetTextBoxWarning(mtb2ACeachMargin1, strAddInput);
                    InputsOK = false;
                }
            }
            else
                TailorModeObj.Inputs.ACHEX1Margin = 0;
            // Only the HEX2 margin box decides ACseparatedMargin. It is true when that box is
            // enabled and filled, and false with a margin of 0 when it is disabled.
            if (mtb2ACeachMargin2.Enabled)
            {
                if (mtb2ACeachMargin2.Text.Length > 0)
                {
                    TailorModeObj.Inputs.ACHEX2Margin = strHelp.stringConverttoDouble(mtb2ACeachMargin2.Text);
                    TailorModeObj.Inputs.ACseparatedMargin = true;
                }
                else
                {
                    SetTextBoxWarning(mtb2ACeachMargin2, strAddInput);
                    InputsOK = false;
                }
            }
            else
            {
                TailorModeObj.Inputs.ACHEX2Margin = 0;
                TailorModeObj.Inputs.ACseparatedMargin = false;
            }

            // Reached with InputsOK false only by the pressure-drop or margin checks, since every
            // earlier failure has already returned.
            if (!InputsOK)
            {
                ShoworHide2AC(false);
                return;
            }

            // Mode indexes 0 and 1 are stored as they are. Any other index, including -1 when
            // nothing is selected, is stored as 2.
            if (cb2ACCalcMode.SelectedIndex == 0)
                TailorModeObj.Inputs.ACCalcNode = 0;
            else if (cb2ACCalcMode.SelectedIndex == 1)
                TailorModeObj.Inputs.ACCalcNode = 1;
            else
                TailorModeObj.Inputs.ACCalcNode = 2;
        }

        /// <summary>
        /// Sets the 2AC temperatures, flows, pressure drops, both exchanger flags and the
        /// calculation mode to zero or false. Heat loads, margins, mean temperature differences and
        /// the separated-input flags are not touched here, so they keep what an earlier call
        /// stored.
        /// </summary>
        private void UpdateFuildStateSet2ACDefault()
        {
            TailorModeObj.Inputs.ACCentralHeatingGin = 0;
            TailorModeObj.Inputs.ACCentralHeatingTin = 0;
            TailorModeObj.Inputs.ACCirculationGin = 0;
            TailorModeObj.Inputs.ACCirculationTin = 0;
            TailorModeObj.Inputs.ACHEX1CTin = 0;
            TailorModeObj.Inputs.ACHEX1HTout = 0;
            TailorModeObj.Inputs.ACHEX2CTout = 0;
            TailorModeObj.Inputs.ACHEX2HTin = 0;
            TailorModeObj.Inputs.ACHEX1CTout = 0;
            TailorModeObj.Inputs.ACHEX1HTin = 0;
            TailorModeObj.Inputs.ACHEX2CTin = 0;
            TailorModeObj.Inputs.ACHEX2HTout = 0;
            TailorModeObj.Inputs.ACHEX1CMaxDP = 0;
            TailorModeObj.Inputs.ACHEX1HMaxDP = 0;
            TailorModeObj.Inputs.ACHEX2CMaxDP = 0;
            TailorModeObj.Inputs.ACHEX2HMaxDP = 0;
            TailorModeObj.Inputs.AC1hex = false;
            TailorModeObj.Inputs.AC2hex = false;
            TailorModeObj.Inputs.ACCalcNode = 0;
        }

        /// <summary>
        /// The total is the sum of two stream terms, both heated to the HEX1 cold outlet
        /// temperature. One is the HEX2 cold flow starting from the HEX2 cold inlet, and the other
        /// is the circulation flow starting from the circulation inlet.
        /// </summary>
        private double Get2ACTotalHeatLoad()
        {
            double dHeatTot = 0;
            // Each stream's specific heat is taken at the mean of its own start temperature and
            // the shared HEX1 cold outlet. Both use the cold-side fluid, concentration and
            // pressure.
            double sumT = 0.5 * (hex2CTin + hex1CTout);
            double meanT = 0.5 * (circTin + hex1CTout);
            double cp1 = PropertiesBrine.SpecificHeat(fluidNameC, ref concC, ref pfldC, ref sumT, lnC);
            double cp2 = PropertiesBrine.SpecificHeat(fluidNameC, ref concC, ref pfldC, ref meanT, lnC);
            // Absolute differences keep each term non-negative whichever temperature is higher.
            // For example, a flow of 2 with cp 4 going from 40 to 60 adds 2·4·20 = 160.
            dHeatTot = cp1 * hex2CGin * Math.Abs(hex1CTout - hex2CTin) + cp2 * circGin * Math.Abs(hex1CTout - circTin);
            return dHeatTot;
        }
    }
}
