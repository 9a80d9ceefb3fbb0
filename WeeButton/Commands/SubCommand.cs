using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using WeeButton.Constants;
using WeeButton.Utilities;
using WeeButton.Weetag;

namespace WeeButton.Commands
{
    /// <summary>
    /// One exchange with a tag per method. Each sends its command through Communication, listens
    /// on the matching Communication.OnReceive_* event, waits with Communication.WaitReception and
    /// reads the reply out of the mailbox (ReadMail), then stores what it carries in the WeeTag,
    /// Command.download or the lists below. On failure ErrorResult says why.
    ///
    /// Frames (Communication.cs): ID[4] (uint, little-endian) | 0x40 + cmd | DATA | (crc6 &lt;&lt; 2) + 3.
    /// Every number in DATA is little-endian; floats are IEEE-754 single precision (4 bytes).
    /// Between the PC and the RF dongle each frame is preceded by its length byte, both ways
    /// (CC2511Dongle.SendData, Communication.Linker_Receive). A reply carries the tag's own ID.
    /// "ACK [c]" is a reply with cmd 4 and DATA [c, q lo, q hi]: c the command acknowledged,
    /// q the signal quality 1-100 (u16).
    ///
    ///  Method                 request cmd, DATA                         reply cmd, DATA
    ///  ACK_Strobe             4  (none)                                 ACK [4]
    ///  Strobe                 raw 5 bytes: ID_ALL + 0x1A, no header,    none (wakes the tags up)
    ///                         no trailer (Communication.Strobe)
    ///  Broadcast              26 to ID_ALL (none)                       ACK [26] from each tag in range
    ///  Stop                   3  (none)                                 ACK [3]; the tag stops its mission
    ///  SetMissionParameters   1  14 B = RFConstants.DATA_INITMISSION:   ACK [1]; the tag programs the
    ///                            [0x01][flag 0][program epoch u32]      mission (start at the start epoch,
    ///                            [start epoch u32][TSR u16][PSR u16]    measures from then on)
    ///  SetMemoPart            21 [part 0-3][32 B memo text]             ACK [21]
    ///  GetMissionParameters   6  (none)                                 6  14 B, the SetMissionParameters layout
    ///  GetMemoPart            18 [part 0-3]                             6  [part][32 B memo text]
    ///  GetMissionResults      7  (none)                                 7  14 B: [end epoch u32][status u8]
    ///                                                                      [error report u16][measure count u24]
    ///                                                                      [page count u16][battery raw u16]
    ///  GetCalibration         8  [part 0-3]                             8  [part][part data]
    ///  SetCalibration         9  [part][part data]                      ACK [9]; the tag stores the part
    ///  DownloadFlashPage      2  [page u16]                             2  ×32, one per part:
    ///                                                                      [page u16][part 1-32][16 B]
    ///  DownloadFlashPagePart  10 [page u16][part 1-32]                  10 [page u16][part][16 B]
    ///  DownloadRAWdata        5  [n]                                    5  [n]; n = 1: the PC has read all
    ///                                                                      the data (end of a download)
    ///
    /// ID_ALL is RFConstants.WEETAG_ID_ALL, bytes AA FF EE 8F (0x8FEEFFAA).
    /// Memo text: Latin-1, one byte per character, padded with 0x00; the memo is the four parts in
    /// order (MissionParameters.Memo).
    /// Status byte: bit 0 set = no errata (active low), bits 1-3 Mission_States (0 stopped with data,
    /// 1 running, 2 stopped without data, 3 programmed, 7 reset). Error report: bits 0-8 active-low
    /// faults Hard, Dummy, Flash, RTT, RTC, Ratio, Loop, WDT, ADC (0x1FF = no fault).
    /// End epoch, program and start epochs: seconds since 1970-01-01 UTC; 0xFFFFFFFF = not set
    /// (likewise TSR/PSR 0xFFFF).
    /// Page count: number of the next flash page to be written: flash pages 1 to page count - 1 are
    /// full (341 measures each), the measures after them are in RAM, read as page 1023.
    /// Calibration parts:
    ///  0  (4 B)  configuration word u32: bits 0-7 WeeType (TypeWeeTag), 8-15 version,
    ///            16-31 revision. Written only over USB (factory).
    ///  1  (25 B) PitTag ID u64, PitTag CRC u8, temperature shutdown count u16, battery shutdown
    ///            count u16, battery constants B0, B1, B2 (3 floats).
    ///  2  (36 B) pressure constants P1-P9 (9 floats).
    ///  3  (16 B) temperature constants T1-T4 (4 floats).
    ///  Constants never written are 0xFFFFFFFF, which reads as NaN (uncalibrated).
    /// Pages: 512 bytes = 32 parts of 16 bytes; up to 341 12-bit measures packed two per three bytes
    /// (DalsaBex_Page); erased memory is 0xFF (measure 4095 = end of data). Temperature and pressure
    /// measures are interleaved in time order: each row a temperature word, followed by a pressure
    /// word on every (PSR / TSR)-th row; 4094 (followed by two words of elapsed seconds, low then
    /// high 12 bits) marks a low-temperature shutdown, 4093 then 4094 a low-battery stop.
    /// </summary>
    public static class SubCommand
    {
        /// <summary>
        /// Command codes of the exchanges that RFConstants does not name (or names for another use).
        /// </summary>
        const byte CMD_GETCALIBRATION = 8;
        const byte CMD_SETCALIBRATION = 9;
        const byte CMD_GETFLASHPAGE = 10;
        const byte CMD_SETMEMO = RFConstants.CMD_CALIB_MEMO1;

        const int LENGTH_MISSIONPARAMETERS = 14;
        const int LENGTH_MISSIONRESULTS = 14;
        const ushort RAM_PAGE = 1023;

        static readonly int[] calibrationPartLength = new int[] { 4, 25, 36, 16 };

        static readonly Encoding latin1 = Encoding.GetEncoding(28591);

        /// <summary>
        /// Why the last exchange failed (Communication also writes here when a frame is bad).
        /// </summary>
        public static string ErrorResult = "";

        /// <summary>
        /// Set when DownloadFlashPage has read a whole page.
        /// </summary>
        public static bool flag_Download_Flash = false;

        /// <summary>
        /// Tags that answered the last Broadcast, and their signal quality, at the same index.
        /// </summary>
        public static List<uint> WeeIdReceive = new List<uint>();
        public static List<ushort> WeeIdReceiveSignalQuality = new List<ushort>();

        /// <summary>
        /// Address of every tag at once.
        /// </summary>
        static uint IdAll
        {
            get { return BitConverter.ToUInt32(RFConstants.StringToByteArray(RFConstants.WEETAG_ID_ALL), 0); }
        }

        #region Exchanges

        public static bool ACK_Strobe(WeeTag weetag)
        {
            return Exchange(weetag, RFConstants.CMD_ACK, null, RFConstants.CMD_ACK,
                delegate (List<byte> data) { return IsAck(data, RFConstants.CMD_ACK); },
                Communication.BaseWaitTime_Reception, "ACK");
        }

        public static bool Stop(WeeTag weetag)
        {
            return Exchange(weetag, RFConstants.CMD_STOP, null, RFConstants.CMD_ACK,
                delegate (List<byte> data) { return IsAck(data, RFConstants.CMD_STOP); },
                Communication.BaseWaitTime_Reception_Long, "STOP");
        }

        /// <summary>
        /// Programs the mission held by the window (LorneTix.Mission_Parameters, which the window
        /// gives to the tag object only once this succeeds), or the tag's own without a window.
        /// </summary>
        public static bool SetMissionParameters(WeeTag weetag)
        {
            MissionParameters mission = MissionToProgram(weetag);
            byte[] data = RFConstants.DATA_INITMISSION(0,
                BitConverter.GetBytes(mission.MissionProgramEpoch),
                BitConverter.GetBytes(mission.MissionStartEpoch),
                BitConverter.GetBytes(mission.TSR),
                BitConverter.GetBytes(mission.PSR));
            return Exchange(weetag, RFConstants.CMD_INITMISSION, new List<byte>(data), RFConstants.CMD_ACK,
                delegate (List<byte> reply) { return IsAck(reply, RFConstants.CMD_INITMISSION); },
                Communication.BaseWaitTime_Reception, "SetMissionParameters");
        }

        public static bool SetMemoPart(WeeTag weetag, byte part)
        {
            MissionParameters mission = MissionToProgram(weetag);
            List<byte> data = new List<byte>();
            data.Add(part);
            data.AddRange(MemoBytes(mission.MemoPart[part]));
            return Exchange(weetag, CMD_SETMEMO, data, RFConstants.CMD_ACK,
                delegate (List<byte> reply) { return IsAck(reply, CMD_SETMEMO); },
                Communication.BaseWaitTime_Reception, "SetMemoPart " + part);
        }

        public static bool GetMissionParameters(WeeTag weetag)
        {
            return Exchange(weetag, RFConstants.CMD_GETMISSIONPARAMETERS, null, RFConstants.CMD_GETMISSIONPARAMETERS,
                delegate (List<byte> reply)
                {
                    if (reply.Count != LENGTH_MISSIONPARAMETERS)
                    {
                        return false;
                    }
                    byte[] d = reply.ToArray();
                    weetag.MissionParameters.MissionProgramEpoch = BitConverter.ToUInt32(d, 2);
                    weetag.MissionParameters.MissionStartEpoch = BitConverter.ToUInt32(d, 6);
                    weetag.MissionParameters.TSR = BitConverter.ToUInt16(d, RFConstants.NbrSec_BeforeMissionStart);
                    weetag.MissionParameters.PSR = BitConverter.ToUInt16(d, 12);
                    return true;
                },
                Communication.BaseWaitTime_Reception, "GetMissionParameters");
        }

        public static bool GetMemoPart(WeeTag weetag, byte part)
        {
            List<byte> data = new List<byte>();
            data.Add(part);
            return Exchange(weetag, RFConstants.CMD_GETMEMO, data, RFConstants.CMD_GETMISSIONPARAMETERS,
                delegate (List<byte> reply)
                {
                    if (reply.Count != 1 + MissionParameters.MemoPartLength || reply[0] != part)
                    {
                        return false;
                    }
                    weetag.MissionParameters.MemoPart[part] = reply.GetRange(1, MissionParameters.MemoPartLength).ToArray().GetString();
                    return true;
                },
                Communication.BaseWaitTime_Reception, "GetMemoPart " + part);
        }

        public static bool GetMissionResults(WeeTag weetag)
        {
            return Exchange(weetag, RFConstants.CMD_GETMISSIONRESULTS, null, RFConstants.CMD_GETMISSIONRESULTS,
                delegate (List<byte> reply)
                {
                    if (reply.Count != LENGTH_MISSIONRESULTS)
                    {
                        return false;
                    }
                    byte[] d = reply.ToArray();
                    MissionResults results = weetag.MissionResults;
                    results.MissionEndEpoch = BitConverter.ToUInt32(d, 0);
                    results.Status = new MissionResults_StatusOperation(d[4]);
                    results.ErrorReport = new MissionResults_ErrorReport(BitConverter.ToUInt16(d, 5));
                    results.MeasureCount = (ulong)(d[7] | (d[8] << 8) | (d[9] << 16));
                    results.PageCount = BitConverter.ToUInt16(d, 10);
                    weetag.Battery_RAW = BitConverter.ToUInt16(d, 12);
                    return true;
                },
                Communication.BaseWaitTime_Reception, "GetMissionResults");
        }

        public static bool GetCalibration(WeeTag weetag, byte part)
        {
            if (part >= calibrationPartLength.Length)
            {
                ErrorResult = "GetCalibration: no calibration part " + part;
                return false;
            }
            List<byte> data = new List<byte>();
            data.Add(part);
            return Exchange(weetag, CMD_GETCALIBRATION, data, CMD_GETCALIBRATION,
                delegate (List<byte> reply)
                {
                    if (reply.Count != 1 + calibrationPartLength[part] || reply[0] != part)
                    {
                        return false;
                    }
                    CalibrationPart_Read(weetag.Calibration, part, reply.GetRange(1, reply.Count - 1).ToArray());
                    return true;
                },
                Communication.BaseWaitTime_Reception, "GetCalibration " + part);
        }

        public static bool SetCalibration(WeeTag weetag, byte part)
        {
            if (part >= calibrationPartLength.Length)
            {
                ErrorResult = "SetCalibration: no calibration part " + part;
                return false;
            }
            List<byte> data = new List<byte>();
            data.Add(part);
            data.AddRange(CalibrationPart_Build(weetag.Calibration, part));
            return Exchange(weetag, CMD_SETCALIBRATION, data, RFConstants.CMD_ACK,
                delegate (List<byte> reply) { return IsAck(reply, CMD_SETCALIBRATION); },
                Communication.BaseWaitTime_Reception, "SetCalibration " + part);
        }

        /// <summary>
        /// Reads a whole page (page 1023: the RAM buffer) into Command.download.lastPage, and adds
        /// it to Command.download.Data.
        /// </summary>
        public static bool DownloadFlashPage(WeeTag weetag, ushort page)
        {
            flag_Download_Flash = false;
            DownloadPage result = new DownloadPage();
            result.pageIndex = page;
            bool[] received = new bool[DownloadPage.PartCount];
            int count = 0;

            List<byte> data = new List<byte>(BitConverter.GetBytes(page));
            bool ok = Exchange(weetag, RFConstants.CMD_DOWNLOAD, data, RFConstants.CMD_DOWNLOAD,
                delegate (List<byte> reply)
                {
                    if (reply.Count != 3 + DownloadPage.PartSize || BitConverter.ToUInt16(reply.ToArray(), 0) != page)
                    {
                        return false;
                    }
                    int part = reply[2];
                    if (part < 1 || part > DownloadPage.PartCount)
                    {
                        return false;
                    }
                    reply.CopyTo(3, result.pageByte, (part - 1) * DownloadPage.PartSize, DownloadPage.PartSize);
                    if (!received[part - 1])
                    {
                        received[part - 1] = true;
                        count++;
                    }
                    return true;
                },
                delegate () { return count == DownloadPage.PartCount; },
                Communication.BaseWaitTime_Reception_Long, Communication.BaseWaitTime_Reception_Court,
                "Download page " + page);
            if (!ok)
            {
                return false;
            }

            for (int i = 0; i < DownloadPage.PartCount; i++)
            {
                DownloadPart part = new DownloadPart();
                Buffer.BlockCopy(result.pageByte, i * DownloadPage.PartSize, part.data, 0, DownloadPage.PartSize);
                result.part.Add(part);
            }
            Command.download.lastPage = result;
            Command.download.Data.Add(result);
            flag_Download_Flash = true;
            return true;
        }

        /// <summary>
        /// Reads one 16-byte part into a new Command.lastPartDownloadDataCalibration, and leaves it
        /// as the only part of Command.download.Data (Data[0].part[0]).
        /// </summary>
        public static bool DownloadFlashPagePart(WeeTag weetag, uint page, uint part)
        {
            List<byte> data = new List<byte>(BitConverter.GetBytes((ushort)page));
            data.Add((byte)part);
            byte[] bytes = null;
            bool ok = Exchange(weetag, CMD_GETFLASHPAGE, data, CMD_GETFLASHPAGE,
                delegate (List<byte> reply)
                {
                    if (reply.Count != 3 + DownloadPage.PartSize || BitConverter.ToUInt16(reply.ToArray(), 0) != (ushort)page || reply[2] != (byte)part)
                    {
                        return false;
                    }
                    bytes = reply.GetRange(3, DownloadPage.PartSize).ToArray();
                    return true;
                },
                Communication.BaseWaitTime_Reception, "Download page " + page + " part " + part);
            if (!ok)
            {
                return false;
            }

            Command.lastPartDownloadDataCalibration = bytes;
            DownloadPage holder = new DownloadPage();
            holder.pageIndex = (ushort)page;
            DownloadPart downloadPart = new DownloadPart();
            downloadPart.data = bytes;
            holder.part.Add(downloadPart);
            Command.download.Data.Clear();
            Command.download.Data.Add(holder);
            return true;
        }

        /// <summary>
        /// Ends a download: n = 1 tells the tag that the PC has read all its data.
        /// </summary>
        public static bool DownloadRAWdata(WeeTag weetag, byte n)
        {
            List<byte> data = new List<byte>();
            data.Add(n);
            return Exchange(weetag, RFConstants.CMD_DOWNLOAD_RAM, data, RFConstants.CMD_DOWNLOAD_RAM,
                delegate (List<byte> reply) { return reply.Count == 1 && reply[0] == n; },
                Communication.BaseWaitTime_Reception, "Download end " + n);
        }

        /// <summary>
        /// Wakes the tags up: the strobe goes to every tag and lasts BaseWaitTime_Reception_Long.
        /// </summary>
        public static void Strobe()
        {
            Communication.Strobe(IdAll, RFConstants.CMD_WEEID);
            Thread.Sleep(Communication.BaseWaitTime_Reception_Long);
        }

        /// <summary>
        /// Asks every tag in range for its ID. WeeIdReceive and WeeIdReceiveSignalQuality list those
        /// that answered within BaseWaitTime_Reception_Long; false when none did.
        /// </summary>
        public static bool Broadcast()
        {
            List<uint> ids = new List<uint>();
            List<ushort> qualities = new List<ushort>();
            ReceiveEventHandler listener = delegate (List<byte> packet)
            {
                try
                {
                    Communication.ReadMail();
                    byte[] frame = packet.ToArray();
                    List<byte> reply = Communication.GetData(frame);
                    if (!IsAck(reply, RFConstants.CMD_WEEID))
                    {
                        return;
                    }
                    uint id = Communication.GetID(frame);
                    lock (ids)
                    {
                        if (!ids.Contains(id))
                        {
                            ids.Add(id);
                            qualities.Add(Quality(reply));
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorResult = "Broadcast: " + ex.Message;
                }
            };

            Communication.OnReceive_Ack += listener;
            try
            {
                Communication.Send(IdAll, RFConstants.CMD_WEEID);
                WaitAnswer(Communication.BaseWaitTime_Reception_Long, delegate () { return false; });
            }
            finally
            {
                Communication.OnReceive_Ack -= listener;
            }

            lock (ids)
            {
                WeeIdReceive = ids;
                WeeIdReceiveSignalQuality = qualities;
            }
            if (ids.Count == 0)
            {
                ErrorResult = "Broadcast: no WeeTag answered";
                return false;
            }
            return true;
        }

        /// <summary>
        /// CRC-8 of the PIT tag ID (Maxim/Dallas 1-Wire CRC: x^8 + x^5 + x^4 + 1, reflected, start 0)
        /// over its n low bytes, least significant byte first.
        /// </summary>
        public static byte Pittag_ID_Calculate_CRC(ulong id, int n)
        {
            byte crc = 0;
            for (int i = 0; i < n && i < 8; i++)
            {
                byte b = (byte)(id >> (8 * i));
                for (int bit = 0; bit < 8; bit++)
                {
                    bool mix = ((crc ^ b) & 0x01) != 0;
                    crc >>= 1;
                    if (mix)
                    {
                        crc ^= 0x8C;
                    }
                    b >>= 1;
                }
            }
            return crc;
        }

        #endregion

        #region Tools

        /// <summary>
        /// One request, one reply.
        /// </summary>
        static bool Exchange(WeeTag weetag, byte cmd, List<byte> data, byte replyCmd, Func<List<byte>, bool> accept, ushort waitMs, string name)
        {
            int taken = 0;
            return Exchange(weetag, cmd, data, replyCmd,
                delegate (List<byte> reply)
                {
                    if (taken > 0 || !accept(reply))
                    {
                        return false;
                    }
                    taken++;
                    return true;
                },
                delegate () { return taken > 0; },
                waitMs, waitMs, name);
        }

        /// <summary>
        /// Sends cmd with data to the tag and takes its replies on the listener of replyCmd until
        /// complete() holds. accept() gets the DATA bytes of each reply from this tag and returns
        /// whether it took it. The first reply is awaited firstWaitMs, each next one nextWaitMs.
        /// </summary>
        static bool Exchange(WeeTag weetag, byte cmd, List<byte> data, byte replyCmd, Func<List<byte>, bool> accept, Func<bool> complete, ushort firstWaitMs, ushort nextWaitMs, string name)
        {
            int taken = 0;
            ReceiveEventHandler listener = delegate (List<byte> packet)
            {
                // Called by Communication.Linker_receive_Process with the packet at the head of
                // the mailbox, which stays there until read.
                try
                {
                    Communication.ReadMail();
                    byte[] frame = packet.ToArray();
                    if (Communication.GetID(frame) != weetag.ID)
                    {
                        return;
                    }
                    if (accept(Communication.GetData(frame)))
                    {
                        Interlocked.Increment(ref taken);
                    }
                }
                catch (Exception ex)
                {
                    ErrorResult = name + ": " + ex.Message;
                }
            };

            Listen(replyCmd, listener, true);
            try
            {
                if (data == null || data.Count == 0)
                {
                    Communication.Send(weetag.ID, cmd);
                }
                else
                {
                    Communication.Send(weetag.ID, cmd, data);
                }

                int seen = 0;
                ushort wait = firstWaitMs;
                while (!complete())
                {
                    if (!WaitAnswer(wait, delegate () { return Thread.VolatileRead(ref taken) != seen || complete(); }))
                    {
                        ErrorResult = name + ": no answer from 0x" + weetag.ID.ToString("X8");
                        return false;
                    }
                    seen = Thread.VolatileRead(ref taken);
                    wait = nextWaitMs;
                }
                return true;
            }
            finally
            {
                Listen(replyCmd, listener, false);
            }
        }

        /// <summary>
        /// Waits up to ms for done(). Communication.WaitReception returns as soon as the next packet
        /// has been dispatched, so done() is checked again after each one.
        /// </summary>
        static bool WaitAnswer(ushort ms, Func<bool> done)
        {
            DateTime deadline = DateTime.Now.AddMilliseconds(ms);
            while (!done())
            {
                double left = (deadline - DateTime.Now).TotalMilliseconds;
                if (left <= 0)
                {
                    return done();
                }
                Communication.WaitReception((uint)Math.Min(left, 20) + 1);
            }
            return true;
        }

        static void Listen(byte replyCmd, ReceiveEventHandler listener, bool attach)
        {
            switch (replyCmd)
            {
                case RFConstants.CMD_ACK:
                    if (attach) Communication.OnReceive_Ack += listener; else Communication.OnReceive_Ack -= listener;
                    break;
                case RFConstants.CMD_DOWNLOAD:
                    if (attach) Communication.OnReceive_Download += listener; else Communication.OnReceive_Download -= listener;
                    break;
                case RFConstants.CMD_DOWNLOAD_RAM:
                    if (attach) Communication.OnReceive_Download_RAM += listener; else Communication.OnReceive_Download_RAM -= listener;
                    break;
                case RFConstants.CMD_GETMISSIONPARAMETERS:
                    if (attach) Communication.OnReceive_GetMissionParameters += listener; else Communication.OnReceive_GetMissionParameters -= listener;
                    break;
                case RFConstants.CMD_GETMISSIONRESULTS:
                    if (attach) Communication.OnReceive_GetMissionResults += listener; else Communication.OnReceive_GetMissionResults -= listener;
                    break;
                case CMD_GETCALIBRATION:
                    if (attach) Communication.OnReceive_GetCalibration += listener; else Communication.OnReceive_GetCalibration -= listener;
                    break;
                case CMD_GETFLASHPAGE:
                    if (attach) Communication.OnReceive_GetFlashPage += listener; else Communication.OnReceive_GetFlashPage -= listener;
                    break;
                default:
                    throw new ArgumentException("No listener for reply " + replyCmd);
            }
        }

        static bool IsAck(List<byte> data, byte cmd)
        {
            return data.Count >= 1 && data[0] == cmd;
        }

        static ushort Quality(List<byte> ack)
        {
            if (ack.Count < 3)
            {
                return 0;
            }
            return (ushort)(ack[1] | (ack[2] << 8));
        }

        static MissionParameters MissionToProgram(WeeTag weetag)
        {
            if (WeeButton.Utilities.UserInterface.LorneTix != null)
            {
                return WeeButton.Utilities.UserInterface.LorneTix.Mission_Parameters;
            }
            return weetag.MissionParameters;
        }

        static byte[] MemoBytes(string text)
        {
            byte[] bytes = new byte[MissionParameters.MemoPartLength];
            byte[] encoded = latin1.GetBytes(text ?? "");
            Buffer.BlockCopy(encoded, 0, bytes, 0, Math.Min(encoded.Length, bytes.Length));
            return bytes;
        }

        static void CalibrationPart_Read(Calibration calibration, byte part, byte[] d)
        {
            switch (part)
            {
                case 0:
                    calibration.Configuration = new Calibration_Configuration(BitConverter.ToInt32(d, 0));
                    break;
                case 1:
                    calibration.PitTag_ID = BitConverter.ToUInt64(d, 0);
                    calibration.PitTag_CRC = d[8];
                    calibration.Temp_Shutdown = BitConverter.ToUInt16(d, 9);
                    calibration.Batt_Shutdown = BitConverter.ToUInt16(d, 11);
                    calibration.BatteryConstants = Floats(d, 13, 3);
                    break;
                case 2:
                    calibration.PressureConstant = Floats(d, 0, 9);
                    break;
                case 3:
                    calibration.TemperatureConstant = Floats(d, 0, 4);
                    break;
            }
        }

        static byte[] CalibrationPart_Build(Calibration calibration, byte part)
        {
            List<byte> d = new List<byte>();
            switch (part)
            {
                case 0:
                    Calibration_Configuration c = calibration.Configuration;
                    int word = (c == null) ? 0 : (c.WeeType | (c.Version << 8) | (c.Revision << 16));
                    d.AddRange(BitConverter.GetBytes(word));
                    break;
                case 1:
                    d.AddRange(BitConverter.GetBytes(calibration.PitTag_ID));
                    d.Add(calibration.PitTag_CRC);
                    d.AddRange(BitConverter.GetBytes(calibration.Temp_Shutdown));
                    d.AddRange(BitConverter.GetBytes(calibration.Batt_Shutdown));
                    AddFloats(d, calibration.BatteryConstants, 3);
                    break;
                case 2:
                    AddFloats(d, calibration.PressureConstant, 9);
                    break;
                case 3:
                    AddFloats(d, calibration.TemperatureConstant, 4);
                    break;
            }
            return d.ToArray();
        }

        static float[] Floats(byte[] d, int offset, int count)
        {
            float[] values = new float[count];
            for (int i = 0; i < count; i++)
            {
                values[i] = BitConverter.ToSingle(d, offset + 4 * i);
            }
            return values;
        }

        /// <summary>
        /// count floats; missing ones are sent as NaN (0xFFFFFFFF, erased).
        /// </summary>
        static void AddFloats(List<byte> d, float[] values, int count)
        {
            for (int i = 0; i < count; i++)
            {
                if (values != null && i < values.Length)
                {
                    d.AddRange(BitConverter.GetBytes(values[i]));
                }
                else
                {
                    d.AddRange(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF });
                }
            }
        }

        #endregion
    }
}
