namespace IxsaTia
{
    partial class FormFor2AC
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFor2AC));
            this.panel2AC = new System.Windows.Forms.Panel();
            this.panel2ACDrawing = new System.Windows.Forms.Panel();
            this.lbl2ACHEX2Name = new System.Windows.Forms.Label();
            this.lbl2ACHEX1Name = new System.Windows.Forms.Label();
            this.lbl2ACHEX2HmaxDP = new System.Windows.Forms.Label();
            this.lbl2ACHEX2CmaxDP = new System.Windows.Forms.Label();
            this.lbl2ACHEX1HmaxDP = new System.Windows.Forms.Label();
            this.lbl2ACHEX1CmaxDP = new System.Windows.Forms.Label();
            this.lbl2ACHEX2HmaxDPUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX2HmaxDP = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX2CmaxDPUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX2CmaxDP = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX1HmaxDPUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX1HmaxDP = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX1CmaxDPUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX1CmaxDP = new System.Windows.Forms.MaskedTextBox();
            this.cb2ACCenterHeatingFlowRate = new System.Windows.Forms.ComboBox();
            this.lbl2ACCenterHeatingGinUnit = new System.Windows.Forms.Label();
            this.lbl2ACCenterHeatingGin = new System.Windows.Forms.Label();
            this.mtb2ACCenterHeatingGin = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACCenterHeating = new System.Windows.Forms.Label();
            this.lbl2ACCenterHeatingTinUnit = new System.Windows.Forms.Label();
            this.lbl2ACCenterHeatingTin = new System.Windows.Forms.Label();
            this.mtb2ACCenterHeatingTin = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACCirculHWGinPer = new System.Windows.Forms.Label();
            this.mtb2ACCirculHWGinPer = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACCirculHWGinUnit = new System.Windows.Forms.Label();
            this.lbl2ACCirculHWGin = new System.Windows.Forms.Label();
            this.mtb2ACCirculHWGin = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACCirculHW = new System.Windows.Forms.Label();
            this.lbl2ACCirculHWTinUnit = new System.Windows.Forms.Label();
            this.lbl2ACCirculHWTin = new System.Windows.Forms.Label();
            this.mtb2ACCirculHWTin = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX2CGoutUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX2CGout = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX2CToutUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX2CTout = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX2HGinUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX2HGin = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX2HTinUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX2HTin = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX1CGinUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX1CGin = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX1CTinUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX1CTin = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX2CTinUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX2CTin = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX1CToutUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX1CTout = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX2HToutUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX2HTout = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX1HTinUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX1HTin = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX1HGoutUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX1HGout = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHEX1HToutUnit = new System.Windows.Forms.Label();
            this.mtb2ACHEX1HTout = new System.Windows.Forms.MaskedTextBox();
            this.gb2ACeachMargin = new System.Windows.Forms.GroupBox();
            this.lbl2ACeachMargin2Unit = new System.Windows.Forms.Label();
            this.lbl2ACeachMargin1Unit = new System.Windows.Forms.Label();
            this.mtb2ACeachMargin2 = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACeachMargin2 = new System.Windows.Forms.Label();
            this.lbl2ACeachMargin1 = new System.Windows.Forms.Label();
            this.mtb2ACeachMargin1 = new System.Windows.Forms.MaskedTextBox();
            this.checkBox2ACeachMargin = new System.Windows.Forms.CheckBox();
            this.gb2ACCalcMode = new System.Windows.Forms.GroupBox();
            this.lbl2ACHeatLoad2Per = new System.Windows.Forms.Label();
            this.lbl2ACHeatLoad1Per = new System.Windows.Forms.Label();
            this.mtb2ACHeatLoad2Per = new System.Windows.Forms.MaskedTextBox();
            this.lbl2ACHeatLoad2 = new System.Windows.Forms.Label();
            this.lbl2ACHeatLoad1 = new System.Windows.Forms.Label();
            this.mtb2ACHeatLoad1Per = new System.Windows.Forms.MaskedTextBox();
            this.cb2ACCalcMode = new System.Windows.Forms.ComboBox();
            this.lbl2ACCalMode = new System.Windows.Forms.Label();
            this.checkBox2ACeachDP = new System.Windows.Forms.CheckBox();
            this.panel2AC.SuspendLayout();
            this.panel2ACDrawing.SuspendLayout();
            this.gb2ACeachMargin.SuspendLayout();
            this.gb2ACCalcMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2AC
            // 
            this.panel2AC.Controls.Add(this.panel2ACDrawing);
            this.panel2AC.Controls.Add(this.gb2ACeachMargin);
            this.panel2AC.Controls.Add(this.gb2ACCalcMode);
            this.panel2AC.Controls.Add(this.checkBox2ACeachDP);
            resources.ApplyResources(this.panel2AC, "panel2AC");
            this.panel2AC.Name = "panel2AC";
            // 
            // panel2ACDrawing
            // 
            resources.ApplyResources(this.panel2ACDrawing, "panel2ACDrawing");
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX2Name);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX1Name);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX2HmaxDP);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX2CmaxDP);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX1HmaxDP);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX1CmaxDP);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX2HmaxDPUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX2HmaxDP);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX2CmaxDPUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX2CmaxDP);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX1HmaxDPUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX1HmaxDP);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX1CmaxDPUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX1CmaxDP);
            this.panel2ACDrawing.Controls.Add(this.cb2ACCenterHeatingFlowRate);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACCenterHeatingGinUnit);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACCenterHeatingGin);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACCenterHeatingGin);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACCenterHeating);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACCenterHeatingTinUnit);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACCenterHeatingTin);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACCenterHeatingTin);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACCirculHWGinPer);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACCirculHWGinPer);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACCirculHWGinUnit);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACCirculHWGin);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACCirculHWGin);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACCirculHW);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACCirculHWTinUnit);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACCirculHWTin);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACCirculHWTin);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX2CGoutUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX2CGout);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX2CToutUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX2CTout);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX2HGinUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX2HGin);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX2HTinUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX2HTin);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX1CGinUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX1CGin);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX1CTinUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX1CTin);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX2CTinUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX2CTin);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX1CToutUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX1CTout);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX2HToutUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX2HTout);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX1HTinUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX1HTin);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX1HGoutUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX1HGout);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX1HToutUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX1HTout);
            this.panel2ACDrawing.Name = "panel2ACDrawing";
            // 
            // lbl2ACHEX2Name
            // 
            resources.ApplyResources(this.lbl2ACHEX2Name, "lbl2ACHEX2Name");
            this.lbl2ACHEX2Name.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl2ACHEX2Name.Name = "lbl2ACHEX2Name";
            // 
            // lbl2ACHEX1Name
            // 
            resources.ApplyResources(this.lbl2ACHEX1Name, "lbl2ACHEX1Name");
            this.lbl2ACHEX1Name.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl2ACHEX1Name.Name = "lbl2ACHEX1Name";
            // 
            // lbl2ACHEX2HmaxDP
            // 
            resources.ApplyResources(this.lbl2ACHEX2HmaxDP, "lbl2ACHEX2HmaxDP");
            this.lbl2ACHEX2HmaxDP.Name = "lbl2ACHEX2HmaxDP";
            // 
            // lbl2ACHEX2CmaxDP
            // 
            resources.ApplyResources(this.lbl2ACHEX2CmaxDP, "lbl2ACHEX2CmaxDP");
            this.lbl2ACHEX2CmaxDP.Name = "lbl2ACHEX2CmaxDP";
            // 
            // lbl2ACHEX1HmaxDP
            // 
            resources.ApplyResources(this.lbl2ACHEX1HmaxDP, "lbl2ACHEX1HmaxDP");
            this.lbl2ACHEX1HmaxDP.Name = "lbl2ACHEX1HmaxDP";
            // 
            // lbl2ACHEX1CmaxDP
            // 
            resources.ApplyResources(this.lbl2ACHEX1CmaxDP, "lbl2ACHEX1CmaxDP");
            this.lbl2ACHEX1CmaxDP.Name = "lbl2ACHEX1CmaxDP";
            // 
            // lbl2ACHEX2HmaxDPUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX2HmaxDPUnit, "lbl2ACHEX2HmaxDPUnit");
            this.lbl2ACHEX2HmaxDPUnit.Name = "lbl2ACHEX2HmaxDPUnit";
            // 
            // mtb2ACHEX2HmaxDP
            // 
            resources.ApplyResources(this.mtb2ACHEX2HmaxDP, "mtb2ACHEX2HmaxDP");
            this.mtb2ACHEX2HmaxDP.Name = "mtb2ACHEX2HmaxDP";
            // 
            // lbl2ACHEX2CmaxDPUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX2CmaxDPUnit, "lbl2ACHEX2CmaxDPUnit");
            this.lbl2ACHEX2CmaxDPUnit.Name = "lbl2ACHEX2CmaxDPUnit";
            // 
            // mtb2ACHEX2CmaxDP
            // 
            resources.ApplyResources(this.mtb2ACHEX2CmaxDP, "mtb2ACHEX2CmaxDP");
            this.mtb2ACHEX2CmaxDP.Name = "mtb2ACHEX2CmaxDP";
            // 
            // lbl2ACHEX1HmaxDPUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX1HmaxDPUnit, "lbl2ACHEX1HmaxDPUnit");
            this.lbl2ACHEX1HmaxDPUnit.Name = "lbl2ACHEX1HmaxDPUnit";
            // 
            // mtb2ACHEX1HmaxDP
            // 
            resources.ApplyResources(this.mtb2ACHEX1HmaxDP, "mtb2ACHEX1HmaxDP");
            this.mtb2ACHEX1HmaxDP.Name = "mtb2ACHEX1HmaxDP";
            // 
            // lbl2ACHEX1CmaxDPUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX1CmaxDPUnit, "lbl2ACHEX1CmaxDPUnit");
            this.lbl2ACHEX1CmaxDPUnit.Name = "lbl2ACHEX1CmaxDPUnit";
            // 
            // mtb2ACHEX1CmaxDP
            // 
            resources.ApplyResources(this.mtb2ACHEX1CmaxDP, "mtb2ACHEX1CmaxDP");
            this.mtb2ACHEX1CmaxDP.Name = "mtb2ACHEX1CmaxDP";
            // 
            // cb2ACCenterHeatingFlowRate
            // 
            this.cb2ACCenterHeatingFlowRate.BackColor = System.Drawing.SystemColors.Window;
            this.cb2ACCenterHeatingFlowRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb2ACCenterHeatingFlowRate, "cb2ACCenterHeatingFlowRate");
            this.cb2ACCenterHeatingFlowRate.FormattingEnabled = true;
            this.cb2ACCenterHeatingFlowRate.Name = "cb2ACCenterHeatingFlowRate";
            this.cb2ACCenterHeatingFlowRate.TabStop = false;
            // 
            // lbl2ACCenterHeatingGinUnit
            // 
            resources.ApplyResources(this.lbl2ACCenterHeatingGinUnit, "lbl2ACCenterHeatingGinUnit");
            this.lbl2ACCenterHeatingGinUnit.Name = "lbl2ACCenterHeatingGinUnit";
            // 
            // lbl2ACCenterHeatingGin
            // 
            resources.ApplyResources(this.lbl2ACCenterHeatingGin, "lbl2ACCenterHeatingGin");
            this.lbl2ACCenterHeatingGin.Name = "lbl2ACCenterHeatingGin";
            // 
            // mtb2ACCenterHeatingGin
            // 
            resources.ApplyResources(this.mtb2ACCenterHeatingGin, "mtb2ACCenterHeatingGin");
            this.mtb2ACCenterHeatingGin.Name = "mtb2ACCenterHeatingGin";
            // 
            // lbl2ACCenterHeating
            // 
            resources.ApplyResources(this.lbl2ACCenterHeating, "lbl2ACCenterHeating");
            this.lbl2ACCenterHeating.Name = "lbl2ACCenterHeating";
            // 
            // lbl2ACCenterHeatingTinUnit
            // 
            resources.ApplyResources(this.lbl2ACCenterHeatingTinUnit, "lbl2ACCenterHeatingTinUnit");
            this.lbl2ACCenterHeatingTinUnit.Name = "lbl2ACCenterHeatingTinUnit";
            // 
            // lbl2ACCenterHeatingTin
            // 
            resources.ApplyResources(this.lbl2ACCenterHeatingTin, "lbl2ACCenterHeatingTin");
            this.lbl2ACCenterHeatingTin.Name = "lbl2ACCenterHeatingTin";
            // 
            // mtb2ACCenterHeatingTin
            // 
            resources.ApplyResources(this.mtb2ACCenterHeatingTin, "mtb2ACCenterHeatingTin");
            this.mtb2ACCenterHeatingTin.Name = "mtb2ACCenterHeatingTin";
            // 
            // lbl2ACCirculHWGinPer
            // 
            resources.ApplyResources(this.lbl2ACCirculHWGinPer, "lbl2ACCirculHWGinPer");
            this.lbl2ACCirculHWGinPer.Name = "lbl2ACCirculHWGinPer";
            // 
            // mtb2ACCirculHWGinPer
            // 
            resources.ApplyResources(this.mtb2ACCirculHWGinPer, "mtb2ACCirculHWGinPer");
            this.mtb2ACCirculHWGinPer.Name = "mtb2ACCirculHWGinPer";
            // 
            // lbl2ACCirculHWGinUnit
            // 
            resources.ApplyResources(this.lbl2ACCirculHWGinUnit, "lbl2ACCirculHWGinUnit");
            this.lbl2ACCirculHWGinUnit.Name = "lbl2ACCirculHWGinUnit";
            // 
            // lbl2ACCirculHWGin
            // 
            resources.ApplyResources(this.lbl2ACCirculHWGin, "lbl2ACCirculHWGin");
            this.lbl2ACCirculHWGin.Name = "lbl2ACCirculHWGin";
            // 
            // mtb2ACCirculHWGin
            // 
            resources.ApplyResources(this.mtb2ACCirculHWGin, "mtb2ACCirculHWGin");
            this.mtb2ACCirculHWGin.Name = "mtb2ACCirculHWGin";
            // 
            // lbl2ACCirculHW
            // 
            resources.ApplyResources(this.lbl2ACCirculHW, "lbl2ACCirculHW");
            this.lbl2ACCirculHW.Name = "lbl2ACCirculHW";
            // 
            // lbl2ACCirculHWTinUnit
            // 
            resources.ApplyResources(this.lbl2ACCirculHWTinUnit, "lbl2ACCirculHWTinUnit");
            this.lbl2ACCirculHWTinUnit.Name = "lbl2ACCirculHWTinUnit";
            // 
            // lbl2ACCirculHWTin
            // 
            resources.ApplyResources(this.lbl2ACCirculHWTin, "lbl2ACCirculHWTin");
            this.lbl2ACCirculHWTin.Name = "lbl2ACCirculHWTin";
            // 
            // mtb2ACCirculHWTin
            // 
            resources.ApplyResources(this.mtb2ACCirculHWTin, "mtb2ACCirculHWTin");
            this.mtb2ACCirculHWTin.Name = "mtb2ACCirculHWTin";
            // 
            // lbl2ACHEX2CGoutUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX2CGoutUnit, "lbl2ACHEX2CGoutUnit");
            this.lbl2ACHEX2CGoutUnit.Name = "lbl2ACHEX2CGoutUnit";
            // 
            // mtb2ACHEX2CGout
            // 
            resources.ApplyResources(this.mtb2ACHEX2CGout, "mtb2ACHEX2CGout");
            this.mtb2ACHEX2CGout.Name = "mtb2ACHEX2CGout";
            // 
            // lbl2ACHEX2CToutUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX2CToutUnit, "lbl2ACHEX2CToutUnit");
            this.lbl2ACHEX2CToutUnit.Name = "lbl2ACHEX2CToutUnit";
            // 
            // mtb2ACHEX2CTout
            // 
            resources.ApplyResources(this.mtb2ACHEX2CTout, "mtb2ACHEX2CTout");
            this.mtb2ACHEX2CTout.Name = "mtb2ACHEX2CTout";
            // 
            // lbl2ACHEX2HGinUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX2HGinUnit, "lbl2ACHEX2HGinUnit");
            this.lbl2ACHEX2HGinUnit.Name = "lbl2ACHEX2HGinUnit";
            // 
            // mtb2ACHEX2HGin
            // 
            resources.ApplyResources(this.mtb2ACHEX2HGin, "mtb2ACHEX2HGin");
            this.mtb2ACHEX2HGin.Name = "mtb2ACHEX2HGin";
            // 
            // lbl2ACHEX2HTinUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX2HTinUnit, "lbl2ACHEX2HTinUnit");
            this.lbl2ACHEX2HTinUnit.Name = "lbl2ACHEX2HTinUnit";
            // 
            // mtb2ACHEX2HTin
            // 
            resources.ApplyResources(this.mtb2ACHEX2HTin, "mtb2ACHEX2HTin");
            this.mtb2ACHEX2HTin.Name = "mtb2ACHEX2HTin";
            // 
            // lbl2ACHEX1CGinUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX1CGinUnit, "lbl2ACHEX1CGinUnit");
            this.lbl2ACHEX1CGinUnit.Name = "lbl2ACHEX1CGinUnit";
            // 
            // mtb2ACHEX1CGin
            // 
            resources.ApplyResources(this.mtb2ACHEX1CGin, "mtb2ACHEX1CGin");
            this.mtb2ACHEX1CGin.Name = "mtb2ACHEX1CGin";
            // 
            // lbl2ACHEX1CTinUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX1CTinUnit, "lbl2ACHEX1CTinUnit");
            this.lbl2ACHEX1CTinUnit.Name = "lbl2ACHEX1CTinUnit";
            // 
            // mtb2ACHEX1CTin
            // 
            this.mtb2ACHEX1CTin.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.mtb2ACHEX1CTin, "mtb2ACHEX1CTin");
            this.mtb2ACHEX1CTin.Name = "mtb2ACHEX1CTin";
            // 
            // lbl2ACHEX2CTinUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX2CTinUnit, "lbl2ACHEX2CTinUnit");
            this.lbl2ACHEX2CTinUnit.Name = "lbl2ACHEX2CTinUnit";
            // 
            // mtb2ACHEX2CTin
            // 
            resources.ApplyResources(this.mtb2ACHEX2CTin, "mtb2ACHEX2CTin");
            this.mtb2ACHEX2CTin.Name = "mtb2ACHEX2CTin";
            // 
            // lbl2ACHEX1CToutUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX1CToutUnit, "lbl2ACHEX1CToutUnit");
            this.lbl2ACHEX1CToutUnit.Name = "lbl2ACHEX1CToutUnit";
            // 
            // mtb2ACHEX1CTout
            // 
            resources.ApplyResources(this.mtb2ACHEX1CTout, "mtb2ACHEX1CTout");
            this.mtb2ACHEX1CTout.Name = "mtb2ACHEX1CTout";
            // 
            // lbl2ACHEX2HToutUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX2HToutUnit, "lbl2ACHEX2HToutUnit");
            this.lbl2ACHEX2HToutUnit.Name = "lbl2ACHEX2HToutUnit";
            // 
            // mtb2ACHEX2HTout
            // 
            resources.ApplyResources(this.mtb2ACHEX2HTout, "mtb2ACHEX2HTout");
            this.mtb2ACHEX2HTout.Name = "mtb2ACHEX2HTout";
            // 
            // lbl2ACHEX1HTinUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX1HTinUnit, "lbl2ACHEX1HTinUnit");
            this.lbl2ACHEX1HTinUnit.Name = "lbl2ACHEX1HTinUnit";
            // 
            // mtb2ACHEX1HTin
            // 
            resources.ApplyResources(this.mtb2ACHEX1HTin, "mtb2ACHEX1HTin");
            this.mtb2ACHEX1HTin.Name = "mtb2ACHEX1HTin";
            // 
            // lbl2ACHEX1HGoutUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX1HGoutUnit, "lbl2ACHEX1HGoutUnit");
            this.lbl2ACHEX1HGoutUnit.Name = "lbl2ACHEX1HGoutUnit";
            // 
            // mtb2ACHEX1HGout
            // 
            resources.ApplyResources(this.mtb2ACHEX1HGout, "mtb2ACHEX1HGout");
            this.mtb2ACHEX1HGout.Name = "mtb2ACHEX1HGout";
            // 
            // lbl2ACHEX1HToutUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX1HToutUnit, "lbl2ACHEX1HToutUnit");
            this.lbl2ACHEX1HToutUnit.Name = "lbl2ACHEX1HToutUnit";
            // 
            // mtb2ACHEX1HTout
            // 
            resources.ApplyResources(this.mtb2ACHEX1HTout, "mtb2ACHEX1HTout");
            this.mtb2ACHEX1HTout.Name = "mtb2ACHEX1HTout";
            // 
            // gb2ACeachMargin
            // 
            this.gb2ACeachMargin.Controls.Add(this.lbl2ACeachMargin2Unit);
            this.gb2ACeachMargin.Controls.Add(this.lbl2ACeachMargin1Unit);
            this.gb2ACeachMargin.Controls.Add(this.mtb2ACeachMargin2);
            this.gb2ACeachMargin.Controls.Add(this.lbl2ACeachMargin2);
            this.gb2ACeachMargin.Controls.Add(this.lbl2ACeachMargin1);
            this.gb2ACeachMargin.Controls.Add(this.mtb2ACeachMargin1);
            this.gb2ACeachMargin.Controls.Add(this.checkBox2ACeachMargin);
            resources.ApplyResources(this.gb2ACeachMargin, "gb2ACeachMargin");
            this.gb2ACeachMargin.Name = "gb2ACeachMargin";
            this.gb2ACeachMargin.TabStop = false;
            // 
            // lbl2ACeachMargin2Unit
            // 
            resources.ApplyResources(this.lbl2ACeachMargin2Unit, "lbl2ACeachMargin2Unit");
            this.lbl2ACeachMargin2Unit.Name = "lbl2ACeachMargin2Unit";
            // 
            // lbl2ACeachMargin1Unit
            // 
            resources.ApplyResources(this.lbl2ACeachMargin1Unit, "lbl2ACeachMargin1Unit");
            this.lbl2ACeachMargin1Unit.Name = "lbl2ACeachMargin1Unit";
            // 
            // mtb2ACeachMargin2
            // 
            resources.ApplyResources(this.mtb2ACeachMargin2, "mtb2ACeachMargin2");
            this.mtb2ACeachMargin2.Name = "mtb2ACeachMargin2";
            // 
            // lbl2ACeachMargin2
            // 
            resources.ApplyResources(this.lbl2ACeachMargin2, "lbl2ACeachMargin2");
            this.lbl2ACeachMargin2.Name = "lbl2ACeachMargin2";
            // 
            // lbl2ACeachMargin1
            // 
            resources.ApplyResources(this.lbl2ACeachMargin1, "lbl2ACeachMargin1");
            this.lbl2ACeachMargin1.Name = "lbl2ACeachMargin1";
            // 
            // mtb2ACeachMargin1
            // 
            resources.ApplyResources(this.mtb2ACeachMargin1, "mtb2ACeachMargin1");
            this.mtb2ACeachMargin1.Name = "mtb2ACeachMargin1";
            // 
            // checkBox2ACeachMargin
            // 
            resources.ApplyResources(this.checkBox2ACeachMargin, "checkBox2ACeachMargin");
            this.checkBox2ACeachMargin.Name = "checkBox2ACeachMargin";
            this.checkBox2ACeachMargin.UseVisualStyleBackColor = true;
            // 
            // gb2ACCalcMode
            // 
            this.gb2ACCalcMode.Controls.Add(this.lbl2ACHeatLoad2Per);
            this.gb2ACCalcMode.Controls.Add(this.lbl2ACHeatLoad1Per);
            this.gb2ACCalcMode.Controls.Add(this.mtb2ACHeatLoad2Per);
            this.gb2ACCalcMode.Controls.Add(this.lbl2ACHeatLoad2);
            this.gb2ACCalcMode.Controls.Add(this.lbl2ACHeatLoad1);
            this.gb2ACCalcMode.Controls.Add(this.mtb2ACHeatLoad1Per);
            this.gb2ACCalcMode.Controls.Add(this.cb2ACCalcMode);
            this.gb2ACCalcMode.Controls.Add(this.lbl2ACCalMode);
            resources.ApplyResources(this.gb2ACCalcMode, "gb2ACCalcMode");
            this.gb2ACCalcMode.Name = "gb2ACCalcMode";
            this.gb2ACCalcMode.TabStop = false;
            // 
            // lbl2ACHeatLoad2Per
            // 
            resources.ApplyResources(this.lbl2ACHeatLoad2Per, "lbl2ACHeatLoad2Per");
            this.lbl2ACHeatLoad2Per.Name = "lbl2ACHeatLoad2Per";
            // 
            // lbl2ACHeatLoad1Per
            // 
            resources.ApplyResources(this.lbl2ACHeatLoad1Per, "lbl2ACHeatLoad1Per");
            this.lbl2ACHeatLoad1Per.Name = "lbl2ACHeatLoad1Per";
            // 
            // mtb2ACHeatLoad2Per
            // 
            resources.ApplyResources(this.mtb2ACHeatLoad2Per, "mtb2ACHeatLoad2Per");
            this.mtb2ACHeatLoad2Per.Name = "mtb2ACHeatLoad2Per";
            // 
            // lbl2ACHeatLoad2
            // 
            resources.ApplyResources(this.lbl2ACHeatLoad2, "lbl2ACHeatLoad2");
            this.lbl2ACHeatLoad2.Name = "lbl2ACHeatLoad2";
            // 
            // lbl2ACHeatLoad1
            // 
            resources.ApplyResources(this.lbl2ACHeatLoad1, "lbl2ACHeatLoad1");
            this.lbl2ACHeatLoad1.Name = "lbl2ACHeatLoad1";
            // 
            // mtb2ACHeatLoad1Per
            // 
            resources.ApplyResources(this.mtb2ACHeatLoad1Per, "mtb2ACHeatLoad1Per");
            this.mtb2ACHeatLoad1Per.Name = "mtb2ACHeatLoad1Per";
            // 
            // cb2ACCalcMode
            // 
            this.cb2ACCalcMode.BackColor = System.Drawing.SystemColors.Window;
            this.cb2ACCalcMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb2ACCalcMode, "cb2ACCalcMode");
            this.cb2ACCalcMode.FormattingEnabled = true;
            this.cb2ACCalcMode.Name = "cb2ACCalcMode";
            this.cb2ACCalcMode.TabStop = false;
            // 
            // lbl2ACCalMode
            // 
            resources.ApplyResources(this.lbl2ACCalMode, "lbl2ACCalMode");
            this.lbl2ACCalMode.Name = "lbl2ACCalMode";
            // 
            // checkBox2ACeachDP
            // 
            resources.ApplyResources(this.checkBox2ACeachDP, "checkBox2ACeachDP");
            this.checkBox2ACeachDP.Name = "checkBox2ACeachDP";
            this.checkBox2ACeachDP.UseVisualStyleBackColor = true;
            // 
            // FormFor2AC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2AC);
            this.Name = "FormFor2AC";
            this.panel2AC.ResumeLayout(false);
            this.panel2AC.PerformLayout();
            this.panel2ACDrawing.ResumeLayout(false);
            this.panel2ACDrawing.PerformLayout();
            this.gb2ACeachMargin.ResumeLayout(false);
            this.gb2ACeachMargin.PerformLayout();
            this.gb2ACCalcMode.ResumeLayout(false);
            this.gb2ACCalcMode.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2AC;
        private System.Windows.Forms.Panel panel2ACDrawing;
        private System.Windows.Forms.Label lbl2ACHEX2Name;
        private System.Windows.Forms.Label lbl2ACHEX1Name;
        private System.Windows.Forms.Label lbl2ACHEX2HmaxDP;
        private System.Windows.Forms.Label lbl2ACHEX2CmaxDP;
        private System.Windows.Forms.Label lbl2ACHEX1HmaxDP;
        private System.Windows.Forms.Label lbl2ACHEX1CmaxDP;
        private System.Windows.Forms.Label lbl2ACHEX2HmaxDPUnit;
        protected System.Windows.Forms.MaskedTextBox mtb2ACHEX2HmaxDP;
        private System.Windows.Forms.Label lbl2ACHEX2CmaxDPUnit;
        protected System.Windows.Forms.MaskedTextBox mtb2ACHEX2CmaxDP;
        private System.Windows.Forms.Label lbl2ACHEX1HmaxDPUnit;
        protected System.Windows.Forms.MaskedTextBox mtb2ACHEX1HmaxDP;
        private System.Windows.Forms.Label lbl2ACHEX1CmaxDPUnit;
        protected System.Windows.Forms.MaskedTextBox mtb2ACHEX1CmaxDP;
        protected System.Windows.Forms.ComboBox cb2ACCenterHeatingFlowRate;
        private System.Windows.Forms.Label lbl2ACCenterHeatingGinUnit;
        private System.Windows.Forms.Label lbl2ACCenterHeatingGin;
        protected System.Windows.Forms.MaskedTextBox mtb2ACCenterHeatingGin;
        private System.Windows.Forms.Label lbl2ACCenterHeating;
        private System.Windows.Forms.Label lbl2ACCenterHeatingTinUnit;
        private System.Windows.Forms.Label lbl2ACCenterHeatingTin;
        protected System.Windows.Forms.MaskedTextBox mtb2ACCenterHeatingTin;
        private System.Windows.Forms.Label lbl2ACCirculHWGinPer;
        protected System.Windows.Forms.MaskedTextBox mtb2ACCirculHWGinPer;
        private System.Windows.Forms.Label lbl2ACCirculHWGinUnit;
        private System.Windows.Forms.Label lbl2ACCirculHWGin;
        protected System.Windows.Forms.MaskedTextBox mtb2ACCirculHWGin;
        private System.Windows.Forms.Label lbl2ACCirculHW;
        private System.Windows.Forms.Label lbl2ACCirculHWTinUnit;
        private System.Windows.Forms.Label lbl2ACCirculHWTin;
        protected System.Windows.Forms.MaskedTextBox mtb2ACCirculHWTin;
        private System.Windows.Forms.Label lbl2ACHEX2CGoutUnit;
        protected System.Windows.Forms.MaskedTextBox mtb2ACHEX2CGout;
        private System.Windows.Forms.Label lbl2ACHEX2CToutUnit;
        protected System.Windows.Forms.MaskedTextBox mtb2ACHEX2CTout;
        private System.Windows.Forms.Label lbl2ACHEX2HGinUnit;
        protected System.Windows.Forms.MaskedTextBox mtb2ACHEX2HGin;
        private System.Windows.Forms.Label lbl2ACHEX2HTinUnit;
        protected System.Windows.Forms.MaskedTextBox mtb2ACHEX2HTin;
        private System.Windows.Forms.Label lbl2ACHEX1CGinUnit;
        protected System.Windows.Forms.MaskedTextBox mtb2ACHEX1CGin;
        private System.Windows.Forms.Label lbl2ACHEX1CTinUnit;
        protected System.Windows.Forms.MaskedTextBox mtb2ACHEX1CTin;
        private System.Windows.Forms.Label lbl2ACHEX2CTinUnit;
        protected System.Windows.Forms.MaskedTextBox mtb2ACHEX2CTin;
        private System.Windows.Forms.Label lbl2ACHEX1CToutUnit;
        protected System.Windows.Forms.MaskedTextBox mtb2ACHEX1CTout;
        private System.Windows.Forms.Label lbl2ACHEX2HToutUnit;
        protected System.Windows.Forms.MaskedTextBox mtb2ACHEX2HTout;
        private System.Windows.Forms.Label lbl2ACHEX1HTinUnit;
        protected System.Windows.Forms.MaskedTextBox mtb2ACHEX1HTin;
        private System.Windows.Forms.Label lbl2ACHEX1HGoutUnit;
        protected System.Windows.Forms.MaskedTextBox mtb2ACHEX1HGout;
        private System.Windows.Forms.Label lbl2ACHEX1HToutUnit;
        protected System.Windows.Forms.MaskedTextBox mtb2ACHEX1HTout;
        private System.Windows.Forms.GroupBox gb2ACeachMargin;
        private System.Windows.Forms.Label lbl2ACeachMargin2Unit;
        private System.Windows.Forms.Label lbl2ACeachMargin1Unit;
        protected System.Windows.Forms.MaskedTextBox mtb2ACeachMargin2;
        private System.Windows.Forms.Label lbl2ACeachMargin2;
        private System.Windows.Forms.Label lbl2ACeachMargin1;
        protected System.Windows.Forms.MaskedTextBox mtb2ACeachMargin1;
        private System.Windows.Forms.CheckBox checkBox2ACeachMargin;
        private System.Windows.Forms.GroupBox gb2ACCalcMode;
        private System.Windows.Forms.Label lbl2ACHeatLoad2Per;
        private System.Windows.Forms.Label lbl2ACHeatLoad1Per;
        protected System.Windows.Forms.MaskedTextBox mtb2ACHeatLoad2Per;
        private System.Windows.Forms.Label lbl2ACHeatLoad2;
        private System.Windows.Forms.Label lbl2ACHeatLoad1;
        protected System.Windows.Forms.MaskedTextBox mtb2ACHeatLoad1Per;
        protected System.Windows.Forms.ComboBox cb2ACCalcMode;
        private System.Windows.Forms.Label lbl2ACCalMode;
        private System.Windows.Forms.CheckBox checkBox2ACeachDP;
    }
}
