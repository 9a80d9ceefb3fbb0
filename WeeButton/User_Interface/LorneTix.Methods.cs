/*
 * Handles the LorneTix form's parameter and calibration work: it saves the calibration-parameter
 * controls to an XML file and loads them back, and writes per-tag calibration constants to XML. It
 * also polls for tags on a timer and starts the background workers for stopping a mission and
 * downloading data. The timer tick and the refresh button share flag_WeeID_Force_Check and
 * _TimeStamp to decide when backgroundWorkerAutoWeeID runs. In PITTAG mode with no tags listed,
 * the tick first drives Communication's receive cycle until flag_pittag is set. Small statistics
 * helpers (mean, population standard deviation, min, max) build the tab-separated calibData text,
 * which the calibration-reference writers store as one element. SaveToXML stores the pickers'
 * display text and LoadFromXML parses it with fixed patterns, so the two must agree.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using WeeButton.Weetag;
using WeeButton.Device;
using System.Threading;
using System.IO;

using System.Xml.Linq;
using System.Management;
using System.Globalization;

namespace WeeButton.User_Interface
{
    public partial class LorneTix : Form
    {
        //************************************************************************************************
        //
        //                                 UI
        //
        //************************************************************************************************
        private void LoadFromXML(string filename)
        {
            System.Globalization.CultureInfo enUS = new System.Globalization.CultureInfo("en-US", false);
            try
            {
                // XElement.Load throws on a missing or malformed file, and Element(...) returns
                // null for an absent tag, so .Value throws. Every such failure lands in the catch
                // below, and controls set before the failure keep their new values.
                XElement StockEquityData = XElement.Load(filename);

                textBoxTempShutDown.Text = StockEquityData.Element("TempShutDown").Value;
                textBoxT1.Text = StockEquityData.Element("TempRef1").Value;
                textBoxT2.Text = StockEquityData.Element("TempRef2").Value;
                textBoxT3.Text = StockEquityData.Element("TempRef3").Value;
                textBoxT4.Text = StockEquityData.Element("TempRef4").Value;
                String aas = StockEquityData.Element("TempDate1").Value.ToString();
                Console.WriteLine(aas);
                // Dates must be a two-digit day, two-digit month and four-digit year separated by
                // slashes. ParseExact with the invariant culture throws on any other shape, which
                // aborts the rest of the load.
                dateTimePickerDateT1.Value = DateTime.ParseExact(StockEquityData.Element("TempDate1").Value, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                dateTimePickerDateT2.Value = DateTime.ParseExact(StockEquityData.Element("TempDate2").Value, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                dateTimePickerDateT3.Value = DateTime.ParseExact(StockEquityData.Element("TempDate3").Value, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                dateTimePickerDateT4.Value = DateTime.ParseExact(StockEquityData.Element("TempDate4").Value, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                // The pattern demands exactly three leading spaces before a 24-hour time, so the
                // stored text must carry those spaces to parse. With no date in the pattern, the
                // result's date part is today.
                dateTimePickerTimeT1.Value = DateTime.ParseExact(StockEquityData.Element("TempTime1").Value, "   HH:mm:ss", CultureInfo.InvariantCulture);
                dateTimePickerTimeT2.Value = DateTime.ParseExact(StockEquityData.Element("TempTime2").Value, "   HH:mm:ss", CultureInfo.InvariantCulture);
                dateTimePickerTimeT3.Value = DateTime.ParseExact(StockEquityData.Element("TempTime3").Value, "   HH:mm:ss", CultureInfo.InvariantCulture);
                dateTimePickerTimeT4.Value = DateTime.ParseExact(StockEquityData.Element("TempTime4").Value, "   HH:mm:ss", CultureInfo.InvariantCulture);

                CheckState pressCheckState;
                // An unrecognised check-state name is ignored and the checkbox keeps its current
                // state, unlike the other fields, whose failures abort the load.
                if (Enum.TryParse(StockEquityData.Element("PressCheckBox").Value, out pressCheckState))
                    checkBoxPressureCalibration.CheckState = pressCheckState;
                textBoxP1.Text = StockEquityData.Element("PressRef1").Value;
                textBoxP2.Text = StockEquityData.Element("PressRef2").Value;
                textBoxP3.Text = StockEquityData.Element("PressRef3").Value;
                textBoxP4.Text = StockEquityData.Element("PressRef4").Value;
                textBoxP5.Text = StockEquityData.Element("PressRef5").Value;
                textBoxP6.Text = StockEquityData.Element("PressRef6").Value;
                textBoxP7.Text = StockEquityData.Element("PressRef7").Value;
                textBoxP8.Text = StockEquityData.Element("PressRef8").Value;
                textBoxP9.Text = StockEquityData.Element("PressRef9").Value;
                dateTimePickerDateP1.Value = DateTime.ParseExact(StockEquityData.Element("PressDate1").Value, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                dateTimePickerDateP2.Value = DateTime.ParseExact(StockEquityData.Element("PressDate2").Value, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                dateTimePickerDateP3.Value = DateTime.ParseExact(StockEquityData.Element("PressDate3").Value, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                dateTimePickerDateP4.Value = DateTime.ParseExact(StockEquityData.Element("PressDate4").Value, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                dateTimePickerDateP5.Value = DateTime.ParseExact(StockEquityData.Element("PressDate5").Value, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                dateTimePickerDateP6.Value = DateTime.ParseExact(StockEquityData.Element("PressDate6").Value, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                dateTimePickerDateP7.Value = DateTime.ParseExact(StockEquityData.Element("PressDate7").Value, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                dateTimePickerDateP8.Value = DateTime.ParseExact(StockEquityData.Element("PressDate8").Value, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                dateTimePickerDateP9.Value = DateTime.ParseExact(StockEquityData.Element("PressDate9").Value, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                dateTimePickerTimeP1.Value = DateTime.ParseExact(StockEquityData.Element("PressTime1").Value, "   HH:mm:ss", CultureInfo.InvariantCulture);
                dateTimePickerTimeP2.Value = DateTime.ParseExact(StockEquityData.Element("PressTime2").Value, "   HH:mm:ss", CultureInfo.InvariantCulture);
                dateTimePickerTimeP3.Value = DateTime.ParseExact(StockEquityData.Element("PressTime3").Value, "   HH:mm:ss", CultureInfo.InvariantCulture);
                dateTimePickerTimeP4.Value = DateTime.ParseExact(StockEquityData.Element("PressTime4").Value, "   HH:mm:ss", CultureInfo.InvariantCulture);
                dateTimePickerTimeP5.Value = DateTime.ParseExact(StockEquityData.Element("PressTime5").Value, "   HH:mm:ss", CultureInfo.InvariantCulture);
                dateTimePickerTimeP6.Value = DateTime.ParseExact(StockEquityData.Element("PressTime6").Value, "   HH:mm:ss", CultureInfo.InvariantCulture);
                dateTimePickerTimeP7.Value = DateTime.ParseExact(StockEquityData.Element("PressTime7").Value, "   HH:mm:ss", CultureInfo.InvariantCulture);
                dateTimePickerTimeP8.Value = DateTime.ParseExact(StockEquityData.Element("PressTime8").Value, "   HH:mm:ss", CultureInfo.InvariantCulture);
                dateTimePickerTimeP9.Value = DateTime.ParseExact(StockEquityData.Element("PressTime9").Value, "   HH:mm:ss", CultureInfo.InvariantCulture);
                textBoxBattRef.Text = StockEquityData.Element("BattRef").Value;
                textBoxBattShutdown.Text = StockEquityData.Element("BattShutDown").Value;

                txtCalibration_PitTagID.Text = StockEquityData.Element("RFID_Pittag_ID").Value;
            }
            catch
            {
                // The bare catch takes every exception from the block above and reports only this
                // generic message.
                MessageBox.Show("Can't load the parameters.");
            }

        }
        /// <summary>
        /// Writes the calibration-parameter controls to a flat Calibration document, using the same
        /// element names LoadFromXML reads. Values are the controls' raw text with no validation,
        /// and the check box is stored by its enum name, such as Checked.
        /// </summary>
        private void SaveToXML(string filename)
        {
            // Writes the current culture and the T1 date's short form to the console; none of
            // these values feed the saved document.
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            String dateShort = dateTimePickerDateT1.Value.ToShortDateString();
            string[] strings = dateTimePickerDateT1.Value.GetDateTimeFormats();

            Console.WriteLine("CurrentCulture");
            Console.WriteLine(culture);
            Console.WriteLine("T1DateShort");
            Console.WriteLine(dateShort);
            Console.WriteLine("T1DateFormat");
            Console.WriteLine(strings);
            XElement StockEquityData =
    new XElement("Calibration",
        new XElement("TempShutDown", textBoxTempShutDown.Text),
        new XElement("TempRef1", textBoxT1.Text),
       new XElement("TempRef2", textBoxT2.Text),
       new XElement("TempRef3", textBoxT3.Text),
       new XElement("TempRef4", textBoxT4.Text),
       new XElement("TempDate1", dateTimePickerDateT1.Text),
       new XElement("TempDate2", dateTimePickerDateT2.Text),
       new XElement("TempDate3", dateTimePickerDateT3.Text),
       new XElement("TempDate4", dateTimePickerDateT4.Text),
       new XElement("TempTime1", dateTimePickerTimeT1.Text),
       new XElement("TempTime2", dateTimePickerTimeT2.Text),
       new XElement("TempTime3", dateTimePickerTimeT3.Text),
       new XElement("TempTime4", dateTimePickerTimeT4.Text),
       new XElement("PressCheckBox", checkBoxPressureCalibration.CheckState.ToString()),
       new XElement("PressRef1", textBoxP1.Text),
       new XElement("PressRef2", textBoxP2.Text),
       new XElement("PressRef3", textBoxP3.Text),
       new XElement("PressRef4", textBoxP4.Text),
       new XElement("PressRef5", textBoxP5.Text),
       new XElement("PressRef6", textBoxP6.Text),
       new XElement("PressRef7", textBoxP7.Text),
       new XElement("PressRef8", textBoxP8.Text),
       new XElement("PressRef9", textBoxP9.Text),
           new XElement("PressDate1", dateTimePickerDateP1.Text),
           new XElement("PressDate2", dateTimePickerDateP2.Text),
           new XElement("PressDate3", dateTimePickerDateP3.Text),
           new XElement("PressDate4", dateTimePickerDateP4.Text),
           new XElement("PressDate5", dateTimePickerDateP5.Text),
           new XElement("PressDate6", dateTimePickerDateP6.Text),
           new XElement("PressDate7", dateTimePickerDateP7.Text),
           new XElement("PressDate8", dateTimePickerDateP8.Text),
           new XElement("PressDate9", dateTimePickerDateP9.Text),
           new XElement("PressTime1", dateTimePickerTimeP1.Text),
           new XElement("PressTime2", dateTimePickerTimeP2.Text),
           new XElement("PressTime3", dateTimePickerTimeP3.Text),
           new XElement("PressTime4", dateTimePickerTimeP4.Text),
           new XElement("PressTime5", dateTimePickerTimeP5.Text),
           new XElement("PressTime6", dateTimePickerTimeP6.Text),
           new XElement("PressTime7", dateTimePickerTimeP7.Text),
           new XElement("PressTime8", dateTimePickerTimeP8.Text),
       new XElement("PressTime9", dateTimePickerTimeP9.Text),
       new XElement("BattRef", textBoxBattRef.Text),
       new XElement("BattShutDown", textBoxBattShutdown.Text),
       new XElement("RFID_Pittag_ID", txtCalibration_PitTagID.Text)
        );
            // XElement.Save overwrites any file already at this path.
            StockEquityData.Save(filename);
        }

        /// <summary>
        /// Builds a fresh document whose root is a single entry for currentWeetag. It holds the pit
        /// tag ID in uppercase hexadecimal (255 gives "FF"), four temperature, nine pressure and
        /// two battery constants, both shutdown values and the calibData summary text. The arrays
        /// must hold at least those counts, or indexing throws before anything is written.
        /// </summary>
        private void SaveCalibrationRefToXML_newDoc(string filename)
        {
            XElement StockEquityData =
    new XElement("Calibration_reference_respective_to_PitTagID",
        new XElement("RFID_Pittag_ID", currentWeetag.Calibration.PitTag_ID.ToString("X")),
        new XElement("TemperatureConst1", currentWeetag.Calibration.TemperatureConstant[0]),
        new XElement("TemperatureConst2", currentWeetag.Calibration.TemperatureConstant[1]),
        new XElement("TemperatureConst3", currentWeetag.Calibration.TemperatureConstant[2]),
        new XElement("TemperatureConst4", currentWeetag.Calibration.TemperatureConstant[3]),

        new XElement("PressureConst1", currentWeetag.Calibration.PressureConstant[0]),
        new XElement("PressureConst2", currentWeetag.Calibration.PressureConstant[1]),
        new XElement("PressureConst3", currentWeetag.Calibration.PressureConstant[2]),
        new XElement("PressureConst4", currentWeetag.Calibration.PressureConstant[3]),
        new XElement("PressureConst5", currentWeetag.Calibration.PressureConstant[4]),
        new XElement("PressureConst6", currentWeetag.Calibration.PressureConstant[5]),
        new XElement("PressureConst7", currentWeetag.Calibration.PressureConstant[6]),
        new XElement("PressureConst8", currentWeetag.Calibration.PressureConstant[7]),
        new XElement("PressureConst9", currentWeetag.Calibration.PressureConstant[8]),

        new XElement("BatteryConst1", currentWeetag.Calibration.BatteryConstants[0]),
        new XElement("BatteryConst2", currentWeetag.Calibration.BatteryConstants[1]),
        new XElement("TemperatureMinimumShutdown", currentWeetag.Calibration.Temp_Shutdown),
        new XElement("BatteryMinimumShutdown", currentWeetag.Calibration.Batt_Shutdown),
        new XElement("CalibDATA", calibData.ToString())
        );
            StockEquityData.Save(filename);
        }
        /// <summary>
        /// Loads filename, which must already exist and parse, adds an entry of the same shape as
        /// the new-document writer under its root, and rewrites the whole file.
        /// </summary>
        private void SaveCalibrationRefToXML_existingDoc(string filename)
        {
            // Load existing file 
            XElement contacts = XElement.Load(filename);

            // Each call appends another entry under the existing root, and earlier entries are
            // kept.
            contacts.Add(new XElement("Calibration_reference_respective_to_PitTagID",
        new XElement("RFID_Pittag_ID", currentWeetag.Calibration.PitTag_ID.ToString("X")),
        new XElement("TemperatureConst1", currentWeetag.Calibration.TemperatureConstant[0]),
        new XElement("TemperatureConst2", currentWeetag.Calibration.TemperatureConstant[1]),
        new XElement("TemperatureConst3", currentWeetag.Calibration.TemperatureConstant[2]),
        new XElement("TemperatureConst4", currentWeetag.Calibration.TemperatureConstant[3]),

        new XElement("PressureConst1", currentWeetag.Calibration.PressureConstant[0]),
        new XElement("PressureConst2", currentWeetag.Calibration.PressureConstant[1]),
        new XElement("PressureConst3", currentWeetag.Calibration.PressureConstant[2]),
        new XElement("PressureConst4", currentWeetag.Calibration.PressureConstant[3]),
        new XElement("PressureConst5", currentWeetag.Calibration.PressureConstant[4]),
        new XElement("PressureConst6", currentWeetag.Calibration.PressureConstant[5]),
        new XElement("PressureConst7", currentWeetag.Calibration.PressureConstant[6]),
        new XElement("PressureConst8", currentWeetag.Calibration.PressureConstant[7]),
        new XElement("PressureConst9", currentWeetag.Calibration.PressureConstant[8]),

        new XElement("BatteryConst1", currentWeetag.Calibration.BatteryConstants[0]),
        new XElement("BatteryConst2", currentWeetag.Calibration.BatteryConstants[1]),
        new XElement("TemperatureMinimumShutdown", currentWeetag.Calibration.Temp_Shutdown),
        new XElement("BatteryMinimumShutdown", currentWeetag.Calibration.Batt_Shutdown),
        new XElement("CalibDATA", calibData.ToString())
        ));

            contacts.Save(filename);
        }

        /// <summary>
        /// Sets the force flag, so the next RF-mode timer_WeeID_Tick skips the readiness wait and
        /// starts the auto-ID worker. It also re-enables the tag grid.
        /// </summary>
        private void pbRefreshWeeTagList_Click(object sender, EventArgs e)
        {
            flag_WeeID_Force_Check = true;
            dataGridViewWeetag.Enabled = true;
        }

        /// <summary>
        /// Runs on the UI thread for each progress report. DoEvents pumps pending window messages
        /// so the feedback repaints; the init and select workers below are handled the same way.
        /// </summary>
        private void backgroundWorkerStopMission_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Application_WindowFeedBack_Set(2);
            Application.DoEvents();
        }

        private void backgroundWorkerInitMission_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Application_WindowFeedBack_Set(2);
            Application.DoEvents();
        }

        private void backgroundWorkerWeeTagSelect_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Application_WindowFeedBack_Set(2);
            Application.DoEvents();
        }

        /// <summary>
        /// Decides on each tick whether to start backgroundWorkerAutoWeeID. Delta is the time since
        /// _TimeStamp was last reset, and Session_WeeID_Ready compares it with waiting_Time.
        /// Communication types other than RF and PITTAG go straight to starting the worker.
        /// </summary>
        private void timer_WeeID_Tick(object sender, EventArgs e)
        {
            TimeSpan Delta = new TimeSpan();
            Delta = DateTime.Now - this._TimeStamp;
            ushort waiting_Time = Communication.BaseWeeIDTime;

            // While the program reports busy, the tick does nothing, not even the weetag update
            // below.
            if (System_Program_isBusy()) return;

            this.Application_Update_Weetag();
            if (Communication.Type == WeeButton.Weetag.TypeComm_SansFil.RF)
            {
                // With tags already listed, the wait becomes 45000 instead of
                // Communication.BaseWeeIDTime, in whatever unit Session_WeeID_Ready compares Delta
                // with.
                if (WeeButton.Utilities.UserInterface.LorneTix.WeeTagList.Count > 0)
                {
                    waiting_Time = 45000;
                }
                // A ready session with no forced refresh ends the tick without starting the
                // worker. The timestamp restarts only while flag_WeeID is clear, so Delta keeps
                // growing while it is set.
                if (this.Session_WeeID_Ready(Delta, waiting_Time) && !flag_WeeID_Force_Check)
                {
                    if (!this.flag_WeeID && !flag_WeeID_Force_Check)
                    {
                        _TimeStamp = DateTime.Now;
                    }
                    return;
                }
                // Reached when the session is not ready or a refresh was forced; the force request
                // is consumed here, so it triggers a single worker run.
                flag_WeeID_Force_Check = false;
            }

            else if (Communication.Type == WeeButton.Weetag.TypeComm_SansFil.PITTAG)
            {
                // With tags listed, PITTAG mode uses the base wait and acts like the RF branch but
                // has no force override. When the session is not ready, it falls through to the
                // worker.
                if (WeeButton.Utilities.UserInterface.LorneTix.WeeTagList.Count > 0)
                {
                    if (Session_WeeID_Ready(Delta, waiting_Time))
                    {
                        if (!this.flag_WeeID)
                        {
                            _TimeStamp = DateTime.Now;
                        }
                        return;
                    }
                }
                else // No weetags in range here.
                {
                    // When Communication's timer has run out, it is restarted with the reception
                    // wait and a new pit tag read is requested.
                    if (Communication.stillTimeLeft() == false)
                    {
                        Communication.setTimeMax(Communication.BaseWaitTime_Reception);
                        RFIDCable.Instance_.Activate_PitTag();
                        Console.WriteLine("PitTag request");
                    }
                    // The receive handler is attached only when the check reports none, and it is
                    // detached once a read is handled below, so a later tick can attach it again.
                    if (Communication.isOnReceive_Pittag_null())
                    {
                        Console.WriteLine("Rise receive event");
                        RFIDCable.Instance_.Activate_PitTag();
                        Communication.OnReceive_Pittag += Communication_OnReceive_Pittag;
                        this.Application_Log_SaveLog();
                    }

                    // Processing runs before flag_pittag is tested, so anything this call delivers
                    // can be acted on in the same tick.
                    Communication.Linker_receive_Process();

                    // Once flag_pittag is set, the mailbox is read and emptied, the flag is reset
                    // and the handler detached, and the tick goes on to start the worker. Until
                    // then each tick returns here.
                    if (flag_pittag)
                    {
                        Communication.ReadMail();
                        Communication.ClearMail();
                        this.flag_pittag = false;
                        Communication.OnReceive_Pittag -= Communication_OnReceive_Pittag;
                    }
                    else
                    {
                        return;
                    }
                }
            }
            // BackgroundWorker.RunWorkerAsync throws InvalidOperationException if this worker is
            // still running from an earlier start.
            backgroundWorkerAutoWeeID.RunWorkerAsync();
        }

        /// <summary>
        /// Loads parameters from a file the user picks. A cancelled dialog or an empty name leaves
        /// the form unchanged, and load errors surface through LoadFromXML's message box.
        /// </summary>
        private void buttonUploadParameters_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofdXmlFile = new OpenFileDialog();

            if (ofdXmlFile.ShowDialog() == DialogResult.OK && ofdXmlFile.FileName != "")
            {
                LoadFromXML(ofdXmlFile.FileName);          
            }
        }
        /// <summary>
        /// Shows the status panel if hidden, logs the page change and locks the interface. It then
        /// starts the stop worker with Thread_StopMission passed as the worker's argument.
        /// </summary>
        private void Application_Controls_Stop_Click(object sender, MouseEventArgs e)
        {
            if (!this.panelStatus.Visible)
                this.Application_Controls_Panel_Select(panelStatus);
            this.cDebugWindow.logWindowPageChange("Stop Mission");
            Lock();
            this.backgroundWorkerStopMission.RunWorkerAsync(new Action(this.Thread_StopMission));
        }
        /// <summary>
        /// Same sequence as the stop handler, using the download panel, backgroundWorkerDownload
        /// and Thread_Download.
        /// </summary>
        private void Application_Controls_Download_Click(object sender, MouseEventArgs e)
        {
            if (!this.panelDownload.Visible)
                this.Application_Controls_Panel_Select(panelDownload);
            this.cDebugWindow.logWindowPageChange("Download Data");
            Lock();
            this.backgroundWorkerDownload.RunWorkerAsync(new Action(this.Thread_Download));
        }
        private void buttonSaveParameters_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfdXmlFile = new SaveFileDialog();

            // Set filter options and filter index.
            sfdXmlFile.Filter = "SpreadSheet | *.xml";

            if (sfdXmlFile.ShowDialog() == DialogResult.OK)
            {
                // Any existing file at the chosen path is deleted before the new document is
                // written.
                if(File.Exists(sfdXmlFile.FileName))
                    File.Delete(sfdXmlFile.FileName);
                SaveToXML(sfdXmlFile.FileName);
            }
        }
        private void lblBatteryLevelCOUNT_Click(object sender, EventArgs e)
        {

        }
        private void buttonMission_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void pictureBoxBattery_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Maps the current weetag's WeeType byte to its display name. Values outside the listed
        /// types give "N/A", the same text as TypeWeeTag.N_A. currentWeetag and its
        /// Calibration.Configuration must be set, or the switch throws.
        /// </summary>
        public String getWeetagTypeText()
        {
            String WeetagTypeText = "";
            switch (currentWeetag.Calibration.Configuration.WeeType)
            {
                case (Byte)Weetag.TypeWeeTag.N_A:
                    WeetagTypeText = "N/A";
                    break;
                case (Byte)Weetag.TypeWeeTag.WEEPIT:
                    WeetagTypeText = "WEEPIT";
                    break;
                case (Byte)Weetag.TypeWeeTag.WEEDIP:
                    WeetagTypeText = "WEEDIP";
                    break;
                case (Byte)Weetag.TypeWeeTag.WEESURF:
                    WeetagTypeText = "WEESURF";
                    break;
                case (Byte)Weetag.TypeWeeTag.WEEDIVE:
                    WeetagTypeText = "WEEDIVE";
                    break;
                case (Byte)Weetag.TypeWeeTag.WEENODE:
                    WeetagTypeText = "WEENODE";
                    break;
                case (Byte)Weetag.TypeWeeTag.WEEPOP:
                    WeetagTypeText = "WEEPOP";
                    break;
                case (Byte)Weetag.TypeWeeTag.WEEBIRD:
                    WeetagTypeText = "WEEBIRD";
                    break;
                default:
                    WeetagTypeText = "N/A";
                    break;
            }
            return WeetagTypeText;
        }

        private void labelWeeButtonVersion_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Ends automatic missions: clears the flag and hides the stop button and the request
        /// panel.
        /// </summary>
        private void button_Automatic_Mission_Stop_Click(object sender, EventArgs e)
        {
            this.flag_Mission_Automatic = false;
            this.button_Automatic_Mission_Stop.Visible = false;
            this.panelAutomaticMissionRequest.Visible = false;
        }

        /// <summary>
        /// Appends one tab-separated row to calibData: name, mean, delta (max minus min), standard
        /// deviation, max, min, an optional warning marker, then a newline. "N0" rounds to whole
        /// numbers with the current culture's group separators, so a mean of 1234.6 prints as 1,235
        /// under en-US.
        /// </summary>
        private void calibData_newEntry(String name_, double mean_, double stdDev_, ushort max_, ushort min_, Boolean warning = false)
        {
            calibData+=name_ + '\t'+ 
                mean_.ToString("N0") + '\t' +
                (max_-min_).ToString("N0") + '\t' +
                stdDev_.ToString("N0") + '\t' +
                max_.ToString("N0") + '\t' +
                min_.ToString("N0") + (warning?"\t<-WARNING-":"")+ '\n';
        }

        /// <summary>
        /// Summarises one sample array as a row named name_ plus index_, so "T" and 2 give "T2".
        /// newData_ first replaces calibData with the header row, discarding earlier rows. The
        /// warning fires when the deviation exceeds 2 or the spread exceeds 5: samples 100, 102,
        /// 104 give deviation 1.63 and spread 4, so no warning; 100, 108 give spread 8, so warning.
        /// An empty array throws in max.
        /// </summary>
        private void calibData_add(String name_, ushort[] t_, int index_, Boolean newData_ =false)
        {
            if(newData_) calibData = "Name\tMean\tDelta\tSDev\tMax\tMin\n";
            calibData_newEntry(name_+ index_.ToString(), mean(t_, t_.Length), stdDev(t_, t_.Length), max(t_, t_.Length), min(t_, t_.Length),
                calibData_verify(stdDev(t_, t_.Length),(ushort)(max(t_,t_.Length) - min(t_,t_.Length)),2, 5));
        }
        /// <summary>
        /// Comparisons are strict, so a deviation of exactly 2 or a spread of exactly 5 still
        /// passes without a warning.
        /// </summary>
        private Boolean calibData_verify(double stdDev_, ushort delta_, double stdDevThreshHold_=2, ushort deltaThreshold_=5)
        {
            return (stdDev_ > stdDevThreshHold_) || (delta_ > deltaThreshold_);
        }
        private double mean<T>(T[] t_, int size_)
        {
            Double mean_ = 0;
            for (int i_ = 0; i_ < size_; i_++) mean_ += Convert.ToDouble(t_[i_]);
            return mean_ / size_;
        }
        /// <summary>
        /// Population standard deviation: the squared differences from the mean are divided by
        /// size_, not size_ minus 1, then square-rooted.
        /// </summary>
        private double stdDev<T>(T[] t_, int size_)
        {
            double mean_ = mean(t_, size_);
            double stdSum_ = 0;
            for (int i_ = 0; i_ < size_; i_++)
                stdSum_ += Math.Pow(Convert.ToDouble(t_[i_]) - mean_, 2);
            return Math.Sqrt(stdSum_ / size_);
        }
        /// <summary>
        /// Starts from the first element, so the array must be non-empty; only the first size_
        /// elements are scanned.
        /// </summary>
        private UInt16 min(UInt16[] t_, int size_)
        {
            UInt16 min_ = t_[0];
            for (int i_ = 0; i_ < size_; i_++)
                min_ = Math.Min(t_[i_], min_);
            return min_;
        }
        /// <summary>
        /// Mirror of min, with the same non-empty requirement and the same size_ limit.
        /// </summary>
        private UInt16 max(UInt16[] t_, int size_)
        {
            UInt16 max_ = t_[0];
            for (int i_ = 0; i_ < size_; i_++)
                max_ = Math.Max(t_[i_], max_);
            return max_;
        }

        /// <summary>
        /// Public setter so code outside this form can raise or clear flag_autoMissionning;
        /// set_flag_autoCalibrate below works the same way for its flag.
        /// </summary>
        public void set_flag_autoMissionning(Boolean value_)
        {
            flag_autoMissionning = value_;
        }
        public void set_flag_autoCalibrate(Boolean value_)
        {
            flag_autoCalibrate = value_;
        }

        /// <summary>
        /// Ends automatic calibration: clears the flag and swaps the stop button for the calibrate
        /// button.
        /// </summary>
        private void buttonStopAutoCalibrate_Click(object sender, EventArgs e)
        {
            this.flag_Calibration_Automatic = false;
            this.buttonStopAutoCalibrate.Visible = false;
            this.buttonCalibrate.Visible = true;
        }

        private void portugueseToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// When disposing is true, disposes the components container if one exists, then lets Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
