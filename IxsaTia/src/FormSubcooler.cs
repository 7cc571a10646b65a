/*
 * Specializes the single-phase heat exchanger form for subcooler design. Side 1 is labelled with
 * the "RefSide" resource and side 2 with "BriSide", both phases are fixed to liquid, and the
 * side-1 concentration, gas pressure and Ts inputs are hidden. InitializeForm fills default inputs
 * and then refreshes the LMTD. UpdateUserDefinedFluidList rebuilds both fluid boxes from fluid
 * queries, translating names outside en-US and keeping a leading group ahead of an alphabetical
 * remainder. Each override calls its base version first and then adjusts controls the base has
 * prepared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CalculationLibrary;

namespace IxsaTia
{
    /// <summary>
    /// A form for single phase heat exchanger subcooler design.
    /// </summary>
    public partial class FormSubcooler : FormSinglePhaseHeatExchanger
    {

        public FormSubcooler()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the application type, heat exchanger type and reference data to the base form
        /// before the controls are built.
        /// </summary>
        public FormSubcooler(string tmpAppType, string tmpHeatExchangerType, string tmpCustomer, string tmpReference, string tmpDorreviaRef)
            : base(tmpAppType, tmpHeatExchangerType, tmpCustomer, tmpReference, tmpDorreviaRef)
        {
            InitializeComponent();
        }
        /// <summary>
        /// This method initializes the data in the user interface (the text boxes for example).
        /// </summary>
        protected override void InitializeForm()
        {
            base.InitializeForm();
            // Defaults in display units: side 1 cools from 50 to 40 while side 2 warms from 10 to
            // 20, each formatted with its unit's format string.
            mtbLoad.Text = (10).ToString(FormUnits.FormatLoad);
            mtbMargin.Text = (0).ToString(FormUnits.FormatMargin);
            mtbFoulingFactor.Text = (0).ToString(FormUnits.FormatFoul);
            mtbInletTemp2.Text = (10).ToString(FormUnits.FormatTemp);
            mtbOutletTemp2.Text = (20).ToString(FormUnits.FormatTemp);
            mtbInletTemp1.Text = (50).ToString(FormUnits.FormatTemp);
            mtbOutletTemp1.Text = (40).ToString(FormUnits.FormatTemp);
            mtbPressDrop1.Text = (50).ToString(FormUnits.FormatPressure);
            mtbPressDrop2.Text = (50).ToString(FormUnits.FormatPressure);
            ProfileType = HeatExchangerType;

            // Runs after all four temperatures are set so the LMTD reflects these defaults.
            UpdateLMTD();

        }

        public override void UpdateUserDefinedFluidList()
        {
            base.UpdateUserDefinedFluidList();

            string element = "NGRef";

            List<string> refNameList = query_Ref.getRefList(element);


            List<string> refListLan = new List<string>();
            // Names are translated only when the current language is not en-US; in en-US the query
            // list is used directly.
            if (Language.CurrentLanguageSystem.ToString() == "en-US")
            {
                refListLan = refNameList;
            }
            else
            {
                for (int i = 0; i < refNameList.Count; i++)
                {
                    refListLan.Add(GetFluidLanguage(refNameList[i], Language.CurrentLanguageSystem));
                }
            }


            List<string> refListSorted = new List<string>();

            // The first five refrigerants keep their query order and the rest are sorted after
            // them; e.g. nine names give five fixed names followed by four sorted ones. GetRange
            // throws if fewer than five names come back. GetRange returns copies, so the sort
            // leaves refNameList in its original order.
            refListSorted = refListLan.GetRange(0, 5);
            List<string> tmpSorted = refListLan.GetRange(5, refListLan.Count - 5);
            tmpSorted.Sort();
            refListSorted.AddRange(tmpSorted);

            cbSide1Fluid.Items.Clear();
            AddComboBoxList(cbSide1Fluid, refListSorted);
            if (cbSide1Fluid.Items.Count > 0)
            {
                // Keeps the previously chosen side-1 fluid when it is still offered, otherwise
                // falls back to the first entry.
                if (cbSide1Fluid.Items.Contains(selectedFluidName1))
                {
                    cbSide1Fluid.Text = selectedFluidName1;
                }
                else
                {
                    this.cbSide1Fluid.SelectedIndex = 0;
                }
            }


            string type = "GeneralLiqFld";
            // The brine query key is "GeneralLiqFld" when AppType contains "General", otherwise
            // "NGFld".
            if (!AppType.Contains("General"))
            {
                type = "NGFld";
            }

            List<string> briNameList = query_Bri.getBriList(type);

            List<string> briListLan = new List<string>();

            if (Language.CurrentLanguageSystem.ToString() == "en-US")
            {
                briListLan = briNameList;
            }
            else
            {
                for (int i = 0; i < briNameList.Count; i++)
                {
                    briListLan.Add(GetFluidLanguage(briNameList[i], Language.CurrentLanguageSystem));
                }
            }


            List<string> briListSortedCommon = new List<string>();
            List<string> briListSortedProp = new List<string>();

            // The first four brines stay in front. The rest are merged with
            // userDefinedFluidListLiquid and sorted together, so user-defined liquids fall among
            // them alphabetically. At least four names are needed or GetRange throws.
            briListSortedCommon = briListLan.GetRange(0, 4);
            briListSortedProp = briListLan.GetRange(4, briListLan.Count - 4);
            briListSortedProp.AddRange(userDefinedFluidListLiquid);
            briListSortedProp.Sort();
            briListSortedCommon.AddRange(briListSortedProp);


            cbSide2Fluid.Items.Clear();
            AddComboBoxList(cbSide2Fluid, briListSortedCommon);
            if (cbSide2Fluid.Items.Count > 0)
            {
                if (cbSide2Fluid.Items.Contains(selectedFluidName2))
                {
                    cbSide2Fluid.Text = selectedFluidName2;
                }
                else
                {
                    this.cbSide2Fluid.SelectedIndex = 0;
                }
            }
        }

        public override void UpdateInitialForm()
        {
            base.UpdateInitialForm();
            string tmpString = resHeat.GetString("RefSide");
            this.lblSide1.Text = tmpString;

            tmpString = resHeat.GetString("BriSide");
            this.lblSide2.Text = tmpString;

            // Both phase boxes get the single localized "Liquid" entry, selected and disabled so
            // the phase cannot be changed; the side-1 box is also hidden.
            List<string> phaseList = new List<string>();
            this.cbPhaseSide1.Visible = false;
            tmpString = resHeat.GetString("Liquid");
            phaseList.Add(tmpString);

            this.cbPhaseSide1.Items.Clear();
            AddComboBoxList(cbPhaseSide1, phaseList);
            this.cbPhaseSide1.SelectedIndex = 0;
            this.cbPhaseSide1.Enabled = false;

            this.cbPhaseSide2.Items.Clear();
            AddComboBoxList(cbPhaseSide2, phaseList);
            this.cbPhaseSide2.SelectedIndex = 0;
            this.cbPhaseSide2.Enabled = false;

        }

        protected override void setDisableControl()
        {
            base.setDisableControl();
            // Side-1 concentration, gas pressure and Ts controls and groupBoxSide1 are hidden,
            // while their side-2 counterparts only go through DisableTextBox.
            mtbSide1FluidConcentration.Visible = false;
            DisableTextBox(mtbSide1FluidConcentration);

            lblSide1Concentration.Visible = false;

            DisableTextBox(mtbSide2FluidConcentration);

            mtbGasPressure1.Visible = false;

            mtbGasPressure1.Enabled = false;
            
            lblGasPressure1Unit.Visible = false;
            mtbTs1.Visible = false;
            lblTs1Unit.Visible = false;
            groupBoxSide1.Visible = false;

            DisableTextBox(mtbGasPressure2);

            DisableTextBox(mtbTs2);

        }

    }
}
