/*
 * Opens each heat exchanger screen in a main window of its own, then each dialog over one shared
 * main window, and collects three lists: resource faults, captions that only spell out their
 * control's name, and visible buttons outside their parent. Faults arrive in two ways: through the
 * try/catch around each opener, and through Application.ThreadException for exceptions raised
 * later in event handlers. A timer clicks away every message box so that no modal box stops the
 * run. After the windows close, FormLanguage's resources are checked for keys that German lacks
 * and for batch column keys. All three lists must end empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CalculationLibrary;
using Xunit;

namespace IxsaTia.Tests
{
    public class ResourcesTests
    {
        // Every form of the jobs, opened once as its opener creates it, fails here on a missing
        // resource: no embedded .resources (MissingManifestResourceException) or a string or object
        // InitializeComponent uses that is not there; on a caption that only spells out its
        // control's name; and on a shown button outside its container. The program's captions and
        // messages (FormLanguage) fail on a key German lacks, or a batch column whose key they lack.
        private static bool ResourceFault(Exception ex)
        {
            // Walks the whole inner-exception chain, so a missing resource wrapped in another
            // exception still counts. Any other exception gives false, and the callers then drop
            // it without recording it.
            for (; ex != null; ex = ex.InnerException)
                if (ex is MissingManifestResourceException || (ex.StackTrace ?? "").Contains("InitializeComponent")) return true;
            return false;
        }

        // A caption that only spells out its control's name, as "Lblp surname" for lblpSurname: the
        // name cut into words where its case changes or its digits start.
        private static bool SpellsOutName(string caption, string name)
        {
            // Worked example: "lblXMLFile" matches "lbl", then "XML" (the capital run stops before
            // the F that starts a lowercase word), then "File", giving "lbl XML File". "label12"
            // gives "label 12".
            string spelled = string.Join(" ", Regex.Matches(name, "[A-Z]+(?![a-z])|[A-Z]?[a-z]+|[0-9]+").Cast<Match>().Select(m => m.Value));
            // A name with no letters or digits spells "", so a nameless control with an empty
            // caption is never reported.
            return spelled != "" && string.Equals(caption, spelled, StringComparison.OrdinalIgnoreCase);
        }

        private static IEnumerable<string> NamedCaptions(Control control)
        {
            // Depth-first over the whole control tree, so captions inside panels and group boxes
            // are reached too.
            foreach (Control child in control.Controls)
            {
                if (SpellsOutName(child.Text, child.Name)) yield return child.Name + " '" + child.Text + "'";
                // Only visible columns of grids that show their headers are checked, because a
                // user can never read the other captions.
                if (child is DataGridView grid && grid.ColumnHeadersVisible)
                    foreach (DataGridViewColumn column in grid.Columns)
                        if (column.Visible && SpellsOutName(column.HeaderText, column.Name)) yield return column.Name + " '" + column.HeaderText + "'";
                foreach (string caption in NamedCaptions(child)) yield return caption;
            }
        }

        private static IEnumerable<string> ButtonsOutside(Control control)
        {
            foreach (Control child in control.Controls)
            {
                // The continue comes before the recursion, so a hidden child is skipped together
                // with everything inside it.
                if (!child.Visible) continue;
                // Bounds are in the parent's client coordinates. In a client area 100 wide, a
                // button at Left 90 and Width 20 ends at 110, so it is reported even though it
                // lies only partly outside.
                if (child is Button && !control.ClientRectangle.Contains(child.Bounds)) yield return child.Name;
                foreach (string name in ButtonsOutside(child)) yield return name;
            }
        }

        [Fact]
        public void EveryFormOfTheJobsOpensWithItsResources()
        {
            List<string> failures = new List<string>();
            List<string> named = new List<string>();
            List<string> outside = new List<string>();
            // Kept here and put back after the run, because the screens change the working folder
            // while they load.
            string folder = Environment.CurrentDirectory;
            Ui.Run(() =>
            {
                // Updated before each opener runs, so the ThreadException handler can name the
                // window whose event raised the fault.
                string opening = "";
                ThreadExceptionEventHandler onError = (s, e) => { if (ResourceFault(e.Exception)) failures.Add(opening + ": " + e.Exception); };
                Application.ThreadException += onError;
                // Every 50 ms the timer clicks the last button of each visible MessageBoxForm, so
                // a message box shown while a form loads cannot block the loop.
                System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer { Interval = 50 };
                boxes.Tick += (s, e) =>
                {
                    // ToArray takes a copy first, because clicking the button closes the box and
                    // so changes Application.OpenForms during the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToArray())
                        box.Controls.OfType<Button>().Last().PerformClick();
                };
                boxes.Start();
                var screens = new (HeatExchangerFormType, string, string)[]
                {
                    (HeatExchangerFormType.Evaporator, "Heat pump", "Evaporator"),
                    (HeatExchangerFormType.Economizer, "Heat pump", "Economizer"),
                    (HeatExchangerFormType.Condenser, "Heat pump", "Condenser"),
                    (HeatExchangerFormType.CascadeCondenser, "General", "Cascade condenser"),
                    (HeatExchangerFormType.SinglePhase, "General", "Single phase"),
                    (HeatExchangerFormType.Subcooler, "Heat pump", "Subcooler"),
                    (HeatExchangerFormType.Desuperheater, "Heat pump", "Desuperheater"),
                    (HeatExchangerFormType.DENSinglePhase, "X External", "XB"),
                };
                // Captured by all the openers. Each screen opener replaces it with a fresh main
                // window, and the FormMain opener sets the one the dialogs use.
                FormMain main = null;
                // Each screen in a main window of its own, as a fresh start opens it; the dialogs over one main window.
                var openers = screens.Select(t => new KeyValuePair<string, Func<Form>>(t.Item1.ToString(), () =>
                {
                    main = new FormMain();
                    main.Show();
                    return main.OpenApplication(t.Item1, t.Item2, t.Item3, "Customer", "Reference", "");
                })).ToList();
                // Must come after the screens and before the dialogs. The main window it creates
                // is the one the dialog constructors receive, and the finally block keeps it alive
                // until the end of the run.
                openers.Add(new KeyValuePair<string, Func<Form>>("FormMain", () => main = new FormMain()));
                var dialogs = new Dictionary<string, Func<Form>>
                {
                    ["FormNewAppDialog"] = () => new FormNewAppDialog(),
                    ["FormLoadDuty"] = () => new FormLoadDuty(),
                    ["FormDutyEdit"] = () => new FormDutyEdit(),
                    ["FormSaveDuty"] = () => new FormSaveDuty(),
                    ["FormPersonalSettings"] = () => new FormPersonalSettings(main),
                    ["FormUserDefinedUnits"] = () => new FormUserDefinedUnits(main),
                    ["FormUserDefinedFluidEditor"] = () => new FormUserDefinedFluidEditor(),
                    ["FormNewFluid"] = () => new FormNewFluid { BuildInFluidList = new List<string>() },
                    ["FormMultiCalcSetting"] = () => new FormMultiCalcSetting(""),
                    ["FormSavingInExcelSetting"] = () => new FormSavingInExcelSetting(),
                    ["FormTC"] = () => new FormTC(),
                    ["FormTempProfile"] = () => new FormTempProfile("80", "60", "20", "40"),
                    ["FormMultiCalcNew"] = () => new FormMultiCalcNew(),
                    ["FormPressureDrop"] = () => new FormPressureDrop(),
                    ["FormStockFilter"] = () => new FormStockFilter(),
                    ["FormProjectDialog"] = () => new FormProjectDialog(main, DateTime.Now),
                    ["FormForTau"] = () => new FormForTau(new TauCalculation()),
                    ["FormCodeInformation"] = () => new FormCodeInformation(main, ""),
                    ["FormTechnicalData"] = () => new FormTechnicalData(main, ""),
                };
                // The dictionary keys also mark dialogs for the finally block, which disposes main
                // only after the screen openers.
                openers.AddRange(dialogs);
                foreach (KeyValuePair<string, Func<Form>> opener in openers)
                {
                    opening = opener.Key;
                    Form form = null;
                    try
                    {
                        form = opener.Value();
                        // Captions are checked as constructed, before Show and Load can change any
                        // text.
                        if (form != null) named.AddRange(NamedCaptions(form).Select(c => opener.Key + ": " + c));
                        // Screens from OpenApplication already have an MDI parent and are not
                        // shown again. The FormMain opener's window is shown without an owner, and
                        // each dialog is shown modeless, owned by the shared main window.
                        if (form != null && !form.Visible && form.MdiParent == null) form.Show(form == main ? null : main);
                        Ui.Pump();
                        // A refrigerant / brine screen shows its inputs in every mode: each one
                        // inside the input panel, none over another.
                        if (form is FormHeatExchanger)
                            foreach (string mode in new[] { "rdbDesign", "rdbRating", "rdbPerformance" })
                            {
                                // The panel is checked after each mode is set, because each mode
                                // can show a different set of inputs.
                                Ui.Find<RadioButton>(form, mode).Checked = true;
                                Ui.Pump();
                                Panel inputs = Ui.Find<Panel>(form, "panelInputs");
                                Control[] shown = inputs.Controls.Cast<Control>().Where(c => c.Visible).ToArray();
                                // An empty panel is reported once for each mode; the overlap test
                                // below would find nothing to report in that case.
                                if (inputs.Height <= 0) failures.Add(opener.Key + ": the input panel has no height");
                                // Every pair is compared, so two overlapping inputs are each
                                // reported.
                                foreach (Control c in shown.Where(c => !inputs.ClientRectangle.Contains(c.Bounds) || shown.Any(o => o != c && o.Bounds.IntersectsWith(c.Bounds))))
                                    failures.Add(opener.Key + " " + mode + ": " + c.Name + " lies outside the input panel or over another input");
                            }
                        // A form can close itself while loading; a disposed form has no layout
                        // left to check.
                        if (form != null && !form.IsDisposed) outside.AddRange(ButtonsOutside(form).Select(b => opener.Key + ": " + b));
                    }
                    catch (Exception ex)
                    {
                        // Other exceptions (a calculation failing without input, for example) are
                        // dropped: only resource faults count as failures here.
                        if (ResourceFault(ex)) failures.Add(opener.Key + ": " + ex);
                    }
                    finally
                    {
                        // The shared main window must survive every dialog, so it is disposed only
                        // once, at the end.
                        if (form != null && form != main) form.Dispose();
                        // Only screen openers dispose main here, so the next screen starts with a
                        // new main window.
                        if (opener.Key != "FormMain" && !dialogs.ContainsKey(opener.Key)) main.Dispose();
                    }
                }
                // Disposes the shared main window the dialogs used.
                main?.Dispose();
                boxes.Dispose();
                // Detached so that later tests in the same process do not report into this test's
                // list.
                Application.ThreadException -= onError;
            });
            // FormHeatExchanger's Load moves the working folder to Application.StartupPath (the test runner's).
            Environment.CurrentDirectory = folder;
            // The ComponentResourceManager reads FormLanguage's embedded resources, the same ones
            // the program uses for its captions and messages.
            ResourceManager language = new System.ComponentModel.ComponentResourceManager(typeof(FormLanguage));
            // tryParents is false, so a set holds only the keys of that culture's own resources
            // and never the invariant fallback. German's gaps would otherwise be hidden.
            Func<CultureInfo, IEnumerable<string>> keys = c => language.GetResourceSet(c, true, false).Cast<DictionaryEntry>().Select(e => (string)e.Key);
            // Keys in the invariant set but missing from German's own set. Keys found only in
            // German are not reported.
            failures.AddRange(keys(CultureInfo.InvariantCulture).Except(keys(new CultureInfo("de"))).Select(k => "FormLanguage.de lacks " + k));
            // The second ';'-separated field of each batch setting item is a FormLanguage key.
            // Each one the invariant set lacks is reported once, thanks to Distinct.
            failures.AddRange(new[] { "TMDutyScreen", "Single", "Condenser", "Evaporator", "CascadeCondenser" }.SelectMany(a => new SavingInputsValue().getMultiSetting(a))
                .Select(item => item.Split(';')[1]).Distinct().Except(keys(CultureInfo.InvariantCulture)).Select(k => "FormLanguage lacks the batch column " + k));
            // Three separate asserts, so the message names the kind of fault as well as every
            // instance of it.
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.True(named.Count == 0, "Captions that spell out their control's name: " + string.Join(", ", named));
            Assert.True(outside.Count == 0, "Buttons outside their container: " + string.Join(", ", outside));
        }
    }
}
