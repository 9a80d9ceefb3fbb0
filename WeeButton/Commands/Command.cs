/*
 * Runs each WeeTag operation as a fixed chain of SubCommand calls, each wrapped by a DoSubCommand
 * overload that retries with a pause after every attempt, and turns downloaded flash pages into
 * numbered, tab-separated text rows. Most operations open with ACK_Strobe and empty ErrorResult.
 * After each success they advance the shared Step and report Step * 100 / TotalStep to a LorneTix
 * background worker. The shared download object holds the page just fetched and a log cursor (row
 * number, running timestamp, words cut off at a page end), so pages must reach SavePageToText in
 * page order. WeeID separately merges discovered tag IDs into the LorneTix tag list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using WeeButton.Utilities;
using WeeButton.Weetag;

namespace WeeButton.Commands
{
    /// <summary>
    /// Sequences SubCommand calls into whole operations, retrying each step and reporting progress
    /// to the matching LorneTix background worker. An operation stops at the first step that
    /// fails all its retries and copies SubCommand.ErrorResult into ErrorResult.
    /// </summary>
    public static class Command
    {
        /// <summary>
        /// Each delegate matches one SubCommand signature (tag only; tag and part byte; tag, page
        /// and part as uint; tag and ushort page), and each DoSubCommand overload takes exactly one
        /// of these shapes, so the argument list of a call picks its retry wrapper.
        /// </summary>
        private delegate bool subCommand(WeeButton.Weetag.WeeTag weetag);
        private delegate bool subCommandPart(WeeButton.Weetag.WeeTag weetag, byte part);
        private delegate bool subCommandPagePart(WeeButton.Weetag.WeeTag _weetag, uint _page, uint _part);
        private delegate bool subCommandPage(WeeButton.Weetag.WeeTag weetag, ushort page);

        /// <summary>
        /// Step counts steps from 1 and TotalStep is the planned total; every report sends the
        /// integer Step * 100 / TotalStep cast to Int16, so Step 3 of 8 reports 37. Most operations
        /// set both themselves; DownloadRAM goes on from what DownloadPages leaves.
        /// </summary>
        public static uint Step = 0;
        public static ushort TotalStep = 0;
        /// <summary>
        /// Emptied at the start of each operation except DownloadRAM and WeeID, and filled from
        /// SubCommand.ErrorResult when a step runs out of tries, so after DownloadRAM it can still
        /// hold an older message.
        /// </summary>
        public static string ErrorResult = "";

        /// <summary>
        /// Shared across operations: DownloadPages and DownloadRAM build a page from
        /// download.lastPage.pageByte right after DownloadFlashPage succeeds,
        /// DownloadBeforeCalibration reads download.Data after each part, and download.log carries
        /// row numbering and timing from one page to the next.
        /// </summary>
        public static Download download = new Download();
        /// <summary>
        /// Replaced, not appended to, for each page DownloadPages saves, so it holds only the
        /// header and rows of the latest page.
        /// </summary>
        public static List<string> LastPageDownloaded = new List<string>();
        /// <summary>
        /// DownloadDataCalibration hands this array out by reference after a successful part
        /// download, so callers share one buffer rather than getting a copy.
        /// </summary>
        public static byte[] lastPartDownloadDataCalibration = new byte[16];

        /// <summary>
        /// Writes a new mission: strobe, then each memo part in index order, then the mission
        /// parameters, each with up to 5 tries. A failure returns false at once and earlier steps
        /// are not undone, so memo parts already sent stay sent while the parameters are not.
        /// </summary>
        public static bool InitMission(WeeButton.Weetag.WeeTag weetag)
        {
            bool result = false;

            Step = 1;
            // One step each for the start report, the strobe and the parameters, plus one per memo
            // part. With 2 memo parts TotalStep is 5 and the reports are 20, 40, 60, 80 and 100.
            TotalStep = (ushort)(3 + weetag.MissionParameters.MemoPart.Length);
            ErrorResult = "";

            WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerInitMission.ReportProgress((Int16)(Step * 100 / TotalStep));

            result = DoSubCommand(weetag, 5, new Command.subCommand(SubCommand.ACK_Strobe));
            if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }

            Step++;
            WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerInitMission.ReportProgress((Int16)(Step * 100 / TotalStep));

            // part is a byte passed as the memo part number, so the loop sends parts 0 to Length -
            // 1; an empty MemoPart goes straight on to the parameters.
            for (byte part = 0; part < weetag.MissionParameters.MemoPart.Length; part++)
            {
                result = DoSubCommand(weetag, part, 5, new Command.subCommandPart(SubCommand.SetMemoPart));
                if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }

                Step++;
                WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerInitMission.ReportProgress((Int16)(Step * 100 / TotalStep));
            }
            result = DoSubCommand(weetag, 5, new Command.subCommand(SubCommand.SetMissionParameters));
            if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }

            Step++;
            WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerInitMission.ReportProgress((Int16)(Step * 100 / TotalStep));

            return true;
        }

        /// <summary>
        /// Strobes, stops the mission, then reads its results into the tag, each with up to 5 tries
        /// and returning false at the first failure. TotalStep 3 gives reports of 33, 66 and 100,
        /// the last sent before GetMissionResults runs, so the bar is full while results are still
        /// being read.
        /// </summary>
        public static bool StopMission(WeeButton.Weetag.WeeTag weetag)
        {
            bool result = false;

            Step = 1;
            TotalStep = 3;
            ErrorResult = "";

            WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerStopMission.ReportProgress((Int16)(Step * 100 / TotalStep));

            result = DoSubCommand(weetag, 5, new Command.subCommand(SubCommand.ACK_Strobe));
            if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }

            Step++;
            WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerStopMission.ReportProgress((Int16)(Step * 100 / TotalStep));


            result = DoSubCommand(weetag, 5, new Command.subCommand(SubCommand.Stop));
            if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }

            Step++;
            WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerStopMission.ReportProgress((Int16)(Step * 100 / TotalStep));

            result = DoSubCommand(weetag, 5, new Command.subCommand(SubCommand.GetMissionResults));
            if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }


            return true;

        }

        /// <summary>
        /// Reads a selected tag's state, with the amount read set by two LorneTix flags. With
        /// neither automatic flag set it strobes, reads parameters and results, rebuilds the
        /// calibration from parts 0 to 3, and reads every memo part. With flag_Mission_Automatic
        /// set it only strobes, plus reads results when flag_Calibration_Automatic is clear. Any
        /// step out of its 5 tries returns false, leaving what was already read in the tag.
        /// </summary>
        public static bool SelectWeeTag(WeeTag weetag)
        {
            bool result = false;

            Step = 1;
            // Manual mode plans 8 steps plus one per memo part; automatic mission mode plans 2,
            // enough for the start report and the strobe.
            TotalStep = (ushort)(8 + weetag.MissionParameters.MemoPart.Length);
            if (WeeButton.Utilities.UserInterface.LorneTix.flag_Mission_Automatic) TotalStep = 2;

            ErrorResult = "";

            WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerWeeTagSelect.ReportProgress((Int16)(Step * 100 / TotalStep));

            result = DoSubCommand(weetag, 5, new Command.subCommand(SubCommand.ACK_Strobe));
            if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }

            Step++;
            WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerWeeTagSelect.ReportProgress((Int16)(Step * 100 / TotalStep));

            if (!WeeButton.Utilities.UserInterface.LorneTix.flag_Mission_Automatic)
            {

                result = DoSubCommand(weetag, 5, new Command.subCommand(SubCommand.GetMissionParameters));
                if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }

                Step++;
                WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerWeeTagSelect.ReportProgress((Int16)(Step * 100 / TotalStep));
            }

            // Results are read unless both automatic flags are set, so automatic mission with
            // manual calibration still reads them.
            if (!WeeButton.Utilities.UserInterface.LorneTix.flag_Mission_Automatic 
                || !WeeButton.Utilities.UserInterface.LorneTix.flag_Calibration_Automatic)
            {
                System.Console.WriteLine("result = DoSubCommand(weetag, 5, SubCommand.GetMissionResults);");
                result = DoSubCommand(weetag, 5, new Command.subCommand(SubCommand.GetMissionResults));
                if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }

                Step++;
                WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerWeeTagSelect.ReportProgress((Int16)(Step * 100 / TotalStep));
            }

            if(!WeeButton.Utilities.UserInterface.LorneTix.flag_Mission_Automatic)
            {
                // Create the main calibration container for the Weetag
                if (weetag.Calibration.Configuration == null)
                {
                    weetag.Calibration.Configuration = new WeeButton.Weetag.Calibration_Configuration(0);
                }
                else
                {
                    // An existing configuration object is kept, with only Version and Revision set
                    // back to 0, before the four parts below are read into the tag again.
                    weetag.Calibration.Configuration.Version = 0;
                    weetag.Calibration.Configuration.Revision = 0;
                }

                // Calibration parts are read in the order 0, 1, 2, 3, one step each.
                result = DoSubCommand(weetag, 0, 5, new Command.subCommandPart(SubCommand.GetCalibration));
                if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }

                Step++;
                WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerWeeTagSelect.ReportProgress((Int16)(Step * 100 / TotalStep));

                result = DoSubCommand(weetag, 1, 5, new Command.subCommandPart(SubCommand.GetCalibration));
                if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }

                Step++;
                WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerWeeTagSelect.ReportProgress((Int16)(Step * 100 / TotalStep));

                result = DoSubCommand(weetag, 2, 5, new Command.subCommandPart(SubCommand.GetCalibration));
                if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }

                Step++;
                WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerWeeTagSelect.ReportProgress((Int16)(Step * 100 / TotalStep));

                result = DoSubCommand(weetag, 3, 5, new Command.subCommandPart(SubCommand.GetCalibration));
                if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }

                Step++;
                WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerWeeTagSelect.ReportProgress((Int16)(Step * 100 / TotalStep));
            }

            if (!WeeButton.Utilities.UserInterface.LorneTix.flag_Mission_Automatic && !WeeButton.Utilities.UserInterface.LorneTix.flag_Calibration_Automatic)
            {
                // A step is counted here with no command behind it, before the memo parts are
                // read.
                Step++;
                WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerWeeTagSelect.ReportProgress((Int16)(Step * 100 / TotalStep));

                for (byte part = 0; part < weetag.MissionParameters.MemoPart.Length; part++)
                {
                    result = DoSubCommand(weetag, part, 5, new Command.subCommandPart(SubCommand.GetMemoPart));
                    if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }

                    // In this loop the report comes before Step++, so each memo part reports the
                    // step it starts from.
                    WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerWeeTagSelect.ReportProgress((Int16)(Step * 100 / TotalStep));

                    Step++;
                }
            }
            // Undoes the last increment. In manual mode with 2 memo parts TotalStep is 10 and Step
            // ends at 10: 1 at the start, 4 after strobe, parameters and results, 8 after
            // calibration, 9 after the uncounted step, 11 after the memo loop, and 10 here.
            Step--;
            return true;
        }

        /// <summary>
        /// Discovers tags and merges them into the LorneTix tag list. Over RF it strobes with
        /// flag_Strobe raised, then broadcasts once; over USB it broadcasts up to 6 times, stopping
        /// at the first success. It then walks SubCommand.WeeIdReceive whatever the broadcast
        /// returned: new IDs are added, and known ones get a fresh signal reading (RF only) and
        /// LastUpdate.
        /// </summary>
        public static void WeeID()
        {
            bool result = false;

            if (Communication.Type == TypeComm_SansFil.RF)
            {
                WeeButton.Utilities.UserInterface.LorneTix.flag_Strobe = true;
                SubCommand.Strobe();
                WeeButton.Utilities.UserInterface.LorneTix.flag_Strobe = false;
                // Returns before broadcasting when the form was closed during the strobe.
                if (WeeButton.Utilities.UserInterface.LorneTix.flagFormClosed) return;

                result = SubCommand.Broadcast();
            }
            else if (Communication.Type == TypeComm_SansFil.USB)
            {
                // Setting i to 6 ends the loop after the first true result, so at most 6
                // broadcasts are sent.
                for (int i = 0; i < 6; i++)
                {
                    result = SubCommand.Broadcast();
                    if (result == true) i = 6;
                }
            } 



            // SubCommand.WeeIdReceive and WeeIdReceiveSignalQuality are read as parallel lists,
            // entry j of one matching entry j of the other.
            for (int j = 0; j < SubCommand.WeeIdReceive.Count; j++)
            {
                UInt32 weeTagId = SubCommand.WeeIdReceive[j];
                if (WeeButton.Utilities.UserInterface.LorneTix.WeeTagList_VerifyExistance_isNewWeeTag(weeTagId))
                {
                    // Over RF a new tag is added with its received signal quality; a link type
                    // other than RF or USB adds nothing.
                    if (Communication.Type == TypeComm_SansFil.RF) WeeButton.Utilities.UserInterface.LorneTix.Application_Add_New_Weetag(weeTagId, SubCommand.WeeIdReceiveSignalQuality[j]);
                    if (Communication.Type == TypeComm_SansFil.USB)
                    {
                        // Over USB the new tag gets a fixed quality of 90, and the grid
                        // double-click handler is then called directly for column 0, row 0, with a
                        // null sender.
                        WeeButton.Utilities.UserInterface.LorneTix.Application_Add_New_Weetag(weeTagId, 90);
                        WeeButton.Utilities.UserInterface.LorneTix.Application_DataGrid_DoubleClick(null, new DataGridViewCellEventArgs(0, 0));
                    }
                }
                else
                {
                    // Every list entry with this ID is updated, so duplicates in WeeTagList each
                    // get the same values.
                    for (int k = 0; k < WeeButton.Utilities.UserInterface.LorneTix.WeeTagList.Count; k++)
                    {
                        if (weeTagId == WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].ID)
                        {
                            if (Communication.Type == TypeComm_SansFil.RF)
                            {
                                WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality = SubCommand.WeeIdReceiveSignalQuality[j];
                                // Each band of ten picks one image, counting down from index 9: 1
                                // to 9 gives image 9, 10 to 19 gives 8, and so on to 90 to 100
                                // giving 0, so quality 47 picks image 5. A quality of 0 or above
                                // 100 matches no line and leaves the old image in place. The
                                // matching line calls Application_LoadImageList each time.
                                if ((WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality != 0) && (WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality > 0) && (WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality < 10)) WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalImage = WeeButton.Utilities.UserInterface.LorneTix.Application_LoadImageList().Images[9];
                                if ((WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality != 0) && (WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality >= 10) && (WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality < 20)) WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalImage = WeeButton.Utilities.UserInterface.LorneTix.Application_LoadImageList().Images[8];
                                if ((WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality != 0) && (WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality >= 20) && (WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality < 30)) WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalImage = WeeButton.Utilities.UserInterface.LorneTix.Application_LoadImageList().Images[7];
                                if ((WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality != 0) && (WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality >= 30) && (WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality < 40)) WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalImage = WeeButton.Utilities.UserInterface.LorneTix.Application_LoadImageList().Images[6];
                                if ((WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality != 0) && (WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality >= 40) && (WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality < 50)) WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalImage = WeeButton.Utilities.UserInterface.LorneTix.Application_LoadImageList().Images[5];
                                if ((WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality != 0) && (WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality >= 50) && (WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality < 60)) WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalImage = WeeButton.Utilities.UserInterface.LorneTix.Application_LoadImageList().Images[4];
                                if ((WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality != 0) && (WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality >= 60) && (WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality < 70)) WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalImage = WeeButton.Utilities.UserInterface.LorneTix.Application_LoadImageList().Images[3];
                                if ((WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality != 0) && (WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality >= 70) && (WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality < 80)) WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalImage = WeeButton.Utilities.UserInterface.LorneTix.Application_LoadImageList().Images[2];
                                if ((WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality != 0) && (WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality >= 80) && (WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality < 90)) WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalImage = WeeButton.Utilities.UserInterface.LorneTix.Application_LoadImageList().Images[1];
                                if ((WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality != 0) && (WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality >= 90) && (WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalQuality <= 100)) WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].SignalImage = WeeButton.Utilities.UserInterface.LorneTix.Application_LoadImageList().Images[0];
                            }

                            // LastUpdate and the table refresh happen for a known tag on both RF
                            // and USB.
                            WeeButton.Utilities.UserInterface.LorneTix.WeeTagList[k].LastUpdate = DateTime.Now;
                            WeeButton.Utilities.UserInterface.LorneTix.Application_Update_Weetag();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fetches flash pages after clearing download.Data and strobing the tag. It sends no
        /// progress reports, so Step and TotalStep are only left for others to read. A page that
        /// cannot be fetched ends the run with false, after the pages before it were fetched.
        /// </summary>
        public static bool DownloadFlash(WeeButton.Weetag.WeeTag weetag, int pageInput)
        {
            /** @brief this function will allow to download a full data files.
             *  @return operation successfull or not? */
            download.Data.Clear();
            TotalStep = (ushort)(pageInput);
            bool result = false;
            Step = 1;
            ErrorResult = "";



            result = DoSubCommand(weetag, (byte)5, new Command.subCommand(SubCommand.ACK_Strobe));
            if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }
            Step++;

            // Pages are numbered from 1 and pageInput itself is included, so pageInput 4 fetches
            // pages 1, 2, 3 and 4.
            for (UInt16 page = 1; page <= pageInput; page++)
            {
                if (Communication.Type == TypeComm_SansFil.RF)
                {
                    // Over RF a page gets 2 tries; if both fail the tag is strobed again (2 tries)
                    // and the page gets 2 more, so up to 4 page attempts. A strobe that fails both
                    // tries ends the run.
                    if(!DoSubCommand(weetag, page, 2, new Command.subCommandPage(SubCommand.DownloadFlashPage)))
                    {
                        if(DoSubCommand(weetag, (byte)2, new Command.subCommand(SubCommand.ACK_Strobe)))
                        {
                            if(!DoSubCommand(weetag, page, 2, new Command.subCommandPage(SubCommand.DownloadFlashPage))) 
                            {
                                ErrorResult = SubCommand.ErrorResult; return false; 
                            }
                        }
                        else
                        {
                            ErrorResult = SubCommand.ErrorResult; return false; 
                        } 
                    }
                    
                }
                else if (Communication.Type == TypeComm_SansFil.USB)
                {
                    // Over USB a page gets 5 tries with no strobe in between. On any other link
                    // type the page is not fetched but is still counted.
                    if (!DoSubCommand(weetag, page, 5, new Command.subCommandPage(SubCommand.DownloadFlashPage)))
                    { ErrorResult = SubCommand.ErrorResult; return false; }
                }

                Step++;
            }
            // Step ends at pageInput + 1; with pageInput 4 it is 5.
            Step--;
            return true;
        }

        /// <summary>
        /// Reads everything but the data pages: strobe, mission parameters, mission results, then
        /// calibration parts 1, 0, 2 and 3, each with up to 5 tries, returning false at the first
        /// failure. No report is sent until the results are read, because TotalStep depends on
        /// PageCount.
        /// </summary>
        public static bool DownloadParameters(WeeButton.Weetag.WeeTag weetag)
        {
            download.Data.Clear();
            bool result = false;
            Step = 1;
            ErrorResult = "";

            result = DoSubCommand(weetag, 5, new Command.subCommand(SubCommand.ACK_Strobe));
            if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }
            Step++;

            result = DoSubCommand(weetag, 5, new Command.subCommand(SubCommand.GetMissionParameters));
            if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }
            Step++;

            result = DoSubCommand(weetag, 5, new Command.subCommand(SubCommand.GetMissionResults));
            if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }
            Step++;
            // The planned total is PageCount plus 9; with PageCount 10 it is 19, and this first
            // report at Step 4 shows 21.
            TotalStep = (ushort)(3 + weetag.MissionResults.PageCount + 3 + 3);
            WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerDownload.ReportProgress((Int16)(Step * 100 / TotalStep));
            // Parts 2 and 3 share one Step++, so Step ends at 7 after the six commands.
            result = DoSubCommand(weetag, 1, 5, new Command.subCommandPart(SubCommand.GetCalibration));
            if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }
            Step++;

            result = DoSubCommand(weetag, 0, 5, new Command.subCommandPart(SubCommand.GetCalibration));
            if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }
            Step++;

            result = DoSubCommand(weetag, 2, 5, new Command.subCommandPart(SubCommand.GetCalibration));
            if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }

            result = DoSubCommand(weetag, 3, 5, new Command.subCommandPart(SubCommand.GetCalibration));
            if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }
            Step++;

            return true;
        }

        /// <summary>
        /// Fetches pages pageIndex to PageCount - 1 and, as each one arrives, adds it to
        /// MissionResults.Tab_Page, writes its rows and saves the log, so an interrupted run leaves
        /// every finished page on file. Step is set here to 8 + pageIndex instead of being taken
        /// from the caller. With PageCount 10 and pageIndex 1 it runs pages 1 to 9, Step goes from
        /// 9 to 18 and ends at 17 after the final decrement.
        /// </summary>
        public static bool DownloadPages(WeeButton.Weetag.WeeTag weetag, int pageIndex)
        {
            /** @brief this function will allow to download a full data files.
             *  @return operation successfull or not? */
            
            Step = (uint)(8+pageIndex);
            ErrorResult = string.Empty;
            
            // A full download (page 1) numbers its rows from 1; a resume (pageIndex above 1) goes
            // on from the row index read back from the file, timed from the mission start.
            if (pageIndex < 2) download.log.rowIndex = 0;
            // Example: rowIndex 120 with TSR 30 puts the next row 3600 s after the mission start,
            // in local time.
            download.log.timeStampLog = weetag.MissionParameters.MissionStartDate.ToLocalTime().AddSeconds((double)download.log.rowIndex * weetag.MissionParameters.TSR);
            if (pageIndex < 2) download.log.lastValuePrecedentPage = 0;
            if (pageIndex < 2) download.log.seaWordsLeft = 0;
            // Same formula as DownloadParameters, recomputed here so the total also holds when a
            // resume starts with this method.
            TotalStep = (ushort)(3 + weetag.MissionResults.PageCount + 3 + 3);
            WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerDownload.ReportProgress((Int16)(Step * 100 / TotalStep));

            for (UInt16 page = (UInt16)pageIndex; page < weetag.MissionResults.PageCount; page++)
            {
                download.log.PageIndex = page;

                if (Communication.Type == TypeComm_SansFil.RF)
                {
                    // Over RF the tag is strobed once before every page and a failure here is
                    // ignored; the fetch below has its own strobe-and-retry recovery.
                    DoSubCommand(weetag, (byte)1, new Command.subCommand(SubCommand.ACK_Strobe));


                    if (!DoSubCommand(weetag, page, 2, new Command.subCommandPage(SubCommand.DownloadFlashPage)))
                    {
                        if (DoSubCommand(weetag, (byte)2, new Command.subCommand(SubCommand.ACK_Strobe)))
                        {
                            if (!DoSubCommand(weetag, page, 2, new Command.subCommandPage(SubCommand.DownloadFlashPage)))
                            {
                                ErrorResult = SubCommand.ErrorResult; return false;
                            }
                        }
                        else
                        {
                            ErrorResult = SubCommand.ErrorResult; return false;
                        }
                    }
                }
                else if (Communication.Type == TypeComm_SansFil.USB)
                {
                    if (!DoSubCommand(weetag, page, 5, new Command.subCommandPage(SubCommand.DownloadFlashPage)))
                    { ErrorResult = SubCommand.ErrorResult; return false; }
                }

                Step++;
                WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerDownload.ReportProgress((Int16)(Step * 100 / TotalStep));
                // The page object is built from download.lastPage.pageByte, so it must come right
                // after the fetch that filled it and before the next page is fetched.
                WeeButton.Utilities.DalsaBex_Page pageToSave = new DalsaBex_Page(download.lastPage.pageByte, weetag);
                weetag.MissionResults.Tab_Page.Add(pageToSave);

                // SavePageToText appends the rows to the download file, moves download.log on, and
                // returns this page's screen lines in LastPageDownloaded.
                SavePageToText(weetag, pageToSave, page.ToString(), out LastPageDownloaded);
                WeeButton.Utilities.UserInterface.LorneTix.Application_Log_SaveLog();
            }
            Step--;
            return true;
        }

        /// <summary>
        /// Fetches one page part with up to 5 tries as a one-step operation. On failure the out
        /// array is null; on success it is lastPartDownloadDataCalibration itself, not a copy.
        /// </summary>
        public static bool DownloadDataCalibration(WeeButton.Weetag.WeeTag weetag_, uint pageIndex_, uint partIndex_, out byte[] partDownloadDataCalibration)
        {
            bool result = false;
            Step = 1;
            TotalStep = 1;
            ErrorResult = "";

            result = DoSubCommand(weetag_, pageIndex_, partIndex_, 5, new Command.subCommandPagePart(SubCommand.DownloadFlashPagePart));
            if (result == false) { ErrorResult = SubCommand.ErrorResult;  partDownloadDataCalibration = null;  return false; }

            partDownloadDataCalibration = lastPartDownloadDataCalibration;
          
            return true;
        }

        /// <summary>
        /// Strobes the tag with up to 5 tries as a one-step operation, setting both Step and
        /// TotalStep to 1.
        /// </summary>
        public static bool Acknowledge(WeeButton.Weetag.WeeTag weetag_)
        {
            bool result = false;
            Step = 1;
            TotalStep = 1;
            ErrorResult = "";

            result = DoSubCommand(weetag_, 5, new Command.subCommand(SubCommand.ACK_Strobe));
            if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }


            return true;
        }

        /// <summary>
        /// Turns one page of raw words into numbered, tab-separated rows, appending each row to the
        /// download file and returning three header lines plus the rows in dataOnScreen. It reads
        /// the row number, running time, a carried temperature word and cut-off time words from
        /// download.log. At the end it writes the row number, time and cut-off state back, so the
        /// next page continues where this one stopped.
        /// </summary>
        static void SavePageToText(WeeTag weetag, DalsaBex_Page _page, string page, out List<string> dataOnScreen)
        {
            // Rows are numbered from a local copy of the log's row index, which is written back
            // only at the end.
            UInt32 rowIndex = download.log.rowIndex;
            DateTime nulltime = new DateTime(1970, 1, 1);
            DateTime Timestamp = new DateTime(1970, 1, 1);
            // 1970-01-01 means no time was set for this download (DownloadPages sets the time of
            // its first row): the page then starts at the mission start in local time; otherwise
            // it continues from the saved timestamp.
            if (download.log.timeStampLog.CompareTo(nulltime) == 0)
            {
                Timestamp = weetag.MissionParameters.MissionStartDate.ToLocalTime();
            }
            else
            {
                Timestamp = download.log.timeStampLog;
            }

            string rowString = "";
            string separator = "\t";
            string programPath = WeeButton.Utilities.UserInterface.LorneTix.Service_ProgramPath_Get();
            string exeFolder = Path.Combine(programPath, download.folderName);
            string fileName = download.fileName(weetag);
            int index = 0;
            // A shutdown marker at the end of the previous page leaves its elapsed-time pair to
            // this page.
            bool sea = (download.log.seaWordsLeft == 2);
            List<string> output = new List<string>();
            output.Clear();

            // Three header lines come first; they are all that comes back when the page holds no
            // values.
            output.Add("Page in FLASH : " + page.ToString());
            output.Add("You need to export to see more data.");
            output.Add("#\t" + "Date Stamp" + "\t\t" + "Temp." + "\t" + "RAW" + "\t" + "Pres." + "\t" + "RAW");



            List<DalsaBex_Mesure_Brute> Tab_donnees = _page.Extraire_Toutes_Donnees_Page(weetag);
           
            // An empty page returns before the write-back at the end, so download.log is left as
            // it was.
            if (Tab_donnees.Count == 0) 
            {
                dataOnScreen = output;
                return;
            }


            // WeeType 7 with PSR other than 30 uses the dive layout, while type 7 with PSR 30 uses
            // the standard one. The dive path numbers its rows on from rowIndex and hands the
            // count back; it times its rows itself, so Timestamp stays as it was.
            if((weetag.Calibration.Configuration.WeeType == 7) 
                && (weetag.MissionParameters.PSR != 30))
            {

                // rowIndex goes by ref so the dive layout's row count reaches the write-back at
                // the end.
                SavePageToTextWeebirdType(weetag, Tab_donnees, output, rowString, index, ref rowIndex, fileName, exeFolder,out dataOnScreen);

            }
            else
            {
                // Each pass consumes one or more words from index and writes at most one row.
                // Special words: 4094 alone marks a shutdown followed by two elapsed-time words,
                // and 4093 followed by 4094 ends the page.
                do
                {
                    // 0 means no carried value; otherwise the previous page ended on a temperature
                    // word whose pressure word is the first word here, and together they form one
                    // row.
                    if (download.log.lastValuePrecedentPage != 0)
                    {
                        rowString = (rowIndex + 1).ToString() + separator
                                  + Timestamp.ToString() + separator
                                  + string.Format("{0,10:0.000}", DalsaBexLibrary.ConvertTemperatureValue(weetag, download.log.lastValuePrecedentPage)) + separator
                                  + download.log.lastValuePrecedentPage.ToString() + separator
                                  + string.Format("{0,10:0.000}", DalsaBexLibrary.ConvertPressureValue(weetag, download.log.lastValuePrecedentPage, Tab_donnees[index].Donne_Brute)) + separator
                                  + Tab_donnees[index++].Donne_Brute.ToString() + separator;
                        download.log.lastValuePrecedentPage = 0;
                        rowIndex++;
                        Timestamp = Timestamp.AddSeconds(weetag.MissionParameters.TSR);
                    }
                    else
                    {
                        // The shutdown row carries no time; it sets Timestamp back by one TSR and
                        // raises sea so the next words are read as elapsed seconds and added to
                        // it.
                        if ((Tab_donnees[index].Donne_Brute == 4094))
                        {
                            rowString = (rowIndex + 1).ToString() + separator
                                      + ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_DWL_LOW_TEMP_SHUTDOWN", ProgramOptions.Instance_.Culture_);
                            index++;
                            rowIndex++;
                            Timestamp = Timestamp.AddSeconds(-weetag.MissionParameters.TSR);
                            sea = true;

                        }
                        else if ((sea == true) || (download.log.seaWordsLeft == 1))
                        {
                            // Two words form the elapsed seconds, with the second word shifted
                            // left by 12. Low 100 and high 2 give 2 × 4096 + 100 = 8292 s. The row
                            // written here carries only its number. A pair cut by the end of the
                            // page adds its low word here and its high word from the next page.
                            if ((sea == true) && (index == Tab_donnees.Count - 1))
                            {
                                Timestamp = Timestamp.AddSeconds(Tab_donnees[index++].Donne_Brute);
                                download.log.seaWordsLeft = 1;
                                sea = false;
                                dataOnScreen = output;
                                continue;
                            }
                            // When seaWordsLeft is 1 only the high word is on this page, so index
                            // moves on by 1; otherwise both words are here and it moves on by 2.
                            UInt32 timePassed = (download.log.seaWordsLeft == 1) ? (UInt32)(Tab_donnees[index].Donne_Brute << 12)
                                              : ((UInt32)(Tab_donnees[index + 1].Donne_Brute << 12) + Tab_donnees[index].Donne_Brute);
                            Timestamp = Timestamp.AddSeconds(timePassed);
                            index += (download.log.seaWordsLeft == 1) ? 1 : 2;
                            download.log.seaWordsLeft = 0;
                            rowString = (rowIndex + 1).ToString() + separator;
                            rowIndex++;
                            sea = false;

                        }
                        else if ((Tab_donnees[index].Donne_Brute == 4093) && (Tab_donnees[index + 1].Donne_Brute == 4094))
                        {
                            rowString = (rowIndex + 1).ToString() + separator
                                    + ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_DWL_LOW_BAT_STOP", ProgramOptions.Instance_.Culture_);
                             index = Tab_donnees.Count;
                        }
                        else
                        {
                            // A row takes a pressure word when rowIndex is a multiple of PSR /
                            // TSR: with PSR 60 and TSR 10, rowIndex 0, 6, 12 and so on are pairs.
                            // C# evaluates the concatenation left to right, so index - 1 in the
                            // pressure term is the temperature word just taken. PSR 0 gives
                            // temperature-only rows.
                            if ((weetag.MissionParameters.PSR != 0) &&
                                (((rowIndex % (weetag.MissionParameters.PSR / weetag.MissionParameters.TSR)) == 0) && (index < Tab_donnees.Count - 1)))
                            {
                                rowString = (rowIndex + 1).ToString() + separator
                                          + Timestamp.ToString() + separator
                                          + string.Format("{0,10:0.000}", DalsaBexLibrary.ConvertTemperatureValue(weetag, Tab_donnees[index].Donne_Brute)) + separator
                                          + Tab_donnees[index++].Donne_Brute.ToString() + separator
                                          + string.Format("{0,10:0.000}", DalsaBexLibrary.ConvertPressureValue(weetag, Tab_donnees[index-1].Donne_Brute, Tab_donnees[index].Donne_Brute)) + separator
                                          + Tab_donnees[index++].Donne_Brute.ToString() + separator;
                            }
                            else if ((weetag.MissionParameters.PSR != 0) &&
                                  (((rowIndex % (weetag.MissionParameters.PSR / weetag.MissionParameters.TSR)) == 0) && (index == Tab_donnees.Count - 1)))
                            {
                                // A pair cut by the page end: the temperature word is carried in
                                // the log and continue jumps to the loop test, so no row is
                                // written and time and row number stay put until the next page
                                // writes the pair.
                                download.log.lastValuePrecedentPage = Tab_donnees[index].Donne_Brute;
                                dataOnScreen = output;
                                index++;
                                continue;
                            }
                            else
                            {
                                rowString = (rowIndex + 1).ToString() + separator
                                          + Timestamp.ToString() + separator
                                          + string.Format("{0,10:0.000}", DalsaBexLibrary.ConvertTemperatureValue(weetag, Tab_donnees[index].Donne_Brute)) + separator
                                          + Tab_donnees[index++].Donne_Brute.ToString() + separator;
                            }


                            // Time and row number advance once per sample row, whether the row
                            // holds one word or a pair.
                            Timestamp = Timestamp.AddSeconds(weetag.MissionParameters.TSR);
                            rowIndex++;
                        }
                    }
                    // Every row is appended to the file as soon as it is built and mirrored into
                    // output for the screen.
                    DalsaBexLibrary.FileAppendText(exeFolder, fileName, rowString,0);
                    output.Add(rowString);
                    dataOnScreen = output;
                }
                while (index < Tab_donnees.Count);
            }

            if (sea == true) download.log.seaWordsLeft = 2;
            // DownloadPages sets timeStampLog only at the start of a call, so between pages of one
            // call the running time reaches the next page through this write-back.
            download.log.rowIndex = rowIndex;
            download.log.timeStampLog = Timestamp;
        }

        /// <summary>
        /// Dive layout. rowIndexStart comes back past the rows numbered here, so the next page
        /// numbers on from it; index is a value copy. output is the caller's list, so lines added
        /// here reach it.
        /// </summary>
        static void SavePageToTextWeebirdType(WeeTag weetag, List<DalsaBex_Mesure_Brute> Tab_donnees, List<string> output, string rowString, int index, ref uint rowIndexStart, string fileName, string exeFolder, out List<string> dataOnScreen)
        {
            // stop is 0 outside a dive; 4093 sets it to 1 and each pressure row raises it by one.
            ushort stop = 0;
            string separator = "\t";
            DateTime Timestamp;
            uint timePassed = 0;
            do
            {
                // Timestamp is reset on every pass and only the dive-start branch gives it a
                // value, so no time is carried from row to row.
                Timestamp = new DateTime(1970, 1, 1);


                // Dive start: writes a marker row, then a row with the dive time taken from the
                // next two words (low word plus high word shifted left by 12) and added to the
                // mission start, then builds a temperature row from the word after them, which the
                // bottom of the loop writes.
                if (Tab_donnees[index].Donne_Brute == 4093)
                {
                    stop = 1;
                    rowString = (rowIndexStart + 1).ToString() + separator
                                  + "--------------  Début de plongée ----------------";
                    DalsaBexLibrary.FileAppendText(exeFolder, fileName, rowString, 0);
                    output.Add(rowString);
                    index++;
                    rowIndexStart++;
                    
                     // Low 5 and high 1 give 4096 + 5 = 4101 s after MissionStartDate, shown in
                     // local time.
                     timePassed = (UInt32)((UInt32)(Tab_donnees[index+1].Donne_Brute << 12) + Tab_donnees[index].Donne_Brute);
                    Timestamp = weetag.MissionParameters.MissionStartDate.AddSeconds(timePassed);
                    rowString = (rowIndexStart + 1).ToString() + separator + Timestamp.ToLocalTime().ToString();
                    DalsaBexLibrary.FileAppendText(exeFolder, fileName, rowString, 0);
                    output.Add(rowString);
                    index += 2;
                    rowIndexStart++;
                    rowString = (rowIndexStart + 1).ToString() + separator + separator + "Temperature = " + separator + string.Format("{0,10:0.000}", DalsaBexLibrary.ConvertTemperatureValue(weetag, Tab_donnees[index].Donne_Brute));
                    index++;
                    rowIndexStart++;
                    
                }
                else if (Tab_donnees[index].Donne_Brute == 4094)
                {
                    // 4094 closes the dive, setting stop back to 0 and writing an end marker.
                    stop = 0;
                    rowString = (rowIndexStart + 1).ToString() + separator
                                     + "-------------------  Fin   ---------------------";
                }
                else if (stop >= 1)
                {
                    // Pressure row: converts the word before index together with the word at
                    // index; with the increment at the bottom, index moves on by two per row.
                    stop++;
                    rowString = (rowIndexStart + 1).ToString() + separator
                              + string.Format("{0,10:0.000}", DalsaBexLibrary.ConvertPressureValue(weetag, Tab_donnees[index - 1].Donne_Brute, Tab_donnees[index++].Donne_Brute));
                    rowIndexStart++;
                    
                }
                else
                {
                    // Outside a dive the time comes from the row number alone: MissionStartDate
                    // plus TSR × rowIndexStart seconds, so rowIndexStart 10 with TSR 30 is 300 s
                    // after the start.
                    rowString = (rowIndexStart + 1).ToString() + separator
                              + weetag.MissionParameters.MissionStartDate.AddSeconds(weetag.MissionParameters.TSR * rowIndexStart).ToLocalTime().ToString() + separator
                              + Tab_donnees[index].Donne_Brute.ToString() + separator;
                    
                }

                // This increment applies after every branch, on top of any made inside it.
                index++;
                rowIndexStart++;

                DalsaBexLibrary.FileAppendText(exeFolder, fileName, rowString, 0);
                output.Add(rowString);
                dataOnScreen = output;
            }
            while (index < Tab_donnees.Count);



        }

        /// <summary>
        /// Fetches the fixed page number 1023 with up to 5 tries, converts it like a flash page
        /// under the label RAM, then runs DownloadRAWdata with part 1. It resets neither Step nor
        /// ErrorResult, going on from DownloadPages, and ends with Step set to TotalStep so the bar
        /// shows 100.
        /// </summary>
        public static bool DownloadRAM(WeeButton.Weetag.WeeTag weetag)
        {
            bool result = false;

            result = DoSubCommand(weetag, 1023, 5, new Command.subCommandPage(SubCommand.DownloadFlashPage));
            if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }

            Step++;
            WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerDownload.ReportProgress((Int16)(Step * 100 / TotalStep));
            DalsaBex_Page _page =  new WeeButton.Utilities.DalsaBex_Page(download.lastPage.pageByte, weetag);
            weetag.MissionResults.Tab_Page.Add(_page);
            List<string> dataOnScreen_ = new List<string>();
            // Row numbering and time go on from the last flash page through download.log; the
            // returned screen lines are not kept.
            SavePageToText(weetag, _page, "RAM",out dataOnScreen_);

            result = DoSubCommand(weetag, 1, 5, new Command.subCommandPart(SubCommand.DownloadRAWdata));
            if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }

            Step++;
            WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerDownload.ReportProgress((Int16)(Step * 100 / TotalStep));

            Step = TotalStep;
            WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerDownload.ReportProgress((Int16)(Step * 100 / TotalStep));

            return true;
        }

        /// <summary>
        /// Reads parameters, results and calibration parts 1, 2 and 3. Then, for each temperature
        /// reference index, it downloads the page parts worked out from that index and groups their
        /// bytes into 50-byte packs. It returns false at the first step that runs out of tries.
        /// </summary>
        public static bool DownloadBeforeCalibration(WeeTag weetag, List<UInt32> _Tab_IndexDepartTemperatureRef, List<UInt32> _Tab_IndexDepartPressionRef)
        {

            bool result = false;
            download.Data.Clear();
            Step = 1;
            ErrorResult = "";

            result = DoSubCommand(weetag, 5, new Command.subCommand(SubCommand.ACK_Strobe));
            if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }

            Step++;
            // TotalStep is set only after GetMissionResults, so the reports before that use the
            // value left by the earlier operation.
            WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerDownloadAfterCalibration.ReportProgress((Int16)(Step * 100 / TotalStep));

            result = DoSubCommand(weetag, 5, new Command.subCommand(SubCommand.GetMissionParameters));
            if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }
            Step++;
            WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerDownloadAfterCalibration.ReportProgress((Int16)(Step * 100 / TotalStep));

            result = DoSubCommand(weetag, 5, new Command.subCommand(SubCommand.GetMissionResults));
            if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }
            Step++;
            TotalStep = (ushort)(3 + weetag.MissionResults.PageCount + 3 + 3);
            WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerDownloadAfterCalibration.ReportProgress((Int16)(Step * 100 / TotalStep));


            // Part 1 gets 3 tries, parts 2 and 3 get 5; part 0 is not read here.
            result = DoSubCommand(weetag, 1, 3, new Command.subCommandPart(SubCommand.GetCalibration));
            if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }
            Step++;
            WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerDownloadAfterCalibration.ReportProgress((Int16)(Step * 100 / TotalStep));

            WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerDownloadAfterCalibration.ReportProgress((Int16)(Step * 100 / TotalStep));

            result = DoSubCommand(weetag, 2, 5, new Command.subCommandPart(SubCommand.GetCalibration));
            if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }

            result = DoSubCommand(weetag, 3, 5, new Command.subCommandPart(SubCommand.GetCalibration));
            if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }
            Step++;
            WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerDownloadAfterCalibration.ReportProgress((Int16)(Step * 100 / TotalStep));

            // With these constants NumberOfTstructurePage is 30 and NumberOfTstructurePointPerLine
            // is 300; the loop below splits each index with them.
            UInt32 NumberOfTstructurePointPerPage = 12;
            UInt32 NumberOfTstructurePage = 360 / NumberOfTstructurePointPerPage;
            UInt32 NumberOfTstructurePointPerLine = NumberOfTstructurePage * 10;
            UInt32[] reference;

            List<List<UInt32[]>> Tab_SondPageReferencePartTimeStamp = new List<List<UInt32[]>>();
            List<UInt32[]> Tab_SondPageReferencePartTimeStampSingle;
            foreach (UInt32 timeStampTempRef in _Tab_IndexDepartTemperatureRef)
            {
                Tab_SondPageReferencePartTimeStampSingle = new List<UInt32[]>();
                reference = new UInt32[4];
                // Index t splits into reference[0] = t / 300 (sent as the page), reference[1] = (t
                // mod 300) / 30, reference[2] = t mod 30, and a first part of (13 + 50 ×
                // reference[1]) / 16 + 1. For t = 655: page 2, reference[1] 1, reference[2] 25,
                // first part 4, so parts 4 to 7 are listed.
                reference[0] = timeStampTempRef / NumberOfTstructurePointPerLine;
                reference[1] = (timeStampTempRef - (reference[0] * NumberOfTstructurePointPerLine)) / NumberOfTstructurePage;
                reference[2] = timeStampTempRef - ((reference[0] * NumberOfTstructurePointPerLine) + (reference[1] * NumberOfTstructurePage));
                reference[3] = ((13 + (reference[1] * 50)) / 16) + 1;

                for (int compteur = 0; compteur < 4; compteur++)
                {
                    // Clone stores a copy, so raising reference[3] afterwards does not change
                    // entries already listed.
                    Tab_SondPageReferencePartTimeStampSingle.Add((UInt32[])(reference.Clone()));
                    reference[3]++;
                }

                // A non-zero remainder adds four more parts starting from the next reference[1];
                // for t = 655 that is (13 + 100) / 16 + 1 = 8, so parts 8 to 11.
                if (reference[2] > 0)
                {
                    reference[1]++;
                    reference[3] = ((13 + (reference[1] * 50)) / 16) + 1;
                    for (int compteur = 0; compteur < 4; compteur++)
                    {
                        Tab_SondPageReferencePartTimeStampSingle.Add((UInt32[])(reference.Clone()));
                        reference[3]++;
                    }
                }
                Tab_SondPageReferencePartTimeStamp.Add(Tab_SondPageReferencePartTimeStampSingle);
            }

            List<byte> Data_Calibration;
            List<List<WeeButton.Utilities.DalsaBex_Pack>> Tab_StructureBeforeCalib = new List<List<WeeButton.Utilities.DalsaBex_Pack>>();

            // Each reference index gets its own byte buffer and pack list, in the same order as
            // _Tab_IndexDepartTemperatureRef.
            for (int sond = 0; sond < _Tab_IndexDepartTemperatureRef.Count; sond++)
            {
                Data_Calibration = new List<byte>();
                Tab_StructureBeforeCalib.Add(new List<WeeButton.Utilities.DalsaBex_Pack>());

                for (int i = 0; i < Tab_SondPageReferencePartTimeStamp[sond].Count; i++)
                {
                    // Convert.ToByte throws OverflowException above 255, so each page and part
                    // number here must fit in a byte. Each part gets 3 tries.
                    result = DoSubCommand(weetag, Convert.ToByte(Tab_SondPageReferencePartTimeStamp[sond][i][0]), Convert.ToByte(Tab_SondPageReferencePartTimeStamp[sond][i][3]), 3, new Command.subCommandPagePart(SubCommand.DownloadFlashPagePart));
                    if (result == false) { ErrorResult = SubCommand.ErrorResult; return false; }
                    // The bytes of download.Data[0].part[0] are appended after each part, and a
                    // pack is made each time the buffer reaches exactly 50 bytes, after which the
                    // buffer starts again.
                    Data_Calibration.AddRange(download.Data[0].part[0].data);
                    if (Data_Calibration.Count == 50)
                    {
                        Tab_StructureBeforeCalib[sond].Add(new WeeButton.Utilities.DalsaBex_Pack(Data_Calibration.ToArray(), weetag));
                        Data_Calibration.Clear();
                    }
                }
            }

            Step++;
            Step--;
            return true;
        }

        static void Communication_OnReceive_Download_Flash(List<byte> Packet)
        {
            // The packet contents are ignored; receiving one only raises
            // SubCommand.flag_Download_Flash.
            SubCommand.flag_Download_Flash = true;
        }

        /// <summary>
        /// Writes calibration to the tag: strobe, part 0 over USB only, part 2 when pressure
        /// calibration is checked, then part 3 and last part 1, each with up to 5 tries. The first
        /// failure returns false with ErrorResult set, and parts already sent stay sent.
        /// </summary>
        public static bool Calibration(WeeTag weetag)
        {
            System.Console.Write("Debug crash calib: public static bool Calibration(WeeTag weetag)...");
            bool flag = false;
            Step = 1;
            ErrorResult = "";
            // Planned steps are 6, plus 2 with pressure calibration and 1 over USB, so USB with
            // pressure gives 9; cb_SerialNoOnly checked forces 3 but does not change which
            // commands run.
            TotalStep = 6;
            if (WeeButton.Utilities.UserInterface.LorneTix.checkBoxPressureCalibration.Checked)
            {
                TotalStep += 2;
            }
            if (Communication.Type == TypeComm_SansFil.USB)
            {
                TotalStep++;
            }
            if (WeeButton.Utilities.UserInterface.LorneTix.cb_SerialNoOnly.Checked)
            {
                TotalStep = 3;
            }

            WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerDownloadAfterCalibration.ReportProgress((Int16)(Step * 100 / TotalStep));

            flag = DoSubCommand(weetag, 5, new Command.subCommand(SubCommand.ACK_Strobe));
            if (!flag)
            {
                ErrorResult = SubCommand.ErrorResult;
                return false;
            }
            Step++;

            // Only the USB path writes part 0 and counts a step for it.
            if (Communication.Type == TypeComm_SansFil.USB)
            {
                flag = DoSubCommand(weetag, 0, 5, new Command.subCommandPart(SubCommand.SetCalibration));
                if (!flag)
                {
                    ErrorResult = SubCommand.ErrorResult;
                    return false;
                }
                Step++;
            }
            WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerDownloadAfterCalibration.ReportProgress((Int16)(Step * 100 / TotalStep));

            WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerDownloadAfterCalibration.ReportProgress((Int16)(Step * 100 / TotalStep));

            if (WeeButton.Utilities.UserInterface.LorneTix.checkBoxPressureCalibration.Checked)
            {
                flag = DoSubCommand(weetag, 2, 5, new Command.subCommandPart(SubCommand.SetCalibration));
                if (!flag)
                {
                    ErrorResult = SubCommand.ErrorResult;
                    return false;
                }
                Step++;
            }

            flag = DoSubCommand(weetag, 3, 5, new Command.subCommandPart(SubCommand.SetCalibration));
            if (!flag)
            {
                ErrorResult = SubCommand.ErrorResult;
                return false;
            }
            Step++;
            WeeButton.Utilities.UserInterface.LorneTix.backgroundWorkerDownloadAfterCalibration.ReportProgress((Int16)(Step * 100 / TotalStep));

            flag = DoSubCommand(weetag, 1, 5, new Command.subCommandPart(SubCommand.SetCalibration));
            System.Console.Write("Debug crash calib: result = DoSubCommand(weetag,... result = " + flag.ToString());
            if (!flag)
            {
                ErrorResult = SubCommand.ErrorResult;
                return false;
            }
            Step++;
            Step--;
            return true;
        }



        #region Tools
        /// <summary>
        /// Calls subcommand up to times times, stopping at the first success; the do-while always
        /// makes one call, so times 0 or 1 both mean a single try. Each failure logs
        /// SubCommand.ErrorResult to the debug window.
        /// </summary>
        static bool DoSubCommand(WeeButton.Weetag.WeeTag weetag, byte times, Command.subCommand subcommand)
        {
            bool result = new bool();
            byte count = 0;
            result = false;
            do
            {
                result = subcommand(weetag);
                if (!result)
                {
                    Communication.cDebugWindow.cLogDetail(SubCommand.ErrorResult);
                }
                // The pause runs after every attempt, the successful one included, so each
                // completed step costs at least one BaseBreathTime_BetweenCMD.
                System.Threading.Thread.Sleep((int)Communication.BaseBreathTime_BetweenCMD);  
                if (result) break;
            } while (++count < times);

            return result;
        }

        /// <summary>
        /// Same retry loop, passing the same part number on every attempt.
        /// </summary>
        static bool DoSubCommand(WeeButton.Weetag.WeeTag weetag, byte part, byte times, Command.subCommandPart subcommand)
        {
            bool result = new bool();
            byte count = 0;
            result = false;
            do
            {
                result = subcommand(weetag, part);
                if (!result)
                {
                    Communication.cDebugWindow.cLogDetail(SubCommand.ErrorResult);
                }
                System.Threading.Thread.Sleep((int)Communication.BaseBreathTime_BetweenCMD);
                if (result) break;
            } while (++count < times);

            return result;
        }

        /// <summary>
        /// Same retry loop for a ushort page number, logging each failure with a restart prefix.
        /// </summary>
        static bool DoSubCommand(WeeButton.Weetag.WeeTag weetag, UInt16 page, byte times, Command.subCommandPage subcommand)
        {
            bool result = new bool();
            byte count = 0;
            result = false;
            do
            {
                result = subcommand(weetag, page);
                if (!result)
                {
                    Communication.cDebugWindow.cLogDetail("Restart command, last error : " + SubCommand.ErrorResult);
                }
                System.Threading.Thread.Sleep((int)Communication.BaseBreathTime_BetweenCMD);
                if (result) break;
            } while (++count < times);

            return result;
        }

        /// <summary>
        /// Same retry loop for a page and part pair, both passed as uint, logging each failure with
        /// a restart prefix.
        /// </summary>
        static bool DoSubCommand(WeeButton.Weetag.WeeTag weetag, UInt32 page, UInt32 part, byte times, Command.subCommandPagePart subcommand)
        {
            bool result = new bool();
            byte count = 0;
            result = false;
            do
            {
                result = subcommand(weetag, page, part);
                if (!result)
                {
                    Communication.cDebugWindow.cLogDetail("Restart command, last error : " + SubCommand.ErrorResult);
                }
                System.Threading.Thread.Sleep((int)Communication.BaseBreathTime_BetweenCMD);
                if (result) break;
            } while (++count < times);

            return result;
        }
        #endregion
    }
}
