using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalculationLibrary;

namespace IxsaTia
{
    /// <summary>
    /// Shows a TauCalculation (the duty handed over by the X-range screen) and its results. In
    /// TestCalc mode the plate count and taus are searched for the duty; in TestResults mode the
    /// chosen product is designed for the given outlet and rated at zero margin.
    /// </summary>
    public class FormForTau : Form
    {
        public enum TauMode { TestCalc, TestResults }

        public TauMode Mode { get; set; }

        private readonly TauCalculation tau;
        private readonly ComboBox cbHeatExchanger = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly PropertyGrid propertyGrid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
        private readonly Button btnCalc = new Button { Dock = DockStyle.Bottom, Text = "Calculate" };

        public FormForTau(TauCalculation item)
        {
            tau = item;
            Text = "Tau";
            Width = 420;
            Height = 640;
            StartPosition = FormStartPosition.CenterParent;
            propertyGrid.SelectedObject = tau;
            btnCalc.Click += btnCalc_Click;
            Controls.Add(propertyGrid);
            Controls.Add(cbHeatExchanger);
            Controls.Add(btnCalc);
        }

        public void SetHeatExchangerList(List<string> list, int index)
        {
            cbHeatExchanger.Items.Clear();
            cbHeatExchanger.Items.AddRange(list.ToArray());
            if (index >= 0 && index < cbHeatExchanger.Items.Count)
            {
                cbHeatExchanger.SelectedIndex = index;
            }
        }

        private void btnCalc_Click(object sender, EventArgs e)
        {
            bool ok = Mode == TauMode.TestCalc ? tau.Tau_Cal_SinglePhase() : tau.TauDesign();
            propertyGrid.Refresh();
            if (!ok)
            {
                MessageBox.Show(this, "No solution for this duty.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
