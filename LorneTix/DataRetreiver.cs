/*
 * Works out the page and part numbers of the 16-byte blocks that cover a run of measures around a
 * given index, then unpacks 12-bit samples from those blocks. The constructor fills packages with
 * three consecutive parts, or four for a pressure calibration, and moves to the next page after
 * part 32. Once each package's bytes are filled, convertBytes2Data joins them into
 * dataBytesDownload and decodes 30 values into the shared data array. getAverage and
 * getListCTSvalues then read 14 of those values, either consecutively or every second one starting
 * at temperature or pressure.
 */
using System;
using System.Collections.Generic;

namespace LorneTix
{
    public class DataRetreiver
    {
        #region Variables

        //data variable
        public uint average;

        /// <summary>
        /// Decoded values; only the first 30 (nbrDataGood) are written, and both converters clear
        /// the array first.
        /// </summary>
        ushort[] data = new ushort[36];
        public List<PartDownload> packages = new List<PartDownload>();
        /// <summary>
        /// Holds 16 bytes from each package, so four packages fill it, and three leave the last 16
        /// bytes at zero.
        /// </summary>
        public byte[] dataBytesDownload = new byte[64];
        public UInt16 needNbrParts;

        #region Calibration variables

        public uint nbrDataCalib = 16;
        uint nbrDataGood = 30;

        #endregion Calibration variables

        #endregion Variables

        #region Core Functions

        /// <summary>
        /// Only builds the package list; convertBytes2Data must run after the package bytes are
        /// filled and before any averaging.
        /// </summary>
        public DataRetreiver(uint index_, bool pressCalib_)
        {
            packages.Clear();
            average = 0;
            identifyParts2download(index_, pressCalib_);
        }

        private void identifyParts2download(uint index_, bool pressCalib_)
        {
            packages.Clear();
            PartDownload first = new PartDownload();
            // The window starts 14 measures before index_, or 28 measures before it for a pressure
            // calibration, but never before the first measure.
            if (pressCalib_) first.firstMesureIndex = index_ >= 28 ? (uint)index_ - 28 : 0;
            else first.firstMesureIndex = index_ >= 14 ? (uint)index_ - 14 : 0;
            // Worked example, index_ 400 without pressure: firstMesureIndex 386, page 386 / 341 +
            // 1 = 2, offset 45, part (uint)(45 * 0.09375 + 1) = 5, because the cast truncates
            // 5.21875. The largest offset, 340, gives part 32.
            first.pageIndex = (first.firstMesureIndex / 0x155) + 1;
            first.partIndex = (uint)(((first.firstMesureIndex % 0x155) * 0.09375) + 1);
            packages.Add(first);

            PartDownload second = new PartDownload();
            // After part 32 the next part is part 1 of the following page.
            if (first.partIndex != 32)
            {
                second.pageIndex = first.pageIndex;
                second.partIndex = first.partIndex + 1;
            }
            else
            {
                second.pageIndex = first.pageIndex + 1;
                second.partIndex = 1;
            }
            // Only the first package carries a measure index; convertBytes2Data reads it from
            // packages[0] alone.
            second.firstMesureIndex = 0;
            packages.Add(second);

            PartDownload Third = new PartDownload();
            if (second.partIndex != 32)
            {
                Third.pageIndex = second.pageIndex;
                Third.partIndex = second.partIndex + 1;
            }
            else
            {
                Third.pageIndex = second.pageIndex + 1;
                Third.partIndex = 1;
            }
            Third.firstMesureIndex = 0;
            packages.Add(Third);

            // The wider pressure window adds a fourth part, which fills the 64-byte buffer.
            if (pressCalib_)
            {
                PartDownload Four = new PartDownload();
                if (Third.partIndex != 32)
                {
                    Four.pageIndex = Third.pageIndex;
                    Four.partIndex = Third.partIndex + 1;
                }
                else
                {
                    Four.pageIndex = Third.pageIndex + 1;
                    Four.partIndex = 1;
                }
                Four.firstMesureIndex = 0;
                packages.Add(Four);
            }
        }
        /// <summary>
        /// Decodes dataBytesDownload as it already stands. The start position comes from byteIndex
        /// rather than from packages, and the end-of-page adjustment in convertBytes2Data is not
        /// applied.
        /// </summary>
        public void convert12bits2Data(uint byteIndex)
        {
            UInt16 temp = 0;
            //Get Parts downlaod
            Array.Clear(data, 0, data.Length);
            uint readIndex = byteIndex % 0x155;
            uint byteLocation = (((readIndex * 12) / 8) % 16);

            for (int i = 0; i < nbrDataGood; i++)
            {
                // temp is the byte offset of value i from byteLocation. An even readIndex floors i
                // * 1.5 (0, 1, 3, 4...), and an odd one rounds up (0, 2, 3, 5...) because its
                // first value begins in an upper nibble: readIndex 1 starts at byte 12 / 8 = 1.
                if ((readIndex % 2) == 0) temp = Convert.ToUInt16(((i * 3) / 2));
                else temp = Convert.ToUInt16((Math.Ceiling((i * 3) / (double)2)));

                // Even absolute positions take a whole byte plus the low nibble of the next byte;
                // odd positions take the high nibble plus the whole next byte shifted left by 4.
                if (((readIndex + i) % 2) == 0) data[i] = Convert.ToUInt16(dataBytesDownload[byteLocation + temp] + ((dataBytesDownload[byteLocation + temp + 1] & 0xf) << 8));
                else data[i] = Convert.ToUInt16(((dataBytesDownload[byteLocation + temp] & 0xf0) >> 4) + ((dataBytesDownload[byteLocation + temp + 1]) << 4));
            }
        }

        public bool convertBytes2Data()
        {
            uint u = 0;
            UInt16 temp = 0;
            //Get Parts downlaod
            Array.Clear(data, 0, data.Length);
            uint readIndex = packages[0].firstMesureIndex % 0x155;
            uint byteLocation = (((readIndex * 12) / 8) % 16);

            uint firstPagesIndex_ = packages[0].pageIndex;

            // Marks the last byte of the first package's page within the joined buffer: partIndex
            // 31 covers parts 31 and 32, giving (32 - 31 + 1) * 16 - 1 = 31. For partIndex 29 or
            // below it is 63 or more, which the 30 reads never reach.
            UInt16 validationByte = 0;
            //Création du byte de reconnaissance de fin de lecture
            validationByte = Convert.ToUInt16((32 - packages[0].partIndex + 1) * 16 - 1);

            Array.Clear(dataBytesDownload, 0, dataBytesDownload.Length);
            //Mettre les ensembles de données de 16 bytes dans un même tableau pour la re-construction
            for (int i = 0; i < packages.Count; i++)
            {
                for (int j = 0; j < 16; j++)
                {
                    // Only the first 16 of each package's 65 bytes are copied, in list order.
                    dataBytesDownload[u] = packages[i].partsBytesDownloadArray[j];
                    u++;
                }
            }

            for (int i = 0; i < nbrDataGood; i++)
            {
                if ((readIndex  % 2) == 0) temp = Convert.ToUInt16(((i * 3) / 2));
                else temp = Convert.ToUInt16((Math.Ceiling((i * 3) / (double)2)));

                if (((readIndex + i) % 2) == 0) data[i] = Convert.ToUInt16(dataBytesDownload[byteLocation + temp] + ((dataBytesDownload[byteLocation + temp + 1] & 0xf) << 8));
                else data[i] = Convert.ToUInt16(((dataBytesDownload[byteLocation + temp] & 0xf0) >> 4) + ((dataBytesDownload[byteLocation + temp + 1]) << 4));

                // Once a read reaches that byte, readIndex advances, which flips the nibble
                // alignment for later values; when the first page index is even, byteLocation also
                // moves on by one byte.
                if (validationByte == (byteLocation + temp + 1) || validationByte == (byteLocation + temp + 2))
                {
                    if (firstPagesIndex_ % 2 == 0)
                        byteLocation += 1;
                    readIndex++;
                }
            }
            return true;
        }

        /// <summary>
        /// Average of a 2 bytes list
        /// </summary>
        /// <returns>return the average value</returns>
        public float getAverage(bool isTemp_, bool isBothT_P)
        {
            byte listStart = 0; //0 :Temperature | 1 :Pressure
            int listDecale = 1; //1 : only pres or temp, 2 : both pressure and temperature
            if (!isTemp_) listStart = 1;
            if (isBothT_P) listDecale = 2;
            // This local shadows the public average field, which stays as the constructor set it.
            uint average = 0;
            // With both kinds interleaved, pressure sums data[1], data[3] ... data[27]; a sum of
            // 28000 returns 2000.
            for (int i = 0; i < 14; i++)
            {
                average = average + data[(i * listDecale + listStart)];
            }
            return ((float)average / 14);
        }

        public UInt16[] getListCTSvalues(bool isTemp_, bool isBothT_P)
        {
            byte listStart = 0; //0 :Temperature | 1 :Pressure
            int listDecale = 1; //1 : only pres or temp, 2 : both pressure and temperature
            if (!isTemp_) listStart = 1;
            if (isBothT_P) listDecale = 2;
            // A new array holding the same 14-value selection that getAverage sums.
            UInt16[] extractedarray = new UInt16[14];
            for (int i = 0; i < 14; i++)
            {
                extractedarray[i] = data[(i * listDecale + listStart)];
            }
            return extractedarray;
        }



        #endregion Core Functions
    }

    /// <summary>
    /// Describes one part to fetch, with its page, its part number from 1 to 32 and the bytes
    /// received for it; only the first package in a list carries a measure index.
    /// </summary>
    public class PartDownload
    {
        //********************************************************
        //********************************************************
        //                  Getting One part download
        //********************************************************
        //********************************************************

        //data variable
        public uint firstMesureIndex;

        public List<byte[]> partsDownload = new List<byte[]>();
        public byte[] partsBytesDownloadArray = new byte[65];
        ushort[] data = new ushort[32];

        public UInt32 pageIndex;
        public UInt32 partIndex;

        bool dataRead = false;
        public bool packConstruct = false;
    }
}
