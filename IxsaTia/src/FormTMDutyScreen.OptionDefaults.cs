/*
 * Fills the optional-selection controls of the duty screen with default values and mirrors the
 * choices into string fields used elsewhere in the form. On the first fill (initialForm) each
 * value comes from the loaded duty when isLoadFile is true, otherwise from saved inputs; on later
 * calls the current control state is kept where the code reads it. UpdateInitialOptionalFixeditems
 * builds the pricelist and connection-mode lists and the unit numbers, then calls
 * UpdateFormOptionalwithSt. That method fills delivery concept first, because the deConcept it
 * sets filters every later option list, and it ends with UpdateMaxOpress. The design pressure and
 * temperature boxes are then turned into maxOpress, maxOtemp and minOtemp, with empty text meaning
 * "Auto".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CalculationLibrary;

namespace IxsaTia
{
    public partial class FormTMDutyScreen : Form
    {
        #region 默认选项值设置
        // This method is used to update initial filling option when open the form or reset the choice
        // For system selected default paraments each time
        protected virtual void UpdateInitialOptionalFixeditems(bool isLoadFile)
        {
            // To avoid TM category selection show error value in Selection summary
            followChangeInitialOption = true;

            // Pricelists
            List<string> plist = new List<string>();
            string list;
            int index = 0;
            string value = "";
            // The priceName entry is offered only when QuotationLevel is above zero, and "No" is
            // always the last entry, so with QuotationLevel 0 the list is just ["No"] and index 0
            // selects it.
            if (QuotationLevel > 0)
            {
                list = priceName;
                plist.Add(list);
            }
            list = "No";
            plist.Add(list);
            if (initialForm)
            {
                value = isLoadFile ? duty.Pricelist : save_Inputs.getInputsValue(AppType, HeatExchangerType, 2, "Pricelist");
                // A stored name that is not offered in the current list, or an empty one, leaves
                // index at 0, the first entry.
                if (plist.Contains(value) && value != "")
                {
                    index = plist.IndexOf(value);
                }
            }
            else
            {
                // Later calls keep the user's position by index, because clearing Items below
                // drops the selection.
                if (cbPricelist.SelectedIndex >= 0)
                {
                    index = cbPricelist.SelectedIndex;
                }
            }
            // Items are rebuilt on every call, and the saved index is restored only after
            // AddComboBoxList has refilled them.
            cbPricelist.Items.Clear();
            AddComboBoxList(cbPricelist, plist);
            cbPricelist.SelectedIndex = index;

            plist.Clear();
            index = 0;
            value = "";
            // The display texts come from resHeat, but the stored IsParallel value is an index
            // into this list, so the Parallel-then-Series order must not change.
            list = resHeat.GetString("Parallel");
            plist.Add(list);
            list = resHeat.GetString("Series");
            plist.Add(list);
            if (initialForm)
            {
                value = isLoadFile ? duty.IsParallel : save_Inputs.getInputsValue(AppType, HeatExchangerType, 2, "IsParallel");
                if (value != "")
                {
                    // The stored value is used directly as the index, so "0" selects Parallel and
                    // "1" selects Series; Convert.ToInt32 throws on text that is not a number.
                    index = Convert.ToInt32(value);
                }
            }
            else
            {
                if (cbUnitsConnectionMode.SelectedIndex >= 0)
                {
                    index = cbUnitsConnectionMode.SelectedIndex;
                }
            }
            cbUnitsConnectionMode.Items.Clear();
            AddComboBoxList(cbUnitsConnectionMode, plist);
            cbUnitsConnectionMode.SelectedIndex = index;

            plist.Clear();

            // Number of units in series
            string[] NoUnits = new string[] { "1", "2", "3", "4", "5" };
            // The fixed choices 1 to 5 go to SetUnitNumberList together with isLoadFile.
            SetUnitNumberList(NoUnits, isLoadFile);

            // This must run before the design pressure block, because it calls UpdateMaxOpress,
            // which sets minDesignPressDB1 and minDesignPressDB2, the floors SetMaxOpressValue
            // applies. It also ends by setting followChangeInitialOption to false, which is why
            // the flag is raised again on the next line.
            UpdateFormOptionalwithSt(isLoadFile);
            followChangeInitialOption = true;

            // Design Pressure
            if (initialForm)
            {
                // Pressure text is written only on the first fill; later calls keep whatever is
                // already in the boxes.
                mtbDesignPressureMax1.Text = isLoadFile ? duty.MaxDesignPressureSide1 : save_Inputs.getInputsValue(AppType, HeatExchangerType, 2, "MaxDesignPressure");
                mtbDesignPressureMax2.Text = isLoadFile ? duty.MaxDesignPressureSide2 : save_Inputs.getInputsValue(AppType, HeatExchangerType, 2, "MaxDesignPressure2");
            }
            // Converts the two pressure boxes into maxOpress, using the floors computed a moment
            // earlier.
            SetMaxOpressValue();

            // Design Temperature
            if (initialForm)
            {
                mtbDesignTempMax.Text = isLoadFile ? duty.MaxDesignTemp : save_Inputs.getInputsValue(AppType, HeatExchangerType, 2, "MaxDesignTemp");
            }
            // Empty text becomes "Auto" and any other text is copied as it stands; for example, a
            // blank box gives maxOtemp "Auto" and "150" gives "150".
            if (mtbDesignTempMax.Text == "")
            {
                maxOtemp = "Auto";
            }
            else if (mtbDesignTempMax.Text != "")
            {
                maxOtemp = mtbDesignTempMax.Text;
            }
            if (initialForm)
            {
                mtbDesignTempMin.Text = isLoadFile ? duty.MinDesignTemp : save_Inputs.getInputsValue(AppType, HeatExchangerType, 2, "MinDesignTemp");
            }
            if (mtbDesignTempMin.Text == "")
            {
                minOtemp = "Auto";
            }
            else if (mtbDesignTempMin.Text != "")
            {
                minOtemp = mtbDesignTempMin.Text;
            }
            // The flag is lowered only after every option and design value has been set.
            followChangeInitialOption = false;

            // Pass number and plate type are rebuilt only outside the first fill, while
            // followChangewithcheckboxST is false, and when no language change is under way.
            // isLoadFile is always passed as false here, whatever this method received.
            if (!initialForm && !followChangewithcheckboxST && !languageChanged)
            {
                SetPassPlateType(false);
            }
        }
        #endregion

        /// <summary>
        /// This method updates the form optional contents when changing standard or non-standard
        /// </summary>
        private void UpdateFormOptionalwithSt(bool isLoadFile)
        {
            // UpdateInitialOptionalFixeditems raises this flag too, but it is raised again here
            // because this method lowers it at its end.
            followChangeInitialOption = true;
            // Delivery concept must come first: it sets deConcept, which is the filter argument
            // for each list built by the calls after it, and it also sets concernPrice.
            UpdateOptionDeliveryCon(isLoadFile);
            UpdateOptionPlateThickness(isLoadFile);
            UpdateOptionPlateMaterial(isLoadFile);
            UpdateOptionGasketMaterial(isLoadFile);
            UpdateOptionCertification(isLoadFile);
            UpdateOptionConType(isLoadFile);
            UpdateOptionConSize(isLoadFile);
            // Refreshes the pressure floors from the database once the options are set.
            UpdateMaxOpress();
            // This method just for update the form when display standard setting
            if (!initialForm && !followChangewithcheckboxST)
            {
                // When this method is reached from UpdateInitialOptionalFixeditems outside the
                // first fill, SetPassPlateType can run here with isLoadFile and then again at the
                // end of the caller with false.
                SetPassPlateType(isLoadFile);
            }
            followChangeInitialOption = false;
        }

        private void SetPassPlateType(bool isLoadFile)
        {
            // followChangePassNum is raised only while the pass-number combo is rebuilt.
            followChangePassNum = true;
            SetPassNumberComboBox(isLoadFile);
            followChangePassNum = false;
            // Plate type tree 1 is built with followcbHeatExchangerMouseClick lowered, and the
            // flag is then set to true whatever its earlier value was.
            followcbHeatExchangerMouseClick = false;
            SetPlateTypeTree(1, isLoadFile);
            followcbHeatExchangerMouseClick = true;
            // The second plate type tree is built only while its combo box is visible.
            if (cbHeatExchanger2.Visible)
            {
                SetPlateTypeTree(2, isLoadFile);
            }
        }

        private void UpdateOptionDeliveryCon(bool isLoadFile)
        {
            string de = "";
            string value;
            if (initialForm)
            {
                value = isLoadFile ? duty.DeliveryConcept : save_Inputs.getInputsValue(AppType, HeatExchangerType, 2, "DeliveryConcept");
                if (value != "")
                {
                    // A stored "Auto" is turned into its resHeat text so that it can match the
                    // displayed combo item; any other stored value is matched exactly as saved.
                    if (value == "Auto")
                    {
                        de = resHeat.GetString(value);
                    }
                    else
                    {
                        de = value;
                    }
                }
            }
            else
            {
                if (cbDeliveryCon.SelectedIndex >= 0)
                {
                    // Later calls take the displayed text of the current selection, so it can be
                    // selected again after the list is rebuilt.
                    de = cbDeliveryCon.Text;
                }
            }
            List<string> deliveryconcepts = UpdateOptionList("DEConcept", "Auto");
            cbDeliveryCon.Items.Clear();
            AddComboBoxList(cbDeliveryCon, deliveryconcepts);
            // The fallback order is the remembered text, then "C", then "B", then the first item;
            // for example, a stored "A" with a list of B and C selects "C".
            if (cbDeliveryCon.Items.Contains(de))
            {
                cbDeliveryCon.Text = de;
            }
            else if (cbDeliveryCon.Items.Contains("C"))
            {
                cbDeliveryCon.Text = "C";
            }
            else if (cbDeliveryCon.Items.Contains("B"))
            {
                cbDeliveryCon.Text = "B";
            }
            else
            {
                cbDeliveryCon.SelectedIndex = 0;
            }
            // deConcept is resHeat's string for the displayed text and becomes the filter for
            // plate thickness, material, gasket, certification and connection lists.
            deConcept = resHeat.GetString(cbDeliveryCon.Text);
            // concernPrice is true when the query reports that there is not just one price series
            // for this calculation mode, application, exchanger type, plant and deConcept.
            concernPrice = (!query_DEN.hasOnePriceSeries(isStandardCalc, appID, HeatExchangerType, plantName, deConcept));
        }

        private void UpdateOptionPlateThickness(bool isLoadFile)
        {
            string pt = "";
            string value;
            if (initialForm)
            {
                value = isLoadFile ? duty.isPlateThickness : save_Inputs.getInputsValue(AppType, HeatExchangerType, 2, "isPlateThickness");
                if (value != "")
                {
                    // "1" checks the box, and only then is the stored thickness read; any other
                    // non-empty value unchecks it, and an empty value leaves the checkbox as it
                    // is.
                    if (value == "1")
                    {
                        checkBoxPlateThickness.Checked = true;
                        string value2;
                        value2 = isLoadFile ? duty.PlateThickness : save_Inputs.getInputsValue(AppType, HeatExchangerType, 2, "PlateThickness");
                        if (value2 != "")
                        {
                            if (value2 == "Auto")
                            {
                                pt = resHeat.GetString(value2);
                            }
                            else
                            {
                                pt = value2;
                            }
                        }
                    }
                    else
                    {
                        checkBoxPlateThickness.Checked = false;
                    }
                }
            }
            // Unlike delivery concept, later calls leave pt empty, so the list normally falls back
            // to its first item.
            List<string> platethickness = UpdateOptionList("PlateThickness", deConcept);
            cbPlateThickness.Items.Clear();
            AddComboBoxList(cbPlateThickness, platethickness);
            if (checkBoxPlateThickness.Checked)
            {
                cbPlateThickness.Enabled = true;
                lblPlateThicknessUnits.Enabled = true;
                // When deConcept is "Obsolete" the first item is forced even if the remembered
                // thickness is listed.
                if (cbPlateThickness.Items.Contains(pt) && deConcept != "Obsolete")
                {
                    cbPlateThickness.Text = pt;
                }
                else
                {
                    cbPlateThickness.SelectedIndex = 0;
                }
                // plateThickness is updated only while the box is checked; an unchecked box resets
                // the combo but leaves the field at its previous value.
                plateThickness = cbPlateThickness.Text;
                // If the resource string for the displayed text is "Auto", the field stores the
                // key "Auto" instead of the localized text; the same normalization follows the
                // other option lists.
                if (resHeat.GetString(plateThickness) == "Auto")
                {
                    plateThickness = "Auto";
                }
            }
            else
            {
                cbPlateThickness.SelectedIndex = 0;
                cbPlateThickness.Enabled = false;
                lblPlateThicknessUnits.Enabled = false;
            }
        }

        private void UpdateOptionPlateMaterial(bool isLoadFile)
        {
            string pm = "";
            string value;
            if (initialForm)
            {
                value = isLoadFile ? duty.PlateMaterial : save_Inputs.getInputsValue(AppType, HeatExchangerType, 2, "PlateMaterial");
                if (value != "")
                {
                    if (value == "Auto")
                    {
                        pm = resHeat.GetString(value);
                    }
                    else
                    {
                        pm = value;
                    }
                }
            }
            List<string> platematerials = UpdateOptionList("PlateMaterial", deConcept);
            cbPlateMaterial.Items.Clear();
            AddComboBoxList(cbPlateMaterial, platematerials);
            // An "Obsolete" delivery concept forces the first material, as it does for thickness
            // and the connection lists.
            if (cbPlateMaterial.Items.Contains(pm) && deConcept != "Obsolete")
            {
                cbPlateMaterial.Text = pm;
            }
            else
            {
                cbPlateMaterial.SelectedIndex = 0;
            }
            plateMaterial = cbPlateMaterial.Text;
            if (resHeat.GetString(plateMaterial) == "Auto")
            {
                plateMaterial = "Auto";
            }
        }

        private void UpdateOptionGasketMaterial(bool isLoadFile)
        {
            string gm = "";
            // Gasket
            if (HeatExchangerType != "" && HeatExchangerType != "XB")
            {
                string value;
                if (initialForm)
                {
                    value = isLoadFile ? duty.GasketMaterial : save_Inputs.getInputsValue(AppType, HeatExchangerType, 2, "GasketMaterial");
                    if (value != "")
                    {
                        if (value == "Auto")
                        {
                            gm = resHeat.GetString(value);
                        }
                        else
                        {
                            gm = value;
                        }
                    }
                }
                List<string> gasketmaterials = UpdateOptionList("GasketMaterial", deConcept);
                cbGasketMaterial.Items.Clear();
                AddComboBoxList(cbGasketMaterial, gasketmaterials);
                // Gasket matching has no "Obsolete" check, so a remembered gasket that is still
                // listed survives that concept.
                if (cbGasketMaterial.Items.Contains(gm))
                {
                    cbGasketMaterial.Text = gm;
                }
                else
                {
                    cbGasketMaterial.SelectedIndex = 0;
                }
                gasketMaterial = cbGasketMaterial.Text;
                if (resHeat.GetString(gasketMaterial) == "Auto")
                {
                    gasketMaterial = "Auto";
                }
            }
            else
            {
                //XB has no gasket
                cbGasketMaterial.Items.Clear();
                cbGasketMaterial.Enabled = false;
                lblGasketMaterial.Enabled = false;
                gasketMaterial = "Auto";
            }
        }

        private void UpdateOptionCertification(bool isLoadFile)
        {
            string cf = "";
            // Certification
            string value;
            if (initialForm)
            {
                value = isLoadFile ? duty.ApproveType : save_Inputs.getInputsValue(AppType, HeatExchangerType, 2, "ApproveType");
                if (value != "")
                {
                    if (value == "Auto")
                    {
                        cf = resHeat.GetString(value);
                    }
                    else
                    {
                        cf = value;
                    }
                }
            }
            List<string> certifications = UpdateOptionList("ApproveType", deConcept);
            cbCertification.Items.Clear();
            AddComboBoxList(cbCertification, certifications);
            // Certification, like gasket, keeps a listed remembered value even when deConcept is
            // "Obsolete".
            if (cbCertification.Items.Contains(cf))
            {
                cbCertification.Text = cf;
            }
            else
            {
                cbCertification.SelectedIndex = 0;
            }
            approveType = cbCertification.Text;
            if (resHeat.GetString(approveType) == "Auto")
            {
                approveType = "Auto";
            }
        }

        private void UpdateOptionConType(bool isLoadFile)
        {
            string ct = "";
            // Connection type
            string value;
            if (initialForm)
            {
                value = isLoadFile ? duty.ConnectionType : save_Inputs.getInputsValue(AppType, HeatExchangerType, 2, "ConnectionType");
                if (value != "")
                {
                    if (value == "Auto")
                    {
                        ct = resHeat.GetString(value);
                    }
                    else
                    {
                        ct = value;
                    }
                }
            }
            List<string> contypes = UpdateOptionList("ConType", deConcept);
            cbConnectionType.Items.Clear();
            AddComboBoxList(cbConnectionType, contypes);
            if (cbConnectionType.Items.Contains(ct) && deConcept != "Obsolete")
            {
                cbConnectionType.Text = ct;
            }
            else
            {
                cbConnectionType.SelectedIndex = 0;
            }
            // The connection type field is not normalized to "Auto" but is mapped through
            // getConTypeValue from the displayed text.
            conType = getConTypeValue(cbConnectionType.Text);
        }

        private void UpdateOptionConSize(bool isLoadFile)
        {
            string cs = "";
            // Connection size
            string value;
            if (initialForm)
            {
                value = isLoadFile ? duty.ConnectionSize : save_Inputs.getInputsValue(AppType, HeatExchangerType, 2, "ConnectionSize");
                if (value != "")
                {
                    if (value == "Auto")
                    {
                        cs = resHeat.GetString(value);
                    }
                    else
                    {
                        cs = value;
                    }
                }
            }
            List<string> consizes = UpdateOptionList("ConSize", deConcept);
            cbConnectionSize.Items.Clear();
            AddComboBoxList(cbConnectionSize, consizes);
            if (cbConnectionSize.Items.Contains(cs) && deConcept != "Obsolete")
            {
                cbConnectionSize.Text = cs;
            }
            else
            {
                cbConnectionSize.SelectedIndex = 0;
            }
            conSize = cbConnectionSize.Text;
            if (resHeat.GetString(conSize) == "Auto")
            {
                conSize = "Auto";
            }
        }

        private void UpdateMaxOpress()
        {
            // Get max opress
            string heType = "";
            // For "XBXG" the first query uses heType "XB"; for every other type heType stays
            // empty.
            if (HeatExchangerType == "XBXG")
            {
                heType = "XB";
            }
            minDesignPressDB1 = query_DEN.getMinOpress(isStandardCalc, HeatExchangerType, plantName, "Optimum", "MaxOpress", heType);
            // there is only one HE design press for XBXG
            if (HeatExchangerType == "XBXG")
            {
                // XBXG has one design pressure, so the lower of the XB and XG results is kept; for
                // example, XB 25 and XG 16 give 16.
                minDesignPressDB1 = Math.Min(minDesignPressDB1, query_DEN.getMinOpress(isStandardCalc, HeatExchangerType, plantName, "Optimum", "MaxOpress", "XG"));
            }

            // Only "XB" queries a separate second-side floor through "MaxOpress2", with heType
            // empty; every other type, including XBXG, copies side 1.
            if (HeatExchangerType == "XB")
            {
                minDesignPressDB2 = query_DEN.getMinOpress(isStandardCalc, HeatExchangerType, plantName, "Optimum", "MaxOpress2", heType);
            }
            else
            {
                minDesignPressDB2 = minDesignPressDB1;
            }
        }

        private void SetMaxOpressValue()
        {
            // Max pressure
            string dp1 = "Auto", dp2 = "Auto";
            // Each side stays "Auto" when its box is empty; otherwise the typed value is raised to
            // at least its database floor.
            if (mtbDesignPressureMax1.Text != "")
            {
                double value = Math.Max(minDesignPressDB1, Convert.ToDouble(mtbDesignPressureMax1.Text));
                dp1 = value.ToString();
            }
            if (mtbDesignPressureMax2.Text != "")
            {
                dp2 = Math.Max(minDesignPressDB2, Convert.ToDouble(mtbDesignPressureMax2.Text)).ToString();
            }
            // The result joins both sides with a slash, such as "16/Auto" when only side 1 is
            // filled.
            maxOpress = String.Format("{0}/{1}", dp1, dp2);
        }
    }
}
