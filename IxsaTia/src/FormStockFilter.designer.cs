namespace IxsaTia
{
    partial class FormStockFilter
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStockFilter));
            this.comboBoxLocation = new System.Windows.Forms.ComboBox();
            this.labelLocation = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ColumnModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCodeNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDrawingNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnConnections = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnEmpty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelHeatExchanger = new System.Windows.Forms.Label();
            this.comboBoxHeatExchanger = new System.Windows.Forms.ComboBox();
            this.labelPlateNumber = new System.Windows.Forms.Label();
            this.buttonFind = new System.Windows.Forms.Button();
            this.comboBoxPlateNumber = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxLocation
            // 
            this.comboBoxLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxLocation, "comboBoxLocation");
            this.comboBoxLocation.FormattingEnabled = true;
            this.comboBoxLocation.Name = "comboBoxLocation";
            this.comboBoxLocation.SelectedIndexChanged += new System.EventHandler(this.comboBoxLocation_SelectedIndexChanged);
            // 
            // labelLocation
            // 
            resources.ApplyResources(this.labelLocation, "labelLocation");
            this.labelLocation.Name = "labelLocation";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnModel,
            this.ColumnCodeNumber,
            this.ColumnDrawingNumber,
            this.ColumnConnections,
            this.ColumnEmpty});
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            // 
            // ColumnModel
            // 
            this.ColumnModel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnModel, "ColumnModel");
            this.ColumnModel.Name = "ColumnModel";
            this.ColumnModel.ReadOnly = true;
            // 
            // ColumnCodeNumber
            // 
            this.ColumnCodeNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnCodeNumber, "ColumnCodeNumber");
            this.ColumnCodeNumber.Name = "ColumnCodeNumber";
            this.ColumnCodeNumber.ReadOnly = true;
            // 
            // ColumnDrawingNumber
            // 
            this.ColumnDrawingNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnDrawingNumber, "ColumnDrawingNumber");
            this.ColumnDrawingNumber.Name = "ColumnDrawingNumber";
            this.ColumnDrawingNumber.ReadOnly = true;
            // 
            // ColumnConnections
            // 
            this.ColumnConnections.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnConnections, "ColumnConnections");
            this.ColumnConnections.Name = "ColumnConnections";
            this.ColumnConnections.ReadOnly = true;
            // 
            // ColumnEmpty
            // 
            this.ColumnEmpty.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ColumnEmpty, "ColumnEmpty");
            this.ColumnEmpty.Name = "ColumnEmpty";
            this.ColumnEmpty.ReadOnly = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelHeatExchanger
            // 
            resources.ApplyResources(this.labelHeatExchanger, "labelHeatExchanger");
            this.labelHeatExchanger.Name = "labelHeatExchanger";
            // 
            // comboBoxHeatExchanger
            // 
            this.comboBoxHeatExchanger.BackColor = System.Drawing.Color.LightBlue;
            this.comboBoxHeatExchanger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxHeatExchanger, "comboBoxHeatExchanger");
            this.comboBoxHeatExchanger.FormattingEnabled = true;
            this.comboBoxHeatExchanger.Name = "comboBoxHeatExchanger";
            this.comboBoxHeatExchanger.SelectedIndexChanged += new System.EventHandler(this.comboBoxHeatExchanger_SelectedIndexChanged);
            // 
            // labelPlateNumber
            // 
            resources.ApplyResources(this.labelPlateNumber, "labelPlateNumber");
            this.labelPlateNumber.Name = "labelPlateNumber";
            // 
            // buttonFind
            // 
            resources.ApplyResources(this.buttonFind, "buttonFind");
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
            // 
            // comboBoxPlateNumber
            // 
            this.comboBoxPlateNumber.BackColor = System.Drawing.Color.LightBlue;
            this.comboBoxPlateNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxPlateNumber, "comboBoxPlateNumber");
            this.comboBoxPlateNumber.FormattingEnabled = true;
            this.comboBoxPlateNumber.Name = "comboBoxPlateNumber";
            this.comboBoxPlateNumber.SelectedIndexChanged += new System.EventHandler(this.comboBoxPlateNumber_SelectedIndexChanged);
            // 
            // FormStockFilter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.comboBoxPlateNumber);
            this.Controls.Add(this.buttonFind);
            this.Controls.Add(this.labelPlateNumber);
            this.Controls.Add(this.comboBoxHeatExchanger);
            this.Controls.Add(this.labelHeatExchanger);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.labelLocation);
            this.Controls.Add(this.comboBoxLocation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStockFilter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormStockFilter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxLocation;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelHeatExchanger;
        private System.Windows.Forms.ComboBox comboBoxHeatExchanger;
        private System.Windows.Forms.Label labelPlateNumber;
        private System.Windows.Forms.Button buttonFind;
        private System.Windows.Forms.ComboBox comboBoxPlateNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCodeNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDrawingNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnConnections;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnEmpty;
        private System.ComponentModel.ComponentResourceManager resHeat = new System.ComponentModel.ComponentResourceManager(typeof(FormLanguage));
        private CalculationLibrary.RCListQuery query_RC = new CalculationLibrary.RCListQuery();
        private Language query_Lan = new Language();
    }
}
