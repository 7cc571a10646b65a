using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxsaTia.Tests
{
    /// <summary>
    /// X-Dorrevia product information as FormMain opens it from the New dialog's buttons
    /// and its Product info menu: code information, technical data, price lists.
    /// </summary>
    public class ProductInfoTests
    {
        /// <summary>
        /// Shared by every test in this class. Open clears it first, so its contents at the end
        /// belong only to the current test.
        /// </summary>
        private static readonly List<string> Messages = new List<string>();

        /// <summary>
        /// Starts the main window, runs open (which shows the product window modally), runs steps on
        /// the window of type T once it shows and closes it; message boxes are answered and noted.
        /// </summary>
        private static void Open<T>(Action<FormMain> open, Action<T> steps) where T : Form
        {
            Messages.Clear();
            Ui.Run(() =>
            {
                // Kept so it can be disposed in the finally block. Otherwise message boxes would
                // go on being answered after this test.
                Timer boxes = Ui.AnswerMessageBoxes(Messages);
                FormMain main = new FormMain();
                try
                {
                    main.Show();
                    // Lets the main window finish showing before the product window is opened from
                    // it.
                    Ui.Pump();
                    Exception error = null;
                    // Registered before open is called, because open shows the window modally and
                    // does not return until that window closes.
                    Ui.WhenShown<T>(form =>
                    {
                        // A failure is held rather than thrown. Close then still runs, so the
                        // modal open returns and the failure surfaces afterwards.
                        try { steps(form); }
                        catch (Exception ex) { error = ex; }
                        form.Close();
                    });
                    open(main);
                    // Thrown only once the modal window has closed and control is back in this
                    // method.
                    if (error != null) throw error;
                }
                finally
                {
                    boxes.Dispose();
                    main.Dispose();
                }
            });
        }

        /// <summary>
        /// Convert.ToString turns a null cell into an empty string, so a missing value fails the
        /// comparison rather than throwing.
        /// </summary>
        private static string Cell(DataGridView grid, int row, int column) => Convert.ToString(grid.Rows[row].Cells[column].Value);

        /// <summary>The newest workbook saved under folder beside the program, as text.</summary>
        private static string Saved(string folder) =>
            File.ReadAllText(new DirectoryInfo(Path.Combine(Application.StartupPath, folder)).GetFiles().OrderBy(f => f.LastWriteTime).Last().FullName);

        [Fact]
        public void CodeInformationShowsTheProductOfACodeWithItsPunchListBomAndPadAndExportsIt()
        {
            string saved = Path.Combine(Application.StartupPath, "Code Info", "004L1201");
            // With the folder removed, a failed export leaves Saved with no folder to read. It
            // then throws instead of returning a workbook from an earlier run.
            if (Directory.Exists(saved)) Directory.Delete(saved, true);
            Open<FormCodeInformation>(main => main.OpenApplication(HeatExchangerFormType.CodeInfo, "X Dorrevia", "Code info", "", "", ""), form =>
            {
                MaskedTextBox code = Ui.Find<MaskedTextBox>(form, "mtbCodeNum");
                code.Text = "004L1201";
                // The form reacts to the typed code only once pending window messages are handled.
                Ui.Pump();
                // The code's product (XG10H-2, 20/20 plates) and its options from the filter row.
                DataGridView info = Ui.Find<DataGridView>(form, "dgvCodeInfo");
                Assert.Equal("XG10H-2-20/20", Cell(info, 0, 1));
                Assert.Equal("XG", Cell(info, 0, 3));
                Assert.Equal("DN 50", Cell(info, 8, 3));
                Assert.Equal("004L0501", Cell(info, 9, 1));
                // Dimensions beside the drawing of the product's PicName.
                DataGridView dims = Ui.Find<DataGridView>(form, "dgvCodeDrawing");
                Assert.Contains(dims.Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells[0].Value) == "Lmax (mm)");
                Assert.NotNull(Ui.Find<PictureBox>(form, "picBoxCodeDrawing").Image);
                // Punch list of the 40 plates of two passes; each row carries its plate and gasket from the BOM.
                DataGridView punch = Ui.Find<DataGridView>(form, "dgvCodePunchList");
                Assert.Equal(6, punch.Columns.Count);
                // The last row's first cell holds the plate count, 40.
                Assert.Equal("40", Cell(punch, punch.Rows.Count - 1, 0));
                // Skip(1) leaves the first row out of the plate-code check.
                Assert.All(punch.Rows.Cast<DataGridViewRow>().Skip(1), r => Assert.StartsWith("004P10H6", Convert.ToString(r.Cells[4].Value)));
                // The PAD drawing's labels are in the picture, not only its white background.
                Bitmap pad = new Bitmap(Ui.Find<PictureBox>(form, "picBoxCodePAD").Image);
                // Assert.Contains stops at the first pixel darker than half brightness. A blank
                // white picture has no such pixel and fails.
                Assert.Contains(Enumerable.Range(0, pad.Width * pad.Height), i => pad.GetPixel(i % pad.Width, i / pad.Width).GetBrightness() < 0.5);

                Ui.Find<Button>(form, "btnPrintExcel").PerformClick();
                string book = Saved(Path.Combine("Code Info", "004L1201"));
                Assert.Contains("\t004L1201", book);
                Assert.Contains("\tXG10H-2-20/20\t", book);
                // The export must hold two picture marker lines.
                Assert.Equal(2, book.Split('\n').Count(l => l.StartsWith("#picture\t")));

                // A code no product has: the form's own message.
                code.Text = "004Z9999";
                // An unknown code makes the form show its message box. The box is answered
                // automatically and its text is noted.
                Ui.Pump();
            });
            // Equality with a one-item list also proves that the valid code raised no message
            // earlier in the test.
            Assert.Equal(new[] { "Code information: The inputs are not valid." }, Messages);
        }

        [Fact]
        public void TechnicalDataShowsAProductPerPlantAndExportsIt()
        {
            Open<FormTechnicalData>(main => main.OpenApplication(HeatExchangerFormType.TechnicalData, "X Dorrevia", "Technical data", "", "", ""), form =>
            {
                TreeView tree = Ui.Find<TreeView>(form, "treeViewTechProduct");
                TreeNode product = tree.Nodes["XG"].Nodes["XG10H-1"];
                // Ui.Raise is given the name of the protected OnNodeMouseClick method, so a left
                // click on the product node can be simulated.
                Ui.Raise(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(product, MouseButtons.Left, 1, 0, 0));
                Ui.Pump();
                ComboBox plant = Ui.Find<ComboBox>(form, "cbTechPlant");
                Assert.Equal(new[] { "Kamnik", "Anshan" }, plant.Items.Cast<string>());
                DataGridView dims = Ui.Find<DataGridView>(form, "dgvTechDimInfo");
                // The first two rows are left out, and the code numbers of the standard packs are
                // read from column 2.
                Assert.Equal(new[] { "004L1101", "004L1102", "004L1103" }, dims.Rows.Cast<DataGridViewRow>().Skip(2).Select(r => Convert.ToString(r.Cells[2].Value)));
                DataGridView frames = Ui.Find<DataGridView>(form, "dgvTechFrameData");
                Assert.Equal("004F1010", Cell(frames, 1, 0));
                Assert.NotNull(Ui.Find<PictureBox>(form, "picBoxTechDrawing").Image);

                // Index 1 is Anshan in the plant list checked above.
                plant.SelectedIndex = 1;
                Ui.Pump();
                // Anshan makes the product tailor-made only: the formula row, no standard packs.
                Assert.Equal(2, dims.Rows.Count);
                Assert.Equal("coef * Nop", Cell(dims, 1, 3));

                Ui.Find<Button>(form, "btnPrintExcel").PerformClick();
                string book = Saved(Path.Combine("Technical Data", "XG10H-1"));
                Assert.StartsWith("#sheet\tXG10H-1", book);
                Assert.Contains("\tAnshan", book);
                Assert.Contains("\t004F1016\t", book);

                // An XB and an XGC product exported after it carry no frame or gasket table.
                foreach (string[] other in new[] { new[] { "XB", "XB51H-1" }, new[] { "XGC", "XGC10H-1" } })
                {
                    // A product from another family is clicked, and it must replace the XG10H-1
                    // data in the next export.
                    Ui.Raise(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(tree.Nodes[other[0]].Nodes[other[1]], MouseButtons.Left, 1, 0, 0));
                    Ui.Pump();
                    Ui.Find<Button>(form, "btnPrintExcel").PerformClick();
                    book = Saved(Path.Combine("Technical Data", other[1]));
                    Assert.StartsWith("#sheet\t" + other[1], book);
                    // The titles of the frame and gasket tables must not appear at all.
                    Assert.DoesNotContain(Ui.Find<Label>(form, "lblTechFrameData").Text, book);
                    Assert.DoesNotContain(Ui.Find<Label>(form, "lblTechGasketData").Text, book);
                    // A frame code from the earlier XG10H-1 export must not carry over.
                    Assert.DoesNotContain("\t004F1016\t", book);
                }

                // A one-pass XGS product with its drawing: the column headed Amin holds the smaller length, Amax the larger.
                Ui.Raise(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(tree.Nodes["XGS"].Nodes["XGS90H-1"], MouseButtons.Left, 1, 0, 0));
                Ui.Pump();
                Assert.Contains("Amin", Cell(dims, 0, 3));
                Assert.Contains("Amax", Cell(dims, 0, 4));
                // Row 1 holds the length formulas. The one with the 0.15 offset gives the smaller
                // value and so sits under Amin.
                Assert.Equal(new[] { "(coef - 0.15) * Nop", "coef * Nop" }, new[] { Cell(dims, 1, 3), Cell(dims, 1, 4) });
            });
        }

        [Fact]
        public void PriceListsOpenFromTheProductInfoMenu()
        {
            string shown = Path.Combine(Path.GetTempPath(), "ixsatia-pricelists");
            if (Directory.Exists(shown)) Directory.Delete(shown, true);
            Environment.SetEnvironmentVariable("OFFICE_REPORTS_DIR", shown);
            try
            {
                Ui.Run(() =>
                {
                    FormMain main = new FormMain();
                    main.Show();
                    Ui.Pump();
                    ToolStripSplitButton info = (ToolStripSplitButton)main.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>())
                        .Single(i => i.Name == "ProductInfotoolStripSplitButton");
                    info.DropDownItems["gplToolStripMenuItem"].PerformClick();
                    info.DropDownItems["gServicePLToolStripMenuItem"].PerformClick();
                    main.Dispose();
                });
                // Files are sorted by name so the result does not depend on directory order.
                string[] books = Directory.GetFiles(shown).OrderBy(f => f).ToArray();
                Assert.Equal(2, books.Length);
                foreach (string name in new[] { "HEX_Global_PriceList_2016.xlsx", "HEX_Global_ServicPriceList_2016.xlsx" })
                {
                    // Shown files are named "<workbook>-<time><extension>". The trailing "-"
                    // matches the exact workbook name, not a longer name that starts with it.
                    string book = books.Single(f => Path.GetFileName(f).StartsWith(name + "-"));
                    string[] rows = File.ReadAllLines(Path.Combine(Application.StartupPath, "database", name));
                    // With the '#' marker lines dropped, the shown workbook must equal the
                    // price-list file line for line.
                    Assert.Equal(rows, File.ReadAllLines(book).Where(l => !l.StartsWith("#")));
                }
            }
            finally
            {
                // Setting the variable to null removes it, so later tests write to the default
                // Reports folder.
                Environment.SetEnvironmentVariable("OFFICE_REPORTS_DIR", null);
            }
        }

        [Fact]
        public void ExportsAndPriceListsLeaveTheUsersCultureAsItWas()
        {
            CultureInfo german = new CultureInfo("de-DE"), before = null;
            // CurrentCulture belongs to a thread, so it is read and changed inside Ui.Run, where
            // the windows run.
            Ui.Run(() => { before = CultureInfo.CurrentCulture; CultureInfo.CurrentCulture = german; });
            try
            {
                Open<FormCodeInformation>(main => main.OpenApplication(HeatExchangerFormType.CodeInfo, "X Dorrevia", "Code info", "", "", ""), form =>
                {
                    Ui.Find<MaskedTextBox>(form, "mtbCodeNum").Text = "004L1201";
                    Ui.Pump();
                    Ui.Find<Button>(form, "btnPrintExcel").PerformClick();
                    // Checked right after the export, while the window is still open. An export
                    // that switched culture and did not switch it back would fail here.
                    Assert.Equal(german, CultureInfo.CurrentCulture);
                });
                Open<FormTechnicalData>(main => main.OpenApplication(HeatExchangerFormType.TechnicalData, "X Dorrevia", "Technical data", "", "", ""), form =>
                {
                    TreeView tree = Ui.Find<TreeView>(form, "treeViewTechProduct");
                    Ui.Raise(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(tree.Nodes["XG"].Nodes["XG10H-1"], MouseButtons.Left, 1, 0, 0));
                    Ui.Pump();
                    Ui.Find<Button>(form, "btnPrintExcel").PerformClick();
                    Assert.Equal(german, CultureInfo.CurrentCulture);
                });
                // The price list is shown in a folder of its own, so its file does not mix with
                // the files of other tests.
                Ui.Shown("ixsatia-culture", () => Ui.Run(() =>
                {
                    FormMain main = new FormMain();
                    main.Show();
                    Ui.Pump();
                    ((ToolStripSplitButton)main.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>())
                        .Single(i => i.Name == "ProductInfotoolStripSplitButton")).DropDownItems["gplToolStripMenuItem"].PerformClick();
                    main.Dispose();
                    // Checked after the price-list command has finished and the main window is
                    // disposed.
                    Assert.Equal(german, CultureInfo.CurrentCulture);
                }));
            }
            finally
            {
                // Put back on the same UI thread even when a check fails, so later tests run in
                // the culture they started with.
                Ui.Run(() => CultureInfo.CurrentCulture = before);
            }
        }
    }
}
