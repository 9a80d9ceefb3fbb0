/*
 * Drives the tag window in RF mode against a local SMTP server that a bash script starts for each
 * test and that stores each received message as an .eml file in a new temporary folder. Each test
 * reads back the one stored message while a 50 ms timer closes message boxes and keeps their text.
 * The user-info file beside the executable is copied in the constructor and put back in Dispose,
 * and tests needing a known user first write it with the same binary serialization the window
 * reads.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

using WeeButton.User_Interface;
using WeeButton.Weetag;
using Xunit;
using static WeeButton.Tests.Helpers;

namespace WeeButton.Tests
{
    using LorneTix = WeeButton.User_Interface.LorneTix;

    /// <summary>
    /// Runs these tests one at a time, because they share the SMTP port named in the constructor's
    /// assertion, the user-info file and the open-forms list the timer scans.
    /// </summary>
    [CollectionDefinition("WeeTag e-mail", DisableParallelization = true)]
    public class EmailCollection
    {
    }

    /// <summary>
    /// The WeeTag window (RF, no dongle) sending its mails to the SMTP stand-in, started here on a
    /// temporary folder, and its tutorial.
    /// </summary>
    [Collection("WeeTag e-mail")]
    public class EmailTests : IDisposable
    {
        /// <summary>
        /// A new GUID-named folder per test instance, so Mail sees only this test's message.
        /// </summary>
        private readonly string mail = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly Process standIn;
        private readonly string bin = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "UserInfo", "WeeFile_UserInfo.bin");
        /// <summary>
        /// Content of the user file before the test, or null when it did not exist, so that Dispose
        /// can restore the starting state.
        /// </summary>
        private readonly byte[] binBefore;
        /// <summary>
        /// Ticks on the UI thread, so it also fires inside the message loops of modal boxes; Open
        /// adds the handler that closes them.
        /// </summary>
        private readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly List<string> said = new List<string>();

        public EmailTests()
        {
            ProcessStartInfo start = new ProcessStartInfo("bash", "\"" + Path.Combine(Root, "stubs", "SmtpStandIn", "start.sh") + "\" \"" + mail + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (Process script = Process.Start(start))
            {
                // The script prints the server's process id as its first line and then exits; a
                // null line means it ended without starting the server.
                string pid = script.StandardOutput.ReadLine();
                Assert.True(pid != null, "The SMTP stand-in did not start (is port 587 in use?)");
                standIn = Process.GetProcessById(int.Parse(pid));
                script.WaitForExit();
            }
            binBefore = File.Exists(bin) ? File.ReadAllBytes(bin) : null;
        }

        public void Dispose()
        {
            standIn.Kill();
            closer.Dispose();
            // Restores the saved file, or deletes one the test created, so registration never
            // carries from one test into the next.
            if (binBefore != null)
            {
                File.WriteAllBytes(bin, binBefore);
            }
            else if (File.Exists(bin))
            {
                File.Delete(bin);
            }
        }

        [Fact]
        public void FirstStartRegistrationSavesTheUserSendsTheNewClientMailAndStartsTheTutorial()
        {
            // With no user file, the window treats this start as a first run and opens the
            // registration form by itself.
            if (File.Exists(bin))
            {
                File.Delete(bin);
            }
            LorneTix window = Open();
            WelcomeAndUserInfo welcome = null;
            // The form opens on its own, so the loop waits for a visible one and keeps it through
            // the assignment inside the lambda.
            Until(() => (welcome = Application.OpenForms.OfType<WelcomeAndUserInfo>().FirstOrDefault(form => form.Visible)) != null);
            Box(welcome, "BoxName").Text = "Ann Lee";
            Box(welcome, "BoxOrganization").Text = "Cold Lab";
            Box(welcome, "BoxEmail").Text = "ann@lab.example";

            Click(welcome, "pbEnregistrer");

            // The body uses padded labels and is compared after CRLF becomes LF; the file must
            // then hold the three values in the order typed.
            string message = Mail();
            Assert.Contains("Subject: New Client Info", message);
            Assert.Contains("Name :         Ann Lee\nOrganization : Cold Lab\nEmail :        ann@lab.example\nObject :       has installed WeeButton v: V12 R068", message.Replace("\r\n", "\n"));
            Assert.Equal(new[] { "Ann Lee", "Cold Lab", "ann@lab.example" }, Registered());
            // The tutorial starts by itself after registration: flag_Tutorial turns true, and
            // Finish brings back the product panel.
            Until(() => Flag(window));
            Assert.True(Find(window, "panelTutorial").Visible);
            Click(window, "buttonFinish");
            Until(() => Find(window, "panelProduct").Visible);
            window.Close();
        }

        [Fact]
        public void SupportRequestSendsTheUserDetailsTheTextAndTheLogs()
        {
            Register();
            LorneTix window = Open();
            Until(() => window.UserName == "Bo Ek");
            Helpers.Click(Get<ToolStripMenuItem>(window, "sendTechnicalSupportRequestToolStripMenuItem"));
            // The menu click returns with the request form already open, so it is not modal;
            // Single fails if none or several are visible.
            WindowEmailInfo request = Application.OpenForms.OfType<WindowEmailInfo>().Single(form => form.Visible);
            Box(request, "textBoxSubject").Text = "Tag not found";
            Box(request, "textBoxDescription").Text = "The scan finds no tag.";

            ((Button)Find(request, "buttonSend")).PerformClick();

            // The confirmation box, closed by the timer, must be the only message box seen.
            string message = Mail();
            Assert.Contains("Subject: Technical Support Request", message);
            Assert.Contains("Name :         Bo Ek\nOrganization : Fjord Lab\nEmail :        bo@fjord.example\nObject :       Tag not found\n", message.Replace("\r\n", "\n"));
            Assert.Contains("The scan finds no tag.", message);
            Assert.Contains("filename=WeeButton_WeeButtonLogSummary.txt", message);
            Assert.Equal(new[] { "Your request has been sent." }, said);
            window.Close();
        }

        [Fact]
        public void TutorialGoesThroughItsNineteenStepsToTheEnd()
        {
            Register();
            LorneTix window = Open();
            window.Application_Tutorial_Button_Click();
            List<string> pages = new List<string>();
            // Reads twenty pages: each waits for the tutorial flag, records the text box, then
            // presses Next, or Finish on the twentieth.
            for (int step = 1; step <= 20; step++)
            {
                Until(() => Flag(window));
                pages.Add(Find(window, "textBoxTutorial").Text);
                Click(window, step < 20 ? "buttonTutorialNext" : "buttonFinish");
            }
            Until(() => Find(window, "panelProduct").Visible);

            // Pages 1 to 18 match their resources, page 19 is its own resource followed by the
            // stored name, and page 20 is the finished text.
            Assert.Equal(Enumerable.Range(1, 18).Select(step => Text("WEETAG_TUTORIAL_STEP" + step)), pages.Take(18));
            Assert.StartsWith(Text("WEETAG_TUTORIAL_STEP191") + "Bo Ek", pages[18]);
            Assert.Equal(Text("WEETAG_TUTORIAL_FINISHED"), pages[19]);
            Assert.False(Find(window, "panelTutorial").Visible);
            window.Close();
        }

        /// <summary>
        /// Opens the WeeTag window; a timer closes each message box, keeping its text in said.
        /// </summary>
        private LorneTix Open()
        {
            // Message boxes are recognised by the private msgbox_text field; ToList copies the
            // matches before any form is closed.
            closer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.Visible && form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic) != null).ToList())
                {
                    said.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    box.Close();
                }
            };
            closer.Start();
            LorneTix window = new LorneTix(TypeComm_SansFil.RF);
            window.Show();
            return window;
        }

        /// <summary>
        /// A registered user, as the code stores it.
        /// </summary>
        private void Register()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(bin));
            using (FileStream file = File.Create(bin))
            {
                // The three values are read back by position in the order name, organization,
                // e-mail, as Registered does.
                new BinaryFormatter().Serialize(file, new List<string> { "Bo Ek", "Fjord Lab", "bo@fjord.example" });
            }
        }

        private List<string> Registered()
        {
            using (FileStream file = File.OpenRead(bin))
            {
                return (List<string>)new BinaryFormatter().Deserialize(file);
            }
        }

        private static string Text(string key)
        {
            // Resource texts mark line breaks with @, and both replacements turn them into CRLF as
            // the text box holds them, e.g. A@B becomes A, CRLF, B.
            return ProgramOptions.Instance_.WeeTagMainMan_.GetString(key, ProgramOptions.Instance_.Culture_).Replace("@", "\n").Replace("\n", "\r\n");
        }

        private static bool Flag(LorneTix window)
        {
            return Get<bool>(window, "flag_Tutorial");
        }

        private static Control Find(Control form, string name)
        {
            // Searches child controls at every depth; [0] throws when no control has that name, so
            // the test fails at once.
            return form.Controls.Find(name, true)[0];
        }

        private static TextBox Box(Form form, string name)
        {
            return (TextBox)Find(form, name);
        }

        private static void Click(Control form, string name)
        {
            Helpers.Click(Find(form, name));
        }

        /// <summary>
        /// The one message the stand-in stored.
        /// </summary>
        private string Mail()
        {
            // Waits for the first message file; Single then fails if more than one was stored.
            Until(() => Directory.GetFiles(mail, "*.eml").Length > 0);
            return File.ReadAllText(Directory.GetFiles(mail, "*.eml").Single());
        }
    }
}
