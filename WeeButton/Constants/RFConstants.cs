/*
 * Holds the numeric values used to talk to a tag over the radio link: command codes, payload
 * sizes, manufacturer and country codes, and logging-mode identifiers. It also has a few helpers
 * that build or slice byte buffers. DATA_INITMISSION packs caller-supplied fields into the
 * mission-start payload. The three MEMO helpers cut one combined memo buffer into its fixed-size
 * parts, and StringToByteArray turns a space-separated hex string into bytes. No member keeps
 * state.
 */
using System;
using System.Linq;

using System.Globalization;

namespace WeeButton.Constants
{
    internal class LangagesOptions
    {
        
    }

    static class RFConstants
    {
        #region Constants

        public const int TimeBetweenMsg_ms = 300;
        public const int NbrSec_BeforeMissionStart = 10;

        #endregion

        #region Misc Constants

        public const ushort DALSABEX_MFGCODE = 64;		// Define Dalsabex unique Mfg. code
        public const ushort DALSABEX_COUNTRYCODE = 124;		// Define Dalsabex unique Country code 

        public const byte STX_Value = 0x1;
        public const byte ETX_Value = 0x3;

        public const string WEETAG_ID_ALL = "AA FF EE 8F";

        #endregion

        #region DATA_size
        public const int LENGTH_ID = 4;
        public const int LENGTH_STXandCMD = 1;
        public const int LENGTH_ETXandCRC = 1;
        public const int LENGTH_ACK = 3;

        public const int LENGTH_INITMISSION = 26;
        public const int LENGTH_MISSIONINFO = 38;
        public const int LENGTH_inMISSIONINFO = 16;
        public const int LENGTH_GETMISSIONPARAMETERS = 14;
        public const int LENGTH_GETMISSIONRESULTS = 14;

        /// <summary>
        /// The three memo parts lie end to end in one buffer: MEMO1 covers bytes 0-34, MEMO2 bytes
        /// 35-69 and MEMO3 bytes 70-95, so a full memo is 35 + 35 + 26 = 96 bytes.
        /// </summary>
        public const int LENGTH_MEMO1 = 35;
        public const int LENGTH_MEMO2 = 35;
        public const int LENGTH_MEMO3 = 26;
        public const int LENGTH_CALIBRATION = 32;
        public const int LENGTH_FIRMWARE = 2;

        public const int LENGTH_BITS_STX = 2;
        public const int LENGTH_BITS_ETX = 2;
        public const int LENGTH_BITS_CRC = 6;

        public const int LENGTH_DOWNLOAD = 32;
        public const int LENGTH_GET16 = 32;

        public const int LENGTH_ERRATA = 32;        
        #endregion

        #region COMMANDs


        public const byte CMD_INITMISSION = 1;
        public const byte CMD_DOWNLOAD = 2;
        public const byte CMD_STOP = 3;
        public const byte CMD_ACK = 4;
        /// <summary>
        /// CMD_QUIET and CMD_DOWNLOAD_RAM share the value 5, and CMD_ACK and CMD_RSSI share 4, so a
        /// command byte alone cannot tell either pair apart.
        /// </summary>
        public const byte CMD_QUIET = 5;
        public const byte CMD_DOWNLOAD_RAM = 5;
        public const byte CMD_GETMISSIONPARAMETERS = 6;
        public const byte CMD_GETMISSIONRESULTS = 7;

        public const byte CMD_RSSI = 4;
        public const byte CMD_MEASUREBATTERY = 8;
        public const byte CMD_GETBATTERY = 10;
        public const byte CMD_GETFIRMWARE = 11;

        public const byte CMD_GETinMISSIONINFO = 15;
        public const byte CMD_GETMISSIONINFO = 16;
        public const byte CMD_GETCALIBRATION = 17;
        public const byte CMD_GETMEMO = 18;

        public const byte CMD_CALIB_TEMP = 19;
        public const byte CMD_CALIB_PRES = 20;
        public const byte CMD_CALIB_MEMO1 = 21;
        public const byte CMD_CALIB_MEMO2 = 22;
        public const byte CMD_CALIB_MEMO3 = 23;
        public const byte CMD_CALIB_GET16 = 24;

        public const byte CMD_WEEID = 26;
        public const byte CMD_RESET = 27;
        public const byte CMD_PAGE = 29;
        public const byte CMD_TEST = 30;
        public const byte CMD_ERRATA = 31;

        #endregion

        #region Logging Modes

        public const byte WEEUNDEFINED_wt = 0x0;		// WeeUndefined = 0x0
        public const byte WEEPIT_wt = 0x1;				// WeeTag pit = 0x1
        public const byte WEEDIP_wt = 0x2;				// WeeTag dip = 0x2
        public const byte WEESURF_wt = 0x3;			// WeeTag surf = 0x3
        public const byte WEEDIVE_wt = 0x4;			// WeeTag dive = 0x4 
        public const byte WEENODE_wt = 0x5;			// WeeTag node = 0x5
        public const byte WEEPOP_wt = 0x6;				// WeeTag pop = 0x6
        public const byte WEEBIRD_wt = 0x7;			// WeeBird = 0x7
        #endregion

        #region Stuff

        /// <summary>
        /// Builds a 14-byte payload. Byte 0 is CMD_INITMISSION and byte 1 is bit 3 of statusbyte as
        /// 0 or 1. Bytes 2-5 come from timenow, 6-9 from timedelay, 10-11 from tsr and 12-13 from
        /// psr. Only the first 4 or 2 bytes of each array are read, and a shorter array makes
        /// Buffer.BlockCopy throw ArgumentException.
        /// </summary>
        public static byte[] DATA_INITMISSION(byte statusbyte, byte[] timenow, byte[] timedelay, byte[] tsr, byte[] psr)
        {
            byte[] tmpdata = new byte[14];

            tmpdata[0] = RFConstants.CMD_INITMISSION;

            // check if button recording
            tmpdata[1] = (byte)((statusbyte & 0x08) >> 3);

            Buffer.BlockCopy(timenow, 0, tmpdata, 2, 4);
            Buffer.BlockCopy(timedelay, 0, tmpdata, 6, 4);

            // The destination offset is the value of NbrSec_BeforeMissionStart, 10, which puts tsr
            // right after timedelay. Changing that constant moves this field too.
            Buffer.BlockCopy(tsr, 0, tmpdata, RFConstants.NbrSec_BeforeMissionStart, 2);
            Buffer.BlockCopy(psr, 0, tmpdata, 12, 2);

            return tmpdata;
        }

        /// <summary>
        /// Returns a new 35-byte copy of the start of Memo, so Memo must hold at least 35 bytes.
        /// MEMO2 and MEMO3 need 70 and 96 bytes because they start at offsets 35 and 70.
        /// </summary>
        public static byte[] MEMO1(byte[] Memo)
        {
            byte[] Memo1Data = new byte[RFConstants.LENGTH_MEMO1];

            Buffer.BlockCopy(Memo, 0, Memo1Data, 0, RFConstants.LENGTH_MEMO1);

            return Memo1Data;
        }

        public static byte[] MEMO2(byte[] Memo)
        {
            byte[] Memo2Data = new byte[RFConstants.LENGTH_MEMO2];

            Buffer.BlockCopy(Memo, RFConstants.LENGTH_MEMO1, Memo2Data, 0, RFConstants.LENGTH_MEMO2);

            return Memo2Data;
        }

        public static byte[] MEMO3(byte[] Memo)
        {
            byte[] Memo3Data = new byte[RFConstants.LENGTH_MEMO3];

            Buffer.BlockCopy(Memo, RFConstants.LENGTH_MEMO1 + RFConstants.LENGTH_MEMO2, Memo3Data, 0, RFConstants.LENGTH_MEMO3);

            return Memo3Data;
        }

        /// <summary>
        /// Split() with no arguments breaks the string on whitespace, and each token is parsed as
        /// bare hex with no 0x prefix, so "0A 1F" gives {0x0A, 0x1F}. Two spaces in a row yield an
        /// empty token and a FormatException, and a token above FF throws OverflowException.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            var output = hex.Split().Select(t=> Byte.Parse(t, NumberStyles.AllowHexSpecifier)).ToArray();

            return output;
        }
        #endregion
    }
}
