namespace IxsaTia
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	public partial class FormMultiCalcNew : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonRun;
		protected System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.Button buttonExport;
		private System.Windows.Forms.Button buttonImport;
		private System.Windows.Forms.Button btnSetMultiDoc;
		private System.Windows.Forms.Button buttonRunAndReportOut;
		private System.Windows.Forms.SplitContainer splitContainer1;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMultiCalcNew));
			buttonRun = new System.Windows.Forms.Button();
			dataGridView1 = new System.Windows.Forms.DataGridView();
			buttonExport = new System.Windows.Forms.Button();
			buttonImport = new System.Windows.Forms.Button();
			btnSetMultiDoc = new System.Windows.Forms.Button();
			buttonRunAndReportOut = new System.Windows.Forms.Button();
			splitContainer1 = new System.Windows.Forms.SplitContainer();
			((System.ComponentModel.ISupportInitialize)(dataGridView1)).BeginInit();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonRun
			// 
			resources.ApplyResources(this.buttonRun, "buttonRun");
			this.buttonRun.Name = "buttonRun";
			this.buttonRun.UseVisualStyleBackColor = true;
			this.buttonRun.Click += new System.EventHandler(this.buttonRun_Click);
			// 
			// dataGridView1
			// 
			resources.ApplyResources(this.dataGridView1, "dataGridView1");
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowTemplate.Height = 23;
			// 
			// buttonExport
			// 
			resources.ApplyResources(this.buttonExport, "buttonExport");
			this.buttonExport.Name = "buttonExport";
			this.buttonExport.UseVisualStyleBackColor = true;
			this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
			// 
			// buttonImport
			// 
			resources.ApplyResources(this.buttonImport, "buttonImport");
			this.buttonImport.Name = "buttonImport";
			this.buttonImport.UseVisualStyleBackColor = true;
			this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
			// 
			// btnSetMultiDoc
			// 
			resources.ApplyResources(this.btnSetMultiDoc, "btnSetMultiDoc");
			this.btnSetMultiDoc.Name = "btnSetMultiDoc";
			this.btnSetMultiDoc.UseVisualStyleBackColor = true;
			this.btnSetMultiDoc.Click += new System.EventHandler(this.btnSetMultiDoc_Click);
			// 
			// buttonRunAndReportOut
			// 
			resources.ApplyResources(this.buttonRunAndReportOut, "buttonRunAndReportOut");
			this.buttonRunAndReportOut.Name = "buttonRunAndReportOut";
			this.buttonRunAndReportOut.UseVisualStyleBackColor = true;
			this.buttonRunAndReportOut.Click += new System.EventHandler(this.buttonRunAndReportOut_Click);
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.dataGridView1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.btnSetMultiDoc);
			this.splitContainer1.Panel2.Controls.Add(this.buttonRunAndReportOut);
			this.splitContainer1.Panel2.Controls.Add(this.buttonRun);
			this.splitContainer1.Panel2.Controls.Add(this.buttonExport);
			this.splitContainer1.Panel2.Controls.Add(this.buttonImport);
			// 
			// FormMultiCalcNew
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.splitContainer1);
			this.Name = "FormMultiCalcNew";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.FormMultiCalcNew_Load);
			((System.ComponentModel.ISupportInitialize)(dataGridView1)).EndInit();
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel2.ResumeLayout(false);
			splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
