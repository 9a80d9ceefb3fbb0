/*
 * Tests the logger dialogs reached from the start window against a 1-Wire device file. Bus writes
 * a trimmed, time-shifted copy of a sample file and points ONEWIRE_DEVICES at it. Start clicks a
 * start-window button, and Drive answers each modal window the click opens from a timer: it keeps
 * message box texts, saves file dialogs to a given path and hands other dialogs to the test. The
 * tests then check the device file, the 1-Wire API, the exported file or the saved settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

using com.dalsemi.onewire;
using com.dalsemi.onewire.container;
using GarneTec;
using GarneTec.My;
using Infragistics.Win.UltraWinGrid;
using NPOI.HSSF.UserModel;
using WeeButton.Device;
using WeeButton.User_Interface;
using Xunit;

namespace WeeButton.Tests
{
    /// <summary>
    /// Runs one at a time, because the tests share the ONEWIRE_DEVICES variable, the adapter
    /// instance and the saved export settings.
    /// </summary>
    [CollectionDefinition("GarneTec", DisableParallelization = true)]
    public class GarneTecCollection
    {
    }

    /// <summary>
    /// The GarneTec dialogs opened from the start window on copies of the sample device file.
    /// </summary>
    [Collection("GarneTec")]
    public class GarneTecTests
    {
        /// <summary>
        /// Logger addresses in the sample file; Bus keeps only the logger whose address attribute
        /// matches.
        /// </summary>
        private const string DS1921 = "7A0000001C2D4E21";
        private const string DS1922 = "3F000000A1B2C341";
        private const string DS1923 = "C5000000D4E5F641";
        /// <summary>
        /// Exact text, CRLF included, of the box shown when the window is closed while a mission
        /// runs.
        /// </summary>
        private const string ClosePrompt = "The current datalogger is still running.\r\nAre you sure you want to close this screen?";

        [Theory]
        [InlineData(DS1921)]
        [InlineData(DS1922)]
        [InlineData(DS1923)]
        public void NewMissionWritesClockRateDelayRolloverAndNotesToTheLogger(string address)
        {
            // A running mission whose clock is an hour fast, so a small clockOffsetMs afterwards
            // shows that the new mission reset the clock.
            string path = Bus(address, 65, 600, true);
            DateTime start = DateTime.Now.AddMinutes(30);
            // Taken before the dialog runs; the allowed offset is the time since then plus one
            // second.
            DateTime asked = DateTime.UtcNow;
            List<string> said = Start("buttonNewMission", dialog =>
            {
                NewMissionForm form = (NewMissionForm)dialog;
                form.TextBox1.Text = "Cold room 3";
                // The rate is given in minutes, so 5 is saved as rateSeconds 300.
                form.cmbSampleRate.Text = "5";
                form.chkEnableRollOver.Checked = false;
                // Delayed start half an hour ahead; the saved start may be up to two minutes
                // earlier or one minute later, compared in UTC.
                form.DateTimePicker1.Value = start;
                form.btnOk.PerformClick();
                form.Close();
            });

            XElement logger = XDocument.Load(path).Root.Element("Logger");
            XElement mission = logger.Element("Mission");
            Assert.Equal("Datalogger successfully initialised", said[0]);
            Assert.InRange(Math.Abs((long)logger.Attribute("clockOffsetMs")), 0, (long)(DateTime.UtcNow - asked).TotalMilliseconds + 1000);
            Assert.Equal(300, (int)mission.Attribute("rateSeconds"));
            Assert.False((bool)mission.Attribute("rollover"));
            // No stopped attribute means the logger is left running.
            Assert.Null(mission.Attribute("stopped"));
            Assert.InRange(((DateTime)mission.Attribute("start")).ToUniversalTime(), start.ToUniversalTime().AddMinutes(-2), start.ToUniversalTime().AddMinutes(1));
            Assert.StartsWith("436F6C6420726F6F6D203320", logger.Element("Memory").Value);
        }

        [Fact]
        public void AnEmptyBusSaysNoLoggerWasFound()
        {
            // A null address removes every logger, so both buttons meet an empty bus.
            Bus(null, 0, 600, true);

            // With onDialog null, any dialog other than a message box throws inside Drive and
            // fails the test, so only message boxes may appear here.
            List<string> said = Start("buttonAnalyzeMission", null);
            said.AddRange(Start("buttonNewMission", dialog =>
            {
                ((NewMissionForm)dialog).btnOk.PerformClick();
                dialog.Close();
            }));

            Assert.Equal(2, said.Count(text => text.StartsWith("No datalogger found.")));
        }

        /// <summary>
        /// The DS1922 keeps a single sample; the DS1923 samples every 90 s (shown as 2 minutes).
        /// </summary>
        [Theory]
        [InlineData(DS1921, 65, 600, 7)]
        [InlineData(DS1922, 5, 600, 1)]
        [InlineData(DS1923, 9.75, 90, 7)]
        public void AnalyzeFillsNotesChartAndGridFromTheLog(string address, double minutesAgo, int rateSeconds, int samples)
        {
            // In each case the expected count is the whole intervals elapsed plus one, e.g. 65
            // minutes at 600 s gives 6 + 1 = 7 and 9.75 minutes at 90 s gives 585 / 90 → 6, plus 1
            // = 7.
            Bus(address, minutesAgo, rateSeconds, false);
            // Read from the file Bus has just written, before the dialog opens.
            double[] log = Log();
            string notes = null;
            DataTable grid = null;
            int points = 0;

            // The handler copies what it needs into locals because the dialog is closed before
            // Start returns.
            List<string> said = Start("buttonAnalyzeMission", dialog =>
            {
                AnalyzeMissionForm form = (AnalyzeMissionForm)dialog;
                notes = form.TextBox1.Text;
                grid = ((DataSet)form.dgRawMissionData.DataSource).Tables[0];
                points = form.Chart1.Series[0].Points.Count;
                form.Close();
            });

            // With the mission stopped, closing shows no prompt, so no message box may appear.
            Assert.Empty(said);
            Assert.StartsWith("Sample DS192", notes);
            Assert.Equal(samples, points);
            // The grid's Y column must equal the log sample for sample, and only the DS1923
            // constant's logger adds a Humidity column.
            Assert.Equal(log, grid.Rows.Cast<DataRow>().Select(row => (double)row["Y"]));
            Assert.Equal(address == DS1923, grid.Columns.Contains("Humidity"));
        }

        [Fact]
        public void StopEndsTheLoggersMission()
        {
            string path = Bus(DS1923, 65, 600, true);
            string status = null;

            List<string> said = Start("buttonAnalyzeMission", dialog =>
            {
                AnalyzeMissionForm form = (AnalyzeMissionForm)dialog;
                // ToolStripButton1 stops the mission; the status label is read after the timer has
                // closed the confirmation box.
                form.ToolStripButton1.PerformClick();
                status = form.lblMissionStatus.Text;
                form.Close();
            });

            Assert.Equal(new[] { "Datalogger Stopped." }, said);
            Assert.Equal("The current datalogger is stopped.", status);
            // The stop must also reach the device file as a stopped attribute on the mission.
            Assert.NotNull(XDocument.Load(path).Root.Element("Logger").Element("Mission").Attribute("stopped"));
        }

        [Fact]
        public void ClosingWhileTheMissionRunsAsksFirst()
        {
            Bus(DS1921, 65, 600, true);

            // Closing at once while the mission runs must raise only the close prompt, which the
            // timer then closes.
            List<string> said = Start("buttonAnalyzeMission", dialog => dialog.Close());

            Assert.Equal(new[] { ClosePrompt }, said);
        }

        [Fact]
        public void ExportCsvWritesTheSavedDelimitersDateFormatAndDecimalMark()
        {
            // Tab columns, a day-first date with minutes and a comma decimal, with defaults off so
            // that these settings apply.
            Settings("Tab", false, "dd-MM-yyyy HH:mm", ",");
            Bus(DS1922, 25, 600, false);
            string csv = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");

            List<string> said = Start("buttonAnalyzeMission", dialog =>
            {
                ((AnalyzeMissionForm)dialog).ToolStripButton2.PerformClick();
                dialog.Close();
            }, csv);

            string[] lines = File.ReadAllLines(csv);
            Assert.Equal(new[] { "File Saved!" }, said);
            Assert.Equal(new[] { "Date & Time\tTemperature" }, lines.Take(1));
            // Three data lines for 25 minutes at 600 s, each a date, a tab and a number with an
            // optional comma decimal part.
            Assert.Equal(3, lines.Skip(1).Count(line => System.Text.RegularExpressions.Regex.IsMatch(line, @"^\d\d-\d\d-\d{4} \d\d:\d\d\t\d+(,\d+)?$")));
        }

        [Fact]
        public void ExportXlsWritesTheGridToAnExcel97Workbook()
        {
            Bus(DS1922, 25, 600, false);
            double[] log = Log();
            string xls = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");

            Start("buttonAnalyzeMission", dialog =>
            {
                ((AnalyzeMissionForm)dialog).ToolStripButton3.PerformClick();
                dialog.Close();
            }, xls);

            using (FileStream file = File.OpenRead(xls))
            {
                NPOI.SS.UserModel.ISheet sheet = new HSSFWorkbook(file).GetSheetAt(0);
                Assert.Equal("Date & Time", sheet.GetRow(0).GetCell(0).StringCellValue);
                // LastRowNum is zero-based: row 0 is the header and rows 1 to 3 hold the samples,
                // which are compared with the last three log values.
                Assert.Equal(3, sheet.LastRowNum);
                Assert.Equal(log.Skip(log.Length - 3), Enumerable.Range(1, 3).Select(i => sheet.GetRow(i).GetCell(1).NumericCellValue));
            }
        }

        [Fact]
        public void OptionsLoadTheSavedSettingsAndSaveTheNewOnes()
        {
            // Save writes these values together with the date delimiter, so the dialog loads them
            // from the saved settings.
            Settings("Comma", false, "dd-MM-yyyy HH:mm", ".");
            MySettings.Default.ExportCSVDateDelimiter = "-";
            MySettings.Default.Save();
            string[] shown = null;

            List<string> said = Start("buttonOptions", dialog =>
            {
                OptionsForm form = (OptionsForm)dialog;
                // Captured before any change: what the dialog showed for the loaded settings.
                shown = new[] { form.cmbDecimalDelimiter.Text, form.cmbDateNotation.Text, form.rbtComma.Checked.ToString() };
                form.rbtTab.Checked = true;
                form.cmbDecimalDelimiter.Value = ",";
                form.cmbDateDelimiter.Value = ".";
                // The first notation together with the point date delimiter must be saved as
                // MM.dd.yyyy HH:mm.
                form.cmbDateNotation.SelectedIndex = 0;
                form.chkUseCSVDefaultSettings.Checked = true;
                form.btnOk.PerformClick();
            });
            // Reload drops the in-memory values, so the checks read what the dialog actually
            // saved.
            MySettings.Default.Reload();

            Assert.Equal(new[] { "Preferences Saved" }, said);
            Assert.Equal(new[] { "Point (.)", "Day-Month-Year", "True" }, shown);
            Assert.Equal(new object[] { "Tab", ",", ".", "MM.dd.yyyy HH:mm", true }, new object[] { MySettings.Default.ExportCSVColumnDelimiter,
                MySettings.Default.ExportCSVDecimalDelimiter, MySettings.Default.ExportCSVDateDelimiter, MySettings.Default.ExportCSVDateNotation,
                MySettings.Default.ExportCSVUseDefaultSettings });
        }

        [Theory]
        [InlineData("Semicolon", ".", "X;Y|05.03.2026 07:08;1.5|05.03.2026 07:18;-2")]
        [InlineData("Comma", ",", "X,Y|05.03.2026 07:08,1,5|05.03.2026 07:18,-2")]
        [InlineData("Space", ".", "X Y|05.03.2026 07:08 1.5|05.03.2026 07:18 -2")]
        [InlineData("Pipe", ",", "X;Y|05.03.2026 07:08;1,5|05.03.2026 07:18;-2")]
        public void CsvRulesFollowTheSettings(string columns, string decimalMark, string expected)
        {
            Settings(columns, false, "dd.MM.yyyy HH:mm", decimalMark);
            DataTable table = new DataTable();
            table.Columns.Add("X", typeof(DateTime));
            table.Columns.Add("Y", typeof(double));
            table.Rows.Add(new DateTime(2026, 3, 5, 7, 8, 0), 1.5);
            table.Rows.Add(new DateTime(2026, 3, 5, 7, 18, 0), -2.0);
            string csv = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");

            // A bare grid over a two-row table; Drive fills the save dialog that ExportAsCSV opens
            // with the csv path.
            using (UltraGrid grid = new UltraGrid { DataSource = table })
            {
                Drive(() => Utils.ExportAsCSV(null, new SaveFileDialog(), grid), null, csv);
            }

            Assert.Equal(expected, string.Join("|", File.ReadAllLines(csv)));
        }

        /// <summary>
        /// A temporary copy of the sample device file holding only this logger (null: an empty
        /// bus), its mission started minutesAgo at rateSeconds, running (clock an hour fast) or
        /// stopped now; the adapter is made anew on it.
        /// </summary>
        private static string Bus(string address, double minutesAgo, int rateSeconds, bool running)
        {
            XDocument doc = XDocument.Load(Path.Combine(Helpers.Root, "stubs", "OneWire", "devices.xml"));
            // Removes every logger whose address differs, which leaves only the requested one, or
            // none.
            doc.Root.Elements("Logger").Where(logger => (string)logger.Attribute("address") != address).Remove();
            foreach (XElement mission in doc.Descendants("Mission"))
            {
                // Times are UTC and written in round-trip format.
                DateTime now = DateTime.UtcNow;
                mission.SetAttributeValue("start", now.AddMinutes(-minutesAgo).ToString("o"));
                mission.SetAttributeValue("rateSeconds", rateSeconds);
                // Setting null removes the attribute, so a running mission carries no stopped
                // time.
                mission.SetAttributeValue("stopped", running ? null : now.ToString("o"));
                mission.Parent.SetAttributeValue("clockOffsetMs", running ? 3600000 : 0);
            }
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            doc.Save(path);
            Environment.SetEnvironmentVariable("ONEWIRE_DEVICES", path);
            IButtonAdapter.Instance_.InstanceNull();
            return path;
        }

        /// <summary>
        /// The temperatures the logger on the bus holds, read through the 1-Wire API.
        /// </summary>
        private static double[] Log()
        {
            // Takes the first device on the default adapter, which Bus has left as the only
            // logger.
            OneWireContainer owc = OneWireAccessProvider.DefaultAdapter.FirstDeviceContainer;
            OneWireContainer21 owc21 = owc as OneWireContainer21;
            if (owc21 != null)
            {
                // Container 21: reads the device state, then decodes each log entry into degrees.
                return owc21.getTemperatureLog(owc21.readDevice()).Select(owc21.decodeTemperature).ToArray();
            }
            OneWireContainer41 owc41 = (OneWireContainer41)owc;
            owc41.loadMissionResults();
            // Other loggers: loads the mission and reads the channel 0 samples, rounded to two
            // places because they are compared exactly with the grid.
            return Enumerable.Range(0, owc41.getMissionSampleCount(0)).Select(i => Math.Round(owc41.getMissionSample(0, i), 2)).ToArray();
        }

        private static void Settings(string columns, bool useDefaults, string dateNotation, string decimalMark)
        {
            // Changes the settings in memory only; callers Save when a dialog has to load them.
            MySettings.Default.ExportCSVColumnDelimiter = columns;
            MySettings.Default.ExportCSVUseDefaultSettings = useDefaults;
            MySettings.Default.ExportCSVDateNotation = dateNotation;
            MySettings.Default.ExportCSVDecimalDelimiter = decimalMark;
        }

        /// <summary>
        /// Clicks a button of the start window; the dialog it opens is handed to onDialog.
        /// </summary>
        private static List<string> Start(string button, Action<Form> onDialog, string savePath = null)
        {
            // The start window is disposed once the click and all its dialogs have finished.
            using (DeviceChoice start = new DeviceChoice())
            {
                start.Show();
                return Drive(() => ((Button)start.Controls.Find(button, true)[0]).PerformClick(), onDialog, savePath);
            }
        }

        /// <summary>
        /// Runs action while a timer answers each window it opens once shown (they are modal and
        /// would block): a message box is closed and its text kept, a file dialog saves to savePath,
        /// any other dialog is handed once to onDialog. Returns the message boxes' texts.
        /// </summary>
        private static List<string> Drive(Action action, Action<Form> onDialog, string savePath)
        {
            List<string> said = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            Exception failure = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // Skips the start window and, through seen.Add, each form already handled, so
                    // each dialog is answered only once across ticks.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Visible && !(form is DeviceChoice) && seen.Add(form)).ToList())
                    {
                        // Message boxes carry a private msgbox_text field; its text is kept and
                        // the box is closed.
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (text != null)
                        {
                            said.Add((string)text.GetValue(form));
                            form.Close();
                        }
                        else if (form.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm")
                        {
                            // The framework's file dialog: its editable combo box takes the path
                            // and Save is pressed, posted so that the tick returns first.
                            form.BeginInvoke((Action)delegate
                            {
                                form.Controls.OfType<ComboBox>().First(box => box.DropDownStyle != ComboBoxStyle.DropDownList).Text = savePath;
                                form.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                            });
                        }
                        else
                        {
                            // Posted so the tick returns before onDialog runs; onDialog may open
                            // further modal boxes, which later ticks answer inside the nested
                            // loop.
                            form.BeginInvoke((Action)delegate
                            {
                                try
                                {
                                    onDialog(form);
                                }
                                catch (Exception e)
                                {
                                    // The exception is kept and the dialog closed, which ends its
                                    // modal loop so that action can return; it is rethrown after
                                    // the timer is disposed.
                                    failure = e;
                                    form.Close();
                                }
                            });
                        }
                    }
                };
                timer.Start();
                // Blocks while modal windows are open; the timer keeps ticking inside their
                // message loops.
                action();
            }
            if (failure != null)
            {
                throw new Exception("The dialog failed", failure);
            }
            return said;
        }
    }
}
