/*
 * Drives the real WeeTag window against a tag simulator process fed from an XML tag file, so that
 * missions, stops, downloads and exports can be checked end to end. The fixture starts the
 * TagStandIn script, points the program's dongle at its port, opens the window, and uses a 50 ms
 * timer to answer whatever dialogs the program pops up. Tests call handlers by name through Do,
 * which pumps messages until every worker of the window is idle. Tests then read the results back
 * from the tag file, from the window's fields or from the downloaded text file. Each test first
 * resets the tag file to the sample and the units to Celsius and kPa. The last group of tests
 * feeds hand-built pages straight to the page parser and the unit conversions, without the
 * simulator.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

using Microsoft.Win32;
using WeeButton.Commands;
using WeeButton.Constants;
using WeeButton.Device;
using WeeButton.User_Interface;
using WeeButton.Utilities;
using WeeButton.Weetag;
using Xunit;
using TagWindow = WeeButton.User_Interface.LorneTix;
using static WeeButton.Tests.Helpers;

namespace WeeButton.Tests
{
    /// <summary>
    /// The WeeTag window on the tag stand-in (a copy of its sample tag file), on the test thread,
    /// whose messages are pumped while a test waits (Mono hands the worker completions of every
    /// window to the first thread that made a control); message boxes are closed and their texts
    /// kept, a file dialog saves to (or opens) SavePath, the password prompt gets "wt".
    /// </summary>
    public class WeeTagMissionTestsFixture : IDisposable
    {
        /// <summary>
        /// A fresh file for each fixture, so the sample itself is never changed; Tags rewrites it
        /// and Dispose deletes it.
        /// </summary>
        public readonly string TagFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        /// <summary>
        /// Texts of the message boxes closed by Answer, in order; it is locked because tests read
        /// and clear it while the timer adds to it.
        /// </summary>
        public readonly List<string> Said = new List<string>();
        /// <summary>
        /// Set by a test just before a handler that opens a file dialog; Answer uses it once and
        /// sets it back to null.
        /// </summary>
        public string SavePath;
        public TagWindow Window;
        private readonly string sample;
        private readonly string standIn;
        private readonly string port;
        /// <summary>
        /// A WinForms timer ticks only while messages are pumped on this thread, which happens
        /// during Application.DoEvents in Busy.
        /// </summary>
        private readonly System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 };

        public WeeTagMissionTestsFixture()
        {
            // Fail early with a clear message; without the shim the pseudo-terminal cannot be
            // opened and every test would hang or fail later.
            if (!(Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("libptyshim.so"))
            {
                throw new InvalidOperationException("The tests open the stand-in's pseudo-terminal: they need LD_PRELOAD=<repo>/bin/libptyshim.so (set by the test project's run settings).");
            }
            string root = Root;
            sample = Path.Combine(root, "stubs", "TagStandIn", "tags.xml");
            File.Copy(sample, TagFile);
            // Mono takes its registry folder once (a folder of this run's own unless one is taken
            // already) and keeps the keys it has read: a dongle port read before is the one the
            // program sees, so the stand-in is put there.
            Type registry = typeof(object).Assembly.GetType("Microsoft.Win32.KeyHandler");
            // Only when Mono has not opened its store yet and no path is set can a private folder
            // still take effect, so later reads do not touch a shared registry.
            if (registry.GetField("machine_store", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null) == null && Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
            }
            // The folder actually in use is passed to the script, so the port key it writes is the
            // one this process reads.
            string store = (string)registry.GetProperty("MachineStore", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // If a port is already recorded under this key, Mono has cached it and the program
            // will open that one, so the simulator must serve the same port.
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\USB\VID_0451&PID_16A6\TagStandIn\Device Parameters");
            ProcessStartInfo start = new ProcessStartInfo("bash", "\"" + Path.Combine(root, "stubs", "TagStandIn", "start.sh") + "\" \"" + TagFile + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            // With no key yet, the script gets a default port name.
            port = (key == null) ? "/dev/ttyUSB72" : (string)key.GetValue("PortName");
            start.EnvironmentVariables["TAGSTANDIN_PORT"] = port;
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = store;
            using (Process process = Process.Start(start))
            {
                // The script's trimmed output is kept and handed to kill in Dispose.
                standIn = process.StandardOutput.ReadToEnd().Trim();
                process.WaitForExit();
            }
            // Detection runs only after the script has exited, so the port already exists when the
            // dongle is looked for.
            CC2511Dongle.Instance_.DetectConnectedDongle();

            answer.Tick += delegate { Answer(); };
            answer.Start();
            // Built after the timer starts, so a welcome form or message box raised while the
            // window opens is answered too.
            Window = new TagWindow(TypeComm_SansFil.RF);
            Window.Show();
        }

        /// <summary>
        /// Closes the message boxes (keeping their texts) and the welcome form, answers a file
        /// dialog with SavePath and the password prompt with "wt".
        /// </summary>
        private void Answer()
        {
            // ToList takes a snapshot because closing a form changes Application.OpenForms during
            // the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
            {
                // Only message box forms have this private field, so finding it is the test that
                // identifies them.
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                {
                    lock (Said)
                    {
                        Said.Add((string)text.GetValue(form));
                    }
                    form.Close();
                }
                else if (form.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm" && SavePath != null)
                {
                    // SavePath is cleared before the deferred work runs, so the next tick does not
                    // answer the same dialog twice.
                    string path = SavePath;
                    SavePath = null;
                    // BeginInvoke defers filling and clicking until the dialog's own message loop
                    // is running.
                    form.BeginInvoke((Action)delegate
                    {
                        // The file type box is a DropDownList; the file name box is the other
                        // combo box.
                        form.Controls.OfType<ComboBox>().First(box => box.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
                        form.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                    });
                }
                else if (form.Text == "Reserved function")
                {
                    form.Controls.OfType<TextBox>().First().Text = "wt";
                    form.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                }
                else if (form is WelcomeAndUserInfo)
                {
                    form.Close();
                }
            }
        }

        /// <summary>
        /// Runs a handler of the window (or of another object), then waits until no job of the
        /// window runs any more. The workers it starts end on this thread, as on the program's
        /// (xunit gives a test its own synchronization context).
        /// </summary>
        public void Do(string handler, object target = null, EventArgs args = null)
        {
            // With no target given, the handler is looked up on the window.
            target = target ?? Window;
            // The second parameter must be exactly the type of args (EventArgs when none is
            // given), which selects among handlers of the same name; First throws if none matches.
            MethodInfo method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .First(m => m.Name == handler && m.GetParameters().Length == 2 && m.GetParameters()[1].ParameterType == (args ?? EventArgs.Empty).GetType());
            // Makes BackgroundWorker completions post to this thread, whose queue Busy pumps.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // Handlers are called with a null sender.
            method.Invoke(target, new object[] { null, args ?? EventArgs.Empty });
            // Idle must be seen twice in a row, roughly 200 ms apart, so a worker started from
            // another worker's completion is not missed.
            Until(() => !Busy() && !Busy(), 180);
        }

        private bool Busy()
        {
            // Runs queued completions and timer ticks before the state is sampled.
            Application.DoEvents();
            Thread.Sleep(100);
            // Busy while the window's flag is set or any of its BackgroundWorker fields runs,
            // apart from backgroundWorkerAutoWeeID, which is left out of this check.
            return (bool)Get("flag_Busy") || typeof(TagWindow).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(System.ComponentModel.BackgroundWorker) && f.Name != "backgroundWorkerAutoWeeID")
                .Any(f => ((System.ComponentModel.BackgroundWorker)f.GetValue(Window)).IsBusy);
        }

        /// <summary>
        /// Double-clicks the tag's row of the grid (asking for a scan until the tag is listed).
        /// </summary>
        public WeeTag Select(string id)
        {
            DataGridView grid = (DataGridView)Get("dataGridViewWeetag");
            int row = -1;
            Until(() =>
            {
                // Index of the row whose IdString matches, or -1 when the grid does not list the
                // tag.
                row = grid.Rows.Cast<DataGridViewRow>().Where(r => (string)r.Cells["IdString"].Value == id).Select(r => r.Index).DefaultIfEmpty(-1).First();
                if (row < 0)
                {
                    // A missing tag triggers a list refresh before the next check.
                    Do("pbRefreshWeeTagList_Click");
                }
                return row >= 0;
            }, 60);
            // The bound tag object is taken before the double-click, so the test keeps it whatever
            // the grid does afterwards.
            WeeTag tag = (WeeTag)grid.Rows[row].DataBoundItem;
            Do("Application_DataGrid_DoubleClick", Window, new DataGridViewCellEventArgs(0, row));
            return tag;
        }

        public object Get(string field, object target = null)
        {
            // Reads a field by name through the Helpers reflection helper, from the window unless
            // another object is given.
            return Helpers.Get<object>(target ?? Window, field);
        }

        public DebugWindow Debug
        {
            get { return (DebugWindow)Get("cDebugWindow"); }
        }

        /// <summary>
        /// The tag file as the sample (a tag changed as given), written whole at once: the
        /// stand-in reads it for every frame.
        /// </summary>
        public void Tags(Action<XElement> change = null)
        {
            // With no change the file goes back to the sample; otherwise the current file is
            // edited, so Copy and Change build on earlier edits.
            XDocument doc = XDocument.Load(change == null ? sample : TagFile);
            if (change != null)
            {
                change(doc.Root);
            }
            string next = TagFile + ".next";
            doc.Save(next);
            // Writing beside the file and then replacing it means the simulator never reads a
            // half-written file.
            File.Replace(next, TagFile, null);
        }

        /// <summary>
        /// Adds a copy of a tag of the sample under another ID, changed as given.
        /// </summary>
        public void Copy(string id, string copy, Action<XElement> change)
        {
            Tags(root =>
            {
                // The XElement copy constructor makes a deep copy, so changing it leaves the
                // source tag as it was.
                XElement tag = new XElement(root.Elements("WeeTag").First(t => (string)t.Attribute("id") == id));
                tag.SetAttributeValue("id", copy);
                change(tag);
                root.Add(tag);
            });
        }

        public void Change(string id, Action<XElement> change)
        {
            Tags(root => change(root.Elements("WeeTag").First(t => (string)t.Attribute("id") == id)));
        }

        public XElement Tag(string id)
        {
            // IDs in the file carry no "0x" prefix, unlike the grid's IdString.
            return XDocument.Load(TagFile).Root.Elements("WeeTag").First(t => (string)t.Attribute("id") == id);
        }

        public void Dispose()
        {
            // The timer is disposed before the window closes, so no tick runs against a closed
            // form.
            answer.Dispose();
            if (Window != null)
            {
                Window.Close();
            }
            // The script's output is passed to kill to end the simulator.
            Process.Start("kill", standIn).WaitForExit();
            File.Delete(TagFile);
            // Without its port the dongle is gone again for the windows opened after this class.
            Until(() => !File.Exists(port));
            // Detecting again after the port is gone leaves the dongle singleton with no dongle.
            CC2511Dongle.Instance_.DetectConnectedDongle();
        }
    }

    /// <summary>
    /// Tests in one xunit collection do not run in parallel, which these tests need because they
    /// share the window and static program state.
    /// </summary>
    [Collection("WeeTag")]
    public class WeeTagMissionTests : IClassFixture<WeeTagMissionTestsFixture>
    {
        private readonly WeeTagMissionTestsFixture w;

        /// <summary>
        /// xunit builds this class once per test, so every test starts with the sample tags,
        /// Celsius, kPa and an empty Said list.
        /// </summary>
        public WeeTagMissionTests(WeeTagMissionTestsFixture fixture)
        {
            w = fixture;
            w.Tags();
            w.Do("Application_Menu_Option_Temperature_Celsius_Select");
            w.Do("Application_Menu_Option_Pressure_KPA_Select");
            lock (w.Said)
            {
                w.Said.Clear();
            }
        }

        /// <summary>
        /// Downloads are written to WeeTags_Downloaded beside the executable, one file per tag ID.
        /// </summary>
        private string Downloaded(string id)
        {
            return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "WeeTags_Downloaded", id + ".txt");
        }

        [Fact]
        public void InitiateProgramsTheTagAndWithAutomaticMissioningEachTagSelectedNext()
        {
            // The calendar below gets 22:30 on the same day; only its date should count, while the
            // clock supplies the time.
            DateTime start = DateTime.Today.AddDays(2).AddHours(8.5);
            ((CheckBox)w.Get("checkBoxAutoMission", w.Debug)).Checked = true;
            // Automatic missioning is switched on in the debug window first, so the next selected
            // tag is programmed with the same settings.
            w.Select("0x1A2B0003");
            w.Do("Application_Controls_Mission_Click");
            ((ComboBox)w.Get("comboBoxTSRhours")).SelectedIndex = 1;
            ((ComboBox)w.Get("comboBoxTSRminutes")).SelectedIndex = 2;
            ((ComboBox)w.Get("comboBoxTSRseconds")).SelectedIndex = 3;
            ((ComboBox)w.Get("comboBoxPSRratio")).SelectedIndex = 2;
            ((DateTimePicker)w.Get("dateTimePickerCalendar")).Value = start.AddHours(14);
            ((DateTimePicker)w.Get("dateTimePickerClock")).Value = start;
            ((RichTextBox)w.Get("richTextBoxMemo")).Text = "Pond 4";
            // The hours, minutes and seconds indexes 1, 2 and 3 give 3723 s; ratio index 2 gives a
            // pressure rate of 2 × 3723 = 7446 s.
            w.Do("Application_Mission_Button_InitMission_Click");
            // The main page labels and memo are captured now, while the programmed tag is still
            // selected.
            string[] shown = new[] { "labelMissionRunningMainValue", "labelTSRMainValue", "labelPSRMainValue", "labelStartTimeValue" }
                .Select(label => ((Label)w.Get(label)).Text).Concat(new[] { ((RichTextBox)w.Get("richTextBoxMemoMain")).Text }).ToArray();
            // With auto missioning on, selecting this tag programs it as well.
            w.Select("0x1A2B0001");
            ((CheckBox)w.Get("checkBoxAutoMission", w.Debug)).Checked = false;
            // Auto missioning is off before this stop, so the tag selected afterwards must stay
            // untouched (state 1).
            w.Do("button_Automatic_Mission_Stop_Click");
            w.Select("0x1A2B0002");

            // Both programmed tags must hold the same rates, start and memo.
            foreach (string id in new[] { "1A2B0003", "1A2B0001" })
            {
                XElement mission = w.Tag(id).Element("Mission");
                // The memo is kept in the file across several attributes, which are joined in
                // order.
                string memo = string.Concat(w.Tag(id).Element("Memo").Attributes().Select(a => a.Value));
                DateTime programmed = DateTime.Parse((string)mission.Attribute("program"), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
                // The start is written in UTC to the second.
                Assert.Equal(new[] { "3", "3723", "7446", start.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss'Z'") },
                    new[] { "state", "tsr", "psr", "start" }.Select(a => (string)mission.Attribute(a)));
                // The memo text is followed by the programming time and the sampling time.
                Assert.Equal("Pond 4" + Environment.NewLine + "Program Date: " + programmed + ". Sampling time: 7446.", memo);
            }
            Assert.Equal("1", (string)w.Tag("1A2B0002").Element("Mission").Attribute("state"));
            // The start label shows local time in the current culture.
            Assert.Equal(new[] { "Mission programmed", "3723", "7446", start.ToString() }, shown.Take(4));
            Assert.StartsWith("Pond 4", shown[4]);
            // Programming produces no message box.
            Assert.Empty(w.Said);
        }

        /// <summary>
        /// 18 h 13 min is past the 65520 s a rate can be: the boxes are set back to 18 h 12 min.
        /// Twenty times that, the pressure rate of the equal mode, is held at 65520 s too.
        /// </summary>
        [Fact]
        public void RatesPastTheLimitAreHeldAtTheLimitAndTheQaStartComesFromTheQaPickers()
        {
            // The QA start differs from the main calendar date, so the check shows that the QA
            // epoch comes from the QA pickers.
            DateTime qa = DateTime.Today.AddDays(3).AddHours(9.25);
            // Calls a private getter of the window by name.
            Func<string, object> call = name => typeof(TagWindow).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(w.Window, null);
            ComboBox[] boxes = new[] { "comboBoxTSRhours", "comboBoxTSRminutes", "comboBoxTSRseconds" }.Select(box => (ComboBox)w.Get(box)).ToArray();
            // 18 h 13 min is 65580 s; held to 65520 s, the boxes read 18 h 12 min 0 s.
            boxes[0].SelectedIndex = 18;
            boxes[1].SelectedIndex = 13;
            ((DateTimePicker)w.Get("dateTimePickerCalendar")).Value = DateTime.Today.AddDays(5);
            ((DateTimePicker)w.Get("dateTimePickerMissionDateQA")).Value = qa.Date;
            ((DateTimePicker)w.Get("dateTimePickerMissionHeureQA")).Value = qa;
            ((ComboBox)w.Get("comboBoxThreshold")).SelectedIndex = 0;
            ((ComboBox)w.Get("comboBoxPSRratio")).SelectedIndex = 20;
            // The rate is read before the box texts, since reading it sets the boxes back.
            object[] got = { call("Application_Mission_TemperatureSampleRate_get"), string.Join(":", boxes.Select(box => box.Text)), call("Application_Mission_QA_StartEpoch_get"),
                call("Application_Mission_PressureSampleRate_get"), ((Label)w.Get("labelPresSRCalc")).Text };

            // The pressure label shows the held rate, not twenty times the temperature rate.
            Assert.Equal(new object[] { (ushort)65520, "18:12:0", DalsaBexLibrary.Date2Epoch(qa.ToUniversalTime()), (ushort)65520, "18 Hrs  12 Min  0 Sec" }, got);

            // 21:00 in Toronto is the next day in UTC
            string zone = Environment.GetEnvironmentVariable("TZ");
            // TZ is read when the local zone is cached; clearing the cache makes
            // TimeZoneInfo.Local follow the new value.
            Environment.SetEnvironmentVariable("TZ", "America/Toronto");
            TimeZoneInfo.ClearCachedData();
            try
            {
                // An evening time whose UTC date is the next day, so a date taken from the wrong
                // zone would give a different epoch.
                qa = DateTime.Today.AddDays(3).AddHours(21);
                ((DateTimePicker)w.Get("dateTimePickerMissionDateQA")).Value = qa.Date;
                ((DateTimePicker)w.Get("dateTimePickerMissionHeureQA")).Value = qa;

                Assert.Equal(DalsaBexLibrary.Date2Epoch(qa.ToUniversalTime()), call("Application_Mission_QA_StartEpoch_get"));
            }
            finally
            {
                // Restoring the zone and clearing the cache again in finally keeps other tests in
                // the original zone, even when an assert fails.
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void StopEndsTheSelectedTagsMissionAndReadsItsResults()
        {
            WeeTag tag = w.Select("0x1A2B0002");
            // One second of slack, since the end time written by the simulator has whole seconds.
            DateTime asked = DateTime.UtcNow.AddSeconds(-1);
            w.Do("Application_Controls_Stop_Click");

            XElement mission = w.Tag("1A2B0002").Element("Mission");
            DateTime end = DateTime.Parse((string)mission.Attribute("end"), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
            // State 0 in the file is a stopped mission.
            Assert.Equal("0", (string)mission.Attribute("state"));
            Assert.InRange(end, asked, DateTime.UtcNow);
            Assert.Equal(Mission_States.StoppedWithData, tag.MissionResults.Status.Mission_Status);
            Assert.Equal(end, tag.MissionResults.MissionEndDate);
            // One row every 600 s from the mission start through the end; for example, 6000 s
            // gives 11 rows.
            long rows = (long)(end - new DateTime(2026, 12, 1)).TotalSeconds / 600 + 1;
            // One row in five, starting with the first, has a second measure: 11 rows give 11 + 3
            // = 14 measures.
            Assert.Equal((ulong)(rows + (rows + 4) / 5), tag.MissionResults.MeasureCount);
            Assert.StartsWith("Stopped on ", ((Label)w.Get("labelMissionRunningMainValue")).Text);
        }

        /// <summary>
        /// A copy of the sample's diving tag, stopped on 10 December; it stops answering while page
        /// 3 is read, and the next download goes on from there.
        /// </summary>
        [Fact]
        public void DownloadWritesOneConvertedRowPerMeasureAndResumesWhereItStopped()
        {
            // The old file is removed so the first download starts a new file.
            string file = Downloaded("0x4D4E0002");
            File.Delete(file);
            w.Copy("1A2B0002", "4D4E0002", tag =>
            {
                tag.Element("Mission").SetAttributeValue("state", 0);
                tag.Element("Mission").SetAttributeValue("end", "2026-12-10T00:00:00Z");
            });
            // Fahrenheit and bar set here are the units expected in the converted rows below.
            w.Do("Application_Menu_Option_Temperature_Farenheit_Select");
            w.Do("Application_Menu_Option_Pressure_BAR_Select");
            WeeTag tag = w.Select("0x4D4E0002");
            // Reset so the cutting thread waits for page 3 of this download, not a value left by
            // an earlier one.
            Command.download.log.PageIndex = 0;
            Thread cut = new Thread(() =>
            {
                // Polls from another thread, since the download runs on the test thread's message
                // loop; the wait is capped at 120000 ms.
                SpinWait.SpinUntil(() => Command.download.log.PageIndex == 3, 120000);
                // Signal 0 makes the simulator stop answering partway through the download.
                w.Change("4D4E0002", t => t.SetAttributeValue("signal", 0));
            });
            cut.Start();
            w.Do("Application_Controls_Download_Click");
            cut.Join();
            // The file after the cut ends with the crash page and row index, which the second
            // download resumes from.
            string crashed = File.ReadAllText(file);
            // Signal restored, so the second download can finish.
            w.Change("4D4E0002", t => t.SetAttributeValue("signal", 62));
            w.Do("Application_Controls_Download_Click");
            string[] lines = File.ReadAllLines(file);

            Assert.Matches(@"\r\nCrash page : [34]\r\nRow Index : \d+\r\n$", crashed);
            Assert.Contains("WeeTag ID :     0x4D4E0002", lines);
            // Data rows follow the header line that starts with "#" and a tab.
            string[][] rows = lines.SkipWhile(line => !line.StartsWith("#\t")).Skip(1).Select(line => line.Split('\t')).ToArray();
            // Row numbers run on without a gap or repeat across the resume.
            Assert.Equal(Enumerable.Range(1, 1297).Select(n => n.ToString()), rows.Select(row => row[0]));
            Assert.Equal(Enumerable.Range(0, 1297).Select(n => new DateTime(2026, 12, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(600 * n).ToLocalTime().ToString()), rows.Select(row => row[1]));
            // Rows with 7 fields carry temperature and pressure and count as two measures.
            Assert.Equal(tag.MissionResults.MeasureCount, (ulong)rows.Sum(row => row.Length == 7 ? 2 : 1));
            // 2328 is 8.001 °C, which is 8.001 × 9/5 + 32 = 46.402 °F; 101.281 kPa is 1.013 bar.
            Assert.Equal(new[] { "    46.402", "2328", "     1.013", "213", "" }, rows[0].Skip(2));
            Assert.Equal(new[] { "2346", "2364", "2381", "2364", "2328" }, rows.Skip(1).Take(5).Select(row => row[3]));
            Assert.Equal("816", rows[5][5]);
        }

        [Fact]
        public void ExportTextCopiesTheDownloadedFileWhereTheUserSaves()
        {
            string file = Downloaded("0x1A2B0001");
            string copy = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            File.Delete(file);
            w.Select("0x1A2B0001");
            // With no downloaded file, the first click only shows the message box, and no file
            // dialog is answered because SavePath is still null.
            w.Do("Application_Download_buttonTxt_Click");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // A minimal downloaded file, so the second click has something to copy.
            File.WriteAllText(file, "WeeTag ID :     0x1A2B0001\r\n1\t12/01/2026 00:00:00\t     8.001\t2184\t\r\n");
            w.SavePath = copy;
            // The dialog is answered with the temporary path, and the export must copy the file
            // byte for byte.
            w.Do("Application_Download_buttonTxt_Click");

            Assert.Equal(new[] { "No data downloaded for this WeeTag" }, w.Said);
            Assert.Equal(File.ReadAllText(file), File.ReadAllText(copy));
            File.Delete(copy);
        }

        /// <summary>
        /// The TEST command goes to the ID of the 4 characters typed: "1234" is the tag 34333231.
        /// </summary>
        [Fact]
        public void DebugWindowRawDownloadsPagesAndSendsTheTestCommand()
        {
            // Target of the test command; the copy is left unchanged.
            w.Copy("1A2B0002", "34333231", tag => { });
            w.Select("0x1A2B0001");
            w.Debug.Show();
            ((NumericUpDown)w.Get("numericUpDownPage", w.Debug)).Value = 1;
            // Reads page 1 of the selected tag into Command.download.Data.
            w.Do("buttonDownloadRaw_Click", w.Debug);
            ((TextBox)w.Get("textBoxTestId", w.Debug)).Text = "1234";
            ((NumericUpDown)w.Get("numericUpDownCmd", w.Debug)).Value = 3;
            w.Do("buttonTest_Click", w.Debug);
            // Command value 3 stops the target's mission; the test waits for the simulator to
            // write state 0.
            Until(() => (string)w.Tag("34333231").Element("Mission").Attribute("state") == "0");
            w.Debug.Hide();

            // A raw download of one page leaves exactly one entry.
            Assert.Single(Command.download.Data);
            // The page bytes are parsed with no tag, just to read the first raw words.
            Assert.Equal(new ushort[] { 2184, 2220, 2238, 2220 }, new DalsaBex_Page(Command.download.Data[0].pageByte, null).Extraire_Toutes_Donnees_Page(null).Take(4).Select(m => m.Donne_Brute));
            // The debug commands leave the selected tag's controls enabled and its ID flag set.
            Assert.True(((Button)w.Get("buttonInitiateMission")).Enabled && (bool)w.Get("flag_WeeID"));
            // Only the addressed tag is stopped.
            Assert.Equal("1", (string)w.Tag("1A2B0002").Element("Mission").Attribute("state"));
        }

        /// <summary>
        /// Words packed two per three bytes; 4094 then two words of seconds is a low-temperature
        /// shutdown and the time gap, 4093 then 4094 the low-battery stop.
        /// </summary>
        [Fact]
        public void PageWordsAndTheirSentinelsMakeTheRows()
        {
            // Time gap for 4094, 100, 2 is 2 × 4096 + 100 = 8292 s, added to the previous row's
            // time; the 2030 after the low-battery stop is not written.
            ushort[] words = { 2000, 2010, 4094, 100, 2, 2020, 4093, 4094, 2030 };
            WeeTag tag = PagedTag(1);

            // With temperature constant 0.01 per count from -10, 2000 gives 10.000 and 2010 gives
            // 10.100.
            DalsaBex_Page read = SavePage(tag, words);

            DateTime start = new DateTime(2026, 12, 1, 0, 0, 0, DateTimeKind.Utc).ToLocalTime();
            string shutdown = ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_DWL_LOW_TEMP_SHUTDOWN", ProgramOptions.Instance_.Culture_);
            string battery = ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_DWL_LOW_BAT_STOP", ProgramOptions.Instance_.Culture_);
            // Every word, sentinels included, counts as a measure.
            Assert.Equal(words.Length, read.Nombre_Total_Mesure);
            Assert.Equal(new[]
            {
                "1\t" + start + "\t    10.000\t2000\t",
                "2\t" + start.AddSeconds(60) + "\t    10.100\t2010\t",
                "3\t" + shutdown,
                "4\t",
                "5\t" + start.AddSeconds(60 + 2 * 4096 + 100) + "\t    10.200\t2020\t",
                "6\t" + battery,
            }, File.ReadAllLines(Downloaded(tag.IdString)));
        }

        /// <summary>
        /// A bird tag (type 7) hides the pressure ratio box; a pop-up tag (type 6) selected next
        /// shows it again.
        /// </summary>
        [Fact]
        public void TheRatioBoxThatABirdTagHidesComesBackForTheNextTag()
        {
            // Two copies of one tag that differ only in kind, so any difference in the ratio box
            // comes from the type.
            w.Copy("1A2B0003", "7A7B0007", tag => tag.SetAttributeValue("kind", 7));
            w.Copy("1A2B0003", "6A6B0006", tag => tag.SetAttributeValue("kind", 6));
            w.Select("0x7A7B0007");
            w.Do("Application_Controls_Mission_Click");
            bool bird = ((ComboBox)w.Get("comboBoxPSRratio")).Visible;
            // the mission page closed, and opened again on the next tag
            w.Do("Application_Controls_Mission_Click");
            w.Select("0x6A6B0006");
            w.Do("Application_Controls_Mission_Click");

            // The box must be visible again after a type 6 tag is selected.
            Assert.Equal(new[] { false, true }, new[] { bird, ((ComboBox)w.Get("comboBoxPSRratio")).Visible });
        }

        /// <summary>
        /// The next page goes on with the row numbers and times: a shutdown's elapsed-time pair cut
        /// by the page end, and the dive layout's rows (type 7).
        /// </summary>
        [Fact]
        public void PagesOfOneDownloadNumberAndTimeTheirRowsOn()
        {
            DateTime start = new DateTime(2026, 12, 1, 0, 0, 0, DateTimeKind.Utc).ToLocalTime();
            WeeTag tag = PagedTag(1);
            // The page ends after the first word of the gap, so the second word (2) is read from
            // the next page.
            SavePage(tag, 2000, 4094, 100);
            SavePage(tag, 2, 2020);

            // The row after the pair is timed 8292 s after row 1; no extra sampling period is
            // added.
            Assert.Equal(new[] { "1\t" + start + "\t    10.000\t2000\t", "2\t" + ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_DWL_LOW_TEMP_SHUTDOWN", ProgramOptions.Instance_.Culture_),
                "3\t", "4\t" + start.AddSeconds(2 * 4096 + 100) + "\t    10.200\t2020\t" }, File.ReadAllLines(Downloaded(tag.IdString)));

            // A new tag resets the log, so row numbering and times start again.
            tag = PagedTag(7);
            // For type 7 the rows are timed with PSR, and only raw counts are written.
            tag.MissionParameters.PSR = 60;
            SavePage(tag, 2000, 2010);
            SavePage(tag, 2020);

            // Times run on by 60 s across the page break.
            Assert.Equal(new[] { "1\t" + start + "\t2000\t", "2\t" + start.AddSeconds(60) + "\t2010\t", "3\t" + start.AddSeconds(120) + "\t2020\t" },
                File.ReadAllLines(Downloaded(tag.IdString)));
        }

        /// <summary>
        /// A tag of the type given, its download started afresh: 0.01 °C a count from -10 °C,
        /// a row a minute from 1 December 2026.
        /// </summary>
        private WeeTag PagedTag(int type)
        {
            // The "0x" form of the ID names the download file.
            WeeTag tag = new WeeTag(0x77) { IdString = "0x00000077" };
            tag.Calibration.TemperatureConstant = new float[] { 0, 0, 0.01f, -10 };
            tag.Calibration.Configuration = new Calibration_Configuration(type);
            tag.MissionParameters.TSR = 60;
            // Start epoch of the mission; rows are timed from it.
            tag.MissionParameters.MissionStartEpoch = 1796083200;
            // A fresh log restarts page and row counting; without it rows would go on from an
            // earlier test.
            Command.download.log = new DownloadLog();
            // Old rows are removed, since pages are added to the existing file.
            File.Delete(Downloaded(tag.IdString));
            return tag;
        }

        /// <summary>
        /// A page of these words, two packed in three bytes, written to the tag's download file.
        /// </summary>
        private DalsaBex_Page SavePage(WeeTag tag, params ushort[] words)
        {
            // Bytes not written stay 0xFF, so unused words read as 4095.
            byte[] page = Enumerable.Repeat((byte)0xFF, 512).ToArray();
            for (int i = 0; i < words.Length; i++)
            {
                // Word i starts in the 3-byte group i / 2; for example, words 2 and 3 share bytes
                // 3 to 5.
                int b = i / 2 * 3;
                // An even word puts its low 8 bits in the first byte; an odd word puts its low 4
                // bits in the high nibble of the middle byte.
                page[b + i % 2] = (byte)(i % 2 == 0 ? words[i] : (page[b + 1] & 0x0F) | (words[i] << 4));
                // An even word puts its top 4 bits in the low nibble of the middle byte; an odd
                // word puts its top 8 bits in the third byte. For example, 2000 and 2010 give D0
                // A7 7D.
                page[b + 1 + i % 2] = (byte)(i % 2 == 0 ? (page[b + 1] & 0xF0) | (words[i] >> 8) : words[i] >> 4);
            }
            DalsaBex_Page read = new DalsaBex_Page(page, tag);
            // Calls the private page writer directly, appending to the tag's download file.
            typeof(Command).GetMethod("SavePageToText", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { tag, read, "1", null });
            return read;
        }

        [Fact]
        public void RawCountsConvertWithTheTagsConstantsIntoTheChosenUnits()
        {
            WeeTag tag = new WeeTag(1);
            tag.Calibration.TemperatureConstant = new float[] { -1E-09f, 5E-06f, -0.035f, 75 };
            tag.Calibration.PressureConstant = new float[] { 0, 0, 0, 0, 0, 0.0001f, 1E-07f, 0.1f, 79.8f };
            // The unit options are global, so they are saved and restored for later tests.
            PhysicsConstants.TempType temperatureUnit = ProgramOptions.Instance_.TempType_;
            PhysicsConstants.PressType pressureUnit = ProgramOptions.Instance_.PressType_;
            List<double> values = new List<double>();
            foreach (PhysicsConstants.TempType unit in new[] { PhysicsConstants.TempType.TEMP_CELSIUS, PhysicsConstants.TempType.TEMP_FAHRENHEIT, PhysicsConstants.TempType.TEMP_KELVIN })
            {
                ProgramOptions.Instance_.TempType_ = unit;
                // The same count in each temperature unit; Fahrenheit is 8.0011 × 9/5 + 32 =
                // 46.402 and Kelvin is 8.0011 + 273.15 = 281.151.
                values.Add(DalsaBexLibrary.ConvertTemperatureValue(tag, 2328));
            }
            foreach (PhysicsConstants.PressType unit in new[] { PhysicsConstants.PressType.PRESS_KPA, PhysicsConstants.PressType.PRESS_PSI, PhysicsConstants.PressType.PRESS_MF })
            {
                ProgramOptions.Instance_.PressType_ = unit;
                // The same counts in each pressure unit; 101.2812 kPa divided by 6.89476 gives
                // 14.690 psi.
                values.Add(DalsaBexLibrary.ConvertPressureValue(tag, 2328, 213));
            }
            ProgramOptions.Instance_.TempType_ = temperatureUnit;
            ProgramOptions.Instance_.PressType_ = pressureUnit;

            // 2328: -1e-9·2328³ + 5e-6·2328² - 0.035·2328 + 75 = 8.0011 °C; 213 with s = 4095 - 2328:
            // 79.8 + 0.1·213 + 1e-7·213² + 1e-4·1767 = 101.2812 kPa.
            Assert.Equal(new[] { 8.001, 46.402, 281.151, 101.281, 14.690, -0.004 }, values.Select(v => Math.Round(v, 3)));
        }

        /// <summary>
        /// A window starts 14 measures (28 with pressure) before the index; 341 measures of 1.5
        /// bytes a page, 16 bytes a part, both counted from 1.
        /// </summary>
        [Fact]
        public void DataRetreiverFindsThePagesAndPartsOfAMeasureWindow()
        {
            // Lists each package as page.part for comparison.
            Func<LorneTix.DataRetreiver, string> parts = d => string.Join(" ", d.packages.Select(p => p.pageIndex + "." + p.partIndex));

            // Index 100 without pressure starts at measure 86, which is byte 86 × 1.5 = 129; that
            // is part 9 (bytes 128 to 143) of page 1.
            Assert.Equal("1.9 1.10 1.11", parts(new LorneTix.DataRetreiver(100, false)));
            // Index 349 starts at measure 335, byte 502.5, which is in the last part of page 1, so
            // the window runs on into page 2.
            Assert.Equal("1.32 2.1 2.2", parts(new LorneTix.DataRetreiver(349, false)));
            // With pressure, index 369 starts 28 back at measure 341, which is the first byte of
            // page 2.
            Assert.Equal("2.1 2.2 2.3 2.4", parts(new LorneTix.DataRetreiver(369, true)));
        }
    }
}
