// Stand-in for the 1-Wire API for .NET (OneWireAPI.dll): com.dalsemi.onewire.container.OneWireContainer41,
// the DS1922 Thermochron / DS1923 Hygrochron loggers (family 0x41) on the simulated bus, only the
// members the callers use. Channel 0 is temperature (C), channel 1 humidity (%RH, DS1923 only).
//
// readDevice gives a 32-byte buffer of this stand-in's own layout:
//   0x00-0x07 clock: Unix milliseconds, UTC (getClock, setClock; writeDevice sets the device clock)
//   0x08-0x0F temperature, C (double; last sample while a mission runs, else the last conversion)
//   0x10-0x13 device sample counter
//   0x14      configuration byte
// Mission results are read into the container by loadMissionResults, and the mission getters
// answer from that copy. Time stamps and offsets are .NET ticks (UTC); sample rates are seconds.
// The 8192-byte log memory is shared by the logged channels: one byte per sample at the coarse
// resolution, two at the fine one.
using System;
using System.Collections.Generic;
using com.dalsemi.onewire.adapter;

namespace com.dalsemi.onewire.container
{
    public class OneWireContainer41 : OneWireContainer
    {
        /// <summary>
        /// Stop Mission (with password) command, followed by 8 password bytes and 0xFF.
        /// </summary>
        public const byte STOP_MISSION_PW_COMMAND = 0x33;

        private const int Clock = 0x00;
        private const int Temperature = 0x08;
        private const int DeviceCounter = 0x10;
        private const int ConfigByte = 0x14;

        private byte config_;
        private Results results_;

        /// <summary>
        /// Mission results as loaded by loadMissionResults.
        /// </summary>
        private class Results
        {
            public bool[] Log;
            public int Rate;
            public long FirstTicks;
            public int Total;
            public int Stored;
            public bool RolledOver;
            public double[][] Values;

            public int Dropped
            {
                get { return Total - Stored; }
            }
        }

        internal OneWireContainer41(DSPortAdapter adapter, long address)
            : base(adapter, address)
        {
        }

        public override void setupContainer(DSPortAdapter adapter, long address)
        {
            base.setupContainer(adapter, address);
            lock (Bus.Sync)
            {
                config_ = Device.Config;
            }
            results_ = null;
        }

        /// <summary>
        /// 0x40 DS1922L, 0x60 DS1922T, 0x80 DS1922E, 0x20 DS1923.
        /// </summary>
        public byte DeviceConfigByte
        {
            get { return config_; }
        }

        public override string Name
        {
            get
            {
                switch (config_)
                {
                    case 0x20:
                        return "DS1923";
                    case 0x40:
                        return "DS1922L";
                    case 0x60:
                        return "DS1922T";
                    case 0x80:
                        return "DS1922E";
                    default:
                        return "DS1922";
                }
            }
        }

        public override string AlternateNames
        {
            get { return config_ == 0x20 ? "Hygrochron" : "Thermochron8K"; }
        }

        public override string Description
        {
            get
            {
                return config_ == 0x20
                    ? "Temperature and humidity logger: real-time clock, 8192 bytes of log memory, 8- or 16-bit samples, alarms, 512 bytes of user memory."
                    : "Temperature logger: real-time clock, 8192 8-bit or 4096 16-bit samples, alarms, 512 bytes of user memory.";
            }
        }

        internal override List<MemoryBank> Banks()
        {
            return new List<MemoryBank> { new UserMemoryBank(this, "User Data Memory") };
        }

        public bool MissionRunning
        {
            get
            {
                lock (Bus.Sync)
                {
                    Mission m = Device.Mission;
                    return m != null && m.Running;
                }
            }
        }

        public bool MissionRolloverEnabled
        {
            get
            {
                lock (Bus.Sync)
                {
                    Mission m = Device.Mission;
                    return m != null && m.Rollover;
                }
            }
        }

        /// <summary>
        /// 2 on the DS1923 (temperature, humidity), else 1.
        /// </summary>
        public int NumberMissionChannels
        {
            get
            {
                lock (Bus.Sync)
                {
                    return Device.ChannelCount;
                }
            }
        }

        public byte[] readDevice()
        {
            lock (Bus.Sync)
            {
                Logger d = Device;
                byte[] state = new byte[32];
                Put(state, Clock, (long)(d.DeviceNow - Logger.Epoch).TotalMilliseconds);
                LogView view = d.View();
                Mission m = d.Mission;
                double temperature = d.LastTemperature;
                if (m != null && m.Running && m.Log[0] && view.Stored > 0)
                {
                    temperature = d.Logged(view, 0, view.Stored - 1);
                }
                Put(state, Temperature, BitConverter.DoubleToInt64Bits(temperature));
                Array.Copy(BitConverter.GetBytes((int)Math.Min(d.DeviceSamples + view.Total, int.MaxValue)), 0, state, DeviceCounter, 4);
                state[ConfigByte] = d.Config;
                return state;
            }
        }

        /// <summary>
        /// Sets the device clock from the buffer.
        /// </summary>
        public void writeDevice(byte[] state)
        {
            lock (Bus.Sync)
            {
                Device.SetClock(Logger.Epoch.AddMilliseconds(BitConverter.ToInt64(state, Clock)), true);
                Bus.Save();
            }
        }

        public long getClock(byte[] state)
        {
            return BitConverter.ToInt64(state, Clock);
        }

        public void setClock(long time, byte[] state)
        {
            Put(state, Clock, time);
        }

        /// <summary>
        /// Empties the mission results (user memory stays).
        /// </summary>
        public void clearMemory()
        {
            clearMissionResults();
        }

        public void clearMissionResults()
        {
            lock (Bus.Sync)
            {
                Device.ClearMission();
                results_ = null;
                Bus.Save();
            }
        }

        public void stopMission()
        {
            lock (Bus.Sync)
            {
                Device.StopMission();
                Bus.Save();
            }
        }

        /// <summary>
        /// Resolutions the channel supports, coarse first: temperature {0.5, 0.0625} C,
        /// humidity {0.6, 0.04} %RH.
        /// </summary>
        public double[] getMissionResolutions(int channel)
        {
            lock (Bus.Sync)
            {
                return Device.Resolutions(channel);
            }
        }

        public void setMissionResolution(int channel, double resolution)
        {
            lock (Bus.Sync)
            {
                Device.Channels[channel].Resolution = resolution;
                Bus.Save();
            }
        }

        /// <summary>
        /// type 0 = low alarm, 1 = high alarm.
        /// </summary>
        public void setMissionAlarm(int channel, int type, double value)
        {
            lock (Bus.Sync)
            {
                Channel c = Device.Channels[channel];
                if (type == 0)
                {
                    c.LowAlarm = value;
                }
                else
                {
                    c.HighAlarm = value;
                }
                Bus.Save();
            }
        }

        public void setMissionAlarmEnable(int channel, int type, bool enable)
        {
            lock (Bus.Sync)
            {
                Channel c = Device.Channels[channel];
                if (type == 0)
                {
                    c.LowAlarmEnabled = enable;
                }
                else
                {
                    c.HighAlarmEnabled = enable;
                }
                Bus.Save();
            }
        }

        /// <summary>
        /// When set, the next mission logs from the first sample at which the temperature is
        /// beyond an enabled alarm limit (with no limit enabled it waits for ever).
        /// </summary>
        public void setStartUponTemperatureAlarmEnable(bool enable)
        {
            lock (Bus.Sync)
            {
                Device.StartUponAlarm = enable;
                Bus.Save();
            }
        }

        /// <summary>
        /// Ends any mission and starts a new one: a sample every rateSeconds, the first after
        /// delayMinutes; channels[i] tells whether channel i is logged (entries beyond the
        /// device's channels are ignored); syncClock sets the device clock to the PC clock first.
        /// The channel resolutions and the start-upon-alarm setting in force are used.
        /// </summary>
        public void startNewMission(int rateSeconds, int delayMinutes, bool rollover, bool syncClock, bool[] channels)
        {
            lock (Bus.Sync)
            {
                if (rateSeconds < 1)
                {
                    throw new OneWireException("Sample rate must be at least 1 second.");
                }
                Logger d = Device;
                if (syncClock)
                {
                    d.SetClock(DateTime.UtcNow, true);
                }
                d.ClearMission();
                DateTime now = d.DeviceNow;
                Mission m = new Mission
                {
                    Start = new DateTime(now.Ticks - now.Ticks % TimeSpan.TicksPerSecond, DateTimeKind.Utc).AddMinutes(Math.Max(0, delayMinutes)),
                    Rate = rateSeconds,
                    Rollover = rollover,
                    StartUponAlarm = d.StartUponAlarm,
                    Log = new bool[d.ChannelCount],
                    Resolution = new double[d.ChannelCount],
                };
                for (int ch = 0; ch < m.Log.Length; ch++)
                {
                    m.Log[ch] = ch < channels.Length && channels[ch];
                    m.Resolution[ch] = d.Channels[ch].Resolution;
                }
                d.Mission = m;
                results_ = null;
                Bus.Save();
            }
        }

        /// <summary>
        /// Reads the mission results from the device into this container.
        /// </summary>
        public void loadMissionResults()
        {
            lock (Bus.Sync)
            {
                Logger d = Device;
                Mission m = d.Mission;
                LogView view = d.View();
                Results r = new Results { Log = new bool[d.ChannelCount], Values = new double[d.ChannelCount][] };
                for (int ch = 0; ch < r.Values.Length; ch++)
                {
                    r.Values[ch] = new double[0];
                }
                if (m != null)
                {
                    r.Log = (bool[])m.Log.Clone();
                    r.Rate = m.Rate;
                    r.FirstTicks = view.First.Ticks;
                    r.Total = view.Total;
                    r.Stored = view.Stored;
                    r.RolledOver = view.Dropped > 0;
                    for (int ch = 0; ch < r.Log.Length; ch++)
                    {
                        if (r.Log[ch])
                        {
                            r.Values[ch] = new double[view.Stored];
                            for (int k = 0; k < view.Stored; k++)
                            {
                                r.Values[ch][k] = d.Logged(view, ch, k);
                            }
                        }
                    }
                }
                results_ = r;
            }
        }

        public bool isMissionLoaded()
        {
            return results_ != null;
        }

        private Results Loaded
        {
            get
            {
                if (results_ == null)
                {
                    throw new OneWireException("Mission results have not been loaded (call loadMissionResults).");
                }
                return results_;
            }
        }

        public bool getMissionChannelEnable(int channel)
        {
            Results r = Loaded;
            return channel < r.Log.Length && r.Log[channel];
        }

        /// <summary>
        /// Seconds between samples.
        /// </summary>
        public int getMissionSampleRate(int channel)
        {
            return Loaded.Rate;
        }

        /// <summary>
        /// Samples kept on the channel.
        /// </summary>
        public int getMissionSampleCount(int channel)
        {
            return getMissionChannelEnable(channel) ? Loaded.Stored : 0;
        }

        /// <summary>
        /// Samples taken on the channel, counting those a rollover overwrote.
        /// </summary>
        public int getMissionSampleCountTotal(int channel)
        {
            return getMissionChannelEnable(channel) ? Loaded.Total : 0;
        }

        /// <summary>
        /// Kept sample i (0 = oldest kept) of the channel: C or %RH.
        /// </summary>
        public double getMissionSample(int channel, int i)
        {
            return Loaded.Values[channel][i];
        }

        public bool hasMissionRolloverOccurred()
        {
            return Loaded.RolledOver;
        }

        /// <summary>
        /// Time of the mission's first sample, .NET ticks UTC (0 when there is no mission).
        /// </summary>
        public long getMissionTimeStamp(int channel)
        {
            return Loaded.FirstTicks;
        }

        /// <summary>
        /// Time of kept sample i, .NET ticks UTC.
        /// </summary>
        public long getMissionSampleTimeStamp(int channel, int i)
        {
            Results r = Loaded;
            return r.FirstTicks + (r.Dropped + (long)i) * r.Rate * TimeSpan.TicksPerSecond;
        }

        /// <summary>
        /// Ticks from the mission time stamp to the oldest kept sample (non-zero after a rollover).
        /// </summary>
        public long getFirstSampleOffset(int channel)
        {
            Results r = Loaded;
            return (long)r.Dropped * r.Rate * TimeSpan.TicksPerSecond;
        }

        public int getDeviceSampleCount(byte[] state)
        {
            return BitConverter.ToInt32(state, DeviceCounter);
        }

        /// <summary>
        /// Measures the temperature now (fine resolution), into the device and the buffer.
        /// </summary>
        public void doTemperatureConvert(byte[] state)
        {
            lock (Bus.Sync)
            {
                Logger d = Device;
                d.LastTemperature = d.Sample(0, d.DeviceNow, d.Resolutions(0)[1]);
                Put(state, Temperature, BitConverter.DoubleToInt64Bits(d.LastTemperature));
                Bus.Save();
            }
        }

        /// <summary>
        /// Temperature in the buffer, C.
        /// </summary>
        public double getTemperature(byte[] state)
        {
            return BitConverter.ToDouble(state, Temperature);
        }

        private static void Put(byte[] state, int at, long value)
        {
            Array.Copy(BitConverter.GetBytes(value), 0, state, at, 8);
        }
    }
}
