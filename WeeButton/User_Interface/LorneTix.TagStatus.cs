/*
 * Keeps the form's list of detected tags and the panels that show the selected tag. Each tag
 * enters the list with a signal-strength icon and a timestamp. Application_Update_Weetag drops any
 * tag not refreshed within a timeout and hides the detail panel if the dropped tag was the
 * selected one. Selecting a tag runs on a background worker: it waits for the program to be idle,
 * sends the select command and sets flag_Select. The completion handler then reads flag_Select on
 * the UI thread and updates the grid, feedback and panels, or chains into automatic mission or
 * calibration. Several helpers wrap their UI writes in Invoke so they can be called from worker
 * threads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using WeeButton.Utilities;
using WeeButton.Commands;
using WeeButton.Device;
using WeeButton.Weetag;
using System.Threading;
using System.Timers;
using System.IO.Ports;
using System.Reflection;


#region Weetag Weetag grid
namespace WeeButton.User_Interface
{
    public partial class LorneTix : System.Windows.Forms.Form
    {

        /// <summary>
        /// Add a weetag to the found weetag list
        /// </summary>
        public void Application_Add_New_Weetag(uint id,ushort signalQuality)
        {
            // Check if update is needed on UI thread.
            if (this.InvokeRequired)
            {
                // Invoke is synchronous, so the calling thread waits until the tag has been added
                // on the UI thread; the re-entered call sees InvokeRequired false and runs the
                // body below.
                MethodInvoker char_method = delegate
                {
                    Application_Add_New_Weetag(id, signalQuality);  // Recursive Call
                };
                this.Invoke(char_method);
                // Without this return the body would run a second time, on the calling thread,
                // after the marshalled call had already added the tag.
                return;
            }

            //New Weetag
            WeeButton.Weetag.WeeTag w = new WeeButton.Weetag.WeeTag(id);
            // IdString is the text later shown in labelWeeTag once this tag is selected.
            w.IdString = Application_DataGrid_IDtoString(id);

            // Signal quality
            w.SignalQuality = signalQuality;
            // Quality is bucketed in steps of 10 onto the icons _10 to _100. Each upper bound is
            // exclusive except the last, which includes 100, so 47 gets _50 and 100 gets _100. A
            // quality of 0, or anything above 100, matches no branch and leaves SignalImage as the
            // WeeTag constructor set it.
            if (signalQuality != (ushort)0 && (signalQuality >= 0 && signalQuality < 10))
            { w.SignalImage = WeeButton.Properties.Resources._10; }
            if (signalQuality != (ushort)0 && (signalQuality >= 10 && signalQuality < 20))
            { w.SignalImage = WeeButton.Properties.Resources._20; }
            if (signalQuality != (ushort)0 && (signalQuality >= 20 && signalQuality < 30))
            { w.SignalImage = WeeButton.Properties.Resources._30; }
            if (signalQuality != (ushort)0 && (signalQuality >= 30 && signalQuality < 40))
            { w.SignalImage = WeeButton.Properties.Resources._40; }
            if (signalQuality != (ushort)0 && (signalQuality >= 40 && signalQuality < 50))
            { w.SignalImage = WeeButton.Properties.Resources._50; }
            if (signalQuality != (ushort)0 && (signalQuality >= 50 && signalQuality < 60))
            { w.SignalImage = WeeButton.Properties.Resources._60; }
            if (signalQuality != (ushort)0 && (signalQuality >= 60 && signalQuality < 70))
            { w.SignalImage = WeeButton.Properties.Resources._70; }
            if (signalQuality != (ushort)0 && (signalQuality >= 70 && signalQuality < 80))
            { w.SignalImage = WeeButton.Properties.Resources._80; }
            if (signalQuality != (ushort)0 && (signalQuality >= 80 && signalQuality < 90))
            { w.SignalImage = WeeButton.Properties.Resources._90; }
            if (signalQuality != (ushort)0 && (signalQuality >= 90 && signalQuality <= 100))
            { w.SignalImage = WeeButton.Properties.Resources._100; }

            // Application_Update_Weetag ages the tag from this timestamp and drops it once it is
            // older than Communication.NbrSecNoAnswerRemoveWeeTag seconds.
            w.LastUpdate = System.DateTime.Now;
            // Add it to the list.
            WeeTagList.Add(w);
        }

        /// <summary>
        /// Remove the weetags that have not answered for too long
        /// </summary>
        public void Application_Update_Weetag()
        {            
            // Check if update is needed on UI thread.
            if (this.InvokeRequired)
            {
                // Same marshalling as in Application_Add_New_Weetag, so the list and labels are
                // only touched on the UI thread.
                MethodInvoker char_method = delegate
                {
                    Application_Update_Weetag();  // Recursive Call
                };
                this.Invoke(char_method);
                return;
            }

            // The list shrinks inside the loop, so Count is re-read on every pass and the index is
            // stepped back after each removal.
            for (int i = 0; i < WeeTagList.Count; i++)
            {
                TimeSpan t = new TimeSpan();
                // LastUpdate lies in the past, so this difference is negative and Math.Abs below
                // turns it into the tag's age. A tag updated 12.5 s ago gives -12.5 and an age of
                // 12.5 s.
                t = WeeTagList[i].LastUpdate.Subtract(System.DateTime.Now);
                // The comparison is strictly greater, so a tag exactly at the limit stays for this
                // pass.
                if (Math.Abs(t.TotalSeconds) > Communication.NbrSecNoAnswerRemoveWeeTag)
                {
                    // if we were selected when we lost connection, clear this weetag
                    if ((currentWeetag != null) && (WeeTagList[i].ID == currentWeetag.ID))
                    {
                        // The selected tag is matched by ID, not by reference. Its detail panel
                        // and check mark are hidden so no stale data stays on screen, while
                        // currentWeetag itself is left set.
                        RightSide_Hide();
                        Application_CheckMarkImage_Hide();
                    }
                    WeeTagList.Remove(WeeTagList[i]);
                    // Removing shifts the next tag into index i; without this decrement that tag
                    // would be skipped until the next sweep.
                    i--;

                    // The header is rewritten after each removal to say either that no tag remains
                    // or that one should be picked from those still listed.
                    if (WeeTagList.Count == 0)
                    {
                        labelWeeTag.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("LORNETIX_NO_WEETAG",ProgramOptions.Instance_.Culture_);
                    }
                    else
                    {
                        labelWeeTag.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("LORNETIX_SELECT_WEETAG", ProgramOptions.Instance_.Culture_);
                    }
                }
            }
        }
        #endregion


        #region Locking System
        /// <summary>
        /// Lock and Unlock only flip flag_WeeID, which both Session_WeeID_Ready overloads read:
        /// false blocks, true allows.
        /// </summary>
        private void Session_WeeID_Lock()
        {
            flag_WeeID = false;
        }

        private void Session_WeeID_Unlock()
        {
            flag_WeeID = true;
        }

        private bool Session_WeeID_Ready(TimeSpan Diff)
        {
            // Ready requires the tag-ID path to be unlocked and the program not busy. It also
            // requires either that Diff has reached the interval in milliseconds or that
            // flag_ProgramInit is false, in which case the interval is ignored.
            bool ready =
            flag_WeeID &&
            !flag_Busy &&
            ((Diff.TotalMilliseconds >= Communication.BaseWeeIDTime) || !flag_ProgramInit);

            // The method returns false only when ready holds and cDebugWindow.AutoWeeID is set;
            // every other combination returns true.
            if (!ready) { return true; }
            return !cDebugWindow.AutoWeeID;
        }
        /// <summary>
        /// Same test as the overload above, with the interval in milliseconds passed in instead of
        /// Communication.BaseWeeIDTime.
        /// </summary>
        private bool Session_WeeID_Ready(TimeSpan Diff, ushort timeBetweenWeeID)
        {
            bool ready =
            flag_WeeID &&
            !flag_Busy &&
            ((Diff.TotalMilliseconds >= timeBetweenWeeID) || !flag_ProgramInit);

            if (!ready) { return true; }
            return !cDebugWindow.AutoWeeID;
        }
        #endregion


        #region Thread - Weeid
        private void Thread_AutoWeeID()
        {
        }



        #endregion

        #region Thread - Select Weetag

        /// <summary>
        /// Thread starter for automatically update the device info in the UI if
        /// we're on automatic mode
        /// </summary>
        private void Thread_UpdateInfo_DoWork(object sender, DoWorkEventArgs e)
        {   
            // clean the screen
            Application_CheckMarkImage_Hide();
            Application_WindowFeedBack_Clear();
            // flag_Select is cleared before the command so that any early return leaves the
            // completion handler on its failure branch.
            flag_Select = false;
            // send the command
            Application_Log_ReferenceStamp("WeeTag " + Session_GetCurrentWeeTagID() + " selected");
            // Polls every 300 ms until no other operation holds the program; this blocks only the
            // worker thread, not the UI.
            while (System_Program_isBusy()) { Thread.Sleep(300); }
            // On failure the command's ErrorResult text goes to the debug log and the method exits
            // with flag_Select still false.
            if (Command.SelectWeeTag(currentWeetag) == false)
            {
                cDebugWindow.cLogDetail(Command.ErrorResult);
                return;
            }
            // Reached only when the command succeeded; Thread_UpdateInfo_Completed reads this flag
            // after the worker ends.
            flag_Select = true;

            
        }

        /// <summary>
        /// When the thread is completed, this is called on UI thread automatically
        /// </summary>
        private void Thread_UpdateInfo_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after DoWork returns, with flag_Select as its only input from
            // the worker. Any exception in this block is swallowed by the empty catch, and
            // System_Program_Ok is then skipped.
            try
            {
                if (flag_Select == true)
                {
                    Application_Data_Grid_Status_Set(currentWeetag, "SELECT");
                    Application_WindowFeedBack_Done();  // Display fifth feedback
                    labelWeeTag.Text = currentWeetag.IdString;
                    Application_CheckMarkImage_Show();  // Display check mark
                   
                   
                    // With neither automatic mode on, the panels are refreshed from currentWeetag.
                    // Mission automatic is tested first, so when both flags are set the mission is
                    // started and calibration is not.
                    if (!WeeButton.Utilities.UserInterface.LorneTix.flag_Mission_Automatic && !WeeButton.Utilities.UserInterface.LorneTix.flag_Calibration_Automatic)
                    {
                        Application_MissionText_Update(currentWeetag);       // Update DateTime box 1
                        Application_MemoText_Update(currentWeetag);          // Update Mission box memo
                        Application_WeeTagStatus_Update(currentWeetag);      // Update Device status                    
                    }
                    else if(WeeButton.Utilities.UserInterface.LorneTix.flag_Mission_Automatic)
                    {
                        // Calling the click handler directly repeats its zero-TSR check and Lock
                        // before the mission worker starts, so automatic mode goes through the
                        // same path as a manual click.
                        Application_Mission_Button_InitMission_Click(this, new EventArgs());
                    }
                    else if (WeeButton.Utilities.UserInterface.LorneTix.flag_Calibration_Automatic)
                    {
                        buttonCalibrate_Click(this, new EventArgs());                        
                    }
                }
                else
                {
                    // Failure still refreshes the status panel from whatever status currentWeetag
                    // already holds.
                    Application_Data_Grid_Status_Set(currentWeetag, "FAIL");
                    Application_WindowFeedBack_Fail();      // Display fifth feedback
                    Application_WeeTagStatus_Update(currentWeetag);      // Update Device status
                }
                 // Unlock all button on lateral menu
                if (flag_Tutorial == false)
                {
                    // In tutorial mode the side buttons and the tag-ID path stay locked;
                    // System_Program_Ok below runs either way.
                    ButtonAll_Unlock();
                    Session_WeeID_Unlock();
                }
                // Unlock program
                System_Program_Ok();
            }
            catch { } // Catch exception if we shut down the application before the thread is completed
        }
        #endregion

        #region Weetag status
        /// <summary>
        /// Update the individual device status box, color, and returns if data has to be downloaded or not
        /// </summary>
        private bool Application_WeeTagStatus_Update(WeeTag weetag)
        {
            // Status and errata are packed back into the tag's status byte: Mission_Status shifted
            // left one bit, plus 1 when there is no errata (the bit is active low). Status 3
            // without errata gives 0x07, and status 1 with an errata gives 0x02.
            byte combined =  (byte)(((byte)weetag.MissionResults.Status.Mission_Status << 1) + Convert.ToUInt16(!weetag.MissionResults.Status.Errata));

            // By the same packing, 0x0F is status 7 without errata, and 0x05 and 0x04 are status 2
            // without and with errata. 0x01 and 0x00 are status 0 without and with errata. Any
            // other value, such as 0x06 (status 3 with errata), falls through to the final return
            // with nothing displayed.
            switch (combined)
            {
                // Returns true for the programmed and running states and false for reset and
                // stopped ones.
                case 0x07: // Programmed
                    // Screen and grid are updated for currentWeetag, not for the weetag argument;
                    // the two coincide when the caller passes the current tag.
                    Application_WeeTagStatus_ScreenDisplay("Mission programmed", Color.FromArgb(51, 51, 51), currentWeetag, "PROGRAM", "Status = Mission programmed");
                    return true;
                case 0x0F: //Reset
                    Application_WeeTagStatus_ScreenDisplay("WeeTag Reset", Color.FromArgb(51, 51, 51), currentWeetag, "RESET", "Status = WeeTag Reset");
                    return false;

                case 0x03:
                    Application_WeeTagStatus_ScreenDisplay("Mission runs", Color.FromArgb(151, 197, 53), currentWeetag, "RUN", "Status = Mission runs");
                    return true;

                case 0x02:
                    Application_WeeTagStatus_ScreenDisplay("Mission runs", Color.FromArgb(151, 197, 53), currentWeetag, "RUN", "Status = Mission runs, Errata occured");
                    return true;

                case 0x05:  // Stop
                    // The stopped-state texts append the mission end date converted to local time.
                    Application_WeeTagStatus_ScreenDisplay("Mission stopped, No Data @ " + currentWeetag.MissionResults.MissionEndDate.ToLocalTime().ToString(), Color.FromArgb(240, 74, 62), currentWeetag, "STOP", "Status = Mission stopped with no Data record");
                    return false;
                case 0x04:  // Stop
                    Application_WeeTagStatus_ScreenDisplay("Mission stopped, No Data @ " + currentWeetag.MissionResults.MissionEndDate.ToLocalTime().ToString(), Color.FromArgb(240, 74, 62), currentWeetag, "STOP", "Status = Mission stopped by CPU, Errata occured");
                    return false;
                
                case 0x01:  // Stop
                    Application_WeeTagStatus_ScreenDisplay("Stopped on " + currentWeetag.MissionResults.MissionEndDate.ToLocalTime().ToString(), Color.FromArgb(240, 74, 62), currentWeetag, "STOP", "Status = Mission stopped with Data available");
                    return false;
                case 0x00:  // Stop
                    Application_WeeTagStatus_ScreenDisplay("Stopped on " + currentWeetag.MissionResults.MissionEndDate.ToLocalTime().ToString(), Color.FromArgb(240, 74, 62), currentWeetag, "STOP", "Status = Mission stopped by CPU, Errata occured, Data available");
                    return false;
            }

            // For unknown combinations the label and grid status keep their previous values.
            return false;
        }

        private void Application_WeeTagStatus_ScreenDisplay(string screenMissionStatus,Color textColor,WeeTag w,string weeTagStatus,string log)
        {
            // Invoke is synchronous, so the caller resumes only after the log line, label text,
            // colour and grid status have all been applied on the UI thread.
            this.Invoke(new MethodInvoker(delegate
                 {
            cDebugWindow.cLogDetail(log);
            labelMissionRunningMainValue.Text = screenMissionStatus;
            labelMissionRunningMainValue.ForeColor = textColor;
            Application_Data_Grid_Status_Set(w, weeTagStatus);
                 }));
        
        }

        /// <summary>
        /// Marshals to the UI thread and waits; status selects which pair of localised messages is
        /// shown.
        /// </summary>
        public void Application_MissionStatus_Update_Success(WeeTag weetag, string status)
        {
            
                this.Invoke(new EventHandler(delegate
                {
                    Application_MissionStatus_Update_Process_Success(weetag, status);
                }));
        }

        public void Application_MissionStatus_Update_Fail(WeeTag weetag, string status)
        {
                this.Invoke(new EventHandler(delegate
                {
                    Application_MissionStatus_Update_Process_Fail(weetag, status);
                }));
        }


        private void Application_MissionStatus_Update_Process_Success(WeeTag weetag, string status)
        {
            // Only "STOP" and "MISSION" change the labels; any other status leaves both as they
            // were. STOP uses the _1/_2 keys and MISSION the _11/_22 keys.
            if (status == "STOP")
            {
                // Texts come from the program's resource manager in the current culture.
                labelMissionStatus2.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_MISSIONSTATUS_2_SUCCESS", ProgramOptions.Instance_.Culture_);
                labelMissionStatus.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_MISSIONSTATUS_1_SUCCESS", ProgramOptions.Instance_.Culture_);
            }
            if (status == "MISSION")
            {
                labelMissionStatus2.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_MISSIONSTATUS_22_SUCCESS", ProgramOptions.Instance_.Culture_);
                labelMissionStatus.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_MISSIONSTATUS_11_SUCCESS", ProgramOptions.Instance_.Culture_);
            }
        }

        private void Application_MissionStatus_Update_Process_Fail(WeeTag weetag, string status)
        {
            // Same key scheme as the success path, with _FAIL keys.
            if (status == "STOP")
            {
                labelMissionStatus2.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_MISSIONSTATUS_2_FAIL", ProgramOptions.Instance_.Culture_);
                labelMissionStatus.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_MISSIONSTATUS_1_FAIL", ProgramOptions.Instance_.Culture_);
            }
            if (status == "MISSION")
            {
                labelMissionStatus2.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_MISSIONSTATUS_22_FAIL", ProgramOptions.Instance_.Culture_);
                labelMissionStatus.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_MISSIONSTATUS_11_FAIL", ProgramOptions.Instance_.Culture_);
            }
        }

      
        #endregion

        #region Panel Status Display
        /// <summary>
        /// Marshals the panel refresh to the UI thread and waits for it.
        /// </summary>
        public void Application_MissionText_Update(WeeTag weetag)
        {
                this.Invoke(new EventHandler(delegate
                {
                    Application_MissionText_Update_Process(weetag);
                }));
        }
        /// <summary>
        /// Maps a reading onto five icons in steps of 100 from 600 upward: 900 or more gives 100,
        /// 800–899 gives 80, 700–799 gives 60, 600–699 gives 40, and below 600 gives 10. For
        /// example, 750 gives level 60. The value is compared unscaled; here it is only called with
        /// the raw count.
        /// </summary>
        private void BatteryChargeStatus(float batteryValue, bool voltageAvailable)
        {
            // "Little" battery
            if (batteryValue >= 900)
            {
                pictureBoxBattery.BackgroundImage = global::WeeButton.Properties.Resources.Indicateurs_Batterie_Level_100;
            }

            if (batteryValue < 900 && batteryValue >= 800)
            {
                pictureBoxBattery.BackgroundImage = global::WeeButton.Properties.Resources.Indicateurs_Batterie_Level_80;
            }

            if (batteryValue < 800 && batteryValue >= 700)
            {
                pictureBoxBattery.BackgroundImage = global::WeeButton.Properties.Resources.Indicateurs_Batterie_Level_60;
            }

            if (batteryValue < 700 && batteryValue >= 600)
            {
                pictureBoxBattery.BackgroundImage = global::WeeButton.Properties.Resources.Indicateurs_Batterie_Level_40;
            }

            if (batteryValue < 600)
            {
                pictureBoxBattery.BackgroundImage = global::WeeButton.Properties.Resources.Indicateurs_Batterie_Level_10;
            }

        }


        private void Application_MissionText_Update_Process(WeeTag weetag)
        {
            if (DebugWindow.showBattery.Checked)
            {
               pictureBoxBattery.Visible = true;
               lblBatteryLevelCOUNT.Visible = true;
            }
            else
            {
                pictureBoxBattery.Visible = true;
                lblBatteryLevelCOUNT.Visible = true;
            }
            // The calibrated path is taken only when both constants are real numbers and neither
            // is zero; otherwise the raw count is displayed.
            if (!float.IsNaN(weetag.Calibration.BatteryConstants[0]) && !float.IsNaN(weetag.Calibration.BatteryConstants[1]) && weetag.Calibration.BatteryConstants[0] != 0 && weetag.Calibration.BatteryConstants[1] != 0)
            {
                // Voltage is linear in the raw count: raw × slope + offset. Raw 2000 with
                // constants 0.0015 and 0.2 gives 3.2, shown as "3.200".
                float batteryVoltage = (weetag.Battery_RAW * weetag.Calibration.BatteryConstants[0]) + (weetag.Calibration.BatteryConstants[1]);
                // weetag.Battery is stored before the cap below, so a reading above 3.4 keeps its
                // value on the tag but is displayed as 0.000.
                weetag.Battery = batteryVoltage;
                if (batteryVoltage > 3.4) { batteryVoltage = 0f; }
                Console.WriteLine("weetag.Battery = " + batteryVoltage);
                     lblBatteryLevelCOUNT.Text =String.Format("{0:0.000}", batteryVoltage);
            }
            else
            {
             // Show battery level
                lblBatteryLevelCOUNT.Text = (weetag.Battery_RAW).ToString();
                // The battery icon is only updated on this raw path; the calibrated path leaves
                // the previous icon in place.
                BatteryChargeStatus(weetag.Battery_RAW, false);
            }

            lblFirmwareVersionValue.Text =weetag.Calibration.Configuration.Version.ToString() + " Rev. " + weetag.Calibration.Configuration.Revision.ToString();

            // Order does not matter, show only if fields are valid
            if (weetag.MissionParameters.MissionStartEpoch != System.UInt32.MaxValue && weetag.MissionParameters.MissionStartEpoch != 0)
            {
                // 0 and UInt32.MaxValue both mean the field is unset, so a start epoch of 0 shows
                // "N/A". Only the local label is reset on that path, so labelStartTimeValueUTC
                // keeps its earlier text.
                labelStartTimeValue.Text = weetag.MissionParameters.MissionStartDate.ToLocalTime().ToString();
                // The same start date without local conversion, prefixed "(UTC)".
                labelStartTimeValueUTC.Text ="(UTC) " + weetag.MissionParameters.MissionStartDate.ToString();
            }
            else
            {
                labelStartTimeValue.Text = "N/A";
            }

            if (weetag.MissionParameters.MissionProgramEpoch != System.UInt32.MaxValue && weetag.MissionParameters.MissionProgramEpoch != 0)
            {
                labelInitDateValue.Text = weetag.MissionParameters.MissionProgramDate.ToLocalTime().ToString();
            }
            else
            {
                labelInitDateValue.Text = "N/A";
            }

            // TSR and PSR follow the same rule, with 0 and UInt16.MaxValue as unset values; valid
            // values are shown as plain second counts.
            if (weetag.MissionParameters.TSR != System.UInt16.MaxValue && weetag.MissionParameters.TSR != 0)
            {
                labelTSRMainValue.Text = weetag.MissionParameters.TSR.ToString();
            }
            else
            {
                labelTSRMainValue.Text = "N/A";
            }

            if (weetag.MissionParameters.PSR != System.UInt16.MaxValue && weetag.MissionParameters.PSR != 0)
            {
                labelPSRMainValue.Text = weetag.MissionParameters.PSR.ToString();
            }
            else
            {
                labelPSRMainValue.Text = "N/A";
            }

            // The debug log gets the raw values even when the labels show "N/A".
            cDebugWindow.cLogDetail("Start : " + weetag.MissionParameters.MissionStartDate.ToString());
            cDebugWindow.cLogDetail("Program : " + weetag.MissionParameters.MissionProgramDate.ToString());
            cDebugWindow.cLogDetail("TSR : " + weetag.MissionParameters.TSR.ToString() + " sec");
            cDebugWindow.cLogDetail("PSR : " + weetag.MissionParameters.PSR.ToString() + " sec");
            cDebugWindow.cLogDetail("Fault : " + weetag.MissionResults.ErrorReport.ToString());
        }

        /// <summary>
        /// Marshals the memo refresh to the UI thread and waits for it.
        /// </summary>
        private void Application_MemoText_Update(WeeTag weetag)
        {
                this.Invoke(new EventHandler(delegate
                {
                    Application_MemoText_Update_Process(weetag);
                }));
        }

        private void Application_MemoText_Update_Process(WeeTag weetag)
        {
            // Replaces the memo box's whole text with the tag's stored memo.
            richTextBoxMemoMain.Text = weetag.MissionParameters.Memo;  // Update the mission box memo
        }

        private void Application_LabelBoxDownloadNote_Text_Set(string text)
        {
            // Goes through Invoke so worker threads can set the note; the caller waits until it is
            // applied.
            this.Invoke(new MethodInvoker(delegate
            {
                labelBoxDownloadNote.Text = text;
            }));            
        }

        private void Application_LabelBoxDownloadNote_Text_Reset()
        {
            // Restores the default note shown before a download.
            Application_LabelBoxDownloadNote_Text_Set("This operation may take a few seconds.");
        }

        #endregion
    }

}
