/*
 * Moves the heat-exchanger form's state between its controls and other places. It copies the
 * form's inputs into the Duty object as strings, maps a saved language number back to a UI
 * culture, re-translates labels and rebuilds translated combo lists, asks to save on close, and
 * opens the plate stock filter dialog. Text boxes share one marker, resultTextBoxForeColor.
 * SetTextBoxResults paints calculated values in it, CleanResultOnTextBox turns it back to the
 * input colour and empties the box, and SetupSaveDuty stores such boxes as empty so only typed
 * values are saved. The language numbers SetupSaveDuty writes are the ones
 * GetLanguageLabelFromSaved reads back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Resources;

namespace IxsaTia
{
    public partial class FormHeatExchanger : Form
    {
        #region UI情報更新
        /// <summary>
        /// Turns a saved language number back into a UI culture and a display label. Each case sets
        /// the current thread's UI culture, hands it to Language.SetLanguageSyetem, and returns the
        /// text of the matching menu item on the parent form. For example, "5" sets de-DE and
        /// returns germanToolStripMenuItem's text. The cast of ParentForm to FormMain needs the
        /// form to be hosted by a FormMain.
        /// </summary>
        private string GetLanguageLabelFromSaved(string languageNo)
        {
            // Returned unchanged when languageNo matches no case (null, empty, or a number above
            // 16); in that case the thread culture and the language system are left as they were.
            string languageLable = "0";
            switch (languageNo)
            {
                // English gets a fixed label rather than a menu item text.
                case "0":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLable = "English";
                    break;
                case "1":
                    // The Chinese culture name contains "zh", which is how SetupSaveDuty maps it
                    // back to "1".
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CHS");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLable = ((FormMain)ParentForm).chineseToolStripMenuItem.Text;
                    break;
                case "2":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("ru-RU");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLable = ((FormMain)ParentForm).russianToolStripMenuItem.Text;
                    break;
                case "3":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("pl-PL");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLable = ((FormMain)ParentForm).polandToolStripMenuItem.Text;
                    break;
                case "4":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("hu-HU");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLable = ((FormMain)ParentForm).hungarianToolStripMenuItem.Text;
                    break;
                case "5":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLable = ((FormMain)ParentForm).germanToolStripMenuItem.Text;
                    break;
                case "6":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLable = ((FormMain)ParentForm).frenchToolStripMenuItem.Text;
                    break;
                case "7":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("it-IT");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLable = ((FormMain)ParentForm).italianToolStripMenuItem.Text;
                    break;
                case "8":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLable = ((FormMain)ParentForm).spanishToolStripMenuItem.Text;
                    break;
                case "9":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt-PT");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLable = ((FormMain)ParentForm).portugueseToolStripMenuItem.Text;
                    break;
                case "10":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("ko-KR");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLable = ((FormMain)ParentForm).koreanToolStripMenuItem.Text;
                    break;
                case "11":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLable = ((FormMain)ParentForm).japaneseToolStripMenuItem.Text;
                    break;
                case "12":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("lt-LT");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLable = ((FormMain)ParentForm).lithuanianToolStripMenuItem.Text;
                    break;
                case "13":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("uk-UA");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLable = ((FormMain)ParentForm).ukrainianToolStripMenuItem.Text;
                    break;
                case "14":
                    // Serbian uses the Latin-script culture; its name still contains "sr", so
                    // SetupSaveDuty saves it as "14".
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("sr-Latn-RS");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLable = ((FormMain)ParentForm).serbianToolStripMenuItem.Text;
                    break;
                case "15":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("cs-CZ");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLable = ((FormMain)ParentForm).czechToolStripMenuItem.Text;
                    break;
                case "16":
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("sk-SK");
                    Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
                    languageLable = ((FormMain)ParentForm).slovakToolStripMenuItem.Text;
                    break;
            }
            return languageLable;
        }

        /// <summary>
        /// SetupSaveDuty 保存 HeatExchanger Duty 情報
        /// </summary>
        public virtual void SetupSaveDuty()
        {
            // Every field below is written into the object GetInstance returns, all as strings; a
            // field this method does not set, such as Mode when no mode button is checked, keeps
            // its earlier value.
            Duty userDuty = Duty.GetInstance();
            // Example: AppType "X" and HeatExchangerType "Y" give "X(Y)".
            userDuty.DutyType = string.Format("{0}({1})", AppType, HeatExchangerType);

            // English is "0"; every other language is its position in languageList plus one, which
            // lines up with the cases in GetLanguageLabelFromSaved.
            userDuty.Language = "0";
            string currentCulture = Language.CurrentLanguageSystem.ToString();
            string[] languageList = new string[] { "zh", "ru", "pl", "hu", "de", "fr", "it", "es", "pt", "ko", "ja", "lt", "uk", "sr", "cs", "sk" };
            // The match is a case-sensitive substring test on the culture name, and the loop never
            // breaks, so a later entry overwrites an earlier one. Example: "de-DE" contains "de"
            // at index 4, giving "5"; "en-US" contains none of the codes and stays "0".
            for (int i = 0; i < languageList.Length; i++)
            {
                if (currentCulture.Contains(languageList[i]))
                {
                    userDuty.Language = (i + 1).ToString();
                }
            }

            // The units system is stored as its enum's integer value.
            userDuty.Unit = ((int)FormUnits.CurrentUnitsSystem).ToString();

            // Design is "0", Rating "1" and Performance "2". The three checks are independent, so
            // if more than one button were checked, the last check (Rating) would win.
            if (rdbDesign.Checked)
            {
                userDuty.Mode = 0.ToString();
            }
            if (rdbPerformance.Checked)
            {
                userDuty.Mode = 2.ToString();
            }
            if (rdbRating.Checked)
            {
                userDuty.Mode = 1.ToString();
            }
            // Stays "0" while the performance-mode combo is disabled. Otherwise the selected index
            // is stored, which is -1 if nothing is selected.
            userDuty.PerformanceMode = "0";
            if (comboBoxPerformanceMode.Enabled)
            {
                userDuty.PerformanceMode = comboBoxPerformanceMode.SelectedIndex.ToString();//PerformanceMode:Circulate or New Calc
            }

            //Heat exchanger/ UnitConnMaxUnit/ Circular Or Counter-current
            string heatExchanger = cbHeatExchanger.Text;

            // These are the localized names of the two optimum entries. When the combo shows one
            // of them followed by extra text, the name is swapped for its resource value below and
            // the extra text is kept.
            string @const = resHeat.GetString("Optimum");
            string std = resHeat.GetString("Optimum-Standard");
            string selPlateSeries = "";
            string constraints = "";
            // The standard name is tested first, so when the text contains both names the split
            // uses its length. Substring takes the first std.Length characters, which assumes the
            // name sits at the start of the text.
            if (heatExchanger.Contains(std))
            {
                selPlateSeries = heatExchanger.Substring(0, std.Length);
                constraints = heatExchanger.Substring(std.Length);
            }
            else if (heatExchanger.Contains(@const))
            {
                selPlateSeries = heatExchanger.Substring(0, @const.Length);
                constraints = heatExchanger.Substring(@const.Length);
            }

            // With no extra text after the name, or with no optimum name at all, the combo text is
            // saved unchanged.
            if (constraints != "")
            {
                // The name prefix is used as a resource key. Example: the optimum name followed by
                // " 3" is saved as that key's resource value followed by " 3".
                heatExchanger = resHeat.GetString(selPlateSeries) + constraints;
            }

            userDuty.HeatExchanger = heatExchanger;
            userDuty.ChannelType = cbChannelType.Text;

            //cbSizeLimitation の情報が FormActiveList にて メンバー変数に保持されていない為 FormMainが保持している Duty情報を保持させる
            string isSizeLimitation = "0";
            // The size flag is "1" when the box is checked; height and width are saved as raw text
            // whatever the flag is.
            if (cbSizeLimitation.Checked)
            {
                isSizeLimitation = "1";
            }
            userDuty.isSizeLimitation = isSizeLimitation;
            userDuty.heightLimitation = mtbHeightLimitation.Text;
            userDuty.widthLimitation = mtbWidthLimitation.Text;

            //UnitConnection mods
            string IsParallel = "0";
            // Only index 1 of the connection-mode combo stores "1"; index 0 and no selection (-1)
            // both store "0".
            if (cbUnitsConnectionMode.SelectedIndex == 1)
            {
                IsParallel = "1";
            }
            userDuty.IsParallel = IsParallel;

            // The unit count is saved as the combo text, without parsing.
            userDuty.MaxUnits = cbUnitNumber.Text;
            string IsCocurrent = "0";
            // IsCocurrent gets "1" exactly when rdbCounter is checked, and "0" otherwise.
            if (rdbCounter.Checked)
            {
                IsCocurrent = "1";
            }
            userDuty.IsCocurrent = IsCocurrent;

            //fluids name
            string Fluid1 = cbSide1Fluid.Text;

            // GetFluidName is applied to the displayed fluid text before it is trimmed; side 2
            // below follows the same two steps.
            Fluid1 = GetFluidName(Fluid1);

            // Drops the last two characters of the name GetFluidName returns, so "ABCxy" is stored
            // as "ABC". Substring needs that name to have at least two characters.
            Fluid1 = Fluid1.Substring(0, Fluid1.Length - 2);
            userDuty.Fluid1 = Fluid1;

            string Fluid2 = cbSide2Fluid.Text;

            Fluid2 = GetFluidName(Fluid2);

            Fluid2 = Fluid2.Substring(0, Fluid2.Length - 2);
            userDuty.Fluid2 = Fluid2;

            //phase type
            string Phase1 = cbPhaseSide1.Text;
            // When the language has been switched at least once, or the app is not running in
            // en-US, the displayed phase text is looked up in resHeat as a key in the current
            // culture; empty text is stored as is. The same rule applies to phase 2 and to both
            // flow-rate selections below.
            if ((Language.OldLanguageSystem != null) || (Language.CurrentLanguageSystem.ToString() != "en-US"))
            {
                if (Phase1 != "")
                {
                    Phase1 = resHeat.GetString(Phase1, Language.CurrentLanguageSystem);
                }
            }

            userDuty.Phase1 = Phase1;
            string Phase2 = cbPhaseSide2.Text;
            if ((Language.OldLanguageSystem != null) || (Language.CurrentLanguageSystem.ToString() != "en-US"))
            {
                if (Phase2 != "")
                {
                    Phase2 = resHeat.GetString(Phase2, Language.CurrentLanguageSystem);
                }
            }

            userDuty.Phase2 = Phase2;
            //temperature or pressure
            userDuty.Pressure1 = mtbGasPressure1.Text;
            // Pressures, like the concentrations below, are saved as typed text with no
            // result-colour check.
            userDuty.Pressure2 = mtbGasPressure2.Text;

            //Fluid conc
            userDuty.Concentration1 = mtbSide1FluidConcentration.Text;
            userDuty.Concentration2 = mtbSide2FluidConcentration.Text;

            //conditions
            string Load = "";
            // A box painted in resultTextBoxForeColor holds a value that SetTextBoxResults
            // computed, not one the user typed, so it is saved as empty. The same rule covers
            // margin, fouling, flow rates, pressure drops and plate number below.
            if (mtbLoad.Text != "" && mtbLoad.ForeColor != resultTextBoxForeColor)
            {
                Load = mtbLoad.Text;
            }
            userDuty.Load = Load;

            string Margin = "";
            if (mtbMargin.Text != "" && mtbMargin.ForeColor != resultTextBoxForeColor)
            {
                Margin = mtbMargin.Text.ToString();
            }
            userDuty.Margin = Margin;

            string Fouling = "";
            if (mtbFoulingFactor.Text != "" && mtbFoulingFactor.ForeColor != resultTextBoxForeColor)
            {
                Fouling = mtbFoulingFactor.Text;
            }
            userDuty.Fouling = Fouling;

            string IsMassFlowRate1 = comboBoxFlowRateSelection1.Text;
            if ((Language.OldLanguageSystem != null) || (Language.CurrentLanguageSystem.ToString() != "en-US"))
            {
                if (IsMassFlowRate1 != "")
                {
                    IsMassFlowRate1 = resHeat.GetString(IsMassFlowRate1, Language.CurrentLanguageSystem);
                }
            }
            userDuty.IsMassFlowRate1 = IsMassFlowRate1;

            // The side-1 variable is reused for side 2 and passes through the same translation
            // rule before it goes to IsMassFlowRate2.
            IsMassFlowRate1 = comboBoxFlowRateSelection2.Text;
            if ((Language.OldLanguageSystem != null) || (Language.CurrentLanguageSystem.ToString() != "en-US"))
            {
                if (IsMassFlowRate1 != "")
                {
                    IsMassFlowRate1 = resHeat.GetString(IsMassFlowRate1, Language.CurrentLanguageSystem);
                }
            }
            userDuty.IsMassFlowRate2 = IsMassFlowRate1;

            string FlowRate1 = "";
            if (mtbFlowSide1.Text != "" && mtbFlowSide1.ForeColor != resultTextBoxForeColor)
            {
                FlowRate1 = mtbFlowSide1.Text;
            }
            userDuty.FlowRate1 = FlowRate1;

            // Reset before side 2, so side 1's value cannot carry into FlowRate2 when side 2's box
            // is empty or shows a result.
            FlowRate1 = "";
            if (mtbFlowSide2.Text != "" && mtbFlowSide2.ForeColor != resultTextBoxForeColor)
            {
                FlowRate1 = mtbFlowSide2.Text;
            }
            userDuty.FlowRate2 = FlowRate1;

            string MaxDP1 = "";
            if (mtbPressDrop1.Text != "" && mtbPressDrop1.ForeColor != resultTextBoxForeColor)
            {
                MaxDP1 = mtbPressDrop1.Text;
            }
            userDuty.MaxDP1 = MaxDP1;

            // Reset first for the same reason as the flow rates.
            MaxDP1 = "";
            if (mtbPressDrop2.Text != "" && mtbPressDrop2.ForeColor != resultTextBoxForeColor)
            {
                MaxDP1 = mtbPressDrop2.Text;
            }
            userDuty.MaxDP2 = MaxDP1;

            string PlateNumber = "";
            if (mtbPlateNumber.Text != "" && mtbPlateNumber.ForeColor != resultTextBoxForeColor)
            {
                PlateNumber = mtbPlateNumber.Text;
            }
            userDuty.PlateNumber = PlateNumber;
        }

        /// <summary>
        /// Runs before the form closes. When the MDI parent is closing, the prompt is skipped and
        /// the form closes without saving.
        /// </summary>
        private void FormHeatExchanger_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.MdiFormClosing)
            {
                // Only unsaved forms get the Yes/No/Cancel question. Yes saves with
                // SaveHeatExchangerFile(false) and then lets the close go on. No closes without
                // saving. Cancel, or dismissing the box, sets e.Cancel so the form stays open.
                if (!Saved)
                {
                    string message = resHeat.GetString("SaveBefore");
                    DialogResult result = MessageBox.Show(
                        message,
                        this.Text,
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Asterisk);
                    switch (result)
                    {
                        case DialogResult.Yes:
                            SaveHeatExchangerFile(false);
                            break;
                        case DialogResult.No:
                            break;
                        default:
                            e.Cancel = true;
                            break;
                    }
                }
            }
        }
        #endregion

        #region マスクテキストボックスkeypressの制限とイベント処理

        /// <summary>
        /// Keeps exactly one of the side-1 pressure and saturation-temperature boxes enabled. The
        /// Enabled checks make the swap run only when the boxes are in the opposite state, so a
        /// repeated event does not flip them back.
        /// </summary>
        private void rdbP1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbP1.Checked)
            {
                if (mtbTs1.Enabled)
                {
                    EnableTextBox(mtbGasPressure1);
                    DisableTextBox(mtbTs1);
                }
            }
            else
            {
                // When rdbP1 is unchecked, the swap back runs only if rdbTs1 is the button now
                // checked.
                if (rdbTs1.Checked && mtbGasPressure1.Enabled)
                {
                    DisableTextBox(mtbGasPressure1);
                    EnableTextBox(mtbTs1);
                }
            }
        }

        /// <summary>
        /// Side-2 twin of rdbP1_CheckedChanged, with the same swap rules.
        /// </summary>
        private void rdbP2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbP2.Checked)
            {
                if (mtbTs2.Enabled)
                {
                    EnableTextBox(mtbGasPressure2);
                    DisableTextBox(mtbTs2);
                }
            }
            else
            {
                if (rdbTs2.Checked && mtbGasPressure2.Enabled)
                {
                    DisableTextBox(mtbGasPressure2);
                    EnableTextBox(mtbTs2);
                }
            }
        }

        /// <summary>
        /// Restores the background that mtbTs1_Enter turned light blue, checks the entered value
        /// with TextBoxPressureCheck, and recomputes LMTD only when the LMTDcalc flag is set.
        /// UpdateLMTD does nothing in this class unless it is overridden.
        /// </summary>
        private void mtbTs1_Leave(object sender, EventArgs e)
        {
            mtbTs1.BackColor = NormalTextBoxBackColor;
            TextBoxPressureCheck((MaskedTextBox)sender);

            if (LMTDcalc)
            {
                UpdateLMTD();
            }
        }

        /// <summary>
        /// Each edit calls ResetTextBoxStatus on the box; the pressure check itself runs again only
        /// when the box is left.
        /// </summary>
        private void mtbTs1_TextChanged(object sender, EventArgs e)
        {
            ResetTextBoxStatus((MaskedTextBox)sender);
        }

        /// <summary>
        /// Side-2 twin of mtbTs1_Leave.
        /// </summary>
        private void mtbTs2_Leave(object sender, EventArgs e)
        {
            mtbTs2.BackColor = NormalTextBoxBackColor;
            TextBoxPressureCheck((MaskedTextBox)sender);

            if (LMTDcalc)
            {
                UpdateLMTD();
            }
        }

        private void mtbTs2_TextChanged(object sender, EventArgs e)
        {
            ResetTextBoxStatus((MaskedTextBox)sender);
        }
        #endregion

        #region 結果更新
        /// <summary>
        /// Clears only those of these four boxes that show a calculated result; values the user
        /// typed stay. The flow-rate and pressure-drop boxes are not touched here.
        /// </summary>
        protected virtual void CleanResultsOnInputs()
        {
            CleanResultOnTextBox(mtbLoad);
            CleanResultOnTextBox(mtbMargin);
            CleanResultOnTextBox(mtbFoulingFactor);
            CleanResultOnTextBox(mtbPlateNumber);
        }

        /// <summary>
        /// Works only on a box in the result colour: it resets the colour to the input colour and
        /// empties the text. Example: a load of "120" shown as a result becomes an empty input box,
        /// while a typed "120" stays.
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
        /// Copies the selected grid result into the load, margin and plate-number boxes. Returns
        /// false without touching any box when no row is selected or the selected row's second cell
        /// is null, and true otherwise. The fouling factor box is not filled here.
        /// </summary>
        protected virtual bool ShowResultsOnInputs()
        {
            if (DataGridViewSelection.SelectedRows.Count < 1 || DataGridViewSelection.SelectedRows[0].Cells[1].Value == null)
            {
                return false;
            }
            // Load is converted from base units into the unit shown in lblLoadUnit; margin has no
            // unit sign and is shown as computed.
            SetTextBoxResults(mtbLoad, SelectedResult.HeatExchangerLoad, lblLoadUnit.Text, FormUnits.FormatLoad);
            SetTextBoxResults(mtbMargin, SelectedResult.HeatExchangerMargin, "", FormUnits.FormatMargin);
            if (mtbPlateNumber.Visible)
            {
                // With a second plate count, the box shows the sum. Example: PlateNumber 40 and
                // PlateNumber2 20 show "60"; a PlateNumber2 of 0 shows just 40.
                if (SelectedResult.PlateNumber2 == 0)
                {
                    SetTextBoxResults(mtbPlateNumber, SelectedResult.PlateNumber, "", "0");
                }
                else
                {
                    SetTextBoxResults(mtbPlateNumber, SelectedResult.PlateNumber + SelectedResult.PlateNumber2, "", "0");
                }
            }
            return true;
        }

        /// <summary>
        /// Writes only into a box that is empty or already shows a result, so a value the user
        /// typed is never overwritten.
        /// </summary>
        protected void SetTextBoxResults(MaskedTextBox obj, double result, string UnitSign, string formatStr)
        {
            double unitConvertResult = 0;
            if (obj.Text.Length < 1 || obj.ForeColor == resultTextBoxForeColor)
            {
                // An empty UnitSign means the value is used as given, without
                // FormUnits.ConvertFromBase.
                if (UnitSign.Length > 0)
                {
                    unitConvertResult = FormUnits.ConvertFromBase(result, UnitSign);
                }
                else
                {
                    unitConvertResult = result;
                }
                // The result colour is what later lets CleanResultOnTextBox and SetupSaveDuty tell
                // this value apart from typed input.
                obj.ForeColor = resultTextBoxForeColor;
                // formatStr is a .NET numeric format string; "0" rounds to a whole number, so 59.6
                // shows as "60".
                obj.Text = unitConvertResult.ToString(formatStr);
                obj.ForeColor = resultTextBoxForeColor;
            }
        }
        #endregion

        #region プレート条件
        // タイプを選択する
        public virtual void ShowStockFilterNew()
        {
            // Builds a FormStockFilter for the current application and the MPHE plate types in the
            // tree, then shows it modally; nothing is read back from the dialog here.
            FormStockFilter filter = new FormStockFilter();
            // The application code is the first letter of AppType: "C", "H", or else "U". An
            // AppType containing "Pre" with a HeatExchangerType containing "Evap" also maps to
            // "H". AppType must not be empty for Substring(0, 1).
            if (AppType.Substring(0, 1) == "C")
            {
                filter.SelectedApplication = "C";
            }
            else if (AppType.Substring(0, 1) == "H" || (AppType.Contains("Pre") && HeatExchangerType.Contains("Evap")))
            {
                filter.SelectedApplication = "H";
            }
            else
            {
                filter.SelectedApplication = "U";
            }
            // Only children of the tree's "MPHE" node are offered.
            TreeNode MPHENode = treeViewHeatExchanger.Nodes["MPHE"];
            {
                string heatExchangerType;
                string[] strArray;
                for (int i = 0; i < MPHENode.Nodes.Count; i++)
                {
                    // Each plate type whose name lacks "Optimum" is added twice: as is, and with
                    // "L" after the part before the first dash. Example: "AB-C" adds "AB-C" and
                    // "ABL-C", and "AB" adds "AB" and "ABL". With two or more dashes only the
                    // first two parts survive, so "A-B-C" gives "AL-B".
                    if (!(MPHENode.Nodes[i].Name.Contains("Optimum")))
                    {
                        heatExchangerType = MPHENode.Nodes[i].Name;
                        filter.heatType.Add(heatExchangerType);

                        strArray = heatExchangerType.Split('-');
                        if (strArray.Length > 1)
                        {
                            heatExchangerType = strArray[0] + "L-" + strArray[1];
                        }
                        else
                        {
                            heatExchangerType = strArray[0] + "L";
                        }
                        filter.heatType.Add(heatExchangerType);
                    }
                }

            }

            filter.ShowDialog();
        }

        // タイプを選択する
        public virtual void ShowStockFilter()
        {
            // Same dialog as ShowStockFilterNew, but without the Pre/Evap rule, and the plate
            // types go in through SetHeatExchanger as one array.
            FormStockFilter filter = new FormStockFilter();
            if (AppType.Substring(0, 1) == "C")
            {
                filter.SelectedApplication = "C";
            }
            else if (AppType.Substring(0, 1) == "H")
            {
                filter.SelectedApplication = "H";
            }
            else
            {
                filter.SelectedApplication = "U";
            }

            List<string> heatExchangerItemsList = new List<string>();
            TreeNode MPHENode = treeViewHeatExchanger.Nodes["MPHE"];
            {
                string heatExchangerType;
                string[] strArray;
                for (int i = 0; i < MPHENode.Nodes.Count; i++)
                {
                    // Skips any node whose name starts with "O" rather than any name containing
                    // "Optimum". The remaining names are added as the same plain and "L" pairs.
                    if (MPHENode.Nodes[i].Name.Substring(0, 1) != "O")
                    {
                        heatExchangerType = MPHENode.Nodes[i].Name;
                        heatExchangerItemsList.Add(heatExchangerType);

                        strArray = heatExchangerType.Split('-');
                        if (strArray.Length > 1)
                        {
                            heatExchangerType = strArray[0] + "L-" + strArray[1];
                        }
                        else
                        {
                            heatExchangerType = strArray[0] + "L";
                        }
                        heatExchangerItemsList.Add(heatExchangerType);
                    }
                }

            }
            filter.SetHeatExchanger(heatExchangerItemsList.ToArray());

            // Preselects the plate type from the selected grid row's clmHeatExchanger cell when a
            // row is selected.
            if (DataGridViewSelection.SelectedRows.Count > 0 && filter.SelectedApplication.Length > 0)
            {
                filter.SelectedHeatExchanger = DataGridViewSelection.SelectedRows[0].Cells["clmHeatExchanger"].Value.ToString();
            }

            filter.ShowDialog();

        }
        #endregion

        #region 計算のトリガー

        /// <summary>
        /// A change of flow-rate basis converts the inputs only after both fluids are chosen; with
        /// either fluid empty, nothing happens.
        /// </summary>
        private void comboBoxFlowRateSelection1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSide1Fluid.Text.Length > 0 && cbSide2Fluid.Text.Length > 0)
            {
                ConvertInputsUnits();
            }
        }

        private void comboBoxFlowRateSelection2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSide1Fluid.Text.Length > 0 && cbSide2Fluid.Text.Length > 0)
            {
                ConvertInputsUnits();
            }
        }

        #region selection textbox BackColor changes
        /// <summary>
        /// Each Enter handler in this region turns its box light blue and selects all text, so
        /// typing replaces the old value. mtbTs1 and mtbTs2 restore NormalTextBoxBackColor in their
        /// Leave handlers.
        /// </summary>
        private void mtbLoad_Enter(object sender, EventArgs e)
        {
            mtbLoad.BackColor = Color.LightBlue;
            mtbLoad.SelectAll();
        }

        private void mtbMargin_Enter(object sender, EventArgs e)
        {
            mtbMargin.BackColor = Color.LightBlue;
            mtbMargin.SelectAll();
        }

        private void mtbFoulingFactor_Enter(object sender, EventArgs e)
        {
            mtbFoulingFactor.BackColor = Color.LightBlue;
            mtbFoulingFactor.SelectAll();
        }

        private void mtbSide2FluidConcentration_Enter(object sender, EventArgs e)
        {
            mtbSide2FluidConcentration.BackColor = Color.LightBlue;
            mtbSide2FluidConcentration.SelectAll();
        }

        private void mtbSide1FluidConcentration_Enter(object sender, EventArgs e)
        {
            mtbSide1FluidConcentration.BackColor = Color.LightBlue;
            mtbSide1FluidConcentration.SelectAll();
        }

        private void mtbHeightLimitation_Enter(object sender, EventArgs e)
        {
            mtbHeightLimitation.BackColor = Color.LightBlue;
            mtbHeightLimitation.SelectAll();
        }

        private void mtbWidthLimitation_Enter(object sender, EventArgs e)
        {
            mtbWidthLimitation.BackColor = Color.LightBlue;
            mtbWidthLimitation.SelectAll();
        }

        private void mtbFlowSide1_Enter(object sender, EventArgs e)
        {
            mtbFlowSide1.BackColor = Color.LightBlue;
            mtbFlowSide1.SelectAll();
        }

        private void mtbFlowSide2_Enter(object sender, EventArgs e)
        {
            mtbFlowSide2.BackColor = Color.LightBlue;
            mtbFlowSide2.SelectAll();
        }

        private void mtbPressDrop1_Enter(object sender, EventArgs e)
        {
            mtbPressDrop1.BackColor = Color.LightBlue;
            mtbPressDrop1.SelectAll();
        }

        private void mtbPressDrop2_Enter(object sender, EventArgs e)
        {
            mtbPressDrop2.BackColor = Color.LightBlue;
            mtbPressDrop2.SelectAll();
        }

        private void mtbPlateNumber_Enter(object sender, EventArgs e)
        {
            mtbPlateNumber.BackColor = Color.LightBlue;
            mtbPlateNumber.SelectAll();
        }

        private void mtbTs2_Enter(object sender, EventArgs e)
        {
            mtbTs2.BackColor = Color.LightBlue;
            mtbTs2.SelectAll();
        }

        private void mtbTs1_Enter(object sender, EventArgs e)
        {
            mtbTs1.BackColor = Color.LightBlue;
            mtbTs1.SelectAll();
        }

        private void mtbGasPressure1_Enter(object sender, EventArgs e)
        {
            mtbGasPressure1.BackColor = Color.LightBlue;
            mtbGasPressure1.SelectAll();
        }

        private void mtbGasPressure2_Enter(object sender, EventArgs e)
        {
            mtbGasPressure2.BackColor = Color.LightBlue;
            mtbGasPressure2.SelectAll();
        }
        #endregion selection textbox BackColor changes

        #endregion

        #region 計算ボタン
        /// <summary>
        /// The calculate button is highlighted while it has focus and is set back to the system
        /// control colour on leave.
        /// </summary>
        private void btnCalc_Enter(object sender, EventArgs e)
        {
            btnCalc.BackColor = Color.LightBlue;
        }

        private void btnCalc_Leave(object sender, EventArgs e)
        {
            btnCalc.BackColor = SystemColors.Control;
        }
        #endregion

        /// <summary>
        /// Left empty here. mtbTs1_Leave and mtbTs2_Leave call it when LMTDcalc is set, so only an
        /// override does any work.
        /// </summary>
        protected virtual void UpdateLMTD()
        {
        }

        #region check fluid input range
        /// <summary>
        /// Empty in this class; an override supplies the check.
        /// </summary>
        protected virtual void checkFluidname(bool isSteam)
        {

        }

        /// <summary>
        /// Reads the fluid's allowed concentration range from query_Bri; values equal to a limit
        /// count as in range. Outside the range, the warning text names it (limits 0 and 50 add "(0
        /// - 50)" after the outRange text) and InputsOK becomes false. An in-range value leaves
        /// InputsOK untouched, so a failure from an earlier check stays. The warning is always
        /// placed on the side-1 concentration box.
        /// </summary>
        protected virtual void checkFluidconcentration(string fluidname, double fluidconc)
        {
            double lowLimit = query_Bri.getConcLowLimit(fluidname);
            double upperLimit = query_Bri.getConcUpperLimit(fluidname);

            if (fluidconc < lowLimit || fluidconc > upperLimit)
            {
                SetTextBoxWarning(this.mtbSide1FluidConcentration, resHeat.GetString("outRange") + "(" + lowLimit.ToString() + " - " + upperLimit.ToString() + ")");
                InputsOK = false;
            }
        }
        #endregion

        #region リソースファイルの翻訳
        /// <summary>
        /// Re-translates the form after a language switch. It does the window title first, then
        /// each control's resources, then the lists and tree whose items carry translated text, and
        /// restores the heat-exchanger selection by position. It ends by refreshing the combos and
        /// disabled controls and, if a result is selected, the tab details.
        /// </summary>
        public virtual void UpdateFormHeatExchangerUILanguage()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormHeatExchanger));
            string title = this.Text;
            int index = title.IndexOf("-");
            string workingDialogLanguageLeft = "";
            string workingDialogLanguageRight = "";
            // The title is read as left-right(rest). It is translated only after a switch
            // (OldLanguageSystem set) and when the dash follows at least one character.
            if (index > 0 && Language.OldLanguageSystem != null)
            {
                workingDialogLanguageLeft = title.Substring(0, index);
                int rightIndex = title.IndexOf("(");
                // The right part is taken only when at least two characters sit between the dash
                // and the first "("; a title without "(" leaves it empty. Example: "Abc-De(1)"
                // gives index 3 and rightIndex 6, so the right part is "De".
                if (rightIndex - index - 1 > 0 && index + 1 > 0 && rightIndex - index - 2 > 0)
                {
                    workingDialogLanguageRight = title.Substring(index + 1, rightIndex - index - 1);
                }
                // Each part goes through two lookups: its text as a key in the old culture, then
                // that result as a key in the current culture. The title is rebuilt only if both
                // final values are non-null, and everything from "(" onward is kept unchanged.
                if (resHeat.GetString(workingDialogLanguageRight, Language.OldLanguageSystem) != null && resHeat.GetString(workingDialogLanguageLeft, Language.OldLanguageSystem) != null)
                {
                    workingDialogLanguageLeft = resHeat.GetString(workingDialogLanguageLeft, Language.OldLanguageSystem);
                    workingDialogLanguageLeft = resHeat.GetString(workingDialogLanguageLeft, Language.CurrentLanguageSystem);
                    workingDialogLanguageRight = resHeat.GetString(workingDialogLanguageRight, Language.OldLanguageSystem);
                    workingDialogLanguageRight = resHeat.GetString(workingDialogLanguageRight, Language.CurrentLanguageSystem);
                    if (workingDialogLanguageLeft != null && workingDialogLanguageRight != null)
                    {
                        string foolStr = title.Substring(rightIndex);
                        this.Text = workingDialogLanguageLeft + "-" + workingDialogLanguageRight + foolStr;
                    }
                }
            }
            //画面UIのラベルを翻訳させる

            resources.ApplyResources(ModeGroupBox, ModeGroupBox.Name);
            // ApplyResources reloads each control's localizable properties from the form's
            // resources for the current UI culture, keyed by the control's Name.
            resources.ApplyResources(rdbDesign, rdbDesign.Name);
            resources.ApplyResources(rdbRating, rdbRating.Name);
            resources.ApplyResources(rdbPerformance, rdbPerformance.Name);
            resources.ApplyResources(labelPerfomanceMode, labelPerfomanceMode.Name);

            resources.ApplyResources(this.lblHeatExchangerType, this.lblHeatExchangerType.Name);
            resources.ApplyResources(this.lblChannelType, this.lblChannelType.Name);
            resources.ApplyResources(this.cbSizeLimitation, this.cbSizeLimitation.Name);
            resources.ApplyResources(this.mtbHeightLimitation, this.mtbHeightLimitation.Name);
            resources.ApplyResources(this.lblSizeLimitationXSign, this.lblSizeLimitationXSign.Name);
            resources.ApplyResources(this.mtbWidthLimitation, this.mtbWidthLimitation.Name);
            resources.ApplyResources(this.lblLengthUnit, this.lblLengthUnit.Name);
            resources.ApplyResources(this.lblHeatExchangerType, this.lblHeatExchangerType.Name);
            resources.ApplyResources(this.cbHeatExchanger, this.cbHeatExchanger.Name);
            resources.ApplyResources(this.treeViewHeatExchanger, this.treeViewHeatExchanger.Name);
            resources.ApplyResources(this.lblUnitsConnection, this.lblUnitsConnection.Name);
            resources.ApplyResources(this.cbUnitsConnectionMode, this.cbUnitsConnectionMode.Name);
            resources.ApplyResources(this.cbUnitNumber, this.cbUnitNumber.Name);
            resources.ApplyResources(FlowGroupBox, FlowGroupBox.Name);
            resources.ApplyResources(rdbCounter, rdbCounter.Name);
            resources.ApplyResources(rdbCoCurrent, rdbCoCurrent.Name);
            resources.ApplyResources(this.lblSide1, this.lblSide1.Name);
            resources.ApplyResources(this.lblSide2, this.lblSide2.Name);
            resources.ApplyResources(this.groupBoxSide1, this.groupBoxSide1.Name);
            resources.ApplyResources(this.groupBoxSide2, this.groupBoxSide2.Name);
            resources.ApplyResources(this.rdbP1, this.rdbP1.Name);
            resources.ApplyResources(this.rdbTs1, this.rdbTs1.Name);
            resources.ApplyResources(this.rdbP2, this.rdbP2.Name);
            resources.ApplyResources(this.rdbTs2, this.rdbTs2.Name);
            resources.ApplyResources(this.lblFluid, this.lblFluid.Name);
            resources.ApplyResources(this.lblPhase, this.lblPhase.Name);
            resources.ApplyResources(this.lblPressure, this.lblPressure.Name);
            resources.ApplyResources(this.lblSatTemp, this.lblSatTemp.Name);
            resources.ApplyResources(this.lblConcentration, this.lblConcentration.Name);
            resources.ApplyResources(this.lblLoad, this.lblLoad.Name);
            resources.ApplyResources(this.lblMargin, this.lblMargin.Name);
            resources.ApplyResources(this.lblFoulingFactor, this.lblFoulingFactor.Name);
            resources.ApplyResources(this.comboBoxFlowRateSelection1, this.comboBoxFlowRateSelection1.Name);
            resources.ApplyResources(this.comboBoxFlowRateSelection2, this.comboBoxFlowRateSelection2.Name);
            resources.ApplyResources(this.lblFlowRate, this.lblFlowRate.Name);
            resources.ApplyResources(this.lblMaxPressDrop, this.lblMaxPressDrop.Name);
            resources.ApplyResources(this.lblPlateNumber, this.lblPlateNumber.Name);
            resources.ApplyResources(this.btnCalc, this.btnCalc.Name);

            // Tab pages and the columns of both grids are translated by name. The foreach casts
            // each column, so every column in these grids must be a DataGridViewTextBoxColumn.
            // SetclmTextinSelectionList runs right after the selection grid's columns are reset.
            foreach (TabPage page in TabControlDetails.TabPages)
            {
                resources.ApplyResources(page, page.Name);
            }

            foreach (DataGridViewTextBoxColumn column in DataGridViewSelection.Columns)
            {
                resources.ApplyResources(column, column.Name);
            }
            SetclmTextinSelectionList();

            foreach (DataGridViewTextBoxColumn column in DataGridViewDetails.Columns)
            {
                resources.ApplyResources(column, column.Name);
            }
            resources.ApplyResources(this.btnCalc, this.btnCalc.Name);

            // The fluid list and the mode-dependent controls are refreshed next.
            UpdateUserDefinedFluidList();
            DesignModeChange();

            // Records where the current combo text sits in the tree before SetPlateTypeTree("") is
            // called, then reselects by those indices. The break leaves only the inner loop, so
            // the first match in the last parent that has one wins. With no match, both stay 0 and
            // the first child of the first parent is selected.
            int selectedParentIndex = 0; int selectedCurrIndex = 0;
            for (int parentIndex = 0; parentIndex < treeViewHeatExchanger.Nodes.Count; parentIndex++)
            {
                for (int currIndex = 0; currIndex < treeViewHeatExchanger.Nodes[parentIndex].Nodes.Count; currIndex++)
                {
                    if (treeViewHeatExchanger.Nodes[parentIndex].Nodes[currIndex].Text == cbHeatExchanger.Text)
                    {
                        selectedParentIndex = parentIndex;
                        selectedCurrIndex = currIndex;
                        break;
                    }
                }
            }
            SetPlateTypeTree("");

            // Any exception here, such as indices outside the tree after SetPlateTypeTree, is
            // swallowed and the combo keeps its old items. On success the combo holds only the
            // selected node's text.
            try
            {
                treeViewHeatExchanger.SelectedNode = treeViewHeatExchanger.Nodes[selectedParentIndex].Nodes[selectedCurrIndex];
                cbHeatExchanger.Items.Clear();
                cbHeatExchanger.Items.Add(treeViewHeatExchanger.SelectedNode.Text);
                cbHeatExchanger.Text = treeViewHeatExchanger.SelectedNode.Text;
            }
            catch
            {
            }
            // Translated combo items and control states are rebuilt last; the tab details are
            // refreshed only when a result is selected.
            UpdateInitialForm();
            setDisableControl();

            if (SelectedResult != null)
            {
                UpdateTabControl(false, true);
            }
        }

        /// <summary>
        /// Refills the connection-mode combo and both flow-rate combos with freshly translated
        /// items while keeping each selected index; an index of -1 becomes 0. It also sets the
        /// units-connection label by design mode, and hides and retitles the quotation column.
        /// </summary>
        public virtual void UpdateInitialForm()
        {
            //“Inlet pressure outlet temeprature”ラジオボタンが選択されているかは、DutyプロパティのVapour/Gas outletがTsになっているかを確認する
            //ボタンの有効と無効は、isEvapProduct1を確認する
            if (rdbDesign.Checked) { this.lblUnitsConnection.Text = resHeat.GetString("MaxUnitsIn"); } else { this.lblUnitsConnection.Text = resHeat.GetString("UnitsIn"); }
            // The items are rebuilt rather than edited because each item's text changes with the
            // language; only the selected index is carried over.
            List<string> InsComboBoxItems = new List<string>();
            string TmpItemName = ""; string TmpItemName1 = "";
            int TmpIndex = 0;
            TmpItemName = resHeat.GetString("Parallel");
            TmpItemName1 = resHeat.GetString("Series");
            InsComboBoxItems.Add(TmpItemName);
            InsComboBoxItems.Add(TmpItemName1);
            if (cbUnitsConnectionMode.SelectedIndex >= 0) { TmpIndex = cbUnitsConnectionMode.SelectedIndex; }
            // Clearing the items drops the selection, which is why the index is saved beforehand
            // and set again afterwards.
            cbUnitsConnectionMode.Items.Clear();
            AddComboBoxList(cbUnitsConnectionMode, InsComboBoxItems);
            cbUnitsConnectionMode.SelectedIndex = TmpIndex;

            InsComboBoxItems.Clear(); TmpIndex = 0;
            TmpItemName = resHeat.GetString("Mass");
            TmpItemName1 = resHeat.GetString("Volumetric");
            InsComboBoxItems.Add(TmpItemName);
            InsComboBoxItems.Add(TmpItemName1);
            // Only a positive index is kept here, but since 0 and -1 both end at 0, the outcome
            // matches the >= 0 checks used for the other two combos.
            if (this.comboBoxFlowRateSelection1.SelectedIndex > 0)
            {
                TmpIndex = this.comboBoxFlowRateSelection1.SelectedIndex;
            }
            this.comboBoxFlowRateSelection1.Items.Clear();
            AddComboBoxList(this.comboBoxFlowRateSelection1, InsComboBoxItems);
            this.comboBoxFlowRateSelection1.SelectedIndex = TmpIndex;


            TmpIndex = 0;
            if (this.comboBoxFlowRateSelection2.SelectedIndex >= 0)
            {
                TmpIndex = this.comboBoxFlowRateSelection2.SelectedIndex;
            }
            this.comboBoxFlowRateSelection2.Items.Clear();
            AddComboBoxList(this.comboBoxFlowRateSelection2, InsComboBoxItems);
            this.comboBoxFlowRateSelection2.SelectedIndex = TmpIndex;
            InsComboBoxItems.Clear();

            this.clmQuotation.Visible = false;
            // The header is the translated priceFactor text plus "(%)"; the column stays hidden.
            this.clmQuotation.HeaderText = resHeat.GetString("priceFactor") + "(%)";
            this.clmQuotation.Width = 120;
        }

        protected virtual void setDisableControl()
        {
        }
        #endregion

        /// <summary>
        /// Returns the fluid name translated into the given culture. The name itself is returned
        /// for en-US, or when the resHeat lookup gives null.
        /// </summary>
        public string GetFluidLanguage(string fluidName, CultureInfo currentCulture)
        {
            string workLanguage = fluidName;

            if (currentCulture.ToString() != "en-US")
            {

                string tmpLanguage = resHeat.GetString(fluidName, currentCulture);
                if (tmpLanguage != null)
                {
                    workLanguage = tmpLanguage;
                }
            }

            return workLanguage;
        }
    }
}
