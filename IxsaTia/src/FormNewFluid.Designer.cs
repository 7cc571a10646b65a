namespace IxsaTia
{
    partial class FormNewFluid
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components only holds the non-control components the designer registers; the child
            // controls themselves are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNewFluid));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.labelFluidName = new System.Windows.Forms.Label();
            this.mtbFluidName = new System.Windows.Forms.MaskedTextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.labelFluidType = new System.Windows.Forms.Label();
            this.comboBoxFluidType = new System.Windows.Forms.ComboBox();
            this.labelFluidState = new System.Windows.Forms.Label();
            this.dataGridViewProperties = new System.Windows.Forms.DataGridView();
            this.ColumnTemp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnViscosity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDensity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnHeatCapacity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnConductivity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comboBoxFluidState = new System.Windows.Forms.ComboBox();
            this.labelUnits = new System.Windows.Forms.Label();
            this.comboBoxUnits = new System.Windows.Forms.ComboBox();
            this.labelPoints = new System.Windows.Forms.Label();
            this.comboBoxPoints = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelFluidName
            // 
            resources.ApplyResources(this.labelFluidName, "labelFluidName");
            this.labelFluidName.Name = "labelFluidName";
            // 
            // mtbFluidName
            // 
            resources.ApplyResources(this.mtbFluidName, "mtbFluidName");
            this.mtbFluidName.Name = "mtbFluidName";
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // labelFluidType
            // 
            resources.ApplyResources(this.labelFluidType, "labelFluidType");
            this.labelFluidType.Name = "labelFluidType";
            // 
            // comboBoxFluidType
            // 
            resources.ApplyResources(this.comboBoxFluidType, "comboBoxFluidType");
            this.comboBoxFluidType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFluidType.FormattingEnabled = true;
            this.comboBoxFluidType.Name = "comboBoxFluidType";
            // 
            // labelFluidState
            // 
            resources.ApplyResources(this.labelFluidState, "labelFluidState");
            this.labelFluidState.Name = "labelFluidState";
            // 
            // dataGridViewProperties
            // 
            resources.ApplyResources(this.dataGridViewProperties, "dataGridViewProperties");
            this.dataGridViewProperties.AllowUserToAddRows = false;
            this.dataGridViewProperties.AllowUserToDeleteRows = false;
            this.dataGridViewProperties.AllowUserToResizeColumns = false;
            this.dataGridViewProperties.AllowUserToResizeRows = false;
            this.dataGridViewProperties.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewProperties.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewProperties.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewProperties.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnTemp,
            this.ColumnViscosity,
            this.ColumnDensity,
            this.ColumnHeatCapacity,
            this.ColumnConductivity});
            this.dataGridViewProperties.Name = "dataGridViewProperties";
            this.dataGridViewProperties.RowTemplate.Height = 23;
            this.dataGridViewProperties.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewProperties_CellValidating);
            // 
            // ColumnTemp
            // 
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.ColumnTemp.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.ColumnTemp, "ColumnTemp");
            this.ColumnTemp.Name = "ColumnTemp";
            // 
            // ColumnViscosity
            // 
            dataGridViewCellStyle7.Format = "N6";
            dataGridViewCellStyle7.NullValue = null;
            this.ColumnViscosity.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.ColumnViscosity, "ColumnViscosity");
            this.ColumnViscosity.Name = "ColumnViscosity";
            // 
            // ColumnDensity
            // 
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = null;
            this.ColumnDensity.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.ColumnDensity, "ColumnDensity");
            this.ColumnDensity.Name = "ColumnDensity";
            // 
            // ColumnHeatCapacity
            // 
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = null;
            this.ColumnHeatCapacity.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.ColumnHeatCapacity, "ColumnHeatCapacity");
            this.ColumnHeatCapacity.Name = "ColumnHeatCapacity";
            // 
            // ColumnConductivity
            // 
            this.ColumnConductivity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Format = "N4";
            dataGridViewCellStyle10.NullValue = null;
            this.ColumnConductivity.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.ColumnConductivity, "ColumnConductivity");
            this.ColumnConductivity.Name = "ColumnConductivity";
            // 
            // comboBoxFluidState
            // 
            resources.ApplyResources(this.comboBoxFluidState, "comboBoxFluidState");
            this.comboBoxFluidState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFluidState.FormattingEnabled = true;
            this.comboBoxFluidState.Name = "comboBoxFluidState";
            // 
            // labelUnits
            // 
            resources.ApplyResources(this.labelUnits, "labelUnits");
            this.labelUnits.Name = "labelUnits";
            // 
            // comboBoxUnits
            // 
            resources.ApplyResources(this.comboBoxUnits, "comboBoxUnits");
            this.comboBoxUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnits.FormattingEnabled = true;
            this.comboBoxUnits.Name = "comboBoxUnits";
            this.comboBoxUnits.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnits_SelectedIndexChanged);
            // 
            // labelPoints
            // 
            resources.ApplyResources(this.labelPoints, "labelPoints");
            this.labelPoints.Name = "labelPoints";
            // 
            // comboBoxPoints
            // 
            resources.ApplyResources(this.comboBoxPoints, "comboBoxPoints");
            this.comboBoxPoints.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPoints.FormattingEnabled = true;
            this.comboBoxPoints.Name = "comboBoxPoints";
            this.comboBoxPoints.SelectedIndexChanged += new System.EventHandler(this.comboBoxPoints_SelectedIndexChanged);
            // 
            // FormNewFluid
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.dataGridViewProperties);
            this.Controls.Add(this.comboBoxPoints);
            this.Controls.Add(this.labelPoints);
            this.Controls.Add(this.comboBoxUnits);
            this.Controls.Add(this.labelUnits);
            this.Controls.Add(this.comboBoxFluidState);
            this.Controls.Add(this.labelFluidState);
            this.Controls.Add(this.comboBoxFluidType);
            this.Controls.Add(this.labelFluidType);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.mtbFluidName);
            this.Controls.Add(this.labelFluidName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNewFluid";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormNewFluid_Load);
            this.Shown += new System.EventHandler(this.FormNewFluid_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelFluidName;
        private System.Windows.Forms.MaskedTextBox mtbFluidName;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label labelFluidType;
        private System.Windows.Forms.ComboBox comboBoxFluidType;
        private System.Windows.Forms.Label labelFluidState;
        private System.Windows.Forms.DataGridView dataGridViewProperties;
        private System.Windows.Forms.ComboBox comboBoxFluidState;
        private System.Windows.Forms.Label labelUnits;
        private System.Windows.Forms.ComboBox comboBoxUnits;
        private System.Windows.Forms.Label labelPoints;
        private System.Windows.Forms.ComboBox comboBoxPoints;
        /// <summary>
        /// Keep these five columns in this order. ConvertUnits uses each column's Index as the
        /// column of _unitSignArray, and SaveFluidToProperties switches on the same index (0
        /// temperature through 4 conductivity).
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTemp;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnViscosity;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDensity;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnHeatCapacity;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnConductivity;
    }
}
