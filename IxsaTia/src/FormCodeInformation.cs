/*
 * Shows the details of one product, chosen either by typing an eight-character code or by picking
 * a product in a three-branch tree and then a plate count. In code mode, a change to the code box
 * calls SetcbProductTypeValue, which resolves the product name, fills the plate list and calls
 * ShowCodeInfo. In plate mode, a tree click fills the product combo, whose text change fills the
 * plate combo, whose change looks up matching codes and writes the first into the code box, which
 * then calls ShowCodeInfo. ShowCodeInfo fills the details, dimension, punch-list and PAD tabs. It
 * keeps the drawing path and a temporary PAD image path in fields for the Excel export, and the
 * temporary images are deleted when the form closes.
 */
using CalculationLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace IxsaTia
{
    /// <summary>
    ///     Code Information form: show details for a product defined by a Product Code
    /// </summary>
    public class FormCodeInformation : Form
    {
        #region Variable definition

        /// <summary>
        ///     Inheritment from parent, main form
        /// </summary>
        private readonly FormMain _mainForm;

        /// <summary>
        ///     the help class used for function routines
        /// </summary>
        private readonly Helper strHelp = new Helper();

        /// <summary>
        ///     language translation resource file
        /// </summary>
        private readonly ComponentResourceManager _resHeat = new ComponentResourceManager(typeof(FormLanguage));

        /// <summary>
        ///     the selected product
        /// </summary>
        private readonly string _selectedProduct;

        /// <summary>
        /// Serves the product name lists, code-based product info and filter items, grouping,
        /// weight, BOM availability and code lookups used throughout the form.
        /// </summary>
        private DENListQuery query_DEN;
        /// <summary>
        /// Only used to fetch the insulation and bracket accessory items shown in the details grid.
        /// </summary>
        protected DENAccessoriesQuery query_DENAcc;
        /// <summary>
        /// Serves the characteristic lookups: profile flag, area, channel volume, certificate
        /// value, dimensions and drawing name.
        /// </summary>
        protected DENCharacteristicsQuery query_DENCh;

        /// <summary>
        ///     the temporary file for saving the PAD drawing for the selected product
        /// </summary>
        private string saveTempPADFile = "";

        /// <summary>
        ///     the file of the dimension drawing for the selected product
        /// </summary>
        private string saveDimDrawingFile = "";

        #endregion

        #region Initialization

        /// <summary>
        /// </summary>
        /// <param name="mainForm">
        ///     Inheritment from parent, main form
        /// </param>
        /// <param name="selectedProduct">selected product is from the output of DEN, no more settings in the form</param>
        public FormCodeInformation(FormMain mainForm, string selectedProduct)
        {
            // The designer controls are built first; the three query objects created next are not
            // used until the Load handler builds the tree.
            InitializeComponent();
            InitializeFormControl();
            _mainForm = mainForm;
            _selectedProduct = selectedProduct;
        }

        /// <summary>
        ///     initialization for the controls in this form
        /// </summary>
        private void InitializeFormControl()
        {
            // Every later lookup in the form goes through these three instances, so they must
            // exist before SetProductTypeTree runs from Load.
            query_DEN = new DENListQuery();
            query_DENAcc = new DENAccessoriesQuery();
            query_DENCh = new DENCharacteristicsQuery();
        }

        /// <summary>
        ///     set the products tree
        /// </summary>
        private void SetProductTypeTree()
        {
            // Adds the top-level nodes in the order XB, XG, XGC; SetcbProductTypeValue picks a
            // branch by index 0, 1 or 2, so this order must be kept.
            List<string> tempMainList = new List<string>();
            List<string> tempSubList = new List<string>();
            TreeNode XBnode = new TreeNode();

            treeViewCodeProduct.Nodes.Add("XB", "XB");
            XBnode = treeViewCodeProduct.Nodes["XB"];
            // The two calls differ only in the fifth argument (1 or 2); the names from the second
            // call are paired with names from the first below.
            tempMainList = query_DEN.getProductNameListOrg(false, true, "", "XB", 1, "Auto", "Auto", "Auto", "Auto",
                "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", false, false, 1);
            tempSubList = query_DEN.getProductNameListOrg(false, true, "", "XB", 2, "Auto", "Auto", "Auto", "Auto", "Auto",
                "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", false, false, 1);
            // Each name from the first list is added, and directly after it the first name from
            // the second list that matches once "-2" is removed from it and "-1" from the main
            // name; e.g. "AB-1" and "AB-2" both reduce to "AB", so "AB-2" follows "AB-1". Names in
            // the second list that never match are not added.
            foreach (string temp in tempMainList)
            {
                XBnode.Nodes.Add(temp, temp);
                foreach (string temp1 in tempSubList)
                    if (temp1.Replace("-2", "") == temp.Replace("-1", ""))
                    {
                        XBnode.Nodes.Add(temp1, temp1);
                        // Removing from tempSubList inside its own foreach would make the next
                        // enumeration step throw; the break leaves the loop first. The removal
                        // also stops one second-list name from pairing with two main names.
                        tempSubList.Remove(temp1);
                        break;
                    }
            }

            // The XG branch is built with the same pairing rule as XB.
            TreeNode XGnode = new TreeNode();
            treeViewCodeProduct.Nodes.Add("XG", "XG");
            XGnode = treeViewCodeProduct.Nodes["XG"];
            tempMainList = query_DEN.getProductNameListOrg(false, true, "", "XG", 1, "Auto", "Auto", "Auto", "Auto",
                "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", false, false, 1);
            tempSubList = query_DEN.getProductNameListOrg(false, true, "", "XG", 2, "Auto", "Auto", "Auto", "Auto", "Auto",
                "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", false, false, 1);
            foreach (string temp in tempMainList)
            {
                XGnode.Nodes.Add(temp, temp);
                foreach (string temp1 in tempSubList)
                    if (temp1.Replace("-2", "") == temp.Replace("-1", ""))
                    {
                        XGnode.Nodes.Add(temp1, temp1);
                        tempSubList.Remove(temp1);
                        break;
                    }
            }

            // The XGC branch only gets the names from the first-list call, with no paired entries.
            TreeNode XGCnode = new TreeNode();
            treeViewCodeProduct.Nodes.Add("XGC", "XGC");
            XGCnode = treeViewCodeProduct.Nodes["XGC"];
            tempMainList = query_DEN.getProductNameListOrg(false, true, "", "XGC", 1, "Auto", "Auto", "Auto", "Auto",
                "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", false, false, 1);
            foreach (string temp in tempMainList)
                XGCnode.Nodes.Add(temp, temp);

            // A preselected product containing "TR" or "XGS" is not searched; like an empty one,
            // it falls back to the first XB child.
            if (_selectedProduct != "" && !_selectedProduct.Contains("TR") && !_selectedProduct.Contains("XGS"))
            {
                // The branches are searched XB, then XG, then XGC, comparing node names; the first
                // exact match becomes the selection.
                bool bFoundProduct = false;
                foreach (TreeNode trNode in treeViewCodeProduct.Nodes["XB"].Nodes)
                    if (trNode.Name == _selectedProduct)
                    {
                        treeViewCodeProduct.SelectedNode = trNode;
                        bFoundProduct = true;
                        break;
                    }
                if (!bFoundProduct)
                    foreach (TreeNode trNode in treeViewCodeProduct.Nodes["XG"].Nodes)
                        if (trNode.Name == _selectedProduct)
                        {
                            treeViewCodeProduct.SelectedNode = trNode;
                            bFoundProduct = true;
                            break;
                        }
                if (!bFoundProduct)
                    foreach (TreeNode trNode in treeViewCodeProduct.Nodes["XGC"].Nodes)
                        if (trNode.Name == _selectedProduct)
                        {
                            treeViewCodeProduct.SelectedNode = trNode;
                            bFoundProduct = true;
                            break;
                        }

                if (!bFoundProduct)
                {
                    // Falls back to the first XB product; this index requires the XB branch to
                    // have at least one child, otherwise it throws.
                    treeViewCodeProduct.SelectedNode = XBnode.Nodes[0];
                    return;
                }
            }
            else
            {
                treeViewCodeProduct.SelectedNode = XBnode.Nodes[0];
            }
        }

        /// <summary>
        ///     get and set the product type comboBox
        /// </summary>
        private void SetcbProductTypeValue()
        {
            string oldcbCodeProduct = "";
            string strCodeNumber = mtbCodeNum.Text.Trim().ToUpper();
            // The product combo is disabled only in code-number mode, so this branch derives the
            // product from the typed code; in plate mode the combos already hold the user's
            // choice.
            if (cbCodeProductName.Enabled == false)
            {
                if (strCodeNumber != "")
                {
                    cbCodeProductName.Items.Clear();
                    // An empty result is treated as an unknown code and reported as invalid input
                    // below.
                    oldcbCodeProduct = query_DEN.getProductInfoBasedCode(strCodeNumber, "ProductName");
                    if (oldcbCodeProduct != "")
                    {
                        // Picks the tree branch: a name starting "XGC" maps to 2, other names
                        // starting "XG" map to 1, and all others to the XB branch 0. "XGC" is
                        // tested first because it also starts with "XG". Names shorter than three
                        // characters make Substring throw.
                        int iSearch = 0;
                        if (oldcbCodeProduct.Substring(0, 3) == "XGC")
                            iSearch = 2;
                        else if (oldcbCodeProduct.Substring(0, 2) == "XG")
                            iSearch = 1;

                        // The name is put into the combo only if that branch holds it. Setting
                        // Text raises cbCodeProductName_TextChanged, which fills the plate combo
                        // before ShowCodeInfo reads it on the next step.
                        foreach (TreeNode temp1 in treeViewCodeProduct.Nodes[iSearch].Nodes)
                            if (temp1.Name == oldcbCodeProduct)
                            {
                                cbCodeProductName.Items.Add(oldcbCodeProduct);
                                cbCodeProductName.Text = oldcbCodeProduct;
                                break;
                            }

                        ShowCodeInfo();
                    }
                    else
                    {
                        // The product list was already cleared above, so after an unknown code
                        // both combos are empty.
                        cbCodePlateNum.Items.Clear();
                        MessageBox.Show(_resHeat.GetString("invalidInputs"), _resHeat.GetString("FormCodeInfo"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                // In plate mode, the selections behind the current code are already in the combos,
                // so the details are shown directly.
                ShowCodeInfo();
            }
        }

        /// <summary>
        ///     get and set the plate number comboBox
        /// </summary>
        private void SetcbPlateNumberValue()
        {
            // Rebuilds the plate list for the product in the combo; an empty name leaves the list
            // cleared.
            string strProductName = cbCodeProductName.Text;
            cbCodePlateNum.Items.Clear();
            if (strProductName != "")
            {
                List<string> tempPlateList = query_DEN.getPlateNumberList(false, "", query_DEN.heatType(strProductName),
                    strProductName, true, "Auto", "Auto", "Auto", "Auto", "Auto", false, true, true);
                if (tempPlateList.Count > 0)
                {
                    foreach (string temp in tempPlateList)
                        cbCodePlateNum.Items.Add(temp);
                    string oldPassNum = "";
                    string oldCVPassNum = "";
                    string oldMidPassNum = "";
                    string strCodeNumber = "";
                    string strPlatenumber = "";
                    // Only in code mode is the plate string rebuilt from the code's data. For an
                    // "LH" product with LPN 10 and HPN 20 it becomes "10L20H"; otherwise PNPass1
                    // 30 with PNPass2 "0" gives "30", and with PNPass2 24 gives "30/24". In plate
                    // mode it stays empty.
                    if (rdbCodeNum.Checked)
                    {
                        strCodeNumber = mtbCodeNum.Text.Trim().ToUpper();
                        oldPassNum = query_DEN.getProductInfoBasedCode(strCodeNumber,
                            strProductName.Contains("LH") ? "HPN" : "PNPass1");
                        oldMidPassNum = query_DEN.getProductInfoBasedCode(strCodeNumber,
                            strProductName.Contains("LH") ? "LPN" : "PNPass2");
                        strPlatenumber = strProductName.Contains("LH")
                            ? string.Format("{0}L{1}H", oldMidPassNum, oldPassNum)
                            : oldMidPassNum == "0" ? oldPassNum : string.Format("{0}/{1}", oldPassNum, oldMidPassNum);
                    }

                    // Falls back to the first entry when the rebuilt string is not in the list.
                    // Either assignment raises cbCodePlateNum_TextChanged, which is wired to both
                    // text and index changes.
                    if (cbCodePlateNum.Items.Contains(strPlatenumber))
                        cbCodePlateNum.Text = strPlatenumber;
                    else
                        cbCodePlateNum.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        ///     turn the string of the plate number into number
        /// </summary>
        /// <param name="strPlateNum"></param>
        /// <returns></returns>
        private int[] getPlateNumformText(string strPlateNum)
        {
            // Returns { first pass plates, second pass plates, pass count, LH flag 1 or 0 }.
            // "30/24" gives {30, 24, 2, 0}. "10L20H" puts the number between L and H first, giving
            // {20, 10, 1, 1}, the reverse of SetcbPlateNumberValue's format. Plain "30" gives {30,
            // 0, 1, 0}.
            int[] tempPlateInfo = new int[4];
            int iPass = strPlateNum.IndexOf('/');
            int iHPass = strPlateNum.IndexOf('L');
            int iLPass = strPlateNum.IndexOf("H");
            // A separator at index 0 does not count, so such text falls through to the
            // plain-number case. Empty or non-numeric text makes Convert.ToInt32 throw
            // FormatException.
            if (iPass > 0)
            {
                tempPlateInfo[0] = Convert.ToInt32(strPlateNum.Substring(0, iPass));
                tempPlateInfo[1] = Convert.ToInt32(strPlateNum.Substring(iPass + 1));
                tempPlateInfo[2] = 2;
                tempPlateInfo[3] = 0;
            }
            else if (iHPass > 0)
            {
                tempPlateInfo[1] = Convert.ToInt32(strPlateNum.Substring(0, iHPass));
                tempPlateInfo[0] = Convert.ToInt32(strPlateNum.Substring(iHPass + 1, iLPass - iHPass - 1));
                tempPlateInfo[2] = 1;
                tempPlateInfo[3] = 1;
            }
            else
            {
                tempPlateInfo[0] = Convert.ToInt32(strPlateNum);
                tempPlateInfo[1] = 0;
                tempPlateInfo[2] = 1;
                tempPlateInfo[3] = 0;
            }

            return tempPlateInfo;
        }

        /// <summary>
        ///     show the code information in the datagridview control
        /// </summary>
        private void ShowCodeInfo()
        {
            // Reads the code, product and plate text fresh from the controls, so the plate combo
            // must already match the product when this runs.
            string strCodeNum = mtbCodeNum.Text.Trim().ToUpper();
            string strPNumber = cbCodeProductName.Text;
            string strNoPlate = cbCodePlateNum.Text;
            int[] tempPlateInfo = new int[4];
            tempPlateInfo = getPlateNumformText(strNoPlate);
            int Pass1 = tempPlateInfo[0];
            int Pass2 = tempPlateInfo[1];
            int nPass = tempPlateInfo[2];
            bool isLH = tempPlateInfo[3] == 1 ? true : false;
            // The plate type comes from the typed code, not from the product name in the combo.
            string strPlateType = query_DEN.getProductInfoBasedCode(strCodeNum, "PlateType");
            string strPType = strPlateType;
            string strSB = "";
            // For "-SB" products, the suffix is stripped from the plate type so that removing the
            // plate type from the product name still works; the suffix itself is removed
            // afterwards.
            if (strPNumber.Contains("-SB"))
            {
                strPType = strPlateType.Replace("-SB", "");
                strSB = "-SB";
            }

            // With plate type "PT", product "PTH-SB-2" and two passes, removing "PT" gives
            // "H-SB-2", removing "-2" gives "H-SB", and the "-SB" step leaves plate name "H".
            // Replace removes every occurrence, not just a prefix or suffix.
            string strPlateName = strPNumber.Replace(strPType, "").Replace("-" + nPass, "");
            if (strSB != "")
                strPlateName = strPlateName.Replace(strSB, "");
            // The four channel numbers feed the grouping text, the certificate lookup and the
            // punch list. A second pass count of 0 selects the single-pass calculation, and any
            // other value selects the two-pass or blocked one with the LH flag.
            FuncGetPlateOrCh chAnalysis = new FuncGetPlateOrCh();
            int[] Chnum = new int[4];
            if (Pass2 == 0)
                Chnum = chAnalysis.getChnumSingle(Pass1, 1, false);
            else
                Chnum = chAnalysis.getChnumTwoPassOrBlocked(Pass1, Pass2, isLH, false);
            // Four unnamed columns are used as label, value, label, value; each Rows.Add below
            // fills two label/value pairs.
            var tb1 = new DataTable();
            tb1.Columns.Add();
            tb1.Columns.Add();
            tb1.Columns.Add();
            tb1.Columns.Add();
            var strPN = new StringBuilder();
            // For "LH" products, "LH" is removed from the name and "-{Pass2}L{Pass1}H" is
            // appended, e.g. Pass1 20 and Pass2 10 give "-10L20H". Other products append the plate
            // text as shown, e.g. "-30/24". The result is reused for the PAD and the punch-list
            // flag.
            strPN.Append(strPNumber.Contains("LH") ? strPNumber.Replace("LH", "") : strPNumber);
            strPN.Append(strPNumber.Contains("LH")
                ? string.Format("-{0}L{1}H", Pass2, Pass1)
                : string.Format("-{0}", strNoPlate));
            string strHT = query_DEN.heatType(strPNumber);

            tb1.Rows.Add(_resHeat.GetString("HeatExchanger"),
                strPN.ToString(), _resHeat.GetString("HEXType"), strHT);

            // The profile flag is reused later for the punch list, the BOM and the PAD.
            var isFishBone = query_DENCh.getValueformCharactInfoBool("Kamnik", strPNumber, "isFishBone");
            var strPlateProfile = isFishBone ? _resHeat.GetString("Fishbone") : _resHeat.GetString("Dimple");
            string strGrouping = query_DEN.GetGrouping(false, Chnum[0], Chnum[1], Chnum[2], Chnum[3], nPass, strPlateName);

            tb1.Rows.Add(_resHeat.GetString("PlateProfile"),
                strPlateProfile, _resHeat.GetString("Grouping"), strGrouping);

            // A cost of "" or "0" is shown as "#".
            var strCost = query_DEN.getFilterItemsBasedCode(strCodeNum, strHT, "Cost");
            // The looked-up area is scaled for XGM plate types before unit conversion, then
            // multiplied by (Pass1 + Pass2 − 2); e.g. 30 and 0 plates give 28 times the value.
            var dCh = query_DENCh.getValueformCharactInfo("Kamnik", strPNumber, Pass1 + Pass2, "Area");
            if (strPlateType.Contains("XGM"))
                dCh = dCh * 0.76;
            var strU = FormUnits.UnitsSystemList["Area"];
            // If unit conversion throws, the value stays in base units and the form carries on;
            // the same pattern is used for volume and weight below.
            try
            {
                dCh = FormUnits.ConvertFromBase(dCh, strU);
            }
            catch
            {
            }

            if (strCost != "" && strCost != "0")
                tb1.Rows.Add("GPL (Euro)", strHelp.stringConverttoDouble(strCost).ToString(FormUnits.FormatCost),
                    string.Format("{0} ({1})", _resHeat.GetString("TotalArea"), strU),
                    (dCh * (Pass1 + Pass2 - 2)).ToString(FormUnits.FormatArea));
            else
                tb1.Rows.Add("GPL (Euro)", "#", string.Format("{0} ({1})", _resHeat.GetString("TotalArea"), strU),
                    (dCh * (Pass1 + Pass2 - 2)).ToString(FormUnits.FormatArea));


            var strTh = query_DEN.getFilterItemsBasedCode(strCodeNum, strHT, "PlateThickness");

            var CvU = FormUnits.UnitsSystemList["Volume"];
            double[] CVinfo = new double[2];
            // Integer division is used: Pass1 31 gives 14 and 15, and a Pass2 of 0 gives −1 and 0.
            // The two returned values are shown as "first / second".
            CVinfo = query_DENCh.getChannelVolume("Kamnik", strPlateType, strPlateName, nPass,
                Pass1 / 2 - 1, Pass2 / 2 - 1, Pass1 / 2, Pass2 / 2, strTh);
            double dCv = CVinfo[0];
            double dCvm = CVinfo[1];
            try
            {
                dCv = FormUnits.ConvertFromBase(dCv, CvU);
                dCvm = FormUnits.ConvertFromBase(dCvm, CvU);
            }
            catch
            {
            }

            // The weight is fetched as a number, turned into text, then parsed back for
            // conversion; if conversion throws, the unformatted base-unit text is shown.
            var dWeight = query_DEN.getSTnoBOMWeight(true, strHT, "Kamnik", strPNumber,
                Pass1 + Pass2, strTh).ToString();
            var strWU = FormUnits.UnitsSystemList["Weight"];
            try
            {
                dWeight = FormUnits.ConvertFromBase(strHelp.stringConverttoDouble(dWeight), strWU)
                    .ToString(FormUnits.FormatWeight);
            }
            catch
            {
            }

            tb1.Rows.Add(string.Format("{0} ({1})", _resHeat.GetString("ChVolume"), CvU),
                string.Format("{0} / {1}", dCv.ToString(FormUnits.FormatVolume), dCvm.ToString(FormUnits.FormatVolume)), string.Format("{0} ({1})", _resHeat.GetString("Weight"), strWU), dWeight);


            var strPlateMaterial = query_DEN.getFilterItemsBasedCode(strCodeNum, strHT, "PlateMaterial");
            tb1.Rows.Add(string.Format("{0} {1}", _resHeat.GetString("PlateThickness"), "(mm)"), strTh, _resHeat.GetString("plateMaterial"), strPlateMaterial);

            // XB products show "#" for gasket material and attachment; these same strings are
            // passed on to GetBOM further down.
            var strGasketMaterial = strHT == "XB"
                ? "#"
                : query_DEN.getFilterItemsBasedCode(strCodeNum, strHT, "GasketMaterial");
            var strGasketAttch = strHT == "XB"
                ? "#"
                : query_DEN.getFilterItemsBasedCode(strCodeNum, strHT, "GasketAttachment");
            tb1.Rows.Add(_resHeat.GetString("gasketMaterial"),
                strGasketMaterial, _resHeat.GetString("GasketAttachment"), strGasketAttch);

            // For XB, a different second pressure is shown as "p1/p2", and this combined text is
            // also passed to the certificate and BOM calls.
            var strMaxOpress = query_DEN.getFilterItemsBasedCode(strCodeNum, strHT, "MaxOpress");
            var strMaxOpress2 = strMaxOpress;
            if (strHT == "XB")
            {
                strMaxOpress2 = query_DEN.getFilterItemsBasedCode(strCodeNum, strHT, "MaxOpress2");
                if (strMaxOpress != strMaxOpress2)
                    strMaxOpress = string.Format("{0}/{1}", strMaxOpress, strMaxOpress2);
            }

            var strMaxOTemp = query_DEN.getFilterItemsBasedCode(strCodeNum, strHT, "MaxOTemp");
            var strOTemp = string.Format("{0} / {1}", strMaxOTemp,
                query_DEN.getFilterItemsBasedCode(strCodeNum, strHT, "MinOTemp"));

            tb1.Rows.Add(string.Format("{0} {1}", _resHeat.GetString("DesignPressure"), "(bar)"), strMaxOpress,
                string.Format("{0} {1}", _resHeat.GetString("DesignTemp"), "(C)"), strOTemp);

            var strconcept = query_DEN.getFilterItemsBasedCode(strCodeNum, strHT, "DEConcept");
            var isOverTemperature = Convert.ToDouble(strMaxOTemp) > 110 ? true : false;
            var strDenCertificate = query_DENCh.getDenPEDValue("Kamnik", strPNumber, Chnum[0],
                Chnum[1], Chnum[2], Chnum[3], strMaxOpress, "Auto", isOverTemperature, strTh);
            tb1.Rows.Add(_resHeat.GetString("DEConcept"), strconcept,
                _resHeat.GetString("certificationType"), strDenCertificate);


            // Connection types containing "/" are translated part by part, except a type
            // containing "Flange w/linings", which is looked up as one key. GetString returns null
            // for a key that is not in the resources.
            var strConType = query_DEN.getFilterItemsBasedCode(strCodeNum, strHT, "ConType");
            var strCType = "";
            if (strConType.Contains("/"))
            {
                if (strConType.Contains("Flange w/linings"))
                    strCType = _resHeat.GetString("Flange w/linings");
                else
                {
                    var strCONNs = strConType.Split('/');
                    strCType = _resHeat.GetString(strCONNs[0].Trim()) + " / " + _resHeat.GetString(strCONNs[1].Trim());
                }
            }
            else
            {
                strCType = _resHeat.GetString(strConType);
            }

            var strConSize = query_DEN.getFilterItemsBasedCode(strCodeNum, strHT, "ConSize");
            // The connection length is only looked up for XB; when present the size cell reads
            // "size - length (mm)".
            var strConLeng = strHT == "XB" ? query_DEN.getFilterItemsBasedCode(strCodeNum, strHT, "ConLength") : "";
            if (strConLeng != "")
            {
                var strADN = new StringBuilder();
                strADN.Append(strConSize);
                strADN.Append(" - ");
                strADN.Append(strConLeng);
                strADN.Append(" (mm)");
                strConSize = strADN.ToString();
            }

            tb1.Rows.Add(_resHeat.GetString("connType"), strCType, _resHeat.GetString("connSize"), strConSize);


            // XGC products skip the accessory lookup, so the list stays empty and "#" is shown;
            // otherwise the items are joined with "/".
            var strAcc = new List<string>();
            if (strHT != "XGC")
                strAcc = query_DENAcc.getAccItemsBasedProduct(strPNumber, "INSULATION", Pass1 + Pass2);
            var strInsO = new StringBuilder();
            if (strAcc.Count > 0)
            {
                strInsO.Append(strAcc[0]);
                for (var i = 1; i < strAcc.Count; i++)
                {
                    strInsO.Append("/");
                    strInsO.Append(strAcc[i]);
                }
            }
            else
            {
                strInsO.Append("#");
            }

            // The same list variable is reused, so for XGC it is still the empty list from above
            // and the bracket cell also gets "#".
            if (strHT != "XGC")
                strAcc = query_DENAcc.getAccItemsBasedProduct(strPNumber, "BRACKET", Pass1 + Pass2);
            var strBrkO = new StringBuilder();
            if (strAcc.Count > 0)
            {
                strBrkO.Append(strAcc[0]);
                for (var i = 1; i < strAcc.Count; i++)
                {
                    strBrkO.Append("/");
                    strBrkO.Append(strAcc[i]);
                }
            }
            else
            {
                strBrkO.Append("#");
            }

            tb1.Rows.Add(_resHeat.GetString("InsulationCode"), strInsO.ToString(), _resHeat.GetString("BracketCode"), strBrkO.ToString());

            // Columns 0 and 2 hold the labels and get the control colour to set them apart from
            // the values.
            dgvCodeInfo.DataSource = tb1;
            dgvCodeInfo.Columns[0].Width = 150;
            dgvCodeInfo.Columns[0].DefaultCellStyle.BackColor = SystemColors.Control;
            dgvCodeInfo.Columns[1].Width = 150;
            dgvCodeInfo.Columns[2].Width = 150;
            dgvCodeInfo.Columns[2].DefaultCellStyle.BackColor = SystemColors.Control;
            dgvCodeInfo.Columns[3].Width = 150;

            // Reset on every call, so a product without a drawing does not keep the previous one
            // for the Excel export. A name without "jpg" is taken as a base name in the Image
            // folder under the start-up path; a name containing "jpg" is used as given.
            saveDimDrawingFile = "";
            var PNSearch = query_DENCh.getValueformCharactInfo("Kamnik", strPNumber, "ProductName", "PicName");
            if (PNSearch != null)
            {
                if (!PNSearch.Contains("jpg"))
                    saveDimDrawingFile = Path.Combine(Application.StartupPath, "Image", PNSearch + ".jpg");
                else
                    saveDimDrawingFile = PNSearch;
            }

            // The dimension tab is added only when the drawing file exists and is removed
            // otherwise. A page added back with TabPages.Add goes to the end of the tab order.
            if (saveDimDrawingFile.Length > 0 && File.Exists(saveDimDrawingFile))
            {
                if (!tabControlCode.TabPages.Contains(tpCodeDimension))
                    tabControlCode.TabPages.Add(tpCodeDimension);
                dgvCodeDrawing.Visible = true;
                picBoxCodeDrawing.Visible = true;
                var showimage = Image.FromFile(saveDimDrawingFile);
                picBoxCodeDrawing.Image = showimage;

                var tb2 = new DataTable();
                tb2.Columns.Add();
                tb2.Columns.Add();
                string strDimA;
                string strDimB;
                string strDimC;
                string strDimD;
                string strDimE;
                string strDimF;
                // Three layouts follow: XB products (XB61 and XB66 show only A), XGC products, and
                // the remaining products.
                if (strPNumber.Contains("XB"))
                {
                    if (strPNumber.Contains("XB61") || strPNumber.Contains("XB66"))
                    {
                        strDimE = query_DENCh.getValueformCharactInfo("Kamnik", strPNumber,
                            Pass1 + Pass2, strTh, "DimensionE0", "DimensionE1").ToString();
                        tb2.Rows.Add("A (mm)", strDimE);
                    }
                    else
                    {
                        strDimA = query_DENCh.getValueformCharactInfo("Kamnik", strPNumber, "ProductName", "DimensionA");
                        strDimB = query_DENCh.getValueformCharactInfo("Kamnik", strPNumber, "ProductName", "DimensionB");

                        tb2.Rows.Add("A (mm)", strDimA);
                        tb2.Rows.Add("B (mm)", strDimB);

                        // For XB12 with a connection size starting "G 1", C and D are set to fixed
                        // values instead of being looked up.
                        if (strPNumber.Contains("XB12") && strConSize.StartsWith("G 1"))
                        {
                            strDimC = 235.ToString();
                            strDimD = 65.ToString();
                        }
                        else
                        {
                            strDimC = query_DENCh.getValueformCharactInfo("Kamnik", strPNumber, "ProductName", "DimensionC");
                            strDimD = query_DENCh.getValueformCharactInfo("Kamnik", strPNumber, "ProductName", "DimensionD");
                        }

                        // Only the row label differs for XB70; the value is the same C lookup.
                        if (strPNumber.Contains("XB70"))
                            tb2.Rows.Add("C/C1/C2/C3 (mm)", strDimC);
                        else
                            tb2.Rows.Add("C (mm)", strDimC);

                        tb2.Rows.Add("D (mm)", strDimD);

                        strDimE = "";
                        strDimF = "";
                        strDimE = query_DENCh.getValueformCharactInfo("Kamnik", strPNumber,
                            Pass1 + Pass2, strTh, "DimensionE0", "DimensionE1").ToString();
                        // F is the same connection-length item used for the connection size in the
                        // details grid.
                        strDimF = query_DEN.getFilterItemsBasedCode(strCodeNum, strHT, "ConLength");
                        tb2.Rows.Add("E (mm)", strDimE);
                        tb2.Rows.Add("F (mm)", strDimF);
                    }
                }
                else if (strPNumber.Contains("XGC"))
                {
                    // For XGC, A and C are looked up from the first pass plate count only.
                    strDimA = query_DENCh.getValueformCharactInfopThick("Kamnik", strPNumber, Pass1, "",
                        "DimensionA").ToString();
                    strDimC = query_DENCh.getValueformCharactInfo("Kamnik", strPNumber, Pass1,
                        "DimensionC").ToString();

                    tb2.Rows.Add("A (mm)", strDimA);
                    tb2.Rows.Add("C (mm)", strDimC);
                }
                else
                {
                    // For XGM050 with plate name "ML", A is looked up from the first pass count
                    // alone; all other products use both pass counts.
                    double dimA = strPNumber.Contains("XGM050") && strPlateName == "ML" ?
                        query_DENCh.getValueformCharactInfopThick("Kamnik", strPNumber, Pass1, strTh, "DimensionA") :
                        query_DENCh.getValueformCharactInfopThick("Kamnik", strPNumber, Pass1 + Pass2, strTh, "DimensionA");
                    // The two tests together add 2 to A for every one-character plate name of an
                    // XGM050, whether or not that name is "L".
                    if (strPNumber.Contains("XGM050"))
                    {
                        if (strPlateName.Length == 1 && !strPlateName.Contains("L"))
                            dimA += 2;
                        if (strPlateName.Length == 1 && strPlateName.Contains("L"))
                            dimA += 2;
                    }

                    var strDimB1 = query_DENCh.getValueformCharactInfo("Kamnik", strPNumber, "ProductName", "DimensionB");
                    var strDimC1 = query_DENCh.getValueformCharactInfo("Kamnik", strPNumber, "ProductName", "DimensionC");
                    var strDimD1 = query_DENCh.getValueformCharactInfo("Kamnik", strPNumber, "ProductName", "DimensionD");
                    var strDimE1 = query_DENCh.getValueformCharactInfo("Kamnik", strPNumber, "ProductName", "DimensionE");
                    var strDimF1 = query_DENCh.getValueformCharactInfo("Kamnik", strPNumber, "ProductName", "DimensionG");
                    var strDimG = query_DENCh.getValueformCharactInfo("Kamnik", strPNumber, Pass1 + Pass2,
                        "", "DimensionH0", "DimensionH1").ToString();
                    var strLmax = query_DENCh.getValueformCharactInfo("Kamnik", strPNumber, "ProductName", "DimensionLmax");

                    // For XGF, the looked-up Lmax is replaced by a value computed from the plate
                    // code, plate name, plate count, thickness and connection size.
                    if (strPNumber.Contains("XGF"))
                    {
                        var strPlateCode = query_DENCh.getValueformCharactInfo("Kamnik", strPNumber, "ProductName", "PlateCode");
                        strLmax = query_DEN.getTMDimensionL(strPNumber, strPlateCode, strPlateName, Pass1 + Pass2,
                            "Kamnik", 1, strTh, strConSize).ToString();
                    }

                    // A is shown as a range, except for XGM032, which gets no A rows: A_max is A
                    // and A_min is A − 0.15 × (Pass1 + Pass2); e.g. A 500 with 40 plates gives
                    // 494.
                    if (strPNumber.Contains("XGF") || strPNumber.Contains("XGM") || strPNumber.Contains("XGS"))
                    {
                        if (!strPNumber.Contains("XGM032"))
                        {
                            tb2.Rows.Add("A_min (mm)", (dimA - 0.15 * (Pass1 + Pass2)).ToString(FormUnits.FormatLengthmm));
                            tb2.Rows.Add("A_max (mm)", dimA.ToString(FormUnits.FormatLengthmm));
                        }

                        tb2.Rows.Add("B (mm)", strDimB1);
                        tb2.Rows.Add("C (mm)", strDimC1);
                        // && binds tighter than ||, so this means (XGF with one pass) or any XGS.
                        if (strPNumber.Contains("XGF") && nPass == 1 || strPNumber.Contains("XGS"))
                        {
                            tb2.Rows.Add("D (mm)", strDimD1);
                            tb2.Rows.Add("G (mm)", strDimF1);
                            tb2.Rows.Add("H (mm)", strDimG);
                            tb2.Rows.Add("Lmax (mm)", strLmax);
                        }
                        else
                        {
                            tb2.Rows.Add("D (mm)", strDimD1);
                            tb2.Rows.Add("E (mm)", strDimE1);
                            tb2.Rows.Add("G (mm)", strDimF1);
                            // XGM050 shows Lmax instead of H. Other XGM products show H and no
                            // Lmax. XGF products with more than one pass show H and then Lmax.
                            if (strPNumber.Contains("XGM050"))
                            {
                                tb2.Rows.Add("Lmax (mm)", strLmax);
                            }
                            else
                            {
                                tb2.Rows.Add("H (mm)", strDimG);
                            }

                            if (!strPNumber.Contains("XGM"))
                            {
                                tb2.Rows.Add("Lmax (mm)", strLmax);
                            }
                        }
                    }
                    else
                    {
                        // The DimensionG value appears under "G" in the branch above but under "F"
                        // here, and A uses default number formatting.
                        tb2.Rows.Add("A (mm)", dimA.ToString());
                        tb2.Rows.Add("B (mm)", strDimB1);
                        tb2.Rows.Add("C (mm)", strDimC1);
                        tb2.Rows.Add("D (mm)", strDimD1);
                        tb2.Rows.Add("E (mm)", strDimE1);
                        tb2.Rows.Add("F (mm)", strDimF1);
                        tb2.Rows.Add("Lmax (mm)", strLmax);
                    }
                }

                dgvCodeDrawing.DataSource = tb2;
                dgvCodeDrawing.Columns[0].Width = 120;
                dgvCodeDrawing.Columns[0].DefaultCellStyle.BackColor = SystemColors.Control;
                dgvCodeDrawing.Columns[1].Width = 120;
            }
            else
            {
                if (tabControlCode.TabPages.Contains(tpCodeDimension))
                    tabControlCode.TabPages.Remove(tpCodeDimension);
            }

            // GetPunchList fills the punch lists on PL. The last flag is true when the built
            // product name contains "XG10-1".
            var PL = new PunchListBOMPAD();
            PL.GetPunchList(true, DENGroupingMode.StandardMode, strPlateType, strPlateName, Chnum[0], Chnum[1],
                Chnum[2], Chnum[3], Pass1, Pass2, nPass, isFishBone, strPN.ToString().Contains("XG10-1"));


            var strPunchNo = PL.punchNoList; //return the plate number on the punch list
            var strPunchCode = PL.punchCodeList; //return the punch code on the punch list
            var strPunchFlow = PL.punchFlowinSide; //return the flow in/out direction on the punch list
            var strPunchProfile = PL.punchPlateProfile; //return the plate profile on the punch list
            var punchPlateCode = new List<string>();
            var punchGasketCode = new List<string>();
            // The BOM check decides whether plate-code and gasket-code columns exist. GetBOM fills
            // those lists, which are then indexed in step with the punch codes.
            var hasBOM = query_DEN.hasResultBOM("Kamnik", strPlateType, nPass, false, false, strTh);
            if (hasBOM)
            {
                PL.GetBOM(true, isFishBone, "Kamnik", strPlateType, strPlateName, nPass, Pass1, Pass2,
                    Pass1 + Pass2, 1, strPlateMaterial, strTh, strGasketMaterial, strGasketAttch, strConSize, strMaxOpress,
                    strConType, "English", "");
                punchPlateCode = PL.punchPlateCode;
                punchGasketCode = PL.punchGasketCode;
            }

            // Three base columns, one more when the first profile entry is non-empty, and two more
            // with a BOM, giving 3 to 6. Column headers are hidden, so the first row added in each
            // branch serves as the header. Reading strPunchProfile[0] needs at least one profile
            // entry.
            var tb = new DataTable();
            tb.Columns.Add();
            tb.Columns.Add();
            tb.Columns.Add();
            if (strPunchProfile[0] != "") tb.Columns.Add();
            if (hasBOM)
            {
                tb.Columns.Add();
                tb.Columns.Add();
            }

            if (strPunchProfile[0] != "")
            {
                if (hasBOM)
                {
                    tb.Rows.Add(_resHeat.GetString("PlateNo"), _resHeat.GetString("PunchCode"),
                        _resHeat.GetString("FlowinSide"), _resHeat.GetString("PlateProfile"),
                        _resHeat.GetString("PlateCode"), _resHeat.GetString("GasketCode"));
                    for (var nP = 0; nP < strPunchCode.Count; nP++)
                    {
                        // A flow value found in the resources is translated; otherwise the raw
                        // value is shown. The same rule is used in all four branches.
                        var strPFlowIn = _resHeat.GetString(strPunchFlow[nP]) != null
                            ? _resHeat.GetString(strPunchFlow[nP])
                            : strPunchFlow[nP];
                        tb.Rows.Add(strPunchNo[nP], strPunchCode[nP], strPFlowIn, strPunchProfile[nP],
                            punchPlateCode[nP], punchGasketCode[nP]);
                    }
                }
                else
                {
                    tb.Rows.Add(_resHeat.GetString("PlateNo"), _resHeat.GetString("PunchCode"),
                        _resHeat.GetString("FlowinSide"), _resHeat.GetString("PlateProfile"));

                    for (var nP = 0; nP < strPunchCode.Count; nP++)
                    {
                        var strPFlowIn = _resHeat.GetString(strPunchFlow[nP]) != null
                            ? _resHeat.GetString(strPunchFlow[nP])
                            : strPunchFlow[nP];
                        tb.Rows.Add(strPunchNo[nP], strPunchCode[nP], strPFlowIn, strPunchProfile[nP]);
                    }
                }
            }
            else
            {
                if (hasBOM)
                {
                    tb.Rows.Add(_resHeat.GetString("PlateNo"), _resHeat.GetString("PunchCode"),
                        _resHeat.GetString("FlowinSide"), _resHeat.GetString("PlateCode"),
                        _resHeat.GetString("GasketCode"));
                    for (var nP = 0; nP < strPunchCode.Count; nP++)
                    {
                        var strPFlowIn = _resHeat.GetString(strPunchFlow[nP]) != null
                            ? _resHeat.GetString(strPunchFlow[nP])
                            : strPunchFlow[nP];
                        tb.Rows.Add(strPunchNo[nP], strPunchCode[nP], strPFlowIn, punchPlateCode[nP],
                            punchGasketCode[nP]);
                    }
                }
                else
                {
                    tb.Rows.Add(_resHeat.GetString("PlateNo"), _resHeat.GetString("PunchCode"),
                        _resHeat.GetString("FlowinSide"));
                    for (var nP = 0; nP < strPunchCode.Count; nP++)
                    {
                        var strPFlowIn = _resHeat.GetString(strPunchFlow[nP]) != null
                            ? _resHeat.GetString(strPunchFlow[nP])
                            : strPunchFlow[nP];
                        tb.Rows.Add(strPunchNo[nP], strPunchCode[nP], strPFlowIn);
                    }
                }
            }

            dgvCodePunchList.DataSource = tb;
            // Every branch adds a header row first, so row 0 exists and gets the control colour.
            dgvCodePunchList.Rows[0].DefaultCellStyle.BackColor = SystemColors.Control;
            dgvCodePunchList.Columns[0].Width = 100;
            dgvCodePunchList.Columns[1].Width = 100;
            dgvCodePunchList.Columns[2].Width = 100;
            // The extra widths follow the same profile/BOM column layout as the table.
            if (strPunchProfile[0] != "")
            {
                dgvCodePunchList.Columns[3].Width = 100;
                if (hasBOM)
                {
                    dgvCodePunchList.Columns[4].Width = 100;
                    dgvCodePunchList.Columns[5].Width = 100;
                }
            }
            else
            {
                if (hasBOM)
                {
                    dgvCodePunchList.Columns[3].Width = 100;
                    dgvCodePunchList.Columns[4].Width = 100;
                }
            }

            // Only non-XB products get a PAD tab. For XB, the tab is removed and the file path is
            // cleared further below.
            if (strHT != "XB")
            {
                if (!tabControlCode.TabPages.Contains(tpCodePAD))
                    tabControlCode.TabPages.Add(tpCodePAD);
                // The old picture is cleared before the PAD is rebuilt, so a failed save leaves
                // the box empty rather than stale.
                picBoxCodePAD.Image = null;
                PL.getPAD(isFishBone, false, strPN.ToString(), nPass);
                var tempPAD = PL.PADDrawingList;
                var tempPADCode = PL.PADDrawingCodeList;
                var tempPADcomments = PL.PADDrawingCommentsList;
                // A plain panel serves as a canvas. It is placed on a temporary form that is
                // shown, so the panel and its children are laid out and auto-sized before
                // rendering.
                var myTableLayoutPanel = new Panel();
                myTableLayoutPanel.Controls.Clear();
                var _machineActivityPath = Application.StartupPath + "\\Image\\PADDrawing\\";
                var currentFile = _machineActivityPath;
                // Comment labels start at x 140 and y = 10 + 10 per comment. The code labels row
                // starts 60 below that y and the images 70 below it; e.g. three comments give y
                // 40, code labels at 100 and images from 110.
                var x = 140;
                var y = 10 + tempPADcomments.Count * 10;
                var xCode = 140;
                var yCode = 0 + (y + 60);
                var xx = 0;
                var yy = y + 70;
                // The first image sits at x 0. The second moves 130 right and 20 down, and each
                // later one moves 80 right and 10 up. The first and last images are 120×250 and
                // the inner ones 80×200. A missing file still leaves an empty box, so the spacing
                // is kept.
                for (var ii = 0; ii < tempPAD.Count; ii++)
                {
                    currentFile = _machineActivityPath + tempPAD[ii] + ".jpg";
                    // layout the image panel
                    if (ii == 1)
                    {
                        xx = xx + 130;
                        yy = yy + 20;
                    }
                    else if (ii != 0)
                    {
                        xx = xx + 80;
                        yy = yy - 10;
                    }

                    var strPicturePad = new PictureBox();
                    if (File.Exists(currentFile))
                        strPicturePad.BackgroundImage = Image.FromFile(currentFile);
                    strPicturePad.Location = new Point(xx, yy);
                    if (ii == 0 || ii == tempPAD.Count - 1)
                        strPicturePad.Size = new Size(120, 250);
                    else
                        strPicturePad.Size = new Size(80, 200);
                    strPicturePad.BackgroundImageLayout = ImageLayout.Zoom;

                    myTableLayoutPanel.Controls.Add(strPicturePad);
                }

                // Codes are placed only for the inner entries (index 1 to Count−2), so fewer than
                // three codes produce no labels. Each 60-wide label starts 10 px into the matching
                // 80-wide inner image and follows the same 80-right, 10-up stepping.
                if (tempPADCode != null && tempPADCode.Count >= 1)
                    for (var ii = 1; ii < tempPADCode.Count - 1; ii++)
                    {
                        var label1 = new Label();
                        label1.Location = new Point(xCode, yCode);
                        label1.AutoSize = false;
                        label1.Size = new Size(60, 20);
                        label1.TextAlign = ContentAlignment.MiddleCenter;
                        label1.Text = tempPADCode[ii];
                        label1.BorderStyle = BorderStyle.FixedSingle;
                        xCode = xCode + 80;
                        yCode = yCode - 10;
                        myTableLayoutPanel.Controls.Add(label1);
                    }

                // put the gasket type in the label
                for (var ii = 0; ii < tempPADcomments.Count; ii++)
                {
                    var label1 = new Label();
                    label1.Location = new Point(x, y);
                    label1.AutoSize = false;
                    if (Convert.ToInt32(tempPADcomments[ii]) > 1)
                    {
                        label1.Size = new Size(140, 20);
                        x += 160;
                    }
                    else
                    {
                        label1.Size = new Size(60, 20);
                        x += 80;
                    }

                    label1.TextAlign = ContentAlignment.MiddleCenter;
                    label1.Text = tempPADcomments[ii] + @" PCS";
                    label1.BorderStyle = BorderStyle.FixedSingle;
                    y -= 10;
                    myTableLayoutPanel.Controls.Add(label1);
                }

                myTableLayoutPanel.AutoSize = true;
                myTableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                var ss = new Form {BackColor = Color.White};
                ss.Controls.Add(myTableLayoutPanel);
                ss.Show();

                // The bitmap takes the panel's auto-sized size. DrawToBitmap paints the panel
                // itself, and DrawPADChildren adds the images and labelled boxes.
                var img1 = new Bitmap(myTableLayoutPanel.Width, myTableLayoutPanel.Height);
                myTableLayoutPanel.DrawToBitmap(img1,
                    new Rectangle(0, 0, myTableLayoutPanel.Width, myTableLayoutPanel.Height));
                DrawPADChildren(myTableLayoutPanel, img1);
                // The name combines TEMP, a fixed prefix and a timestamp to the second;
                // FormCodeInformation_FormClosed finds these files by that prefix. A failed save
                // is ignored, and the existence check below then leaves the PAD box empty.
                saveTempPADFile = Path.Combine(Environment.GetEnvironmentVariable("TEMP"), "hexacttempCodepaddrawing" +
                                  DateTime.Now.ToString("yyyyMMddHHmmss") + " .jpg");
                try
                {
                    img1.Save(saveTempPADFile, ImageFormat.Jpeg);
                }
                catch
                {
                }

                // The host form is only needed for rendering and is closed as soon as the image is
                // saved.
                ss.Close();
                ss.Dispose();

                if (saveTempPADFile.Length > 0 && File.Exists(saveTempPADFile))
                {
                    var showimage1 = Image.FromFile(saveTempPADFile);
                    picBoxCodePAD.Image = showimage1;
                }
            }
            else
            {
                // Cleared so the Excel export gets no PAD image for XB products.
                saveTempPADFile = "";
                if (tabControlCode.TabPages.Contains(tpCodePAD))
                    tabControlCode.TabPages.Remove(tpCodePAD);
            }
        }

        /// <summary>
        ///     Draws a PAD panel's children into the bitmap the panel's DrawToBitmap made. Mono's
        ///     DrawToBitmap paints neither the child controls nor a label's border, so each child is
        ///     drawn at its place and each label gets its box, as the panel shows them. The datasheet's
        ///     PAD picture (FormTMDutyScreen) is drawn the same way.
        /// </summary>
        internal static void DrawPADChildren(Control panel, Bitmap bitmap)
        {
            // Each child is drawn at its Bounds, which are panel coordinates. These match the
            // bitmap because it was drawn from the panel's origin. The border uses Width−1 and
            // Height−1 so its right and bottom edges stay inside the label's area.
            using (var graphics = Graphics.FromImage(bitmap))
                foreach (Control item in panel.Controls)
                {
                    item.DrawToBitmap(bitmap, item.Bounds);
                    if (item is Label)
                        graphics.DrawRectangle(Pens.Black, item.Left, item.Top, item.Width - 1, item.Height - 1);
                }
        }

        /// <summary>
        ///     Form loading, set the default value
        /// </summary>
        private void FormCodeInformation_Load(object sender, EventArgs e)
        {
            // The tree must exist first: rdbCodeNum_CheckedChanged reads its first XB child, and
            // plate mode copies its selected node.
            SetProductTypeTree();
            if (_selectedProduct == "")
            {
                rdbCodeNum.Checked = true;
            }
            else
            {
                // SetrdbCodeNumandviaPlate enables the combos and copies the node preselected in
                // SetProductTypeTree into the product combo, which starts the plate and code
                // lookups.
                rdbCodeviaPlate.Checked = true;
                SetrdbCodeNumandviaPlate();
            }
        }

        #endregion

        #region the control event definition

        #region maskedTextbox

        /// <summary>
        ///     when mouse clicked on the cell, all content will be selected
        /// </summary>
        /// <param name="sender">Maskedtextbox name</param>
        /// <param name="e">MouseEventArgs</param>
        private void mtbMouseClick(object sender, MouseEventArgs e)
        {
            // Only mtbCodeNum is wired to this handler, so the cast holds.
            var mtbInput = (MaskedTextBox) sender;
            mtbInput.SelectAll();
        }

        /// <summary>
        ///     when enter the mtb control, select all content.
        /// </summary>
        /// <param name="sender">Maskedtextbox name</param>
        /// <param name="e">EventArgs</param>
        private void mtbEnter(object sender, EventArgs e)
        {
            var mtbInput = (MaskedTextBox) sender;
            mtbInput.BackColor = Color.LightBlue;
            mtbInput.SelectAll();
        }

        /// <summary>
        ///     Leave mtbCodeNum, check the input format, if not match the format, show error messages
        /// </summary>
        /// <param name="sender">Maskedtextbox name</param>
        /// <param name="e">EventArgs</param>
        private void mtbCodeLeave(object sender, EventArgs e)
        {
            // A code of any length other than eight only triggers a warning; the code combo is
            // still replaced with the typed text.
            var strCodeNum = mtbCodeNum.Text.Trim().ToUpper();
            if (strCodeNum != "")
                if (strCodeNum.Length != 8)
                    MessageBox.Show(_resHeat.GetString("invalidInputs"), _resHeat.GetString("FormCodeInfo"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

            // With a drop-down list, setting Text to an existing item selects it, which raises
            // SelectedIndexChanged and writes the same text back to the code box.
            cbCodeNumber.Items.Clear();
            cbCodeNumber.Items.Add(mtbCodeNum.Text);
            cbCodeNumber.Text = mtbCodeNum.Text;
        }

        #endregion

        #region cbCodeNumber

        /// <summary>
        ///     when cbCodeProductName is clicked, show the products tree
        /// </summary>
        /// <param name="sender">cbCodeProductName comboBox</param>
        /// <param name="e">EventArgs</param>
        private void cbCodeProductName_Click(object sender, EventArgs e)
        {
            // The tree acts as a drop-down for the product combo. It is hidden again by a
            // product-node click, entering the tabs or clicking the panel.
            treeViewCodeProduct.Show();
            treeViewCodeProduct.Select();
        }

        /// <summary>
        ///     when switch the radio button, enable either the code input or the product and plate selection.
        /// </summary>
        /// <param name="sender">rdbCodeNum radio button</param>
        /// <param name="e">EventArgs</param>
        private void rdbCodeNum_CheckedChanged(object sender, EventArgs e)
        {
            // When no product is chosen yet, the first XB product is used so that plate mode
            // starts with a product. Setting the text fills the plate list through
            // cbCodeProductName_TextChanged.
            if (cbCodeProductName.Text == "")
            {
                cbCodeProductName.Items.Clear();
                cbCodeProductName.Items.Add(treeViewCodeProduct.Nodes[0].Nodes[0].Text);
                cbCodeProductName.Text = treeViewCodeProduct.Nodes[0].Nodes[0].Text;
            }

            // Code mode enables only the code box. The code combo is shown only in plate mode and
            // only when more than one code matched.
            mtbCodeNum.Enabled = rdbCodeNum.Checked;
            cbCodeNumber.Visible = !rdbCodeNum.Checked && cbCodeNumber.Items.Count > 1;
            cbCodeProductName.Enabled = !rdbCodeNum.Checked;
            cbCodePlateNum.Enabled = !rdbCodeNum.Checked;
        }

        /// <summary>
        /// </summary>
        private void SetrdbCodeNumandviaPlate()
        {
            // Unlike the CheckedChanged handler, this shows the code combo in plate mode whatever
            // its item count. Leaving plate mode clears both combo texts.
            mtbCodeNum.Enabled = rdbCodeNum.Checked;
            cbCodeProductName.Enabled = !rdbCodeNum.Checked;
            cbCodePlateNum.Enabled = !rdbCodeNum.Checked;
            cbCodeNumber.Visible = !rdbCodeNum.Checked;
            if (!rdbCodeNum.Checked)
            {
                treeViewCodeProduct.Show();
                UpdateTreeViewCodeProductSelection();
            }
            else
            {
                cbCodeProductName.Text = "";
                cbCodePlateNum.Text = "";
            }
        }

        private void treeViewCodeProduct_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            var clickedNode = e.Node;
            // Clicks on nodes whose text has three characters or fewer are ignored; this covers
            // the "XB", "XG" and "XGC" branch nodes, so only product nodes are selected.
            if (clickedNode.Text.Length <= 3)
                return;

            treeViewCodeProduct.SelectedNode = e.Node;
            treeViewCodeProduct.Hide();

            UpdateTreeViewCodeProductSelection();
        }

        private void UpdateTreeViewCodeProductSelection()
        {
            // The combo holds only the selected product. Setting its text raises
            // cbCodeProductName_TextChanged, which rebuilds the plate list. With no selected node,
            // the combo is left empty.
            cbCodeProductName.Items.Clear();

            if (treeViewCodeProduct.SelectedNode != null)
            {
                var selectedNode = treeViewCodeProduct.SelectedNode;
                cbCodeProductName.Items.Add(selectedNode.Text);
                cbCodeProductName.Text = selectedNode.Text;
                treeViewCodeProduct.Hide();
            }
        }

        private void cbCodeProductName_TextChanged(object sender, EventArgs e)
        {
            // An empty product name is skipped, so clearing the combo does not rebuild the plate
            // list.
            if (cbCodeProductName.Text.Length > 0)
                SetcbPlateNumberValue();
        }

        #endregion

        #region cbCodePlateNum

        private void cbCodePlateNum_TextChanged(object sender, EventArgs e)
        {
            // The Enabled test keeps this from running in code mode, where the disabled plate
            // combo is filled from the typed code; otherwise the typed code would be replaced by a
            // looked-up one.
            if (cbCodePlateNum.Text.Length > 0 && cbCodePlateNum.Enabled && cbCodeProductName.Text.Length > 0)
            {
                var strPN = cbCodeProductName.Text;
                var tempPlateInfo = new int[4];
                tempPlateInfo = getPlateNumformText(cbCodePlateNum.Text);
                int Pass1 = tempPlateInfo[0];
                int Pass2 = tempPlateInfo[1];

                // Finds the codes for the product and the two pass counts. An empty list, or an
                // empty first entry, leaves the code combo empty.
                var codeString =
                    query_DEN.getSTDorreviaCode(false, true, false, "", query_DEN.heatType(strPN), strPN, Pass1, Pass2,
                        "Auto", "Auto", 0, "Auto");
                cbCodeNumber.Items.Clear();
                if (codeString.Count > 0 && codeString[0] != "")
                {
                    foreach (var temp in codeString)
                        cbCodeNumber.Items.Add(temp);
                    // Selecting index 0 raises cbCodeNumber_SelectedIndexChanged, which writes the
                    // first code into the code box and so refreshes the details.
                    cbCodeNumber.SelectedIndex = 0;
                    cbCodeNumber.Visible = cbCodeNumber.Items.Count > 1 ? true : false;
                }
            }
        }

        #endregion

        #region code form close

        /// <summary>
        ///     delete temporary drawing file when close the form
        /// </summary>
        /// <param name="sender">the form</param>
        /// <param name="e">FormClosedEventArgs</param>
        private void FormCodeInformation_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Deletes every file in TEMP whose path contains the PAD prefix, including files left
            // by earlier runs. Delete errors, such as a file still open, are ignored.
            var TempPath = Environment.GetEnvironmentVariable("TEMP");
            var tempFiles = Directory.GetFiles(TempPath);
            if (tempFiles != null)
                foreach (var temp in tempFiles)
                    if (temp.Contains("hexacttempCodepaddrawing"))
                        try
                        {
                            if (File.Exists(temp))
                                File.Delete(temp);
                        }
                        catch
                        {
                        }
        }

        #endregion

        #region code number search

        private void cbCodeNumber_TextChanged(object sender, EventArgs e)
        {
        }

        private void cbCodeNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copying the chosen code into the code box starts the display through
            // mtbCodeNum_TextChanged.
            mtbCodeNum.Text = cbCodeNumber.Text;
        }

        #endregion

        private void mtbCodeNum_TextChanged(object sender, EventArgs e)
        {
            // Only text of exactly eight characters shows the tabs and refreshes the details; any
            // other length hides them, matching the length rule in mtbCodeLeave.
            if (mtbCodeNum.Text.Length == 8)
            {
                tabControlCode.Visible = true;
                SetcbProductTypeValue();
            }
            else
            {
                tabControlCode.Visible = false;
            }
        }

        private void tabControlCode_Enter(object sender, EventArgs e)
        {
            // Entering the tab area closes the product tree drop-down.
            treeViewCodeProduct.Hide();
        }

        /// <summary>
        ///     output the code information to Excel
        /// </summary>
        private void btnPrintExcel_Click(object sender, EventArgs e)
        {
            // Nothing is exported while the details grid is empty. The three grids and both image
            // paths are passed on; either path may be "" when there is no drawing or no PAD.
            if (dgvCodeInfo.Rows.Count > 0)
            {
                var tempCulture = Thread.CurrentThread.CurrentUICulture;
                var tempExcelReport = new ExcelReport();
                var tempUser = new SavingInputsValue();
                var strUserName = tempUser.getUserName();
                tempExcelReport.ExportDENDorreviaCodeInfo(tempCulture, mtbCodeNum.Text.ToUpper(), strUserName,
                    dgvCodeInfo, dgvCodeDrawing, dgvCodePunchList, saveDimDrawingFile, saveTempPADFile);
            }
        }

        private void panelCodeInfo_Click(object sender, EventArgs e)
        {
            // A click on the panel background closes the product tree drop-down.
            treeViewCodeProduct.Hide();
        }

        #endregion


        #region UI Designer

        private Panel panelCodeInfo;

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container before the base form's own cleanup.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private DataGridView dgvCodeInfo;
        private DataGridView dgvCodeDrawing;
        private PictureBox picBoxCodeDrawing;
        private DataGridView dgvCodePunchList;
        private TabControl tabControlCode;
        private TabPage tpCodeDetails;
        private TabPage tpCodePunchList;
        private TabPage tpCodePAD;
        /// <summary>
        /// The dimension and PAD pages are removed and added back by ShowCodeInfo depending on the
        /// product, so their place in the tab order can change at run time.
        /// </summary>
        private TabPage tpCodeDimension;
        private PictureBox picBoxCodePAD;
        private Button btnPrintExcel;
        /// <summary>
        /// The three combos are protected, while the other controls are private; their contents are
        /// driven by the handlers above.
        /// </summary>
        protected ComboBox cbCodeNumber;
        private RadioButton rdbCodeNum;
        private MaskedTextBox mtbCodeNum;
        protected ComboBox cbCodePlateNum;
        private RadioButton rdbCodeviaPlate;
        protected ComboBox cbCodeProductName;
        private TreeView treeViewCodeProduct;

        /// <summary>
        ///     required method for Designer Support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FormCodeInformation));
            panelCodeInfo = new Panel();
            btnPrintExcel = new Button();
            cbCodePlateNum = new ComboBox();
            cbCodeNumber = new ComboBox();
            cbCodeProductName = new ComboBox();
            rdbCodeviaPlate = new RadioButton();
            treeViewCodeProduct = new TreeView();
            mtbCodeNum = new MaskedTextBox();
            rdbCodeNum = new RadioButton();
            tabControlCode = new TabControl();
            tpCodeDetails = new TabPage();
            dgvCodeInfo = new DataGridView();
            tpCodeDimension = new TabPage();
            picBoxCodeDrawing = new PictureBox();
            dgvCodeDrawing = new DataGridView();
            tpCodePunchList = new TabPage();
            dgvCodePunchList = new DataGridView();
            tpCodePAD = new TabPage();
            picBoxCodePAD = new PictureBox();
            panelCodeInfo.SuspendLayout();
            tabControlCode.SuspendLayout();
            tpCodeDetails.SuspendLayout();
            ((ISupportInitialize) dgvCodeInfo).BeginInit();
            tpCodeDimension.SuspendLayout();
            ((ISupportInitialize) picBoxCodeDrawing).BeginInit();
            ((ISupportInitialize) dgvCodeDrawing).BeginInit();
            tpCodePunchList.SuspendLayout();
            ((ISupportInitialize) dgvCodePunchList).BeginInit();
            tpCodePAD.SuspendLayout();
            ((ISupportInitialize) picBoxCodePAD).BeginInit();
            SuspendLayout();
            // 
            // panelCodeInfo
            // 
            panelCodeInfo.Controls.Add(btnPrintExcel);
            panelCodeInfo.Controls.Add(cbCodePlateNum);
            panelCodeInfo.Controls.Add(cbCodeNumber);
            panelCodeInfo.Controls.Add(cbCodeProductName);
            panelCodeInfo.Controls.Add(rdbCodeviaPlate);
            panelCodeInfo.Controls.Add(treeViewCodeProduct);
            panelCodeInfo.Controls.Add(mtbCodeNum);
            panelCodeInfo.Controls.Add(rdbCodeNum);
            panelCodeInfo.Controls.Add(tabControlCode);
            resources.ApplyResources(panelCodeInfo, "panelCodeInfo");
            panelCodeInfo.Name = "panelCodeInfo";
            panelCodeInfo.Click += panelCodeInfo_Click;
            // 
            // btnPrintExcel
            // 
            resources.ApplyResources(btnPrintExcel, "btnPrintExcel");
            btnPrintExcel.Name = "btnPrintExcel";
            btnPrintExcel.UseVisualStyleBackColor = true;
            btnPrintExcel.Click += btnPrintExcel_Click;
            // 
            // cbCodePlateNum
            // 
            cbCodePlateNum.BackColor = SystemColors.Window;
            cbCodePlateNum.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(cbCodePlateNum, "cbCodePlateNum");
            cbCodePlateNum.FormattingEnabled = true;
            cbCodePlateNum.Name = "cbCodePlateNum";
            cbCodePlateNum.TabStop = false;
            cbCodePlateNum.TextChanged += cbCodePlateNum_TextChanged;
            cbCodePlateNum.SelectedIndexChanged += cbCodePlateNum_TextChanged;
            // 
            // cbCodeNumber
            // 
            cbCodeNumber.BackColor = SystemColors.Window;
            cbCodeNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(cbCodeNumber, "cbCodeNumber");
            cbCodeNumber.FormattingEnabled = true;
            cbCodeNumber.Name = "cbCodeNumber";
            cbCodeNumber.TabStop = false;
            cbCodeNumber.SelectedIndexChanged += cbCodeNumber_SelectedIndexChanged;
            cbCodeNumber.TextChanged += cbCodeNumber_TextChanged;
            // 
            // cbCodeProductName
            // 
            cbCodeProductName.BackColor = SystemColors.Window;
            cbCodeProductName.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(cbCodeProductName, "cbCodeProductName");
            cbCodeProductName.FormattingEnabled = true;
            cbCodeProductName.Name = "cbCodeProductName";
            cbCodeProductName.TabStop = false;
            cbCodeProductName.TextChanged += cbCodeProductName_TextChanged;
            cbCodeProductName.SelectedIndexChanged += cbCodeProductName_TextChanged;
            cbCodeProductName.Click += cbCodeProductName_Click;
            // 
            // rdbCodeviaPlate
            // 
            resources.ApplyResources(rdbCodeviaPlate, "rdbCodeviaPlate");
            rdbCodeviaPlate.Name = "rdbCodeviaPlate";
            rdbCodeviaPlate.UseVisualStyleBackColor = true;
            // 
            // treeViewCodeProduct
            // 
            resources.ApplyResources(treeViewCodeProduct, "treeViewCodeProduct");
            treeViewCodeProduct.Name = "treeViewCodeProduct";
            treeViewCodeProduct.TabStop = false;
            treeViewCodeProduct.NodeMouseClick += treeViewCodeProduct_NodeMouseClick;
            // 
            // mtbCodeNum
            // 
            resources.ApplyResources(mtbCodeNum, "mtbCodeNum");
            mtbCodeNum.Name = "mtbCodeNum";
            mtbCodeNum.MouseClick += mtbMouseClick;
            mtbCodeNum.TextChanged += mtbCodeNum_TextChanged;
            mtbCodeNum.Enter += mtbEnter;
            mtbCodeNum.Leave += mtbCodeLeave;
            // 
            // rdbCodeNum
            // 
            resources.ApplyResources(rdbCodeNum, "rdbCodeNum");
            rdbCodeNum.Name = "rdbCodeNum";
            rdbCodeNum.UseVisualStyleBackColor = true;
            rdbCodeNum.CheckedChanged += rdbCodeNum_CheckedChanged;
            // 
            // tabControlCode
            // 
            resources.ApplyResources(tabControlCode, "tabControlCode");
            tabControlCode.Controls.Add(tpCodeDetails);
            tabControlCode.Controls.Add(tpCodeDimension);
            tabControlCode.Controls.Add(tpCodePunchList);
            tabControlCode.Controls.Add(tpCodePAD);
            tabControlCode.Multiline = true;
            tabControlCode.Name = "tabControlCode";
            tabControlCode.SelectedIndex = 0;
            tabControlCode.Enter += tabControlCode_Enter;
            // 
            // tpCodeDetails
            // 
            tpCodeDetails.Controls.Add(dgvCodeInfo);
            resources.ApplyResources(tpCodeDetails, "tpCodeDetails");
            tpCodeDetails.Name = "tpCodeDetails";
            tpCodeDetails.UseVisualStyleBackColor = true;
            // 
            // dgvCodeInfo
            // 
            dgvCodeInfo.AllowUserToAddRows = false;
            dgvCodeInfo.AllowUserToDeleteRows = false;
            dgvCodeInfo.BackgroundColor = SystemColors.Window;
            dgvCodeInfo.BorderStyle = BorderStyle.None;
            dgvCodeInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvCodeInfo.ColumnHeadersVisible = false;
            resources.ApplyResources(dgvCodeInfo, "dgvCodeInfo");
            dgvCodeInfo.Name = "dgvCodeInfo";
            dgvCodeInfo.ReadOnly = true;
            dgvCodeInfo.RowHeadersVisible = false;
            // 
            // tpCodeDimension
            // 
            tpCodeDimension.Controls.Add(picBoxCodeDrawing);
            tpCodeDimension.Controls.Add(dgvCodeDrawing);
            resources.ApplyResources(tpCodeDimension, "tpCodeDimension");
            tpCodeDimension.Name = "tpCodeDimension";
            tpCodeDimension.UseVisualStyleBackColor = true;
            // 
            // picBoxCodeDrawing
            // 
            resources.ApplyResources(picBoxCodeDrawing, "picBoxCodeDrawing");
            picBoxCodeDrawing.Name = "picBoxCodeDrawing";
            picBoxCodeDrawing.TabStop = false;
            // 
            // dgvCodeDrawing
            // 
            dgvCodeDrawing.AllowUserToAddRows = false;
            dgvCodeDrawing.AllowUserToDeleteRows = false;
            dgvCodeDrawing.BackgroundColor = SystemColors.Window;
            dgvCodeDrawing.BorderStyle = BorderStyle.None;
            dgvCodeDrawing.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvCodeDrawing.ColumnHeadersVisible = false;
            resources.ApplyResources(dgvCodeDrawing, "dgvCodeDrawing");
            dgvCodeDrawing.Name = "dgvCodeDrawing";
            dgvCodeDrawing.ReadOnly = true;
            dgvCodeDrawing.RowHeadersVisible = false;
            // 
            // tpCodePunchList
            // 
            tpCodePunchList.Controls.Add(dgvCodePunchList);
            resources.ApplyResources(tpCodePunchList, "tpCodePunchList");
            tpCodePunchList.Name = "tpCodePunchList";
            tpCodePunchList.UseVisualStyleBackColor = true;
            // 
            // dgvCodePunchList
            // 
            dgvCodePunchList.AllowUserToAddRows = false;
            dgvCodePunchList.AllowUserToDeleteRows = false;
            dgvCodePunchList.BackgroundColor = SystemColors.Window;
            dgvCodePunchList.BorderStyle = BorderStyle.None;
            dgvCodePunchList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvCodePunchList.ColumnHeadersVisible = false;
            resources.ApplyResources(dgvCodePunchList, "dgvCodePunchList");
            dgvCodePunchList.Name = "dgvCodePunchList";
            dgvCodePunchList.ReadOnly = true;
            dgvCodePunchList.RowHeadersVisible = false;
            // 
            // tpCodePAD
            // 
            tpCodePAD.Controls.Add(picBoxCodePAD);
            resources.ApplyResources(tpCodePAD, "tpCodePAD");
            tpCodePAD.Name = "tpCodePAD";
            tpCodePAD.UseVisualStyleBackColor = true;
            // 
            // picBoxCodePAD
            // 
            resources.ApplyResources(picBoxCodePAD, "picBoxCodePAD");
            picBoxCodePAD.Name = "picBoxCodePAD";
            picBoxCodePAD.TabStop = false;
            // 
            // FormCodeInformation
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panelCodeInfo);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormCodeInformation";
            FormClosed += FormCodeInformation_FormClosed;
            Load += FormCodeInformation_Load;
            panelCodeInfo.ResumeLayout(false);
            panelCodeInfo.PerformLayout();
            tabControlCode.ResumeLayout(false);
            tpCodeDetails.ResumeLayout(false);
            ((ISupportInitialize) dgvCodeInfo).EndInit();
            tpCodeDimension.ResumeLayout(false);
            ((ISupportInitialize) picBoxCodeDrawing).EndInit();
            ((ISupportInitialize) dgvCodeDrawing).EndInit();
            tpCodePunchList.ResumeLayout(false);
            ((ISupportInitialize) dgvCodePunchList).EndInit();
            tpCodePAD.ResumeLayout(false);
            ((ISupportInitialize) picBoxCodePAD).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
