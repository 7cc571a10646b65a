/*
 * Handles this heat-exchanger form's side of unit switching, option lists, input-box states,
 * report export and saving or restoring duty values. Each override runs its base implementation
 * first and then works on this form's temperature, flow, pass-number, phase and plate controls.
 * ConvertInputsUnits reads each value in the unit its label still shows and converts it to base
 * units. It then writes the value back in the unit from FormUnits.UnitsSystemList, using densities
 * from the inlet temperatures to move flow rates between mass and volume. SetupSaveDuty and
 * SetupLoadDuty copy values to and from the one shared Duty instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using System.Threading;
using CalculationLibrary;
using eQuotation;
using Control = System.Windows.Forms.Control;
using DataTable = System.Data.DataTable;
using txtBox = System.Windows.Forms.TextBox;
using Thread = System.Threading.Thread;
using List = System.Collections.Generic.List<string>;

namespace IxsaTia
{
    /// <summary>
    /// 초기 설정 화면으로부터 입력받은 정보와 형상에 따라 달라지는 Topology입력 화면
    /// 그 내용들을 토대로 열교환기 설계 및 성능분석이 이루어지는 최종 화면
    /// 그 계산 결과를 Excel 파일로 출력하면 설계서로 사용할 수 있음
    /// </summary>
    public partial class FormSinglePhaseHeatExchanger : FormHeatExchanger
    {
        // handle unit conversion
        protected override void ConvertInputsUnits()
        {
            // Each box is read in the unit its label still shows and written back in the current
            // unit system, and its label is then updated so the next call starts from the new
            // unit. Temperatures go first because they give the densities rhol (side 1) and rhog
            // (side 2). The flow-rate section later uses these densities to convert between mass
            // and volumetric flow.
            base.ConvertInputsUnits();

            double dbl, valSI;
            string strTemp, fldUnits, txtBoxText;
            // A density of -1 means "not computed". Every mass/volume conversion below uses a
            // density only when it is greater than zero.
            double rhol = -1d;
            double rhog = -1d;

            // Both flags stay false while the boxes are rewritten and are set back to true only at
            // the end of the method, so an exception partway through leaves them false.
            colorChange = false;
            LMTDcalc = false;

            // The phase is liquid only when the phase combo text contains the localized "Liquid"
            // string. Every other selection is passed to the property routines as phase 2.
            bool isSide1Liquid = cbPhaseSide1.Text.Contains(resHeat.GetString("Liquid"));
            bool isSide2Liquid = cbPhaseSide2.Text.Contains(resHeat.GetString("Liquid"));

            // Fluid 1
            string FluidName = cbSide1Fluid.Text;
            // GetFluidName returns the name followed by a two-character suffix, so it must return
            // at least two characters. A final "T" selects the PropertiesRef routines for this
            // side; otherwise the PropertiesBrine routines are used. For example, a returned
            // "ABC_T" gives isTrue = true, FluidName "ABC" and npropIOflag 3.
            bool isTrue = false;
            FluidName = GetFluidName(FluidName);
            if (FluidName.Substring(FluidName.Length - 1) == "T")
                isTrue = true;
            FluidName = FluidName.Substring(0, FluidName.Length - 2);
            // The flag passed to every property call for this fluid is simply the length of the
            // trimmed name.
            int npropIOflag = FluidName.Length;

            double Concent = 0d;
            // The concentration is used only by the PropertiesBrine path. An empty box leaves it
            // at 0.
            if (mtbSide1FluidConcentration.Text.Length > 0)
                Concent = strHelp.stringConverttoDouble(mtbSide1FluidConcentration.Text);

            // Fluid 2
            string Fluid2Name = cbSide2Fluid.Text;
            bool Fld2IsGAS = false;
            Fluid2Name = GetFluidName(Fluid2Name);
            if (Fluid2Name.Substring(Fluid2Name.Length - 1) == "T")
                Fld2IsGAS = true;
            Fluid2Name = Fluid2Name.Substring(0, Fluid2Name.Length - 2);
            int npropIOflag2 = Fluid2Name.Length;

            double Concent2 = 0d;
            if (mtbSide2FluidConcentration.Text.Length > 0)
                Concent2 = strHelp.stringConverttoDouble(mtbSide2FluidConcentration.Text);

            // Operating pressures from gas pressure or saturation temperature
            double pressure1 = 0d;
            // Pressure for each side comes from the gas-pressure box when that box is enabled and
            // not marked with ErrorBackColor. Otherwise it comes from the saturation-temperature
            // box through SaturationPressureT. If neither applies, it stays 0, and the
            // inlet-temperature step then derives a saturation pressure for the PropertiesRef
            // path.
            double pressure2 = 0d;
            double satTemp1 = 0d;
            double satTemp2 = 0d;
            int phase = 1;

            if (mtbGasPressure1.Enabled && mtbGasPressure1.BackColor != ErrorBackColor)
            {
                txtBoxText = mtbGasPressure1.Text;
                if (txtBoxText.Length > 0)
                {
                    dbl = strHelp.stringConverttoDouble(txtBoxText);
                    strTemp = lblGasPressure1Unit.Text;
                    pressure1 = FormUnits.ConvertToBase(dbl, strTemp);
                }
            }
            else if (mtbTs1.Enabled && mtbTs1.BackColor != ErrorBackColor)
            {
                txtBoxText = mtbTs1.Text;
                if (txtBoxText.Length > 0)
                {
                    dbl = strHelp.stringConverttoDouble(txtBoxText);
                    strTemp = lblTs1Unit.Text;
                    satTemp1 = FormUnits.ConvertToBase(dbl, strTemp);

                    if (isSide1Liquid)
                    {
                        phase = 1;
                    }
                    else
                    {
                        phase = 2;
                    }

                    // satTemp1 and phase are passed by reference, so the property routine may
                    // change them.
                    pressure1 = PropertiesRef.SaturationPressureT(FluidName, ref satTemp1, ref phase, npropIOflag);
                }
            }

            if (mtbGasPressure2.Enabled && mtbGasPressure2.BackColor != ErrorBackColor)
            {
                txtBoxText = mtbGasPressure2.Text;
                if (txtBoxText.Length > 0)
                {
                    dbl = strHelp.stringConverttoDouble(txtBoxText);
                    strTemp = lblGasPressure2Unit.Text;
                    pressure2 = FormUnits.ConvertToBase(dbl, strTemp);
                }
            }
            else if (mtbTs2.Enabled && mtbTs2.BackColor != ErrorBackColor)
            {
                txtBoxText = mtbTs2.Text;
                if (txtBoxText.Length > 0)
                {
                    dbl = strHelp.stringConverttoDouble(txtBoxText);
                    strTemp = lblTs2Unit.Text;
                    satTemp2 = FormUnits.ConvertToBase(dbl, strTemp);

                    if (isSide2Liquid)
                    {
                        phase = 1;
                    }
                    else
                    {
                        phase = 2;
                    }

                    pressure2 = PropertiesRef.SaturationPressureT(Fluid2Name, ref satTemp2, ref phase, npropIOflag2);
                }
            }

            // LMTD and NTU
            strTemp = lblNTU.Text.Substring(12, 1);
            fldUnits = FormUnits.UnitsSystemList["TempDiff"];
            if (strTemp.Length > 0)
            {
                // The same format check runs before reading the box and again after rewriting it.
                TextBoxFloatCheck(mtbLMTD, FormUnits.FormatNTU);
                txtBoxText = mtbLMTD.Text;
                if (txtBoxText.Length > 0)
                {
                    dbl = strHelp.stringConverttoDouble(txtBoxText);
                    // The value makes a round trip: old unit to base, then base to the current
                    // TempDiff unit.
                    valSI = FormUnits.ConvertToBase(dbl, strTemp);

                    dbl = FormUnits.ConvertFromBase(valSI, fldUnits);
                    mtbLMTD.Text = dbl.ToString();
                    TextBoxFloatCheck(mtbLMTD, FormUnits.FormatNTU);
                }

            }
            lblNTU.Text = "NTU1 / LMTD(" + fldUnits + ") / NTU2";

            // Inlet and Outlet Temperatures
            strTemp = lblInletTemp1Unit.Text;
            // All four temperature boxes, including side 2 and the outlets, are converted from the
            // unit read once from lblInletTemp1Unit.
            fldUnits = FormUnits.UnitsSystemList["Temp"];
            double Enth = 0d;
            double Enth2 = 0d;

            // If the temperature on the input text box was changed, 
            // set Density to the input temperature.
            TextBoxFloatCheck(mtbInletTemp1, FormUnits.FormatTemp);
            // The inlet temperature in base units also sets the side-1 density used later to
            // convert the flow rate.
            txtBoxText = mtbInletTemp1.Text;
            if (txtBoxText.Length > 0)
            {
                dbl = strHelp.stringConverttoDouble(txtBoxText);
                valSI = FormUnits.ConvertToBase(dbl, strTemp);

                if (isSide1Liquid)
                {
                    phase = 1;
                }
                else
                {
                    phase = 2;
                }
                
                // On the PropertiesRef path, a pressure of exactly 0 means no pressure was
                // entered, so the saturation pressure at the inlet temperature is used. Density is
                // then found from pressure and the enthalpy at (T, P). On the brine path, density
                // is 1 divided by the specific volume at the given concentration, temperature and
                // pressure.
                if (isTrue == true && pressure1 >= 0)
                {
                    if (pressure1 == 0)
                    {
                        pressure1 = PropertiesRef.SaturationPressureT(FluidName, ref valSI, ref phase, npropIOflag);
                    }

                    Enth = PropertiesRef.EnthalpyTP(FluidName, ref valSI, ref pressure1, npropIOflag);

                   
                    rhol = PropertiesRef.DensityPH(FluidName, ref pressure1, ref Enth, npropIOflag);
                }
                else if (pressure1 >= 0)
                {
                    double specificVolume =
                        PropertiesBrine.SpecificVolume(FluidName, ref Concent, ref valSI, ref pressure1,
                            npropIOflag);

                    rhol = 1/specificVolume;
                }

                // valSI was passed by reference to the property routines, so the text written back
                // is whatever value they left in it.
                dbl = FormUnits.ConvertFromBase(valSI, fldUnits);
                mtbInletTemp1.Text = dbl.ToString();
                TextBoxFloatCheck(mtbInletTemp1, FormUnits.FormatTemp);

               
            }
            // The label switches to the new unit even when the box is empty.
            lblInletTemp1Unit.Text = fldUnits;

            TextBoxFloatCheck(mtbInletTemp2, FormUnits.FormatTemp);
            txtBoxText = mtbInletTemp2.Text;
            if (txtBoxText.Length > 0)
            {
                dbl = strHelp.stringConverttoDouble(txtBoxText);
                valSI = FormUnits.ConvertToBase(dbl, strTemp);

                if (isSide2Liquid)
                {
                    phase = 1;
                }
                else
                {
                    phase = 2;
                }


                // Side 2 follows the same steps as side 1, storing its density in rhog.
                if (Fld2IsGAS == true && pressure2 >= 0)
                {
                    if (pressure2 == 0)
                    {
                        pressure2 = PropertiesRef.SaturationPressureT(Fluid2Name, ref valSI, ref phase, npropIOflag2);
                    }

                    Enth2 = PropertiesRef.EnthalpyTP(Fluid2Name, ref valSI, ref pressure2, npropIOflag2);

                    rhog = PropertiesRef.DensityPH(Fluid2Name, ref pressure2, ref Enth2, npropIOflag2);
                }
                else if (pressure2 >= 0)
                {
                    double specificVolume =
                        PropertiesBrine.SpecificVolume(Fluid2Name, ref Concent2, ref valSI, ref pressure2,
                            npropIOflag2);

                    rhog = 1/specificVolume;
                }

                dbl = FormUnits.ConvertFromBase(valSI, fldUnits);
                mtbInletTemp2.Text = dbl.ToString();
                TextBoxFloatCheck(mtbInletTemp2, FormUnits.FormatTemp);

                
            }
            lblInletTemp2Unit.Text = fldUnits;

            // Outlet temperatures are always converted. They supply a density only when the inlet
            // step left it at exactly 0.
            TextBoxFloatCheck(mtbOutletTemp1, FormUnits.FormatTemp);
            txtBoxText = mtbOutletTemp1.Text;
            if (txtBoxText.Length > 0)
            {
                dbl = strHelp.stringConverttoDouble(txtBoxText);
                valSI = FormUnits.ConvertToBase(dbl, strTemp);
                dbl = FormUnits.ConvertFromBase(valSI, fldUnits);
                mtbOutletTemp1.Text = dbl.ToString();
                TextBoxFloatCheck(mtbOutletTemp1, FormUnits.FormatTemp);

                // The PropertiesRef branch here needs a strictly positive pressure and has no
                // saturation-pressure fallback. A pressure of 0 falls through to the brine branch.
                if (rhol == 0)
                {
                    if (isTrue == true && pressure1 > 0)
                    {
                        Enth = PropertiesRef.EnthalpyTP(FluidName, ref valSI, ref pressure1, npropIOflag);

                        rhol = PropertiesRef.DensityPH(FluidName, ref pressure1, ref Enth, npropIOflag);
                    }
                    else if (pressure1 >= 0)
                    {
                        double specificVolume =
                            PropertiesBrine.SpecificVolume(FluidName, ref Concent, ref valSI, ref pressure1, npropIOflag);

                        rhol = 1/specificVolume;
                    }

                   
                }
            }
            lblOutletTemp1Unit.Text = fldUnits;

            TextBoxFloatCheck(mtbOutletTemp2, FormUnits.FormatTemp);
            txtBoxText = mtbOutletTemp2.Text;
            if (txtBoxText.Length > 0)
            {
                dbl = strHelp.stringConverttoDouble(txtBoxText);
                valSI = FormUnits.ConvertToBase(dbl, strTemp);
                dbl = FormUnits.ConvertFromBase(valSI, fldUnits);
                mtbOutletTemp2.Text = dbl.ToString();
                TextBoxFloatCheck(mtbOutletTemp2, FormUnits.FormatTemp);

                // This mirrors the side-1 outlet rule, using rhog and pressure2.
                if (rhog == 0)
                {
                    if (Fld2IsGAS == true && pressure2 > 0)
                    {
                        Enth2 = PropertiesRef.EnthalpyTP(Fluid2Name, ref valSI, ref pressure2, npropIOflag2);

                        rhog = PropertiesRef.DensityPH(Fluid2Name, ref pressure2, ref Enth2, npropIOflag2);
                    }
                    else if (pressure2 >= 0)
                    {
                        double specificVolume =
                            PropertiesBrine.SpecificVolume(Fluid2Name, ref Concent2, ref valSI, ref pressure2,
                                npropIOflag2);

                        rhog = 1/specificVolume;
                    }
                }
            }
            lblOutletTemp2Unit.Text = fldUnits;

            // Flow Rates
            strTemp = lblFlowSide1Unit.Text;

            // The new basis comes from the selection combo: index 0 means mass flow, and any other
            // index means volumetric flow.
            if (comboBoxFlowRateSelection1.SelectedIndex == 0)
                fldUnits = FormUnits.UnitsSystemList["MassFlowRate"];
            else
                fldUnits = FormUnits.UnitsSystemList["VolumetricFlowRate"];

            if (strTemp.Length > 0)
            {
                double valSI1 = 0d;
                double valSI2 = 0;
                // FlowRate1BaseLastTime holds the combo index from the previous call, which says
                // what the box holds now. For 0, the text is read as a mass flow. Otherwise it is
                // read as a volume flow and converted to mass as volume × rhol. For example, 0.002
                // in base volume units with rhol 1000 gives 2 in base mass units. If rhol ≤ 0, the
                // mass stays 0.
                if (FlowRate1BaseLastTime == 0)
                {
                    txtBoxText = mtbFlowSide1.Text;
                    // Base mass flow rate
                    if (txtBoxText.Length > 0)
                    {
                        dbl = strHelp.stringConverttoDouble(txtBoxText);
                        valSI1 = FormUnits.ConvertToBase(dbl, strTemp);
                    }
                    else
                    {
                        valSI1 = 0d;
                    }
                }
                else
                {
                    txtBoxText = mtbFlowSide1.Text;
                    // Base volume flow rate
                    if (txtBoxText.Length > 0)
                    {
                        dbl = strHelp.stringConverttoDouble(txtBoxText);
                        valSI2 = FormUnits.ConvertToBase(dbl, strTemp);

                        if (rhol > 0)
                        {
                            valSI1 = valSI2 * rhol;
                        }
                    }
                    else
                    {
                        valSI1 = 0d;
                    }
                }

                // The box is rewritten only when the converted value is above zero. Otherwise it
                // keeps its old text while the label still changes. Volume-to-volume survives a
                // missing density because valSI2 keeps the value read in. Volume-to-mass without a
                // density gives 0, so that box is left unchanged.
                if (comboBoxFlowRateSelection1.SelectedIndex == 0)
                {
                    dbl = FormUnits.ConvertFromBase(valSI1, fldUnits);
                    if (dbl > 0)
                        mtbFlowSide1.Text = dbl.ToString(FormUnits.FormatMassFlowRate);

                }
                else
                {
                    if (rhol > 0)
                    {
                        // Dividing by the same density reverses the step above. For example, mass
                        // 2 with rhol 1000 gives back 0.002.
                        valSI2 = valSI1 / rhol;
                    }

                    dbl = FormUnits.ConvertFromBase(valSI2, fldUnits);
                    if (dbl > 0)
                        mtbFlowSide1.Text = dbl.ToString(FormUnits.FormatVolumetricFlowRate);
                }
            }

            // The basis is recorded only after the conversion, because the branch above must read
            // the previous basis.
            FlowRate1BaseLastTime = comboBoxFlowRateSelection1.SelectedIndex;
            lblFlowSide1Unit.Text = fldUnits;

            // Flow Rates Side 2
            strTemp = lblFlowSide2Unit.Text;

            // Side 2 repeats the side-1 steps with rhog and FlowRate2BaseLastTime.
            if (comboBoxFlowRateSelection2.SelectedIndex == 0)
                fldUnits = FormUnits.UnitsSystemList["MassFlowRate"];
            else
                fldUnits = FormUnits.UnitsSystemList["VolumetricFlowRate"];

            if (strTemp.Length > 0)
            {
                double valSI1=0d;
                double valSI2=0d;
                if (FlowRate2BaseLastTime == 0)
                {
                    txtBoxText = mtbFlowSide2.Text;
                    // Base mass flow rate
                    if (txtBoxText.Length > 0)
                    {
                        dbl = strHelp.stringConverttoDouble(txtBoxText);
                        valSI1 = FormUnits.ConvertToBase(dbl, strTemp);
                    }
                    else
                    {
                        valSI1 = 0d;
                    }
                }
                else
                {
                    txtBoxText = mtbFlowSide2.Text;
                    // Base volume flow rate
                    if (txtBoxText.Length > 0)
                    {
                        dbl = strHelp.stringConverttoDouble(txtBoxText);
                        valSI2 = FormUnits.ConvertToBase(dbl, strTemp);
                       
                            if (rhog > 0)
                            {
                                valSI1 = valSI2 * rhog;
                            }
                       
                    }
                    else
                    {
                        valSI1 = 0d;
                    }
                }

                if (comboBoxFlowRateSelection2.SelectedIndex == 0)
                {
                    dbl = FormUnits.ConvertFromBase(valSI1, fldUnits);
                    if (dbl > 0)
                        mtbFlowSide2.Text = dbl.ToString(FormUnits.FormatMassFlowRate);

                }
                else
                {
                   
                        if (rhog > 0)
                        {
                            valSI2 = valSI1 / rhog;
                        }

                        dbl = FormUnits.ConvertFromBase(valSI2, fldUnits);
                        if (dbl > 0)
                            mtbFlowSide2.Text = dbl.ToString(FormUnits.FormatVolumetricFlowRate);
                    
                }

            }

            FlowRate2BaseLastTime = comboBoxFlowRateSelection2.SelectedIndex;
            lblFlowSide2Unit.Text = fldUnits;

            // The flags are restored only after every box and label has been rewritten.
            colorChange = true;
            LMTDcalc = true;

        }

        /// <summary>
        /// Rebuilds both pass-number combos from one shared list. Up to two passes are allowed
        /// unless either side's fluid resolves to "Steam". In that case only "1" is offered.
        /// </summary>
        protected override void SetPassNumberComboBox()
        {
            base.SetPassNumberComboBox();

            int maxPassNum = 1;
            string hotFluidName = cbSide1Fluid.Text;
            string coldFluidName = cbSide2Fluid.Text;

            // Outside en-US, the displayed fluid names are translated through GetFluidLanguage
            // before being compared with "Steam".
            if (hotFluidName != "" && Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                hotFluidName = GetFluidLanguage(hotFluidName, Language.CurrentLanguageSystem);
            }
            if (coldFluidName != "" && Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                coldFluidName = GetFluidLanguage(coldFluidName, Language.CurrentLanguageSystem);
            }

            if (hotFluidName != "Steam" && coldFluidName != "Steam")
            {
                maxPassNum = 2;
            }

            List<string> passNumList = new List<string>();

            // In design mode with two passes possible, the localized "Auto" entry goes first. For
            // example, design with no steam gives "Auto", "1", "2", while performance mode gives
            // "1", "2".
            if (rdbDesign.Checked && maxPassNum > 1)
            {
                string autoText = resHeat.GetString("Auto");
                passNumList.Add(autoText);
            }

            for (int i = 1; i <= maxPassNum; i++)
            {
                passNumList.Add(i.ToString());
            }

            List<ComboBox> cbList = new List<ComboBox>();
            cbList.Add(this.comboBoxPassNumber1);
            cbList.Add(this.comboBoxPassNumber2);

            // Add PassNumber List to “Flow Direction” ComboBox
            if (cbList[0] != null && cbList[1] != null)
            {
                string txt;
                // Each combo keeps its previous selection if that text is still in the new list.
                // If the combo's text is empty afterwards, the first entry is chosen.
                foreach (var cb in cbList)
                {
                    txt = "";
                    if (cb.SelectedIndex >= 0)
                    {
                        txt = cb.SelectedItem.ToString();
                    }

                    cb.Items.Clear();

                    for (int i = 0; i < passNumList.Count; i++)
                    {
                        cb.Items.Add(passNumList[i]);

                        if (txt == passNumList[i])
                        {
                            cb.Text = txt;
                        }
                    }

                    if (cb.Text == "")
                    {
                        cb.Text = passNumList[0];
                    }
                }
            }

        }

        /// <summary>
        /// Builds the plate tree with an MPHE group and a BPHE group, each filled from
        /// query_RC.getPlateList. A group is added only when its query returns plates. The BPHE
        /// query passes the exchanger type with its spaces removed.
        /// </summary>
        protected override void SetPlateTypeTree(string cbHeatExchangerText)
        {
            base.SetPlateTypeTree(cbHeatExchangerText);

            // Make Plate Type TreeView
            string optTxt = "";
            // Both nodes start as empty, detached TreeNodes, so the fallback at the end can check
            // Nodes.Count even when a group was never added to the tree.
            string txt = "";

            TreeNode MPHEnode = new TreeNode();
            TreeNode BPHEnode = new TreeNode();
            List<string> MPHEList = query_RC.getPlateList(AppType, HeatExchangerType, false, "MPHE", false, maxOpressFluid);
            if (MPHEList.Count > 0)
            {
                treeViewHeatExchanger.Nodes.Add("MPHE", "MPHE");
                MPHEnode = treeViewHeatExchanger.Nodes["MPHE"];

                // In design mode, a group with more than one plate gets "Optimum" entries ahead of
                // its plates: three for MPHE and one for BPHE.
                if (MPHEList.Count > 1 && rdbDesign.Checked)
                {
                    optTxt = resHeat.GetString("Optimum");
                    txt = optTxt + "-MPHE";
                    MPHEnode.Nodes.Add(txt, txt);

                    optTxt = resHeat.GetString("Optimum-Standard");
                    txt = optTxt + " MPHE";
                    MPHEnode.Nodes.Add(txt, txt);

                    optTxt = resHeat.GetString("Optimum-NAM Std");
                    txt = optTxt + " MPHE";
                    MPHEnode.Nodes.Add(txt, txt);
                }

                for (int i = 0; i < MPHEList.Count; i++)
                {
                    MPHEnode.Nodes.Add(MPHEList[i], MPHEList[i]);
                    // When no exchanger name was passed in, the combo's current text is kept if it
                    // matches a listed plate.
                    if (cbHeatExchangerText == "" && cbHeatExchanger.Text == MPHEList[i])
                        cbHeatExchangerText = MPHEList[i];
                }
            }

            List<string> BPHEList = query_RC.getPlateList(AppType, HeatExchangerType.Replace(" ", ""), false, "BPHE", false, maxOpressFluid);
            if (BPHEList.Count > 0)
            {
                treeViewHeatExchanger.Nodes.Add("BPHE", "BPHE");
                BPHEnode = treeViewHeatExchanger.Nodes["BPHE"];

                if (BPHEList.Count > 1 && rdbDesign.Checked)
                {
                    optTxt = resHeat.GetString("Optimum");
                    txt = optTxt + "-BPHE";
                    BPHEnode.Nodes.Add(txt, txt);
                }
                for (int i = 0; i < BPHEList.Count; i++)
                {
                    BPHEnode.Nodes.Add(BPHEList[i], BPHEList[i]);
                    if (cbHeatExchangerText == "" && cbHeatExchanger.Text == BPHEList[i])
                        cbHeatExchangerText = BPHEList[i];
                }
            }

            // The combo ends up with exactly one item. This is the kept name if there is one,
            // otherwise the first child of MPHE (or of BPHE when MPHE is empty), which in design
            // mode can be an "Optimum" entry. That fallback requires at least one plate in one of
            // the two lists.
            cbHeatExchanger.Items.Clear();

            if (!string.IsNullOrEmpty(cbHeatExchangerText))
            {
                cbHeatExchanger.Items.Add(cbHeatExchangerText);
                cbHeatExchanger.Text = cbHeatExchangerText;
            }
            else
            {
                TreeNode firstNode = MPHEnode.Nodes.Count > 0 ? MPHEnode : BPHEnode;
                cbHeatExchanger.Items.Add(firstNode.Nodes[0].Text);
                cbHeatExchanger.Text = firstNode.Nodes[0].Text;
            }
        }

        protected override void SetPerformanceMode()
        {
            base.SetPerformanceMode();
            
            // After the base switches mode, the input boxes are refreshed so their enabled state
            // matches the new mode.
            UpdateFluidInputBoxes();

        }

        /// <summary>
        /// The outlet boxes are set first by their own helpers. In performance mode, the mode index
        /// decides the rest. Modes 0 and 1 take the load and disable both flow boxes. Mode 2
        /// disables the load and takes both flows. Mode 3 disables the load and takes only the
        /// side-1 flow. Both inlet temperatures stay enabled in every case, and design mode enables
        /// all five boxes.
        /// </summary>
        protected override void UpdateFluidInputBoxes()
        {
            base.UpdateFluidInputBoxes();

            mtbOutletTemp1Enable();
            mtbOutletTemp2Enable();

            // If performance mode is selected, 
            // then some text boxes should be disabled
            if (this.rdbPerformance.Checked == true)
            {
                checkFluidname(isSide1Stream);
                checkFluidname(isSide2Stream);
                switch (this.comboBoxPerformanceMode.SelectedIndex)
                {
                    case 0:
                        {
                            EnableTextBox(mtbLoad);
                            EnableTextBox(mtbInletTemp1);
                            DisableTextBox(mtbFlowSide1);
                            EnableTextBox(mtbInletTemp2);
                            DisableTextBox(mtbFlowSide2);
                            break;
                        }
                    case 1:
                        {
                            EnableTextBox(mtbLoad);
                            EnableTextBox(mtbInletTemp1);
                            DisableTextBox(mtbFlowSide1);
                            EnableTextBox(mtbInletTemp2);
                            DisableTextBox(mtbFlowSide2);
                            break;
                        }
                    case 2:
                        {
                            DisableTextBox(mtbLoad);
                            EnableTextBox(mtbInletTemp1);
                            EnableTextBox(mtbFlowSide1);
                            EnableTextBox(mtbInletTemp2);
                            EnableTextBox(mtbFlowSide2);
                            break;
                        }
                    case 3:
                        {
                            DisableTextBox(mtbLoad);
                            EnableTextBox(mtbInletTemp1);
                            EnableTextBox(mtbFlowSide1);
                            EnableTextBox(mtbInletTemp2);
                            DisableTextBox(mtbFlowSide2);
                            break;
                        }
                }
            }
            else
            {
                EnableTextBox(mtbLoad);
                EnableTextBox(mtbInletTemp1);
                EnableTextBox(mtbFlowSide1);
                EnableTextBox(mtbInletTemp2);
                EnableTextBox(mtbFlowSide2);
            }
        }

        /// <summary>
        /// Fills the side-1 phase combo from where the fluid is listed. Refrigerants use query_Ref.
        /// Brines known to query_Bri use query_Bri. Any other fluid is looked up in the
        /// user-defined liquid and gas lists, and a null list counts as not containing it. Liquid
        /// is added before gas, so index 0 selects liquid when both exist. If no source lists the
        /// fluid, the combo keeps its old items.
        /// </summary>
        protected override void SetSide1State(string FluidName, bool isRefFld)
        {
            base.SetSide1State(FluidName, isRefFld);

            List cbItemList = new List();
            string liquid = resHeat.GetString("Liquid");
            string gas = resHeat.GetString("Gas");

            if (isRefFld)
            {
                if (query_Ref.IsLiquid(FluidName) && query_Ref.IsGas(FluidName))
                {
                    cbItemList.Clear();
                    cbItemList.Add(liquid);
                    cbItemList.Add(gas);

                }
                else if (query_Ref.IsLiquid(FluidName) && query_Ref.IsGas(FluidName) == false)
                {
                    cbItemList.Clear();
                    cbItemList.Add(liquid);

                }
                else if (query_Ref.IsLiquid(FluidName) == false && query_Ref.IsGas(FluidName))
                {
                    cbItemList.Clear();
                    cbItemList.Add(gas);
                }
            }
            else // brines
            {
                if (query_Bri.IsBrine(FluidName))
                {
                    if (query_Bri.IsLiquid(FluidName) && query_Bri.IsGas(FluidName))
                    {
                        cbItemList.Clear();
                        cbItemList.Add(liquid);
                        cbItemList.Add(gas);

                    }
                    else if (query_Bri.IsLiquid(FluidName) && query_Bri.IsGas(FluidName) == false)
                    {
                        cbItemList.Clear();
                        cbItemList.Add(liquid);

                    }
                    else if (query_Bri.IsLiquid(FluidName) == false && query_Bri.IsGas(FluidName))
                    {
                        cbItemList.Clear();
                        cbItemList.Add(gas);

                    }
                }
                else
                {
                    if (userDefinedFluidListLiquid != null && userDefinedFluidListLiquid.Contains(FluidName) && userDefinedFluidListGas != null && userDefinedFluidListGas.Contains(FluidName))
                    {
                        cbItemList.Clear();
                        cbItemList.Add(liquid);
                        cbItemList.Add(gas);
                    }
                    else if (userDefinedFluidListLiquid != null && userDefinedFluidListLiquid.Contains(FluidName) && (userDefinedFluidListGas == null || !userDefinedFluidListGas.Contains(FluidName)))
                    {
                        cbItemList.Clear();
                        cbItemList.Add(liquid);
                    }
                    else if ((userDefinedFluidListLiquid == null || !userDefinedFluidListLiquid.Contains(FluidName)) && userDefinedFluidListGas != null && userDefinedFluidListGas.Contains(FluidName))
                    {
                        cbItemList.Clear();
                        cbItemList.Add(gas);
                    }
                }
            }
            
            mtbOutletTemp1Enable();

            if (cbItemList.Count > 0)
            {
                AddComboBoxList(cbPhaseSide1, cbItemList);
                cbPhaseSide1.SelectedIndex = 0;
            }


        }

        /// <summary>
        /// The side-2 outlet box is disabled when side 2 is a stream or in performance modes 1 and
        /// 2. Disabling it while the form is enabled also clears its text through
        /// mtbOutletTemp2_EnabledChanged.
        /// </summary>
        private void mtbOutletTemp2Enable()
        {
            if (isSide2Stream == true || (this.rdbPerformance.Checked == true &&
                (this.comboBoxPerformanceMode.SelectedIndex == 1 || this.comboBoxPerformanceMode.SelectedIndex == 2)))
            {
                DisableTextBox(mtbOutletTemp2);
            }
            else
            {
                EnableTextBox(mtbOutletTemp2);
            }
        }

        /// <summary>
        /// The side-1 outlet box is disabled when side 1 is a stream. In performance mode it is
        /// also disabled in every mode except 1, so mode 1 is the only performance mode where it
        /// can be typed.
        /// </summary>
        private void mtbOutletTemp1Enable()
        {
            if (isSide1Stream == true || (this.rdbPerformance.Checked == true && this.comboBoxPerformanceMode.SelectedIndex != 1))
            {
                DisableTextBox(mtbOutletTemp1);
            }
            else
            {
                EnableTextBox(mtbOutletTemp1);
            }
        }

        /// <summary>
        /// Mirrors SetSide1State for side 2, using cbPhaseSide2 and the side-2 outlet box.
        /// </summary>
        protected override void SetSide2State(string FluidName, bool isRefFld)
        {
            base.SetSide2State(FluidName, isRefFld);

            List cbItemList = new List();
            string liquid = resHeat.GetString("Liquid");
            string gas = resHeat.GetString("Gas");

            if (isRefFld)
            {
                if (query_Ref.IsLiquid(FluidName) && query_Ref.IsGas(FluidName))
                {
                    cbItemList.Clear();
                    cbItemList.Add(liquid);
                    cbItemList.Add(gas);

                }
                else if (query_Ref.IsLiquid(FluidName) && query_Ref.IsGas(FluidName) == false)
                {
                    cbItemList.Clear();
                    cbItemList.Add(liquid);

                }
                else if (query_Ref.IsLiquid(FluidName) == false && query_Ref.IsGas(FluidName))
                {
                    cbItemList.Clear();
                    cbItemList.Add(gas);
                }
            }
            else // brine
            {
                if (query_Bri.IsBrine(FluidName))
                {
                    if (query_Bri.IsLiquid(FluidName) && query_Bri.IsGas(FluidName))
                    {
                        cbItemList.Clear();
                        cbItemList.Add(liquid);
                        cbItemList.Add(gas);

                    }
                    else if (query_Bri.IsLiquid(FluidName) && query_Bri.IsGas(FluidName) == false)
                    {
                        cbItemList.Clear();
                        cbItemList.Add(liquid);

                    }
                    else if (query_Bri.IsLiquid(FluidName) == false && query_Bri.IsGas(FluidName))
                    {
                        cbItemList.Clear();
                        cbItemList.Add(gas);

                    }
                }
                else
                {
                    if (userDefinedFluidListLiquid != null && userDefinedFluidListLiquid.Contains(FluidName) && userDefinedFluidListGas != null && userDefinedFluidListGas.Contains(FluidName))
                    {
                        cbItemList.Clear();
                        cbItemList.Add(liquid);
                        cbItemList.Add(gas);
                    }
                    else if (userDefinedFluidListLiquid != null && userDefinedFluidListLiquid.Contains(FluidName) && (userDefinedFluidListGas == null || !userDefinedFluidListGas.Contains(FluidName)))
                    {
                        cbItemList.Clear();
                        cbItemList.Add(liquid);
                    }
                    else if ((userDefinedFluidListLiquid == null || !userDefinedFluidListLiquid.Contains(FluidName)) && userDefinedFluidListGas != null && userDefinedFluidListGas.Contains(FluidName))
                    {
                        cbItemList.Clear();
                        cbItemList.Add(gas);
                    }
                }
            }
           
            mtbOutletTemp2Enable();

            if (cbItemList.Count > 0)
            {
                AddComboBoxList(cbPhaseSide2, cbItemList);
                cbPhaseSide2.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Needs a selected result row. The index of the first selected row picks the entry in
        /// HeatExchangerResultsList, so the grid rows must be in the same order as that list. The
        /// casts expect single-phase input and result objects.
        /// </summary>
        public override void GenerateReport()
        {
            base.GenerateReport();

            if (this.DataGridViewSelection.SelectedRows.Count == 0)
            {
                MessageBox.Show(resHeat.GetString("noResultSave"), resHeat.GetString("inReport"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int index = this.DataGridViewSelection.SelectedRows[0].Index;

            // Generate word report
           SinglePhaseHeatExchangerInputs Inputs = (SinglePhaseHeatExchangerInputs)this.HeatExchangerInputsObj;
           SinglePhaseHeatExchangerResults Results = (SinglePhaseHeatExchangerResults)this.HeatExchangerResultsList[index];

           WordReport report = new WordReport();
           report.GenerateSingleReport(Inputs, Results, this.DataGridViewDetails);
        }

        /// <summary>
        /// Uses the same selected-row rule and casts as GenerateReport, but writes the chosen
        /// result through ExcelReport instead.
        /// </summary>
        public override void SaveInExcel()
        {
            base.SaveInExcel();

            if (this.DataGridViewSelection.SelectedRows.Count == 0)
            {
                MessageBox.Show(resHeat.GetString("noResultSave"), resHeat.GetString("inReport"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ExcelReport excelwriter = new ExcelReport();

            int index = this.DataGridViewSelection.SelectedRows[0].Index;

            SinglePhaseHeatExchangerInputs Inputs = (SinglePhaseHeatExchangerInputs)this.HeatExchangerInputsObj;
            SinglePhaseHeatExchangerResults Results = (SinglePhaseHeatExchangerResults)this.HeatExchangerResultsList[index];
            excelwriter.SinglePhaseSaving(Inputs, Results);
        }

        /// <summary>
        /// Text left in the side-1 outlet box is dropped when the box itself is disabled but the
        /// form is still enabled.
        /// </summary>
        private void mtbOutletTemp1_EnabledChanged(object sender, EventArgs e)
        {
            // Not when Mono disables the whole form while a message box is open.
            if(!mtbOutletTemp1.Enabled && Enabled)
                mtbOutletTemp1.Text = "";
        }

        /// <summary>
        /// Same rule as for the side-1 outlet box.
        /// </summary>
        private void mtbOutletTemp2_EnabledChanged(object sender, EventArgs e)
        {
            // Not when Mono disables the whole form while a message box is open.
            if(!mtbOutletTemp2.Enabled && Enabled)
                mtbOutletTemp2.Text = "";
        }

        /// <summary>
        /// Copies the four temperature texts from the shared Duty instance as stored. These run
        /// after the base class has restored its own values.
        /// </summary>
        public override void SetupLoadDuty()
        {
            base.SetupLoadDuty();

            Duty ductDuty = Duty.GetInstance();

            this.mtbInletTemp1.Text = ductDuty.InletTemp1;
            this.mtbInletTemp2.Text = ductDuty.InletTemp2;
            this.mtbOutletTemp1.Text = ductDuty.OutletTemp1;
            this.mtbOutletTemp2.Text = ductDuty.OutletTemp2;


            string passnumber = ductDuty.PassNumber1;

            // Pass numbers containing "1" or "2" are selected as stored. Any other non-empty value
            // is treated as a resource key and looked up in the current language first. Assigning
            // SelectedItem selects only a matching item.
            if (passnumber != null && passnumber != "")
            {
                if (!passnumber.Contains("1") && !passnumber.Contains("2"))
                {
                    passnumber = resHeat.GetString(passnumber, Language.CurrentLanguageSystem);
                }
                this.comboBoxPassNumber1.SelectedItem = passnumber;
            }

            passnumber = ductDuty.PassNumber2;

            if (passnumber != null && passnumber != "")
            {
                if (!passnumber.Contains("1") && !passnumber.Contains("2"))
                {
                    passnumber = resHeat.GetString(passnumber, Language.CurrentLanguageSystem);
                }
                this.comboBoxPassNumber2.SelectedItem = passnumber;
            }
        }

        /// <summary>
        /// Stores only user-entered temperatures. Empty boxes and boxes whose foreground is
        /// resultTextBoxForeColor are skipped, so computed results are not saved as inputs, and the
        /// Duty instance keeps its earlier value for those fields.
        /// </summary>
        public override void SetupSaveDuty()
        {
            base.SetupSaveDuty();

            Duty ductDuty = Duty.GetInstance();


            if (mtbInletTemp1.Text != "" && mtbInletTemp1.ForeColor != resultTextBoxForeColor)
            {
                ductDuty.InletTemp1 = this.mtbInletTemp1.Text;
            }
            if (mtbInletTemp2.Text != "" && mtbInletTemp2.ForeColor != resultTextBoxForeColor)
            {
                ductDuty.InletTemp2 = this.mtbInletTemp2.Text;
            }
            if (mtbOutletTemp1.Text != "" && mtbOutletTemp1.ForeColor != resultTextBoxForeColor)
            {
                ductDuty.OutletTemp1 = this.mtbOutletTemp1.Text;
            }
            if (mtbOutletTemp2.Text != "" && mtbOutletTemp2.ForeColor != resultTextBoxForeColor)
            {
                ductDuty.OutletTemp2 = this.mtbOutletTemp2.Text;
            }


            string passnumber = this.comboBoxPassNumber1.Text;

            // Pass numbers are always saved. A non-numeric one is run through resHeat with the
            // current language when an old language is recorded or the current language is not
            // en-US.
            if (Language.OldLanguageSystem != null || Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                if (!passnumber.Contains("1") && !passnumber.Contains("2"))
                {
                    passnumber = resHeat.GetString(passnumber, Language.CurrentLanguageSystem);
                }
            }
            ductDuty.PassNumber1 = passnumber;


            passnumber = this.comboBoxPassNumber2.Text;

            if (Language.OldLanguageSystem != null || Language.CurrentLanguageSystem.ToString() != "en-US")
            {
                if (!passnumber.Contains("1") && !passnumber.Contains("2"))
                {
                    passnumber = resHeat.GetString(passnumber, Language.CurrentLanguageSystem);
                }
            }
            ductDuty.PassNumber2 = passnumber;
        }

        /// <summary>
        /// Clears result values from the temperature and flow boxes after the base class cleans its
        /// own controls.
        /// </summary>
        protected override void CleanResultsOnInputs()
        {
            base.CleanResultsOnInputs();

            CleanResultOnTextBox(mtbInletTemp1);
            CleanResultOnTextBox(mtbInletTemp2);
            CleanResultOnTextBox(mtbOutletTemp1);
            CleanResultOnTextBox(mtbOutletTemp2);

            CleanResultOnTextBox(mtbFlowSide1);
            CleanResultOnTextBox(mtbFlowSide2);

            if (rdbPerformance.Checked == true)
            {
                CleanResultOnTextBox(mtbOutletTemp1);
            }
        }
    }
}
