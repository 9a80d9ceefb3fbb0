/*
 * Runs the sensor-rod screen of the main form. A background worker reads each attached temperature
 * logger once per pass. Its completed handler fills up to ten display slots, reloads the device
 * list, matches it against an XML rod database and, while RealTimeView_ is set, starts the next
 * pass. Check_Clicked turns that loop on and off, and LoadResults plots one logger's recorded data
 * only while the worker is idle. AllDevices_, TempAllDevices_ and TemperatureList_ are shared by
 * the worker and the UI handlers, and FindDatabase must fill dataBase_ before
 * ExportRodButton_Click reads it.
 */
namespace WeeButton.User_Interface
{
    using com.dalsemi.onewire.container;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using WeeButton;
    using WeeButton.Data;
    using WeeButton.Device;
    using WeeButton.Properties;

    public partial class IButtonMain : Form
    {
        /// <summary>
        /// Exports the list box's selected logger to a text file, using the current temperature
        /// unit from ProgramOptions. The cast needs an OneWireContainer41. A different item type
        /// throws at the cast, and an empty selection throws at isMissionLoaded. Either exception,
        /// like any export failure, ends in the catch and shows the same localized message.
        /// </summary>
        private void btn23DownloadTxt_Click(object sender, EventArgs e)
        {
            try
            {
                OneWireContainer41 selectedItem = (OneWireContainer41) this.listBoxDevices.SelectedItem;
                // Mission results are read from the device only once. After that, IButtonData
                // works from the results already loaded on the container.
                if (!selectedItem.isMissionLoaded())
                {
                    selectedItem.loadMissionResults();
                }
                IButtonData data = new IButtonData(selectedItem);
                data.SortData(ProgramOptions.Instance_.TempType_);
                SaveFileDialog dialog = new SaveFileDialog {
                    Filter = "Text|*.txt"
                };
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // An existing file is deleted first, so the export always starts from an empty
                    // file.
                    if (File.Exists(dialog.FileName))
                    {
                        File.Delete(dialog.FileName);
                    }
                    new ExportToTextFile(dialog.FileName).ExportIButtonDataToText(data);
                }
            }
            catch
            {
                MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_FILE_OPENED", ProgramOptions.Instance_.Culture_));
            }
        }

        /// <summary>
        /// Stores the unit in the shared ProgramOptions singleton. Values already on screen are not
        /// converted; the new unit is applied only the next time SortData runs on freshly loaded
        /// data.
        /// </summary>
        private void toolStripMenuCelsius_Click(object sender, EventArgs e)
        {
            // The two menu items are kept mutually exclusive by hand: exactly one is checked after
            // either handler runs.
            this.toolStripiButtonMenuFahr.Checked = false;
            this.toolStripiButtonMenuCelsius.Checked = true;
            ProgramOptions.Instance_.TempType_ = WeeButton.Constants.PhysicsConstants.TempType.TEMP_CELSIUS;
            MessageBox.Show("Please reload iButton to convert to Celsius");
        }

        private void toolStripMenuFahr_Click(object sender, EventArgs e)
        {
            this.toolStripiButtonMenuFahr.Checked = true;
            this.toolStripiButtonMenuCelsius.Checked = false;
            // Every other reader of ProgramOptions.Instance_.TempType_ sees this value too,
            // including the text export and LoadResults.
            ProgramOptions.Instance_.TempType_ = WeeButton.Constants.PhysicsConstants.TempType.TEMP_FAHRENHEIT;
            MessageBox.Show("Please reload iButton to convert to Fahrenheit");
        }

        /// <summary>
        /// This handler and the eleven below it swap a button's image between its normal and
        /// highlighted resource on mouse enter and leave. The Enabled check means a disabled button
        /// keeps whatever image it had.
        /// </summary>
        private void btn21DownloadXlsx_MouseEnter(object sender, EventArgs e)
        {
            if (this.btn21DownloadXlsx.Enabled)
            {
                this.btn21DownloadXlsx.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_ExportExcel_Selected;
            }
        }

        private void btn21DownloadXlsx_MouseLeave(object sender, EventArgs e)
        {
            if (this.btn21DownloadXlsx.Enabled)
            {
                this.btn21DownloadXlsx.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_ExportExcel;
            }
        }

        private void btn22DownloadXlsx_MouseEnter(object sender, EventArgs e)
        {
            if (this.btn22DownloadXlsx.Enabled)
            {
                this.btn22DownloadXlsx.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_ExportExcel_Selected;
            }
        }

        private void btn22DownloadXlsx_MouseLeave(object sender, EventArgs e)
        {
            if (this.btn22DownloadXlsx.Enabled)
            {
                this.btn22DownloadXlsx.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_ExportExcel;
            }
        }

        private void btn23DownloadXlsx_MouseEnter(object sender, EventArgs e)
        {
            if (this.btn23DownloadXlsx.Enabled)
            {
                this.btn23DownloadXlsx.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_ExportExcel_Selected;
            }
        }

        private void btn23DownloadXlsx_MouseLeave(object sender, EventArgs e)
        {
            if (this.btn23DownloadXlsx.Enabled)
            {
                this.btn23DownloadXlsx.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_ExportExcel;
            }
        }

        private void btn21DownloadTxt_MouseEnter(object sender, EventArgs e)
        {
            if (this.btn21DownloadTxt.Enabled)
            {
                this.btn21DownloadTxt.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_ExportText_Selected;
            }
        }

        private void btn21DownloadTxt_MouseLeave(object sender, EventArgs e)
        {
            if (this.btn21DownloadTxt.Enabled)
            {
                this.btn21DownloadTxt.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_ExportText;
            }
        }

        private void btn22DownloadTxt_MouseEnter(object sender, EventArgs e)
        {
            if (this.btn22DownloadTxt.Enabled)
            {
                this.btn22DownloadTxt.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_ExportText_Selected;
            }
        }

        private void btn22DownloadTxt_MouseLeave(object sender, EventArgs e)
        {
            if (this.btn22DownloadTxt.Enabled)
            {
                this.btn22DownloadTxt.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_ExportText;
            }
        }

        private void btn23DownloadTxt_MouseEnter(object sender, EventArgs e)
        {
            if (this.btn23DownloadTxt.Enabled)
            {
                this.btn23DownloadTxt.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_ExportText_Selected;
            }
        }

        private void btn23DownloadTxt_MouseLeave(object sender, EventArgs e)
        {
            if (this.btn23DownloadTxt.Enabled)
            {
                this.btn23DownloadTxt.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_ExportText;
            }
        }

        /// <summary>
        /// Each call adds one more subscription to all three events, so calling this twice would
        /// run every handler twice per pass.
        /// </summary>
        private void InitialiseBackgroundWorker()
        {
            this.BackgroundWorker_.DoWork += new DoWorkEventHandler(this.bw_DoWork);
            this.BackgroundWorker_.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // CancelAsync in Check_Clicked throws InvalidOperationException unless cancellation
            // support is enabled.
            this.BackgroundWorker_.WorkerSupportsCancellation = true;
            // ReportProgress in bw_DoWork throws InvalidOperationException unless progress
            // reporting is enabled.
            this.BackgroundWorker_.WorkerReportsProgress = true;
            this.BackgroundWorker_.ProgressChanged += new ProgressChangedEventHandler(this.bw_ProgressChanged);
        }

        /// <summary>
        /// Receives the ReportProgress calls from bw_DoWork and updates nothing.
        /// </summary>
        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs after each single pass of bw_DoWork. It shows the readings, resets the device list
        /// and reading list, and when RealTimeView_ is still true it starts the next pass. That
        /// restart is what makes live view a continuous loop.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // In live view, editing, mission controls and the per-slot plot buttons are locked
            // while readings are shown.
            if (this.RealTimeView_)
            {
                this.updateDatabaseButton.Enabled = false;
                this.buttonMission.Visible = false;
                this.buttonStop.Visible = false;
                this.buttonDownload.Visible = false;
                this.buttonDownloadRod.Visible = false;
                this.Temperature21Plot.Visible = false;
                this.Temperature22Plot.Visible = false;
                this.nameTextBox.Enabled = false;
                this.adressTextBox.Enabled = false;
                this.contactTextBox.Enabled = false;
                this.rodIdTextBox.Enabled = false;
                this.iButtonsTextBox.Enabled = false;
                this.dateTextBox.Enabled = false;
                this.buttonArrow1.Enabled = false;
                this.buttonArrow2.Enabled = false;
                this.buttonArrow3.Enabled = false;
                this.buttonArrow3.Enabled = false;
                this.buttonArrow4.Enabled = false;
                this.buttonArrow5.Enabled = false;
                this.buttonArrow6.Enabled = false;
                this.buttonArrow7.Enabled = false;
                this.buttonArrow8.Enabled = false;
                this.buttonArrow9.Enabled = false;
                this.buttonArrow10.Enabled = false;
                this.closeRodLayout.Enabled = true;
            }
            // A pass cut short (a logger gone, the list refreshed under it) leaves readings out: they show as 0.
            while (this.TemperatureList_.Count < this.AllDevices_.Count)
            {
                this.TemperatureList_.Add(0.0);
            }
            double sum = 0.0;
            for (int i = 0; i < this.TemperatureList_.Count; i++)
            {
                sum += this.TemperatureList_[i];
            }
            double average = sum / ((double) this.TemperatureList_.Count<double>());
            // Slot n is filled only when at least n devices exist. Slots beyond the device count
            // keep their previous text.
            if (this.AllDevices_.Count > 0)
            {
                // The serial label shows the first space-separated token of the device address.
                this.lbiButtonSN1.Text = this.AllDevices_[0].AddressAsString.Split(new char[] { ' ' })[0];
                this.lbiButtonSN1.ForeColor = Color.White;
                this.lblRodiButton_1.Text = this.TemperatureList_[0].ToString() + " °C";
                this.lblRodiButton_1.ForeColor = Color.White;
                // The progress bar takes the reading truncated to an int and clamped to 0..40. For
                // example, 23.7 shows 23, -5.2 shows 0, and 45.0 shows 40.
                this.pbRodiButton1.Value = Math.Max(0, Math.Min(40, (int) this.TemperatureList_[0]));
            }
            if (this.AllDevices_.Count > 1)
            {
                this.lbiButtonSN2.Text = this.AllDevices_[1].AddressAsString.Split(new char[] { ' ' })[0];
                this.lbiButtonSN2.ForeColor = Color.White;
                this.lblRodiButton_2.Text = this.TemperatureList_[1].ToString() + " °C";
                this.lblRodiButton_2.ForeColor = Color.White;
                this.pbRodiButton2.Value = Math.Max(0, Math.Min(40, (int) this.TemperatureList_[1]));
            }
            if (this.AllDevices_.Count > 2)
            {
                this.lbiButtonSN3.Text = this.AllDevices_[2].AddressAsString.Split(new char[] { ' ' })[0];
                this.lbiButtonSN3.ForeColor = Color.White;
                this.lblRodiButton_3.Text = this.TemperatureList_[2].ToString() + " °C";
                this.lblRodiButton_3.ForeColor = Color.White;
                this.pbRodiButton3.Value = Math.Max(0, Math.Min(40, (int) this.TemperatureList_[2]));
            }
            if (this.AllDevices_.Count > 3)
            {
                this.lbiButtonSN4.Text = this.AllDevices_[3].AddressAsString.Split(new char[] { ' ' })[0];
                this.lbiButtonSN4.ForeColor = Color.White;
                this.lblRodiButton_4.Text = this.TemperatureList_[3].ToString() + " °C";
                this.lblRodiButton_4.ForeColor = Color.White;
                this.pbRodiButton4.Value = Math.Max(0, Math.Min(40, (int) this.TemperatureList_[3]));
            }
            if (this.AllDevices_.Count > 4)
            {
                this.lbiButtonSN5.Text = this.AllDevices_[4].AddressAsString.Split(new char[] { ' ' })[0];
                this.lbiButtonSN5.ForeColor = Color.White;
                this.lblRodiButton_5.Text = this.TemperatureList_[4].ToString() + " °C";
                this.lblRodiButton_5.ForeColor = Color.White;
                this.pbRodiButton5.Value = Math.Max(0, Math.Min(40, (int) this.TemperatureList_[4]));
            }
            if (this.AllDevices_.Count > 5)
            {
                this.lbiButtonSN6.Text = this.AllDevices_[5].AddressAsString.Split(new char[] { ' ' })[0];
                this.lbiButtonSN6.ForeColor = Color.White;
                this.lblRodiButton_6.Text = this.TemperatureList_[5].ToString() + " °C";
                this.lblRodiButton_6.ForeColor = Color.White;
                this.pbRodiButton6.Value = Math.Max(0, Math.Min(40, (int) this.TemperatureList_[5]));
            }
            if (this.AllDevices_.Count > 6)
            {
                this.lbiButtonSN7.Text = this.AllDevices_[6].AddressAsString.Split(new char[] { ' ' })[0];
                this.lbiButtonSN7.ForeColor = Color.White;
                this.lblRodiButton_7.Text = this.TemperatureList_[6].ToString() + " °C";
                this.lblRodiButton_7.ForeColor = Color.White;
                this.pbRodiButton7.Value = Math.Max(0, Math.Min(40, (int) this.TemperatureList_[6]));
            }
            if (this.AllDevices_.Count > 7)
            {
                this.lbiButtonSN8.Text = this.AllDevices_[7].AddressAsString.Split(new char[] { ' ' })[0];
                this.lbiButtonSN8.ForeColor = Color.White;
                this.lblRodiButton_8.Text = this.TemperatureList_[7].ToString() + " °C";
                this.lblRodiButton_8.ForeColor = Color.White;
                this.pbRodiButton8.Value = Math.Max(0, Math.Min(40, (int) this.TemperatureList_[7]));
            }
            if (this.AllDevices_.Count > 8)
            {
                this.lbiButtonSN9.Text = this.AllDevices_[8].AddressAsString.Split(new char[] { ' ' })[0];
                this.lbiButtonSN9.ForeColor = Color.White;
                this.lblRodiButton_9.Text = this.TemperatureList_[8].ToString() + " °C";
                this.lblRodiButton_9.ForeColor = Color.White;
                this.pbRodiButton9.Value = Math.Max(0, Math.Min(40, (int) this.TemperatureList_[8]));
            }
            if (this.AllDevices_.Count > 9)
            {
                this.lbiButtonSN10.Text = this.AllDevices_[9].AddressAsString.Split(new char[] { ' ' })[0];
                this.lbiButtonSN10.ForeColor = Color.White;
                this.lblRodiButton_10.Text = this.TemperatureList_[9].ToString() + " °C";
                this.lblRodiButton_10.ForeColor = Color.White;
                this.pbRodiButton10.Value = Math.Max(0, Math.Min(40, (int) this.TemperatureList_[9]));
            }
            this.closeRodLayout.Enabled = true;
            // Pumps pending window messages so the label and bar updates paint before the device
            // list is fetched again.
            Application.DoEvents();
            this.timerDateTimeUpdate.Start();
            this.timerChangePub.Start();
            this.pictureBox3.Visible = false;
            this.pictureBoxPubImages.Visible = true;
            this.progressLabel.Visible = false;
            this.buttonMission.Visible = true;
            this.buttonStop.Visible = true;
            this.buttonDownload.Visible = true;
            // TempAllDevices_ must be emptied before FindDatabase runs, because FindDatabase
            // appends matches to it. Without the clear, matches would pile up across passes. After
            // a match, AllDevices_ is this same list object, but it is replaced on the next line.
            this.TempAllDevices_.Clear();
            // Replaces the list with a fresh one from the adapter, so devices added or removed
            // since the last pass are picked up. FindDatabase may then narrow it to the devices
            // listed in the database.
            this.AllDevices_ = IButtonAdapter.Instance_.GetIButtonList();
            this.FindDatabase();
            // Cleared only after the slots were painted, so the next pass starts appending at
            // index 0 again.
            this.TemperatureList_.Clear();
            if (this.RealTimeView_)
            {
                this.buttonMission.Visible = false;
                this.buttonStop.Visible = false;
                this.buttonDownload.Visible = false;
                this.pictureBox3.Visible = true;
                this.pictureBoxPubImages.Visible = false;
                this.progressLabel.Visible = true;
                // Starting again from inside the completed handler is allowed because the worker
                // is no longer busy at this point.
                this.BackgroundWorker_.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Performs one pass over AllDevices_ and then returns. The while test only decides whether
        /// that pass happens at all: a cancel request or a cleared RealTimeView_ skips it. Readings
        /// are appended to TemperatureList_ in device order, and the completed handler reads them
        /// by index.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // CancellationPending is checked only here, so a cancel request made during a pass
            // takes effect only after that pass finishes.
            while (!this.BackgroundWorker_.CancellationPending && this.RealTimeView_)
            {
                int count = this.AllDevices_.Count;
                for (int i = 0; i < count; i++)
                {
                    // The exact runtime type is compared, so a subclass of either container type
                    // adds no reading.
                    if (this.AllDevices_[i].GetType() == typeof(OneWireContainer21))
                    {
                        OneWireContainer21 container = (OneWireContainer21) this.AllDevices_[i];
                        // Each readDevice call fetches the device state again. When the tested
                        // flag is clear, a conversion is requested before the temperature is read;
                        // when it is set, the temperature is read without a new conversion.
                        if (!container.getFlag(0x214, 0x20, container.readDevice()))
                        {
                            container.doTemperatureConvert(container.readDevice());
                            // Readings are rounded to two decimals; for example, 21.4567 is stored
                            // as 21.46.
                            this.TemperatureList_.Add(Math.Round(container.getTemperature(container.readDevice()), 2));
                            this.BackgroundWorker_.ReportProgress((((i + 1) / count) * 100));
                            // Pauses 100 ms after each reading, so a pass over ten devices takes
                            // at least one second.
                            Thread.Sleep(100);
                        }
                        else
                        {
                            container.getTemperature(container.readDevice());
                            this.TemperatureList_.Add(Math.Round(container.getTemperature(container.readDevice()), 2));
                            this.BackgroundWorker_.ReportProgress((((i + 1) / count) * 100));
                            Thread.Sleep(100);
                        }
                    }
                    if (this.AllDevices_[i].GetType() == typeof(OneWireContainer41))
                    {
                        OneWireContainer41 container2 = (OneWireContainer41) this.AllDevices_[i];
                        // A logger with no mission running is asked for a new conversion. One with
                        // a mission running has its current temperature read without starting a
                        // conversion.
                        if (!container2.MissionRunning)
                        {
                            container2.doTemperatureConvert(container2.readDevice());
                            this.TemperatureList_.Add(Math.Round(container2.getTemperature(container2.readDevice()), 2));
                            this.BackgroundWorker_.ReportProgress((((i + 1) / count) * 100));
                            Thread.Sleep(100);
                        }
                        else
                        {
                            container2.getTemperature(container2.readDevice());
                            this.TemperatureList_.Add(Math.Round(container2.getTemperature(container2.readDevice()), 2));
                            this.BackgroundWorker_.ReportProgress((((i + 1) / count) * 100));
                            Thread.Sleep(100);
                        }
                    }
                }
                // When the live-view menu item is unchecked, the flag is cleared here so the
                // completed handler does not start another pass.
                if (!this.activateToolStripMenuItem.Checked)
                {
                    this.RealTimeView_ = false;
                }
                this.BackgroundWorker_.ReportProgress(0);
                return;
            }
        }

        /// <summary>
        /// Picks the 32-bit Program Files folder when the process is 64-bit (pointer size 8) or
        /// runs as 32-bit under WOW64, where PROCESSOR_ARCHITEW6432 is set. Otherwise it returns
        /// the plain Program Files folder.
        /// </summary>
        private static string ProgramFiles()
        {
            if ((8 == IntPtr.Size) || !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432")))
            {
                return Environment.GetEnvironmentVariable("ProgramFiles(x86)");
            }
            return Environment.GetEnvironmentVariable("ProgramFiles");
        }

        /// <summary>
        /// Loads the rod database and keeps from AllDevices_ only the devices whose ToString starts
        /// with some iButton SN in it. The info fields of the last matching rod fill the text
        /// boxes. Any failure, including a missing element in the matched entry, shows the
        /// connection error message and leaves the fields as they were.
        /// </summary>
        private void FindDatabase()
        {
            try
            {
                try
                {
                    // The file under Program Files is preferred, since updateRodButton_Click
                    // writes there. If loading it fails for any reason, the copy embedded in the
                    // resources is used instead.
                    this.dataBase_ = XElement.Load(ProgramFiles() + "\\Vendor\\LorneTix\\SensorRodDBase.xml");
                }
                catch
                {
                    this.dataBase_ = XElement.Load(new StringReader(Resources.SensorRodDBase));
                }
                // Reset on every call, so a device list with no match always ends in the N/A
                // branch.
                this.FoundInDatabase_ = false;
                this.dataBase_.Descendants("Organisation");
                IEnumerable<XElement> enumerable = this.dataBase_.Descendants("iButton");
                XElement element = null;
                foreach (XElement element2 in enumerable)
                {
                    for (int i = 0; i < this.AllDevices_.Count; i++)
                    {
                        // Matching is by prefix of the device's string form. A device that starts
                        // with the SN of two entries is added twice, and element keeps the rod of
                        // the last match in document order.
                        if (this.AllDevices_[i].ToString().StartsWith(element2.Element("SN").Value))
                        {
                            element = element2.Parent;
                            this.TempAllDevices_.Add(this.AllDevices_[i]);
                            this.FoundInDatabase_ = true;
                        }
                    }
                }
                // element is null only when there was no match. Checking it as well guards the
                // Parent navigation below.
                if (this.FoundInDatabase_ && (element != null))
                {
                    this.AllDevices_ = this.TempAllDevices_;
                    // The organisation details are read from an Info element two levels above the
                    // rod element. The rod's own ID and Date come from the rod element itself.
                    XElement element3 = element.Parent.Parent.Element("Info");
                    this.nameTextBox.Text = element3.Element("Nom").Value;
                    this.adressTextBox.Text = element3.Element("Adress").Value;
                    this.contactTextBox.Text = element3.Element("Contact").Value;
                    this.rodIdTextBox.Text = element.Element("ID").Value;
                    this.dateTextBox.Text = element.Element("Date").Value;
                    // Shows the Name of the first matched device; the match above guarantees index
                    // 0 exists.
                    this.iButtonsTextBox.Text = this.AllDevices_[0].Name;
                }
                else
                {
                    this.nameTextBox.Text = "N/A";
                    this.adressTextBox.Text = "N/A";
                    this.contactTextBox.Text = "N/A";
                    this.rodIdTextBox.Text = "N/A";
                    this.dateTextBox.Text = "N/A";
                    this.iButtonsTextBox.Text = "N/A";
                }
            }
            catch
            {
                MessageBox.Show(ProgramOptions.Instance_.IButtonMainMan_.GetString("SENSOR_ROD_ERROR_CONNECT", ProgramOptions.Instance_.Culture_));
            }
        }

        /// <summary>
        /// Reloads every caption of the rod screen from the resource managers in the current
        /// culture. It has to be called again after the culture changes.
        /// </summary>
        private void RefreshLabelRod()
        {
            this.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("SENSOR_ROD_MAIN_NAME", ProgramOptions.Instance_.Culture_);
            this.Temperature21Plot.Text = ProgramOptions.Instance_.IButtonDownlMan_.GetString("IBUTTON_DOWNLOAD_TEMPERATURE", ProgramOptions.Instance_.Culture_);
            this.Temperature22Plot.Text = ProgramOptions.Instance_.IButtonDownlMan_.GetString("IBUTTON_DOWNLOAD_TEMPERATURE", ProgramOptions.Instance_.Culture_);
            this.btn21DownloadXlsx.Text = ProgramOptions.Instance_.IButtonDownlMan_.GetString("IBUTTON_DOWNLOAD_TEMP_SAVE_XLS", ProgramOptions.Instance_.Culture_);
            this.btn22DownloadXlsx.Text = ProgramOptions.Instance_.IButtonDownlMan_.GetString("IBUTTON_DOWNLOAD_TEMP_SAVE_XLS", ProgramOptions.Instance_.Culture_);
            this.btn21DownloadTxt.Text = ProgramOptions.Instance_.IButtonDownlMan_.GetString("IBUTTON_DOWNLOAD_TEMP_SAVE_TXT", ProgramOptions.Instance_.Culture_);
            this.btn22DownloadTxt.Text = ProgramOptions.Instance_.IButtonDownlMan_.GetString("IBUTTON_DOWNLOAD_TEMP_SAVE_TXT", ProgramOptions.Instance_.Culture_);
            this.lblRodDeviceList.Text = ProgramOptions.Instance_.IButtonDownlMan_.GetString("SENSOR_ROD_ROD_DEVICE_LIST", ProgramOptions.Instance_.Culture_);
            this.realTimeView.Text = ProgramOptions.Instance_.IButtonDownlMan_.GetString("SENSOR_ROD_REAL_TIME_VIEW", ProgramOptions.Instance_.Culture_);
            this.nameLabel.Text = ProgramOptions.Instance_.IButtonDownlMan_.GetString("SENSOR_ROD_NAME", ProgramOptions.Instance_.Culture_);
            this.adressLabel.Text = ProgramOptions.Instance_.IButtonDownlMan_.GetString("SENSOR_ROD_ADRESS", ProgramOptions.Instance_.Culture_);
            this.contactLabel.Text = ProgramOptions.Instance_.IButtonDownlMan_.GetString("SENSOR_ROD_CONTACT", ProgramOptions.Instance_.Culture_);
            this.rodIdLabel.Text = ProgramOptions.Instance_.IButtonDownlMan_.GetString("SENSOR_ROD_RODID", ProgramOptions.Instance_.Culture_);
            this.iButtonsLabel.Text = ProgramOptions.Instance_.IButtonDownlMan_.GetString("SENSOR_ROD_IBUTTONS", ProgramOptions.Instance_.Culture_);
            this.dateLabel.Text = ProgramOptions.Instance_.IButtonDownlMan_.GetString("SENSOR_ROD_DATE", ProgramOptions.Instance_.Culture_);
        }

        /// <summary>
        /// Plots the recorded data of the device at index. Callers must pass an index below
        /// AllDevices_.Count. It does nothing while the worker is polling, so the device is never
        /// read by both threads at once.
        /// </summary>
        private void LoadResults(int index)
        {
            if (!this.BackgroundWorker_.IsBusy)
            {
                Application.DoEvents();
                OneWireContainer container = this.AllDevices_[index];
                if (container != null)
                {
                    if (container.GetType() == typeof(OneWireContainer41))
                    {
                        OneWireContainer41 container2 = (OneWireContainer41)this.AllDevices_[index];
                        container2.readDevice();
                        // Only the three configuration byte values listed load mission results and
                        // show the second plot. Any other value leaves the plots unchanged.
                        switch (container2.DeviceConfigByte)
                        {
                            case 0x60:
                            case 0x40:
                            case 0x80:
                                container2.loadMissionResults();
                                IButtonData data = new IButtonData(container2);
                                data.SortData(ProgramOptions.Instance_.TempType_);
                                // The plot is brought to the front even when TakeTemperature_ is
                                // false; in that case it keeps whatever it drew last.
                                if (data.TakeTemperature_)
                                {
                                    this.DrawIButton22TempGraph(data);
                                }
                                this.Temperature21Plot.Visible = false;
                                this.Temperature22Plot.Visible = true;
                                this.Temperature22Plot.BringToFront();
                                this.closeGraph22.Visible = true;
                                this.closeGraph21.Visible = false;
                                this.closeGraph22.BringToFront();
                                break;
                        }
                    }
                    // The other container type is plotted without a configuration check, and the
                    // first plot replaces the second one on screen.
                    if (container.GetType() == typeof(OneWireContainer21))
                    {
                        OneWireContainer21 container3 = (OneWireContainer21)this.AllDevices_[index];
                        container3.readDevice();
                        IButtonData data = new IButtonData(container3);
                        data.SortData(ProgramOptions.Instance_.TempType_);
                        if (data.TakeTemperature_)
                        {
                            this.DrawIButton21TempGraph(data);
                        }
                        this.closeGraph22.Visible = false;
                        this.Temperature22Plot.Visible = false;
                        this.Temperature21Plot.Visible = true;
                        this.Temperature21Plot.BringToFront();
                        this.closeGraph21.Visible = true;
                        this.closeGraph21.BringToFront();
                        this.statusStripRod.Refresh();
                    }
                }
                Application.DoEvents();
            }
        }

        private void ExportRodButton_Click(object sender, EventArgs e)
        {
            string[] contents = new string[this.AllDevices_.Count + 10];
            SaveFileDialog dialog = new SaveFileDialog {
                Filter = "RodExport | *.txt"
            };
            this.dataBase_.Descendants("Organisation");
            IEnumerable<XElement> enumerable = this.dataBase_.Descendants("iButton");
            foreach (XElement element in enumerable)
            {
                for (int i = 0; i < this.AllDevices_.Count; i++)
                {
                    if (this.AllDevices_[i].ToString().StartsWith(element.Element("SN").Value))
                    {
                        this.FoundInDatabase_ = true;
                    }
                }
            }
            contents[0] = "Sensor Rod : " + this.rodIdTextBox.Text;
            contents[1] = "_________________";
            contents[2] = "Organisation : " + this.nameTextBox.Text;
            contents[3] = "Adress : " + this.adressTextBox.Text;
            contents[4] = "Contact : " + this.contactTextBox.Text;
            contents[5] = "Date : " + this.dateTextBox.Text;
            contents[6] = "";
            // An empty device list gives an empty name instead of indexing past the end.
            contents[7] = "iButtons : " + (this.AllDevices_.Count > 0 ? this.AllDevices_[0].Name : "");
            contents[8] = "_________________";
            for (int j = 0; j < this.AllDevices_.Count; j++)
            {
                contents[j + 9] = (j + 1).ToString() + " " + this.AllDevices_[j].AddressAsString;
            }
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(dialog.FileName))
                {
                    File.Delete(dialog.FileName);
                }
                File.WriteAllLines(dialog.FileName, contents);
            }
        }

        /// <summary>
        /// Unchecking the menu item makes the worker clear RealTimeView_ at the end of its current
        /// pass, so no further pass is started after the form closes.
        /// </summary>
        private void FormClosing_(object sender, FormClosingEventArgs e)
        {
            this.activateToolStripMenuItem.Checked = false;
            this.AllDevices_.Clear();
        }

        /// <summary>
        /// Close raises FormClosing, which clears the list again and unchecks live view.
        /// </summary>
        private void quitToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            this.AllDevices_.Clear();
            base.Close();
        }

        /// <summary>
        /// Turns live view on or off to match the menu item's check state. The flag is set before
        /// CancelAsync, so a pass that is still running ends, and its completed handler sees the
        /// new value.
        /// </summary>
        private void Check_Clicked(object sender, EventArgs e)
        {
            if (this.activateToolStripMenuItem.Checked)
            {
                this.RealTimeView_ = true;
                // Cancelling and then waiting 500 ms gives a running pass time to end. If it is
                // still busy afterwards, no new run is started here; the completed handler
                // restarts it, because RealTimeView_ is already true.
                this.BackgroundWorker_.CancelAsync();
                Thread.Sleep(500);
                if (!this.BackgroundWorker_.IsBusy)
                {
                    this.BackgroundWorker_.RunWorkerAsync();
                }
                this.label19.ForeColor = Color.Green;
                this.label19.Text = "ON";
                this.updateDatabaseButton.Enabled = true;
                this.buttonMission.Visible = false;
                this.buttonStop.Visible = false;
                this.buttonDownload.Visible = false;
                this.buttonDownloadRod.Visible = false;
                this.pictureBox3.Visible = true;
                this.progressLabel.Visible = true;
                this.pictureBoxPubImages.Visible = false;
                this.statusLabel2.Visible = false;
                this.statusLabel1.Visible = false;
                this.Temperature21Plot.Visible = false;
                this.Temperature22Plot.Visible = false;
                this.buttonArrow1.Enabled = false;
                this.buttonArrow2.Enabled = false;
                this.buttonArrow3.Enabled = false;
                this.buttonArrow4.Enabled = false;
                this.buttonArrow5.Enabled = false;
                this.buttonArrow6.Enabled = false;
                this.buttonArrow7.Enabled = false;
                this.buttonArrow8.Enabled = false;
                this.buttonArrow9.Enabled = false;
                this.buttonArrow10.Enabled = false;
            }
            else
            {
                // With the flag cleared, the completed handler still paints the last pass but no
                // longer starts another one.
                this.RealTimeView_ = false;
                this.BackgroundWorker_.CancelAsync();
                Thread.Sleep(500);
                this.label19.ForeColor = Color.Red;
                this.label19.Text = "OFF";
                this.updateDatabaseButton.Enabled = true;
                this.nameTextBox.Enabled = true;
                this.adressTextBox.Enabled = true;
                this.contactTextBox.Enabled = true;
                this.rodIdTextBox.Enabled = true;
                this.iButtonsTextBox.Enabled = true;
                this.dateTextBox.Enabled = true;
                this.statusLabel2.Visible = false;
                this.statusLabel1.Visible = false;
                this.buttonMission.Visible = true;
                this.buttonStop.Visible = true;
                this.buttonDownload.Visible = true;
                this.buttonDownloadRod.Enabled = true;
                this.pictureBoxPubImages.Visible = true;
                this.progressLabel.Visible = false;
                this.buttonArrow1.Enabled = true;
                this.buttonArrow2.Enabled = true;
                this.buttonArrow3.Enabled = true;
                this.buttonArrow4.Enabled = true;
                this.buttonArrow5.Enabled = true;
                this.buttonArrow6.Enabled = true;
                this.buttonArrow7.Enabled = true;
                this.buttonArrow8.Enabled = true;
                this.buttonArrow9.Enabled = true;
                this.buttonArrow10.Enabled = true;
                this.pictureBox3.Visible = false;
            }
        }

        /// <summary>
        /// Overwrites the database file in the Program Files folder with the downloaded copy.
        /// FindDatabase reads it from the next call on. Any exception, whether from the download or
        /// from the file write, shows the same connection message.
        /// </summary>
        private void updateRodButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    File.WriteAllBytes(ProgramFiles()  + "\\Vendor\\LorneTix\\SensorRodDBase.xml", client.DownloadData("http://www.vendor.example/SensorRodDBase.xml"));
                    MessageBox.Show("Database \"SensorRodDBase.xml\" updated. Please restart the program.");
                }
            }
            catch
            {
                MessageBox.Show("Can't connect to website");
            }
        }

        /// <summary>
        /// Each arrow handler from here to the end plots the device in slot n (index n-1), only if
        /// that many devices exist. The status label is hidden either way.
        /// </summary>
        private void buttonArrow1_Click(object sender, EventArgs e)
        {
            if (this.AllDevices_.Count > 0)
            {
                this.LoadResults(0);
            }
            this.statusLabel2.Visible = false;
        }

        private void buttonArrow2_Click(object sender, EventArgs e)
        {
            if (this.AllDevices_.Count > 1)
            {
                this.LoadResults(1);
            }
            this.statusLabel2.Visible = false;
        }

        private void buttonArrow3_Click(object sender, EventArgs e)
        {
            if (this.AllDevices_.Count > 2)
            {
                this.LoadResults(2);
            }
            this.statusLabel2.Visible = false;
        }

        private void buttonArrow4_Click(object sender, EventArgs e)
        {
            if (this.AllDevices_.Count > 3)
            {
                this.LoadResults(3);
            }
            this.statusLabel2.Visible = false;
        }

        private void buttonArrow5_Click(object sender, EventArgs e)
        {
            if (this.AllDevices_.Count > 4)
            {
                this.LoadResults(4);
            }
            this.statusLabel2.Visible = false;
        }

        private void buttonArrow6_Click(object sender, EventArgs e)
        {
            if (this.AllDevices_.Count > 5)
            {
                this.LoadResults(5);
            }
            this.statusLabel2.Visible = false;
        }

        private void buttonArrow7_Click(object sender, EventArgs e)
        {
            if (this.AllDevices_.Count > 6)
            {
                this.LoadResults(6);
            }
            this.statusLabel2.Visible = false;
        }

        private void buttonArrow8_Click(object sender, EventArgs e)
        {
            if (this.AllDevices_.Count > 7)
            {
                this.LoadResults(7);
            }
            this.statusLabel2.Visible = false;
        }

        private void buttonArrow9_Click(object sender, EventArgs e)
        {
            if (this.AllDevices_.Count > 8)
            {
                this.LoadResults(8);
            }
            this.statusLabel2.Visible = false;
        }

        /// <summary>
        /// The tenth slot is the last one; devices past index 9 have no arrow button.
        /// </summary>
        private void buttonArrow10_Click(object sender, EventArgs e)
        {
            if (this.AllDevices_.Count > 9)
            {
                this.LoadResults(9);
            }
            this.statusLabel2.Visible = false;
        }
    }
}
