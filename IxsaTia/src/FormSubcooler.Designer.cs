namespace IxsaTia
{
    partial class FormSubcooler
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
            this.HeatExchangerSplitContainer.Panel1.SuspendLayout();
            this.HeatExchangerSplitContainer.Panel2.SuspendLayout();
            this.HeatExchangerSplitContainer.SuspendLayout();
            this.ResultSplitContainer.Panel2.SuspendLayout();
            this.ResultSplitContainer.SuspendLayout();
            this.panelInputs.SuspendLayout();
            this.groupBoxSide2.SuspendLayout();
            this.groupBoxSide1.SuspendLayout();
            this.FlowGroupBox.SuspendLayout();
            this.TabControlDetails.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDimension)).BeginInit();
            this.SuspendLayout();
            // 
            // mtbOutletTemp2
            // 
            this.mtbOutletTemp2.ForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // mtbInletTemp2
            // 
            this.mtbInletTemp2.ForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // mtbOutletTemp1
            // 
            this.mtbOutletTemp1.ForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // mtbInletTemp1
            // 
            this.mtbInletTemp1.ForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // mtbFoulingFactor
            // 
            this.mtbFoulingFactor.ForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // mtbLoad
            // 
            this.mtbLoad.ForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // tabPage1
            // 
            this.tabPage1.Size = new System.Drawing.Size(449, 438);
            // 
            // tabPage2
            // 
            this.tabPage2.Size = new System.Drawing.Size(420, 425);
            this.tabPage2.Text = "Dimensional data";
            // 
            // tabPage3
            // 
            this.tabPage3.Size = new System.Drawing.Size(449, 438);
            // 
            // FormSubcooler
            // 
            this.Name = "FormSubcooler";
            this.Controls.SetChildIndex(this.HeatExchangerSplitContainer, 0);
            this.HeatExchangerSplitContainer.Panel1.ResumeLayout(false);
            this.HeatExchangerSplitContainer.Panel2.ResumeLayout(false);
            this.HeatExchangerSplitContainer.ResumeLayout(false);
            this.ResultSplitContainer.Panel2.ResumeLayout(false);
            this.ResultSplitContainer.ResumeLayout(false);
            this.panelInputs.ResumeLayout(false);
            this.panelInputs.PerformLayout();
            this.groupBoxSide2.ResumeLayout(false);
            this.groupBoxSide2.PerformLayout();
            this.groupBoxSide1.ResumeLayout(false);
            this.groupBoxSide1.PerformLayout();
            this.FlowGroupBox.ResumeLayout(false);
            this.FlowGroupBox.PerformLayout();
            this.TabControlDetails.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDimension)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
