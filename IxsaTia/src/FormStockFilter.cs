using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CalculationLibrary;

namespace IxsaTia
{
    public partial class FormStockFilter : Form
    {
        /// <summary>
        /// Warning and normal colours plus the tooltip are set in the constructor; nothing in this
        /// file reads them.
        /// </summary>
        protected System.Drawing.Color WarningBackColor;
        protected System.Drawing.Color NormalTextBoxBackColor;
        protected ToolTip ToolTipInputError;
        private string region;
        /// <summary>
        /// Only stock types listed here are offered in the heat exchanger box. It is read on load
        /// and on every region change, so it must be filled before the form is shown.
        /// </summary>
        public List<string> heatType = new List<string>();

        public FormStockFilter()
        {
            InitializeComponent();
            // Starts as an empty string rather than null, so a reader gets a string even when Find
            // was never pressed.
            SelectedHeatExchanger = "";

            WarningBackColor = System.Drawing.Color.Red;
            NormalTextBoxBackColor = System.Drawing.SystemColors.Window;
            ToolTipInputError = new ToolTip();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public string SelectedHeatExchanger { get; set; }

        public string SelectedApplication { get; set; }

        private void comboBoxLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetResult();
            UpdataFormStockFilterUILanguage();
            // The displayed region text is mapped back through the resources. Any value containing
            // "North" becomes "NAM"; other values are passed to the queries as they stand.
            region = resHeat.GetString(comboBoxLocation.SelectedItem.ToString());
            if (region.Contains("North"))
            {
                region = "NAM";
            }
            List<string> heatTypes = new List<string>();
            List<string> limitedHeatTypes = new List<string>();
            // The query returns every stock type for the region and application; the loop keeps
            // only those also present in heatType, in query order.
            heatTypes = query_RC.getStockPlateList(region, SelectedApplication);
            for (int i = 0; i < heatTypes.Count; i++)
            {
                if (heatType.Contains(heatTypes[i]))
                {
                    limitedHeatTypes.Add(heatTypes[i].ToString());
                }
            }

            // SetComboboxValue appends, so the box is cleared first. Selecting index 0 inside it
            // raises comboBoxHeatExchanger_SelectedIndexChanged, which reads comboBoxLocation.
            comboBoxHeatExchanger.Items.Clear();
            SetComboboxValue(limitedHeatTypes.ToArray(), comboBoxHeatExchanger);
            if (comboBoxHeatExchanger.SelectedItem == null)
            {
                comboBoxPlateNumber.Items.Clear();
                return;
            }

            String tmpType = comboBoxHeatExchanger.SelectedItem.ToString();
            List<string> plateNumList = null;
            plateNumList = query_RC.getStockPlateNumList(region, SelectedApplication, tmpType);
            comboBoxPlateNumber.Items.Clear();
            // "All" must stay at index 0: buttonFind_Click treats index 0 as every plate count and
            // iterates from 1.
            comboBoxPlateNumber.Items.Add(resHeat.GetString("All"));
            SetComboboxValue(plateNumList.ToArray(),comboBoxPlateNumber);
        }

        private void FormStockFilter_Load(object sender, EventArgs e)
        {
            UpdataFormStockFilterUILanguage();
            string[] locationList;
            // Application "H" offers Europe only; every other application also offers North
            // America.
            if (SelectedApplication == "H")
            {
                locationList = new string[] { resHeat.GetString("Europe") };
            }
            else
            {
                locationList = new string[] { resHeat.GetString("Europe"), resHeat.GetString("North America") };
            }

            comboBoxLocation.Items.AddRange(locationList);
            // This raises comboBoxLocation_SelectedIndexChanged, which sets region. The query
            // below uses region, so this assignment must come first.
            comboBoxLocation.SelectedIndex = 0;

            List<string> heatTypes = new List<string>();
            List<string> limitedHeatTypes = new List<string>();
            heatTypes = query_RC.getStockPlateList(region, SelectedApplication);
            for (int i = 0; i < heatTypes.Count; i++)
            {
                if (heatType.Contains(heatTypes[i]))
                {
                    limitedHeatTypes.Add(heatTypes[i].ToString());
                }
            }

            comboBoxHeatExchanger.Items.Clear();
            SetComboboxValue(limitedHeatTypes.ToArray(), comboBoxHeatExchanger);
            if (comboBoxHeatExchanger.SelectedItem == null)
            {
                comboBoxPlateNumber.Items.Clear();
                return;
            }

            String tmpType = comboBoxHeatExchanger.SelectedItem.ToString();
            List<string> plateNumList = null;
            plateNumList = query_RC.getStockPlateNumList(region, SelectedApplication, tmpType);
            comboBoxPlateNumber.Items.Clear();
            comboBoxPlateNumber.Items.Add(resHeat.GetString("All"));
            SetComboboxValue(plateNumList.ToArray(), comboBoxPlateNumber);
        }

        /// <summary>
        /// Appends without clearing. Selects the first item only when the box is not empty;
        /// otherwise the selection is left untouched.
        /// </summary>
        public void SetComboboxValue(string[] comboboxList, ComboBox cbName)
        {
            cbName.Items.AddRange(comboboxList);
            if (cbName.Items.Count > 0)
            {
                cbName.SelectedIndex = 0;
            }
        }

        public void SetHeatExchanger(string[] heatExchangerList)
        {
            comboBoxHeatExchanger.Items.AddRange(heatExchangerList);
            if (comboBoxHeatExchanger.Items.Count > 0)
            {
                comboBoxHeatExchanger.SelectedIndex = 0;
            }
        }

        private void ResetResult()
        {
            dataGridView1.Rows.Clear();
        }


        private void comboBoxHeatExchanger_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetResult();

            String tmpType = comboBoxHeatExchanger.SelectedItem.ToString();

            region = resHeat.GetString(comboBoxLocation.SelectedItem.ToString());

            if (region.Contains("North"))
            {
                region = "NAM";
            }

            List<string> plateNumList = null;
            plateNumList = query_RC.getStockPlateNumList(region, SelectedApplication, tmpType);

            comboBoxPlateNumber.Items.Clear();
            comboBoxPlateNumber.Items.Add(resHeat.GetString("All"));
            SetComboboxValue(plateNumList.ToArray(), comboBoxPlateNumber);
        }

        private void comboBoxPlateNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetResult();
            buttonFind.Focus();
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            ResetResult();
            // Find does nothing until a heat exchanger type is selected.
            if (comboBoxHeatExchanger.SelectedItem != null)
            {

                region = resHeat.GetString(comboBoxLocation.SelectedItem.ToString());

                if (region.Contains("North"))
                {
                    region = "NAM";
                }

                // A plate count gives one row. "All" gives one row per listed count: type A with
                // counts 10 and 20 gives, and SelectedHeatExchanger keeps the last
                // one.
                if (comboBoxPlateNumber.SelectedIndex != 0)
                {
                    SelectedHeatExchanger = comboBoxHeatExchanger.SelectedItem.ToString() + "-" + comboBoxPlateNumber.SelectedItem.ToString();
                    GetStockListNew(SelectedHeatExchanger, region, SelectedApplication);
                }
                else
                {
                    for (int i = 1; i < comboBoxPlateNumber.Items.Count; i++)
                    {
                        SelectedHeatExchanger = comboBoxHeatExchanger.SelectedItem.ToString() + "-" + comboBoxPlateNumber.Items[i].ToString();
                        GetStockListNew(SelectedHeatExchanger, region, SelectedApplication);
                    }
                }
            } 
        }

        /// <summary>
        /// Adds one row for a "type-plates" model key. The cells follow the column order Model,
        /// Code number, Drawing, Connections; ColumnEmpty stays blank and only fills the width.
        /// </summary>
        private void GetStockListNew(string selectHeatExchanger, string region, string application)
        {
            string connect = "";
            string stockNum = "";
            string stockDraw = "";

            connect = query_RC.getStockConn(region, application, selectHeatExchanger);
            stockNum = query_RC.getStockLanvodexCode(region, application, selectHeatExchanger);
            stockDraw = query_RC.getStockDrawing(region, application, selectHeatExchanger);

            dataGridView1.Rows.Add();
            // AllowUserToAddRows is false, so there is no placeholder row and the last row is the
            // one just added.
            DataGridViewRow newRow = dataGridView1.Rows[dataGridView1.Rows.Count - 1];

            newRow.Cells[0].Value = selectHeatExchanger;
            newRow.Cells[1].Value = stockNum;
            newRow.Cells[2].Value = stockDraw;
            newRow.Cells[3].Value = connect;
        }

        /// <summary>
        /// Reapplies this form's resources for the current culture to the caption, labels, columns
        /// and buttons. Combo box items are not touched.
        /// </summary>
        private void UpdataFormStockFilterUILanguage()
        {
            ComponentResourceManager FormLanguage = new System.ComponentModel.ComponentResourceManager(typeof(FormStockFilter));
            FormLanguage.ApplyResources(this, this.Name);

            FormLanguage.ApplyResources(this.labelHeatExchanger, this.labelHeatExchanger.Name);
            FormLanguage.ApplyResources(this.labelPlateNumber, this.labelPlateNumber.Name);
            FormLanguage.ApplyResources(this.labelLocation, this.labelLocation.Name);


            foreach (DataGridViewColumn column in this.dataGridView1.Columns)
            {
                FormLanguage.ApplyResources(column, column.Name);
            }

            FormLanguage.ApplyResources(this.buttonFind, this.buttonFind.Name);
            FormLanguage.ApplyResources(this.buttonOK, this.buttonOK.Name);
        }
    }
}
