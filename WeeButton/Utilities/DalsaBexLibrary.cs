using System;
using System.Globalization;
using System.IO;
using WeeButton.Constants;
using WeeButton.Weetag;

namespace WeeButton.Utilities
{
    /// <summary>
    /// Shared helpers of the tag software: epoch times (seconds since 1970-01-01 UTC), the text
    /// files the window writes (downloads, logs), hex strings, and the conversion of raw counts
    /// with a tag's calibration into the units chosen in ProgramOptions.
    /// </summary>
    public static class DalsaBexLibrary
    {
        static readonly DateTime epochOrigin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Atmospheric pressure (kPa) taken as zero depth.
        /// </summary>
        const double AtmosphereKPa = 101.325;
        /// <summary>
        /// kPa per metre of fresh water (1000 kg/m³ × 9.80665 m/s²) and of sea water (1025 kg/m³).
        /// </summary>
        const double FreshWaterKPaPerMeter = 9.80665;
        const double SaltWaterKPaPerMeter = 1.025 * 9.80665;

        public static uint ActualEpochTime()
        {
            return Date2Epoch(DateTime.UtcNow);
        }

        /// <summary>
        /// Seconds since 1970-01-01 UTC. A local or unspecified date is taken as UTC unless its
        /// kind says Local.
        /// </summary>
        public static uint Date2Epoch(DateTime date)
        {
            if (date.Kind == DateTimeKind.Local)
            {
                date = date.ToUniversalTime();
            }
            double seconds = (date - new DateTime(1970, 1, 1)).TotalSeconds;
            if (seconds <= 0)
            {
                return 0;
            }
            if (seconds >= uint.MaxValue)
            {
                return uint.MaxValue;
            }
            return (uint)seconds;
        }

        /// <summary>
        /// The UTC date of an epoch time.
        /// </summary>
        public static DateTime Epoch2Date(uint epoch)
        {
            return epochOrigin.AddSeconds(epoch);
        }

        public static bool FileExist(string directory, string fileName)
        {
            return File.Exists(Path.Combine(directory, fileName));
        }

        public static string FileReadText(string directory, string fileName)
        {
            return File.ReadAllText(Path.Combine(directory, fileName));
        }

        /// <summary>
        /// Creates the folder if needed and an empty file (an existing one is emptied).
        /// </summary>
        public static void CreateFile(string directory, string fileName)
        {
            Directory.CreateDirectory(directory);
            File.Create(Path.Combine(directory, fileName)).Dispose();
        }

        /// <summary>
        /// Appends text as a line (CRLF added unless the text already ends with a line break). With
        /// a sizeLimit above 0, a file grown past that many characters keeps only its last
        /// sizeLimit characters.
        /// </summary>
        public static void FileAppendText(string directory, string fileName, string text, int sizeLimit)
        {
            Directory.CreateDirectory(directory);
            string file = Path.Combine(directory, fileName);
            if (text == null)
            {
                text = "";
            }
            if (!text.EndsWith("\n"))
            {
                text += "\r\n";
            }
            File.AppendAllText(file, text);

            if (sizeLimit > 0 && new FileInfo(file).Length > sizeLimit)
            {
                string content = File.ReadAllText(file);
                if (content.Length > sizeLimit)
                {
                    File.WriteAllText(file, content.Substring(content.Length - sizeLimit));
                }
            }
        }

        /// <summary>
        /// "01 A2 FF" (pairs separated by spaces, dashes or nothing) to bytes.
        /// </summary>
        public static byte[] HexString2ByteArray(string hex)
        {
            string digits = hex.Replace(" ", "").Replace("-", "");
            byte[] bytes = new byte[digits.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = byte.Parse(digits.Substring(i * 2, 2), NumberStyles.HexNumber);
            }
            return bytes;
        }

        /// <summary>
        /// Raw temperature count to the temperature unit chosen in ProgramOptions, through the
        /// tag's cubic: °C = k0·m³ + k1·m² + k2·m + k3. NaN constants give NaN.
        /// </summary>
        public static double ConvertTemperatureValue(WeeTag weetag, ushort raw)
        {
            float[] k = weetag.Calibration.TemperatureConstant;
            double m = raw;
            double celsius = k[0] * m * m * m + k[1] * m * m + k[2] * m + k[3];

            switch (ProgramOptions.Instance_.TempType_)
            {
                case PhysicsConstants.TempType.TEMP_FAHRENHEIT:
                    return celsius * 9.0 / 5.0 + 32.0;
                case PhysicsConstants.TempType.TEMP_KELVIN:
                    return celsius + 273.15;
                default:
                    return celsius;
            }
        }

        /// <summary>
        /// Raw pressure count, with the raw temperature taken at the same time, to the pressure
        /// unit chosen in ProgramOptions. The tag's constants give kPa (absolute):
        /// P = Σ PressureConstant[8 − k]·{1, p, p², s, s·p, s·p², s², s²·p, s²·p²}[k], s = 4095 − rawT.
        /// Depth units take 101.325 kPa as the surface.
        /// </summary>
        public static double ConvertPressureValue(WeeTag weetag, ushort rawTemperature, ushort rawPressure)
        {
            float[] c = weetag.Calibration.PressureConstant;
            double p = rawPressure;
            double s = 4095 - rawTemperature;
            double[] terms = new double[] { 1, p, p * p, s, s * p, s * p * p, s * s, s * s * p, s * s * p * p };
            double kPa = 0;
            for (int k = 0; k < 9; k++)
            {
                kPa += c[8 - k] * terms[k];
            }

            switch (ProgramOptions.Instance_.PressType_)
            {
                case PhysicsConstants.PressType.PRESS_PSI:
                    return kPa / 6.894757;
                case PhysicsConstants.PressType.PRESS_BAR:
                    return kPa / 100.0;
                case PhysicsConstants.PressType.PRESS_MF:
                    return (kPa - AtmosphereKPa) / FreshWaterKPaPerMeter;
                case PhysicsConstants.PressType.PRESS_MS:
                    return (kPa - AtmosphereKPa) / SaltWaterKPaPerMeter;
                case PhysicsConstants.PressType.PRESS_FF:
                    return (kPa - AtmosphereKPa) / FreshWaterKPaPerMeter / 0.3048;
                case PhysicsConstants.PressType.PRESS_FS:
                    return (kPa - AtmosphereKPa) / SaltWaterKPaPerMeter / 0.3048;
                default:
                    return kPa;
            }
        }
    }
}
