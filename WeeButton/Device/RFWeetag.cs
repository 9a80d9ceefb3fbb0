using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace WeeButton.Device
{
    /// <summary>
    /// One wireless tag: raw byte fields in the tag's layout, text forms for display, and the
    /// download state kept in Data. Data is persisted as one file per tag under the Saves folder
    /// next to the executable.
    /// </summary>
    class RFWeetag
    {
        private byte[] id_ = new byte[4];           //ID
        private byte statusByte_ = new byte();      //Status Byte
        private byte[] firmware_ = new byte[2];     //Firmware version
        private byte[] memo_ = new byte[96];        //96 char memo to identify device


        public Commands.Download dwnld = new Commands.Download();
        private RFWeetag_SaveData Data = new RFWeetag_SaveData();
        private string FolderPath_ = "\\Saves";


        /// <summary>
        /// The array is stored by reference, not copied, so later changes by the caller show here.
        /// </summary>
        public RFWeetag(byte[] id)
        {
            id_ = id;
        }

        ///<sumary>
        ///
        ///Method to build string containing firmware version
        ///
        ///</sumary>
        public string TransmitFirmware()
        {
            // Bytes are taken in reverse: firmware_[1] is the two-digit version and firmware_[0]
            // the three-digit revision. Example: {0x05, 0x02} gives "v02 r005".
            string firmware = "v" + Enumerable.Reverse(firmware_).ToArray()[0].ToString("D2") + " r" + Enumerable.Reverse(firmware_).ToArray()[1].ToString("D3");
            return firmware;
        }

        ///<sumary>
        ///
        ///Method to build hexadecimal ID string
        ///
        ///</sumary>
        public string TransmitIDHexString()
        {
            // Bytes in array order, two hex digits each, space separated: {0x01, 0xA2, 0x03, 0x04}
            // gives "01 A2 03 04".
            string idHex = BitConverter.ToString(id_, 0).Replace("-", " ");
            return idHex;
        }

        ///<sumary>
        ///
        ///Method building a list containing all informations on a WeeTag that we want to save in a file on computer
        ///</sumary>
        public List<byte> Data2SavePrepare(RFWeetag_SaveData data)
        {
            //2.1 Create List object used for data
            List<byte> Data2Save = new List<byte>();

            //2.2 copy back in 'data' object all informations we are interest in
            Buffer.BlockCopy(StartTime, 0, data.StartTime, 0, 4);
            // With the line above, the tag's current header is copied into data's own arrays, so
            // they need at least 4, 4, 2 and 2 bytes. The saved header always comes from this
            // object's fields, not from what was loaded.
            Buffer.BlockCopy(StopTime, 0, data.StopTime, 0, 4);
            Buffer.BlockCopy(Tsr, 0, data.TSR, 0, 2);
            Buffer.BlockCopy(Psr, 0, data.PSR, 0, 2);

            //2.3 Add to it the informations we want to load/save
            Data2Save.AddRange(data.StartTime);
            // File layout, read back by DataLoadPrepare in the same order: start time 4, stop time
            // 4, TSR 2, PSR 2, finished flag 1, page index 2, then 2 bytes per measure. Example:
            // 100 measures give 15 + 200 = 215 bytes. Any change here must also be made there, or
            // existing files load shifted.
            Data2Save.AddRange(data.StopTime);
            Data2Save.AddRange(data.TSR);
            Data2Save.AddRange(data.PSR);
            Data2Save.Add(Convert.ToByte(data.IsPCfinishDownload));
            // Low byte first: page index 0x0102 is written as 0x02, then 0x01.
            Data2Save.Add((byte)((data.DonwloadPageIndex >> 0) & 0xFF));
            Data2Save.Add((byte)((data.DonwloadPageIndex >> 8) & 0xFF));
            for (int i = 0; i < data.AllMeasure.Count; i++)
            {
                // Each 16-bit measure is written low byte first.
                Data2Save.Add((byte)((data.AllMeasure[i] >> 0) & 0xFF));
                Data2Save.Add((byte)((data.AllMeasure[i] >> 8) & 0xFF));
            }

            return Data2Save;
        }

        ///<sumary>
        ///
        ///Method building WeeTag object from data obtained from file saved on computer hard drive
        ///</sumary>
        public RFWeetag_SaveData DataLoadPrepare(List<byte> load)
        {
            // Reads the layout written by Data2SavePrepare. The input must hold at least the 15
            // header bytes; a shorter list throws.
            RFWeetag_SaveData data = new RFWeetag_SaveData();
            byte[] Data2Save = load.ToArray();
            int index = 0;


            Buffer.BlockCopy(Data2Save, index, data.StartTime, 0, 4);
            index += 4;
            Buffer.BlockCopy(Data2Save, index, data.StopTime, 0, 4);
            index += 4;
            Buffer.BlockCopy(Data2Save, index, data.TSR, 0, 2);
            index += 2;
            Buffer.BlockCopy(Data2Save, index, data.PSR, 0, 2);
            index += 2;
            // Any non-zero byte reads back as true.
            data.IsPCfinishDownload = Convert.ToBoolean(Data2Save[index++]);
            // Rebuilt from the low byte, then the high byte: 0x02, 0x01 gives 0x0102.
            data.DonwloadPageIndex = (ushort)(Data2Save[index + 0] + (Data2Save[index + 1] << 8));
            index += 2;
            // Everything after the 15 header bytes is measures, two bytes each. The remaining
            // length must be even, since a lone last byte makes the read of i + 1 throw. Example:
            // 215 bytes give 100 measures; exactly 15 bytes give none.
            for (int i = index; i < Data2Save.Length; i += 2)
            {
                data.AllMeasure.Add((ushort)(Data2Save[i + 0] + (Data2Save[i + 1] << 8)));
            }

            return data;
        }

        /// <summary>
        /// 
        /// Method to analyse data download in memory with previous downloaded data
        /// </summary>
        /// <returns> 
        /// only returns true if data are the same. data to compare are 
        /// startTime, stopTime, tsr and psr
        /// </returns>
        public bool AnalyseDataSaveAndDataNow()
        {
            // Compares the tag's current header fields with those held in Data, which are the
            // values last loaded from or saved to file. On any difference, the download restarts
            // at page 0 and both the cached measures and the save file are dropped.
            bool IsDataSameAsBefore = IsEqual(StartTime, Data.StartTime, 4) && IsEqual(StopTime, Data.StopTime, 4)
                                    && IsEqual(Tsr, Data.TSR, 2) && IsEqual(Psr, Data.PSR, 2);

            if (!IsDataSameAsBefore)
            {
                Data.IsPCfinishDownload = false;
                Data.DonwloadPageIndex = 0;

                Data_EmptyCacheMemory(Data);
                if (Data_FileExist())
                    Data_FileErase();
            }

            return IsDataSameAsBefore;
        }

        /// <summary>
        /// 
        /// Method to compare byte array
        /// </summary>
        /// <returns>
        /// Returns true if all values are byte values are similar into memory at same index
        /// </returns>
        private bool IsEqual(byte[] A, byte[] B, int NbrByte)
        {
            bool isEqual = false;

            isEqual = true;
            // Only the first NbrByte entries are compared, and every one is checked. Both arrays
            // need at least that length or indexing throws.
            for (int i = 0; i < NbrByte; i++)
            {
                if (A[i] != B[i])
                    isEqual = false;
            }

            return isEqual;
        }

        ///<sumary>
        ///
        /// Method to built Temperature constants list
        ///</sumary>
        public List<double> GetTempCalibs()
        {
            // Each constant is the 8 raw bytes of a double in BitConverter's machine byte order.
            // The list order is T1, T2, T3.
            List<double> tConsts = new List<double>(3);

            //Temperature
            double T1 = BitConverter.ToDouble(T1_, 0);
            double T2 = BitConverter.ToDouble(T2_, 0);
            double T3 = BitConverter.ToDouble(T3_, 0);

            tConsts.Add(T1);
            tConsts.Add(T2);
            tConsts.Add(T3);

            return tConsts;
        }


        ///<sumary>
        ///
        /// Method to built Pressure constants list
        ///</sumary>
        public List<double> GetPresCalibs()
        {
            // Nine pressure constants in order P1 to P9, decoded like the temperature ones.
            List<double> pConsts = new List<double>(9);

            //Pressure 
            double P1 = BitConverter.ToDouble(P1_, 0);
            double P2 = BitConverter.ToDouble(P2_, 0);
            double P3 = BitConverter.ToDouble(P3_, 0);
            double P4 = BitConverter.ToDouble(P4_, 0);
            double P5 = BitConverter.ToDouble(P5_, 0);
            double P6 = BitConverter.ToDouble(P6_, 0);
            double P7 = BitConverter.ToDouble(P7_, 0);
            double P8 = BitConverter.ToDouble(P8_, 0);
            double P9 = BitConverter.ToDouble(P9_, 0);

            pConsts.Add(P1);
            pConsts.Add(P2);
            pConsts.Add(P3);
            pConsts.Add(P4);
            pConsts.Add(P5);
            pConsts.Add(P6);
            pConsts.Add(P7);
            pConsts.Add(P8);
            pConsts.Add(P9);

            return pConsts;
        }

        public byte[] TransmitTempCalib()
        {
            // The temperature block is the three 8-byte constants back to back, 24 bytes, with no
            // leading byte, unlike the pressure blocks.
            List<byte> TempCalib = new List<byte>();

            TempCalib.AddRange(T1);
            TempCalib.AddRange(T2);
            TempCalib.AddRange(T3);

            return TempCalib.ToArray();
        }

        //add byte array containing Preasure constants
        public byte[] TransmitPresCalib1()
        {
            List<byte> PresCalib1 = new List<byte>();

            // The leading byte marks the block: 0x02 here for P1 to P3, 0x01 for P4 to P6, 0x03
            // for P7 to P9. Each block is 1 + 3 × 8 = 25 bytes; keep each lead byte with its
            // group.
            PresCalib1.Add(0x02);
            PresCalib1.AddRange(P1);
            PresCalib1.AddRange(P2);
            PresCalib1.AddRange(P3);

            return PresCalib1.ToArray();
        }

        //add byte array containing Preasure constants
        public byte[] TransmitPresCalib2()
        {
            List<byte> PresCalib2 = new List<byte>();

            PresCalib2.Add(0x01);
            PresCalib2.AddRange(P4);
            PresCalib2.AddRange(P5);
            PresCalib2.AddRange(P6);

            return PresCalib2.ToArray();
        }

        //add byte array containing Preasure constants
        public byte[] TransmitPresCalib3()
        {
            List<byte> PresCalib3 = new List<byte>();

            PresCalib3.Add(0x03);
            PresCalib3.AddRange(P7);
            PresCalib3.AddRange(P8);
            PresCalib3.AddRange(P9);

            return PresCalib3.ToArray();
        }

        ///<sumary>
        ///
        /// Method to build ID int string from  hexadecimal ID string
        ///</sumary>
        public string TransmitIDIntString()
        {
            // Reads the first 4 ID bytes as an unsigned integer in machine byte order. On
            // little-endian Windows, {0x01, 0x00, 0x00, 0x00} gives "1". An ID shorter than 4
            // bytes throws.
            string id = System.BitConverter.ToUInt32(id_, 0).ToString();
            return id;
        }

        public string TransmitIDIntStringHex()
        {
            // The decimal round trip gives back the same value as ToUInt32 alone.
            UInt32 id = System.Convert.ToUInt32(System.BitConverter.ToUInt32(id_, 0).ToString()); ;
            UInt32 tmp;
            int A;
            char[] idHex = { '0', 'x', '0', '0', '0', '0', '0', '0', '0', '0' };

            // Digits fill from the right end (index 9) down to index 2, so the result is always
            // "0x" plus 8 upper-case digits with leading zeros. Example: 0x1A2B gives "0x00001A2B"
            // and 0 leaves "0x00000000". This string names the save file, so changing the format
            // leaves existing saves unfound.
            A = 9;
            while ((id > 0x00) && (A >= 2))
            {
                tmp = id % 16;
                id = id / 16;

                if (tmp == 10) { idHex[A--] = 'A'; }
                else if (tmp == 11) { idHex[A--] = 'B'; }
                else if (tmp == 12) { idHex[A--] = 'C'; }
                else if (tmp == 13) { idHex[A--] = 'D'; }
                else if (tmp == 14) { idHex[A--] = 'E'; }
                else if (tmp == 15) { idHex[A--] = 'F'; }
                else
                {
                    // Values 0 to 9 map to '0' to '9' by adding the code of '0', which is 48.
                    idHex[A--] = System.Convert.ToChar(tmp + 48);
                }
            }
            string strId = new string(idHex);
            return strId;
        }

        ///<sumary>
        ///
        /// Method to build memo string from WeeTag memo char array
        ///</sumary>
        public string TransmitMemo()
        {
            int i;

            for (i = 0; i < memo_.Length; i++)
            {
                // 0xFF bytes count as empty and are turned into NULs, which are then stripped.
                // This rewrites memo_ in place, so Memo returns the cleaned bytes afterwards.
                if (memo_[i] == 0xff)
                    memo_[i] = 0x00;
            }

            string memo = Encoding.UTF8.GetString(memo_).Replace("\0", string.Empty);
            return memo;
        }

        ///<sumary>
        ///
        /// Method to transform start time unint (32bit) in a Date as string
        ///</sumary>
        public string TransmitStartTime()
        {
            byte[] tmpStartTime = { 0xff, 0xff, 0xff, 0xff };

            // Four 0xFF bytes, or null, mean no time is set. Otherwise the bytes are a signed
            // 32-bit count of seconds since 1970-01-01, which ToLocalTime treats as UTC and shows
            // in local time with the current culture. Example: {0x80, 0x51, 0x01, 0x00} is 86400,
            // that is 1970-01-02 00:00 UTC.
            if ((StartTime == null) || ((StartTime != null) && (StartTime.SequenceEqual(tmpStartTime))))
            {
                return "N/A";
            }
            else if (StartTime != null)
            {
                long TimeFromChip = System.BitConverter.ToInt32(StartTime, 0);
                System.DateTime origin = new DateTime(1970, 1, 1);    // start counting time from origin
                DateTime StartTime2 = origin.AddSeconds(TimeFromChip);

                return StartTime2.ToLocalTime().ToString();
            }
            else
            {
                return "N/A";
            }
        }

        ///<sumary>
        ///
        /// Method to transform start time unint (32bit) in a Date
        ///</sumary>
        public DateTime TransmitStartTimeDate()
        {
            byte[] tmpStartTime = { 0xff, 0xff, 0xff, 0xff };

            // Decoded as in TransmitStartTime. When unset, 1970-01-01 comes back without local
            // conversion, while a set time is always converted.
            if ((StartTime == null) || ((StartTime != null) && (StartTime.SequenceEqual(tmpStartTime))))
            {
                return new DateTime(1970, 1, 1);
            }
            else if (StartTime != null)
            {
                long TimeFromChip = System.BitConverter.ToInt32(StartTime, 0);
                return (new DateTime(1970, 1, 1)).AddSeconds(TimeFromChip).ToLocalTime();
            }
            else
            {
                return new DateTime(1970, 1, 1);
            }
        }

        ///<sumary>
        ///
        /// Method to transform stop time unint (32bit) in a Date as string
        ///</sumary>
        public string TransmitStopTime()
        {
            byte[] tmpStopTime = { 0xff, 0xff, 0xff, 0xff };

            // Same rule and decoding as TransmitStartTime, applied to StopTime.
            if ((StopTime == null) || ((StopTime != null) && (StopTime.SequenceEqual(tmpStopTime))))
            {
                return "N/A";
            }
            else if (StopTime != null)
            {
                long TimeFromChip = System.BitConverter.ToInt32(StopTime, 0);
                System.DateTime origin = new DateTime(1970, 1, 1);    // start counting time from origin
                DateTime StopTime2 = origin.AddSeconds(TimeFromChip);

                return StopTime2.ToLocalTime().ToString();
            }
            else
            {
                return "N/A";
            }
        }

        ///<sumary>
        ///
        /// Method to transform stop time unint (32bit) in a Date
        ///</sumary>
        public DateTime TransmitStopTimeDate()
        {
            byte[] tmpStopTime = { 0xff, 0xff, 0xff, 0xff };

            // Same as TransmitStartTimeDate, applied to StopTime.
            if ((StopTime == null) || ((StopTime != null) && (StopTime.SequenceEqual(tmpStopTime))))
            {
                return new DateTime(1970, 1, 1);
            }
            else if (StopTime != null)
            {
                long TimeFromChip = System.BitConverter.ToInt32(StopTime, 0);

                return (new DateTime(1970, 1, 1)).AddSeconds(TimeFromChip).ToLocalTime();
            }
            else
            {
                return new DateTime(1970, 1, 1);
            }
        }

        ///<sumary>
        ///
        /// Method to transform init time unint (32bit) in a Date
        ///</sumary>
        public string TransmitInitDate()
        {
            byte[] tmpInitTime = { 0xff, 0xff, 0xff, 0xff };

            // Same rule and decoding as TransmitStartTime, applied to initTime_.
            if ((initTime_ == null) || ((initTime_ != null) && (initTime_.SequenceEqual(tmpInitTime))))
            {
                return "N/A";
            }
            else if (initTime_ != null)
            {
                long TimeFromChip = System.BitConverter.ToInt32(initTime_, 0);
                System.DateTime origin = new DateTime(1970, 1, 1);    // start counting time from origin
                DateTime InitTime2 = origin.AddSeconds(TimeFromChip);

                return InitTime2.ToLocalTime().ToString();
            }
            else
            {
                return "N/A";
            }
        }

        /// <summary>
        /// Method to get temperature sampling rate
        /// </summary>
        public string TransmitTSR()
        {
            byte[] tsrUninitialized_ = { 0xFF, 0xFF };

            // 0xFFFF means no rate is set and shows "N/A". Otherwise the two bytes read as an
            // unsigned 16-bit value, so {0x3C, 0x00} shows "60".
            if (Tsr != null)
            {
                if ((Tsr.SequenceEqual(tsrUninitialized_)))
                {
                    return "N/A";
                }
                else if (Tsr != null)
                {
                    string tsr = System.BitConverter.ToUInt16(Tsr, 0).ToString();

                    return tsr;
                }
                else
                {
                    return "N/A";
                }
            }
            else
            {
                return "N/A";
            }
        }

        /// <summary>
        /// Method to get temperature sampling rate
        /// </summary>
        public UInt16 TransmitTSR_short()
        {
            byte[] tsrUninitialized_ = { 0xFF, 0xFF };

            // Unset and null both give 0, so a caller cannot tell them apart from a stored rate of
            // 0.
            if (Tsr != null)
            {
                if ((Tsr.SequenceEqual(tsrUninitialized_)))
                {
                    return 0;
                }
                else if (Tsr != null)
                {
                    UInt16 tsr = System.BitConverter.ToUInt16(Tsr, 0);

                    return tsr;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Method to get pressure sampling rate
        /// </summary>
        public string TransmitPSR()
        {
            byte[] psrUninitialized_ = { 0xFF, 0xFF };

            // Same rule as TransmitTSR, for the pressure rate.
            if (Psr != null)
            {
                if (Psr.SequenceEqual(psrUninitialized_))
                {
                    return "N/A";
                }
                else
                {
                    string psr = System.BitConverter.ToUInt16(Psr, 0).ToString();

                    return psr;
                }
            }
            else
            {
                return "N/A";
            }
        }

        /// <summary>
        /// Method to get pressure sampling rate
        /// 
        /// </summary>
        public UInt16 TransmitPSR_short()
        {
            byte[] psrUninitialized_ = { 0xFF, 0xFF };

            // As in TransmitTSR_short, unset or null gives 0.
            if (Psr != null)
            {
                if (Psr.SequenceEqual(psrUninitialized_))
                {
                    return 0;
                }
                else
                {
                    UInt16 psr = System.BitConverter.ToUInt16(Psr, 0);
                    return psr;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Method to get battery level
        /// </summary>
        public string TransmitBattery()
        {
            if (battery_ == null)
            {
                return "0";
            }
            else
            {
                return "full";
            }
        }


        ///<sumary>
        ///
        /// Override method ToString on WeeTag id
        ///</sumary>
        public override string ToString()
        {
            string tmp;
            string Id;

            // The tag's text form is its decimal ID.
            tmp = TransmitIDIntString();
            if (tmp != null)
            {
                Id = tmp;
            }
            else
            {
                Id = "";
            }
            return Id;
        }

        /// <summary>
        /// Get method for WeeTag id
        /// </summary>
        public byte[] Id
        {
            get { return id_; }
            set { id_ = value; }
        }

        /// <summary>
        /// Get method for WeeTag status byte
        /// </summary>
        public byte StatusByte
        {
            get { return statusByte_; }
            set { statusByte_ = value; }
        }

        /// <summary>
        /// Get method for WeeTag firmware version
        /// </summary>
        public byte[] Firmware
        {
            get { return firmware_; }
            set { firmware_ = value; }
        }

        /// <summary>
        /// Get method for WeeTag Memo 
        /// </summary>
        public byte[] Memo
        {
            get { return memo_; }
            set { memo_ = value; }
        }

        public ushort DownloadPageIndex
        {
            // Page index and measures live in Data and go through the save file. AllDateStamp
            // lives there too but is not part of the file.
            get { return Data.DonwloadPageIndex; }
            set { Data.DonwloadPageIndex = value; }
        }

        public List<UInt16> AllMeasure
        {
            // Data_Load swaps in a new Data object, so a list fetched before a load is not the one
            // refilled. Data_Save and Data_Clear empty the current list in place.
            get { return Data.AllMeasure; }
            set { Data.AllMeasure = value; }
        }

        public List<DateTime> AllDateStamp
        {
            get { return Data.AllDateStamp; }
            set { Data.AllDateStamp = value; }
        }

        public string FolderPath
        {
            // Joined to the exe folder by plain string concatenation, hence the leading backslash.
            get { return FolderPath_; }
        }

        public string FileName
        {
            get
            {
                // A name such as \0x00001A2B.bin, built from the hex ID. It starts with a
                // backslash for the same concatenation as FolderPath.
                return ("\\" + this.TransmitIDIntStringHex() + ".bin");
            }
        }


        private byte[] battery_ = new byte[2];
        ///<sumary>
        /// 
        /// Get method for WeeTag battery
        ///</sumary>
        public byte[] Battery
        {
            get { return battery_; }
            set { battery_ = value; }
        }

        private byte[] initTime_ = new byte[4];
        ///<sumary>
        /// 
        /// Get method for WeeTag init time and date
        ///</sumary>
        public byte[] InitTime
        {
            get { return initTime_; }
            set { initTime_ = value; }
        }

        private byte[] startTime_ = new byte[4];
        ///<sumary>
        /// 
        /// Get method for WeeTag start time and date
        ///</sumary>
        public byte[] StartTime
        {
            get { return startTime_; }
            set { startTime_ = value; }
        }

        private byte[] stopTime_ = new byte[4];
        ///<sumary>
        /// 
        /// Get method for WeeTag stop time and date
        ///</sumary>
        public byte[] StopTime
        {
            get { return stopTime_; }
            set { stopTime_ = value; }
        }

        private byte[] tsr_ = new byte[2];
        ///<sumary>
        /// 
        /// Get method for WeeTag temperature sampling rate
        ///</sumary>
        public byte[] Tsr
        {
            get { return tsr_; }
            set { tsr_ = value; }
        }

        private byte[] psr_ = new byte[2];
        ///<sumary>
        /// 
        /// Get method for WeeTag pressure sampling rate
        ///</sumary>
        public byte[] Psr
        {
            get { return psr_; }
            set { psr_ = value; }
        }

        private bool userOverride_ = new bool();
        ///<sumary>
        /// 
        /// Get method for WeeTag override condition
        ///</sumary>
        public bool UserOverride
        {
            get { return userOverride_; }
            set { userOverride_ = value; }
        }

        private byte[] T1_ = new byte[8];
        ///<sumary>
        /// 
        /// Get method for WeeTag temperature constant T1
        ///</sumary>
        public byte[] T1
        {
            get { return T1_; }
            set { T1_ = value; }
        }
        private byte[] T2_ = new byte[8];
        ///<sumary>
        /// 
        /// Get method for WeeTag temperature constant T2
        ///</sumary>
        public byte[] T2
        {
            get { return T2_; }
            set { T2_ = value; }
        }
        private byte[] T3_ = new byte[8];
        ///<sumary>
        /// 
        /// Get method for WeeTag temperature constant T3
        ///</sumary>
        public byte[] T3
        {
            get { return T3_; }
            set { T3_ = value; }
        }
        private byte[] P1_ = new byte[8];
        ///<sumary>
        /// 
        /// Get method for WeeTag Pressure constant P1
        ///</sumary>
        public byte[] P1
        {
            get { return P1_; }
            set { P1_ = value; }
        }
        private byte[] P2_ = new byte[8];
        ///<sumary>
        /// 
        /// Get method for WeeTag Pressure constant P2
        ///</sumary>
        public byte[] P2
        {
            get { return P2_; }
            set { P2_ = value; }
        }
        private byte[] P3_ = new byte[8];
        ///<sumary>
        /// 
        /// Get method for WeeTag Pressure constant P3
        ///</sumary>
        public byte[] P3
        {
            get { return P3_; }
            set { P3_ = value; }
        }
        private byte[] P4_ = new byte[8];
        ///<sumary>
        /// 
        /// Get method for WeeTag Pressure constant P4
        ///</sumary>
        public byte[] P4
        {
            get { return P4_; }
            set { P4_ = value; }
        }
        private byte[] P5_ = new byte[8];
        ///<sumary>
        /// 
        /// Get method for WeeTag Pressure constant P5
        ///</sumary>
        public byte[] P5
        {
            get { return P5_; }
            set { P5_ = value; }
        }
        private byte[] P6_ = new byte[8];
        ///<sumary>
        /// 
        /// Get method for WeeTag Pressure constant P6
        ///</sumary>
        public byte[] P6
        {
            get { return P6_; }
            set { P6_ = value; }
        }
        private byte[] P7_ = new byte[8];
        ///<sumary>
        /// 
        /// Get method for WeeTag Pressure constant P7
        ///</sumary>
        public byte[] P7
        {
            get { return P7_; }
            set { P7_ = value; }
        }
        private byte[] P8_ = new byte[8];
        ///<sumary>
        /// 
        /// Get method for WeeTag Pressure constant P8
        ///</sumary>
        public byte[] P8
        {
            get { return P8_; }
            set { P8_ = value; }
        }
        private byte[] P9_ = new byte[8];
        ///<sumary>
        /// 
        /// Get method for WeeTag Pressure constant P9
        ///</sumary>
        public byte[] P9
        {
            get { return P9_; }
            set { P9_ = value; }
        }



        private byte[] ERRATA_ = new byte[32];
        /// <summary>
        /// Get method for WeeTag ERRATA
        /// </summary>
        public byte[] ERRATA { get { return ERRATA_; } set { ERRATA_ = value; } }




        private byte[] RTC_Jour_;
        /// <summary>
        /// Get method Day
        /// </summary>
        public byte[] RTC_Jour { get { return RTC_Jour_; } set { RTC_Jour_ = value; } }

        private byte[] RTC_Mois_;
        /// <summary>
        /// Get method Month
        /// </summary>
        public byte[] RTC_Mois { get { return RTC_Mois_; } set { RTC_Mois_ = value; } }

        private byte[] RTC_Annee_;
        /// <summary>
        /// Get method Year
        /// </summary>
        public byte[] RTC_Annee { get { return RTC_Annee_; } set { RTC_Annee_ = value; } }

        private byte[] RTC_Siecle_;
        /// <summary>
        /// Get method Century
        /// </summary>
        public byte[] RTC_Siecle { get { return RTC_Siecle_; } set { RTC_Siecle_ = value; } }

        private byte[] RTC_Heure_;
        /// <summary>
        /// Get method Hour
        /// </summary>
        public byte[] RTC_Heure { get { return RTC_Heure_; } set { RTC_Heure_ = value; } }

        private byte[] RTC_Minute_;
        /// <summary>
        /// Get method Minute
        /// </summary>
        public byte[] RTC_Minute { get { return RTC_Minute_; } set { RTC_Minute_ = value; } }

        private byte[] RTC_Seconde_;
        /// <summary>
        /// Get method Second
        /// </summary>
        public byte[] RTC_Seconde { get { return RTC_Seconde_; } set { RTC_Seconde_ = value; } }

        private byte[] RTC_AL_Jour_;
        /// <summary>
        /// Get method Alarm Day
        /// </summary>
        public byte[] RTC_AL_Jour { get { return RTC_AL_Jour_; } set { RTC_AL_Jour_ = value; } }

        private byte[] RTC_AL_Mois_;
        /// <summary>
        /// Get method Alarm Month
        /// </summary>
        public byte[] RTC_AL_Mois { get { return RTC_AL_Mois_; } set { RTC_AL_Mois_ = value; } }

        private byte[] RTC_AL_Heure_;
        /// <summary>
        /// Get method Alarm Hour
        /// </summary>
        public byte[] RTC_AL_Heure { get { return RTC_AL_Heure_; } set { RTC_AL_Heure_ = value; } }

        private byte[] RTC_AL_Minute_;
        /// <summary>
        /// Get method Alarm Minute
        /// </summary>
        public byte[] RTC_AL_Minute { get { return RTC_AL_Minute_; } set { RTC_AL_Minute_ = value; } }

        private byte[] RTC_AL_Seconde_;
        /// <summary>
        /// Get method Alarm Second
        /// </summary>
        public byte[] RTC_AL_Seconde { get { return RTC_AL_Seconde_; } set { RTC_AL_Seconde_ = value; } }

        private short SignalQuality_;
        /// <summary>
        /// Get method WeeTag signal quality with value -9999 to +9999 dBm or NOK
        /// </summary>
        public short SignalQuality { get { return SignalQuality_; } set { SignalQuality_ = value; } }

        private bool QuietStatus_;
        /// <summary>
        /// Get et Set methods for WeeTag Quiet Status (usefull to know if device is
        /// to far off to establish good connection to be usefull)
        /// </summary>
        public bool QuietStatus { get { return QuietStatus_; } set { QuietStatus_ = value; } }

        private byte[] TotalMeasure_cpt_ = new byte[4];
        /// <summary>
        /// Get method for size of memory currently in use
        /// </summary>
        public byte[] TotalMeasure_cpt { get { return TotalMeasure_cpt_; } set { TotalMeasure_cpt_ = value; } }

        private byte[] Buffer_cpt_ = new byte[2];
        /// <summary>
        /// Get method to know number of measure in buffer (maximum 30)
        /// </summary>
        public byte[] Buffer_cpt { get { return Buffer_cpt_; } set { Buffer_cpt_ = value; } }

        private byte[] Page_cpt_ = new byte[2];
        /// <summary>
        /// Get method to know number of page in use on WeeTag (maximum 2048)
        /// </summary>
        public byte[] Page_cpt { get { return Page_cpt_; } set { Page_cpt_ = value; } }

        private byte[] Override_cpt_ = new byte[2];
        /// <summary>
        /// temp = number of buffer ready to be push to memory
        /// </summary>
        public byte[] Override_cpt { get { return Override_cpt_; } set { Override_cpt_ = value; } }

        /// <summary>
        /// volatile makes every read and write go to memory, so a value set on one thread is seen
        /// on another without a lock.
        /// </summary>
        private volatile int WeeTagListBoxIndex_ = new int();
        /// <summary>
        /// Get method for WeeTag index value in ListBox
        /// in Main window
        /// </summary>
        public int WeeTagListBoxIndex
        {
            get { return WeeTagListBoxIndex_; }
            set { WeeTagListBoxIndex_ = value; }
        }


        private string WeeTagStatus_ = "-";
        /// <summary>
        /// Get and SET methods for string displaying Status of 
        /// download and number of measure
        /// </summary>
        public string WeeTagStatus
        {
            get { return WeeTagStatus_; }
            set { WeeTagStatus_ = value; }
        }

        private bool WeeTagInfo_ =false  ;
        /// <summary>
        /// Get and SET methods for WeeTag Information setting
        /// If false, taking in default values will cause no problem
        /// If true, default informations are preloaded for this WeeTag
        /// </summary>
        public bool WeeTagInfo
        {
            get { return WeeTagInfo_; }
            set { WeeTagInfo_ = value; }
        }

        /// <summary>
        /// Get method to know if device is calibrated
        /// </summary>
        public bool IsCalibrate
        {
            get
            {
                // Status byte bits read here: 0x80 calibrated, 0x04 stopped, 0x08 override, 0x10
                // download.
                if ((statusByte_ & 0x80) != 0)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Get method to know if device is stopped
        /// </summary>
        public bool IsStopped
        {
            get
            {
                if ((statusByte_ & 0x04) != 0)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Get and SET method to know if device is override
        /// </summary>
        public bool IsOverride
        {
            get
            {
                if ((statusByte_ & 0x08) != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                // Setting true raises bit 0x08. Setting false does nothing, so the bit only clears
                // through StatusByte.
                if (value == true)
                    statusByte_ |= 0x08;
            }
        }

        /// <summary>
        /// Get method to know if device is download
        /// </summary>
        public bool IsDownload
        {
            get
            {
                if ((statusByte_ & 0x10) != 0)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Get and SET method to know if data where downlaod and saved on HardDrive
        /// </summary>
        public bool IsPCfinishDownload
        {
            get { return Data.IsPCfinishDownload; }
            set { Data.IsPCfinishDownload = value; }
        }

        /// <summary>
        /// Method to save data on hard drive
        /// </summary>
        public void Data_Save()
        {
            // Order matters: the folder must exist before File.Open can create the file, then the
            // old file is removed and the new one written. The cache is emptied afterwards, so the
            // measures stay only on disk until Data_Load.
            Data_CreatePathFile();

            if(Data_FileExist())
                Data_FileErase();

            Data_SaveProcess(Data);
            Data_EmptyCacheMemory(Data);
        }

        /// <summary>
        /// Method to load data from hard drive
        /// </summary>
        public void Data_Load()
        {
            if (Data_FileExist())
            {
                // The file holds the raw byte list, which DataLoadPrepare turns into a new Data
                // object replacing the old one. Without a file, the tag starts from defaults.
                Data.Data2Save = Data_LoadProcess();
                Data = DataLoadPrepare(Data.Data2Save);
            }
            else
            {
                Data = new RFWeetag_SaveData();
            }
        }

        public void Data_Clear()
        {
            Data_EmptyCacheMemory(Data);
        }

        /// <summary>
        /// Method to save data on HD
        /// </summary>
        private void Data_SaveProcess(RFWeetag_SaveData data)
        {
            //it worth noting that this method is really sensitive to a single change
            //if you add a single parmatre to the saved file, it won't load

            //2. Save our data to hard drive into Saves folder
            //2.1 Get application exe path
            string save_path = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            // Full path: exe folder, then \Saves, then the hex-ID file name.
            save_path += FolderPath;
            string save_file = (save_path + FileName);

            //2.2 Create array containing any desired data
            data.Data2Save = Data2SavePrepare(data);

            //2.3 Serialize Date to HD
            using (Stream stream = File.Open(save_file, System.IO.FileMode.Create))
            {
                BinaryFormatter bin = new BinaryFormatter();
                // Only the flat byte list is written, so its layout is the whole format and the
                // load side only has to accept List<byte>.
                bin.Serialize(stream, data.Data2Save);
            }
        }

        /// <summary>
        /// Method to load data from HD
        /// </summary>
        private List<byte> Data_LoadProcess()
        {
            //this method is supposed to load the object in which all data where
            //saved but i didn't know how to call it properly. hence my ad-hoc solution

            //1. Get application exe path
            string save_path = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            save_path += FolderPath;
            string save_file = (save_path + FileName);

            //2. Load data
            using (Stream stream = File.Open(save_file, System.IO.FileMode.Open))
            {
                BinaryFormatter bin = new BinaryFormatter();
                // The binder lets only List<byte> from the same assembly name resolve; any other
                // type in the stream throws SerializationException.
                bin.Binder = new SaveFileBinder();
                return (List<byte>)bin.Deserialize(stream);
            }
        }

        /// <summary>
        /// Only lets the save file's byte list be deserialized
        /// </summary>
        private sealed class SaveFileBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type allowed = typeof(List<byte>);

                // Both the full type name and the full assembly name must match exactly.
                if (typeName == allowed.FullName && assemblyName == allowed.Assembly.FullName)
                    return allowed;

                throw new SerializationException("Unexpected type in save file");
            }
        }

        /// <summary>
        /// 
        /// Method to check if a file exist on Hard Drive
        /// </summary>
        private bool Data_FileExist()
        {
            string save_path = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            save_path += FolderPath;

            // A missing Saves folder counts as no file.
            if (Directory.Exists(save_path))
            {
                return File.Exists(save_path + FileName);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 
        /// Method to create the save folder on Hard Drive
        /// </summary>
        private void Data_CreatePathFile()
        {
            //1. Get application exe path
            string save_path = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            save_path = save_path + FolderPath + FileName;
            FileInfo file = new FileInfo(save_path);
            // Creating a folder that already exists does nothing, so this runs safely before every
            // save.
            file.Directory.Create();
        }





        /// <summary>
        /// 
        /// Method to erase a file on the Hard Drive
        /// </summary>
        public void Data_FileErase()
        {
            string path_file = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            path_file += FolderPath;

            if (Data_FileExist())
            {
                File.Delete(path_file + FileName);
            }
        }

        /// <summary>
        /// 
        /// Method to erase temporary memory used to build file
        /// </summary>
        private void Data_EmptyCacheMemory(RFWeetag_SaveData data)
        {
            // The lists are cleared in place, so lists obtained through AllMeasure or AllDateStamp
            // are emptied too. The header fields stay as they are.
            data.AllMeasure.Clear();
            data.Data2Save.Clear();
            data.AllDateStamp.Clear();
        }


        /// <summary>
        /// Method to save temperture and pressure constants 
        /// </summary>
        public void Save_Constant(List<double> list)
        {
            try
            {
                // The list size picks the set: 3 values are temperature constants and 7 are
                // pressure constants. Any other size changes nothing.
                if (list.Count == 3)
                {
                    T1 = BitConverter.GetBytes(list[0]);
                    T2 = BitConverter.GetBytes(list[1]);
                    T3 = BitConverter.GetBytes(list[2]);
                }

                if (list.Count == 7)
                {
                    // With 7 values, the first fills P1, P2 and P3, and the three then share one
                    // array, so writing into one's bytes changes all three. The remaining values
                    // go to P4 to P9 in order.
                    P1 = P2 = P3 = BitConverter.GetBytes(list[0]);
                    P4 = BitConverter.GetBytes(list[1]);
                    P5 = BitConverter.GetBytes(list[2]);
                    P6 = BitConverter.GetBytes(list[3]);
                    P7 = BitConverter.GetBytes(list[4]);
                    P8 = BitConverter.GetBytes(list[5]);
                    P9 = BitConverter.GetBytes(list[6]);
                }
            }
            catch
            {
                // A null list ends here with the message, and no constant is changed.
                MessageBox.Show("Can't save WeeTag Constants (RAM)");
            }

        }
    }
}
