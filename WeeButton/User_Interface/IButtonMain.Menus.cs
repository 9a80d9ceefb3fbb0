/*
 * Handles the main window's menu commands. The download item either reveals the sensor rod's arrow
 * and download buttons, or reads one selected logger and shows the export buttons that fit its
 * kind. Four language items set the shared culture and relabel the window through RefreshLabel.
 * The quit item writes the units and language to an XML options file and then closes the form. The
 * rest open the about dialog or a document, trying a web address before a local PDF. Culture,
 * units and resource managers come from the ProgramOptions.Instance_ singleton, and RodDetected_
 * decides which download path runs.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using NPlot;
using com.dalsemi.onewire.container;
using WeeButton.User_Interface;
using WeeButton.Data;
using com.dalsemi.onewire.utils;
using System.Xml;
using System.Diagnostics;

namespace WeeButton.User_Interface
{
    public partial class IButtonMain : Form
    {
        /// <summary>
        /// Prepares the window for a download. The path depends on RodDetected_ first and on the
        /// list selection second. Neither path exports anything. Each only chooses which panels,
        /// arrow buttons, export buttons and status text are visible, and on the single-logger path
        /// it also reads the device.
        /// </summary>
        private void downloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A detected rod takes priority over whatever is selected in listBoxDevices. The
            // device list is never inspected on this path.
            if (RodDetected_ == true)
            {
                // The three mission panels and the selected-device labels are hidden so the rod's
                // arrow buttons and download button can take their place.
                panelIbuttonMission21.Visible = false;
                panelIbuttonMission22.Visible = false;
                panelIbuttonMission23.Visible = false;

                statusLabel1.Visible = false;
                statusLabel2.Visible = false;
                selectedDeviceCode.Visible = false;
                selectedDeviceName.Visible = false;

                buttonArrow1.Visible = true;
                buttonArrow2.Visible = true;
                buttonArrow3.Visible = true;
                buttonArrow4.Visible = true;
                buttonArrow5.Visible = true;
                buttonArrow6.Visible = true;
                buttonArrow7.Visible = true;
                buttonArrow8.Visible = true;
                buttonArrow9.Visible = true;
                buttonArrow10.Visible = true;

                buttonDownloadRod.Visible = true;

                // Returning here skips the device checks below, and missionButton keeps its
                // previous value. The non-rod path clears missionButton.
                return;
            }

            // Non-rod path. The mission panels and status labels are hidden before the selection
            // is looked at, so they stay hidden even when no logger is selected or a read fails.
            panelIbuttonMission21.Visible = false;
            panelIbuttonMission22.Visible = false;
            panelIbuttonMission23.Visible = false;
            missionButton = false;
            statusLabel1.Visible = false;
            statusLabel2.Visible = false;

            // loggerSelected becomes true if any selected item is exactly OneWireContainer21 or
            // OneWireContainer41. GetType() equality does not accept subclasses. With nothing
            // selected, loggerSelected stays false and the handler ends after hiding the panels
            // and labels.
            bool loggerSelected = false;
            foreach (OneWireContainer ds in listBoxDevices.SelectedItems)
            {
                if (ds.GetType() == typeof(OneWireContainer21) || ds.GetType() == typeof(OneWireContainer41))
                {
                    loggerSelected = true;
                }
            }
            // RodDetected_ is already false at this point because the rod case returned earlier,
            // so only the selection count decides what happens. For example, if a logger and one
            // other device are both selected, the count is 2, so the warning is shown and the
            // selection is cleared.
            if (loggerSelected == true)
            { 
                loggerSelected = false;
                if (listBoxDevices.SelectedItems.Count > 1 && RodDetected_ == false)
                {
                    System.Windows.Forms.MessageBox.Show("You must download one IButton at a time.", "BIG NO NO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Clearing the selection means the user has to pick a single device again
                    // before the next attempt.
                    listBoxDevices.ClearSelected();
                    return;
                }
                else if (listBoxDevices.SelectedItems.Count == 1 && RodDetected_ == false)
                {
                    // With exactly one selected item, SelectedItem is that same item, which is the
                    // one whose type matched in the loop above.
                    OneWireContainer owd = (OneWireContainer)listBoxDevices.SelectedItem;
                    if (owd != null)
                    {
                        // The type match is exact, as in the loop above. The 41 container is read
                        // first so that its configuration byte can pick which export buttons to
                        // show.
                        if (owd.GetType() == typeof(OneWireContainer41))
                        {
                            OneWireContainer41 ibutton3 = (OneWireContainer41)listBoxDevices.SelectedItem;
                            byte config3;
                            // readDevice refreshes the device state that DeviceConfigByte reports.
                            // If the read throws, the handler returns quietly, and the panels and
                            // statusLabel2 stay hidden from the earlier steps.
                            try
                            {
                                ibutton3.readDevice();
                                config3 = ibutton3.DeviceConfigByte;
                            }
                            catch
                            {
                                return;
                            }

                            // Configuration bytes 0x40, 0x80 and 0x60 lead to the "22" export
                            // buttons, and 0x20 leads to the "23" buttons. Any other value changes
                            // no export button and leaves statusLabel2 hidden.
                            if (config3 == 0x40 || config3 == 0x80 || config3 == 0x60)
                            {
                                // Mission results are loaded before IButtonData is built from the
                                // container and sorted by the current temperature unit. Unlike
                                // readDevice, this call sits outside the try block, so an
                                // exception here ends the handler.
                                ibutton3.loadMissionResults();
                                IButtonData ibData = new IButtonData(ibutton3);
                                ibData.SortData(ProgramOptions.Instance_.TempType_);
                                panelIbuttonMission21.Visible = false;
                                panelIbuttonMission22.Visible = false;
                                panelIbuttonMission23.Visible = false;
                                // Only the "22" XLSX and TXT buttons are made visible, so exactly
                                // one export pair is shown for this configuration.
                                btn21DownloadXlsx.Visible = false;
                                btn22DownloadXlsx.Visible = true;
                                btn23DownloadXlsx.Visible = false;
                                btn21DownloadTxt.Visible = false;
                                btn22DownloadTxt.Visible = true;
                                btn23DownloadTxt.Visible = false;
                                statusLabel2.Visible = true;
                                // The ready message is looked up with the current culture, so it
                                // appears in whichever language was last chosen.
                                statusLabel2.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString("IBUTTON_IS_READY_TO_BE_EXPORTED", ProgramOptions.Instance_.Culture_);
                            }
                            // This is a separate if rather than an else, but one byte cannot equal
                            // both 0x20 and one of the three values above, so at most one of the
                            // two blocks runs.
                            if (config3 == 0x20)
                            {
                                ibutton3.loadMissionResults();
                                IButtonData ibData = new IButtonData(ibutton3);
                                ibData.SortData(ProgramOptions.Instance_.TempType_);
                                panelIbuttonMission21.Visible = false;
                                panelIbuttonMission22.Visible = false;
                                panelIbuttonMission23.Visible = false;
                                btn21DownloadXlsx.Visible = false;
                                btn22DownloadXlsx.Visible = false;
                                // The "23" pair is shown alone, and the "21" and "22" pairs are
                                // hidden.
                                btn23DownloadXlsx.Visible = true;
                                btn21DownloadTxt.Visible = false;
                                btn22DownloadTxt.Visible = false;
                                btn23DownloadTxt.Visible = true;
                                statusLabel2.Visible = true;
                                statusLabel2.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString("IBUTTON_IS_READY_TO_BE_EXPORTED", ProgramOptions.Instance_.Culture_);
                                return;
                            }
                        }
                        else if (owd.GetType() == typeof(OneWireContainer21))
                        {
                            // The read, the data build and every visibility change share one try
                            // block with an empty catch. A failure partway through keeps whatever
                            // changes were already made and shows no message.
                            try
                            {
                                OneWireContainer21 ibutton3 = (OneWireContainer21)listBoxDevices.SelectedItem;
                                ibutton3.readDevice();
                                IButtonData ibData = new IButtonData(ibutton3);
                                ibData.SortData(ProgramOptions.Instance_.TempType_);
                                // The leading spaces push the progress text to the right within
                                // the status strip. The Refresh call repaints the strip at once
                                // instead of waiting for the message loop.
                                toolStripStatusLabel1.Text = "                                                " + ProgramOptions.Instance_.IButtonDownlMan_.GetString("IBUTTON_DOWNLOAD_PROGRESS2", ProgramOptions.Instance_.Culture_);
                                statusStrip1.Refresh();
                                panelIbuttonMission21.Visible = false;
                                panelIbuttonMission22.Visible = false;
                                panelIbuttonMission23.Visible = false;
                                // Only the "21" XLSX and TXT buttons are shown, which matches the
                                // kind of container that was read.
                                btn21DownloadXlsx.Visible = true;
                                btn22DownloadXlsx.Visible = false;
                                btn23DownloadXlsx.Visible = false;
                                btn21DownloadTxt.Visible = true;
                                btn22DownloadTxt.Visible = false;
                                btn23DownloadTxt.Visible = false;
                                statusLabel2.Visible = true;
                                statusLabel2.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString("IBUTTON_IS_READY_TO_BE_EXPORTED", ProgramOptions.Instance_.Culture_);
                            }
                            catch
                            {

                            }

                        }
                    }
                    
                   
                }
            }
            
        }
        /// <summary>
        /// Each language handler follows the same four steps. It ticks only its own menu item, sets
        /// the shared culture, relabels the controls and repaints. CreateSpecificCulture turns the
        /// neutral "en" into a specific culture such as en-US, and that specific name is what the
        /// quit handler later saves.
        /// </summary>
        private void englisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            françaisToolStripMenuItem.Checked = false;
            englisToolStripMenuItem.Checked = true;
            espaToolStripMenuItem.Checked = false;
            portugueseToolStripMenuItem.Checked = false;
            ProgramOptions.Instance_.Culture_ = System.Globalization.CultureInfo.CreateSpecificCulture("en");
            RefreshLabel();
            Refresh();
        }

        /// <summary>
        /// Same pattern as the English item, using "es". The other three language items are
        /// unticked so that only one shows as checked.
        /// </summary>
        private void espaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            françaisToolStripMenuItem.Checked = false;
            englisToolStripMenuItem.Checked = false;
            espaToolStripMenuItem.Checked = true;
            portugueseToolStripMenuItem.Checked = false;
            ProgramOptions.Instance_.Culture_ = System.Globalization.CultureInfo.CreateSpecificCulture("es");
            RefreshLabel();
            Refresh();
        }

        /// <summary>
        /// Same pattern, using "fr". Culture_ has to be assigned before RefreshLabel runs, because
        /// every lookup in RefreshLabel reads it.
        /// </summary>
        private void françaisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            françaisToolStripMenuItem.Checked = true;
            englisToolStripMenuItem.Checked = false;
            espaToolStripMenuItem.Checked = false;
            portugueseToolStripMenuItem.Checked = false;
            ProgramOptions.Instance_.Culture_ = System.Globalization.CultureInfo.CreateSpecificCulture("fr");
            RefreshLabel();
            Refresh();
        }

        /// <summary>
        /// Same pattern, using "pt". The final Refresh repaints the form so the new texts show
        /// immediately.
        /// </summary>
        private void portugueseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            françaisToolStripMenuItem.Checked = false;
            englisToolStripMenuItem.Checked = false;
            espaToolStripMenuItem.Checked = false;
            portugueseToolStripMenuItem.Checked = true;
            ProgramOptions.Instance_.Culture_ = System.Globalization.CultureInfo.CreateSpecificCulture("pt");
            RefreshLabel();
            Refresh();
        }

        /// <summary>
        /// Reassigns the text of menu items, labels, check boxes, radio buttons and plots from four
        /// resource managers using the current Culture_. It has to run again after every culture
        /// change, because controls keep their old text until it is set again. Each key has to
        /// exist in the resource manager it is looked up in.
        /// </summary>
        private void RefreshLabel()
        {
            optionsToolStripMenuItem.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_toolStripMenuItemOptions", ProgramOptions.Instance_.Culture_);
            languageToolStripMenuItem.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_LANGUAGE", ProgramOptions.Instance_.Culture_);
            englisToolStripMenuItem.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("IBUTTON_LANG_ENGLISH", ProgramOptions.Instance_.Culture_);
            françaisToolStripMenuItem.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("IBUTTON_LANG_FRENCH", ProgramOptions.Instance_.Culture_);
            espaToolStripMenuItem.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("IBUTTON_LANG_SPANISH", ProgramOptions.Instance_.Culture_);
            portugueseToolStripMenuItem.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("IBUTTON_LANG_PORTUGUESE", ProgramOptions.Instance_.Culture_);
            openLayoutToolStripMenuItem.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("IBUTTON_OPEN_SENSOR_ROD", ProgramOptions.Instance_.Culture_);
            closeRodLayout.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("IBUTTON_CLOSE_SENSOR_ROD", ProgramOptions.Instance_.Culture_);
            RodCalibrationToolStripMenu.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("IBUTTON_ROD_CALIBRATION_SENSOR_ROD", ProgramOptions.Instance_.Culture_);
            helpToolStripMenuItem.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("IBUTTON_MAIN_HELP", ProgramOptions.Instance_.Culture_);
            aboutToolStripMenuItem.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("IBUTTON_MAIN_HELP_ABOUT", ProgramOptions.Instance_.Culture_);
            websiteToolStripMenuItem.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("IBUTTON_MAIN_HELP_WEBSITE", ProgramOptions.Instance_.Culture_);
            storeToolStripMenuItem.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_storeToolStripMenuItem", ProgramOptions.Instance_.Culture_);
            usersManualToolStripMenuItem.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_usersManualToolStripMenuItem", ProgramOptions.Instance_.Culture_);
            // The units menu item takes its text from IButtonDownlMan_ rather than WeeTagMainMan_,
            // so its key belongs to the download resources.
            unitsToolStripMenuItem.Text = ProgramOptions.Instance_.IButtonDownlMan_.GetString("IBUTTON_DOWNLOAD_UNITS", ProgramOptions.Instance_.Culture_);
            realTimeMenuToolStripMenuItem.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("IBUTTON_REAL_TIME_VIEW", ProgramOptions.Instance_.Culture_);
            activateToolStripMenuItem.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("IBUTTON_RTV_ON_OFF", ProgramOptions.Instance_.Culture_);
            deviceBoxLabel.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION_DEVICES", ProgramOptions.Instance_.Culture_);
            lblStatus.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_STATUS_DEVICES", ProgramOptions.Instance_.Culture_);
            nameLabel.Text = ProgramOptions.Instance_.IButtonDownlMan_.GetString("SENSOR_ROD_NAME", ProgramOptions.Instance_.Culture_);
            adressLabel.Text = ProgramOptions.Instance_.IButtonDownlMan_.GetString("SENSOR_ROD_ADRESS", ProgramOptions.Instance_.Culture_);
            contactLabel.Text = ProgramOptions.Instance_.IButtonDownlMan_.GetString("SENSOR_ROD_CONTACT", ProgramOptions.Instance_.Culture_);
            rodIdLabel.Text = ProgramOptions.Instance_.IButtonDownlMan_.GetString("SENSOR_ROD_RODID", ProgramOptions.Instance_.Culture_);
            iButtonsLabel.Text = ProgramOptions.Instance_.IButtonDownlMan_.GetString("SENSOR_ROD_IBUTTONS", ProgramOptions.Instance_.Culture_);
            dateLabel.Text = ProgramOptions.Instance_.IButtonDownlMan_.GetString("SENSOR_ROD_DATE", ProgramOptions.Instance_.Culture_);
            updateDatabaseButton.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("UPDATE_DATABASE", ProgramOptions.Instance_.Culture_);
            startTime21.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_START_TIME_21", ProgramOptions.Instance_.Culture_);
            second21.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_SECOND_21", ProgramOptions.Instance_.Culture_);
            alarmConfig.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_ALARM_CONFIG_21", ProgramOptions.Instance_.Culture_);
            frequency.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_FREQUENCY", ProgramOptions.Instance_.Culture_);
            AlarmOn21.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_ALARM_ON_21", ProgramOptions.Instance_.Culture_);
            checkBox21SynchClock.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION21_LOPTION", ProgramOptions.Instance_.Culture_);
            label21SR.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION21_SAMPRATE", ProgramOptions.Instance_.Culture_);
            checkBox21RollOver.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION21_ROPTION", ProgramOptions.Instance_.Culture_);
            startsOn21.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_STARTS_ON_21", ProgramOptions.Instance_.Culture_);
            label21LowAlarm.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION21_LOWALARM", ProgramOptions.Instance_.Culture_);
            label21HighAlarm.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION21_HIGHALARM", ProgramOptions.Instance_.Culture_);
            checkBoxEnableAlarm.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION21_LOPTION_ALARM", ProgramOptions.Instance_.Culture_);
            radioButton21Sec.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION21_FREQULINE1", ProgramOptions.Instance_.Culture_);
            radioButton21Min.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION21_FRQULINE2", ProgramOptions.Instance_.Culture_);
            radioButton21Hour.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION21_FREQULINE3", ProgramOptions.Instance_.Culture_);
            radioButton21Day.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION21_FREQULINE4", ProgramOptions.Instance_.Culture_);
            radioButton21Week.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION21_FREQULINE5", ProgramOptions.Instance_.Culture_);
            label21DayOfWeek.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION21_ALARMSETTING", ProgramOptions.Instance_.Culture_);
            label21Hour.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION21_ALARMSETTING2", ProgramOptions.Instance_.Culture_);
            label21Min.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION21_ALARMSETTING3", ProgramOptions.Instance_.Culture_);
            label21Sec.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION21_ALARMSETTING4", ProgramOptions.Instance_.Culture_);
            lbl21EndMissionDate.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION21_END_DATE_LBL", ProgramOptions.Instance_.Culture_);
            startsOn22.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_STARTS_ON_22", ProgramOptions.Instance_.Culture_);
            lbl22EndDateHour.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_END_DATE_22", ProgramOptions.Instance_.Culture_);
            startTime22.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_START_TIME_22", ProgramOptions.Instance_.Culture_);
            second22.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_SECOND_22", ProgramOptions.Instance_.Culture_);
            sampleRate22.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_SAMPLE_RATE_22", ProgramOptions.Instance_.Culture_);
            missionChannelTemp22.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION_CHANNEL_TEMP_22", ProgramOptions.Instance_.Culture_);
            // This label reuses the MISSION21 end-date key, so the 21, 22 and 23 end-date labels
            // all show the same text.
            lbl22EndMissionDate.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION21_END_DATE_LBL", ProgramOptions.Instance_.Culture_);
            checkBox22SynchClock.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION22_LOPTION", ProgramOptions.Instance_.Culture_);
            checkBox22Rollover.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION22_ROLLOVER", ProgramOptions.Instance_.Culture_);
            checkBox22Samp.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION22_SAMPLINGMODE", ProgramOptions.Instance_.Culture_);
            checkBox22Alarm.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION22_ALARMMODE", ProgramOptions.Instance_.Culture_);
            label22LowAlarm.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION22_LOWALARM", ProgramOptions.Instance_.Culture_);
            label22HighAlarm.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION22_HIGHALARM", ProgramOptions.Instance_.Culture_);
            checkBox22SUTA.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION22_ALARMTRIGGER", ProgramOptions.Instance_.Culture_);
            cb22TempLowRes.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION22_LBL_LOW_ALARM", ProgramOptions.Instance_.Culture_);
            cb22TempHighRes.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION22_LBL_HIGH_ALARM", ProgramOptions.Instance_.Culture_);
            cb23HumidityLowRes.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_HUM_LOW_RES_23", ProgramOptions.Instance_.Culture_);
            cb23HumidityHighRes.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_HUM_HIGH_RES_23", ProgramOptions.Instance_.Culture_);
            checkBox23EnableLowAlarmHumi.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_LOW_ALARM_HUM_23", ProgramOptions.Instance_.Culture_);
            checkBox23EnableHighAlarmHumi.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_HIGH_ALARM_HUM_23", ProgramOptions.Instance_.Culture_);
            missionChannelHum23.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION_CHANNEL_HUM_23", ProgramOptions.Instance_.Culture_);
            checkBox23EnableLowAlarmTemp.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_LOW_ALARM_TEMP_23", ProgramOptions.Instance_.Culture_);
            checkBox23EnableHighAlarmTemp.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_HIGH_ALARM_TEMP_23", ProgramOptions.Instance_.Culture_);
            cb23TempHighRes.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_HIGH_TEMP_RES", ProgramOptions.Instance_.Culture_);
            cb23TempLowRes.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_LOW_TEMP_RES", ProgramOptions.Instance_.Culture_);
            startsOn23.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_STARTS_ON_23", ProgramOptions.Instance_.Culture_);
            startTime23.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_START_TIME_23", ProgramOptions.Instance_.Culture_);
            sampleRate23.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_SAMPLE_RATE_23", ProgramOptions.Instance_.Culture_);
            second23.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_SECOND_23", ProgramOptions.Instance_.Culture_);
            missionChannelTemp23.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION_CHANNEL_TEMP_23", ProgramOptions.Instance_.Culture_);
            checkBox23SynchClock.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION23_LOPTION", ProgramOptions.Instance_.Culture_);
            checkBox23RollOver.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION23_ROLLOVER", ProgramOptions.Instance_.Culture_);
            checkBox23TempSamp.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION23_SAMPLINGMODE_TEMP", ProgramOptions.Instance_.Culture_);
            checkBox23suta.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION23_ALARMTRIGGER", ProgramOptions.Instance_.Culture_);
            // This is the third use of the MISSION21 end-date key, for the 23 panel's label.
            lbl23EndMissionDate.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION21_END_DATE_LBL", ProgramOptions.Instance_.Culture_);
            checkBox23HumiSamp.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_MISSION23_SAMPLINGMODE", ProgramOptions.Instance_.Culture_);
            // Each status label is assigned several times in a row, and only the last value stays.
            // statusLabel1 ends with the STOP_SUCCESS text, and statusLabel2 ends with the
            // IBUTTON_IS_READY_TO_BE_EXPORTED text.
            statusLabel1.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("MISSION_SUCCESS", ProgramOptions.Instance_.Culture_);
            statusLabel1.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("STOP_SUCCESS", ProgramOptions.Instance_.Culture_);
            statusLabel2.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_YOUR_IBUTTON_HAS_BEEN_MISSIONED", ProgramOptions.Instance_.Culture_);
            statusLabel2.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_YOUR_IBUTTONS_HAVE_BEEN_MISSIONED", ProgramOptions.Instance_.Culture_);
            statusLabel2.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_YOUR_SENSOR_ROD_HAS_BEEN_MISSIONED", ProgramOptions.Instance_.Culture_);
            statusLabel2.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_YOUR_IBUTTON_S_HAS_HAVE_BEEN_STOPPED", ProgramOptions.Instance_.Culture_);
            statusLabel2.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_YOUR_SENSOR_ROD_HAS_BEEN_STOPPED", ProgramOptions.Instance_.Culture_);
            statusLabel2.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_LOADING", ProgramOptions.Instance_.Culture_);
            statusLabel2.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_DOWNLOAD_COMPLETED", ProgramOptions.Instance_.Culture_);
            statusLabel2.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_IS_READY_TO_BE_EXPORTED", ProgramOptions.Instance_.Culture_);
            progressLabel.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_PROGRESS_LABEL", ProgramOptions.Instance_.Culture_);
            topOfRod.Text = ProgramOptions.Instance_.IButtonMissionMan_.GetString("IBUTTON_ROD_TOP_INDICATOR", ProgramOptions.Instance_.Culture_);
            ((Control)Temperature21Plot).Text = ProgramOptions.Instance_.IButtonDownlMan_.GetString("IBUTTON_DOWNLOAD_TEMPERATURE", ProgramOptions.Instance_.Culture_);
            ((Control)Temperature22Plot).Text = ProgramOptions.Instance_.IButtonDownlMan_.GetString("IBUTTON_DOWNLOAD_TEMPERATURE", ProgramOptions.Instance_.Culture_);
            // The rod device list caption and the real-time view caption come from the download
            // resources, in the same culture as everything else.
            lblRodDeviceList.Text = ProgramOptions.Instance_.IButtonDownlMan_.GetString("SENSOR_ROD_ROD_DEVICE_LIST", ProgramOptions.Instance_.Culture_);
            realTimeView.Text = ProgramOptions.Instance_.IButtonDownlMan_.GetString("SENSOR_ROD_REAL_TIME_VIEW", ProgramOptions.Instance_.Culture_);
        }

        /// <summary>
        /// Saves the user's choices and then closes the window. The file holds a single
        /// WeeButtonOptions element with TempUnits, PresUnits and Language attributes. Language
        /// holds the culture name from CultureInfo.ToString, for example fr-FR after the French
        /// item is chosen.
        /// </summary>
        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The file path is built from ProgramFiles() plus a fixed subfolder.
                // XmlWriter.Create replaces any existing file, and disposing the writer at the end
                // of the using block flushes it to disk.
                using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(ProgramFiles() + @"\DalsaBex\LorneTix\WeeButton_Program_Options.xml"))
                {
                    // The element has to be closed before the document, so that the writer
                    // produces well-formed XML.
                    writer.WriteStartDocument();
                    writer.WriteStartElement("WeeButtonOptions");
                    writer.WriteAttributeString("TempUnits", ProgramOptions.Instance_.TempType_.ToString());
                    writer.WriteAttributeString("PresUnits", ProgramOptions.Instance_.PressType_.ToString());
                    writer.WriteAttributeString("Language", ProgramOptions.Instance_.Culture_.ToString());
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                };
            }
            catch { }

            // Close runs whether the save worked or not. A missing folder or a refused write is
            // caught above and produces no message.
            Close();
        }

        /// <summary>
        /// Shows the about box modally, so the main window stays blocked until the dialog is
        /// closed.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HelpAbout ab = new HelpAbout();
            ab.ShowDialog();
        }

        /// <summary>
        /// Each of the four document items follows the same fallback chain. First it tries the
        /// online page. If starting that throws, it runs a bundled PDF from the Resources folder.
        /// If that also throws, it shows the localized not-found message. Only an exception moves
        /// on to the next step.
        /// </summary>
        private void productListingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Process.Start with a single string goes through the shell, which opens a web
                // address in the default browser.
                System.Diagnostics.Process.Start("http://www.vendor.example/shop/");
            }
            catch
            {
                try
                {
                    // The local fallback sets UseShellExecute to false, so the relative FileName
                    // is resolved against the process's current directory, not the folder of the
                    // executable.
                    Process pdf = new Process();
                    pdf.StartInfo.UseShellExecute = false;
                    pdf.StartInfo.FileName = "Resources\\Product_Listing.pdf";
                    pdf.StartInfo.CreateNoWindow = true;
                    pdf.Start();
                }
                catch
                {
                    // This is the last step of the chain. The message text is looked up in the
                    // current culture.
                    MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_DOC_NOT_FOUND", ProgramOptions.Instance_.Culture_));
                }
            }
        }

        /// <summary>
        /// Same fallback chain as the product listing, used for the thermal time constant document
        /// and its bundled PDF copy.
        /// </summary>
        private void thermalTimeConstantInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor.example/wp-content/uploads/2015/04/Temperature_Time_Constant_iButton_Vendor.pdf");
            }
            catch
            {
                try
                {
                    Process pdf = new Process();
                    pdf.StartInfo.UseShellExecute = false;
                    // The local copy has a different file name from the online document, so both
                    // names have to be kept in step with what is shipped in Resources.
                    pdf.StartInfo.FileName = "Resources\\Thermal_Time_Constant_iButton_Weetag.pdf";
                    pdf.StartInfo.CreateNoWindow = true;
                    pdf.Start();
                }
                catch 
                {
                    MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_DOC_NOT_FOUND", ProgramOptions.Instance_.Culture_));
                }
            }
        }

        /// <summary>
        /// Same fallback chain, used for the G type specification sheet and its bundled PDF in
        /// Resources.
        /// </summary>
        private void specsiButtonTypesGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try 
            {
                System.Diagnostics.Process.Start("http://vendor.example/wp-content/uploads/2015/03/DS1921G-Rev5.pdf");
            }
            catch
            {
                try
                {
                    Process pdf = new Process();
                    pdf.StartInfo.UseShellExecute = false;
                    pdf.StartInfo.FileName = "Resources\\Spec_DS1921G.pdf";
                    pdf.StartInfo.CreateNoWindow = true;
                    pdf.Start();
                }
                catch
                {
                    MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_DOC_NOT_FOUND", ProgramOptions.Instance_.Culture_));
                }
            }

        }

        /// <summary>
        /// Same fallback chain, used for the H and Z type specification sheet. Only the address and
        /// the local file name differ from the other document items.
        /// </summary>
        private void specsIButtonTypesZToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://vendor.example/wp-content/uploads/2015/03/DS1921H-DS1921Z-Rev-6.pdf");
            }
            catch 
            {
                try
                {
                    Process pdf = new Process();
                    pdf.StartInfo.UseShellExecute = false;
                    pdf.StartInfo.FileName = "Resources\\Spec_DS1921H-DS1921Z.pdf";
                    pdf.StartInfo.CreateNoWindow = true;
                    pdf.Start();
                }
                catch
                {
                    MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_DOC_NOT_FOUND", ProgramOptions.Instance_.Culture_));
                }
            }

        }
    }
}
