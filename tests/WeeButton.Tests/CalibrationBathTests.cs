// Tests of the calibration bath window: the bath job on the bath stand-in (stubs/BathStandIn), found
// through the WMI stand-in, and the frame checksum rule on a scripted port. Run under Xvfb, with the
// pseudo-terminal shim of the test settings.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using WeeButton.User_Interface;
using Xunit;
using static WeeButton.Tests.Helpers;

namespace WeeButton.Tests
{
    public class CalibrationBathTests : IDisposable
    {
        private readonly string wmi_ = Path.Combine(Path.GetTempPath(), "wmi-" + Guid.NewGuid().ToString("N") + ".xml");
        private Process socat_;
        private string bathPid_;
        private CalibrationBath bath_;

        public CalibrationBathTests()
        {
            Environment.SetEnvironmentVariable("WMI_DEVICES", wmi_);
            // A new window, as at the program's start.
            typeof(CalibrationBath).GetField("instance_", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }

        public void Dispose()
        {
            bath_?.Close();
            if (bathPid_ != null)
            {
                Process.Start("kill", bathPid_).WaitForExit();
            }
            if (socat_ != null)
            {
                Process.Start("kill", socat_.Id.ToString()).WaitForExit();
                socat_.WaitForExit();
            }
            File.Delete(wmi_);
        }

        private T Get<T>(string name)
        {
            return Helpers.Get<T>(bath_, name);
        }

        private void Click(string button)
        {
            Helpers.Click(Get<Button>(button));
        }

        private string Shown()
        {
            return Get<RichTextBox>("richTextBox_GetTemp").Text;
        }

        private void OpenAndConnect()
        {
            bath_ = CalibrationBath.Instance_;
            bath_.Show();
            Click("button_Connect1");
        }

        [Fact]
        public void TheBathIsFoundReadAndSetBelowZero()
        {
            // The bath at 20.0 °C, moving 10 °C a second.
            ProcessStartInfo start = new ProcessStartInfo("bash", "\"" + Path.Combine(Root, "stubs", "BathStandIn", "start.sh") + "\" 20.0 10")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            start.EnvironmentVariables["BATH_PORT"] = "COM41";
            using (Process process = Process.Start(start))
            {
                bathPid_ = process.StandardOutput.ReadToEnd().Trim();
                process.WaitForExit();
            }

            OpenAndConnect();

            Assert.Equal("COM41", Get<RichTextBox>("richTextBox1").Text);
            Until(() => Shown() == "20.0 °C");

            Get<TextBox>("textBox_SetTemp").Text = "-5";
            Click("button_SetTemp");
            // The bath takes the set point the window sent; the 1 s poll shows it there.
            Until(() => Shown() == "-5.0 °C");
        }

        [Fact]
        public void RepliesWithABadChecksumAreAskedAgain()
        {
            using (SerialPort peer = Peer())
            {
                OpenAndConnect();
                Get<System.Windows.Forms.Timer>("timer1").Stop();

                Assert.Equal("CA 00 01 20 00 DE", Receive(peer, 6));
                Reply(peer, "CA 00 01 20 03 11 00 FA 00");
                Assert.Equal("CA 00 01 20 00 DE", Receive(peer, 6));
                Assert.Equal("", Shown());
                Reply(peer, "CA 00 01 20 03 11 00 FA D0");
                Until(() => Shown() == "25.0 °C");

                Get<TextBox>("textBox_SetTemp").Text = "-5";
                Click("button_SetTemp");
                Assert.Equal("CA 00 01 F0 02 FF CE 3F", Receive(peer, 8));
                Reply(peer, "CA 00 01 F0 03 11 FF CE 00");
                Assert.Equal("CA 00 01 F0 02 FF CE 3F", Receive(peer, 8));
            }
        }

        /// <summary>
        /// Three set points, the first already due, the second 3 s ahead, the third tomorrow: while
        /// they are set the 1 s tick sends each once when its time has passed and reads no
        /// temperature; cleared, the reading comes back.
        /// </summary>
        [Fact]
        public void TimedSetPointsAreSentOnceEachWhenDue()
        {
            using (SerialPort peer = Peer())
            {
                OpenAndConnect();
                DateTime now = DateTime.Now;
                DateTime[] at = { now.AddMinutes(-1), now.AddSeconds(3), now.AddDays(1) };
                SetAlarms(peer, new[] { "10", "-5", "30" }, at);

                Assert.Equal("CA 00 01 F0 02 00 64 A8", Receive(peer, 8));
                Assert.Equal("CA 00 01 F0 02 FF CE 3F", Receive(peer, 8));
                Assert.True(DateTime.Now > at[1]);
                Pump(2500);
                Assert.Equal(0, peer.BytesToRead);

                Click("button_ClearAlarm");
                Assert.Equal("CA 00 01 20 00 DE", Receive(peer, 6));
            }
        }

        /// <summary>
        /// One box left empty: the window answers "Bad input" and goes on reading the temperature,
        /// its set points unarmed, though their times have passed.
        /// </summary>
        [Fact]
        public void TimedSetPointsWithABoxLeftEmptyAreNotArmed()
        {
            using (SerialPort peer = Peer())
            {
                OpenAndConnect();
                DateTime past = DateTime.Now.AddMinutes(-1);
                List<string> said = SetAlarms(peer, new[] { "10", "-5", "" }, new[] { past, past, past });

                Assert.Contains("Bad input", said);
                Assert.Equal("CA 00 01 20 00 DE", Receive(peer, 6));
                Assert.False(Get<bool>("alarmSet"));
                Assert.True(bath_.ControlBox && Get<GroupBox>("groupBox_BathControl").Enabled && !bath_.IsDisposed);
            }
        }

        /// <summary>
        /// Holds the 1 s tick, fills the three timed set points and presses the set-alarm button,
        /// then lets the tick run; the message boxes are closed and their texts returned.
        /// </summary>
        private List<string> SetAlarms(SerialPort peer, string[] temperatures, DateTime[] at)
        {
            System.Windows.Forms.Timer timer = Get<System.Windows.Forms.Timer>("timer1");
            timer.Stop();
            for (int i = 0; i < 3; i++)
            {
                Get<TextBox>("textBox_Alarm" + (i + 1)).Text = temperatures[i];
                Get<DateTimePicker>("datePicker_Alarm" + (i + 1)).Value = at[i];
                Get<DateTimePicker>("TimePicker_Alarm" + (i + 1)).Value = at[i];
            }
            List<string> said = new List<string>();
            using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                closer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        said.Add(Helpers.Get<string>(box, "msgbox_text"));
                        box.Close();
                    }
                };
                closer.Start();
                Click("button_SetAlarm");
            }
            peer.DiscardInBuffer();
            timer.Start();
            return said;
        }

        /// <summary>
        /// A scripted bath: a pseudo-terminal pair, one end linked as COM42 and named in the WMI
        /// answer after a device with no name, the other opened here.
        /// </summary>
        private SerialPort Peer()
        {
            string peerPath = Path.Combine(Path.GetTempPath(), "peer-" + Guid.NewGuid().ToString("N"));
            socat_ = Process.Start("socat", "pty,raw,echo=0,link=COM42 pty,raw,echo=0,link=" + peerPath);
            Until(() => File.Exists("COM42") && File.Exists(peerPath));
            File.WriteAllText(wmi_, "<wmi><Win32_PnPEntity /><Win32_PnPEntity Name=\"Prolific USB-to-Serial Comm Port (COM42)\" /></wmi>");
            SerialPort peer = new SerialPort(peerPath) { ReadTimeout = 3000 };
            peer.Open();
            return peer;
        }

        /// <summary>
        /// The next count bytes the window sends, pumping its messages while they come.
        /// </summary>
        private string Receive(SerialPort peer, int count)
        {
            Until(() => peer.BytesToRead >= count);
            byte[] frame = new byte[count];
            for (int done = 0; done < count; done += peer.Read(frame, done, count - done))
            {
            }
            return BitConverter.ToString(frame).Replace("-", " ");
        }

        private static void Reply(SerialPort peer, string text)
        {
            byte[] frame = text.Split(' ').Select(b => Convert.ToByte(b, 16)).ToArray();
            peer.Write(frame, 0, frame.Length);
        }
    }
}
