/*
 * Holds one logged sample as raw sensor counts, a timestamp and a flag, and converts the counts
 * into physical units on request. GetTemperatureFromCounts evaluates a three-coefficient quadratic
 * in the temperature count. GetPressureFromCounts evaluates a nine-coefficient polynomial in the
 * pressure count and a matching temperature count, then scales the psi result into the chosen
 * unit. Conversions only read the stored counts, so one entry can be converted again with other
 * units or coefficients.
 */
using System;

using WeeButton.Constants;

namespace WeeButton.Data
{
    class DataEntry
    {
        private DateTime time_;
        private float temprature_;
        private float pressure_;
        private PhysicsConstants.FlagType flag_;
        public DataEntry()
        {
            // The parameterless form starts at 1 January 1970 with zero counts and no flag.
            time_ = new DateTime(1970, 1, 1);
            pressure_ = 0;
            temprature_ = 0;
            flag_ = PhysicsConstants.FlagType.NO_FLAG;
        }
        public DataEntry(long time, float temp, float press)
        {
            // The long is taken as DateTime ticks (100-nanosecond units since year 1), not as
            // seconds.
            time_ = new DateTime(time);
            temprature_ = temp;
            pressure_ = press;
            flag_ = PhysicsConstants.FlagType.NO_FLAG;
        }
        #region temp_conversions
        /// <summary>
        /// Quadratic in the count offset by 30000. A raw count of 31000 gives t = 1000 and a result
        /// of c1*1000000 + c2*1000 + c3.
        /// </summary>
        private float ToCelsius(float calib1, float calib2, float calib3)
        {
            float tempinj = (temprature_ - (float)30000);

            return (calib1 * (tempinj * tempinj) + calib2 * tempinj + calib3);
        }
        private float ToFarenheit(float calib1, float calib2, float calib3)
        {
            return ((float)1.8 * ToCelsius(calib1, calib2, calib3) + (float)32);
        }
        private float ToKelvin(float calib1, float calib2, float calib3)
        {
            return ((float)273.0 + ToCelsius(calib1, calib2, calib3));
        }
        #endregion
        #region press_conversions
        /// <summary>
        /// Sums the calibration terms over powers 0-2 of two inputs. dp is the pressure count
        /// truncated toward zero to a whole number, and dt is matchedTemp minus 30000. calib needs
        /// at least nine entries, or indexing throws IndexOutOfRangeException.
        /// </summary>
        private float ToPSI(float[] calib, int matchedTemp)
        {
            int dt = matchedTemp - 30000;
            long dp = (long)pressure_;

            float psitmp = (calib[0] + calib[1] * dp + calib[2] * (dp * dp) + calib[3] * dt + calib[4] * dt * dp + calib[5] * dt * (dp * dp) + calib[6] * (dt * dt) + calib[7] * (dt * dt) * dp + calib[8] * (dt * dt) * (dp * dp));
            return psitmp;
        }
        /// <summary>
        /// 6.89475 is kilopascals per psi. ToBAR divides the kPa value by 100. The metre variants
        /// multiply it by a water-column factor per kPa (0.101968 fresh, 0.098998 sea), and the
        /// foot variants also multiply by 3.28083 feet per metre.
        /// </summary>
        private float ToKPA(float[] calib, int matchedTemp)
        {
            return ToPSI(calib, matchedTemp) * 6.89475f;
        }
        private float ToBAR(float[] calib, int matchedTemp)
        {
            return ToPSI(calib, matchedTemp) * 6.89475f / 100;
        }
        private float ToMfw(float[] calib, int matchedTemp)
        {
            return (ToPSI(calib, matchedTemp) * 6.89475f * 0.101968f);
        }
        private float ToMsw(float[] calib, int matchedTemp)
        {
            return (ToPSI(calib, matchedTemp) * 6.89475f * 0.098998f);
        }
        private float ToFfw(float[] calib, int matchedTemp)
        {
            return (ToPSI(calib, matchedTemp) * 6.89475f * 0.101968f * 3.28083f);
        }
        private float ToFsw(float[] calib, int matchedTemp)
        {
            return (ToPSI(calib, matchedTemp) * 6.89475f * 0.098998f * 3.28083f);
        }
        #endregion
        #region Get_FROM_Counts

        /// <summary>
        /// calib must hold the three temperature coefficients in order. Any TempType not listed
        /// returns the raw count unchanged.
        /// </summary>
        public float GetTemperatureFromCounts(PhysicsConstants.TempType tempType, float[] calib)
        {
            switch (tempType)
            {
                case PhysicsConstants.TempType.TEMP_CELSIUS:

                    return ToCelsius(calib[0], calib[1], calib[2]);

                case PhysicsConstants.TempType.TEMP_FAHRENHEIT:

                    return ToFarenheit(calib[0], calib[1], calib[2]);

                case PhysicsConstants.TempType.TEMP_KELVIN:

                    return ToKelvin(calib[0], calib[1], calib[2]);
                default:
                    return temprature_;
            }



        }
        /// <summary>
        /// matchedTemp is a raw temperature count on the same 30000-offset scale as ToCelsius, not
        /// a converted temperature. Any PressType not listed returns the raw pressure count.
        /// </summary>
        public float GetPressureFromCounts(PhysicsConstants.PressType pressType, float[] calib, int matchedTemp)
        {


            switch (pressType)
            {

                case PhysicsConstants.PressType.PRESS_KPA:

                    return ToKPA(calib, matchedTemp);
                case PhysicsConstants.PressType.PRESS_PSI:

                    return ToPSI(calib, matchedTemp);

                case PhysicsConstants.PressType.PRESS_BAR:

                    return ToBAR(calib, matchedTemp);

                case PhysicsConstants.PressType.PRESS_MF:

                    return ToMfw(calib, matchedTemp);

                case PhysicsConstants.PressType.PRESS_MS:

                    return ToMsw(calib, matchedTemp);

                case PhysicsConstants.PressType.PRESS_FF:

                    return ToFfw(calib, matchedTemp);

                case PhysicsConstants.PressType.PRESS_FS:

                    return ToFsw(calib, matchedTemp);
                default:
                    return pressure_;
            }


        }
        #endregion
        #region public_properties

        public DateTime Time_
        {
            get { return time_; }
            set { time_ = value; }
        }

        public float Temperature_
        {
            // Holds the raw count the conversions read, so a converted value stored here would be
            // converted again.
            get { return temprature_; }
            set { temprature_ = value; }
        }
        public float Pressure_
        {
            get { return pressure_; }
            set { pressure_ = value; }
        }
        public PhysicsConstants.FlagType Flag_
        {
            get { return flag_; }
            set { flag_ = value; }
        }
        #endregion
    }
}
