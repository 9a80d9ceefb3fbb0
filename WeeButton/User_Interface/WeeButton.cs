/*
 * Part of the LorneTix form holding the guided tutorial, log saving, USB device-change handling,
 * the calibration display and two calibration helpers. Each tutorial step changes which controls
 * are enabled through Invoke, shows a localised instruction with "@" turned into line breaks, and
 * usually draws a red outline or arrow with CreateGraphics that the next repaint of that surface
 * removes. Log saving reads the three debug-window texts on the UI thread, appends them to three
 * files in the log folder under the program path, and clears the window only after all three
 * appends succeed. The calibration code fills the temperature and pressure constant labels from
 * currentWeetag, showing N/A when the first constant marks no calibration.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO.Ports;
using System.IO;
using System.Data;
using System.Reflection;
using System.Timers;
using System.Globalization;
using System.Diagnostics;
using System.Xml.Linq;
using System.Security.Permissions;
using ExcelApp = Microsoft.Office.Interop.Excel;
using WeeButton.Weetag;
using WeeButton.Utilities;

namespace WeeButton.User_Interface
{
	public partial class
	LorneTix : Form
	{
        #region Tutorial Functions
        // All tutorial application elements highlight all highlight application elements that need to be demonstrated to the user.
        private void Application_Tutorial_Step2()
        {
            // Step 2 disables the grid while its outline is shown and enables Previous so the user
            // can step back.
            this.Invoke(new MethodInvoker(() => { dataGridViewWeetag.Enabled = false; }));
            this.Invoke(new MethodInvoker(() => { buttonPrevious.Enabled = true; }));
            // Each step fetches its instruction from the WeeTagMainMan_ resource manager in the
            // current option culture; "@" in the resource text stands for a line break, so
            // "Press@Next" becomes two lines.
            Application_Tutorial_Text(ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_TUTORIAL_STEP2", ProgramOptions.Instance_.Culture_).Replace("@", "\n"));
            Application_Tutorial_ListBox_Highlight();
        }

        private void Application_Tutorial_Step3()
        {
            // The grid is enabled only for this step. Step 4 disables it again, so moving back and
            // forth through steps 2 to 4 toggles the grid each time.
            this.Invoke(new MethodInvoker(() => { dataGridViewWeetag.Enabled = true; }));
            Application_Tutorial_Text(ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_TUTORIAL_STEP3", ProgramOptions.Instance_.Culture_).Replace("@", "\n"));
            Application_Tutorial_PanelCommand_WeeTagID_Highlight();
        }

        private void Application_Tutorial_Step4()
        {
            // The grid is disabled again while the arrow is drawn into panelInfoWeeTag.
            this.Invoke(new MethodInvoker(() => { dataGridViewWeetag.Enabled = false; }));
            Application_Tutorial_Text(ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_TUTORIAL_STEP4", ProgramOptions.Instance_.Culture_).Replace("@", "\n"));
            Application_Tutorial_PanelMain_Highlight();
        }

        private void Application_Tutorial_Step5()
        {
            Application_Tutorial_Text(ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_TUTORIAL_STEP5", ProgramOptions.Instance_.Culture_).Replace("@", "\n"));
            Application_Tutorial_PanelCommand_Reception_Highlight();
        }

        private void Application_Tutorial_Step6()
        {
            // Steps 6 and 8 blank the command feedback and return both it and lstEtatComm to dark
            // gray (51,51,51). This undoes the green example state that step 7 sets.
            this.Invoke(new MethodInvoker(() => { CmdFeedBack.Text = ""; lstEtatComm.BackColor = CmdFeedBack.BackColor = Color.FromArgb(51, 51, 51); }));

            Application_Tutorial_Text(ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_TUTORIAL_STEP6", ProgramOptions.Instance_.Culture_).Replace("@", "\n"));
            Application_Tutorial_PanelCommand_Status_Highlight();
        }

        private void Application_Tutorial_Step7()
        {
            // Fills the feedback area with a sample command text in green (151,197,53) so it looks
            // as it would after an action. Step 8 resets it.
            this.Invoke(new MethodInvoker(() => { CmdFeedBack.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("LORNETIX_CMD_ACTION", ProgramOptions.Instance_.Culture_).Replace("@", "\n"); lstEtatComm.BackColor = CmdFeedBack.BackColor = Color.FromArgb(151, 197, 53); }));
            Application_Tutorial_Text(ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_TUTORIAL_STEP7", ProgramOptions.Instance_.Culture_).Replace("@", "\n"));
            Application_Tutorial_PanelCommand_FeedBack_Highlight();
        }

        private void Application_Tutorial_Step8()
        {
            this.Invoke(new MethodInvoker(() => { CmdFeedBack.Text = ""; lstEtatComm.BackColor = CmdFeedBack.BackColor = Color.FromArgb(51, 51, 51); }));
            Application_Tutorial_Text(ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_TUTORIAL_STEP8", ProgramOptions.Instance_.Culture_).Replace("@", "\n"));
            Application_Tutorial_PanelInfoWeeTag_Top_Highlight();
        }

        private void Application_Tutorial_Step9()
        {
            Application_Tutorial_Text(ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_TUTORIAL_STEP9", ProgramOptions.Instance_.Culture_).Replace("@", "\n"));
            Application_Tutorial_PanelCommand_Highlight();
        }

        private void Application_Tutorial_Step10()
        {
            // Steps 10 to 15 leave panelMission enabled. Step 15 also disables panelStatus, and
            // step 16 swaps the two, so the mission panel is usable only up to step 15.
            this.Invoke(new MethodInvoker(() => { panelMission.Enabled = true; }));
            // Invalidate asks the form to repaint, which wipes any outline an earlier step drew
            // with CreateGraphics.
            this.Invoke(new MethodInvoker(() => { this.Invalidate(); }));
            Application_Tutorial_Text(ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_TUTORIAL_STEP10", ProgramOptions.Instance_.Culture_).Replace("@", "\n"));
            Application_Tutorial_ButtonM_Highlight();
        }

        private void Application_Tutorial_Step11()
        {
            this.Invoke(new MethodInvoker(() => { panelMission.Enabled = true; }));
            Application_Tutorial_Text(ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_TUTORIAL_STEP11", ProgramOptions.Instance_.Culture_).Replace("@", "\n"));
        }

        private void Application_Tutorial_Step12()
        {
            this.Invoke(new MethodInvoker(() => { panelMission.Enabled = true; }));
            Application_Tutorial_Text(ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_TUTORIAL_STEP12", ProgramOptions.Instance_.Culture_).Replace("@", "\n"));
        }

        private void Application_Tutorial_Step13()
        {
            this.Invoke(new MethodInvoker(() => { panelMission.Enabled = true; }));
            Application_Tutorial_Text(ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_TUTORIAL_STEP13", ProgramOptions.Instance_.Culture_).Replace("@", "\n"));
        }

        private void Application_Tutorial_Step14()
        {
            this.Invoke(new MethodInvoker(() => { panelMission.Enabled = true; }));
            Application_Tutorial_Text(ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_TUTORIAL_STEP14", ProgramOptions.Instance_.Culture_).Replace("@", "\n"));
        }

        private void Application_Tutorial_Step15()
        {
            this.Invoke(new MethodInvoker(() => { panelMission.Enabled = true; panelStatus.Enabled = false; }));
            Application_Tutorial_Text(ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_TUTORIAL_STEP15", ProgramOptions.Instance_.Culture_).Replace("@", "\n"));
        }

        private void Application_Tutorial_Step16()
        {
            // Stop is demonstrated with the mission panel off and the status panel on.
            this.Invoke(new MethodInvoker(() => { panelMission.Enabled = false; panelStatus.Enabled = true; }));
            this.Invoke(new MethodInvoker(() => { this.Invalidate(); }));
            Application_Tutorial_Text(ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_TUTORIAL_STEP16", ProgramOptions.Instance_.Culture_).Replace("@", "\n"));
            Application_Tutorial_ButtonS_Highlight();
        }

        private void Application_Tutorial_Step17()
        {
            // The download panel is enabled only during step 17 and is disabled again at step 18.
            this.Invoke(new MethodInvoker(() => { panelStatus.Enabled = false; panelDownload.Enabled = true; }));
            this.Invoke(new MethodInvoker(() => { this.Invalidate(); }));
            Application_Tutorial_Text(ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_TUTORIAL_STEP17", ProgramOptions.Instance_.Culture_).Replace("@", "\n"));
            Application_Tutorial_ButtonD_Highlight();
        }

        private void Application_Tutorial_Step18()
        {
            this.Invoke(new MethodInvoker(() => { panelDownload.Enabled = false; }));
            this.Invoke(new MethodInvoker(() => { this.Invalidate(); }));
            Application_Tutorial_Text(ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_TUTORIAL_STEP18", ProgramOptions.Instance_.Culture_).Replace("@", "\n"));
        }

        private void Application_Tutorial_Step19()
        {
            // Step 19 runs the download click handler itself. Its text is two resource parts with
            // the current UserName placed between them.
            this.Invoke(new EventHandler(Application_Controls_Download_Click));
            Application_Tutorial_Text(ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_TUTORIAL_STEP191", ProgramOptions.Instance_.Culture_).Replace("@", "\n") + UserName + ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_TUTORIAL_STEP192", ProgramOptions.Instance_.Culture_).Replace("@", "\n"));
        }

        /// <summary>
        /// Clears panelMain by filling it with its own background colour, then draws a 10-pixel red
        /// frame around the grid and the feedback area beside it. Example: a grid at (20,50) sized
        /// 400x300 with feedback 200 wide gives a frame at (15,20) sized 609x325, starting 30
        /// pixels above the grid top.
        /// </summary>
        private void Application_Tutorial_ListBox_Highlight()
        {
            Graphics g = panelMain.CreateGraphics();
            Pen rPen = new Pen(Color.Red, 10);
            Brush b = new SolidBrush(panelMain.BackColor);
            g.FillRectangle(b, panelMain.Bounds);
            g.DrawRectangle(rPen, dataGridViewWeetag.Location.X - 5, dataGridViewWeetag.Location.Y - 30, dataGridViewWeetag.Size.Width + CmdFeedBack.Size.Width + 9, dataGridViewWeetag.Size.Height + 25);
            rPen.Dispose();
            b.Dispose();
        }

        /// <summary>
        /// Control.Invoke calls an EventHandler with the form as sender and EventArgs.Empty. This
        /// runs the Mission button's click handler on the UI thread, then frames the button in red
        /// with a 5-pixel pen at its location and size. The Stop and Download variants below follow
        /// the same pattern.
        /// </summary>
        private void Application_Tutorial_ButtonM_Highlight()
        {
            this.Invoke(new EventHandler(Application_Controls_Mission_Click));
            Graphics g = this.CreateGraphics();
            Pen rPen = new Pen(Color.FromArgb(240, 74, 62), 5);
            Rectangle rect = new Rectangle(buttonMission.Location.X, buttonMission.Location.Y, buttonMission.Size.Width, buttonMission.Size.Height);
            g.DrawRectangle(rPen, rect);
            rPen.Dispose();
            g.Dispose();
        }

        private void Application_Tutorial_ButtonS_Highlight()
        {
            this.Invoke(new EventHandler(Application_Controls_Stop_Click));
            Graphics g = this.CreateGraphics();
            Pen rPen = new Pen(Color.FromArgb(240, 74, 62), 5);
            Rectangle rect = new Rectangle(buttonStop.Location.X, buttonStop.Location.Y, buttonStop.Size.Width, buttonStop.Size.Height);
            g.DrawRectangle(rPen, rect);
            rPen.Dispose();
            g.Dispose();
        }

        private void Application_Tutorial_ButtonD_Highlight()
        {
            this.Invoke(new EventHandler(Application_Controls_Download_Click));
            Graphics g = this.CreateGraphics();
            Pen rPen = new Pen(Color.FromArgb(240, 74, 62), 5);
            Rectangle rect = new Rectangle(buttonDownload.Location.X, buttonDownload.Location.Y, buttonDownload.Size.Width, buttonDownload.Size.Height);
            g.DrawRectangle(rPen, rect);
            rPen.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// The frame is inset to Width-2 by Height-2 so the 3-pixel pen, centred on the rectangle's
        /// edge, still shows along the right and bottom of panelControls.
        /// </summary>
        private void Application_Tutorial_PanelCommand_Highlight()
        {
            Graphics g = panelControls.CreateGraphics();
            Pen rPen = new Pen(Color.FromArgb(240, 74, 62), 3);
            Rectangle rect = new Rectangle(0, 0, panelControls.Size.Width - 2, panelControls.Size.Height - 2);
            g.DrawRectangle(rPen, rect);
            rPen.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// Draws a vertical arrow at x = 50 from the top of labelAccess down to y = 22, with the
        /// head at the lower end. The coordinates are fixed pixels, so if the layout moves the
        /// column it points at, x must change. The Status variant draws the same arrow at x = 230.
        /// </summary>
        private void Application_Tutorial_PanelCommand_Reception_Highlight()
        {
            Graphics g = labelAccess.CreateGraphics();
            Pen rPen = new Pen(Color.FromArgb(240, 74, 62), 5);
            rPen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            g.DrawLine(rPen, 50, 0, 50, 22);
            g.Dispose();
            rPen.Dispose();
        }

        /// <summary>
        /// Draws a horizontal arrow on the grid at y = 104 from x = 250 to 304, with the head
        /// pointing right. These are fixed pixel positions.
        /// </summary>
        private void Application_Tutorial_PanelCommand_WeeTagID_Highlight()
        {
            Graphics g = dataGridViewWeetag.CreateGraphics();
            Pen rPen = new Pen(Color.FromArgb(240, 74, 62), 5);
            rPen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            g.DrawLine(rPen, 250, 104, 304, 104);
            g.Dispose();
            rPen.Dispose();
        }

        private void Application_Tutorial_PanelCommand_Status_Highlight()
        {
            Graphics g = labelAccess.CreateGraphics();
            Pen rPen = new Pen(Color.FromArgb(240, 74, 62), 5);
            rPen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            g.DrawLine(rPen, 230, 0, 230, 22);
            g.Dispose();
            rPen.Dispose();
        }

        private void Application_Tutorial_PanelCommand_FeedBack_Highlight()
        {
        }

        /// <summary>
        /// Draws an arrow at y = 40 from panelInfoWeeTag's left edge to 10 pixels short of
        /// pictureBoxRefresh, so its end follows the refresh picture if that control moves
        /// horizontally.
        /// </summary>
        private void Application_Tutorial_PanelMain_Highlight()
        {
            Graphics g = panelInfoWeeTag.CreateGraphics();
            Pen rPen = new Pen(Color.FromArgb(240, 74, 62), 5);
            rPen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            g.DrawLine(rPen, 0, 40, pictureBoxRefresh.Location.X - 10, 40);
            g.Dispose();
            rPen.Dispose();
        }

        /// <summary>
        /// Outlines panelInfoWeetagSUB on panelInfoWeeTag's surface, using its Location, which is
        /// measured from its own parent.
        /// </summary>
        private void Application_Tutorial_PanelInfoWeeTag_Top_Highlight()
        {
            Pen rPen = new Pen(Color.FromArgb(240, 74, 62), 3);
            Graphics g = panelInfoWeeTag.CreateGraphics();
            Rectangle rect = new Rectangle(panelInfoWeetagSUB.Location.X, panelInfoWeetagSUB.Location.Y, panelInfoWeetagSUB.Size.Width, panelInfoWeetagSUB.Size.Height);
            g.DrawRectangle(rPen, rect);
            rPen.Dispose();
            g.Dispose();

        }

        private void Application_Tutorial_PanelInfoWeeTag_Mission_Highlight()
        {
        }

        /// <summary>
        /// Controls do not keep outlines drawn with CreateGraphics, so invalidating each
        /// highlighted surface makes the next paint erase them.
        /// </summary>
        private void Application_Tutorial_Clear_Highlight()
        {
            panelMission.Invalidate();
            panelMain.Invalidate();
            panelInfoWeeTag.Invalidate();
            panelMission.Invalidate();
            panelCalibration.Invalidate();
            dataGridViewWeetag.Invalidate();
        }
        #endregion

        #region Log Functions

        /// <summary>
        /// Runs on the save worker's thread. flag_UserInfoSave is reset after the save returns,
        /// including when an append failed and showed its message, because that failure is caught
        /// inside the save. An exception thrown before the try in the save skips the reset and
        /// leaves the flag set.
        /// </summary>
        private void Thread_LogSave_DoWork(object sender, DoWorkEventArgs e)
        {
            Application_Log_SaveProcess();
            flag_UserInfoSave = false;
        }

        private void Thread_LogSave_Completed(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        private void Thread_LogAdd_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void Thread_LogAdd_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Increments Log_Reference once and writes the same "Ref : N @ time" stamp to the window,
        /// detail and communication logs, so an entry in one log can be matched to the others. For
        /// example, if Log_Reference was 2, all three get "Ref : 3". The action text goes to the
        /// window log with the current tag ID before the stamp.
        /// </summary>
        private void Application_Log_ReferenceStamp(string text)
        {
            string strTime;
            DateTime now = DateTime.Now;
            strTime = now.ToString();
            Log_Reference++;
            cDebugWindow.logWindowAction(Session_GetCurrentWeeTagID(), text);
            cDebugWindow.cLogWindow("Ref : " + Log_Reference.ToString() + " @ " + strTime + "\r\n");
            cDebugWindow.cLogDetail("\r\n\r\nRef : " + Log_Reference.ToString() + " @ " + strTime);
            cDebugWindow.cLogCommunication("\r\n\r\nRef : " + Log_Reference.ToString() + " @ " + strTime);
        }

        /// <summary>
        /// Writes an end-of-session banner to all three logs before saving, so the banner is part
        /// of the text appended to disk.
        /// </summary>
        public void Application_Log_Close()
        {
            cDebugWindow.cLogWindow("\r\n*********************************************\r\n" + DateTime.Now.ToString() + "\r\nUser Ended Debug Log Console Session\r\n*********************************************\r\n");
            cDebugWindow.cLogCommunication("\r\n\r\n*********************************************\r\n" + DateTime.Now.ToString() + "\r\nUser Ended Debug Log Console Session\r\n*********************************************\r\n");
            cDebugWindow.cLogDetail("\r\n*********************************************\r\n" + DateTime.Now.ToString() + "\r\nUser Ended Debug Log Console Session\r\n*********************************************\r\n");
            Application_Log_SaveLog();
        }

        public void Application_Log_SaveLog()
        {
            Application_Log_SaveProcess();
        }

        /// <summary>
        /// Builds the folder as the program path joined with LogFolderName and creates each of the
        /// three files if it is missing. It then reads all three debug-window texts and appends
        /// each to its file, passing Log_SizeLimit along. An exception from any append stops the
        /// remaining appends, shows a message and returns.
        /// </summary>
        private void Application_Log_SaveProcess()
        {
            //save log        
            string path = Service_ProgramPath_Get();
            path = Path.Combine(path, LogFolderName);

            if (!DalsaBexLibrary.FileExist(path, LogSummaryFileName))
            {
                DalsaBexLibrary.CreateFile(path, LogSummaryFileName);
            }

            if (!DalsaBexLibrary.FileExist(path, LogDetailFileName))
            {
                DalsaBexLibrary.CreateFile(path, LogDetailFileName);
            }

            if (!DalsaBexLibrary.FileExist(path, LogCommunicationFileName))
            {
                DalsaBexLibrary.CreateFile(path, LogCommunicationFileName);
            }

            // All three texts are read before any file is written.
            String logContent = Application_Log_Summary_Text_Get();
            String logContent2 = Application_Log_Detail_Text_Get();
            String logContent3 = Application_Log_Communication_Text_Get();

            try
            {
                DalsaBexLibrary.FileAppendText(path, LogSummaryFileName, logContent, Log_SizeLimit);
                DalsaBexLibrary.FileAppendText(path, LogDetailFileName, logContent2, Log_SizeLimit);
                DalsaBexLibrary.FileAppendText(path, LogCommunicationFileName, logContent3, Log_SizeLimit);
            }
            catch
            {
                // Shown on whichever thread runs the save, which can be the log-save worker.
                MessageBox.Show("Could not save communication and action logs.");
                return;
            }

            // Runs only when saving succeeded, so unsaved text stays in the window.
            Application_Log_ClearScreen();
        }

        /// <summary>
        /// Off the UI thread, Invoke runs this same method on the UI thread, where InvokeRequired
        /// is false and the text is read from cDebugWindow. The delegate writes into the captured
        /// logText, and Invoke blocks until it finishes, so the return sees the value. The detail
        /// and communication getters work the same way.
        /// </summary>
        private String Application_Log_Summary_Text_Get()
        {
            String logText = String.Empty;
            MethodInvoker action = null;
            if (this.InvokeRequired)
            {
                if (action == null)
                {
                    action = delegate()
                    {
                        logText = Application_Log_Summary_Text_Get();
                    };
                }
                this.Invoke(action);
            }
            else
            {
                logText = cDebugWindow.saveLogWindow();
            }
            return logText;
        }

        private String Application_Log_Detail_Text_Get()
        {
            String logText = String.Empty;
            MethodInvoker action = null;
            if (this.InvokeRequired)
            {
                if (action == null)
                {
                    action = delegate()
                    {
                        logText = Application_Log_Detail_Text_Get();
                    };
                }
                this.Invoke(action);
            }
            else
            {
                logText = cDebugWindow.saveLogDetail();
            }
            return logText;
        }

        private String Application_Log_Communication_Text_Get()
        {
            String logText = String.Empty;
            MethodInvoker action = null;
            if (this.InvokeRequired)
            {
                if (action == null)
                {
                    action = delegate()
                    {
                        logText = Application_Log_Communication_Text_Get();
                    };
                }
                this.Invoke(action);
            }
            else
            {
                logText = cDebugWindow.saveLogCommunication();
            }
            return logText;
        }

        private void Application_Log_ClearScreen()
        {
            cDebugWindow.cLogClearAll();
        }

        private void buttonTutorial_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Overriden function which allows for tracking USB communication: device removal (0x8004)
        /// and device arrival (0x8000).
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // The base handler runs first so the form keeps its normal message handling. Only
            // WM_DEVICECHANGE with one of the two codes is acted on; any other code is ignored,
            // and the code does not check which device changed.
            base.WndProc(ref m);
            if (m.Msg == 0x0219) // WM_DEVICECHANGE
            {
                switch ((int)m.WParam)
                {
                    case 0x8004:
                        Usb_DeviceRemoved();
                        break;
                    case 0x8000:
                        Usb_DeviceAdded();
                        break;
                }
            }
        }

        /// <summary>
        /// Acts only when Communication.Port is closed; if the port is still open, nothing happens.
        /// Background threads are closed before the question, so answering No leaves the form
        /// running without them.
        /// </summary>
        private void Usb_DeviceRemoved()
        {
            if (!Communication.Port.IsOpen) //just unplug
            {
                System_AllThread_Close();
                //end with a message to the end user to unplug and re-connect
                if (MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_USBDISCONNECT", ProgramOptions.Instance_.Culture_), "My Application", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Application.Exit();
                }
            }
        }

        private void Usb_DeviceAdded()
        {
        }

        #endregion

        #region Calibration

        /// <summary>
        /// Off the UI thread, it marshals Application_WindowData_Refresh and returns without
        /// filling the labels here. On the UI thread, temperature constants go through decimal
        /// before E3 formatting, so 123.456 shows as "1.235E+002".
        /// </summary>
        private void Application_UpdateCalibConstants()
        {
            MethodInvoker action = delegate { Application_WindowData_Refresh(); };
            if (this.InvokeRequired)
            {
                this.Invoke(action);
                return;
            }

            // A first constant of 0, of uint.MaxValue (as a float) or NaN (erased) is treated as no calibration.
            // Only element 0 is tested; elements 1 to 3 are shown whatever they hold.
            if (currentWeetag != null && currentWeetag.Calibration.TemperatureConstant[0] != 0.0f && currentWeetag.Calibration.TemperatureConstant[0] != (float)uint.MaxValue && !float.IsNaN(currentWeetag.Calibration.TemperatureConstant[0]))                
            {
                this.labelFixT1.Text = string.Format("{0:E3}", (decimal)currentWeetag.Calibration.TemperatureConstant[0] );
                this.labelFixT2.Text = string.Format("{0:E3}", (decimal)currentWeetag.Calibration.TemperatureConstant[1] );
                this.labelFixT3.Text = string.Format("{0:E3}", (decimal)currentWeetag.Calibration.TemperatureConstant[2] );
                this.labelFixT4.Text = string.Format("{0:E3}", (decimal)currentWeetag.Calibration.TemperatureConstant[3] );
            }
            else
            {
                this.labelFixT1.Text = "N/A";
                this.labelFixT2.Text = "N/A";
                this.labelFixT3.Text = "N/A";
                this.labelFixT4.Text = "N/A";
            }

            // The pressure test checks 0 and uint.MaxValue but not NaN. When it passes, all nine
            // constants are shown and richTextBoxCalibData gets calibData. When it fails, the
            // labels show N/A and the rich text box keeps whatever it held.
            if (currentWeetag != null && currentWeetag.Calibration.PressureConstant[0] != 0.0f && currentWeetag.Calibration.PressureConstant[0] != (float)uint.MaxValue)
            {
                this.labelFixP1.Text = string.Format("{0:E3}", currentWeetag.Calibration.PressureConstant[0]);
                this.labelFixP2.Text = string.Format("{0:E3}", currentWeetag.Calibration.PressureConstant[1]);
                this.labelFixP3.Text = string.Format("{0:E3}", currentWeetag.Calibration.PressureConstant[2]);
                this.labelFixP4.Text = string.Format("{0:E3}", currentWeetag.Calibration.PressureConstant[3]);
                this.labelFixP5.Text = string.Format("{0:E3}", currentWeetag.Calibration.PressureConstant[4]);
                this.labelFixP6.Text = string.Format("{0:E3}", currentWeetag.Calibration.PressureConstant[5]);
                this.labelFixP7.Text = string.Format("{0:E3}", currentWeetag.Calibration.PressureConstant[6]);
                this.labelFixP8.Text = string.Format("{0:E3}", currentWeetag.Calibration.PressureConstant[7]);
                this.labelFixP9.Text = string.Format("{0:E3}", currentWeetag.Calibration.PressureConstant[8]);
                this.richTextBoxCalibData.Text = calibData;
            }
            else
            {
                this.labelFixP1.Text = "N/A";
                this.labelFixP2.Text = "N/A";
                this.labelFixP3.Text = "N/A";
                this.labelFixP4.Text = "N/A";
                this.labelFixP5.Text = "N/A";
                this.labelFixP6.Text = "N/A";
                this.labelFixP7.Text = "N/A";
                this.labelFixP8.Text = "N/A";
                this.labelFixP9.Text = "N/A";
            }
        }

        /// <summary>
        /// Blanks all thirteen constant labels and the calibration text box. Like the update, off
        /// the UI thread it marshals Application_WindowData_Refresh and returns without blanking
        /// them.
        /// </summary>
        private void Application_ClearCalibConstants()
        {
            MethodInvoker action = delegate { Application_WindowData_Refresh(); };
            if (this.InvokeRequired)
            {
                this.Invoke(action);
                return;
            }

            this.labelFixT1.Text = "";
            this.labelFixT2.Text = "";
            this.labelFixT3.Text = "";
            this.labelFixT4.Text = "";
            this.labelFixP1.Text = "";
            this.labelFixP2.Text = "";
            this.labelFixP3.Text = "";
            this.labelFixP4.Text = "";
            this.labelFixP5.Text = "";
            this.labelFixP6.Text = "";
            this.labelFixP7.Text = "";
            this.labelFixP8.Text = "";
            this.labelFixP9.Text = "";
            this.richTextBoxCalibData.Text = "";
        }

        /// <summary>
        /// Returns the nine pressure pickers P1 to P9 when the flag is set, otherwise the four
        /// temperature pickers T1 to T4, matching the nine pressure and four temperature constant
        /// labels. getUserTimes returns the time pickers in the same order, so position i in both
        /// lists belongs to the same numbered entry.
        /// </summary>
        private void getUserDates(out List<DateTimePicker> userDate_, bool _checkBoxPressureCalibration)
        {
            userDate_ = new List<DateTimePicker>();
            userDate_.Clear();
            if (_checkBoxPressureCalibration)
            {
                userDate_.Add(this.dateTimePickerDateP1);
                userDate_.Add(this.dateTimePickerDateP2);
                userDate_.Add(this.dateTimePickerDateP3);
                userDate_.Add(this.dateTimePickerDateP4);
                userDate_.Add(this.dateTimePickerDateP5);
                userDate_.Add(this.dateTimePickerDateP6);
                userDate_.Add(this.dateTimePickerDateP7);
                userDate_.Add(this.dateTimePickerDateP8);
                userDate_.Add(this.dateTimePickerDateP9);
            }
            else
            {
                userDate_.Add(this.dateTimePickerDateT1);
                userDate_.Add(this.dateTimePickerDateT2);
                userDate_.Add(this.dateTimePickerDateT3);
                userDate_.Add(this.dateTimePickerDateT4);
            }
        }

        private void getUserTimes(out List<DateTimePicker> userTime_, bool _checkBoxPressureCalibration)
        {
            userTime_ = new List<DateTimePicker>();
            userTime_.Clear();
            if (_checkBoxPressureCalibration)
            {
                userTime_.Add(this.dateTimePickerTimeP1);
                userTime_.Add(this.dateTimePickerTimeP2);
                userTime_.Add(this.dateTimePickerTimeP3);
                userTime_.Add(this.dateTimePickerTimeP4);
                userTime_.Add(this.dateTimePickerTimeP5);
                userTime_.Add(this.dateTimePickerTimeP6);
                userTime_.Add(this.dateTimePickerTimeP7);
                userTime_.Add(this.dateTimePickerTimeP8);
                userTime_.Add(this.dateTimePickerTimeP9);
            }
            else
            {
                userTime_.Add(this.dateTimePickerTimeT1);
                userTime_.Add(this.dateTimePickerTimeT2);
                userTime_.Add(this.dateTimePickerTimeT3);
                userTime_.Add(this.dateTimePickerTimeT4);
            }
        }

        /// <summary>
        /// Reads the text box as hexadecimal, adds one and writes it back as uppercase hex without
        /// padding, so "00FF" becomes "100" and "9" becomes "A". ulong.Parse throws if the text is
        /// empty or holds a non-hex character, leaving the box unchanged.
        /// </summary>
        private void txtCalibration_PitTagID_Increment()
        {
            ulong onlyID = ulong.Parse(txtCalibration_PitTagID.Text, NumberStyles.HexNumber);
            onlyID++;

            txtCalibration_PitTagID.Text = String.Format("{0:X}", onlyID);
        }
        #endregion
        /// <summary>
        /// Fits a line through one calibration point with a fixed slope. The offset is the measured
        /// voltage minus slope times counts, and the shutdown threshold in counts is (shutdown
        /// voltage minus offset) divided by the slope. Example: 3.0 at 1000 counts gives offset 3.0
        /// - 2.53 = 0.47, and a 2.5 shutdown gives (2.5 - 0.47) / 0.00253, about 802.4 counts.
        /// Returns slope, offset and shutdown counts in that order.
        /// </summary>
        private float[] Service_Calibration_GetBatteryCalib(float batteryVoltageCalibX, float batteryVoltageShutdown, ushort batteryCTS)
        {
            
            float batteryConvParam = 0.00253f;
            float batteryCalibY = (float)(batteryVoltageCalibX - batteryConvParam * batteryCTS); //batteryN=slope*N - V0 > V0 = batteryN - slope*N
            
            float batteryCTSShutdown = (float)((batteryVoltageShutdown - batteryCalibY) / batteryConvParam);            

            return new float[]{batteryConvParam, batteryCalibY, batteryCTSShutdown};      
        }

        private void Thread_DownloadAfterCalibration()
        {

            // RunWorkerAsync throws InvalidOperationException if the worker is still busy from an
            // earlier start.
            backgroundWorkerDownloadAfterCalibration.RunWorkerAsync();
        }
    }
}
