/*
 * Writes one downloaded iButton mission to a plain text file. The file has a fixed block of header
 * lines (title, contact, device and mission details, a column heading) followed by one row per
 * sample with its time and the recorded temperature and/or humidity. Labels come from the
 * localized string lookup in ProgramOptions for its Culture_. The output path is set when the
 * exporter is constructed.
 */
using System;
using System.Text;

using System.IO;

namespace WeeButton.Data
{
    class ExportToTextFile
    {
        #region private_members

        /// <summary>
        /// Set only by the path constructor. The parameterless constructor leaves it null, and an
        /// export then throws ArgumentNullException from File.WriteAllLines.
        /// </summary>
        private string path_;

        #endregion


        #region constructors
        public ExportToTextFile()
        {

        }
        public ExportToTextFile(string path)
        {

            path_ = path;
        }
        #endregion

        #region public_methods
        public void ExportIButtonDataToText(IButtonData data)
        {
            // The row count follows the temperature array when temperature is recorded, and the
            // humidity array otherwise. Time_ must have at least this many entries, and when both
            // are recorded HumidityValues_ must be at least as long as TemperatureValues_.
            int lenght= 0;

            if (data.TakeTemperature_)
            {
                 lenght = data.TemperatureValues_.Length;
                
            }
            else 
            {
                lenght = data.HumidityValues_.Length;
            }



            // The 34 header lines take indices 0-33, and sample i goes to 34 + i, so 100 samples
            // give a 134-line file.
            string[] lines = new string[lenght + 34];

            lines[0] = "_______________________________________";
            lines[1] = ProgramOptions.Instance_.WeeTagMainMan_.GetString("IBUTTON_DATA_DOWNLOAD_TITRE", ProgramOptions.Instance_.Culture_);
            lines[2] = "_______________________________________";

            lines[3] = "Dalsabex Inc.";
            lines[4] = "100 Sample Street, Exampleville, Qc A1A 1A1 CANADA";
            lines[5] = "Tel: 555-010-0100";
            lines[6] = "email: info@dalsabex.example";
            lines[7] = "www.dalsabex.example";

            lines[8] = "";
            lines[9] = "";

            lines[10] = ProgramOptions.Instance_.WeeTagMainMan_.GetString("IBUTTON_INFO", ProgramOptions.Instance_.Culture_);
            lines[11] = "-----------------------------------------------------";

            lines[12] = "iButton S/N:     " + data.Container_.AddressAsString;
            lines[13] = "iButton Type:    " + data.Container_.Name;

            lines[14] = "WeeButton Rev:   V12 R068";

            lines[15] = "";
            lines[16] = "";

            lines[17] = ProgramOptions.Instance_.WeeTagMainMan_.GetString("MISSION_INFO", ProgramOptions.Instance_.Culture_);
            lines[18] = "-----------------------------------------------------";

            // Dates use DateTime.ToString(), so they follow the current thread culture; Culture_
            // is passed only to the label lookups.
            lines[19] = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_MISSION_INIT_DATE", ProgramOptions.Instance_.Culture_) + "               " + data.InitDate_.ToString();
            lines[20] = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_MISSION_STARTUP_DATE", ProgramOptions.Instance_.Culture_) + "                 " + data.StartUp_.ToString();
            lines[21] = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_DOWNLOAD_DATE_TIME", ProgramOptions.Instance_.Culture_) + "               " + data.TimeDownload_.ToString();
            lines[22] = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_TEMP_SAMPLERATE", ProgramOptions.Instance_.Culture_) + "               " + data.TSampleRate_.ToString();
            if (data.TakeHumidity_)
            {
                lines[23] = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_HUM_SAMPLERATE", ProgramOptions.Instance_.Culture_) + "                 " + data.HSampleRate_.ToString();
            }
            else lines[23] = "";

            

            lines[24] = "";
            lines[25] = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_MISSION_RUNNING", ProgramOptions.Instance_.Culture_) + "                 " + data.StatutRunning_.ToString();
            lines[26] = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_OVERRIDE_ENABLE", ProgramOptions.Instance_.Culture_) + "                  " + data.StatutOverrideEnable_.ToString();
            lines[27] = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_OVERRIDE_OCCURRED", ProgramOptions.Instance_.Culture_) + "                " + data.StatutOverrideOccurred_.ToString();
            lines[28] = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_NUMBER_MISSION_RECORDS", ProgramOptions.Instance_.Culture_) + "           " + data.SampleSize.ToString();
            lines[29] = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_TOTAL_NUMBER_MEASUREMENTS", ProgramOptions.Instance_.Culture_) + "             " + data.TotalMeasurements_.ToString();
            lines[30] = "";
            lines[31] = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_TITRE_DATA_DOWNLOAD", ProgramOptions.Instance_.Culture_);
            lines[32] = "";



            // The heading shows the temperature unit from ProgramOptions.TempType_ and adds a
            // humidity column only when humidity is recorded.
            if (data.TakeHumidity_)
            {
                lines[33] = "Date                     Temp. (" + ProgramOptions.Instance_.TempType_ + ")         Hum (%) ";
            }
            else
            {
                lines[33] = "Date                     Temp. (" + ProgramOptions.Instance_.TempType_ + ")";
            }

            for (int i = 0; i < lenght; i++)
            {
                // Each value is cast to decimal and rounded to three places away from zero, so
                // 21.2345 prints as 21.235. A NaN or infinite reading makes the decimal cast throw
                // OverflowException. A quantity that is not recorded leaves an empty column
                // between the spacers.
                lines[i+34] = data.Time_[i].ToString() + "         " + (data.TakeTemperature_ ? Math.Round((decimal)(double)data.TemperatureValues_[i],3, MidpointRounding.AwayFromZero).ToString() : "" ) + "                 " + (data.TakeHumidity_ ? Math.Round((decimal)(double)data.HumidityValues_[i],3,MidpointRounding.AwayFromZero).ToString() : "" ) ;
            }
            
            // Creates the file, or overwrites an existing one, with these lines.
            File.WriteAllLines(path_, lines);

        }

        public void ExportWeetagDataToText(ManageData entries)
        {



        }
        #endregion



    }
}
