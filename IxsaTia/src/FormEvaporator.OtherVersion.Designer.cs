namespace IxsaTia
{
    partial class FormEvaporator
    {
        /// <summary>
        /// 必需的設計師變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計師產生的程式碼

        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEvaporator));
            this.lblCondTempUnit = new System.Windows.Forms.Label();
            this.lblInletTempUnit = new System.Windows.Forms.Label();
            this.lblInletTemp = new System.Windows.Forms.Label();
            this.lblOutletTempUnit = new System.Windows.Forms.Label();
            this.lblOutletTemp = new System.Windows.Forms.Label();
            this.cbInletState = new System.Windows.Forms.ComboBox();
            this.lblEvapTempUnit = new System.Windows.Forms.Label();
            this.lblEvapTemp = new System.Windows.Forms.Label();
            this.cbOutletState = new System.Windows.Forms.ComboBox();
            this.lblSuperheatUnit = new System.Windows.Forms.Label();
            this.mtbCondTemp = new System.Windows.Forms.MaskedTextBox();
            this.mtbInletTemp = new System.Windows.Forms.MaskedTextBox();
            this.mtbOutletTemp = new System.Windows.Forms.MaskedTextBox();
            this.mtbEvapTemp = new System.Windows.Forms.MaskedTextBox();
            this.mtbSuperheat = new System.Windows.Forms.MaskedTextBox();
            this.mtbQualityIn = new System.Windows.Forms.MaskedTextBox();
            this.mtbQualityOut = new System.Windows.Forms.MaskedTextBox();
            this.SuspendLayout();
            // 
            // cbSide1Fluid
            // 
            this.cbSide1Fluid.SelectedIndexChanged += new System.EventHandler(this.cbSide1Fluid_SelectedIndexChanged);
            // 
            // lblSide2Fluid
            // 
            resources.ApplyResources(this.lblSide2Fluid, "lblSide2Fluid");
            // 
            // mtbSide2FluidConcentration
            // 
            resources.ApplyResources(this.mtbSide2FluidConcentration, "mtbSide2FluidConcentration");
            // 
            // lblHot1Margin
            // 
            resources.ApplyResources(this.lblHot1Margin, "lblHot1Margin");
            // 
            // lblHot1Load
            // 
            resources.ApplyResources(this.lblHot1Load, "lblHot1Load");
            // 
            // mtbLoad
            // 
            resources.ApplyResources(this.mtbLoad, "mtbLoad");
            this.mtbLoad.Leave += new System.EventHandler(this.mtbLoad_Leave);
            // 
            // mtbMargin
            // 
            resources.ApplyResources(this.mtbMargin, "mtbMargin");
            this.mtbMargin.Leave += new System.EventHandler(this.mtbMargin_Leave);
            // 
            // lblEquipment
            // 
            resources.ApplyResources(this.lblEquipment, "lblEquipment");
            // 
            // lblCondTempUnit
            // 
            resources.ApplyResources(this.lblCondTempUnit, "lblCondTempUnit");
            this.lblCondTempUnit.Name = "lblCondTempUnit";
            // 
            // lblInletTempUnit
            // 
            resources.ApplyResources(this.lblInletTempUnit, "lblInletTempUnit");
            this.lblInletTempUnit.Name = "lblInletTempUnit";
            // 
            // lblInletTemp
            // 
            resources.ApplyResources(this.lblInletTemp, "lblInletTemp");
            this.lblInletTemp.Name = "lblInletTemp";
            // 
            // lblOutletTempUnit
            // 
            resources.ApplyResources(this.lblOutletTempUnit, "lblOutletTempUnit");
            this.lblOutletTempUnit.Name = "lblOutletTempUnit";
            // 
            // lblOutletTemp
            // 
            resources.ApplyResources(this.lblOutletTemp, "lblOutletTemp");
            this.lblOutletTemp.Name = "lblOutletTemp";
            // 
            // cbInletState
            // 
            resources.ApplyResources(this.cbInletState, "cbInletState");
            this.cbInletState.FormattingEnabled = true;
            this.cbInletState.Items.AddRange(new object[] {
            resources.GetString("cbInletState.Items"),
            resources.GetString("cbInletState.Items1")});
            this.cbInletState.Name = "cbInletState";
            this.cbInletState.SelectedIndexChanged += new System.EventHandler(this.cbInletState_SelectedIndexChanged);
            // 
            // lblEvapTempUnit
            // 
            resources.ApplyResources(this.lblEvapTempUnit, "lblEvapTempUnit");
            this.lblEvapTempUnit.Name = "lblEvapTempUnit";
            // 
            // lblEvapTemp
            // 
            resources.ApplyResources(this.lblEvapTemp, "lblEvapTemp");
            this.lblEvapTemp.Name = "lblEvapTemp";
            // 
            // cbOutletState
            // 
            resources.ApplyResources(this.cbOutletState, "cbOutletState");
            this.cbOutletState.FormattingEnabled = true;
            this.cbOutletState.Items.AddRange(new object[] {
            resources.GetString("cbOutletState.Items"),
            resources.GetString("cbOutletState.Items1")});
            this.cbOutletState.Name = "cbOutletState";
            this.cbOutletState.SelectedIndexChanged += new System.EventHandler(this.cbOutletState_SelectedIndexChanged);
            // 
            // lblSuperheatUnit
            // 
            resources.ApplyResources(this.lblSuperheatUnit, "lblSuperheatUnit");
            this.lblSuperheatUnit.Name = "lblSuperheatUnit";
            // 
            // lblSuperheat
            // 
            resources.ApplyResources(this.lblSuperheat, "lblSuperheat");
            this.lblSuperheat.Name = "lblSuperheat";
            // 
            // mtbCondTemp
            // 
            resources.ApplyResources(this.mtbCondTemp, "mtbCondTemp");
            this.mtbCondTemp.Name = "mtbCondTemp";
            this.mtbCondTemp.Leave += new System.EventHandler(this.mtbCondTemp_Leave);
            // 
            // mtbInletTemp
            // 
            resources.ApplyResources(this.mtbInletTemp, "mtbInletTemp");
            this.mtbInletTemp.Name = "mtbInletTemp";
            this.mtbInletTemp.Leave += new System.EventHandler(this.mtbInletTemp_Leave);
            // 
            // mtbOutletTemp
            // 
            resources.ApplyResources(this.mtbOutletTemp, "mtbOutletTemp");
            this.mtbOutletTemp.Name = "mtbOutletTemp";
            this.mtbOutletTemp.Leave += new System.EventHandler(this.mtbOutletTemp_Leave);
            // 
            // mtbEvapTemp
            // 
            resources.ApplyResources(this.mtbEvapTemp, "mtbEvapTemp");
            this.mtbEvapTemp.Name = "mtbEvapTemp";
            this.mtbEvapTemp.Leave += new System.EventHandler(this.mtbEvapTemp_Leave);
            // 
            // mtbSuperheat
            // 
            resources.ApplyResources(this.mtbSuperheat, "mtbSuperheat");
            this.mtbSuperheat.Name = "mtbSuperheat";
            this.mtbSuperheat.Leave += new System.EventHandler(this.mtbSuperheat_Leave);
            // 
            // mtbQualityIn
            // 
            resources.ApplyResources(this.mtbQualityIn, "mtbQualityIn");
            this.mtbQualityIn.Name = "mtbQualityIn";
            this.mtbQualityIn.Leave += new System.EventHandler(this.mtbQualityIn_Leave);
            // 
            // mtbQualityOut
            // 
            resources.ApplyResources(this.mtbQualityOut, "mtbQualityOut");
            this.mtbQualityOut.Name = "mtbQualityOut";
            this.mtbQualityOut.Leave += new System.EventHandler(this.mtbQualityOut_Leave);
            // 
            // FormEvaporator
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.mtbQualityOut);
            this.Controls.Add(this.mtbSuperheat);
            this.Controls.Add(this.mtbEvapTemp);
            this.Controls.Add(this.mtbOutletTemp);
            this.Controls.Add(this.mtbInletTemp);
            this.Controls.Add(this.mtbCondTemp);
            this.Controls.Add(this.mtbQualityIn);
            this.Controls.Add(this.cbOutletState);
            this.Controls.Add(this.lblSuperheatUnit);
            this.Controls.Add(this.cbInletState);
            this.Controls.Add(this.lblEvapTempUnit);
            this.Controls.Add(this.lblEvapTemp);
            this.Controls.Add(this.lblOutletTempUnit);
            this.Controls.Add(this.lblOutletTemp);
            this.Controls.Add(this.lblInletTempUnit);
            this.Controls.Add(this.lblInletTemp);
            this.Controls.Add(this.lblCondTempUnit);
            this.Name = "FormEvaporator";
            this.Controls.SetChildIndex(this.lblCondTempUnit, 0);
            this.Controls.SetChildIndex(this.lblInletTemp, 0);
            this.Controls.SetChildIndex(this.lblInletTempUnit, 0);
            this.Controls.SetChildIndex(this.lblOutletTemp, 0);
            this.Controls.SetChildIndex(this.lblOutletTempUnit, 0);
            this.Controls.SetChildIndex(this.lblEvapTemp, 0);
            this.Controls.SetChildIndex(this.lblEvapTempUnit, 0);
            this.Controls.SetChildIndex(this.cbInletState, 0);
            this.Controls.SetChildIndex(this.lblSuperheatUnit, 0);
            this.Controls.SetChildIndex(this.mtbOutletTemp, 0);
            this.Controls.SetChildIndex(this.mtbEvapTemp, 0);
            this.Controls.SetChildIndex(this.cbOutletState, 0);
            this.Controls.SetChildIndex(this.mtbQualityIn, 0);
            this.Controls.SetChildIndex(this.mtbCondTemp, 0);
            this.Controls.SetChildIndex(this.mtbInletTemp, 0);
            this.Controls.SetChildIndex(this.mtbSuperheat, 0);
            this.Controls.SetChildIndex(this.mtbQualityOut, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCondTempUnit;
        private System.Windows.Forms.Label lblInletTempUnit;
        private System.Windows.Forms.Label lblInletTemp;
        private System.Windows.Forms.Label lblOutletTempUnit;
        private System.Windows.Forms.Label lblOutletTemp;
        protected System.Windows.Forms.ComboBox cbInletState;
        private System.Windows.Forms.Label lblEvapTempUnit;
        private System.Windows.Forms.Label lblEvapTemp;
        protected System.Windows.Forms.ComboBox cbOutletState;
        private System.Windows.Forms.Label lblSuperheatUnit;
        protected System.Windows.Forms.MaskedTextBox mtbCondTemp;
        protected System.Windows.Forms.MaskedTextBox mtbInletTemp;
        protected System.Windows.Forms.MaskedTextBox mtbOutletTemp;
        protected System.Windows.Forms.MaskedTextBox mtbEvapTemp;
        protected System.Windows.Forms.MaskedTextBox mtbSuperheat;
        protected System.Windows.Forms.MaskedTextBox mtbQualityIn;
        protected System.Windows.Forms.MaskedTextBox mtbQualityOut;
    }
}
