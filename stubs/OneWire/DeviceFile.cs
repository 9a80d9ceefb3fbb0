// Stand-in for the 1-Wire API for .NET (OneWireAPI.dll, namespaces com.dalsemi.onewire.*).
// This file holds the simulated bus: the iButton loggers listed in the device file named by the
// environment variable ONEWIRE_DEVICES, with their clocks, settings, missions and notes. The file
// is read when first needed, read again whenever something else rewrites it, and written back
// after every call that changes a logger, so a mission started in one run is still running in
// the next. Sample values are never stored: a mission log is worked out, when read, from the
// mission settings, the logger's clock and the values the device file says the logger measures.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace com.dalsemi.onewire
{
    /// <summary>
    /// The loggers of one device file. One instance per process and file; every access goes
    /// through the lock Sync, so the UI thread and background workers see whole operations.
    /// </summary>
    internal class Bus
    {
        public const string PathVariable = "ONEWIRE_DEVICES";

        public static readonly object Sync = new object();

        private const string Header =
            " Device file of the 1-Wire API stand-in (stubs/OneWire, assembly OneWireAPI). It stands in for the\n" +
            "     1-Wire adapter and the iButton loggers on its bus; the stand-in reads it from the path in the\n" +
            "     environment variable ONEWIRE_DEVICES and writes the loggers' state back after every change.\n" +
            "     Logger: address = 64-bit ROM id in hex (family code in the low byte: 21 = DS1921, 41 = DS1922/DS1923);\n" +
            "       config (family 41 only, hex) = 40 DS1922L, 60 DS1922T, 80 DS1922E, 20 DS1923 (temperature + humidity);\n" +
            "       clockOffsetMs = logger clock minus real UTC clock; clockStopped = frozen logger time (clock not running);\n" +
            "       deviceSamples = samples of earlier missions; lastTemperature = last forced conversion (C);\n" +
            "       startUponAlarm = start the next mission at the first temperature alarm (family 41).\n" +
            "     Temperature / Humidity: values the logger measures (C / %RH), spread evenly over cycleMinutes\n" +
            "       (cycles counted from 1970-01-01 UTC), linearly interpolated, repeated.\n" +
            "     Registers (DS1921): control register (hex; 08 = rollover), startDelay (minutes),\n" +
            "       clockAlarm (seconds minutes hours day frequency, hex).\n" +
            "     Channel: 0 = temperature, 1 = humidity; resolution and alarm limits/enables.\n" +
            "     Mission: start = logger time of the first sample (UTC), rateSeconds, rollover, startUponAlarm,\n" +
            "       stopped = logger time it was stopped (absent while running); Log = a logged channel and its resolution.\n" +
            "     Memory: user memory (512 bytes; notes are 7 slots of 32 bytes), hex, trailing zero bytes left out. ";

        private static Bus current_;

        private readonly string path_;
        private DateTime loadedWriteTime_;
        private List<Logger> loggers_ = new List<Logger>();

        private Bus(string path)
        {
            path_ = path;
        }

        /// <summary>
        /// The bus of the device file named by ONEWIRE_DEVICES. No variable or no file means no
        /// adapter, reported as a OneWireException as the real library does.
        /// </summary>
        public static Bus Open()
        {
            string path = Environment.GetEnvironmentVariable(PathVariable);
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                throw new OneWireException("No 1-Wire adapter found (the environment variable " + PathVariable
                    + " names no device file).");
            }
            path = Path.GetFullPath(path);
            lock (Sync)
            {
                if (current_ == null || current_.path_ != path)
                {
                    current_ = new Bus(path);
                }
                current_.Refresh();
                return current_;
            }
        }

        public List<Logger> Loggers
        {
            get
            {
                Refresh();
                return loggers_;
            }
        }

        /// <summary>
        /// The logger with this ROM id; one that is no longer in the file is a device gone from
        /// the bus.
        /// </summary>
        public Logger Find(long address)
        {
            foreach (Logger logger in Loggers)
            {
                if (logger.Address == address)
                {
                    return logger;
                }
            }
            throw new OneWireException("Device " + address.ToString("X16") + " not present on the 1-Wire bus.");
        }

        /// <summary>
        /// Reads the file again when it changed since it was last read or written here. A file
        /// that went away leaves the loggers as they are; the next save writes it again.
        /// </summary>
        private void Refresh()
        {
            if (!File.Exists(path_))
            {
                return;
            }
            DateTime writeTime = File.GetLastWriteTimeUtc(path_);
            if (writeTime == loadedWriteTime_)
            {
                return;
            }
            XDocument doc = XDocument.Load(path_);
            loggers_ = doc.Root.Elements("Logger").Select(Logger.FromXml).ToList();
            loadedWriteTime_ = writeTime;
        }

        public void Save()
        {
            XDocument doc = new XDocument(
                new XComment(Header),
                new XElement("OneWireDevices", loggers_.Select(l => l.ToXml())));
            doc.Save(path_);
            loadedWriteTime_ = File.GetLastWriteTimeUtc(path_);
        }
    }

    /// <summary>
    /// Settings of one mission channel: 0 = temperature, 1 = humidity.
    /// </summary>
    internal class Channel
    {
        public double Resolution;
        public double LowAlarm;
        public double HighAlarm;
        public bool LowAlarmEnabled;
        public bool HighAlarmEnabled;
    }

    /// <summary>
    /// A mission as started: times are logger-clock times in UTC.
    /// </summary>
    internal class Mission
    {
        public DateTime Start;          // first sample, after the start delay
        public int Rate;                // seconds between samples
        public bool Rollover;
        public bool StartUponAlarm;
        public bool[] Log;              // per channel
        public double[] Resolution;     // per channel
        public DateTime? Stopped;       // null while running

        public bool Running
        {
            get { return Stopped == null; }
        }
    }

    /// <summary>
    /// What a mission's log holds at a given moment.
    /// </summary>
    internal class LogView
    {
        public DateTime First;          // time of the first sample taken
        public int Total;               // samples taken
        public int Stored;              // samples kept (the newest ones after a rollover)
        public int Capacity;

        public int Dropped
        {
            get { return Total - Stored; }
        }
    }

    /// <summary>
    /// One logger: DS1921 (family 0x21) or DS1922/DS1923 (family 0x41).
    /// </summary>
    internal class Logger
    {
        public const int MemorySize = 512;
        public static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public long Address;
        public byte Config;
        public double[] Temperatures;
        public double TemperatureCycle = 1440;
        public double[] Humidities;
        public double HumidityCycle = 1440;
        public long ClockOffsetMs;
        public DateTime? ClockStopped;
        public byte Control;
        public int StartDelay;
        public byte[] ClockAlarm = new byte[5];
        public Channel[] Channels;
        public bool StartUponAlarm;
        public Mission Mission;
        public long DeviceSamples;
        public double LastTemperature = double.NaN;
        public byte[] Memory = new byte[MemorySize];

        public int Family
        {
            get { return (int)(Address & 0xFF); }
        }

        public int ChannelCount
        {
            get { return Family == 0x41 && Config == 0x20 ? 2 : 1; }
        }

        /// <summary>
        /// Resolutions a channel supports, coarse first (callers take [0] as low and [1] as high).
        /// </summary>
        public double[] Resolutions(int channel)
        {
            if (Family == 0x21)
            {
                return new double[] { 0.5 };
            }
            return channel == 0 ? new double[] { 0.5, 0.0625 } : new double[] { 0.6, 0.04 };
        }

        private void Range(int channel, out double low, out double high)
        {
            low = -40;
            high = 85;
            if (channel == 1)
            {
                low = 0;
                high = 100;
            }
            else if (Family == 0x41 && Config == 0x20)
            {
                low = -20;
            }
            else if (Family == 0x41 && Config == 0x60)
            {
                low = 0;
                high = 125;
            }
            else if (Family == 0x41 && Config == 0x80)
            {
                high = 125;
            }
        }

        public DateTime DeviceNow
        {
            get { return ClockStopped ?? DateTime.UtcNow.AddMilliseconds(ClockOffsetMs); }
        }

        /// <summary>
        /// Sets the logger clock; a clock that does not run stays at the time written.
        /// </summary>
        public void SetClock(DateTime deviceTime, bool run)
        {
            if (run)
            {
                ClockOffsetMs = (long)(deviceTime - DateTime.UtcNow).TotalMilliseconds;
                ClockStopped = null;
            }
            else
            {
                ClockStopped = deviceTime;
            }
        }

        /// <summary>
        /// What the channel measures at a logger-clock time, from the device file's values,
        /// rounded to the resolution and held within the sensor's range.
        /// </summary>
        public double Sample(int channel, DateTime deviceTime, double resolution)
        {
            double[] values = channel == 0 ? Temperatures : Humidities;
            double cycle = (channel == 0 ? TemperatureCycle : HumidityCycle) * 60.0;
            if (values == null || values.Length == 0)
            {
                throw new OneWireException("The device file gives no " + (channel == 0 ? "temperature" : "humidity")
                    + " values for " + Address.ToString("X16") + ".");
            }
            double seconds = (deviceTime.AddMilliseconds(-ClockOffsetMs) - Epoch).TotalSeconds;
            double phase = (((seconds % cycle) + cycle) % cycle) / cycle * values.Length;
            int i = Math.Min((int)Math.Floor(phase), values.Length - 1);
            double value = values[i] + (values[(i + 1) % values.Length] - values[i]) * (phase - i);
            double low, high;
            Range(channel, out low, out high);
            value = Math.Max(low, Math.Min(high, value));
            return Math.Round(Math.Round(value / resolution) * resolution, 4);
        }

        /// <summary>
        /// Samples a mission can keep: 2048 on the DS1921; on the DS1922/DS1923, 8192 bytes
        /// shared by the logged channels, one byte per sample at the coarse resolution and two at
        /// the fine one (8192 / 4096 samples with one channel, half that with two).
        /// </summary>
        public int Capacity(Mission mission)
        {
            if (Family == 0x21)
            {
                return 2048;
            }
            int bytes = 0;
            for (int ch = 0; ch < mission.Log.Length; ch++)
            {
                if (mission.Log[ch])
                {
                    bytes += mission.Resolution[ch] < Resolutions(ch)[0] ? 2 : 1;
                }
            }
            return bytes == 0 ? 0 : 8192 / bytes;
        }

        /// <summary>
        /// The log of the current mission as it stands now: one sample per sample period since
        /// the first sample, up to the capacity; with rollover the newest ones are kept.
        /// </summary>
        public LogView View()
        {
            LogView view = new LogView();
            Mission m = Mission;
            if (m == null)
            {
                return view;
            }
            DateTime end = m.Stopped ?? DeviceNow;
            view.First = m.Start;
            view.Capacity = Capacity(m);
            if (view.Capacity == 0)
            {
                return view;
            }
            if (m.StartUponAlarm)
            {
                // Logging begins with the first sample time at which the temperature is beyond
                // an enabled alarm limit; until then the mission waits.
                Channel c = Channels[0];
                double resolution = m.Log[0] ? m.Resolution[0] : Resolutions(0)[0];
                DateTime? found = null;
                if (c.LowAlarmEnabled || c.HighAlarmEnabled)
                {
                    for (DateTime t = m.Start; t <= end; t = t.AddSeconds(m.Rate))
                    {
                        double x = Sample(0, t, resolution);
                        if ((c.HighAlarmEnabled && x > c.HighAlarm) || (c.LowAlarmEnabled && x < c.LowAlarm))
                        {
                            found = t;
                            break;
                        }
                    }
                }
                if (found == null)
                {
                    return view;
                }
                view.First = found.Value;
            }
            if (end >= view.First)
            {
                long n = (long)Math.Floor((end - view.First).TotalSeconds / m.Rate) + 1;
                if (!m.Rollover)
                {
                    n = Math.Min(n, view.Capacity);
                }
                view.Total = (int)Math.Min(n, 0xFFFFFF);
            }
            view.Stored = Math.Min(view.Total, view.Capacity);
            return view;
        }

        /// <summary>
        /// Sample k of the kept ones (0 = oldest kept) on a channel.
        /// </summary>
        public double Logged(LogView view, int channel, int k)
        {
            return Sample(channel, view.First.AddSeconds((double)(view.Dropped + k) * Mission.Rate), Mission.Resolution[channel]);
        }

        public void StopMission()
        {
            if (Mission != null && Mission.Running)
            {
                Mission.Stopped = DeviceNow;
            }
        }

        /// <summary>
        /// Empties the mission results; their samples go to the device sample counter.
        /// </summary>
        public void ClearMission()
        {
            DeviceSamples += View().Total;
            Mission = null;
        }

        public static Logger FromXml(XElement e)
        {
            Logger d = new Logger();
            d.Address = (long)ulong.Parse((string)e.Attribute("address"), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            d.Config = Hex((string)e.Attribute("config") ?? "0");
            d.ClockOffsetMs = (long?)e.Attribute("clockOffsetMs") ?? 0;
            d.ClockStopped = Time((string)e.Attribute("clockStopped"));
            d.DeviceSamples = (long?)e.Attribute("deviceSamples") ?? 0;
            d.LastTemperature = (double?)e.Attribute("lastTemperature") ?? double.NaN;
            d.StartUponAlarm = (bool?)e.Attribute("startUponAlarm") ?? false;

            XElement t = e.Element("Temperature");
            if (t != null)
            {
                d.Temperatures = Numbers(t.Value);
                d.TemperatureCycle = (double?)t.Attribute("cycleMinutes") ?? 1440;
            }
            XElement h = e.Element("Humidity");
            if (h != null)
            {
                d.Humidities = Numbers(h.Value);
                d.HumidityCycle = (double?)h.Attribute("cycleMinutes") ?? 1440;
            }

            XElement r = e.Element("Registers");
            if (r != null)
            {
                d.Control = Hex((string)r.Attribute("control") ?? "0");
                d.StartDelay = (int?)r.Attribute("startDelay") ?? 0;
                string[] alarm = ((string)r.Attribute("clockAlarm") ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < alarm.Length && i < d.ClockAlarm.Length; i++)
                {
                    d.ClockAlarm[i] = Hex(alarm[i]);
                }
            }

            d.Channels = new Channel[d.ChannelCount];
            for (int ch = 0; ch < d.Channels.Length; ch++)
            {
                double low, high;
                d.Range(ch, out low, out high);
                d.Channels[ch] = new Channel { Resolution = d.Resolutions(ch)[0], LowAlarm = low, HighAlarm = high };
            }
            foreach (XElement c in e.Elements("Channel"))
            {
                int ch = (int)c.Attribute("index");
                if (ch < d.Channels.Length)
                {
                    Channel s = d.Channels[ch];
                    s.Resolution = (double?)c.Attribute("resolution") ?? s.Resolution;
                    s.LowAlarm = (double?)c.Attribute("lowAlarm") ?? s.LowAlarm;
                    s.HighAlarm = (double?)c.Attribute("highAlarm") ?? s.HighAlarm;
                    s.LowAlarmEnabled = (bool?)c.Attribute("lowAlarmEnabled") ?? false;
                    s.HighAlarmEnabled = (bool?)c.Attribute("highAlarmEnabled") ?? false;
                }
            }

            XElement m = e.Element("Mission");
            if (m != null)
            {
                Mission mission = new Mission
                {
                    Start = Time((string)m.Attribute("start")).Value,
                    Rate = (int)m.Attribute("rateSeconds"),
                    Rollover = (bool?)m.Attribute("rollover") ?? false,
                    StartUponAlarm = (bool?)m.Attribute("startUponAlarm") ?? false,
                    Stopped = Time((string)m.Attribute("stopped")),
                    Log = new bool[d.ChannelCount],
                    Resolution = new double[d.ChannelCount],
                };
                foreach (XElement l in m.Elements("Log"))
                {
                    int ch = (int)l.Attribute("channel");
                    if (ch < mission.Log.Length)
                    {
                        mission.Log[ch] = true;
                        mission.Resolution[ch] = (double?)l.Attribute("resolution") ?? d.Resolutions(ch)[0];
                    }
                }
                d.Mission = mission;
            }

            string memory = ((string)e.Element("Memory") ?? "").Trim();
            for (int i = 0; i + 1 < memory.Length && i / 2 < MemorySize; i += 2)
            {
                d.Memory[i / 2] = Hex(memory.Substring(i, 2));
            }
            return d;
        }

        public XElement ToXml()
        {
            XElement e = new XElement("Logger", new XAttribute("address", Address.ToString("X16")));
            if (Family == 0x41)
            {
                e.Add(new XAttribute("config", Config.ToString("X2")));
            }
            e.Add(new XAttribute("clockOffsetMs", ClockOffsetMs));
            if (ClockStopped != null)
            {
                e.Add(new XAttribute("clockStopped", Text(ClockStopped.Value)));
            }
            e.Add(new XAttribute("deviceSamples", DeviceSamples));
            if (!double.IsNaN(LastTemperature))
            {
                e.Add(new XAttribute("lastTemperature", LastTemperature));
            }
            if (Family == 0x41)
            {
                e.Add(new XAttribute("startUponAlarm", StartUponAlarm));
            }
            if (Temperatures != null)
            {
                e.Add(new XElement("Temperature", new XAttribute("cycleMinutes", TemperatureCycle), Text(Temperatures)));
            }
            if (Humidities != null)
            {
                e.Add(new XElement("Humidity", new XAttribute("cycleMinutes", HumidityCycle), Text(Humidities)));
            }
            if (Family == 0x21)
            {
                e.Add(new XElement("Registers",
                    new XAttribute("control", Control.ToString("X2")),
                    new XAttribute("startDelay", StartDelay),
                    new XAttribute("clockAlarm", string.Join(" ", ClockAlarm.Select(b => b.ToString("X2"))))));
            }
            for (int ch = 0; ch < Channels.Length; ch++)
            {
                Channel c = Channels[ch];
                e.Add(new XElement("Channel",
                    new XAttribute("index", ch),
                    new XAttribute("resolution", c.Resolution),
                    new XAttribute("lowAlarm", c.LowAlarm),
                    new XAttribute("highAlarm", c.HighAlarm),
                    new XAttribute("lowAlarmEnabled", c.LowAlarmEnabled),
                    new XAttribute("highAlarmEnabled", c.HighAlarmEnabled)));
            }
            if (Mission != null)
            {
                XElement m = new XElement("Mission",
                    new XAttribute("start", Text(Mission.Start)),
                    new XAttribute("rateSeconds", Mission.Rate),
                    new XAttribute("rollover", Mission.Rollover),
                    new XAttribute("startUponAlarm", Mission.StartUponAlarm));
                if (Mission.Stopped != null)
                {
                    m.Add(new XAttribute("stopped", Text(Mission.Stopped.Value)));
                }
                for (int ch = 0; ch < Mission.Log.Length; ch++)
                {
                    if (Mission.Log[ch])
                    {
                        m.Add(new XElement("Log", new XAttribute("channel", ch), new XAttribute("resolution", Mission.Resolution[ch])));
                    }
                }
                e.Add(m);
            }
            int used = MemorySize;
            while (used > 0 && Memory[used - 1] == 0)
            {
                used--;
            }
            if (used > 0)
            {
                e.Add(new XElement("Memory", string.Concat(Memory.Take(used).Select(b => b.ToString("X2")))));
            }
            return e;
        }

        private static byte Hex(string text)
        {
            return byte.Parse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }

        private static double[] Numbers(string text)
        {
            return text.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
        }

        private static string Text(double[] values)
        {
            return string.Join(" ", values.Select(v => v.ToString("R", CultureInfo.InvariantCulture)));
        }

        private static DateTime? Time(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
        }

        private static string Text(DateTime time)
        {
            return time.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", CultureInfo.InvariantCulture);
        }
    }
}
