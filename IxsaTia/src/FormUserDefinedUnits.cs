/*
 * Declares the designer half of the units dialog: the components container, one drop-down-list
 * combo box with its label for each quantity, and Set, Cancel and Close buttons.
 * InitializeComponent creates them, puts the pairs on a panel, applies layout and text from the
 * form's resources, and wires Load and the three Click handlers.
 */
namespace IxsaTia
{
    using System.Windows.Forms;

    public partial class FormUserDefinedUnits : Form
    {

        /// <summary>
        /// base.Dispose runs whether or not disposing is true, so the child controls are released
        /// on both paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this check skips the call here.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Panel panelDefined;
        private Button btnSet;
        private Button btnCancel;
        private Button btnClose;
        private Label lbArea;

        /// <summary>
        /// Each combo box uses DropDownList style, so users can only pick listed units.
        /// </summary>
        private ComboBox cbArea;
        private ComboBox cbWeight;
        private Label lbWeight;
        private ComboBox cbVolFlowRate;
        private Label lbVolFlowRate;
        private ComboBox cbVolume;
        private Label lbVolume;
        private ComboBox cbViscosity;
        private Label lbViscocity;
        private ComboBox cbVelocity;
        private Label lbVelocity;
        private ComboBox cbThermalCond;
        private Label lbThermalCond;
        private ComboBox cbTemperature;
        private Label lbTemperature;
        private ComboBox cbCp;
        private Label lbCp;
        private ComboBox cbSpecificEnergy;
        private Label lbSpecificEnergy;
        private ComboBox cbPressure;
        private Label lbPressure;
        private ComboBox cbMassFlowRate;
        private Label lbMassFlowRate;
        private ComboBox cbLoad;
        private Label lbLoad;
        private ComboBox cbLength;
        private Label lbLength;
        private ComboBox cbFouling;
        private Label lbFouling;
        private ComboBox cbHeatFlux;
        private Label lbHeatFlux;
        private ComboBox cbHTC;
        private Label lbHTC;
        private ComboBox cbDensity;
        private Label lbDensity;
        private ComboBox cbTempDiff;
        private Label lbTempDiff;
        private ComboBox cbPressureDrop;
        /// <summary>
        /// Its Name string is the resource key when the UI language is reapplied, so renaming it
        /// needs matching resources.
        /// </summary>
        private Label lblPressureDrop;

        /// <summary>
        /// Designer initialize
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUserDefinedUnits));
            this.panelDefined = new System.Windows.Forms.Panel();
            this.cbPressureDrop = new System.Windows.Forms.ComboBox();
            this.lblPressureDrop = new System.Windows.Forms.Label();
            this.cbTempDiff = new System.Windows.Forms.ComboBox();
            this.lbTempDiff = new System.Windows.Forms.Label();
            this.cbWeight = new System.Windows.Forms.ComboBox();
            this.lbWeight = new System.Windows.Forms.Label();
            this.cbVolFlowRate = new System.Windows.Forms.ComboBox();
            this.lbVolFlowRate = new System.Windows.Forms.Label();
            this.cbVolume = new System.Windows.Forms.ComboBox();
            this.lbVolume = new System.Windows.Forms.Label();
            this.cbViscosity = new System.Windows.Forms.ComboBox();
            this.lbViscocity = new System.Windows.Forms.Label();
            this.cbVelocity = new System.Windows.Forms.ComboBox();
            this.lbVelocity = new System.Windows.Forms.Label();
            this.cbThermalCond = new System.Windows.Forms.ComboBox();
            this.lbThermalCond = new System.Windows.Forms.Label();
            this.cbTemperature = new System.Windows.Forms.ComboBox();
            this.lbTemperature = new System.Windows.Forms.Label();
            this.cbCp = new System.Windows.Forms.ComboBox();
            this.lbCp = new System.Windows.Forms.Label();
            this.cbSpecificEnergy = new System.Windows.Forms.ComboBox();
            this.lbSpecificEnergy = new System.Windows.Forms.Label();
            this.cbPressure = new System.Windows.Forms.ComboBox();
            this.lbPressure = new System.Windows.Forms.Label();
            this.cbMassFlowRate = new System.Windows.Forms.ComboBox();
            this.lbMassFlowRate = new System.Windows.Forms.Label();
            this.cbLoad = new System.Windows.Forms.ComboBox();
            this.lbLoad = new System.Windows.Forms.Label();
            this.cbLength = new System.Windows.Forms.ComboBox();
            this.lbLength = new System.Windows.Forms.Label();
            this.cbFouling = new System.Windows.Forms.ComboBox();
            this.lbFouling = new System.Windows.Forms.Label();
            this.cbHeatFlux = new System.Windows.Forms.ComboBox();
            this.lbHeatFlux = new System.Windows.Forms.Label();
            this.cbHTC = new System.Windows.Forms.ComboBox();
            this.lbHTC = new System.Windows.Forms.Label();
            this.cbDensity = new System.Windows.Forms.ComboBox();
            this.lbDensity = new System.Windows.Forms.Label();
            this.cbArea = new System.Windows.Forms.ComboBox();
            this.lbArea = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelDefined.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDefined
            // 
            resources.ApplyResources(this.panelDefined, "panelDefined");
            this.panelDefined.Controls.Add(this.cbPressureDrop);
            this.panelDefined.Controls.Add(this.lblPressureDrop);
            this.panelDefined.Controls.Add(this.cbTempDiff);
            this.panelDefined.Controls.Add(this.lbTempDiff);
            this.panelDefined.Controls.Add(this.cbWeight);
            this.panelDefined.Controls.Add(this.lbWeight);
            this.panelDefined.Controls.Add(this.cbVolFlowRate);
            this.panelDefined.Controls.Add(this.lbVolFlowRate);
            this.panelDefined.Controls.Add(this.cbVolume);
            this.panelDefined.Controls.Add(this.lbVolume);
            this.panelDefined.Controls.Add(this.cbViscosity);
            this.panelDefined.Controls.Add(this.lbViscocity);
            this.panelDefined.Controls.Add(this.cbVelocity);
            this.panelDefined.Controls.Add(this.lbVelocity);
            this.panelDefined.Controls.Add(this.cbThermalCond);
            this.panelDefined.Controls.Add(this.lbThermalCond);
            this.panelDefined.Controls.Add(this.cbTemperature);
            this.panelDefined.Controls.Add(this.lbTemperature);
            this.panelDefined.Controls.Add(this.cbCp);
            this.panelDefined.Controls.Add(this.lbCp);
            this.panelDefined.Controls.Add(this.cbSpecificEnergy);
            this.panelDefined.Controls.Add(this.lbSpecificEnergy);
            this.panelDefined.Controls.Add(this.cbPressure);
            this.panelDefined.Controls.Add(this.lbPressure);
            this.panelDefined.Controls.Add(this.cbMassFlowRate);
            this.panelDefined.Controls.Add(this.lbMassFlowRate);
            this.panelDefined.Controls.Add(this.cbLoad);
            this.panelDefined.Controls.Add(this.lbLoad);
            this.panelDefined.Controls.Add(this.cbLength);
            this.panelDefined.Controls.Add(this.lbLength);
            this.panelDefined.Controls.Add(this.cbFouling);
            this.panelDefined.Controls.Add(this.lbFouling);
            this.panelDefined.Controls.Add(this.cbHeatFlux);
            this.panelDefined.Controls.Add(this.lbHeatFlux);
            this.panelDefined.Controls.Add(this.cbHTC);
            this.panelDefined.Controls.Add(this.lbHTC);
            this.panelDefined.Controls.Add(this.cbDensity);
            this.panelDefined.Controls.Add(this.lbDensity);
            this.panelDefined.Controls.Add(this.cbArea);
            this.panelDefined.Controls.Add(this.lbArea);
            this.panelDefined.Name = "panelDefined";
            // 
            // cbPressureDrop
            // 
            resources.ApplyResources(this.cbPressureDrop, "cbPressureDrop");
            this.cbPressureDrop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPressureDrop.FormattingEnabled = true;
            this.cbPressureDrop.Name = "cbPressureDrop";
            // 
            // lblPressureDrop
            // 
            resources.ApplyResources(this.lblPressureDrop, "lblPressureDrop");
            this.lblPressureDrop.Name = "lblPressureDrop";
            // 
            // cbTempDiff
            // 
            resources.ApplyResources(this.cbTempDiff, "cbTempDiff");
            this.cbTempDiff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTempDiff.FormattingEnabled = true;
            this.cbTempDiff.Name = "cbTempDiff";
            // 
            // lbTempDiff
            // 
            resources.ApplyResources(this.lbTempDiff, "lbTempDiff");
            this.lbTempDiff.Name = "lbTempDiff";
            // 
            // cbWeight
            // 
            resources.ApplyResources(this.cbWeight, "cbWeight");
            this.cbWeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWeight.FormattingEnabled = true;
            this.cbWeight.Name = "cbWeight";
            // 
            // lbWeight
            // 
            resources.ApplyResources(this.lbWeight, "lbWeight");
            this.lbWeight.Name = "lbWeight";
            // 
            // cbVolFlowRate
            // 
            resources.ApplyResources(this.cbVolFlowRate, "cbVolFlowRate");
            this.cbVolFlowRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVolFlowRate.FormattingEnabled = true;
            this.cbVolFlowRate.Name = "cbVolFlowRate";
            // 
            // lbVolFlowRate
            // 
            resources.ApplyResources(this.lbVolFlowRate, "lbVolFlowRate");
            this.lbVolFlowRate.Name = "lbVolFlowRate";
            // 
            // cbVolume
            // 
            resources.ApplyResources(this.cbVolume, "cbVolume");
            this.cbVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVolume.FormattingEnabled = true;
            this.cbVolume.Name = "cbVolume";
            // 
            // lbVolume
            // 
            resources.ApplyResources(this.lbVolume, "lbVolume");
            this.lbVolume.Name = "lbVolume";
            // 
            // cbViscosity
            // 
            resources.ApplyResources(this.cbViscosity, "cbViscosity");
            this.cbViscosity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbViscosity.FormattingEnabled = true;
            this.cbViscosity.Name = "cbViscosity";
            // 
            // lbViscocity
            // 
            resources.ApplyResources(this.lbViscocity, "lbViscocity");
            this.lbViscocity.Name = "lbViscocity";
            // 
            // cbVelocity
            // 
            resources.ApplyResources(this.cbVelocity, "cbVelocity");
            this.cbVelocity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVelocity.FormattingEnabled = true;
            this.cbVelocity.Name = "cbVelocity";
            // 
            // lbVelocity
            // 
            resources.ApplyResources(this.lbVelocity, "lbVelocity");
            this.lbVelocity.Name = "lbVelocity";
            // 
            // cbThermalCond
            // 
            resources.ApplyResources(this.cbThermalCond, "cbThermalCond");
            this.cbThermalCond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbThermalCond.FormattingEnabled = true;
            this.cbThermalCond.Name = "cbThermalCond";
            // 
            // lbThermalCond
            // 
            resources.ApplyResources(this.lbThermalCond, "lbThermalCond");
            this.lbThermalCond.Name = "lbThermalCond";
            // 
            // cbTemperature
            // 
            resources.ApplyResources(this.cbTemperature, "cbTemperature");
            this.cbTemperature.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTemperature.FormattingEnabled = true;
            this.cbTemperature.Name = "cbTemperature";
            // 
            // lbTemperature
            // 
            resources.ApplyResources(this.lbTemperature, "lbTemperature");
            this.lbTemperature.Name = "lbTemperature";
            // 
            // cbCp
            // 
            resources.ApplyResources(this.cbCp, "cbCp");
            this.cbCp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCp.FormattingEnabled = true;
            this.cbCp.Name = "cbCp";
            // 
            // lbCp
            // 
            resources.ApplyResources(this.lbCp, "lbCp");
            this.lbCp.Name = "lbCp";
            // 
            // cbSpecificEnergy
            // 
            resources.ApplyResources(this.cbSpecificEnergy, "cbSpecificEnergy");
            this.cbSpecificEnergy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpecificEnergy.FormattingEnabled = true;
            this.cbSpecificEnergy.Name = "cbSpecificEnergy";
            // 
            // lbSpecificEnergy
            // 
            resources.ApplyResources(this.lbSpecificEnergy, "lbSpecificEnergy");
            this.lbSpecificEnergy.Name = "lbSpecificEnergy";
            // 
            // cbPressure
            // 
            resources.ApplyResources(this.cbPressure, "cbPressure");
            this.cbPressure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPressure.FormattingEnabled = true;
            this.cbPressure.Name = "cbPressure";
            // 
            // lbPressure
            // 
            resources.ApplyResources(this.lbPressure, "lbPressure");
            this.lbPressure.Name = "lbPressure";
            // 
            // cbMassFlowRate
            // 
            resources.ApplyResources(this.cbMassFlowRate, "cbMassFlowRate");
            this.cbMassFlowRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMassFlowRate.FormattingEnabled = true;
            this.cbMassFlowRate.Name = "cbMassFlowRate";
            // 
            // lbMassFlowRate
            // 
            resources.ApplyResources(this.lbMassFlowRate, "lbMassFlowRate");
            this.lbMassFlowRate.Name = "lbMassFlowRate";
            // 
            // cbLoad
            // 
            resources.ApplyResources(this.cbLoad, "cbLoad");
            this.cbLoad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoad.FormattingEnabled = true;
            this.cbLoad.Name = "cbLoad";
            // 
            // lbLoad
            // 
            resources.ApplyResources(this.lbLoad, "lbLoad");
            this.lbLoad.Name = "lbLoad";
            // 
            // cbLength
            // 
            resources.ApplyResources(this.cbLength, "cbLength");
            this.cbLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLength.FormattingEnabled = true;
            this.cbLength.Name = "cbLength";
            // 
            // lbLength
            // 
            resources.ApplyResources(this.lbLength, "lbLength");
            this.lbLength.Name = "lbLength";
            // 
            // cbFouling
            // 
            resources.ApplyResources(this.cbFouling, "cbFouling");
            this.cbFouling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFouling.FormattingEnabled = true;
            this.cbFouling.Name = "cbFouling";
            // 
            // lbFouling
            // 
            resources.ApplyResources(this.lbFouling, "lbFouling");
            this.lbFouling.Name = "lbFouling";
            // 
            // cbHeatFlux
            // 
            resources.ApplyResources(this.cbHeatFlux, "cbHeatFlux");
            this.cbHeatFlux.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatFlux.FormattingEnabled = true;
            this.cbHeatFlux.Name = "cbHeatFlux";
            // 
            // lbHeatFlux
            // 
            resources.ApplyResources(this.lbHeatFlux, "lbHeatFlux");
            this.lbHeatFlux.Name = "lbHeatFlux";
            // 
            // cbHTC
            // 
            resources.ApplyResources(this.cbHTC, "cbHTC");
            this.cbHTC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHTC.FormattingEnabled = true;
            this.cbHTC.Name = "cbHTC";
            // 
            // lbHTC
            // 
            resources.ApplyResources(this.lbHTC, "lbHTC");
            this.lbHTC.Name = "lbHTC";
            // 
            // cbDensity
            // 
            resources.ApplyResources(this.cbDensity, "cbDensity");
            this.cbDensity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDensity.FormattingEnabled = true;
            this.cbDensity.Name = "cbDensity";
            // 
            // lbDensity
            // 
            resources.ApplyResources(this.lbDensity, "lbDensity");
            this.lbDensity.Name = "lbDensity";
            // 
            // cbArea
            // 
            resources.ApplyResources(this.cbArea, "cbArea");
            this.cbArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbArea.FormattingEnabled = true;
            this.cbArea.Name = "cbArea";
            // 
            // lbArea
            // 
            resources.ApplyResources(this.lbArea, "lbArea");
            this.lbArea.Name = "lbArea";
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormUserDefinedUnits
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.panelDefined);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUserDefinedUnits";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormUserDefinedUnits_Load);
            this.panelDefined.ResumeLayout(false);
            this.panelDefined.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }

}
