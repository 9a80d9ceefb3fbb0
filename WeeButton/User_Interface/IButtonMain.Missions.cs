/*
 * Sets up logging missions and lists connected 1-Wire loggers of the OneWireContainer21 and
 * OneWireContainer41 types, and opens reference documents from the menu. A timer rescans the
 * adapter and refills the device and status lists. Selecting a device reads it and, when
 * missionButton is set, shows the 21, 22 or 23 panel, chosen by container type and configuration
 * byte. The MissionIButton methods stop the device, clear its memory and program clock, alarms,
 * resolution, start delay and sampling from that panel's controls. Text and check box handlers
 * recompute an estimated end date from the sampling rate, and a second timer stops the start
 * pickers from falling behind the current time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using com.dalsemi.onewire.container;
using WeeButton.Device;
using WeeButton.Constants;
using WeeButton.Data;
using System.Diagnostics;
using WeeButton.User_Interface;
using System.Management;
using System.ComponentModel;
using System.Linq;

namespace WeeButton.User_Interface
{
    public partial class IButtonMain : Form
    {
        /// <summary>
        /// Channel and alarm indexes passed to the OneWireContainer41 mission calls. Channel 0 is
        /// temperature and channel 1 is humidity; within a channel, alarm 0 is the low threshold
        /// and alarm 1 the high one.
        /// </summary>
        private const int MissionTemperatureChannel = 0;
        private const int MissionHumidityChannel = 1;
        private const int MissionLowAlarm = 0;
        private const int MissionHighAlarm = 1;

        /// <summary>
        /// Tries the online document through the shell first. If that throws for any reason, it
        /// starts the bundled copy by a relative path under Resources. Only if that throws too does
        /// it show the localized ERROR_DOC_NOT_FOUND text. The other document and video handlers
        /// follow the same three steps, each with its own address and file.
        /// </summary>
        private void specsIButtonTypes22LToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://dalsabex.example/wp-content/uploads/2015/03/DS1922L-DS1922T-Rev-10.pdf");
            }
            catch
            {

                try
                {
                    new Process { StartInfo = { UseShellExecute = false, FileName = "Resources\\Spec_DS1922L-DS1922T.pdf", CreateNoWindow = true } }.Start();
                }
                catch
                {
                    MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_DOC_NOT_FOUND", ProgramOptions.Instance_.Culture_));
                }
            }
        }

        /// <summary>
        /// Same fallback order, ending at Spec_DS1922E.pdf. Exceptions from both attempts are
        /// swallowed, so the message box is the only sign that neither worked.
        /// </summary>
        private void specsIButtonTypes22EToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://dalsabex.example/wp-content/uploads/2015/03/DS1922E.pdf");
            }
            catch
            {

                try
                {
                    new Process { StartInfo = { UseShellExecute = false, FileName = "Resources\\Spec_DS1922E.pdf", CreateNoWindow = true } }.Start();
                }
                catch
                {
                    MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_DOC_NOT_FOUND", ProgramOptions.Instance_.Culture_));
                }
            }
        }

        /// <summary>
        /// Same three steps, with Spec_DS1923.pdf as the local copy.
        /// </summary>
        private void specsIButtonTypes23ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://dalsabex.example/wp-content/uploads/2015/03/DS1923-Rev4.pdf");
            }
            catch
            {

                try
                {
                    new Process { StartInfo = { UseShellExecute = false, FileName = "Resources\\Spec_DS1923.pdf", CreateNoWindow = true } }.Start();
                }
                catch
                {
                    MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_DOC_NOT_FOUND", ProgramOptions.Instance_.Culture_));
                }
            }
        }

        /// <summary>
        /// Same three steps, with Sensor_Rod_Drawing.pdf as the local copy.
        /// </summary>
        private void sensorRodDrawingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://www.dalsabex.example/Sensor_Rod_Drawing.pdf");
            }
            catch
            {

                try
                {
                    new Process { StartInfo = { UseShellExecute = false, FileName = "Resources\\Sensor_Rod_Drawing.pdf", CreateNoWindow = true } }.Start();
                }
                catch
                {
                    MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_DOC_NOT_FOUND", ProgramOptions.Instance_.Culture_));
                }
            }
        }

        /// <summary>
        /// Opens the same online address as iButtonUserManualToolStripMenuItem_Click but falls back
        /// to a different local file, Data_logging_brochure.pdf.
        /// </summary>
        private void iButtonDataLoggingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://dalsabex.example/wp-content/uploads/2015/03/iButtonBasedProducts_UserManual_Rev6.pdf");
            }
            catch
            {

                try
                {
                    new Process { StartInfo = { UseShellExecute = false, FileName = "Resources\\Data_logging_brochure.pdf", CreateNoWindow = true } }.Start();
                }
                catch
                {
                    MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_DOC_NOT_FOUND", ProgramOptions.Instance_.Culture_));
                }
            }
        }

        /// <summary>
        /// Switches the form from the device list to the sensor rod layout. Stopping the refresh,
        /// date and picture timers means their ticks no longer refill the hidden lists, reset the
        /// pickers or change pictures while the rod view is up.
        /// </summary>
        private void sensorRodsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Open layout for management
            setRod();
            buttonRefresh.Visible = false;
            buttonRefreshRod.Visible = true;
            buttonRefreshRod.BringToFront();
            timerRefresh.Stop();
            timerDateTimeUpdate.Stop();
            timerChangePub.Stop();
            menuStrip2.Visible = true;
            RodCalibrationToolStripMenu.Visible = true;
            panelIbuttonMission21.Visible = false;
            panelIbuttonMission22.Visible = false;
            panelIbuttonMission23.Visible = false;
            panelRodiButtonList.Visible = true;
            panelRodNoInfo.Visible = true;
            buttonMission.Visible = false;
            buttonStop.Visible = false;
            buttonDownload.Visible = false;
            btn21DownloadXlsx.Visible = false;
            btn22DownloadXlsx.Visible = false;
            btn23DownloadXlsx.Visible = false;
            btn21DownloadTxt.Visible = false;
            btn22DownloadTxt.Visible = false;
            btn23DownloadTxt.Visible = false;
            buttonDownloadRod.Visible = false;
            buttonArrow1.Visible = false;
            buttonArrow2.Visible = false;
            buttonArrow3.Visible = false;
            buttonArrow4.Visible = false;
            buttonArrow5.Visible = false;
            buttonArrow6.Visible = false;
            buttonArrow7.Visible = false;
            buttonArrow8.Visible = false;
            buttonArrow9.Visible = false;
            buttonArrow10.Visible = false;
            // With missionButton cleared, listBoxDevices_SelectedIndexChanged shows no mission
            // panel until the flag is set again.
            missionButton = false;
            statusLabel1.Visible = false;
            statusLabel2.Visible = false;
            selectedDeviceCode.Visible = false;
            selectedDeviceName.Visible = false;
            Temperature21Plot.Visible = false;
            Temperature22Plot.Visible = false;
            deviceBoxLabel.Visible = false;
            lblStatus.Visible = false;
            listBoxDevices.Visible = false;
            listBoxStopStatus.Visible = false;
            selectedDeviceName.Visible = false;
            selectedDeviceCode.Visible = false;
            richTextBoxDescriptionFree.Visible = false;
            openLayoutToolStripMenuItem.Enabled = false;
            closeRodLayout.Enabled = false;
            RealTimeView_ = true;
            pictureBox3.Enabled = true;
            pictureBox3.Visible = true;
            progressLabel.Visible = true;
            progressLabel.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString("IBUTTON_PROGRESS_LABEL", ProgramOptions.Instance_.Culture_);
            progressLabel.BringToFront();
            pictureBoxPubImages.Visible = false;
            // TempAllDevices_ is emptied and AllDevices_ is replaced by a fresh scan, so the count
            // tested below reflects this opening and not an earlier one.
            TempAllDevices_.Clear();
            // The return value of FindConnectedDevices is ignored here; the list is read from the
            // adapter whatever the scan reported.
            IButtonAdapter.Instance_.FindConnectedDevices();
            AllDevices_ = IButtonAdapter.Instance_.GetIButtonList();
            FindDatabase();
            // A worker still busy (real-time view, or the pass of an earlier opening) reads the
            // rod again when it ends. The empty-list message comes after the start, so the worker
            // runs even when no device is found.
            if (!BackgroundWorker_.IsBusy)
                BackgroundWorker_.RunWorkerAsync();
            if (AllDevices_.Count == 0)
                MessageBox.Show(ProgramOptions.Instance_.IButtonDownlMan_.GetString("SENSOR_ROD_ERROR_CONNECT", ProgramOptions.Instance_.Culture_));
        }

        private void iButtonUserManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://dalsabex.example/wp-content/uploads/2015/03/iButtonBasedProducts_UserManual_Rev6.pdf");
            }
            catch
            {

                try
                {
                    new Process { StartInfo = { UseShellExecute = false, FileName = "Resources\\iButtonUserManual.pdf", CreateNoWindow = true } }.Start();
                }
                catch
                {
                    MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_DOC_NOT_FOUND", ProgramOptions.Instance_.Culture_));
                }
            }
        }

        private void iButtonHowToUseVideoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://www.dalsabex.example/iButtonHowToVideo.avi");
            }
            catch
            {

                try
                {
                    new Process { StartInfo = { UseShellExecute = false, FileName = "Resources\\iButtonHowToVideo.avi", CreateNoWindow = true } }.Start();
                }
                catch
                {
                    MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_DOC_NOT_FOUND", ProgramOptions.Instance_.Culture_));
                }
            }
        }

        /// <summary>
        /// Each tick calls Application_Publicity_ChangePicture; the rod layout stops this timer.
        /// </summary>
        void System_timerChangePub_Tick(object sender, EventArgs e)
        {
            Application_Publicity_ChangePicture();
        }

        /// <summary>
        /// Draws list rows by hand. A selected row uses the system highlight colour; otherwise even
        /// indexes are light gray and odd ones white, so rows 0, 1 and 2 come out gray, white,
        /// gray. An index of -1 skips the fill and text but still draws the focus rectangle.
        /// </summary>
        private void listBoxDevices_DrawItem(object sender, DrawItemEventArgs e)
        {
            bool selected = ((e.State & DrawItemState.Selected) == DrawItemState.Selected);

            if (e.Index > -1)
            {
                Color backgroundColor = selected ? SystemColors.Highlight : e.Index % 2 == 0 ? Color.LightGray : Color.White;
                SolidBrush brush = new SolidBrush(backgroundColor);
                SolidBrush brush_text = new SolidBrush(e.ForeColor);

                e.Graphics.FillRectangle(brush, e.Bounds);
                // The row text is the item's ToString, so each row shows whatever the container
                // type returns from it.
                e.Graphics.DrawString(listBoxDevices.Items[e.Index].ToString(), e.Font, brush_text, e.Bounds, StringFormat.GenericDefault);

                brush.Dispose();
                brush_text.Dispose();
            }

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Only sets RodDetected_; sensorRodsToolStripMenuItem_Click calls it first when opening
        /// the rod layout.
        /// </summary>
        public void setRod()
        {
            RodDetected_ = true;
        }

        /// <summary>
        /// Programs a OneWireContainer21 in a fixed order. It stops the mission, clears memory and
        /// reads the device state into a buffer. It then applies rollover, both temperature alarms,
        /// the optional clock alarm, real-time clock, start delay and clock-run to that buffer. One
        /// writeDevice call writes it back, then enableMission starts sampling at the rate from
        /// textBox21SR.
        /// </summary>
        private void MissionIButton21(OneWireContainer21 owc)
        {
            IButtonData.StopMission(owc);
            owc.clearMemory();

            // The setters that take this buffer change only the buffer; nothing of theirs reaches
            // the device until writeDevice. Any new setter of this kind must come before that
            // call.
            byte[] state = owc.readDevice();

            owc.setFlag(0x20E, 0x08, checkBox21RollOver.Checked, state);

            owc.setTemperatureAlarm(2, Convert.ToDouble(textBox21HighAlarm.Text), state);
            owc.setTemperatureAlarm(4, Convert.ToDouble(textBox21LowAlarm.Text), state);

            if (checkBoxEnableAlarm.Checked == true)
            {
                // units stays 0 when no unit radio button is checked. The chosen value goes
                // straight to setClockAlarm, together with the hour, minute, second and day boxes.
                int units = 0;

                if (radioButton21Week.Checked == true)
                {
                    units = 16;
                }
                else if (radioButton21Hour.Checked == true)
                {
                    units = 19;
                }
                else if (radioButton21Day.Checked == true)
                {
                    units = 17;
                }
                else if (radioButton21Min.Checked == true)
                {
                    units = 23;
                }
                else if (radioButton21Sec.Checked == true)
                {
                    units = 31;
                }

                owc.setClockAlarm(Convert.ToInt32(textBox21Hour.Text), Convert.ToInt32(textBox21Min.Text), Convert.ToInt32(textBox21Sec.Text), Convert.ToInt32(textBox21Day.Text), units, state);
            }

            //Setting real time clock
            owc.setClock((long)(new TimeSpan(DateTime.UtcNow.Ticks - TimeOperations.baseUnixTime)).TotalMilliseconds, state);

            //Sets the starting time delay of the mission
            DateTime pubiButtonDate = TimeOperations.CombineDateTimes(dateTime21Date.Value, dateTime21Time.Value);
            // The delay is the minutes from DateTime.Now to the chosen start, truncated and then
            // raised by one. A start at 10:30:00 with the clock at 10:00:20 gives 29.67, truncated
            // to 29 and sent as 30. A start already in the past gives 1 or less; for example, 5
            // minutes ago gives -4.
            int pubdownDelay = (int)(new TimeSpan(pubiButtonDate.Ticks - DateTime.Now.Ticks).TotalMinutes) + 1;
            owc.setMissionStartDelay(pubdownDelay, state);

            owc.setClockRunEnable(true, state);

            owc.writeDevice(state);
            // Runs after writeDevice. textBox21SR is parsed with Convert.ToInt32, which throws on
            // text such as 1.5, unlike the double parsing in the 22 and 23 methods.
            owc.enableMission(Convert.ToInt32(textBox21SR.Text));
        }

        /// <summary>
        /// Sets up a OneWireContainer41 mission from the 22 panel. It stops the device, clears
        /// memory and sets the clock in the read state buffer. It then sets temperature resolution
        /// and alarms through the container's mission calls and ends with startNewMission. That
        /// call gets the rate, start delay, rollover, clock sync and a one-entry channel-enable
        /// array.
        /// </summary>
        private void MissionIButton22(OneWireContainer41 owc)
        {
            IButtonData.StopMission(owc);
            owc.clearMemory();
            int form_num_samples = 0;
            byte[] state = owc.readDevice();

            //Setting real time clock
            DateTime now = DateTime.UtcNow;
            // rtcSecs holds milliseconds, not seconds: the UtcNow tick span minus
            // TimeOperations.baseUnixTime, converted with TotalMilliseconds and truncated by the
            // long cast.
            TimeSpan unixTimestamp = new TimeSpan(now.Ticks).Subtract(new TimeSpan(TimeOperations.baseUnixTime));
            long rtcSecs = (long)unixTimestamp.TotalMilliseconds;
            owc.setClock(rtcSecs, state);
            // Writes the value sent and the clock read back from the same state buffer to the
            // console only.
            Console.WriteLine("TimeSpan  =  " + rtcSecs + "\nLa clock est à " + owc.getClock(state));

            //Sampling check boxes
            if (checkBox22Samp.Checked == true)
            {
                // form_num_samples ends as 0 or 1. Only whether it is above zero is used, as the
                // single entry of the enable array.
                form_num_samples++;
            }

            if (cb22TempHighRes.Checked == true)
            {
                // Picks index 1 of the channel's resolution list when high resolution is ticked,
                // otherwise index 0.
                owc.setMissionResolution(MissionTemperatureChannel, (owc.getMissionResolutions(MissionTemperatureChannel)[1]));
            }
            else
            {
                owc.setMissionResolution(MissionTemperatureChannel, (owc.getMissionResolutions(MissionTemperatureChannel)[0]));
            }

            //Alarms check boxes
            //Hight temperature alarm
            if (checkBox22Alarm.Checked == true)
            {
                // checkBox22Alarm drives both the high and the low temperature alarm. When it is
                // unchecked, no threshold is written and only the enable flag is set to false.
                owc.setMissionAlarm(MissionTemperatureChannel, MissionHighAlarm,
                    Convert.ToDouble(textBox22HighAlarm.Text));
                owc.setMissionAlarmEnable(MissionTemperatureChannel,
                    MissionHighAlarm, true);
            }
            else
            {
                owc.setMissionAlarmEnable(MissionTemperatureChannel,
                   MissionHighAlarm, false);
            }

            //Low temperature alarm
            if (checkBox22Alarm.Checked == true)
            {
                owc.setMissionAlarm(MissionTemperatureChannel, MissionLowAlarm,
                    Convert.ToDouble(textBox22LowAlarm.Text));
                owc.setMissionAlarmEnable(MissionTemperatureChannel,
                    MissionLowAlarm, true);
            }
            else
            {
                owc.setMissionAlarmEnable(MissionTemperatureChannel,
                     MissionLowAlarm, false);
            }

            //Sets the starting time delay of the mission
            owc.setStartUponTemperatureAlarmEnable(checkBox22SUTA.Checked);
            DateTime pubiButtonDate = TimeOperations.CombineDateTimes(dateTime22Date.Value, dateTime22Time.Value);
            // Same truncate-plus-one minute count as in MissionIButton21.
            int pubdownDelay = (int)(new TimeSpan(pubiButtonDate.Ticks - DateTime.Now.Ticks).TotalMinutes) + 1;

            // The rate text is parsed as a double and truncated, so 10.9 becomes 10 and 0.5
            // becomes 0. Here it goes to startNewMission rather than enableMission.
            int samplingRate = (int)Convert.ToDouble(textBox22SR.Text);
            owc.startNewMission(samplingRate, pubdownDelay, checkBox22Rollover.Checked, checkBox22SynchClock.Checked, new bool[] { form_num_samples > 0 });
        }

        /// <summary>
        /// Same sequence as MissionIButton22, applied to two channels. Temperature and humidity
        /// each get their own resolution, high and low alarms, and enable flag, and each alarm has
        /// its own check box. The enable array passed to startNewMission has two entries,
        /// temperature first.
        /// </summary>
        private void MissionIButton23(OneWireContainer41 owc)
        {
            IButtonData.StopMission(owc);
            owc.clearMemory();
            int form_num_samples = 0;
            int humidity_set_samples = 0;
            byte[] state = owc.readDevice();
            //Setting real time clock
            owc.setClock((long)(new TimeSpan(DateTime.UtcNow.Ticks - TimeOperations.baseUnixTime)).TotalMilliseconds, state);

            //Sampling check boxes
            if (checkBox23TempSamp.Checked == true)
            {
                form_num_samples++;
            }
            if (checkBox23HumiSamp.Checked == true)
            {
                humidity_set_samples++;
            }

            //Check box track the high resolution
            if (cb23TempHighRes.Checked == true)
            {
                owc.setMissionResolution(MissionTemperatureChannel,
                               owc.getMissionResolutions(MissionTemperatureChannel)[1]);
            }
            else
            {
                owc.setMissionResolution(MissionTemperatureChannel,
                        owc.getMissionResolutions(MissionTemperatureChannel)[0]);
            }
            // The humidity resolution is set whether or not humidity sampling is ticked.
            if (cb23HumidityHighRes.Checked == true)
            {
                owc.setMissionResolution(MissionHumidityChannel,
                               owc.getMissionResolutions(MissionHumidityChannel)[1]);
            }
            else
            {
                owc.setMissionResolution(MissionHumidityChannel,
                        owc.getMissionResolutions(MissionHumidityChannel)[0]);
            }

            //Alarms check boxes
            //Hight temperature alarm
            if (checkBox23EnableHighAlarmTemp.Checked == true)
            {
                owc.setMissionAlarm(MissionTemperatureChannel, MissionHighAlarm,
                    Convert.ToDouble(textBox23TempHighAlarm.Text));
                owc.setMissionAlarmEnable(MissionTemperatureChannel,
                    MissionHighAlarm, true);
            }
            else
            {
                owc.setMissionAlarmEnable(MissionTemperatureChannel,
                   MissionHighAlarm, false);
            }

            //Low temperature alarm
            if (checkBox23EnableLowAlarmTemp.Checked == true)
            {
                owc.setMissionAlarm(MissionTemperatureChannel, MissionLowAlarm,
                    Convert.ToDouble(textBox23TempLowAlarm.Text));
                owc.setMissionAlarmEnable(MissionTemperatureChannel,
                    MissionLowAlarm, true);
            }
            else
            {
                owc.setMissionAlarmEnable(MissionTemperatureChannel,
                     MissionLowAlarm, false);
            }

            //Hight humidity alarm
            if (checkBox23EnableHighAlarmHumi.Checked == true)
            {
                owc.setMissionAlarm(MissionHumidityChannel, MissionHighAlarm,
                    Convert.ToDouble(textBox23HumiHighAlarm.Text));
                owc.setMissionAlarmEnable(MissionHumidityChannel,
                    MissionHighAlarm, true);
            }
            else
            {
                owc.setMissionAlarmEnable(MissionHumidityChannel,
                    MissionHighAlarm, false);
            }

            //Low humidity alarm
            if (checkBox23EnableLowAlarmHumi.Checked == true)
            {
                owc.setMissionAlarm(MissionHumidityChannel, MissionLowAlarm,
                    Convert.ToDouble(textBox23HumiLowAlarm.Text));
                owc.setMissionAlarmEnable(MissionHumidityChannel,
                    MissionLowAlarm, true);
            }
            else
            {
                owc.setMissionAlarmEnable(MissionHumidityChannel,
                    MissionLowAlarm, false);
            }

            //Sets the starting time delay of the mission
            owc.setStartUponTemperatureAlarmEnable(checkBox23suta.Checked);
            DateTime pubiButtonDate = TimeOperations.CombineDateTimes(dateTime23Date.Value, dateTime23Time.Value);
            long dateiButtonDatetoLong = pubiButtonDate.Ticks;
            DateTime dateTimeNow = System.DateTime.Now;
            TimeSpan pubdownToLongNow = new TimeSpan(dateiButtonDatetoLong - dateTimeNow.Ticks);
            // A step-by-step form of the delay formula in the other two methods, with the same
            // truncate-plus-one result.
            int pubdownDelay = (int)(pubdownToLongNow.TotalMinutes) + 1;

            int samplingRate = (int)Convert.ToDouble(textBox23SR.Text);
            // The array order must match the channel constants: index 0 for temperature, index 1
            // for humidity.
            owc.startNewMission(samplingRate, pubdownDelay, checkBox23RollOver.Checked, checkBox23SynchClock.Checked, new bool[] { form_num_samples > 0, humidity_set_samples > 0 });
        }

        private void buttonRefresh_Click(object sender, System.EventArgs e)
        {
            // Runs the timer handler directly, so a manual refresh does the same rescan even while
            // timerRefresh is stopped.
            timerRefresh_Tick(sender, e);
        }

        private void listBoxDevices_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // timerRefresh is restarted only at the end of the non-null branch, so after an empty
            // selection it stays stopped.
            timerRefresh.Stop();

            // All panels and download buttons are hidden first, so a panel reappears only if the
            // selected device matches one and missionButton is set.
            panelIbuttonMission21.Visible = false;
            panelIbuttonMission22.Visible = false;
            panelIbuttonMission23.Visible = false;

            //Missions' download buttons while processing the mission
            //Download buttons bold
            btn21DownloadXlsx.Visible = false;
            btn22DownloadXlsx.Visible = false;
            btn23DownloadXlsx.Visible = false;
            //Download buttons normal
            btn21DownloadTxt.Visible = false;
            btn22DownloadTxt.Visible = false;
            btn23DownloadTxt.Visible = false;
            

            statusLabel1.Text = "";
            statusLabel2.Text = "";

            OneWireContainer container = (OneWireContainer)listBoxDevices.SelectedItem;

            if (container != null)
            {
                timerRefresh.Stop();
                try
                {
                    // These are exact type checks: a subclass of either container falls through to
                    // the generic branch, which only fills the description text.
                    if (container.GetType() == typeof(OneWireContainer41))
                    {
                        OneWireContainer41 owc41 = (OneWireContainer41)listBoxDevices.SelectedItem;
                        byte configuration = owc41.DeviceConfigByte;
                        richTextBoxDescriptionFree.Text = owc41.Description;
                        richTextBoxDescriptionFree.Text += "\r\n \r\n" + owc41.AlternateNames;
                        selectedDeviceName.Text = owc41.AlternateNames;
                        richTextBoxDescriptionFree.Text += "\r\n \r\nName : " + owc41.Name;
                        selectedDeviceCode.Text = owc41.Name;

                        // Configuration bytes 64, 128 and 96 show the 22 panel and 32 shows the 23
                        // panel. Any other value shows no panel, although the text fields are
                        // still filled.
                        if (configuration == 64 || configuration == 128 || configuration == 96)
                        {
                            if (missionButton == true)
                            {
                                panelIbuttonMission21.Visible = false;
                                panelIbuttonMission22.Visible = true;
                                panelIbuttonMission23.Visible = false;
                                panelIbuttonMission22.BringToFront();
                            }
                        }

                        if (configuration == 32)
                        {
                            if (missionButton == true)
                            {
                                panelIbuttonMission21.Visible = false;
                                panelIbuttonMission22.Visible = false;
                                panelIbuttonMission23.Visible = true;
                                panelIbuttonMission23.BringToFront();
                            }
                        }
                    }
                    else if (container.GetType() == typeof(OneWireContainer21))
                    {
                        // readDevice runs before the text is filled. If it or anything after it
                        // throws, this inner catch swallows the error, so no message appears for
                        // this type and the fields keep their previous text.
                        try
                        {
                            OneWireContainer21 owc21 = (OneWireContainer21)listBoxDevices.SelectedItem;
                            owc21.readDevice();

                            richTextBoxDescriptionFree.Text = owc21.Description;
                            richTextBoxDescriptionFree.Text += "\r\n \r\n" + owc21.AlternateNames;
                            selectedDeviceName.Text = owc21.AlternateNames;
                            richTextBoxDescriptionFree.Text += "\r\n \r\nName : " + owc21.Name;
                            selectedDeviceCode.Text = owc21.Name;

                            if (missionButton == true)
                            {
                                panelIbuttonMission21.Visible = true;
                                panelIbuttonMission22.Visible = false;
                                panelIbuttonMission23.Visible = false;
                                panelIbuttonMission21.BringToFront();
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        richTextBoxDescriptionFree.Text = container.Description;
                        richTextBoxDescriptionFree.Text += "\r\n \r\n" + container.AlternateNames;
                        richTextBoxDescriptionFree.Text += "\r\n \r\nName : " + container.Name;
                    }
                }
                catch
                {
                    // Shown for exceptions from the 41 branch and the generic branch; the timer
                    // still restarts afterwards.
                    MessageBox.Show("iButton possibly faulty, reconnect and try again.");
                }
                timerRefresh.Start();
            }
            else
            {
                // Clearing missionButton on an empty selection means a later selection will not
                // open a mission panel until the flag is set again.
                missionButton = false;
                panelIbuttonMission21.Visible = false;
                panelIbuttonMission22.Visible = false;
                panelIbuttonMission23.Visible = false;
            }
        }

        /// <summary>
        /// The status list is rebuilt from GetIButtonStatus on every tick. The device list is
        /// rebuilt only when FindConnectedDevices returns true; otherwise its old items stay and
        /// are only repainted.
        /// </summary>
        private void timerRefresh_Tick(object sender, System.EventArgs e)
        {
            if (IButtonAdapter.Instance_.FindConnectedDevices())
            {
                listBoxDevices.Items.Clear();
                listBoxDevices.Items.AddRange(IButtonAdapter.Instance_.GetIButtonList().ToArray());
                listBoxStopStatus.Items.Clear();
                listBoxStopStatus.Items.AddRange(GetIButtonStatus().ToArray());
                listBoxDevices.Refresh();
                listBoxStopStatus.Refresh();
            }
            else
            {
                listBoxStopStatus.Items.Clear();
                listBoxStopStatus.Items.AddRange(GetIButtonStatus().ToArray());
                listBoxDevices.Refresh();
                listBoxStopStatus.Refresh();
            }
        }

        private void timerDateTimeUpdate_Tick(object sender, EventArgs e)
        {
            // For each of the three panels, both start pickers are reset to now only when the date
            // picker's and the time picker's full Values both lie before now. If either is still
            // ahead, neither changes. Each comparison reads DateTime.Now afresh.
            if (dateTime23Date.Value.Ticks < System.DateTime.Now.Ticks)
            {
                if (dateTime23Time.Value.Ticks < System.DateTime.Now.Ticks)
                {
                    dateTime23Date.Value = System.DateTime.Now;
                    dateTime23Time.Value = System.DateTime.Now;
                }
            }
            if (dateTime21Date.Value.Ticks < System.DateTime.Now.Ticks)
            {
                if (dateTime21Time.Value.Ticks < System.DateTime.Now.Ticks)
                {
                    dateTime21Date.Value = System.DateTime.Now;
                    dateTime21Time.Value = System.DateTime.Now;
                }
            }
            if (dateTime22Date.Value.Ticks < System.DateTime.Now.Ticks)
            {
                if (dateTime22Time.Value.Ticks < System.DateTime.Now.Ticks)
                {
                    dateTime22Date.Value = System.DateTime.Now;
                    dateTime22Time.Value = System.DateTime.Now;
                }
            }
        }

        private void textBox21SR_TextChanged(object sender, EventArgs e)
        {
            // This runs on every edit of the text box; empty or non-numeric text counts as 0
            // until a number is typed.
            int.TryParse(textBox21SR.Text, out int sampleRate);
            // The end estimate is 2048 times the rate times 60, in seconds; a rate of 10 gives
            // 1,228,800 seconds, about 14.2 days after the chosen start. The product is formed in
            // int before widening to long, so it wraps negative for rates above 17476.
            long totalSecondTime = 2048 * sampleRate * 60;
            lbl21EndDateHour.Text = TimeOperations.CombineDateTimes(dateTime21Date.Value, dateTime21Time.Value).AddSeconds(totalSecondTime).ToString("MMMM dd, yyyy  H:mm:ss");
        }

        /// <summary>
        /// The multiplier is 8192 when cb22TempLowRes is checked and 4096 otherwise, with the
        /// result used as seconds. A rate of 60 at low resolution gives 491,520 seconds, about 5.7
        /// days. Non-numeric text gives 0, so the label shows the start itself.
        /// </summary>
        private void textBox22SR_TextChanged(object sender, EventArgs e)
        {
            long endTimestamp = 0;
            int.TryParse(textBox22SR.Text, out int sampleRate22);
            if (cb22TempLowRes.Checked)
            {
                endTimestamp = 8192 * sampleRate22;
            }
            else
            {
                endTimestamp = 4096 * sampleRate22;
            }
            lbl22EndDateHour.Text = TimeOperations.CombineDateTimes(dateTime22Date.Value, dateTime22Time.Value).AddSeconds(endTimestamp).ToString("MMMM dd, yyyy  H:mm:ss");
        }

        /// <summary>
        /// Each ticked sampling box reads the same rate text, halved by integer division when that
        /// channel's high resolution is ticked. The combined rate times 8192 is added in seconds.
        /// For example, a rate of 10 with high-resolution temperature and normal humidity gives 5
        /// and 10, then 50/15 = 3, so 24,576 seconds. With neither channel ticked, the label shows
        /// the start unchanged.
        /// </summary>
        private void textBox23SR_TextChanged(object sender, EventArgs e)
        {
            long endTimestamp = 0;
            int tempSamplingRate = 0;
            int humiSamplingRate = 0;
            int LargestSamplingRate = 0;
            if (checkBox23TempSamp.Checked)
            {
                int.TryParse(textBox23SR.Text, out tempSamplingRate);
                if (cb23TempHighRes.Checked)
                {
                    tempSamplingRate = tempSamplingRate / 2;
                }
            }
            if (checkBox23HumiSamp.Checked)
            {
                int.TryParse(textBox23SR.Text, out humiSamplingRate);
                if (cb23HumidityHighRes.Checked)
                {
                    humiSamplingRate = humiSamplingRate / 2;
                }
            }
            // Both rates are nonzero only when the product is; if either is 0, the sum is simply
            // the other rate, and no division by zero can occur.
            if ((tempSamplingRate * humiSamplingRate) != 0)
            {
                LargestSamplingRate = tempSamplingRate * humiSamplingRate / (tempSamplingRate + humiSamplingRate);
            }
            else
            {
                LargestSamplingRate = tempSamplingRate + humiSamplingRate;
            }
            endTimestamp = 8192 * LargestSamplingRate;
            lbl23EndDateHour.Text = TimeOperations.CombineDateTimes(dateTime23Date.Value, dateTime23Time.Value).AddSeconds(endTimestamp).ToString("MMMM dd, yyyy  H:mm:ss");
        }

        private void cb22TempLowRes_CheckedChanged(object sender, EventArgs e)
        {
            // Checks cb22TempLowRes, unchecks cb22TempHighRes and recomputes lbl22EndDateHour, so
            // the estimate uses the 8192 multiplier.
            cb22TempLowRes.Checked = true;
            cb22TempHighRes.Checked = false;
            textBox22SR_TextChanged(sender, e);
        }

        private void cb22TempHighRes_CheckedChanged(object sender, EventArgs e)
        {
            // The reverse pairing, so the recomputed estimate uses the 4096 multiplier.
            cb22TempLowRes.Checked = false;
            cb22TempHighRes.Checked = true;
            textBox22SR_TextChanged(sender, e);
        }

        /// <summary>
        /// As for the 22 panel, each flips its pair of check boxes and recomputes the 23 end date
        /// estimate.
        /// </summary>
        private void cb23TempLowRes_CheckedChanged(object sender, EventArgs e)
        {
            cb23TempLowRes.Checked = true;
            cb23TempHighRes.Checked = false;
            textBox23SR_TextChanged(sender, e);
        }

        private void cb23TempHighRes_CheckedChanged(object sender, EventArgs e)
        {
            cb23TempLowRes.Checked = false;
            cb23TempHighRes.Checked = true;
            textBox23SR_TextChanged(sender, e);
        }

        private void cb23HumidityLowRes_CheckedChanged(object sender, EventArgs e)
        {
            // The humidity pair changes the estimate only when checkBox23HumiSamp is ticked, since
            // the humidity rate stays 0 otherwise.
            cb23HumidityLowRes.Checked = true;
            cb23HumidityHighRes.Checked = false;
            textBox23SR_TextChanged(sender, e);
        }

        private void cb23HumidityHighRes_CheckedChanged(object sender, EventArgs e)
        {
            cb23HumidityLowRes.Checked = false;
            cb23HumidityHighRes.Checked = true;
            textBox23SR_TextChanged(sender, e);
        }

        private void checkBox21RollOver_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBox22Rollover_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBox23RollOver_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
