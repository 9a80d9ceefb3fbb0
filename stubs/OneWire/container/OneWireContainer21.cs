// Stand-in for the 1-Wire API for .NET (OneWireAPI.dll): com.dalsemi.onewire.container.OneWireContainer21,
// the DS1921 Thermochron logger (family 0x21) on the simulated bus, only the members the callers use.
//
// readDevice gives a 32-byte image of the register page 0x200-0x21F; a register address is
// read as its low five bits (0x20E -> byte 14). Layout of this stand-in:
//   0x00-0x05 clock, Unix milliseconds UTC, little-endian   0x12-0x13 mission start delay, minutes
//   0x07-0x0A clock alarm: seconds, minutes, hours, day      0x14 status: 0x20 mission running,
//   0x0B low / 0x0C high temperature alarm (encoded)              0x40 memory cleared (no mission)
//   0x0D sample rate, minutes                                0x15-0x19 mission time stamp: minute,
//   0x0E control: 0x08 rollover, 0x80 clock stopped                hour, day, month, year - 2000 (UTC)
//   0x0F clock alarm frequency                               0x1A-0x1C mission samples counter
//   0x10 seconds from the time stamp to the first sample     0x1D-0x1F device samples counter
//   0x11 temperature (encoded; last sample while a mission runs, else the last conversion)
// Temperatures are encoded as byte = (T + 40) * 2, so T = byte / 2 - 40 (0.5 C steps, -40..+85 C).
// The log holds up to 2048 samples.
using System;
using System.Collections.Generic;
using com.dalsemi.onewire.adapter;

namespace com.dalsemi.onewire.container
{
    public class OneWireContainer21 : OneWireContainer
    {
        private const int Clock = 0x00;
        private const int ClockAlarm = 0x07;
        private const int LowAlarm = 0x0B;
        private const int HighAlarm = 0x0C;
        private const int SampleRate = 0x0D;
        private const int Control = 0x0E;
        private const int ClockAlarmFrequency = 0x0F;
        private const int FirstOffset = 0x10;
        private const int Temperature = 0x11;
        private const int StartDelay = 0x12;
        private const int Status = 0x14;
        private const int TimeStamp = 0x15;
        private const int MissionCounter = 0x1A;
        private const int DeviceCounter = 0x1D;

        private const byte ControlRollover = 0x08;
        private const byte ControlClockStopped = 0x80;
        private const byte StatusRunning = 0x20;
        private const byte StatusCleared = 0x40;

        internal OneWireContainer21(DSPortAdapter adapter, long address)
            : base(adapter, address)
        {
        }

        public override string Name
        {
            get { return "DS1921"; }
        }

        public override string AlternateNames
        {
            get { return "Thermochron"; }
        }

        public override string Description
        {
            get { return "Temperature logger: real-time clock, 2048 samples of 0.5 C from -40 to +85 C, temperature and clock alarms, 512 bytes of user memory."; }
        }

        internal override List<MemoryBank> Banks()
        {
            return new List<MemoryBank> { new UserMemoryBank(this, "Main Memory") };
        }

        /// <summary>
        /// The register page as it stands now (layout at the top of this file).
        /// </summary>
        public byte[] readDevice()
        {
            lock (Bus.Sync)
            {
                Logger d = Device;
                byte[] state = new byte[32];
                Put(state, Clock, 6, (long)(d.DeviceNow - Logger.Epoch).TotalMilliseconds);
                Array.Copy(d.ClockAlarm, 0, state, ClockAlarm, 4);
                state[ClockAlarmFrequency] = d.ClockAlarm[4];
                state[LowAlarm] = Encode(d.Channels[0].LowAlarm);
                state[HighAlarm] = Encode(d.Channels[0].HighAlarm);
                state[Control] = (byte)(d.Control | (d.ClockStopped != null ? ControlClockStopped : 0));
                Put(state, StartDelay, 2, d.StartDelay);

                LogView view = d.View();
                Mission m = d.Mission;
                if (m == null)
                {
                    state[Status] |= StatusCleared;
                }
                else
                {
                    state[SampleRate] = (byte)(m.Rate / 60);
                    if (m.Running)
                    {
                        state[Status] |= StatusRunning;
                    }
                    state[TimeStamp] = (byte)view.First.Minute;
                    state[TimeStamp + 1] = (byte)view.First.Hour;
                    state[TimeStamp + 2] = (byte)view.First.Day;
                    state[TimeStamp + 3] = (byte)view.First.Month;
                    state[TimeStamp + 4] = (byte)(view.First.Year - 2000);
                    state[FirstOffset] = (byte)view.First.Second;
                }
                if (m != null && m.Running && view.Stored > 0)
                {
                    state[Temperature] = Encode(d.Logged(view, 0, view.Stored - 1));
                }
                else if (!double.IsNaN(d.LastTemperature))
                {
                    state[Temperature] = Encode(d.LastTemperature);
                }
                Put(state, MissionCounter, 3, view.Total);
                Put(state, DeviceCounter, 3, Math.Min(d.DeviceSamples + view.Total, 0xFFFFFF));
                return state;
            }
        }

        /// <summary>
        /// Writes the clock (running or not), clock alarm, temperature alarms, control register
        /// and start delay of the buffer to the device.
        /// </summary>
        public void writeDevice(byte[] state)
        {
            lock (Bus.Sync)
            {
                Logger d = Device;
                d.SetClock(Logger.Epoch.AddMilliseconds(Get(state, Clock, 6)), (state[Control] & ControlClockStopped) == 0);
                Array.Copy(state, ClockAlarm, d.ClockAlarm, 0, 4);
                d.ClockAlarm[4] = state[ClockAlarmFrequency];
                d.Channels[0].LowAlarm = decodeTemperature(state[LowAlarm]);
                d.Channels[0].HighAlarm = decodeTemperature(state[HighAlarm]);
                d.Control = (byte)(state[Control] & ~ControlClockStopped);
                d.StartDelay = (int)Get(state, StartDelay, 2);
                Bus.Save();
            }
        }

        /// <summary>
        /// Empties the mission results (log, time stamp, mission counter); user memory stays.
        /// </summary>
        public void clearMemory()
        {
            lock (Bus.Sync)
            {
                Device.ClearMission();
                Bus.Save();
            }
        }

        public void disableMission()
        {
            lock (Bus.Sync)
            {
                Device.StopMission();
                Bus.Save();
            }
        }

        /// <summary>
        /// Starts a mission sampling every rateMinutes (1-255) after the start delay written
        /// with writeDevice; rollover follows the control register.
        /// </summary>
        public void enableMission(int rateMinutes)
        {
            lock (Bus.Sync)
            {
                if (rateMinutes < 1 || rateMinutes > 255)
                {
                    throw new OneWireException("DS1921 sample rate must be 1 to 255 minutes.");
                }
                Logger d = Device;
                d.ClearMission();
                DateTime now = d.DeviceNow;
                d.Mission = new Mission
                {
                    Start = new DateTime(now.Ticks - now.Ticks % TimeSpan.TicksPerSecond, DateTimeKind.Utc).AddMinutes(d.StartDelay),
                    Rate = rateMinutes * 60,
                    Rollover = (d.Control & ControlRollover) != 0,
                    Log = new bool[] { true },
                    Resolution = new double[] { 0.5 },
                };
                Bus.Save();
            }
        }

        /// <summary>
        /// Sets or clears the bits of mask in the register (0x200-0x21F) of the buffer.
        /// </summary>
        public void setFlag(int register, byte mask, bool value, byte[] state)
        {
            if (value)
            {
                state[register & 0x1F] |= mask;
            }
            else
            {
                state[register & 0x1F] &= (byte)~mask;
            }
        }

        public bool getFlag(int register, byte mask, byte[] state)
        {
            return (state[register & 0x1F] & mask) != 0;
        }

        /// <summary>
        /// The flag as the device has it now.
        /// </summary>
        public bool getFlag(int register, byte mask)
        {
            return getFlag(register, mask, readDevice());
        }

        /// <summary>
        /// type 2 = high alarm, 4 = low alarm; degrees C.
        /// </summary>
        public void setTemperatureAlarm(int type, double value, byte[] state)
        {
            if (type == 2)
            {
                state[HighAlarm] = Encode(value);
            }
            else if (type == 4)
            {
                state[LowAlarm] = Encode(value);
            }
            else
            {
                throw new ArgumentException("Alarm type must be 2 (high) or 4 (low).");
            }
        }

        public void setClockAlarm(int hours, int minutes, int seconds, int day, int frequency, byte[] state)
        {
            state[ClockAlarm] = (byte)seconds;
            state[ClockAlarm + 1] = (byte)minutes;
            state[ClockAlarm + 2] = (byte)hours;
            state[ClockAlarm + 3] = (byte)day;
            state[ClockAlarmFrequency] = (byte)frequency;
        }

        /// <summary>
        /// Clock in Unix milliseconds, UTC.
        /// </summary>
        public void setClock(long time, byte[] state)
        {
            Put(state, Clock, 6, time);
        }

        public void setMissionStartDelay(int minutes, byte[] state)
        {
            Put(state, StartDelay, 2, Math.Max(0, Math.Min(minutes, 0xFFFF)));
        }

        public void setClockRunEnable(bool run, byte[] state)
        {
            setFlag(0x200 + Control, ControlClockStopped, !run, state);
        }

        /// <summary>
        /// The kept samples of the mission, oldest first, encoded (see decodeTemperature).
        /// </summary>
        public byte[] getTemperatureLog(byte[] state)
        {
            lock (Bus.Sync)
            {
                Logger d = Device;
                LogView view = d.View();
                byte[] log = new byte[view.Stored];
                for (int k = 0; k < log.Length; k++)
                {
                    log[k] = Encode(d.Logged(view, 0, k));
                }
                return log;
            }
        }

        /// <summary>
        /// Degrees C of a log byte: byte / 2 - 40.
        /// </summary>
        public double decodeTemperature(byte value)
        {
            return value / 2.0 - 40.0;
        }

        /// <summary>
        /// Start of the mission (UTC, whole minutes); 1970-01-01 when there is no mission.
        /// </summary>
        public DateTime getMissionTimeStamp(byte[] state)
        {
            if (state[TimeStamp + 3] == 0)
            {
                return Logger.Epoch;
            }
            return new DateTime(2000 + state[TimeStamp + 4], state[TimeStamp + 3], state[TimeStamp + 2],
                state[TimeStamp + 1], state[TimeStamp], 0, DateTimeKind.Utc);
        }

        /// <summary>
        /// Time from the mission time stamp to the first sample.
        /// </summary>
        public TimeSpan getFirstLogOffset(byte[] state)
        {
            return TimeSpan.FromSeconds(state[FirstOffset]);
        }

        /// <summary>
        /// Minutes between samples.
        /// </summary>
        public int getSampleRate(byte[] state)
        {
            return state[SampleRate];
        }

        /// <summary>
        /// Samples taken by the device over all missions.
        /// </summary>
        public int getDeviceSamplesCounter(byte[] state)
        {
            return (int)Get(state, DeviceCounter, 3);
        }

        /// <summary>
        /// Samples taken in this mission, counting those a rollover overwrote.
        /// </summary>
        public int getMissionSamplesCounter(byte[] state)
        {
            return (int)Get(state, MissionCounter, 3);
        }

        /// <summary>
        /// Measures the temperature now, into the device and the buffer.
        /// </summary>
        public void doTemperatureConvert(byte[] state)
        {
            lock (Bus.Sync)
            {
                Logger d = Device;
                d.LastTemperature = d.Sample(0, d.DeviceNow, 0.5);
                state[Temperature] = Encode(d.LastTemperature);
                Bus.Save();
            }
        }

        public double getTemperature(byte[] state)
        {
            return decodeTemperature(state[Temperature]);
        }

        private static byte Encode(double celsius)
        {
            return (byte)Math.Max(0, Math.Min(250, Math.Round((celsius + 40.0) * 2.0)));
        }

        private static void Put(byte[] state, int at, int count, long value)
        {
            for (int i = 0; i < count; i++)
            {
                state[at + i] = (byte)(value >> (8 * i));
            }
        }

        private static long Get(byte[] state, int at, int count)
        {
            long value = 0;
            for (int i = count - 1; i >= 0; i--)
            {
                value = (value << 8) | state[at + i];
            }
            return value;
        }
    }
}
