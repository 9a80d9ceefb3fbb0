using System;
using System.Collections.Generic;
using System.Diagnostics;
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
using static WeeButton.Tests.Helpers;

namespace WeeButton.Tests
{
    /// <summary>
    /// DisableParallelization keeps this collection from running alongside any other, because its
    /// tests share singletons, static fields, a registry key and files on disk.
    /// </summary>
    [CollectionDefinition("WeeTag", DisableParallelization = true)]
    public class WeeTagWindowCollection
    {
    }

    /// <summary>
    /// The tag stand-in (stubs/TagStandIn/start.sh) on its own port, playing a copy of the sample
    /// tag file (changed as a subclass gives), entered in the registry the process reads.
    /// </summary>
    public class WeeTagWindowStandIn : IDisposable
    {
        /// <summary>
        /// Path of the copied tag file handed to start.sh; tests rewrite attributes in it through
        /// SetTag.
        /// </summary>
        public readonly string Tags;
        /// <summary>
        /// Handed to start.sh through TAGSTANDIN_PORT; Dispose waits for a file at this path to
        /// vanish, and the RFID test expects the cable to be opened on it.
        /// </summary>
        public readonly string Port;
        /// <summary>
        /// Whatever start.sh prints on standard output, trimmed; Dispose passes it to kill.
        /// </summary>
        private readonly string pid;

        /// <summary>
        /// The default fixture plays the sample file unchanged.
        /// </summary>
        public WeeTagWindowStandIn() : this("/dev/ttyUSB71", null)
        {
        }

        /// <summary>
        /// change may be null, in which case the loaded sample is saved as it is.
        /// </summary>
        protected WeeTagWindowStandIn(string port, Action<XDocument> change)
        {
            Port = port;
            string root = Root;
            // The folder is named after the runtime type, so a subclass writes its own tags.xml
            // instead of overwriting the base fixture's copy.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), GetType().Name)).FullName;
            Tags = Path.Combine(folder, "tags.xml");
            XDocument tags = XDocument.Load(Path.Combine(root, "stubs/TagStandIn/tags.xml"));
            // The edit runs on the loaded document before it is saved, so start.sh is handed the
            // changed tags.
            change?.Invoke(tags);
            tags.Save(Tags);

            // start.sh enters the dongle in the registry of MONO_REGISTRY_PATH: a folder of the
            // tests', not the machine's.
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                // Set only when absent, so a path given from outside wins, and once set by the
                // first fixture it stays for every later fixture in the process.
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(folder, "registry"));
            }
            // UseShellExecute must be false both to redirect standard output and to pass
            // EnvironmentVariables; the script inherits MONO_REGISTRY_PATH set above.
            ProcessStartInfo start = new ProcessStartInfo(Path.Combine(root, "stubs/TagStandIn/start.sh"), Tags) { UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["TAGSTANDIN_PORT"] = port;
            using (Process script = Process.Start(start))
            {
                // ReadToEnd returns only once the script closes its output, so the pid is read
                // after the script has finished writing.
                pid = script.StandardOutput.ReadToEnd().Trim();
                script.WaitForExit();
            }
            // Mono reads MONO_REGISTRY_PATH and each key once a process: the port is entered in
            // the registry this process reads too.
            WeeTagWindowTests.DonglePort(port);
        }

        public void Dispose()
        {
            // Waits for kill itself to finish before polling for the port file.
            Process.Start("kill", pid).WaitForExit();
            // Polls until the port file is gone, so a later fixture or window does not find the
            // old port still present.
            Until(() => !File.Exists(Port));
            // without its port the dongle is gone for the windows opened later
            CC2511Dongle.Instance_.DetectConnectedDongle();
        }
    }

    /// <summary>
    /// The WeeTag window (LorneTix) opened from the start window on the tag stand-in, one test a
    /// job; then the rules of the radio link and the tag model, without the stand-in.
    /// </summary>
    [Collection("WeeTag")]
    public class WeeTagWindowTests : IClassFixture<WeeTagWindowStandIn>, IDisposable
    {
        /// <summary>
        /// One instance for the whole class; xUnit builds a new test object per test but hands each
        /// the same fixture.
        /// </summary>
        private readonly WeeTagWindowStandIn standIn;
        /// <summary>
        /// The window keeps its UserInfo, Log and option files under this folder, and the tests
        /// read and delete them there.
        /// </summary>
        private static readonly string Exe = Path.GetDirectoryName(Application.ExecutablePath);
        private static readonly string UserInfoFile = Path.Combine(Exe, "UserInfo", "WeeFile_UserInfo.bin");

        public WeeTagWindowTests(WeeTagWindowStandIn standIn)
        {
            this.standIn = standIn;
        }

        public void Dispose()
        {
            // Runs after every test: the scan test sets this tag's signal to 0, and later scans
            // wait for three tags to answer.
            SetTag(standIn.Tags, "1A2B0003", "signal", "40");
        }

        [Fact]
        public void RFModeOpensTheDongleAndRunsTheClockAndBannersRFIDModeOpensTheCable()
        {
            using (Session s = new Session())
            {
                var w = s.Open("buttonWeeTagRF");
                // The clock text is taken right after opening so the wait below can see it change,
                // which shows the clock is ticking.
                string clock = Get<Label>(w, "labelDateTImeNow").Text;

                Assert.True(w.Visible);
                Assert.True(CC2511Dongle.Instance_.PortUsbRF.IsOpen);
                Assert.NotNull(Get<PictureBox>(w, "pictureBoxPubImages").Image);
                Assert.True(Get<System.Windows.Forms.Timer>(w, "timerChangePub").Enabled);
                Until(() => Get<Label>(w, "labelDateTImeNow").Text != clock);
                w.Close();

                var rfid = s.Open("buttonWeeTagRFID");
                // Lets the message loop run so the RFID window can set up its link before the port
                // checks.
                Pump(1500);
                System.IO.Ports.SerialPort cable = Communication.Port;

                Assert.True(rfid.Visible);
                Assert.Equal(TypeComm_SansFil.RFID, Communication.Type);
                Assert.Same(RFIDCable.Instance_.PortUsbRFID, cable);
                Assert.Equal(standIn.Port, cable.PortName);
                Assert.True(cable.IsOpen, "cable port closed");
                Assert.Empty(rfid.WeeTagList);
                // No message box or other dialog was answered while either window opened.
                Assert.Empty(s.Said);
                rfid.Close();
                // Closing the RFID window must close the cable port it opened.
                Assert.False(cable.IsOpen);
            }
        }

        [Fact]
        public void FirstStartAsksAndSavesTheUserTheNextStartReadsItMyInformationChangesIt()
        {
            // With no saved user file, opening the window must bring up the welcome form.
            File.Delete(UserInfoFile);
            using (Session s = new Session())
            {
                var first = s.Open("buttonWeeTagRF");
                // The exact type check leaves out any subclass of WelcomeAndUserInfo, which OfType
                // alone would also return.
                WelcomeAndUserInfo welcome = Application.OpenForms.OfType<WelcomeAndUserInfo>().Single(f => f.GetType() == typeof(WelcomeAndUserInfo) && f.Visible);
                Get<TextBox>(welcome, "BoxName").Text = "Ann Tester";
                Get<TextBox>(welcome, "BoxOrganization").Text = "Lab";
                Get<TextBox>(welcome, "BoxEmail").Text = "ann@lab.example";
                // The private save handler is invoked by reflection, as a click on the save
                // picture would.
                Call(welcome, "pbEnregistrer_Click", welcome, EventArgs.Empty);
                Assert.Equal(new[] { "Ann Tester", "Lab", "ann@lab.example" }, UserInfoSaved());
                first.Close();

                var next = s.Open("buttonWeeTagRF");
                // Now that the file exists, the welcome form must not be shown again.
                Assert.DoesNotContain(Application.OpenForms.OfType<WelcomeAndUserInfo>(), f => f.Visible);
                Assert.Equal("Ann Tester", next.UserName);

                // Opens the user information form from the menu; it must show the saved
                // organization, and saving again rewrites the whole list with the changed field.
                Call(next, "Application_Menu_Option_MyInformation_Click", null, EventArgs.Empty);
                UserInfo mine = Application.OpenForms.OfType<UserInfo>().Single(f => f.Visible);
                Assert.Equal("Lab", mine.GetOrganization());
                Get<TextBox>(mine, "BoxOrganization").Text = "Field lab";
                Call(mine, "pbEnregistrer_Click", mine, EventArgs.Empty);
                Assert.Equal(new[] { "Ann Tester", "Field lab", "ann@lab.example" }, UserInfoSaved());
            }
        }

        [Fact]
        public void ScanListsTheTagsInRangeWithTheirSignalAndDropsASilentOneAfter35Seconds()
        {
            using (Session s = new Session())
            {
                var w = s.Open("buttonWeeTagRF");
                Scan(w, 3);

                // Ids are compared sorted as strings, so the order in which tags answered does not
                // matter.
                Assert.Equal(new[] { "0x1A2B0001", "0x1A2B0002", "0x1A2B0003" }, w.WeeTagList.Select(t => t.IdString).OrderBy(id => id));
                // Signals are ordered by numeric id, so each value belongs to a known tag.
                Assert.Equal(new ushort[] { 85, 62, 40 }, w.WeeTagList.OrderBy(t => t.ID).Select(t => t.SignalQuality));
                Assert.All(w.WeeTagList, t => Assert.NotNull(t.SignalImage));
                DataGridView grid = Get<DataGridView>(w, "dataGridViewWeetag");
                // The grid must show one row per tag, in the list's order, with the numeric id in
                // column IdInt.
                Assert.Equal(w.WeeTagList.Select(t => (object)t.ID), grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["IdInt"].Value));

                WeeTag silent = w.WeeTagList.Single(t => t.ID == 0x1A2B0003);
                SetTag(standIn.Tags, "1A2B0003", "signal", "0");
                // Scan fails after 20 s, so the tag is at most 30 s old in it.
                silent.LastUpdate = DateTime.Now.AddSeconds(-10);
                Scan(w, 2);
                Assert.Contains(silent, w.WeeTagList);
                // Thirty-six seconds is past the 35 s limit, so the window must drop the tag by
                // itself; no further scan is asked here.
                silent.LastUpdate = DateTime.Now.AddSeconds(-36);
                Until(() => !w.WeeTagList.Contains(silent));
                // Only the two tags that still answer remain.
                Assert.Equal(2, w.WeeTagList.Count);
            }
        }

        [Fact]
        public void DoubleClickingATagShowsItsStatusMissionMemoBatteryAndFirmware()
        {
            using (Session s = new Session())
            {
                var w = s.Open("buttonWeeTagRF");
                Scan(w, 3);
                // The list index is used as the grid row, relying on the grid showing the list in
                // order.
                int row = w.WeeTagList.IndexOf(w.WeeTagList.Single(t => t.ID == 0x1A2B0001));
                // the column headers first: nothing is chosen and nothing locked
                Call(w, "Application_DataGrid_DoubleClick", null, new DataGridViewCellEventArgs(0, -1));
                // After a click on the header row the window has no tag chosen, which this flag
                // shows.
                Assert.True(Get<bool>(w, "flag_WeeID"));
                Call(w, "Application_DataGrid_DoubleClick", null, new DataGridViewCellEventArgs(0, row));
                Until(() => w.WeeTagList[row].Status == "STOP");

                WeeTag tag = w.WeeTagList[row];
                Assert.Equal("0x1A2B0001", Get<Label>(w, "labelWeeTag").Text);
                // The expected stop time is converted with ToLocalTime, so the check holds in any
                // time zone.
                Assert.StartsWith("Stopped on " + new DateTime(2026, 12, 10, 0, 0, 0, DateTimeKind.Utc).ToLocalTime(), Get<Label>(w, "labelMissionRunningMainValue").Text);
                Assert.Equal("1800", Get<Label>(w, "labelTSRMainValue").Text);
                Assert.Equal("N/A", Get<Label>(w, "labelPSRMainValue").Text);
                // The start time is shown unconverted behind a "(UTC)" prefix.
                Assert.Equal("(UTC) " + new DateTime(2026, 12, 1), Get<Label>(w, "labelStartTimeValueUTC").Text);
                Assert.Equal(433u, tag.MissionResults.MeasureCount);
                Assert.Equal("Sample WeeTag pit, stopped", Get<RichTextBox>(w, "richTextBoxMemoMain").Text);
                Assert.Equal("3.000", Get<Label>(w, "lblBatteryLevelCOUNT").Text);
                Assert.Equal("3 Rev. 12", Get<Label>(w, "lblFirmwareVersionValue").Text);
            }
        }

        [Fact]
        public void OptionsFileSetsUnitsAndLanguageAtStartAndTheMenusChangeThem()
        {
            string options = Path.Combine(Exe, "UserInfo", "WeeFile_UserOption.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(options));
            // Written before the window opens, because the options file is read at start.
            File.WriteAllText(options, "<WeeButtonOptions TempUnits=\"TEMP_FAHRENHEIT\" PresUnits=\"PRESS_KPA\" Language=\"fr-FR\" />");
            try
            {
                using (Session s = new Session())
                {
                    var w = s.Open("buttonWeeTagRF");
                    Assert.Equal(PhysicsConstants.TempType.TEMP_FAHRENHEIT, ProgramOptions.Instance_.TempType_);
                    Assert.Equal(PhysicsConstants.PressType.PRESS_KPA, ProgramOptions.Instance_.PressType_);
                    Assert.True(Get<ToolStripMenuItem>(w, "kPaToolStripMenuItem1").Checked);
                    // French texts show the Language attribute was applied as well as the units.
                    Assert.Equal("Sélectionnez un WeeTag à portée", Get<Label>(w, "labelAccess").Text);
                    Assert.Equal(new[] { "État :", "Réf. batterie (V) :", "Aide" }, Captions(w));

                    // PerformClick runs the menu handlers just as a user click would.
                    Get<ToolStripMenuItem>(w, "kelvinToolStripMenuItem").PerformClick();
                    Get<ToolStripMenuItem>(w, "pSIToolStripMenuItem").PerformClick();
                    Get<ToolStripMenuItem>(w, "englishToolStripMenuItem").PerformClick();

                    Assert.Equal(PhysicsConstants.TempType.TEMP_KELVIN, ProgramOptions.Instance_.TempType_);
                    Assert.True(Get<ToolStripMenuItem>(w, "pSIToolStripMenuItem").Checked);
                    // Choosing psi must uncheck kPa, so only one pressure unit is checked at a
                    // time.
                    Assert.False(Get<ToolStripMenuItem>(w, "kPaToolStripMenuItem1").Checked);
                    Assert.Equal("Select a WeeTag in range", Get<Label>(w, "labelAccess").Text);
                    Assert.Equal(new[] { "Status :", "Battery ref. (V) :", "Help" }, Captions(w));
                }
            }
            finally
            {
                // ProgramOptions.Instance_ outlives the test, so units and culture are set back
                // even when an assert fails, and later tests start from Celsius, psi and English.
                File.Delete(options);
                ProgramOptions.Instance_.TempType_ = PhysicsConstants.TempType.TEMP_CELSIUS;
                ProgramOptions.Instance_.PressType_ = PhysicsConstants.PressType.PRESS_PSI;
                ProgramOptions.Instance_.Culture_ = System.Globalization.CultureInfo.CreateSpecificCulture("en");
            }
        }

        [Fact]
        public void TheDebugWindowOpensWithThePasswordAndLogsTheFramesOfAScan()
        {
            using (Session s = new Session())
            {
                var w = s.Open("buttonWeeTagRF");
                // The debug window opens only after the password box, which the Session timer
                // fills in and confirms.
                Call(w, "Application_Menu_Help_DebugWindow_Click", null, EventArgs.Empty);
                DebugWindow debug = Application.OpenForms.OfType<DebugWindow>().Single();
                Assert.True(debug.Visible);

                Scan(w, 3);

                TextBox frames = Get<TextBox>(debug, "textBoxLogCommunication");
                Until(() => frames.Text.Contains("WT - 01-00-2B-1A-44-1A-55-00"));
                Assert.Contains("PC - AA FF EE 8F 1A", frames.Text);
            }
        }

        [Fact]
        public void AboutHelpLinksBannerAndCloseWhichSavesTheLogsAndClosesThePort()
        {
            string log = Path.Combine(Exe, "Log", "WeeButtonLogCommunication.txt");
            // Deleting the log first means the text checked at the end must come from this
            // session.
            File.Delete(log);
            using (Session s = new Session())
            {
                var w = s.Open("buttonWeeTagRF");
                Call(w, "Application_Menu_Help_About_Click", null, EventArgs.Empty);
                Call(w, "Application_Menu_Help_WebSite_Click", null, EventArgs.Empty);
                // Each of these handlers opens a dialog that the Session timer answers and records
                // in Said.
                Call(w, "Application_Publicity_PictureBox_MouseClick", null, EventArgs.Empty);

                Get<Button>(w, "buttonClose").PerformClick();


                // The About form is a modal dialog without msgbox_text, so the Session keeps its
                // type name.
                Assert.Equal("HelpAbout", s.Said[0]);
                // Every answer after the About form must be the localized connection error, the
                // test expecting no web access from these links.
                Assert.All(s.Said.Skip(1), said => Assert.Equal(ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_CONNECT_TO_WEB", ProgramOptions.Instance_.Culture_), said));
                Assert.True(w.IsDisposed);
                Assert.False(CC2511Dongle.Instance_.PortUsbRF.IsOpen);
                Assert.Contains("User Ended Debug Log Console Session", File.ReadAllText(log));
            }
        }

        [Fact]
        public void ADonglePortThatCannotBeOpenedIsReportedAndNoWindowOpens()
        {
            // A plain file at a device path exists but is not a terminal, so opening it as a
            // serial port fails.
            const string notATerminal = "/dev/ttyUSB70";
            File.WriteAllText(notATerminal, "");
            DonglePort(notATerminal);
            try
            {
                using (Session s = new Session())
                {
                    // Counted before the click, so the check below shows no new form stayed open.
                    int windows = Application.OpenForms.Count;
                    // opens is false, so Open returns right after the click instead of waiting for
                    // a window.
                    s.Open("buttonWeeTagRF", false);

                    Assert.Equal(new[] { "Access denied. Please make sure the port is free" }, s.Said);
                    Assert.Equal(windows, Application.OpenForms.Count);
                }
            }
            finally
            {
                File.Delete(notATerminal);
                DonglePort(standIn.Port);
            }
        }

        [Fact]
        public void FramesAreIdHeaderDataAndCrc6TrailerAndAReceivedFrameIsChecked()
        {
            DebugWindow log = new DebugWindow();
            // Sent frames are logged to this window, which the assert reads back.
            Communication.cDebugWindow = log;
            Communication.Type = TypeComm_SansFil.USB;

            Communication.Send(1, 4);
            Communication.Send(1, 10, new List<byte> { 1 });
            Communication.Send(1, 2, new List<byte> { 1, 0 });
            Communication.Strobe(0x8FEEFFAA, 26);

            // Each logged line is compared whole, so header, data and trailer bytes must all
            // match.
            Assert.Equal(new[] { "PC - 01 00 00 00 44 F3", "PC - 01 00 00 00 4A 01 EF", "PC - 01 00 00 00 42 01 00 93", "PC - AA FF EE 8F 1A" },
                log.saveLogCommunication().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            // A well-formed reply returns true and leaves its command in Communication.Cmd.
            Assert.True(Communication.Receive(Frame("01 00 00 00 48 00 A7")));
            Assert.Equal(8, Communication.Cmd);
            // The same frame with only the last byte changed is refused with the CRC error text.
            Assert.False(Communication.Receive(Frame("01 00 00 00 48 00 AB")));
            Assert.Equal("CRC en erreur", SubCommand.ErrorResult);
            // A frame whose fifth byte differs is refused with the STX error text.
            Assert.False(Communication.Receive(Frame("01 00 00 00 88 00 A7")));
            Assert.Equal("STX en erreur", SubCommand.ErrorResult);
        }

        [Fact]
        public void AReplyWaitsInTheMailboxForItsListenerAndOneNobodyWaitsForOrBadIsDropped()
        {
            Communication.cDebugWindow = new DebugWindow();
            // Empties mail left by earlier tests so the counts below start from zero.
            Communication.ClearMail();
            List<List<byte>> heard = new List<List<byte>>();
            // Records every packet handed to the calibration listener.
            ReceiveEventHandler listener = packet => heard.Add(packet);
            Communication.OnReceive_GetCalibration += listener;
            try
            {
                Communication.PutMail(Frame("01 00 00 00 48 00 A7"));
                // One pass hands the valid reply to the listener, leaves it in the mailbox and
                // sets flag_Reception.
                Communication.Linker_receive_Process();
                Assert.Single(heard);
                Assert.Equal(1, Communication.MailCount());
                Assert.True(Communication.flag_Reception);

                // Takes the valid reply out, so the mailbox count below reflects only the two new
                // frames.
                Communication.ReadMail();
                Communication.PutMail(Frame("01 00 00 00 48 00 AB"));
                Communication.PutMail(Frame("01 00 00 00 44 F3"));
                Communication.Linker_receive_Process();
                Communication.Linker_receive_Process();
                // The reply with a bad CRC and the one no listener waits for both reach nobody,
                // and neither stays in the mailbox.
                Assert.Single(heard);
                Assert.Equal(0, Communication.MailCount());
            }
            finally
            {
                // The event is static, so the listener is removed even on failure; otherwise later
                // tests would still feed it.
                Communication.OnReceive_GetCalibration -= listener;
            }
        }

        [Fact]
        public void SerialNumberAndTagIdReadByTheTagModel()
        {
            WeeTag tag = new WeeTag(0x1A3);
            DownloadHeaderStruct header = new DownloadHeaderStruct();
            header.serialNumber = new byte[] { 5, 0 }.Concat(BitConverter.GetBytes(14348907u + 2)).ToArray();
            Assert.Equal("A@@@@B5", header.GetSerialNumberFromBytes());
            // GetUninitializedObject makes the window without running its constructor, so the
            // formatting method is called with no controls built.
            object window = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(WeeButton.User_Interface.LorneTix));
            // The id is formatted as 0x and eight uppercase hex digits: 0x1A3 gives "0x000001A3".
            Assert.Equal("0x000001A3", Call(window, "Application_DataGrid_IDtoString", tag.ID));
        }

        private static List<byte> Frame(string hex)
        {
            // Turns a spaced hex string into the byte list Receive and PutMail take.
            return DalsaBexLibrary.HexString2ByteArray(hex).ToList();
        }

        /// <summary>
        /// Enters port as the dongle's and has the dongle looked for again.
        /// </summary>
        internal static void DonglePort(string port)
        {
            // CreateSubKey opens the key if it exists, so this overwrites any earlier PortName.
            Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Enum\USB\VID_0451&PID_16A6\TagStandIn\Device Parameters").SetValue("PortName", port);
            // Clearing the private static instance_ makes the next Instance_ build a new dongle
            // that reads the key again.
            typeof(CC2511Dongle).GetField("instance_", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }

        /// <summary>
        /// Asks for a scan (the refresh picture under the tag list) and waits until it is over,
        /// answered by that many tags.
        /// </summary>
        private static void Scan(WeeButton.User_Interface.LorneTix w, int answering)
        {
            // Taken before the click, so only tags updated by this scan are counted.
            DateTime asked = DateTime.Now;
            Call(w, "pbRefreshWeeTagList_Click", null, EventArgs.Empty);
            // Waits until exactly that many tags are newer than the request and the window is no
            // longer busy; more answers than expected keep it waiting too.
            Until(() => w.WeeTagList.Count(t => t.LastUpdate > asked) == answering && !Get<bool>(w, "flag_Busy"));
        }

        /// <summary>
        /// A label in a panel, one in a group box and a menu item.
        /// </summary>
        private static string[] Captions(WeeButton.User_Interface.LorneTix w)
        {
            // One caption from each kind of container, so a language change must reach all three.
            return new[] { Get<Label>(w, "labelMissionStatusMain").Text, Get<Label>(w, "labelBref1").Text, Get<ToolStripMenuItem>(w, "toolStripMenuItemHelp").Text };
        }

        private static void SetTag(string tags, string id, string attribute, string value)
        {
            XDocument doc = XDocument.Load(tags);
            // Single requires exactly one WeeTag with that id and throws otherwise.
            doc.Root.Elements("WeeTag").Single(t => (string)t.Attribute("id") == id).SetAttributeValue(attribute, value);
            doc.Save(tags);
        }

        private static string[] UserInfoSaved()
        {
            using (FileStream file = File.OpenRead(UserInfoFile))
            {
                // The file holds a binary-serialized List<string> of name, organization and
                // e-mail, in the order the tests compare.
                return ((List<string>)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(file)).ToArray();
            }
        }
    }

    /// <summary>
    /// Runs the window on this thread with its message loop; a timer answers the dialogs it opens:
    /// a message box is closed and its text kept, the password box gets "wt", a file dialog is
    /// saved as it opens while Save is set, any other dialog is closed and its type name kept.
    /// </summary>
    internal sealed class Session : IDisposable
    {
        public readonly List<string> Said = new List<string>();
        public bool Save;
        /// <summary>
        /// Captured before the constructor replaces it, and set back in Dispose.
        /// </summary>
        private readonly SynchronizationContext previous = SynchronizationContext.Current;
        /// <summary>
        /// A Windows Forms timer ticks on this thread, and only while a message loop runs, such as
        /// a modal dialog's or the one the wait helpers pump.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public Session()
        {
            // Installed so work posted by the windows runs back on this thread's message loop.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            timer.Tick += delegate
            {
                // Copied with ToList because closing forms changes OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    // Message boxes are told apart by their private msgbox_text field.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null)
                    {
                        Said.Add((string)text.GetValue(form));
                        form.Close();
                    }
                    else if (form.Controls.OfType<TextBox>().Any() && form.Text == "Reserved function")
                    {
                        form.Controls.OfType<TextBox>().First().Text = "wt";
                        form.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                    }
                    else if (Save && form.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm")
                    {
                        // Cleared at once so only the first file dialog after Save is set gets
                        // saved.
                        Save = false;
                        // BeginInvoke queues the click on the dialog's own loop instead of
                        // clicking from inside the tick.
                        form.BeginInvoke((Action)(() => form.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick()));
                    }
                    else
                    {
                        // Any other modal form is closed, and its type name lets a test see it was
                        // shown.
                        Said.Add(form.GetType().Name);
                        form.Close();
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Clicks a button of the start window and returns the WeeTag window it opens, once shown.
        /// </summary>
        public WeeButton.User_Interface.LorneTix Open(string button, bool opens = true)
        {
            // The start window is disposed once the click has run; the window it opened stays in
            // OpenForms.
            using (DeviceChoice start = new DeviceChoice())
            {
                start.Show();
                ((Button)start.Controls.Find(button, true)[0]).PerformClick();
            }
            if (!opens)
            {
                return null;
            }
            // Last is the newest LorneTix, since earlier ones from the same session may still be
            // listed.
            WeeButton.User_Interface.LorneTix window = Application.OpenForms.OfType<WeeButton.User_Interface.LorneTix>().Last();
            Until(() => window.Visible);
            // Gives the shown window time to finish its first work before the test reads it.
            Pump(300);
            return window;
        }

        public void Dispose()
        {
            // Closes every open form, including any the test itself opened, copying the list first
            // since closing changes it.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
                form.Dispose();
            }
            // The timer is disposed before the previous context is set back.
            timer.Dispose();
            SynchronizationContext.SetSynchronizationContext(previous);
        }
    }
}
