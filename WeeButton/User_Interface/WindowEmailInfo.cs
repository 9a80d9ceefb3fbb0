using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace WeeButton.User_Interface
{
    /// <summary>
    /// Technical support request: the user writes a subject and a description, which go by e-mail
    /// (LorneTix.Export_Email_Send) with the user's information and, if ticked, the program's logs
    /// attached.
    /// </summary>
    public partial class WindowEmailInfo : Form
    {
        private LorneTix cLorneTix;

        public WindowEmailInfo()
        {
            InitializeComponent();
        }

        public WindowEmailInfo(LorneTix lorneTix)
            : this()
        {
            cLorneTix = lorneTix;
        }

        /// <summary>
        /// Shows the form empty.
        /// </summary>
        public void ShowProcess()
        {
            textBoxSubject.Text = string.Empty;
            textBoxDescription.Text = string.Empty;
            checkBoxAttachLogs.Checked = true;
            Show();
            BringToFront();
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            List<string> attachments = null;
            if (checkBoxAttachLogs.Checked)
            {
                attachments = Logs_Copy();
            }

            try
            {
                cLorneTix.Export_Email_Send("Technical Support Request", textBoxSubject.Text, textBoxDescription.Text, attachments);
            }
            catch (Exception ex)
            {
                MessageBox.Show("The request could not be sent: " + ex.Message, Text);
                return;
            }
            MessageBox.Show("Your request has been sent.", Text);
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saves the logs and returns copies of the log files (so the mail does not hold the files
        /// the program keeps writing).
        /// </summary>
        private List<string> Logs_Copy()
        {
            List<string> files = new List<string>();
            cLorneTix.Application_Log_SaveLog();
            string folder = Path.Combine(cLorneTix.Service_ProgramPath_Get(), cLorneTix.LogFolderName);
            foreach (string name in new string[] { cLorneTix.LogSummaryFileName, cLorneTix.LogDetailFileName, cLorneTix.LogCommunicationFileName })
            {
                string log = Path.Combine(folder, name);
                if (File.Exists(log))
                {
                    string copy = Path.Combine(Path.GetTempPath(), "WeeButton_" + name);
                    File.Copy(log, copy, true);
                    files.Add(copy);
                }
            }
            return files;
        }
    }
}
