using System;
using System.Text;
using System.Windows.Forms;

namespace WeeButton.User_Interface
{
    /// <summary>
    /// Debug window of the WeeTag window (behind its password). It keeps three logs, written from
    /// any thread: the summary of the user's actions (cLogWindow), the details of each job
    /// (cLogDetail) and every frame sent or received (cLogCommunication); the window saves them to
    /// files (saveLog*) and clears them. It also starts the window's jobs that have no other control:
    /// raw download, TEST command, automatic missioning and calibration, the calibration page and
    /// the calibration bath.
    /// </summary>
    public partial class DebugWindow : Form
    {
        /// <summary>
        /// Whether the tag window shows the battery level (read by LorneTix).
        /// </summary>
        public static CheckBox showBattery = new CheckBox();

        /// <summary>
        /// The WeeTag window this debug window belongs to.
        /// </summary>
        public LorneTix cLorneTix;

        /// <summary>
        /// ID of the TEST command: 4 ASCII characters, read as the 4 bytes of the tag ID.
        /// </summary>
        public string TEST_ID = "";

        /// <summary>
        /// Command byte of the TEST command.
        /// </summary>
        public byte CMD = 0;

        /// <summary>
        /// When true the tag window scans for tags by itself (timer); otherwise (the default) only
        /// when the user asks for it (the refresh picture under the tag list).
        /// </summary>
        public bool AutoWeeID = false;

        /// <summary>
        /// True while the window is shown.
        /// </summary>
        public bool Active = false;

        private readonly object logLock = new object();
        private readonly StringBuilder logWindow = new StringBuilder();
        private readonly StringBuilder logDetail = new StringBuilder();
        private readonly StringBuilder logCommunication = new StringBuilder();
        private int logVersion = 0;
        private int shownVersion = -1;

        public DebugWindow()
        {
            InitializeComponent();
        }

        #region Logs

        public void cLogWindow(string text)
        {
            Append(logWindow, text);
        }

        public void cLogDetail(string text)
        {
            Append(logDetail, text);
        }

        public void cLogCommunication(string text)
        {
            Append(logCommunication, text);
        }

        /// <summary>
        /// One line in the summary log: time, tag and what was done.
        /// </summary>
        public void logWindowAction(string id, string text)
        {
            cLogWindow(DateTime.Now.ToString("HH:mm:ss") + "  " + id + " : " + text);
        }

        /// <summary>
        /// Notes in the summary log that the user went to another page of the window.
        /// </summary>
        public void logWindowPageChange(string page)
        {
            cLogWindow(DateTime.Now.ToString("HH:mm:ss") + "  Page : " + page);
        }

        /// <summary>
        /// Marks the start of a session in the three logs.
        /// </summary>
        public void logWindowNewSessionTatoo()
        {
            string mark = "\r\n*********************************************\r\n" + DateTime.Now.ToString() +
                          "\r\nNew Debug Log Console Session\r\n*********************************************\r\n";
            cLogWindow(mark);
            cLogDetail(mark);
            cLogCommunication(mark);
        }

        public string saveLogWindow()
        {
            lock (logLock)
            {
                return logWindow.ToString();
            }
        }

        public string saveLogDetail()
        {
            lock (logLock)
            {
                return logDetail.ToString();
            }
        }

        public string saveLogCommunication()
        {
            lock (logLock)
            {
                return logCommunication.ToString();
            }
        }

        public void cLogClearAll()
        {
            lock (logLock)
            {
                logWindow.Clear();
                logDetail.Clear();
                logCommunication.Clear();
                logVersion++;
            }
        }

        /// <summary>
        /// Each text starts on a new line unless it starts with a line break itself.
        /// </summary>
        private void Append(StringBuilder log, string text)
        {
            lock (logLock)
            {
                if (log.Length > 0 && log[log.Length - 1] != '\n' && !text.StartsWith("\r") && !text.StartsWith("\n"))
                {
                    log.Append("\r\n");
                }
                log.Append(text);
                logVersion++;
            }
        }

        /// <summary>
        /// Shows the logs as they are now, when they changed since last shown.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            if (!Visible)
            {
                return;
            }
            string window;
            string detail;
            string communication;
            lock (logLock)
            {
                if (shownVersion == logVersion)
                {
                    return;
                }
                shownVersion = logVersion;
                window = logWindow.ToString();
                detail = logDetail.ToString();
                communication = logCommunication.ToString();
            }
            ShowLog(textBoxLogWindow, window);
            ShowLog(textBoxLogDetail, detail);
            ShowLog(textBoxLogCommunication, communication);
        }

        private static void ShowLog(TextBox box, string text)
        {
            box.Text = text;
            box.SelectionStart = box.TextLength;
            box.ScrollToCaret();
        }

        #endregion

        #region Window

        private void DebugWindow_VisibleChanged(object sender, EventArgs e)
        {
            Active = Visible;
            if (Visible)
            {
                shownVersion = -1;
                timerRefresh_Tick(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Closing only hides the window, so its logs keep running.
        /// </summary>
        private void DebugWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void checkBoxAutoWeeID_CheckedChanged(object sender, EventArgs e)
        {
            AutoWeeID = checkBoxAutoWeeID.Checked;
        }

        #endregion

        #region Jobs of the tag window

        /// <summary>
        /// Downloads flash pages 1 to the page given, raw, from the selected tag.
        /// </summary>
        private void buttonDownloadRaw_Click(object sender, EventArgs e)
        {
            cLorneTix.pageInput = (int)numericUpDownPage.Value;
            cLorneTix.System_Download_Raw();
        }

        /// <summary>
        /// Sends the command byte to the tag whose ID is the 4 characters given.
        /// </summary>
        private void buttonTest_Click(object sender, EventArgs e)
        {
            TEST_ID = textBoxTestId.Text;
            CMD = (byte)numericUpDownCmd.Value;
            cLorneTix.Application_Thread_TEST_New();
        }

        private void checkBoxAutoMission_CheckedChanged(object sender, EventArgs e)
        {
            if (cLorneTix != null)
            {
                cLorneTix.set_flag_autoMissionning(checkBoxAutoMission.Checked);
            }
        }

        private void checkBoxAutoCalibrate_CheckedChanged(object sender, EventArgs e)
        {
            if (cLorneTix != null)
            {
                cLorneTix.set_flag_autoCalibrate(checkBoxAutoCalibrate.Checked);
            }
        }

        private void buttonCalibrationPage_Click(object sender, EventArgs e)
        {
            if (cLorneTix != null)
            {
                cLorneTix.Application_Calibration_Click(this, EventArgs.Empty);
            }
        }

        private void buttonCalibrationBath_Click(object sender, EventArgs e)
        {
            CalibrationBath bath = CalibrationBath.Instance_;
            if (bath.IsDisposed)
            {
                MessageBox.Show("The calibration bath window was closed; restart the program to open it again.", "Calibration bath");
                return;
            }
            bath.Show();
            bath.BringToFront();
        }

        #endregion
    }
}
