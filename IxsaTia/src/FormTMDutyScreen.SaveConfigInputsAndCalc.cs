/*
 * Saves the duty screen's configuration and two-circuit inputs into the inputs store, writes the
 * whole duty to a .dat file, and runs the calculation when Calc is pressed.
 * SaveInputsValueInConfig and SaveInputsValueIn2AC read controls and pass each value to
 * save_Inputs.setInputsValue under section 3 or 4, and saveInputOk keeps only the result of the
 * latest call. SaveHeatExchangerFile decides whether a file dialog is needed, then
 * WriteHeatExchangerData serialises the Duty singleton as indented JSON and hands the chosen
 * result to SaveUserData. btnCalc_Click clears old results, gathers inputs, runs the engine with
 * the working directory switched to the application folder, shows the results and, for a demo
 * registration, counts runs in license.xml. The ShoworHide methods switch paired split-container
 * panels so that one side of each pair is shown and the other collapsed.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using eQuotation;
using Newtonsoft.Json;
using System.Xml;
using System.ServiceModel;
using System.Text;
using CalculationLibrary;

namespace IxsaTia
{
    public partial class FormTMDutyScreen : Form
    {
        /// <summary>
        /// Writes every configuration-tab control into section 3 for the current AppType and
        /// HeatExchangerType. Checkboxes become "1" or "0", combos become their SelectedIndex as
        /// text, and every pass, channel and type key is always written. When its control is
        /// hidden, disabled, empty or showing a calculated value, the key is written with an empty
        /// value instead of being skipped.
        /// </summary>
        protected virtual void SaveInputsValueInConfig()
        {
            // s carries each flag or index as text and i holds a combo index; both are reused for
            // every key.
            string s;
            int i;
            string strOldNumber;
            string strNewNumber;
            string strTmp;
            if (checkBoxStandardPN.Checked)
            {
                s = "1";
            }
            else
            {
                s = "0";
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "isStandard", s);


            if (checkBoxMixedAllowed.Checked)
            {
                s = "1";
            }
            else
            {
                s = "0";
            }

            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "isMixedAllowed", s);

            if (checkBoxOneChannelMore.Checked)
            {
                s = "1";
            }
            else
            {
                s = "0";
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "isOneChannelMore", s);

            // SelectedIndex is -1 when nothing is selected, so "-1" is stored in that case.
            i = cbConfigOneChannelMore.SelectedIndex;
            s = i.ToString();
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "OneChannelMore", s);


            if (checkBoxHasBiggerConn.Checked)
            {
                s = "1";
            }
            else
            {
                s = "0";
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "isHasBiggestConn", s);

            i = cbConfigHasBiggerConn.SelectedIndex;
            s = i.ToString();
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HasBiggestConn", s);

            if (checkBoxHasBiggerGap.Checked)
            {
                s = "1";
            }
            else
            {
                s = "0";
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "isHasBiggestGap", s);

            i = cbConfigHasBiggerGap.SelectedIndex;
            s = i.ToString();
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HasBiggestGap", s);

            //save HEX1 2AC type
            if (rdbConfig2AC.Checked)
            {
                s = "1";
            }
            else if(rdbConfig2ACSimple.Checked)
            {
                s = "2";
            }
            else
            {
                s = "0";
            }
            // Three-way choice: 1 for rdbConfig2AC, 2 for rdbConfig2ACSimple, and 0 when neither
            // button is checked.
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "isNormalor2AC", s);

            //save calc
            if (rdbConfigAsyChType.Checked)
            {
                s = "1";
            }
            else if(rdbConfigMixedChType.Checked)
            {
                s = "2";
            }
            else
            {
                s = "0";
            }
            // Same encoding for the channel-type calculation: 1 asymmetric button, 2 mixed button,
            // 0 otherwise.
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "CalcChType", s);

            #region save 1pass2chanel and separated 1pass HEX
            // Both flags are forced to "0" whenever gbConfig2AC is hidden, even if the checkbox
            // underneath is still ticked, so a hidden group never saves a set flag.
            strOldNumber = "0";
            if (gbConfig2AC.Visible && checkBoxConfig2AC1HEX.Checked)
            {
                strOldNumber = "1";
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "One2passHEX", strOldNumber);

            strOldNumber = "0";
            if (gbConfig2AC.Visible && checkBoxConfig2AC2HEX.Checked)
            {
                strOldNumber = "1";
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "Separated1passHex", strOldNumber);
            #endregion


            #region HEX1 Side1
            // The pass combo shows the resource text for "Auto"; that text is stored as the fixed
            // string "Auto" so the saved value does not depend on the UI language. Any other combo
            // text is stored unchanged.
            strOldNumber = resHeat.GetString("Auto");
            strNewNumber = "";
            strTmp = "";
            strNewNumber = cbConfigHEX1Side1Pass1.Text;
            if (strNewNumber == strOldNumber)
            {
                strNewNumber = "Auto";
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HEX1Side1Pass1", strNewNumber);

            // 1.1
            strNewNumber = "";
            // A channel value is kept only when the box is enabled, non-empty and not drawn in
            // resultTextBoxForeColor. That colour marks a value written back by a calculation,
            // which CleanResultOnTextBox clears before each run, so computed numbers are not saved
            // as user inputs.
            if (mtbConfigHEX1Side1Ch1.Enabled
                && mtbConfigHEX1Side1Ch1.Text != ""
                && mtbConfigHEX1Side1Ch1.ForeColor != resultTextBoxForeColor)
            {
                strNewNumber = mtbConfigHEX1Side1Ch1.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HEX1Side1Ch1", strNewNumber);


            // 1.2
            strTmp = "";
            // The plate type is stored as its combo text, or empty when the combo is disabled or
            // blank.
            if (cbConfigHEX1Side1Type1.Enabled && cbConfigHEX1Side1Type1.Text != "")
            {
                strTmp = cbConfigHEX1Side1Type1.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HEX1Side1Type1", strTmp);

            // 2.1
            strOldNumber = "";
            // The second pass row counts only while its combo is visible; when hidden, an empty
            // value is stored.
            if (cbConfigHEX1Side1Pass2.Visible)
            {
                strOldNumber = cbConfigHEX1Side1Pass2.Text;
            }

            if (strOldNumber == resHeat.GetString("Auto"))
            {
                strOldNumber = "Auto";
            }

            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HEX1Side1Pass2", strOldNumber);

            // 2.2
            strNewNumber = "";
            // Second-row fields also need Visible, because the row can be hidden while its
            // controls stay enabled.
            if (mtbConfigHEX1Side1Ch2.Enabled
                && mtbConfigHEX1Side1Ch2.Visible
                && mtbConfigHEX1Side1Ch2.Text != ""
                && mtbConfigHEX1Side1Ch2.ForeColor != resultTextBoxForeColor)
            {
                strNewNumber = mtbConfigHEX1Side1Ch2.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HEX1Side1Ch2", strNewNumber);

            // 2.3
            strTmp = "";
            if (cbConfigHEX1Side1Type2.Enabled && cbConfigHEX1Side1Type2.Visible && cbConfigHEX1Side1Type2.Text != "")
            {
                strTmp = cbConfigHEX1Side1Type2.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HEX1Side1Type2", strTmp);

            #endregion

            #region HEX1 Side2
            // Side 2 of the first exchanger follows exactly the Side 1 rules, using its own
            // controls and keys.
            strOldNumber = resHeat.GetString("Auto");
            strNewNumber = "";
            strTmp = "";
            strNewNumber = cbConfigHEX1Side2Pass1.Text;
            if (strNewNumber == strOldNumber)
            {
                strNewNumber = "Auto";
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HEX1Side2Pass1", strNewNumber);

            // 1.1
            strNewNumber = "";
            if (mtbConfigHEX1Side2Ch1.Enabled
                && mtbConfigHEX1Side2Ch1.Text != ""
                && mtbConfigHEX1Side2Ch1.ForeColor != resultTextBoxForeColor)
            {
                strNewNumber = mtbConfigHEX1Side2Ch1.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HEX1Side2Ch1", strNewNumber);


            // 1.2
            strTmp = "";
            if (cbConfigHEX1Side2Type1.Enabled && cbConfigHEX1Side2Type1.Text != "")
            {
                strTmp = cbConfigHEX1Side2Type1.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HEX1Side2Type1", strTmp);

            // 2.1
            strOldNumber = "";
            if (cbConfigHEX1Side2Pass2.Visible)
            {
                strOldNumber = cbConfigHEX1Side2Pass2.Text;
            }

            if (strOldNumber == resHeat.GetString("Auto"))
            {
                strOldNumber = "Auto";
            }

            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HEX1Side2Pass2", strOldNumber);

            // 2.2
            strNewNumber = "";
            if (mtbConfigHEX1Side2Ch2.Enabled
                && mtbConfigHEX1Side2Ch2.Visible
                && mtbConfigHEX1Side2Ch2.Text != ""
                && mtbConfigHEX1Side2Ch2.ForeColor != resultTextBoxForeColor)
            {
                strNewNumber = mtbConfigHEX1Side2Ch2.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HEX1Side2Ch2", strNewNumber);

            // 2.3
            strTmp = "";
            if (cbConfigHEX1Side2Type2.Enabled && cbConfigHEX1Side2Type2.Visible && cbConfigHEX1Side2Type2.Text != "")
            {
                strTmp = cbConfigHEX1Side2Type2.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HEX1Side2ype2", strTmp);

            #endregion


            #region HEX2 Side1
            strOldNumber = resHeat.GetString("Auto");
            strNewNumber = "";
            strTmp = "";
            // Every HEX2 field is also gated on gbConfigHex2.Visible, so while the second
            // exchanger group is hidden its channel and type keys are saved empty.
            if (gbConfigHex2.Visible)
            {
                strNewNumber = cbConfigHEX2Side1Pass1.Text;
            }
            if (strNewNumber == strOldNumber)
            {
                strNewNumber = "Auto";
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HEX2Side1Pass1", strNewNumber);

            // 1.1
            strNewNumber = "";
            if (gbConfigHex2.Visible
                && mtbConfigHEX2Side1Ch1.Enabled 
                && mtbConfigHEX2Side1Ch1.Text != ""
                && mtbConfigHEX2Side1Ch1.ForeColor != resultTextBoxForeColor)
            {
                strNewNumber = mtbConfigHEX2Side1Ch1.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HEX2Side1Ch1", strNewNumber);


            // 1.2
            strTmp = "";
            if (gbConfigHex2.Visible && cbConfigHEX2Side1Type1.Enabled && cbConfigHEX2Side1Type1.Text != "")
            {
                strTmp = cbConfigHEX2Side1Type1.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HEX2Side1Type1", strTmp);

            // 2.1
            strOldNumber = "";
            if (gbConfigHex2.Visible && cbConfigHEX2Side1Pass2.Visible)
            {
                strOldNumber = cbConfigHEX2Side1Pass2.Text;
            }

            if (strOldNumber == resHeat.GetString("Auto"))
            {
                strOldNumber = "Auto";
            }

            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HEX2Side1Pass2", strOldNumber);

            // 2.2
            strNewNumber = "";
            if (gbConfigHex2.Visible
                && mtbConfigHEX2Side1Ch2.Enabled
                && mtbConfigHEX2Side1Ch2.Visible
                && mtbConfigHEX2Side1Ch2.Text != ""
                && mtbConfigHEX2Side1Ch2.ForeColor != resultTextBoxForeColor)
            {
                strNewNumber = mtbConfigHEX2Side1Ch2.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HEX2Side1Ch2", strNewNumber);

            // 2.3
            strTmp = "";
            if (gbConfigHex2.Visible && cbConfigHEX2Side1Type2.Enabled && cbConfigHEX2Side1Type2.Visible && cbConfigHEX2Side1Type2.Text != "")
            {
                strTmp = cbConfigHEX2Side1Type2.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HEX2Side1Type2", strTmp);

            #endregion


            #region HEX2 Side2
            strOldNumber = resHeat.GetString("Auto");
            strNewNumber = "";
            strTmp = "";
            if (gbConfigHex2.Visible)
            {
                strNewNumber = cbConfigHEX2Side2Pass1.Text;
            }
            // Compares directly against the resource text rather than through strOldNumber; the
            // outcome is the same as in the other sections.
            if (strNewNumber == resHeat.GetString("Auto"))
            {
                strNewNumber = "Auto";
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HEX2Side2Pass1", strNewNumber);

            // 1.1
            strNewNumber = "";
            // There is no empty-text test here, but an empty box still produces an empty stored
            // value.
            if (gbConfigHex2.Visible && mtbConfigHEX2Side2Ch1.Enabled && mtbConfigHEX2Side2Ch1.ForeColor != resultTextBoxForeColor)
            {
                strNewNumber = mtbConfigHEX2Side2Ch1.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HEX2Side2Ch1", strNewNumber);


            // 1.2
            strTmp = "";
            if (gbConfigHex2.Visible && cbConfigHEX2Side2Type1.Enabled && cbConfigHEX2Side2Type1.Text != "")
            {
                strTmp = cbConfigHEX2Side2Type1.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HEX2Side2Type1", strTmp);

            // 2.1
            strOldNumber = "";
            if (gbConfigHex2.Visible && cbConfigHEX2Side2Pass2.Visible)
            {
                strOldNumber = cbConfigHEX2Side2Pass2.Text;
            }

            if (strOldNumber == resHeat.GetString("Auto"))
            {
                strOldNumber = "Auto";
            }

            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HEX2Side2Pass2", strOldNumber);

            // 2.2
            strNewNumber = "";
            if (gbConfigHex2.Visible
                && mtbConfigHEX2Side2Ch2.Enabled
                && mtbConfigHEX2Side2Ch2.Visible
                && mtbConfigHEX2Side2Ch2.Text != ""
                && mtbConfigHEX2Side2Ch2.ForeColor != resultTextBoxForeColor)
            {
                strNewNumber = mtbConfigHEX2Side2Ch2.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HEX2Side2Ch2", strNewNumber);

            // 2.3
            strTmp = "";
            if (gbConfigHex2.Visible && cbConfigHEX2Side2Type2.Enabled && cbConfigHEX2Side2Type2.Visible && cbConfigHEX2Side2Type2.Text != "")
            {
                strTmp = cbConfigHEX2Side2Type2.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 3, "HEX2Side2ype2", strTmp);

            #endregion
        }

        /// <summary>
        /// Writes the two-circuit tab into section 4. Text boxes are stored as typed when non-empty
        /// and as empty otherwise, the four pressure-drop limits only while visible, and the last
        /// key records the current unit system as its integer enum value alongside the numbers.
        /// </summary>
        protected virtual void SaveInputsValueIn2AC()
        {
            string strNewNumber;

            strNewNumber = "";
            // When the calculation-mode combo is disabled, an empty value is stored instead of an
            // index.
            if (cb2ACCalcMode.Enabled)
            {
                strNewNumber = cb2ACCalcMode.SelectedIndex.ToString(); ;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 4, "ACcalcMode", strNewNumber);

            strNewNumber = "";
            if (mtb2ACHeatLoad2Per.Text != "")
            {
                strNewNumber =mtb2ACHeatLoad2Per.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 4, "hex2LoadPer", strNewNumber);

            // The branches also assign inside the conditional, but the result is simply "1" when
            // checked and "0" otherwise.
            strNewNumber = (checkBox2ACeachDP.Checked ? (strNewNumber = "1") : (strNewNumber = "0"));
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 4, "isSeparatedDP", strNewNumber);

            strNewNumber = "";
            // Each max pressure-drop box is saved only while visible, so a hidden box stores an
            // empty value even if it still holds text.
            if (mtb2ACHEX1HmaxDP.Visible && mtb2ACHEX1HmaxDP.Text != "")
            {
                strNewNumber = mtb2ACHEX1HmaxDP.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 4, "hex1HmaxDP", strNewNumber);

            strNewNumber = "";
            if (mtb2ACHEX1CmaxDP.Visible && mtb2ACHEX1CmaxDP.Text != "")
            {
                strNewNumber = mtb2ACHEX1CmaxDP.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 4, "hex1CmaxDP", strNewNumber);

            strNewNumber = "";
            if (mtb2ACHEX2HmaxDP.Visible && mtb2ACHEX2HmaxDP.Text != "")
            {
                strNewNumber = mtb2ACHEX2HmaxDP.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 4, "hex2HmaxDP", strNewNumber);

            strNewNumber = "";
            if (mtb2ACHEX2CmaxDP.Visible && mtb2ACHEX2CmaxDP.Text != "")
            {
                strNewNumber = mtb2ACHEX2CmaxDP.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 4, "hex2CmaxDP", strNewNumber);

            strNewNumber = (checkBox2ACeachMargin.Checked ? (strNewNumber = "1") : (strNewNumber = "0"));
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 4, "isSeparatedMargin", strNewNumber);

            strNewNumber = "";
            // The margin boxes are saved whenever they hold text, whatever isSeparatedMargin is
            // set to.
            if (mtb2ACeachMargin1.Text != "")
            {
                strNewNumber = mtb2ACeachMargin1.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 4, "hex1SepMargin", strNewNumber);

            strNewNumber = "";
            if (mtb2ACeachMargin2.Text != "")
            {
                strNewNumber = mtb2ACeachMargin2.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 4, "hex2SepMargin", strNewNumber);

            strNewNumber = "";
            if (mtb2ACCenterHeatingTin.Text != "")
            {
                strNewNumber = mtb2ACCenterHeatingTin.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 4, "centTin", strNewNumber);

            strNewNumber = "";
            if (mtb2ACCenterHeatingGin.Text != "")
            {
                strNewNumber = mtb2ACCenterHeatingGin.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 4, "centGin", strNewNumber);

            strNewNumber = "";
            if (mtb2ACCirculHWTin.Text != "")
            {
                strNewNumber = mtb2ACCirculHWTin.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 4, "circTin", strNewNumber);

            strNewNumber = "";
            if (mtb2ACCirculHWGin.Text != "")
            {
                strNewNumber = mtb2ACCirculHWGin.Text;
            }
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 4, "circGin", strNewNumber);

            // Both flow-rate keys take cbFlowRate1's index, so they always hold the same value.
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 4, "IsMassFlowRateCent", cbFlowRate1.SelectedIndex.ToString());
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 4, "IsMassFlowRateCirc", cbFlowRate1.SelectedIndex.ToString());
            
            //unit system
            strNewNumber = ((int)FormUnits.CurrentUnitsSystem).ToString();
            // The unit system is stored as the integer value of FormUnits.CurrentUnitsSystem.
            saveInputOk = save_Inputs.setInputsValue(AppType, HeatExchangerType, 4, "Unit", strNewNumber);
        }

        #region File IO and calculation
        //save duty to .dat
        public void SaveHeatExchangerFile(bool isSaveAs)
        {
            // Does nothing when Saved is true and this is not Save As. The dialog appears only
            // when no path is known yet or for Save As, and cancelling returns without writing and
            // leaves FilePath as it was.
            if (!Saved || isSaveAs)
            {
                if (FilePath.Length < 1 || isSaveAs)
                {
                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                    // The SavedFile folder under the startup path is created on demand so the
                    // dialog can open there.
                    string currentPath = System.Windows.Forms.Application.StartupPath + "\\SavedFile";
                    if (!Directory.Exists(currentPath))
                        Directory.CreateDirectory(currentPath);

                    saveFileDialog1.InitialDirectory = currentPath;
                    // The suggested name is the form caption, which after any earlier save is the
                    // file path.
                    saveFileDialog1.FileName = this.Text;

                    saveFileDialog1.Filter = "DAT Files (*.DAT)|*.dat";
                    if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                    {
                        FilePath = saveFileDialog1.FileName;
                    }
                    else
                    {
                        return;
                    }
                }
                // Reached with a path either from the dialog or from an earlier save; the caption
                // then shows the path written.
                if (FilePath.Length > 0)
                {
                    WriteHeatExchangerData(FilePath);
                    this.Text = FilePath;
                }
            }
        }

        //write .dat
        public virtual void WriteHeatExchangerData(string fileName)
        {
            // FileMode.Create replaces any existing file of that name.
            FileStream fileStream = new FileStream(fileName, FileMode.Create);
            StreamWriter streamWriter = new StreamWriter((Stream)fileStream);

            // SetupSaveDuty(false) and SetupSaveSolution run before serialisation, so whatever
            // they load into the Duty singleton is what the JSON contains.
            SetupSaveDuty(false);
            SetupSaveSolution();
            string json = JsonConvert.SerializeObject(Duty.GetInstance(), Newtonsoft.Json.Formatting.Indented);
            streamWriter.Write(json);
            streamWriter.Close();


            // The inputs are taken from TailorModeObj and passed to SaveUserData along with a
            // result.
            SinglePhaseHeatExchangerInputs tempInput = this.TailorModeObj.Inputs;
            SinglePhaseHeatExchangerResults tempResult = new SinglePhaseHeatExchangerResults();

            // With no SelectedResult, an empty SinglePhaseHeatExchangerResults is passed with the
            // inputs. Otherwise dgvSelectIndex 1 picks SelectedResult and any other value picks
            // SelectedResult1, and a shallow copy of the chosen one is handed on.
            if (SelectedResult !=null)
            {
                if (SelectedResult != null && dgvSelectIndex == 1)
                {
                    tempResult = this.SelectedResult.ShallowCopy();
                }
                else
                {
                    tempResult = this.SelectedResult1.ShallowCopy();
                }

                SaveUserData(tempInput, tempResult, "Save", "");
            }
            else
            {
                SaveUserData(tempInput, tempResult, "Save", "");
            }
            
        }
        #endregion

                
        /// <summary>
        /// Runs one calculation. It resets flags and previous selections, builds inputs by one of
        /// two routes, and stops if InputsOK is cleared. It then empties every result grid, runs
        /// the engine in the application folder, restores the folder, refreshes the selection list
        /// and shows the results. Finally, for a demo registration, it enforces a limit of 20 runs
        /// stored in license.xml.
        /// </summary>
        public void btnCalc_Click(object sender, EventArgs e)
        {
            LMTDcalc = true;

            InputsOK = true;
            IsTempProfileShown = false;

            // The current directory is saved and switched to the startup path so relative file
            // lookups during input setup and the engine run resolve against the application
            // folder; it is restored after the run.
            var current = System.IO.Directory.GetCurrentDirectory();
            System.IO.Directory.SetCurrentDirectory(System.Windows.Forms.Application.StartupPath);
            // Calculated values left in input boxes are cleared first, so the input builders only
            // see what the user typed.
            CleanResultsOnInputs();
            selectedRePlateType = "";
            selectedReChannelType = "";
            selectedRePassNum = "";
            // The previous selection is forgotten for both exchangers; each channel-number array
            // gets four slots, all zero.
            selectedReChannelNum = new int[4];

            selectedRePlateType2 = "";
            selectedReChannelType2 = "";
            selectedRePassNum2 = "";
            selectedReChannelNum2 = new int[4];

            // iseQCalc chooses the input builder; the eQuotation route first creates a new
            // eQuotationDll. Either builder may clear InputsOK, which was set true above, so only
            // a failure here stops the click.
            if (!iseQCalc)
            {
                SetHeatExchangerInputs();
            }
            else
            {
                string file = System.Windows.Forms.Application.StartupPath + "\\bpherating.txt";
                eQuotationObj = new eQuotationDll();

                SetHeatExchangerInputsNew();
            }

            if (!InputsOK)
            {
                return;
            }

            #region set as input...
            // UpdateFluidState may set IsTempProfileShown, which was reset to false above; when it
            // does, all four temperature boxes get TempValidationMessage.
            if (!iseQCalc)
            {
                UpdateFluidState();
                if (IsTempProfileShown)
                {
                    SetTextBoxWarning(mtbInletTemp1, TempValidationMessage);
                    SetTextBoxWarning(mtbInletTemp2, TempValidationMessage);
                    SetTextBoxWarning(mtbOutletTemp1, TempValidationMessage);
                    SetTextBoxWarning(mtbOutletTemp2, TempValidationMessage);
                }
            }
            #endregion
            

            // Whenever cbMCExtension is enabled with items and some text, it is reset to its first
            // entry.
            if (cbMCExtension.Enabled && cbMCExtension.Items.Count > 0 && cbMCExtension.Text != "")
            {
                this.cbMCExtension.SelectedIndex = 0;
            }

            //empty previous data rows
            DataGridViewSelection.Rows.Clear();
            // Every result grid is emptied and the MC and dimension panels hidden, so nothing from
            // the previous run remains before new results arrive.
            DataGridViewSelection.Refresh();
            DataGridViewDetails.Rows.Clear();
            DataGridViewDetails.Refresh();
            DataGridViewAccessories.Rows.Clear();
            DataGridViewAccessories.Refresh();
            dataGridViewPunch.Rows.Clear();
            dataGridViewPunch.Refresh();
            dataGridViewDimData.Rows.Clear();
            dataGridViewDimData.Refresh();
            dataGridViewBOM.Rows.Clear();
            dataGridViewBOM.Refresh();
            DataGridViewSelection1.Rows.Clear();
            DataGridViewSelection1.Refresh();
            


            this.panelMC.Visible = false;
            this.panelDimData.Visible = false;                                                                       

            // Both selected results are dropped, so later code sees no selection until the new
            // list is built.
            SelectedResult = null;
            SelectedResult1 = null;


            #region run ......
            // Checks InputsOK again after the grids are cleared; the value is the same one tested
            // above.
            if (!this.InputsOK)
            {
                return;
            }

            // The wait cursor and disabled button cover the run; the engine runs only on the
            // non-eQuotation route, with maxListNumber passed through.
            this.Cursor = Cursors.WaitCursor;
            // Disable the button while calculation is working.
            this.btnCalc.Enabled = false;

            if (!iseQCalc)
                RunCalculationEngine(maxListNumber);

            // Re-enable the button
            this.btnCalc.Enabled = true;

            this.Cursor = Cursors.Default;

            // The working directory goes back to what it was before the click.
            System.IO.Directory.SetCurrentDirectory(current);

            // The new list is built first, then ShoworHideResult(false) shows Panel2 of
            // splitContainerOptions.
            UpdateSelectionList(false);
            ShoworHideResult(false);

            LMTDcalc = true;
            isRealOutletCalc = false;
            // The demo count lives in a CalculationCount element of license.xml, loaded from the
            // restored working directory. A missing element is added at the start of root, and
            // empty or non-numeric text counts as 0 because TryParse yields 0 on failure. The
            // check runs after the calculation, so at the limit the grids just filled are cleared
            // again. For example, a stored 5 becomes 6 and the message reports 14 remaining (20 -
            // 5 - 1).
            if (Registration.IsDemo)
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load("license.xml");
                XmlNode signatureNode = xDoc.GetElementsByTagName("CalculationCount")[0];
                if (signatureNode == null)
                {
                    signatureNode = xDoc.CreateElement("CalculationCount");
                    xDoc["root"].PrependChild(signatureNode);
                }

                int count = 0;
                int.TryParse(signatureNode.InnerText, out count);
                if (count >= 20)
                {
                    this.DataGridViewSelection.Rows.Clear();
                    this.DataGridViewSelection1.Rows.Clear();
                    this.DataGridViewDetails.Rows.Clear();
                    MessageBox.Show("Sorry, no more calcuations available for demo license.");
                    return;
                }
                else
                {
                    signatureNode.InnerText = (count + 1).ToString();
                    xDoc.Save("license.xml");
                    MessageBox.Show((20 - count - 1).ToString()
                        + " calculations remaining for demo license.");
                }

            }
            #endregion
        }

        /// <summary>
        /// Clears result-coloured values from load, margin, side-2 temperatures and side-2 flow.
        /// Side-1 temperatures and flow are cleared only when a SelectedResult exists and is not an
        /// isRofCalc result; with no SelectedResult they are left untouched.
        /// </summary>
        protected virtual void CleanResultsOnInputs()
        {
            CleanResultOnTextBox(mtbLoad);            //load kW / FT3/h
            CleanResultOnTextBox(mtbMargin);
            CleanResultOnTextBox(mtbInletTemp2);
            CleanResultOnTextBox(mtbOutletTemp2);
            if (SelectedResult != null && !SelectedResult.isRofCalc)
            {
                CleanResultOnTextBox(mtbInletTemp1);
                CleanResultOnTextBox(mtbOutletTemp1);
                CleanResultOnTextBox(this.mtbFlowSide1);
            }
            CleanResultOnTextBox(this.mtbFlowSide2);
        }

        /// <summary>
        /// Only a box drawn in the result colour is reset, to the input colour and empty text;
        /// values the user typed keep the input colour and stay as they are.
        /// </summary>
        protected void CleanResultOnTextBox(MaskedTextBox obj)
        {
            if (obj.ForeColor == resultTextBoxForeColor)
            {
                obj.ForeColor = inputsTextBoxForeColor;
                obj.Text = "";
            }
        }

        /// <summary>
        /// Each split container gets opposite Panel1 and Panel2 collapse values. isHide true shows
        /// Panel1 of the config and inputs containers and Panel2 of the options container; false
        /// shows the other panel of each.
        /// </summary>
        private void ShoworHide2AC(bool isHide)
        {
            this.splitContainerConfig2AC.Panel2Collapsed = isHide;
            this.splitContainerConfig2AC.Panel1Collapsed = !isHide;
            //show 2AC config
            this.splitContainerInputs.Panel2Collapsed = isHide;
            this.splitContainerInputs.Panel1Collapsed = !isHide;
            //show result
            this.splitContainerOptions.Panel1Collapsed = isHide;
            this.splitContainerOptions.Panel2Collapsed = !isHide;
        }

        /// <summary>
        /// Matches ShoworHide2AC except for splitContainerConfig2AC, where isHide true shows Panel2
        /// instead of Panel1.
        /// </summary>
        private void ShoworHideConfig(bool isHide)
        {
            this.splitContainerConfig2AC.Panel1Collapsed = isHide;
            this.splitContainerConfig2AC.Panel2Collapsed = !isHide;
            //show inputs
            this.splitContainerInputs.Panel2Collapsed = isHide;
            this.splitContainerInputs.Panel1Collapsed = !isHide;
            //show result
            this.splitContainerOptions.Panel1Collapsed = isHide;
            this.splitContainerOptions.Panel2Collapsed = !isHide;
        }

        /// <summary>
        /// Uses splitContainerTempOption and flips splitContainerInputs the other way from the
        /// config methods: isHide true shows Panel2 of both, and Panel2 of splitContainerOptions.
        /// </summary>
        private void ShoworHideTemp(bool isHide)
        {
            this.splitContainerTempOption.Panel1Collapsed = isHide;
            this.splitContainerTempOption.Panel2Collapsed = !isHide;
            //show inputs
            this.splitContainerInputs.Panel1Collapsed = isHide;
            this.splitContainerInputs.Panel2Collapsed = !isHide;
            //show result
            this.splitContainerOptions.Panel1Collapsed = isHide;
            this.splitContainerOptions.Panel2Collapsed = !isHide;
        }

        /// <summary>
        /// Like ShoworHideTemp, but isHide true shows Panel1 of splitContainerTempOption instead of
        /// Panel2.
        /// </summary>
        private void ShoworHideOptions(bool isHide)
        {
            this.splitContainerTempOption.Panel2Collapsed = isHide;
            this.splitContainerTempOption.Panel1Collapsed = !isHide;

            this.splitContainerInputs.Panel1Collapsed = isHide;
            this.splitContainerInputs.Panel2Collapsed = !isHide;

            //show result
            this.splitContainerOptions.Panel1Collapsed = isHide;
            this.splitContainerOptions.Panel2Collapsed = !isHide;
        }

        /// <summary>
        /// Touches only splitContainerOptions: false shows Panel2 and true shows Panel1.
        /// </summary>
        private void ShoworHideResult(bool isHide)
        {
            this.splitContainerOptions.Panel2Collapsed = isHide;
            this.splitContainerOptions.Panel1Collapsed = !isHide;
        }
    }
}
