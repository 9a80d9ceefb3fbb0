using System;
using System.Collections.Generic;
using WeeButton.Weetag;

namespace WeeButton.Commands
{
    /// <summary>
    /// What a download has read so far (Command.download): the pages read with SubCommand, the
    /// last page, the state that lets a text download go on from page to page or resume after a
    /// failure (log), and where the download text file goes.
    /// </summary>
    public class Download
    {
        /// <summary>
        /// Pages read by DownloadFlashPage, in order; DownloadFlashPagePart leaves here only the one
        /// part it read (Data[0].part[0]).
        /// </summary>
        public List<DownloadPage> Data = new List<DownloadPage>();

        /// <summary>
        /// The page DownloadFlashPage read last.
        /// </summary>
        public DownloadPage lastPage = new DownloadPage();

        public DownloadLog log = new DownloadLog();

        /// <summary>
        /// Folder of the download text files, beside the program.
        /// </summary>
        public string folderName = "WeeTags_Downloaded";

        /// <summary>
        /// Download text file of a tag: its IdString ("0x" + 8 hex digits) + ".txt".
        /// </summary>
        public string fileName(WeeTag weetag)
        {
            return weetag.IdString + ".txt";
        }
    }

    /// <summary>
    /// One 512-byte page, also as its 32 parts of 16 bytes (parts numbered from 1 on the link).
    /// </summary>
    public class DownloadPage
    {
        internal const int PartCount = 32;
        internal const int PartSize = 16;

        public ushort pageIndex;
        public byte[] pageByte = new byte[PartCount * PartSize];
        public List<DownloadPart> part = new List<DownloadPart>();
    }

    public class DownloadPart
    {
        public byte[] data = new byte[DownloadPage.PartSize];
    }

    /// <summary>
    /// Carried from page to page while the download text file is written: the next row number
    /// less one, the time of the next row, a temperature word held when its pressure word is on
    /// the next page (0 = none), and the page being read.
    /// </summary>
    public class DownloadLog
    {
        public uint rowIndex = 0;
        public DateTime timeStampLog = new DateTime(1970, 1, 1);
        public ushort lastValuePrecedentPage = 0;
        // Words of a shutdown's elapsed-time pair left to the next page: 2 both, 1 the high word.
        public ushort seaWordsLeft = 0;
        public ushort PageIndex = 0;
    }
}
