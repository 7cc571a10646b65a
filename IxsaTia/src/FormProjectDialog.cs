/*
 * Collects project, customer and print options for a calculated heat exchanger and exports the
 * chosen report parts through ExcelReport3. The owner builds the dialog with the main form and a
 * launch time, then must set tmpInputs, tmpResults, mainHEXType and the DataGridView properties
 * before showing it. FormProjectDialog_Load reads those values to fill default fields and to
 * enable only the report checkboxes whose data exists. Load also fills the print-language combo
 * from the main form's language menu, and each selection there rewrites the comments box with a
 * fixed German or English text chosen by plate type and the isFishBone flag. Print saves user data
 * through formScreen, picks two cultures, exports and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Globalization;

using CalculationLibrary;
using IxsaTia;

namespace IxsaTia
{
    public partial class FormProjectDialog : Form
    {
        // reference to form1 in FormProjectDialog class
        readonly FormMain firstForm;

        /// <summary>
        /// Created in FormProjectDialog_Load, not in the constructor, so SetTextBoxWarning can only
        /// use it once the form has loaded.
        /// </summary>
        ToolTip ToolTipInputError;
        /// <summary>
        /// Set by the owner before the form loads; Load copies it unchanged into the read-only HEX
        /// type box.
        /// </summary>
        public string mainHEXType { get; set; }
        /// <summary>
        /// Launch time handed in by the owner; the constructor passes it on to the FormTMDutyScreen
        /// it creates.
        /// </summary>
        public DateTime hexLaunchTime;

        /// <summary>
        /// Created in the constructor and used only when printing, where its SaveUserData stores
        /// the inputs and results under the quote number before the export runs.
        /// </summary>
        public FormTMDutyScreen formScreen;

        /// <summary>
        /// Source of the saved "Initial" and "Email" values that Load writes into the user name and
        /// user email boxes.
        /// </summary>
        protected SavingInputsValue personalInputs;
        /// <summary>
        /// Inputs and results of the current calculation; tmpResults must be non-null before Load,
        /// which reads HeatExchangerPicName, isFishBone and PlateType from it.
        /// </summary>
        public SinglePhaseHeatExchangerInputs tmpInputs { get; set; }
        public SinglePhaseHeatExchangerResults tmpResults { get; set; }
        /// <summary>
        /// Grids filled by the caller and passed as they are to the export. Load checks only
        /// dgvPunch, dgvBOM and dgvPAD for null, to enable or disable their checkboxes; dgvDuty,
        /// dgvDimmensions and dgvAcc are passed without a check.
        /// </summary>
        public DataGridView dgvDuty { get; set; }
        public DataGridView dgvDimmensions { get; set; }
        public DataGridView dgvPunch { get; set; }
        public DataGridView dgvBOM { get; set; }
        public DataGridView dgvPAD { get; set; }
        public DataGridView dgvAcc { get; set; }

        /// <summary>
        /// Resources of FormLanguage, not of this form; the print handler takes its "ReportError"
        /// and "ReportSelected" message strings from here.
        /// </summary>
        public ComponentResourceManager resHeat = new ComponentResourceManager(typeof(FormLanguage));

        public FormProjectDialog(FormMain mainForm, DateTime launchTime)
        {
            // Stored before InitializeComponent so the main form is available to updatecbLanguage,
            // which reads its language menu item texts.
            firstForm = mainForm;

            InitializeComponent();
            this.hexLaunchTime = launchTime;

            // The duty screen is created here with the same launch time, so it exists before any
            // Print click calls SaveUserData on it.
            this.formScreen = new FormTMDutyScreen(this.hexLaunchTime);
        }

        /// <summary>
        /// Re-applies the localized resources for the current UI culture to the form and to each
        /// control in the list below, looking up each control by its Name. Controls not in the
        /// list, such as checkBoxproPAD, btnClose and lblproFolderName, keep what
        /// InitializeComponent applied.
        /// </summary>
        private void UpdataFormProjectDialogUILanguage()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormProjectDialog));
            resources.ApplyResources(this, this.Name);
            resources.ApplyResources(this.groupBoxproGeneral, this.groupBoxproGeneral.Name);
            resources.ApplyResources(this.groupBoxproUsers, this.groupBoxproUsers.Name);
            resources.ApplyResources(this.groupBoxproPrintItems, this.groupBoxproPrintItems.Name);

            resources.ApplyResources(this.lblproCustomer, this.lblproCustomer.Name);
            resources.ApplyResources(this.lblproCompanyName, this.lblproCompanyName.Name);
            resources.ApplyResources(this.lblproCountry, this.lblproCountry.Name);
            resources.ApplyResources(this.lblproProjectName, this.lblproProjectName.Name);
            resources.ApplyResources(this.lblproContactPerson, this.lblproContactPerson.Name);
            resources.ApplyResources(this.lblproUserEmail, this.lblproUserEmail.Name);

            resources.ApplyResources(this.lblproDefaultFileName, this.lblproDefaultFileName.Name);
            resources.ApplyResources(this.lblproUserName, this.lblproUserName.Name);
            resources.ApplyResources(this.lblproQuoteNum, this.lblproQuoteNum.Name);
            resources.ApplyResources(this.lblproDate, this.lblproDate.Name);
            resources.ApplyResources(this.lblproHEXType, this.lblproHEXType.Name);
            resources.ApplyResources(this.lblproEmail, this.lblproEmail.Name);
            resources.ApplyResources(this.lblproAddress, this.lblproAddress.Name);
            resources.ApplyResources(this.lblproComments, this.lblproComments.Name);

            resources.ApplyResources(this.checkBoxproDatesheet, this.checkBoxproDatesheet.Name);
            resources.ApplyResources(this.checkBoxproDimensions, this.checkBoxproDimensions.Name);
            resources.ApplyResources(this.checkBoxproPunchList, this.checkBoxproPunchList.Name);
            resources.ApplyResources(this.checkBoxproBOM, this.checkBoxproBOM.Name);

            resources.ApplyResources(this.btnproPrint, this.btnproPrint.Name);

            resources.ApplyResources(this.checkBoxproFoulingFact, this.checkBoxproFoulingFact.Name);
            resources.ApplyResources(this.checkBoxproPlateThickness, this.checkBoxproPlateThickness.Name);
            resources.ApplyResources(this.lblPrintLanguage, this.lblPrintLanguage.Name);
            resources.ApplyResources(this.cbPrintLanguage, this.cbPrintLanguage.Name);
        }

        /// <summary>
        /// Fills the defaults, enables report checkboxes by data availability, sets a description
        /// by UI language, and finally loads the print-language list. Every property the owner sets
        /// must be assigned before Show, because this handler reads them.
        /// </summary>
        private void FormProjectDialog_Load(object sender, EventArgs e)
        {
            // Created on load, so SetTextBoxWarning must not run before this handler has.
            ToolTipInputError = new ToolTip();

            // Called first so that the default texts set below are not overwritten by localized
            // resources.
            UpdataFormProjectDialogUILanguage();

            personalInputs = new SavingInputsValue();

            // A new SavingInputsValue is read for the stored initials and email; whatever
            // getPersonalValue returns is shown unchanged.
            mtbproUserName.Text = personalInputs.getPersonalValue("Initial");
            mtbproUserEmail.Text = personalInputs.getPersonalValue("Email");
            // Timestamp as 14 digits, year down to seconds, which makes the quote number below
            // differ from second to second.
            mtbproDate.Text = DateTime.Now.ToString("yyyyMMddHHmmss");
            // Quote number is the initials followed by the timestamp; with initials "XY" it
            // becomes "XY" plus the 14 digits, so 16 characters in all.
            mtbproQuoteNum.Text = mtbproUserName.Text + mtbproDate.Text;
            mtbproHEXType.Text = mainHEXType;
            // Default save location is a "Project Saving" folder under the application's startup
            // directory.
            txtproDefaultFileName.Text = Application.StartupPath + "\\Project Saving";
            // (2) if no data, next gray it
            if (dgvPunch != null)
            {
                // A checkbox is enabled only when its grid was supplied; a null grid leaves the
                // matching report part unselectable.
                checkBoxproPunchList.Enabled = true;
            }
            else
            {
                checkBoxproPunchList.Enabled = false;
            }
            if (dgvBOM != null)
            {
                checkBoxproBOM.Enabled = true;
            }
            else
            {
                checkBoxproBOM.Enabled = false;
            }
            if (dgvPAD != null)
            {
                checkBoxproPAD.Enabled = true;
            }
            else
            {
                checkBoxproPAD.Enabled = false;
            }
            // Dimensions depend on a drawing name in the results instead of a grid, so a null
            // HeatExchangerPicName disables that option.
            if (tmpResults.HeatExchangerPicName != null)
            {
                checkBoxproDimensions.Enabled = true;
            }
            else
            {
                checkBoxproDimensions.Enabled = false;
            }



            // Folder name starts as a copy of the quote number; the user can edit it, and it is
            // the first text argument passed to the export.
            mtbproFolderName.Text = mtbproQuoteNum.Text;
            // Substring check on the language setting; any value containing "de" takes this German
            // branch. Plate types containing neither "XB" nor "XG"/"TR" leave the comments box
            // unchanged.
            if (Language.CurrentLanguageSystem.ToString().Contains("de"))
            {
                {
                    // Fish-bone results get a shorter description; the non-fish-bone texts below
                    // add a list of plate features.
                    if (tmpResults.isFishBone)
                    {
                        // "XB" is tested before "XG" and "TR", so a plate type containing both
                        // gets the first text.
                        if (tmpResults.PlateType.Contains("XB"))
                        {
                            // The text is built by assigning the first part and appending the
                            // rest, so any earlier comment is replaced, not extended.
                            txtproComments.Text = "Dichtungsloser Plattenwärmetauscher aus Edelstahl, mit Kupfer unter Vakuum zu einer kompakten Einheit verlötet. ";
                            txtproComments.Text += "Starkwandige, flachdichtende Gewindeanschlüsse oder Flanschanschlüsse. Korrosionsbeständige Ausführung. Berechnung und Werkstoffe entsprechend den AD-Merkblättern. ";
                            txtproComments.Text += "Gefertigt nach DIN ISO 9001, CE-geprüft gem. Druckgeräterichtlinie 97/23/EG (PED).";
                        }
                        else if (tmpResults.PlateType.Contains("XG") || tmpResults.PlateType.Contains("TR"))
                        {
                            txtproComments.Text = "Geschraubter Plattenwärmetauscher aus Edelstahl mit Dichtungen aus Elastomerwerkstoff, mittels Spannbolzen zwischen Stativ- und Druckplatte zusammengepresst. ";
                            txtproComments.Text += "Fixierung des Plattenpakets durch Führungsstangen. ";
                            txtproComments.Text += "Starkwandige, flachdichtende Gewindeanschlüsse oder Flanschanschlüsse. Korrosionsbeständige Ausführung. ";
                            txtproComments.Text += "Berechnung und Werkstoffe entsprechend den AD-Merkblättern. Gefertigt nach DIN ISO 9001, CE-geprüft gem. Druckgeräterichtlinie 97/23/EG (PED).";
                            txtproComments.Text += "-Erhöhte Plattenstabilität durch spezielle Prägungen am Plattenrand und an den Dichtungsstellen.; ";
                            txtproComments.Text += "- Kleberlose Dichtungen mit stabiler Befestigungstechnik; - Verstärkter Verteilbereich für längere Lebensdauer der Wärmeübertrager Platten.; ";
                            txtproComments.Text += "- Optimierter Verteilbereich gewährleistet hohe Effizienz und vermindert Verschmutzungsanfälligkeit.";
                        }
                    }
                    else
                    if (tmpResults.PlateType.Contains("XB"))
                    {
                        txtproComments.Text = "Dichtungsloser Plattenwärmetauscher aus Edelstahl, mit Kupfer unter Vakuum zu einer kompakten Einheit verlötet. ";
                        txtproComments.Text += "Neuartige Micro PlateTM Wärmeübertragertechnologie mit einzigartiger Plattenstruktur für effektivere Wärmeübertragung, geringere Druckverluste und längere Lebensdauer. ";
                        txtproComments.Text += "Starkwandige, flachdichtende Gewindeanschlüsse oder Flanschanschlüsse. Korrosionsbeständige Ausführung. Berechnung und Werkstoffe entsprechend den AD-Merkblättern. ";
                        txtproComments.Text += "Gefertigt nach DIN ISO 9001, CE-geprüft gem. Druckgeräterichtlinie 97/23/EG (PED).";
                        txtproComments.Text += "-Energie- und Kosteneinsparung durch einzigartige Micro Plate MPHE Konstruktion;-Reduzierter Druckverlust durch optimierte Strömungsverteilung; ";
                        txtproComments.Text += "- Verbesserte Wärmeübertragung durch gleichmäßig hohe Strömungsgeschwindigkeit über die gesamte Übertragungsfläche; - Längere Lebensdauer; -Korrosionsbeständige Ausführung; - Kompakte Bauweise";
                    }
                    else if (tmpResults.PlateType.Contains("XG") || tmpResults.PlateType.Contains("TR"))
                    {
                        txtproComments.Text = "Geschraubter Plattenwärmetauscher aus Edelstahl mit Dichtungen aus Elastomerwerkstoff, mittels Spannbolzen zwischen Stativ- und Druckplatte zusammengepresst. ";
                        txtproComments.Text += "Fixierung des Plattenpakets durch Führungsstangen. ";
                        txtproComments.Text += "Neuartige Micro PlateTM Wärmeübertragertechnologie mit einzigartiger Plattenstruktur für effektivere Wärmeübertragung, geringere Druckverluste und längere Lebensdauer. ";
                        txtproComments.Text += "Starkwandige, flachdichtende Gewindeanschlüsse oder Flanschanschlüsse. Korrosionsbeständige Ausführung. ";
                        txtproComments.Text += "Berechnung und Werkstoffe entsprechend den AD-Merkblättern. Gefertigt nach DIN ISO 9001, CE-geprüft gem. Druckgeräterichtlinie 97/23/EG (PED).";
                        txtproComments.Text += "-Energie- und Kosteneinsparung durch einzigartige Micro Plate MPHE Konstruktion; ";
                        txtproComments.Text += "- Verbesserte Wärmeübertragung durch gleichmäßig hohe Strömungsgeschwindigkeit über die gesamte Übertragungsfläche; ";
                        txtproComments.Text += "- Reduzierter Druckverlust durch optimierte Strömungsverteilung; - Durch spezielle MPHE Bauweise reduzierte Pumpenleistung; - Hohe Flexibilität und kompaktes Design";
                    }
                }
            }
            // Tested independently of the German check, so if the language string contained both
            // "de" and "en", the English text, set later, would be the one kept.
            if (Language.CurrentLanguageSystem.ToString().Contains("en"))
            {
                {
                    // Same plate-type selection as the German block: fish-bone first, then "XB"
                    // before "XG" or "TR".
                    if (tmpResults.isFishBone)
                    {
                        if (tmpResults.PlateType.Contains("XB"))
                        {
                            txtproComments.Text = @"Copper brazed stainless steel heat exchanger designed and configured for district heating systems, district cooling and other heating applications.";
                        }
                        else if (tmpResults.PlateType.Contains("XG") || tmpResults.PlateType.Contains("TR"))
                        {
                            txtproComments.Text = @"The gasketed heat exchangers are made of shape-pressed heat plates between which the flow channels are created. Gaskets between the plates separate the flow channels from each other so that the flows do not mix. The plate heat exchanger has been developed specifically for District Energy applications like District Heating and Cooling ensuring you a reliable high efficient plate heat exchanger.";
                            txtproComments.Text += "Improved plate alignment system, Glue free gaskets with a robust attachment system, Enforced distribution area: Stronger plate and increased lifetime, Optimized distribution area ensures high efficiency and reduced risk of fouling, Reinforced Diagonal Groove: Longer run time.";
                        }
                    }
                    else
                    {
                        if (tmpResults.PlateType.Contains("XB"))
                        {
                            txtproComments.Text = @"Copper brazed stainless steel heat exchanger designed and configured for district heating systems, district cooling and other heating applications. The brazed heat exchanger features our new MICRO PLATES™, which enable heat to be transferred more effectively than in any previous model.";
                            txtproComments.Text += "Energy and cost savings, Longer life time, Corrosion-resistant design, Compact Design.";
                        }
                        else if (tmpResults.PlateType.Contains("XG") || tmpResults.PlateType.Contains("TR"))
                        {
                            txtproComments.Text = @"The gasketed heat exchangers are made of shape-pressed heat plates between which the flow channels are created. Gaskets between the plates separate the flow channels from each other so that the flows do not mix. The gasketed heat exchangers, MICRO PLATE™ technology is designed for:";
                            txtproComments.Text += "Substantial cost and energy-savings, Reduced pump power, More flexible and compact design, Reinforced Diagonal Groove: Longer run time, Glue free gaskets with a robust attachment system, Improved plate alignment system.";
                        }
                    }
                }
            }

            // Clears and refills the combo, then sets index 0, which raises
            // cbPrintLanguage_SelectedIndexChanged; that handler clears txtproComments and
            // rewrites it from the selected item's text. The description shown at the end of Load
            // therefore comes from that handler, not from the blocks above.
            updatecbLanguage();
        }

        /// <summary>
        /// Gathers the checked report parts, refuses to export when none is selected, otherwise
        /// saves user data, picks the device and print cultures, exports and closes the dialog.
        /// </summary>
        private void btnproPrint_Click(object sender, EventArgs e)
        {
            #region Clicked Print
            bool isExport = true;
            bool needDimension = false;
            bool needDateSheet = false;
            bool needPunch = false;
            bool needBOM = false;
            bool needPAD = false;
            // Fouling factor and plate thickness are read as they are; they are passed even when
            // the data sheet is unchecked, though its CheckedChanged handler disables both then.
            bool FoulingFact = checkBoxproFoulingFact.Checked ? true : false;
            bool PrintedPlateThickness = checkBoxproPlateThickness.Checked ? true : false;
            if (checkBoxproDatesheet.Checked) { needDateSheet = true; }
            if (checkBoxproDimensions.Checked) { needDimension = true; }
            if (checkBoxproPunchList.Checked) { needPunch = true; }
            if (checkBoxproBOM.Checked) { needBOM = true; }
            if (checkBoxproPAD.Checked) { needPAD = true; }


            // Only the five report parts count toward the selection check; fouling factor and
            // plate thickness alone do not make an export.
            if (!needDateSheet && !needDimension && !needPunch && !needBOM && !needPAD)
            {
                // With nothing selected the dialog shows an error box and stays open so the user
                // can choose parts.
                isExport = false;
                string strError = resHeat.GetString("ReportError");
                string strSelected = resHeat.GetString("ReportSelected");
                MessageBox.Show(strSelected, strError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            if (isExport)
            {
                // User data is saved under "Print" and the current quote number before any culture
                // is chosen or the export starts.
                formScreen.SaveUserData(tmpInputs, tmpResults, "Print", mtbproQuoteNum.Text);
                // Device culture defaults to en-US and is replaced only when the UI culture name
                // contains one of the names tested below, in the order shown; a UI culture such as
                // "nl-NL" keeps en-US.
                CultureInfo deviceCulture = new CultureInfo("en-US");
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().Contains("zh-CHS"))
                {
                    deviceCulture = new CultureInfo("zh-CHS");
                }
                else
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().Contains("ru-RU"))
                {
                    deviceCulture = new CultureInfo("ru-RU");
                }
                else
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().Contains("pl-PL"))
                {
                    deviceCulture = new CultureInfo("pl-PL");
                }
                else
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().Contains("hu-HU"))
                {
                    deviceCulture = new CultureInfo("hu-HU");
                }
                else
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().Contains("de-DE"))
                {
                    deviceCulture = new CultureInfo("de-DE");
                }
                else
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().Contains("fr-FR"))
                {
                    deviceCulture = new CultureInfo("fr-FR");
                }
                else
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().Contains("it-IT"))
                {
                    deviceCulture = new CultureInfo("it-IT");
                }
                else
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().Contains("es-ES"))
                {
                    deviceCulture = new CultureInfo("es-ES");
                }
                else
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().Contains("pt-PT"))
                {
                    deviceCulture = new CultureInfo("pt-PT");
                }
                else
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().Contains("ko-KR"))
                {
                    deviceCulture = new CultureInfo("ko-KR");
                }
                else
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().Contains("ja-JP"))
                {
                    deviceCulture = new CultureInfo("ja-JP");
                }
                else
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().Contains("lt-LT"))
                {
                    deviceCulture = new CultureInfo("lt-LT");
                }
                else
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().Contains("uk-UA"))
                {
                    deviceCulture = new CultureInfo("uk-UA");
                }
                else
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().Contains("sr-Latn-RS"))
                {
                    deviceCulture = new CultureInfo("sr-Latn-RS");
                }
                else
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().Contains("cs-CZ"))
                {
                    deviceCulture = new CultureInfo("cs-CZ");
                }
                else
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().Contains("sk-SK"))
                {
                    deviceCulture = new CultureInfo("sk-SK");
                }
                else
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString().Contains("lv-LV"))
                {
                    deviceCulture = new CultureInfo("lv-LV");
                }


                // Print culture chosen from the combo: index 0 is the current language, so it uses
                // the device culture; index 1 exists only when there are two items, and
                // updatecbLanguage then places Russian there, giving ru-RU. Example: UI culture
                // "de-DE" with Russian selected gives device de-DE and print ru-RU; any other case
                // gives en-US.
                CultureInfo enusCulture = new CultureInfo("en-US");
                if (cbPrintLanguage.SelectedIndex == 0)
                {
                    enusCulture = deviceCulture;
                }
                else if (cbPrintLanguage.Items.Count == 2 && cbPrintLanguage.SelectedIndex == 1)
                {
                    enusCulture = new CultureInfo("ru-RU");
                }

                // Both cultures are passed to the export along with the selected parts, the text
                // fields, the results and all six grids, including any left null.
                ExcelReport3 newDataExcel = new ExcelReport3();
                newDataExcel.ExportSinglePhaseDEN(needDateSheet, needDimension, needPunch, needBOM, needPAD, FoulingFact, PrintedPlateThickness,
                    mtbproFolderName.Text, mtbproCustomer.Text, mtbproProjectName.Text, mtbproContactPerson.Text, mtbproEmail.Text,
                                            mtbproUserName.Text, mtbproQuoteNum.Text, txtproComments.Text, tmpResults,
                                            dgvDuty, dgvAcc, dgvDimmensions, dgvPunch, dgvBOM, dgvPAD, deviceCulture, enusCulture);
                // The dialog closes only on this path; after an empty selection it stays open.
                Close();
            }
            #endregion
        }

        /// <summary>
        /// Marks a masked box red and attaches the message as its tooltip; ToolTipInputError must
        /// already exist, so call it only after Load.
        /// </summary>
        private void SetTextBoxWarning(MaskedTextBox obj, string str)
        {
            obj.BackColor = Color.Red;
            ToolTipInputError.SetToolTip(obj, str);
        }

        private void FormProjectDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Entering a field tints it light blue and selects its whole text, so typing replaces the
        /// current value; the matching Leave handler restores the system window color. The other
        /// field pairs below follow the same pattern.
        /// </summary>
        private void mtbproProjectName_Enter(object sender, EventArgs e)
        {
            mtbproProjectName.BackColor = Color.LightBlue;
            mtbproProjectName.SelectAll();
        }

        private void mtbproProjectName_Leave(object sender, EventArgs e)
        {
            mtbproProjectName.BackColor = SystemColors.Window;
        }

        private void mtbproCustomer_Enter(object sender, EventArgs e)
        {
            mtbproCustomer.BackColor = Color.LightBlue;
            mtbproCustomer.SelectAll();
        }

        private void mtbproCustomer_Leave(object sender, EventArgs e)
        {
            mtbproCustomer.BackColor = SystemColors.Window;
        }

        private void mtbproAddress_Enter(object sender, EventArgs e)
        {
            mtbproAddress.BackColor = Color.LightBlue;
            mtbproAddress.SelectAll();
        }

        private void mtbproAddress_Leave(object sender, EventArgs e)
        {
            mtbproAddress.BackColor = SystemColors.Window;
        }

        private void mtbproContactPerson_Enter(object sender, EventArgs e)
        {
            mtbproContactPerson.BackColor = Color.LightBlue;
            mtbproContactPerson.SelectAll();
        }

        private void mtbproContactPerson_Leave(object sender, EventArgs e)
        {
            mtbproContactPerson.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Same highlight and select-all behaviour for the multi-line comments box, which holds the
        /// generated product description.
        /// </summary>
        private void txtproComments_Enter(object sender, EventArgs e)
        {
            txtproComments.BackColor = Color.LightBlue;
            txtproComments.SelectAll();
        }

        private void txtproComments_Leave(object sender, EventArgs e)
        {
            txtproComments.BackColor = SystemColors.Window;
        }

        private void mtbproCompanyName_Enter(object sender, EventArgs e)
        {
            mtbproCompanyName.BackColor = Color.LightBlue;
            mtbproCompanyName.SelectAll();
        }

        private void mtbproCompanyName_Leave(object sender, EventArgs e)
        {
            mtbproCompanyName.BackColor = SystemColors.Window;
        }

        private void mtbproCountry_Enter(object sender, EventArgs e)
        {
            mtbproCountry.BackColor = Color.LightBlue;
            mtbproCountry.SelectAll();
        }

        private void mtbproCountry_Leave(object sender, EventArgs e)
        {
            mtbproCountry.BackColor = SystemColors.Window;
        }

        private void mtbproEmail_Enter(object sender, EventArgs e)
        {
            mtbproEmail.BackColor = Color.LightBlue;
            mtbproEmail.SelectAll();
        }

        private void mtbproEmail_Leave(object sender, EventArgs e)
        {
            mtbproEmail.BackColor = SystemColors.Window;
        }
        /// <summary>
        /// Closes without saving or exporting; only the Print path calls SaveUserData.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Builds the print-language list from the main form's language button text (the current
        /// language) and, if it differs, the Russian menu item text. So the combo holds one item
        /// when Russian is current and two otherwise, which the print handler relies on when it
        /// maps index 1 to ru-RU.
        /// </summary>
        private void updatecbLanguage()
        {
            List<String> strAdd = new List<String>();
            strAdd.Add(firstForm.languageToolStripSplitButton.Text); //currenet language should be first one.
            if (firstForm.languageToolStripSplitButton.Text != firstForm.russianToolStripMenuItem.Text)
            {
                strAdd.Add(firstForm.russianToolStripMenuItem.Text);
            }
            // Items are cleared before adding, because AddComboBoxList only appends.
            cbPrintLanguage.Items.Clear();
            AddComboBoxList(cbPrintLanguage, strAdd);
            // Clearing resets the selection to -1, so assigning 0 always changes the index and
            // raises SelectedIndexChanged.
            cbPrintLanguage.SelectedIndex = 0;
        }
        /// <summary>
        /// Appends each string in list order to the combo's items without clearing what is already
        /// there.
        /// </summary>
        private void AddComboBoxList(ComboBox BoxObject, List<string> strList)
        {
            // add form automatics suggest combobox.items
            for (int i = 0; i < strList.Count; i++)
            {
                BoxObject.Items.Add(strList[i]);
            }
        }
        /// <summary>
        /// Fouling factor follows the data sheet checkbox directly. Plate thickness also needs a
        /// plate type starting with "XG" but not "XGS": "XG20" enables it, while "XGS30" or "XB10"
        /// do not. The three-character check is evaluated only after the first two characters match
        /// "XG".
        /// </summary>
        private void checkBoxproDatesheet_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxproFoulingFact.Enabled = checkBoxproDatesheet.Checked;
            checkBoxproPlateThickness.Enabled = checkBoxproDatesheet.Checked && tmpResults.PlateType.Substring(0, 2) == "XG" && tmpResults.PlateType.Substring(0, 3) != "XGS";
        }

        /// <summary>
        /// Rebuilds the description for the chosen print language by testing the item text for
        /// "German" or "English". Any other item, such as the Russian entry, leaves the box empty
        /// after the reset below.
        /// </summary>
        private void cbPrintLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first, so a language or plate type with no matching text leaves no stale
            // description from an earlier selection.
            txtproComments.Text = "";
            // Matches on the display text of the item, which comes from the main form's menu, so
            // this depends on that text containing "German".
            if (cbPrintLanguage.SelectedItem.ToString().Contains("German"))
            {
                {
                    // Same plate-type choice as in Load: fish-bone results get the shorter text,
                    // "XB" is tested before "XG" or "TR", and other plate types leave the box
                    // empty.
                    if (tmpResults.isFishBone)
                    {
                        if (tmpResults.PlateType.Contains("XB"))
                        {
                            txtproComments.Text = "Dichtungsloser Plattenwärmetauscher aus Edelstahl, mit Kupfer unter Vakuum zu einer kompakten Einheit verlötet. ";
                            txtproComments.Text += "Starkwandige, flachdichtende Gewindeanschlüsse oder Flanschanschlüsse. Korrosionsbeständige Ausführung. Berechnung und Werkstoffe entsprechend den AD-Merkblättern. ";
                            txtproComments.Text += "Gefertigt nach DIN ISO 9001, CE-geprüft gem. Druckgeräterichtlinie 97/23/EG (PED).";
                        }
                        else if (tmpResults.PlateType.Contains("XG") || tmpResults.PlateType.Contains("TR"))
                        {
                            txtproComments.Text = "Geschraubter Plattenwärmetauscher aus Edelstahl mit Dichtungen aus Elastomerwerkstoff, mittels Spannbolzen zwischen Stativ- und Druckplatte zusammengepresst. ";
                            txtproComments.Text += "Fixierung des Plattenpakets durch Führungsstangen. ";
                            txtproComments.Text += "Starkwandige, flachdichtende Gewindeanschlüsse oder Flanschanschlüsse. Korrosionsbeständige Ausführung. ";
                            txtproComments.Text += "Berechnung und Werkstoffe entsprechend den AD-Merkblättern. Gefertigt nach DIN ISO 9001, CE-geprüft gem. Druckgeräterichtlinie 97/23/EG (PED).";
                            txtproComments.Text += "-Erhöhte Plattenstabilität durch spezielle Prägungen am Plattenrand und an den Dichtungsstellen.; ";
                            txtproComments.Text += "- Kleberlose Dichtungen mit stabiler Befestigungstechnik; - Verstärkter Verteilbereich für längere Lebensdauer der Wärmeübertrager Platten.; ";
                            txtproComments.Text += "- Optimierter Verteilbereich gewährleistet hohe Effizienz und vermindert Verschmutzungsanfälligkeit.";
                        }
                    }
                    else
                    if (tmpResults.PlateType.Contains("XB"))
                    {
                        txtproComments.Text = "Dichtungsloser Plattenwärmetauscher aus Edelstahl, mit Kupfer unter Vakuum zu einer kompakten Einheit verlötet. ";
                        txtproComments.Text += "Neuartige Micro PlateTM Wärmeübertragertechnologie mit einzigartiger Plattenstruktur für effektivere Wärmeübertragung, geringere Druckverluste und längere Lebensdauer. ";
                        txtproComments.Text += "Starkwandige, flachdichtende Gewindeanschlüsse oder Flanschanschlüsse. Korrosionsbeständige Ausführung. Berechnung und Werkstoffe entsprechend den AD-Merkblättern. ";
                        txtproComments.Text += "Gefertigt nach DIN ISO 9001, CE-geprüft gem. Druckgeräterichtlinie 97/23/EG (PED).";
                        txtproComments.Text += "-Energie- und Kosteneinsparung durch einzigartige Micro Plate MPHE Konstruktion;-Reduzierter Druckverlust durch optimierte Strömungsverteilung; ";
                        txtproComments.Text += "- Verbesserte Wärmeübertragung durch gleichmäßig hohe Strömungsgeschwindigkeit über die gesamte Übertragungsfläche; - Längere Lebensdauer; -Korrosionsbeständige Ausführung; - Kompakte Bauweise";
                    }
                    else if (tmpResults.PlateType.Contains("XG") || tmpResults.PlateType.Contains("TR"))
                    {
                        txtproComments.Text = "Geschraubter Plattenwärmetauscher aus Edelstahl mit Dichtungen aus Elastomerwerkstoff, mittels Spannbolzen zwischen Stativ- und Druckplatte zusammengepresst. ";
                        txtproComments.Text += "Fixierung des Plattenpakets durch Führungsstangen. ";
                        txtproComments.Text += "Neuartige Micro PlateTM Wärmeübertragertechnologie mit einzigartiger Plattenstruktur für effektivere Wärmeübertragung, geringere Druckverluste und längere Lebensdauer. ";
                        txtproComments.Text += "Starkwandige, flachdichtende Gewindeanschlüsse oder Flanschanschlüsse. Korrosionsbeständige Ausführung. ";
                        txtproComments.Text += "Berechnung und Werkstoffe entsprechend den AD-Merkblättern. Gefertigt nach DIN ISO 9001, CE-geprüft gem. Druckgeräterichtlinie 97/23/EG (PED).";
                        txtproComments.Text += "-Energie- und Kosteneinsparung durch einzigartige Micro Plate MPHE Konstruktion; ";
                        txtproComments.Text += "- Verbesserte Wärmeübertragung durch gleichmäßig hohe Strömungsgeschwindigkeit über die gesamte Übertragungsfläche; ";
                        txtproComments.Text += "- Reduzierter Druckverlust durch optimierte Strömungsverteilung; - Durch spezielle MPHE Bauweise reduzierte Pumpenleistung; - Hohe Flexibilität und kompaktes Design";
                    }
                }
            }
            // English texts for the same four cases, chosen in the same order as the German block
            // above.
            if (cbPrintLanguage.SelectedItem.ToString().Contains("English"))
            {
                {
                    // For fish-bone results the English texts describe district heating use; the
                    // non-fish-bone branch below appends a short feature list to each description.
                    if (tmpResults.isFishBone)
                    {
                        if (tmpResults.PlateType.Contains("XB"))
                        {
                            txtproComments.Text = @"Copper brazed stainless steel heat exchanger designed and configured for district heating systems, district cooling and other heating applications.";
                        }
                        else if (tmpResults.PlateType.Contains("XG") || tmpResults.PlateType.Contains("TR"))
                        {
                            txtproComments.Text = @"The gasketed heat exchangers are made of shape-pressed heat plates between which the flow channels are created. Gaskets between the plates separate the flow channels from each other so that the flows do not mix. The plate heat exchanger has been developed specifically for District Energy applications like District Heating and Cooling ensuring you a reliable high efficient plate heat exchanger.";
                            txtproComments.Text += "Improved plate alignment system, Glue free gaskets with a robust attachment system, Enforced distribution area: Stronger plate and increased lifetime, Optimized distribution area ensures high efficiency and reduced risk of fouling, Reinforced Diagonal Groove: Longer run time.";
                        }
                    }
                    else
                    {
                        if (tmpResults.PlateType.Contains("XB"))
                        {
                            txtproComments.Text = @"Copper brazed stainless steel heat exchanger designed and configured for district heating systems, district cooling and other heating applications. The brazed heat exchanger features our new MICRO PLATES™, which enable heat to be transferred more effectively than in any previous model.";
                            txtproComments.Text += "Energy and cost savings, Longer life time, Corrosion-resistant design, Compact Design.";
                        }
                        else if (tmpResults.PlateType.Contains("XG") || tmpResults.PlateType.Contains("TR"))
                        {
                            txtproComments.Text = @"The gasketed heat exchangers are made of shape-pressed heat plates between which the flow channels are created. Gaskets between the plates separate the flow channels from each other so that the flows do not mix. The gasketed heat exchangers, MICRO PLATE™ technology is designed for:";
                            txtproComments.Text += "Substantial cost and energy-savings, Reduced pump power, More flexible and compact design, Reinforced Diagonal Groove: Longer run time, Glue free gaskets with a robust attachment system, Improved plate alignment system.";
                        }
                    }
                }
            }
        }
    }
}
