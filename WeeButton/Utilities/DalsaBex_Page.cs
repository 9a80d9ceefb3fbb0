using System;
using System.Collections.Generic;
using WeeButton.Weetag;

namespace WeeButton.Utilities
{
    /// <summary>
    /// One 512-byte page of a tag's memory (32 parts of 16 bytes). It holds up to 341 (0x155)
    /// measures of 12 bits, two per three bytes, from byte 0: measure 2k is byte 3k plus the low
    /// nibble of byte 3k+1 (bits 8-11); measure 2k+1 is the high nibble of byte 3k+1 plus byte 3k+2
    /// (bits 4-11), as DataRetreiver reads them. Erased memory reads 0xFFF (4095), so the page's
    /// measures end at the first 4095; 4093 and 4094 are event marks, not measures of the sensor.
    /// </summary>
    public class DalsaBex_Page
    {
        const int PageSize = 512;
        const int MeasuresPerPage = 0x155;
        const ushort Erased = 0xFFF;

        readonly byte[] pageByte_ = new byte[PageSize];
        readonly int nombre_Total_Mesure_;

        public DalsaBex_Page(byte[] page, WeeTag weetag)
        {
            for (int i = 0; i < pageByte_.Length; i++)
            {
                pageByte_[i] = 0xFF;
            }
            if (page != null)
            {
                Buffer.BlockCopy(page, 0, pageByte_, 0, Math.Min(page.Length, PageSize));
            }

            int count = 0;
            while (count < MeasuresPerPage && Word(count) != Erased)
            {
                count++;
            }
            nombre_Total_Mesure_ = count;
        }

        /// <summary>
        /// Number of measures written in the page.
        /// </summary>
        public int Nombre_Total_Mesure
        {
            get { return nombre_Total_Mesure_; }
        }

        /// <summary>
        /// Every measure of the page, in order.
        /// </summary>
        public List<DalsaBex_Mesure_Brute> Extraire_Toutes_Donnees_Page(WeeTag weetag)
        {
            List<DalsaBex_Mesure_Brute> list = new List<DalsaBex_Mesure_Brute>(nombre_Total_Mesure_);
            for (int i = 0; i < nombre_Total_Mesure_; i++)
            {
                list.Add(new DalsaBex_Mesure_Brute(Word(i)));
            }
            return list;
        }

        ushort Word(int index)
        {
            return UnpackWord(pageByte_, 0, index);
        }

        /// <summary>
        /// The 12-bit word at index, counted from offset in data.
        /// </summary>
        internal static ushort UnpackWord(byte[] data, int offset, int index)
        {
            int b = offset + (index / 2) * 3;
            if ((index % 2) == 0)
            {
                return (ushort)(data[b] | ((data[b + 1] & 0x0F) << 8));
            }
            return (ushort)(((data[b + 1] & 0xF0) >> 4) | (data[b + 2] << 4));
        }
    }

    /// <summary>
    /// One raw 12-bit measure (0-4095) as stored by the tag.
    /// </summary>
    public class DalsaBex_Mesure_Brute
    {
        ushort donne_Brute_;

        public DalsaBex_Mesure_Brute(ushort value)
        {
            donne_Brute_ = (ushort)(value & 0xFFF);
        }

        public ushort Donne_Brute
        {
            get { return donne_Brute_; }
        }
    }

    /// <summary>
    /// One 50-byte block of packed measures read for a calibration: its 33 whole 12-bit words
    /// (50 bytes hold 33.3 words; the last half word is left out), packed as in DalsaBex_Page.
    /// </summary>
    public class DalsaBex_Pack
    {
        const int PackSize = 50;

        readonly List<DalsaBex_Mesure_Brute> mesures_ = new List<DalsaBex_Mesure_Brute>();

        public DalsaBex_Pack(byte[] pack, WeeTag weetag)
        {
            int words = (Math.Min(pack.Length, PackSize) * 2) / 3;
            for (int i = 0; i < words; i++)
            {
                mesures_.Add(new DalsaBex_Mesure_Brute(DalsaBex_Page.UnpackWord(pack, 0, i)));
            }
        }
    }
}
