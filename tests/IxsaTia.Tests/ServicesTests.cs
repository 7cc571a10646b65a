/*
 * Tests the program's network services against a local server process. StubServerFixture starts
 * that process once for the test class, records every line it prints after "listening" as a
 * request, and deletes its folder at the end. One test logs a usage row through the X-range screen
 * and sees it kept when the licence lookup refuses. One calls the upload web service client
 * directly. One publishes a newer version in the server's update folder and sees it found and
 * downloaded. SQLite rows, Update.xml and the local update folder are removed or restored in
 * finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CalculationLibrary;
using IxsaTia.UserActivities;
using IxsaTia.UserActivitiesWebservice;
using Xunit;

namespace IxsaTia.Tests
{
    /// <summary>The stand-in server on 127.0.0.1:18080 (app.config, Update.xml), with its own update and records folders.</summary>
    public sealed class StubServerFixture : IDisposable
    {
        /// <summary>
        /// UpdateDir is the folder the server is told to serve updates from. RecordsFile is where
        /// the tests look for the records the server keeps.
        /// </summary>
        public readonly string UpdateDir, RecordsFile;
        /// <summary>
        /// Filled by the reader thread and searched by Asked. Both lock the list itself.
        /// </summary>
        public readonly List<string> Requests = new List<string>();
        private readonly Process server;

        public StubServerFixture()
        {
            // The program's files sit beside the exe, the tests' folder (a screen's Load may have moved the working folder).
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // A unique root for each run, so runs never share update or record files.
            string root = Path.Combine(Path.GetTempPath(), "ixsatia-stub-" + Guid.NewGuid().ToString("N"));
            UpdateDir = Path.Combine(root, "update");
            Directory.CreateDirectory(UpdateDir);
            // Only the records folder's path is passed to the server; it is not created here.
            RecordsFile = Path.Combine(root, "records", "records.txt");
            // The arguments are the port, the update folder and the records folder. The relative
            // path to the server's exe resolves against the working folder set above, which is why
            // that line comes first.
            server = new Process
            {
                StartInfo = new ProcessStartInfo("mono", "../../../stubs/Server/bin/Debug/StubServer.exe 18080 \"" + UpdateDir + "\" \"" + Path.GetDirectoryName(RecordsFile) + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true
                }
            };
            server.Start();
            // Waits for the first output line. Null means the process ended before printing
            // anything.
            string first = server.StandardOutput.ReadLine();
            if (first == null || !first.StartsWith("listening")) throw new Exception("stand-in server did not start: " + first);
            // A background thread, so that its blocking read cannot keep the test process alive
            // after the tests end.
            new Thread(() =>
            {
                string line;
                while ((line = server.StandardOutput.ReadLine()) != null) lock (Requests) Requests.Add(line);
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Polls up to 50 times, 20 ms apart (about one second), because lines arrive on the reader
        /// thread after the call that caused them.
        /// </summary>
        public bool Asked(string text)
        {
            for (int i = 0; i < 50; i++)
            {
                lock (Requests) if (Requests.Exists(r => r.Contains(text))) return true;
                Thread.Sleep(20);
            }
            return false;
        }

        public void Dispose()
        {
            // Kill, then wait for the exit before deleting the folder, so the server no longer
            // holds files in it.
            server.Kill();
            server.WaitForExit();
            // Deletes the root, the parent of UpdateDir, which also holds the records folder.
            Directory.Delete(Path.GetDirectoryName(UpdateDir), true);
        }
    }

    /// <summary>
    /// xUnit creates one fixture per test class, so all these tests share one server and one
    /// Requests list.
    /// </summary>
    public class ServicesTests : IClassFixture<StubServerFixture>
    {
        private readonly StubServerFixture stub;

        public ServicesTests(StubServerFixture stub)
        {
            this.stub = stub;
        }

        /// <summary>
        /// Returns null when no row has that quote. The relative Data Source opens the database in
        /// the current working folder.
        /// </summary>
        private static long? PendingState(string quoteNumber)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=SavingUserDataDatabase.db"))
            {
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand("select ST from SavingData where QuoteNumber = @q", conn);
                cmd.Parameters.AddWithValue("@q", quoteNumber);
                return (long?)cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Run in a finally block, so each test's row is removed whatever the outcome.
        /// </summary>
        private static void DeleteRow(string quoteNumber)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=SavingUserDataDatabase.db"))
            {
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand("delete from SavingData where QuoteNumber = @q", conn);
                cmd.Parameters.AddWithValue("@q", quoteNumber);
                cmd.ExecuteNonQuery();
            }
        }

        // The X-range screen logs a datasheet print; the upload asks the licence service for the
        // row's machine code, is refused (no licence here) and sends nothing: the row stays pending.
        [Fact]
        public void UsageRowLoggedByTheScreenStaysPendingWhenTheLicenceServiceRefuses()
        {
            // Eight hex characters from a new Guid, so the row cannot match rows left from other
            // runs.
            string quote = "Q" + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                Ui.Run(() =>
                {
                    FormMain main = new FormMain();
                    FormTMDutyScreen screen = new FormTMDutyScreen(main, "X External", "XB", "Customer", "Reference", "", DateTime.Now);
                    // The units the screen sets as it loads (FormTMDutyScreen.ShowDefaultUnit).
                    FormUnits.SetUnitsSystem(UnitsSystem.SI, true);
                    SinglePhaseHeatExchangerInputs inputs = new SinglePhaseHeatExchangerInputs
                    {
                        Side1FluidName = "Water", Side2FluidName = "Water", HeatExchangerLoad = 100,
                        InletTemp1 = 80, OutletTemp1 = 60, InletTemp2 = 20, OutletTemp2 = 40
                    };
                    SinglePhaseHeatExchangerResults results = new SinglePhaseHeatExchangerResults
                    {
                        HeatExchangerName = "XB10", ChannelType = "H", PlateNumber = 20, UnitNumber = 1
                    };
                    // Logs one usage row for the action "Print" with this quote number.
                    screen.SaveUserData(inputs, results, "Print", quote);
                    screen.Dispose();
                    main.Dispose();
                });
                // ST 0 is the state the test treats as pending: the row exists and has not been
                // sent.
                Assert.Equal(0L, PendingState(quote));
                string machineCode;
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=SavingUserDataDatabase.db"))
                {
                    conn.Open();
                    // The machine code of the first pending row by Sysno, the row the test expects
                    // the licence lookup to ask about.
                    machineCode = (string)new SQLiteCommand("select MachineCode from SavingData where ST = 0 order by Sysno limit 1", conn).ExecuteScalar();
                }

                new TransferUserData().TransferData();

                // The request line must carry the machine code read above as its query.
                Assert.True(stub.Asked("GET /licenses?MachineCode=" + machineCode));
                Assert.Equal(0L, PendingState(quote));
                // The records file may not exist at all when nothing was ever delivered.
                Assert.False(File.Exists(stub.RecordsFile) && File.ReadAllText(stub.RecordsFile).Contains(quote));
            }
            finally
            {
                DeleteRow(quote);
            }
        }

        // The upload call TransferData makes per row reaches the service, which holds the record.
        [Fact]
        public void UsageServiceClientFromTheConfigurationDeliversARecord()
        {
            // A unique quote number, so the check on the records file cannot match an earlier
            // record.
            string record = "<SavingDataEntity><QuoteNumber>" + Guid.NewGuid().ToString("N") + "</QuoteNumber></SavingDataEntity>";
            UserActivitiesSoapClient client = new UserActivitiesSoapClient();
            int result = client.InsertMySql(record);
            client.Close();

            // The result is only required to be positive.
            Assert.True(result > 0);
            Assert.Contains(record, File.ReadAllText(stub.RecordsFile));
        }

        // The update site as start.sh serves it (stubs/Server/update) has the program's version:
        // Help > Check for updates says so. A newer version there is found and its files are downloaded
        // into update/, the local Update.xml taking the new version and the file list.
        [Fact]
        public void NewerVersionOnTheUpdateSiteIsFoundAndDownloaded()
        {
            // The local Update.xml is kept for restoring, and the site's copy is the one the
            // server should publish.
            string local = File.ReadAllText("Update.xml"), site = File.ReadAllText("../../../stubs/Server/update/Update.xml");
            try
            {
                // Publishing the site's own file first means the server reports the same version
                // the program has.
                File.WriteAllText(Path.Combine(stub.UpdateDir, "Update.xml"), site);
                List<string> messages = new List<string>();
                Ui.Run(() =>
                {
                    FormMain main = new FormMain();
                    System.Windows.Forms.Timer timer = Ui.AnswerMessageBoxes(messages);
                    ((ToolStripMenuItem)main.MainMenuStrip.Items["helpToolStripMenuItem"]).DropDownItems["updateToolStripMenuItem"].PerformClick();
                    timer.Dispose();
                    main.Dispose();
                });
                // Exactly one message box, the one saying the program is up to date.
                Assert.Equal(new[] { "IxsaTia: The program is up to date." }, messages);
                Directory.CreateDirectory(Path.Combine(stub.UpdateDir, "files", "template"));
                File.WriteAllText(Path.Combine(stub.UpdateDir, "files", "template", "notes.txt"), "new notes");
                // The site's file must contain the version 1.0 tag and "<files />" exactly as
                // written here; otherwise Replace leaves it unchanged and nothing newer is
                // published. The size 9 is the length of "new notes".
                File.WriteAllText(Path.Combine(stub.UpdateDir, "Update.xml"), site.Replace("<version tag=\"1.0\" />", "<version tag=\"1.1\" />")
                    .Replace("<files />", "<files><file path=\"template/notes.txt\" size=\"9\" md5=\"238b06916b993e2ef57d96711f5477f0\" /></files>"));

                // The raised version makes an update available.
                Assert.True(UpdateProvider.IsAvailable());
                Assert.True(UpdateProvider.Download((file, downloaded, total) => { }));

                // The downloaded file lands under the local update folder, keeping its path from
                // the file list.
                Assert.Equal("new notes", File.ReadAllText(Path.Combine("update", "template", "notes.txt")));
                string updated = File.ReadAllText("Update.xml");
                Assert.Contains("tag=\"1.1\"", updated);
                Assert.Contains("path=\"template/notes.txt\"", updated);
                // After the download the update counts as downloaded and no longer as available,
                // because the local Update.xml now carries version 1.1.
                Assert.True(UpdateProvider.IsDownloaded());
                Assert.False(UpdateProvider.IsAvailable());
            }
            finally
            {
                // Puts back the local Update.xml and removes the downloaded files and the
                // published site file, so later runs start again from version 1.0.
                File.WriteAllText("Update.xml", local);
                if (Directory.Exists("update")) Directory.Delete("update", true);
                File.Delete(Path.Combine(stub.UpdateDir, "Update.xml"));
            }
        }
    }
}
