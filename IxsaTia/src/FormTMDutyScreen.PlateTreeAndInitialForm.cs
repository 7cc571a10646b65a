/*
 * Builds the plate-type tree and combo box for either of two heat exchangers, and fills the
 * input-tab combo boxes and config check boxes for the form. Most setters choose their value in
 * the same way. When initialForm is set, they read the loaded duty (isLoadFile) or the saved
 * inputs from save_Inputs. Otherwise they keep the control's current index, then refill the items
 * and reapply that index. Plate lists come from query_DEN (and query_RC in one case), and the full
 * list is also kept in the shared field stPlateTypeList. UpdateSelectedList2Hex writes one
 * result's margin, cost, area and pressure drops into the selection grid row dgvSelect2AC in
 * display units.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using CalculationLibrary;

namespace IxsaTia
{
    public partial class FormTMDutyScreen : System.Windows.Forms.Form
    {
        #region ---- PlateType TreeView ----
        /// <summary>
        /// Rebuilds the tree for exchanger hexNo: 1 uses the first tree and combo pair, and any
        /// other value uses the second pair. The top-level groups are the main node
        /// (HeatExchangerType, "All" for XBXG, or "&lt;type&gt; w/ Prices" when pricing), a
        /// "&lt;type&gt; wo/ Prices" node for the XG list when pricing, and separate "XB" and "XG"
        /// nodes for XBXG. It then picks a selected node, syncs the combo box, expands the chosen
        /// group and removes empty groups.
        /// </summary>
        protected virtual void SetPlateTypeTree(int hexNo, bool isLoadFile)
        {
            // These new controls are replaced at once by the form's own controls, so tvHex and
            // cbHex alias them and every change below lands on the form directly.
            TreeView tvHex = new TreeView();
            ComboBox cbHex = new ComboBox();
            if (hexNo == 1)
            {
                tvHex = treeViewHeatExchanger;
                cbHex = cbHeatExchanger;
            }
            else
            {
                tvHex = treeViewHeatExchanger2;
                cbHex = cbHeatExchanger2;
            }
            string oSelected = cbHex.Text;
            // fExpland turns false when the combo text, or the parent text of the current tree
            // selection, contains " wo/ Prices". It must be computed before the Clear below,
            // because clearing drops the selected node.
            bool fExpland = (((oSelected != "") && (oSelected.Contains(" wo/ Prices")))
                        || (((tvHex.SelectedNode != null) && (tvHex.SelectedNode.Parent != null)) && ((tvHex.SelectedNode.Parent.Text != "") && (tvHex.SelectedNode.Parent.Text.Contains(" wo/ Prices"))))) ? false : true;

            tvHex.Nodes.Clear();
            // The localized "Optimum" text becomes an extra "<Optimum>-<group text>" entry at the
            // top of any group that holds more than one plate in design mode.
            string plate_Design = resHeat.GetString("Optimum");
            string plate_DesignStNDGGP = "";
            if (this.initialForm)
            {
                // On the initial form the default text may carry a ";wp" suffix. That suffix is
                // stripped and makes the selection prefer the wo/ Prices group; for example
                // "P1;wp" becomes "P1" with fExpland false.
                oSelected = ShowDefaultInDutycbHex(hexNo, isLoadFile);
                if (oSelected.Contains(";wp"))
                {
                    fExpland = false;
                    oSelected = oSelected.Split(';')[0];
                }
            }
            else
            {
                //0.3.2.8 auto change back with the change of the plate selection.
                if (((this.followChangewithrdbDesign && (!this.rdbDesign.Checked) && (this.selectedRePlateType != "") && (hexNo == 1)) || ((this.selectedRePlateType2 != "") && (hexNo == 2))))
                {
                    // Exchanger 1 reuses selectedRePlateType only when followChangewithrdbDesign
                    // is set, rdbDesign is unchecked and the value is non-empty. Exchanger 2 needs
                    // only a non-empty selectedRePlateType2.
                    oSelected = (hexNo == 1) ? this.selectedRePlateType : this.selectedRePlateType2;
                }
            }

            //-- tv Node
            TreeNode nodePhex = new TreeNode();
            // For XBXG the main node holds every plate, so it is labelled with the localized
            // "All"; otherwise it carries the exchanger type.
            string baseNodeTXT = ((HeatExchangerType == "XBXG") ? resHeat.GetString("All") : HeatExchangerType);

            // Node keys equal their texts, so each group node is fetched back by key right after
            // it is added; the later "XB"/"XG" nodes rely on the same rule.
            if ((concernPrice) && (HeatExchangerType != "XBXG"))
            {
                baseNodeTXT = string.Format("{0} w/ Prices", HeatExchangerType);
                tvHex.Nodes.Add(baseNodeTXT, baseNodeTXT);
                nodePhex = tvHex.Nodes[baseNodeTXT];
            }
            else
            {
                tvHex.Nodes.Add(baseNodeTXT, baseNodeTXT);
                nodePhex = tvHex.Nodes[baseNodeTXT];
            }

            //Plate Type
            int passNumber = FindPassNumber(cbPassNumber1);

            // With the config-2AC-2HEX box checked, the plate query always uses pass number 1,
            // whatever cbPassNumber1 shows.
            if (checkBoxConfig2AC2HEX.Checked)
                passNumber = 1;

            // stPlateTypeList is rebuilt on every call. It receives either the standard-PN query
            // results or a copy of the lists shown in the tree.
            stPlateTypeList = new List<string>();
            // Main (XB) plate query. The second flag is true for XBXG or standard calc, and the
            // group type is "XB" only for XBXG. Its final argument is 1, while the XG queries
            // below pass 0.
            List<string> plateTypeXB = query_DEN.getPlateListOrg(iseQCalc
                                       , (HeatExchangerType == "XBXG") || isStandardCalc
                                       , appID
                                       , HeatExchangerType               //HeatExchangerType
                                       , (HeatExchangerType == "XBXG") ? "XB" : ""   // groupType
                                       , passNumber
                                       , plateMaterial             //Plate
                                       , hexType                   //"Block" or "Qty66"
                                       , productType
                                       , maxOpress                 //Opressure.
                                       , maxOtemp                  //Opressure temperature.
                                       , minOtemp                  //Min temperature
                                       , conType                   //Connection type: it is the value in the database
                                       , conSize                   //Connection Size
                                       , plateThickness                   //Plate standard, such as PED, ASME-U, BS-PD5500. Not for spare plate.
                                       , approveType                   //Plate approval: PED, ASME, Stamped, Non-Stamped. Not for spare plate. it's like value in the database
                                       , gasketMaterial            //Gasket Material 
                                       , gasketAchment             //Gasket Attachment
                                       , plantName             //plant name if is not "" or null, concern the restriction of the plate available at the plant.
                                       , deConcept
                                       , concernPrice     //0.3.1.6, if concern cost.
                                       , 1
                                       );
            // For appID "5" outside standard calc and 2-pass, MPHE and BPHE plates are appended to
            // the main list. Both lists are limited by the larger of the two values from
            // getMaxOpressValue.
            if ((appID == "5") && (passNumber != 2) && (!isStandardCalc)) // (MPHE and BPHE)
            {
                // The array allocated here is discarded, because the next line replaces it with
                // the query's own array.
                int[] maxOpressValues = new int[2];
                maxOpressValues = query_DEN.getMaxOpressValue(maxOpress);

                plateTypeXB.AddRange(query_RC.getPlateList("DCS", "", false, "MPHE", false, Math.Max(maxOpressValues[0], maxOpressValues[1])));
                plateTypeXB.AddRange(query_RC.getPlateList("DCS", "", false, "BPHE", false, Math.Max(maxOpressValues[0], maxOpressValues[1])));
            }

            //PlateType list, first group.
            if (plateTypeXB.Count > 0)
            {
                // When the standard-PN box is enabled (not standard calc, not XBXG),
                // stPlateTypeList gets its own query with the standard flag forced true. In that
                // case it does not include the MPHE/BPHE additions.
                if ((!isStandardCalc) && (this.checkBoxStandardPN.Enabled) && (HeatExchangerType != "XBXG")) //0.3.3
                {
                    stPlateTypeList = query_DEN.getPlateListOrg(iseQCalc
                                       , true
                                       , appID
                                       , HeatExchangerType               //HeatExchangerType
                                       , (HeatExchangerType == "XBXG") ? "XB" : ""   // groupType
                                       , passNumber
                                       , plateMaterial             //Plate
                                       , hexType                   //"Block" or "Qty66"
                                       , productType
                                       , maxOpress                 //Opressure.
                                       , maxOtemp                  //Opressure temperature.
                                       , minOtemp                  //Min temperature
                                       , conType                   //Connection type: it is the value in the database
                                       , conSize                   //Connection Size
                                       , plateThickness                   //Plate standard, such as PED, ASME-U, BS-PD5500. Not for spare plate.
                                       , approveType                   //Plate approval: PED, ASME, Stamped, Non-Stamped. Not for spare plate. it's like value in the database
                                       , gasketMaterial            //Gasket Material 
                                       , gasketAchment             //Gasket Attachment
                                       , plantName             //plant name if is not "" or null, concern the restriction of the plate available at the plant.
                                       , deConcept
                                       , concernPrice     //0.3.1.6, if concern cost.
                                       , 1
                                       );
                }
                else
                {
                    // The copy is made element by element, so stPlateTypeList and plateTypeXB
                    // remain separate lists.
                    plateTypeXB.ForEach(delegate(String i) { stPlateTypeList.Add(i); });
                }
            }

            // The XG list stays empty unless pricing is on or the type is XBXG. An empty list
            // suppresses both the wo/ Prices group and the XG group.
            List<string> plateTypeXG = new List<string>();

            if ((concernPrice) //0.3.1.6
                || (HeatExchangerType == "XBXG"))
            {
                // This XG query passes isStandardCalc as is, so XBXG does not force the standard
                // flag here, unlike the main query.
                plateTypeXG = query_DEN.getPlateListOrg(iseQCalc
                                       , isStandardCalc
                                       , appID
                                       , HeatExchangerType               //XG
                                       , "XG"   // groupType
                                       , passNumber
                                       , plateMaterial             //Plate
                                       , hexType                   //"Block" or "Qty66"
                                       , productType
                                       , maxOpress                 //Opressure.
                                       , maxOtemp                  //Opressure temperature.
                                       , minOtemp                  //Min temperature
                                       , conType                   //Connection type: it is the value in the database
                                       , conSize                   //Connection Size
                                       , plateThickness                   //Plate standard, such as PED, ASME-U, BS-PD5500. Not for spare plate.
                                       , approveType                   //Plate approval: PED, ASME, Stamped, Non-Stamped. Not for spare plate. it's like value in the database
                                       , gasketMaterial            //Gasket Material 
                                       , gasketAchment             //Gasket Attachment
                                       , plantName             //plant name if is not "" or null, concern the restriction of the plate available at the plant.
                                       , deConcept
                                       , concernPrice     //0.3.1.6, if concern cost.
                                       , 0
                                       );

                if (plateTypeXG.Count > 0)
                {
                    //NEWSTANDARDPN: List for all types.
                    if ((!isStandardCalc) && (this.checkBoxStandardPN.Enabled))  //0.3.3
                    {
                        // Under standard PN the XG plates are appended from a second,
                        // standard-flag query rather than from plateTypeXG itself.
                        stPlateTypeList.AddRange(query_DEN.getPlateListOrg(iseQCalc
                                            , true
                                            , appID
                                            , HeatExchangerType               //XG
                                            , "XG"   // groupType
                                            , passNumber
                                            , plateMaterial             //Plate
                                            , hexType                   //"Block" or "Qty66"
                                            , productType
                                            , maxOpress                 //Opressure.
                                            , maxOtemp                  //Opressure temperature.
                                            , minOtemp                  //Min temperature
                                            , conType                   //Connection type: it is the value in the database
                                            , conSize                   //Connection Size
                                            , plateThickness                   //Plate standard, such as PED, ASME-U, BS-PD5500. Not for spare plate.
                                            , approveType                   //Plate approval: PED, ASME, Stamped, Non-Stamped. Not for spare plate. it's like value in the database
                                            , gasketMaterial            //Gasket Material 
                                            , gasketAchment             //Gasket Attachment
                                            , plantName             //plant name if is not "" or null, concern the restriction of the plate available at the plant.
                                            , deConcept
                                            , concernPrice     //0.3.1.6, if concern cost.
                                            , 0
                                            ));
                    }
                    else
                        stPlateTypeList.AddRange(plateTypeXG);

                }
            }
            //PlateType list, first group.
            if (plateTypeXB.Count > 0)
            {
                // An Optimum entry is offered only in design mode and only when at least two
                // plates exist; with one plate the choice is already fixed.
                if (((this.rdbDesign.Checked) && (plateTypeXB.Count > 1)))
                {
                    plate_DesignStNDGGP = string.Format("{0}-{1}", plate_Design, nodePhex.Text);
                    nodePhex.Nodes.Add(plate_DesignStNDGGP, plate_DesignStNDGGP);
                }

                // When the combo's current text matches a listed plate, that plate overrides the
                // selection chosen earlier, so a still-valid user choice survives the rebuild.
                for (int ipt = 0; ipt < plateTypeXB.Count; ipt++)
                {
                    nodePhex.Nodes.Add(plateTypeXB[ipt], plateTypeXB[ipt]);

                    if (cbHex.Text == plateTypeXB[ipt])
                    {
                        oSelected = plateTypeXB[ipt];
                    }
                }
                //PlateType list, second group.
                if ((HeatExchangerType == "XBXG") && (plateTypeXG.Count > 0))
                {
                    // For XBXG the XG plates also go under the "All" node, so that node lists both
                    // groups one after the other.
                    for (int ipt = 0; ipt < plateTypeXG.Count; ipt++)
                    {
                        nodePhex.Nodes.Add(plateTypeXG[ipt], plateTypeXG[ipt]);
                        if (cbHex.Text == plateTypeXG[ipt])
                        {
                            oSelected = plateTypeXG[ipt];
                        }
                    }
                }
            }
            else
            {
                // With no main plates the tree is emptied. nodePhex then stays detached with no
                // children, so the selection steps below skip it.
                tvHex.Nodes.Clear();
            }

            //--concern Plate Price (list)
            TreeNode nodePhexP = new TreeNode();
            // The wo/ Prices group exists only with pricing on, for a type other than XBXG, and
            // when the XG list is non-empty.
            if ((concernPrice) && (plateTypeXG.Count > 0)
                && (HeatExchangerType != "XBXG"))
            {
                baseNodeTXT = string.Format("{0} wo/ Prices", HeatExchangerType);
                tvHex.Nodes.Add(baseNodeTXT, baseNodeTXT);
                nodePhexP = tvHex.Nodes[baseNodeTXT];
                if ((this.rdbDesign.Checked) && (plateTypeXG.Count > 1))
                {
                    plate_DesignStNDGGP = string.Format("{0}-{1}", plate_Design, nodePhexP.Text);
                    nodePhexP.Nodes.Add(plate_DesignStNDGGP, plate_DesignStNDGGP);
                }
                for (int ip = 0; ip < plateTypeXG.Count; ip++)
                {
                    nodePhexP.Nodes.Add(plateTypeXG[ip], plateTypeXG[ip]);

                    if (cbHex.Text == plateTypeXG[ip])
                    {
                        oSelected = plateTypeXG[ip];
                    }
                }
            }

            //-->>>> New Type for XBXG Calc
            TreeNode nodePhexXB = new TreeNode();
            TreeNode nodePhexXG = new TreeNode();
            // XBXG adds separate "XB" and "XG" groups on top of "All", so each plate name appears
            // under two parents. The selection code searches only nodePhex, so the selection lands
            // under "All".
            if (HeatExchangerType == "XBXG")
            {
                if (plateTypeXB.Count > 0)
                {
                    baseNodeTXT = "XB";
                    tvHex.Nodes.Add(baseNodeTXT, baseNodeTXT);
                    nodePhexXB = tvHex.Nodes[baseNodeTXT];
                    if ((this.rdbDesign.Checked) && (plateTypeXB.Count > 1))
                    {
                        plate_DesignStNDGGP = string.Format("{0}-{1}", plate_Design, nodePhexXB.Text);
                        nodePhexXB.Nodes.Add(plate_DesignStNDGGP, plate_DesignStNDGGP);
                    }
                    for (int ip = 0; ip < plateTypeXB.Count; ip++)
                    {
                        nodePhexXB.Nodes.Add(plateTypeXB[ip], plateTypeXB[ip]);
                    }
                }

                if (plateTypeXG.Count > 0)
                {
                    baseNodeTXT = "XG";
                    tvHex.Nodes.Add(baseNodeTXT, baseNodeTXT);
                    nodePhexXG = tvHex.Nodes[baseNodeTXT];
                    if ((this.rdbDesign.Checked) && (plateTypeXG.Count > 1))
                    {
                        plate_DesignStNDGGP = string.Format("{0}-{1}", plate_Design, nodePhexXG.Text);
                        nodePhexXG.Nodes.Add(plate_DesignStNDGGP, plate_DesignStNDGGP);
                    }
                    for (int ip = 0; ip < plateTypeXG.Count; ip++)
                    {
                        nodePhexXG.Nodes.Add(plateTypeXG[ip], plateTypeXG[ip]);
                    }

                }
            }

            // The combo items are emptied before the selection is synced at UpdatetvHexSelection.
            cbHex.Items.Clear();

            // The wo/ Prices group wins only when fExpland is false or the main group is empty. It
            // selects oSelected if that is an XG plate, and otherwise its first entry only when
            // the main group is empty.
            if (nodePhexP.Nodes.Count > 0)
            {
                if ((!fExpland) || (nodePhex.Nodes.Count == 0))
                {
                    if (HeatExchangerType != "XBXG")
                    {
                        if ((oSelected != "") && (plateTypeXG.Contains(oSelected)))
                        {
                            tvHex.SelectedNode = FindNode(nodePhexP, oSelected);
                        }
                        else if (nodePhex.Nodes.Count == 0)
                        {
                            tvHex.SelectedNode = nodePhexP.Nodes[0];
                        }
                    }
                }
            }

            // Otherwise the main group is used: the matching node if found, else its first child.
            // For example, an empty oSelected in design mode with several plates selects the
            // Optimum entry.
            if ((nodePhex.Nodes.Count > 0) && (tvHex.SelectedNode == null))
            {
                if ((oSelected != "") && (FindNode(nodePhex, oSelected) != null))
                {
                    tvHex.SelectedNode = FindNode(nodePhex, oSelected);
                }
                else
                {
                    tvHex.SelectedNode = nodePhex.Nodes[0];
                }
            }
            //UpdateList
            UpdatetvHexSelection(tvHex, cbHex);

            // Expand the group of the selected node.
            if ((tvHex.SelectedNode != null) && (tvHex.SelectedNode.Parent != null))
            {

                // Only the parent group of the selection is expanded; the other groups stay
                // collapsed.
                tvHex.SelectedNode.Parent.Expand();
            }

            //Hide empty nodes.
            foreach (TreeNode nodeP in tvHex.Nodes)
            {
                // Top-level groups with no children are removed; for example, a "w/ Prices" node
                // whose query returned nothing disappears.
                if (nodeP.Nodes.Count == 0)
                {
                    tvHex.Nodes.Remove(nodeP);
                }
            }
            //Get List
            if (hexNo == 1)
            {
                // The aliases are written back to the form's fields for the chosen exchanger.
                treeViewHeatExchanger = tvHex;
                cbHeatExchanger = cbHex;
            }
            else
            {
                treeViewHeatExchanger2 = tvHex;
                cbHeatExchanger2 = cbHex;
            }

        }
        #endregion

        /// <summary>
        /// Fills the three flow-rate combos (exchanger 1, exchanger 2 and AC) with Mass and
        /// Volumetric, so index 0 is Mass and index 1 is Volumetric. It then sets the price column
        /// visibility and refills the performance mode combo.
        /// </summary>
        protected virtual void UpdateInitialFormInputsTab(bool isLoadFile)
        {
            List<string> cbList = new List<string>();
            string sMass = "";
            string sVol = "";
            int iFR = 0;
            string strTEMP = "";

            //Setting for the cbFlowRate
            iFR = 0;
            sMass = resHeat.GetString("Mass");
            sVol = resHeat.GetString("Volumetric");
            cbList.Add(sMass);
            cbList.Add(sVol);
            //Hex 1
            if (this.initialForm)
            {
                // Any exception while reading or converting the stored value (a null, or text that
                // is not a number) is swallowed and leaves iFR at 0, i.e. Mass.
                try
                {
                    strTEMP = isLoadFile ? duty.IsMassFlowRate1 : save_Inputs.getInputsValue(AppType, HeatExchangerType, 1, "IsMassFlowRate1").Trim();
                    if (strTEMP != "")
                    {
                        iFR = Convert.ToInt32(strTEMP);
                    }
                }
                catch { }
            }
            else
            {
                // For exchanger 1 only an index above 0 is copied. Indexes 0 and -1 both leave the
                // default 0, so the result matches the >= 0 checks used for the other combos.
                if (cbFlowRate1.SelectedIndex > 0)
                    iFR = cbFlowRate1.SelectedIndex;
            }
            cbFlowRate1.Items.Clear();
            AddComboBoxList(cbFlowRate1, cbList);
            // Only two items exist, so the stored or kept value must be 0 or 1 for this assignment
            // to be accepted.
            cbFlowRate1.SelectedIndex = iFR;

            //Hex 2
            iFR = 0;
            if (this.initialForm)
            {
                try
                {
                    // Exchanger 2 uses its own stored key, IsMassFlowRate2, with the same
                    // parse-or-0 rule.
                    strTEMP = isLoadFile ? duty.IsMassFlowRate2 : save_Inputs.getInputsValue(AppType, HeatExchangerType, 1, "IsMassFlowRate2").Trim();
                    if (strTEMP != "")
                    {
                        iFR = Convert.ToInt32(strTEMP);
                    }
                }
                catch { }
            }
            else
            {
                if (cbFlowRate2.SelectedIndex >= 0)
                    iFR = cbFlowRate2.SelectedIndex;
            }
            cbFlowRate2.Items.Clear();
            AddComboBoxList(cbFlowRate2, cbList);
            cbFlowRate2.SelectedIndex = iFR;

            //Config -> AC:
            iFR = 0;
            if (this.initialForm)
            {
                try
                {
                    // The AC flow-rate kind is read from the duty field isMassFlowAC or the saved
                    // key IsMassFlowAC.
                    strTEMP = isLoadFile ? duty.isMassFlowAC : save_Inputs.getInputsValue(AppType, HeatExchangerType, 1, "IsMassFlowAC").Trim();
                    if (strTEMP != "")
                    {
                        iFR = Convert.ToInt32(strTEMP);
                    }
                }
                catch { }
            }
            else
            {
                if (cbFlowRateAC.SelectedIndex >= 0)
                    iFR = cbFlowRateAC.SelectedIndex;
            }
            cbFlowRateAC.Items.Clear();
            AddComboBoxList(cbFlowRateAC, cbList);
            cbFlowRateAC.SelectedIndex = iFR;

            cbList.Clear();

            //show price option
            clmPrice.Visible = checkQuotation();
            // clmPrice1 and clmAccGPL follow clmPrice, so all three price columns show or hide
            // together according to checkQuotation.
            clmPrice1.Visible = clmPrice.Visible;
            clmAccGPL.Visible = clmPrice.Visible;

            // The performance mode combo is refilled last, using the same load/saved/current rule.
            SetcbPerformanceMode(isLoadFile);
        }

        /// <summary>
        /// Setting for the Performance Mode
        /// </summary>
        private void SetcbPerformanceMode(bool isLoadFile)
        {
            // The items are added in a fixed order, and that order defines the stored index: 0
            // side-1 temperature, 1 side-2 temperature, 2 temperature, 3 side-2 flow.
            List<string> cbList = new List<string>();
            string strTEMP = "";
            string strTEMP1 = "";
            int iFR = 0;
            strTEMP = resHeat.GetString("FindSide1Temp");
            strTEMP1 = resHeat.GetString("FindSide2Temp");
            string strTEMP2 = resHeat.GetString("FindTemp");
            string strTEMP3 = resHeat.GetString("FindSide2Flow");
            cbList.Add(strTEMP);
            cbList.Add(strTEMP1);
            cbList.Add(strTEMP2);
            cbList.Add(strTEMP3);

            if (this.initialForm)
            {
                // Unlike the flow-rate reads, this conversion has no try/catch. A non-numeric
                // stored value raises a FormatException to the caller, and an empty value keeps
                // index 0.
                string v = (isLoadFile ? duty.PerformanceMode : save_Inputs.getInputsValue(AppType, HeatExchangerType, 1, "PerformanceMode"));
                if (v != "")
                {
                    iFR = Convert.ToInt32(v.Trim());
                }
            }
            else
            {
                if (cbPerformanceMode.SelectedIndex >= 0)
                    iFR = cbPerformanceMode.SelectedIndex;
            }
            cbPerformanceMode.Items.Clear();
            AddComboBoxList(cbPerformanceMode, cbList);

            // The index must be 0 to 3, matching the four items added above.
            cbPerformanceMode.SelectedIndex = iFR;
            cbList.Clear();
        }

        /// <summary>
        /// get the quotation if exist.
        /// </summary>
        /// <returns></returns>
        private bool checkQuotation()
        {
            // Returns true only when all of these hold: some result in either list has TotalCost
            // above zero, HeatExchangerType is non-null and contains neither "XGC" nor "TR",
            // QuotationLevel is above 0, and cbPricelist.Text equals priceName.
            bool isQuotaion = false;

            if ((HeatExchangerResultsList != null) && (HeatExchangerResultsList.Count > 0))
            {
                for (int i = 0; i < HeatExchangerResultsList.Count; i++)
                {
                    // Each entry is read through an "as" cast to SinglePhaseHeatExchangerResults,
                    // and the first positive cost ends that list's scan.
                    if ((HeatExchangerResultsList[i] as SinglePhaseHeatExchangerResults).TotalCost > 0.0)
                    {
                        isQuotaion = true;
                        break;
                    }
                }
            }

            if ((HeatExchangerResultsList1 != null) && (HeatExchangerResultsList1.Count > 0))
            {
                for (int i = 0; i < HeatExchangerResultsList1.Count; i++)
                {
                    if ((HeatExchangerResultsList1[i] as SinglePhaseHeatExchangerResults).TotalCost > 0.0)
                    {
                        isQuotaion = true;
                        break;
                    }
                }
            }
            //if HeatExchanger XGC/TR , cbPricelist is null
            if (HeatExchangerType != null && (!HeatExchangerType.Contains("XGC")) && !HeatExchangerType.Contains("TR") && this.QuotationLevel > 0 && cbPricelist.Text == priceName)
            {
                // A positive cost alone is not enough; this branch also requires the type, level
                // and price-list conditions checked above.
                if (isQuotaion)
                {
                    return true;
                }

            }
            return false;
        }


        /// <summary>
        /// Fills cbUnitNumber from cbList. Stored MaxUnits is a count starting at 1, so it maps to
        /// index value − 1; for example "3" selects index 2, the third item. An empty stored value
        /// selects index 0.
        /// </summary>
        private void SetUnitNumberList(string[] cbList, bool isLoadFile)
        {
            int iFR = 0;
            if (this.initialForm)
            {
                string v = (isLoadFile ? duty.MaxUnits : save_Inputs.getInputsValue(AppType, HeatExchangerType, 2, "MaxUnits"));
                if (v != "")
                {

                    iFR = Convert.ToInt32(v.Trim()) - 1;
                }
            }
            else
            {
                if (cbUnitNumber.SelectedIndex >= 0)
                    iFR = cbUnitNumber.SelectedIndex;
            }

            cbUnitNumber.Items.Clear();
            // Count() here is the LINQ extension over the array and returns its length.
            for (int i = 0; i < cbList.Count(); i++)
            {
                cbUnitNumber.Items.Add(cbList[i]);
            }
            cbUnitNumber.SelectedIndex = iFR;
        }


        //"ConType" "DEConcept"
        private List<string> UpdateOptionList(string items, string deConcept)
        {
            // Fetches the option values for items and maps them to display texts. For XBXG the XB
            // and XG lists are merged, and Distinct drops repeated values while keeping the order
            // of first occurrence.
            List<string> lstParList = new List<string>();
            List<string> cbList = new List<string>();
            if (HeatExchangerType == "XBXG")
            {
                cbList = query_DEN.getOptionValueList(iseQCalc, isStandardCalc, AppType, HeatExchangerType, "XB", appID
                           , plantName, items, deConcept, true, Registration.RegLevel);
                cbList.AddRange(query_DEN.getOptionValueList(iseQCalc, isStandardCalc, AppType, HeatExchangerType, "XG", appID
                           , plantName, items, deConcept, true, Registration.RegLevel));
                cbList = cbList.Distinct().ToList();     //remove duplicated value.
            }
            else
            {
                cbList = query_DEN.getOptionValueList(iseQCalc, isStandardCalc, AppType, HeatExchangerType, "", appID
                           , plantName, items, deConcept, true, Registration.RegLevel);
            }
            // Connection types are rebuilt in a fixed order from the known values only, and each
            // one is converted to its localized text. Values not named below are dropped whenever
            // at least one known value is present.
            if (items == "ConType")
            {
                //CONNECTION TYPE.
                if (cbList.Contains("Flange unlined / Thread"))
                    lstParList.Add(this.resHeat.GetString("Flange unlined") + " / " + this.resHeat.GetString("Thread"));
                // List.Contains compares whole elements, so the "/" test looks for an element that
                // is exactly "/". Plain Thread is shown only when none of the threaded variants is
                // present.
                if ((cbList.Contains("Thread")) && (!cbList.Contains("/"))
                    && (!cbList.Contains("Threaded SS")) && (!cbList.Contains("Threaded Ti"))
                    && (!cbList.Contains("Threaded Pipe 316")) && (!cbList.Contains("Threaded Pipe Ti")))
                    lstParList.Add(this.resHeat.GetString("Thread"));
                if (cbList.Contains("Threaded SS"))
                    lstParList.Add(this.resHeat.GetString("Threaded SS"));
                /* 0.3.2.9, Conn type below should not be in the quotation.*/
                if (cbList.Contains("Threaded Pipe 316"))
                    lstParList.Add(this.resHeat.GetString("Threaded Pipe 316"));
                if (cbList.Contains("Threaded Ti"))
                    lstParList.Add(this.resHeat.GetString("Threaded Ti"));
                if (cbList.Contains("Threaded Pipe Ti"))
                    lstParList.Add(this.resHeat.GetString("Threaded Pipe Ti"));
                if (cbList.Contains("Flange w/linings"))
                    lstParList.Add(this.resHeat.GetString("Flange w/linings"));
                if (cbList.Contains("Flange unlined"))
                    lstParList.Add(this.resHeat.GetString("Flange unlined"));
                if (cbList.Contains("Flange rubberlined"))
                    lstParList.Add(this.resHeat.GetString("Flange rubberlined"));
                // The SS lining entry is suppressed when "Flange with SS lining" also exists, so
                // only the flanged form is listed.
                if ((cbList.Contains("SS lining")) && (!cbList.Contains("Flange with SS lining")))
                    lstParList.Add(this.resHeat.GetString("SS lining"));
                /*** add new conn type 0.3.3 ***/
                if (cbList.Contains("Flange with rubber lining"))
                    lstParList.Add(this.resHeat.GetString("Flange with rubber lining"));
                if (cbList.Contains("Flange with SS lining"))
                    lstParList.Add(this.resHeat.GetString("Flange with SS lining"));
                if (cbList.Contains("Flange with Ti lining"))
                    lstParList.Add(this.resHeat.GetString("Flange with Ti lining"));
                if (cbList.Contains("Groove"))
                    lstParList.Add(this.resHeat.GetString("Groove"));
            }
            else if (items == "DEConcept")
            {
                //DEConcept
                if (cbList.Contains("A"))
                    lstParList.Add("A");
                // The letters A, B and C are kept untranslated, while Obsolete and Service are
                // converted to localized text.
                if (cbList.Contains("B"))
                    lstParList.Add("B");
                if (cbList.Contains("C"))
                    lstParList.Add("C");
                if (cbList.Contains("Obsolete"))
                    lstParList.Add(this.resHeat.GetString("Obsolete"));
                if (cbList.Contains("Service"))  //0.3.1.6
                    lstParList.Add(this.resHeat.GetString("Service"));
            }
            else
            {
                // Any other option kind passes through unchanged, in query order.
                lstParList.AddRange(cbList);
            }

            // When the mapped list is non-empty, it replaces cbList, with a localized Auto first
            // if it holds two or more entries (never for DEConcept). For example, [Thread, Groove]
            // becomes [Auto, Thread, Groove], while [Groove] stays [Groove]. An empty mapped list
            // returns the raw query list.
            if (lstParList.Count > 0)
            {
                cbList.Clear();
                if ((lstParList.Count > 1) && (items != "DEConcept"))
                    cbList.Add(resHeat.GetString("Auto"));   //first is Auto.
                cbList.AddRange(lstParList);
            }

            return cbList;
        }


        /// <summary>
        /// Refreshes the three config options in a fixed order: one channel more, bigger
        /// connection, bigger gap.
        /// </summary>
        protected virtual void UpdateInitialFormConfigcb(bool isLoadFile, bool isUseDefault)
        {
            UpdatecheckBoxOneChannelMore(isLoadFile, isUseDefault);
            UpdatecheckBoxHasBiggerConn(isLoadFile, isUseDefault);
            UpdatecheckBoxHasBiggerGap(isLoadFile, isUseDefault);
        }


        /// <summary>
        /// Set checkBoxOneChannelMore, cbConfigOneChannelMore
        /// </summary>
        private void UpdatecheckBoxOneChannelMore(bool isLoadFile, bool isUseDefault = false)
        {
            // Sets the one-channel-more check box and side combo. Stored values are used when
            // initialForm or isUseDefault is set; otherwise the current index is kept.
            List<string> cbList = new List<string>();
            string strTEMP = "";
            string strB = "";
            int iFR = 0;

            if (this.initialForm || isUseDefault)
            {
                // The check box changes only for a stored "1" or another non-empty value. An empty
                // flag leaves Checked as it was.
                strTEMP = (isLoadFile ? duty.isOneChannelMore : save_Inputs.getInputsValue(AppType, HeatExchangerType, 3, "isOneChannelMore"));

                if (strTEMP != "")
                {
                    if (strTEMP == "1")
                    {
                        checkBoxOneChannelMore.Checked = true;
                        string v = (isLoadFile ? duty.OneChannelMore : save_Inputs.getInputsValue(AppType, HeatExchangerType, 3, "OneChannelMore"));
                        if (v != "")
                        {
                            // The side index is converted without Trim, and only when the flag is
                            // "1"; otherwise iFR stays 0.
                            iFR = Convert.ToInt32(v);
                        }

                    }
                    else
                    {
                        checkBoxOneChannelMore.Checked = false;
                    }
                }
            }
            else
            {
                if (cbConfigOneChannelMore.SelectedIndex >= 0)
                    iFR = cbConfigOneChannelMore.SelectedIndex;
            }

            // Side 2's label is added first, so index 0 means side 2 and index 1 means side 1 for
            // this option.
            strTEMP = this.lblSide2.Text;
            strB = this.lblSide1.Text;
            cbList.Add(strTEMP);
            cbList.Add(strB);

            cbConfigOneChannelMore.Items.Clear();
            AddComboBoxList(cbConfigOneChannelMore, cbList);
            cbList.Clear();

            // Standard calc disables the box and forces index 0. Performance mode (design
            // unchecked) disables it and empties the combo, so no side is selected.
            if (isStandardCalc || (!rdbDesign.Checked))
            {
                checkBoxOneChannelMore.Enabled = false;
                if (isStandardCalc)
                {
                    cbConfigOneChannelMore.SelectedIndex = 0;          //smaller connection.  
                }
                else
                {
                    cbConfigOneChannelMore.Items.Clear();
                }
            }
            else
            {
                checkBoxOneChannelMore.Enabled = true;                  //H1
                cbConfigOneChannelMore.SelectedIndex = iFR;
            }

            // Only when stored or default values were applied is SetOneChannelMore run to carry
            // the choice onward.
            if (this.initialForm || isUseDefault)
            {
                //4. plate cover
                SetOneChannelMore();
            }
        }

        /// <summary>
        /// Set checkBoxHasBiggerConn, .
        /// </summary>
        private void UpdatecheckBoxHasBiggerConn(bool isLoadFile, bool isUseDefault = false)
        {
            // The bigger-connection option applies only to type XB without "Pre" in AppType and
            // with a plate chosen on exchanger 1. The plate must either lack "XB" in its text with
            // no "2" in the pass text, or start with "XB70". Substring runs only when the first
            // alternative fails.
            if ((HeatExchangerType == "XB") && (!AppType.Contains("Pre")) && (cbHeatExchanger.Text != "")
                 && (((!cbHeatExchanger.Text.Contains("XB")) && (!cbPassNumber1.Text.Contains("2"))) || (cbHeatExchanger.Text.Substring(0, 4) == "XB70")))
            {
                List<string> cbList = new List<string>();
                string strTEMP = "";
                string strB = "";
                int iFR = 0;

                if (this.initialForm || isUseDefault)
                {
                    // As with one-channel-more, a stored flag of "1" checks the box and loads the
                    // side index, while an empty flag leaves the box untouched.
                    strTEMP = (isLoadFile ? duty.isHasBiggestConn : save_Inputs.getInputsValue(AppType, HeatExchangerType, 3, "isHasBiggestConn"));

                    if (strTEMP != "")
                    {
                        if (strTEMP == "1")
                        {
                            checkBoxHasBiggerConn.Checked = true;

                            string v = (isLoadFile ? duty.HasBiggestConn : save_Inputs.getInputsValue(AppType, HeatExchangerType, 3, "HasBiggestConn"));
                            if (v != "")
                            {
                                iFR = Convert.ToInt32(v);
                            }
                        }
                        else
                        {
                            checkBoxHasBiggerConn.Checked = false;
                        }
                    }
                }
                else
                {
                    if (cbConfigHasBiggerConn.SelectedIndex >= 0)
                        iFR = cbConfigHasBiggerConn.SelectedIndex;
                }

                // The side order is the same as for one-channel-more: index 0 is side 2 and index
                // 1 is side 1.
                strTEMP = this.lblSide2.Text;
                strB = this.lblSide1.Text;
                cbList.Add(strTEMP);
                cbList.Add(strB);

                cbConfigHasBiggerConn.Items.Clear();
                AddComboBoxList(cbConfigHasBiggerConn, cbList);
                cbList.Clear();

                // Under standard calc the box is locked and index 0 is forced, whatever was
                // stored.
                if (isStandardCalc)
                {
                    checkBoxHasBiggerConn.Enabled = false;
                    cbConfigHasBiggerConn.SelectedIndex = 0;          //smaller connection.  
                }
                else
                {
                    checkBoxHasBiggerConn.Enabled = true;                  //H1
                    cbConfigHasBiggerConn.SelectedIndex = iFR;
                }
            }
            else
            {
                // When the option does not apply, the box is disabled and the combo emptied, but
                // the box's Checked state is left unchanged.
                checkBoxHasBiggerConn.Enabled = false;
                cbConfigHasBiggerConn.Items.Clear();
            }
        }

        /// <summary>
        /// Set checkBoxHasBiggerGap, .
        /// </summary>
        private void UpdatecheckBoxHasBiggerGap(bool isLoadFile, bool isUseDefault = false)
        {
            //XB04, XB08, XB12: cbHeatExchanger2 : set   (cbHeatExchanger2.Visible) &&
            //XB09, XB12: cbConfigHEX1Side1Type1.Text == "X"
            if ((HeatExchangerType == "XB") && (AppType.Contains("Pre")) && (cbHeatExchanger.Text != "")
                && (((!cbHeatExchanger.Text.Contains("XB")) && (!cbPassNumber1.Text.Contains("2")))
                || ((cbHeatExchanger2.Visible) && (cbHeatExchanger2.Text != "") && (!cbHeatExchanger2.Text.Contains("XB")))
                || ((cbConfigHEX1Side1Type1.Text == "X")
                    || ((cbHeatExchanger.Text == "XB12") && (cbConfigHEX1Side1Type1.Text == resHeat.GetString("Auto")))
                    || ((cbConfigHEX2Side1Type1.Text == "X")
                    || ((cbHeatExchanger2.Text == "XB12") && (cbConfigHEX2Side1Type1.Text == resHeat.GetString("Auto"))))
                )))
            {
                // This block is reached only for type XB with "Pre" in AppType and a plate chosen
                // on exchanger 1. It also needs one of these: a non-XB plate with no "2" in the
                // pass text, a visible non-XB plate on exchanger 2, side-1 type "X" on either
                // exchanger, or XB12 with Auto side type on that exchanger.
                List<string> cbList = new List<string>();
                string strTEMP = "";
                string strB = "";
                int iFR = 0;

                if (this.initialForm || isUseDefault)
                {
                    // The stored isHasBiggestGap flag follows the same "1" rule as the other
                    // config options, and HasBiggestGap holds the side index.
                    strTEMP = (isLoadFile ? duty.isHasBiggestGap : save_Inputs.getInputsValue(AppType, HeatExchangerType, 3, "isHasBiggestGap"));

                    if (strTEMP != "")
                    {
                        if (strTEMP == "1")
                        {
                            checkBoxHasBiggerGap.Checked = true;

                            string v = (isLoadFile ? duty.HasBiggestGap : save_Inputs.getInputsValue(AppType, HeatExchangerType, 3, "HasBiggestGap"));
                            if (v != "")
                            {
                                iFR = Convert.ToInt32(v);
                            }
                        }
                        else
                        {
                            checkBoxHasBiggerGap.Checked = false;
                        }
                    }
                }
                else
                {
                    if (cbConfigHasBiggerGap.SelectedIndex >= 0)
                        iFR = cbConfigHasBiggerGap.SelectedIndex;
                }

                // Side 2 again comes first, so a stored index of 0 selects side 2.
                strTEMP = this.lblSide2.Text;
                strB = this.lblSide1.Text;
                cbList.Add(strTEMP);
                cbList.Add(strB);

                cbConfigHasBiggerGap.Items.Clear();
                AddComboBoxList(cbConfigHasBiggerGap, cbList);
                cbList.Clear();

                // Standard calc locks the option at index 0, and the other modes restore the
                // stored or current index.
                if (isStandardCalc)
                {
                    checkBoxHasBiggerGap.Enabled = false;
                    cbConfigHasBiggerGap.SelectedIndex = 0;          
                }
                else
                {
                    checkBoxHasBiggerGap.Enabled = true;                  
                    cbConfigHasBiggerGap.SelectedIndex = iFR;
                }
            }
            else
            {
                // If the gap conditions fail, the option is disabled and emptied, and Checked
                // keeps its previous value.
                checkBoxHasBiggerGap.Enabled = false;
                cbConfigHasBiggerGap.Items.Clear();
            }
        }

        /// <summary>
        /// clean the displaied values of Jheader
        /// </summary>
        /// <param name="cbpNo"></param>
        private void SetConfigmtbNullwithPlateNumber(int cbpNo)
        {
            // Value 1 clears exchanger 1's Ch2 fields on both sides, and any other value clears
            // exchanger 2's.
            if (cbpNo == 1)
            {
                mtbConfigHEX1Side1Ch2.Text = "";
                mtbConfigHEX1Side2Ch2.Text = "";
            }
            else
            {
                mtbConfigHEX2Side1Ch2.Text = "";
                mtbConfigHEX2Side2Ch2.Text = "";
            }
        }


        /// <summary>
        /// Update the optimum selection;
        /// Update status bar;
        /// </summary>
        /// <param name="tmpResultsItem"></param>
        private void UpdateSelectedList2Hex(SinglePhaseHeatExchangerResults tmpResultsItem)
        {
            // Each grid value is formatted with a FormUnits pattern and converted back to double,
            // so the cells hold numbers rounded to the display format. Rows are addressed by
            // dgvSelect2AC.
            double value;
            double valueUC;
            string unitSystem = "";

            //0.3.2.8 marging
            this.DataGridViewSelection.Rows[dgvSelect2AC].Cells["clmMargin"].Value = strHelp.stringConverttoDouble(tmpResultsItem.HeatExchangerMargin.ToString(FormUnits.FormatMargin));
            // The warning is shown only in performance mode when |margin| exceeds 0.02; for
            // example, -0.03 turns red while 0.015 does not. Nothing here resets the colour or
            // tooltip when the margin falls back within range.
            if ((rdbPerformance.Checked) && (Math.Abs(tmpResultsItem.HeatExchangerMargin) > 0.02))
            {
                DataGridViewSelection["clmMargin", dgvSelect2AC].Style.ForeColor = Color.Red;
                DataGridViewSelection["clmMargin", dgvSelect2AC].ToolTipText = resHeat.GetString("warningMargin");
            }

            //cost
            if ((tmpResultsItem.TotalCost > 0.0) && (clmPrice.Visible))
            {
                // The cost is written only when it is positive and the price column is visible;
                // otherwise the cell keeps its previous value. It goes through UpdateTotalCost
                // with the result's currency.
                value = UpdateTotalCost(tmpResultsItem.TotalCost, tmpResultsItem.defaultCurrent);
                DataGridViewSelection.Rows[dgvSelect2AC].Cells["clmPrice"].Value = strHelp.stringConverttoDouble(value.ToString(FormUnits.FormatCost));   //set display value.
            }

            //<<otherinfo Area, unit by FormUnits>>>>
            unitSystem = FormUnits.UnitsSystemList["Area"];
            // Results are held in base units and converted to the user's chosen area unit before
            // formatting.
            value = tmpResultsItem.HeatExchangerArea;
            // Update SelectionList2Hex with new value
            valueUC = FormUnits.ConvertFromBase(value, unitSystem);
            DataGridViewSelection.Rows[dgvSelect2AC].Cells["clmTotalArea"].Value = strHelp.stringConverttoDouble(valueUC.ToString(FormUnits.FormatArea));   //set display value.

            //<<Pressure drop SideA, unit by FormUnits
            unitSystem = FormUnits.UnitsSystemList["PressureDrop"];
            // Both pressure drops share the one PressureDrop unit system read just above.
            value = tmpResultsItem.PressureDropSide1;
            // Update SelectionList2Hex with new value
            valueUC = FormUnits.ConvertFromBase(value, unitSystem);
            DataGridViewSelection.Rows[dgvSelect2AC].Cells["clmPressureDrop1"].Value = strHelp.stringConverttoDouble(valueUC.ToString(FormUnits.FormatPressure));   //set display value.
            //<<Pressure drop AC, unit by FormUnits
            value = tmpResultsItem.PressureDropSide2;
            // Update SelectionList2Hex with new value
            valueUC = FormUnits.ConvertFromBase(value, unitSystem);
            DataGridViewSelection.Rows[dgvSelect2AC].Cells["clmPressureDrop2"].Value = strHelp.stringConverttoDouble(valueUC.ToString(FormUnits.FormatPressure));   //set display value.

            //Resize and refresh the columns
            int w = Math.Min(clmPrice.Width, clmPrice1.Width);
            // Both price columns are set to the narrower of their two widths, so they stay the
            // same size.
            clmPrice.Width = w;
            clmPrice1.Width = w;
        }

    }
}
