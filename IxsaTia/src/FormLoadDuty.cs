/*
 * Lets the user pick a folder of saved cases under a root directory, then a ".dat" case in that
 * folder. Each pick opens the case into the shared Duty object and redraws four read-only
 * name/value grids. Control runs from SetupDutyFolderList to the folder combo's handler, which
 * sets dutyFolder and calls SetupDutyList. Binding that list then fires the case combo's handler,
 * which calls Duty.Open and RefreshDutyDisplay. Every file path is built from dir and dutyFolder,
 * so dir must be set before the folder list is bound. Double-clicking a row opens FormDutyEdit for
 * that row, and Delete removes the selected file and rebinds the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace IxsaTia
{
    /// <summary>
    /// Dialog for choosing a saved design case. Selecting a case immediately opens it into the
    /// shared Duty instance, so the grids and the caller both see that case even before Load is
    /// pressed.
    /// </summary>
    public class FormLoadDuty : Form
    {
        private IContainer components;
        /// <summary>
        /// Holds the case names of the folder in dutyFolder; its selection handler is the only
        /// place that loads a case and records its name in Duty.
        /// </summary>
        private ComboBox cbDuties;
        private Button btnDelete;
        private Button btnLoad;
        private Button btnCancel;
        private TabControl tabControlDuty;
        private TabPage tabPageBasic;
        private TabPage tabPageOptions;
        private TabPage tabPageConfig;
        /// <summary>
        /// Each grid is bound to a two-column table: a label in column 0 and the Duty value as text
        /// in column 1.
        /// </summary>
        private DataGridView dgvBasic;
        private DataGridView dgvOptions;
        private DataGridView dgvConfig;
        private Label lblDuty;
        private TabPage tabPage2AC;
        private DataGridView dgv2AC;
        private Label lblDutyFolder;
        /// <summary>
        /// Entries are folder names relative to dir, not full paths, with an optional empty entry
        /// for dir itself.
        /// </summary>
        private ComboBox cbDutyFolder;

        /// <summary>
        /// Root folder of the saved cases. Set it to the same path passed to SetupDutyFolderList,
        /// because the folder handler builds paths from this field, not from that argument.
        /// </summary>
        public string dir = "";

        /// <summary>
        /// Message text comes from FormLanguage's resources, so the "DeleteDuty" and
        /// "ConfirmDelete" keys must exist there.
        /// </summary>
        private readonly ComponentResourceManager _resHeat = new(typeof(FormLanguage));

        /// <summary>
        /// Full path of the folder now shown, and the base of every case path in this form.
        /// Example: with dir "R" and the entry "A" selected, dutyFolder is "R\A", and case "X"
        /// resolves to "R\A\X.dat".
        /// </summary>
        private string dutyFolder = "";

        /// <summary>
        /// Builds the controls only; no folder is listed and no case is opened until
        /// SetupDutyFolderList is called.
        /// </summary>
        public FormLoadDuty()
        {
            InitializeComponent();
        }

        private void FormLoadDuty_Load(object sender, EventArgs e)
        {
            // Only these three grids open the value editor on double-click.
            dgvBasic.CellMouseDoubleClick += dgv_CellMouseDoubleClick;
            dgvConfig.CellMouseDoubleClick += dgv_CellMouseDoubleClick;
            dgvOptions.CellMouseDoubleClick += dgv_CellMouseDoubleClick;
        }

        public void SetupDutyFolderList(string dirName)
        {
            // Assigning DataSource raises SelectedIndexChanged. That reloads the case list and
            // opens the first case, so dir must already be set.
            cbDutyFolder.DataSource = GetAllDutiesFolder(dirName);
        }

        /// <summary>
        /// Lists subfolders by name. A leading empty entry stands for the root folder itself and is
        /// added only when the root directly holds a file whose path contains ".dat".
        /// </summary>
        private List<string> GetAllDutiesFolder(string dir)
        {
            // The optional root entry is added before any subfolder, so when it exists it sits at
            // index 0 and is the first folder bound and opened.
            List<string> duties = new();

            // Both calls list only the top level and return full paths. A missing dir throws
            // DirectoryNotFoundException out of this method and out of SetupDutyFolderList.
            string[] dirs = Directory.GetDirectories(dir);
            string[] files = Directory.GetFiles(dir);

            foreach (string d in files)
            {
                // Contains tests the whole path, so a file such as "x.dat.bak" makes the root
                // appear here even though GetAllDuties, which uses EndsWith, would list nothing
                // from it.
                if (d.Contains(".dat"))
                {
                    duties.Add("");
                    // Stops after the first match, so the root appears at most once.
                    break;
                }
            }

            foreach (string d in dirs)
            {
                // For a directory path, GetFileName returns its last segment, the folder's own
                // name, which the handler later joins back onto dir.
                duties.Add(Path.GetFileName(d));
            }
            return duties;
        }

        /// <summary>
        /// Fires both when SetupDutyFolderList binds the list and when the user picks another
        /// folder. Text is the selected entry's text because the combo is a drop-down list.
        /// </summary>
        private void cbDutyFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With the empty root entry this yields dir plus a trailing backslash, which still
            // names the root folder.
            dutyFolder = dir + "\\" + cbDutyFolder.Text;
            // Must follow the dutyFolder assignment, because GetAllDuties lists the folder named
            // by that field.
            SetupDutyList();
        }

        /// <summary>
        /// Opens the editor for the clicked row, passing the case file, the row's label text and
        /// its current value. On OK the file is reopened so the grids show what the editor saved.
        /// </summary>
        private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The same object the case selection handler filled, so DutyName here is the last case
            // selected in cbDuties.
            Duty duty = Duty.GetInstance();
            DataGridView dgv = (DataGridView)sender;
            // Row and column headers are hidden in InitializeComponent, so the clicked cell lies
            // in a data row of the bound table.
            int rowIndex = e.RowIndex;

            FormDutyEdit form = new();

            // The path relies on DutyName, which is set only when a case is selected in cbDuties.
            form.SetControls(dutyFolder + "\\" + duty.DutyName + ".dat",
                dgv.Rows[rowIndex].Cells[0].Value.ToString(),
                dgv.Rows[rowIndex].Cells[1].Value.ToString());

            // Only OK reloads. Any other result leaves both Duty and the grids as they were before
            // the double-click.
            if (form.ShowDialog() == DialogResult.OK)
            {
                // Built exactly as the path handed to the editor, so the file read back is the one
                // the editor was given.
                string filename = dutyFolder + "\\" + duty.DutyName + ".dat";
                duty.Open(filename);

                // Rebinds all four grids, not only the one that was double-clicked.
                RefreshDutyDisplay();
            }
        }

        /// <summary>
        /// Reads dutyFolder, so it only lists the right folder after the folder handler has run at
        /// least once.
        /// </summary>
        public void SetupDutyList()
        {
            // Like the folder list, this assignment fires the selection handler and opens the
            // first listed case.
            cbDuties.DataSource = GetAllDuties();
        }

        /// <summary>
        /// Returns case names without the extension. An empty folder gives an empty list, and then
        /// nothing is opened.
        /// </summary>
        private List<string> GetAllDuties()
        {
            // Order follows Directory.GetFiles, and the first entry is the case that gets opened
            // when the list is bound.
            List<string> duties = new();

            // Throws if dutyFolder no longer exists, for example when the folder was removed after
            // the folder list was built.
            string[] files = Directory.GetFiles(dutyFolder);

            foreach (string d in files)
            {
                // EndsWith(string) is case-sensitive, so a file named "X.DAT" is not listed.
                if (d.EndsWith(".dat"))
                {
                    // Only the last extension is removed, so "X.v2.dat" is listed as "X.v2", and
                    // adding ".dat" back in the handlers reaches the same file.
                    duties.Add(Path.GetFileNameWithoutExtension(d));
                }
            }
            return duties;
        }
        /// <summary>
        /// Fires on every binding of the list, including after a delete, and on each user pick.
        /// </summary>
        private void cbDuties_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null or empty selection leaves both the loaded case and the grids unchanged.
            if (cbDuties.SelectedItem != null && cbDuties.SelectedItem.ToString() != "")
            {

                // This is the only place in the form that changes btnLoad.Enabled.
                btnLoad.Enabled = true;

                string dutyName = cbDuties.SelectedItem.ToString();
                // Example: dutyFolder "R\A" and selection "X" give "R\A\X.dat", the same path the
                // delete and edit handlers build.
                string filename = dutyFolder + "\\" + dutyName + ".dat";

                Duty duty = Duty.GetInstance();
                // If Open throws, the two assignments below are skipped, and DutyName keeps the
                // previous case's name.
                duty.Open(filename);
                // Name and location are assigned after Open. The double-click editor rebuilds the
                // file path from DutyName.
                duty.DutyName = dutyName;
                duty.DutyFileLocation = filename;

                RefreshDutyDisplay();
            }
        }
        /// <summary>
        /// Wired to btnLoad's Click event in InitializeComponent.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Yes tells the caller that the shared Duty now holds the chosen case.
            DialogResult = DialogResult.Yes;
            // Setting DialogResult already closes a modal form; Close is called as well.
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing a modal form this way reports Cancel, but the shared Duty keeps whichever
            // case was last selected.
            Close();
        }

        /// <summary>
        /// Deletes the file behind the selected entry after a Yes/No prompt; a null selection does
        /// nothing.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (cbDuties.SelectedItem != null)
            {
                // The prompt is the "DeleteDuty" text followed by the name in parentheses and a
                // question mark. For case "X" the text ends in "(X)?".
                if (MessageBox.Show(_resHeat.GetString("DeleteDuty") + "(" + cbDuties.SelectedItem.ToString() + ")?",
                    _resHeat.GetString("ConfirmDelete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    string dutyName = cbDuties.SelectedItem.ToString();
                    // Same construction as the selection handler, so the file removed is the one
                    // that was last opened for this entry.
                    string filename = dutyFolder + "\\" + dutyName + ".dat";

                    // The file is removed only after the user confirms.
                    File.Delete(filename);

                    // Re-reading the folder fires the selection handler, which opens the next
                    // remaining case. If none remain, the grids keep the deleted case's values.
                    cbDuties.DataSource = GetAllDuties();

                }
            }
        }
        /// <summary>
        /// Rebuilds all four grids from the shared Duty as two-column name/value tables. Each call
        /// creates new tables, so no rows carry over from the previous case.
        /// </summary>
        private void RefreshDutyDisplay()
        {
            // Every value shown is read from this one object at the moment of the call, so the
            // grids reflect the most recent Open.
            Duty duty = Duty.GetInstance();

            // dgvBasic
            DataTable dataTable = new();
            // Unnamed columns default to type string, so each property is stored as text, a bool
            // as "True" or "False". The editor later receives that text.
            dataTable.Columns.Add();
            dataTable.Columns.Add();

            // The first-column text is what the double-click passes to the editor, so renaming a
            // label changes what the editor receives.
            dataTable.Rows.Add("Language", duty.Language);
            dataTable.Rows.Add("Unit", duty.Unit);
            dataTable.Rows.Add("Mode", duty.Mode);
            dataTable.Rows.Add("PerformanceMode", duty.PerformanceMode);

            dataTable.Rows.Add("HeatExchanger", duty.HeatExchanger);
            dataTable.Rows.Add("HeatExchanger2", duty.HeatExchanger2);
            dataTable.Rows.Add("Fluid1", duty.Fluid1);
            dataTable.Rows.Add("Fluid2", duty.Fluid2);

            dataTable.Rows.Add("Phase1", duty.Phase1);
            dataTable.Rows.Add("Phase2", duty.Phase2);
            dataTable.Rows.Add("Pressure1", duty.Pressure1);
            dataTable.Rows.Add("Pressure2", duty.Pressure2);
            dataTable.Rows.Add("Concentration1", duty.Concentration1);
            dataTable.Rows.Add("Concentration2", duty.Concentration2);

            dataTable.Rows.Add("Load", duty.Load);
            dataTable.Rows.Add("Margin", duty.Margin);
            dataTable.Rows.Add("InletTemp1", duty.InletTemp1);
            dataTable.Rows.Add("InletTemp2", duty.InletTemp2);
            dataTable.Rows.Add("OutletTemp1", duty.OutletTemp1);
            dataTable.Rows.Add("OutletTemp2", duty.OutletTemp2);

            dataTable.Rows.Add("IsMassFlowRate1", duty.IsMassFlowRate1);
            dataTable.Rows.Add("IsMassFlowRate2", duty.IsMassFlowRate2);

            dataTable.Rows.Add("FlowRate1", duty.FlowRate1);
            dataTable.Rows.Add("FlowRate2", duty.FlowRate2);
            dataTable.Rows.Add("MaxDP1", duty.MaxDP1);
            dataTable.Rows.Add("MaxDP2", duty.MaxDP2);

            dataTable.Rows.Add("PassNumber1", duty.PassNumber1);
            dataTable.Rows.Add("PassNumber2", duty.PassNumber2);
            dataTable.Rows.Add("PlateNumber", duty.PlateNumber);
            dataTable.Rows.Add("PlateNumber2", duty.PlateNumber2);

            dataTable.Rows.Add("isMassFlowAC", duty.isMassFlowAC);
            dataTable.Rows.Add("FlowRateAC", duty.FlowRateAC);
            dataTable.Rows.Add("MaxDPAC", duty.MaxDPAC);

            dgvBasic.DataSource = dataTable;
            // Widths are set after binding because the grid creates its columns from the table
            // only when DataSource is assigned.
            dgvBasic.Columns[0].Width = 200;
            dgvBasic.Columns[1].Width = 200;

            // dgvOptions
            DataTable dataTable2 = new();
            // Options tab: same two-column layout as dgvBasic; the row order here is the order
            // shown.
            dataTable2.Columns.Add();
            dataTable2.Columns.Add();

            dataTable2.Rows.Add("Pricelist", duty.Pricelist);
            dataTable2.Rows.Add("Fouling", duty.Fouling);
            dataTable2.Rows.Add("IsCocurrent", duty.IsCocurrent);
            dataTable2.Rows.Add("IsParallel", duty.IsParallel);
            dataTable2.Rows.Add("MaxUnits", duty.MaxUnits);
            dataTable2.Rows.Add("isSizeLimitation", duty.isSizeLimitation);
            dataTable2.Rows.Add("heightLimitation", duty.heightLimitation);
            dataTable2.Rows.Add("widthLimitation", duty.widthLimitation);
            dataTable2.Rows.Add("PlateMaterial", duty.PlateMaterial);
            dataTable2.Rows.Add("isPlateThickness", duty.isPlateThickness);
            dataTable2.Rows.Add("PlateThickness", duty.PlateThickness);
            dataTable2.Rows.Add("GasketMaterial", duty.GasketMaterial);
            dataTable2.Rows.Add("DeliveryConcept", duty.DeliveryConcept);
            dataTable2.Rows.Add("ApproveType", duty.ApproveType);
            dataTable2.Rows.Add("MaxDesignPressureSide1", duty.MaxDesignPressureSide1);
            dataTable2.Rows.Add("MaxDesignPressureSide2", duty.MaxDesignPressureSide2);
            dataTable2.Rows.Add("MaxDesignTemp", duty.MaxDesignTemp);
            dataTable2.Rows.Add("MinDesignTemp", duty.MinDesignTemp);
            dataTable2.Rows.Add("MaxPortVelocity", duty.MaxPortVelocity);
            dataTable2.Rows.Add("ConnectionType", duty.ConnectionType);
            dataTable2.Rows.Add("ConnectionSize", duty.ConnectionSize);
            dataTable2.Rows.Add("Items", duty.Items);

            dgvOptions.DataSource = dataTable2;
            dgvOptions.Columns[0].Width = 200;
            dgvOptions.Columns[1].Width = 200;

            // dgvConfig
            DataTable dataTable3 = new();
            // Config tab, which also holds the AC and per-exchanger pass, channel and type rows
            // below.
            dataTable3.Columns.Add();
            dataTable3.Columns.Add();

            dataTable3.Rows.Add("ConfigTabNo", duty.ConfigTabNo);
            dataTable3.Rows.Add("CalcChType", duty.CalcChType);
            dataTable3.Rows.Add("stPass1", duty.stPass1);
            dataTable3.Rows.Add("stPass2", duty.stPass2);

            dataTable3.Rows.Add("stChannel1", duty.stChannel1);
            dataTable3.Rows.Add("stChannel2", duty.stChannel2);

            dataTable3.Rows.Add("asyChannel1Side1", duty.asyChannel1Side1);
            dataTable3.Rows.Add("asyChannel2Side1", duty.asyChannel2Side1);
            dataTable3.Rows.Add("asyChannel1Side2", duty.asyChannel1Side2);
            dataTable3.Rows.Add("asyChannel2Side2", duty.asyChannel2Side2);

            dataTable3.Rows.Add("mixedPass1", duty.mixedPass1);
            dataTable3.Rows.Add("mixedPass2", duty.mixedPass2);

            dataTable3.Rows.Add("mixedChannel1Side1", duty.mixedChannel1Side1);
            dataTable3.Rows.Add("mixedChannel2Side1", duty.mixedChannel2Side1);
            dataTable3.Rows.Add("mixedChannel1Side2", duty.mixedChannel1Side2);
            dataTable3.Rows.Add("mixedChannel2Side2", duty.mixedChannel2Side2);

            dataTable3.Rows.Add("isStandard", duty.isStandard);
            dataTable3.Rows.Add("isMixedAllowed", duty.isMixedAllowed);

            dataTable3.Rows.Add("isOneChannelMore", duty.isOneChannelMore);
            dataTable3.Rows.Add("OneChannelMore", duty.OneChannelMore);

            dataTable3.Rows.Add("isHasBiggestConn", duty.isHasBiggestConn);
            dataTable3.Rows.Add("HasBiggestConn", duty.HasBiggestConn);

            dataTable3.Rows.Add("isHasBiggestGap", duty.isHasBiggestGap);
            dataTable3.Rows.Add("HasBiggestGap", duty.HasBiggestGap);

            //AC
            dataTable3.Rows.Add("isAC", duty.isAC);
            dataTable3.Rows.Add("isNormalor2AC", duty.isNormalor2AC);
            // The label text differs from the property name here. The editor receives the label.
            dataTable3.Rows.Add("isOne2PassHex", duty.One2passHEX);
            dataTable3.Rows.Add("isSeparated1passHex", duty.Separated1passHex);
            dataTable3.Rows.Add("HEX1Side1Pass1", duty.HEX1Side1Pass1);
            dataTable3.Rows.Add("HEX1Side1Ch1", duty.HEX1Side1Ch1);
            dataTable3.Rows.Add("HEX1Side1Type1", duty.HEX1Side1Type1);
            dataTable3.Rows.Add("HEX1Side1Pass2", duty.HEX1Side1Pass2);
            dataTable3.Rows.Add("HEX1Side1Ch2", duty.HEX1Side1Ch2);
            dataTable3.Rows.Add("HEX1Side1Type2", duty.HEX1Side1Type2);
            dataTable3.Rows.Add("HEX1Side2Pass1", duty.HEX1Side2Pass1);
            dataTable3.Rows.Add("HEX1Side2Ch1", duty.HEX1Side2Ch1);
            dataTable3.Rows.Add("HEX1Side2Type1", duty.HEX1Side2Type1);
            dataTable3.Rows.Add("HEX1Side2Pass2", duty.HEX1Side2Pass2);
            dataTable3.Rows.Add("HEX1Side2Ch2", duty.HEX1Side2Ch2);
            dataTable3.Rows.Add("HEX1Side2Type2", duty.HEX1Side2Type2);
            dataTable3.Rows.Add("HEX2Side1Pass1", duty.HEX2Side1Pass1);
            dataTable3.Rows.Add("HEX2Side1Ch1", duty.HEX2Side1Ch1);
            dataTable3.Rows.Add("HEX2Side1Type1", duty.HEX2Side1Type1);
            dataTable3.Rows.Add("HEX2Side1Pass2", duty.HEX2Side1Pass2);
            dataTable3.Rows.Add("HEX2Side1Ch2", duty.HEX2Side1Ch2);
            dataTable3.Rows.Add("HEX2Side1Type2", duty.HEX2Side1Type2);
            dataTable3.Rows.Add("HEX2Side2Pass1", duty.HEX2Side2Pass1);
            dataTable3.Rows.Add("HEX2Side2Ch1", duty.HEX2Side2Ch1);
            dataTable3.Rows.Add("HEX2Side2Type1", duty.HEX2Side2Type1);
            dataTable3.Rows.Add("HEX2Side2Pass2", duty.HEX2Side2Pass2);
            dataTable3.Rows.Add("HEX2Side2Ch2", duty.HEX2Side2Ch2);
            dataTable3.Rows.Add("HEX2Side2Type2", duty.HEX2Side2Type2);

            dgvConfig.DataSource = dataTable3;
            dgvConfig.Columns[0].Width = 200;
            dgvConfig.Columns[1].Width = 200;

            // dgv2AC
            DataTable dataTable4 = new();
            // Second AC tab. It follows the same layout, but it is the one grid with no
            // double-click handler.
            dataTable4.Columns.Add();
            dataTable4.Columns.Add();

            // Labels in this table start with "2AC", while the properties use the "TwoAC" prefix.
            dataTable4.Rows.Add("2ACCalcMode", duty.TwoACCalcMode);

            dataTable4.Rows.Add("2ACHeatLoad1Per", duty.TwoACHeatLoad1Per);
            dataTable4.Rows.Add("2ACHeatLoad2Per", duty.TwoACHeatLoad2Per);

            // The "Is" labels differ from their properties, which start with a lowercase "is".
            dataTable4.Rows.Add("Is2ACeachMargin", duty.is2ACeachMargin);
            dataTable4.Rows.Add("2ACeachMargin1", duty.TwoACeachMargin1);
            dataTable4.Rows.Add("2ACeachMargin2", duty.TwoACeachMargin2);

            dataTable4.Rows.Add("Is2ACeachDP", duty.is2ACeachDP);
            dataTable4.Rows.Add("2ACHex1maxDPH", duty.TwoACHex1maxDPH);
            dataTable4.Rows.Add("2ACHex1maxDPC", duty.TwoACHex1maxDPC);
            dataTable4.Rows.Add("2ACHex2maxDPH", duty.TwoACHex2maxDPH);
            dataTable4.Rows.Add("2ACHex2maxDPC", duty.TwoACHex2maxDPC);

            dataTable4.Rows.Add("2ACCirculHWTin", duty.TwoACCirculHWTin);
            dataTable4.Rows.Add("2ACCirculationFlowRate", duty.TwoACCirculationFlowRate);
            dataTable4.Rows.Add("2ACCirculHWGin", duty.TwoACCirculHWGin);
            dataTable4.Rows.Add("2ACCirculHWGinPer", duty.TwoACCirculHWGinPer);

            dataTable4.Rows.Add("2ACCenterHeatingTin", duty.TwoACCenterHeatingTin);
            dataTable4.Rows.Add("2ACCenterHeatingFlowRate", duty.TwoACCenterHeatingFlowRate);
            dataTable4.Rows.Add("2ACCenterHeatingGin", duty.TwoACCenterHeatingGin);

            dgv2AC.DataSource = dataTable4;
            dgv2AC.Columns[0].Width = 200;
            // Widths must be set after binding, as for the other grids, because the columns only
            // exist once DataSource is assigned.
            dgv2AC.Columns[1].Width = 200;
        }

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base form dispose itself
        /// and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and applies their layout and text from FormLoadDuty's resources. It
        /// wires both combo boxes' selection handlers and the three buttons' Click handlers; the
        /// grids' double-click handlers are added later, in FormLoadDuty_Load. All four grids are
        /// read-only, with no header row or column and no adding or deleting of rows, so values
        /// change only through FormDutyEdit. Layout is suspended while controls are added and
        /// resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new(typeof(FormLoadDuty));
            cbDuties = new ComboBox();
            btnDelete = new Button();
            btnLoad = new Button();
            btnCancel = new Button();
            tabControlDuty = new TabControl();
            tabPageBasic = new TabPage();
            dgvBasic = new DataGridView();
            tabPageOptions = new TabPage();
            dgvOptions = new DataGridView();
            tabPageConfig = new TabPage();
            dgvConfig = new DataGridView();
            tabPage2AC = new TabPage();
            dgv2AC = new DataGridView();
            lblDuty = new Label();
            lblDutyFolder = new Label();
            cbDutyFolder = new ComboBox();
            tabControlDuty.SuspendLayout();
            tabPageBasic.SuspendLayout();
            ((ISupportInitialize)dgvBasic).BeginInit();
            tabPageOptions.SuspendLayout();
            ((ISupportInitialize)dgvOptions).BeginInit();
            tabPageConfig.SuspendLayout();
            ((ISupportInitialize)dgvConfig).BeginInit();
            tabPage2AC.SuspendLayout();
            ((ISupportInitialize)dgv2AC).BeginInit();
            SuspendLayout();
            // cbDuties
            cbDuties.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDuties.FormattingEnabled = true;
            resources.ApplyResources(cbDuties, "cbDuties");
            cbDuties.Name = "cbDuties";
            cbDuties.SelectedIndexChanged += cbDuties_SelectedIndexChanged;
            // btnDelete
            resources.ApplyResources(btnDelete, "btnDelete");
            btnDelete.Name = "btnDelete";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += btnDelete_Click;
            // btnLoad
            resources.ApplyResources(btnLoad, "btnLoad");
            btnLoad.Name = "btnLoad";
            btnLoad.UseVisualStyleBackColor = true;
            btnLoad.Click += btnOpen_Click;
            // btnCancel
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // tabControlDuty
            tabControlDuty.Controls.Add(tabPageBasic);
            tabControlDuty.Controls.Add(tabPageOptions);
            tabControlDuty.Controls.Add(tabPageConfig);
            tabControlDuty.Controls.Add(tabPage2AC);
            resources.ApplyResources(tabControlDuty, "tabControlDuty");
            tabControlDuty.Name = "tabControlDuty";
            tabControlDuty.SelectedIndex = 0;
            // tabPageBasic
            tabPageBasic.Controls.Add(dgvBasic);
            resources.ApplyResources(tabPageBasic, "tabPageBasic");
            tabPageBasic.Name = "tabPageBasic";
            tabPageBasic.UseVisualStyleBackColor = true;
            // dgvBasic
            dgvBasic.AllowUserToAddRows = false;
            dgvBasic.AllowUserToDeleteRows = false;
            dgvBasic.BackgroundColor = Color.White;
            dgvBasic.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvBasic.ColumnHeadersVisible = false;
            resources.ApplyResources(dgvBasic, "dgvBasic");
            dgvBasic.Name = "dgvBasic";
            dgvBasic.ReadOnly = true;
            dgvBasic.RowHeadersVisible = false;
            // tabPageOptions
            tabPageOptions.Controls.Add(dgvOptions);
            resources.ApplyResources(tabPageOptions, "tabPageOptions");
            tabPageOptions.Name = "tabPageOptions";
            tabPageOptions.UseVisualStyleBackColor = true;
            // dgvOptions
            dgvOptions.AllowUserToAddRows = false;
            dgvOptions.AllowUserToDeleteRows = false;
            dgvOptions.BackgroundColor = Color.White;
            dgvOptions.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvOptions.ColumnHeadersVisible = false;
            resources.ApplyResources(dgvOptions, "dgvOptions");
            dgvOptions.Name = "dgvOptions";
            dgvOptions.ReadOnly = true;
            dgvOptions.RowHeadersVisible = false;
            // tabPageConfig
            tabPageConfig.Controls.Add(dgvConfig);
            resources.ApplyResources(tabPageConfig, "tabPageConfig");
            tabPageConfig.Name = "tabPageConfig";
            tabPageConfig.UseVisualStyleBackColor = true;
            // dgvConfig
            dgvConfig.AllowUserToAddRows = false;
            dgvConfig.AllowUserToDeleteRows = false;
            dgvConfig.BackgroundColor = Color.White;
            dgvConfig.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvConfig.ColumnHeadersVisible = false;
            resources.ApplyResources(dgvConfig, "dgvConfig");
            dgvConfig.Name = "dgvConfig";
            dgvConfig.ReadOnly = true;
            dgvConfig.RowHeadersVisible = false;
            // tabPage2AC
            tabPage2AC.Controls.Add(dgv2AC);
            resources.ApplyResources(tabPage2AC, "tabPage2AC");
            tabPage2AC.Name = "tabPage2AC";
            tabPage2AC.UseVisualStyleBackColor = true;
            // dgv2AC
            dgv2AC.AllowUserToAddRows = false;
            dgv2AC.AllowUserToDeleteRows = false;
            dgv2AC.BackgroundColor = Color.White;
            dgv2AC.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv2AC.ColumnHeadersVisible = false;
            resources.ApplyResources(dgv2AC, "dgv2AC");
            dgv2AC.Name = "dgv2AC";
            dgv2AC.ReadOnly = true;
            dgv2AC.RowHeadersVisible = false;
            // lblDuty
            resources.ApplyResources(lblDuty, "lblDuty");
            lblDuty.Name = "lblDuty";
            // lblDutyFolder
            resources.ApplyResources(lblDutyFolder, "lblDutyFolder");
            lblDutyFolder.Name = "lblDutyFolder";
            // cbDutyFolder
            cbDutyFolder.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDutyFolder.FormattingEnabled = true;
            resources.ApplyResources(cbDutyFolder, "cbDutyFolder");
            cbDutyFolder.Name = "cbDutyFolder";
            cbDutyFolder.SelectedIndexChanged += cbDutyFolder_SelectedIndexChanged;
            // FormLoadDuty
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lblDutyFolder);
            Controls.Add(cbDutyFolder);
            Controls.Add(lblDuty);
            Controls.Add(tabControlDuty);
            Controls.Add(btnCancel);
            Controls.Add(btnLoad);
            Controls.Add(btnDelete);
            Controls.Add(cbDuties);
            Name = "FormLoadDuty";
            Load += FormLoadDuty_Load;
            tabControlDuty.ResumeLayout(false);
            tabPageBasic.ResumeLayout(false);
            ((ISupportInitialize)dgvBasic).EndInit();
            tabPageOptions.ResumeLayout(false);
            ((ISupportInitialize)dgvOptions).EndInit();
            tabPageConfig.ResumeLayout(false);
            ((ISupportInitialize)dgvConfig).EndInit();
            tabPage2AC.ResumeLayout(false);
            ((ISupportInitialize)dgv2AC).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
