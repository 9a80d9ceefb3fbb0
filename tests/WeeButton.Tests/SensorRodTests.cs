// Tests of the iButton window's rod mode and the rod calibration dialog, on the 1-Wire stand-in's
// sample loggers (a temp copy of stubs/OneWire/devices.xml) and the sample rod database: one test a
// job, plus the database lookup, the calibration arithmetic and the export formats. Run under Xvfb.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

using AldeRo.User_Interface;
using com.dalsemi.onewire.container;
using OfficeOpenXml;
using RodDatabaseServer;
using WeeButton.Constants;
using WeeButton.Data;
using WeeButton.Device;
using WeeButton.User_Interface;
using Xunit;
using static WeeButton.Tests.Helpers;

namespace WeeButton.Tests
{
    public class SensorRodTests : IDisposable
    {
        private const string DS1921 = "7A0000001C2D4E21";
        private const string DS1922 = "3F000000A1B2C341";
        private const string DS1923 = "C5000000D4E5F641";
        /// <summary>
        /// The environment variables the constructor overwrites; saved_ keeps their earlier values
        /// at the same indices so Dispose can put each one back, and a variable that was unset is
        /// stored as null and removed again on restore.
        /// </summary>
        private static readonly string[] Variables = { "ONEWIRE_DEVICES", "ProgramFiles", "ProgramFiles(x86)" };

        /// <summary>
        /// A fresh GUID in "N" form gives each test instance its own folder, so runs never share
        /// device or database files; Output names sit beside it under the same prefix, which is how
        /// Dispose finds them.
        /// </summary>
        private readonly string folder_ = Path.Combine(Path.GetTempPath(), "rods-" + Guid.NewGuid().ToString("N"));
        private readonly string devices_;
        private readonly string database_;
        private readonly string[] saved_;
        /// <summary>
        /// Exceptions thrown on the UI thread land here through OnThreadException instead of ending
        /// the run, and tests assert the list is empty.
        /// </summary>
        private readonly List<Exception> errors_ = new List<Exception>();
        /// <summary>
        /// Text for the modal dialogs, taken first in, first out, one per dialog; a test must
        /// enqueue before the click that opens the dialog, because that click does not return until
        /// the dialog is closed.
        /// </summary>
        private readonly Queue<string> answers_ = new Queue<string>();
        /// <summary>
        /// Titles and texts of the dialogs the answerer handled, in order; tests compare it
        /// exactly, so any unexpected message box makes them fail.
        /// </summary>
        private readonly List<string> seen_ = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread whenever messages are pumped, including
        /// inside a modal dialog's own loop, which lets it answer dialogs opened synchronously by a
        /// click.
        /// </summary>
        private readonly System.Windows.Forms.Timer answerer_ = new System.Windows.Forms.Timer { Interval = 200 };
        private IButtonMain form_;
        /// <summary>
        /// Raised by one on each RunWorkerCompleted of the window's worker; Passes waits on it.
        /// </summary>
        private int passes_;

        /// <summary>
        /// A temp copy of the sample device file and of the sample rod database, found by the code
        /// under ProgramFiles(): "\Vendor\..." is a file name inside the folder (a path below it
        /// with MONO_IOMAP). A UI timer answers the modal windows the code opens (see Answer).
        /// </summary>
        public SensorRodTests()
        {
            // Read before any variable is changed, so Dispose restores the machine's values rather
            // than this test's.
            saved_ = Variables.Select(Environment.GetEnvironmentVariable).ToArray();
            string root = Root;
            // The nested folder lets the same database path also resolve as a real subfolder when
            // backslashes are mapped to separators.
            Directory.CreateDirectory(Path.Combine(folder_, "Vendor", "LorneTix"));
            devices_ = Path.Combine(folder_, "devices.xml");
            database_ = folder_ + "/\\Vendor\\LorneTix\\SensorRodDBase.xml";
            File.Copy(Path.Combine(root, "stubs", "OneWire", "devices.xml"), devices_);
            File.Copy(Path.Combine(root, "programfiles", "Vendor", "LorneTix", "SensorRodDBase.xml"), database_);
            Environment.SetEnvironmentVariable("ONEWIRE_DEVICES", devices_);
            // The trailing slash makes ProgramFiles joined with the code's backslash path equal
            // database_ exactly.
            Environment.SetEnvironmentVariable("ProgramFiles", folder_ + "/");
            Environment.SetEnvironmentVariable("ProgramFiles(x86)", folder_ + "/");
            // A fixed culture and Celsius keep labels such as " °C" and message texts the same on
            // every machine.
            ProgramOptions.Instance_.Culture_ = CultureInfo.CreateSpecificCulture("en");
            ProgramOptions.Instance_.TempType_ = PhysicsConstants.TempType.TEMP_CELSIUS;
            // Resets the adapter singleton and searches again, so it reads the device file just
            // named in ONEWIRE_DEVICES rather than state left from an earlier test.
            IButtonAdapter.Instance_.InstanceNull();
            IButtonAdapter.Instance_.FindAdapter();
            Application.ThreadException += OnThreadException;
            answerer_.Tick += Answer;
            // The timer only ticks while messages are pumped, so it has no effect until a test
            // clicks, calls DoEvents or waits.
            answerer_.Start();
        }

        public void Dispose()
        {
            // The answerer stops first, so it cannot touch forms while they are being closed.
            answerer_.Stop();
            answerer_.Dispose();
            // A copy is taken because closing a form changes Application.OpenForms while it is
            // being iterated.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
            Application.ThreadException -= OnThreadException;
            for (int i = 0; i < Variables.Length; i++)
            {
                Environment.SetEnvironmentVariable(Variables[i], saved_[i]);
            }
            Directory.Delete(folder_, true);
            // Files saved through Output are named "<folder name>-<name>" beside the folder, so
            // this pattern removes them while the recursive delete above handles the folder.
            foreach (string output in Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(folder_) + "-*"))
            {
                File.Delete(output);
            }
        }

        private void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            errors_.Add(e.Exception);
        }

        /// <summary>
        /// Modal windows: a file dialog gets the next answer as file name and Save/Open (none:
        /// closed), the password box gets the next answer and OK, any other is noted and closed.
        /// </summary>
        private void Answer(object sender, EventArgs e)
        {
            // Only modal forms are handled, and the list is copied because answering or closing
            // one changes OpenForms; each tick handles every modal that is open at that moment.
            foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                List<Control> controls = All(modal).ToList();
                // The file dialog is recognised by its type name; the last ComboBox in depth-first
                // order takes the file name, and with no answer queued it falls through to the
                // branch that closes it.
                if (modal.GetType().Name == "DialogForm" && answers_.Count > 0)
                {
                    controls.Last(c => c.GetType() == typeof(ComboBox)).Text = answers_.Dequeue();
                    controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                }
                else if (modal.GetType() == typeof(Form) && answers_.Count > 0)
                {
                    seen_.Add("InputBox: " + modal.Text);
                    controls.OfType<TextBox>().First().Text = answers_.Dequeue();
                    controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                }
                else
                {
                    // Message boxes keep their text in a private field, so it is read by
                    // reflection; any other form gives its title, for example "CalibrationRodForm:
                    // Sensor Rod Calibration".
                    FieldInfo field = modal.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    string text = modal.GetType().Name + ": " + (field != null ? field.GetValue(modal) : modal.Text);
                    // Mono's file dialog when the folder it remembers (~/.mono/mwf_config) is gone
                    if (!text.Contains("does not exist. Please verify"))
                    {
                        seen_.Add(text);
                    }
                    // Every unanswered modal is closed, so a test never hangs on a dialog; the
                    // calibration dialog opened from the menu is recorded and closed this way too.
                    modal.Close();
                }
            }
        }

        /// <summary>
        /// Depth-first with each parent before its children; Answer relies on this order for "last
        /// ComboBox" and "first TextBox".
        /// </summary>
        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in All(control))
                {
                    yield return child;
                }
            }
        }

        /// <summary>
        /// A file saved through a file dialog: beside the temp folder, not in it, since Mono's
        /// file dialog remembers its folder for the next run.
        /// </summary>
        private string Output(string name)
        {
            // For example, a folder "/tmp/rods-abc" and the name "rod.xlsx" give
            // "/tmp/rods-abc-rod.xlsx".
            return folder_ + "-" + name;
        }

        /// <summary>
        /// The user's click on a menu item, button or radio button of the form.
        /// </summary>
        private static void Click(object owner, string name)
        {
            Helpers.Click(Get<object>(owner, name));
        }

        private string Text(string name)
        {
            return Get<Control>(form_, name).Text;
        }

        /// <summary>
        /// Waits for this many more passes of the window's rod worker, counted from before the
        /// click that starts them, if any: a short pass can end within the click's own pumping.
        /// </summary>
        private void Passes(int count, string click = null)
        {
            // Example: with passes_ at 3 and count 1 the target is 4; if the pass completes while
            // the click is still pumping, passes_ is already 4 and the wait returns at once.
            int target = passes_ + count;
            if (click != null)
            {
                Click(form_, click);
            }
            Until(() => passes_ >= target, 60);
        }

        private List<string> Rod()
        {
            // AllDevices_ holds the loggers in the order the window shows the rod, which is what
            // the tests compare.
            return Get<List<OneWireContainer>>(form_, "AllDevices_").Select(d => d.AddressAsString).ToList();
        }

        /// <summary>
        /// Edits the device file as the stand-in reads it (renamed into place, never half written).
        /// </summary>
        private void Devices(Action<XElement> edit)
        {
            // Loaded, edited and written to a ".new" file, then swapped in by File.Replace with no
            // backup, so a reader never sees a half-written file.
            XDocument doc = XDocument.Load(devices_);
            edit(doc.Root);
            doc.Save(devices_ + ".new");
            File.Replace(devices_ + ".new", devices_, null);
        }

        private static XElement Logger(XElement devices, string address)
        {
            // First throws when no logger has the address, so a misspelt address fails the test at
            // once.
            return devices.Elements("Logger").First(l => (string)l.Attribute("address") == address);
        }

        private void Measure(string address, string temperatures, int cycleMinutes = 1440)
        {
            Devices(root =>
            {
                // The Temperature element holds readings separated by spaces, spread over
                // cycleMinutes; the calibration test's six readings over 8640 minutes give one
                // reading a day.
                XElement temperature = Logger(root, address).Element("Temperature");
                temperature.Value = temperatures;
                temperature.SetAttributeValue("cycleMinutes", cycleMinutes);
            });
        }

        /// <summary>
        /// Start window, iButton button, then Sensor Rods > Sensor rod control panel; returns when
        /// the rod worker has read the rod.
        /// </summary>
        private void OpenRodView()
        {
            // A Windows Forms synchronisation context on the test thread makes the
            // BackgroundWorker post its completion events back here, where they run when messages
            // are pumped.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // The adapter is searched again so the window sees device file edits made before it
            // opens.
            IButtonAdapter.Instance_.InstanceNull();
            IButtonAdapter.Instance_.FindAdapter();
            form_ = new IButtonMain();
            // The handler is hooked before Show so that no completed pass is missed.
            Get<BackgroundWorker>(form_, "BackgroundWorker_").RunWorkerCompleted += (s, e) => passes_++;
            form_.Show();
            // Opening the rod layout starts one worker pass, and the wait lasts until it has read
            // the rod.
            Passes(1, "openLayoutToolStripMenuItem");
        }

        /// <summary>
        /// The calibration dialog as the window opens it once the password is accepted.
        /// </summary>
        private CalibrationRodForm OpenCalibration(List<OneWireContainer> devices)
        {
            // The same context as in OpenRodView, so the dialog's worker reports its completion on
            // this thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            CalibrationRodForm calibration = new CalibrationRodForm(devices);
            calibration.Show();
            // DoEvents lets the dialog's load and layout handlers run before the test reads its
            // controls.
            Application.DoEvents();
            return calibration;
        }

        private void Go(CalibrationRodForm calibration)
        {
            // Go shows a message box that the answerer closes while the click is still running, so
            // it is already in seen_ when Click returns.
            Click(calibration, "buttonGo");
            Assert.Contains("MessageBoxForm: Tous les ibuttons sont arrêtés", seen_);
            // After the worker ends, DoEvents runs its completion handler so labels and data are
            // up to date.
            Until(() => !Get<BackgroundWorker>(calibration, "bw_").IsBusy, 60);
            Application.DoEvents();
        }

        [Fact]
        public void ControlPanelShowsTheRodOfTheDatabaseInPositionOrderThenGoesBack()
        {
            OpenRodView();

            // bus order is DS1921, DS1922, DS1923; the database's positions rule
            Assert.Equal(new[] { DS1922, DS1923, DS1921 }, Rod());
            // The three serial-number labels follow the same rod order as AllDevices_.
            Assert.Equal(new[] { DS1922, DS1923, DS1921 }, new[] { Text("lbiButtonSN1"), Text("lbiButtonSN2"), Text("lbiButtonSN3") });
            Assert.Equal("Sample Field Station", Text("nameTextBox"));
            Assert.Equal("SR-0001", Text("rodIdTextBox"));
            Assert.Equal("DS1922L", Text("iButtonsTextBox"));
            Assert.EndsWith(" °C", Text("lblRodiButton_3"));
            Assert.True(Get<Control>(form_, "panelRodiButtonList").Visible);

            // Closing the layout must hide the rod panel, show the device list again and re-enable
            // the menu item that opens it.
            Click(form_, "closeRodLayout");

            Assert.False(Get<Control>(form_, "panelRodiButtonList").Visible);
            Assert.True(Get<Control>(form_, "listBoxDevices").Visible);
            Assert.True(Get<ToolStripMenuItem>(form_, "openLayoutToolStripMenuItem").Enabled);
            Assert.Empty(errors_);
        }

        [Fact]
        public void MissionOnARodOfSeveralKindsOpensNoPanelWhicheverKindComesLast()
        {
            XDocument db = XDocument.Load(database_);
            // The DS1922 entry is moved to the end of its rod element, and the assertion below
            // shows the rod read in its new order, with the DS1922 last.
            XElement ds1922 = db.Descendants("iButton").First(b => (string)b.Element("SN") == DS1922);
            XElement rod = ds1922.Parent;
            ds1922.Remove();
            rod.Add(ds1922);
            db.Save(database_);
            OpenRodView();
            Assert.Equal(new[] { DS1923, DS1921, DS1922 }, Rod());

            // With loggers of different kinds on the rod, Mission only shows the message and
            // leaves the DS1922 mission panel hidden.
            Click(form_, "buttonMission");

            Assert.Equal(new[] { "MessageBoxForm: Multiple or no device types found in your SensorRod" }, seen_);
            Assert.False(Get<Control>(form_, "panelIbuttonMission22").Visible);
        }

        [Fact]
        public void DatabaseLookupKeepsTheLoggersOfTheRodAndFallsBackToTheEmptyResource()
        {
            XDocument db = XDocument.Load(database_);
            XElement ds1921 = db.Descendants("iButton").First(b => (string)b.Element("SN") == DS1921);
            // A changed serial number no longer matches the DS1921 on the bus, so the rod is read
            // with only the two loggers the database still lists.
            ds1921.Element("SN").Value = "AA00000000000021";
            db.Save(database_);
            OpenRodView();

            Assert.Equal(new[] { DS1922, DS1923 }, Rod());
            Assert.Equal("SR-0001", Text("rodIdTextBox"));

            // With the database file gone, reopening the layout falls back to every logger in bus
            // order and "N/A" in the rod fields.
            File.Delete(database_);
            Click(form_, "closeRodLayout");
            Passes(1, "openLayoutToolStripMenuItem");

            Assert.Equal(new[] { DS1921, DS1922, DS1923 }, Rod());
            Assert.Equal("N/A", Text("rodIdTextBox"));
            Assert.Equal("N/A", Text("nameTextBox"));
        }

        [Fact]
        public void RealTimeViewShowsLiveTemperaturesInTheLabelsAndBars()
        {
            // a rod in compost: one logger above the bars' 40 °C, one below 0 °C
            Measure(DS1921, "55 55");
            Measure(DS1922, "-3.5 -3.5");
            Measure(DS1923, "21.5 21.5");
            OpenRodView();
            // Real-time view keeps the worker running pass after pass; label19 shows its state.
            Click(form_, "activateToolStripMenuItem");
            Assert.Equal("ON", Text("label19"));

            Measure(DS1921, "30 30");
            // Two passes are needed because the pass under way when the file changed may have read
            // the old values; the next one reads 30.
            Passes(2);

            Assert.Equal(new[] { (-3.5).ToString() + " °C", 21.5.ToString() + " °C", "30 °C" },
                new[] { Text("lblRodiButton_1"), Text("lblRodiButton_2"), Text("lblRodiButton_3") });
            // The expected bar values are 0 for -3.5, 21 for 21.5 and 30 for 30; the DS1921 was
            // moved from 55 to 30, inside the bars' range.
            Assert.Equal(new[] { 0, 21, 30 }, new[] { "pbRodiButton1", "pbRodiButton2", "pbRodiButton3" }.Select(b => Get<ProgressBar>(form_, b).Value));

            Click(form_, "activateToolStripMenuItem");
            // Turning real-time view off lets the worker end; DoEvents then runs its completion so
            // label19 shows OFF.
            Until(() => !Get<BackgroundWorker>(form_, "BackgroundWorker_").IsBusy, 60);
            Application.DoEvents();

            Assert.Equal("OFF", Text("label19"));
            Assert.False(Get<BackgroundWorker>(form_, "BackgroundWorker_").IsBusy);
            Assert.Empty(errors_);
        }

        [Fact]
        public void ArrowsLoadOneLoggersMissionAndDrawItsGraph()
        {
            OpenRodView();
            Click(form_, "buttonDownload");
            // Download makes the arrow buttons visible; each arrow loads the logger at that rod
            // position.
            Assert.True(Get<Control>(form_, "buttonArrow1").Visible);

            // Arrow 1 is the first logger in rod order, the DS1922, so its channel-0 samples must
            // fill the plot: same count, same first value.
            Click(form_, "buttonArrow1");

            OneWireContainer41 ds1922 = (OneWireContainer41)Get<List<OneWireContainer>>(form_, "AllDevices_")[0];
            NPlot.LinePlot line = Plotted("Temperature22Plot");
            Assert.Equal(ds1922.getMissionSampleCount(0), line.OrdinateData.Length);
            Assert.Equal(ds1922.getMissionSample(0, 0), line.OrdinateData[0]);

            // Arrow 3 is the DS1921 at index 2; its plot replaces the DS1922 plot, which must be
            // hidden.
            Click(form_, "buttonArrow3");

            OneWireContainer21 ds1921 = (OneWireContainer21)Get<List<OneWireContainer>>(form_, "AllDevices_")[2];
            Assert.False(Get<Control>(form_, "Temperature22Plot").Visible);
            Assert.Equal(ds1921.getTemperatureLog(ds1921.readDevice()).Length, Plotted("Temperature21Plot").OrdinateData.Length);
            Assert.Empty(seen_);
        }

        private NPlot.LinePlot Plotted(string plot)
        {
            NPlot.Windows.PlotSurface2D surface = Get<NPlot.Windows.PlotSurface2D>(form_, plot);
            Assert.True(surface.Visible);
            // Single also asserts that the plot surface holds exactly one drawable, read from its
            // private list.
            return (NPlot.LinePlot)Get<List<NPlot.IDrawable>>(surface, "drawables_").Single();
        }

        [Fact]
        public void RodExportWritesTheValuesCalibratedWithTheDatabaseToXlsx()
        {
            Measure(DS1921, "20 20");
            Measure(DS1922, "10 10");
            Measure(DS1923, "20 20");
            OpenRodView();
            string first = Output("rod.xlsx");
            string second = Output("again.xlsx");

            Click(form_, "buttonDownload");
            // The file name is queued before the click, because the save dialog opens inside it.
            answers_.Enqueue(first);
            Click(form_, "buttonDownloadRod");
            // a second export (the progress bar starts again)
            Click(form_, "buttonDownload");
            answers_.Enqueue(second);
            Click(form_, "buttonDownloadRod");

            // Only the second file's existence is checked; the first file's contents are checked
            // below.
            Assert.True(File.Exists(second));
            using (ExcelPackage package = new ExcelPackage(new FileInfo(first)))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets[1];
                Assert.Equal("SR-0001", sheet.Cells[6, 2].Value);
                Assert.Equal("555-010-0100", sheet.Cells[7, 2].Value);
                Assert.Equal(new object[] { DS1922, DS1923, DS1921 }, new[] { sheet.Cells[26, 3].Value, sheet.Cells[26, 4].Value, sheet.Cells[26, 5].Value });
                // a*t*t + b*t + c with the database's Calib1..3 of each position
                Assert.Equal(0.0005 * 100 + 0.98 * 10 + 0.25, (double)sheet.Cells[27, 3].Value, 9);
                Assert.Equal(-0.001 * 400 + 1.02 * 20 - 0.4, (double)sheet.Cells[27, 4].Value, 9);
                Assert.Equal(0.002 * 400 + 0.95 * 20 + 0.5, (double)sheet.Cells[27, 5].Value, 9);
            }
            Assert.Empty(seen_);
        }

        [Fact]
        public void RodExportAfterARolloverCountsAndDatesTheKeptSamplesOfTheFirstLogger()
        {
            // An explicit stop time is set on the DS1922 mission, and the assertion below confirms
            // the loggers report a mission rollover for it.
            Devices(root => Logger(root, DS1922).Element("Mission").SetAttributeValue("stopped", "2026-02-15T00:00:00.000Z"));
            OpenRodView();
            string file = Output("rollover.xlsx");

            Click(form_, "buttonDownload");
            answers_.Enqueue(file);
            Click(form_, "buttonDownloadRod");

            OneWireContainer41 ds1922 = (OneWireContainer41)Get<List<OneWireContainer>>(form_, "AllDevices_")[0];
            // The mission is reloaded from the container, so the expected first timestamp and
            // sample count come from the kept samples, not from the total.
            ds1922.loadMissionResults();
            Assert.True(ds1922.hasMissionRolloverOccurred());
            using (ExcelPackage package = new ExcelPackage(new FileInfo(file)))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets[1];
                // Expected text is built the same way as the sheet's cell: the timestamp read as
                // ticks into a DateTime and formatted with ToString.
                Assert.Equal(new DateTime(ds1922.getMissionSampleTimeStamp(0, 0)).ToString(), sheet.Cells[13, 2].Value);
                Assert.Equal(ds1922.getMissionSampleCount(0), Convert.ToInt32(sheet.Cells[21, 2].Value));
            }
            Assert.Empty(seen_);
        }

        [Fact]
        public void UpdateDatabaseDownloadsTheServersDatabaseAndKeepsTheOldOneWhenItCannot()
        {
            string served = Path.Combine(folder_, "server", "SensorRodDBase.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(served));
            XDocument newer = XDocument.Load(database_);
            newer.Descendants("ID").First().Value = "SR-0002";
            newer.Save(served);
            // The server serves the edited copy, and its port is read back from server.Port when
            // the proxy is set.
            Server server = new Server(served, 0);
            server.Start();
            // The proxy object and the variable are saved here so the finally block can restore
            // both.
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            string variable = Environment.GetEnvironmentVariable("http_proxy");
            try
            {
                // as run.sh does: the stand-in is the HTTP proxy, so the code's URL reaches it
                Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + server.Port);
                WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
                OpenRodView();

                Click(form_, "updateDatabaseButton");

                // The first update downloads the server's file over the local database.
                Assert.Equal(File.ReadAllText(served), File.ReadAllText(database_));
                // Once the server is stopped, the second update cannot connect; the wait lasts
                // until both messages are recorded, and the downloaded database must remain.
                server.Stop();
                Click(form_, "updateDatabaseButton");
                Until(() => seen_.Count == 2, 60);

                Assert.Equal(new[] { "MessageBoxForm: Database \"SensorRodDBase.xml\" updated. Please restart the program.", "MessageBoxForm: Can't connect to website" }, seen_);
                Assert.Equal(File.ReadAllText(served), File.ReadAllText(database_));
            }
            finally
            {
                // Stop again here so the server ends even when an assertion failed before the
                // first Stop.
                server.Stop();
                WebRequest.DefaultWebProxy = proxy;
                Environment.SetEnvironmentVariable("http_proxy", variable);
            }
        }

        [Fact]
        public void RefreshRodReadsTheRodAgainWhileRealTimeViewRuns()
        {
            OpenRodView();
            // Real-time view runs during the refresh, so the worker keeps making passes.
            Click(form_, "activateToolStripMenuItem");

            // the DS1923 taken off the bus
            Devices(root => Logger(root, DS1923).Remove());
            Click(form_, "buttonRefreshRod");
            // Two passes after the refresh ensure that at least one of them read the bus after the
            // DS1923 was removed.
            Passes(2);

            Assert.Equal(new[] { DS1922, DS1921 }, Rod());
            // The DS1921 moves up into the second label slot once the DS1923 is gone.
            Assert.Equal(DS1921, Text("lbiButtonSN2"));
            Assert.Empty(errors_);
            Click(form_, "activateToolStripMenuItem");
            // Real-time view is turned off and the worker awaited, so Dispose does not close the
            // window in the middle of a pass.
            Until(() => !Get<BackgroundWorker>(form_, "BackgroundWorker_").IsBusy, 60);
        }

        [Fact]
        public void CalibrationGoStopsTheMissionsAndRecoversKnownConstantsIntoTheRodXml()
        {
            // Every logger reads 10, then 20, then 30 °C, a day each in a six-day cycle (from
            // 1970); the references are a*x*x + b*x + c of those readings.
            double a = 0.001, b = 1.01, c = -0.2;
            foreach (string logger in new[] { DS1921, DS1922, DS1923 })
            {
                // 8640 minutes are 6 × 1440, so each of the six readings lasts one day: 10 for
                // days 0 and 1, 20 for days 2 and 3, 30 for days 4 and 5.
                Measure(logger, "10 10 20 20 30 30", 8640);
            }
            DateTime epoch = new DateTime(1970, 1, 1);
            // The start of the previous whole six-day cycle since the epoch; for example, on day
            // 100, floor(100 / 6) × 6 = 96, minus 6 gives 90, a cycle that lies entirely in the
            // past.
            DateTime cycle = epoch.AddDays(Math.Floor((DateTime.UtcNow - epoch).TotalDays / 6) * 6 - 6);
            // The current culture is saved so the finally block restores it for the tests that
            // follow.
            CultureInfo culture = CultureInfo.CurrentCulture;
            // a decimal-comma culture: the references are typed with dots, as the dialog asks, and
            // the rod database still gets en-CA numbers
            CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("fr-FR");
            try
            {
                OpenRodView();
                CalibrationRodForm calibration = OpenCalibration(Get<List<OneWireContainer>>(form_, "AllDevices_"));
                Get<TextBox>(calibration, "nameTextBox").Text = "Sample Field Station";
                Get<TextBox>(calibration, "rodIdTextBox").Text = "SR-0002";
                for (int k = 1; k <= 3; k++)
                {
                    double x = 10 * k;
                    // Worked references: x = 10 gives 0.1 + 10.1 - 0.2 = 10.0, x = 20 gives 20.4
                    // and x = 30 gives 31.0, typed with invariant dots.
                    Get<TextBox>(calibration, "t" + k + "TextBox").Text = (a * x * x + b * x + c).ToString(CultureInfo.InvariantCulture);
                    // 720 minutes is midday of day 0, and each further reference is 2880 minutes
                    // (two days) later: days 0, 2 and 4, inside the 10, 20 and 30 readings.
                    DateTime reference = cycle.AddMinutes(720 + 2880 * (k - 1));
                    Get<DateTimePicker>(calibration, "dateTimePickerDateT" + k).Value = reference;
                    // Both pickers get the same value; the date is taken from one and the time of
                    // day from the other.
                    Get<DateTimePicker>(calibration, "dateTimePickerTimeT" + k).Value = reference;
                }

                Go(calibration);
                // Go must leave a stopped attribute on every logger's mission in the device file.
                Assert.All(XDocument.Load(devices_).Root.Elements("Logger"), l => Assert.NotNull(l.Element("Mission").Attribute("stopped")));
                Click(calibration, "calculateConstantsButton");
                // The file name is queued before Export, because the save dialog opens inside that
                // click.
                answers_.Enqueue(Output("rod.xml"));
                Click(calibration, "exportButton");

                XElement rod = XElement.Load(Output("rod.xml"));
                Assert.Equal("Sample Field Station", rod.Element("Info").Element("Nom").Value);
                Assert.Equal("SR-0002", rod.Element("Rods").Element("Rod").Element("ID").Value);
                // after Go the dialog holds the loggers in bus order
                List<XElement> buttons = rod.Descendants("iButton").ToList();
                Assert.Equal(new[] { "1", "2", "3" }, buttons.Select(x => x.Element("Position").Value));
                Assert.Equal(new[] { DS1921, DS1922, DS1923 }, buttons.Select(x => x.Element("SN").Value));
                foreach (XElement button in buttons)
                {
                    // The exported file holds en-CA numbers even though fr-FR is current, so it is
                    // parsed with en-CA.
                    Assert.Equal(a, double.Parse(button.Element("Calib1").Value, CultureInfo.GetCultureInfo("en-CA")), 9);
                    Assert.Equal(b, double.Parse(button.Element("Calib2").Value, CultureInfo.GetCultureInfo("en-CA")), 9);
                    Assert.Equal(c, double.Parse(button.Element("Calib3").Value, CultureInfo.GetCultureInfo("en-CA")), 9);
                }
                // This box is parsed with the current fr-FR culture, so the dialog shows b in the
                // current culture's number format.
                Assert.Equal(b, double.Parse(Get<TextBox>(calibration, "iButton1T2TextBox").Text), 9);

                // the window's rod is untouched by Go, and reads the exported rod as its database
                Assert.Equal(new[] { DS1922, DS1923, DS1921 }, Rod());
                // The exported rod replaces the database, and one refresh pass later the window
                // shows its ID and its bus-order positions.
                File.Copy(Output("rod.xml"), database_, true);
                Passes(1, "buttonRefreshRod");
                Assert.Equal("SR-0002", Text("rodIdTextBox"));
                Assert.Equal(new[] { DS1921, DS1922, DS1923 }, Rod());
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
            // Only Go's message box is recorded; the file dialogs were answered rather than
            // closed.
            Assert.Equal(new[] { "MessageBoxForm: Tous les ibuttons sont arrêtés" }, seen_);
            Assert.Empty(errors_);
        }

        [Fact]
        public void CalibrationParametersAreSavedAndLoadedBack()
        {
            string file = Output("parameters.xml");
            // An empty device list is enough, because saving and loading parameters needs no
            // loggers.
            CalibrationRodForm saved = OpenCalibration(new List<OneWireContainer>());
            Get<TextBox>(saved, "nameTextBox").Text = "Sample Field Station";
            Get<TextBox>(saved, "rodIdTextBox").Text = "SR-0001";
            Get<TextBox>(saved, "t2TextBox").Text = "20.4";
            Get<DateTimePicker>(saved, "dateTimePickerDateT2").Value = new DateTime(2026, 3, 5);
            Get<DateTimePicker>(saved, "dateTimePickerTimeT2").Value = new DateTime(2026, 3, 5, 8, 15, 30);
            answers_.Enqueue(file);
            Click(saved, "SaveParametersButton");

            XElement parameters = XElement.Load(file);
            Assert.Equal("Calibration", parameters.Name.LocalName);
            // The file stores the date as day/month/year text and the time with three leading
            // spaces, exactly as compared.
            Assert.Equal("05/03/2026", parameters.Element("Date2").Value);
            Assert.Equal("   08:15:30", parameters.Element("Time2").Value);

            // A second, fresh dialog loads the file, so every value checked comes from the file
            // and not from the first dialog.
            CalibrationRodForm loaded = OpenCalibration(new List<OneWireContainer>());
            answers_.Enqueue(file);
            Click(loaded, "RetrieveParemetersButton");

            Assert.Equal("Sample Field Station", Get<TextBox>(loaded, "nameTextBox").Text);
            Assert.Equal("SR-0001", Get<TextBox>(loaded, "rodIdTextBox").Text);
            Assert.Equal("20.4", Get<TextBox>(loaded, "t2TextBox").Text);
            Assert.Equal(new DateTime(2026, 3, 5), Get<DateTimePicker>(loaded, "dateTimePickerDateT2").Value.Date);
            Assert.Equal(new TimeSpan(8, 15, 30), Get<DateTimePicker>(loaded, "dateTimePickerTimeT2").Value.TimeOfDay);
            Assert.Empty(seen_);
        }

        [Fact]
        public void CalibrationCancelStopsTheReadingAndQuitClosesTheDialog()
        {
            // The adapter searches again so GetIButtonList returns the loggers in the current
            // device file.
            IButtonAdapter.Instance_.FindConnectedDevices();
            CalibrationRodForm calibration = OpenCalibration(IButtonAdapter.Instance_.GetIButtonList());

            Click(calibration, "buttonGo");
            // Cancel comes right after Go while the worker is still reading, so the collected data
            // must stay empty.
            Click(calibration, "buttonCancel");
            Until(() => !Get<BackgroundWorker>(calibration, "bw_").IsBusy, 60);
            Application.DoEvents();

            Assert.Equal("Operation Cancelled", Get<Label>(calibration, "readyLabel").Text);
            Assert.Empty(Get<List<IButtonData>>(calibration, "CompleteData_"));

            // Quit must close and dispose the dialog.
            Click(calibration, "quitToolStripMenuItem");

            Assert.True(calibration.IsDisposed);
            Assert.Empty(errors_);
        }

        /// <summary>
        /// Reading the loggers is over long before the user's Cancel.
        /// </summary>
        [Fact]
        public void CalibrationCancelAfterGoHasFinishedClearsTheDataSoCalculateAsksForGoAgain()
        {
            IButtonAdapter.Instance_.FindConnectedDevices();
            CalibrationRodForm calibration = OpenCalibration(IButtonAdapter.Instance_.GetIButtonList());
            Go(calibration);

            Click(calibration, "buttonCancel");
            Click(calibration, "calculateConstantsButton");
            // Two entries are expected: Go's message box, then the prompt to press Go again.
            Until(() => seen_.Count == 2, 60);

            Assert.Equal("Operation Cancelled", Get<Label>(calibration, "readyLabel").Text);
            Assert.Equal("MessageBoxForm: Please press <Go!>", seen_[1]);
            Assert.False(calibration.IsDisposed);
            Assert.Empty(errors_);
        }

        [Fact]
        public void CalibrationRefusesToCalculateWhenALoggerHasNoSamples()
        {
            // the DS1921's mission starts tomorrow: Go finds no samples on it
            Devices(root => Logger(root, DS1921).Element("Mission").SetAttributeValue("start", DateTime.UtcNow.AddDays(1).ToString("yyyy-MM-ddTHH:mm:ss.fffZ")));
            IButtonAdapter.Instance_.FindConnectedDevices();
            CalibrationRodForm calibration = OpenCalibration(IButtonAdapter.Instance_.GetIButtonList());
            Go(calibration);

            Click(calibration, "calculateConstantsButton");
            Until(() => seen_.Count == 2, 60);

            Assert.Equal("MessageBoxForm: Please press <Go!>", seen_[1]);
            // The first logger's T1 box stays at "0" because nothing was calculated.
            Assert.Equal("0", Get<TextBox>(calibration, "iButton1T1TextBox").Text);
        }

        [Fact]
        public void CalibrationDataMovesWithItsLoggerWhenTheRodIsReorderedAfterGo()
        {
            IButtonAdapter.Instance_.FindConnectedDevices();
            CalibrationRodForm calibration = OpenCalibration(IButtonAdapter.Instance_.GetIButtonList());
            Go(calibration);
            List<OneWireContainer> devices = Get<List<OneWireContainer>>(calibration, "AllDevices_");
            List<IButtonData> data = Get<List<IButtonData>>(calibration, "CompleteData_");
            // Six entries: the three loggers, then their three data items, in matching order.
            object[] before = devices.Cast<object>().Concat(data).ToArray();

            // the first logger dropped below the last
            ListBox list = Get<ListBox>(calibration, "lbSensorRodiButtonList");
            list.SelectedIndex = 0;
            // A point 100 pixels below the list's bottom edge, in screen coordinates as
            // DragEventArgs carries them, so the drop lands after the last item.
            System.Drawing.Point below = list.PointToScreen(new System.Drawing.Point(1, list.Height + 100));
            Call(calibration, "lbSensorRodiButtonList_DragDrop", list, new DragEventArgs(null, 0, below.X, below.Y, DragDropEffects.Move, DragDropEffects.Move));

            Assert.Equal(3, data.Count);
            // The loggers rotate to 1, 2, 0, and the data rotates the same way, to 4, 5, 3, so
            // each data item still lines up with its logger.
            Assert.Equal(new[] { before[1], before[2], before[0], before[4], before[5], before[3] }, devices.Cast<object>().Concat(data));
        }

        [Fact]
        public void CalibrationGoWithTheRodUnpluggedFinishesWithNothingRead()
        {
            // With every logger removed and an empty list, Go has nothing to read and must still
            // end with "Ready !" and no errors.
            Devices(root => root.Elements("Logger").Remove());
            CalibrationRodForm calibration = OpenCalibration(new List<OneWireContainer>());

            Go(calibration);

            Assert.Equal("Ready !", Get<Label>(calibration, "readyLabel").Text);
            Assert.Empty(errors_);
        }

        [Fact]
        public void RodCalibrationAsksThePasswordOnceThenOpensTheDialogOnEveryClick()
        {
            OpenRodView();

            // A wrong password gives the input box, then the wrong-password message; the wait
            // lasts until both are recorded.
            answers_.Enqueue("wrong");
            Click(form_, "RodCalibrationToolStripMenu");
            Until(() => seen_.Count == 2, 60);
            answers_.Enqueue("basque");
            // The first click with the right password asks once more and opens the dialog; the
            // second opens it without asking, and the answerer closes the dialog each time,
            // recording its title.
            Click(form_, "RodCalibrationToolStripMenu");
            Click(form_, "RodCalibrationToolStripMenu");

            Assert.Equal(new[] { "InputBox: RodCalibration", "MessageBoxForm: The Password is wrong", "InputBox: RodCalibration",
                "CalibrationRodForm: Sensor Rod Calibration", "CalibrationRodForm: Sensor Rod Calibration" }, seen_);
        }
    }
}
