namespace IxsaTia
{
    partial class FormMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.saveDutyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadDutyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.savingInExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.savingInExcelSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.multiCalcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multiCalcSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pressureDropToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stockFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.evapToCondToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.userDefinedFluidsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.personalSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showDescriptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemUnitsSI = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemUnitsUS = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemUnitsMetric = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemUnitsB = new System.Windows.Forms.ToolStripMenuItem();
            this.userDefinedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eurToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rmbToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gbpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.termsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.reportToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.savingInExcelToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.languageToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.bulgarianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chineseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.czechToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frenchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.germanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hungarianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.italianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.japaneseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.koreanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.latvianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lithuanianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.polandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portugueseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.russianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serbianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.slovakToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spanishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ukrainianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ProductInfotoolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.codeInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.technicalDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gplToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gServicePLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unitToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.currencyToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            resources.ApplyResources(this.newToolStripMenuItem, "newToolStripMenuItem");
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // saveDutyToolStripMenuItem
            // 
            this.saveDutyToolStripMenuItem.Name = "saveDutyToolStripMenuItem";
            resources.ApplyResources(this.saveDutyToolStripMenuItem, "saveDutyToolStripMenuItem");
            this.saveDutyToolStripMenuItem.Click += new System.EventHandler(this.saveDutyToolStripMenuItem_Click);
            // 
            // loadDutyToolStripMenuItem
            // 
            this.loadDutyToolStripMenuItem.Name = "loadDutyToolStripMenuItem";
            resources.ApplyResources(this.loadDutyToolStripMenuItem, "loadDutyToolStripMenuItem");
            this.loadDutyToolStripMenuItem.Click += new System.EventHandler(this.loadDutyToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.newToolStripMenuItem, this.openToolStripMenuItem, this.saveToolStripMenuItem, this.saveAsToolStripMenuItem, this.fileSeparator4, this.saveDutyToolStripMenuItem, this.loadDutyToolStripMenuItem, this.fileSeparator7, this.exitToolStripMenuItem });
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            resources.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
            // 
            // reportToolStripMenuItem
            // 
            this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
            resources.ApplyResources(this.reportToolStripMenuItem, "reportToolStripMenuItem");
            this.reportToolStripMenuItem.Click += new System.EventHandler(this.reportToolStripMenuItem_Click);
            // 
            // savingInExcelToolStripMenuItem
            // 
            this.savingInExcelToolStripMenuItem.Name = "savingInExcelToolStripMenuItem";
            resources.ApplyResources(this.savingInExcelToolStripMenuItem, "savingInExcelToolStripMenuItem");
            this.savingInExcelToolStripMenuItem.Click += new System.EventHandler(this.savingInExcelToolStripMenuItem_Click);
            // 
            // savingInExcelSettingsToolStripMenuItem
            // 
            this.savingInExcelSettingsToolStripMenuItem.Name = "savingInExcelSettingsToolStripMenuItem";
            resources.ApplyResources(this.savingInExcelSettingsToolStripMenuItem, "savingInExcelSettingsToolStripMenuItem");
            this.savingInExcelSettingsToolStripMenuItem.Click += new System.EventHandler(this.savingInExcelSettingsToolStripMenuItem_Click);
            // 
            // multiCalcToolStripMenuItem
            // 
            this.multiCalcToolStripMenuItem.Name = "multiCalcToolStripMenuItem";
            resources.ApplyResources(this.multiCalcToolStripMenuItem, "multiCalcToolStripMenuItem");
            this.multiCalcToolStripMenuItem.Click += new System.EventHandler(this.multiCalcToolStripMenuItem_Click);
            // 
            // multiCalcSettingsToolStripMenuItem
            // 
            this.multiCalcSettingsToolStripMenuItem.Name = "multiCalcSettingsToolStripMenuItem";
            resources.ApplyResources(this.multiCalcSettingsToolStripMenuItem, "multiCalcSettingsToolStripMenuItem");
            this.multiCalcSettingsToolStripMenuItem.Click += new System.EventHandler(this.multiCalcSettingsToolStripMenuItem_Click);
            // 
            // pressureDropToolStripMenuItem
            // 
            this.pressureDropToolStripMenuItem.Name = "pressureDropToolStripMenuItem";
            resources.ApplyResources(this.pressureDropToolStripMenuItem, "pressureDropToolStripMenuItem");
            this.pressureDropToolStripMenuItem.Click += new System.EventHandler(this.pressureDropToolStripMenuItem_Click);
            // 
            // stockFilterToolStripMenuItem
            // 
            this.stockFilterToolStripMenuItem.Name = "stockFilterToolStripMenuItem";
            resources.ApplyResources(this.stockFilterToolStripMenuItem, "stockFilterToolStripMenuItem");
            this.stockFilterToolStripMenuItem.Click += new System.EventHandler(this.stockFilterToolStripMenuItem_Click);
            // 
            // evapToCondToolStripMenuItem
            // 
            this.evapToCondToolStripMenuItem.Name = "evapToCondToolStripMenuItem";
            resources.ApplyResources(this.evapToCondToolStripMenuItem, "evapToCondToolStripMenuItem");
            this.evapToCondToolStripMenuItem.Click += new System.EventHandler(this.evapToCondToolStripMenuItem_Click);
            // 
            // userDefinedFluidsToolStripMenuItem
            // 
            this.userDefinedFluidsToolStripMenuItem.Name = "userDefinedFluidsToolStripMenuItem";
            resources.ApplyResources(this.userDefinedFluidsToolStripMenuItem, "userDefinedFluidsToolStripMenuItem");
            this.userDefinedFluidsToolStripMenuItem.Click += new System.EventHandler(this.userDefinedFluidsToolStripMenuItem_Click);
            // 
            // personalSettingsToolStripMenuItem
            // 
            this.personalSettingsToolStripMenuItem.Name = "personalSettingsToolStripMenuItem";
            resources.ApplyResources(this.personalSettingsToolStripMenuItem, "personalSettingsToolStripMenuItem");
            this.personalSettingsToolStripMenuItem.Click += new System.EventHandler(this.personalSettingsToolStripMenuItem_Click);
            // 
            // showDescriptionToolStripMenuItem
            // 
            this.showDescriptionToolStripMenuItem.Name = "showDescriptionToolStripMenuItem";
            resources.ApplyResources(this.showDescriptionToolStripMenuItem, "showDescriptionToolStripMenuItem");
            this.showDescriptionToolStripMenuItem.Click += new System.EventHandler(this.showDescriptionToolStripMenuItem_Click);
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.reportToolStripMenuItem, this.savingInExcelToolStripMenuItem, this.savingInExcelSettingsToolStripMenuItem, this.toolsSeparator3, this.multiCalcToolStripMenuItem, this.multiCalcSettingsToolStripMenuItem, this.pressureDropToolStripMenuItem, this.stockFilterToolStripMenuItem, this.evapToCondToolStripMenuItem, this.toolsSeparator9, this.userDefinedFluidsToolStripMenuItem, this.personalSettingsToolStripMenuItem, this.showDescriptionToolStripMenuItem });
            // 
            // unitsToolStripMenuItem
            // 
            this.unitsToolStripMenuItem.Name = "unitsToolStripMenuItem";
            resources.ApplyResources(this.unitsToolStripMenuItem, "unitsToolStripMenuItem");
            // 
            // ToolStripMenuItemUnitsSI
            // 
            this.ToolStripMenuItemUnitsSI.Name = "ToolStripMenuItemUnitsSI";
            resources.ApplyResources(this.ToolStripMenuItemUnitsSI, "ToolStripMenuItemUnitsSI");
            this.ToolStripMenuItemUnitsSI.Click += new System.EventHandler(this.UnitsToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemUnitsUS
            // 
            this.ToolStripMenuItemUnitsUS.Name = "ToolStripMenuItemUnitsUS";
            resources.ApplyResources(this.ToolStripMenuItemUnitsUS, "ToolStripMenuItemUnitsUS");
            this.ToolStripMenuItemUnitsUS.Click += new System.EventHandler(this.UnitsToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemUnitsMetric
            // 
            this.ToolStripMenuItemUnitsMetric.Name = "ToolStripMenuItemUnitsMetric";
            resources.ApplyResources(this.ToolStripMenuItemUnitsMetric, "ToolStripMenuItemUnitsMetric");
            this.ToolStripMenuItemUnitsMetric.Click += new System.EventHandler(this.UnitsToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemUnitsB
            // 
            this.ToolStripMenuItemUnitsB.Name = "ToolStripMenuItemUnitsB";
            resources.ApplyResources(this.ToolStripMenuItemUnitsB, "ToolStripMenuItemUnitsB");
            this.ToolStripMenuItemUnitsB.Click += new System.EventHandler(this.UnitsToolStripMenuItem_Click);
            // 
            // userDefinedToolStripMenuItem
            // 
            this.userDefinedToolStripMenuItem.Name = "userDefinedToolStripMenuItem";
            resources.ApplyResources(this.userDefinedToolStripMenuItem, "userDefinedToolStripMenuItem");
            this.userDefinedToolStripMenuItem.Click += new System.EventHandler(this.userDefinedToolStripMenuItem_Click);
            this.unitsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItemUnitsSI, this.ToolStripMenuItemUnitsUS, this.ToolStripMenuItemUnitsMetric, this.ToolStripMenuItemUnitsB, this.userDefinedToolStripMenuItem });
            // 
            // currencyToolStripMenuItem
            // 
            this.currencyToolStripMenuItem.Name = "currencyToolStripMenuItem";
            resources.ApplyResources(this.currencyToolStripMenuItem, "currencyToolStripMenuItem");
            // 
            // eurToolStripMenuItem
            // 
            this.eurToolStripMenuItem.Name = "eurToolStripMenuItem";
            resources.ApplyResources(this.eurToolStripMenuItem, "eurToolStripMenuItem");
            this.eurToolStripMenuItem.Click += new System.EventHandler(this.CurrencyToolStripMenuItem_Click);
            // 
            // usdToolStripMenuItem
            // 
            this.usdToolStripMenuItem.Name = "usdToolStripMenuItem";
            resources.ApplyResources(this.usdToolStripMenuItem, "usdToolStripMenuItem");
            this.usdToolStripMenuItem.Click += new System.EventHandler(this.CurrencyToolStripMenuItem_Click);
            // 
            // rmbToolStripMenuItem
            // 
            this.rmbToolStripMenuItem.Name = "rmbToolStripMenuItem";
            resources.ApplyResources(this.rmbToolStripMenuItem, "rmbToolStripMenuItem");
            this.rmbToolStripMenuItem.Click += new System.EventHandler(this.CurrencyToolStripMenuItem_Click);
            // 
            // gbpToolStripMenuItem
            // 
            this.gbpToolStripMenuItem.Name = "gbpToolStripMenuItem";
            resources.ApplyResources(this.gbpToolStripMenuItem, "gbpToolStripMenuItem");
            this.gbpToolStripMenuItem.Click += new System.EventHandler(this.CurrencyToolStripMenuItem_Click);
            this.currencyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.eurToolStripMenuItem, this.usdToolStripMenuItem, this.rmbToolStripMenuItem, this.gbpToolStripMenuItem });
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            resources.ApplyResources(this.windowToolStripMenuItem, "windowToolStripMenuItem");
            // 
            // cascadeToolStripMenuItem
            // 
            this.cascadeToolStripMenuItem.Name = "cascadeToolStripMenuItem";
            resources.ApplyResources(this.cascadeToolStripMenuItem, "cascadeToolStripMenuItem");
            this.cascadeToolStripMenuItem.Click += new System.EventHandler(this.cascadeToolStripMenuItem_Click);
            // 
            // tileToolStripMenuItem
            // 
            this.tileToolStripMenuItem.Name = "tileToolStripMenuItem";
            resources.ApplyResources(this.tileToolStripMenuItem, "tileToolStripMenuItem");
            this.tileToolStripMenuItem.Click += new System.EventHandler(this.tileToolStripMenuItem_Click);
            this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.cascadeToolStripMenuItem, this.tileToolStripMenuItem });
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // termsToolStripMenuItem
            // 
            this.termsToolStripMenuItem.Name = "termsToolStripMenuItem";
            resources.ApplyResources(this.termsToolStripMenuItem, "termsToolStripMenuItem");
            this.termsToolStripMenuItem.Click += new System.EventHandler(this.termsToolStripMenuItem_Click);
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            resources.ApplyResources(this.updateToolStripMenuItem, "updateToolStripMenuItem");
            this.updateToolStripMenuItem.Click += new System.EventHandler(this.updateToolStripMenuItem_Click);
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.termsToolStripMenuItem, this.updateToolStripMenuItem });
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.Name = "newToolStripButton";
            resources.ApplyResources(this.newToolStripButton, "newToolStripButton");
            this.newToolStripButton.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.Name = "openToolStripButton";
            resources.ApplyResources(this.openToolStripButton, "openToolStripButton");
            this.openToolStripButton.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.Name = "saveToolStripButton";
            resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // reportToolStripButton
            // 
            this.reportToolStripButton.Name = "reportToolStripButton";
            resources.ApplyResources(this.reportToolStripButton, "reportToolStripButton");
            this.reportToolStripButton.Click += new System.EventHandler(this.reportToolStripMenuItem_Click);
            // 
            // savingInExcelToolStripButton
            // 
            this.savingInExcelToolStripButton.Name = "savingInExcelToolStripButton";
            resources.ApplyResources(this.savingInExcelToolStripButton, "savingInExcelToolStripButton");
            this.savingInExcelToolStripButton.Click += new System.EventHandler(this.savingInExcelToolStripMenuItem_Click);
            // 
            // languageToolStripSplitButton
            // 
            this.languageToolStripSplitButton.Name = "languageToolStripSplitButton";
            resources.ApplyResources(this.languageToolStripSplitButton, "languageToolStripSplitButton");
            // 
            // bulgarianToolStripMenuItem
            // 
            this.bulgarianToolStripMenuItem.Name = "bulgarianToolStripMenuItem";
            resources.ApplyResources(this.bulgarianToolStripMenuItem, "bulgarianToolStripMenuItem");
            this.bulgarianToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
            this.bulgarianToolStripMenuItem.Tag = "bg-BG";
            // 
            // chineseToolStripMenuItem
            // 
            this.chineseToolStripMenuItem.Name = "chineseToolStripMenuItem";
            resources.ApplyResources(this.chineseToolStripMenuItem, "chineseToolStripMenuItem");
            this.chineseToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
            this.chineseToolStripMenuItem.Tag = "zh-CHS";
            // 
            // czechToolStripMenuItem
            // 
            this.czechToolStripMenuItem.Name = "czechToolStripMenuItem";
            resources.ApplyResources(this.czechToolStripMenuItem, "czechToolStripMenuItem");
            this.czechToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
            this.czechToolStripMenuItem.Tag = "cs-CZ";
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
            this.englishToolStripMenuItem.Tag = "en-US";
            // 
            // frenchToolStripMenuItem
            // 
            this.frenchToolStripMenuItem.Name = "frenchToolStripMenuItem";
            resources.ApplyResources(this.frenchToolStripMenuItem, "frenchToolStripMenuItem");
            this.frenchToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
            this.frenchToolStripMenuItem.Tag = "fr-FR";
            // 
            // germanToolStripMenuItem
            // 
            this.germanToolStripMenuItem.Name = "germanToolStripMenuItem";
            resources.ApplyResources(this.germanToolStripMenuItem, "germanToolStripMenuItem");
            this.germanToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
            this.germanToolStripMenuItem.Tag = "de-DE";
            // 
            // hungarianToolStripMenuItem
            // 
            this.hungarianToolStripMenuItem.Name = "hungarianToolStripMenuItem";
            resources.ApplyResources(this.hungarianToolStripMenuItem, "hungarianToolStripMenuItem");
            this.hungarianToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
            this.hungarianToolStripMenuItem.Tag = "hu-HU";
            // 
            // italianToolStripMenuItem
            // 
            this.italianToolStripMenuItem.Name = "italianToolStripMenuItem";
            resources.ApplyResources(this.italianToolStripMenuItem, "italianToolStripMenuItem");
            this.italianToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
            this.italianToolStripMenuItem.Tag = "it-IT";
            // 
            // japaneseToolStripMenuItem
            // 
            this.japaneseToolStripMenuItem.Name = "japaneseToolStripMenuItem";
            resources.ApplyResources(this.japaneseToolStripMenuItem, "japaneseToolStripMenuItem");
            this.japaneseToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
            this.japaneseToolStripMenuItem.Tag = "ja-JP";
            // 
            // koreanToolStripMenuItem
            // 
            this.koreanToolStripMenuItem.Name = "koreanToolStripMenuItem";
            resources.ApplyResources(this.koreanToolStripMenuItem, "koreanToolStripMenuItem");
            this.koreanToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
            this.koreanToolStripMenuItem.Tag = "ko-KR";
            // 
            // latvianToolStripMenuItem
            // 
            this.latvianToolStripMenuItem.Name = "latvianToolStripMenuItem";
            resources.ApplyResources(this.latvianToolStripMenuItem, "latvianToolStripMenuItem");
            this.latvianToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
            this.latvianToolStripMenuItem.Tag = "lv-LV";
            // 
            // lithuanianToolStripMenuItem
            // 
            this.lithuanianToolStripMenuItem.Name = "lithuanianToolStripMenuItem";
            resources.ApplyResources(this.lithuanianToolStripMenuItem, "lithuanianToolStripMenuItem");
            this.lithuanianToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
            this.lithuanianToolStripMenuItem.Tag = "lt-LT";
            // 
            // polandToolStripMenuItem
            // 
            this.polandToolStripMenuItem.Name = "polandToolStripMenuItem";
            resources.ApplyResources(this.polandToolStripMenuItem, "polandToolStripMenuItem");
            this.polandToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
            this.polandToolStripMenuItem.Tag = "pl-PL";
            // 
            // portugueseToolStripMenuItem
            // 
            this.portugueseToolStripMenuItem.Name = "portugueseToolStripMenuItem";
            resources.ApplyResources(this.portugueseToolStripMenuItem, "portugueseToolStripMenuItem");
            this.portugueseToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
            this.portugueseToolStripMenuItem.Tag = "pt-PT";
            // 
            // russianToolStripMenuItem
            // 
            this.russianToolStripMenuItem.Name = "russianToolStripMenuItem";
            resources.ApplyResources(this.russianToolStripMenuItem, "russianToolStripMenuItem");
            this.russianToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
            this.russianToolStripMenuItem.Tag = "ru-RU";
            // 
            // serbianToolStripMenuItem
            // 
            this.serbianToolStripMenuItem.Name = "serbianToolStripMenuItem";
            resources.ApplyResources(this.serbianToolStripMenuItem, "serbianToolStripMenuItem");
            this.serbianToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
            this.serbianToolStripMenuItem.Tag = "sr-Latn-RS";
            // 
            // slovakToolStripMenuItem
            // 
            this.slovakToolStripMenuItem.Name = "slovakToolStripMenuItem";
            resources.ApplyResources(this.slovakToolStripMenuItem, "slovakToolStripMenuItem");
            this.slovakToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
            this.slovakToolStripMenuItem.Tag = "sk-SK";
            // 
            // spanishToolStripMenuItem
            // 
            this.spanishToolStripMenuItem.Name = "spanishToolStripMenuItem";
            resources.ApplyResources(this.spanishToolStripMenuItem, "spanishToolStripMenuItem");
            this.spanishToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
            this.spanishToolStripMenuItem.Tag = "es-ES";
            // 
            // ukrainianToolStripMenuItem
            // 
            this.ukrainianToolStripMenuItem.Name = "ukrainianToolStripMenuItem";
            resources.ApplyResources(this.ukrainianToolStripMenuItem, "ukrainianToolStripMenuItem");
            this.ukrainianToolStripMenuItem.Click += new System.EventHandler(this.LanguageToolStripMenuItem_Click);
            this.ukrainianToolStripMenuItem.Tag = "uk-UA";
            this.languageToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.bulgarianToolStripMenuItem, this.chineseToolStripMenuItem, this.czechToolStripMenuItem, this.englishToolStripMenuItem, this.frenchToolStripMenuItem, this.germanToolStripMenuItem, this.hungarianToolStripMenuItem, this.italianToolStripMenuItem, this.japaneseToolStripMenuItem, this.koreanToolStripMenuItem, this.latvianToolStripMenuItem, this.lithuanianToolStripMenuItem, this.polandToolStripMenuItem, this.portugueseToolStripMenuItem, this.russianToolStripMenuItem, this.serbianToolStripMenuItem, this.slovakToolStripMenuItem, this.spanishToolStripMenuItem, this.ukrainianToolStripMenuItem });
            // 
            // ProductInfotoolStripSplitButton
            // 
            this.ProductInfotoolStripSplitButton.Name = "ProductInfotoolStripSplitButton";
            resources.ApplyResources(this.ProductInfotoolStripSplitButton, "ProductInfotoolStripSplitButton");
            // 
            // codeInfoToolStripMenuItem
            // 
            this.codeInfoToolStripMenuItem.Name = "codeInfoToolStripMenuItem";
            resources.ApplyResources(this.codeInfoToolStripMenuItem, "codeInfoToolStripMenuItem");
            this.codeInfoToolStripMenuItem.Click += new System.EventHandler(this.codeInfoToolStripMenuItem_Click);
            // 
            // technicalDataToolStripMenuItem
            // 
            this.technicalDataToolStripMenuItem.Name = "technicalDataToolStripMenuItem";
            resources.ApplyResources(this.technicalDataToolStripMenuItem, "technicalDataToolStripMenuItem");
            this.technicalDataToolStripMenuItem.Click += new System.EventHandler(this.technicalDataToolStripMenuItem_Click);
            // 
            // gplToolStripMenuItem
            // 
            this.gplToolStripMenuItem.Name = "gplToolStripMenuItem";
            resources.ApplyResources(this.gplToolStripMenuItem, "gplToolStripMenuItem");
            this.gplToolStripMenuItem.Click += new System.EventHandler(this.gplToolStripMenuItem_Click);
            // 
            // gServicePLToolStripMenuItem
            // 
            this.gServicePLToolStripMenuItem.Name = "gServicePLToolStripMenuItem";
            resources.ApplyResources(this.gServicePLToolStripMenuItem, "gServicePLToolStripMenuItem");
            this.gServicePLToolStripMenuItem.Click += new System.EventHandler(this.gServicePLToolStripMenuItem_Click);
            this.ProductInfotoolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.codeInfoToolStripMenuItem, this.technicalDataToolStripMenuItem, this.gplToolStripMenuItem, this.gServicePLToolStripMenuItem });
            // 
            // unitToolStripStatusLabel
            // 
            this.unitToolStripStatusLabel.Name = "unitToolStripStatusLabel";
            resources.ApplyResources(this.unitToolStripStatusLabel, "unitToolStripStatusLabel");
            // 
            // currencyToolStripStatusLabel
            // 
            this.currencyToolStripStatusLabel.Name = "currencyToolStripStatusLabel";
            resources.ApplyResources(this.currencyToolStripStatusLabel, "currencyToolStripStatusLabel");
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.fileToolStripMenuItem, this.toolsToolStripMenuItem, this.unitsToolStripMenuItem, this.currencyToolStripMenuItem, this.windowToolStripMenuItem, this.helpToolStripMenuItem });
            this.menuStrip1.MdiWindowListItem = this.windowToolStripMenuItem;
            this.menuStrip1.Name = "menuStrip1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.newToolStripButton, this.openToolStripButton, this.saveToolStripButton, this.reportToolStripButton, this.savingInExcelToolStripButton, this.languageToolStripSplitButton, this.ProductInfotoolStripSplitButton });
            this.toolStrip1.Name = "toolStrip1";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.unitToolStripStatusLabel, this.currencyToolStripStatusLabel });
            this.statusStrip1.Name = "statusStrip1";
            // 
            // FormMain
            // 
            this.ClientSize = new System.Drawing.Size(1024, 720);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.MdiChildActivate += new System.EventHandler(this.FormMain_MdiChildActivate);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator fileSeparator4;
        private System.Windows.Forms.ToolStripMenuItem saveDutyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadDutyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator fileSeparator7;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem savingInExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem savingInExcelSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolsSeparator3;
        private System.Windows.Forms.ToolStripMenuItem multiCalcToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem multiCalcSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pressureDropToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stockFilterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem evapToCondToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolsSeparator9;
        private System.Windows.Forms.ToolStripMenuItem userDefinedFluidsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem personalSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showDescriptionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unitsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemUnitsSI;
        public System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemUnitsUS;
        public System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemUnitsMetric;
        public System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemUnitsB;
        public System.Windows.Forms.ToolStripMenuItem userDefinedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem currencyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eurToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem usdToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rmbToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gbpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cascadeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem termsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton newToolStripButton;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripButton reportToolStripButton;
        private System.Windows.Forms.ToolStripButton savingInExcelToolStripButton;
        public System.Windows.Forms.ToolStripSplitButton languageToolStripSplitButton;
        public System.Windows.Forms.ToolStripMenuItem bulgarianToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem chineseToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem czechToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem frenchToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem germanToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem hungarianToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem italianToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem japaneseToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem koreanToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem latvianToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem lithuanianToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem polandToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem portugueseToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem russianToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem serbianToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem slovakToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem spanishToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem ukrainianToolStripMenuItem;
        private System.Windows.Forms.ToolStripSplitButton ProductInfotoolStripSplitButton;
        private System.Windows.Forms.ToolStripMenuItem codeInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem technicalDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gplToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gServicePLToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel unitToolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel currencyToolStripStatusLabel;
    }
}
