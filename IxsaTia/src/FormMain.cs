/*
 * Acts as the MDI main window and sends each menu or toolbar command to the active child screen.
 * FormHeatExchanger screens and FormTMDutyScreen screens get the same commands through type tests,
 * but stock filter and Evap -> Cond reach only the former. Every screen opens through
 * OpenApplication, which serves both the New dialog and OpenDuty; OpenDuty first parses
 * "AppType(HeatExchangerType)" and asks FormNewAppDialog whether that application is offered.
 * FormUnits keeps one units table for all screens, so SetUnitsOf reloads it whenever the active
 * child changes and before each child converts. Load fixes the UI culture, disables the result
 * commands and starts two background threads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using CalculationLibrary;

namespace IxsaTia
{
    /// <summary>
    /// The main window: an MDI parent whose menus and toolbar start every job. Application screens
    /// open as MDI children; the commands that act on a result call the active child's own public
    /// methods.
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>True while a condenser is opened from an evaporator result (Evap -> Cond).</summary>
        public static bool isTransfer = false;

        /// <summary>
        /// Flipped by the Show description command and pushed to every open FormTMDutyScreen; it
        /// starts false, matching the unchecked menu item.
        /// </summary>
        public bool showDesText = false;
        /// <summary>
        /// Names of user-defined gas and liquid fluids as the editor reports them; they are
        /// replaced at load and again each time the editor dialog closes.
        /// </summary>
        public List<string> UserDefinedFluidListGas = new List<string>();
        public List<string> UserDefinedFluidListLiquid = new List<string>();

        /// <summary>
        /// Stays empty until DENActivatedProduct is set; the four product-info commands pass it
        /// unchanged, so before any selection they open with an empty product.
        /// </summary>
        private string _denActivatedProduct = string.Empty;

        public FormMain()
        {
            InitializeComponent();
        }

        public string LanguageLabel
        {
            get { return languageToolStripSplitButton.Text; }
            set { languageToolStripSplitButton.Text = value; }
        }

        public string UnitLabel
        {
            get { return unitToolStripStatusLabel.Text; }
            set { unitToolStripStatusLabel.Text = value; }
        }

        public string CurrencyLabel
        {
            get { return currencyToolStripStatusLabel.Text; }
        }

        /// <summary>The product of the selected X-range result; Code info and Technical data start from it.</summary>
        public string DENActivatedProduct
        {
            // Write-only: the value is kept only in _denActivatedProduct for the product-info
            // commands.
            set { _denActivatedProduct = value; }
        }

        public bool ProductInfotoolStripSplitButtonVisible
        {
            set { ProductInfotoolStripSplitButton.Visible = value; }
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // The licence is read once here (Registration's static constructor runs Refresh).
            ProductInfotoolStripSplitButtonVisible = Registration.XDorreviaEnable;
            // The UI culture is forced to en-US at start whatever the system culture is, and
            // Language then reads that culture.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
            // The result commands start disabled; the public setters in the child-screen region
            // are the only way this code turns them on again.
            updateEvapToCond(false);
            SetReportButton(false);
            SetSavingInExcelButton(false);
            try
            {
                // A failure here is only written to standard error, so the window still opens.
                HeatExchangerSolver.PrepareBPHERating();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("PrepareBPHERating: " + ex.Message);
            }
            // The units the status bar names at start; this also reads FormUnits' conversion table.
            FormUnits.SetUnitsSystem(UnitsSystem.SI, false);
            // The editor is created only to read its two lists and is never shown; the using block
            // disposes it right away.
            using (FormUserDefinedFluidEditor editor = new FormUserDefinedFluidEditor())
            {
                UserDefinedFluidListGas = editor.UserDefinedFluidListGas;
                UserDefinedFluidListLiquid = editor.UserDefinedFluidListLiquid;
            }
            // The usage upload and the update check run beside the window; a server that is away
            // only ends them.
            new Thread(() =>
            {
                // Both threads are background threads, so they never keep the process alive at
                // exit, and any exception they raise is only logged.
                try
                {
                    new UserActivities.TransferUserData().TransferData();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("TransferData: " + ex.Message);
                }
            }) { IsBackground = true }.Start();
            new Thread(() =>
            {
                try
                {
                    if (UpdateProvider.IsAvailable())
                    {
                        // The check runs off the UI thread, so BeginInvoke moves the prompt back
                        // onto it, because DownloadUpdate shows message boxes owned by this form.
                        BeginInvoke((Action)DownloadUpdate);
                    }
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("Update: " + ex.Message);
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>Called when the personal settings are saved: the user goes on to a new job.</summary>
        public void NewEvent()
        {
            // Reuses the New handler, so the user sees the New dialog exactly as if they had
            // chosen File > New.
            newToolStripMenuItem_Click(this, EventArgs.Empty);
        }

        #region Commands of the child screens
        /// <summary>
        /// Only the menu item's Enabled state changes; the click handler separately checks the
        /// active child type and FormHeatExchanger.etoCAvailable.
        /// </summary>
        public void updateEvapToCond(bool enable)
        {
            evapToCondToolStripMenuItem.Enabled = enable;
        }

        /// <summary>
        /// The menu item and the toolbar button are always set together so they stay in step.
        /// </summary>
        public void SetReportButton(bool enable)
        {
            reportToolStripMenuItem.Enabled = enable;
            reportToolStripButton.Enabled = enable;
        }

        public void SetSavingInExcelButton(bool enable)
        {
            savingInExcelToolStripMenuItem.Enabled = enable;
            savingInExcelToolStripButton.Enabled = enable;
        }
        #endregion

        #region File
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormNewAppDialog dialog = new FormNewAppDialog();
            // Only OK opens a screen; a cancelled dialog leaves everything as it was.
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                OpenApplication(dialog.SelectedHeatExchangerType, dialog.SelectedApplicationType, dialog.SelectedApplicationName,
                    dialog.UserInfCustomer, dialog.UserInfReference, dialog.UserInfDorreviaRef);
            }
        }

        /// <summary>
        /// Opens the screen chosen in the New dialog as an MDI child, handing it the licence values
        /// it reads.
        /// </summary>
        public Form OpenApplication(HeatExchangerFormType type, string applicationType, string applicationName,
            string customer, string reference, string dorreviaRef, string filePath = "")
        {
            // Stays null for the product-info types, so OpenApplication returns null for them.
            Form child = null;
            switch (type)
            {
                // Evaporator and Thermosyphon share one screen class; only the application type
                // and name passed in tell them apart.
                case HeatExchangerFormType.Evaporator:
                case HeatExchangerFormType.Thermosyphon:
                    child = new FormEvaporator(applicationType, applicationName, customer, reference, dorreviaRef);
                    break;
                case HeatExchangerFormType.Economizer:
                    child = new FormEconomizer(applicationType, applicationName, customer, reference, dorreviaRef);
                    break;
                case HeatExchangerFormType.Condenser:
                    child = new FormCondenser(applicationType, applicationName, customer, reference, dorreviaRef);
                    break;
                case HeatExchangerFormType.CascadeCondenser:
                    child = new FormCascadeCondenser(applicationType, applicationName, customer, reference, dorreviaRef);
                    break;
                // Heat recovery takes the single-phase plate list (RCListQuery.getPlateList).
                case HeatExchangerFormType.SinglePhase:
                case HeatExchangerFormType.HeatRecovery:
                    child = new FormSinglePhaseHeatExchanger(applicationType, applicationName, customer, reference, dorreviaRef);
                    break;
                case HeatExchangerFormType.Subcooler:
                    child = new FormSubcooler(applicationType, applicationName, customer, reference, dorreviaRef);
                    break;
                case HeatExchangerFormType.Desuperheater:
                    child = new FormDesuperheater(applicationType, applicationName, customer, reference, dorreviaRef);
                    break;
                // DENSinglePhase and Tau open the X-range screen. It receives the main form and
                // the process start time, gets the Registration flags copied in before Show, and
                // bypasses the FormHeatExchanger block below, so this method does not set its
                // title, Tag or MdiParent.
                case HeatExchangerFormType.DENSinglePhase:
                case HeatExchangerFormType.Tau:
                    {
                        FormTMDutyScreen tm = new FormTMDutyScreen(this, applicationType, applicationName, customer, reference, dorreviaRef,
                            System.Diagnostics.Process.GetCurrentProcess().StartTime);
                        tm.QuotationLevel = Registration.QuotationLevel;
                        tm.allowedMixedChannel = Registration.AllowedMixedChannel;
                        tm.showPlateThicknessBPHE = Registration.showPlateThicknessBPHE;
                        tm.regLevel = Registration.RegLevel;
                        // The Tau calculation is switched on only when the Registration flag
                        // allows it.
                        if (Registration.TauEnable)
                        {
                            tm.EnableTauCalculation();
                        }
                        // FilePath is set before Show, which raises the form's Load, so a duty
                        // path is already in place when the screen starts.
                        tm.FilePath = filePath;
                        tm.Show();
                        child = tm;
                    }
                    break;
                // These types open no child screen, only a modal product-info window with an empty
                // product.
                case HeatExchangerFormType.CodeInfo:
                case HeatExchangerFormType.TechnicalData:
                case HeatExchangerFormType.GPL:
                case HeatExchangerFormType.GServicePL:
                    OpenProductInfo(type, "");
                    break;
            }
            // Fails for null and for FormTMDutyScreen, so only heat-exchanger screens are set up
            // here.
            if (child is FormHeatExchanger hx)
            {
                hx.QuotationLevel = Registration.QuotationLevel;
                // The title is "AppType-HeatExchangerType(n)", the shape UpdateFormHeatExchangerUILanguage translates.
                hx.Text = string.Format("{0}-{1}({2})", applicationType, applicationName, MdiChildren.Length + 1);
                // The order of this array matters: the Evap -> Cond handler reads index 0 as the
                // application type and indexes 1 to 3 as customer, reference and the third
                // reference.
                hx.Tag = new string[] { applicationType, customer, reference, dorreviaRef };
                hx.FilePath = filePath;
                // MdiParent is set before Show so the screen opens inside this window rather than
                // as a separate top-level form.
                hx.MdiParent = this;
                // Loads the units table this screen type expects before it first shows any values.
                SetUnitsOf(hx);
                hx.Show();
            }
            return child;
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Only .dat files are offered, and the dialog starts in the user's personal folder.
            dialog.Filter = "DAT Files (*.DAT)|*.dat";
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // The Duty singleton reads the file first; OpenDuty then takes DutyType from it, and
            // the new screen reads the same singleton.
            Duty.GetInstance().Open(dialog.FileName);
            OpenDuty(Duty.GetInstance().DutyType, dialog.FileName);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Save acts on the active child; with no child open, or with another kind of form
            // active, nothing happens.
            if (ActiveMdiChild is FormHeatExchanger hx)
            {
                // false asks for a plain save; the Save As handler passes true.
                hx.SaveHeatExchangerFile(false);
            }
            else if (ActiveMdiChild is FormTMDutyScreen tm) tm.SaveHeatExchangerFile(false);
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild is FormHeatExchanger hx)
            {
                hx.SaveHeatExchangerFile(true);
            }
            else if (ActiveMdiChild is FormTMDutyScreen tm) tm.SaveHeatExchangerFile(true);
        }

        private void saveDutyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the X-range screen can save a duty.
            if (ActiveMdiChild is FormTMDutyScreen tm) tm.SaveDuty();
        }

        private void loadDutyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormLoadDuty dialog = new FormLoadDuty();
            // Duties live in a Duties folder under the startup path; CreateDirectory does nothing
            // when the folder already exists, so the list also works on first run.
            dialog.dir = Application.StartupPath + "\\Duties";
            System.IO.Directory.CreateDirectory(dialog.dir);
            dialog.SetupDutyFolderList(dialog.dir);
            // This dialog reports a loaded duty with Yes rather than OK and leaves it in
            // Duty.GetInstance().
            if (dialog.ShowDialog(this) == DialogResult.Yes)
            {
                OpenDuty(Duty.GetInstance().DutyType, Duty.GetInstance().DutyFileLocation);
            }
        }

        /// <summary>
        /// Opens the duty already read into Duty.GetInstance() from filePath in the screen of its
        /// DutyType, "AppType(HeatExchangerType)" as SetupSaveDuty writes it; the screen reads the
        /// duty because its FilePath is set. Types that are no HeatExchangerFormType are X-range.
        /// Only an application the New dialog offers under the licence opens.
        /// </summary>
        public Form OpenDuty(string dutyType, string filePath)
        {
            // A null type counts as empty. A missing bracket (-1) or one at index 0 leaves no
            // application type, so null is returned without any message.
            int bracket = (dutyType ?? "").IndexOf('(');
            if (bracket <= 0)
            {
                return null;
            }
            using (FormNewAppDialog dialog = new FormNewAppDialog())
            {
                // For "Chiller(Evaporator)" the application type checked is "Chiller".
                if (!dialog.OffersApplication(dutyType.Substring(0, bracket)))
                {
                    MessageBox.Show(this, "The licence does not include " + dutyType.Substring(0, bracket) + ".", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }
            }
            // For "Chiller(Cascade Condenser)" this gives "Cascade Condenser". With the spaces
            // removed, the case-insensitive parse then matches CascadeCondenser; TrimEnd strips
            // every trailing ')'.
            string hexType = dutyType.Substring(bracket + 1).TrimEnd(')');
            HeatExchangerFormType type;
            if (!Enum.TryParse(hexType.Replace(" ", ""), true, out type))
            {
                // Any type name that is not an enum member opens the X-range screen.
                type = HeatExchangerFormType.DENSinglePhase;
            }
            // hexType keeps its spaces here because it becomes the application name shown in the
            // title.
            return OpenApplication(type, dutyType.Substring(0, bracket), hexType, "", "", "", filePath);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Tools
        private void reportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild is FormHeatExchanger hx)
            {
                hx.GenerateReport();
            }
            else if (ActiveMdiChild is FormTMDutyScreen tm) tm.GenerateReport();
        }

        private void savingInExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild is FormHeatExchanger hx)
            {
                hx.SaveInExcel();
            }
            else if (ActiveMdiChild is FormTMDutyScreen tm) tm.SaveInExcel();
        }

        private void savingInExcelSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild is FormHeatExchanger hx)
            {
                hx.savingInExcelSettings();
            }
            else if (ActiveMdiChild is FormTMDutyScreen tm) tm.SavingInExcelSettings();
        }

        private void multiCalcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild is FormHeatExchanger hx)
            {
                hx.MultiCalcNew();
            }
            else if (ActiveMdiChild is FormTMDutyScreen tm) tm.MultiCalcNew();
        }

        private void multiCalcSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The settings dialog gets the active child's class name, or an empty string when no
            // screen is open.
            new FormMultiCalcSetting(ActiveMdiChild == null ? "" : ActiveMdiChild.GetType().Name).ShowDialog(this);
        }

        private void pressureDropToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild is FormHeatExchanger hx)
            {
                hx.PressureDropBrine();
            }
            else if (ActiveMdiChild is FormTMDutyScreen tm) tm.PressureDropBrine();
        }

        private void stockFilterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild is FormHeatExchanger hx)
            {
                // Stock filter exists only for FormHeatExchanger screens; on the X-range screen
                // the command does nothing.
                hx.ShowStockFilterNew();
            }
        }

        private void evapToCondToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The evaporator's selection is in FormHeatExchanger.tmpTransferInfo; the new condenser
            // of the same application reads it while isTransfer is set.
            if (ActiveMdiChild is FormEvaporator evaporator && FormHeatExchanger.etoCAvailable)
            {
                // Tag is the array OpenApplication stored: type, customer, reference, third
                // reference.
                string[] opened = (string[])evaporator.Tag;
                // The flag is true only during this synchronous call. The Show inside
                // OpenApplication runs the condenser's Load before the flag is cleared on the next
                // line.
                isTransfer = true;
                OpenApplication(HeatExchangerFormType.Condenser, opened[0], "Condenser", opened[1], opened[2], opened[3]);
                isTransfer = false;
            }
        }

        private void userDefinedFluidsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormUserDefinedFluidEditor editor = new FormUserDefinedFluidEditor())
            {
                // The lists are read back after the dialog closes, however it was closed.
                editor.ShowDialog(this);
                UserDefinedFluidListGas = editor.UserDefinedFluidListGas;
                UserDefinedFluidListLiquid = editor.UserDefinedFluidListLiquid;
            }
            // Every open screen rebuilds its fluid lists, not only the active one.
            foreach (Form child in MdiChildren)
            {
                if (child is FormHeatExchanger hx)
                {
                    hx.UpdateUserDefinedFluidList();
                }
                else if (child is FormTMDutyScreen tm)
                {
                    tm.UpdateUserDefinedFluidList(false);
                }
            }
        }

        private void personalSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FormPersonalSettings(this).ShowDialog(this);
        }

        private void showDescriptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The new state is mirrored in the menu check mark and sent to each open X-range
            // screen.
            showDesText = !showDesText;
            showDescriptionToolStripMenuItem.Checked = showDesText;
            foreach (Form f in MdiChildren)
            {
                if (f is FormTMDutyScreen tm) tm.SetToopTipTextforDescription(tm, showDesText);
            }
        }
        #endregion

        #region Units, currency, language
        private void UnitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;
            // Any sender other than the US, Metric or British items selects SI.
            UnitsSystem system = item == ToolStripMenuItemUnitsUS ? UnitsSystem.US : item == ToolStripMenuItemUnitsMetric ? UnitsSystem.Metric
                : item == ToolStripMenuItemUnitsB ? UnitsSystem.British : UnitsSystem.SI;
            // The second argument is true only for SI while an X-range screen is active, the case
            // that shows mass flows in kg/h.
            FormUnits.SetUnitsSystem(system, system == UnitsSystem.SI && ActiveMdiChild is FormTMDutyScreen);
            // The status bar shows the chosen menu item's text as the units name.
            UnitLabel = item.Text;
            ConvertFormUnits();
        }

        private void userDefinedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FormUserDefinedUnits(this).ShowDialog(this);
        }

        /// <summary>Each screen is converted under its own units; the active screen's stay loaded.</summary>
        public void ConvertFormUnits()
        {
            foreach (Form child in MdiChildren)
            {
                // Because the table is shared, it is reloaded for each child just before that
                // child converts.
                SetUnitsOf(child);
                if (child is FormHeatExchanger hx)
                {
                    hx.ConvertUnits();
                }
                else if (child is FormTMDutyScreen tm) tm.ConvertUnits();
            }
            // After the loop the table fits the last child, so it is loaded again for the active
            // one.
            SetUnitsOf(ActiveMdiChild);
        }

        private void FormMain_MdiChildActivate(object sender, EventArgs e)
        {
            // Switching screens reloads the table so the kg/h or kg/s choice follows the active
            // screen.
            SetUnitsOf(ActiveMdiChild);
        }

        /// <summary>
        /// Loads the units system in use as that screen shows it (FormUnits holds one table for
        /// all): the X-range screen shows SI mass flows in kg/h (ShowDefaultUnit), the others kg/s.
        /// </summary>
        private static void SetUnitsOf(Form child)
        {
            // Only the kg/h flag changes here; the units system stays the same. A null child is
            // not FormTMDutyScreen, so it gets kg/s.
            FormUnits.SetUnitsSystem(FormUnits.CurrentUnitsSystem, FormUnits.CurrentUnitsSystem == UnitsSystem.SI && child is FormTMDutyScreen);
        }

        private void CurrencyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The label is set first because each screen then reads it through CurrencyLabel.
            currencyToolStripStatusLabel.Text = ((ToolStripItem)sender).Text;
            foreach (Form f in MdiChildren)
            {
                if (f is FormTMDutyScreen tm)
                {
                    // Only X-range screens hold a currency; heat-exchanger screens are skipped.
                    tm.usedCurrent = CurrencyLabel;
                    tm.ConvertCurrency();
                }
            }
        }

        private void LanguageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;
            // item.Tag must hold a culture name. The new culture applies to the UI thread only.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)item.Tag);
            Language.SetLanguageSyetem(Thread.CurrentThread.CurrentUICulture);
            // Texts are re-read only when the language actually changed, but the language label is
            // updated in every case.
            if (Language.CurrentLanguageSystem.ToString() != Language.OldLanguageSystem.ToString())
            {
                UpdataFormMainUILanguage();
                UpdataFormHeatExchangerUILanguage();
            }
            LanguageLabel = item.Text;
        }

        /// <summary>Re-reads the main window's texts in the current UI language.</summary>
        public void UpdataFormMainUILanguage()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMain));
            resources.ApplyResources(this, "$this");
            // The status bar names the units and currency in use; it keeps them.
            foreach (ToolStrip strip in new ToolStrip[] { menuStrip1, toolStrip1 })
            {
                ApplyItemResources(resources, strip.Items);
            }
        }

        private static void ApplyItemResources(ComponentResourceManager resources, ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                // Separators are skipped and get no resources applied.
                if (item is ToolStripSeparator) continue;
                // The item's Name is used as its resource key.
                resources.ApplyResources(item, item.Name);
                if (item is ToolStripDropDownItem dropDown)
                {
                    // The recursion reaches nested drop-down items at any depth.
                    ApplyItemResources(resources, dropDown.DropDownItems);
                }
            }
        }

        /// <summary>Re-reads the texts of every open screen in the current UI language.</summary>
        public void UpdataFormHeatExchangerUILanguage()
        {
            foreach (Form child in MdiChildren)
            {
                if (child is FormHeatExchanger hx)
                {
                    hx.UpdateFormHeatExchangerUILanguage();
                }
                else if (child is FormTMDutyScreen tm) tm.UpdateFormHeatExchangerUILanguage();
            }
        }
        #endregion

        #region Product info, window, help
        private void codeInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenProductInfo(HeatExchangerFormType.CodeInfo, _denActivatedProduct);
        }

        private void technicalDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenProductInfo(HeatExchangerFormType.TechnicalData, _denActivatedProduct);
        }

        private void gplToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenProductInfo(HeatExchangerFormType.GPL, _denActivatedProduct);
        }

        private void gServicePLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenProductInfo(HeatExchangerFormType.GServicePL, _denActivatedProduct);
        }

        /// <summary>X-Dorrevia product information, from the New dialog or for the selected X-range product.</summary>
        private void OpenProductInfo(HeatExchangerFormType type, string product)
        {
            // Code information and technical data open as modal windows for the given product. GPL
            // and GServicePL both go to the Excel report, and the bool chooses GPL.
            if (type == HeatExchangerFormType.CodeInfo)
            {
                new FormCodeInformation(this, product).ShowDialog(this);
            }
            else if (type == HeatExchangerFormType.TechnicalData)
            {
                new FormTechnicalData(this, product).ShowDialog(this);
            }
            else
            {
                new ExcelReport().ShowGPLExcel(type == HeatExchangerFormType.GPL);
            }
        }

        private void cascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        private void tileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void termsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FormTC().ShowDialog(this);
        }

        private void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A manual check: unlike the background check at load, errors here are shown to
                // the user and a "no update" answer is reported.
                if (UpdateProvider.IsAvailable())
                {
                    DownloadUpdate();
                }
                else
                {
                    MessageBox.Show(this, "The program is up to date.", Text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>Offers the new version; UpdateProvider.Download puts its files into update\.</summary>
        private void DownloadUpdate()
        {
            // Any answer other than Yes ends the offer without downloading.
            if (MessageBox.Show(this, "A new version is available. Download it now?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                // The progress callback ignores its values, and the call runs on the UI thread
                // until the download finishes or throws.
                UpdateProvider.Download((file, downloaded, total) => { });
                MessageBox.Show(this, "The new version has been downloaded.", Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
    }
}
