/*
 * Builds a fixed-size dialog with two list boxes, add and remove buttons, and Set and Cancel
 * buttons, applying each control's properties from the form's resources.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace IxsaTia
{
    public class FormSavingInExcelSetting : Form
    {
        public string ApplicationType;
        public string HeatAppType;
        public string HeatModel;

        private IContainer components;
        private Panel panel1;
        private Button buttonSet;
        private Button buttonCancel;
        private ListBox listBox1;
        private Label label1;
        private Button buttonAdd;
        private ListBox listBox2;
        private Label label2;
        private Button buttonRemove;
        private Button buttonFullAdd;
        private Button buttonBasicAdd;

        public FormSavingInExcelSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the designer container only on an explicit Dispose call, not from a finalizer,
        /// then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSavingInExcelSetting));
            panel1 = new Panel();
            buttonBasicAdd = new Button();
            buttonFullAdd = new Button();
            listBox2 = new ListBox();
            label2 = new Label();
            buttonRemove = new Button();
            buttonAdd = new Button();
            label1 = new Label();
            listBox1 = new ListBox();
            buttonSet = new Button();
            buttonCancel = new Button();
            panel1.SuspendLayout();
            SuspendLayout();

            panel1.Controls.Add(buttonBasicAdd);
            panel1.Controls.Add(buttonFullAdd);
            panel1.Controls.Add(listBox2);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(buttonRemove);
            panel1.Controls.Add(buttonAdd);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(listBox1);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";

            resources.ApplyResources(buttonBasicAdd, "buttonBasicAdd");
            buttonBasicAdd.Name = "buttonBasicAdd";
            buttonBasicAdd.UseVisualStyleBackColor = true;

            resources.ApplyResources(buttonFullAdd, "buttonFullAdd");
            buttonFullAdd.Name = "buttonFullAdd";
            buttonFullAdd.UseVisualStyleBackColor = true;

            listBox2.FormattingEnabled = true;
            resources.ApplyResources(listBox2, "listBox2");
            listBox2.Name = "listBox2";

            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";

            resources.ApplyResources(buttonRemove, "buttonRemove");
            buttonRemove.Name = "buttonRemove";
            buttonRemove.UseVisualStyleBackColor = true;

            resources.ApplyResources(buttonAdd, "buttonAdd");
            buttonAdd.Name = "buttonAdd";
            buttonAdd.UseVisualStyleBackColor = true;

            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";

            listBox1.FormattingEnabled = true;
            resources.ApplyResources(listBox1, "listBox1");
            listBox1.Name = "listBox1";

            resources.ApplyResources(buttonSet, "buttonSet");
            buttonSet.Name = "buttonSet";
            buttonSet.UseVisualStyleBackColor = true;

            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = true;

            AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            Controls.Add(buttonCancel);
            Controls.Add(buttonSet);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormSavingInExcelSetting";
            ShowIcon = false;
            ShowInTaskbar = false;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
