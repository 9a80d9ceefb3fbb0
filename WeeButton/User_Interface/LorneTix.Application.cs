/*
 * Drives the main window: hover images and clicks on its buttons, switching between the mission,
 * status, download and calibration panels, locking the controls while background workers run, and
 * writing communication feedback text. Stop and Download clicks call Lock and then start a
 * BackgroundWorker. Worker completion, timer ticks and the strobe timer update the window
 * afterwards, and methods that can be reached from a worker thread re-enter themselves on the UI
 * thread through Invoke. The user's name, organization and email are kept in a binary file as a
 * three-string list: System_UserInfo_Load reads it and System_UserInfo_Save writes it, both in the
 * same order. Shared flags (flag_Busy, flag_ProgramInit, flag_Strobe, flag_pittag) link the worker
 * handlers to the timer ticks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using WeeButton.Weetag;
using WeeButton.Commands;
using System.Threading;

namespace WeeButton.User_Interface
{

    public partial class LorneTix : Form
    {
        //Application Buttons & Sub-Panels
        //Click Buttons
        private void Application_Controls_Mission_MouseLeave(object sender, EventArgs e)
        {
            // While the Mission panel is open, the button keeps its selected image after the
            // pointer leaves, so it marks the current page.
            if (panelMission.Visible == true)
            {
                buttonMission.BackgroundImage = Properties.Resources.Bouton_Mission_Selected;
            }
            else
            {
                buttonMission.BackgroundImage = Properties.Resources.Bouton_Mission;
            }
        }
        private void Application_Controls_Mission_Click(object sender, EventArgs e)
        {
            //Change the panel to the Mission page
            Application_Controls_Panel_Select(panelMission);
            // Logs the page change only after the panel has switched, so the log follows the
            // visible page.
            cDebugWindow.logWindowPageChange("Init Mission");
        }

        private void Application_Controls_Stop_MouseEnter(object sender, EventArgs e)
        {
            buttonStop.BackgroundImage = Properties.Resources.Bouton_Stop_Selected;
        }

        private void Application_Controls_Stop_MouseLeave(object sender, EventArgs e)
        {
            buttonStop.BackgroundImage = Properties.Resources.Bouton_Stop;
        }
        private void Application_Controls_Stop_Click(object sender, EventArgs e)
        {
            // Both branches lock the controls and start the stop worker; the only difference is
            // that a status panel that is already open is not selected again.
            if (panelStatus.Visible == false)
            {
                //Change the panel to the status page
                Application_Controls_Panel_Select(panelStatus);
                // Lock runs before the worker starts so the buttons are disabled while it works;
                // RunWorkerAsync throws if this same worker is still busy.
                cDebugWindow.logWindowPageChange("Stop Mission");
                //Program Model
                Lock();
                //Launch Thread
                backgroundWorkerStopMission.RunWorkerAsync(new Action(Thread_StopMission));
            }
            else
            {
                cDebugWindow.logWindowPageChange("Stop Mission");
                //Program Model
                Lock();
                //Launch Thread
                backgroundWorkerStopMission.RunWorkerAsync(new Action(Thread_StopMission));
            }
        }

        private void Application_Controls_Download_MouseEnter(object sender, EventArgs e)
        {
            // Entering always shows the selected image; MouseLeave then decides between the
            // selected and plain image from the panel's visibility.
            buttonDownload.BackgroundImage = Properties.Resources.Bouton_Download_Selected;
        }
        private void Application_Controls_Download_MouseLeave(object sender, EventArgs e)
        {
            if (panelDownload.Visible == true)
            {
                buttonDownload.BackgroundImage = Properties.Resources.Bouton_Download_Selected;
            }
            else
            {
                buttonDownload.BackgroundImage = Properties.Resources.Bouton_Download;
            }
        }

        private void Application_Controls_Download_Click(object sender, EventArgs e)
        {
            // The panel is selected only if it is hidden, but the logging, locking and download
            // start below run on every click.
            if (panelDownload.Visible == false)
            {
                //Change the panel to the download page
                Application_Controls_Panel_Select(panelDownload);
            }
            // Thread_Download is passed as the worker's argument, and the worker's DoWork handler
            // receives it through e.Argument.
            cDebugWindow.logWindowPageChange("Download Data");
            //Lock the user controls
            Lock();
            //Launch Thread
            backgroundWorkerDownload.RunWorkerAsync(new Action(Thread_Download));

        }

        private void Application_Download_Texte_MouseEnter(object sender, EventArgs e)
        {
            buttonTxt.BackgroundImage = Properties.Resources.Bouton_ExportText_Selected;
        }
        private void Application_Download_Texte_MouseLeave(object sender, EventArgs e)
        {
            buttonTxt.BackgroundImage = Properties.Resources.Bouton_ExportText;
        }

        private void Application_Download_Excel_MouseEnter(object sender, EventArgs e)
        {
            buttonXls.BackgroundImage = Properties.Resources.Bouton_ExportExcel_Selected;
        }
        private void Application_Download_Excel_MouseLeave(object sender, EventArgs e)
        {
            buttonXls.BackgroundImage = Properties.Resources.Bouton_ExportExcel;
        }

        private void buttonMinimize_Click(object sender, EventArgs e)
        {
            // Only minimizes the window; every timer and worker keeps running.
            this.WindowState = FormWindowState.Minimized;
        }
        private void buttonMinimize_MouseEnter(object sender, EventArgs e)
        {
            buttonMinimize.BackgroundImage = Properties.Resources.Bouton_Controles_fenetre_Reduire_Selected;
        }

        private void buttonMinimize_MouseLeave(object sender, EventArgs e)
        {
            buttonMinimize.BackgroundImage = Properties.Resources.Bouton_Controles_fenetre_Reduire;
        }
        private void Application_Close_Click(object sender, EventArgs e)
        {
            // Closing the form goes through the normal FormClosing and FormClosed events.
            this.Close();
        }
        private void Application_Close_MouseEnter(object sender, EventArgs e)
        {
            buttonClose.BackgroundImage = Properties.Resources.Bouton_Controles_fenetre_Fermer_Selected;
        }
        private void Application_Close_MouseLeave(object sender, EventArgs e)
        {
            buttonClose.BackgroundImage = Properties.Resources.Bouton_Controles_fenetre_Fermer;
        }

        //Right-Side Controller Functions
        private void RightSide_Hide()
        {
            // Called from a worker thread, the method re-enters itself on the UI thread through a
            // blocking Invoke, because WinForms controls may only be changed on the thread that
            // created them.
            if (this.InvokeRequired)
            {
                MethodInvoker d = () => { RightSide_Hide(); };
                this.Invoke((Delegate)d);
            }
            else
            {
                this.panelMission.Visible = false;
                this.panelStatus.Visible = false;
                // The battery picture and its count label stay visible while the mission, status
                // and download controls are hidden.
                pictureBoxBattery.Visible = true;
                lblBatteryLevelCOUNT.Visible = true;
                this.buttonMission.Visible = false;
                this.buttonStop.Visible = false;
                this.buttonDownload.Visible = false;
                panelInfoWeetagSUB.Visible = false;
                this.panelDownload.Visible = false;
            }
        }
        private void RightSide_Show()
        {
            if (this.InvokeRequired)
            {
                MethodInvoker d = () => { RightSide_Show(); };
                this.Invoke((Delegate)d);
            }
            else
            {
                // While calibration is open, the mission, stop and download buttons stay hidden;
                // Application_Calibration_Click hides them and
                // Application_Controls_Calibration_Close brings them back.
                if(panelCalibration.Visible == false)
                {
                    this.buttonMission.Visible = true;
                    this.buttonStop.Visible = true;
                    this.buttonDownload.Visible = true;
                    panelInfoWeetagSUB.Visible = true;
                }
                
            }
        }

        //Window Buttons
        private void ButtonAll_Lock()
        {
            // Invoke is synchronous, so every control is disabled before a worker-thread caller
            // continues.
            if (this.InvokeRequired)
            {
                MethodInvoker d = () => { ButtonAll_Lock(); };
                this.Invoke((Delegate)d);
            }
            else
            {
                // Each button gets its disabled image together with Enabled = false, so the look
                // matches the state; ButtonAll_Unlock reverses every line in the same way.
                this.panelMission.Enabled = false;
                buttonInitiateMission.Enabled = false;
                buttonInitiateMission.BackgroundImage = Properties.Resources.Bouton_LaunchMission_Disabled;
                this.panelStatus.Enabled = false;
                this.panelDownload.Enabled = false;
                panelCalibration.Enabled = false;
                this.dataGridViewWeetag.Enabled = false;
                this.pictureBoxBattery.Enabled = false;
                this.buttonMission.Enabled = false;
                this.buttonMission.BackgroundImage = Properties.Resources.Bouton_Mission_Disabled;
                this.buttonStop.Enabled = false;
                this.buttonStop.BackgroundImage = Properties.Resources.Bouton_Stop_Disabled;
                this.buttonDownload.Enabled = false;
                this.buttonDownload.BackgroundImage = Properties.Resources.Bouton_Download_Disabled;
                this.buttonXls.Enabled = false;
                this.buttonXls.BackgroundImage = Properties.Resources.Bouton_ExportExcel_Disabled;
                this.buttonTxt.Enabled = false;
                this.buttonTxt.BackgroundImage = Properties.Resources.Bouton_ExportText_Disabled;
            }
        }

        private void ButtonAll_Unlock()
        {
            // Like ButtonAll_Lock, this re-enters on the UI thread when a worker calls it.
            if (this.InvokeRequired)
            {
                MethodInvoker d = () => { ButtonAll_Unlock(); };
                this.Invoke((Delegate)d);
            }
            else
            {
                // Every button is re-enabled and gets its plain image back, including any whose
                // panel is open, so selected images are not restored here.
                this.panelMission.Enabled = true;
                buttonInitiateMission.Enabled = true;
                buttonInitiateMission.BackgroundImage = Properties.Resources.Bouton_LaunchMission;
                this.panelStatus.Enabled = true;
                this.panelDownload.Enabled = true;
                panelCalibration.Enabled = true;
                this.dataGridViewWeetag.Enabled = true;
                this.pictureBoxBattery.Enabled = true;
                this.buttonMission.Enabled = true;
                this.buttonMission.BackgroundImage = Properties.Resources.Bouton_Mission;
                this.buttonStop.Enabled = true;
                this.buttonStop.BackgroundImage = Properties.Resources.Bouton_Stop;
                this.buttonDownload.Enabled = true;
                this.buttonDownload.BackgroundImage = Properties.Resources.Bouton_Download;
                this.buttonXls.Enabled = true;
                this.buttonXls.BackgroundImage = Properties.Resources.Bouton_ExportExcel;
                this.buttonTxt.Enabled = true;
                this.buttonTxt.BackgroundImage = Properties.Resources.Bouton_ExportText;
            }
        }


        //Window Feedback
        public void Application_WindowFeedBack_Set(byte step, Boolean Status = true)
        {
            //Invoke on the main class from the worker thread!
            if (this.InvokeRequired)
            {
                // The step and Status values are captured by the lambda, so the call repeats with
                // the same arguments on the UI thread.
                MethodInvoker d = () => { Application_WindowFeedBack_Set(step, Status); };
                this.Invoke((Delegate)d);
            }
            else
            {
                // With no current tag, the feedback box is emptied and nothing else is written.
                if (currentWeetag != null)
                {
                    // Step 0 also resets the tag's grid status cell to "-" before the text is
                    // rebuilt.
                    if (step == 0)
                    {
                        Application_Data_Grid_Status_Set(currentWeetag, "-");
                    }
                    // SetText replaces the box's contents, and every later line is appended, so
                    // each call rebuilds the text from the tag ID down.
                    Application_WindowFeedBack_SetText(Session_GetCurrentWeeTagID() + "\r\n");
                    // Only the HF and RF link types write a frequency line; any other
                    // Communication.Type writes none.
                    if (Communication.Type == TypeComm_SansFil.HF)
                    {
                        Application_WindowFeedBack_AppendText(Communication.Type + " : 134.2 kHz\r\n");
                    }
                    if (Communication.Type == TypeComm_SansFil.RF)
                    {
                        Application_WindowFeedBack_AppendText(Communication.Type + " : 2.4 GHz\r\n");
                    }
                    // Step 1 means the link result is known. Example: step 1 with Status false
                    // writes "Communication : FAIL" in red; step 2 with Status false still writes
                    // "OK" here, because step > 1 means the link already worked.
                    if (step >= 1)
                    {
                        Application_WindowFeedBack_AppendText("\r\nCommunication : ");
                        // For a later step, the communication line counts as passed whatever
                        // Status is.
                        if (Status == true || (step > 1))
                        {
                            Application_WindowFeedBack_AppendText("OK \r\n");
                        }
                        else
                        {
                            Application_WindowFeedBack_AppendText("FAIL \r\n", Color.Red);
                        }
                    }
                    if (step >= 2)
                    {
                        // Shows the command's progress, such as "Step : 3/5 : ", taken from
                        // Command.Step and Command.TotalStep.
                        string step_str = "Step : " + Command.Step.ToString() + "/" + Command.TotalStep + " : ";
                        Application_WindowFeedBack_AppendText(step_str);
                        if (Status == true || (step > 2))
                        {
                            // With Status true (or step above 2), "OK" is added only once
                            // Command.Step equals TotalStep, so an unfinished step line ends with
                            // no result and no line break.
                            if (Command.Step == Command.TotalStep)
                            {
                                Application_WindowFeedBack_AppendText("OK \r\n", Color.FromArgb(151, 197, 53));
                            }
                        }
                        else
                        {
                            // Each append also sets the box's back color, so the last append
                            // decides it; a failing step leaves the box in the red tone.
                            Application_WindowFeedBack_AppendText("FAIL \r\n", Color.FromArgb(240, 74, 62));
                        }
                    }
                }
                else
                {
                    Application_WindowFeedBack_SetText("");
                }
            }
        }
        /// <summary>
        /// Does not marshal to the UI thread, so it must be called there;
        /// Application_WindowFeedBack_Set marshals before calling it.
        /// </summary>
        public void Application_WindowFeedBack_SetText(string t, Color? c = null)
        {
            CmdFeedBack.Text = t;
            // lstEtatComm's background follows the text box color, and with no color given both
            // return to the default background.
            lstEtatComm.BackColor = CmdFeedBack.BackColor = c ?? Color.FromArgb(51, 51, 51);
        }

        public void Application_WindowFeedBack_AppendText(string t, Color? c = null)
        {
            // Appends to the existing text, and it also resets the box color whenever no color is
            // passed.
            CmdFeedBack.AppendText(t);
            lstEtatComm.BackColor = CmdFeedBack.BackColor = c ?? Color.FromArgb(51, 51, 51);
        }

        public void Application_WindowFeedBack_Clear()
        {
            // Step 0 rebuilds the header and sets the grid status to "-"; the grid status is then
            // cleared for the current tag.
            Application_WindowFeedBack_Set(0, true);
            if (currentWeetag != null)
            {
                Application_Data_Grid_Status_Clear(currentWeetag);
            }
        }
        public void Application_WindowFeedBack_Done()
        {
        }
        public void Application_WindowFeedBack_Fail()
        {
            // Step 2 with Status false writes "Communication : OK" and then a step line ending in
            // a red "FAIL".
            Application_WindowFeedBack_Set(2, false);
        }

        //Window Feedback 2
        public void Application_WindowFeedBack2_Strobing()
        {
            // The strobing picture and the refresh picture swap places;
            // Application_WindowFeedBack2_Done swaps them back.
            pictureBoxStrobing.Visible = true;
            pbRefreshWeeTagList.Visible = false;
        }
        public void Application_WindowFeedBack2_SetText(string t, Color? c = null)
        {
            CmdFeedBack2.Text = t;
            CmdFeedBack2.BackColor = c ?? Color.FromArgb(51, 51, 51);
        }
        public void Application_WindowFeedBack2_Done()
        {
            // The leading spaces push the text to the right inside the box, the same way the
            // strobing text is padded.
            CmdFeedBack2.Text = "           Ready !";
            pictureBoxStrobing.Visible = false;
            pbRefreshWeeTagList.Visible = true;
        }

        //The moving checkmark image
        private void Application_CheckMarkImage_Show()
        {
            if (this.InvokeRequired)
            {
                MethodInvoker d = () => { Application_CheckMarkImage_Show(); };
                this.Invoke((Delegate)d);
            }
            else
            {
                // Places the check mark just right of the tag label, level with its top. Example:
                // label at X 100 with width 80 puts the image at X 180.
                pictureBoxRefresh.Location = new System.Drawing.Point((labelWeeTag.Location.X + labelWeeTag.Width), labelWeeTag.Location.Y);
                pictureBoxRefresh.Visible = true;
            }

        }
        private void Application_CheckMarkImage_Hide()
        {
            if (this.InvokeRequired)
            {
                MethodInvoker d = () => { Application_CheckMarkImage_Hide(); };
                this.Invoke((Delegate)d);
            }
            else
            {
                pictureBoxRefresh.Visible = false;
            }
        }

        //Web Site
        private void Application_Publicity_PictureBox_MouseClick(object sender, EventArgs e)
        {
            try
            {
                // Opens publicityHyperLink with the shell's default handler, and any exception
                // from Process.Start is swallowed so a failed open has no effect on the window.
                System.Diagnostics.Process.Start(publicityHyperLink);
            }
            catch
            {
            }
        }
        private void Application_Publicity_ChangePicture()
        {
            Random rnd = new Random();
            // Random.Next's upper bound is exclusive, so with three images choice is 0, 1 or 2.
            int choice = rnd.Next(0, fondEcran.Count());
            pictureBoxPubImages.Image = fondEcran[choice];
            pictureBoxPubImages.Refresh();
        }

        //Application Initialization
        public System.Windows.Forms.ImageList Application_LoadImageList()
        {
            // Images are keyed by the strings "100" down to "10" in steps of ten, so a caller can
            // fetch one by key, and ImageList stores every image at 96 by 24 pixels.
            return new System.Windows.Forms.ImageList()
            {
                Images =
            {
                { "100", Properties.Resources._100 },
                { "90", Properties.Resources._90 },
                { "80", Properties.Resources._80 },
                { "70", Properties.Resources._70 },
                { "60", Properties.Resources._60 },
                { "50", Properties.Resources._50 },
                { "40", Properties.Resources._40 },
                { "30", Properties.Resources._30 },
                { "20", Properties.Resources._20 },
                { "10", Properties.Resources._10 },
                },
                ImageSize = new System.Drawing.Size(96, 24)
            };
        }


        //Calibration
        public void Application_Calibration_Click(object sender, EventArgs e)
        {
            // The mission, download and stop buttons and the publicity image are hidden while
            // calibration is shown; closing calibration restores only the three buttons.
            Application_Controls_Panel_Select(panelCalibration);
            buttonMission.Visible = false;
            buttonDownload.Visible = false;
            buttonStop.Visible = false;
            pictureBoxPubImages.Visible = false;
            panelCalibData.Visible = true;
            // Refreshes the calibration constants each time the panel opens, so the values shown
            // are current.
            Application_UpdateCalibConstants();
        }
        private void Application_Controls_Calibration_Close(object sender, EventArgs e)
        {
            //Change the panel back to the default mission page
            Application_Controls_Panel_Select(panelInfoWeeTag);
            buttonMission.Visible = true;
            buttonDownload.Visible = true;
            buttonStop.Visible = true;
        }

        //---------------------------//
        //--- System - Timer Controller---//
        //---------------------------//
        private void System_Timer_Start()
        {
            //Start internal timer
            this.timerChangePub.Enabled = true;
            // Both timers are switched together; System_Timer_Stop turns both off.
            this.timerRefreshClock.Enabled = true;
        }
        private void System_Timer_Stop()
        {
            //Stop internal timer
            this.timerChangePub.Enabled = false;
            this.timerRefreshClock.Enabled = false;
        }

        private void System_timerRefreshClock_Tick(object sender, EventArgs e)
        {
            // Runs on every tick, before the tag checks below.
            Application_Calibration_LabelTimer_UpdateClock();
            // Tags are listed but none is selected: the prompt is shown and everything is locked,
            // then the grid is re-enabled. That must come after ButtonAll_Lock, which disables the
            // grid, or the user could not pick a tag.
            if (currentWeetag == null && weetagList_.Count != 0)
            {
                labelWeeTag.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("LORNETIX_SELECT_WEETAG", ProgramOptions.Instance_.Culture_);
                ButtonAll_Lock();
                dataGridViewWeetag.Enabled = true;
            }

            // flag_ProgramInit is set only when the first tag search completes
            // (Thread_AutoWeeID_Completed), so an empty list is not shown as "no tag" before that
            // search has run.
            if ((weetagList_.Count == 0) && (flag_ProgramInit == true))
            {
                labelWeeTag.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("LORNETIX_NO_WEETAG", ProgramOptions.Instance_.Culture_);
                RightSide_Hide();
                this.Application_CheckMarkImage_Hide();
                // Resets the feedback box and list background to the default color and empties the
                // text, so no result from an earlier tag remains.
                lstEtatComm.BackColor = CmdFeedBack.BackColor = Color.FromArgb(51, 51, 51);
                CmdFeedBack.Text = string.Empty;
            }

            // The start value is compared with DateTime.Now.Ticks. When it lies in the past, both
            // pickers are moved to the present on every tick, so a mission start earlier than now
            // is not left selected.
            if (Service_Mission_StartTimeDate_Get() < DateTime.Now.Ticks)
            {
                MethodInvoker xx = () => { dateTimePickerClock.Value = DateTime.Now; };
                this.Invoke((Delegate)xx);
                MethodInvoker xy = () => { dateTimePickerCalendar.Value = DateTime.Now; };
                this.Invoke((Delegate)xy);
            }
        }

        private void System_timerChangePub_Tick(object sender, EventArgs e)
        {
            Application_Publicity_ChangePicture();
        }

        //---------------------------//
        //--- System - Program Controller---//
        //---------------------------//
        private Boolean System_Program_isBusy()
        {
            // flag_Busy is set from the worker thread in Thread_AutoWeeID_DoWork and cleared in
            // its completion handler.
            return flag_Busy;
        }
        private void System_Program_Busy()
        {
            flag_Busy = true;
        }
        private void System_Program_Ok()
        {
            flag_Busy = false;
        }

        //---------------------------//
        //--- Program - Lock ---//
        //---------------------------//
        private void Lock()
        {
            // Disables the window's controls and then applies the session's own lock; UnLock
            // undoes both in the same order.
            ButtonAll_Lock();
            Session_WeeID_Lock();
        }
        private void UnLock()
        {
            ButtonAll_Unlock();
            Session_WeeID_Unlock();
        }

        //---------------------------------//
        //  ----- User Information ----- //
        //---------------------------------//
        private static string ProgramFiles()
        {
            // An 8-byte IntPtr means a 64-bit process, and PROCESSOR_ARCHITEW6432 is set only for
            // a 32-bit process on 64-bit Windows. Either case returns the x86 Program Files
            // folder, and a 32-bit process on 32-bit Windows gets the plain one.
            if (8 == IntPtr.Size
                || (!String.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"))))
            {
                return Environment.GetEnvironmentVariable("ProgramFiles(x86)");
            }

            return Environment.GetEnvironmentVariable("ProgramFiles");
        }

        private Boolean System_UserInfo_FileExist()
        {
            return Export_Bin_FileExist(UserInfoFolder, UserInfoFileName);
        }
        private void System_UserInfo_New()
        {
            // The welcome form is recreated if it was disposed, for example by
            // System_UserInfo_Load or System_UserInfo_Save.
            if (wUserInfo.IsDisposed) wUserInfo = new WelcomeAndUserInfo();
            // Gives the form a reference to this window so it can call back into it.
            wUserInfo.cWeebutton = this;
            wUserInfo.Show();
        }
        public void System_UserInfo_Save()
        {
            string folder = UserInfoFolder;
            string fileName = UserInfoFileName;
            List<string> userInfo = new List<string>();

            userInfo.Clear();
            // An open welcome form means first entry: its values are taken and a new-client mail
            // is sent. Otherwise the user info form's values are used, but only if one of the
            // three fields changed; with no change, or neither form alive, nothing is written.
            if (!wUserInfo.IsDisposed)
            {
                // The fields are set before mailing because Export_Email_Send copies UserName,
                // UserOrganization and UserEmail into the mail header.
                this.UserName = wUserInfo.GetName();
                this.UserOrganization = wUserInfo.GetOrganization();
                this.UserEmail = wUserInfo.GetEmail();
                // Failures that are thrown at once are ignored so saving continues; SendAsync
                // reports delivery errors through its SendCompleted event rather than by throwing
                // here.
                try
                {
                    Export_Email_Send("New Client Info", "has installed WeeButton v: V12 R068", "", null);
                }
                catch
                {
                }
            }
            else if (!UserInfo.IsDisposed)
            {
                // Compares the form's stored u-fields with the values now typed in; the change
                // mail carries the stored ones as "Old information".
                if ((this.UserInfo.uName != this.UserInfo.GetName()) || (this.UserInfo.uOrganization != this.UserInfo.GetOrganization()) || (this.UserInfo.uEmail != this.UserInfo.GetEmail()))
                {
                    this.UserName = this.UserInfo.GetName();
                    this.UserOrganization = this.UserInfo.GetOrganization();
                    this.UserEmail = this.UserInfo.GetEmail();
                    try
                    {
                        Export_Email_Send("Client Info change", "has changed User Information in WeeButton v: V12 R068", "Old information\n" + UserInfo.uName + "\n" + UserInfo.uOrganization + "\n" + UserInfo.uEmail, null);
                    }
                    catch
                    {
                    }
                }
                else return;
            }
            else return;
            
            // The folder is created first and any old file is removed, then the list is written in
            // the order name, organization, email, which is the order System_UserInfo_Load reads
            // back by index.
            Export_Bin_PathCreate(folder);
            if (Export_Bin_FileExist(folder, fileName) == true)
            {
                Export_Bin_FileErase(folder, fileName);
            }
            userInfo.Add(this.UserName);
            userInfo.Add(this.UserOrganization);
            userInfo.Add(this.UserEmail);
            Export_Bin_SaveProcess(userInfo, folder, fileName);

            //Clean
            if (!this.UserInfo.IsDisposed) UserInfo.Dispose();
            // Both forms are disposed once saved, so a later call returns early unless one has
            // been recreated.
            if (!wUserInfo.IsDisposed) wUserInfo.Dispose();

        }
        private void System_UserInfo_Load()
        {
            string folder = UserInfoFolder;
            string fileName = UserInfoFileName;
            List<string> userInfoLoaded = new List<string>();
            //try to performe export function if file exist
            if (Export_Bin_FileExist(folder, fileName))
            {
                // Reads the three strings by position, 0 to 2, matching the order
                // System_UserInfo_Save writes; a list shorter than three throws
                // ArgumentOutOfRangeException.
                userInfoLoaded = Export_Bin_LoadProcess(folder, fileName);
                UserName = userInfoLoaded[0];
                UserOrganization = userInfoLoaded[1];
                UserEmail = userInfoLoaded[2];
                // Disposing the welcome form sends a later System_UserInfo_Save to the user info
                // form branch instead.
                wUserInfo.Dispose();
            }
        }

        //Close all thread
        private void System_AllThread_Close()
        {
            // CancelAsync only asks a worker to stop, and DoWork must check CancellationPending
            // itself. It throws when the worker doesn't support cancellation, and the catch then
            // ends the sequence at that worker.
            try
            {
                if (backgroundWorkerAutoWeeID.IsBusy)
                    backgroundWorkerAutoWeeID.CancelAsync();
                if (backgroundWorkerStopMission.IsBusy)
                    backgroundWorkerStopMission.CancelAsync();
                if (backgroundWorkerInitMission.IsBusy)
                    backgroundWorkerInitMission.CancelAsync();
                if (backgroundWorkerWeeTagSelect.IsBusy)
                    backgroundWorkerWeeTagSelect.CancelAsync();
                if (backgroundWorkerDownload.IsBusy)
                    backgroundWorkerDownload.CancelAsync();
                if (backgroundWorkerErrReport.IsBusy)
                    backgroundWorkerErrReport.CancelAsync();
                if (backgroundWorkerTutorial.IsBusy)
                    backgroundWorkerTutorial.CancelAsync();
                if (backgroundWorkerAll.IsBusy)
                    backgroundWorkerAll.CancelAsync();
                if (backgroundWorkerExportXLS.IsBusy)
                    backgroundWorkerExportXLS.CancelAsync();
                if (backgroundWorkerExportTXT.IsBusy)
                    backgroundWorkerExportTXT.CancelAsync();
                if (backgroundWorkerLogSave.IsBusy)
                    backgroundWorkerLogSave.CancelAsync();
                if (backgroundWorkerLogAdd.IsBusy)
                    backgroundWorkerLogAdd.CancelAsync();

            }
            catch
            {
            }
        }
        //-------------//
        //--- SYSTEM ---//
        //-------------//
        //File Exist
        private bool System_ExistFile(string path, string fileName)
        {
            // Combines the folder and file name with Path.Combine; unlike Export_Bin_FileExist, it
            // does not add the program folder.
            return System.IO.File.Exists(System.IO.Path.Combine(path, fileName));
        }
        //Table comparaison
        public Boolean System_IsEqual(Byte[] A, Byte[] B, Int32 NbrByte)
        {
            // The result starts true and becomes false on the first mismatch, and the loop still
            // reads all NbrByte entries. Example: {1,2,3} and {1,2,4} give true for NbrByte 2 and
            // false for 3, and NbrByte 0 gives true.
            Boolean res = false;

            res = true;
            // Both arrays must hold at least NbrByte bytes, or indexing throws
            // IndexOutOfRangeException.
            for (Int32 i = 0x00; i < NbrByte; i++)
            {
                if (A[i] != B[i]) res = false;
            }

            return res;
        }


        //----------------//
        //--- EXPORT - E-mail ---//
        //----------------//
        public void Export_Email_Send(string emailName, string subject, string body, List<string> pathNfileName)
        {
            // The body starts with a block naming the sender from the current UserName,
            // UserOrganization and UserEmail fields and the subject, and the given body follows
            // it.
            string contents = "******** Sender info ********\nName :         " + UserName + "\nOrganization : " + UserOrganization + "\nEmail :        " + UserEmail + "\nObject :       " + subject + "\n*****************************\n\n\n" + body;

            System.Net.Mail.SmtpClient SMTP = new System.Net.Mail.SmtpClient();

            // The mail account comes from the program's settings (WeeButton.exe.config).
            string sender = System.Configuration.ConfigurationManager.AppSettings["MailSender"];
            string receiver = "debug@mailer.example";
            // The account name and password are read from the application settings keys MailSender
            // and MailPassword; a missing key yields null.
            string password = System.Configuration.ConfigurationManager.AppSettings["MailPassword"];

            System.Net.NetworkCredential networkCredentials = new System.Net.NetworkCredential(sender, password);

            System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage(sender, receiver, emailName, contents);

            System.Net.Mail.MailAddress addresss = new System.Net.Mail.MailAddress(sender);

            SMTP.Host = @"mail.mailer.example";
            // Port 587 with EnableSsl makes SmtpClient upgrade the connection with STARTTLS before
            // sending credentials.
            SMTP.Port = 587;
            SMTP.EnableSsl = true;
            SMTP.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
            SMTP.UseDefaultCredentials = false;
            SMTP.Credentials = networkCredentials;
            // Timeout is in milliseconds, so 300000 is five minutes.
            SMTP.Timeout = 300000;
            message.IsBodyHtml = false;
            // A null list sends no attachments; otherwise each path becomes one attachment, and a
            // missing file throws while the attachment is built.
            if (pathNfileName != null)
            {
                for(int it = 0; it < pathNfileName.Count; it++)
                {
                    message.Attachments.Add(new System.Net.Mail.Attachment(pathNfileName[it]));
                }
            }
            // SendAsync returns before delivery; the true is only the user token given to the
            // SendCompleted handler.
            SMTP.SendAsync(message, true);
        }
        //----------------//
        //--- EXPORT - BIN ---//
        //----------------//
        //Export function
        private void Export_Bin_SaveProcess(List<string> userInfo, string folder, string fileName)
        {
            // Paths are relative to the executable's folder, as in the other Export_Bin helpers.
            string path = System.IO.Path.Combine(this.Service_ProgramPath_Get(), folder);
            string fileNameAndPath = System.IO.Path.Combine(path, fileName);
            // FileMode.Create overwrites an existing file, so the earlier erase is not needed for
            // the write itself.
            using (System.IO.Stream stream = System.IO.File.Open(fileNameAndPath, System.IO.FileMode.Create))
            {
                var bformatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                bformatter.Serialize(stream, userInfo);
            }
        }
        private List<string> Export_Bin_LoadProcess(string folder, string fileName)
        {
            string path = System.IO.Path.Combine(this.Service_ProgramPath_Get(), folder);
            string fileNameAndPath = System.IO.Path.Combine(path, fileName);
            // FileMode.Open throws if the file is missing, so callers check Export_Bin_FileExist
            // first.
            using (System.IO.Stream stream = System.IO.File.Open(fileNameAndPath, System.IO.FileMode.Open))
            {
                var bformatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // The binder limits the types the formatter may build while reading this file.
                bformatter.Binder = new UserInfoBinder();
                return (List<string>)bformatter.Deserialize(stream);
            }
        }
        //Only the types of the user information list may be read back
        private sealed class UserInfoBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Matches on the full type name only and ignores the assembly name. The list, string
            /// and string array are accepted, the array covering the list's inner storage, and any
            /// other name throws SerializationException so deserialization stops.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(List<string>).FullName) return typeof(List<string>);
                if (typeName == typeof(string).FullName) return typeof(string);
                if (typeName == typeof(string[]).FullName) return typeof(string[]);
                throw new System.Runtime.Serialization.SerializationException("Unexpected type in user information file: " + typeName);
            }
        }
        //Sub Function
        private Boolean Export_Bin_FileExist(string folder, string fileName)
        {
            // Returns false if either the folder or the file is missing.
            string path = System.IO.Path.Combine(this.Service_ProgramPath_Get(), folder);
            string fileNameAndPath = System.IO.Path.Combine(path, fileName);
            if ((!System.IO.Directory.Exists(path)) || (!System.IO.File.Exists(fileNameAndPath)))
            {
                return false;
            }
            return true;
        }
        private void Export_Bin_PathCreate(string folder)
        {
            //Search path regardless if file exist or not
            string path = System.IO.Path.Combine(this.Service_ProgramPath_Get(), folder);

            // The trailing backslash makes FileInfo.Directory the folder itself rather than its
            // parent. Example: appDir\folder\ gives folder, while appDir\folder would give appDir.
            path = path + "\\";
            System.IO.FileInfo fi = new System.IO.FileInfo(path);
            try
            {
                // Directory.Create does nothing if the folder already exists, and any other
                // failure is ignored.
                fi.Directory.Create(); // Creating directory if it not exist
            }
            catch
            {
            }
        }
        private void Export_Bin_FileErase(string folder, string fileName)
        {
            string path = System.IO.Path.Combine(this.Service_ProgramPath_Get(), folder);
            string fileNameAndPath = System.IO.Path.Combine(path, fileName);

            try
            {
                // File.Delete does not throw for a missing file, and other errors are ignored
                // here.
                System.IO.File.Delete(fileNameAndPath);
            }
            catch
            {
            }
        }

        //-------------//
        //--- GLOBAL Service ---//
        //-------------//

        //-------------//
        //--- Find Program Root Folder ---//
        public string Service_ProgramPath_Get()
        {
            // All file helpers build their paths from this folder.
            return System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
        }
        //-------------//
        //--- Get local time info and return string to put in file---//
        private string Service_Date_GetToday()
        {
            // Both date and time strings use the current culture's long formats.
            return DateTime.Now.ToLongDateString();
        }
        //-------------//
        //--- Get local time info and return string to put in file---//
        private string Service_Time_GetToday()
        {
            return DateTime.Now.ToLongTimeString();
        }

        //-------------//
        //--- Toolstrip - Get all menu items---//
        private IEnumerable<ToolStripMenuItem> Service_ToolStripMenu_GetItems(ToolStripMenuItem item)
        {
            //Get ToolMenuStrip Text
            foreach (ToolStripMenuItem dropDownItem in item.DropDownItems)
            {
                // Depth-first, with children yielded before their parent. Example: a root holding
                // A, where A holds A1, yields A1 and then A.
                if (dropDownItem.HasDropDownItems)
                    foreach (var subItem in Service_ToolStripMenu_GetItems(dropDownItem))
                        yield return subItem;

                yield return dropDownItem;
            }
            yield break;
        }

        //-------------//
        //--- Language Service ---//
        string Service_LabelLanguageText_Get(string label, System.Globalization.CultureInfo c)
        {
            try
            {
                // Any exception from the resource lookup yields the fallback text instead.
                return ProgramOptions.Instance_.WeeTagMainMan_.GetString(label, c);
            }
            catch
            {
                return "No Traduction";
            }
        }

        private void timerStrobe_Tick(object sender, EventArgs e)
        {
            // Each tick shows either the strobing text and image or "Ready !", depending on
            // flag_Strobe.
            if (this.flag_Strobe == true)
            {
                this.Application_WindowFeedBack2_SetText("          Strobing", Color.FromArgb(51, 51, 51));
                this.Application_WindowFeedBack2_Strobing();
            }
            else
            {
                Application_WindowFeedBack2_Done();
            }
        }

        private void Thread_AutoWeeID_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker thread; flag_Busy stays set until the completion handler clears
            // it.
            System_Program_Busy();
            Command.WeeID();
        }

        /// <summary>
        /// RunWorkerCompleted is raised on the UI thread when the worker was started from it, so
        /// the tag list can be updated here directly.
        /// </summary>
        private void Thread_AutoWeeID_Completed(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            Application_Update_Weetag();
            //Start Program Model - since Thread is done
            this.flag_ProgramInit = true;
            this._TimeStamp = System.DateTime.Now;
            System_Program_Ok();
        }

        private void Communication_OnReceive_Pittag(List<byte> Packet)
        {
            // Any received packet sets the flag, and its contents are not read.
            flag_pittag = true;
        }
    }

}
