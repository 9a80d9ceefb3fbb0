// Tests of the iButton window (IButtonMain) and the Data classes it joins, on the 1-Wire stand-in's
// sample loggers (stubs/OneWire/devices.xml, copied to a temp file): one test a job of the window,
// plus the rules the jobs rest on. Run under Xvfb.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

using com.dalsemi.onewire.container;
using OfficeOpenXml;
using WeeButton.Constants;
using WeeButton.Data;
using WeeButton.Device;
using WeeButton.User_Interface;
using Xunit;

// The windows and what they read (ProgramOptions, the adapter, ONEWIRE_DEVICES, ProgramFiles) are
// process-wide, so test classes run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WeeButton.Tests
{
    /// <summary>
    /// The iButton window opened as the start window's iButton button opens it, on a temp copy of
    /// the sample device file (edited first when a test needs other loggers), with ProgramFiles in
    /// a temp folder.
    /// </summary>
    internal sealed class IButtonWindow : IDisposable
    {
        /// <summary>
        /// Addresses of the three sample loggers, in the order Refresh lists them (rows 0, 1 and
        /// 2); the tests use them both to pick rows and to find the matching Logger element in the
        /// device file.
        /// </summary>
        public const string DS1921 = "7A0000001C2D4E21";
        public const string DS1922 = "3F000000A1B2C341";
        public const string DS1923 = "C5000000D4E5F641";

        /// <summary>
        /// A fresh folder for each window, named with a GUID in "N" form (32 hex digits, no
        /// hyphens), so windows never share files and Dispose can delete the whole tree.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "ibutton-" + Guid.NewGuid().ToString("N"));
        public readonly string Devices;
        /// <summary>
        /// Not readonly because Open builds a new window and stores it here, as the reopen in the
        /// menu test does.
        /// </summary>
        public IButtonMain Form;

        /// <summary>
        /// The optional edit receives the sample file's root before the copy is saved and before
        /// the window first reads the bus, so a test can add, change or remove loggers up front.
        /// </summary>
        public IButtonWindow(Action<XElement> edit = null)
        {
            Directory.CreateDirectory(Folder);
            Devices = Path.Combine(Folder, "devices.xml");
            XDocument doc = XDocument.Load(Path.Combine(Helpers.Root, "stubs", "OneWire", "devices.xml"));
            // With no edit the sample is copied unchanged.
            edit?.Invoke(doc.Root);
            doc.Save(Devices);
            Environment.SetEnvironmentVariable("ONEWIRE_DEVICES", Devices);
            // The code appends Windows paths (\DalsaBex\...): under Mono without MONO_IOMAP they are
            // file names inside Folder, with it the folders below.
            Directory.CreateDirectory(Path.Combine(Folder, "DalsaBex", "LorneTix"));
            // Both variables point at the same folder with a trailing slash, so whichever one the
            // program reads, the paths it appends end up inside Folder.
            Environment.SetEnvironmentVariable("ProgramFiles", Folder + "/");
            Environment.SetEnvironmentVariable("ProgramFiles(x86)", Folder + "/");
            // Culture and unit are process-wide and some tests change them (French, Fahrenheit),
            // so each window starts from English and Celsius.
            ProgramOptions.Instance_.Culture_ = CultureInfo.CreateSpecificCulture("en");
            ProgramOptions.Instance_.TempType_ = PhysicsConstants.TempType.TEMP_CELSIUS;
            Open();
        }

        /// <summary>
        /// What the start window's iButton button does, then a press of Refresh.
        /// </summary>
        public void Open()
        {
            // The adapter singleton is process-wide; it is reset and searched again before every
            // new window, so each window works with the current ONEWIRE_DEVICES file.
            IButtonAdapter.Instance_.InstanceNull();
            IButtonAdapter.Instance_.FindAdapter();
            Form = new IButtonMain();
            Form.Show();
            // Refresh fills the device and status lists, which every test reads or selects from
            // right away.
            Click("buttonRefresh");
        }

        /// <summary>
        /// Reads a private field of the window by reflection, for example a control that the form
        /// keeps as a field.
        /// </summary>
        public T Get<T>(string name)
        {
            return Helpers.Get<T>(Form, name);
        }

        public void Click(string name)
        {
            // Fetched as object because Helpers.Click takes both menu items and controls and
            // chooses how to click from the runtime type.
            Helpers.Click(Get<object>(name));
        }

        /// <summary>
        /// Writing Text raises the control's change events, and the end-date labels in the estimate
        /// test react to them.
        /// </summary>
        public void Set(string name, string text)
        {
            Get<Control>(name).Text = text;
        }

        public void Check(string name, bool value)
        {
            Get<CheckBox>(name).Checked = value;
        }

        /// <summary>
        /// Selects the loggers at these rows of the device list (the user's clicks).
        /// </summary>
        public void Select(params int[] rows)
        {
            ListBox list = Get<ListBox>("listBoxDevices");
            // Earlier selections are cleared first, so only the given rows end up selected.
            list.ClearSelected();
            foreach (int row in rows)
            {
                list.SetSelected(row, true);
            }
            // Pumps messages so whatever the selection change posts is handled before the test
            // reads the window.
            Application.DoEvents();
        }

        public string Text(string name)
        {
            return Get<Control>(name).Text;
        }

        public bool Visible(string name)
        {
            return Get<Control>(name).Visible;
        }

        public List<string> Items(string list)
        {
            // Rows are compared as their ToString text, which gives the "address kind" strings the
            // Refresh test checks.
            return Get<ListBox>(list).Items.Cast<object>().Select(i => i.ToString()).ToList();
        }

        /// <summary>
        /// The logger as the stand-in's device file now holds it.
        /// </summary>
        public XElement Logger(string address)
        {
            return XDocument.Load(Devices).Root.Elements("Logger").First(l => (string)l.Attribute("address") == address);
        }

        /// <summary>
        /// Runs the action while a UI timer answers the windows it opens: a save dialog gets the
        /// file name and Save, any other modal window is closed. Returns "type: text" of each.
        /// </summary>
        public static List<string> Answering(Action action, string saveAs = null)
        {
            List<string> seen = new List<string>();
            // This is the Windows Forms timer, which ticks on the UI thread while messages are
            // pumped, including inside the loop of a modal window, so it can answer a dialog that
            // keeps action from returning.
            Timer timer = new Timer { Interval = 700 };
            timer.Tick += (s, e) =>
            {
                // A snapshot via ToList, because closing a modal form changes
                // Application.OpenForms while it is being looped over.
                foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // Private fields looked up by name; when a form lacks one, GetField returns
                    // null and the checks below fall back to the form's own Text.
                    FieldInfo owner = modal.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                    FieldInfo message = modal.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    // A modal whose owner field holds a FileDialog is that dialog's window, so it
                    // is answered by saving rather than closed.
                    if (owner != null && owner.GetValue(modal) is FileDialog)
                    {
                        object dialog = owner.GetValue(modal);
                        // The filter is recorded so a caller can see which kind of file was
                        // offered.
                        seen.Add("FileDialog: " + ((FileDialog)dialog).Filter);
                        ((Control)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = saveAs;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
                    }
                    else
                    {
                        // Records the form's type name and its message, such as "MessageBoxForm: "
                        // plus the text, then closes it so the modal call returns and action can
                        // go on.
                        seen.Add(modal.GetType().Name + ": " + (message != null ? message.GetValue(modal) : modal.Text));
                        modal.Close();
                    }
                }
            };
            // Started before action, so the first tick comes at most 700 ms after any window
            // opens.
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Stopped in finally so the timer never keeps answering windows once action has
                // returned or thrown.
                timer.Stop();
                timer.Dispose();
            }
            // Holds one entry per window answered, in order; it is empty when action opened none.
            return seen;
        }

        public void Dispose()
        {
            // The window may already be gone, since the Close button disposes it in the menu test.
            if (!Form.IsDisposed)
            {
                Form.Close();
                Form.Dispose();
            }
            // Recursive, so device copies, exports and the saved options file go with the folder.
            Directory.Delete(Folder, true);
        }
    }

    public class IButtonMainTests
    {
        /// <summary>
        /// Expected texts come from the window's resources in the current culture, so assertions
        /// hold in any language.
        /// </summary>
        private static string Label(string key)
        {
            return ProgramOptions.Instance_.IButtonMainMan_.GetString(key, ProgramOptions.Instance_.Culture_);
        }

        /// <summary>
        /// The sample device file with every mission stopped on 5 January 2026 (577 samples each),
        /// so the logs stay the same while a test reads them.
        /// </summary>
        private static void StopAllOnJanuary5(XElement root)
        {
            // Descendants reaches every Mission in the file, so all loggers stop at the same
            // moment and their logs stay fixed from one read to the next.
            foreach (XElement mission in root.Descendants("Mission"))
            {
                mission.SetAttributeValue("stopped", "2026-01-05T00:00:00.000Z");
            }
        }

        /// <summary>
        /// Temperatures (and humidities) of a logger as the stand-in reads them, C.
        /// </summary>
        private static double[][] StandInLog(string address)
        {
            // Searches the bus again, so the containers reflect the device file as it is now.
            IButtonAdapter.Instance_.FindConnectedDevices();
            OneWireContainer owc = IButtonAdapter.Instance_.GetIButtonList().First(c => c.AddressAsString == address);
            if (owc is OneWireContainer21)
            {
                OneWireContainer21 owc21 = (OneWireContainer21)owc;
                // The DS1921 path reads the device state, takes the raw temperature log from it
                // and decodes each entry to degrees.
                return new[] { owc21.getTemperatureLog(owc21.readDevice()).Select(b => owc21.decodeTemperature(b)).ToArray() };
            }
            OneWireContainer41 owc41 = (OneWireContainer41)owc;
            owc41.loadMissionResults();
            // Channel 0 and channel 1 are kept only where the mission enabled them, so a DS1923
            // with both gives two arrays and a humidity-only mission gives one.
            return Enumerable.Range(0, 2).Where(owc41.getMissionChannelEnable)
                .Select(ch => Enumerable.Range(0, owc41.getMissionSampleCount(ch)).Select(i => owc41.getMissionSample(ch, i)).ToArray()).ToArray();
        }

        [Fact]
        public void RefreshListsTheLoggersOnTheBusByKind()
        {
            using (IButtonWindow w = new IButtonWindow())
            {
                // The sample DS1922 shows as DS1922L, and the status list runs parallel to the
                // device list, one entry per logger.
                Assert.Equal(new[] { IButtonWindow.DS1921 + " DS1921", IButtonWindow.DS1922 + " DS1922L", IButtonWindow.DS1923 + " DS1923" }, w.Items("listBoxDevices"));
                Assert.Equal(new[] { "Running", "Running", "Running" }, w.Items("listBoxStopStatus"));

                // The DS1922 leaves the bus: the refresh timer drops it from the list.
                XDocument doc = XDocument.Load(w.Devices);
                // Removing the element simulates the logger leaving the bus; Until keeps pumping
                // messages for up to 20 s so the window's refresh timer can run.
                doc.Root.Elements("Logger").First(l => (string)l.Attribute("address") == IButtonWindow.DS1922).Remove();
                doc.Save(w.Devices);
                Helpers.Until(() => w.Items("listBoxDevices").SequenceEqual(new[] { IButtonWindow.DS1921 + " DS1921", IButtonWindow.DS1923 + " DS1923" }));
            }
        }

        [Fact]
        public void SelectingALoggerShowsItsDescriptionAndTheMissionPanelOfItsKind()
        {
            using (IButtonWindow w = new IButtonWindow())
            {
                // Row 0 is the DS1921, so only the DS1921 mission panel should show.
                w.Select(0);
                w.Click("buttonMission");
                Assert.Equal("Thermochron", w.Text("selectedDeviceName"));
                Assert.Contains("Name : DS1921", w.Text("richTextBoxDescriptionFree"));
                Assert.Equal(new[] { true, false, false }, new[] { w.Visible("panelIbuttonMission21"), w.Visible("panelIbuttonMission22"), w.Visible("panelIbuttonMission23") });

                w.Select(1);
                w.Click("buttonMission");
                Assert.Equal("DS1922L", w.Text("selectedDeviceCode"));
                Assert.Equal(new[] { false, true, false }, new[] { w.Visible("panelIbuttonMission21"), w.Visible("panelIbuttonMission22"), w.Visible("panelIbuttonMission23") });

                w.Select(2);
                w.Click("buttonMission");
                Assert.Equal("DS1923", w.Text("selectedDeviceCode"));
                Assert.Equal(new[] { false, false, true }, new[] { w.Visible("panelIbuttonMission21"), w.Visible("panelIbuttonMission22"), w.Visible("panelIbuttonMission23") });
            }
        }

        [Fact]
        public void Panel21StartsTheDS1921MissionWithItsSettings()
        {
            using (IButtonWindow w = new IButtonWindow())
            {
                w.Select(0);
                w.Click("buttonMission");
                // The rate is entered as 5 and expected back as 300 rateSeconds, so this panel's
                // rate box counts minutes.
                w.Set("textBox21SR", "5");
                w.Check("checkBox21RollOver", false);
                w.Set("textBox21LowAlarm", "-10");
                w.Set("textBox21HighAlarm", "30");
                w.Check("checkBoxEnableAlarm", true);
                w.Set("textBox21Day", "2");
                w.Set("textBox21Hour", "8");
                w.Set("textBox21Min", "30");
                w.Set("textBox21Sec", "0");
                w.Get<RadioButton>("radioButton21Hour").Checked = true;
                // Both pickers take the same moment, two hours from now, so their date and time
                // parts agree.
                DateTime start = DateTime.Now.AddHours(2);
                w.Get<DateTimePicker>("dateTime21Date").Value = start;
                w.Get<DateTimePicker>("dateTime21Time").Value = start;

                w.Click("buttonInitiateMission21");

                XElement logger = w.Logger(IButtonWindow.DS1921);
                XElement mission = logger.Element("Mission");
                Assert.Equal(300, (int)mission.Attribute("rateSeconds"));
                Assert.False((bool)mission.Attribute("rollover"));
                // A start two hours ahead is expected to give 120, with 121 also accepted.
                Assert.InRange((int)logger.Element("Registers").Attribute("startDelay"), 120, 121);
                // The bytes follow the entered seconds 0, minute 30 (0x1E), hour 8 and day 2.
                Assert.Equal("00 1E 08 02 13", (string)logger.Element("Registers").Attribute("clockAlarm"));
                Assert.Equal(-10.0, (double)logger.Element("Channel").Attribute("lowAlarm"));
                Assert.Equal(30.0, (double)logger.Element("Channel").Attribute("highAlarm"));
                // The status line shows the success text only after the mission was written.
                Assert.Equal(Label("IBUTTON_MISSION_SUCCESS"), w.Text("statusLabel1"));
            }
        }

        [Fact]
        public void Panel22StartsTheDS1922MissionWithItsSettings()
        {
            using (IButtonWindow w = new IButtonWindow())
            {
                w.Select(1);
                w.Click("buttonMission");
                w.Set("textBox22SR", "120");
                w.Check("checkBox22Rollover", false);
                w.Check("checkBox22Alarm", true);
                w.Set("textBox22LowAlarm", "5");
                w.Set("textBox22HighAlarm", "25");
                // Ticking low resolution is expected to store a temperature resolution of 0.5.
                w.Click("cb22TempLowRes");

                w.Click("buttonInitiateMission22");

                XElement logger = w.Logger(IButtonWindow.DS1922);
                XElement mission = logger.Element("Mission");
                XElement channel = logger.Element("Channel");
                Assert.Equal(120, (int)mission.Attribute("rateSeconds"));
                Assert.False((bool)mission.Attribute("rollover"));
                // A new mission carries no stopped attribute, so the logger is running again.
                Assert.Null(mission.Attribute("stopped"));
                Assert.Equal(0.5, (double)mission.Element("Log").Attribute("resolution"));
                Assert.Equal(new[] { 5.0, 25.0 }, new[] { (double)channel.Attribute("lowAlarm"), (double)channel.Attribute("highAlarm") });
                Assert.True((bool)channel.Attribute("lowAlarmEnabled") && (bool)channel.Attribute("highAlarmEnabled"));
            }
        }

        /// <summary>
        /// The DS1923's clock an hour behind: kept with Synchronize clock cleared, set with it ticked.
        /// </summary>
        [Fact]
        public void Panel23StartsTheDS1923MissionOnTemperatureAndHumidity()
        {
            // The last Logger is the DS1923; -3600000 ms is 3600 s, so its clock starts an hour
            // behind.
            using (IButtonWindow w = new IButtonWindow(root => root.Elements("Logger").Last().SetAttributeValue("clockOffsetMs", -3600000)))
            {
                w.Select(2);
                w.Click("buttonMission");
                w.Set("textBox23SR", "300");
                w.Check("checkBox23RollOver", false);
                w.Click("cb23TempLowRes");
                w.Click("cb23HumidityHighRes");
                w.Check("checkBox23EnableHighAlarmHumi", true);
                w.Set("textBox23HumiHighAlarm", "90");
                w.Check("checkBox23SynchClock", false);

                w.Click("buttonInitiateMission23");

                XElement logger = w.Logger(IButtonWindow.DS1923);
                // The offset is unchanged because the synchronize box was cleared.
                Assert.Equal(-3600000, (long)logger.Attribute("clockOffsetMs"));
                XElement mission = logger.Element("Mission");
                Assert.Equal(300, (int)mission.Attribute("rateSeconds"));
                Assert.False((bool)mission.Attribute("rollover"));
                // Channel 0 (temperature) at 0.5 and channel 1 (humidity) at 0.04, listed in
                // channel order.
                Assert.Equal(new[] { "0:0.5", "1:0.04" }, mission.Elements("Log").Select(l => l.Attribute("channel").Value + ":" + l.Attribute("resolution").Value));
                XElement humidity = logger.Elements("Channel").Single(c => (int)c.Attribute("index") == 1);
                Assert.Equal(90.0, (double)humidity.Attribute("highAlarm"));
                Assert.True((bool)humidity.Attribute("highAlarmEnabled"));

                // The panel is opened again on the same selection, and a second start with
                // synchronize ticked should bring the offset to within 5 s of zero.
                w.Click("buttonMission");
                w.Check("checkBox23SynchClock", true);
                w.Click("buttonInitiateMission23");
                Assert.InRange((long)w.Logger(IButtonWindow.DS1923).Attribute("clockOffsetMs"), -5000, 5000);
            }
        }

        [Fact]
        public void SeveralLoggersOfOneKindSelectedTogetherAllGetTheMission()
        {
            const string second = "3F000000A1B2C441";
            using (IButtonWindow w = new IButtonWindow(root =>
            {
                XElement ds1922 = root.Elements("Logger").First(l => (string)l.Attribute("address") == IButtonWindow.DS1922);
                // A copy of the DS1922 entry under another address, placed right after it, gives
                // two loggers of one kind; the DS1923 moves down to row 3.
                XElement copy = new XElement(ds1922);
                copy.SetAttributeValue("address", second);
                ds1922.AddAfterSelf(copy);
            }))
            {
                w.Select(1, 2);
                w.Click("buttonMission");
                w.Set("textBox22SR", "30");

                w.Click("buttonInitiateMission22");

                Assert.Equal(30, (int)w.Logger(IButtonWindow.DS1922).Element("Mission").Attribute("rateSeconds"));
                Assert.Equal(30, (int)w.Logger(second).Element("Mission").Attribute("rateSeconds"));
                // The count at the end of the status text is the number of loggers given the
                // mission.
                Assert.EndsWith("(2)", w.Text("statusLabel2"));
            }
        }

        [Fact]
        public void StopEndsTheMissionsOfTheSelectedLoggers()
        {
            using (IButtonWindow w = new IButtonWindow())
            {
                w.Select(0, 1);

                w.Click("buttonStop");

                Assert.NotNull(w.Logger(IButtonWindow.DS1921).Element("Mission").Attribute("stopped"));
                Assert.NotNull(w.Logger(IButtonWindow.DS1922).Element("Mission").Attribute("stopped"));
                // The unselected DS1923 keeps running, and the status list shows the same split.
                Assert.Null(w.Logger(IButtonWindow.DS1923).Element("Mission").Attribute("stopped"));
                Assert.Equal(new[] { "Stopped", "Stopped", "Running" }, w.Items("listBoxStopStatus"));
            }
        }

        [Fact]
        public void DownloadShowsTheExportButtonsOfTheLoggersKind()
        {
            using (IButtonWindow w = new IButtonWindow())
            {
                for (int row = 0; row < 3; row++)
                {
                    w.Select(row);
                    w.Click("buttonDownload");
                    // Row 0, 1 and 2 give "21", "22" and "23", the numbers used in the export
                    // buttons' names.
                    string kind = (21 + row).ToString();
                    Assert.True(w.Visible("btn" + kind + "DownloadXlsx") && w.Visible("btn" + kind + "DownloadTxt"), kind);
                    // Exactly two export buttons are visible across all three kinds, so the other
                    // kinds' buttons are hidden.
                    Assert.Equal(2, new[] { "21", "22", "23" }.Sum(k => (w.Visible("btn" + k + "DownloadXlsx") ? 1 : 0) + (w.Visible("btn" + k + "DownloadTxt") ? 1 : 0)));
                    Assert.Equal(Label("IBUTTON_IS_READY_TO_BE_EXPORTED"), w.Text("statusLabel2"));
                }
            }
        }

        [Fact]
        public void ExportsOfEachKindHoldTheDownloadedSamples()
        {
            using (IButtonWindow w = new IButtonWindow(StopAllOnJanuary5))
            {
                string[] addresses = { IButtonWindow.DS1921, IButtonWindow.DS1922, IButtonWindow.DS1923 };
                for (int row = 0; row < 3; row++)
                {
                    string kind = (21 + row).ToString();
                    string xlsx = Path.Combine(w.Folder, kind + ".xlsx");
                    string txt = Path.Combine(w.Folder, kind + ".txt");
                    w.Select(row);
                    w.Click("buttonDownload");
                    // The save dialog opened by the export button is answered with this path.
                    IButtonWindow.Answering(() => w.Click("btn" + kind + "DownloadXlsx"), xlsx);
                    IButtonWindow.Answering(() => w.Click("btn" + kind + "DownloadTxt"), txt);

                    double[][] log = StandInLog(addresses[row]);
                    // Each channel holds 577 samples, because StopAllOnJanuary5 stops every
                    // mission at the same moment.
                    int n = log[0].Length;
                    Assert.Equal(577, n);
                    using (ExcelPackage package = new ExcelPackage(new FileInfo(xlsx)))
                    {
                        ExcelWorksheet sheet = package.Workbook.Worksheets[1];
                        // Row 13, column 2 of the sheet holds the logger's address.
                        Assert.Equal(addresses[row], sheet.Cells[13, 2].Value);
                        // Samples run down column 3 from row 35, rounded to three decimals; with
                        // 577 samples they fill rows 35 to 611, and row 612 must be empty.
                        Assert.Equal(log[0].Select(v => Math.Round(v, 3)), Enumerable.Range(35, n).Select(r => Convert.ToDouble(sheet.Cells[r, 3].Value)));
                        Assert.Null(sheet.Cells[35 + n, 3].Value);
                        if (row == 2)
                        {
                            Assert.Equal(new[] { "Temperature and humidity", "Temperatures", "Humidity" }, package.Workbook.Worksheets.Select(ws => ws.Name));
                            Assert.Equal(log[1].Select(v => Math.Round(v, 3)), Enumerable.Range(35, n).Select(r => Convert.ToDouble(sheet.Cells[r, 4].Value)));
                        }
                    }
                    string[] lines = File.ReadAllLines(txt);
                    // 33 header lines, the column heading line, then one line per sample: 34 + 577
                    // = 611 lines.
                    Assert.Equal(34 + n, lines.Length);
                    Assert.StartsWith("Date                     Temp. (TEMP_CELSIUS)", lines[33]);
                    Assert.Equal(row == 2, lines[33].Contains("Hum (%)"));
                    Assert.Equal(log[0][0], double.Parse(lines[34].Split(new[] { "  " }, StringSplitOptions.RemoveEmptyEntries)[1].Trim()));
                }
            }
        }

        [Fact]
        public void AHumidityOnlyExportPutsTheHumidityUnderItsLabel()
        {
            using (IButtonWindow w = new IButtonWindow(root =>
            {
                StopAllOnJanuary5(root);
                // Removing the first Log of the DS1923 mission (the temperature channel) leaves a
                // humidity-only mission, so StandInLog returns one array and the workbook one
                // sheet.
                root.Elements("Logger").Last().Element("Mission").Elements("Log").First().Remove();
            }))
            {
                string xlsx = Path.Combine(w.Folder, "humidity.xlsx");
                w.Select(2);
                w.Click("buttonDownload");
                IButtonWindow.Answering(() => w.Click("btn23DownloadXlsx"), xlsx);

                double[] humidity = StandInLog(IButtonWindow.DS1923).Single();
                using (ExcelPackage package = new ExcelPackage(new FileInfo(xlsx)))
                {
                    ExcelWorksheet sheet = package.Workbook.Worksheets.Single();
                    // The heading in row 34, column 4 comes from the WeeTagMainMan_ resources, not
                    // the iButton window's.
                    Assert.Equal(ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_LABEL_HUMIDITY", ProgramOptions.Instance_.Culture_), sheet.Cells[34, 4].Value);
                    Assert.Equal(humidity.Select(v => Math.Round(v, 3)), Enumerable.Range(35, humidity.Length).Select(r => Convert.ToDouble(sheet.Cells[r, 4].Value)));
                }
            }
        }

        [Fact]
        public void FahrenheitAndTheEndDateEstimatesFollowTheEnteredValues()
        {
            using (IButtonWindow w = new IButtonWindow(StopAllOnJanuary5))
            {
                // Switching to Fahrenheit shows one message box, which Answering closes and
                // records.
                Assert.Equal(new[] { "MessageBoxForm: Please reload iButton to convert to Fahrenheit" }, IButtonWindow.Answering(() => w.Click("toolStripiButtonMenuFahr")));
                string txt = Path.Combine(w.Folder, "22F.txt");
                w.Select(1);
                w.Click("buttonDownload");
                IButtonWindow.Answering(() => w.Click("btn22DownloadTxt"), txt);
                string[] lines = File.ReadAllLines(txt);
                Assert.StartsWith("Date                     Temp. (TEMP_FAHRENHEIT)", lines[33]);
                // The first sample in Fahrenheit is expected as C × 1.8 + 32, rounded to three
                // decimals: 20 C gives 68.
                Assert.Equal(Math.Round(StandInLog(IButtonWindow.DS1922)[0][0] * 1.8 + 32, 3), double.Parse(lines[34].Split(new[] { "  " }, StringSplitOptions.RemoveEmptyEntries)[1].Trim()));
                // Whatever box the switch back shows is closed, and the unit must be Celsius again
                // before the estimates are checked.
                IButtonWindow.Answering(() => w.Click("toolStripiButtonMenuCelsius"));
                Assert.Equal(PhysicsConstants.TempType.TEMP_CELSIUS, ProgramOptions.Instance_.TempType_);

                DateTime start = new DateTime(2027, 1, 1, 8, 0, 0);
                Func<double, string> end = seconds => start.AddSeconds(seconds).ToString("MMMM dd, yyyy  H:mm:ss");
                foreach (string kind in new[] { "21", "22", "23" })
                {
                    // Kind "21" maps to row 0, "22" to row 1, "23" to row 2.
                    w.Select(int.Parse(kind) - 21);
                    w.Click("buttonMission");
                    w.Get<DateTimePicker>("dateTime" + kind + "Date").Value = start;
                    w.Get<DateTimePicker>("dateTime" + kind + "Time").Value = start;
                }
                w.Set("textBox21SR", "");
                // An empty rate gives an end date equal to the start.
                Assert.Equal(end(0), w.Text("lbl21EndDateHour"));
                w.Set("textBox21SR", "10");
                // A rate of 10 minutes gives 2048 × 600 s = 1228800 s after the start.
                Assert.Equal(end(2048 * 10 * 60), w.Text("lbl21EndDateHour"));
                w.Set("textBox22SR", "60");
                w.Click("cb22TempLowRes");
                // At 60 s with low resolution the end is 8192 × 60 s later; with high resolution,
                // 4096 × 60 s.
                Assert.Equal(end(8192 * 60), w.Text("lbl22EndDateHour"));
                w.Click("cb22TempHighRes");
                Assert.Equal(end(4096 * 60), w.Text("lbl22EndDateHour"));
                w.Set("textBox23SR", "60");
                w.Click("cb23TempLowRes");
                // Ticking low resolution leaves the high-resolution box cleared, so the two boxes
                // exclude each other.
                Assert.True(w.Get<CheckBox>("cb23TempLowRes").Checked && !w.Get<CheckBox>("cb23TempHighRes").Checked);
                // Temperature alone at low resolution gives 8192 × 20 = 163840 s; adding humidity
                // at low resolution gives 8192 × 30 = 245760 s.
                Assert.Equal(end(8192 * 20), w.Text("lbl23EndDateHour"));
                w.Click("cb23HumidityLowRes");
                Assert.Equal(end(8192 * 30), w.Text("lbl23EndDateHour"));
            }
        }

        [Fact]
        public void MenusRelabelShowAboutAndCloseSavingTheOptions()
        {
            using (IButtonWindow w = new IButtonWindow())
            {
                CultureInfo french = CultureInfo.CreateSpecificCulture("fr");
                // The menu text is blanked first, so the assertion below proves that choosing
                // French rewrote it.
                w.Get<ToolStripMenuItem>("languageToolStripMenuItem").Text = "";
                w.Click("françaisToolStripMenuItem");
                Assert.Equal("fr-FR", ProgramOptions.Instance_.Culture_.Name);
                Assert.Equal(ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_LANGUAGE", french), w.Get<ToolStripMenuItem>("languageToolStripMenuItem").Text);
                Assert.True(w.Get<ToolStripMenuItem>("françaisToolStripMenuItem").Checked && !w.Get<ToolStripMenuItem>("englisToolStripMenuItem").Checked);

                // Only the first 11 characters are compared, the form type "HelpAbout" and the
                // separator, whatever its text is.
                Assert.Equal(new[] { "HelpAbout: " }, IButtonWindow.Answering(() => w.Click("aboutToolStripMenuItem")).Select(t => t.Substring(0, 11)));
                // With no browser to open the addresses, the code says it could not reach the web, or,
                // for the manual, that no local copy was found either.
                Assert.All(IButtonWindow.Answering(() => w.Click("websiteToolStripMenuItem")), box => Assert.Equal("MessageBoxForm: " + ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_CONNECT_TO_WEB", french), box));
                Assert.All(IButtonWindow.Answering(() => w.Click("usersManualToolStripMenuItem")), box => Assert.Equal("MessageBoxForm: " + ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_DOC_NOT_FOUND", french), box));

                w.Click("buttonClose");
                Assert.True(w.Form.IsDisposed);
                // Closing the window writes the options file under Folder, in the subfolder the
                // constructor created.
                string written = Path.Combine(w.Folder, "DalsaBex", "LorneTix", "WeeButton_Program_Options.xml");
                XElement options = XElement.Load(File.OpenRead(written));
                Assert.Equal("fr-FR", (string)options.Attribute("Language"));
                Assert.Equal("TEMP_CELSIUS", (string)options.Attribute("TempUnits"));

                // The culture is set back to English before reopening, so French after Open can
                // only come from the saved file.
                ProgramOptions.Instance_.Culture_ = CultureInfo.CreateSpecificCulture("en");
                w.Open();
                Assert.Equal("fr-FR", ProgramOptions.Instance_.Culture_.Name);
                Assert.True(w.Get<ToolStripMenuItem>("françaisToolStripMenuItem").Checked);
                // Switches back to English, so the window's language ends as it began.
                w.Click("englisToolStripMenuItem");
            }
        }

        [Fact]
        public void SortDataReadsTheMissionItsRateAndTimes()
        {
            using (IButtonWindow w = new IButtonWindow(StopAllOnJanuary5))
            {
                // Index 1 is the DS1922; its mission results are loaded before IButtonData reads
                // the container.
                OneWireContainer41 owc = (OneWireContainer41)IButtonAdapter.Instance_.GetIButtonList()[1];
                owc.loadMissionResults();
                IButtonData celsius = new IButtonData(owc);
                celsius.SortData(PhysicsConstants.TempType.TEMP_CELSIUS);

                // A 600 s rate, so consecutive sample times are 600 s apart.
                Assert.Equal(600, celsius.TSampleRate_);
                Assert.Equal(new DateTime(2026, 1, 1), celsius.Time_[0]);
                Assert.Equal(TimeSpan.FromSeconds(600), celsius.Time_[1] - celsius.Time_[0]);
                Assert.False(celsius.TakeHumidity_);
            }
        }

        [Fact]
        public void SortDataOfADS1921AfterARolloverDatesTheKeptSamplesFromTheMissionCounter()
        {
            // Only the first Logger, the DS1921, gets a later stop, so its mission runs long
            // enough to roll over.
            using (IButtonWindow w = new IButtonWindow(root => root.Element("Logger").Element("Mission").SetAttributeValue("stopped", "2026-01-20T00:00:00.000Z")))
            {
                IButtonData data = new IButtonData((OneWireContainer21)IButtonAdapter.Instance_.GetIButtonList()[0]);
                data.SortData(PhysicsConstants.TempType.TEMP_CELSIUS);

                // The start is given in UTC and converted to local time, the time the data is
                // expected to report.
                DateTime start = new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc).ToLocalTime();
                Assert.True(data.StatutOverrideEnable_ && data.StatutOverrideOccurred_);
                Assert.Equal(2048, data.TemperatureValues_.Length);
                Assert.Equal(start, data.StartUp_);
                // At 10 minutes a sample, 19 days give 19 × 144 + 1 = 2737 samples; only the last
                // 2048 are kept, so the first kept one is step 689, 6890 minutes after the start,
                // and the last falls exactly 19 days after it.
                Assert.Equal(start.AddMinutes((19 * 144 + 1 - 2048) * 10), data.Time_[0]);
                Assert.Equal(start.AddDays(19), data.Time_[2047]);
            }
        }
    }
}
