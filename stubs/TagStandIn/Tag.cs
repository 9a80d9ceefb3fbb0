// Stand-in for the WeeTag radio tags (with Program.cs, the RF USB dongle): the tag file and each
// tag's state in it. Measures are never stored: a mission's measures are worked out when read,
// from its start, rate and end (or the clock while it runs) and the raw count profiles of the
// tag file. The file's layout is told in the comment at the top of tags.xml.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace TagStandIn
{
    /// <summary>
    /// The tag file, read when made; Save writes it back, comments and all.
    /// </summary>
    class TagFile
    {
        static readonly DateTime origin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        readonly string path;
        readonly XDocument document;

        public TagFile(string path)
        {
            this.path = path;
            document = XDocument.Load(path);
        }

        public IEnumerable<Tag> Tags
        {
            get { return document.Root.Elements("WeeTag").Select(e => new Tag(e)).ToList(); }
        }

        public void Save()
        {
            document.Save(path);
        }

        public static uint Epoch(DateTime utc)
        {
            return (uint)(utc - origin).TotalSeconds;
        }

        public static DateTime Date(uint epoch)
        {
            return origin.AddSeconds(epoch);
        }
    }

    /// <summary>
    /// One tag: a WeeTag element of the tag file, read and changed in place.
    /// </summary>
    class Tag
    {
        public const int MemoPartLength = 32;
        public static readonly int[] CalibrationPartLength = new int[] { 4, 25, 36, 16 };

        /// <summary>
        /// 12-bit words per 512-byte page; flash pages 1 to 1022, page 1023 reads the RAM.
        /// </summary>
        const int WordsPerPage = 341;
        const ushort RamPage = 1023;
        const long Capacity = 1022L * WordsPerPage;

        const uint Unset = 0xFFFFFFFF;
        const int Running = 1;
        const int Programmed = 3;
        const int StoppedWithData = 0;
        const int StoppedWithoutData = 2;

        static readonly Encoding latin1 = Encoding.GetEncoding(28591);

        readonly XElement tag;

        public Tag(XElement tag)
        {
            this.tag = tag;
        }

        public uint Id
        {
            get { return uint.Parse((string)tag.Attribute("id"), NumberStyles.HexNumber); }
        }

        /// <summary>
        /// Signal quality 1-100; 0 = out of range (the tag answers nothing).
        /// </summary>
        public ushort Signal
        {
            get { return (ushort)Number(tag, "signal", 0); }
        }

        XElement Mission
        {
            get { return Child("Mission"); }
        }

        XElement Calibration
        {
            get { return Child("Calibration"); }
        }

        XElement Child(string name)
        {
            XElement child = tag.Element(name);
            if (child == null)
            {
                child = new XElement(name);
                tag.Add(child);
            }
            return child;
        }

        #region Mission

        /// <summary>
        /// SetMissionParameters: [1][flag][program epoch u32][start epoch u32][TSR u16][PSR u16].
        /// The earlier mission's measures are gone.
        /// </summary>
        public void Program(byte[] d)
        {
            XElement m = Mission;
            m.SetAttributeValue("state", Programmed);
            m.SetAttributeValue("flag", d[1]);
            SetDate(m, "program", BitConverter.ToUInt32(d, 2));
            SetDate(m, "start", BitConverter.ToUInt32(d, 6));
            SetDate(m, "end", Unset);
            m.SetAttributeValue("tsr", BitConverter.ToUInt16(d, 10));
            m.SetAttributeValue("psr", BitConverter.ToUInt16(d, 12));
        }

        /// <summary>
        /// GetMissionParameters: the SetMissionParameters layout.
        /// </summary>
        public byte[] MissionParameters()
        {
            XElement m = Mission;
            List<byte> d = new List<byte>();
            d.Add(1);
            d.Add((byte)Number(m, "flag", 0));
            d.AddRange(BitConverter.GetBytes(GetDate(m, "program")));
            d.AddRange(BitConverter.GetBytes(GetDate(m, "start")));
            d.AddRange(BitConverter.GetBytes((ushort)Number(m, "tsr", 0xFFFF)));
            d.AddRange(BitConverter.GetBytes((ushort)Number(m, "psr", 0xFFFF)));
            return d.ToArray();
        }

        /// <summary>
        /// Stops a programmed or running mission now.
        /// </summary>
        public void Stop(uint now)
        {
            int state = State(now);
            if (state != Running && state != Programmed)
            {
                return;
            }
            bool full;
            long rows = Rows(now, out full);
            SetDate(Mission, "end", now);
            Mission.SetAttributeValue("state", rows > 0 ? StoppedWithData : StoppedWithoutData);
        }

        /// <summary>
        /// GetMissionResults: [end epoch u32][status u8][error report u16][measure count u24]
        /// [page count u16][battery raw u16].
        /// </summary>
        public byte[] MissionResults(uint now)
        {
            bool full;
            long rows = Rows(now, out full);
            long words = Words(rows, Ratio());
            int state = State(now);
            uint end = GetDate(Mission, "end");
            if (state == Running || state == Programmed)
            {
                end = Unset;
            }
            else if (full && end == Unset)
            {
                end = LastRowEpoch(rows);
            }
            bool errata = (bool?)tag.Attribute("errata") ?? false;
            List<byte> d = new List<byte>();
            d.AddRange(BitConverter.GetBytes(end));
            d.Add((byte)((state << 1) | (errata ? 0 : 1)));
            d.AddRange(BitConverter.GetBytes((ushort)Number(tag, "errorReport", 0x1FF, NumberStyles.HexNumber)));
            d.Add((byte)words);
            d.Add((byte)(words >> 8));
            d.Add((byte)(words >> 16));
            d.AddRange(BitConverter.GetBytes((ushort)(words / WordsPerPage + 1)));
            d.AddRange(BitConverter.GetBytes((ushort)Number(tag, "battery", 0)));
            return d.ToArray();
        }

        /// <summary>
        /// Mission_States: the file's state, with a programmed or running mission following the
        /// clock (programmed until its start, running after, stopped with data once memory is full).
        /// </summary>
        int State(uint now)
        {
            int state = (int)Number(Mission, "state", StoppedWithoutData);
            if (state != Running && state != Programmed)
            {
                return state;
            }
            if (GetDate(Mission, "start") == Unset || now < GetDate(Mission, "start"))
            {
                return Programmed;
            }
            bool full;
            Rows(now, out full);
            return full ? StoppedWithData : Running;
        }

        public byte[] MemoPart(byte part)
        {
            byte[] bytes = new byte[MemoPartLength];
            byte[] text = latin1.GetBytes((string)Child("Memo").Attribute("part" + part) ?? "");
            Buffer.BlockCopy(text, 0, bytes, 0, Math.Min(text.Length, bytes.Length));
            return bytes;
        }

        public void SetMemoPart(byte part, byte[] bytes)
        {
            int length = Array.IndexOf(bytes, (byte)0);
            Child("Memo").SetAttributeValue("part" + part, latin1.GetString(bytes, 0, length < 0 ? bytes.Length : length));
        }

        #endregion

        #region Measures

        /// <summary>
        /// Rows measured by now: one every TSR seconds from the start (the first at the start)
        /// until the end or now, no more than memory holds (full then true).
        /// </summary>
        long Rows(uint now, out bool full)
        {
            full = false;
            XElement m = Mission;
            uint start = GetDate(m, "start");
            long tsr = Number(m, "tsr", 0xFFFF);
            int state = (int)Number(m, "state", StoppedWithoutData);
            uint until = (state == Running || state == Programmed) ? now : GetDate(m, "end");
            if (start == Unset || until == Unset || until < start || tsr == 0 || tsr == 0xFFFF || Profile("Temperature").Length == 0)
            {
                return 0;
            }
            long rows = (until - start) / tsr + 1;
            long k = Ratio();
            if (Words(rows, k) > Capacity)
            {
                full = true;
                rows = Capacity * Math.Max(k, 1) / (k + 1);
                while (Words(rows + 1, k) <= Capacity)
                {
                    rows++;
                }
                while (Words(rows, k) > Capacity)
                {
                    rows--;
                }
            }
            return rows;
        }

        uint LastRowEpoch(long rows)
        {
            return (uint)(GetDate(Mission, "start") + (rows - 1) * Number(Mission, "tsr", 0));
        }

        /// <summary>
        /// Rows per pressure measure (PSR / TSR), 0 without pressure: a tag measures pressure
        /// only with a Pressure profile and a PSR of at least its TSR.
        /// </summary>
        long Ratio()
        {
            long tsr = Number(Mission, "tsr", 0xFFFF);
            long psr = Number(Mission, "psr", 0xFFFF);
            if (Profile("Pressure").Length == 0 || tsr == 0 || tsr == 0xFFFF || psr == 0xFFFF || psr < tsr)
            {
                return 0;
            }
            return psr / tsr;
        }

        /// <summary>
        /// Words written for the rows: a temperature word per row, followed by a pressure word
        /// on every ratio-th row from row 0.
        /// </summary>
        static long Words(long rows, long k)
        {
            if (k == 0)
            {
                return rows;
            }
            return (rows / k) * (k + 1) + (rows % k > 0 ? rows % k + 1 : 0);
        }

        /// <summary>
        /// Word w of the mission: the temperature of row r is the profile's count r (cyclic), the
        /// pressure measure n is the pressure profile's count n (cyclic).
        /// </summary>
        static ushort Word(long w, long k, ushort[] temperature, ushort[] pressure)
        {
            if (k == 0)
            {
                return temperature[w % temperature.Length];
            }
            long block = w / (k + 1);
            long offset = w % (k + 1);
            if (offset == 1)
            {
                return pressure[block % pressure.Length];
            }
            return temperature[(block * k + Math.Max(offset - 1, 0)) % temperature.Length];
        }

        /// <summary>
        /// A 512-byte page: flash pages 1 to page count - 1 hold 341 words each, page 1023 (RAM)
        /// the words after them; 12-bit words two per three bytes, little-endian; unwritten
        /// memory is 0xFF.
        /// </summary>
        public byte[] Page(ushort page, uint now)
        {
            bool full;
            long k = Ratio();
            long words = Words(Rows(now, out full), k);
            ushort[] temperature = Profile("Temperature");
            ushort[] pressure = Profile("Pressure");
            long fullPages = words / WordsPerPage;
            long first = 0;
            long count = 0;
            if (page == RamPage)
            {
                first = fullPages * WordsPerPage;
                count = words - first;
            }
            else if (page >= 1 && page <= fullPages)
            {
                first = (page - 1) * WordsPerPage;
                count = WordsPerPage;
            }
            byte[] bytes = Enumerable.Repeat((byte)0xFF, 512).ToArray();
            for (int i = 0; i < count; i++)
            {
                ushort w = Word(first + i, k, temperature, pressure);
                int b = (i / 2) * 3;
                if (i % 2 == 0)
                {
                    bytes[b] = (byte)w;
                    bytes[b + 1] = (byte)((bytes[b + 1] & 0xF0) | (w >> 8));
                }
                else
                {
                    bytes[b + 1] = (byte)((bytes[b + 1] & 0x0F) | ((w & 0x0F) << 4));
                    bytes[b + 2] = (byte)(w >> 4);
                }
            }
            return bytes;
        }

        ushort[] Profile(string name)
        {
            string text = (string)tag.Element(name) ?? "";
            return text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(s => ushort.Parse(s, CultureInfo.InvariantCulture)).ToArray();
        }

        #endregion

        #region Calibration

        /// <summary>
        /// GetCalibration part: 0 configuration word (kind | version &lt;&lt; 8 | revision &lt;&lt; 16);
        /// 1 PitTag ID u64, PitTag CRC, temperature and battery shutdown counts u16, battery B0-B2;
        /// 2 pressure P1-P9; 3 temperature T1-T4 (floats; NaN = never written, sent as FF FF FF FF).
        /// </summary>
        public byte[] CalibrationPart(byte part)
        {
            XElement c = Calibration;
            List<byte> d = new List<byte>();
            switch (part)
            {
                case 0:
                    long word = Number(tag, "kind", 0) | (Number(tag, "version", 0) << 8) | (Number(tag, "revision", 0) << 16);
                    d.AddRange(BitConverter.GetBytes((uint)word));
                    break;
                case 1:
                    d.AddRange(BitConverter.GetBytes(ulong.Parse((string)c.Attribute("pitTagId") ?? "0", NumberStyles.HexNumber)));
                    d.Add((byte)Number(c, "pitTagCrc", 0, NumberStyles.HexNumber));
                    d.AddRange(BitConverter.GetBytes((ushort)Number(c, "tempShutdown", 0xFFFF)));
                    d.AddRange(BitConverter.GetBytes((ushort)Number(c, "battShutdown", 0xFFFF)));
                    AddFloats(d, c, "battery", 3);
                    break;
                case 2:
                    AddFloats(d, c, "pressure", 9);
                    break;
                case 3:
                    AddFloats(d, c, "temperature", 4);
                    break;
            }
            return d.ToArray();
        }

        /// <summary>
        /// SetCalibration: stores the part (layouts as CalibrationPart).
        /// </summary>
        public void SetCalibrationPart(byte part, byte[] d)
        {
            XElement c = Calibration;
            switch (part)
            {
                case 0:
                    uint word = BitConverter.ToUInt32(d, 0);
                    tag.SetAttributeValue("kind", word & 0xFF);
                    tag.SetAttributeValue("version", (word >> 8) & 0xFF);
                    tag.SetAttributeValue("revision", word >> 16);
                    break;
                case 1:
                    c.SetAttributeValue("pitTagId", BitConverter.ToUInt64(d, 0).ToString("X16"));
                    c.SetAttributeValue("pitTagCrc", d[8].ToString("X2"));
                    c.SetAttributeValue("tempShutdown", BitConverter.ToUInt16(d, 9));
                    c.SetAttributeValue("battShutdown", BitConverter.ToUInt16(d, 11));
                    SetFloats(c, "battery", d, 13, 3);
                    break;
                case 2:
                    SetFloats(c, "pressure", d, 0, 9);
                    break;
                case 3:
                    SetFloats(c, "temperature", d, 0, 4);
                    break;
            }
        }

        static void AddFloats(List<byte> d, XElement e, string name, int count)
        {
            string[] values = ((string)e.Attribute(name) ?? "").Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < count; i++)
            {
                float value = (i < values.Length) ? float.Parse(values[i], CultureInfo.InvariantCulture) : float.NaN;
                d.AddRange(float.IsNaN(value) ? new byte[] { 0xFF, 0xFF, 0xFF, 0xFF } : BitConverter.GetBytes(value));
            }
        }

        static void SetFloats(XElement e, string name, byte[] d, int offset, int count)
        {
            string[] values = new string[count];
            for (int i = 0; i < count; i++)
            {
                values[i] = BitConverter.ToSingle(d, offset + 4 * i).ToString("R", CultureInfo.InvariantCulture);
            }
            e.SetAttributeValue(name, string.Join(" ", values));
        }

        #endregion

        #region File values

        static long Number(XElement e, string name, long absent, NumberStyles style = NumberStyles.Integer)
        {
            XAttribute a = e.Attribute(name);
            return (a == null) ? absent : long.Parse(a.Value, style, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A date attribute (UTC, ISO 8601) as an epoch; absent = 0xFFFFFFFF (not set).
        /// </summary>
        static uint GetDate(XElement e, string name)
        {
            XAttribute a = e.Attribute(name);
            if (a == null)
            {
                return Unset;
            }
            return TagFile.Epoch(DateTime.Parse(a.Value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal));
        }

        static void SetDate(XElement e, string name, uint epoch)
        {
            e.SetAttributeValue(name, epoch == Unset ? null : TagFile.Date(epoch).ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture));
        }

        #endregion
    }
}
