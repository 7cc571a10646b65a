/*
 * Provides the economizer input form by reusing the evaporator form's controls and overriding its
 * setup hooks. The constructors run InitializeComponent, which only changes colours, sizes and
 * label texts of controls this class inherits. InitializeForm fills in default inputs after the
 * base setup. UpdateUserDefinedFluidList fills both fluid combo boxes from one refrigerant group.
 * UpdateInitialForm limits side 2 to the liquid phase, and setDisableControl greys out inputs the
 * economizer does not use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxsaTia
{
    /// <summary>
    /// Form to input data on the economizer
    /// </summary>
    public class FormEconomizer : FormEvaporator
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initializes a new instance of the <see cref="FormEconomizer"/> class
        /// </summary>
        public FormEconomizer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormEconomizer"/> class.
        /// </summary>
        /// <param name="tmpAppType">Type of application</param>
        /// <param name="tmpHeatExchangerType">Type of heat exchanger</param>
        /// <param name="tmpCustomer">Name of the client</param>
        /// <param name="tmpReference">Reference</param>
        /// <param name="tmpDorreviaRef">Internal reference</param>
        public FormEconomizer(string tmpAppType, string tmpHeatExchangerType, string tmpCustomer, string tmpReference, string tmpDorreviaRef)
            : base(tmpAppType, tmpHeatExchangerType, tmpCustomer, tmpReference, tmpDorreviaRef)
        {
            // The base constructor runs first and builds the controls, so InitializeComponent here
            // can adjust them.
            InitializeComponent();
        }

        #region Functions

        #region Virtual Functions

        /// <summary>
        /// Initializes the form.
        /// </summary>
        protected override void InitializeForm()
        {
            // The base setup runs first so that the economizer defaults below replace whatever the
            // base wrote. Setting SelectedIndex to 0 needs each fluid combo box to hold at least
            // one item.
            base.InitializeForm();
            cbSide1Fluid.SelectedIndex = 0;
            cbSide2Fluid.SelectedIndex = 0;

            // Each default is formatted with its FormUnits format string, so the text matches the
            // layout expected by that masked box.
            mtbLoad.Text = 20.ToString(FormUnits.FormatLoad);
            mtbMargin.Text = 0.ToString(FormUnits.FormatMargin);
            mtbFoulingFactor.Text = 0.ToString(FormUnits.FormatFoul);
            mtbCondTemp.Text = 40.ToString(FormUnits.FormatTemp);
            mtbQualityIn.Text = 0.3.ToString(FormUnits.FormatQuality);
            mtbInletTemp.Text = 40.ToString(FormUnits.FormatTemp);
            mtbOutletTemp.Text = 35.ToString(FormUnits.FormatTemp);
            mtbEvapTemp.Text = 20.ToString(FormUnits.FormatTemp);
            mtbQualityOut.Text = 1.ToString(FormUnits.FormatQuality);
            mtbSuperheat.Text = 5.ToString(FormUnits.FormatTemp);

            mtbPressDrop1.Text = 200.ToString(FormUnits.FormatPressure);
            mtbPressDrop2.Text = 50.ToString(FormUnits.FormatPressure);

            ProfileType = HeatExchangerType;
        }

        /// <summary>
        /// Updates the user defined fluid list.
        /// </summary>
        public override void UpdateUserDefinedFluidList()
        {
            base.UpdateUserDefinedFluidList();

            // The default refrigerant group is used unless the condition below picks another one.
            string refType = "NGRef"; //grouping of refrigerants for the drop down menu

            // Pre Released applications switch to their own group unless the heat exchanger type
            // starts with "X". Substring(0, 1) requires HeatExchangerType to be non-empty.
            if (AppType.Contains("Pre Released") && HeatExchangerType.Substring(0, 1) != "X")
            {
                refType = "PreReleasedCRef";
            }

            List<string> sideNoMixture = query_Ref.getRefList(refType);
            
            List<string> fluidName = new List<string>();

            // For any language other than en-US, each name is translated through GetFluidLanguage.
            // In en-US the returned list is used as is.
            if (Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                for (int i = 0; i < sideNoMixture.Count; i++)
                {
                    fluidName.Add(GetFluidLanguage(sideNoMixture[i], Language.CurrentLanguageSystem));
                }
            }
            else
            {
                fluidName = sideNoMixture;
            }
                        
            List<string> pureFluidName = new List<string>();
            // The first five entries keep their order at the top, and only the rest are sorted.
            // For example, 8 names give 5 fixed entries followed by 3 sorted ones. The list must
            // hold at least five names, or GetRange throws.
            pureFluidName = fluidName.GetRange(0, 5);

            List<string> refName = fluidName.GetRange(5, fluidName.Count - 5);
            // String sorting uses the default comparer, so the order follows the current culture
            // and works on the translated names.
            refName.Sort();

            pureFluidName.AddRange(refName);

            // The items are cleared before the list is added, so refreshing the list does not
            // duplicate entries.
            cbSide1Fluid.Items.Clear();
            AddComboBoxList(cbSide1Fluid, pureFluidName);

            if (cbSide1Fluid.Items.Count > 0)
            {
                // A previous selection is restored only if that name still exists in the new list,
                // for example after a language change. Otherwise the first entry is chosen.
                if (cbSide1Fluid.Items.Contains(selectedFluidName1))
                {
                    cbSide1Fluid.Text = selectedFluidName1;
                }
                else
                {
                    cbSide1Fluid.SelectedIndex = 0;
                }
            }

            cbSide2Fluid.Items.Clear();
            // Side 2 gets the same list as side 1 but keeps its own previous selection.
            AddComboBoxList(cbSide2Fluid, pureFluidName);

            if (cbSide2Fluid.Items.Count > 0)
            {
                if (cbSide2Fluid.Items.Contains(selectedFluidName2))
                {
                    cbSide2Fluid.Text = selectedFluidName2;
                }
                else
                {
                    cbSide2Fluid.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Updates the initial form.
        /// </summary>
        public override void UpdateInitialForm()
        {
            base.UpdateInitialForm();

            // lists must be cleared before AddComboBoxList() call
            List<string> PhaseList = new List<string>();
            // The phase name comes from resources, so it matches the current language.
            string phaseLiquid = resHeat.GetString("Liquid");

            PhaseList.Add(phaseLiquid);

            cbPhaseSide2.Items.Clear(); // eco is only liquid for now
            AddComboBoxList(cbPhaseSide2, PhaseList);
            cbPhaseSide2.SelectedIndex = 0;
            // Liquid is the only choice, so the box is disabled to keep users from editing it.
            cbPhaseSide2.Enabled = false;
            PhaseList.Clear();
        }

        /// <summary>
        /// Sets the disable control.
        /// </summary>
        protected override void setDisableControl()
        {
            base.setDisableControl();
            // Both concentration boxes, the side 2 gas pressure and Ts2 are disabled. The unit
            // labels for the pressure and Ts2 are greyed out along with them.
            DisableTextBox(mtbSide1FluidConcentration);
            DisableTextBox(mtbSide2FluidConcentration);
            DisableTextBox(mtbGasPressure2);
            lblGasPressure2Unit.Enabled = false;
            DisableTextBox(mtbTs2);
            lblTs2Unit.Enabled = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose call, before the base
            // form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #endregion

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
            // mtbCondTemp
            // 
            this.mtbCondTemp.ForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // mtbInletTemp
            // 
            this.mtbInletTemp.ForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // mtbOutletTemp
            // 
            this.mtbOutletTemp.ForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // mtbEvapTemp
            // 
            this.mtbEvapTemp.ForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // mtbSuperheat
            // 
            this.mtbSuperheat.ForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // mtbQualityIn
            // 
            this.mtbQualityIn.ForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // mtbQualityOut
            // 
            this.mtbQualityOut.ForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // mtbGasPressure2
            // 
            this.mtbGasPressure2.BackColor = System.Drawing.SystemColors.Control;
            // 
            // mtbSide2FluidConcentration
            // 
            this.mtbSide2FluidConcentration.BackColor = System.Drawing.SystemColors.Control;
            // 
            // mtbSide1FluidConcentration
            // 
            this.mtbSide1FluidConcentration.BackColor = System.Drawing.SystemColors.Control;
            // 
            // mtbFoulingFactor
            // 
            this.mtbFoulingFactor.ForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // mtbLoad
            // 
            this.mtbLoad.ForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // lblSide2
            // 
            this.lblSide2.Size = new System.Drawing.Size(107, 17);
            this.lblSide2.Text = "Condensing side";
            // 
            // lblSide1
            // 
            this.lblSide1.Size = new System.Drawing.Size(109, 17);
            this.lblSide1.Text = "Evaporating side";
            // 
            // tabPage1
            // 
            this.tabPage1.Size = new System.Drawing.Size(538, 462);
            // 
            // tabPage2
            // 
            this.tabPage2.Size = new System.Drawing.Size(424, 465);
            // 
            // tabPage3
            // 
            this.tabPage3.Size = new System.Drawing.Size(491, 448);
            // 
            // FormEconomizer
            // 
            this.Name = "FormEconomizer";
            this.Controls.SetChildIndex(this.HeatExchangerSplitContainer, 0);
            this.HeatExchangerSplitContainer.Panel1.ResumeLayout(false);
            this.HeatExchangerSplitContainer.Panel1.PerformLayout();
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
