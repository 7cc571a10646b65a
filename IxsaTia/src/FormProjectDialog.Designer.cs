namespace IxsaTia
{
    partial class FormProjectDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProjectDialog));
            this.panelPersonalSettings = new System.Windows.Forms.Panel();
            this.cbPrintLanguage = new System.Windows.Forms.ComboBox();
            this.lblPrintLanguage = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnproPrint = new System.Windows.Forms.Button();
            this.groupBoxproUsers = new System.Windows.Forms.GroupBox();
            this.mtbproFolderName = new System.Windows.Forms.MaskedTextBox();
            this.lblproFolderName = new System.Windows.Forms.Label();
            this.groupBoxproPrintItems = new System.Windows.Forms.GroupBox();
            this.groupBoxPrintDataSheet = new System.Windows.Forms.GroupBox();
            this.checkBoxproFoulingFact = new System.Windows.Forms.CheckBox();
            this.checkBoxproDatesheet = new System.Windows.Forms.CheckBox();
            this.checkBoxproPAD = new System.Windows.Forms.CheckBox();
            this.checkBoxproBOM = new System.Windows.Forms.CheckBox();
            this.checkBoxproPunchList = new System.Windows.Forms.CheckBox();
            this.checkBoxproDimensions = new System.Windows.Forms.CheckBox();
            this.txtproComments = new System.Windows.Forms.TextBox();
            this.lblproComments = new System.Windows.Forms.Label();
            this.mtbproEmail = new System.Windows.Forms.MaskedTextBox();
            this.lblproEmail = new System.Windows.Forms.Label();
            this.mtbproContactPerson = new System.Windows.Forms.MaskedTextBox();
            this.lblproContactPerson = new System.Windows.Forms.Label();
            this.mtbproCountry = new System.Windows.Forms.MaskedTextBox();
            this.lblproCountry = new System.Windows.Forms.Label();
            this.mtbproAddress = new System.Windows.Forms.MaskedTextBox();
            this.lblproAddress = new System.Windows.Forms.Label();
            this.mtbproCompanyName = new System.Windows.Forms.MaskedTextBox();
            this.lblproCompanyName = new System.Windows.Forms.Label();
            this.mtbproCustomer = new System.Windows.Forms.MaskedTextBox();
            this.lblproCustomer = new System.Windows.Forms.Label();
            this.mtbproProjectName = new System.Windows.Forms.MaskedTextBox();
            this.lblproProjectName = new System.Windows.Forms.Label();
            this.groupBoxproGeneral = new System.Windows.Forms.GroupBox();
            this.txtproDefaultFileName = new System.Windows.Forms.TextBox();
            this.lblproDefaultFileName = new System.Windows.Forms.Label();
            this.mtbproHEXType = new System.Windows.Forms.MaskedTextBox();
            this.lblproHEXType = new System.Windows.Forms.Label();
            this.mtbproQuoteNum = new System.Windows.Forms.MaskedTextBox();
            this.lblproQuoteNum = new System.Windows.Forms.Label();
            this.mtbproUserEmail = new System.Windows.Forms.MaskedTextBox();
            this.lblproUserEmail = new System.Windows.Forms.Label();
            this.mtbproUserName = new System.Windows.Forms.MaskedTextBox();
            this.lblproUserName = new System.Windows.Forms.Label();
            this.mtbproDate = new System.Windows.Forms.MaskedTextBox();
            this.lblproDate = new System.Windows.Forms.Label();
            this.checkBoxproPlateThickness = new System.Windows.Forms.CheckBox();
            this.panelPersonalSettings.SuspendLayout();
            this.groupBoxproUsers.SuspendLayout();
            this.groupBoxproPrintItems.SuspendLayout();
            this.groupBoxPrintDataSheet.SuspendLayout();
            this.groupBoxproGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPersonalSettings
            // 
            this.panelPersonalSettings.Controls.Add(this.cbPrintLanguage);
            this.panelPersonalSettings.Controls.Add(this.lblPrintLanguage);
            this.panelPersonalSettings.Controls.Add(this.btnClose);
            this.panelPersonalSettings.Controls.Add(this.btnproPrint);
            this.panelPersonalSettings.Controls.Add(this.groupBoxproUsers);
            this.panelPersonalSettings.Controls.Add(this.groupBoxproGeneral);
            resources.ApplyResources(this.panelPersonalSettings, "panelPersonalSettings");
            this.panelPersonalSettings.Name = "panelPersonalSettings";
            // 
            // cbPrintLanguage
            // 
            this.cbPrintLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrintLanguage.FormattingEnabled = true;
            resources.ApplyResources(this.cbPrintLanguage, "cbPrintLanguage");
            this.cbPrintLanguage.Name = "cbPrintLanguage";
            this.cbPrintLanguage.SelectedIndexChanged += new System.EventHandler(this.cbPrintLanguage_SelectedIndexChanged);
            // 
            // lblPrintLanguage
            // 
            resources.ApplyResources(this.lblPrintLanguage, "lblPrintLanguage");
            this.lblPrintLanguage.Name = "lblPrintLanguage";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnproPrint
            // 
            resources.ApplyResources(this.btnproPrint, "btnproPrint");
            this.btnproPrint.Name = "btnproPrint";
            this.btnproPrint.UseVisualStyleBackColor = true;
            this.btnproPrint.Click += new System.EventHandler(this.btnproPrint_Click);
            // 
            // groupBoxproUsers
            // 
            this.groupBoxproUsers.Controls.Add(this.mtbproFolderName);
            this.groupBoxproUsers.Controls.Add(this.lblproFolderName);
            this.groupBoxproUsers.Controls.Add(this.groupBoxproPrintItems);
            this.groupBoxproUsers.Controls.Add(this.txtproComments);
            this.groupBoxproUsers.Controls.Add(this.lblproComments);
            this.groupBoxproUsers.Controls.Add(this.mtbproEmail);
            this.groupBoxproUsers.Controls.Add(this.lblproEmail);
            this.groupBoxproUsers.Controls.Add(this.mtbproContactPerson);
            this.groupBoxproUsers.Controls.Add(this.lblproContactPerson);
            this.groupBoxproUsers.Controls.Add(this.mtbproCountry);
            this.groupBoxproUsers.Controls.Add(this.lblproCountry);
            this.groupBoxproUsers.Controls.Add(this.mtbproAddress);
            this.groupBoxproUsers.Controls.Add(this.lblproAddress);
            this.groupBoxproUsers.Controls.Add(this.mtbproCompanyName);
            this.groupBoxproUsers.Controls.Add(this.lblproCompanyName);
            this.groupBoxproUsers.Controls.Add(this.mtbproCustomer);
            this.groupBoxproUsers.Controls.Add(this.lblproCustomer);
            this.groupBoxproUsers.Controls.Add(this.mtbproProjectName);
            this.groupBoxproUsers.Controls.Add(this.lblproProjectName);
            resources.ApplyResources(this.groupBoxproUsers, "groupBoxproUsers");
            this.groupBoxproUsers.Name = "groupBoxproUsers";
            this.groupBoxproUsers.TabStop = false;
            // 
            // mtbproFolderName
            // 
            resources.ApplyResources(this.mtbproFolderName, "mtbproFolderName");
            this.mtbproFolderName.Name = "mtbproFolderName";
            // 
            // lblproFolderName
            // 
            resources.ApplyResources(this.lblproFolderName, "lblproFolderName");
            this.lblproFolderName.Name = "lblproFolderName";
            // 
            // groupBoxproPrintItems
            // 
            this.groupBoxproPrintItems.Controls.Add(this.groupBoxPrintDataSheet);
            this.groupBoxproPrintItems.Controls.Add(this.checkBoxproPAD);
            this.groupBoxproPrintItems.Controls.Add(this.checkBoxproBOM);
            this.groupBoxproPrintItems.Controls.Add(this.checkBoxproPunchList);
            this.groupBoxproPrintItems.Controls.Add(this.checkBoxproDimensions);
            resources.ApplyResources(this.groupBoxproPrintItems, "groupBoxproPrintItems");
            this.groupBoxproPrintItems.Name = "groupBoxproPrintItems";
            this.groupBoxproPrintItems.TabStop = false;
            // 
            // groupBoxPrintDataSheet
            // 
            this.groupBoxPrintDataSheet.Controls.Add(this.checkBoxproPlateThickness);
            this.groupBoxPrintDataSheet.Controls.Add(this.checkBoxproFoulingFact);
            this.groupBoxPrintDataSheet.Controls.Add(this.checkBoxproDatesheet);
            resources.ApplyResources(this.groupBoxPrintDataSheet, "groupBoxPrintDataSheet");
            this.groupBoxPrintDataSheet.Name = "groupBoxPrintDataSheet";
            this.groupBoxPrintDataSheet.TabStop = false;
            // 
            // checkBoxproFoulingFact
            // 
            resources.ApplyResources(this.checkBoxproFoulingFact, "checkBoxproFoulingFact");
            this.checkBoxproFoulingFact.Name = "checkBoxproFoulingFact";
            this.checkBoxproFoulingFact.UseVisualStyleBackColor = true;
            // 
            // checkBoxproDatesheet
            // 
            resources.ApplyResources(this.checkBoxproDatesheet, "checkBoxproDatesheet");
            this.checkBoxproDatesheet.Name = "checkBoxproDatesheet";
            this.checkBoxproDatesheet.UseVisualStyleBackColor = true;
            this.checkBoxproDatesheet.CheckedChanged += new System.EventHandler(this.checkBoxproDatesheet_CheckedChanged);
            // 
            // checkBoxproPAD
            // 
            resources.ApplyResources(this.checkBoxproPAD, "checkBoxproPAD");
            this.checkBoxproPAD.Name = "checkBoxproPAD";
            this.checkBoxproPAD.UseVisualStyleBackColor = true;
            // 
            // checkBoxproBOM
            // 
            resources.ApplyResources(this.checkBoxproBOM, "checkBoxproBOM");
            this.checkBoxproBOM.Name = "checkBoxproBOM";
            this.checkBoxproBOM.UseVisualStyleBackColor = true;
            // 
            // checkBoxproPunchList
            // 
            resources.ApplyResources(this.checkBoxproPunchList, "checkBoxproPunchList");
            this.checkBoxproPunchList.Name = "checkBoxproPunchList";
            this.checkBoxproPunchList.UseVisualStyleBackColor = true;
            // 
            // checkBoxproDimensions
            // 
            resources.ApplyResources(this.checkBoxproDimensions, "checkBoxproDimensions");
            this.checkBoxproDimensions.Name = "checkBoxproDimensions";
            this.checkBoxproDimensions.UseVisualStyleBackColor = true;
            // 
            // txtproComments
            // 
            resources.ApplyResources(this.txtproComments, "txtproComments");
            this.txtproComments.Name = "txtproComments";
            this.txtproComments.Enter += new System.EventHandler(this.txtproComments_Enter);
            this.txtproComments.Leave += new System.EventHandler(this.txtproComments_Leave);
            // 
            // lblproComments
            // 
            resources.ApplyResources(this.lblproComments, "lblproComments");
            this.lblproComments.Name = "lblproComments";
            // 
            // mtbproEmail
            // 
            resources.ApplyResources(this.mtbproEmail, "mtbproEmail");
            this.mtbproEmail.Name = "mtbproEmail";
            this.mtbproEmail.Enter += new System.EventHandler(this.mtbproEmail_Enter);
            this.mtbproEmail.Leave += new System.EventHandler(this.mtbproEmail_Leave);
            // 
            // lblproEmail
            // 
            resources.ApplyResources(this.lblproEmail, "lblproEmail");
            this.lblproEmail.Name = "lblproEmail";
            // 
            // mtbproContactPerson
            // 
            resources.ApplyResources(this.mtbproContactPerson, "mtbproContactPerson");
            this.mtbproContactPerson.Name = "mtbproContactPerson";
            this.mtbproContactPerson.Enter += new System.EventHandler(this.mtbproContactPerson_Enter);
            this.mtbproContactPerson.Leave += new System.EventHandler(this.mtbproContactPerson_Leave);
            // 
            // lblproContactPerson
            // 
            resources.ApplyResources(this.lblproContactPerson, "lblproContactPerson");
            this.lblproContactPerson.Name = "lblproContactPerson";
            // 
            // mtbproCountry
            // 
            resources.ApplyResources(this.mtbproCountry, "mtbproCountry");
            this.mtbproCountry.Name = "mtbproCountry";
            this.mtbproCountry.Enter += new System.EventHandler(this.mtbproCountry_Enter);
            this.mtbproCountry.Leave += new System.EventHandler(this.mtbproCountry_Leave);
            // 
            // lblproCountry
            // 
            resources.ApplyResources(this.lblproCountry, "lblproCountry");
            this.lblproCountry.Name = "lblproCountry";
            // 
            // mtbproAddress
            // 
            resources.ApplyResources(this.mtbproAddress, "mtbproAddress");
            this.mtbproAddress.Name = "mtbproAddress";
            this.mtbproAddress.Enter += new System.EventHandler(this.mtbproAddress_Enter);
            this.mtbproAddress.Leave += new System.EventHandler(this.mtbproAddress_Leave);
            // 
            // lblproAddress
            // 
            resources.ApplyResources(this.lblproAddress, "lblproAddress");
            this.lblproAddress.Name = "lblproAddress";
            // 
            // mtbproCompanyName
            // 
            resources.ApplyResources(this.mtbproCompanyName, "mtbproCompanyName");
            this.mtbproCompanyName.Name = "mtbproCompanyName";
            this.mtbproCompanyName.Enter += new System.EventHandler(this.mtbproCompanyName_Enter);
            this.mtbproCompanyName.Leave += new System.EventHandler(this.mtbproCompanyName_Leave);
            // 
            // lblproCompanyName
            // 
            resources.ApplyResources(this.lblproCompanyName, "lblproCompanyName");
            this.lblproCompanyName.Name = "lblproCompanyName";
            // 
            // mtbproCustomer
            // 
            resources.ApplyResources(this.mtbproCustomer, "mtbproCustomer");
            this.mtbproCustomer.Name = "mtbproCustomer";
            this.mtbproCustomer.Enter += new System.EventHandler(this.mtbproCustomer_Enter);
            this.mtbproCustomer.Leave += new System.EventHandler(this.mtbproCustomer_Leave);
            // 
            // lblproCustomer
            // 
            resources.ApplyResources(this.lblproCustomer, "lblproCustomer");
            this.lblproCustomer.Name = "lblproCustomer";
            // 
            // mtbproProjectName
            // 
            resources.ApplyResources(this.mtbproProjectName, "mtbproProjectName");
            this.mtbproProjectName.Name = "mtbproProjectName";
            this.mtbproProjectName.Enter += new System.EventHandler(this.mtbproProjectName_Enter);
            this.mtbproProjectName.Leave += new System.EventHandler(this.mtbproProjectName_Leave);
            // 
            // lblproProjectName
            // 
            resources.ApplyResources(this.lblproProjectName, "lblproProjectName");
            this.lblproProjectName.Name = "lblproProjectName";
            // 
            // groupBoxproGeneral
            // 
            this.groupBoxproGeneral.Controls.Add(this.txtproDefaultFileName);
            this.groupBoxproGeneral.Controls.Add(this.lblproDefaultFileName);
            this.groupBoxproGeneral.Controls.Add(this.mtbproHEXType);
            this.groupBoxproGeneral.Controls.Add(this.lblproHEXType);
            this.groupBoxproGeneral.Controls.Add(this.mtbproQuoteNum);
            this.groupBoxproGeneral.Controls.Add(this.lblproQuoteNum);
            this.groupBoxproGeneral.Controls.Add(this.mtbproUserEmail);
            this.groupBoxproGeneral.Controls.Add(this.lblproUserEmail);
            this.groupBoxproGeneral.Controls.Add(this.mtbproUserName);
            this.groupBoxproGeneral.Controls.Add(this.lblproUserName);
            this.groupBoxproGeneral.Controls.Add(this.mtbproDate);
            this.groupBoxproGeneral.Controls.Add(this.lblproDate);
            resources.ApplyResources(this.groupBoxproGeneral, "groupBoxproGeneral");
            this.groupBoxproGeneral.Name = "groupBoxproGeneral";
            this.groupBoxproGeneral.TabStop = false;
            // 
            // txtproDefaultFileName
            // 
            resources.ApplyResources(this.txtproDefaultFileName, "txtproDefaultFileName");
            this.txtproDefaultFileName.Name = "txtproDefaultFileName";
            this.txtproDefaultFileName.TabStop = false;
            // 
            // lblproDefaultFileName
            // 
            resources.ApplyResources(this.lblproDefaultFileName, "lblproDefaultFileName");
            this.lblproDefaultFileName.Name = "lblproDefaultFileName";
            // 
            // mtbproHEXType
            // 
            resources.ApplyResources(this.mtbproHEXType, "mtbproHEXType");
            this.mtbproHEXType.Name = "mtbproHEXType";
            this.mtbproHEXType.TabStop = false;
            // 
            // lblproHEXType
            // 
            resources.ApplyResources(this.lblproHEXType, "lblproHEXType");
            this.lblproHEXType.Name = "lblproHEXType";
            // 
            // mtbproQuoteNum
            // 
            resources.ApplyResources(this.mtbproQuoteNum, "mtbproQuoteNum");
            this.mtbproQuoteNum.Name = "mtbproQuoteNum";
            this.mtbproQuoteNum.TabStop = false;
            // 
            // lblproQuoteNum
            // 
            resources.ApplyResources(this.lblproQuoteNum, "lblproQuoteNum");
            this.lblproQuoteNum.Name = "lblproQuoteNum";
            // 
            // mtbproUserEmail
            // 
            resources.ApplyResources(this.mtbproUserEmail, "mtbproUserEmail");
            this.mtbproUserEmail.Name = "mtbproUserEmail";
            this.mtbproUserEmail.TabStop = false;
            // 
            // lblproUserEmail
            // 
            resources.ApplyResources(this.lblproUserEmail, "lblproUserEmail");
            this.lblproUserEmail.Name = "lblproUserEmail";
            // 
            // mtbproUserName
            // 
            resources.ApplyResources(this.mtbproUserName, "mtbproUserName");
            this.mtbproUserName.Name = "mtbproUserName";
            this.mtbproUserName.TabStop = false;
            // 
            // lblproUserName
            // 
            resources.ApplyResources(this.lblproUserName, "lblproUserName");
            this.lblproUserName.Name = "lblproUserName";
            // 
            // mtbproDate
            // 
            resources.ApplyResources(this.mtbproDate, "mtbproDate");
            this.mtbproDate.Name = "mtbproDate";
            this.mtbproDate.TabStop = false;
            // 
            // lblproDate
            // 
            resources.ApplyResources(this.lblproDate, "lblproDate");
            this.lblproDate.Name = "lblproDate";
            // 
            // checkBoxproPlateThickness
            // 
            resources.ApplyResources(this.checkBoxproPlateThickness, "checkBoxproPlateThickness");
            this.checkBoxproPlateThickness.Name = "checkBoxproPlateThickness";
            this.checkBoxproPlateThickness.UseVisualStyleBackColor = true;
            // 
            // FormProjectDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelPersonalSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProjectDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormProjectDialog_FormClosed);
            this.Load += new System.EventHandler(this.FormProjectDialog_Load);
            this.panelPersonalSettings.ResumeLayout(false);
            this.panelPersonalSettings.PerformLayout();
            this.groupBoxproUsers.ResumeLayout(false);
            this.groupBoxproUsers.PerformLayout();
            this.groupBoxproPrintItems.ResumeLayout(false);
            this.groupBoxproPrintItems.PerformLayout();
            this.groupBoxPrintDataSheet.ResumeLayout(false);
            this.groupBoxPrintDataSheet.PerformLayout();
            this.groupBoxproGeneral.ResumeLayout(false);
            this.groupBoxproGeneral.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelPersonalSettings;
        private System.Windows.Forms.GroupBox groupBoxproUsers;
        private System.Windows.Forms.MaskedTextBox mtbproEmail;
        private System.Windows.Forms.Label lblproEmail;
        private System.Windows.Forms.MaskedTextBox mtbproContactPerson;
        private System.Windows.Forms.Label lblproContactPerson;
        private System.Windows.Forms.MaskedTextBox mtbproCountry;
        private System.Windows.Forms.Label lblproCountry;
        private System.Windows.Forms.MaskedTextBox mtbproAddress;
        private System.Windows.Forms.Label lblproAddress;
        private System.Windows.Forms.MaskedTextBox mtbproCompanyName;
        private System.Windows.Forms.Label lblproCompanyName;
        private System.Windows.Forms.MaskedTextBox mtbproCustomer;
        private System.Windows.Forms.Label lblproCustomer;
        private System.Windows.Forms.MaskedTextBox mtbproProjectName;
        private System.Windows.Forms.Label lblproProjectName;
        private System.Windows.Forms.GroupBox groupBoxproGeneral;
        private System.Windows.Forms.Label lblproDefaultFileName;
        private System.Windows.Forms.MaskedTextBox mtbproHEXType;
        private System.Windows.Forms.Label lblproHEXType;
        private System.Windows.Forms.MaskedTextBox mtbproQuoteNum;
        private System.Windows.Forms.Label lblproQuoteNum;
        private System.Windows.Forms.MaskedTextBox mtbproUserEmail;
        private System.Windows.Forms.Label lblproUserEmail;
        private System.Windows.Forms.MaskedTextBox mtbproUserName;
        private System.Windows.Forms.Label lblproUserName;
        private System.Windows.Forms.MaskedTextBox mtbproDate;
        private System.Windows.Forms.Label lblproDate;
        private System.Windows.Forms.Button btnproPrint;
        private System.Windows.Forms.Label lblproComments;
        private System.Windows.Forms.GroupBox groupBoxproPrintItems;
        private System.Windows.Forms.CheckBox checkBoxproBOM;
        private System.Windows.Forms.CheckBox checkBoxproPunchList;
        private System.Windows.Forms.CheckBox checkBoxproDimensions;
        private System.Windows.Forms.CheckBox checkBoxproDatesheet;
        private System.Windows.Forms.TextBox txtproComments;
        private System.Windows.Forms.TextBox txtproDefaultFileName;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.MaskedTextBox mtbproFolderName;
        private System.Windows.Forms.Label lblproFolderName;
        private System.Windows.Forms.ComboBox cbPrintLanguage;
        private System.Windows.Forms.Label lblPrintLanguage;
        private System.Windows.Forms.CheckBox checkBoxproPAD;
        private System.Windows.Forms.CheckBox checkBoxproFoulingFact;
        private System.Windows.Forms.GroupBox groupBoxPrintDataSheet;
        private System.Windows.Forms.CheckBox checkBoxproPlateThickness;
    }
}
