using System;
using System.Globalization;

namespace WeeButton.Constants
{
    /// <summary>
    /// Time helpers shared by the iButton and WeeTag windows.
    /// </summary>
    public static class TimeOperations
    {
        /// <summary>
        /// Ticks of 1970-01-01, the origin of the Unix times the devices keep.
        /// </summary>
        public static long baseUnixTime = new DateTime(1970, 1, 1).Ticks;

        /// <summary>
        /// Offset of local time from UTC, in ticks.
        /// </summary>
        public static long timeZone = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).Ticks;

        /// <summary>
        /// The day of <paramref name="date"/> at the time of day of <paramref name="time"/>.
        /// </summary>
        public static DateTime CombineDateTimes(DateTime date, DateTime time)
        {
            return new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, time.Second, date.Kind);
        }

        /// <summary>
        /// A sampling time given in seconds, as text, in seconds.
        /// </summary>
        public static double Measurement_SamplingTime_Convert(string samplingTime, out bool success)
        {
            double seconds;
            success = double.TryParse(samplingTime, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds);
            return success ? seconds : 0;
        }
    }
}
