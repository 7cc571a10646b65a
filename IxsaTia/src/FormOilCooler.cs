/*
 * Adapts a single-phase heat exchanger form to an oil cooler. InitializeComponent changes the
 * layout and texts of controls inherited from the base form. InitializeForm writes fixed
 * oil-cooler defaults into the inputs, restricts side 1 to liquid, disables the concentration, gas
 * pressure and Ts boxes, and then converts units. UpdateUserDefinedFluidList fills both fluid
 * combo boxes from queried lists, translating them when needed. On each side it keeps a previously
 * chosen fluid selected when that fluid is still offered.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxsaTia
{
    public class FormOilCooler : FormSinglePhaseHeatExchanger
    {
        private System.ComponentModel.IContainer components;

        public FormOilCooler()
        {
            InitializeComponent();
        }

        public FormOilCooler(string tmpAppType, string tmpHeatExchangerType, string tmpCustomer, string tmpReference, string tmpDorreviaRef) : base(tmpAppType, tmpHeatExchangerType, tmpCustomer, tmpReference, tmpDorreviaRef)
        {
            InitializeComponent();

        }

        protected override void InitializeForm()
        {
            base.InitializeForm();

            // Fills the fluid combo boxes before the other defaults are set.
            UpdateUserDefinedFluidList();

            // Each default is formatted with its FormUnits format string so the text matches what
            // the masked box expects.
            mtbLoad.Text = 5.ToString(FormUnits.FormatLoad);
            mtbMargin.Text = 0.ToString(FormUnits.FormatMargin);
            mtbFoulingFactor.Text = 0.ToString(FormUnits.FormatFoul);
            mtbInletTemp1.Text = 55.ToString(FormUnits.FormatTemp);
            mtbOutletTemp1.Text = 45.ToString(FormUnits.FormatTemp);
            mtbInletTemp2.Text = 25.ToString(FormUnits.FormatTemp);
            mtbOutletTemp2.Text = 30.ToString(FormUnits.FormatTemp);
            mtbPressDrop1.Text = 100.ToString(FormUnits.FormatPressure);
            mtbPressDrop2.Text = 100.ToString(FormUnits.FormatPressure);
            lblSide1.Text = "Oil side";
            lblSide2.Text = "Fluid side";

            ProfileType = HeatExchangerType;
            DisableTextBox(mtbSide1FluidConcentration);
            DisableTextBox(mtbSide2FluidConcentration);
            // Side 1 gets a single "Liquid" phase option, which is selected and then locked.
            string[] options = { "Liquid" };
            this.cbPhaseSide1.Items.Clear();
            SetComboBoxList(cbPhaseSide1, options);
            cbPhaseSide1.SelectedIndex = 0;
            cbPhaseSide1.Enabled = false;
            DisableTextBox(mtbGasPressure1);
            DisableTextBox(mtbGasPressure2);
            DisableTextBox(mtbTs1);
            DisableTextBox(mtbTs2);

            // Runs last so that every default written above is in place before units are
            // converted.
            ConvertInputsUnits();
        }
        public override void UpdateUserDefinedFluidList()
        {
            base.UpdateUserDefinedFluidList();

            string filter_string_Side1 = "OilFld";
            List<string> fluid_list1 = query_Bri.getBriList(filter_string_Side1);

            List<string> fluidLanguages1 = new List<string>();
            // The culture name is compared as a string: any culture other than en-US maps each
            // name through GetFluidLanguage, while en-US uses the queried list as it is.
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                for (int i = 0; i < fluid_list1.Count; i++)
                {
                    fluidLanguages1.Add(GetFluidLanguage(fluid_list1[i], Language.CurrentLanguageSystem));
                }
            }
            else
            {
                fluidLanguages1 = fluid_list1;
            }

            List<string> concentredFluids1 = new List<string>();
            // The first four entries keep their query order at the top of the list. The remaining
            // entries are sorted together with the user-defined liquids and placed below them. For
            // example, with six queried names A to F, A to D stay in order and E, F plus the user
            // fluids are sorted after them. GetRange throws if the query returns fewer than four
            // names.
            concentredFluids1 = fluidLanguages1.GetRange(0, 4);
            List<string> liquidFluids1 = new List<string>();
            liquidFluids1 = fluidLanguages1.GetRange(4, fluidLanguages1.Count - 4);
            liquidFluids1.AddRange(userDefinedFluidListLiquid);
            liquidFluids1.Sort();
            concentredFluids1.AddRange(liquidFluids1);

            this.cbSide1Fluid.Items.Clear();
            AddComboBoxList(cbSide1Fluid, concentredFluids1);
            if (cbSide1Fluid.Items.Count > 0)
            {
                // Keeps the earlier choice if it is still listed, otherwise selects the first
                // item; an empty list leaves nothing selected.
                if (cbSide1Fluid.Items.Contains(selectedFluidName1))
                {
                    this.cbSide1Fluid.Text = selectedFluidName1;
                }
                else
                {
                    this.cbSide1Fluid.SelectedIndex = 0;
                }
            }

            string filter_string_Side2 = "GeneralLiqFld";
            // Only an AppType of exactly "Oil cooler" uses "GeneralLiqFld" for side 2; every other
            // AppType queries "NGFld".
            if (AppType != "Oil cooler")
            {
                filter_string_Side2 = "NGFld";
            }
            List<string> fluid_list2 = query_Bri.getBriList(filter_string_Side2);

            List<string> fluidLanguages2 = new List<string>();
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                for (int i = 0; i < fluid_list2.Count; i++)
                {
                    fluidLanguages2.Add(GetFluidLanguage(fluid_list2[i], Language.CurrentLanguageSystem));
                }
            }
            else
            {
                fluidLanguages2 = fluid_list2;
            }

            List<string> concentredFluids2 = new List<string>();
            concentredFluids2 = fluidLanguages2.GetRange(0, 4);
            List<string> liquidFluids2 = new List<string>();
            liquidFluids2 = fluidLanguages2.GetRange(4, fluidLanguages2.Count - 4);
            // Side 2 gets the same user-defined liquids as side 1 and builds its list in the same
            // way.
            liquidFluids2.AddRange(userDefinedFluidListLiquid);
            liquidFluids2.Sort();
            concentredFluids2.AddRange(liquidFluids2);

            this.cbSide2Fluid.Items.Clear();
            AddComboBoxList(cbSide2Fluid, concentredFluids2);
            if (cbSide2Fluid.Items.Count > 0)
            {
                if (cbSide2Fluid.Items.Contains(selectedFluidName2))
                {
                    this.cbSide2Fluid.Text = selectedFluidName2;
                }
                else
                {
                    this.cbSide2Fluid.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the inherited controls are adjusted. The Text values set here
        /// are designer values in the same boxes that InitializeForm also writes.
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
            this.mtbOutletTemp2.Text = "50.00";
            // 
            // mtbInletTemp2
            // 
            this.mtbInletTemp2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtbInletTemp2.Text = "40.00";
            // 
            // mtbOutletTemp1
            // 
            this.mtbOutletTemp1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtbOutletTemp1.Text = "80.00";
            // 
            // mtbInletTemp1
            // 
            this.mtbInletTemp1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtbInletTemp1.Text = "100.00";
            // 
            // HeatExchangerSplitContainer
            // 
            this.HeatExchangerSplitContainer.SplitterDistance = 468;
            // 
            // btnCalc
            // 
            this.btnCalc.Location = new System.Drawing.Point(230, 590);
            // 
            // panelInputs
            // 
            this.panelInputs.Size = new System.Drawing.Size(600, 624);
            // 
            // lblPlateNumber
            // 
            this.lblPlateNumber.Location = new System.Drawing.Point(6, 551);
            // 
            // mtbPressDrop2
            // 
            this.mtbPressDrop2.Text = "50.00";
            // 
            // lblMaxPressDrop
            // 
            this.lblMaxPressDrop.Location = new System.Drawing.Point(6, 526);
            // 
            // mtbPressDrop1
            // 
            this.mtbPressDrop1.Text = "50.00";
            // 
            // mtbFoulingFactor
            // 
            this.mtbFoulingFactor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtbFoulingFactor.Text = "0.00000";
            // 
            // mtbMargin
            // 
            this.mtbMargin.Text = "0.0";
            // 
            // mtbLoad
            // 
            this.mtbLoad.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtbLoad.Text = "60.00";
            // 
            // lblSide2
            // 
            this.lblSide2.Location = new System.Drawing.Point(340, 202);
            this.lblSide2.Size = new System.Drawing.Size(42, 17);
            this.lblSide2.Text = "label1";
            // 
            // lblSide1
            // 
            this.lblSide1.Location = new System.Drawing.Point(176, 202);
            this.lblSide1.Size = new System.Drawing.Size(42, 17);
            this.lblSide1.Text = "label1";

            // 
            // FlowGroupBox
            // 
            this.FlowGroupBox.Location = new System.Drawing.Point(3, 158);
            this.FlowGroupBox.Size = new System.Drawing.Size(410, 45);
            // 
            // rdbCounter
            // 
            this.rdbCounter.Location = new System.Drawing.Point(6, 19);
            // 
            // rdbCoCurrent
            // 
            this.rdbCoCurrent.Location = new System.Drawing.Point(205, 19);
            // 
            // tabPage1
            // 
            this.tabPage1.Size = new System.Drawing.Size(449, 438);
            // 
            // tabPage2
            // 
            this.tabPage2.Size = new System.Drawing.Size(449, 438);
            this.tabPage2.Text = "Dimensional data";
            // 
            // tabPage3
            // 
            this.tabPage3.Size = new System.Drawing.Size(449, 438);
            // 
            // FormOilCooler
            // 
            this.ClientSize = new System.Drawing.Size(931, 682);
            this.Name = "FormOilCooler";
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
    }
}
