/*
 * Drives FormMain and its screens through menus, buttons and dialogs the way a user would, on
 * Mono's WinForms, and checks what the program saves, reloads, converts and shows. Modal dialogs
 * and message boxes block the calling code, so every answer is set up before the click that raises
 * it. AnswerFileDialog, Answer and Screen's No timer poll Application.OpenForms every 50 ms and
 * read Mono's private fields by reflection; the handlers for Ui.WhenShown are likewise registered
 * before their menu click. Screen wraps each test's steps and closes every MDI child at the end,
 * and Keeping puts back any settings file a test changes. The licence refuses the applications, so
 * a job is reopened through OpenApplication with its file.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace IxsaTia.Tests
{
    /// <summary>Save and open, duty library, language, units, currency, settings, demo limit.</summary>
    public class SessionTests
    {
        /// <summary>Answers the next file dialog (Mono shows it as a CommonDialog form) with path.</summary>
        static void AnswerFileDialog(string path)
        {
            // The timer stops and disposes itself at the first visible DialogForm, so each call
            // answers exactly one file dialog. It must be started before the click that opens that
            // dialog.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
                if (form == null) return;
                timer.Stop();
                timer.Dispose();
                // The form's private "owner" field holds the FileDialog. Its private combo box and
                // button are then set as a user would type and press them.
                object dialog = form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Func<string, object> field = name => typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                ((ComboBox)field("fileNameComboBox")).Text = path;
                ((Button)field("openSaveButton")).PerformClick();
            };
            timer.Start();
        }

        /// <summary>
        /// Reads the private msgbox_text field, because the visible box offers no other way to get
        /// its message.
        /// </summary>
        static string MessageText(Form box)
        {
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        /// <summary>The text of the last message box Answer answered.</summary>
        static string Told;

        /// <summary>Presses the button of that text on the next message box (a MessageBoxForm under Mono).</summary>
        static void Answer(string button)
        {
            // Cleared first, so a stale text cannot satisfy a later assert when no box appeared.
            Told = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Answers only the first box found, then stops. A second box needs another call to
                // Answer.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                timer.Stop();
                timer.Dispose();
                Told = MessageText(box);
                // First throws if the box has no button with exactly this text.
                box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
            };
            timer.Start();
        }

        /// <summary>The save questions the screens asked on closing, each answered No.</summary>
        static readonly System.Collections.Generic.List<string> SaveQuestions = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Ui.Screen, with every "save before closing?" question answered No (and noted in
        /// SaveQuestions) while the steps run and the screens are closed.
        /// </summary>
        static void Screen<T>(HeatExchangerFormType type, string applicationType, string applicationName, Action<FormMain, T> steps) where T : Form
        {
            // The question text is read through FormLanguage in the current culture, so the match
            // below follows the language in use.
            string question = new System.ComponentModel.ComponentResourceManager(typeof(FormLanguage)).GetString("SaveBefore");
            Ui.Screen<T>(type, applicationType, applicationName, (main, screen) =>
            {
                // Cleared for each run, so a test sees only the questions its own steps raised.
                SaveQuestions.Clear();
                Timer no = new Timer { Interval = 50 };
                // Unlike Answer, this timer keeps running, so it answers every save question until
                // it is disposed. Each box's caption is recorded, and the tests compare it with
                // the title of the screen being closed.
                no.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm" && MessageText(f) == question);
                    if (box == null) return;
                    SaveQuestions.Add(box.Text);
                    box.Controls.OfType<Button>().First(b => b.Text == "No").PerformClick();
                };
                no.Start();
                try
                {
                    steps(main, screen);
                }
                finally
                {
                    // Closing runs while the No timer is still alive, so the closing screens' save
                    // questions are answered and nothing blocks. Only then is the timer disposed.
                    foreach (Form child in main.MdiChildren) child.Close();
                    no.Dispose();
                }
            });
        }

        static ToolStripMenuItem Menu(FormMain main, params string[] path)
        {
            // The first name is looked up on the menu strip, the rest in each item's drop-down. A
            // name that is not found makes the next lookup throw.
            ToolStripMenuItem item = (ToolStripMenuItem)main.MainMenuStrip.Items[path[0]];
            foreach (string name in path.Skip(1)) item = (ToolStripMenuItem)item.DropDownItems[name];
            return item;
        }

        static void Type(Control screen, params string[] nameValues)
        {
            // Names and values alternate, so the array length must be even. An odd length makes
            // the last step read past the end and throw.
            for (int i = 0; i < nameValues.Length; i += 2) Ui.Find<Control>(screen, nameValues[i]).Text = nameValues[i + 1];
        }

        static string[] Row(DataGridView grid, int row)
        {
            // Convert.ToString turns an empty cell (null) into "", so rows compare as plain
            // strings.
            return grid.Rows[row].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
        }

        /// <summary>The X-range design duty of the tests: water 60->40 against water 20->30, 100 kW.</summary>
        static void XRangeDesign(FormTMDutyScreen screen)
        {
            // 60 to 40 against 20 to 30 gives a 20 K drop on side 1 and a 10 K rise on side 2,
            // with a 50 pressure drop allowed on each side.
            Type(screen, "mtbInletTemp1", "60", "mtbOutletTemp1", "40", "mtbInletTemp2", "20", "mtbOutletTemp2", "30",
                "mtbLoad", "100", "mtbPressDrop1", "50", "mtbPressDrop2", "50");
            Ui.Find<Button>(screen, "btnCalc").PerformClick();
            Ui.Pump();
        }

        /// <summary>
        /// Saves the screen's job through File > Save As (answering the file dialog with file),
        /// closes the screen, sees File > Open refuse the file under the refusing licence and opens
        /// it behind the check, as File > Open does; returns the screen that opens.
        /// </summary>
        static T SaveCloseOpen<T>(FormMain main, T screen, string file) where T : Form
        {
            // Deleted first, so the File.Exists check below proves this save wrote the file.
            File.Delete(file);
            AnswerFileDialog(file);
            Menu(main, "fileToolStripMenuItem", "saveAsToolStripMenuItem").PerformClick();
            Assert.True(File.Exists(file));
            screen.Close();
            Assert.Empty(main.MdiChildren);
            AnswerFileDialog(file);
            // Both answers are set up before File > Open: the file dialog first, then OK for the
            // licence refusal that follows it.
            Answer("OK");
            Menu(main, "fileToolStripMenuItem", "openToolStripMenuItem").PerformClick();
            Assert.StartsWith("The licence does not include", Told);
            Assert.Empty(main.MdiChildren);
            Duty.GetInstance().Open(file);
            // DutyType reads "Application(Name)". For "X External(XB)", TrimEnd gives "X
            // External(XB" and Split gives "X External" and "XB".
            string[] job = Duty.GetInstance().DutyType.TrimEnd(')').Split('(');
            // Only two screen kinds are told apart: an evaporator, or else the X-range screen.
            main.OpenApplication(screen is FormEvaporator ? HeatExchangerFormType.Evaporator : HeatExchangerFormType.DENSinglePhase, job[0], job[1], "", "", "", file);
            Ui.Pump();
            File.Delete(file);
            // Single requires exactly one open child of that type. Since the original screen was
            // closed, this is the reopened one.
            return main.MdiChildren.OfType<T>().Single();
        }

        static string[] Texts(Control screen, params string[] names)
        {
            return names.Select(n => Ui.Find<Control>(screen, n).Text).ToArray();
        }

        static string[][] Rows(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Row(grid, r.Index)).ToArray();
        }

        [Fact]
        public void JobsSavedAsDatOpenAgainWithTheirInputsAndResults()
        {
            // One temp file, reused by both halves of the test; SaveCloseOpen deletes it each
            // time.
            string file = Path.Combine(Path.GetTempPath(), "ixsatia-j3.dat");
            string[] tmInputs = { "mtbInletTemp1", "mtbOutletTemp1", "mtbInletTemp2", "mtbOutletTemp2", "mtbLoad", "mtbFlowSide1", "mtbFlowSide2", "cbFluid1", "cbHeatExchanger" };
            Screen<FormTMDutyScreen>(HeatExchangerFormType.DENSinglePhase, "X External", "XB", (main, screen) =>
            {
                XRangeDesign(screen);
                DataGridView grid = Ui.Find<DataGridView>(screen, "DataGridViewSelection");
                // More than two rows are needed, so that a third candidate exists to pick.
                Assert.True(grid.Rows.Count > 2);
                // The user picks the third candidate, another plate than the first, as the solution.
                grid.CurrentCell = grid.Rows[2].Cells[1];
                Ui.Pump();
                string[] inputs = Texts(screen, tmInputs);
                string[][] results = Rows(grid);
                FormTMDutyScreen opened = SaveCloseOpen(main, screen, file);
                // Inputs, every candidate row and the picked row index must all come back
                // unchanged.
                Assert.Equal(inputs, Texts(opened, tmInputs));
                Assert.Equal(results, Rows(Ui.Find<DataGridView>(opened, "DataGridViewSelection")));
                Assert.Equal(2, Ui.Find<DataGridView>(opened, "DataGridViewSelection").SelectedRows.Cast<DataGridViewRow>().Single().Index);
                // Closing the reopened job leaves File > New's screens working.
                opened.Close();
                Assert.Empty(main.MdiChildren);
                // The screen opened through OpenApplication calculates the same candidates as
                // before the save, so the reopen left no state behind.
                FormTMDutyScreen next = (FormTMDutyScreen)main.OpenApplication(HeatExchangerFormType.DENSinglePhase, "X External", "XB", "", "", "");
                XRangeDesign(next);
                Assert.Equal(results, Rows(Ui.Find<DataGridView>(next, "DataGridViewSelection")));
            });

            string[] evaporatorInputs = { "cbSide1Fluid", "cbSide2Fluid", "mtbLoad", "mtbInletTemp", "mtbOutletTemp", "mtbEvapTemp", "mtbSuperheat" };
            Screen<FormEvaporator>(HeatExchangerFormType.Evaporator, "Chiller", "Evaporator", (main, screen) =>
            {
                // A blend: its saved ID (R407C.mix) is not the name the list shows.
                Ui.Find<ComboBox>(screen, "cbSide1Fluid").SelectedItem = "R407C";
                Ui.Find<Button>(screen, "btnCalc").PerformClick();
                DataGridView grid = Ui.Find<DataGridView>(screen, "DataGridViewSelection");
                // At least one candidate is needed to pick.
                Assert.True(grid.Rows.Count > 0);
                string[][] candidates = Rows(grid);
                // The user picks the candidate as the solution; its details show.
                grid.CurrentCell = grid.Rows[0].Cells[1];
                Ui.Pump();
                string[] inputs = Texts(screen, evaporatorInputs);
                string[] solution = Row(grid, 0);
                string[][] details = Rows(Ui.Find<DataGridView>(screen, "DataGridViewDetails"));
                FormEvaporator opened = SaveCloseOpen(main, screen, file);
                // The combo shows the list name R407C, not the saved ID, before and after the
                // reopen.
                Assert.Equal("R407C", inputs[0]);
                Assert.Equal(inputs, Texts(opened, evaporatorInputs));
                DataGridView again = Ui.Find<DataGridView>(opened, "DataGridViewSelection");
                Assert.Equal(candidates, Rows(again));
                // The solution is compared with whichever row is selected after the reopen, not
                // with row 0.
                Assert.Equal(solution, Row(again, again.SelectedRows.Cast<DataGridViewRow>().Single().Index));
                // The details grid of the picked solution must come back row for row.
                Assert.Equal(details, Rows(Ui.Find<DataGridView>(opened, "DataGridViewDetails")));
            });
        }

        [Fact]
        public void ClosingAChangedScreenAsksToSaveAndTheXRangeScreenKeepsItsLastInputs()
        {
            string db = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UsersDatabase.db");
            // UsersDatabase.db is copied aside and restored in the finally block, so whatever this
            // test leaves in it does not reach other tests.
            File.Copy(db, db + ".j4", true);
            try
            {
                Screen<FormTMDutyScreen>(HeatExchangerFormType.DENSinglePhase, "X External", "XB", (main, screen) =>
                {
                    // Changed inputs make closing ask the save question, which Screen's timer
                    // answers No.
                    Type(screen, "mtbInletTemp1", "61", "mtbOutletTemp1", "41");
                    screen.Close();
                    // The question's box carries the closing screen's title, and exactly one
                    // question was asked.
                    Assert.Equal(new[] { screen.Text }, SaveQuestions);
                    Assert.Empty(main.MdiChildren);
                    FormEvaporator evaporator = (FormEvaporator)main.OpenApplication(HeatExchangerFormType.Evaporator, "Chiller", "Evaporator", "", "", "");
                    Type(evaporator, "mtbLoad", "25");
                    evaporator.Close();
                    // The evaporator adds a second question carrying its own title.
                    Assert.Equal(new[] { screen.Text, evaporator.Text }, SaveQuestions);

                    FormTMDutyScreen again = (FormTMDutyScreen)main.OpenApplication(HeatExchangerFormType.DENSinglePhase, "X External", "XB", "", "", "");
                    Ui.Pump();
                    // The new X-range screen opens with the 61 and 41 typed before the earlier one
                    // was closed, though that job was not saved.
                    Assert.Equal("61", Ui.Find<Control>(again, "mtbInletTemp1").Text);
                    Assert.Equal("41", Ui.Find<Control>(again, "mtbOutletTemp1").Text);
                });
            }
            finally
            {
                File.Copy(db + ".j4", db, true);
                File.Delete(db + ".j4");
            }
        }
    

        static string Cell(DataGridView grid, string label)
        {
            // Single throws when no row, or more than one row, has that label in the first column.
            // The value comes from the second column.
            return Convert.ToString(grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[0].Value) == label).Cells[1].Value);
        }

        [Fact]
        public void DutySavedIntoTheLibraryIsListedPreviewedEditedLoadedAndDeleted()
        {
            // A unique folder name, so the library never holds this test's duty from an earlier
            // run. The folder is deleted at the end.
            string folder = "Library " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Screen<FormTMDutyScreen>(HeatExchangerFormType.DENSinglePhase, "X External", "XB", (main, screen) =>
            {
                XRangeDesign(screen);
                Ui.WhenShown<FormSaveDuty>(dialog =>
                {
                    Ui.Find<ComboBox>(dialog, "cbDutyFolder").Text = folder;
                    Ui.Find<TextBox>(dialog, "tbDutyName").Text = "duty one";
                    Ui.Find<Button>(dialog, "btnSave").PerformClick();
                });
                // The FormSaveDuty handler is registered above, before this click, because the
                // modal dialog blocks until it is answered.
                Menu(main, "fileToolStripMenuItem", "saveDutyToolStripMenuItem").PerformClick();

                string preview = null, edited = null;
                Ui.WhenShown<FormLoadDuty>(dialog =>
                {
                    ComboBox folders = Ui.Find<ComboBox>(dialog, "cbDutyFolder");
                    folders.SelectedIndex = folders.Items.IndexOf(folder);
                    Assert.Equal("duty one", Ui.Find<ComboBox>(dialog, "cbDuties").Text);
                    DataGridView basic = Ui.Find<DataGridView>(dialog, "dgvBasic");
                    // Read before the edit: the 60 that XRangeDesign typed as inlet temperature 1.
                    preview = Cell(basic, "InletTemp1");
                    // Double-clicking a row edits its value in the file (FormDutyEdit).
                    Ui.WhenShown<FormDutyEdit>(edit =>
                    {
                        edit.Controls.OfType<TextBox>().Single().Text = "62";
                        edit.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                    });
                    int row = basic.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[0].Value) == "InletTemp1").Index;
                    // A double-click is raised through the grid's protected OnCellMouseDoubleClick
                    // on column 1 of the InletTemp1 row. Setting the value alone would not open
                    // FormDutyEdit.
                    typeof(DataGridView).GetMethod("OnCellMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(basic, new object[] { new DataGridViewCellMouseEventArgs(1, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)) });
                    // Read again from the dialog's grid, which must show the edited 62.
                    edited = Cell(Ui.Find<DataGridView>(dialog, "dgvBasic"), "InletTemp1");
                    // OK is set up for the licence message that Load raises.
                    Answer("OK");
                    Ui.Find<Button>(dialog, "btnLoad").PerformClick();
                });
                Menu(main, "fileToolStripMenuItem", "loadDutyToolStripMenuItem").PerformClick();
                // The refusing licence offers no application: the duty opens behind the check.
                Assert.StartsWith("The licence does not include", Told);
                // The refusal leaves only the original screen open.
                Assert.Single(main.MdiChildren);
                // Opens the loaded duty file behind the licence check; the duty must carry the
                // edited 62 and the designed 100.
                main.OpenApplication(HeatExchangerFormType.DENSinglePhase, "X External", "XB", "", "", "", Duty.GetInstance().DutyFileLocation);
                Ui.Pump();
                Assert.Equal("60", preview);
                Assert.Equal("62", edited);
                FormTMDutyScreen loaded = main.MdiChildren.OfType<FormTMDutyScreen>().Single(f => f != screen);
                Assert.Equal("62", Ui.Find<Control>(loaded, "mtbInletTemp1").Text);
                Assert.Equal("100", Ui.Find<Control>(loaded, "mtbLoad").Text);

                int left = -1;
                Ui.WhenShown<FormLoadDuty>(dialog =>
                {
                    ComboBox folders = Ui.Find<ComboBox>(dialog, "cbDutyFolder");
                    folders.SelectedIndex = folders.Items.IndexOf(folder);
                    // Yes confirms the deletion question.
                    Answer("Yes");
                    Ui.Find<Button>(dialog, "btnDelete").PerformClick();
                    // Read after Delete: 0 means the folder's only duty is gone.
                    left = Ui.Find<ComboBox>(dialog, "cbDuties").Items.Count;
                    Ui.Find<Button>(dialog, "btnCancel").PerformClick();
                });
                Menu(main, "fileToolStripMenuItem", "loadDutyToolStripMenuItem").PerformClick();
                Assert.Equal(0, left);
            });
            Directory.Delete(Path.Combine(Application.StartupPath, "Duties", folder), true);
        }

        [Fact]
        public void ALibraryFolderWithADotInItsNameIsOfferedAndListedWhole()
        {
            // The dot in "v1.2" tests that the name is kept whole and not cut at the dot as an
            // extension.
            string folder = "Library v1.2 " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Screen<FormTMDutyScreen>(HeatExchangerFormType.DENSinglePhase, "X External", "XB", (main, screen) =>
            {
                XRangeDesign(screen);
                Ui.WhenShown<FormSaveDuty>(dialog =>
                {
                    Ui.Find<ComboBox>(dialog, "cbDutyFolder").Text = folder;
                    Ui.Find<TextBox>(dialog, "tbDutyName").Text = "duty one";
                    Ui.Find<Button>(dialog, "btnSave").PerformClick();
                });
                Menu(main, "fileToolStripMenuItem", "saveDutyToolStripMenuItem").PerformClick();
                bool offered = false;
                Ui.WhenShown<FormSaveDuty>(dialog =>
                {
                    // The second Save dialog must offer the folder the first one created, under
                    // its full name.
                    offered = Ui.Find<ComboBox>(dialog, "cbDutyFolder").Items.Contains(folder);
                    Ui.Find<Button>(dialog, "btnCancel").PerformClick();
                });
                Menu(main, "fileToolStripMenuItem", "saveDutyToolStripMenuItem").PerformClick();
                string listed = null;
                Ui.WhenShown<FormLoadDuty>(dialog =>
                {
                    ComboBox folders = Ui.Find<ComboBox>(dialog, "cbDutyFolder");
                    folders.SelectedIndex = folders.Items.IndexOf(folder);
                    // The duty must be listed in the folder, with its name intact.
                    listed = Ui.Find<ComboBox>(dialog, "cbDuties").Text;
                    Ui.Find<Button>(dialog, "btnCancel").PerformClick();
                });
                Menu(main, "fileToolStripMenuItem", "loadDutyToolStripMenuItem").PerformClick();
                Assert.True(offered);
                Assert.Equal("duty one", listed);
            });
            Directory.Delete(Path.Combine(Application.StartupPath, "Duties", folder), true);
        }
    

        [Fact]
        public void GermanChangesTheTextsOfTheMainWindowAndTheOpenScreensAndBack()
        {
            Screen<FormTMDutyScreen>(HeatExchangerFormType.DENSinglePhase, "X External", "XB", (main, screen) =>
            {
                XRangeDesign(screen);
                FormEvaporator evaporator = Evaporator(main);
                Func<Form, string[]> labels = form => Ui.Find<DataGridView>(form, "DataGridViewDetails").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)).ToArray();
                // Index layout of the list: 0 is the File menu, 1 the language label, 2 the total
                // area header, 3 and 4 the two screens' labels, 5 to 8 the evaporator's pressure
                // and saturation radio buttons, and 9 to 11 the captions of the Tools dialogs.
                // Then come both detail grids' labels and the two evaporator combo boxes' items.
                Func<string[]> texts = () => new[] { Menu(main, "fileToolStripMenuItem").Text, main.LanguageLabel, Ui.Find<DataGridView>(screen, "DataGridViewSelection").Columns["clmTotalArea"].HeaderText,
                    Ui.Find<Label>(screen, "lblInletTemp").Text, Ui.Find<Label>(evaporator, "lblOutletTemp").Text }
                    .Concat(new[] { "rdbP1", "rdbTs1", "rdbP2", "rdbTs2" }.Select(n => Ui.Find<RadioButton>(evaporator, n).Text))
                    .Concat(new[] { Caption<FormPersonalSettings>(main, "personalSettingsToolStripMenuItem"), Caption<FormMultiCalcSetting>(main, "multiCalcSettingsToolStripMenuItem"), Caption<FormSavingInExcelSetting>(main, "savingInExcelSettingsToolStripMenuItem") })
                    .Concat(labels(screen)).Concat(labels(evaporator))
                    .Concat(new[] { "comboBoxPerformanceMode", "cbInletState" }.SelectMany(c => Ui.Find<ComboBox>(evaporator, c).Items.Cast<object>().Select(Convert.ToString))).ToArray();
                // USD is chosen before the language change, so the currency label can be checked
                // after it.
                Menu(main, "currencyToolStripMenuItem", "usdToolStripMenuItem").PerformClick();
                string[] english = texts();
                ((ToolStripMenuItem)main.languageToolStripSplitButton.DropDownItems["germanToolStripMenuItem"]).PerformClick();
                string[] german = texts();
                // A design made in German saves and opens again with its choices: side 2 by volume.
                FormEvaporator byVolume = (FormEvaporator)main.OpenApplication(HeatExchangerFormType.Evaporator, "Chiller", "Evaporator", "", "", "");
                // Index 1 of the flow rate choice, the one the test expects to show "Volumen" in
                // German.
                Ui.Find<ComboBox>(byVolume, "comboBoxFlowRateSelection2").SelectedIndex = 1;
                string file = Path.Combine(Path.GetTempPath(), "ixsatia-j6.dat");
                AnswerFileDialog(file);
                Menu(main, "fileToolStripMenuItem", "saveAsToolStripMenuItem").PerformClick();
                // Duty.Open comes before OpenApplication with the file, as in SaveCloseOpen.
                Duty.GetInstance().Open(file);
                Form reopened = main.OpenApplication(HeatExchangerFormType.Evaporator, "Chiller", "Evaporator", "", "", "", file);
                File.Delete(file);
                string flow = Ui.Find<ComboBox>(reopened, "comboBoxFlowRateSelection2").Text;
                // A screen opened while German is active, so its title comes from the German
                // texts.
                string title = main.OpenApplication(HeatExchangerFormType.DENSinglePhase, "X External", "XB", "", "", "").Text;
                // The status bar still names the currency in use.
                Assert.Equal("USD", main.CurrencyLabel);
                ((ToolStripMenuItem)main.languageToolStripSplitButton.DropDownItems["englishToolStripMenuItem"]).PerformClick();
                Assert.Equal("&Datei", german[0]);
                Assert.Equal("Deutsch", german[1]);
                Assert.StartsWith("Gesamtfläche", german[2]);
                // The screens' own labels.
                Assert.Equal("Eintrittstemperatur", german[3]);
                Assert.Equal("Austrittstemperatur", german[4]);
                Assert.Equal(new[] { "Druck", "Sättigungstemp.", "Druck", "Sättigungstemp." }, german.Skip(5).Take(4));
                // The dialogs of the Tools menu opened in German.
                Assert.Equal(new[] { "Persönliche Einstellungen", "Einstellungen der Mehrfachberechnung", "Einstellungen für Excel" }, german.Skip(9).Take(3));
                // A screen opened in German has a German title.
                Assert.Equal("Auslegung", title);
                Assert.Contains("Viskosität", german);
                Assert.Contains("Verdampfungstemperatur", german);
                // The evaporator's result rows and combo entries.
                Assert.Contains("Stoffwerte", german);
                Assert.Contains("Viskosität (Flüssigkeit)", german);
                Assert.Contains("Verteiler-Druckverlust", german);
                Assert.Contains("Flüssigkeitsdurchfluss bestimmen", german);
                Assert.Contains("Flüssigkeitstemperatur vor dem Ventil", german);
                Assert.Equal("Volumen", flow);
                // Back in English, every text must equal the English list exactly, screens and
                // dialogs included.
                Assert.Equal(english, texts());
            });
        }

        /// <summary>The caption of the dialog the Tools menu item opens.</summary>
        static string Caption<T>(FormMain main, string item) where T : Form
        {
            string caption = null;
            // The handler is registered before the click and closes the dialog once its caption is
            // read.
            Ui.WhenShown<T>(dialog => { caption = dialog.Text; dialog.Close(); });
            Menu(main, "toolsToolStripMenuItem", item).PerformClick();
            return caption;
        }

        /// <summary>An evaporator opened beside, calculated with its own defaults, its candidate picked.</summary>
        static FormEvaporator Evaporator(FormMain main)
        {
            FormEvaporator evaporator = (FormEvaporator)main.OpenApplication(HeatExchangerFormType.Evaporator, "Chiller", "Evaporator", "", "", "");
            // Calculates with the screen's defaults and picks the first candidate, so the detail
            // grid is filled for the other tests.
            Ui.Find<Button>(evaporator, "btnCalc").PerformClick();
            DataGridView grid = Ui.Find<DataGridView>(evaporator, "DataGridViewSelection");
            Assert.True(grid.Rows.Count > 0);
            grid.CurrentCell = grid.Rows[0].Cells[1];
            Ui.Pump();
            return evaporator;
        }

        static double Number(Control screen, string name)
        {
            // Parsed in the current culture, so a text shown with a German decimal comma still
            // reads correctly.
            return double.Parse(Ui.Find<Control>(screen, name).Text, System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>The values of the text boxes in base units, each read in the unit its label names.</summary>
        static double[] Shown(Control screen, params string[] boxAndUnit)
        {
            // Box and label names alternate. Each value is converted to base units from the unit
            // its label shows; for example 140 in °F gives the same base value as 60 in °C.
            return Enumerable.Range(0, boxAndUnit.Length / 2).Select(i => FormUnits.ConvertToBase(Number(screen, boxAndUnit[2 * i]), Ui.Find<Control>(screen, boxAndUnit[2 * i + 1]).Text)).ToArray();
        }

        [Fact]
        public void UnitSystemsConvertTheOpenScreensAndAUserDefinedSetIsStoredAndApplied()
        {
            Keeping("UserDefinedSettings.db", () => Screen<FormTMDutyScreen>(HeatExchangerFormType.DENSinglePhase, "X External", "XB", (main, screen) =>
            {
                XRangeDesign(screen);
                FormEvaporator evaporator = Evaporator(main);
                DataGridView grid = Ui.Find<DataGridView>(screen, "DataGridViewSelection");
                // Inputs and results in base units, each text read in the unit its label shows.
                Func<double[]> values = () => Shown(screen, "mtbInletTemp1", "lblInletTemp1Unit", "mtbLoad", "lblLoadUnit", "mtbFlowSide1", "lblFlowSide1Unit", "mtbPressDrop1", "lblDp1Unit")
                    .Concat(Shown(evaporator, "mtbInletTemp", "lblInletTempUnit", "mtbEvapTemp", "lblEvapTempUnit", "mtbLoad", "lblLoadUnit", "mtbFlowSide1", "lblFlowSide1Unit", "mtbPressDrop1", "lblDp1Unit"))
                    .Concat(new[] { Convert.ToDouble(grid.Rows[0].Cells["clmTotalArea"].Value) }).ToArray();
                double[] si = values();

                main.ToolStripMenuItemUnitsUS.PerformClick();
                Assert.Equal(new[] { "°F", "Btu/h", "lb/h", "Psi" }, Texts(screen, "lblInletTemp1Unit", "lblLoadUnit", "lblFlowSide1Unit", "lblDp1Unit"));
                Assert.Equal(new[] { "°F", "°F", "Btu/h", "lb/h", "Psi" }, Texts(evaporator, "lblInletTempUnit", "lblEvapTempUnit", "lblLoadUnit", "lblFlowSide1Unit", "lblDp1Unit"));
                Assert.EndsWith("(ft^2)", grid.Columns["clmTotalArea"].HeaderText);
                double[] us = values();
                // The area is not converted through a label, so ft² is turned into m² here (1 ft²
                // = 0.09290304 m²).
                us[us.Length - 1] *= 0.09290304;
                main.ToolStripMenuItemUnitsSI.PerformClick();
                double[] back = values();
                for (int i = 0; i < si.Length; i++)
                {
                    // The tolerance is 0.01 plus 0.5% of the SI value. For 60 that allows up to
                    // 0.31.
                    Assert.True(Math.Abs(us[i] - si[i]) <= 0.01 + 0.005 * Math.Abs(si[i]), si[i] + " shown in US units as " + us[i]);
                    Assert.True(Math.Abs(back[i] - si[i]) <= 0.01 + 0.005 * Math.Abs(si[i]), si[i] + " came back as " + back[i]);
                }

                // A user-defined set: temperatures in °F, the rest as stored.
                Ui.WhenShown<FormUserDefinedUnits>(dialog =>
                {
                    Ui.Find<ComboBox>(dialog, "cbTemperature").Text = "°F";
                    Answer("OK");
                    Ui.Find<Button>(dialog, "btnSet").PerformClick();
                    dialog.Close();
                });
                Menu(main, "unitsToolStripMenuItem", "userDefinedToolStripMenuItem").PerformClick();
                Assert.Equal(main.userDefinedToolStripMenuItem.Text, main.UnitLabel);
                // The °F value must be the base value times 1.8 plus 32, to 2 decimals: 60 gives
                // 140.
                Assert.Equal(si[0] * 1.8 + 32, Number(screen, "mtbInletTemp1"), 2);
                Assert.Equal(si[4] * 1.8 + 32, Number(evaporator, "mtbInletTemp"), 2);
                string stored = null;
                Ui.WhenShown<FormUserDefinedUnits>(dialog =>
                {
                    stored = Ui.Find<ComboBox>(dialog, "cbTemperature").Text;
                    dialog.Close();
                });
                Menu(main, "unitsToolStripMenuItem", "userDefinedToolStripMenuItem").PerformClick();
                Assert.Equal("°F", stored);
                // Back to SI, the screen shows the first value again.
                main.ToolStripMenuItemUnitsSI.PerformClick();
                Assert.Equal(si[0], Number(screen, "mtbInletTemp1"), 2);

                // SI picked on the X-range screen shows flows in kg/h; picked then on the
                // evaporator, the evaporator shows SI's own mass-flow unit.
                screen.Activate();
                Ui.Pump();
                main.ToolStripMenuItemUnitsSI.PerformClick();
                Assert.Equal("kg/h", Ui.Find<Control>(screen, "lblFlowSide1Unit").Text);
                evaporator.Activate();
                Ui.Pump();
                main.ToolStripMenuItemUnitsSI.PerformClick();
                Assert.Equal("kg/s", Ui.Find<Control>(evaporator, "lblFlowSide1Unit").Text);
            }));
        }

        [Fact]
        public void EachScreenKeepsItsFlowUnitWhicheverScreenWasOpenedOrActiveLast()
        {
            // The evaporator opens beside an X-range screen, then a second X-range screen opens.
            Screen<FormTMDutyScreen>(HeatExchangerFormType.DENSinglePhase, "X External", "XB", (main, screen) =>
            {
                FormEvaporator evaporator = (FormEvaporator)main.OpenApplication(HeatExchangerFormType.Evaporator, "Chiller", "Evaporator", "", "", "");
                main.OpenApplication(HeatExchangerFormType.DENSinglePhase, "X External", "XB", "", "", "");
                Ui.Pump();
                evaporator.Activate();
                Ui.Pump();
                Ui.Find<Button>(evaporator, "btnCalc").PerformClick();
                DataGridView grid = Ui.Find<DataGridView>(evaporator, "DataGridViewSelection");
                grid.CurrentCell = grid.Rows[0].Cells[1];
                Ui.Pump();
                // The details name the unit of the boxes' labels and show the boxes' values.
                string[] row = Rows(Ui.Find<DataGridView>(evaporator, "DataGridViewDetails")).First(r => r[0] == "Mass flow rate");
                // The detail row "Mass flow rate" holds its unit in column 1, side 1's value in
                // column 2 and side 2's in column 4.
                Assert.Equal(new[] { "kg/s", "kg/s", "kg/s" }, Texts(evaporator, "lblFlowSide1Unit", "lblFlowSide2Unit").Concat(new[] { row[1] }));
                // double.Parse uses the current culture here, as Number does.
                Assert.Equal(Number(evaporator, "mtbFlowSide1"), double.Parse(row[2]), 3);
                Assert.Equal(Number(evaporator, "mtbFlowSide2"), double.Parse(row[4]), 3);
                main.ToolStripMenuItemUnitsSI.PerformClick();
                // Choosing SI with the evaporator active gives kg/s there, while the first X-range
                // screen keeps its kg/h.
                Assert.Equal(new[] { "kg/h", "kg/s" }, new[] { Ui.Find<Control>(screen, "lblFlowSide1Unit").Text, Ui.Find<Control>(evaporator, "lblFlowSide1Unit").Text });
            });
        }
    

        [Fact]
        public void ACurrencyChangeRepricesTheXRangeCandidatesWithTheStoredRate()
        {
            Screen<FormTMDutyScreen>(HeatExchangerFormType.DENSinglePhase, "X External", "XB", (main, screen) =>
            {
                XRangeDesign(screen);
                DataGridView grid = Ui.Find<DataGridView>(screen, "DataGridViewSelection");
                Func<double[]> prices = () => grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDouble(r.Cells["clmPrice"].Value)).ToArray();
                double[] eur = prices();
                // Every price must be positive, so the comparison below cannot pass on zeros.
                Assert.All(eur, p => Assert.True(p > 0));
                // The stored rate is the EUR value of 100 USD.
                double usdRate = new CalculationLibrary.QuotationRate().getExchangeRate("USD");
                Menu(main, "currencyToolStripMenuItem", "usdToolStripMenuItem").PerformClick();
                Assert.Equal("USD", main.CurrencyLabel);
                double[] usd = prices();
                // Price in USD = EUR price × 100 / rate, compared at 0 decimals. With a rate of
                // 92, 1000 EUR gives 1086.96 USD.
                for (int i = 0; i < eur.Length; i++) Assert.Equal(eur[i] * 100 / usdRate, usd[i], 0);
                Menu(main, "currencyToolStripMenuItem", "eurToolStripMenuItem").PerformClick();
                // Switching back must give the EUR prices exactly, not a rounded round trip.
                Assert.Equal(eur, prices());
            });
        }
    

        /// <summary>Keeps a settings file of the program's folder as it was while action runs.</summary>
        static void Keeping(string file, Action action)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
            bool existed = File.Exists(path);
            // Copied beside the file as ".kept" before the action can change it.
            if (existed) File.Copy(path, path + ".kept", true);
            try
            {
                action();
            }
            finally
            {
                // Put back when the file existed, deleted when the action created it. File.Delete
                // does nothing when the ".kept" copy is missing.
                if (existed) File.Copy(path + ".kept", path, true);
                else File.Delete(path);
                File.Delete(path + ".kept");
            }
        }

        [Fact]
        public void PersonalSettingsAreSavedReadAgainAndPrintedOnTheDatasheet()
        {
            Keeping("PersonalSettings.xml", () => Screen<FormTMDutyScreen>(HeatExchangerFormType.DENSinglePhase, "X External", "XB", (main, screen) =>
            {
                ToolStripItem settings = Menu(main, "toolsToolStripMenuItem", "personalSettingsToolStripMenuItem");
                Ui.WhenShown<FormPersonalSettings>(dialog =>
                {
                    // Each group reads top-down in tab order, each label on its field's row, from
                    // Company name and Surname; OK sits at the bottom right.
                    Panel panel = Ui.Find<Panel>(dialog, "panelPersonalSettings");
                    Button ok = Ui.Find<Button>(dialog, "btnPersonalOk");
                    // Groups are taken left to right. Each group's fields, all but labels, in
                    // TabIndex order must also be in Top order.
                    string[] first = panel.Controls.OfType<GroupBox>().OrderBy(g => g.Left).Select(group =>
                    {
                        Control[] fields = group.Controls.Cast<Control>().Where(c => !(c is Label)).OrderBy(c => c.TabIndex).ToArray();
                        Assert.Equal(fields.OrderBy(c => c.Top), fields);
                        // The label name is "lblp" plus the field name after its first 'p'.
                        // "mtbpSurname" gives "lblpSurname" and "cbpRegion" gives "lblpRegion".
                        // The label's top may lie 0 to 5 px below the field's top.
                        Assert.All(fields, f => Assert.InRange(Ui.Find<Label>(group, "lblp" + f.Name.Substring(f.Name.IndexOf('p') + 1)).Top - f.Top, 0, 5));
                        return fields[0].Name;
                    }).ToArray();
                    Assert.Equal(new[] { "cbpRegion", "mtbpCompanyName", "mtbpSurname" }, first);
                    // Every other control in the panel must end above OK and reach no further
                    // right than it.
                    Assert.All(panel.Controls.Cast<Control>().Where(c => c != ok), c => Assert.True(c.Bottom < ok.Top && c.Right <= ok.Right, c.Name));
                    Type(dialog, "mtbpSurname", "Berger", "mtbpGivenName", "Anna", "mtbpEMail", "anna.berger@example.org", "mtbpCompanyName", "Berger Kälte", "mtbpInitial", "ABE");
                    Ui.Find<ComboBox>(dialog, "cbpCountry").Text = "Austria";
                    // OK goes on to a new job: the New dialog follows.
                    Ui.WhenShown<FormNewAppDialog>(next => next.Close());
                    Ui.Find<Button>(dialog, "btnPersonalOk").PerformClick();
                });
                settings.PerformClick();
                string[] read = null;
                Ui.WhenShown<FormPersonalSettings>(dialog =>
                {
                    // A second opening of the dialog must read back the values saved by the first.
                    read = new[] { "mtbpSurname", "mtbpEMail", "mtbpInitial", "cbpCountry" }.Select(n => Ui.Find<Control>(dialog, n).Text).ToArray();
                    dialog.Close();
                });
                settings.PerformClick();
                Assert.Equal(new[] { "Berger", "anna.berger@example.org", "ABE", "Austria" }, read);

                XRangeDesign(screen);
                string[] printed = null;
                Ui.WhenShown<FormProjectDialog>(dialog =>
                {
                    // The report dialog fills in the saved initials and e-mail. The quote number
                    // starts with the initials.
                    printed = new[] { "mtbproUserName", "mtbproUserEmail", "mtbproQuoteNum" }.Select(n => Ui.Find<Control>(dialog, n).Text).ToArray();
                    dialog.Close();
                });
                Menu(main, "toolsToolStripMenuItem", "reportToolStripMenuItem").PerformClick();
                Assert.Equal("ABE", printed[0]);
                Assert.Equal("anna.berger@example.org", printed[1]);
                Assert.StartsWith("ABE", printed[2]);
            }));
        }
    

        [Fact]
        public void AUserDefinedFluidWithItsPropertyTableIsListedOnTheOpenScreens()
        {
            Keeping("UserDefinedFluids.json", () => Screen<FormTMDutyScreen>(HeatExchangerFormType.DENSinglePhase, "X External", "XB", (main, screen) =>
            {
                FormEvaporator evaporator = (FormEvaporator)main.OpenApplication(HeatExchangerFormType.Evaporator, "Chiller", "Evaporator", "", "", "");
                string[] listed = null;
                double headerLines = 0;
                Ui.WhenShown<FormUserDefinedFluidEditor>(editor =>
                {
                    Ui.WhenShown<FormNewFluid>(fluid =>
                    {
                        Ui.Find<Control>(fluid, "mtbFluidName").Text = "Coolant X";
                        // Index 1 gives the table the two rows filled below.
                        Ui.Find<ComboBox>(fluid, "comboBoxPoints").SelectedIndex = 1;
                        DataGridView table = Ui.Find<DataGridView>(fluid, "dataGridViewProperties");
                        // The header height is measured in lines of the table's font.
                        headerLines = table.ColumnHeadersHeight / (double)table.Font.Height;
                        // The columns are temperature, viscosity, a density, heat capacity and a
                        // conductivity. The asserts below rely on column 0 as the reference
                        // temperature and column 1 as the viscosity.
                        double[][] points = { new[] { 20.0, 3, 1050, 3.2, 0.45 }, new[] { 80.0, 1, 1010, 3.6, 0.42 } };
                        for (int i = 0; i < 2; i++) for (int j = 0; j < 5; j++) table.Rows[i].Cells[j].Value = points[i][j].ToString();
                        Ui.Find<Button>(fluid, "buttonSave").PerformClick();
                    });
                    // The FormNewFluid handler is registered above before this click. When Save
                    // returns, the editor's list must already hold the fluid.
                    editor.Controls.OfType<Button>().First(b => b.Text == "New...").PerformClick();
                    listed = editor.Controls.OfType<ListBox>().Single().Items.Cast<string>().ToArray();
                    editor.Close();
                });
                Menu(main, "toolsToolStripMenuItem", "userDefinedFluidsToolStripMenuItem").PerformClick();
                Assert.Contains("Coolant X", listed);
                // The header row is tall enough for the captions with their units below them.
                Assert.True(headerLines > 2, headerLines.ToString());
                Assert.Contains("Coolant X", main.UserDefinedFluidListLiquid);
                Assert.Contains("Coolant X", Ui.Find<ComboBox>(screen, "cbFluid1").Items.Cast<object>().Select(Convert.ToString));
                Assert.Contains("Coolant X", Ui.Find<ComboBox>(screen, "cbFluid2").Items.Cast<object>().Select(Convert.ToString));
                // The evaporator offers user liquids on its brine side.
                Assert.Contains("Coolant X", Ui.Find<ComboBox>(evaporator, "cbSide2Fluid").Items.Cast<object>().Select(Convert.ToString));
                // The fluid file must hold exactly one fluid, the one saved here, with its two
                // points in order.
                UserDefinedFluid saved = Newtonsoft.Json.JsonConvert.DeserializeObject<UserDefinedFluid[]>(File.ReadAllText(Path.Combine(Application.StartupPath, "UserDefinedFluids.json"))).Single();
                Assert.Equal(new[] { 20.0, 80.0 }, saved.FluidPoints.Select(p => p.ReferenceTemperature));
                Assert.Equal(new[] { 3.0, 1.0 }, saved.FluidPoints.Select(p => p.Viscosity));
                // Side 1 of the X-range duty in the user fluid calculates: its flow carries the load
                // with the table's heat capacity (3.4 kJ/kg-K at 50 degC).
                Ui.Find<ComboBox>(screen, "cbFluid1").SelectedItem = "Coolant X";
                using (Timer failed = new Timer { Interval = 50 })
                {
                    // A failed design says so in a message box.
                    failed.Tick += (s, e) => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm")?.Close();
                    failed.Start();
                    XRangeDesign(screen);
                }
                Assert.NotEmpty(Ui.Find<DataGridView>(screen, "DataGridViewSelection").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow));
                // The side-1 flow in kg/h times 3.4 kJ/kg-K times the 20 K drop, divided by 3600,
                // must give about 100 kW. That is a flow of about 5294 kg/h.
                Assert.InRange(double.Parse(Ui.Find<Control>(screen, "mtbFlowSide1").Text) * 3.4 * 20 / 3600, 98, 102);
            }));
        }
    

        [Fact]
        public void ChosenBatchColumnsAreStoredAndMakeTheBatchGridAndTheSaveInExcelSettingsOpen()
        {
            Keeping("UserDefinedSettings.db", () => Screen<FormTMDutyScreen>(HeatExchangerFormType.DENSinglePhase, "X External", "XB", (main, screen) =>
            {
                XRangeDesign(screen);
                Func<string[]> batchColumns = () =>
                {
                    string[] names = null;
                    Ui.WhenShown<FormMultiCalcNew>(batch =>
                    {
                        // ShownGrid's column names show which batch columns are switched on.
                        names = batch.ShownGrid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name).ToArray();
                        batch.Close();
                    });
                    Menu(main, "toolsToolStripMenuItem", "multiCalcToolStripMenuItem").PerformClick();
                    return names;
                };
                string[] before = batchColumns();
                Assert.Contains("clmTotalArea", before);
                Assert.DoesNotContain("clmPED", before);

                // PED on, total area off; the rows show the item texts of FormLanguage.
                string totalArea = new System.ComponentModel.ComponentResourceManager(typeof(FormLanguage)).GetString("TotalArea");
                string[] items = null;
                Ui.WhenShown<FormMultiCalcSetting>(dialog =>
                {
                    DataGridView left = Ui.Find<DataGridView>(dialog, "dgvMultiCalcSetting");
                    // The item names of both setting grids are collected, and the two flow rate
                    // items must be among them.
                    items = left.Rows.Cast<DataGridViewRow>().Concat(Ui.Find<DataGridView>(dialog, "dgvMultiCalcSetting2").Rows.Cast<DataGridViewRow>()).Select(r => Convert.ToString(r.Cells[0].Value)).ToArray();
                    left.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[0].Value) == "PED").Cells[1].Value = true;
                    left.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[0].Value) == totalArea).Cells[1].Value = false;
                    // Set stores the choice and Close ends the dialog; the batch grid opened
                    // afterwards must show it.
                    Ui.Find<Button>(dialog, "btnMultiSet").PerformClick();
                    Ui.Find<Button>(dialog, "btnMultiClose").PerformClick();
                });
                Menu(main, "toolsToolStripMenuItem", "multiCalcSettingsToolStripMenuItem").PerformClick();
                Assert.Contains("Mass flow rate", items);
                Assert.Contains("Volumetric flow rate", items);
                string[] after = batchColumns();
                Assert.Contains("clmPED", after);
                Assert.DoesNotContain("clmTotalArea", after);

                bool opened = false;
                Ui.WhenShown<FormSavingInExcelSetting>(dialog => { opened = true; dialog.Close(); });
                Menu(main, "toolsToolStripMenuItem", "savingInExcelSettingsToolStripMenuItem").PerformClick();
                Assert.True(opened);
            }));
        }
    

        [Fact]
        public void DescriptionTooltipsAreShownAndHiddenAndTheTermsAreShown()
        {
            Screen<FormTMDutyScreen>(HeatExchangerFormType.DENSinglePhase, "X External", "XB", (main, screen) =>
            {
                // The screen's private ToolTip field is read by reflection, because no public
                // member exposes it.
                ToolTip tips = (ToolTip)typeof(FormTMDutyScreen).GetField("ToolTipInputError", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
                string description = new System.ComponentModel.ComponentResourceManager(typeof(FormLanguage)).GetString("ToolTipDesignMode");
                RadioButton design = Ui.Find<RadioButton>(screen, "rdbDesign");
                ToolStripItem show = Menu(main, "toolsToolStripMenuItem", "showDescriptionToolStripMenuItem");
                // Descriptions start hidden. Each click on the menu item toggles them, so the
                // tooltip goes from empty to the description and back to empty.
                Assert.True(string.IsNullOrEmpty(tips.GetToolTip(design)));
                show.PerformClick();
                Assert.False(string.IsNullOrEmpty(description));
                Assert.Equal(description, tips.GetToolTip(design));
                show.PerformClick();
                Assert.True(string.IsNullOrEmpty(tips.GetToolTip(design)));

                string terms = null;
                Ui.WhenShown<FormTC>(dialog =>
                {
                    terms = dialog.Controls.OfType<RichTextBox>().Single().Text;
                    dialog.Close();
                });
                Menu(main, "helpToolStripMenuItem", "termsToolStripMenuItem").PerformClick();
                Assert.StartsWith("Terms and conditions", terms);
            });
        }
    

        [Fact]
        public void ADemoLicenceCountsEachCalculationInLicenseXmlAndStopsAfterThe20th()
        {
            string license = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "license.xml");
            Keeping("license.xml", () =>
            {
                // A count of 18 in a demo licence. With the 20 limit, this leaves exactly two
                // calculations.
                File.WriteAllText(license, "<root><CalculationCount>18</CalculationCount><licensetype>demo</licensetype></root>");
                // As at start: the licence file is read (RegVerify still refuses every level).
                Registration.Refresh();
                Assert.True(Registration.IsDemo);
                Func<string> count = () => System.Xml.Linq.XElement.Load(license).Element("CalculationCount").Value;
                Screen<FormTMDutyScreen>(HeatExchangerFormType.DENSinglePhase, "X External", "XB", (main, screen) =>
                {
                    DataGridView grid = Ui.Find<DataGridView>(screen, "DataGridViewSelection");
                    Answer("OK");
                    XRangeDesign(screen);
                    // 18 becomes 19, and the message counts what is left: 20 − 19 = 1.
                    Assert.Equal("19", count());
                    Assert.StartsWith("1 calculations remaining", Told);
                    Assert.True(grid.Rows.Count > 0);

                    Answer("OK");
                    Ui.Find<Button>(screen, "btnCalc").PerformClick();
                    // The 20th calculation still runs, and 0 remain.
                    Assert.Equal("20", count());
                    Assert.StartsWith("0 calculations remaining", Told);
                    Assert.True(grid.Rows.Count > 0);

                    Answer("OK");
                    Ui.Find<Button>(screen, "btnCalc").PerformClick();
                    // The 21st is refused: the count stays at 20 and the candidate grid is
                    // emptied.
                    Assert.Equal("20", count());
                    Assert.StartsWith("Sorry, no more", Told);
                    Assert.Equal(0, grid.Rows.Count);

                    // The refrigerant screens count in the same file.
                    FormEvaporator evaporator = (FormEvaporator)main.OpenApplication(HeatExchangerFormType.Evaporator, "Chiller", "Evaporator", "", "", "");
                    Answer("OK");
                    Ui.Find<Button>(evaporator, "btnCalc").PerformClick();
                    Assert.StartsWith("Sorry, no more", Told);
                    Assert.Equal(0, Ui.Find<DataGridView>(evaporator, "DataGridViewSelection").Rows.Count);
                    // The evaporator is refused against the same count, which it does not raise.
                    Assert.Equal("20", count());
                });
            });
            // Keeping has restored the licence file by now, so reading it again must no longer
            // give a demo.
            Registration.Refresh();
            Assert.False(Registration.IsDemo);
        }
    }
}
