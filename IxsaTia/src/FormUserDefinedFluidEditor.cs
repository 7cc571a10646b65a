/*
 * Loads the user-defined fluids from a JSON file beside the program once, at construction, and
 * shows their names in a list box with New, Edit, Delete and Close buttons to its right. Every
 * change accepted in a FormNewFluid dialog is saved at once: the whole list is written back to the
 * file, and then the list box and the public gas and liquid name lists are rebuilt from it.
 * Because the list box is always refilled from _fluids in the same order, a list box index is also
 * an index into _fluids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalculationLibrary;
using Newtonsoft.Json;

namespace IxsaTia
{
    /// <summary>
    /// Lists the user-defined fluids (kept as JSON beside the program) and adds, edits or deletes
    /// them through FormNewFluid. Made without being shown, it only reads the fluid names into
    /// UserDefinedFluidListGas / UserDefinedFluidListLiquid.
    /// </summary>
    public class FormUserDefinedFluidEditor : Form
    {
        private static readonly string FluidsFile = Path.Combine(Application.StartupPath, "UserDefinedFluids.json");
        private readonly ComponentResourceManager _resHeat = new ComponentResourceManager(typeof(FormLanguage));
        private readonly List<UserDefinedFluid> _fluids;
        private readonly ListBox listBoxFluids = new ListBox();

        public List<string> UserDefinedFluidListGas = new List<string>();
        public List<string> UserDefinedFluidListLiquid = new List<string>();

        public FormUserDefinedFluidEditor()
        {
            // A missing file gives an empty list; after this, the file is only written, so changes
            // made to it elsewhere while the form is open are overwritten by the next save.
            _fluids = File.Exists(FluidsFile) ? JsonConvert.DeserializeObject<List<UserDefinedFluid>>(File.ReadAllText(FluidsFile)) : new List<UserDefinedFluid>();
            Text = _resHeat.GetString("fluidEditor");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(330, 230);
            listBoxFluids.SetBounds(10, 10, 210, 210);
            listBoxFluids.DoubleClick += (sender, e) => EditFluid();
            Controls.Add(listBoxFluids);
            AddButton("New...", 10, (sender, e) => NewFluid());
            AddButton("Edit...", 45, (sender, e) => EditFluid());
            AddButton("Delete", 80, (sender, e) => DeleteFluid());
            AddButton("Close", 195, (sender, e) => Close());
            UpdateFluidLists();
        }

        /// <summary>
        /// Buttons form a column at x=230, just right of the list box, which ends at x=220; for
        /// example Close at top 195 ends at 220, inside the 230-high client area.
        /// </summary>
        private void AddButton(string text, int top, EventHandler click)
        {
            Button button = new Button { Text = text };
            button.SetBounds(230, top, 90, 25);
            button.Click += click;
            Controls.Add(button);
        }

        private void NewFluid()
        {
            // A new name may be neither a program fluid nor an existing user fluid.
            List<string> names = new BriListQuery().getBriList();
            names.AddRange(new RefListQuery().getRefList());
            names.AddRange(_fluids.Select(f => f.Name));
            FormNewFluid form = new FormNewFluid { BuildInFluidList = names };
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                // The fluid is appended only on OK, so it shows as the last list box entry after
                // the refresh.
                _fluids.Add(form.Fluid);
                SaveFluids();
            }
        }

        private void EditFluid()
        {
            // SelectedIndex is -1 when nothing is selected, so a double-click on empty space does
            // nothing; no entry is replaced here, so the save writes whatever state the passed
            // object has after the dialog.
            if (listBoxFluids.SelectedIndex >= 0 && new FormNewFluid(_fluids[listBoxFluids.SelectedIndex]).ShowDialog(this) == DialogResult.OK)
            {
                SaveFluids();
            }
        }

        private void DeleteFluid()
        {
            if (listBoxFluids.SelectedIndex >= 0)
            {
                // Deletes without asking for confirmation.
                _fluids.RemoveAt(listBoxFluids.SelectedIndex);
                SaveFluids();
            }
        }

        private void SaveFluids()
        {
            // Closing the form saves nothing; the file is rewritten after every change instead.
            File.WriteAllText(FluidsFile, JsonConvert.SerializeObject(_fluids, Formatting.Indented));
            UpdateFluidLists();
        }

        private void UpdateFluidLists()
        {
            // All three lists are cleared first so repeated refreshes do not pile up duplicate
            // names.
            listBoxFluids.Items.Clear();
            UserDefinedFluidListGas.Clear();
            UserDefinedFluidListLiquid.Clear();
            foreach (UserDefinedFluid fluid in _fluids)
            {
                // Any state other than Gas goes into the liquid list.
                listBoxFluids.Items.Add(fluid.Name);
                (fluid.State == FluidState.Gas ? UserDefinedFluidListGas : UserDefinedFluidListLiquid).Add(fluid.Name);
            }
        }
    }
}
