/*
 * Drives the calibration page of the WeeTag window through a shared mission fixture and checks
 * what lands in the tag XML, the results file and the page controls. Each test first rewrites the
 * sample tags with ResetTags, so their raw measures and mission timing are known. It then fills
 * reference times and temperatures computed from the constants K or C, and runs Calibrate inside a
 * throwaway working folder. Finally it reads the fitted constants back and compares them with the
 * values that built the data. The fixture and its window persist between tests, so page fields and
 * the Said message list are reset or overwritten at the start of each test.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml.Linq;

using WeeButton.User_Interface;
using TagWindow = WeeButton.User_Interface.LorneTix;
using WeeButton.Weetag;
using Xunit;
using static WeeButton.Tests.Helpers;

namespace WeeButton.Tests
{
    /// <summary>
    /// The calibration jobs of the WeeTag window on the tag stand-in (the missions' fixture, its tags
    /// holding missions made for calibration), then the results file.
    /// </summary>
    [Collection("WeeTag")]
    public class WeeTagCalibrationTests : IClassFixture<WeeTagMissionTestsFixture>, IDisposable
    {
        /// <summary>
        /// Matches the "start" attribute ResetTags writes, so a row number r maps to MissionStart
        /// plus r minutes at the 60 s rate.
        /// </summary>
        private static readonly DateTime MissionStart = new DateTime(2026, 12, 1, 0, 0, 0, DateTimeKind.Utc);
        /// <summary>
        /// Cubic temperature constants, highest power first: raw count m gives
        /// K[0]m³+K[1]m²+K[2]m+K[3], e.g. m=1000 gives -1+5-35+75 = 44.
        /// </summary>
        private static readonly double[] K = { -1E-09, 5E-06, -0.035, 75 };
        /// <summary>
        /// Nine pressure constants in the order Pressure reads them: C[0] multiplies S²P² and C[8]
        /// is the constant term.
        /// </summary>
        private static readonly double[] C = { 2E-12, -3E-09, 1E-11, 4E-07, -5E-06, 1E-04, 1E-07, 0.1, 79.8 };
        private readonly WeeTagMissionTestsFixture w;
        /// <summary>
        /// A fresh folder per test instance, so files written by one test cannot be found by
        /// another.
        /// </summary>
        private readonly string temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public WeeTagCalibrationTests(WeeTagMissionTestsFixture fixture)
        {
            w = fixture;
            // Cleared so each test's Assert.Empty(w.Said) sees only the messages its own steps
            // produced.
            w.Said.Clear();
            Directory.CreateDirectory(temp);
        }

        public void Dispose()
        {
            Directory.Delete(temp, true);
        }

        [Fact]
        public void TheDebugWindowOpensTheCalibrationPageOfAnUncalibratedTag()
        {
            // Erasing the third tag's temperature constants to NaN is what makes it uncalibrated
            // for this test.
            ResetTags(true);
            w.Select("0x1A2B0003");
            ((ToolStripMenuItem)w.Get("debugWindowToolStripMenuItem1")).PerformClick();
            DebugWindow debug = (DebugWindow)w.Get("cDebugWindow");
            // A panel left open by an earlier test is closed first, so it is the debug window's
            // button that must open it.
            if (Control<Panel>("panelCalibration").Visible)
            {
                Control<Button>("buttonCloseCalibration").PerformClick();
            }

            ((Button)debug.Controls.Find("buttonCalibrationPage", true)[0]).PerformClick();

            Assert.True(debug.Visible && Control<Panel>("panelCalibration").Visible && !Control<RadioButton>("buttonMission").Visible);
            // With NaN constants the fixed-temperature label shows "N/A" instead of a number.
            Assert.Equal("N/A", Control<Label>("labelFixT1").Text);
            Assert.Empty(w.Said);
        }

        [Fact]
        public void CalibrateFitsAndWritesTheConstantsStartsTheQaMissionSavesTheResultsAndStepsThePitTagId()
        {
            ResetTags(false);
            w.Select("0x1A2B0001");
            // A week ahead, so the QA mission start lies in the future.
            DateTime qa = DateTime.Today.AddDays(7);
            FillTemperaturePage("80031F0800000200", "60");
            Control<TextBox>("textBoxTempShutDown").Text = "-5";
            // The date picker is set to noon of the same day; the expected start of qa plus 8.5
            // hours shows the time of day comes from the time picker.
            Control<DateTimePicker>("dateTimePickerMissionDateQA").Value = qa.AddHours(12);
            Control<DateTimePicker>("dateTimePickerMissionHeureQA").Value = qa.AddHours(8.5);
            Control<DateTimePicker>("dateTimePickerCalendar").Value = qa.AddDays(5);
            int progress = 0;
            // Counts ProgressChanged events; a nonzero count shows the download run after
            // calibration reported progress.
            w.Window.backgroundWorkerDownloadAfterCalibration.ProgressChanged += delegate { progress++; };

            string folder = Calibrate();

            XElement tag = w.Tag("1A2B0001");
            XElement calibration = tag.Element("Calibration");
            double[] k = ((string)calibration.Attribute("temperature")).Split(' ').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            // Relative tolerance: each fitted constant must lie within 1E-4 of its own magnitude,
            // since the constants span twelve orders.
            Assert.All(Enumerable.Range(0, 4), i => Assert.Equal(K[i], k[i], Math.Abs(K[i]) * 1E-4));
            double shutdown = (double)calibration.Attribute("tempShutdown");
            // The stored shutdown is a raw count; put back through K, it must give -5 from the
            // text box within 0.05.
            Assert.InRange(K[0] * Math.Pow(shutdown, 3) + K[1] * shutdown * shutdown + K[2] * shutdown + K[3], -5.05, -4.95);
            Assert.Equal(new object[] { "0.00253 -4.337 2583.79443", 2583, "80031F0800000200", "AA" }, new object[] { (string)calibration.Attribute("battery"),
                (int)calibration.Attribute("battShutdown"), (string)calibration.Attribute("pitTagId"), (string)calibration.Attribute("pitTagCrc") });
            XElement mission = tag.Element("Mission");
            // Tsr 60 comes from the QA rate passed to FillTemperaturePage.
            Assert.Equal(new object[] { 3, qa.AddHours(8.5).ToUniversalTime(), 60, "Mission de QA post calibration" }, new object[] { (int)mission.Attribute("state"),
                ((DateTime)mission.Attribute("start")).ToUniversalTime(), (int)mission.Attribute("tsr"), (string)tag.Element("Memo").Attribute("part0") });
            // Single requires exactly one results file named with today's date anywhere under the
            // folder Calibrate returned.
            XElement results = XElement.Parse(File.ReadAllText(Directory.GetFiles(folder, "*CalibResults_" + DateTime.Now.ToString("dd_MMM_yyyy") + ".xml", SearchOption.AllDirectories).Single()));
            Assert.Equal("80031F0800000200", (string)results.Element("RFID_Pittag_ID"));
            // After a calibration the pit tag id box is one higher, ready for the next tag.
            Assert.Equal("80031F0800000201", Control<TextBox>("txtCalibration_PitTagID").Text);
            Assert.True(progress > 0);
            Assert.Empty(w.Said);
        }

        [Fact]
        public void AReferenceTimeWithinTheFirstMeasuresAveragesFromTheMissionStart()
        {
            ResetTags(false);
            w.Select("0x1A2B0001");
            FillTemperaturePage("80031F0800000200", "60");
            // Row 5 is nearer the mission start than the other references, which sit 14 rows or
            // more into their level; rows 0 to 99 all hold 1000, so the fit still reaches K.
            SetReferenceTime("T1", 5);

            Calibrate();

            XElement calibration = w.Tag("1A2B0001").Element("Calibration");
            double[] k = ((string)calibration.Attribute("temperature")).Split(' ').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            Assert.All(Enumerable.Range(0, 4), i => Assert.Equal(K[i], k[i], Math.Abs(K[i]) * 1E-4));
            Assert.Equal("80031F0800000200", (string)calibration.Attribute("pitTagId"));
            Assert.Empty(w.Said);
        }

        [Fact]
        public void AnUnreadableReferenceTemperatureWritesNoConstants()
        {
            ResetTags(false);
            w.Select("0x1A2B0001");
            // Taken before calibrating, to show a failed calibration leaves the stored constants
            // as they were.
            string constants = (string)w.Tag("1A2B0001").Element("Calibration").Attribute("temperature");
            FillTemperaturePage("80031F0800000200", "60");
            // Unparseable text in one temperature box should make the matrix step fail with the
            // captured message.
            Control<TextBox>("textBoxT2").Text = "twenty";

            Calibrate();

            Assert.Equal(constants, (string)w.Tag("1A2B0001").Element("Calibration").Attribute("temperature"));
            Assert.Contains("Can't Multiply the two Matrix", w.Said);
        }

        /// <summary>
        /// Nine reference times, three temperatures by three pressures, each 14 rows into its block and
        /// clear of the page ends.
        /// </summary>
        [Fact]
        public void PressureCalibrationFitsTheNineTermModelToThePressureReferences()
        {
            ResetTags(false);
            w.Select("0x1A2B0002");
            // Rows 60 apart: r/180 gives temperature levels 0,0,0,1,1,1,2,2,2 and r/60%3 gives
            // pressure levels 0,1,2 repeating, e.g. row 254 has temperature 1800 and pressure
            // 1500.
            int[] rows = { 14, 74, 134, 194, 254, 314, 374, 434, 494 };
            double[] reference = new double[9];
            OpenPage();
            for (int i = 0; i < 9; i++)
            {
                SetReferenceTime("P" + (i + 1), rows[i]);
                // S is 4095 minus the raw temperature, so i=4 gives S=2295 and P=1500. Nine points
                // for nine constants let the fit reproduce every reference.
                reference[i] = Pressure(C, 4095 - (1000 + 800 * (i / 3)), 500 + 1000 * (i % 3));
                // The "R" format round-trips, so the window parses back exactly the double the
                // model gave.
                Control<TextBox>("textBoxP" + (i + 1)).Text = reference[i].ToString("R", CultureInfo.CurrentCulture);
            }
            Control<TextBox>("textBoxBattRef").Text = "3.0";
            Control<TextBox>("textBoxBattShutdown").Text = "2.2";
            Control<TextBox>("txtCalibration_PitTagID").Text = "80031F0800000300";
            Control<TextBox>("textBoxMissionQA_TSR").Text = "0";

            Calibrate();

            double[] c = ((string)w.Tag("1A2B0002").Element("Calibration").Attribute("pressure")).Split(' ').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            // The fitted constants are checked through the model at the nine reference points, not
            // one by one, within 0.01.
            Assert.All(Enumerable.Range(0, 9), i => Assert.Equal(reference[i], Pressure(c, 4095 - (1000 + 800 * (i / 3)), 500 + 1000 * (i % 3)), 0.01));
            Assert.Empty(w.Said);
        }

        [Fact]
        public void ParametersSavedToXmlLoadBack()
        {
            string file = Path.Combine(temp, "parameters.xml");
            DateTime day = new DateTime(2026, 12, 3, 14, 15, 16);
            OpenPage();
            Control<TextBox>("textBoxT2").Text = "12.5";
            Control<TextBox>("textBoxP1").Text = "101.3";
            Control<DateTimePicker>("dateTimePickerDateP3").Value = day.Date;
            Control<DateTimePicker>("dateTimePickerTimeT4").Value = day;
            Control<TextBox>("txtCalibration_PitTagID").Text = "80031F0800000200";
            // SavePath stands in for the file dialog, so save and load use this path.
            w.SavePath = file;
            w.Do("buttonSaveParameters_Click");
            XElement saved = XElement.Load(file);
            Control<TextBox>("textBoxT2").Text = "";
            Control<TextBox>("textBoxP1").Text = "";
            // Every field is changed after saving, so the asserts can only pass if loading
            // restores them.
            Control<DateTimePicker>("dateTimePickerDateP3").Value = day.AddYears(-1);
            Control<DateTimePicker>("dateTimePickerTimeT4").Value = day.AddHours(-3);
            Control<TextBox>("txtCalibration_PitTagID").Text = "";

            w.SavePath = file;
            w.Do("buttonUploadParameters_Click");

            // Dates are saved as dd/MM/yyyy and times with three leading spaces; the saved root
            // holds 44 child elements.
            Assert.Equal(new object[] { "Calibration", 44, "80031F0800000200", "03/12/2026", "   14:15:16" }, new object[] { saved.Name.LocalName, saved.Elements().Count(),
                (string)saved.Element("RFID_Pittag_ID"), (string)saved.Element("PressDate3"), (string)saved.Element("TempTime4") });
            // Loading also leaves the pressure calibration box checked.
            Assert.Equal(new object[] { "12.5", "101.3", true, day.Date, day.TimeOfDay, "80031F0800000200" }, new object[] { Control<TextBox>("textBoxT2").Text,
                Control<TextBox>("textBoxP1").Text, Control<CheckBox>("checkBoxPressureCalibration").Checked, Control<DateTimePicker>("dateTimePickerDateP3").Value,
                Control<DateTimePicker>("dateTimePickerTimeT4").Value.TimeOfDay, Control<TextBox>("txtCalibration_PitTagID").Text });
            Assert.Empty(w.Said);
        }

        [Fact]
        public void AutomaticCalibrationCalibratesEachSelectedTagUntilStopped()
        {
            ResetTags(false);
            w.Select("0x1A2B0001");
            CheckBox automatic = (CheckBox)((DebugWindow)w.Get("cDebugWindow")).Controls.Find("checkBoxAutoCalibrate", true)[0];
            // QA rate "0" is used for the automatic run.
            FillTemperaturePage("80031F0800000200", "0");
            automatic.Checked = true;
            try
            {
                Calibrate();
                // Captured while automatic mode runs: the flag is set, Stop is shown and Calibrate
                // is hidden.
                bool[] on = new[] { w.Window.flag_Calibration_Automatic, Control<Button>("buttonStopAutoCalibrate").Visible, Control<Button>("buttonCalibrate").Visible };
                // In automatic mode, selecting another tag is enough to calibrate it.
                Calibrate(() => w.Select("0x1A2B0003"));
                // Expected to be the stepped id 80031F0800000201, showing the second tag took the
                // next id.
                string second = (string)w.Tag("1A2B0003").Element("Calibration").Attribute("pitTagId");
                w.Do("buttonStopAutoCalibrate_Click");
                bool[] off = new[] { w.Window.flag_Calibration_Automatic, Control<Button>("buttonStopAutoCalibrate").Visible, Control<Button>("buttonCalibrate").Visible };
                // After stopping, resetting and selecting the third tag again must not calibrate
                // it, so its id stays at the reset value.
                ResetTags(false);
                w.Select("0x1A2B0003");

                Assert.Equal(new[] { true, true, false }, on);
                Assert.Equal("80031F0800000201", second);
                Assert.Equal(new[] { false, false, true }, off);
                Assert.Equal("80031F0800000103", (string)w.Tag("1A2B0003").Element("Calibration").Attribute("pitTagId"));
                Assert.Empty(w.Said);
            }
            finally
            {
                // Unchecked even on failure, since the checkbox lives in the shared fixture and
                // would put later tests into automatic mode.
                automatic.Checked = false;
            }
        }

        [Fact]
        public void EntriesAddedToAResultsFileKeepTheIdElementOfANewFile()
        {
            TagWindow window = Bare();
            WeeTag tag = new WeeTag(1);
            tag.Calibration.PitTag_ID = 0x80031F0800000200;
            // Private fields are set by reflection, because the bare window has no
            // constructor-made state.
            typeof(TagWindow).GetField("currentWeetag", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(window, tag);
            typeof(TagWindow).GetField("calibData", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(window, "");
            string file = Path.Combine(temp, "results.xml");

            // The first call creates the file and the second appends to it, with the id one
            // higher.
            Call(window, "SaveCalibrationRefToXML_newDoc", file);
            tag.Calibration.PitTag_ID++;
            Call(window, "SaveCalibrationRefToXML_existingDoc", file);

            XElement results = XElement.Load(file);
            // DescendantsAndSelf counts the root too, so the new file's first entry must keep its
            // id element beside the appended one.
            Assert.Equal(new[] { "80031F0800000200", "80031F0800000201" }, results.DescendantsAndSelf("Calibration_reference_respective_to_PitTagID").Select(e => (string)e.Element("RFID_Pittag_ID")));
        }

        /// <summary>
        /// The sample tags, the first and third holding a stopped mission of 400 measures a minute
        /// apart from 2026-12-01 00:00 UTC: raw count 1000 for the first hundred, then 1600, 2200 and
        /// 2800; the second (pressure) 540 rows: temperature 1000, 1800, 2600 for 180 rows each,
        /// pressure 500, 1500, 2500 for 60 rows each, in turn. The third tag's temperature constants
        /// are erased when erased is true.
        /// </summary>
        private void ResetTags(bool erased)
        {
            w.Tags();
            w.Tags(root =>
            {
                foreach (XElement tag in root.Elements("WeeTag"))
                {
                    // Only tag 1A2B0002 gets the 540-row profile with pressure.
                    bool dive = (string)tag.Attribute("id") == "1A2B0002";
                    int rows = dive ? 540 : 400;
                    // State 0 and an end time rows-1 minutes after the start, e.g. 399 minutes for
                    // 400 rows at tsr 60.
                    tag.Element("Mission").ReplaceWith(new XElement("Mission", new XAttribute("state", 0), new XAttribute("start", "2026-12-01T00:00:00Z"),
                        new XAttribute("end", MissionStart.AddMinutes(rows - 1).ToString("s") + "Z"), new XAttribute("tsr", 60), new XAttribute("psr", dive ? 60 : 0)));
                    // Raw count per row: r/100 steps 1000,1600,2200,2800 for the plain tags; r/180
                    // steps 1000,1800,2600 for the dive tag.
                    tag.Element("Temperature").Value = string.Join(" ", Enumerable.Range(0, rows).Select(r => dive ? 1000 + 800 * (r / 180) : 1000 + 600 * (r / 100)));
                    if (dive)
                    {
                        // Pressure cycles 500,1500,2500 every 60 rows, so each temperature block
                        // of 180 rows holds all three.
                        tag.Element("Pressure").Value = string.Join(" ", Enumerable.Range(0, rows).Select(r => 500 + 1000 * (r / 60 % 3)));
                    }
                }
                if (erased)
                {
                    // Last() is the third tag, the one the first test selects as uncalibrated.
                    root.Elements("WeeTag").Last().Element("Calibration").SetAttributeValue("temperature", "NaN NaN NaN NaN");
                }
            });
        }

        private T Control<T>(string name) where T : Control
        {
            return (T)w.Get(name);
        }

        /// <summary>
        /// Pressure of the nine-term model, c[8 - k] the constant of {1, P, P², S, SP, SP², S², S²P, S²P²}[k].
        /// </summary>
        private static double Pressure(double[] c, double s, double p)
        {
            double[] x = { 1, p, p * p, s, s * p, s * p * p, s * s, s * s * p, s * s * p * p };
            // Coefficients are read backwards, so c[8] pairs with the 1 term and c[0] with S²P².
            return Enumerable.Range(0, 9).Sum(k => c[8 - k] * x[k]);
        }

        /// <summary>
        /// A WeeTag window made without its constructor, for its methods that need no control.
        /// </summary>
        private static TagWindow Bare()
        {
            // Builds the object without running the window's constructor, so no controls or
            // handles are created.
            TagWindow window = (TagWindow)FormatterServices.GetUninitializedObject(typeof(TagWindow));
            // The finalizer inherited from Component would otherwise run Dispose on fields the
            // constructor never set.
            GC.SuppressFinalize(window);
            return window;
        }

        /// <summary>
        /// Clicks Calibrate (or runs start) with the working folder a new temporary folder, which it
        /// returns: the results file's Windows path lands there (MONO_IOMAP makes D:\ a folder "D:").
        /// </summary>
        private string Calibrate(Action start = null)
        {
            string folder = Path.Combine(temp, Guid.NewGuid().ToString());
            // The folder chain must exist before the window writes its results file beneath it.
            Directory.CreateDirectory(Path.Combine(folder, "D:", "Users", "Defaut", "Documents", "Dropbox", "production", "Transfert_Production"));
            string previous = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            try
            {
                (start ?? (() => w.Do("buttonCalibrate_Click")))();
            }
            finally
            {
                // Restored in finally, so a failing click does not leave later tests in the
                // temporary folder.
                Environment.CurrentDirectory = previous;
            }
            return folder;
        }

        private void OpenPage()
        {
            // Opens the page only when it is hidden; an earlier test in the shared fixture may
            // have left it open.
            if (!Control<Panel>("panelCalibration").Visible)
            {
                w.Window.Application_Calibration_Click(null, EventArgs.Empty);
            }
        }

        private void SetReferenceTime(string point, int row)
        {
            // Pickers hold local time, so the UTC row time is converted, e.g. row 60 is one hour
            // after MissionStart in local time.
            DateTime at = MissionStart.AddMinutes(row).ToLocalTime();
            Control<DateTimePicker>("dateTimePickerDate" + point).Value = at.Date;
            Control<DateTimePicker>("dateTimePickerTime" + point).Value = at;
        }

        /// <summary>
        /// Four reference times 14 rows or more into the four levels of the temperature profile,
        /// their temperatures by the constants K, the battery at 3.0 V with shutdown at 2.2 V.
        /// </summary>
        private void FillTemperaturePage(string pitTagId, string qaTsr)
        {
            // Rows 60,160,260,330 fall in levels 0 to 3 (r/100), so level i has raw count
            // 1000+600i.
            int[] rows = { 60, 160, 260, 330 };
            OpenPage();
            for (int i = 0; i < 4; i++)
            {
                SetReferenceTime("T" + (i + 1), rows[i]);
                double m = 1000 + 600 * i;
                Control<TextBox>("textBoxT" + (i + 1)).Text = (K[0] * m * m * m + K[1] * m * m + K[2] * m + K[3]).ToString(CultureInfo.CurrentCulture);
                // Pressure boxes are emptied so references left by the pressure test do not enter
                // a temperature calibration.
                Control<TextBox>("textBoxP" + (i + 1)).Text = "";
            }
            // A default of -2 that a test can overwrite afterwards, as the full calibration test
            // does with -5.
            Control<TextBox>("textBoxTempShutDown").Text = "-2";
            Control<TextBox>("textBoxBattRef").Text = "3.0";
            Control<TextBox>("textBoxBattShutdown").Text = "2.2";
            Control<TextBox>("txtCalibration_PitTagID").Text = pitTagId;
            Control<TextBox>("textBoxMissionQA_TSR").Text = qaTsr;
            Control<TextBox>("textBoxMissionQA_PSR").Text = "0";
        }
    }
}
