using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;

using WeeButton.Constants;
using WeeButton.Device;
using WeeButton.Utilities;
using WeeButton.Weetag;
using WeeButton.Commands;
using Microsoft.VisualBasic;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices.ComTypes;

namespace WeeButton.User_Interface
{
    public partial class LorneTix : Form
    {
        private UInt32 Application_Mission_QA_StartEpoch_get()
        {

            DateTime NOW_LOCAL;
            DateTime DELAY_UTC;
            DateTime DELAY_LOCAL;

            #region Debug
            #if  DEBUG_
            long inputDateTicks = dateTimePickerMissionDateQA.Value.Ticks;
            long inputTimeTicks = dateTimePickerMissionDateQA.Value.TimeOfDay.Ticks;
            long inputTicks1 = dateTimePickerMissionHeureQA.Value.TimeOfDay.Ticks;
            long deltaTimeTicks = dateTimePickerMissionHeureQA.Value.TimeOfDay.Ticks;
            #endif 
            #endregion

            NOW_LOCAL = dateTimePickerMissionDateQA.Value;

            DELAY_UTC = dateTimePickerMissionDateQA.Value.ToUniversalTime() - dateTimePickerMissionDateQA.Value.ToUniversalTime().TimeOfDay;
            DELAY_LOCAL = dateTimePickerMissionHeureQA.Value.ToUniversalTime();
            // The QA day at the QA clock's time of day, both local, is the start (in UTC).
            DateTime startTimeUTC = TimeOperations.CombineDateTimes(dateTimePickerMissionDateQA.Value, dateTimePickerMissionHeureQA.Value).ToUniversalTime();
            UInt32 startEpochTime = (UInt32)(startTimeUTC - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds;

            UInt32 now_Epoch_QA = DalsaBexLibrary.ActualEpochTime();

            //begin mission at least 5sec from now
            uint QA_startEpochTime_delta_from_now = 5; 
            startEpochTime = (startEpochTime < now_Epoch_QA + QA_startEpochTime_delta_from_now) ? now_Epoch_QA + QA_startEpochTime_delta_from_now : startEpochTime;
             
            return startEpochTime;
        }

        void Application_Mission_Memo_get(MissionParameters missionParameters)
        {
            this.Invoke(new MethodInvoker(delegate ()
            {
                if ((richTextBoxMemo.Text != null) && (richTextBoxMemo.Text != ""))
                {
                    string tmpSample = missionParameters.PSR + "";
                    bool success;
                    int measurementPeriod = (int)TimeOperations.Measurement_SamplingTime_Convert(tmpSample, out success);

                    string dateString = missionParameters.MissionProgramDate.ToString();

                    string memoUser = richTextBoxMemo.Text.TerminateString();
                    string memoSoftware = "Program Date: " + dateString + ". Sampling time: " + tmpSample + ".";

                    // set memo string
                    missionParameters.Memo = memoUser + Environment.NewLine + memoSoftware;
                    return;
                }
            }));
        }

        private void Service_WeeTagData_Clear(RFWeetag w)
        {
            w.Data_Clear();
        }

        private byte[] Service_GetDateTimeUtcNowArray()
        {
            DateTime dateTimeUtcNow = DateTime.UtcNow;
            return BitConverter.GetBytes((UInt32)new TimeSpan(dateTimeUtcNow.Ticks - new DateTime(1970, 1, 1).Ticks).TotalSeconds); ;
        }

        private byte[] Service_GetDelayTimeArray()
        {
            #region Debug
#if DEBUG_
            long inputDateTicks = dateTimePickerCalendar.Value.Ticks;
            long inputTimeTicks = dateTimePickerCalendar.Value.TimeOfDay.Ticks;
            long inputTicks1 = dateTimePickerClock.Value.TimeOfDay.Ticks;
            long deltaTimeTicks = dateTimePickerClock.Value.TimeOfDay.Ticks;
#endif
            #endregion


            long delayDataTime = dateTimePickerCalendar.Value.Ticks - dateTimePickerCalendar.Value.TimeOfDay.Ticks + dateTimePickerClock.Value.TimeOfDay.Ticks;
            delayDataTime = delayDataTime >= DateTime.Now.Ticks ? delayDataTime : DateTime.Now.Ticks;
            return (BitConverter.GetBytes((UInt32)(new TimeSpan(delayDataTime - TimeOperations.timeZone - TimeOperations.baseUnixTime)).TotalSeconds));
        }

        private byte[] Service_RTCalarmTime_Get(int year, int month, int day, int hour, int minute, int second)
        {
            string strDateTime = year.ToString("D4") + "-" + month.ToString("D2") + "-" + day.ToString("D2") + " " + hour.ToString("D2") + ":" + minute.ToString("D2") + ":" + second.ToString("D2");

            DateTime dt = DateTime.ParseExact(strDateTime, "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

            return BitConverter.GetBytes((uint)new TimeSpan(dt.Ticks - new DateTime(1970, 1, 1).Ticks).TotalSeconds);
        }

        private long Service_Mission_StartTimeDate_Get()
        {
            return (dateTimePickerCalendar.Value.Ticks - dateTimePickerCalendar.Value.TimeOfDay.Ticks + dateTimePickerClock.Value.TimeOfDay.Ticks);
        }

        private void Export_DataSaved_Delete(RFWeetag w)
        {
            w.Data_FileErase();
        }

        private void Thread_StopMission()
        {
            backgroundWorkerStopMission.RunWorkerAsync();
        }

        private void Thread_StopMission_DoWork(object sender, DoWorkEventArgs e)
        {           
            Application_CheckMarkImage_Hide();
            Application_WindowFeedBack_Clear();
            flag_StopMission = false;
            Application_Log_ReferenceStamp("Stop Mission");
            while (System_Program_isBusy())
            {
                Thread.Sleep(300);
            }
            flag_StopMission = Command.StopMission(currentWeetag);
        }

        private void Thread_StopMission_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (flag_StopMission)
            {
                Application_CheckMarkImage_Show();
                Application_Data_Grid_Status_Set(currentWeetag, "STOP");
                Application_WindowFeedBack_Done();
                Application_MissionText_Update(currentWeetag);
                Application_MissionStatus_Update_Success(currentWeetag, "STOP");
                Application_WeeTagStatus_Update(currentWeetag);
            }
            else
            {
                Application_CheckMarkImage_Show();
                Application_Data_Grid_Status_Set(currentWeetag, "FAIL");
                Application_MissionStatus_Update_Fail(currentWeetag, "STOP");
                Application_WindowFeedBack_Fail();
            }
            System_Program_Ok();
            UnLock();
            flag_ALL = false;
        }

        private void Application_Stop_Button_StopMission_Click(object sender, EventArgs e)
        {
            Lock();
            backgroundWorkerAll.RunWorkerAsync(new Action(Thread_StopMission));
        }

        #region Export BackgroundWorker

        private void Thread_ExportXLS_DoWork(object sender, DoWorkEventArgs e)
        {
            Excel.Workbook xFile;

            string folderName = "Export";
            string fileName = "WeeFile_Data_" + DateTime.Now.ToString("yyyy_MM_dd") + ".xlsx";

            string path = Path.Combine(Service_ProgramPath_Get(), folderName);
            string fullPath = Path.Combine(path, fileName);

            Application_CheckMarkImage_Hide();

            Export_Excel_ClearUnactiveApp();

            FileInfo newFile = new FileInfo(fullPath);
            newFile.Directory.Create();

            Excel.Application App = new Excel.Application();

            

            if (System_ExistFile(path, fileName))
            {
                xFile = Export_Excel_OpenFile(App, path, fileName);
            }
            else
            {
                xFile = Export_Excel_CreateFile(App);
            }

            Export_Excel_DeleteSpreadSheet(App, xFile);

            Excel.Worksheet sheet = Export_Excel_CreateSpreadSheet(App);

            
            sheet.Name = Session_GetCurrentWeeTagID();

            Export_Excel_FormatHeader(App, sheet);

        
            Export_Excel_WriteData(sheet);
            

            this.Invoke(new Action(() => { Export_Excel_SaveFile(App, ref path, ref fileName); }));
            this.Invoke(new Action(() => { Export_Excel_CloseFile(App, xFile); }));

        }

        private void Thread_ExportXLS_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            flag_ALL = false;
            Application_CheckMarkImage_Show();
        }

        private void Thread_ExportTXT_DoWork(object sender, DoWorkEventArgs e)
        {
            string exeFolder = Service_ProgramPath_Get();
            exeFolder = Path.Combine(exeFolder, download_folderName);

            string fileName = currentWeetag.IdString + ".txt";
            if (!DalsaBexLibrary.FileExist(exeFolder, fileName))
            {
                // Warn user
                MessageBox.Show("No data downloaded for this WeeTag");
                return;
            }

            string dataString = "";

            dataString = DalsaBexLibrary.FileReadText(exeFolder, fileName);
            this.Invoke(new Action(() => { Export_Text_SaveFile(ref exeFolder, ref fileName, dataString); }));
        }

        private void Thread_ExportTXT_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            flag_ALL = false;
            UnLock();
        }

        private void Application_Download_buttonTxt_Click(object sender, EventArgs e)
        {
            backgroundWorkerExportTXT.RunWorkerAsync(new Action(System_New_Thread_ExportTXT));
        }

        private void Application_Download_buttonXls_Click(object sender, EventArgs e)
        {
            Export_Excel_ExportProcess();
        }
        #endregion

        #region Export Functions

        private void System_New_Thread_ExportXLS()
        {
            backgroundWorkerExportXLS.RunWorkerAsync();
        }

        private void System_New_Thread_ExportTXT()
        {
            backgroundWorkerExportTXT.RunWorkerAsync();
        }
        private void Export_Excel_ExportProcess()
        {
            Application_LabelBoxDownloadNote_Text_Set("Please wait, it may take few seconds");
            System_DoUserAction("Exporting to Excel file...", new Action(System_New_Thread_ExportXLS));
        }

        #region Excel_Format

     
        private void Export_Excel_FormatHeader(Excel.Application app, Excel.Worksheet sheet)
        {
            Export_Excel_FormatHeader_WriteHeader(app, sheet);

            Export_Excel_FormatHeader_WriteTitle(app, sheet);

            // Global format
           
            Export_Excel_AlignmentHLeft(sheet, "A:B");
            Export_Excel_AlignmentHRight(sheet, "C:E");
            Export_Excel_AlignmentVCenter(sheet, "A:E");

            Export_Excel_ColumnWidth(sheet, "A:F", 18);
        }

        private void Export_Excel_FormatHeader_WriteHeader(Excel.Application app, Excel.Worksheet sheet)
        {

            sheet.Cells[1, 1].Value = "Sample Instruments Inc.";
            sheet.Cells[2, 1].Value = "100 Example Street, Sampletown";
            sheet.Cells[3, 1].Value = "Tel: 555-0100";
            sheet.Cells[4, 1].Value = "email: info@instruments.example";
            sheet.Cells[5, 1].Value = "www.instruments.example";

            // Write "WeeTag Info"
            sheet.Cells[8, 1].Value = "WeeTag Info";
            sheet.Cells[9, 1].Value = "------------------------------------------------------";
            sheet.Cells[10, 1].Value = "Name";
            sheet.Cells[10, 2].Value = UserName; //TextBox
            sheet.Cells[11, 1].Value = "Organization";
            sheet.Cells[11, 2].Value = UserOrganization; //TextBox
            sheet.Cells[13, 1].Value = "WeeTag ID";
            sheet.Cells[13, 2].Value = Session_GetCurrentWeeTagID();
            sheet.Cells[14, 1].Value = "Download Time";
            sheet.Cells[14, 2].Value = DateTime.Now.ToString();
            sheet.Cells[15, 1].Value = "Firmware";
            sheet.Cells[15, 2].Value = String.Concat(currentWeetag.Calibration.Configuration.Version.ToString(), " Rev. ", currentWeetag.Calibration.Configuration.Revision.ToString());
            sheet.Cells[16, 1].Value = "Memo";
            sheet.Cells[17, 1].Value = currentWeetag.MissionParameters.Memo; //TextBox

            // Write "Mission Info"
            sheet.Cells[20, 1].Value = "Mission Info";
            sheet.Cells[21, 1].Value = "------------------------------------------------------";
            sheet.Cells[22, 1].Value = "Local Time";
            sheet.Cells[23, 1].Value = "Mission Programmed";
            sheet.Cells[23, 2].Value = currentWeetag.MissionParameters.MissionProgramDate.ToLocalTime().ToString();
            sheet.Cells[24, 1].Value = "Mission Started";
            sheet.Cells[24, 2].Value = currentWeetag.MissionParameters.MissionStartDate.ToLocalTime().ToString();
            sheet.Cells[25, 1].Value = "Mission Stopped";
            sheet.Cells[25, 2].Value = currentWeetag.MissionResults.MissionEndDate.ToLocalTime().ToString();
            sheet.Cells[26, 1].Value = "Battery Level (Vdc)";
            sheet.Cells[26, 2].Value = currentWeetag.Battery.ToString();
            sheet.Cells[27, 1].Value = "Battery Level (ADC)";
            sheet.Cells[27, 2].Value = currentWeetag.Battery_RAW.ToString();
            sheet.Cells[29, 1].Value = "UTC Time";
            sheet.Cells[30, 1].Value = "Mission Programmed (UTC)";
            sheet.Cells[30, 2].Value = currentWeetag.MissionParameters.MissionProgramDate.ToString();
            sheet.Cells[31, 1].Value = "Mission Started (UTC)";
            sheet.Cells[31, 2].Value = currentWeetag.MissionParameters.MissionStartDate.ToString();
            sheet.Cells[32, 1].Value = "Mission Stopped (UTC)";
            sheet.Cells[32, 2].Value = currentWeetag.MissionResults.MissionEndDate.ToString();
            sheet.Cells[34, 1].Value = "Temp. Sample";
            sheet.Cells[34, 2].Value = currentWeetag.MissionParameters.TSR;
            sheet.Cells[35, 1].Value = "Pres. Sample";
            sheet.Cells[35, 2].Value = currentWeetag.MissionParameters.PSR;
            sheet.Cells[36, 1].Value = "Measure Count";
            sheet.Cells[36, 2].Value = currentWeetag.MissionResults.MeasureCount;

            // Write "Calibration Info"
            sheet.Cells[38, 1].Value = "Calibration Info";
            sheet.Cells[39, 1].Value = "------------------------------------------------------";
            sheet.Cells[40, 1].Value = "T1";
            sheet.Cells[40, 2].Value = currentWeetag.Calibration.TemperatureConstant[0].ToString();
            sheet.Cells[41, 1].Value = "T2";
            sheet.Cells[41, 2].Value = currentWeetag.Calibration.TemperatureConstant[1].ToString();
            sheet.Cells[42, 1].Value = "T3";
            sheet.Cells[42, 2].Value = currentWeetag.Calibration.TemperatureConstant[2].ToString();
            sheet.Cells[43, 1].Value = "T4";
            sheet.Cells[43, 2].Value = currentWeetag.Calibration.TemperatureConstant[3].ToString();
            sheet.Cells[44, 1].Value = "P1";
            sheet.Cells[44, 2].Value = currentWeetag.Calibration.PressureConstant[0].ToString();
            sheet.Cells[45, 1].Value = "P2";
            sheet.Cells[45, 2].Value = currentWeetag.Calibration.PressureConstant[1].ToString();
            sheet.Cells[46, 1].Value = "P3";
            sheet.Cells[46, 2].Value = currentWeetag.Calibration.PressureConstant[2].ToString();
            sheet.Cells[47, 1].Value = "P4";
            sheet.Cells[47, 2].Value = currentWeetag.Calibration.PressureConstant[3].ToString();
            sheet.Cells[48, 1].Value = "P5";
            sheet.Cells[48, 2].Value = currentWeetag.Calibration.PressureConstant[4].ToString();
            sheet.Cells[49, 1].Value = "P6";
            sheet.Cells[49, 2].Value = currentWeetag.Calibration.PressureConstant[5].ToString();
            sheet.Cells[50, 1].Value = "P7";
            sheet.Cells[50, 2].Value = currentWeetag.Calibration.PressureConstant[6].ToString();
            sheet.Cells[51, 1].Value = "P8";
            sheet.Cells[51, 2].Value = currentWeetag.Calibration.PressureConstant[7].ToString();
            sheet.Cells[52, 1].Value = "P9";
            sheet.Cells[52, 2].Value = currentWeetag.Calibration.PressureConstant[8].ToString();
            sheet.Cells[53, 1].Value = "B0";
            sheet.Cells[53, 2].Value = currentWeetag.Calibration.BatteryConstants[0].ToString("R");
            sheet.Cells[54, 1].Value = "B1";
            sheet.Cells[54, 2].Value = currentWeetag.Calibration.BatteryConstants[1].ToString("R");

            // Write "Data"
            sheet.Cells[57, 1].Value = "Data";
            sheet.Cells[58, 1].Value = "------------------------------------------------------";
            sheet.Cells[59, 1].Value = " # ";
            sheet.Cells[59, 2].Value = "Date/Time Stamp";
        }

        private void Export_Excel_FormatHeader_Bold(Excel.Application app, Excel.Worksheet sheet)
        {
            Export_Excel_CellBold(sheet, 8, 1, true);
            Export_Excel_CellBold(sheet, 9, 1, true);
            Export_Excel_CellBold(sheet, 16, 1, true);
            Export_Excel_CellBold(sheet, 20, 1, true);
            Export_Excel_CellBold(sheet, 21, 1, true);
            Export_Excel_CellBold(sheet, 38, 1, true);
            Export_Excel_CellBold(sheet, 39, 1, true);
            Export_Excel_CellBold(sheet, 57, 1, true);
            Export_Excel_CellBold(sheet, 58, 1, true);
            Export_Excel_CellBold(sheet, 59, 1, true);//columns

            Export_Excel_CellBold(sheet, 59, 2, true);
            Export_Excel_CellBold(sheet, 59, 3, true);
            Export_Excel_CellBold(sheet, 59, 4, true);
            Export_Excel_CellBold(sheet, 59, 5, true);
            Export_Excel_CellBold(sheet, 59, 6, true);

        }


        #endregion

        #endregion
    }
}
