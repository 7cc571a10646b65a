/*
 * Drives the X-range duty screen in design mode: 400 kW of water cooled from 60 to 40 °C against
 * water heated from 20 to 30 °C, with XB51 and then D062 picked, before calculating. It then
 * selects each candidate row of the selection grid in turn. For each one it checks that the
 * details grid follows the selected unit: the same name, a margin within 0 to 2000, the same
 * side-1 total pressure drop, the other drop within the 50 kPa allowed, and an energy balance that
 * gives back the load.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxsaTia.Tests
{
    /// <summary>
    /// The X-range screen in X Dorrevia, whose tailor-made XB list also offers the DCS plates of the
    /// refrigeration catalogue (an MPHE plate among them).
    /// </summary>
    public class XRangeDorreviaTests
    {
        private static T Get<T>(Control screen, string name) where T : Control => Ui.Find<T>(screen, name);

        /// <summary>
        /// Takes the first details row whose first cell equals the label and parses the given
        /// column in the current culture, the format the grid shows numbers in; it throws if no row
        /// has that label.
        /// </summary>
        private static double Detail(Control screen, string label, int column)
        {
            DataGridViewRow row = Get<DataGridView>(screen, "DataGridViewDetails").Rows.Cast<DataGridViewRow>()
                .First(r => Convert.ToString(r.Cells[0].Value) == label);
            return double.Parse(Convert.ToString(row.Cells[column].Value), CultureInfo.CurrentCulture);
        }

        [Fact]
        public void DcsMpheDesignListsUnitsWhoseDetailsFollowTheSelectedOne()
        {
            Ui.Screen<FormTMDutyScreen>(HeatExchangerFormType.DENSinglePhase, "X Dorrevia", "XB", (main, screen) =>
            {
                Get<RadioButton>(screen, "rdbDesign").Checked = true;
                foreach (var input in new[] { ("mtbInletTemp1", "60"), ("mtbOutletTemp1", "40"), ("mtbInletTemp2", "20"), ("mtbOutletTemp2", "30"),
                    ("mtbLoad", "400"), ("mtbFlowSide1", ""), ("mtbFlowSide2", ""), ("mtbPressDrop1", "50"), ("mtbPressDrop2", "50"), ("mtbMargin", "") })
                    Get<Control>(screen, input.Item1).Text = input.Item2;
                screen.allowedMixedChannel = true;
                XRangeScreenTests.Pick(screen, "XB51");
                // Cleared between the two picks, so D062 is picked with the standard PN box
                // unticked.
                Get<CheckBox>(screen, "checkBoxStandardPN").Checked = false;
                XRangeScreenTests.Pick(screen, "D062");
                Get<Button>(screen, "btnCalc").PerformClick();
                Ui.Pump();
                DataGridView grid = Get<DataGridView>(screen, "DataGridViewSelection");
                List<DataGridViewRow> rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.NotEmpty(rows);
                foreach (DataGridViewRow row in rows)
                {
                    // Selecting a unit reads its plate and channels back from its name and grouping.
                    grid.CurrentCell = row.Cells["clmHeatExchanger"];
                    Ui.Pump();
                    Assert.Equal(row.Cells["clmHeatExchanger"].Value, Get<DataGridView>(screen, "DataGridViewDetails").Rows[0].Cells[1].Value);
                    Assert.InRange(Convert.ToDouble(row.Cells["clmMargin"].Value), 0, 2000);
                    Assert.Equal(Convert.ToDouble(row.Cells["clmPressureDrop1"].Value), Detail(screen, "Total pressure drop", 2));
                    // Column 4 must be positive and no higher than the 50 kPa entered for each
                    // side.
                    Assert.InRange(Detail(screen, "Total pressure drop", 4), 0.01, 50);
                    // Side 1 water gives 400 kW over 20 K.
                    Assert.InRange(Detail(screen, "Mass flow rate", 2) * Detail(screen, "Specific heat", 2) * 20 / 3600, 396, 404);
                }
            });
        }
    }
}
