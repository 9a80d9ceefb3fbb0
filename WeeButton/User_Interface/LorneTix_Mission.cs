using System;
using System.Linq;
using System.Text;
using WeeButton.Utilities;
using System.Windows.Forms;
using System.Drawing;
using WeeButton.Weetag;
using System.Net.Sockets;
using System.Threading;
using WeeButton.Commands;
using WeeButton.Device;
using WeeButton.Constants;
using System.Security.Principal;
using System.IO.Ports;
using System.Data;
using Microsoft.VisualBasic;
using System.Management;
using System.Reflection;
using WeeButton.User_Interface;
using System.Security.Cryptography;
using System.ComponentModel;

namespace WeeButton.User_Interface
{
    public partial class LorneTix
    {
       

        #region Initiate Mission Functions

        /// <summary>
        /// Start the thread to initiate mission  and display temperature ranges
        /// Check TSR
        /// init mission parameters
        /// Insert memo
        /// </summary>

        private void Thread_InitMission()
        {
            // BackgroundWorker.RunWorkerAsync throws InvalidOperationException while the worker is
            // still running, so a new start has to wait for completion.
            backgroundWorkerInitMission.RunWorkerAsync();
            
        }

        private void Thread_InitMission_DoWork(object sender, DoWorkEventArgs e)
        {
            Application_CheckMarkImage_Hide();          // Hide check mark before we know if it passed or not
            Application_WindowFeedBack_Clear();
            // The flag is cleared first, so any early exit reads as failure in
            // Thread_InitMission_Completed.
            flag_Mission = false;

            Application_Log_ReferenceStamp("Init Mission");
            // This polls every 300 ms until the program is free, with no timeout.
            while (System_Program_isBusy()) { Thread.Sleep(300); }

            // The parameters and the memo are read from the panel before the command runs, so the
            // tag gets what the panel shows at this moment, in a new object: a tag programmed
            // before keeps its own.
            Mission_Parameters = new MissionParameters();
            Application_Mission_GetParameters(Mission_Parameters);    // Get mission parameters
            Application_Mission_Memo_get(Mission_Parameters);// Get the Memo on the tab            
            flag_Mission = Command.InitMission(currentWeetag); 
            
            
        }

        private void Thread_InitMission_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // This runs on the UI thread after DoWork, and flag_Mission carries the command
            // result.
            if (flag_Mission == true)
            {
               
                Application_CheckMarkImage_Show();      // Show check mark for 1.5sec
                Application_Data_Grid_Status_Set(currentWeetag, "PROGRAM");
                Application_WindowFeedBack_Done();      // Display fifth feedback
                // The panel's parameters become the tag's only after a successful init.
                currentWeetag.MissionParameters = Mission_Parameters;
                Application_Controls_Panel_Select(panelStatus);       // Display the thermal profile
                Application_MissionStatus_Update_Success(currentWeetag, "MISSION");
                if (!flag_Mission_Automatic)
                {
                    Application_MissionText_Update(currentWeetag);       // Update Mission date, status, battery
                    Application_MemoText_Update(currentWeetag);          // Update mission box memo
                    currentWeetag.MissionResults.Status.Mission_Status = Mission_States.Programmed;    // the tag's new state, shown below
                    Application_WeeTagStatus_Update(currentWeetag);   // Update device status
                }
                
                // This switches on automatic mode. From then on, Thread_UpdateInfo_Completed sends
                // each successfully selected tag straight into a new init instead of refreshing
                // the panels.
                if (flag_autoMissionning)
                {
                    flag_Mission_Automatic = true;
                    panelAutomaticMissionRequest.Visible = true;
                    panelAutomaticMissionRequest.BringToFront();
                    button_Automatic_Mission_Stop.Visible = true;
                }
            }
            else
            {
                Application_CheckMarkImage_Show();  // Show check mark for 1.5sec
                Application_Data_Grid_Status_Set(currentWeetag, "FAIL");
                Application_WindowFeedBack_Fail();  // Display fifth feedback
                Application_Controls_Panel_Select(panelStatus);  // Display the thermal profile
                Application_MissionStatus_Update_Fail(currentWeetag, "MISSION");
            }
            // flag_ALL keeps the buttons and WeeID locked for this one completion; it is cleared
            // at the end.
            if ((flag_Tutorial == false) && (!flag_ALL))
            {
                ButtonAll_Unlock();   // Unlock all button on lateral menu
                Session_WeeID_Unlock();
            }
            if (!flag_Mission_Automatic)
            {
                
                flag_Mission_Automatic = false;
                panelAutomaticMissionRequest.Visible = false;
            }
            UnLock();
            flag_ALL = false;
        }


        /// <summary>
        /// Start the thread of initialising the mission if the button is enabled
        /// Set the button image if the mouse enter
        /// </summary>
        private void Application_Mission_Button_InitMission_Click(object sender, System.EventArgs e)
        {
            // All three boxes at their first entry are refused, as the message says, before
            // anything is locked.
            if (comboBoxTSRhours.SelectedIndex == 0 && comboBoxTSRminutes.SelectedIndex == 0 && comboBoxTSRseconds.SelectedIndex == 0)
            {
                MessageBox.Show("You cannot launch a mission with no temperature sample rate.");
                return;
            }
         
            // The lock is taken here on the UI thread, and Thread_InitMission_Completed releases
            // it with UnLock.
            Lock();

            buttonMission.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_Mission;

            backgroundWorkerInitMission.RunWorkerAsync(new Action(Thread_InitMission));
        }

        private void Application_Mission_Button_InitMission_MouseLeave(object sender, System.EventArgs e)
        {
            if (buttonInitiateMission.Enabled == true)
            {
                buttonInitiateMission.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_LaunchMission;
            }
        }

        private void Application_Mission_Button_InitMission_MouseEnter(object sender, System.EventArgs e)
        {
            if (buttonInitiateMission.Enabled == true)
            {
                buttonInitiateMission.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_LaunchMission_Selected;
            }
        } 
        /// <summary>
        /// Set the custom date/time format on the UI
        /// </summary>
        private void Application_Mission_InputFormat_Set()
        {
            // Widget Date from type choice

            this.dateTimePickerCalendar.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerCalendar.CustomFormat = "MMMM dd, yyyy - dddd";

            this.dateTimePickerCalendarPopUp.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerCalendarPopUp.CustomFormat = "MMMM dd, yyyy - dddd";

            this.dateTimePickerClock.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerClock.CustomFormat = " HH:mm:ss";

            this.dateTimePickerClockPopUp.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerClockPopUp.CustomFormat = " HH:mm:ss";
          


            // Every rate starts at the first entry, so a mission cannot be launched until a
            // temperature rate is picked.
            this.comboBoxTSRhours.SelectedIndex = 0;
            this.comboBoxTSRminutes.SelectedIndex = 0;
            this.comboBoxTSRseconds.SelectedIndex = 0;
            this.comboBoxPSRratio.SelectedIndex = 0;

            // start the timer

            timerRefreshClock.Start(); // this is only important on the retrieve thread tab. It refreshes the sys date

        }
        private void Application_Mission_Memo_TextChanged(object sender, EventArgs e)
        {

            //update the label text
            labelMemo.Text = "Memo Size : " + richTextBoxMemo.TextLength.ToString();
            // Text past 95 characters is colored red as a warning; nothing here truncates it.
            if( richTextBoxMemo.TextLength > 95 ){
            richTextBoxMemo.SelectionColor = Color.Red;
            }
            richTextBoxMemo.Refresh();
        }
        
        
        /// <summary>
        /// Display PSR in hour minute and second
        /// </summary>
        private void Application_Mission_Label_PSRinSecond_Update(object sender, EventArgs e)
        {

            string label;
            long hours;
            long minutes;
            uint PSRSecond = 0;
            uint seconds;
            uint TSRSecond;
             
            // Calculate labelEndDate

            TSRSecond = Application_Mission_TemperatureSampleRate_get();
            // In this preview the PSR is the TSR times the ratio index, so TSR 60 with index 2
            // gives 120, capped at 65520 as the programmed PSR is.
            PSRSecond = Math.Min(TSRSecond * (uint)comboBoxPSRratio.SelectedIndex, UInt16.MaxValue - 15u);  // comboBoxPSR.SelectedIndex = number of points
 
            uint j;
           unchecked
            {
                // The combined interval is T·P/(T+P): TSR 60 and PSR 120 give 7200/180 = 40 s. If
                // either is zero the sum is used, which is the other one alone. Inside unchecked
                // the product wraps silently.
                if(TSRSecond * PSRSecond != 0)
                { j = (TSRSecond * PSRSecond) / (TSRSecond + PSRSecond); }
                else{ j = (TSRSecond + PSRSecond); }
            }

            // The end date is the start plus 32240 intervals. For example, j = 40 gives 1,289,600
            // s, about 14.9 days.
            long PSRSeconds = 32240u * j;

            System.DateTime date = TimeOperations.CombineDateTimes(this.dateTimePickerCalendar.Value, this.dateTimePickerClock.Value).AddSeconds(PSRSeconds);
            labelWeeTagEndDate.Text = date.ToString();
            

            // The PSR is split into hours, minutes and seconds, so 3725 s gives 1 Hrs 2 Min 5 Sec.
            seconds = PSRSecond % 60;
            minutes = (PSRSecond - seconds) / 60;
            hours = (minutes - (minutes % 60)) / 60;
            minutes = minutes % 60;
            
            label = hours.ToString() + " Hrs  "; // First value from left
            label += minutes.ToString() + " Min  ";
            label += seconds.ToString() + " Sec";  // Last value from left

            labelPresSRCalc.Text = label;
        }


        /// <summary>
        /// Get parameters from panel sample to mission parameters class
        /// </summary>
        private void Application_Mission_GetParameters(MissionParameters missionParameters)
        {
                // This is called from the init worker, so the controls are read on the UI thread
                // through Invoke, which blocks until all fields are set.
                this.Invoke(new MethodInvoker(delegate
                {
                    missionParameters.TSR = Application_Mission_TemperatureSampleRate_get();     // Returns TSR in seconds                          
                    missionParameters.PSR = Application_Mission_PressureSampleRate_get();     // Returns PSR in seconds

                    // The program time is the moment the parameters are read.
                    missionParameters.MissionProgramEpoch = DalsaBexLibrary.ActualEpochTime();
                    missionParameters.MissionStartEpoch = Application_Mission_StartEpoch_get();     // Returns Start epoch in seconds since 01/01/1970
                    missionParameters.PopUpStartEpoch = Application_PopUp_StartEpoch_get(); // Returns Start epoch in seconds since 01/01/1970               
                }));
        }

        /// <summary>
        /// Get the pressure sample rate in seconds
        /// check if we do custom threshold or equal mode
        /// </summary>
        /// <returns></returns>
        private ushort Application_Mission_PressureSampleRate_get()
        {
            ushort missionPSR;
            ushort TSR;

            //check if it is custom threshold or equal mode
            if (comboBoxThreshold.SelectedIndex != 0)
            {
                // A non-zero threshold index is used directly as the PSR in seconds. Index 0 means
                // equal mode, where the PSR is the TSR times the ratio.
                missionPSR = (ushort)comboBoxThreshold.SelectedIndex;
            }
            else
            {
                TSR = Application_Mission_TemperatureSampleRate_get();
                // Products above 65520 s are capped there, as the TSR is, so TSR 3600 with ratio 20
                // (72000) gives 65520.
                missionPSR = (ushort)Math.Min(TSR * comboBoxPSRratio.SelectedIndex, UInt16.MaxValue - 15);
            }        
            return missionPSR;  // Pressure Sample Rate calculated in seconds
        }


        /// <summary>
        /// Calculate the temperature sample rate in seconds
        /// </summary>
        private ushort Application_Mission_TemperatureSampleRate_get()
        {
            //set value to zero if no value
            if (comboBoxTSRhours.Text == "") { comboBoxTSRhours.Text = "0"; }
            // Convert.ToInt32 throws on empty text, which is why blanks are filled with "0". Any
            // other non-numeric text still throws.
            if (comboBoxTSRminutes.Text == "") { comboBoxTSRminutes.Text = "0"; }
            if (comboBoxTSRseconds.Text == "") { comboBoxTSRseconds.Text = "0"; }

            // Check that value is positive
            ushort TSRSecond, TSRMinute, TSRHour;
            // A negative entry shows the message and returns 0 at once.
            if (Convert.ToInt32(comboBoxTSRhours.Text) >= 0)
            {
                TSRHour = (ushort)Convert.ToInt32(comboBoxTSRhours.SelectedItem);
            }
            else
            {
                MessageBox.Show(ProgramOptions.Instance_.WeeTagMissionMan_.GetString("WEETAG_MISSION_MESSAGE1", ProgramOptions.Instance_.Culture_));
                return 0;
            }
            if (Convert.ToInt32(comboBoxTSRminutes.Text) >= 0)
            {
                TSRMinute = (ushort)Convert.ToInt32(comboBoxTSRminutes.SelectedItem);
            }
            else
            {               
                MessageBox.Show(ProgramOptions.Instance_.WeeTagMissionMan_.GetString("WEETAG_MISSION_MESSAGE1", ProgramOptions.Instance_.Culture_));
                return 0;
            }
            if (Convert.ToInt32(comboBoxTSRseconds.Text) >= 0)
            {
                TSRSecond = (ushort)Convert.ToInt32(comboBoxTSRseconds.SelectedItem);
            }
            else
            {
                MessageBox.Show(ProgramOptions.Instance_.WeeTagMissionMan_.GetString("WEETAG_MISSION_MESSAGE1", ProgramOptions.Instance_.Culture_));
                return 0;
            }

            int TSRresult = (3600 * TSRHour) + (60 * TSRMinute) + (TSRSecond);
            // Totals above 65520 s are capped at 65520 s, that is 18 h 12 min 0 s.
            if (TSRresult > (ushort)(UInt16.MaxValue - 15))
            {
                comboBoxTSRhours.SelectedIndex = 18;
                comboBoxTSRminutes.SelectedIndex = 12;
                comboBoxTSRseconds.SelectedIndex = 0;
                return (ushort)(UInt16.MaxValue - 15);
            }
            else
            {
                return (ushort)((3600 * TSRHour) + (60 * TSRMinute) + (TSRSecond));
            }
        }

        /// <summary>
        /// Get the mission start time in epoch
        /// </summary>
        private UInt32 Application_PopUp_StartEpoch_get()
        {
            System.DateTime pTheDateDatePart = this.dateTimePickerCalendarPopUp.Value;
            long pDatePartTicks = pTheDateDatePart.Ticks;

            DateTime pTheDateTimePart = this.dateTimePickerCalendarPopUp.Value;
            TimeSpan pTimeOfDayPart = pTheDateTimePart.TimeOfDay;
            Int64 pTimePartTicks = pTimeOfDayPart.Ticks;
            System.DateTime pTheTime = this.dateTimePickerClockPopUp.Value;
            System.TimeSpan pTimeOfTime = pTheTime.TimeOfDay;
            Int64 pTimeOfTimeTicks = pTimeOfTime.Ticks;
            // The calendar's day at the clock's time of day, both local, is the pop-up time (in
            // UTC).
            DateTime dateToConvert = this.dateTimePickerCalendarPopUp.Value.ToUniversalTime() - this.dateTimePickerCalendarPopUp.Value.ToUniversalTime().TimeOfDay; // Get date without time
            DateTime timeToConvert = this.dateTimePickerClockPopUp.Value.ToUniversalTime();                                 // Get time
            DateTime theResult = TimeOperations.CombineDateTimes(this.dateTimePickerCalendarPopUp.Value, this.dateTimePickerClockPopUp.Value).ToUniversalTime();
            // This gives seconds since 1970-01-01 UTC; the cast drops the fraction.
            uint StartSeconds = (uint)(theResult - new DateTime(1970, 1, 1)).TotalSeconds;
            
            // dateToConvert + timeToConvert = start time UTC in Second from 01/01/1970

            uint minseConds = DalsaBexLibrary.ActualEpochTime() + 5;

            // A start in the past or within the next 5 s is moved to now + 5 s, so the returned
            // start is never earlier than now + 5 s.
            StartSeconds = (StartSeconds >= minseConds ? StartSeconds : minseConds);

            return StartSeconds;
        }


        

        /// <summary>
        /// Get the mission start time in epoch
        /// </summary>
        private UInt32 Application_Mission_StartEpoch_get()
        {
            System.DateTime pTheDateDatePart = this.dateTimePickerCalendar.Value;
            long pDatePartTicks = pTheDateDatePart.Ticks;

            DateTime pTheDateTimePart = this.dateTimePickerCalendar.Value;
            TimeSpan pTimeOfDayPart = pTheDateTimePart.TimeOfDay;
            Int64 pTimePartTicks = pTimeOfDayPart.Ticks;
            System.DateTime pTheTime = this.dateTimePickerClock.Value;
            System.TimeSpan pTimeOfTime = pTheTime.TimeOfDay;
            Int64 pTimeOfTimeTicks = pTimeOfTime.Ticks;
            // The calendar's day at the clock's time of day, both local, is the start (in UTC).
            DateTime dateToConvert = this.dateTimePickerCalendar.Value.ToUniversalTime() - this.dateTimePickerCalendar.Value.ToUniversalTime().TimeOfDay; // Get date without time
            DateTime timeToConvert = this.dateTimePickerClock.Value.ToUniversalTime();                                 // Get time           
            DateTime theResult = TimeOperations.CombineDateTimes(this.dateTimePickerCalendar.Value, this.dateTimePickerClock.Value).ToUniversalTime();
            uint StartSeconds = (uint)(theResult - new DateTime(1970, 1, 1)).TotalSeconds;
            
            // dateToConvert + timeToConvert = start time UTC in Second from 01/01/1970

            uint minseConds = DalsaBexLibrary.ActualEpochTime() + 5;

            // The same 5 s minimum applies as for the pop-up start.
            StartSeconds = (StartSeconds >= minseConds ? StartSeconds : minseConds);

            return StartSeconds;
        }

        /// <summary>
        /// Get the mission start time in epoch
        /// </summary>
        private UInt32 Application_MissionQA_StartEpoch_get()
        {
            System.DateTime pTheDateDatePart = this.dateTimePickerCalendar.Value;
            long pDatePartTicks = pTheDateDatePart.Ticks;

            DateTime pTheDateTimePart = this.dateTimePickerMissionDateQA.Value;
            TimeSpan pTimeOfDayPart = pTheDateTimePart.TimeOfDay;
            Int64 pTimePartTicks = pTimeOfDayPart.Ticks;
            System.DateTime pTheTime = this.dateTimePickerMissionHeureQA.Value;
            System.TimeSpan pTimeOfTime = pTheTime.TimeOfDay;
            Int64 pTimeOfTimeTicks = pTimeOfTime.Ticks;
            DateTime dateToConvert = this.dateTimePickerCalendar.Value.ToUniversalTime() - this.dateTimePickerCalendar.Value.ToUniversalTime().TimeOfDay; // Get date without time
            DateTime timeToConvert = this.dateTimePickerClock.Value.ToUniversalTime();                                 // Get time
            // The QA date picker's day at the QA clock's time of day, both local, is the start (in UTC).
            DateTime theResult = TimeOperations.CombineDateTimes(this.dateTimePickerMissionDateQA.Value, this.dateTimePickerMissionHeureQA.Value).ToUniversalTime();
            uint StartSeconds = (uint)(theResult - new DateTime(1970, 1, 1)).TotalSeconds;

            // dateToConvert + timeToConvert = start time UTC in Second from 01/01/1970

            uint minseConds = DalsaBexLibrary.ActualEpochTime() + 5;

            // The same 5 s minimum applies here as well.
            StartSeconds = (StartSeconds >= minseConds ? StartSeconds : minseConds);

            return StartSeconds;

        }

       
        #endregion


    
    }
}
