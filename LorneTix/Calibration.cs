/*
 * Converts user-picked dates and times into measure indexes counted from a mission start, and
 * rejects stamps that fall before the start or past the mission's measure count. findIndex pairs
 * each date picker with its time picker through concatenateDateTime and checks each stamp with
 * validateDateStamp. It then divides the elapsed seconds by the sample period and checks the
 * result with validateIndex. Errors are shown in message boxes and reported through the returned
 * string, while the indexes come back in index_.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LorneTix
{
    public static class Calibration
    {
        /// <summary>
        /// Take a list of Date and Time, create date time and transform as indexes to use for data retrieval
        /// </summary>
        /// <returns></returns>
        public static string findIndex(List<DateTimePicker> userDate_, List<DateTimePicker> userTime_, int nbrDataCalib_, uint TSRsample_, uint PSRsample_, DateTime missionStart_, uint nbrMeasureMission_, out List<int> index_)
        {
            //Init vars
            index_ = new List<int>();
            List<DateTime> DateTimes = new List<DateTime>();


            int nbrValue = 1;
            //Verify if everything is OK
            try
            {
                // Pickers are paired by position, so the lists must match in length; on mismatch
                // this returns before any message box and index_ stays empty.
                if (userDate_.Count != userTime_.Count) return ("Error in firmware logic : the number of date and time analyse aren't equal.");

                //Concatenete date and time with date picker and thime picker
                for (int i = 0; i < userDate_.Count; i++)
                {
                    DateTimes.Add(concatenateDateTime(userDate_[i], userTime_[i]));
                }
                //Convert the values to indexes
                foreach (DateTime values in DateTimes)
                {
                    if (validateDateStamp(missionStart_, values) == false) throw new Exception("Date Stamp : " + values.ToShortDateString() + " : " + values.ToShortTimeString() + " is before WeeTag mission start.");
                    double floatDif = (values - missionStart_).TotalSeconds;
                    UInt32 value = 0;
                    if (PSRsample_ == 0)
                    {
                        // Elapsed seconds over the sample period, rounded to nearest by Convert:
                        // with TSRsample_ 10 and a stamp 65 s after missionStart_, 6.5 gives 6. A
                        // TSRsample_ of zero makes the quotient non-finite, so Convert throws and
                        // the catch reports it.
                        value = ((UInt32)(Convert.ToUInt32((floatDif / TSRsample_))));
                    }
                    else if (TSRsample_ == PSRsample_)
                    {
                        // With equal periods the count is doubled: 60 s at period 10 gives 12.
                        value = (((UInt32)(Convert.ToUInt32((floatDif / TSRsample_)))) * 2);
                    }
                    else
                    {
                        // Unequal nonzero periods end the loop with the same empty return as
                        // success, and index_ keeps only the stamps handled before this one.
                        MessageBox.Show("Valeurs de TSR et PSR non semblable, calibration non valide");
                        return "";
                    }
                    if (validateIndex(value, nbrDataCalib_, nbrMeasureMission_) == false) throw new Exception("Date Stamp : " + values.ToShortDateString() + " : " + values.ToShortTimeString() + " index = " + value.ToString() + " - is not in range of WeeTag Mission");

                    index_.Add((int)value);
                    nbrValue++;
                }
                return "";
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                return "Error identified";
            }
            catch
            {
                MessageBox.Show("Error unidentified in execution");
                return "Error unidentified";
            }
        }

        #region init functions

        public static DateTime concatenateDateTime(DateTimePicker date, DateTimePicker time)
        {
            // The date comes from the first picker and the hours, minutes and seconds from the
            // second; milliseconds are dropped.
            return date.Value.Date.AddHours(time.Value.Hour).AddMinutes(time.Value.Minute).AddSeconds(time.Value.Second);
        }

        public static Boolean validateDateStamp(DateTime startMission, DateTime stamp)
        {
            // A stamp equal to the mission start passes.
            if (stamp.Ticks < startMission.Ticks) return false;
            else return true;
        }

        public static Boolean validateIndex(UInt32 index, int nbrDataCalib, UInt32 nbrMeasure_)
        {
            // The upper bound is inclusive: an index equal to nbrMeasure_ is accepted.
            if (index < 0 || index > nbrMeasure_) return false;
            else return true;
        }

        public static List<int> sortListEvenOdd(List<int> list, Boolean even)
        {
            List<int> Changedlist = new List<int>();
            if (even)
            {
                foreach (int value_ in list)
                {
                    int value = value_;
                    // Odd values drop by one, so 5 becomes 4.
                    if (value % 2 == 1) value--;
                    Changedlist.Add(value);
                }
            }
            else
            {
                foreach (int value_ in list)
                {
                    int value = value_;
                    // Even values rise by one, so 4 becomes 5; the result keeps the input's length
                    // and order.
                    if (value % 2 == 0) value++;
                    Changedlist.Add(value);
                }
            }
            return Changedlist;
        }
        #endregion init functions
    }
}
