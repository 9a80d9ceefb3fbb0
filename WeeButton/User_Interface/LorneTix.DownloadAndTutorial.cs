/*
 * Handles the form's download, export and tutorial work: worksheet-cell and text-file export
 * helpers, a text report header, and BackgroundWorker pairs that run an action over selected tags,
 * send a test command, do a raw flash download, do a paged download that can resume, and step
 * through a tutorial. Each DoWork runs off the UI thread and reaches controls through Invoke
 * helpers, and its Completed handler restores the feedback images and unlocks buttons. The paged
 * download keeps a per-tag text file whose header Export_Text_WriteHeader writes and
 * Application_CompareSavedDownload reads back. After a failed page, a crash trailer is appended
 * that Application_LoadCrashedPageIndex parses and strips on the next run. Shared fields such as
 * currentWeetag, flag_Tutorial and step_Tutorial carry state between workers and click handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;              //3.0      Add
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;                             //3.0      Add
using System.Management;
using System.Reflection;
using System.Security.Permissions;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic;
using WeeButton.Commands;
using WeeButton.Properties;
using WeeButton.Utilities;
using WeeButton.Weetag;
using Worksheet = Microsoft.Office.Interop.Excel.Worksheet;                                                                                          //3.0      Add
using PortAccess = System.IO.Ports.SerialPort;                                                                                                       //3.0      Add

namespace WeeButton.User_Interface
{
    public partial class LorneTix : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sets MergeCells on the rectangle from (r1,c1) to (r2,c2); passing false unmerges it. Row
        /// and column numbers follow Excel's 1-based Cells indexing.
        /// </summary>
        private void Export_Excel_CellsMerge(Worksheet sheet,
                                      int r1, int c1, int r2, int c2, bool merge)
        {
            Range range = sheet.Range[sheet.Cells[r1, c1], sheet.Cells[r2, c2]];
            range.MergeCells = merge;
        }

        /// <summary>
        /// The formula is taken as R1C1 text, so relative references are written like R[-1]C rather
        /// than A1 style; this overload picks the cell by an address string such as "B3".
        /// </summary>
        private void Export_Excel_CellFormula(Worksheet sheet, string cell, string formula)
        {
            Range range = sheet.Range[cell];
            range.FormulaR1C1 = formula;
        }

        /// <summary>
        /// Same for a single cell picked by 1-based row and column; the Cells indexer returns an
        /// object, hence the cast to Range.
        /// </summary>
        private void Export_Excel_CellFormula(Worksheet sheet, int r,int c, string formula)
        {
            Range range = (Range)sheet.Cells[r, c];
            range.FormulaR1C1 = formula;
        }

        /// <summary>
        /// Writes one R1C1 formula into every cell of the rectangle, and relative references
        /// resolve per cell, so "=R[-1]C" written into rows 2 to 4 points at rows 1 to 3.
        /// </summary>
        private void Export_Excel_CellFormula(Worksheet sheet, int r1, int c1, int r2, int c2, string formula)
        {
            Range range = sheet.Range[sheet.Cells[r1, c1], sheet.Cells[r2, c2]];
            range.FormulaR1C1 = formula;
        }


        /// <summary>
        /// Asks where to save text and writes it there. The dialog opens through Invoke so a worker
        /// thread can call this. On OK the target folder is created if absent, the ref path and
        /// fileName are updated to the chosen place so a later call starts there, and the full path
        /// is returned. Cancel returns an empty string; a write failure shows a message box and
        /// also returns an empty string.
        /// </summary>
        private string Export_Text_SaveFile(ref string path, ref string fileName, string text)
        {
            var dlg = new SaveFileDialog();

            dlg.FileName = fileName; // Default file name
            dlg.DefaultExt = ".txt"; // Default file extension
            dlg.InitialDirectory = path;
            dlg.Filter = "Text documents (.txt)|*.txt"; // Filter files by extension

            // Stays None unless the invoked dialog returns OK or another result, and only OK leads
            // to a save.
            DialogResult result = DialogResult.None;

            Invoke((MethodInvoker)delegate
            {
                result = dlg.ShowDialog();
            });

            if (result == DialogResult.OK)
            {
                string filename = dlg.FileName;
                FileInfo fi = new FileInfo(filename);
                // Directory.Create does nothing when the folder already exists, so it is safe to
                // call before every write.
                fi.Directory.Create();
                path = Path.GetDirectoryName(filename);
                fileName = Path.GetFileName(filename);

                try
                {
                    File.WriteAllText(filename, text);
                    return dlg.FileName;
                }
                catch
                {
                    Interaction.MsgBox("Error in process. Please verify if File saved.", MsgBoxStyle.OkOnly, "Error in process");
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds the top of a downloaded-data text file: a fixed contact block, tag and user
        /// details, mission times in local time and UTC, sample rates, measure count, calibration
        /// constants, then the heading for data rows. It reads currentWeetag throughout, so that
        /// must be set first. The local-time lines and the sample-rate lines use the STR_ label
        /// constants in this order because Application_CompareSavedDownload takes each value as the
        /// text between one label and the next; reordering them or inserting lines between them
        /// breaks resume detection.
        /// </summary>
        private string Export_Text_WriteHeader()
        {
            string str = string.Empty;
            string newLine = "\r\n";

            string tagType = getWeetagTypeText();

            str += "Example Instruments Inc." + newLine;
            str += "100 Sample Street, Sample City" + newLine;
            str += "Tel: 555-0100" + newLine;
            str += "email: info@company.example" + newLine;
            str += "www.company.example" + newLine;

            str += newLine;
            str += newLine;

            str += "WeeTag Info" + newLine;
            str += "-----------------------------------------" + newLine;

            str += "Name : " + UserName + newLine;
            str += "Organization : " + UserOrganization + newLine;
            str += newLine;

            str += "WeeTag ID :     " + Session_GetCurrentWeeTagID() + newLine;
            str += "WeeTag Type :   " + tagType + newLine;
            // The download time is the PC's local clock when the header is built, not a value read
            // from the tag.
            str += "Download Time : " + DateTime.Now.ToString() + newLine;
            str += "Firmware  :     V" + currentWeetag.Calibration.Configuration.Version + " R" + currentWeetag.Calibration.Configuration.Revision + "     " + currentWeetag.MissionResults.ErrorReport + newLine;
            str += "Memo :" + newLine + currentWeetag.MissionParameters.Memo + newLine;
            str += newLine;
            str += newLine;

            str += "Mission Info" + newLine;
            str += "-----------------------------------------" + newLine;
            str += "Local Time" + newLine;
            // The text between STR_MISSION_PROGRAMMED and STR_MISSION_STARTED is the programmed
            // date plus a CRLF; the resume check strips the CRLF and compares the rest, so this
            // formatting must match what it compares against.
            str += STR_MISSION_PROGRAMMED + currentWeetag.MissionParameters.MissionProgramDate.ToLocalTime().ToString() + newLine;
            str += STR_MISSION_STARTED + currentWeetag.MissionParameters.MissionStartDate.ToLocalTime().ToString() + newLine;
            str += STR_MISSION_STOPPED + currentWeetag.MissionResults.MissionEndDate.ToLocalTime().ToString() + newLine;
            str += "Battery Level (Vdc):   " + currentWeetag.Battery + newLine;
            str += "Battery Level (ADC): " + currentWeetag.Battery_RAW + newLine;
            str += newLine;

            str += "UTC Time" + newLine;
            // These DateTimes are concatenated as they are, with no local-time conversion.
            str += "Mission Programmed (UTC) : " + currentWeetag.MissionParameters.MissionProgramDate + newLine;
            str += "Mission Started (UTC) :    " + currentWeetag.MissionParameters.MissionStartDate + newLine;
            str += "Mission Stopped (UTC) :    " + currentWeetag.MissionResults.MissionEndDate + newLine;
            
            str += newLine;
            // TSR and PSR are read back on resume from between their label and the next label, so
            // STR_MEASURE_COUNT has to follow the PSR line.
            str += STR_TEMPERATURE_SAMPLE_RATE + currentWeetag.MissionParameters.TSR + newLine;
            str += STR_PRESSURE_SAMPLE_RATE + currentWeetag.MissionParameters.PSR + newLine;
            str += STR_MEASURE_COUNT + currentWeetag.MissionResults.MeasureCount + newLine;
            
            str += newLine;
            str += newLine;
            str += "Calibration Info" + newLine;
            str += "-----------------------------------------" + newLine;

            // A NaN constant prints as "-". Temperature constants use the default float format,
            // while the pressure and battery constants below use "R" so the printed text parses
            // back to the same float.
            if (float.IsNaN(currentWeetag.Calibration.TemperatureConstant[0])) str += "T1 : -" + newLine;
            else str += "T1 : " + currentWeetag.Calibration.TemperatureConstant[0] + newLine;
            if (float.IsNaN(currentWeetag.Calibration.TemperatureConstant[1])) str += "T2 : -" + newLine;
            else str += "T2 : " + currentWeetag.Calibration.TemperatureConstant[1] + newLine;
            if (float.IsNaN(currentWeetag.Calibration.TemperatureConstant[2])) str += "T3 : -" + newLine;
            else str += "T3 : " + currentWeetag.Calibration.TemperatureConstant[2] + newLine;
            if (float.IsNaN(currentWeetag.Calibration.TemperatureConstant[3])) str += "T4 : -" + newLine;
            else str += "T4 : " + currentWeetag.Calibration.TemperatureConstant[3] + newLine;

            if (float.IsNaN(currentWeetag.Calibration.PressureConstant[0])) str += "P1 : -" + newLine;
            else str += "P1 : " + currentWeetag.Calibration.PressureConstant[0].ToString("R") + newLine;
            if (float.IsNaN(currentWeetag.Calibration.PressureConstant[1])) str += "P2 : -" + newLine;
            else str += "P2 : " + currentWeetag.Calibration.PressureConstant[1].ToString("R") + newLine;
            if (float.IsNaN(currentWeetag.Calibration.PressureConstant[2])) str += "P3 : -" + newLine;
            else str += "P3 : " + currentWeetag.Calibration.PressureConstant[2].ToString("R") + newLine;
            if (float.IsNaN(currentWeetag.Calibration.PressureConstant[3])) str += "P4 : -" + newLine;
            else str += "P4 : " + currentWeetag.Calibration.PressureConstant[3].ToString("R") + newLine;
            if (float.IsNaN(currentWeetag.Calibration.PressureConstant[4])) str += "P5 : -" + newLine;
            else str += "P5 : " + currentWeetag.Calibration.PressureConstant[4].ToString("R") + newLine;
            if (float.IsNaN(currentWeetag.Calibration.PressureConstant[5])) str += "P6 : -" + newLine;
            else str += "P6 : " + currentWeetag.Calibration.PressureConstant[5].ToString("R") + newLine;
            if (float.IsNaN(currentWeetag.Calibration.PressureConstant[6])) str += "P7 : -" + newLine;
            else str += "P7 : " + currentWeetag.Calibration.PressureConstant[6].ToString("R") + newLine;
            if (float.IsNaN(currentWeetag.Calibration.PressureConstant[7])) str += "P8 : -" + newLine;
            else str += "P8 : " + currentWeetag.Calibration.PressureConstant[7].ToString("R") + newLine;
            if (float.IsNaN(currentWeetag.Calibration.PressureConstant[8])) str += "P9 : -" + newLine;
            else str += "P9 : " + currentWeetag.Calibration.PressureConstant[8].ToString("R") + newLine;

            if (float.IsNaN(currentWeetag.Calibration.BatteryConstants[0])) str += "B0 : -" + newLine;
            else str += "B0 : " + currentWeetag.Calibration.BatteryConstants[0].ToString("R") + newLine;
            if (float.IsNaN(currentWeetag.Calibration.BatteryConstants[1])) str += "B1 : -" + newLine;
            else str += "B1 : " + currentWeetag.Calibration.BatteryConstants[1].ToString("R") + newLine;

            str += newLine;
            str += newLine;
            str += "Data" + newLine;
            str += "-----------------------------------------" + newLine;
            // Data columns are tab-separated: row number, timestamp, temperature, its raw value,
            // pressure, its raw value.
            str += "#\tDate Time Stamp\t     Temp.\tRAW\t     Pres.\tRAW" + newLine;

            return str;
        }

        //3.0 Add
        #region Thread

        #region All

        // Thread DoWork
        void Thread_All_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument is the action handed over by System_DoUserAction; it runs on the worker
            // thread, so anything it does to controls must go through Invoke.
            System.Action action = (System.Action)e.Argument;
            WeeTag weetag = currentWeetag;

            currentWeetag = weetag;
            action();
        }

        // Thread Completed
        void Thread_All_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // While the tutorial worker waits for a click, flag_Tutorial is true, so an action
            // finishing then leaves buttons locked and Thread_Tutorial_Completed releases them
            // instead.
            if (!flag_Tutorial)
            {
                ButtonAll_Unlock();
                Session_WeeID_Unlock();
            }
            flag_ALL = false;
        }

        /// <summary>
        /// Runs fct once per selected list entry, setting currentWeetag to that entry's tag before
        /// each call, with a 300 ms pause after each. With nothing selected, fct runs once on
        /// whatever currentWeetag already holds. The item's ListView position is used directly as
        /// an index into weetagList_, so the list rows and weetagList_ must stay in the same order.
        /// flag_ALL is set true here and set false in Thread_All_Completed.
        /// </summary>
        private void System_Do_ALL_fct(System.Action fct, ListView.SelectedListViewItemCollection s)
        {
            int totalNbr = Service_ListView_WeeTagSelect_TotalNbr_Get(s);

            if (totalNbr == 0)
            {
                fct();
                return;
            }

            for (int i = 0; i < totalNbr; i++)
            {
                ListViewItem item = Service_ListView_ListViewItem_Get(s, i);

                flag_ALL = true;

                int index = Service_ListView_WeeTagSelect_Index_Get(item);

                currentWeetag = weetagList_[index];
                fct();

                Thread.Sleep(300);
            }
        }

        //3.0 Add
        private void System_DoUserAction(string labelStatus, System.Action f)
        {
            // Buttons are locked before the worker starts and unlocked in Thread_All_Completed.
            // RunWorkerAsync throws InvalidOperationException if backgroundWorkerAll is still
            // busy, so a second action cannot start until the first completes.
            ButtonAll_Lock();
            labelStatusValue = labelStatus;
            backgroundWorkerAll.RunWorkerAsync(f);
        }

        /// <summary>
        /// Returns the item's position in its ListView. Called off the UI thread, it re-enters
        /// itself through Invoke so the read happens on the UI thread; Invoke blocks until the
        /// delegate has run, so the captured index is set before the return.
        /// </summary>
        private int Service_ListView_WeeTagSelect_Index_Get(ListViewItem l)
        {
            int index = 0;
            MethodInvoker invoker = null;

            if (this.InvokeRequired)
            {
                if (invoker == null)
                {
                    invoker = new MethodInvoker(delegate()
                    {
                        index = Service_ListView_WeeTagSelect_Index_Get(l);
                    });
                }

                this.Invoke(invoker);
            }
            else
            {
                index = l.Index;
            }

            return index;
        }

        /// <summary>
        /// Same Invoke pattern: returns the count of selected items, read on the UI thread.
        /// </summary>
        private int Service_ListView_WeeTagSelect_TotalNbr_Get(ListView.SelectedListViewItemCollection s)
        {
            int nbr = 0;
            MethodInvoker invoker = null;

            if (this.InvokeRequired)
            {
                if (invoker == null)
                {
                    invoker = new MethodInvoker(delegate()
                    {
                        nbr = Service_ListView_WeeTagSelect_TotalNbr_Get(s);
                    });
                }

                this.Invoke(invoker);
            }
            else
            {
                nbr = s.Count;
            }

            return nbr;
        }

        /// <summary>
        /// Same Invoke pattern: returns the selected item at the given position, which must be from
        /// 0 to Count - 1.
        /// </summary>
        private ListViewItem Service_ListView_ListViewItem_Get(ListView.SelectedListViewItemCollection s, int index)
        {
            ListViewItem item = null;
            MethodInvoker invoker = null;

            if (this.InvokeRequired)
            {
                if (invoker == null)
                {
                    invoker = new MethodInvoker(delegate()
                    {
                        item = Service_ListView_ListViewItem_Get(s, index);
                    });
                }

                this.Invoke(invoker);
            }
            else
            {
                item = s[index];
            }

            return item;
        }

        #endregion

        #region TEST

        // Thread DoWork
        void Thread_TEST_DoWork(object sender, DoWorkEventArgs e)
        {
            // Hides the check mark, waits in 300 ms steps until the program is no longer busy,
            // then sends the debug window's CMD to the id built from TEST_ID.
            Application_CheckMarkImage_Hide();

            while (System_Program_isBusy())
                Thread.Sleep(300);

            cDebugWindow.cLogDetail("\r\nCmd TEST send");
            // The id is the first four ASCII bytes of TEST_ID read as a uint in machine byte
            // order; on a little-endian PC "ABCD" (0x41, 0x42, 0x43, 0x44) becomes 0x44434241.
            // Fewer than four characters makes ToUInt32 throw, and characters past the fourth are
            // ignored.
            byte[] testASCII = System.Text.Encoding.ASCII.GetBytes(cDebugWindow.TEST_ID);
            uint testID = BitConverter.ToUInt32(testASCII, 0);
            Communication.Send(testID, cDebugWindow.CMD);
        }

        // Thread Completed
        void Thread_TEST_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Restores the check mark, shows done and marks the program ready once the test worker
            // finishes.
            Application_CheckMarkImage_Show();
            Application_WindowFeedBack_Done();
            System_Program_Ok();
        }

        //3.0 Add
        public void Application_Thread_TEST_New()
        {
            backgroundWorkerTEST.RunWorkerAsync();
        }

        #endregion

        #region DataDownloaded

        /// <summary>
        /// Starts the raw flash download worker; System_Download_Raw locks the controls before
        /// calling this.
        /// </summary>
        void Thread_DownloadRaw()
        {
            backgroundWorkerDownloadRaw.RunWorkerAsync();
        }

        // Thread DoWork
        void Thread_DownloadRaw_DoWork(object sender, DoWorkEventArgs e)
        {
            Application_CheckMarkImage_Hide();
            Application_WindowFeedBack_Clear();

            // Cleared before the wait, so if DownloadFlash is never reached or throws, the
            // Completed handler reports failure.
            flag_DownloadRaw = false;

            Application_Log_ReferenceStamp("Download Raw");

            while (System_Program_isBusy()) Thread.Sleep(300);

            // The result is read by Thread_DownloadRaw_Completed, which runs after this method
            // returns.
            flag_DownloadRaw = WeeButton.Commands.Command.DownloadFlash(currentWeetag, pageInput);
		}

        // Thread Completed
        void Thread_DownloadRaw_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Picks done or fail from flag_DownloadRaw, then restores the check mark and unlocks
            // the controls locked by System_Download_Raw.
            if (flag_DownloadRaw)
            {
                Application_WindowFeedBack_Done();
            }
            else
            {
                Application_WindowFeedBack_Fail();
            }
            Application_CheckMarkImage_Show();
            UnLock();
        }

        // Thread ProgessChanged
        void Thread_DownloadRaw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage becomes the label text; for example 42 shows "42%".
            Application_LabelBoxDownloadNote_Text_Set(e.ProgressPercentage.ToString() + "%");
        }

        // System Interface: Download Raw
        public void System_Download_Raw()
        {
            // Locks buttons and the tag id selector first; Thread_DownloadRaw_Completed undoes
            // this with UnLock.
            ButtonAll_Lock();
            Session_WeeID_Lock();
            Thread_DownloadRaw();
        }

        #endregion

        #region Data Shell

        /// <summary>
        /// Starts the paged download worker, the same one Application_Thread_PAGE_New starts.
        /// </summary>
        void Thread_Download()
        {
            backgroundWorkerDownload.RunWorkerAsync();
        }

        // Thread DoWork
        void Thread_Download_DoWork(object sender, DoWorkEventArgs e)
        {
            // Downloads the current tag's pages and then its RAM into a text file named after
            // IdString under download_folderName. When the file belongs to the same mission and
            // holds a crash trailer, the download resumes from the saved page. A fresh start
            // writes a new file with the header. A failed page download appends a crash trailer
            // and returns before the RAM read. flag_PAGE carries the outcome to the Completed
            // handler.
            Application_CheckMarkImage_Hide();
            Application_WindowFeedBack_Clear();          //5.0

            // The on-screen data list and the command's last-page buffer are emptied so only rows
            // from this run are shown when the worker completes.
            ScreenDataWeeTagSelect.Clear();

            WeeButton.Commands.Command.LastPageDownloaded.Clear();

            while (System_Program_isBusy()) Thread.Sleep(300);

            // Reset Measure Download Counter
            nMeasureDWNLD = 0;

            // Set only after the busy-wait above, so other workers that poll System_Program_isBusy
            // wait for this one; Thread_Download_Completed releases it with System_Program_Ok.
            System_Program_Busy();

            string path = Service_ProgramPath_Get();
            path = Path.Combine(path, download_folderName);
            string fileName = currentWeetag.IdString + ".txt";

            // Page stays 1, a full download, unless a matching file carries a trailer with page 2
            // or more.
            int page = 1;
            // Three cases: with no file yet, one is created with a header; a file whose mission
            // dates and sample rates match the tag may resume; any other file for this id is
            // deleted and recreated.
            if (!DalsaBexLibrary.FileExist(path, fileName))
            {
                DalsaBexLibrary.CreateFile(path, fileName);
                DalsaBexLibrary.FileAppendText(path, fileName, Export_Text_WriteHeader(), 0);
            }
            else if(Application_CompareSavedDownload(path, fileName, currentWeetag))
            {
                // Reads and strips the trailer, filling page and the command's rowIndex. A trailer
                // of "Crash page : 7" and "Row Index : 1234" gives page 7, so DownloadPages
                // restarts at page 7 and appends after the kept data; a file with no trailer
                // parses as page 1.
                Application_LoadCrashedPageIndex(path, fileName, out page, out Command.download.log.rowIndex);
                // Page 0 or 1 leaves nothing to resume from, so the file is rebuilt as in a fresh
                // start.
                if (page < 2)
                {
                    File.Delete(Path.Combine(path, fileName));
                    DalsaBexLibrary.CreateFile(path, fileName);
                    DalsaBexLibrary.FileAppendText(path, fileName, Export_Text_WriteHeader(), 0);
                }
            }
            else
            {
                File.Delete(Path.Combine(path, fileName));
                DalsaBexLibrary.CreateFile(path, fileName);
                DalsaBexLibrary.FileAppendText(path, fileName, Export_Text_WriteHeader(), 0);
            }

            // A full download reads again the pages the Excel export writes; a resume adds to them.
            if (page < 2)
            {
                currentWeetag.MissionResults.Tab_Page.Clear();
            }
            // Download Pages
            flag_PAGE = WeeButton.Commands.Command.DownloadPages(currentWeetag, page);
            // On failure the page index the command reached is appended as a trailer for the next
            // run, the RAM is not read, and flag_PAGE stays false so Completed shows failure.
            if (!flag_PAGE)
            {
                Application_SavedCrashedPageIndex(path, fileName, Command.download.log.PageIndex);
                return; // to stop progress bar properly.
            }

            // Download RAM
            flag_PAGE = WeeButton.Commands.Command.DownloadRAM(currentWeetag);
        }

        // Thread ProgressChanged
        void Thread_Download_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Shows the percentage, then DoEvents lets the form handle pending messages so the
            // display repaints between reports.
            Application_LabelBoxDownloadNote_Text_Set(e.ProgressPercentage.ToString() + "%");
            Application_WindowFeedBack_Set(2, true);
            System.Windows.Forms.Application.DoEvents();          //5.0
        }

        // Thread Completed
        void Thread_Download_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
                // Picks done or fail from flag_PAGE, loads the rows gathered in LastPageDownloaded
                // into the list box, unlocks controls and clears the busy state set in DoWork.
                if (flag_PAGE)
                {
                    Application_WindowFeedBack_Done();
                }
                else
                {
                    Application_WindowFeedBack_Fail();
                }

                Application_CheckMarkImage_Show();
                ScreenDataWeeTagSelect.AddRange(WeeButton.Commands.Command.LastPageDownloaded);
                Application_WindowData_Refresh();
                UnLock();

                System_Program_Ok();
        }

        //3.0 Add
        public void Application_Thread_PAGE_New()
        {
            // Starts the same worker as Thread_Download; RunWorkerAsync throws if it is already
            // running.
            backgroundWorkerDownload.RunWorkerAsync();
        }

        /// <summary>
        /// Moves to the UI thread if needed, then rebinds listBoxData. Setting DataSource to null
        /// before assigning ScreenDataWeeTagSelect again makes the ListBox reload the list and show
        /// items added since the last bind.
        /// </summary>
        private void Application_WindowData_Refresh()
        {
            MethodInvoker invoker = null;

            if (this.InvokeRequired)
            {
                if (invoker == null)
                {
                    invoker = new MethodInvoker(delegate()
                    {
                        Application_WindowData_Refresh();
                    });
                }

                this.Invoke(invoker);
            }
            else
            {
                listBoxData.DataSource = null;
                listBoxData.Items.Clear();
                listBoxData.DataSource = ScreenDataWeeTagSelect;
            }
        }

        //3.0 Add
        private void Application_Download_Button_Download_Click(object sender, EventArgs e)
        {
            // Same locking as System_Download_Raw; Thread_Download_Completed unlocks.
            ButtonAll_Lock();
            Session_WeeID_Lock();
            Application_Thread_PAGE_New();
        }

        //3.0 Add
        private void Application_WindowData_Clear()
        {
            ScreenDataWeeTagSelect.Clear();
            Application_WindowData_Refresh();
        }

        /// <summary>
        /// Decides whether an existing download file belongs to the tag's current mission. It reads
        /// the whole file, takes the text between each header label and the label after it, strips
        /// CRLFs, and compares that with the value formatted the way Export_Text_WriteHeader
        /// formats it. Programmed date, start date, TSR and PSR must all match. Dates are compared
        /// as local-time strings in the current culture, so a changed time zone or culture reads as
        /// a different mission.
        /// </summary>
        private bool Application_CompareSavedDownload(string path, string fileName, WeeTag wt)
        {
            string newLine = "\r\n";

            string text = string.Empty;
            using (StreamReader reader = new StreamReader(Path.Combine(path,fileName)))
            {
                text = reader.ReadToEnd();
            }

            // IndexOf finds the first occurrence of each label. A missing end label gives -1, the
            // Substring length turns negative and throws, and the catch reports no match.
            int missionProgramDate_StartIndex = text.IndexOf(STR_MISSION_PROGRAMMED) + STR_MISSION_PROGRAMMED.Length;
            int missionProgramDate_EndIndex = text.IndexOf(STR_MISSION_STARTED);

            int missionStartDate_StartIndex = text.IndexOf(STR_MISSION_STARTED) + STR_MISSION_STARTED.Length;
            int missionStartDate_EndIndex = text.IndexOf(STR_MISSION_STOPPED);

            int tsr_StartIndex = text.IndexOf(STR_TEMPERATURE_SAMPLE_RATE) + STR_TEMPERATURE_SAMPLE_RATE.Length;
            int tsr_EndIndex = text.IndexOf(STR_PRESSURE_SAMPLE_RATE);

            int psr_StartIndex = text.IndexOf(STR_PRESSURE_SAMPLE_RATE) + STR_PRESSURE_SAMPLE_RATE.Length;
            int psr_EndIndex = text.IndexOf(STR_MEASURE_COUNT);

            string missionProgramDate;
            string missionStartDate;
            string tsr;
            string psr;
            bool mission;
            try
            {
                missionProgramDate = text.Substring(missionProgramDate_StartIndex, missionProgramDate_EndIndex - missionProgramDate_StartIndex).Replace(newLine, "");
                missionStartDate = text.Substring(missionStartDate_StartIndex, missionStartDate_EndIndex - missionStartDate_StartIndex).Replace(newLine, "");
                tsr = text.Substring(tsr_StartIndex, tsr_EndIndex - tsr_StartIndex).Replace(newLine, "");
                psr = text.Substring(psr_StartIndex, psr_EndIndex - psr_StartIndex).Replace(newLine, "");

                bool b1 = string.Equals(missionProgramDate, currentWeetag.MissionParameters.MissionProgramDate.ToLocalTime().ToString());
                bool b2 = string.Equals(missionStartDate, currentWeetag.MissionParameters.MissionStartDate.ToLocalTime().ToString());
                bool b3 = string.Equals(tsr, currentWeetag.MissionParameters.TSR.ToString());
                bool b4 = string.Equals(psr, currentWeetag.MissionParameters.PSR.ToString());

                mission = b1 && b2 && b3 && b4;
            }
            catch
            {
                mission = false;
            }

            return mission;
        }

        /// <summary>
        /// Parses the trailer written by Application_SavedCrashedPageIndex, then rewrites the file
        /// without it. The page is the text between "Crash page : " and "Row Index : ", and the row
        /// is everything after "Row Index : ", each with CRLFs removed. With no trailer both
        /// IndexOf calls return -1, the page Substring gets length -1 - 12 = -13 and throws, so the
        /// catch gives page 1, row 1 and leaves the file unchanged.
        /// </summary>
        private void Application_LoadCrashedPageIndex(string path, string fileName, out int pageIndex, out uint rowIndex)
        {
            string newLine = "\r\n";

            string text = string.Empty;
            using (StreamReader reader = new StreamReader(Path.Combine(path, fileName)))
            {
                text = reader.ReadToEnd();
            }

            int pageCount_StartIndex = text.IndexOf("Crash page : ");
            int pageCount_EndIndex = pageCount_StartIndex + "Crash page : ".Length;
            int rowCount_StartIndex = text.IndexOf("Row Index : ");
            int rowCount_EndIndex = rowCount_StartIndex + "Row Index : ".Length;
            try
            {
                string strPA = text.Substring(pageCount_EndIndex, rowCount_StartIndex - pageCount_EndIndex);
                strPA = strPA.Replace(newLine, "");
                pageIndex = Convert.ToInt32(strPA);

                // Everything after the label is taken, so the trailer has to be the last text in
                // the file.
                string strRA = text.Substring(rowCount_EndIndex);
                strRA = strRA.Replace(newLine, "");
                rowIndex = Convert.ToUInt32(strRA);
                // The trailer is cut off and the file rewritten before the download resumes, so
                // new rows land straight after the old data.
                text = text.Remove(pageCount_StartIndex);

                using (StreamWriter sw = new StreamWriter(Path.Combine(path, fileName), false))
                {
                    sw.Write(text);
                }
            }
            catch
            {
                // Fallback for a missing or unparsable trailer: start over from page 1.
                pageIndex = 1;
                rowIndex = 1;
            }
            
            
        }

        /// <summary>
        /// Appends the failing page index, a CRLF and the current Command.download.log.rowIndex. No
        /// line break follows the row value, so Application_LoadCrashedPageIndex can read it to the
        /// end of the file.
        /// </summary>
        private void Application_SavedCrashedPageIndex(string path, string fileName,ushort pageIndex)                                                       // Add version 5.0 
        {
            string newLine = "\r\n";
            string text = "Crash page : " + pageIndex.ToString() +
                          newLine + "Row Index : " + Command.download.log.rowIndex.ToString();

            DalsaBexLibrary.FileAppendText(path, fileName, text, 0);
        }

        #endregion

        #endregion

        #region Tutorial

        /// <summary>
        /// Runs the tutorial on a worker thread. It shows the tutorial panel, then loops: it shows
        /// the step for step_Tutorial and sleeps in 200 ms steps until a click handler clears
        /// flag_Tutorial. Steps 0 to 18 call their display methods; any other value below 22 shows
        /// the finished message in bold and sets 255. The loop ends at 22 or more, so after the
        /// finished message any click ends it: Next leaves 255, Previous gives 254, Finish sets
        /// 255.
        /// </summary>
        void Thread_Tutorial_DoWork(object sender, DoWorkEventArgs e)
        {
            step_Tutorial = 0;

            this.Invoke((MethodInvoker)delegate()
            {
                panelTutorial.Visible = true;
            });

            this.Invoke((MethodInvoker)delegate()
            {
                panelProduct.Visible = false;
            });

            while (step_Tutorial < 22)
            {
                switch (step_Tutorial)
                {
                    // Going back to step 0 restores the regular font that the finished message
                    // made bold.
                    case 0: Application_Tutorial_Text_UnBold(); Application_Tutorial_Step1(); break;
                    case 1: Application_Tutorial_Step2(); break;
                    case 2: Application_Tutorial_Step3(); break;
                    case 3: Application_Tutorial_Step4(); break;
                    case 4: Application_Tutorial_Step5(); break;
                    case 5: Application_Tutorial_Step6(); break;
                    case 6: Application_Tutorial_Step7(); break;
                    case 7: Application_Tutorial_Step8(); break;
                    case 8: Application_Tutorial_Step9(); break;
                    case 9: Application_Tutorial_Step10(); break;
                    case 10: Application_Tutorial_Step11(); break;
                    case 11: Application_Tutorial_Step12(); break;
                    case 12: Application_Tutorial_Step13(); break;
                    case 13: Application_Tutorial_Step14(); break;
                    case 14: Application_Tutorial_Step15(); break;
                    case 15: Application_Tutorial_Step16(); break;
                    case 16: Application_Tutorial_Step17(); break;
                    case 17: Application_Tutorial_Step18(); break;
                    case 18: Application_Tutorial_Step19(); break;
                    // Step 19, reached by Next from step 18, lands here.
                    default:
                        step_Tutorial = 255;
                        Application_Tutorial_Text_Bold();
                        Application_Tutorial_Text(ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_TUTORIAL_FINISHED", ProgramOptions.Instance_.Culture_));
                        break;
                }

                // Blocks this worker until a Next, Previous or Finish click clears the flag; the
                // click handlers change step_Tutorial before clearing it.
                flag_Tutorial = true;

                while (flag_Tutorial) Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Hides the tutorial panel, shows the product panel again and unlocks the controls locked
        /// by Application_StripMenu_Tutorial.
        /// </summary>
        void Thread_Tutorial_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Invoke((MethodInvoker)delegate()
            {
                panelTutorial.Visible = false;
            });

            this.Invoke((MethodInvoker)delegate()
            {
                panelProduct.Visible = true;
            });

            ButtonAll_Unlock();
            Session_WeeID_Unlock();

            System_Program_Ok();
        }

        /// <summary>
        /// Sets the tutorial box to bold 12 pt Tahoma, going through Invoke when called from the
        /// worker.
        /// </summary>
        private void Application_Tutorial_Text_Bold()
        {
            MethodInvoker invoker = null;

            if (this.InvokeRequired)
            {
                if (invoker == null)
                {
                    invoker = new MethodInvoker(delegate()
                    {
                        textBoxTutorial.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
                    });
                }

                this.Invoke(invoker);
            }
            else
            {
                textBoxTutorial.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            }
        }

        /// <summary>
        /// Regular 10 pt counterpart of Application_Tutorial_Text_Bold, used when the tutorial is
        /// at step 0.
        /// </summary>
        private void Application_Tutorial_Text_UnBold()
        {
            MethodInvoker invoker = null;

            if (this.InvokeRequired)
            {
                if (invoker == null)
                {
                    invoker = new MethodInvoker(delegate()
                    {
                        textBoxTutorial.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
                    });
                }

                this.Invoke(invoker);
            }
            else
            {
                textBoxTutorial.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            }
        }

        /// <summary>
        /// Shows text in the tutorial box, re-entering itself on the UI thread when needed; bare
        /// "\n" breaks become "\r\n" so the TextBox shows them as line breaks.
        /// </summary>
        private void Application_Tutorial_Text(string text)
        {
            MethodInvoker invoker = null;

            if (this.InvokeRequired)
            {
                if (invoker == null)
                {
                    invoker = new MethodInvoker(delegate()
                    {
                        Application_Tutorial_Text(text);
                    });
                }

                this.Invoke(invoker);

            }
            else
            {
                textBoxTutorial.Text = text.Replace("\n", "\r\n");
            }
        }

        //3.0 Add
        public void Application_Tutorial_Button_Click()
        {
            // Opens the tutorial the same way as the menu item.
            Application_StripMenu_Tutorial(this, EventArgs.Empty);
        }

        //3.0 Add
        #region Event Handler

        //4.0.2 Add
        private void Application_StripMenu_Tutorial(object sender, EventArgs e)
        {
            // Locks the controls and shows the panels the tutorial steps point at, then starts the
            // worker; RunWorkerAsync throws if a tutorial is already running.
            ButtonAll_Lock();
            Session_WeeID_Lock();
            panelTutorial.Visible = true;
            panelProduct.Visible = false;
            panelMission.Visible = true;
            panelControls.Visible = true;
            panelInfoWeetagSUB.Visible = true;
            backgroundWorkerTutorial.RunWorkerAsync();
        }
        
        #region Tutorial ACTION

        /// <summary>
        /// Moves on one step unless the tutorial is finished at 255, then releases the worker's
        /// wait. The step is changed before flag_Tutorial is cleared, so the worker reads the new
        /// step when it wakes.
        /// </summary>
        private void Application_Tutorial_ButtonNext_Click(object sender, EventArgs e)
        {
            Application_Tutorial_Clear_Highlight();

            if (step_Tutorial != 255) step_Tutorial++;
            flag_Tutorial = false;
        }

        private void Application_Tutorial_ButtonPrevious_Click(object sender, EventArgs e)
        {
            Application_Tutorial_Clear_Highlight();

            // Step 0 has no earlier step; from 255 this gives 254, which still ends the loop.
            if (step_Tutorial != 0) step_Tutorial--;
            flag_Tutorial = false;
        }

        private void Application_Tutorial_ButtonFinish_Click(object sender, EventArgs e)
        {
            Application_Tutorial_Clear_Highlight();

            // 255 is above the loop limit of 22, so the worker exits after its wait ends.
            step_Tutorial = 255;
            flag_Tutorial = false;
        }

        private void buttonTutorialNext_MouseEnter(object sender, EventArgs e)
        {
            // Hover images for the three tutorial buttons; each MouseLeave handler puts back the
            // plain image.
            buttonTutorialNext.BackgroundImage = Resources.nextSelected;
        }

        private void buttonTutorialNext_MouseLeave(object sender, EventArgs e)
        {
            buttonTutorialNext.BackgroundImage = Resources.next;
        }

        private void buttonPrevious_MouseEnter(object sender, EventArgs e)
        {
            buttonPrevious.BackgroundImage = Resources.PreviousSelected;
        }

        private void buttonPrevious_MouseLeave(object sender, EventArgs e)
        {
            buttonPrevious.BackgroundImage = Resources.Previous;
        }

        private void buttonFinish_MouseEnter(object sender, EventArgs e)
        {
            buttonFinish.BackgroundImage = Resources.StopSquareSelected;
        }

        private void buttonFinish_MouseLeave(object sender, EventArgs e)
        {
            buttonFinish.BackgroundImage = Resources.StopSquare;
        }
        #endregion

        #region Tutorial Display

        private void Application_Tutorial_Step1()
        {
            // Step 1 (case 0) clears the feedback and disables Previous, as it is the first step.
            // Its text's "@" markers become "\n", which Application_Tutorial_Text then turns into
            // CRLF.
            this.Invoke((MethodInvoker)delegate()
            {
                Application_WindowFeedBack_Clear();
            });

            this.Invoke((MethodInvoker)delegate()
            {
                buttonPrevious.Enabled = false;
            });

            this.Invoke((MethodInvoker)delegate()
            {
                buttonTutorialNext.Enabled = true;
            });
            
            Application_Tutorial_Text(ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_TUTORIAL_STEP1", ProgramOptions.Instance_.Culture_).Replace("@", "\n"));
        }

        #endregion

        #endregion

        #endregion
    }
}
