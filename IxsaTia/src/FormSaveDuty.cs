/*
 * Saves the shared Duty instance as a .dat file in a folder under Duties beside the executable. On
 * load, the folder combo lists the existing subfolders by name. Edits to either the name box or
 * the folder combo rerun one validation handler, which shows a red message and disables Save when
 * the name is empty, already used in that folder, or holds invalid file-name characters. Saving
 * creates the folder if needed, sets the duty's name and file location, writes the file and closes
 * with a Yes result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace IxsaTia
{
    public class FormSaveDuty : Form
    {
        private IContainer components;
        private TextBox tbDutyName;
        private Label lblDutyName;
        private Button btnSave;
        private Button btnCancel;
        private Label lblMessage;
        private Label lblDutyFolder;
        private ContextMenuStrip contextMenuStrip1;
        private ComboBox cbDutyFolder;

        /// <summary>
        /// Messages come from FormLanguage's resources, not this form's, so the keys used below
        /// must exist there.
        /// </summary>
        private readonly ComponentResourceManager _resHeat = new ComponentResourceManager(typeof(FormLanguage));

        public FormSaveDuty()
        {
            InitializeComponent();
        }

        private void FormSaveDuty_Load(object sender, EventArgs e)
        {
            // The combo holds bare folder names, not full paths; the save and validation code
            // rebuild the path from them.
            cbDutyFolder.DataSource = GetAllDutiesFolder();
        }

        private List<string> GetAllDutiesFolder()
        {
            List<string> dutiesFolders = new List<string>();
            string dutiesPath = Application.StartupPath + "\\Duties";
            
            // With no Duties folder the list is empty and the folder name is typed in instead.
            if (!Directory.Exists(dutiesPath))
            {
                return dutiesFolders;
            }

            string[] folders = Directory.GetDirectories(dutiesPath);

            foreach (string path in folders)
            {
                // Path.GetFileName on a directory path returns its last segment, so
                // ...\Duties\Night is listed as Night.
                dutiesFolders.Add(Path.GetFileName(path)); ;
            }

            return dutiesFolders;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The combo text is used, so a typed folder name works as well as a listed one; the
            // folder is created on first save.
            string pathFolder = Application.StartupPath + "\\Duties\\" + cbDutyFolder.Text;
            if (!Directory.Exists(pathFolder))
            {
                Directory.CreateDirectory(pathFolder);
            }

            // For example, folder Night and name Shift1 give StartupPath\Duties\Night\Shift1.dat.
            string pathDutyFile = pathFolder + "\\" + tbDutyName.Text + ".dat";

            // The library file names itself: FormLoadDuty's editor finds the file again by DutyName.
            Duty.GetInstance().DutyName = tbDutyName.Text;
            // The instance's name and location are set before Save is called with that same path.
            Duty.GetInstance().DutyFileLocation = pathDutyFile;
            Duty.GetInstance().Save(pathDutyFile);

            // Yes tells the caller the duty was written; Cancel closes without setting a result.
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void tbDutyName_TextChanged(object sender, EventArgs e)
        {
            lblMessage.Text = "";
            btnSave.Enabled = true;

            // Checks run in order and each failure overwrites the message, so invalid characters
            // outrank an existing file, which outranks an empty name; any failure disables Save.
            if (tbDutyName.Text == "")
            {
                lblMessage.Text = _resHeat.GetString("EnterDutyName");
                btnSave.Enabled = false;
            }

            // This builds the same path as btnSave_Click. The folder combo's TextChanged also runs
            // this handler, so choosing another folder checks again for a clash there.
            if (File.Exists(Application.StartupPath + "\\Duties\\" + cbDutyFolder.Text + "\\" + tbDutyName.Text + ".dat"))
            {
                lblMessage.Text = _resHeat.GetString("AnotherDutyName");
                btnSave.Enabled = false;
            }

            if (tbDutyName.Text.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                lblMessage.Text = _resHeat.GetString("InvalidDutyName");
                btnSave.Enabled = false;
            }
        }

        /// <summary>
        /// Disposes the components container, which owns the context menu strip, before the base
        /// form is disposed.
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
        /// Layout and texts come from this form's own resources. Both the name box and the folder
        /// combo are wired to the same validation handler.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSaveDuty));
            tbDutyName = new TextBox();
            lblDutyName = new Label();
            btnSave = new Button();
            btnCancel = new Button();
            lblMessage = new Label();
            lblDutyFolder = new Label();
            contextMenuStrip1 = new ContextMenuStrip(components);
            cbDutyFolder = new ComboBox();
            SuspendLayout();

            resources.ApplyResources(tbDutyName, "tbDutyName");
            tbDutyName.Name = "tbDutyName";
            tbDutyName.TextChanged += new EventHandler(tbDutyName_TextChanged);

            resources.ApplyResources(lblDutyName, "lblDutyName");
            lblDutyName.Name = "lblDutyName";

            resources.ApplyResources(btnSave, "btnSave");
            btnSave.Name = "btnSave";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new EventHandler(btnSave_Click);

            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);

            resources.ApplyResources(lblMessage, "lblMessage");
            lblMessage.ForeColor = Color.Red;
            lblMessage.Name = "lblMessage";

            resources.ApplyResources(lblDutyFolder, "lblDutyFolder");
            lblDutyFolder.Name = "lblDutyFolder";

            contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(contextMenuStrip1, "contextMenuStrip1");

            cbDutyFolder.FormattingEnabled = true;
            resources.ApplyResources(cbDutyFolder, "cbDutyFolder");
            cbDutyFolder.Name = "cbDutyFolder";
            cbDutyFolder.TextChanged += new EventHandler(tbDutyName_TextChanged);

            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(cbDutyFolder);
            Controls.Add(lblDutyFolder);
            Controls.Add(lblMessage);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Controls.Add(lblDutyName);
            Controls.Add(tbDutyName);
            Name = "FormSaveDuty";
            Load += new EventHandler(FormSaveDuty_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
