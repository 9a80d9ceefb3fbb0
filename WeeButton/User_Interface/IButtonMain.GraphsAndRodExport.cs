/*
 * Draws temperature-versus-time line charts for two kinds of logging device, exports the readings
 * of every detected device to a spreadsheet, and handles the rod layout's buttons and menu items.
 * The rod export path runs from the device list in AllDevices_, through calibration values looked
 * up by serial number in the dataBase_ XML, into IButtonData objects that are sorted and handed to
 * ExportToXlsx. Both graph methods share one rule: the sampling interval in seconds picks a day,
 * hour, minute or second unit for the time axis. Closing the rod layout, refreshing it and the
 * password-gated calibration dialog all change shared form state such as RealTimeView_,
 * RodDetected_, RodPasswordApproved and the refresh timers.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing;
using System.Management;
using System.Xml.Linq;
using System.Collections.Generic;
using com.dalsemi.onewire.container;
using System.Drawing.Drawing2D;
using WeeButton.Device;
using WeeButton.Data;
using WeeButton.Constants;
using AldeRo.User_Interface;
using NPlot;

namespace WeeButton.User_Interface
{
    public partial class IButtonMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose; a finalizer call, where
            // disposing is false, goes straight to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Plots one device's readings on Temperature22Plot, with one red line of temperature
        /// against elapsed time in the unit chosen from the mission sample rate.
        /// </summary>
        private void DrawIButton22TempGraph(WeeButton.Data.IButtonData data)
        {
            // Sorts Data to the correct temperature type before plotting
            data.SortData(ProgramOptions.Instance_.TempType_);

            // The cast throws InvalidCastException if the data holds any other container type, so
            // callers must pass data built from a OneWireContainer41.
            OneWireContainer41 labjack = (OneWireContainer41)data.Container_;

            // intialising plot
            Temperature22Plot.Clear();
            Temperature22Plot.Title = ProgramOptions.Instance_.IButtonDownlMan_.GetString("IBUTTON_DOWNLOAD_TEMPRESULT", ProgramOptions.Instance_.Culture_);
            // The sample rate is used as seconds between readings, matching the second-based
            // divisors below.
            int interval = labjack.getMissionSampleRate(0);
            double[] points = new double[data.TemperatureValues_.Length];

            float timeValues;
            // 43200 s is half a day. From that rate up the axis is in days, from 1800 s in hours,
            // from 30 s in minutes, and below that in seconds; each divisor is the number of
            // seconds in its unit.
            if (interval >= 43200)
            {
                timeValues = 24 * 60 * 60;
                string dayMessage = ProgramOptions.Instance_.IButtonDownlMan_.GetString("WEETAG_MISSION_TIME_DAY", ProgramOptions.Instance_.Culture_);
            }
            else if (interval >= 1800)
            {
                timeValues = 60 * 60;
                string hourMessage = ProgramOptions.Instance_.IButtonDownlMan_.GetString("WEETAG_MISSION_TEMP_HOURS", ProgramOptions.Instance_.Culture_);
            }
            else if (interval >= 30)
            {
                timeValues = 60;
                string minuteMessage = ProgramOptions.Instance_.IButtonDownlMan_.GetString("WEETAG_MISSION_TEMP_MINUTES", ProgramOptions.Instance_.Culture_);
            }
            else
            {
                timeValues = 1;
                string secondMessage = ProgramOptions.Instance_.IButtonDownlMan_.GetString("WEETAG_MISSION_TEMP_SECONDS", ProgramOptions.Instance_.Culture_);
            }

            // Getting the liste of time inside the array
            for (int i = 0; i < data.TemperatureValues_.Length; i++)
            {
                // Reading i lies i intervals after the start. For example, with interval 600 the
                // minute branch gives timeValues 60, so reading 3 sits at 600*3/60 = 30. The
                // product is computed in int before the float division.
                points[i] = (interval * i) / (timeValues);
            }

            NPlot.LinePlot line = new NPlot.LinePlot();

            // Ordinate and abscissa arrays have the same length, TemperatureValues_.Length, so
            // each temperature pairs with one time point.
            line.OrdinateData = data.TemperatureValues_;
            line.AbscissaData = points;
            line.Color = Color.Red;
            Temperature22Plot.Add(line);
            Temperature22Plot.XAxis1.Label = ProgramOptions.Instance_.IButtonDownlMan_.GetString("IBUTTON_DOWNLOAD_TIME", ProgramOptions.Instance_.Culture_); ;

            Temperature22Plot.YAxis1.Label = ProgramOptions.Instance_.IButtonDownlMan_.GetString("IBUTTON_DOWNLOAD_TEMPERATURE", ProgramOptions.Instance_.Culture_) + "(C)";

            // The label first gets a Celsius suffix and is replaced with Fahrenheit only when that
            // unit is selected; SortData above already converted the values to the same unit.
            if (ProgramOptions.Instance_.TempType_ == PhysicsConstants.TempType.TEMP_FAHRENHEIT)
            {
                Temperature22Plot.YAxis1.Label = ProgramOptions.Instance_.IButtonDownlMan_.GetString("IBUTTON_DOWNLOAD_TEMPERATURE", ProgramOptions.Instance_.Culture_) + "(F)";
            }
            Temperature22Plot.Refresh();
        }

        /// <summary>
        /// Same plot as the 22 graph but for a OneWireContainer21 device on Temperature21Plot,
        /// where the sample rate comes from a page read off the device.
        /// </summary>
        private void DrawIButton21TempGraph(WeeButton.Data.IButtonData data)
        {        
            // catching the wrong SN problem
            Temperature21Plot.Clear();
            try
            {
                // A failure while sorting is treated as a device connection problem. The user sees
                // a message, the plot stays cleared and nothing is drawn.
                data.SortData(ProgramOptions.Instance_.TempType_);
            }catch
            {
                MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_CONNECT_TO_DEVICE", ProgramOptions.Instance_.Culture_));
                return;
            }
            
            Temperature21Plot.Clear();

            // As in the other graph, this cast requires data built from a OneWireContainer21.
            OneWireContainer21 container21 = (OneWireContainer21)data.Container_;

            // The device image read here is needed because getSampleRate takes that byte array
            // rather than reading the device itself.
            byte[] aPage = container21.readDevice();
         

            Temperature21Plot.Title = ProgramOptions.Instance_.IButtonDownlMan_.GetString("IBUTTON_DOWNLOAD_TEMPRESULT", ProgramOptions.Instance_.Culture_); 
            // The rate is multiplied by 60 so it is on the same seconds scale as the thresholds
            // and divisors that follow.
            int interval = container21.getSampleRate(aPage) * 60;
            double[] points = new double[data.TemperatureValues_.Length];

            float timeValues;
            if (interval >= 43200)
            {
                timeValues = 24 * 60 * 60;
                string dayMessage = ProgramOptions.Instance_.IButtonDownlMan_.GetString("WEETAG_MISSION_TIME_DAY", ProgramOptions.Instance_.Culture_);
            }
            else if (interval >= 1800)
            {
                timeValues = 60 * 60;
                string hourMessage = ProgramOptions.Instance_.IButtonDownlMan_.GetString("WEETAG_MISSION_TEMP_HOURS", ProgramOptions.Instance_.Culture_);
            }
            else if (interval >= 30)
            {
                timeValues = 60;
                string minuteMessage = ProgramOptions.Instance_.IButtonDownlMan_.GetString("WEETAG_MISSION_TEMP_MINUTES", ProgramOptions.Instance_.Culture_);
            }
            else
            {
                timeValues = 1;
                string secondMessage = ProgramOptions.Instance_.IButtonDownlMan_.GetString("WEETAG_MISSION_TEMP_SECONDS", ProgramOptions.Instance_.Culture_);
            }

            // Getting the liste of time inside the array
            for (int i = 0; i < data.TemperatureValues_.Length; i++)
            {
                // For example, a scaled interval of 3600 lands in the hour branch, so reading i is
                // placed at i hours.
                points[i] = (interval * i) / (timeValues);
            }
 
            NPlot.LinePlot line = new NPlot.LinePlot();
            
            line.OrdinateData = data.TemperatureValues_;

            line.AbscissaData = points;
            line.Color = Color.Red;
            Temperature21Plot.Add(line);
            Temperature21Plot.XAxis1.Label = ProgramOptions.Instance_.IButtonDownlMan_.GetString("IBUTTON_DOWNLOAD_TIME", ProgramOptions.Instance_.Culture_); ;

            Temperature21Plot.YAxis1.Label = ProgramOptions.Instance_.IButtonDownlMan_.GetString("IBUTTON_DOWNLOAD_TEMPERATURE", ProgramOptions.Instance_.Culture_) + "(C)";

            if (ProgramOptions.Instance_.TempType_ == PhysicsConstants.TempType.TEMP_FAHRENHEIT)
            {
                Temperature21Plot.YAxis1.Label = ProgramOptions.Instance_.IButtonDownlMan_.GetString("IBUTTON_DOWNLOAD_TEMPERATURE", ProgramOptions.Instance_.Culture_) + "(F)";
            }
            Temperature21Plot.Refresh();
        }

        /// <summary>
        /// Gets the list of iButtons
        /// </summary>
        /// <returns></returns>
        public List<OneWireContainer> getAllDevices()
        {
            // Returns the form's own list object, so changes a caller makes to it are seen by the
            // rest of the form.
            return AllDevices_;
        }

        private void buttonDownloadRod_MouseEnter(object sender, EventArgs e)
        {
           
                // The hover image is swapped only while the button is enabled, so a disabled
                // button keeps the image it already has.
                if(buttonDownloadRod.Enabled)
                {
                    buttonDownloadRod.BackgroundImage =  WeeButton.Properties.Resources.Bouton_ExportExcel_Selected;
                }
            
        }

        private void buttonDownloadRod_MouseLeave(object sender, EventArgs e)
        {
           
                if(buttonDownloadRod.Enabled)
                {
                    buttonDownloadRod.BackgroundImage =  WeeButton.Properties.Resources.Bouton_ExportExcel;
                }
            
        }

        private void buttonDownloadRod_Click(object sender, EventArgs e)
        {
            // The graphs and their close buttons are hidden before the export starts.
            Temperature21Plot.Visible = false;
            Temperature22Plot.Visible = false;
            closeGraph21.Visible = false;
            closeGraph22.Visible = false;

            // Processes pending window messages so the hidden graphs and the progress controls
            // repaint before the loop that reads every device.
            Application.DoEvents();
            
            // Gets one entry for each detected device of the two supported container types;
            // devices of any other type are left out of the export.
            List<WeeButton.Data.IButtonData> datas = new List<WeeButton.Data.IButtonData>(10);

            System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> iButtonOrganisation = dataBase_.Descendants("Organisation");
            System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> subiButtonOrganisation = dataBase_.Descendants("iButton");

            // A value of 1 means no calibration was found for the device; the branches below test
            // for it.
            double Cal1RMSE= 1;
            double Cal2RMSE = 1;
            double Cal3RMSE = 1;

            System.Globalization.NumberFormatInfo numInfo = System.Globalization.NumberFormatInfo.CurrentInfo;
            System.Globalization.NumberStyles styles = System.Globalization.NumberStyles.Any;
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentUICulture;
            // Calibration numbers in the XML are parsed with a fixed en-CA culture, so their
            // decimal format does not depend on the user's regional settings.
            System.Globalization.CultureInfo customCulture = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.CreateSpecificCulture("en-CA");

            // The progress bar and loading label stay visible until the end of the method, where
            // they are hidden or replaced by the completed text.
            progressBar1.Visible = true;
            statusLabel2.Visible = true;
            statusLabel2.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString("IBUTTON_LOADING", ProgramOptions.Instance_.Culture_);

            // For new format go to tag and select all the devices detected
            for (int index = 0; index < AllDevices_.Count; index++)
            {
                // The calibration values are reset for each device, so one device's values never
                // carry over to the next.
                Cal1RMSE = 1;
                Cal2RMSE = 1;
                Cal3RMSE = 1;

                foreach (System.Xml.Linq.XElement el in subiButtonOrganisation)
                {
                    // A device matches a database entry when its ToString text begins with the
                    // entry's SN value. If several entries match, the last one parsed wins.
                    if (AllDevices_[index].ToString().StartsWith(el.Element("SN").Value))
                    {
                        try
                        {
                            // The text "xxxxxx" marks an unset calibration value and leaves that
                            // value at 1.
                            if (!el.Element("Calib1").Value.Equals("xxxxxx"))
                                Cal1RMSE = double.Parse(el.Element("Calib1").Value, styles, customCulture);

                            if (!el.Element("Calib2").Value.Equals("xxxxxx"))
                                Cal2RMSE = double.Parse(el.Element("Calib2").Value, styles, customCulture);

                            if (!el.Element("Calib3").Value.Equals("xxxxxx"))
                                Cal3RMSE = double.Parse(el.Element("Calib3").Value, styles, customCulture);

                            // This flag is set once any device's calibration parses without error,
                            // and it stays true for the rest of this loop. It is passed to the
                            // exporter.
                            FoundInDatabase_ = true;
                        }

                        catch
                        {
                            // On a parse failure, values parsed before the failure keep their new
                            // values and the rest stay 1.
                            MessageBox.Show("Calibration Error");
                            Console.WriteLine(el.Element("Calib1").Value.ToString());
                        }
                  

                    }
                }

                // Each device adds 100 / Count in integer division, so the bar may not reach 100.
                // For example, 3 devices give 33 each, ending at 99. When no devices exist the
                // loop body never runs, so there is no division by zero.
                toolStripProgressBar1.Value += 100 / AllDevices_.Count;
                progressBar1.Value += 100 / AllDevices_.Count;
                // Calibrated sorting is used only when all three values differ from 1; if any one
                // is missing, the device is sorted without calibration.
                if (AllDevices_[index].GetType() == typeof(OneWireContainer21) && Cal1RMSE != 1 && Cal2RMSE != 1 && Cal3RMSE != 1)
                {
                    WeeButton.Data.IButtonData bd = new WeeButton.Data.IButtonData((OneWireContainer21)AllDevices_[index]);
                    bd.SortData(ProgramOptions.Instance_.TempType_, Cal1RMSE, Cal2RMSE, Cal3RMSE);
                    datas.Add(bd);
                }
                else if (AllDevices_[index].GetType() == typeof(OneWireContainer21))
                {
                    WeeButton.Data.IButtonData bd = new WeeButton.Data.IButtonData((OneWireContainer21)AllDevices_[index]);
                    bd.SortData(ProgramOptions.Instance_.TempType_);
                    datas.Add(bd);
                }

                // For this container type the mission results are loaded before the IButtonData is
                // built from it, in both the calibrated and uncalibrated branches.
                if (AllDevices_[index].GetType() == typeof(OneWireContainer41) && Cal1RMSE != 1 && Cal2RMSE != 1 && Cal3RMSE != 1)
                {
                    OneWireContainer41 c22 = (OneWireContainer41)AllDevices_[index];
                    // Loads the mission results so the IButtonData built next can read the
                    // recorded readings.
                    c22.loadMissionResults();
                    WeeButton.Data.IButtonData bd = new WeeButton.Data.IButtonData(c22);
                    bd.SortData(ProgramOptions.Instance_.TempType_, Cal1RMSE, Cal2RMSE, Cal3RMSE);
                    datas.Add(bd);
                }
                else if (AllDevices_[index].GetType() == typeof(OneWireContainer41))
                {
                    OneWireContainer41 c22 = (OneWireContainer41)AllDevices_[index];
                    c22.loadMissionResults();
                    WeeButton.Data.IButtonData bd = new WeeButton.Data.IButtonData(c22);
                    bd.SortData(ProgramOptions.Instance_.TempType_);
                    datas.Add(bd);
                }
            }

            // Both progress bars are reset before the save dialog opens, so the next export starts
            // counting from zero.
            toolStripProgressBar1.Value = 0;
            progressBar1.Value = 0;

            System.Windows.Forms.SaveFileDialog exportFileSelect = new System.Windows.Forms.SaveFileDialog();
            exportFileSelect.Filter = "SpreadSheet | *.xlsx";

            // If the user cancels the dialog, nothing is written, but the status text below still
            // reports the download as completed.
            if (exportFileSelect.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Any file already at the chosen path is deleted first, so the export starts
                // without an existing file there.
                if (System.IO.File.Exists(exportFileSelect.FileName))
                {
                    System.IO.File.Delete(exportFileSelect.FileName);
                }

                WeeButton.Data.ExportToXlsx exportXlsx = new WeeButton.Data.ExportToXlsx(exportFileSelect.FileName);

                // The full device list is passed along with the data list, which holds only
                // devices of the two supported types.
                exportXlsx.SaveRodToXLS(datas, AllDevices_, FoundInDatabase_);
            }

            toolStripStatusLabel.Text = "Status";
            statusLabel2.Visible = true;
            statusLabel2.Text = ProgramOptions.Instance_.IButtonMainMan_.GetString("IBUTTON_DOWNLOAD_COMPLETED", ProgramOptions.Instance_.Culture_);
            // The export button is hidden after one run; the rod view has to be shown again for it
            // to return.
            buttonDownloadRod.Visible = false;
            progressBar1.Visible = false;

            Application.DoEvents();
        }

        private void closeLayoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The rod layout cannot be left while real-time view is on; the user gets an error and
            // nothing changes.
            if (RealTimeView_ == true)
            {
                MessageBox.Show("Real Time View must be turned off to leave the SensorRod layout", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else
            {
                buttonRefresh.Visible = true;
                buttonRefresh.BringToFront();
                buttonRefreshRod.Visible = false;


                RealTimeView_ = false;
                RodDetected_ = false;
                menuStrip2.Visible = false;
                panelIbuttonMission21.Visible = false;
                panelIbuttonMission22.Visible = false;
                panelIbuttonMission23.Visible = false;
                panelRodiButtonList.Visible = false;
                panelRodNoInfo.Visible = false;
                btn21DownloadXlsx.Visible = false;
                btn22DownloadXlsx.Visible = false;
                btn23DownloadXlsx.Visible = false;
                btn21DownloadTxt.Visible = false;
                btn22DownloadTxt.Visible = false;
                btn23DownloadTxt.Visible = false;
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
                pictureBox3.Enabled = false;
                progressLabel.Visible = false;
                buttonDownloadRod.Visible = false;
                statusLabel1.Visible = false;
                statusLabel2.Visible = false;
                selectedDeviceCode.Visible = true;
                selectedDeviceName.Visible = true;
                Temperature21Plot.Visible = false;
                Temperature22Plot.Visible = false;

                closeGraph22.Visible = false;
                closeGraph21.Visible = false;
                deviceBoxLabel.Visible = true;
                lblStatus.Visible = true;
                listBoxDevices.Visible = true;
                listBoxStopStatus.Visible = true;
                selectedDeviceName.Visible = true;
                selectedDeviceCode.Visible = true;
                richTextBoxDescriptionFree.Visible = true;
                // Asks the background worker to stop. CancelAsync only requests cancellation, so
                // the worker's own code has to check for it.
                BackgroundWorker_.CancelAsync();

                // Re-enables opening the layout, disables closing it and restarts the three
                // timers, putting the main view back to its normal refresh cycle.
                openLayoutToolStripMenuItem.Enabled = true;
                closeRodLayout.Enabled = false;
                timerRefresh.Start();
                timerDateTimeUpdate.Start();
                timerChangePub.Start();

            }


        }

        private void closeGraph21_Click(object sender, EventArgs e)
        {
            Temperature21Plot.Visible = false;
            closeGraph21.Visible = false;
        }

        private void closeGraph22_Click(object sender, EventArgs e)
        {
            Temperature22Plot.Visible = false;
            closeGraph22.Visible = false;
        }

        private void buttonRefreshRod_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the refresh sequence runs and is re-enabled once the
            // rod view has been rebuilt.
            buttonRefreshRod.Enabled = false;
            TempAllDevices_.Clear();
            // Order matters: the form is reloaded, the adapter rescans, AllDevices_ takes the
            // fresh list, the database is found, one refresh tick runs, and then the rod view is
            // rebuilt from that state.
            Application_IButtonMain_Load(sender, e);
            WeeButton.Device.IButtonAdapter.Instance_.FindConnectedDevices();
            AllDevices_ = WeeButton.Device.IButtonAdapter.Instance_.GetIButtonList();
            FindDatabase();
            timerRefresh_Tick(sender, e);
            sensorRodsToolStripMenuItem_Click(sender, e);
            buttonRefreshRod.Enabled = true;

        }

        private void buttonMinimize_MouseEnter(object sender, EventArgs e)
        {
            // Swaps in the selected image while the pointer is over the minimize button;
            // MouseLeave puts back the normal one.
            buttonMinimize.BackgroundImage = WeeButton.Properties.Resources.Bouton_Controles_fenetre_Reduire_Selected;
        }

        private void buttonMinimize_MouseLeave(object sender, EventArgs e)
        {
            buttonMinimize.BackgroundImage = WeeButton.Properties.Resources.Bouton_Controles_fenetre_Reduire;
        }

        private void buttonClose_MouseEnter(object sender, EventArgs e)
        {
            buttonClose.BackgroundImage = WeeButton.Properties.Resources.Bouton_Controles_fenetre_Fermer_Selected;
        }

        private void buttonClose_MouseLeave(object sender, EventArgs e)
        {
            buttonClose.BackgroundImage = WeeButton.Properties.Resources.Bouton_Controles_fenetre_Fermer;
        }

        private void websiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opening the browser can throw, for example when no handler is registered; the user
            // then gets a localized connection error instead of an unhandled exception.
            try
            {
                System.Diagnostics.Process.Start("http://vendor.example/");
            }
            catch
            {
                MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_CONNECT_TO_WEB", ProgramOptions.Instance_.Culture_));
            }
        }

        private void storeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://vendor.example/shop/");
            }
            catch
            {
                MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_CONNECT_TO_WEB", ProgramOptions.Instance_.Culture_));
            }
        }

        private void fAQToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://vendor.example/faq/");
            }
            catch
            {
                MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_CONNECT_TO_WEB", ProgramOptions.Instance_.Culture_));
            }
        }

        private void usersManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
    
        private void RodCalibrationToolStripMenu_Click(object sender, EventArgs e)
        {
            // The password is asked for only until it has been accepted once; RodPasswordApproved
            // then stays true for the life of the form.
            if(RodPasswordApproved == false)
            {
                string password = Microsoft.VisualBasic.Interaction.InputBox("Enter Password please", "RodCalibration", "", -1, -1);
               

                // An empty entry, which the input box also returns when cancelled, is ignored with
                // no message, and the dialog is not opened.
                if (password != "")
                {
                    if (password == RodPasswordHardcode)
                    {
                        RodPasswordApproved = true;
                    }
                    else
                    {
                        MessageBox.Show("The Password is wrong", "Connection", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                    }
                }
            }

            // Once the password is accepted, every click opens the dialog.
            if (RodPasswordApproved)
            {
                // The calibration form gets the current device list and is shown modally, so the
                // main window waits until it closes.
                CalibrationRodForm calibrationForm = new CalibrationRodForm(AllDevices_);

                calibrationForm.ShowDialog();
            }
        }
    }
}
