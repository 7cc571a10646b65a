/*
 * Shows technical data for one product picked from a tree whose roots are XB, XG, XGC, TR and XGS.
 * The data fill a dimension table, a connection table, two plate tables, an optional drawing image
 * and, for names starting with XG other than XGC, frame and gasket tables. Loading the form builds
 * the tree and selects the product given to the constructor, and that name is copied into the
 * product combo box. The combo box's change handler picks the plant list, finds the drawing file
 * and calls ShowDetailInformation to refill every grid. The plant combo box, the
 * plantwithProductTextChange flag and the hasDrawing field link the product and plant handlers, so
 * a plant change redraws the tables with the same drawing state. The print button passes the
 * labels, the drawing path and all six grids to ExcelReport.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using CalculationLibrary;

namespace IxsaTia
{
    /// <summary>
    /// Window form built from a FormMain and a product name. Nothing is queried in the constructor:
    /// the tree and all tables are filled only from the Load event and the combo box handlers.
    /// Every grid has its column headers hidden, and its first data row holds localized labels, so
    /// code that reads or exports a grid must skip row 0 to reach data.
    /// </summary>
    public class FormTechnicalData : Form
    {
        private readonly FormMain _mainForm;
        /// <summary>
        /// Name to preselect when the tree is built. An empty string selects the first child under
        /// XB instead. A name found under no root leaves the tree's selection as it is.
        /// </summary>
        private readonly string _selectedProduct;
        /// <summary>
        /// Serves product name lists, heat types, plate count lists and value lists filtered by
        /// product or plant. It is created in InitializeFormControl, which the constructor calls,
        /// so it exists before the Load handler first uses it.
        /// </summary>
        private DENListQuery query_DEN;
        protected DENAccessoriesQuery query_DENAcc;
        /// <summary>
        /// Serves characteristic values of a single product, such as plate type, drawing file name,
        /// dimensions, weights and two-pass availability, keyed mostly by plant and product name.
        /// </summary>
        protected DENCharacteristicsQuery query_DENCh;

        #region Fields
        /// <summary>
        /// Set to true only while the product handler refills the plant combo box. Setting
        /// SelectedIndex there raises cbTechPlant_SelectedIndexChanged, and this flag makes that
        /// handler skip its own redraw, because the product handler redraws the tables itself right
        /// after.
        /// </summary>
        private bool plantwithProductTextChange;
        /// <summary>
        /// Full path of the drawing image for the current product, or whatever the characteristic
        /// lookup returned when no path was built. It is rebuilt on every product change and passed
        /// unchanged to the Excel export.
        /// </summary>
        private string dimDrawingFile = "";
        /// <summary>
        /// Whether the drawing image was found and loaded for the current product.
        /// ShowDimensionInfo uses it to add or leave out the dimension columns, and the plant
        /// handler reuses the value from the last product change instead of looking the file up
        /// again.
        /// </summary>
        private bool hasDrawing;

        /// <summary>
        /// Resource manager built on FormLanguage's type. It is the single source of every
        /// localized label in the tables, read with GetString by key, such as "Weight" or
        /// "DesignPressure".
        /// </summary>
        private readonly System.ComponentModel.ComponentResourceManager _resHeat =
            new System.ComponentModel.ComponentResourceManager(typeof(FormLanguage));
        #endregion

        #region Constructor
        /// <summary>
        /// The controls must exist before the Load event is wired and fires, and the query objects
        /// must exist before SetProductTypeTree runs. Both fields below are assigned before the
        /// form can load, so the tree build sees the selected product.
        /// </summary>
        public FormTechnicalData(FormMain mainForm, string selectedProduct)
        {
            InitializeComponent();
            InitializeFormControl();
            _mainForm = mainForm;
            _selectedProduct = selectedProduct;
        }

        private void InitializeFormControl()
        {
            query_DEN = new DENListQuery();
            query_DENAcc = new DENAccessoriesQuery();
            query_DENCh = new DENCharacteristicsQuery();
        }

        /// <summary>
        /// Runs when the form first loads. Building the tree also selects a node, and copying that
        /// node into the product combo box fills all the tables, so this single call leads to the
        /// whole first display.
        /// </summary>
        private void FormTechnicalData_Load(object sender, EventArgs e)
        {
            SetProductTypeTree();
        }

        /// <summary>
        /// The label and the combo box are always shown or hidden together. Later code reads
        /// cbTechPlant.Visible to decide whether the plant name comes from the combo box or from a
        /// default, so this call also decides which plant's data is queried.
        /// </summary>
        private void SetPlantVisible(bool isVisible)
        {
            lblTechPlant.Visible = isVisible;
            cbTechPlant.Visible = isVisible;
        }
        #endregion

        #region Open the product list based on the plant information
        /// <summary>
        /// Rebuilds the product tree with five roots in a fixed order: XB, XG, XGC, TR, XGS. Under
        /// XB and XG, each pass-1 name is followed by its matching pass-2 name. Under XGC, TR and
        /// XGS only pass-1 names appear. It then selects the requested product or a default and
        /// copies the selection into the combo box.
        /// </summary>
        private void SetProductTypeTree()
        {
            // Clearing first keeps a repeated call from adding a second set of roots. The root
            // keys below must stay unique, because the selection search looks roots up by key.
            treeViewTechProduct.Nodes.Clear();
            List<string> lstItemName = new List<string>();
            List<string> lstItemName2 = new List<string>();
            TreeNode rootNode = new TreeNode();

            treeViewTechProduct.Nodes.Add("XB", "XB");
            rootNode = treeViewTechProduct.Nodes["XB"];
            // The two calls differ only in the pass argument, 1 for the first list and 2 for the
            // second. Every other argument is the same, so the two lists describe the same product
            // set split by pass count.
            lstItemName = query_DEN.getProductNameListOrg(false, true, "", "XB", 1, "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", false, false, 1);
            lstItemName2 = query_DEN.getProductNameListOrg(false, true, "", "XB", 2, "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", false, false, 1);
            // Pairs each pass-1 name with the pass-2 name that matches it once the suffixes are
            // dropped. For example, "Name-1" becomes "Name" and "Name-2" becomes "Name", so
            // "Name-2" is inserted right after "Name-1". A pass-2 name with no pass-1 partner is
            // never added.
            foreach (string itemName in lstItemName)
            {
                rootNode.Nodes.Add(itemName, itemName);
                foreach (string itemName2 in lstItemName2)
                {
                    if (itemName2.Replace("-2", "") == itemName.Replace("-1", ""))
                    {
                        rootNode.Nodes.Add(itemName2, itemName2);
                        // The matched name is removed from the list that is being enumerated. The
                        // break right after it ends that enumeration before the list is read
                        // again, and the removal keeps one pass-2 name from being paired with a
                        // later pass-1 name.
                        lstItemName2.Remove(itemName2);
                        break;
                    }
                }
            }
            TreeNode rootNode1 = new TreeNode();
            treeViewTechProduct.Nodes.Add("XG", "XG");
            rootNode1 = treeViewTechProduct.Nodes["XG"];
            // XG products come from two plants. The Anshan list is merged into the Kamnik list
            // with Except, so a name in both appears once, in Kamnik order. For example, Kamnik
            // [A-1, B-1] and Anshan [B-1, C-1] give [A-1, B-1, C-1].
            lstItemName = query_DEN.getProductNameListOrg(false, false, "", "XG", 1, "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Kamnik", "Auto", false, false, 1);
            List<string> lstItemNameH = query_DEN.getProductNameListOrg(false, false, "", "XG", 1, "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Anshan", "Auto", false, false, 1);
            IEnumerable<string> listH = lstItemNameH.Except(lstItemName);
            lstItemName.AddRange(listH);
            lstItemName2 = query_DEN.getProductNameListOrg(false, false, "", "XG", 2, "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Kamnik", "Auto", false, false, 1);
            List<string> lstItemName2H = query_DEN.getProductNameListOrg(false, false, "", "XG", 2, "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Anshan", "Auto", false, false, 1);
            // The pass-2 lists are merged the same way, so the pairing loop below sees each pass-2
            // name once, whichever plant supplied it.
            IEnumerable<string> listH2 = lstItemName2H.Except(lstItemName2);
            lstItemName2.AddRange(listH2);
            foreach (string itemName in lstItemName)
            {
                rootNode1.Nodes.Add(itemName, itemName);
                foreach (string itemName2 in lstItemName2)
                {
                    if (itemName2.Replace("-2", "") == itemName.Replace("-1", ""))
                    {
                        rootNode1.Nodes.Add(itemName2, itemName2);
                        lstItemName2.Remove(itemName2);
                        break;
                    }
                }
            }
            TreeNode rootNode2 = new TreeNode();
            treeViewTechProduct.Nodes.Add("XGC", "XGC");
            rootNode2 = treeViewTechProduct.Nodes["XGC"];
            // XGC gets pass-1 names only and no pairing, so each XGC product is a single child
            // node.
            lstItemName = query_DEN.getProductNameListOrg(false, true, "", "XGC", 1, "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", false, false, 1);
            foreach (string itemName in lstItemName)
            {
                rootNode2.Nodes.Add(itemName, itemName);
            }
            TreeNode rootNode3 = new TreeNode();
            treeViewTechProduct.Nodes.Add("TR", "TR");
            rootNode3 = treeViewTechProduct.Nodes["TR"];
            // TR names come from the Kamnik data only, with a "4" and a true argument that no
            // other root's call uses. Each name becomes a child node with no pass-2 pairing.
            lstItemName = query_DEN.getProductNameListOrg(false, false, "4", "TR", 1, "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Kamnik", "Auto", true, false, 1);
            foreach (string itemName in lstItemName)
            {
                rootNode3.Nodes.Add(itemName, itemName);
            }

            TreeNode rootNode4 = new TreeNode();
            treeViewTechProduct.Nodes.Add("XGS", "XGS");
            rootNode4 = treeViewTechProduct.Nodes["XGS"];
            // XGS names come from the Anshan data only, as single pass-1 child nodes.
            lstItemName = query_DEN.getProductNameListOrg(false, false, "", "XGS", 1, "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Anshan", "Auto", false, false, 1);
            foreach (string itemName in lstItemName)
            {
                rootNode4.Nodes.Add(itemName, itemName);
            }
            // select treeview item
            bool isSelected;
            // Searches the roots in the same order they were built, XB, XG, XGC, TR, XGS, and
            // stops at the first child whose key equals the requested name. If no root holds it,
            // no node is selected here.
            if (_selectedProduct != "")
            {
                isSelected = false;
                foreach (TreeNode itemNode in treeViewTechProduct.Nodes["XB"].Nodes)
                {
                    if (itemNode.Name == _selectedProduct)
                    {
                        treeViewTechProduct.SelectedNode = itemNode;
                        isSelected = true;
                        break;
                    }
                }
                if (!isSelected)
                {
                    foreach (TreeNode itemNode in treeViewTechProduct.Nodes["XG"].Nodes)
                    {
                        if (itemNode.Name == _selectedProduct)
                        {
                            treeViewTechProduct.SelectedNode = itemNode;
                            isSelected = true;
                            break;
                        }
                    }
                }
                if (!isSelected)
                {
                    foreach (TreeNode itemNode in treeViewTechProduct.Nodes["XGC"].Nodes)
                    {
                        if (itemNode.Name == _selectedProduct)
                        {
                            treeViewTechProduct.SelectedNode = itemNode;
                            isSelected = true;
                            break;
                        }
                    }
                }
                if (!isSelected)
                {
                    foreach (TreeNode itemNode in treeViewTechProduct.Nodes["TR"].Nodes)
                    {
                        if (itemNode.Name == _selectedProduct)
                        {
                            treeViewTechProduct.SelectedNode = itemNode;
                            isSelected = true;
                            break;
                        }
                    }
                }
                if (!isSelected)
                {
                    foreach (TreeNode itemNode in treeViewTechProduct.Nodes["XGS"].Nodes)
                    {
                        if (itemNode.Name == _selectedProduct)
                        {
                            treeViewTechProduct.SelectedNode = itemNode;
                            isSelected = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                // With no requested product, the first child under XB is selected. This assumes
                // the XB list returned at least one name.
                treeViewTechProduct.SelectedNode = rootNode.Nodes[0];
            }
            // Pushes whatever node is now selected into the combo box, which starts the table
            // filling through the combo box's change handler.
            UpdateTreeViewTechProductSelection();
        }

        /// <summary>
        /// Clicking a product node selects it, hides the tree and shows its data. Nodes whose text
        /// is three characters or fewer are ignored; these are the root names XB, XG, XGC, TR and
        /// XGS. Clicking a group therefore leaves the tree open and the current product in place.
        /// </summary>
        private void treeViewTechProduct_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            var view = sender as TreeView;
            var node = e.Node;
            if (node.Text.Length <= 3)
            {
                return;
            }
            view.SelectedNode = e.Node;
            view.Hide();
            UpdateTreeViewTechProductSelection();
        }

        /// <summary>
        /// Keeps the combo box holding exactly one item, the selected node's text. With no selected
        /// node the combo box is left empty and the tree stays as it is.
        /// </summary>
        private void UpdateTreeViewTechProductSelection()
        {
            cbTechProductName.Items.Clear();
            if (treeViewTechProduct.SelectedNode != null)
            {
                cbTechProductName.Items.Add(treeViewTechProduct.SelectedNode.Text);
                // Setting Text on this drop-down list raises TextChanged, and SelectedIndexChanged
                // when the item becomes selected. Both are wired to cbTechProductName_TextChanged,
                // so this line is what loads the tables. One selection can run that handler more
                // than once.
                cbTechProductName.Text = treeViewTechProduct.SelectedNode.Text;
                // The tree is used as a drop-down picker over the combo box, so it is hidden once
                // a product is chosen. cbTechProductName_Click shows it again.
                treeViewTechProduct.Hide();
            }
        }
        #endregion

        #region Produtc type event
        /// <summary>
        /// Replaces the plant items and selects the first one. Selecting index 0 raises
        /// cbTechPlant_SelectedIndexChanged, so callers set plantwithProductTextChange beforehand
        /// to suppress a second redraw. The list must hold at least one name for index 0 to exist.
        /// </summary>
        private void SetPlant(List<string> plantList)
        {
            cbTechPlant.Items.Clear();
            for (int i = 0; i < plantList.Count; i++)
            {
                cbTechPlant.Items.Add(plantList[i]);
            }
            cbTechPlant.SelectedIndex = 0;
        }

        /// <summary>
        /// Main reaction to a product choice. It decides the heat type and the plants offering the
        /// product, finds the drawing, then fills every table through ShowDetailInformation. An
        /// empty product name does nothing, which is the state right after the combo box is cleared
        /// in UpdateTreeViewTechProductSelection.
        /// </summary>
        private void cbTechProductName_TextChanged(object sender, EventArgs e)
        {
            string productName = cbTechProductName.Text;
            if (productName != "")
            {
                // various data of table panel
                string heatType = query_DEN.heatType(productName);
                List<string> plantList = new List<string>();
                string productNameForPlant;
                List<string> itemNameList;
                if (heatType == "XG")
                {
                    SetPlantVisible(true);
                    // A TR name is looked up under XG by replacing every "TR" in it with "XG"; for
                    // example "TR1-1" becomes "XG1-1". Other names are used as they are.
                    productNameForPlant = productName.Substring(0, 2) == "TR"
                        ? productName.Replace("TR", "XG")
                        : productName; //Tranter model is same as the XG model check up for kamnik or anshan folder
                    itemNameList = new List<string>();
                    // Kamnik is offered if the name is in the Kamnik pass-1 list, or otherwise in
                    // its pass-2 list, so both pass variants of a product get the plant. Anshan is
                    // checked the same way below. A product can end with both plants, Kamnik
                    // first.
                    itemNameList = query_DEN.getProductNameListOrg(false, false, "", "XG", 1, "Auto", "Auto", "Auto", "Auto",
                        "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Kamnik", "Auto", false,
                        false, 1);
                    if (itemNameList.Contains(productNameForPlant))
                    {
                        plantList.Add("Kamnik");
                    }
                    else
                    {
                        itemNameList =
                            query_DEN.getProductNameListOrg(false, false, "", "XG", 2, "Auto", "Auto", "Auto", "Auto",
                                "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Kamnik", "Auto",
                                false, false, 1);
                        if (itemNameList.Contains(productNameForPlant))
                        {
                            plantList.Add("Kamnik");
                        }
                    }
                    itemNameList = query_DEN.getProductNameListOrg(false, false, "", "XG", 1, "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Anshan", "Auto", false, false, 1);
                    if (itemNameList.Contains(productNameForPlant))
                    {
                        plantList.Add("Anshan");
                    }
                    else
                    {
                        itemNameList = query_DEN.getProductNameListOrg(false, false, "", "XG", 2, "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Anshan", "Auto", false, false, 1); if (itemNameList.Contains(productNameForPlant))
                        {
                            plantList.Add("Anshan");
                        }
                    }
                    // The flag brackets SetPlant so that the plant handler, raised by SetPlant's
                    // SelectedIndex change, skips its redraw. The flag is cleared only after
                    // ShowDetailInformation at the end of this handler.
                    plantwithProductTextChange = true;
                    SetPlant(plantList);
                }
                else if (heatType == "XGS")
                {
                    // XGS always has exactly one plant choice, Anshan, shown in the plant box.
                    SetPlantVisible(true);
                    plantList.Add("Anshan");
                    plantwithProductTextChange = true;
                    SetPlant(plantList);
                }
                else
                {
                    SetPlantVisible(false);
                }
                // The plant comes from the combo box when it is shown. Otherwise an XGS product
                // uses "Anshan" and every other product uses "Kamnik". For example, a TR product
                // whose heat type is not "XG" hides the box and resolves to "Kamnik".
                string plantName = cbTechPlant.Visible ? cbTechPlant.Text : heatType == "XGS" ? "Anshan" : "Kamnik";
                // The characteristic lookup returns the image name for this plant and product. A
                // value that does not contain "jpg" is treated as a bare name and turned into a
                // path under the application's Image folder with ".jpg" added. A value that
                // already contains "jpg" is used as it is.
                dimDrawingFile = query_DENCh.getValueformCharactInfo(plantName, productName, "ProductName", "PicName");
                if (dimDrawingFile != null && !dimDrawingFile.Contains("jpg"))
                {
                    dimDrawingFile = System.IO.Path.Combine(Application.StartupPath, "Image", dimDrawingFile + ".jpg");
                }
                // The picture box is shown only when the path is non-empty and the file exists.
                // hasDrawing records the outcome, and ShowDimensionInfo uses it to decide whether
                // the dimension columns are added.
                if (!string.IsNullOrEmpty(dimDrawingFile) && System.IO.File.Exists(dimDrawingFile))
                {
                    picBoxTechDrawing.Visible = true;
                    Image imageinput = Image.FromFile(@dimDrawingFile);
                    picBoxTechDrawing.Image = imageinput;
                    hasDrawing = true;
                }
                else
                {
                    picBoxTechDrawing.Visible = false;
                    hasDrawing = false;
                }
                // All tables are refilled with the plant and drawing state decided above. The flag
                // is then cleared so that later user changes of the plant box redraw the tables.
                ShowDetailInformation(productName, plantName, hasDrawing);
                plantwithProductTextChange = false;
            }
        }
        #endregion

        #region Show the technical data
        /// <summary>
        /// Fills the dimension, connection and plate grids for every product. It shows the frame
        /// and gasket grids only for names starting with XG other than XGC, and moves the controls
        /// and resizes the form to fit.
        /// </summary>
        private void ShowDetailInformation(string productName, string plantName, bool hasDrawing)
        {
            // The three grids are filled before any layout change. A lookup failure inside any of
            // them stops the layout below from running, and the form keeps its previous size and
            // positions.
            ShowDimensionInfo(productName, plantName, hasDrawing);
            ShowConnection(productName, plantName);
            ShowPlateData(productName, plantName);
            // expanding a table panel

            if (productName.Contains("XB"))
            {
                // XB connections get a fourth column, connection length, in ShowConnection, so the
                // grid is made wider for them.
                dgvTechConnection.Width = 500;
            }
            else
            {
                dgvTechConnection.Width = 360;
            }
            // Visibility of frame & gasket
            if (productName.Substring(0, 2) == "XG" && productName.Substring(0, 3) != "XGC")
            {
                // Names starting with "XG" other than "XGC" cover XG, XGM, XGF and XGS. For these,
                // the frame and gasket grids are filled and shown, the connection grid moves to
                // the right beside the gasket grid, and the form grows to 740 pixels high.
                SetFrameGasketVisible(true);
                ShowFrameData(productName, plantName);
                ShowGasketData(productName, plantName);

                lblTechConnection.Location = new Point(620, 566);
                dgvTechConnection.Location = new Point(620, 583);
                lblTechFrameData.Location = new Point(6, 434);
                dgvTechFrameData.Location = new Point(0, 451);
                lblTechGasketData.Location = new Point(6, 566);
                dgvTechGasketData.Location = new Point(0, 583);
                Height = 740;
            }
            else
            {
                // Without frame and gasket data, the connection grid takes the place the frame
                // grid would use, and the form shrinks to 606 pixels high.
                SetFrameGasketVisible(false);
                lblTechConnection.Location = new Point(6, 434);
                dgvTechConnection.Location = new Point(0, 451);
                Height = 606;
            }
        }

        //get the plate numbers of the text, split by slash or by the L/H channel marks
        private int[] getPlateNumformText(string strPlateNum)
        {
            // Returns {first count, second count, pass number, fishbone flag}. "12/13" gives {12,
            // 13, 2, 0}. A text with 'L' before 'H', such as "5L7H", gives {7, 5, 1, 1}, with the
            // number between L and H first. A plain number such as "20" gives {20, 0, 1, 0}.
            // Callers add elements 0 and 1 to get the total plate count.
            int[] result = new int[4];
            int slashIndex = strPlateNum.IndexOf('/');
            int lIndex = strPlateNum.IndexOf('L');
            int hIndex = strPlateNum.IndexOf("H");
            // The separators are checked by position greater than zero, so a '/' or 'L' in the
            // first position does not count. A text with neither separator must be a whole
            // integer, or Convert.ToInt32 throws.
            if (slashIndex > 0)
            {
                result[0] = Convert.ToInt32(strPlateNum.Substring(0, slashIndex));
                result[1] = Convert.ToInt32(strPlateNum.Substring(slashIndex + 1));
                result[2] = 2;//passNum
                result[3] = 0;//isFishBone
            }
            else if (lIndex > 0)
            {
                result[1] = Convert.ToInt32(strPlateNum.Substring(0, lIndex));
                // For "5L7H", lIndex is 1 and hIndex is 3, so the substring starts at 2 with
                // length 3 - 1 - 1 = 1, giving "7". This branch needs an 'H' after the 'L'.
                result[0] = Convert.ToInt32(strPlateNum.Substring(lIndex + 1, hIndex - lIndex - 1));
                result[2] = 1;
                result[3] = 1;
            }
            else
            {
                result[0] = Convert.ToInt32(strPlateNum);
                result[1] = 0;
                result[2] = 1;
                result[3] = 0;
            }
            return result;
        }
        //add datatable columns
        private DataTable addDataTableColumns(DataTable dt, int addTimes)
        {
            // Adds the given number of unnamed columns, which DataTable names automatically. It
            // returns the same table it was given. The callers use it only for the side effect,
            // then add rows as string arrays whose length must not exceed the column count.
            for (int i = 0; i < addTimes; i++)
            {
                dt.Columns.Add();
            }
            return dt;
        }

        // check the value has only one unique values between two list<string> 
        private bool onlyOneValuesinList(List<string> strList1, List<string> strList2)
        {
            bool result = true;
            // Merges the distinct values of both lists, or of the first list alone when the second
            // is null or empty. The loop then returns true only when the merged list holds a
            // single value. For example, ["10","10"] with an empty second list gives ["10"], so
            // true. ["10"] with ["16"] gives ["10","16"], so false.
            List<string> listTemp = strList2 != null && strList2.Count > 0
                ? strList1.Distinct().Union(strList2.Distinct()).ToList()
                : strList1.Distinct().ToList();
            // The first list must hold at least one value, since element 0 is read without a
            // check.
            string strTemp = listTemp[0];
            for (int i = 1; i < listTemp.Count; i++)
            {
                if (strTemp != listTemp[i])
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the pressure column label as the localized "DesignPressure" text followed by a
        /// line break and "(bar)". The dimension, plate and frame tables all use it, so their
        /// headers match.
        /// </summary>
        private string getMaxOpressLanguage()
        {
            StringBuilder sbTemp = new StringBuilder();
            string langMaxOpress = _resHeat.GetString("DesignPressure");
            sbTemp.Append(langMaxOpress);
            sbTemp.Append("\n(bar)");
            return sbTemp.ToString();
        }

        #region Dimension Info
        /// <summary>
        /// Builds the dimension table as one label row, one formula row holding the values shared
        /// by all sizes, and, for standard products, one row per plate count. The layout is chosen
        /// by name: any XB, XB61 or XB66, XGC, XGM032, XGM050, XGF 1-pass or XGS, XGF 2-pass, and
        /// everything else. With a drawing, each layout adds the lettered dimension columns;
        /// without one, all layouts use the same seven-column rows.
        /// </summary>
        private void ShowDimensionInfo(string productName, string plantName, bool hasDrawing)
        {
            // The pass count comes only from the last character of the name: "1" gives 1 and
            // anything else gives 2. For example, "Name-1" gives 1 and "Name-2" gives 2.
            int passNum = (productName.Substring(productName.Length - 1) == "1") ? 1 : 2;
            string plateType = query_DENCh.getPlateTypeFromProduct(plantName, productName, "PlateType");
            mtbTechPlateType.Text = plateType;
            string originPlateType = plateType;
            string sbSuffix = "";
            // A plate type with "-SB" is matched against the name without that suffix. The suffix
            // is remembered so that it can also be removed from the channel part.
            if (plateType.Contains("-SB"))
            {
                originPlateType = plateType.Replace("-SB", "");
                sbSuffix = "-SB";
            }
            // The channel part is what is left after removing the plate type and the pass suffix.
            // For example, product "PTH-1" with plate type "PT" and pass 1 gives "H". It is used
            // only by the getTMDimensionL calls in the XGF and XGS layouts.
            string channelType = productName.Replace(originPlateType, "").Replace("-" + passNum, "");
            if (sbSuffix != "") { channelType = channelType.Replace(sbSuffix, ""); }
            // The heat type is taken from the plate type here, not from the product name as in the
            // product handler. It drives the XG-only plant lists below and the query for the plate
            // count list.
            string heatType = query_DEN.heatType(plateType);
            // Only products that are not TR, not XGS, not made in Anshan, and for which
            // isElnovexProduct is false can use the standard lists. Non-standard products keep
            // numOfPlateList empty, so every branch then shows only the header and formula rows.
            bool isStandard = productName.Substring(0, 2) != "TR" && heatType != "XGS" && !query_DEN.isElnovexProduct(heatType, plateType) && plantName != "Anshan";
            List<string> numOfPlateList = new List<string>();
            List<string> plateNumList = new List<string>();
            List<string> plateModelList = new List<string>();
            List<string> plateNumFormular = new List<string>();
            List<string> codeList = new List<string>();
            List<string> languageList = new List<string>();
            List<string> maxOpressList = new List<string>();
            List<string> pressureList = new List<string>();
            List<string> maxOtempList = new List<string>();
            List<string> minOtempList = new List<string>();
            List<string> consizeList = new List<string>();
            List<string> numOfPlateLDF = new List<string>();
            List<string> plateThickLDF = new List<string>();
            // A product that passes the name and plant tests but has no plate count list is
            // downgraded to non-standard. Then no per-size rows are built, and the summary values
            // come from the plant data.
            if (isStandard)
            {
                numOfPlateList = query_DEN.getPlateNumberList(false, "", heatType, productName, true, "Auto", "Auto", "Auto", "Auto", "Auto", false, false, false);
                if (numOfPlateList.Count == 0) { isStandard = false; }
            }
            //Standard
            if (isStandard)
            {
                // For standard products, every list below is read by the same index as
                // numOfPlateList in the row loops. Each must therefore hold at least as many
                // entries as numOfPlateList, in matching order.
                numOfPlateList = query_DEN.getPlateNumberList(false, "", heatType, productName, true, "Auto", "Auto", "Auto", "Auto", "Auto", false, false, false);
                plateNumList = query_DEN.getValueListformFilter(true, productName, "", "DorreviaCode");
                plateModelList = query_DEN.getValueListformFilter(true, productName, "", "DEConcept");
                maxOpressList = query_DEN.getValueListformFilter(true, productName, "", "MaxOpress");
                // XB products have two pressure values per size. Equal values show once and
                // different ones show as "a / b"; for example, 16 and 16 give "16", while 16 and
                // 10 give "16 / 10". MaxOpress2 must have at least as many entries as MaxOpress.
                if (productName.Contains("XB"))
                {
                    List<string> maxOpress2List = query_DEN.getValueListformFilter(true, productName, "", "MaxOpress2");
                    for (int nop = 0; nop < maxOpressList.Count; nop++)
                    {
                        if (maxOpressList[nop] == maxOpress2List[nop])
                        {
                            pressureList.Add(maxOpressList[nop]);
                        }
                        else
                        {
                            pressureList.Add($"{maxOpressList[nop]} / {maxOpress2List[nop]}");
                        }
                    }
                }
                else
                {
                    pressureList.AddRange(maxOpressList);
                }
                maxOtempList = query_DEN.getValueListformFilter(true, productName, "", "MaxOtemp");
                minOtempList = query_DEN.getValueListformFilter(true, productName, "", "MinOtemp");
                consizeList = query_DEN.getValueListformFilter(true, productName, "", "ConSize");
                plateThickLDF = query_DEN.getValueListformFilter(true, productName, "", "PlateThickness");
                // For XG products, plant-specific concept, pressure and temperature lists are also
                // read. They are passed as the second list to onlyOneValuesinList below, so a
                // summary value appears only when the standard and plant data agree.
                if (heatType == "XG")
                {
                    numOfPlateLDF = query_DEN.getValueListformFilter(false, productName, plantName, "DEConcept");
                    plateNumFormular = query_DEN.getValueListformFilter(false, productName, plantName, "MaxOpress");
                    codeList = query_DEN.getValueListformFilter(false, productName, plantName, "MaxOtemp");
                    languageList = query_DEN.getValueListformFilter(false, productName, plantName, "MinOtemp");
                }
            }
            else
            {
                // Non-standard products take their concept, pressure and temperature lists from
                // this plant's data only. They feed the summary values of the formula row, since
                // no per-size rows are built.
                plateModelList = query_DEN.getValueListformFilter(false, productName, plantName, "DEConcept");
                pressureList = query_DEN.getValueListformFilter(false, productName, plantName, "MaxOpress");
                maxOtempList = query_DEN.getValueListformFilter(false, productName, plantName, "MaxOtemp");
                minOtempList = query_DEN.getValueListformFilter(false, productName, plantName, "MinOtemp");
            }
            // Each summary cell shows the shared value only when every entry agrees, and is empty
            // otherwise. For example, pressures ["16","16"] show "16", while ["16","25"] leave the
            // cell empty. Temperature needs both the max and min lists to agree, and shows as "max
            // / min", such as "150 / -10".
            string plateModel = onlyOneValuesinList(plateModelList, numOfPlateLDF) ? plateModelList[0] : "";
            string pressure = onlyOneValuesinList(pressureList, plateNumFormular) ? pressureList[0] : "";
            string temperature = onlyOneValuesinList(maxOtempList, codeList) && onlyOneValuesinList(minOtempList, languageList) ? $"{maxOtempList[0]} / {minOtempList[0]}" : "";
            string npassLang = "Npass";
            string nopLang = "Nop";
            // These strings serve twice: first as header labels in row 1, then as working cells
            // for later rows. After the header row is added, the branches overwrite them with
            // per-row values.
            string codeLang = _resHeat.GetString("DorreviaCode");
            StringBuilder sbTemp;
            sbTemp = new StringBuilder();
            sbTemp.Append(_resHeat.GetString("Dimension"));
            string dimLang = "\n(mm)";
            string maxOpressLang = getMaxOpressLanguage();
            string maxOtempLang = $"{_resHeat.GetString("DesignTemp")} (C)";
            StringBuilder sbWeight = new StringBuilder();
            string weightLang = _resHeat.GetString("Weight");
            sbWeight.Append(weightLang);
            sbWeight.Append(" ");
            sbWeight.Append("\n(kg)");
            weightLang = sbWeight.ToString();
            string deConceptLang = _resHeat.GetString("DEConcept");
            // The label under the table explains the "coef" used in the formula cells below, such
            // as "coef * Nop + E0": it reads as the localized plate thickness plus profile height.
            lblTechDimAState.Text = $@"coef = {_resHeat.GetString("PlateThickness")} + {_resHeat.GetString("ProfileHeight")}";
            // Cell Data
            DataTable dt = new DataTable();
            // Working cells shared by all layouts. The letter-named strings are reused with
            // different meanings per branch, first as column labels and then as formula or value
            // cells, so each branch resets the ones it uses.
            int[] tempIntArr = new int[4];
            int x = 0;
            int y = 0;
            string A2heoc = "";
            string B2 = "";
            string C2 = "";
            string D2 = "";
            string E2 = "";
            string F2 = "";
            string G2 = "";
            string H2 = "";
            string singleTemp = "";
            // XB61 or XB66 table
            if (productName.Contains("XB")) { 
                // The XB61 and XB66 layout has one drawing dimension, A, placed after the code
                // column. Its header reads as the localized "Dimension" text with " A " and "(mm)"
                // on a new line.
                if (productName.Contains("XB61") || productName.Contains("XB66"))
                {
                    if (hasDrawing) {
                        addDataTableColumns(dt, 8);
                    } else
                    {
                        addDataTableColumns(dt, 9);
                    }
                    A2heoc = "";
                    if (hasDrawing) {
                        sbTemp.Append(" A ");
                        sbTemp.Append(dimLang);
                        A2heoc = sbTemp.ToString();
                    }
                    string[] row1 = !hasDrawing ? new string[] { npassLang, nopLang, codeLang, maxOpressLang, maxOtempLang, weightLang, deConceptLang } : new string[] { npassLang, nopLang, codeLang, A2heoc, maxOpressLang, maxOtempLang, weightLang, deConceptLang };
                    dt.Rows.Add(row1);
                    npassLang = passNum.ToString();
                    nopLang = "";
                    codeLang = "";
                    if (hasDrawing) {
                        B2 = query_DENCh.getValueformCharactInfo(plantName, productName, "ProductName", "DimensionE0");
                        // In the formula row, A shows "coef * Nop + E0" using the product's
                        // DimensionE0 value, or just "coef * Nop" when that value is empty.
                        A2heoc = B2 != "" ? $"coef * Nop + {B2}" : "coef * Nop";
                    }
                    weightLang = "";
                    string[] row2 = !hasDrawing ? new string[] { npassLang, nopLang, codeLang, pressure, temperature, weightLang, plateModel } : new string[] { npassLang, nopLang, codeLang, A2heoc, pressure, temperature, weightLang, plateModel };
                    dt.Rows.Add(row2);
                    // One row per entry in the plate count list. x + y is the total plate count;
                    // for example, "12/13" gives 25. It selects the A dimension and the weight
                    // through the E0/E1 and W0/W1 characteristics at this row's plate thickness.
                    for (int nop = 0; nop < numOfPlateList.Count; nop++)
                    {
                        singleTemp = numOfPlateList[nop];
                        tempIntArr = getPlateNumformText(singleTemp);
                        x = tempIntArr[0];
                        y = tempIntArr[1];
                        npassLang = passNum.ToString();
                        nopLang = numOfPlateList[nop];
                        codeLang = plateNumList[nop];
                        if (hasDrawing) {
                            A2heoc = query_DENCh.getValueformCharactInfo(plantName, productName, x + y, plateThickLDF[nop], "DimensionE0", "DimensionE1").ToString();
                        }
                        maxOpressLang = pressureList[nop];
                        maxOtempLang = $"{maxOtempList[nop]} / {minOtempList[nop]}";
                        weightLang = query_DENCh.getValueformCharactInfo(plantName, productName, x + y, plateThickLDF[nop], "W0", "W1").ToString();
                        deConceptLang = plateModelList[nop];
                        string[] row3 = !hasDrawing ? new string[] { npassLang, nopLang, codeLang, maxOpressLang, maxOtempLang, weightLang, deConceptLang } : new string[] { npassLang, nopLang, codeLang, A2heoc, maxOpressLang, maxOtempLang, weightLang, deConceptLang };
                        dt.Rows.Add(row3);
                    }
                }
                else
                {
                    // Other XB products get dimensions A to F with a drawing. A and B hold fixed
                    // product values in every row, C and D mostly do too, E follows the plate
                    // count, and F holds the connection length.
                    if (hasDrawing) {
                        addDataTableColumns(dt, 13);
                    } else
                    {
                        addDataTableColumns(dt, 7);
                    }
                    A2heoc = ""; B2 = ""; C2 = ""; D2 = ""; E2 = ""; F2 = "";
                    // The four fixed dimensions are read once, and only when a drawing exists.
                    // Without one they stay empty and are not used in the seven-column rows.
                    string A3 = hasDrawing ? query_DENCh.getValueformCharactInfo(plantName, productName, "ProductName", "DimensionA") : "";
                    string B3 = hasDrawing ? query_DENCh.getValueformCharactInfo(plantName, productName, "ProductName", "DimensionB") : "";
                    string C3 = hasDrawing ? query_DENCh.getValueformCharactInfo(plantName, productName, "ProductName", "DimensionC") : "";
                    string D3 = hasDrawing ? query_DENCh.getValueformCharactInfo(plantName, productName, "ProductName", "DimensionD") : "";
                    if (hasDrawing) {
                        sbTemp.Append(" A ");
                        sbTemp.Append(dimLang);
                        A2heoc = sbTemp.ToString();
                        B2 = A2heoc.Replace(" A ", " B ");
                        // XB70 labels its C column "C/C1/C2/C3". All other XB products label it
                        // "C".
                        if (productName.Contains("XB70")) { C2 = A2heoc.Replace(" A ", " C/C1/C2/C3 "); }
                        else { C2 = A2heoc.Replace(" A ", " C ");}
                        D2 = A2heoc.Replace(" A ", " D ");
                        E2 = A2heoc.Replace(" A ", " E ");
                        F2 = A2heoc.Replace(" A ", " F ");
                    }
                    string[] row1 = !hasDrawing ? new string[] { npassLang, nopLang, codeLang, maxOpressLang, maxOtempLang, weightLang, deConceptLang } : new string[] { npassLang, nopLang, codeLang, A2heoc, B2, C2, D2, E2, F2, maxOpressLang, maxOtempLang, weightLang, deConceptLang };
                    dt.Rows.Add(row1);
                    npassLang = passNum.ToString();
                    nopLang = "";
                    codeLang = "";
                    if (hasDrawing) {
                        // XB12 leaves C and D blank in the formula row, because its C and D values
                        // can differ by size; see the per-row override below. Other XB products
                        // show the fixed DimensionC and DimensionD values.
                        if (productName.Contains("XB12"))
                        {
                            C2 = "";
                            D2 = "";
                        }
                        else
                        {
                            C2 = C3;
                            D2 = D3;
                        }
                        string tempStr = query_DENCh.getValueformCharactInfo(plantName, productName, "ProductName", "DimensionE0");
                        E2 = tempStr != "" ? $"coef * Nop + {tempStr}" : "coef * Nop";
                        F2 = "";
                    }
                    weightLang = "";
                    string[] row2 = !hasDrawing ? new string[] { npassLang, nopLang, codeLang, pressure, temperature, weightLang, plateModel } : new string[] { npassLang, nopLang, codeLang, A3, B3, C2, D2, E2, F2, pressure, temperature, weightLang, plateModel };
                    dt.Rows.Add(row2);
                    for (int nop = 0; nop < numOfPlateList.Count; nop++)
                    {
                        singleTemp = numOfPlateList[nop];
                        tempIntArr = getPlateNumformText(singleTemp);
                        x = tempIntArr[0];
                        y = tempIntArr[1];
                        npassLang = passNum.ToString();
                        nopLang = numOfPlateList[nop];
                        codeLang = plateNumList[nop];
                        string rowC3 = C3;
                        string rowD3 = D3;
                        if (hasDrawing) {
                            // For XB12 rows whose connection size starts with "G 1", C and D are
                            // set to 235 and 65. All other rows keep the product's fixed C and D.
                            // consizeList must have an entry for every plate count row.
                            if ((productName.Contains("XB12")) && (consizeList[nop].StartsWith("G 1"))) {
                                rowC3 = 235.ToString();
                                rowD3 = 65.ToString();
                            }
                            E2 = query_DENCh.getValueformCharactInfo(plantName, productName, x + y, plateThickLDF[nop], "DimensionE0", "DimensionE1").ToString();
                            // F is looked up from this row's code through the ConLength filter, so
                            // it depends on the code and not on the plate count.
                            F2 = query_DEN.getFilterItemsBasedCode(codeLang, heatType, "ConLength");
                        }
                        maxOpressLang = pressureList[nop];
                        maxOtempLang = $"{maxOtempList[nop]} / {minOtempList[nop]}";
                        weightLang = query_DENCh.getValueformCharactInfo(plantName, productName, x + y, plateThickLDF[nop], "W0", "W1").ToString();
                        deConceptLang = plateModelList[nop];
                        string[] rown = !hasDrawing ? new string[] { npassLang, nopLang, codeLang, maxOpressLang, maxOtempLang, weightLang, deConceptLang } : new string[] { npassLang, nopLang, codeLang, A3, B3, rowC3, rowD3, E2, F2, maxOpressLang, maxOtempLang, weightLang, deConceptLang };
                        dt.Rows.Add(rown);
                    }
                }
            }
            // XGC table
            else if (productName.Contains("XGC"))
            {
                if (hasDrawing) {
                    addDataTableColumns(dt, 9);
                } else
                {
                    addDataTableColumns(dt, 7);
                }
                A2heoc = "";
                B2 = "";
                if (hasDrawing) {
                    sbTemp.Append(" A ");
                    sbTemp.Append(dimLang);
                    A2heoc = sbTemp.ToString();
                    B2 = A2heoc.Replace(" A ", " C ");
                }
                string[] row1 = !hasDrawing ? new string[] { npassLang, nopLang, codeLang, maxOpressLang, maxOtempLang, weightLang, deConceptLang } : new string[] { npassLang, nopLang, codeLang, A2heoc, B2, maxOpressLang, maxOtempLang, weightLang, deConceptLang };
                dt.Rows.Add(row1);
                npassLang = passNum.ToString();
                nopLang = "";
                codeLang = "";
                if (hasDrawing) {
                    string tempStr = query_DENCh.getValueformCharactInfo(plantName, productName, "ProductName", "DimensionA");
                    A2heoc = tempStr != "" ? $"coef * Nop + {tempStr}" : "coef * Nop";
                    B2 = "";
                }
                weightLang = "";
                string[] row2 = !hasDrawing ? new string[] { npassLang, nopLang, codeLang, pressure, temperature, weightLang, plateModel } : new string[] { npassLang, nopLang, codeLang, A2heoc, B2, pressure, temperature, weightLang, plateModel };
                dt.Rows.Add(row2);
                for (int nop = 0; nop < numOfPlateList.Count; nop++)
                {
                    singleTemp = numOfPlateList[nop];
                    tempIntArr = getPlateNumformText(singleTemp);
                    x = tempIntArr[0];
                    y = tempIntArr[1];
                    npassLang = passNum.ToString();
                    nopLang = numOfPlateList[nop];
                    codeLang = plateNumList[nop];
                    if (hasDrawing) {
                        // XGC rows use x, the first count, where the other layouts use x + y. The
                        // weight below also comes from getSTXGCWeight with x, not from the W0/W1
                        // characteristic.
                        A2heoc = query_DENCh.getValueformCharactInfopThick(plantName, productName, x , "", "DimensionA").ToString();
                        B2 = query_DENCh.getValueformCharactInfo(plantName, productName, x , "DimensionC").ToString();
                    }
                    maxOpressLang = pressureList[nop];
                    maxOtempLang = $"{maxOtempList[nop]} / {minOtempList[nop]}";
                    weightLang = (query_DEN.getSTXGCWeight(productName, x)).ToString();
                    deConceptLang = plateModelList[nop];
                    string[] row3 = !hasDrawing ? new string[] { npassLang, nopLang, codeLang, maxOpressLang, maxOtempLang, weightLang, deConceptLang } : new string[] { npassLang, nopLang, codeLang, A2heoc, B2, maxOpressLang, maxOtempLang, weightLang, deConceptLang };
                    dt.Rows.Add(row3);
                }
            }
            // XGM, XGF or XGS
            else
            {
                // The XGM, XGF, XGS and remaining layouts share these fixed dimension values, read
                // once when a drawing exists. fishCode is filled only for names containing "XGF"
                // and feeds getTMDimensionL.
                string B3 = "";
                string C3 = "";
                string D3 = "";
                string E3 = "";
                string G3 = "";
                string L3 = "";
                string fishCode = productName.Contains("XGF") ? query_DENCh.getValueformCharactInfo(plantName, productName, "ProductName", "PlateCode") : "";
                if (hasDrawing) {
                    B3 = query_DENCh.getValueformCharactInfo(plantName, productName, "ProductName", "DimensionB");
                    C3 = query_DENCh.getValueformCharactInfo(plantName, productName, "ProductName", "DimensionC");
                    D3 = query_DENCh.getValueformCharactInfo(plantName, productName, "ProductName", "DimensionD");
                    E3 = query_DENCh.getValueformCharactInfo(plantName, productName, "ProductName", "DimensionE");
                    G3 = query_DENCh.getValueformCharactInfo(plantName, productName, "ProductName", "DimensionG");
                    L3 = query_DENCh.getValueformCharactInfo(plantName, productName, "ProductName", "DimensionLmax");
                }
                // XGM032 shows B, C, D, E, G and H. The variable F2 carries the " G " label. Only
                // H varies by size: it is "coef * Nop + H0" in the formula row, and the H0/H1
                // characteristic at x + y in the size rows.
                if (productName.Contains("XGM032"))
                {
                    if (hasDrawing) {
                        addDataTableColumns(dt, 13);
                    } else
                    {
                        addDataTableColumns(dt, 7);
                    }
                    if (hasDrawing) {
                        sbTemp.Append(" B ");
                        sbTemp.Append(dimLang);
                        B2 = sbTemp.ToString();
                        C2 = B2.Replace(" B ", " C ");
                        D2 = B2.Replace(" B ", " D ");
                        E2 = B2.Replace(" B ", " E ");
                        F2 = B2.Replace(" B ", " G ");
                        H2 = B2.Replace(" B ", " H ");
                    }
                    string[] row1 = !hasDrawing ? new string[] { npassLang, nopLang, codeLang, maxOpressLang, maxOtempLang, weightLang, deConceptLang } : new string[] { npassLang, nopLang, codeLang, B2, C2, D2, E2, F2, H2, maxOpressLang, maxOtempLang, weightLang, deConceptLang };
                    dt.Rows.Add(row1);
                    npassLang = passNum.ToString();
                    nopLang = "";
                    codeLang = "";
                    if (hasDrawing) {
                        string tempStr = query_DENCh.getValueformCharactInfo(plantName, productName, "ProductName", "DimensionH0");
                        H2 = tempStr != "" ? $"coef * Nop + {tempStr}" : "coef * Nop";
                    }
                    weightLang = "";
                    string[] row2 = !hasDrawing ? new string[] { npassLang, nopLang, codeLang, pressure, temperature, weightLang, plateModel } : new string[] { npassLang, nopLang, codeLang, B3, C3, D3, E3, G3, H2, pressure, temperature, weightLang, plateModel };
                    dt.Rows.Add(row2);
                    // Size rows are added only for standard products. Non-standard ones end with
                    // the label and formula rows, since numOfPlateList is empty for them anyway.
                    if (isStandard)
                    {
                        for (int nop = 0; nop < numOfPlateList.Count; nop++)
                        {
                            singleTemp = numOfPlateList[nop];
                            tempIntArr = getPlateNumformText(singleTemp);
                            x = tempIntArr[0];
                            y = tempIntArr[1];
                            npassLang = passNum.ToString();
                            nopLang = numOfPlateList[nop];
                            codeLang = plateNumList[nop];
                            if (hasDrawing) {
                                H2 = query_DENCh.getValueformCharactInfo(plantName, productName, x + y, "", "DimensionH0", "DimensionH1").ToString();
                            }
                            maxOpressLang = pressureList[nop];
                            maxOtempLang = $"{maxOtempList[nop]} / {minOtempList[nop]}";
                            weightLang = query_DENCh.getValueformCharactInfo(plantName, productName, x + y, "", "W0", "W1").ToString();
                            deConceptLang = plateModelList[nop];
                            string[] row3 = !hasDrawing ? new string[] { npassLang, nopLang, codeLang, maxOpressLang, maxOtempLang, weightLang, deConceptLang } : new string[] { npassLang, nopLang, codeLang, B3, C3, D3, E3, G3, H2, maxOpressLang, maxOtempLang, weightLang, deConceptLang };
                            dt.Rows.Add(row3);
                        }
                    }
                }
                else if (productName.Contains("XGM050"))
                {
                    if (hasDrawing) {
                        addDataTableColumns(dt, 15);
                    } else
                    {
                        addDataTableColumns(dt, 7);
                    }
                    string F2max = "";
                    string F2min = "";
                    // The thickness list comes from the standard data or this plant's data,
                    // matching the isStandard choice. It must hold an entry for every row index
                    // used below.
                    List<string> plateThickValueList = isStandard ? query_DEN.getValueListformFilter(true, productName, "", "PlateThickness") : query_DEN.getValueListformFilter(false, productName, plantName, "PlateThickness");
                    if (hasDrawing) {
                        sbTemp.Append(" A ");
                        sbTemp.Append(dimLang);
                        A2heoc = sbTemp.ToString();
                        F2max = A2heoc.Replace(" A ", " Amax ");
                        F2min = A2heoc.Replace(" A ", " Amin ");
                        B2 = A2heoc.Replace(" A ", " B ");
                        C2 = A2heoc.Replace(" A ", " C ");
                        D2 = A2heoc.Replace(" A ", " D ");
                        E2 = A2heoc.Replace(" A ", " E ");
                        F2 = A2heoc.Replace(" A ", " G ");
                        G2 = A2heoc.Replace(" A ", " Lmax ");
                    }
                    string[] row1 = !hasDrawing ? new string[] { npassLang, nopLang, codeLang, maxOpressLang, maxOtempLang, weightLang, deConceptLang } : new string[] { npassLang, nopLang, codeLang, F2min, F2max, B2, C2, D2, E2, F2, G2, maxOpressLang, maxOtempLang, weightLang, deConceptLang };
                    dt.Rows.Add(row1);
                    npassLang = passNum.ToString();
                    nopLang = "";
                    codeLang = "";
                    if (hasDrawing) {
                        F2min = "(coef - 0.15) * Nop + 2";
                        F2max = "coef * Nop + 2";
                    }
                    weightLang = "";
                    string[] row2 = !hasDrawing ? new string[] { npassLang, nopLang, codeLang, pressure, temperature, weightLang, plateModel } : new string[] { npassLang, nopLang, codeLang, F2min, F2max, B3, C3, D3, E3, G3, L3, pressure, temperature, weightLang, plateModel };
                    dt.Rows.Add(row2);
                    if (isStandard)
                    {
                        for (int nop = 0; nop < numOfPlateList.Count; nop++)
                        {
                            singleTemp = numOfPlateList[nop];
                            tempIntArr = getPlateNumformText(singleTemp);
                            x = tempIntArr[0];
                            y = tempIntArr[1];
                            npassLang = passNum.ToString();
                            nopLang = numOfPlateList[nop];
                            codeLang = plateNumList[nop];
                            if (hasDrawing) {
                                double aValue = query_DENCh.getValueformCharactInfopThick(plantName, productName, x + y, plateThickValueList[nop], "DimensionA");
                                // Worked example: a DimensionA value of 100 at 40 plates gives
                                // Amin = 100 - 0.15 * 40 + 2 = 96 and Amax = 100 + 2 = 102.
                                F2min = (aValue - 0.15 * (x + y) + 2).ToString();
                                F2max = (aValue + 2).ToString();
                            }
                            maxOpressLang = pressureList[nop];
                            maxOtempLang = $"{maxOtempList[nop]} / {minOtempList[nop]}";
                            weightLang = query_DENCh.getValueformCharactInfo(plantName, productName, x + y, "", "W0", "W1").ToString();
                            deConceptLang = plateModelList[nop];
                            string[] row3 = !hasDrawing ? new string[] { npassLang, nopLang, codeLang, maxOpressLang, maxOtempLang, weightLang, deConceptLang } : new string[] { npassLang, nopLang, codeLang, F2min, F2max, B3, C3, D3, E3, G3, L3, maxOpressLang, maxOtempLang, weightLang, deConceptLang };
                            dt.Rows.Add(row3);
                        }
                    }
                }
                else if ((productName.Contains("XGF") && passNum == 1) || (productName.Contains("XGS")))
                {
                    if (hasDrawing) {
                        addDataTableColumns(dt, 15);
                    } else
                    {
                        addDataTableColumns(dt, 7);
                    }
                    string F2max = "";
                    string F2min = "";
                    List<string> plateThickValueList = isStandard ? query_DEN.getValueListformFilter(true, productName, "", "PlateThickness")
                        : query_DEN.getValueListformFilter(false, productName, plantName, "PlateThickness");
                    if (hasDrawing) {
                        sbTemp.Append(" A ");
                        sbTemp.Append(dimLang);
                        A2heoc = sbTemp.ToString();
                        F2max = A2heoc.Replace(" A ", " Amax ");
                        F2min = A2heoc.Replace(" A ", " Amin ");
                        B2 = A2heoc.Replace(" A ", " B ");
                        C2 = A2heoc.Replace(" A ", " C ");
                        D2 = A2heoc.Replace(" A ", " D ");
                        F2 = A2heoc.Replace(" A ", " G ");
                        H2 = A2heoc.Replace(" A ", " H ");
                        G2 = A2heoc.Replace(" A ", " Lmax ");
                    }
                    string[] row1 = !hasDrawing ? new string[] { npassLang, nopLang, codeLang, maxOpressLang, maxOtempLang, weightLang, deConceptLang } : new string[] { npassLang, nopLang, codeLang, F2min, F2max, B2, C2, D2, F2, H2, G2, maxOpressLang, maxOtempLang, weightLang, deConceptLang };
                    dt.Rows.Add(row1);
                    npassLang = passNum.ToString();
                    nopLang = "";
                    codeLang = "";
                    if (hasDrawing) {
                        // Unlike XGM050, the range has no "+ 2". For example, DimensionA 100 at 40
                        // plates gives Amin 94 and Amax 100 in the size rows.
                        F2max = "(coef - 0.15) * Nop";
                        F2min = "coef * Nop";
                        string tempStr = query_DENCh.getValueformCharactInfo(plantName, productName, "ProductName", "DimensionH0");
                        H2 = tempStr != "" ? $"coef * Nop + {tempStr}" : "coef * Nop";
                        G2 = "";
                    }
                    weightLang = "";
                    string[] row2 = !hasDrawing ? new string[] { npassLang, nopLang, codeLang, pressure, temperature, weightLang, plateModel } : new string[] { npassLang, nopLang, codeLang, F2max, F2min, B3, C3, D3, G3, H2, G2, pressure, temperature, weightLang, plateModel };
                    dt.Rows.Add(row2);
                    if (isStandard)
                    {
                        for (int nop = 0; nop < numOfPlateList.Count; nop++)
                        {
                            singleTemp = numOfPlateList[nop];
                            tempIntArr = getPlateNumformText(singleTemp);
                            x = tempIntArr[0];
                            y = tempIntArr[1];
                            npassLang = passNum.ToString();
                            nopLang = numOfPlateList[nop];
                            codeLang = plateNumList[nop];
                            if (hasDrawing) {
                                double aValue = query_DENCh.getValueformCharactInfopThick(plantName, productName, x + y, plateThickValueList[nop], "DimensionA");
                                F2max = (aValue - 0.15 * (x + y)).ToString();
                                F2min = aValue.ToString();
                                H2 = query_DENCh.getValueformCharactInfo(plantName, productName, x + y, "", "DimensionH0", "DimensionH1").ToString();
                            }
                            // The Lmax value is computed for every size row, with or without a
                            // drawing, from the product, fish code, channel part, total plates,
                            // plant, thickness and connection size. Without a drawing it is not
                            // shown, since the seven-column row leaves it out.
                            G2 = query_DEN.getTMDimensionL(productName, fishCode, channelType, x + y, plantName, 1, plateThickValueList[nop], consizeList[nop]).ToString();
                            maxOpressLang = pressureList[nop];
                            maxOtempLang = $"{maxOtempList[nop]} / {minOtempList[nop]}";
                            weightLang = query_DENCh.getValueformCharactInfo(plantName, productName, x + y, "", "W0", "W1").ToString();
                            deConceptLang = plateModelList[nop];
                            string[] row3 = !hasDrawing ? new string[] { npassLang, nopLang, codeLang, maxOpressLang, maxOtempLang, weightLang, deConceptLang } : new string[] { npassLang, nopLang, codeLang, F2max, F2min, B3, C3, D3, G3, H2, G2, maxOpressLang, maxOtempLang, weightLang, deConceptLang };
                            dt.Rows.Add(row3);
                        }
                    }
                }
                else if (productName.Contains("XGF") && passNum == 2) // XGF 2 pass
                {
                    if (hasDrawing) {
                        addDataTableColumns(dt, 16);
                    } else
                    {
                        addDataTableColumns(dt, 7);
                    }
                    string F2max = "";
                    string F2min = "";
                    List<string> plateThickValueList = isStandard ? query_DEN.getValueListformFilter(true, productName, "", "PlateThickness")
                        : query_DEN.getValueListformFilter(false, productName, plantName, "PlateThickness");
                    if (hasDrawing) {
                        sbTemp.Append(" A ");
                        sbTemp.Append(dimLang);
                        A2heoc = sbTemp.ToString();
                        F2max = A2heoc.Replace(" A ", " Amax ");
                        F2min = A2heoc.Replace(" A ", " Amin ");
                        B2 = A2heoc.Replace(" A ", " B ");
                        C2 = A2heoc.Replace(" A ", " C ");
                        D2 = A2heoc.Replace(" A ", " D ");
                        E2 = A2heoc.Replace(" A ", " E ");
                        F2 = A2heoc.Replace(" A ", " G ");
                        H2 = A2heoc.Replace(" A ", " H ");
                        G2 = A2heoc.Replace(" A ", " Lmax ");
                    }
                    string[] row1 = !hasDrawing ? new string[] { npassLang, nopLang, codeLang, maxOpressLang, maxOtempLang, weightLang, deConceptLang } : new string[] { npassLang, nopLang, codeLang, F2min, F2max, B2, C2, D2, E2, F2, H2, G2, maxOpressLang, maxOtempLang, weightLang, deConceptLang };
                    dt.Rows.Add(row1);
                    npassLang = passNum.ToString();
                    nopLang = "";
                    codeLang = "";
                    if (hasDrawing) {
                        F2min = "(coef - 0.15) * Nop";
                        F2max = "coef * Nop";
                        string tempStr = query_DENCh.getValueformCharactInfo(plantName, productName, "ProductName", "DimensionH0");
                        H2 = tempStr != "" ? $"coef * Nop + {tempStr}" : "coef * Nop";
                        G2 = "";
                    }
                    weightLang = "";
                    string[] row2 = !hasDrawing ? new string[] { npassLang, nopLang, codeLang, pressure, temperature, weightLang, plateModel } : new string[] { npassLang, nopLang, codeLang, F2min, F2max, B3, C3, D3, E3, G3, H2, G2, pressure, temperature, weightLang, plateModel };
                    dt.Rows.Add(row2);
                    if (isStandard)
                    {
                        for (int nop = 0; nop < numOfPlateList.Count; nop++)
                        {
                            singleTemp = numOfPlateList[nop];
                            tempIntArr = getPlateNumformText(singleTemp);
                            x = tempIntArr[0];
                            y = tempIntArr[1];
                            npassLang = passNum.ToString();
                            nopLang = numOfPlateList[nop];
                            codeLang = plateNumList[nop];
                            if (hasDrawing) {
                                double aValue = query_DENCh.getValueformCharactInfopThick(plantName, productName, x + y, plateThickValueList[nop], "DimensionA");
                                // Same range rule as the 1-pass layout: DimensionA minus 0.15 per
                                // plate for Amin, DimensionA itself for Amax.
                                F2min = (aValue - 0.15 * (x + y)).ToString();
                                F2max = aValue.ToString();
                                H2 = query_DENCh.getValueformCharactInfo(plantName, productName, x + y, "", "DimensionH0", "DimensionH1").ToString();
                                G2 = query_DEN.getTMDimensionL(productName, fishCode, channelType, x + y, plantName, 1, plateThickValueList[nop], consizeList[nop]).ToString();
                            }
                            maxOpressLang = pressureList[nop];
                            maxOtempLang = $"{maxOtempList[nop]} / {minOtempList[nop]}";
                            weightLang = query_DENCh.getValueformCharactInfo(plantName, productName, x + y, "", "W0", "W1").ToString();
                            deConceptLang = plateModelList[nop];
                            string[] row3 = !hasDrawing ? new string[] { npassLang, nopLang, codeLang, maxOpressLang, maxOtempLang, weightLang, deConceptLang } : new string[] { npassLang, nopLang, codeLang, F2min, F2max, B3, C3, D3, E3, G3, H2, G2, maxOpressLang, maxOtempLang, weightLang, deConceptLang };
                            dt.Rows.Add(row3);
                        }
                    }
                }
                else
                {
                    if (hasDrawing) {
                        addDataTableColumns(dt, 14);
                    } else
                    {
                        addDataTableColumns(dt, 7);
                    }
                    if (hasDrawing) {
                        sbTemp.Append(" A ");
                        sbTemp.Append(dimLang);
                        A2heoc = sbTemp.ToString();
                        B2 = A2heoc.Replace(" A ", " B ");
                        C2 = A2heoc.Replace(" A ", " C ");
                        D2 = A2heoc.Replace(" A ", " D ");
                        E2 = A2heoc.Replace(" A ", " E ");
                        F2 = A2heoc.Replace(" A ", " F ");
                        G2 = A2heoc.Replace(" A ", " Lmax ");
                    }
                    string[] row1 = !hasDrawing ? new string[] { npassLang, nopLang, codeLang, maxOpressLang, maxOtempLang, weightLang, deConceptLang } : new string[] { npassLang, nopLang, codeLang, A2heoc, B2, C2, D2, E2, F2, G2, maxOpressLang, maxOtempLang, weightLang, deConceptLang };
                    dt.Rows.Add(row1);
                    npassLang = passNum.ToString();
                    nopLang = "";
                    codeLang = "";
                    if (hasDrawing) {
                        A2heoc = "coef * Nop";
                    }
                    weightLang = "";
                    string[] row2 = !hasDrawing ? new string[] { npassLang, nopLang, codeLang, pressure, temperature, weightLang, plateModel } : new string[] { npassLang, nopLang, codeLang, A2heoc, B3, C3, D3, E3, G3, L3, pressure, temperature, weightLang, plateModel };
                    dt.Rows.Add(row2);
                    if (isStandard)
                    {
                        for (int nop = 0; nop < numOfPlateList.Count; nop++)
                        {
                            singleTemp = numOfPlateList[nop];
                            tempIntArr = getPlateNumformText(singleTemp);
                            x = tempIntArr[0];
                            y = tempIntArr[1];
                            npassLang = passNum.ToString();
                            nopLang = numOfPlateList[nop];
                            codeLang = plateNumList[nop];
                            if (hasDrawing) {
                                A2heoc = query_DENCh.getValueformCharactInfopThick(plantName, productName, x + y, "", "DimensionA").ToString();
                            }
                            maxOpressLang = pressureList[nop];
                            maxOtempLang = $"{maxOtempList[nop]} / {minOtempList[nop]}";
                            weightLang = query_DENCh.getValueformCharactInfo(plantName, productName, x + y, "", "W0", "W1").ToString();
                            deConceptLang = plateModelList[nop];
                            string[] row3 = !hasDrawing ? new string[] { npassLang, nopLang, codeLang, maxOpressLang, maxOtempLang, weightLang, deConceptLang } : new string[] { npassLang, nopLang, codeLang, A2heoc, B3, C3, D3, E3, G3, L3, maxOpressLang, maxOtempLang, weightLang, deConceptLang };
                            dt.Rows.Add(row3);
                        }
                    }
                }
            }
            // Every layout adds the label row and the formula row, so rows 0 and 1 always exist
            // here. Row 0 is frozen and tripled in height with wrapping for the multi-line labels,
            // and row 1 is doubled for the formula texts. The first two columns are 50 pixels wide
            // and the rest 60.
            dgvTechDimInfo.DataSource = dt;
            dgvTechDimInfo.Rows[0].Frozen = true;
            for (int i = 0; i < dgvTechDimInfo.Columns.Count; i++)
            {
                dgvTechDimInfo.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                if ((i == 0) || (i == 1))
                {
                    dgvTechDimInfo.Columns[i].Width = 50;
                }
                else
                {
                    dgvTechDimInfo.Columns[i].Width = 60;
                }
            }
            dgvTechDimInfo.Rows[0].Height = dgvTechDimInfo.Rows[0].Height * 3;
            dgvTechDimInfo.Rows[0].DefaultCellStyle.BackColor = SystemColors.Control;
            dgvTechDimInfo.Rows[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgvTechDimInfo.Rows[1].Height = dgvTechDimInfo.Rows[1].Height * 2;
            dgvTechDimInfo.Rows[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
        }
        #endregion

        /// <summary>
        /// Fills the connection grid from entries of the form "type;size;length". XB products get
        /// four columns (type, size, an empty material cell, length). Others get three, with the
        /// length dropped. Each entry needs at least three fields for XB and two otherwise.
        /// </summary>
        private void ShowConnection(string productName, string plantName)
        {
            List<string> connectionList = new List<string>();
            connectionList = query_DEN.getConnValueListformFilter(productName, plantName);
            // typeLang holds the "connSize" label and connTLang holds "connType". The header row
            // lists type first, so the first column holds the first field of each entry.
            string typeLang = _resHeat.GetString("connSize");
            string connTLang = _resHeat.GetString("connType");
            string connMLang = _resHeat.GetString("connMaterial");
            DataTable dt = new DataTable();
            if (productName.Contains("XB"))
            {
                addDataTableColumns(dt, 4);
                string connLLang = $"{_resHeat.GetString("connLength")} (mm)";
                string[] row1 = new string[] { connTLang, typeLang, connMLang, connLLang };
                dt.Rows.Add(row1);
                for (int i = 0; i < connectionList.Count; i++)
                {
                    string[] arrTemp = connectionList[i].Split(';');
                    connTLang = arrTemp[0];
                    typeLang = arrTemp[1];
                    connLLang = arrTemp[2];
                    row1 = new string[] { connTLang, typeLang, "", connLLang };
                    dt.Rows.Add(row1);
                }
            }
            else
            {
                addDataTableColumns(dt, 3);
                string[] row1 = new string[] { connTLang, typeLang, connMLang };
                dt.Rows.Add(row1);
                for (int i = 0; i < connectionList.Count; i++)
                {
                    string[] arrTemp = connectionList[i].Split(';');
                    connTLang = arrTemp[0];
                    typeLang = arrTemp[1];
                    row1 = new string[] { connTLang, typeLang, "" };
                    dt.Rows.Add(row1);

                }
            }
            dgvTechConnection.DataSource = dt;
            dgvTechConnection.Rows[0].Frozen = true;
            // The first column is 100 pixels wide, the XB length column 140, and the rest 120.
            // ShowDetailInformation sets the grid's own width afterwards, 500 for XB and 360
            // otherwise.
            for (int i = 0; i < dgvTechConnection.Columns.Count; i++)
            {
                dgvTechConnection.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                if (i == 0)
                {
                    dgvTechConnection.Columns[i].Width = 100;
                }
                else if (productName.Contains("XB") && i == dgvTechConnection.Columns.Count - 1)
                {
                    dgvTechConnection.Columns[i].Width = 140;
                }
                else
                {
                    dgvTechConnection.Columns[i].Width = 120;
                }
            }
            dgvTechConnection.Rows[0].DefaultCellStyle.BackColor = SystemColors.Control;
            dgvTechConnection.Rows[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
        }

        /// <summary>
        /// Fills two grids. The first lists plate variants: component entries for standard XG or
        /// XGS plates, otherwise rows built by getPlateDataList for each channel and pass. The
        /// second lists one geometry row per channel, plus an extra row for double-wall plates.
        /// </summary>
        private void ShowPlateData(string productName, string plantName)
        {
            string plateType = query_DENCh.getPlateTypeFromProduct(plantName, productName, "PlateType");//Unit from part info
            string heatType = query_DEN.heatType(plateType);
            // Whether the plate has a standard bill of materials at this plant. Only for XG and
            // XGS does this choose between the component list and the per-channel rows.
            bool isStandard = query_DEN.hasResultBOM(plantName, plateType, 1, false, false, "Auto");
            List<string> channelTypeList = query_DEN.getChannelList(false, false, "", heatType, plateType, 1, "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", "Auto", plantName, "Auto", false, false, 1);//XG
            // An empty channel list gets one empty channel, so both loops below still run once and
            // produce rows for the plate as a whole.
            if (channelTypeList.Count == 0) { channelTypeList.Add(""); }
            bool isFishBone = query_DENCh.getValueformCharactInfo(plantName, productName, "ProductName", "isFishBone") == "1";
            // For fishbone plates that list all of M, H and L, the M channel is removed, so only H
            // and L get rows in both grids.
            if (isFishBone && channelTypeList.Contains("M") && channelTypeList.Contains("H") && channelTypeList.Contains("L"))
            {
                channelTypeList.Remove("M");
            }
            DataTable dt = new DataTable();
            List<string> codeLangList = new List<string>();
            List<string> descLangList = new List<string>();
            List<string> typeLangList = new List<string>();
            List<string> npassLangList = new List<string>();
            List<string> thickLangList = new List<string>();
            List<string> materialLangList = new List<string>();
            List<string> pressureLangList = new List<string>();
            List<string> weightLangList = new List<string>();
            List<string> availableLangList = new List<string>();
            List<string> stOrTmLangList = new List<string>();
            // Each list starts with its localized header, so index 0 of every list forms the label
            // row. The data rows appended later line up by index across the lists used for the
            // seven-column table.
            codeLangList.Add(_resHeat.GetString("Code"));
            descLangList.Add(_resHeat.GetString("Description"));
            typeLangList.Add(_resHeat.GetString("Type"));
            npassLangList.Add("Npass");
            thickLangList.Add(_resHeat.GetString("PlateThickness") + "\n(mm)");
            materialLangList.Add(_resHeat.GetString("plateMaterial"));
            pressureLangList.Add(getMaxOpressLanguage());
            weightLangList.Add(_resHeat.GetString("Weight") + "\n" + "(kg)");
            availableLangList.Add(_resHeat.GetString("Available") + "/\n" + _resHeat.GetString("Obsolete") + "?");
            stOrTmLangList.Add("Standard/\nTailorMade/\nBoth");
            if (heatType == "XG" || heatType == "XGS")
            {
                if (isStandard)
                {
                    List<string> pdMList = query_DEN.getValueListfromComponentInfo(plateType, plantName, "Plate");
                    addDataTableColumns(dt, 9);
                    // Standard XG and XGS rows come from component entries with at least six
                    // ';'-separated fields: code, description, type, material, thickness and
                    // weight. The material and thickness filter the pressure and availability
                    // lookups.
                    string[] row1 = new string[] { codeLangList[0], descLangList[0], typeLangList[0], materialLangList[0], thickLangList[0], pressureLangList[0], weightLangList[0], availableLangList[0], stOrTmLangList[0] };
                    dt.Rows.Add(row1);
                    for (int i = 0; i < pdMList.Count; i++)
                    {
                        string[] tempArr = pdMList[i].Split(';');//row1 has title
                        string platethickness = tempArr[4];
                        string platematerial = tempArr[3];
                        List<string> maxOpressTempList = query_DEN.getTechnicalDataList(heatType, plantName, "MaxOpress", plateType, "Auto", "Auto", "Auto", platethickness, platematerial);
                        // All pressure values for this thickness and material are joined with "/",
                        // for example ["10","16"] gives "10/16". An empty result gives an empty
                        // cell.
                        string maxOpressValue = maxOpressTempList.Count > 0 ? maxOpressTempList[0] : "";
                        for (int t = 1; t < maxOpressTempList.Count; t++)
                        {
                            maxOpressValue = $"{maxOpressValue}/{maxOpressTempList[t]}";
                        }
                        List<string> connSizeDecList = query_DEN.getTechnicalDataList(heatType, plantName, "DEConcept", plateType, "Auto", "Auto", "Auto", platethickness, platematerial);
                        // A plate is marked obsolete only when its concept list holds exactly one
                        // value, "Obsolete". For example, ["Obsolete","Service"] shows as
                        // available.
                        string ifObsolete = connSizeDecList.Count == 1 && (connSizeDecList.Contains("Obsolete")) ? _resHeat.GetString("Obsolete") : _resHeat.GetString("Available");
                        row1 = new string[] { tempArr[0], tempArr[1], tempArr[2], tempArr[3], tempArr[4], maxOpressValue, tempArr[5], ifObsolete, getSTorTMValue(productName, plantName) };
                        dt.Rows.Add(row1);
                    }
                    dgvTechPlateDataM.DataSource = dt;
                    dgvTechPlateDataM.Rows[0].Frozen = true;
                    for (int i = 0; i < dgvTechPlateDataM.Columns.Count; i++)
                    {
                        dgvTechPlateDataM.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        // The nine columns get widths by position: 65 for description, type,
                        // thickness and weight, 120 for material, and 80 for code, pressure,
                        // availability and the Standard/TailorMade column.
                        if ((i == 1) || (i == 2) || (i == 4) || (i == 6))
                        {
                            dgvTechPlateDataM.Columns[i].Width = 65;
                        }
                        else if (i == 3)
                        {
                            dgvTechPlateDataM.Columns[i].Width = 120;
                        }
                        else if (i == 5 || i == 7 || i == 0 || i == 8)
                        {
                            dgvTechPlateDataM.Columns[i].Width = 80;
                        }
                    }
                }
                else
                {
                    // Each channel contributes its pass-1 rows and, when the characteristic data
                    // say that channel has a two-pass variant, its pass-2 rows. Every row is a
                    // seven-field string split back into the column lists.
                    for (int i = 0; i < channelTypeList.Count; i++)
                    {
                        string channelType = channelTypeList[i];
                        int passNum = 1;
                        List<string> resultList = getPlateDataList(heatType, plateType, channelType, plantName, passNum, productName);
                        for (int j = 0; j < resultList.Count; j++)
                        {
                            string[] rowTemp = resultList[j].Split(';');
                            typeLangList.Add(rowTemp[0]);
                            npassLangList.Add(rowTemp[1]);
                            thickLangList.Add(rowTemp[2]);
                            materialLangList.Add(rowTemp[3]);
                            pressureLangList.Add(rowTemp[4]);
                            availableLangList.Add(rowTemp[5]);
                            stOrTmLangList.Add(rowTemp[6]);
                        }
                        bool hasTwoPass = query_DENCh.getValueformCharactInfoHave2Pass(plantName, plateType, channelType);
                        if (hasTwoPass)
                        {
                            passNum = 2;
                            resultList = getPlateDataList(heatType, plateType, channelType, plantName, passNum, productName);
                            for (int j = 0; j < resultList.Count; j++)
                            {
                                string[] rowTemp = resultList[j].Split(';');
                                typeLangList.Add(rowTemp[0]);
                                npassLangList.Add(rowTemp[1]);
                                thickLangList.Add(rowTemp[2]);
                                materialLangList.Add(rowTemp[3]);
                                pressureLangList.Add(rowTemp[4]);
                                availableLangList.Add(rowTemp[5]);
                                stOrTmLangList.Add(rowTemp[6]);
                            }
                        }
                    }
                    addDataTableColumns(dt, 7);
                    for (int i = 0; i < typeLangList.Count; i++)
                    {
                        string[] row1 = new string[] { typeLangList[i], npassLangList[i], thickLangList[i], materialLangList[i], pressureLangList[i], availableLangList[i], stOrTmLangList[i] };
                        dt.Rows.Add(row1);
                    }
                    dgvTechPlateDataM.DataSource = dt;
                    dgvTechPlateDataM.Rows[0].Frozen = true;
                    for (int i = 0; i < dgvTechPlateDataM.Columns.Count; i++)
                    {
                        dgvTechPlateDataM.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        if ((i == 0) || (i == 1))
                        {
                            dgvTechPlateDataM.Columns[i].Width = 50;
                        }
                        else
                        {
                            dgvTechPlateDataM.Columns[i].Width = 120;
                        }
                    }
                }
            }
            else
            {
                // Heat types other than XG and XGS always use the per-channel rows, whether or not
                // a standard bill of materials exists.
                for (int i = 0; i < channelTypeList.Count; i++)
                {
                    string channelType = channelTypeList[i];
                    int passNum = 1;
                    List<string> resultList = getPlateDataList(heatType, plateType, channelType, plantName, passNum, productName);
                    for (int j = 0; j < resultList.Count; j++)
                    {
                        string[] rowTemp = resultList[j].Split(';');
                        typeLangList.Add(rowTemp[0]);
                        npassLangList.Add(rowTemp[1]);
                        thickLangList.Add(rowTemp[2]);
                        materialLangList.Add(rowTemp[3]);
                        pressureLangList.Add(rowTemp[4]);
                        availableLangList.Add(rowTemp[5]);
                        stOrTmLangList.Add(rowTemp[6]);
                    }
                    bool hasTwoPass = query_DENCh.getValueformCharactInfoHave2Pass(plantName, plateType, channelType);
                    if (hasTwoPass)
                    {
                        passNum = 2;
                        resultList = getPlateDataList(heatType, plateType, channelType, plantName, passNum, productName);
                        for (int j = 0; j < resultList.Count; j++)
                        {
                            string[] rowTemp = resultList[j].Split(';');
                            typeLangList.Add(rowTemp[0]);
                            npassLangList.Add(rowTemp[1]);
                            thickLangList.Add(rowTemp[2]);
                            materialLangList.Add(rowTemp[3]);
                            pressureLangList.Add(rowTemp[4]);
                            availableLangList.Add(rowTemp[5]);
                            stOrTmLangList.Add(rowTemp[6]);
                        }
                    }
                }
                addDataTableColumns(dt, 7);
                for (int i = 0; i < typeLangList.Count; i++)
                {
                    string[] row1 = new string[] { typeLangList[i], npassLangList[i], thickLangList[i], materialLangList[i], pressureLangList[i], availableLangList[i], stOrTmLangList[i] };
                    dt.Rows.Add(row1);
                }
                dgvTechPlateDataM.DataSource = dt;
                dgvTechPlateDataM.Rows[0].Frozen = true;
                for (int i = 0; i < dgvTechPlateDataM.Columns.Count; i++)
                {
                    dgvTechPlateDataM.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    if ((i == 0) || (i == 1))
                    {
                        dgvTechPlateDataM.Columns[i].Width = 50;
                    }
                    else
                    {
                        dgvTechPlateDataM.Columns[i].Width = 120;
                    }
                }
            }
            // All three branches leave a label row at index 0. It is doubled in height and wrapped
            // for the two-line labels.
            dgvTechPlateDataM.Rows[0].Height = dgvTechPlateDataM.Rows[0].Height * 2;
            dgvTechPlateDataM.Rows[0].DefaultCellStyle.BackColor = SystemColors.Control;
            dgvTechPlateDataM.Rows[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // The geometry grid has one row per channel. Min/max plate counts come for pass 1 from
            // the channel's pass-1 product, and for pass 2 from its pass-2 product, or "No" when
            // the channel has no two-pass variant.
            dt = new DataTable();
            string typel = _resHeat.GetString("Type");
            string mnopl = "Min/Max Nop\n(1 pass)";
            string mxnopl = "Min/Max Nop\n(2 pass)";
            string profilel = _resHeat.GetString("PlateProfile");
            string areal = _resHeat.GetString("Area") + "\n(m2)";
            string lengthl = _resHeat.GetString("Length") + "\n(m)";
            string widthl = _resHeat.GetString("Width") + "\n(m)";
            string phl = _resHeat.GetString("ProfileHeight") + "\n(mm)";
            string pdl = _resHeat.GetString("holeDiameter") + "\n(mm)";
            string cornerRadiusl = _resHeat.GetString("cornerRadius") + "\n(mm)";
            string vol1l = _resHeat.GetString("ChVolume") + "1\n(L)";
            string vol2l = _resHeat.GetString("ChVolume") + "2\n(L)";
            addDataTableColumns(dt, 12);
            string[] row = new string[] { typel, mnopl, mxnopl, profilel, areal, lengthl, widthl, phl, pdl, cornerRadiusl, vol1l, vol2l };
            dt.Rows.Add(row);

            for (int i = 0; i < channelTypeList.Count; i++)
            {
                typel = channelTypeList[i];
                string mainProductName = query_DEN.getProductName(plateType, typel, 1);
                // Double-wall plates are read at a wall thickness of "0.3" for this row. A second
                // row at "0.2" follows below with its own counts, area, profile height and
                // volumes.
                if (plateType.Contains("Double wall"))
                {
                    string wThick = "0.3";
                    mnopl = $"{query_DENCh.getValueformCharactInfo(plantName, mainProductName, "ProductName", wThick, "PNMinRef")}/{query_DENCh.getValueformCharactInfo(plantName, mainProductName, "ProductName", wThick, "PNMaxRef")}";
                    if (query_DENCh.getValueformCharactInfoHave2Pass(plantName, plateType, typel))
                    {
                        string mainProductName2 = query_DEN.getProductName(plateType, typel, 2);
                        mxnopl = $"{query_DENCh.getValueformCharactInfo(plantName, mainProductName2, "ProductName", wThick, "PNMinRef")}/{query_DENCh.getValueformCharactInfo(plantName, mainProductName2, "ProductName", wThick, "PNMaxRef")}";
                    }
                    else { mxnopl = "No"; }
                }
                else
                {
                    mnopl = $"{query_DENCh.getValueformCharactInfo(plantName, mainProductName, "ProductName", "PNMinRef")}/{query_DENCh.getValueformCharactInfo(plantName, mainProductName, "ProductName", "PNMaxRef")}";
                    if (query_DENCh.getValueformCharactInfoHave2Pass(plantName, plateType, typel))
                    {
                        string mainProductName2 = query_DEN.getProductName(plateType, typel, 2);
                        mxnopl = $"{query_DENCh.getValueformCharactInfo(plantName, mainProductName2, "ProductName", "PNMinRef")}/{query_DENCh.getValueformCharactInfo(plantName, mainProductName2, "ProductName", "PNMaxRef")}";
                    }
                    else { mxnopl = "No"; }
                }
                // The profile is the same for every channel, "Fishbone" or "Dimple", taken from
                // the product's isFishBone characteristic.
                profilel = isFishBone ? _resHeat.GetString("Fishbone") : _resHeat.GetString("Dimple");
                areal = query_DENCh.getValueformCharactInfo(plantName, mainProductName, "ProductName", "Area");
                if (plateType.Contains("XGM"))
                {
                    // For XGM plates, the shown area is the stored value times 0.76, with three
                    // decimals; for example "1.000" gives "0.760". A value that does not parse as
                    // a number leaves the cell empty.
                    try { areal = (Convert.ToDouble(areal) * 0.76).ToString("F3"); } catch { areal = ""; }
                }
                lengthl = query_DENCh.getValueformCharactInfo(plantName, mainProductName, "ProductName", "Height");
                widthl = query_DENCh.getValueformCharactInfo(plantName, mainProductName, "ProductName", "Width");
                phl = query_DENCh.getValueformCharactInfo(plantName, mainProductName, "ProductName", "ProfileHeight");
                double[] pdArray = new double[2];
                pdArray = query_DENCh.getValueformCharactInfoPortDiameter(plantName, mainProductName, "ProductName");
                // A port diameter pair that differs shows as "a / b", and an equal pair shows
                // once.
                if (pdArray[0] != pdArray[1])
                {
                    pdl = $"{pdArray[0].ToString()} / {pdArray[1].ToString()}";
                }
                else
                {
                    pdl = pdArray[0].ToString();
                }
                cornerRadiusl = query_DENCh.getValueformCharactInfo(plantName, mainProductName, "ProductName", "ConnerRadius");
                vol1l = query_DENCh.getValueformCharactInfo(plantName, mainProductName, "ProductName", "Vol1");
                vol2l = query_DENCh.getValueformCharactInfo(plantName, mainProductName, "ProductName", "Vol2");
                row = new string[] { typel, mnopl, mxnopl, profilel, areal, lengthl, widthl, phl, pdl, cornerRadiusl, vol1l, vol2l };
                dt.Rows.Add(row);
                if (plateType.Contains("Double wall"))
                {
                    string wThick = "0.2";
                    mnopl = $"{query_DENCh.getValueformCharactInfo(plantName, mainProductName, "ProductName", wThick, "PNMinRef")}/{query_DENCh.getValueformCharactInfo(plantName, mainProductName, "ProductName", wThick, "PNMaxRef")}";
                    if (query_DENCh.getValueformCharactInfoHave2Pass(plantName, plateType, typel))
                    {
                        string mainProductName2 = query_DEN.getProductName(plateType, typel, 2);
                        mxnopl = $"{query_DENCh.getValueformCharactInfo(plantName, mainProductName2, "ProductName", wThick, "PNMinRef")}/{query_DENCh.getValueformCharactInfo(plantName, mainProductName2, "ProductName", wThick, "PNMaxRef")}";
                    }
                    else { mxnopl = "No"; }
                    areal = query_DENCh.getValueformCharactInfo(plantName, mainProductName, "ProductName", wThick, "Area");
                    phl = query_DENCh.getValueformCharactInfo(plantName, mainProductName, "ProductName", wThick, "ProfileHeight");
                    vol1l = query_DENCh.getValueformCharactInfo(plantName, mainProductName, "ProductName", wThick, "Vol1");
                    vol2l = query_DENCh.getValueformCharactInfo(plantName, mainProductName, "ProductName", wThick, "Vol2");
                    row = new string[] { typel, mnopl, mxnopl, profilel, areal, lengthl, widthl, phl, pdl, cornerRadiusl, vol1l, vol2l };
                    dt.Rows.Add(row);
                }
            }
            // The first two columns, type and the pass-1 counts, are 50 pixels wide, and the other
            // ten are 60. The label row is doubled in height and wrapped.
            dgvTechPlateData.DataSource = dt;
            dgvTechPlateData.Rows[0].Frozen = true;
            for (int i = 0; i < dgvTechPlateData.Columns.Count; i++)
            {
                dgvTechPlateData.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                if ((i == 0) || (i == 1))
                {
                    dgvTechPlateData.Columns[i].Width = 50;
                }
                else
                {
                    dgvTechPlateData.Columns[i].Width = 60;
                }
            }
            dgvTechPlateData.Rows[0].Height = dgvTechPlateData.Rows[0].Height * 2;
            dgvTechPlateData.Rows[0].DefaultCellStyle.BackColor = SystemColors.Control;
            dgvTechPlateData.Rows[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
        }

        /// <summary>
        /// Fills the frame grid from component entries of the plate type. Each entry must hold at
        /// least nine ';'-separated fields, shown in their stored order under the nine labels. The
        /// grid is shown only for names starting with XG other than XGC.
        /// </summary>
        private void ShowFrameData(string productName, string plantName)
        {
            string plateType = query_DENCh.getPlateTypeFromProduct(plantName, productName, "PlateType");//Unit from part info
            List<string> frameList = query_DEN.getValueListfromComponentInfo(plateType, plantName, "Frame");
            DataTable dt = new DataTable();
            addDataTableColumns(dt, 9);
            string[] row1 = new string[] { _resHeat.GetString("Code"), "Npass", "MinNop", "MaxNop", $"{_resHeat.GetString("PlateThickness")}\n(mm)", getMaxOpressLanguage(), _resHeat.GetString("connType"), _resHeat.GetString("Dimension") + " L\n(mm)", _resHeat.GetString("Weight") + "\n(kg)" };
            dt.Rows.Add(row1);
            for (int i = 0; i < frameList.Count; i++)
            {
                string[] tempRow = frameList[i].Split(';');
                row1 = new string[] { tempRow[0], tempRow[1], tempRow[2], tempRow[3], tempRow[4], tempRow[5], tempRow[6], tempRow[7], tempRow[8] };
                dt.Rows.Add(row1);
            }
            dgvTechFrameData.DataSource = dt;
            dgvTechFrameData.Rows[0].Frozen = true;
            for (int i = 0; i < dgvTechFrameData.Columns.Count; i++)
            {
                dgvTechFrameData.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                if (i == 1 || i == 2 || i == 3)
                {
                    dgvTechFrameData.Columns[i].Width = 80;
                }
                else if (i == 6)
                {
                    dgvTechFrameData.Columns[i].Width = 160;
                }
                else
                {
                    dgvTechFrameData.Columns[i].Width = 100;
                }
            }
            dgvTechFrameData.Rows[0].Height = dgvTechFrameData.Rows[0].Height * 2;
            dgvTechFrameData.Rows[0].DefaultCellStyle.BackColor = SystemColors.Control;
            dgvTechFrameData.Rows[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
        }

        /// <summary>
        /// Fills the gasket grid from component entries of the plate type. The design temperature
        /// comes from the max/min queries for each gasket material, shown as "max / min". The
        /// stored fields are reordered so that field 2 comes first and fields 0 and 1 follow.
        /// </summary>
        private void ShowGasketData(string productName, string plantName)
        {
            string plateType = query_DENCh.getPlateTypeFromProduct(plantName, productName, "PlateType");//Unit from part info
            string heatType = query_DEN.heatType(productName);
            List<string> gasketList = query_DEN.getValueListfromComponentInfo(plateType, plantName, "Gasket");
            DataTable dt = new DataTable();
            addDataTableColumns(dt, 7);
            string[] row1 = new string[] { _resHeat.GetString("Gasket"), _resHeat.GetString("Code"), _resHeat.GetString("Channel"), _resHeat.GetString("gasketMaterial"), _resHeat.GetString("GasketAttachment"), _resHeat.GetString("DesignTemp"), _resHeat.GetString("Weight") + "\n(kg)" };
            dt.Rows.Add(row1);
            for (int i = 0; i < gasketList.Count; i++)
            {
                string[] tempRow = gasketList[i].Split(';');
                // The gasket material, field 3, filters the temperature query, so each gasket row
                // gets the limits of its own material.
                double maxOtemp = query_DEN.getMaxMinOTemp(false, heatType, plantName, plateType, "MaxOtemp", "", tempRow[3]);
                string maxOtempValue = maxOtemp.ToString();
                double minOtemp = query_DEN.getMaxMinOTemp(false, heatType, plantName, plateType, "MinOtemp", "", tempRow[3]);
                string minOtempValue = minOtemp.ToString();
                string designTempValue =  $"{maxOtempValue} / {minOtempValue}";
                row1 = new string[] { tempRow[2], tempRow[0], tempRow[1], tempRow[3], tempRow[4], designTempValue, tempRow[5] };
                dt.Rows.Add(row1);
            }
            dgvTechGasketData.DataSource = dt;
            dgvTechGasketData.Rows[0].Frozen = true;
            for (int i = 0; i < dgvTechGasketData.Columns.Count; i++)
            {
                dgvTechGasketData.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                if (i == 0)
                {
                    dgvTechGasketData.Columns[i].Width = 100;
                }
                else
                {
                    dgvTechGasketData.Columns[i].Width = 80;
                }
            }
            dgvTechGasketData.Rows[0].Height = dgvTechGasketData.Rows[0].Height * 2;
            dgvTechGasketData.Rows[0].DefaultCellStyle.BackColor = SystemColors.Control;
            dgvTechGasketData.Rows[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Any row whose channel column equals "Gasket ring", ignoring case, is doubled in
            // height and wrapped. The label row is checked too, since its third cell holds the
            // localized "Channel" text.
            foreach (DataGridViewRow row in dgvTechGasketData.Rows)
            {
                if (row.Cells[2].Value.ToString().ToUpper() == "Gasket ring".ToUpper())
                {
                    row.Height = row.Height * 2;
                    row.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                }
            }
        }
        /// <summary>
        /// Returns plate rows as
        /// "channel;pass;thickness;material;pressure;availability;Standard-or-TailorMade" for one
        /// channel and pass. Rows multiply: each thickness times each material times each pressure
        /// times each concept value. For example, 2 thicknesses, 2 materials, 1 pressure and 1
        /// concept give 4 rows.
        /// </summary>
        private List<string> getPlateDataList(string hexType, string plateType, string channelType, string plantValue, int passNum, string productName)
        {
            List<string> resultList = new List<string>();
            List<string> platethicknessList = query_DEN.getTechnicalDataList(hexType, plantValue, "PlateThickness", plateType, channelType, passNum.ToString(), "Auto", "Auto", "Auto");
            for (int i = 0; i < platethicknessList.Count; i++)
            {
                string platethickness = platethicknessList[i];
                List<string> platematerialList = query_DEN.getTechnicalDataList(hexType, plantValue, "PlateMaterial", plateType, channelType, passNum.ToString(), "Auto", platethickness, "Auto");
                List<string> tempMaxOpList = query_DEN.getTechnicalDataList(hexType, plantValue, "MaxOpress", plateType, channelType, passNum.ToString(), "Auto", platethickness, "Auto");
                if (hexType == "XB")
                {
                    // XB70 pressures are paired with their MaxOpress2 value at the same index, or
                    // with the first one when that list is shorter. For example, ["16","25"] and
                    // ["10"] give "16 / 10" and "25 / 10". The MaxOpress2 list must hold at least
                    // one value.
                    if (plateType.Contains("XB70"))
                    {
                        List<string> tempMaxOpList2 = query_DEN.getTechnicalDataList(hexType, plantValue, "MaxOpress2", plateType, channelType, passNum.ToString(), "Auto", platethickness, "Auto");
                        List<string> resultArrTemp = new List<string>();
                        for (int j = 0; j < tempMaxOpList.Count; j++)
                        {
                            string tMax2 = tempMaxOpList2.Count > j ? tempMaxOpList2[j] : tempMaxOpList2[0];
                            resultArrTemp.Add($"{tempMaxOpList[j]} / {tMax2}");
                        }
                        tempMaxOpList = resultArrTemp;
                    }
                }
                for (int j = 0; j < platematerialList.Count; j++)
                {
                    string platematerial = platematerialList[j];
                    for (int z = 0; z < tempMaxOpList.Count; z++)
                    {
                        string maxOpress = tempMaxOpList[z];
                        List<string> connSizeList = query_DEN.getTechnicalDataList(hexType, plantValue, "DEConcept", plateType, channelType, passNum.ToString(), maxOpress, platethickness, platematerial);
                        for (int t = 0; t < connSizeList.Count; t++)
                        {
                            // Each concept value becomes a localized availability word, so two
                            // concept values for the same combination give two rows that differ
                            // only in that column.
                            string connSize = getDeliveryConValue(connSizeList[t]);
                            resultList.Add($"{channelType};{passNum.ToString()};{platethickness};{platematerial};{maxOpress};{connSize};{getSTorTMValue(productName, plantValue)}");
                        }
                    }
                }
            }
            return resultList;
        }

        /// <summary>
        /// "Obsolete" and "Service" map to their localized words. Any other value, including an
        /// empty one, maps to the localized "Available".
        /// </summary>
        private string getDeliveryConValue(string deliveryCon)
        {
            if (deliveryCon == "Obsolete")
            {
                return _resHeat.GetString("Obsolete");
            }
            if (deliveryCon == "Service")
            {
                return _resHeat.GetString("Service");
            }
            return _resHeat.GetString("Available");
        }

        /// <summary>
        /// The rules apply in order. A name containing "TR", an XGS product, a product for which
        /// isElnovexProduct is true, or one found only in the plant data is "TailorMade". One found
        /// only in the standard data is "Standard". One found in both, or in neither, is "Both".
        /// Contains("TR") matches "TR" anywhere in the name.
        /// </summary>
        private string getSTorTMValue(string productName, string plantValue)
        {
            string result = "Both";
            string heatType = query_DEN.heatType(productName);
            // Both flags test the same name: isStandard checks the standard data and isOtherPlant
            // checks this plant's data. Each counts the returned product name entries.
            bool isStandard = query_DEN.getValueListformFilter(true, productName, "", "ProductName").Count > 0;
            bool isOtherPlant = query_DEN.getValueListformFilter(false, productName, plantValue, "ProductName").Count > 0;
            if (productName.Contains("TR") || heatType == "XGS" || query_DEN.isElnovexProduct(heatType, productName) || (!isStandard && isOtherPlant))
            {
                result = "TailorMade";
            }
            else if (isStandard && !isOtherPlant)
            {
                result = "Standard";
            }
            return result;
        }

        /// <summary>
        /// The labels and grids are toggled together. The Excel export checks each grid's Visible
        /// flag to decide whether to print its title.
        /// </summary>
        private void SetFrameGasketVisible(bool isVisible)
        {
            lblTechFrameData.Visible = isVisible;
            dgvTechFrameData.Visible = isVisible;
            lblTechGasketData.Visible = isVisible;
            dgvTechGasketData.Visible = isVisible;
        }
        #endregion

        #region Additional event
        /// <summary>
        /// A click on the empty panel closes the tree picker without changing the product.
        /// </summary>
        private void panelTechData_Click(object sender, EventArgs e)
        {
            treeViewTechProduct.Hide();
        }

        /// <summary>
        /// The combo box holds only the current product, so clicking it opens the tree as the real
        /// picker and gives it focus. A node click then selects and closes it.
        /// </summary>
        private void cbTechProductName_Click(object sender, EventArgs e)
        {
            treeViewTechProduct.Show();
            treeViewTechProduct.Select();
        }

        /// <summary>
        /// Redraws the tables when the user picks another plant. It reuses the last hasDrawing
        /// value and skips the call while the product handler is refilling the list. The "Kamnik"
        /// fallback applies only when the plant box is hidden.
        /// </summary>
        private void cbTechPlant_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!plantwithProductTextChange)
            {
                string productName = cbTechProductName.Text;
                string plantName = cbTechPlant.Visible ? cbTechPlant.Text : "Kamnik";
                if (productName != "")
                {
                    ShowDetailInformation(productName, plantName, hasDrawing);
                }
            }
        }
        #endregion

        #region Print excel / AUTOCAD
        /// <summary>
        /// Passes the visible texts and grids to ExcelReport. The plant header and value are passed
        /// empty when the plant box is hidden. The frame and gasket titles are passed empty when
        /// their grid is hidden or holds no more than the header row.
        /// </summary>
        private void btnPrintExcel_Click(object sender, EventArgs e)
        {
            string productHeaderName = lblTechProductName.Text;
            string productName = cbTechProductName.Text;
            string plantHeaderNameDim = cbTechPlant.Visible ? lblTechPlant.Text : "";
            string plantValue = cbTechPlant.Visible ? cbTechPlant.Text : "";
            string dimensionName = lblTechDimInfo.Text;
            string connectionName = lblTechConnection.Text;
            string plateName = lblTechPlateData.Text;
            string framedName = dgvTechFrameData.Visible && dgvTechFrameData.Rows.Count > 1 ? lblTechFrameData.Text : "";
            string gasketName = dgvTechGasketData.Visible && dgvTechGasketData.Rows.Count > 1 ? lblTechGasketData.Text : "";
            // The current user name comes from SavingInputsValue and is the first value passed to
            // the report.
            SavingInputsValue sivUserName = new SavingInputsValue();
            string currentUserName = sivUserName.getUserName();
            ExcelReport excelReport = new ExcelReport();
            // The arguments are positional strings and grids. Their order must match
            // ExportDENTechnicalData's parameters, or labels and grids would land in the wrong
            // report sections without any error.
            excelReport.ExportDENTechnicalData(currentUserName, productHeaderName, productName, plantHeaderNameDim,
                plantValue, dimensionName, lblTechDimAState.Text, connectionName, plateName, mtbTechPlateType.Text,
                framedName, gasketName, dimDrawingFile, dgvTechDimInfo, dgvTechConnection, dgvTechPlateDataM,
                dgvTechPlateData, dgvTechFrameData, dgvTechGasketData);
        }
        #endregion

        #region UI definitions
        private IContainer components = null;
        private Panel panelTechData;
        private Label lblTechProductName;
        /// <summary>
        /// Protected, like the plant combo box below, so derived forms can reach it. Its
        /// TextChanged and SelectedIndexChanged events both run the same product handler.
        /// </summary>
        protected ComboBox cbTechProductName;
        protected ComboBox cbTechPlant;
        private Label lblTechPlant;
        private Label lblTechDimInfo;
        private DataGridView dgvTechDimInfo;
        private DataGridView dgvTechFrameData;
        private Label lblTechFrameData;
        private DataGridView dgvTechConnection;
        private Label lblTechConnection;
        private DataGridView dgvTechGasketData;
        private Label lblTechGasketData;
        /// <summary>
        /// This grid holds the plate variant table, with one row per plate code or per
        /// channel/pass/material combination. dgvTechPlateData below holds the per-channel geometry
        /// table.
        /// </summary>
        private DataGridView dgvTechPlateDataM;
        private DataGridView dgvTechPlateData;
        private Label lblTechPlateData;
        private PictureBox picBoxTechDrawing;
        private TreeView treeViewTechProduct;
        private MaskedTextBox mtbTechPlateType;
        private Button btnPrintExcel;
        /// <summary>
        /// Shows the text explaining "coef" that ShowDimensionInfo writes on every product change,
        /// and is exported with the dimension table.
        /// </summary>
        private Label lblTechDimAState;


        /// <summary>
        /// Releases the component container when disposing, then lets the base form dispose its
        /// controls.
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
        /// Creates the controls, applies their layout from the form's resources and wires the
        /// events: panel click, tree node click, print click, plant selection, product text and
        /// selection changes to one handler, product click and form load. All six grids are
        /// read-only, disallow adding and deleting rows, and hide their column headers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormTechnicalData));
            panelTechData = new Panel();
            treeViewTechProduct = new TreeView();
            lblTechDimAState = new Label();
            btnPrintExcel = new Button();
            mtbTechPlateType = new MaskedTextBox();
            picBoxTechDrawing = new PictureBox();
            dgvTechPlateDataM = new DataGridView();
            dgvTechPlateData = new DataGridView();
            lblTechPlateData = new Label();
            dgvTechGasketData = new DataGridView();
            lblTechGasketData = new Label();
            dgvTechFrameData = new DataGridView();
            lblTechFrameData = new Label();
            dgvTechConnection = new DataGridView();
            lblTechConnection = new Label();
            dgvTechDimInfo = new DataGridView();
            lblTechDimInfo = new Label();
            cbTechPlant = new ComboBox();
            lblTechPlant = new Label();
            cbTechProductName = new ComboBox();
            lblTechProductName = new Label();
            panelTechData.SuspendLayout();
            ((ISupportInitialize)picBoxTechDrawing).BeginInit();
            ((ISupportInitialize)dgvTechPlateDataM).BeginInit();
            ((ISupportInitialize)dgvTechPlateData).BeginInit();
            ((ISupportInitialize)dgvTechGasketData).BeginInit();
            ((ISupportInitialize)dgvTechFrameData).BeginInit();
            ((ISupportInitialize)dgvTechConnection).BeginInit();
            ((ISupportInitialize)dgvTechDimInfo).BeginInit();
            SuspendLayout();
            // 
            // panelTechData
            // 
            panelTechData.BackColor = SystemColors.Window;
            panelTechData.Controls.Add(treeViewTechProduct);
            panelTechData.Controls.Add(lblTechDimAState);
            panelTechData.Controls.Add(btnPrintExcel);
            panelTechData.Controls.Add(mtbTechPlateType);
            panelTechData.Controls.Add(picBoxTechDrawing);
            panelTechData.Controls.Add(dgvTechPlateDataM);
            panelTechData.Controls.Add(dgvTechPlateData);
            panelTechData.Controls.Add(lblTechPlateData);
            panelTechData.Controls.Add(dgvTechGasketData);
            panelTechData.Controls.Add(lblTechGasketData);
            panelTechData.Controls.Add(dgvTechFrameData);
            panelTechData.Controls.Add(lblTechFrameData);
            panelTechData.Controls.Add(dgvTechConnection);
            panelTechData.Controls.Add(lblTechConnection);
            panelTechData.Controls.Add(dgvTechDimInfo);
            panelTechData.Controls.Add(lblTechDimInfo);
            panelTechData.Controls.Add(cbTechPlant);
            panelTechData.Controls.Add(lblTechPlant);
            panelTechData.Controls.Add(cbTechProductName);
            panelTechData.Controls.Add(lblTechProductName);
            resources.ApplyResources(panelTechData, "panelTechData");
            panelTechData.Name = "panelTechData";
            panelTechData.Click += panelTechData_Click;
            // 
            // treeViewTechProduct
            // 
            resources.ApplyResources(treeViewTechProduct, "treeViewTechProduct");
            treeViewTechProduct.Name = "treeViewTechProduct";
            treeViewTechProduct.TabStop = false;
            treeViewTechProduct.NodeMouseClick += treeViewTechProduct_NodeMouseClick;
            // 
            // lblTechDimAState
            // 
            resources.ApplyResources(lblTechDimAState, "lblTechDimAState");
            lblTechDimAState.Name = "lblTechDimAState";
            // 
            // btnPrintExcel
            // 
            resources.ApplyResources(btnPrintExcel, "btnPrintExcel");
            btnPrintExcel.Name = "btnPrintExcel";
            btnPrintExcel.UseVisualStyleBackColor = true;
            btnPrintExcel.Click += btnPrintExcel_Click;
            // 
            // mtbTechPlateType
            // 
            mtbTechPlateType.BackColor = SystemColors.Window;
            mtbTechPlateType.BorderStyle = BorderStyle.None;
            resources.ApplyResources(mtbTechPlateType, "mtbTechPlateType");
            mtbTechPlateType.Name = "mtbTechPlateType";
            mtbTechPlateType.TabStop = false;
            // 
            // picBoxTechDrawing
            // 
            resources.ApplyResources(picBoxTechDrawing, "picBoxTechDrawing");
            picBoxTechDrawing.Name = "picBoxTechDrawing";
            picBoxTechDrawing.TabStop = false;
            // 
            // dgvTechPlateDataM
            // 
            dgvTechPlateDataM.AllowDrop = true;
            dgvTechPlateDataM.AllowUserToAddRows = false;
            dgvTechPlateDataM.AllowUserToDeleteRows = false;
            dgvTechPlateDataM.BackgroundColor = SystemColors.Window;
            dgvTechPlateDataM.BorderStyle = BorderStyle.None;
            dgvTechPlateDataM.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvTechPlateDataM.ColumnHeadersVisible = false;
            resources.ApplyResources(dgvTechPlateDataM, "dgvTechPlateDataM");
            dgvTechPlateDataM.Name = "dgvTechPlateDataM";
            dgvTechPlateDataM.ReadOnly = true;
            dgvTechPlateDataM.RowHeadersVisible = false;
            // 
            // dgvTechPlateData
            // 
            dgvTechPlateData.AllowDrop = true;
            dgvTechPlateData.AllowUserToAddRows = false;
            dgvTechPlateData.AllowUserToDeleteRows = false;
            dgvTechPlateData.BackgroundColor = SystemColors.Window;
            dgvTechPlateData.BorderStyle = BorderStyle.None;
            dgvTechPlateData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvTechPlateData.ColumnHeadersVisible = false;
            resources.ApplyResources(dgvTechPlateData, "dgvTechPlateData");
            dgvTechPlateData.Name = "dgvTechPlateData";
            dgvTechPlateData.ReadOnly = true;
            dgvTechPlateData.RowHeadersVisible = false;
            // 
            // lblTechPlateData
            // 
            resources.ApplyResources(lblTechPlateData, "lblTechPlateData");
            lblTechPlateData.Name = "lblTechPlateData";
            // 
            // dgvTechGasketData
            // 
            dgvTechGasketData.AllowDrop = true;
            dgvTechGasketData.AllowUserToAddRows = false;
            dgvTechGasketData.AllowUserToDeleteRows = false;
            dgvTechGasketData.BackgroundColor = SystemColors.Window;
            dgvTechGasketData.BorderStyle = BorderStyle.None;
            dgvTechGasketData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvTechGasketData.ColumnHeadersVisible = false;
            resources.ApplyResources(dgvTechGasketData, "dgvTechGasketData");
            dgvTechGasketData.Name = "dgvTechGasketData";
            dgvTechGasketData.ReadOnly = true;
            dgvTechGasketData.RowHeadersVisible = false;
            // 
            // lblTechGasketData
            // 
            resources.ApplyResources(lblTechGasketData, "lblTechGasketData");
            lblTechGasketData.Name = "lblTechGasketData";
            // 
            // dgvTechFrameData
            // 
            dgvTechFrameData.AllowDrop = true;
            dgvTechFrameData.AllowUserToAddRows = false;
            dgvTechFrameData.AllowUserToDeleteRows = false;
            dgvTechFrameData.BackgroundColor = SystemColors.Window;
            dgvTechFrameData.BorderStyle = BorderStyle.None;
            dgvTechFrameData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvTechFrameData.ColumnHeadersVisible = false;
            resources.ApplyResources(dgvTechFrameData, "dgvTechFrameData");
            dgvTechFrameData.Name = "dgvTechFrameData";
            dgvTechFrameData.ReadOnly = true;
            dgvTechFrameData.RowHeadersVisible = false;
            // 
            // lblTechFrameData
            // 
            resources.ApplyResources(lblTechFrameData, "lblTechFrameData");
            lblTechFrameData.Name = "lblTechFrameData";
            // 
            // dgvTechConnection
            // 
            dgvTechConnection.AllowDrop = true;
            dgvTechConnection.AllowUserToAddRows = false;
            dgvTechConnection.AllowUserToDeleteRows = false;
            dgvTechConnection.BackgroundColor = SystemColors.Window;
            dgvTechConnection.BorderStyle = BorderStyle.None;
            dgvTechConnection.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvTechConnection.ColumnHeadersVisible = false;
            resources.ApplyResources(dgvTechConnection, "dgvTechConnection");
            dgvTechConnection.Name = "dgvTechConnection";
            dgvTechConnection.ReadOnly = true;
            dgvTechConnection.RowHeadersVisible = false;
            // 
            // lblTechConnection
            // 
            resources.ApplyResources(lblTechConnection, "lblTechConnection");
            lblTechConnection.Name = "lblTechConnection";
            // 
            // dgvTechDimInfo
            // 
            dgvTechDimInfo.AllowDrop = true;
            dgvTechDimInfo.AllowUserToAddRows = false;
            dgvTechDimInfo.AllowUserToDeleteRows = false;
            dgvTechDimInfo.BackgroundColor = SystemColors.Window;
            dgvTechDimInfo.BorderStyle = BorderStyle.None;
            dgvTechDimInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvTechDimInfo.ColumnHeadersVisible = false;
            resources.ApplyResources(dgvTechDimInfo, "dgvTechDimInfo");
            dgvTechDimInfo.Name = "dgvTechDimInfo";
            dgvTechDimInfo.ReadOnly = true;
            dgvTechDimInfo.RowHeadersVisible = false;
            // 
            // lblTechDimInfo
            // 
            resources.ApplyResources(lblTechDimInfo, "lblTechDimInfo");
            lblTechDimInfo.Name = "lblTechDimInfo";
            // 
            // cbTechPlant
            // 
            cbTechPlant.BackColor = SystemColors.Window;
            cbTechPlant.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(cbTechPlant, "cbTechPlant");
            cbTechPlant.FormattingEnabled = true;
            cbTechPlant.Name = "cbTechPlant";
            cbTechPlant.TabStop = false;
            cbTechPlant.SelectedIndexChanged += cbTechPlant_SelectedIndexChanged;
            // 
            // lblTechPlant
            // 
            resources.ApplyResources(lblTechPlant, "lblTechPlant");
            lblTechPlant.Name = "lblTechPlant";
            // 
            // cbTechProductName
            // 
            cbTechProductName.BackColor = SystemColors.Window;
            cbTechProductName.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(cbTechProductName, "cbTechProductName");
            cbTechProductName.FormattingEnabled = true;
            cbTechProductName.Name = "cbTechProductName";
            cbTechProductName.TabStop = false;
            cbTechProductName.TextChanged += cbTechProductName_TextChanged;
            cbTechProductName.SelectedIndexChanged += cbTechProductName_TextChanged;
            cbTechProductName.Click += cbTechProductName_Click;
            // 
            // lblTechProductName
            // 
            resources.ApplyResources(lblTechProductName, "lblTechProductName");
            lblTechProductName.Name = "lblTechProductName";
            // 
            // FormTechnicalData
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panelTechData);
            Name = "FormTechnicalData";
            Load += FormTechnicalData_Load;
            panelTechData.ResumeLayout(false);
            panelTechData.PerformLayout();
            ((ISupportInitialize)picBoxTechDrawing).EndInit();
            ((ISupportInitialize)dgvTechPlateDataM).EndInit();
            ((ISupportInitialize)dgvTechPlateData).EndInit();
            ((ISupportInitialize)dgvTechGasketData).EndInit();
            ((ISupportInitialize)dgvTechFrameData).EndInit();
            ((ISupportInitialize)dgvTechConnection).EndInit();
            ((ISupportInitialize)dgvTechDimInfo).EndInit();
            ResumeLayout(false);

        }
        #endregion
    }
}
