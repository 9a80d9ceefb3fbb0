/*
 * Plain data holder without methods: download progress as a finished flag and page index,
 * collected bytes, date stamps, measures and fixed-size byte arrays.
 */
using System;
using System.Collections.Generic;

namespace WeeButton.Device
{
    class RFWeetag_SaveData
    {
        public bool IsPCfinishDownload = false;
        public ushort DonwloadPageIndex = 0;
        public List<byte> Data2Save = new List<byte>();
        public List<DateTime> AllDateStamp = new List<DateTime>();
        public byte[] StartTime = new byte[4];
        public byte[] StopTime = new byte[4];
        public byte[] TSR = new byte[2];
        public byte[] PSR = new byte[2];
        public List<ushort> AllMeasure = new List<ushort>();
    }
}
