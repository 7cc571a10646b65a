namespace IxsaTia
{
    partial class FormTMDutyScreen
    {
        void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTMDutyScreen));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();

            this.rdbConfigNormalCalc.CheckedChanged += new System.EventHandler(this.rdbConfigNormalCalc_CheckedChanged);

            this.gbConfigChType.Controls.Add(this.rdbConfigAsyChType);
            this.gbConfigChType.Controls.Add(this.rdbConfigMixedChType);
            this.gbConfigChType.Controls.Add(this.rdbConfigStChType);
            resources.ApplyResources(this.gbConfigChType, "gbConfigChType");
            this.gbConfigChType.Name = "gbConfigChType";
            this.gbConfigChType.TabStop = false;
            // 
            // rdbConfigAsyChType
            // 
            resources.ApplyResources(this.rdbConfigAsyChType, "rdbConfigAsyChType");
            this.rdbConfigAsyChType.Name = "rdbConfigAsyChType";
            this.rdbConfigAsyChType.TabStop = true;
            this.rdbConfigAsyChType.Tag = "Asymmetric Channel Type";
            this.rdbConfigAsyChType.UseVisualStyleBackColor = true;
            this.rdbConfigAsyChType.CheckedChanged += new System.EventHandler(this.rdbConfigAsych_CheckedChanged);
            this.rdbConfigAsyChType.EnabledChanged += new System.EventHandler(this.SetConfigrdbEnable);
            // 
            // rdbConfigMixedChType
            // 
            resources.ApplyResources(this.rdbConfigMixedChType, "rdbConfigMixedChType");
            this.rdbConfigMixedChType.Name = "rdbConfigMixedChType";
            this.rdbConfigMixedChType.TabStop = true;
            this.rdbConfigMixedChType.Tag = "Mixed Channel Type";
            this.rdbConfigMixedChType.UseVisualStyleBackColor = true;
            this.rdbConfigMixedChType.EnabledChanged += new System.EventHandler(this.SetConfigrdbEnable);
            // 
            // rdbConfigStChType
            // 
            resources.ApplyResources(this.rdbConfigStChType, "rdbConfigStChType");
            this.rdbConfigStChType.Name = "rdbConfigStChType";
            this.rdbConfigStChType.TabStop = true;
            this.rdbConfigStChType.Tag = "Standard Channel Type";
            this.rdbConfigStChType.UseVisualStyleBackColor = true;
            this.rdbConfigStChType.CheckedChanged += new System.EventHandler(this.rdbConfigStCh_CheckedChanged);
            this.rdbConfigStChType.EnabledChanged += new System.EventHandler(this.SetConfigrdbEnable);
            // 
            // gbConfigHex2
            // 
            this.gbConfigHex2.Controls.Add(this.panelConfigHEX2);
            resources.ApplyResources(this.gbConfigHex2, "gbConfigHex2");
            this.gbConfigHex2.Name = "gbConfigHex2";
            this.gbConfigHex2.TabStop = false;
            // 
            // panelConfigHEX2
            // 
            this.panelConfigHEX2.Controls.Add(this.lblConfigHEX2RightBracket);
            this.panelConfigHEX2.Controls.Add(this.lblConfigHEX2LeftBracket);
            this.panelConfigHEX2.Controls.Add(this.lblConfigHEX2Mult2);
            this.panelConfigHEX2.Controls.Add(this.lblConfigHEX2PassNo2);
            this.panelConfigHEX2.Controls.Add(this.cbConfigHEX2Side2Pass2);
            this.panelConfigHEX2.Controls.Add(this.cbConfigHEX2Side1Pass2);
            this.panelConfigHEX2.Controls.Add(this.cbConfigHEX2Side1Type2);
            this.panelConfigHEX2.Controls.Add(this.mtbConfigHEX2Side2Ch2);
            this.panelConfigHEX2.Controls.Add(this.mtbConfigHEX2Side1Ch2);
            this.panelConfigHEX2.Controls.Add(this.lblConfigHEX2Type2);
            this.panelConfigHEX2.Controls.Add(this.lblConfigHEX2Ch2);
            this.panelConfigHEX2.Controls.Add(this.cbConfigHEX2Side2Type2);
            this.panelConfigHEX2.Controls.Add(this.lblConfigHEX2Add);
            this.panelConfigHEX2.Controls.Add(this.lblConfigHEX2Mult1);
            this.panelConfigHEX2.Controls.Add(this.cbConfigHEX2Side1Type1);
            this.panelConfigHEX2.Controls.Add(this.mtbConfigHEX2Side2Ch1);
            this.panelConfigHEX2.Controls.Add(this.mtbConfigHEX2Side1Ch1);
            this.panelConfigHEX2.Controls.Add(this.cbConfigHEX2Side2Pass1);
            this.panelConfigHEX2.Controls.Add(this.lblConfigHEX2Type1);
            this.panelConfigHEX2.Controls.Add(this.lblConfigHEX2Side2);
            this.panelConfigHEX2.Controls.Add(this.lblConfigHEX2Side1);
            this.panelConfigHEX2.Controls.Add(this.lblConfigHEX2Ch1);
            this.panelConfigHEX2.Controls.Add(this.lblConfigHEX2PassNo1);
            this.panelConfigHEX2.Controls.Add(this.cbConfigHEX2Side2Type1);
            this.panelConfigHEX2.Controls.Add(this.cbConfigHEX2Side1Pass1);
            resources.ApplyResources(this.panelConfigHEX2, "panelConfigHEX2");
            this.panelConfigHEX2.Name = "panelConfigHEX2";
            // 
            // lblConfigHEX2Mult2
            // 
            resources.ApplyResources(this.lblConfigHEX2Mult2, "lblConfigHEX2Mult2");
            this.lblConfigHEX2Mult2.Name = "lblConfigHEX2Mult2";
            // 
            // lblConfigHEX2PassNo2
            // 
            resources.ApplyResources(this.lblConfigHEX2PassNo2, "lblConfigHEX2PassNo2");
            this.lblConfigHEX2PassNo2.Name = "lblConfigHEX2PassNo2";
            // 
            // cbConfigHEX2Side2Pass2
            // 
            this.cbConfigHEX2Side2Pass2.BackColor = System.Drawing.SystemColors.Window;
            this.cbConfigHEX2Side2Pass2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbConfigHEX2Side2Pass2, "cbConfigHEX2Side2Pass2");
            this.cbConfigHEX2Side2Pass2.FormattingEnabled = true;
            this.cbConfigHEX2Side2Pass2.Name = "cbConfigHEX2Side2Pass2";
            this.cbConfigHEX2Side2Pass2.TabStop = false;
            // 
            // cbConfigHEX2Side1Pass2
            // 
            this.cbConfigHEX2Side1Pass2.BackColor = System.Drawing.SystemColors.Window;
            this.cbConfigHEX2Side1Pass2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbConfigHEX2Side1Pass2, "cbConfigHEX2Side1Pass2");
            this.cbConfigHEX2Side1Pass2.FormattingEnabled = true;
            this.cbConfigHEX2Side1Pass2.Name = "cbConfigHEX2Side1Pass2";
            this.cbConfigHEX2Side1Pass2.TabStop = false;
            // 
            // cbConfigHEX2Side1Type2
            // 
            this.cbConfigHEX2Side1Type2.BackColor = System.Drawing.SystemColors.Window;
            this.cbConfigHEX2Side1Type2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbConfigHEX2Side1Type2, "cbConfigHEX2Side1Type2");
            this.cbConfigHEX2Side1Type2.FormattingEnabled = true;
            this.cbConfigHEX2Side1Type2.Name = "cbConfigHEX2Side1Type2";
            this.cbConfigHEX2Side1Type2.TabStop = false;
            this.cbConfigHEX2Side1Type2.SelectedIndexChanged += new System.EventHandler(this.cbConfigHEX2Side1Type2_SelectedIndexChanged);
            // 
            // mtbConfigHEX2Side2Ch2
            // 
            resources.ApplyResources(this.mtbConfigHEX2Side2Ch2, "mtbConfigHEX2Side2Ch2");
            this.mtbConfigHEX2Side2Ch2.Name = "mtbConfigHEX2Side2Ch2";
            this.mtbConfigHEX2Side2Ch2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbConfigHEX2Side2Ch2.TextChanged += new System.EventHandler(this.mtbTextChangedConfigHexCh);
            this.mtbConfigHEX2Side2Ch2.Enter += new System.EventHandler(this.mtbEnterResetForeColor);
            this.mtbConfigHEX2Side2Ch2.Leave += new System.EventHandler(this.mtbLeavePositiveIntCheck);
            // 
            // mtbConfigHEX2Side1Ch2
            // 
            resources.ApplyResources(this.mtbConfigHEX2Side1Ch2, "mtbConfigHEX2Side1Ch2");
            this.mtbConfigHEX2Side1Ch2.Name = "mtbConfigHEX2Side1Ch2";
            this.mtbConfigHEX2Side1Ch2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbConfigHEX2Side1Ch2.TextChanged += new System.EventHandler(this.mtbTextChangedConfigHexCh);
            this.mtbConfigHEX2Side1Ch2.Enter += new System.EventHandler(this.mtbEnterResetForeColor);
            this.mtbConfigHEX2Side1Ch2.Leave += new System.EventHandler(this.mtbLeavePositiveIntCheck);
            // 
            // lblConfigHEX2Type2
            // 
            resources.ApplyResources(this.lblConfigHEX2Type2, "lblConfigHEX2Type2");
            this.lblConfigHEX2Type2.Name = "lblConfigHEX2Type2";
            // 
            // lblConfigHEX2Ch2
            // 
            resources.ApplyResources(this.lblConfigHEX2Ch2, "lblConfigHEX2Ch2");
            this.lblConfigHEX2Ch2.Name = "lblConfigHEX2Ch2";
            // 
            // cbConfigHEX2Side2Type2
            // 
            this.cbConfigHEX2Side2Type2.BackColor = System.Drawing.SystemColors.Window;
            this.cbConfigHEX2Side2Type2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbConfigHEX2Side2Type2, "cbConfigHEX2Side2Type2");
            this.cbConfigHEX2Side2Type2.FormattingEnabled = true;
            this.cbConfigHEX2Side2Type2.Name = "cbConfigHEX2Side2Type2";
            this.cbConfigHEX2Side2Type2.TabStop = false;
            this.cbConfigHEX2Side2Type2.SelectedIndexChanged += new System.EventHandler(this.cbConfigHEX2Side2Type2_SelectedIndexChanged);
            // 
            // lblConfigHEX2Add
            // 
            resources.ApplyResources(this.lblConfigHEX2Add, "lblConfigHEX2Add");
            this.lblConfigHEX2Add.Name = "lblConfigHEX2Add";
            // 
            // lblConfigHEX2Mult1
            // 
            resources.ApplyResources(this.lblConfigHEX2Mult1, "lblConfigHEX2Mult1");
            this.lblConfigHEX2Mult1.Name = "lblConfigHEX2Mult1";
            // 
            // cbConfigHEX2Side1Type1
            // 
            this.cbConfigHEX2Side1Type1.BackColor = System.Drawing.SystemColors.Window;
            this.cbConfigHEX2Side1Type1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbConfigHEX2Side1Type1, "cbConfigHEX2Side1Type1");
            this.cbConfigHEX2Side1Type1.FormattingEnabled = true;
            this.cbConfigHEX2Side1Type1.Name = "cbConfigHEX2Side1Type1";
            this.cbConfigHEX2Side1Type1.TabStop = false;
            this.cbConfigHEX2Side1Type1.SelectedIndexChanged += new System.EventHandler(this.cbConfigHEX2Side1Type1_SelectedIndexChanged);
            // 
            // mtbConfigHEX2Side2Ch1
            // 
            resources.ApplyResources(this.mtbConfigHEX2Side2Ch1, "mtbConfigHEX2Side2Ch1");
            this.mtbConfigHEX2Side2Ch1.Name = "mtbConfigHEX2Side2Ch1";
            this.mtbConfigHEX2Side2Ch1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbConfigHEX2Side2Ch1.TextChanged += new System.EventHandler(this.mtbTextChangedConfigHexCh);
            this.mtbConfigHEX2Side2Ch1.Enter += new System.EventHandler(this.mtbEnterResetForeColor);
            this.mtbConfigHEX2Side2Ch1.Leave += new System.EventHandler(this.mtbLeavePositiveIntCheck);
            // 
            // mtbConfigHEX2Side1Ch1
            // 
            resources.ApplyResources(this.mtbConfigHEX2Side1Ch1, "mtbConfigHEX2Side1Ch1");
            this.mtbConfigHEX2Side1Ch1.Name = "mtbConfigHEX2Side1Ch1";
            this.mtbConfigHEX2Side1Ch1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbConfigHEX2Side1Ch1.TextChanged += new System.EventHandler(this.mtbTextChangedConfigHexCh);
            this.mtbConfigHEX2Side1Ch1.Enter += new System.EventHandler(this.mtbEnterResetForeColor);
            this.mtbConfigHEX2Side1Ch1.Leave += new System.EventHandler(this.mtbLeavePositiveIntCheck);
            // 
            // cbConfigHEX2Side2Pass1
            // 
            this.cbConfigHEX2Side2Pass1.BackColor = System.Drawing.SystemColors.Window;
            this.cbConfigHEX2Side2Pass1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbConfigHEX2Side2Pass1, "cbConfigHEX2Side2Pass1");
            this.cbConfigHEX2Side2Pass1.FormattingEnabled = true;
            this.cbConfigHEX2Side2Pass1.Name = "cbConfigHEX2Side2Pass1";
            this.cbConfigHEX2Side2Pass1.TabStop = false;
            // 
            // lblConfigHEX2Type1
            // 
            resources.ApplyResources(this.lblConfigHEX2Type1, "lblConfigHEX2Type1");
            this.lblConfigHEX2Type1.Name = "lblConfigHEX2Type1";
            // 
            // lblConfigHEX2Side2
            // 
            resources.ApplyResources(this.lblConfigHEX2Side2, "lblConfigHEX2Side2");
            this.lblConfigHEX2Side2.Name = "lblConfigHEX2Side2";
            // 
            // lblConfigHEX2Side1
            // 
            resources.ApplyResources(this.lblConfigHEX2Side1, "lblConfigHEX2Side1");
            this.lblConfigHEX2Side1.Name = "lblConfigHEX2Side1";
            // 
            // lblConfigHEX2Ch1
            // 
            resources.ApplyResources(this.lblConfigHEX2Ch1, "lblConfigHEX2Ch1");
            this.lblConfigHEX2Ch1.Name = "lblConfigHEX2Ch1";
            // 
            // lblConfigHEX2PassNo1
            // 
            resources.ApplyResources(this.lblConfigHEX2PassNo1, "lblConfigHEX2PassNo1");
            this.lblConfigHEX2PassNo1.Name = "lblConfigHEX2PassNo1";
            // 
            // cbConfigHEX2Side2Type1
            // 
            this.cbConfigHEX2Side2Type1.BackColor = System.Drawing.SystemColors.Window;
            this.cbConfigHEX2Side2Type1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbConfigHEX2Side2Type1, "cbConfigHEX2Side2Type1");
            this.cbConfigHEX2Side2Type1.FormattingEnabled = true;
            this.cbConfigHEX2Side2Type1.Name = "cbConfigHEX2Side2Type1";
            this.cbConfigHEX2Side2Type1.TabStop = false;
            this.cbConfigHEX2Side2Type1.SelectedIndexChanged += new System.EventHandler(this.cbConfigHEX2Side2Type1_SelectedIndexChanged);
            // 
            // cbConfigHEX2Side1Pass1
            // 
            this.cbConfigHEX2Side1Pass1.BackColor = System.Drawing.SystemColors.Window;
            this.cbConfigHEX2Side1Pass1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbConfigHEX2Side1Pass1, "cbConfigHEX2Side1Pass1");
            this.cbConfigHEX2Side1Pass1.FormattingEnabled = true;
            this.cbConfigHEX2Side1Pass1.Name = "cbConfigHEX2Side1Pass1";
            this.cbConfigHEX2Side1Pass1.TabStop = false;
            // 
            // gbConfigHex1
            // 
            this.gbConfigHex1.Controls.Add(this.panelConfigHEX1);
            resources.ApplyResources(this.gbConfigHex1, "gbConfigHex1");
            this.gbConfigHex1.Name = "gbConfigHex1";
            this.gbConfigHex1.TabStop = false;
            // 
            // panelConfigHEX1
            // 
            this.panelConfigHEX1.Controls.Add(this.lblConfigHEX1RightBracket);
            this.panelConfigHEX1.Controls.Add(this.lblConfigHEX1LeftBracket);
            this.panelConfigHEX1.Controls.Add(this.lblConfigHEX1Mult2);
            this.panelConfigHEX1.Controls.Add(this.lblConfigHEX1PassNo2);
            this.panelConfigHEX1.Controls.Add(this.cbConfigHEX1Side2Pass2);
            this.panelConfigHEX1.Controls.Add(this.cbConfigHEX1Side1Pass2);
            this.panelConfigHEX1.Controls.Add(this.cbConfigHEX1Side1Type2);
            this.panelConfigHEX1.Controls.Add(this.mtbConfigHEX1Side2Ch2);
            this.panelConfigHEX1.Controls.Add(this.mtbConfigHEX1Side1Ch2);
            this.panelConfigHEX1.Controls.Add(this.lblConfigHEX1Type2);
            this.panelConfigHEX1.Controls.Add(this.lblConfigHEX1Ch2);
            this.panelConfigHEX1.Controls.Add(this.cbConfigHEX1Side2Type2);
            this.panelConfigHEX1.Controls.Add(this.lblConfigHEX1Add);
            this.panelConfigHEX1.Controls.Add(this.lblConfigHEX1Mult1);
            this.panelConfigHEX1.Controls.Add(this.cbConfigHEX1Side1Type1);
            this.panelConfigHEX1.Controls.Add(this.mtbConfigHEX1Side2Ch1);
            this.panelConfigHEX1.Controls.Add(this.mtbConfigHEX1Side1Ch1);
            this.panelConfigHEX1.Controls.Add(this.cbConfigHEX1Side2Pass1);
            this.panelConfigHEX1.Controls.Add(this.lblConfigHEX1Type1);
            this.panelConfigHEX1.Controls.Add(this.lblConfigHEX1Side2);
            this.panelConfigHEX1.Controls.Add(this.lblConfigHEX1Side1);
            this.panelConfigHEX1.Controls.Add(this.lblConfigHEX1Ch1);
            this.panelConfigHEX1.Controls.Add(this.lblConfigHEX1PassNo1);
            this.panelConfigHEX1.Controls.Add(this.cbConfigHEX1Side2Type1);
            this.panelConfigHEX1.Controls.Add(this.cbConfigHEX1Side1Pass1);
            resources.ApplyResources(this.panelConfigHEX1, "panelConfigHEX1");
            this.panelConfigHEX1.Name = "panelConfigHEX1";
            // 
            // lblConfigHEX1Mult2
            // 
            resources.ApplyResources(this.lblConfigHEX1Mult2, "lblConfigHEX1Mult2");
            this.lblConfigHEX1Mult2.Name = "lblConfigHEX1Mult2";
            // 
            // lblConfigHEX1PassNo2
            // 
            resources.ApplyResources(this.lblConfigHEX1PassNo2, "lblConfigHEX1PassNo2");
            this.lblConfigHEX1PassNo2.Name = "lblConfigHEX1PassNo2";
            // 
            // cbConfigHEX1Side2Pass2
            // 
            this.cbConfigHEX1Side2Pass2.BackColor = System.Drawing.SystemColors.Window;
            this.cbConfigHEX1Side2Pass2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbConfigHEX1Side2Pass2, "cbConfigHEX1Side2Pass2");
            this.cbConfigHEX1Side2Pass2.FormattingEnabled = true;
            this.cbConfigHEX1Side2Pass2.Name = "cbConfigHEX1Side2Pass2";
            this.cbConfigHEX1Side2Pass2.TabStop = false;
            // 
            // cbConfigHEX1Side1Pass2
            // 
            this.cbConfigHEX1Side1Pass2.BackColor = System.Drawing.SystemColors.Window;
            this.cbConfigHEX1Side1Pass2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbConfigHEX1Side1Pass2, "cbConfigHEX1Side1Pass2");
            this.cbConfigHEX1Side1Pass2.FormattingEnabled = true;
            this.cbConfigHEX1Side1Pass2.Name = "cbConfigHEX1Side1Pass2";
            this.cbConfigHEX1Side1Pass2.TabStop = false;
            // 
            // cbConfigHEX1Side1Type2
            // 
            this.cbConfigHEX1Side1Type2.BackColor = System.Drawing.SystemColors.Window;
            this.cbConfigHEX1Side1Type2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbConfigHEX1Side1Type2, "cbConfigHEX1Side1Type2");
            this.cbConfigHEX1Side1Type2.FormattingEnabled = true;
            this.cbConfigHEX1Side1Type2.Name = "cbConfigHEX1Side1Type2";
            this.cbConfigHEX1Side1Type2.TabStop = false;
            this.cbConfigHEX1Side1Type2.SelectedIndexChanged += new System.EventHandler(this.cbConfigHEX1Side1Type2_SelectedIndexChanged);
            // 
            // mtbConfigHEX1Side2Ch2
            // 
            resources.ApplyResources(this.mtbConfigHEX1Side2Ch2, "mtbConfigHEX1Side2Ch2");
            this.mtbConfigHEX1Side2Ch2.Name = "mtbConfigHEX1Side2Ch2";
            this.mtbConfigHEX1Side2Ch2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbConfigHEX1Side2Ch2.TextChanged += new System.EventHandler(this.mtbTextChangedConfigHexCh);
            this.mtbConfigHEX1Side2Ch2.Enter += new System.EventHandler(this.mtbEnterResetForeColor);
            this.mtbConfigHEX1Side2Ch2.Leave += new System.EventHandler(this.mtbLeavePositiveIntCheck);
            // 
            // mtbConfigHEX1Side1Ch2
            // 
            resources.ApplyResources(this.mtbConfigHEX1Side1Ch2, "mtbConfigHEX1Side1Ch2");
            this.mtbConfigHEX1Side1Ch2.Name = "mtbConfigHEX1Side1Ch2";
            this.mtbConfigHEX1Side1Ch2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbConfigHEX1Side1Ch2.TextChanged += new System.EventHandler(this.mtbTextChangedConfigHexCh);
            this.mtbConfigHEX1Side1Ch2.Enter += new System.EventHandler(this.mtbEnterResetForeColor);
            this.mtbConfigHEX1Side1Ch2.Leave += new System.EventHandler(this.mtbLeavePositiveIntCheck);
            // 
            // lblConfigHEX1Type2
            // 
            resources.ApplyResources(this.lblConfigHEX1Type2, "lblConfigHEX1Type2");
            this.lblConfigHEX1Type2.Name = "lblConfigHEX1Type2";
            // 
            // lblConfigHEX1Ch2
            // 
            resources.ApplyResources(this.lblConfigHEX1Ch2, "lblConfigHEX1Ch2");
            this.lblConfigHEX1Ch2.Name = "lblConfigHEX1Ch2";
            // 
            // cbConfigHEX1Side2Type2
            // 
            this.cbConfigHEX1Side2Type2.BackColor = System.Drawing.SystemColors.Window;
            this.cbConfigHEX1Side2Type2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbConfigHEX1Side2Type2, "cbConfigHEX1Side2Type2");
            this.cbConfigHEX1Side2Type2.FormattingEnabled = true;
            this.cbConfigHEX1Side2Type2.Name = "cbConfigHEX1Side2Type2";
            this.cbConfigHEX1Side2Type2.TabStop = false;
            this.cbConfigHEX1Side2Type2.SelectedIndexChanged += new System.EventHandler(this.cbConfigHEX1Side2Type2_SelectedIndexChanged);
            // 
            // lblConfigHEX1Add
            // 
            resources.ApplyResources(this.lblConfigHEX1Add, "lblConfigHEX1Add");
            this.lblConfigHEX1Add.Name = "lblConfigHEX1Add";
            // 
            // lblConfigHEX1Mult1
            // 
            resources.ApplyResources(this.lblConfigHEX1Mult1, "lblConfigHEX1Mult1");
            this.lblConfigHEX1Mult1.Name = "lblConfigHEX1Mult1";
            // 
            // cbConfigHEX1Side1Type1
            // 
            this.cbConfigHEX1Side1Type1.BackColor = System.Drawing.SystemColors.Window;
            this.cbConfigHEX1Side1Type1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbConfigHEX1Side1Type1, "cbConfigHEX1Side1Type1");
            this.cbConfigHEX1Side1Type1.FormattingEnabled = true;
            this.cbConfigHEX1Side1Type1.Name = "cbConfigHEX1Side1Type1";
            this.cbConfigHEX1Side1Type1.TabStop = false;
            this.cbConfigHEX1Side1Type1.SelectedIndexChanged += new System.EventHandler(this.cbConfigHEX1Side1Type1_SelectedIndexChanged);
            // 
            // mtbConfigHEX1Side2Ch1
            // 
            resources.ApplyResources(this.mtbConfigHEX1Side2Ch1, "mtbConfigHEX1Side2Ch1");
            this.mtbConfigHEX1Side2Ch1.Name = "mtbConfigHEX1Side2Ch1";
            this.mtbConfigHEX1Side2Ch1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbConfigHEX1Side2Ch1.TextChanged += new System.EventHandler(this.mtbTextChangedConfigHexCh);
            this.mtbConfigHEX1Side2Ch1.Enter += new System.EventHandler(this.mtbEnterResetForeColor);
            this.mtbConfigHEX1Side2Ch1.Leave += new System.EventHandler(this.mtbLeavePositiveIntCheck);
            // 
            // mtbConfigHEX1Side1Ch1
            // 
            resources.ApplyResources(this.mtbConfigHEX1Side1Ch1, "mtbConfigHEX1Side1Ch1");
            this.mtbConfigHEX1Side1Ch1.Name = "mtbConfigHEX1Side1Ch1";
            this.mtbConfigHEX1Side1Ch1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtbConfigHEX1Side1Ch1.TextChanged += new System.EventHandler(this.mtbTextChangedConfigHexCh);
            this.mtbConfigHEX1Side1Ch1.Enter += new System.EventHandler(this.mtbEnterResetForeColor);
            this.mtbConfigHEX1Side1Ch1.Leave += new System.EventHandler(this.mtbLeavePositiveIntCheck);
            // 
            // cbConfigHEX1Side2Pass1
            // 
            this.cbConfigHEX1Side2Pass1.BackColor = System.Drawing.SystemColors.Window;
            this.cbConfigHEX1Side2Pass1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbConfigHEX1Side2Pass1, "cbConfigHEX1Side2Pass1");
            this.cbConfigHEX1Side2Pass1.FormattingEnabled = true;
            this.cbConfigHEX1Side2Pass1.Name = "cbConfigHEX1Side2Pass1";
            this.cbConfigHEX1Side2Pass1.TabStop = false;
            // 
            // lblConfigHEX1Type1
            // 
            resources.ApplyResources(this.lblConfigHEX1Type1, "lblConfigHEX1Type1");
            this.lblConfigHEX1Type1.Name = "lblConfigHEX1Type1";
            // 
            // lblConfigHEX1Side2
            // 
            resources.ApplyResources(this.lblConfigHEX1Side2, "lblConfigHEX1Side2");
            this.lblConfigHEX1Side2.Name = "lblConfigHEX1Side2";
            // 
            // lblConfigHEX1Side1
            // 
            resources.ApplyResources(this.lblConfigHEX1Side1, "lblConfigHEX1Side1");
            this.lblConfigHEX1Side1.Name = "lblConfigHEX1Side1";
            // 
            // lblConfigHEX1Ch1
            // 
            resources.ApplyResources(this.lblConfigHEX1Ch1, "lblConfigHEX1Ch1");
            this.lblConfigHEX1Ch1.Name = "lblConfigHEX1Ch1";
            // 
            // lblConfigHEX1PassNo1
            // 
            resources.ApplyResources(this.lblConfigHEX1PassNo1, "lblConfigHEX1PassNo1");
            this.lblConfigHEX1PassNo1.Name = "lblConfigHEX1PassNo1";
            // 
            // cbConfigHEX1Side2Type1
            // 
            this.cbConfigHEX1Side2Type1.BackColor = System.Drawing.SystemColors.Window;
            this.cbConfigHEX1Side2Type1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbConfigHEX1Side2Type1, "cbConfigHEX1Side2Type1");
            this.cbConfigHEX1Side2Type1.FormattingEnabled = true;
            this.cbConfigHEX1Side2Type1.Name = "cbConfigHEX1Side2Type1";
            this.cbConfigHEX1Side2Type1.TabStop = false;
            this.cbConfigHEX1Side2Type1.SelectedIndexChanged += new System.EventHandler(this.cbConfigHEX1Side2Type1_SelectedIndexChanged);
            // 
            // cbConfigHEX1Side1Pass1
            // 
            this.cbConfigHEX1Side1Pass1.BackColor = System.Drawing.SystemColors.Window;
            this.cbConfigHEX1Side1Pass1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbConfigHEX1Side1Pass1, "cbConfigHEX1Side1Pass1");
            this.cbConfigHEX1Side1Pass1.FormattingEnabled = true;
            this.cbConfigHEX1Side1Pass1.Name = "cbConfigHEX1Side1Pass1";
            this.cbConfigHEX1Side1Pass1.TabStop = false;
            // 
            // checkBoxStandardPN
            // 
            resources.ApplyResources(this.checkBoxStandardPN, "checkBoxStandardPN");
            this.checkBoxStandardPN.Name = "checkBoxStandardPN";
            this.checkBoxStandardPN.Tag = "Standard Numbers of Plates";
            this.checkBoxStandardPN.UseVisualStyleBackColor = true;
            this.checkBoxStandardPN.CheckedChanged += new System.EventHandler(this.checkBoxStandardPN_CheckedChanged);
            // 
            // btnConfigSaveAsDefault
            // 
            resources.ApplyResources(this.btnConfigSaveAsDefault, "btnConfigSaveAsDefault");
            this.btnConfigSaveAsDefault.Name = "btnConfigSaveAsDefault";
            this.btnConfigSaveAsDefault.Tag = "Save As Default in \'Config\'";
            this.btnConfigSaveAsDefault.UseVisualStyleBackColor = true;
            this.btnConfigSaveAsDefault.Click += new System.EventHandler(this.btnConfigSaveAsDefault_Click);
            this.btnConfigSaveAsDefault.Enter += new System.EventHandler(this.btnEnter);
            this.btnConfigSaveAsDefault.Leave += new System.EventHandler(this.btnLeave);
            // 
            // btnConfigUsetheDefault
            // 
            resources.ApplyResources(this.btnConfigUsetheDefault, "btnConfigUsetheDefault");
            this.btnConfigUsetheDefault.Name = "btnConfigUsetheDefault";
            this.btnConfigUsetheDefault.Tag = "Use the Default in \'Config\'";
            this.btnConfigUsetheDefault.UseVisualStyleBackColor = true;
            this.btnConfigUsetheDefault.Click += new System.EventHandler(this.btnConfigUsetheDefault_Click);
            this.btnConfigUsetheDefault.Enter += new System.EventHandler(this.btnEnter);
            this.btnConfigUsetheDefault.Leave += new System.EventHandler(this.btnLeave);
            // 
            // cbConfigHasBiggerGap
            // 
            this.cbConfigHasBiggerGap.BackColor = System.Drawing.SystemColors.Window;
            this.cbConfigHasBiggerGap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbConfigHasBiggerGap, "cbConfigHasBiggerGap");
            this.cbConfigHasBiggerGap.FormattingEnabled = true;
            this.cbConfigHasBiggerGap.Name = "cbConfigHasBiggerGap";
            // 
            // cbConfigHasBiggerConn
            // 
            this.cbConfigHasBiggerConn.BackColor = System.Drawing.SystemColors.Window;
            this.cbConfigHasBiggerConn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbConfigHasBiggerConn, "cbConfigHasBiggerConn");
            this.cbConfigHasBiggerConn.FormattingEnabled = true;
            this.cbConfigHasBiggerConn.Name = "cbConfigHasBiggerConn";
            // 
            // cbConfigOneChannelMore
            // 
            this.cbConfigOneChannelMore.BackColor = System.Drawing.SystemColors.Window;
            this.cbConfigOneChannelMore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbConfigOneChannelMore, "cbConfigOneChannelMore");
            this.cbConfigOneChannelMore.FormattingEnabled = true;
            this.cbConfigOneChannelMore.Name = "cbConfigOneChannelMore";
            this.cbConfigOneChannelMore.SelectedIndexChanged += new System.EventHandler(this.cbConfigOneChannelMore_SelectedIndexChanged);
            // 
            // checkBoxHasBiggerGap
            // 
            resources.ApplyResources(this.checkBoxHasBiggerGap, "checkBoxHasBiggerGap");
            this.checkBoxHasBiggerGap.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxHasBiggerGap.Name = "checkBoxHasBiggerGap";
            this.checkBoxHasBiggerGap.Tag = "Has Bigger Gap";
            this.checkBoxHasBiggerGap.UseVisualStyleBackColor = true;
            this.checkBoxHasBiggerGap.CheckedChanged += new System.EventHandler(this.checkBoxHasBiggerConn_CheckedChanged);
            this.checkBoxHasBiggerGap.EnabledChanged += new System.EventHandler(this.checkBoxHasBiggerConn_EnabledChanged);
            // 
            // checkBoxHasBiggerConn
            // 
            resources.ApplyResources(this.checkBoxHasBiggerConn, "checkBoxHasBiggerConn");
            this.checkBoxHasBiggerConn.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkBoxHasBiggerConn.Name = "checkBoxHasBiggerConn";
            this.checkBoxHasBiggerConn.Tag = "Has Bigger Hole";
            this.checkBoxHasBiggerConn.UseVisualStyleBackColor = true;
            this.checkBoxHasBiggerConn.CheckedChanged += new System.EventHandler(this.checkBoxHasBiggerConn_CheckedChanged);
            this.checkBoxHasBiggerConn.EnabledChanged += new System.EventHandler(this.checkBoxHasBiggerConn_EnabledChanged);
            // 
            // checkBoxOneChannelMore
            // 
            resources.ApplyResources(this.checkBoxOneChannelMore, "checkBoxOneChannelMore");
            this.checkBoxOneChannelMore.Name = "checkBoxOneChannelMore";
            this.checkBoxOneChannelMore.Tag = "One Channel More";
            this.checkBoxOneChannelMore.UseVisualStyleBackColor = true;
            this.checkBoxOneChannelMore.CheckedChanged += new System.EventHandler(this.checkBoxOneChannelMore_CheckedChanged);
            this.checkBoxOneChannelMore.EnabledChanged += new System.EventHandler(this.checkBoxOneChannelMore_EnabledChanged);
            // 
            // checkBoxMixedAllowed
            // 
            resources.ApplyResources(this.checkBoxMixedAllowed, "checkBoxMixedAllowed");
            this.checkBoxMixedAllowed.Name = "checkBoxMixedAllowed";
            this.checkBoxMixedAllowed.Tag = "Mixed is Allowed";
            this.checkBoxMixedAllowed.UseVisualStyleBackColor = true;
            this.checkBoxMixedAllowed.CheckedChanged += new System.EventHandler(this.checkBoxMixedAllowed_CheckedChanged);
            this.checkBoxMixedAllowed.EnabledChanged += new System.EventHandler(this.checkBoxMixedAllowed_EnabledChanged);
            // 
            // panel2AC
            // 
            this.panel2AC.Controls.Add(this.btn2ACSaveAsDefault);
            this.panel2AC.Controls.Add(this.btn2ACUsetheDefault);
            this.panel2AC.Controls.Add(this.panel2ACDrawing);
            this.panel2AC.Controls.Add(this.gb2ACeachMargin);
            this.panel2AC.Controls.Add(this.gb2ACCalcMode);
            this.panel2AC.Controls.Add(this.checkBox2ACeachDP);
            resources.ApplyResources(this.panel2AC, "panel2AC");
            this.panel2AC.Name = "panel2AC";
            // 
            // btn2ACSaveAsDefault
            // 
            resources.ApplyResources(this.btn2ACSaveAsDefault, "btn2ACSaveAsDefault");
            this.btn2ACSaveAsDefault.Name = "btn2ACSaveAsDefault";
            this.btn2ACSaveAsDefault.UseVisualStyleBackColor = true;
            this.btn2ACSaveAsDefault.Click += new System.EventHandler(this.btn2ACSaveAsDefault_Click);
            // 
            // btn2ACUsetheDefault
            // 
            resources.ApplyResources(this.btn2ACUsetheDefault, "btn2ACUsetheDefault");
            this.btn2ACUsetheDefault.Name = "btn2ACUsetheDefault";
            this.btn2ACUsetheDefault.UseVisualStyleBackColor = true;
            this.btn2ACUsetheDefault.Click += new System.EventHandler(this.btn2ACUsetheDefault_Click);
            // 
            // panel2ACDrawing
            // 
            resources.ApplyResources(this.panel2ACDrawing, "panel2ACDrawing");

            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX1Name);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX2Name);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX1HmaxDP);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX1CmaxDP);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX2HmaxDP);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX2CmaxDP);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX1HmaxDPUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX1HmaxDP);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX1CmaxDPUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX1CmaxDP);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX2HmaxDPUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX2HmaxDP);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX2CmaxDPUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX2CmaxDP);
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
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX1CGoutUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX1CGout); this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX1CToutUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX1CTout);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX1HGinUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX1HGin);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX1HTinUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX1HTin);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX2CGinUnit); this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX2CGin);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX2CTinUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX2CTin);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX1CTinUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX1CTin);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX2CToutUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX2CTout);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX1HToutUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX1HTout);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX2HTinUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX2HTin);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX2HGoutUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX2HGout);
            this.panel2ACDrawing.Controls.Add(this.lbl2ACHEX2HToutUnit);
            this.panel2ACDrawing.Controls.Add(this.mtb2ACHEX2HTout); this.panel2ACDrawing.Controls.Add(this.picBox2ACDrawing);
            this.panel2ACDrawing.Name = "panel2ACDrawing";
            // 
            // lbl2ACHEX1Name
            // 
            resources.ApplyResources(this.lbl2ACHEX1Name, "lbl2ACHEX1Name");
            this.lbl2ACHEX1Name.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl2ACHEX1Name.Name = "lbl2ACHEX1Name";
            // 
            // lbl2ACHEX2Name
            // 
            resources.ApplyResources(this.lbl2ACHEX2Name, "lbl2ACHEX2Name");
            this.lbl2ACHEX2Name.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl2ACHEX2Name.Name = "lbl2ACHEX2Name";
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
            // lbl2ACHEX1HmaxDPUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX1HmaxDPUnit, "lbl2ACHEX1HmaxDPUnit");
            this.lbl2ACHEX1HmaxDPUnit.Name = "lbl2ACHEX1HmaxDPUnit";
            // 
            // mtb2ACHEX1HmaxDP
            // 
            resources.ApplyResources(this.mtb2ACHEX1HmaxDP, "mtb2ACHEX1HmaxDP");
            this.mtb2ACHEX1HmaxDP.Name = "mtb2ACHEX1HmaxDP";
            this.mtb2ACHEX1HmaxDP.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtb2ACHEX1HmaxDP.Enter += new System.EventHandler(this.mtbEnter);
            this.mtb2ACHEX1HmaxDP.Leave += new System.EventHandler(this.mtbLeavePositiveF);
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
            this.mtb2ACHEX1CmaxDP.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtb2ACHEX1CmaxDP.Enter += new System.EventHandler(this.mtbEnter);
            this.mtb2ACHEX1CmaxDP.Leave += new System.EventHandler(this.mtbLeavePositiveF);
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
            this.mtb2ACHEX2HmaxDP.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtb2ACHEX2HmaxDP.Enter += new System.EventHandler(this.mtbEnter);
            this.mtb2ACHEX2HmaxDP.Leave += new System.EventHandler(this.mtbLeavePositiveF);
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
            this.mtb2ACHEX2CmaxDP.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtb2ACHEX2CmaxDP.Enter += new System.EventHandler(this.mtbEnter);
            this.mtb2ACHEX2CmaxDP.Leave += new System.EventHandler(this.mtbLeavePositiveF);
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
            this.mtb2ACCenterHeatingGin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtb2ACCenterHeatingGin.Enter += new System.EventHandler(this.mtbEnter);
            this.mtb2ACCenterHeatingGin.Leave += new System.EventHandler(this.mtb2ACCenterHeatingGin_Leave);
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
            this.mtb2ACCenterHeatingTin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtb2ACCenterHeatingTin.Enter += new System.EventHandler(this.mtbEnter);
            this.mtb2ACCenterHeatingTin.Leave += new System.EventHandler(this.mtb2ACCenterHeatingTin_Leave);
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
            this.mtb2ACCirculHWGinPer.TabStop = false;
            this.mtb2ACCirculHWGinPer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtb2ACCirculHWGinPer.Enter += new System.EventHandler(this.mtbEnter);
            this.mtb2ACCirculHWGinPer.Leave += new System.EventHandler(this.mtb2ACCirculHWGinPer_Leave);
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
            this.mtb2ACCirculHWGin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtb2ACCirculHWGin.Enter += new System.EventHandler(this.mtbEnter);
            this.mtb2ACCirculHWGin.Leave += new System.EventHandler(this.mtb2ACCirculHWGin_Leave);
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
            this.mtb2ACCirculHWTin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtb2ACCirculHWTin.Enter += new System.EventHandler(this.mtbEnter);
            this.mtb2ACCirculHWTin.Leave += new System.EventHandler(this.mtb2ACCirculHWTin_Leave);
            // 
            // lbl2ACHEX1CGoutUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX1CGoutUnit, "lbl2ACHEX1CGoutUnit");
            this.lbl2ACHEX1CGoutUnit.Name = "lbl2ACHEX1CGoutUnit";
            // 
            // mtb2ACHEX1CGout
            // 
            this.mtb2ACHEX1CGout.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.mtb2ACHEX1CGout, "mtb2ACHEX1CGout");
            this.mtb2ACHEX1CGout.Name = "mtb2ACHEX1CGout";
            this.mtb2ACHEX1CGout.TabStop = false;
            // 
            // lbl2ACHEX1CToutUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX1CToutUnit, "lbl2ACHEX1CToutUnit");
            this.lbl2ACHEX1CToutUnit.Name = "lbl2ACHEX1CToutUnit";
            // 
            // mtb2ACHEX1CTout
            // 
            this.mtb2ACHEX1CTout.BackColor = System.Drawing.SystemColors.Control;
            this.mtb2ACHEX1CTout.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.mtb2ACHEX1CTout, "mtb2ACHEX1CTout");
            this.mtb2ACHEX1CTout.Name = "mtb2ACHEX1CTout";
            this.mtb2ACHEX1CTout.TabStop = false;
            // 
            // lbl2ACHEX1HGinUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX1HGinUnit, "lbl2ACHEX1HGinUnit");
            this.lbl2ACHEX1HGinUnit.Name = "lbl2ACHEX1HGinUnit";
            // 
            // mtb2ACHEX1HGin
            // 
            this.mtb2ACHEX1HGin.BackColor = System.Drawing.SystemColors.Control;
            this.mtb2ACHEX1HGin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.mtb2ACHEX1HGin, "mtb2ACHEX1HGin");
            this.mtb2ACHEX1HGin.Name = "mtb2ACHEX1HGin";
            this.mtb2ACHEX1HGin.TabStop = false;
            // 
            // lbl2ACHEX1HTinUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX1HTinUnit, "lbl2ACHEX1HTinUnit");
            this.lbl2ACHEX1HTinUnit.Name = "lbl2ACHEX1HTinUnit";
            // 
            // mtb2ACHEX1HTin
            // 
            this.mtb2ACHEX1HTin.BackColor = System.Drawing.SystemColors.Control;
            this.mtb2ACHEX1HTin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.mtb2ACHEX1HTin, "mtb2ACHEX1HTin");
            this.mtb2ACHEX1HTin.Name = "mtb2ACHEX1HTin";
            this.mtb2ACHEX1HTin.TabStop = false;
            // 
            // lbl2ACHEX2CGinUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX2CGinUnit, "lbl2ACHEX2CGinUnit");
            this.lbl2ACHEX2CGinUnit.Name = "lbl2ACHEX2CGinUnit";
            // 
            // mtb2ACHEX2CGin
            // 
            this.mtb2ACHEX2CGin.BackColor = System.Drawing.SystemColors.Control;
            this.mtb2ACHEX2CGin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.mtb2ACHEX2CGin, "mtb2ACHEX2CGin");
            this.mtb2ACHEX2CGin.Name = "mtb2ACHEX2CGin";
            this.mtb2ACHEX2CGin.TabStop = false;
            // 
            // lbl2ACHEX2CTinUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX2CTinUnit, "lbl2ACHEX2CTinUnit");
            this.lbl2ACHEX2CTinUnit.Name = "lbl2ACHEX2CTinUnit";
            // 
            // mtb2ACHEX2CTin
            // 
            this.mtb2ACHEX2CTin.BackColor = System.Drawing.SystemColors.Control;
            this.mtb2ACHEX2CTin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.mtb2ACHEX2CTin, "mtb2ACHEX2CTin");
            this.mtb2ACHEX2CTin.Name = "mtb2ACHEX2CTin";
            this.mtb2ACHEX2CTin.TabStop = false;
            // 
            // lbl2ACHEX1CTinUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX1CTinUnit, "lbl2ACHEX1CTinUnit");
            this.lbl2ACHEX1CTinUnit.Name = "lbl2ACHEX1CTinUnit";
            // 
            // mtb2ACHEX1CTin
            // 
            resources.ApplyResources(this.mtb2ACHEX1CTin, "mtb2ACHEX1CTin");
            this.mtb2ACHEX1CTin.Name = "mtb2ACHEX1CTin";
            this.mtb2ACHEX1CTin.TabStop = false;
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
            this.mtb2ACHEX2CTout.TabStop = false;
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
            this.mtb2ACHEX1HTout.TabStop = false;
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
            this.mtb2ACHEX2HTin.TabStop = false;
            // 
            // lbl2ACHEX2HGoutUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX2HGoutUnit, "lbl2ACHEX2HGoutUnit");
            this.lbl2ACHEX2HGoutUnit.Name = "lbl2ACHEX2HGoutUnit";
            // 
            // mtb2ACHEX2HGout
            // 
            this.mtb2ACHEX2HGout.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.mtb2ACHEX2HGout, "mtb2ACHEX2HGout");
            this.mtb2ACHEX2HGout.Name = "mtb2ACHEX2HGout";
            this.mtb2ACHEX2HGout.TabStop = false;
            // 
            // lbl2ACHEX2HToutUnit
            // 
            resources.ApplyResources(this.lbl2ACHEX2HToutUnit, "lbl2ACHEX2HToutUnit");
            this.lbl2ACHEX2HToutUnit.Name = "lbl2ACHEX2HToutUnit";
            // 
            // mtb2ACHEX2HTout
            // 
            this.mtb2ACHEX2HTout.BackColor = System.Drawing.SystemColors.Control;
            this.mtb2ACHEX2HTout.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.mtb2ACHEX2HTout, "mtb2ACHEX2HTout");
            this.mtb2ACHEX2HTout.Name = "mtb2ACHEX2HTout";
            this.mtb2ACHEX2HTout.TabStop = false;
            // 
            // picBox2ACDrawing
            // 
            resources.ApplyResources(this.picBox2ACDrawing, "picBox2ACDrawing");
            this.picBox2ACDrawing.Name = "picBox2ACDrawing";
            this.picBox2ACDrawing.TabStop = false;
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
            this.mtb2ACeachMargin2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtb2ACeachMargin2.Enter += new System.EventHandler(this.mtbEnter);
            this.mtb2ACeachMargin2.Leave += new System.EventHandler(this.mtbLeavePersent);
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
            this.mtb2ACeachMargin1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtb2ACeachMargin1.Enter += new System.EventHandler(this.mtbEnter);
            this.mtb2ACeachMargin1.Leave += new System.EventHandler(this.mtbLeavePersent);
            // 
            // checkBox2ACeachMargin
            // 
            resources.ApplyResources(this.checkBox2ACeachMargin, "checkBox2ACeachMargin");
            this.checkBox2ACeachMargin.Name = "checkBox2ACeachMargin";
            this.checkBox2ACeachMargin.UseVisualStyleBackColor = true;
            this.checkBox2ACeachMargin.CheckedChanged += new System.EventHandler(this.checkBox2ACeachMargin_CheckedChanged);
            this.checkBox2ACeachMargin.EnabledChanged += new System.EventHandler(this.checkBox2ACeachMargin_EnabledChanged);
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
            this.mtb2ACHeatLoad2Per.TabStop = false;
            this.mtb2ACHeatLoad2Per.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtb2ACHeatLoad2Per.Enter += new System.EventHandler(this.mtbEnter);
            this.mtb2ACHeatLoad2Per.Leave += new System.EventHandler(this.mtb2ACHeatLoad2Per_Leave);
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
            this.mtb2ACHeatLoad1Per.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mtbMouseClick);
            this.mtb2ACHeatLoad1Per.Enter += new System.EventHandler(this.mtbEnter);
            this.mtb2ACHeatLoad1Per.Leave += new System.EventHandler(this.mtb2ACHeatLoad1Per_Leave);
            // 
            // cb2ACCalcMode
            // 
            this.cb2ACCalcMode.BackColor = System.Drawing.SystemColors.Window;
            this.cb2ACCalcMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cb2ACCalcMode, "cb2ACCalcMode");
            this.cb2ACCalcMode.FormattingEnabled = true;
            this.cb2ACCalcMode.Name = "cb2ACCalcMode";
            this.cb2ACCalcMode.TabStop = false;
            this.cb2ACCalcMode.SelectedIndexChanged += new System.EventHandler(this.cb2ACCalcMode_SelectedIndexChanged);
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
            this.checkBox2ACeachDP.CheckedChanged += new System.EventHandler(this.checkBox2ACeachDP_CheckedChanged);
            this.checkBox2ACeachDP.EnabledChanged += new System.EventHandler(this.checkBox2ACeachDP_EnabledChanged);
            // 
            // splitContainerResults
            // 
            this.splitContainerResults.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainerResults.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitContainerResults, "splitContainerResults");
            this.splitContainerResults.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerResults.Name = "splitContainerResults";
            // 
            // splitContainerResults.Panel1
            // 
            this.splitContainerResults.Panel1.Controls.Add(this.splitContainerSelectedList);
            // 
            // splitContainerResults.Panel2
            // 
            this.splitContainerResults.Panel2.Controls.Add(this.TabControlDetails);
            this.splitContainerResults.TabStop = false;
            // 
            // splitContainerSelectedList
            // 
            resources.ApplyResources(this.splitContainerSelectedList, "splitContainerSelectedList");
            this.splitContainerSelectedList.Name = "splitContainerSelectedList";
            // 
            // splitContainerSelectedList.Panel1
            // 
            this.splitContainerSelectedList.Panel1.Controls.Add(this.DataGridViewSelection);
            // 
            // splitContainerSelectedList.Panel2
            // 
            this.splitContainerSelectedList.Panel2.Controls.Add(this.DataGridViewSelection1);
            this.splitContainerSelectedList.TabStop = false;
            // 
            // DataGridViewSelection
            // 
            this.DataGridViewSelection.AllowUserToAddRows = false;
            this.DataGridViewSelection.AllowUserToDeleteRows = false;
            this.DataGridViewSelection.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataGridViewSelection.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.DataGridViewSelection.BackgroundColor = System.Drawing.SystemColors.Window;
            this.DataGridViewSelection.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DataGridViewSelection.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.DataGridViewSelection.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            resources.ApplyResources(this.DataGridViewSelection, "DataGridViewSelection");
            this.DataGridViewSelection.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DataGridViewSelection.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmStatus,
            this.clmHexNo,
            this.clmHeatExchanger,
            this.clmUnitNumber,
            this.clmPrice,
            this.clmMargin,
            this.clmPlateNumber,
            this.clmGrouping,
            this.clmTotalArea,
            this.clmPressureDrop1,
            this.clmPressureDrop2,
            this.clmDeliveryCon,
            this.clmPED,
            this.clmEmpty});
            this.DataGridViewSelection.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewSelection.DefaultCellStyle = dataGridViewCellStyle3;
            this.DataGridViewSelection.MultiSelect = false;
            this.DataGridViewSelection.Name = "DataGridViewSelection";
            this.DataGridViewSelection.ReadOnly = true;
            this.DataGridViewSelection.RowHeadersVisible = false;
            this.DataGridViewSelection.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataGridViewSelection.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.DataGridViewSelection.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataGridViewSelection.RowTemplate.Height = 23;
            this.DataGridViewSelection.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridViewSelection.TabStop = false;
            this.DataGridViewSelection.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewSelection_CellClick);
            this.DataGridViewSelection.SelectionChanged += new System.EventHandler(this.DataGridViewSelection_SelectionChanged);
            // 
            // clmStatus
            // 
            this.clmStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmStatus.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.clmStatus, "clmStatus");
            this.clmStatus.Name = "clmStatus";
            this.clmStatus.ReadOnly = true;
            this.clmStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmHexNo
            // 
            resources.ApplyResources(this.clmHexNo, "clmHexNo");
            this.clmHexNo.Name = "clmHexNo";
            this.clmHexNo.ReadOnly = true;
            this.clmHexNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmHeatExchanger
            // 
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmHeatExchanger.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.clmHeatExchanger, "clmHeatExchanger");
            this.clmHeatExchanger.Name = "clmHeatExchanger";
            this.clmHeatExchanger.ReadOnly = true;
            // 
            // clmUnitNumber
            // 
            this.clmUnitNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clmUnitNumber.DefaultCellStyle = dataGridViewCellStyle8;
        }

    }
}
