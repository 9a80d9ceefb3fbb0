/*
 * Builds Excel workbooks from iButton logger readings and writes them to the file path given to
 * the constructor. A single in-memory package is created per instance; SaveRodToXLS or
 * WriteIButtonToXLS adds worksheets to it, has a private header routine fill the top rows, fills
 * data rows below the header, then serializes the whole package with GetAsByteArray and overwrites
 * the target file. The rod export first looks up the rod's owner in an XML database, read from the
 * 32-bit Program Files folder when present and otherwise from an embedded resource. All labels
 * except fixed titles come from the program's localized string manager in the current culture.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml.Linq;
using System.Windows.Forms;
using com.dalsemi.onewire.container;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using OfficeOpenXml.Drawing;
using System.Drawing;

namespace WeeButton.Data
{
    class ExportToXlsx
    {
        #region Attributs
        /// <summary>
        /// Destination file; File.WriteAllBytes replaces any existing file at this path on each
        /// save.
        /// </summary>
        private string path_;

        //Excel
        private OfficeOpenXml.ExcelPackage package_;
        #endregion


        #region Constructeur
        public ExportToXlsx(string path)
        {
            path_ = path;
            // Starts with an empty workbook, so the first sheet added is the one reached through
            // Worksheets[1] (EPPlus worksheet indexes start at 1).
            package_ = new ExcelPackage();
        }
        #endregion

        #region Methodes
        /// <summary>
        /// Data export for Rod iButton in EXCEL format
        /// </summary>
        public void SaveRodToXLS(List<IButtonData> dataList, List<OneWireContainer> owcList, bool foundInDatabase)
        {
            package_.Workbook.Worksheets.Add("Sensor Rod");
            // Index 1 is the first sheet in the package, which is the one just added only while
            // the package held no sheets before this call.
            ExcelWorksheet workSheet1 = package_.Workbook.Worksheets[1];

            PrintHeaderXLSsheet_Rod(workSheet1, dataList, owcList, foundInDatabase);
            workSheet1.Column(1).Width = 22;

            for (int i = 0; i < dataList.Count; i++)
            {
                // Column i + 3 belongs to sensor i; columns A and B are kept for the timestamps.
                workSheet1.Column(i + 3).Width = 18;

                for (int j = 1; j <= dataList[i].TemperatureValues_.Length; j++)
                {
                    // Every sensor rewrites columns A and B of the same rows, so those timestamps
                    // end up as the ones of the last sensor that has a reading on that row.
                    ExcelRange celltemps1 = workSheet1.Cells[j + 26, 1];
                    ExcelRange celltempsData = workSheet1.Cells[j + 26, i + 3];
                    ExcelRange celltempsTime1 = workSheet1.Cells[j + 26, 2];
                    // The address heading is written inside the sample loop, so a sensor with no
                    // readings leaves its column entirely empty.
                    ExcelRange containerName = workSheet1.Cells[26, i + 3];
                    // Column A gets the time as text in the current culture; column B gets the
                    // DateTime itself, which Excel stores as a real date value.
                    celltemps1.Value = dataList[i].Time_[j - 1].ToString();
                    celltempsTime1.Value = dataList[i].Time_[j - 1];
                    celltempsData.Value = dataList[i].TemperatureValues_[j - 1];
                    containerName.Value = dataList[i].Container_.AddressAsString;
                }
            }

            // Serialization happens only after every sheet is filled; if an exception is thrown
            // earlier, no file is written.
            Byte[] bin = package_.GetAsByteArray();
            File.WriteAllBytes(path_, bin);
        }

        /// <summary>
        /// Pour la version avancÈe
        /// </summary>
        public void DownloadRawToXLS(ManageData entries)
        {
        }

        /// <summary>
        /// Pour la version avancÈe
        /// </summary>
        public void WriteTempAndPressToXLS(ManageData entries)
        {
        }

        /// <summary>
        /// Data export for regular iButton in EXCEL format
        /// </summary>
        public void WriteIButtonToXLS(IButtonData data)
        {
            if (data.TakeTemperature_ && data.TakeHumidity_)
            {
                package_.Workbook.Worksheets.Add("Temperature and humidity");
                package_.Workbook.Worksheets.Add("Temperatures");
                package_.Workbook.Worksheets.Add("Humidity");
                ExcelWorksheet workSheet1 = package_.Workbook.Worksheets[1];
                ExcelWorksheet workSheet2 = package_.Workbook.Worksheets[2];
                ExcelWorksheet workSheet3 = package_.Workbook.Worksheets[3];

                PrintHeaderXLSsheet(workSheet1, data);
                PrintHeaderXLSsheet(workSheet2, data);
                PrintHeaderXLSsheet(workSheet3, data);

                // This branch runs to SampleSize, while the single-measure branches run to the
                // length of their own value array.
                for (int i = 1; i <= data.SampleSize; i++)
                {
                    ExcelRange celltemps1 = workSheet1.Cells[i + 34, 1];
                    ExcelRange celltempshumi1 = workSheet1.Cells[i + 34, 2];
                    ExcelRange temps1 = workSheet1.Cells[i + 34, 3];
                    ExcelRange humi1 = workSheet1.Cells[i + 34, 4];

                    ExcelRange celltemps2 = workSheet2.Cells[i + 34, 1];
                    ExcelRange celltempshumi2 = workSheet2.Cells[i + 34, 2];
                    ExcelRange temps2 = workSheet2.Cells[i + 34, 3];

                    ExcelRange celltemps3 = workSheet3.Cells[i + 34, 1];
                    ExcelRange celltempshumi3 = workSheet3.Cells[i + 34, 2];
                    // Humidity stays in column D on this sheet, even with column C left blank, so
                    // it sits under the humidity heading the header puts in column D.
                    ExcelRange humi3 = workSheet3.Cells[i + 34, 4];

                    celltemps1.Value = data.Time_[i - 1].ToString();
                    celltempshumi1.Value = data.Time_[i - 1];
                    // Casting to decimal throws OverflowException for NaN or values outside the
                    // decimal range. Math.Round on a decimal rounds halves to even, so 21.56249
                    // becomes 21.562 and 21.5625 also becomes 21.562.
                    temps1.Value = Math.Round((decimal)data.TemperatureValues_[i - 1], 3);
                    humi1.Value = Math.Round((decimal)data.HumidityValues_[i - 1], 3);

                    celltemps2.Value = data.Time_[i - 1].ToString();
                    celltempshumi2.Value = data.Time_[i - 1];
                    temps2.Value = Math.Round((decimal)data.TemperatureValues_[i - 1], 3);

                    celltemps3.Value = data.Time_[i - 1].ToString();
                    celltempshumi3.Value = data.Time_[i - 1];
                    humi3.Value = Math.Round((decimal)data.HumidityValues_[i - 1], 3);
                }
            }
            else if (data.TakeTemperature_)
            {
                // Add returns the new sheet, which gives the same result as fetching Worksheets[1]
                // from an empty package in the other branches.
                ExcelWorksheet workSheet1 = package_.Workbook.Worksheets.Add("Temperatures");

                PrintHeaderXLSsheet(workSheet1, data);

                for (int i = 1; i <= data.TemperatureValues_.Length; i++)
                {
                    ExcelRange celltemps1 = workSheet1.Cells[i + 34, 1];
                    ExcelRange celltempshumi1 = workSheet1.Cells[i + 34, 2];
                    ExcelRange temps1 = workSheet1.Cells[i + 34, 3];

                    celltemps1.Value = data.Time_[i - 1].ToString();
                    celltempshumi1.Value = data.Time_[i - 1];
                    temps1.Value = Math.Round((decimal)data.TemperatureValues_[i - 1], 3); ;
                }
            }
            else if (data.TakeHumidity_)
            {
                package_.Workbook.Worksheets.Add("Humidity");
                ExcelWorksheet workSheet1 = package_.Workbook.Worksheets[1];

                PrintHeaderXLSsheet(workSheet1, data);

                for (int i = 1; i <= data.HumidityValues_.Length; i++)
                {
                    ExcelRange celltemps1 = workSheet1.Cells[i + 34, 1];
                    ExcelRange celltempshumi1 = workSheet1.Cells[i + 34, 2];
                    ExcelRange humi1 = workSheet1.Cells[i + 34, 4];

                    celltemps1.Value = data.Time_[i - 1].ToString();
                    celltempshumi1.Value = data.Time_[i - 1];
                    humi1.Value = Math.Round((decimal)data.HumidityValues_[i - 1], 3); ;
                }
            }
            else
            {
                // Neither temperature nor humidity was captured, so there is nothing to export;
                // the early return skips writing the file.
                MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_COMMUNICATION_SAVING", ProgramOptions.Instance_.Culture_));
                return;
            }

            Byte[] bin = package_.GetAsByteArray();
            File.WriteAllBytes(path_, bin);
        }
             
        /// <summary>
        /// Returns the 32-bit Program Files folder. A 64-bit process (8-byte pointers) and a 32-bit
        /// process on a 64-bit Windows, where PROCESSOR_ARCHITEW6432 is set, both read
        /// ProgramFiles(x86); a 32-bit process on a 32-bit Windows reads ProgramFiles.
        /// </summary>
        private static string ProgramFiles()
        {
            if (8 == IntPtr.Size ||
                (!String.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"))))
            {
                return Environment.GetEnvironmentVariable("ProgramFiles(x86)");
            }

            return Environment.GetEnvironmentVariable("ProgramFiles");
        }

        /// <summary>
        /// Ecriture de l'entÍte pour la page Excel
        /// </summary>
        private void PrintHeaderXLSsheet_Rod(ExcelWorksheet Worksheet, List<IButtonData> dataList, List<OneWireContainer> owcList, bool foundInDatabase)
        {
            XElement XMLSrc;

            // Any failure to load the installed XML file, whether it is missing or unreadable,
            // falls back to the copy embedded in the program resources.
            try
            {
                XMLSrc = XElement.Load(ProgramFiles() + @"\Vendor\LorneTix\SensorRodDBase.xml");
            }
            catch
            {
                XMLSrc = XElement.Load(new StringReader(Properties.Resources.SensorRodDBase));
            }
            System.Collections.Generic.IEnumerable<XElement> organisations = XMLSrc.Descendants("Organisation");
            System.Collections.Generic.IEnumerable<XElement> iButtons = XMLSrc.Descendants("iButton");

            XElement organisationSelected = null;
            XElement iButtonSelected = null;

            // An iButton entry matches when its SN text is a prefix of a connected container's
            // ToString(). The search keeps running after a hit, so when several entries match, the
            // last one in document order wins.
            foreach (XElement item in iButtons)
            {
                for (int i = 0; i < owcList.Count; i++)
                {
                    if (owcList[i].ToString().StartsWith(item.Element("SN").Value))
                    {
                        // The rod record is the parent of the matching iButton element, and the
                        // organisation is three levels above that element; these are the two nodes
                        // the header reads ID and Info from.
                        organisationSelected = item.Parent.Parent.Parent;
                        iButtonSelected = item.Parent;
                    }
                }
            }

            Worksheet.Cells[1, 1].Value = "_______________________________________";
            Worksheet.Cells[2, 1].Value = "       SENSOR ROD DATA DOWNLOAD        ";
            Worksheet.Cells[3, 1].Value = "_______________________________________";

            // The branch follows the caller's foundInDatabase flag, not the result of the search
            // above; the owner fields are read from the selected nodes only when the flag is true.
            if (foundInDatabase)
            {
                Worksheet.Cells[6, 1].Value = "Rod Serial Number : ";
                Worksheet.Cells[6, 2].Value = iButtonSelected.Element("ID").Value;
                Worksheet.Cells[7, 1].Value = "Rod Owner : ";
                Worksheet.Cells[7, 2].Value = organisationSelected.Element("Info").Element("Contact").Value;
                Worksheet.Cells[8, 1].Value = "Adress : ";
                Worksheet.Cells[8, 2].Value = organisationSelected.Element("Info").Element("Adress").Value;
            }
            else
            {
                Worksheet.Cells[6, 1].Value = "Rod not found in database";
                Worksheet.Cells[6, 2].Value = "";
                Worksheet.Cells[7, 1].Value = "Rod Owner : ";
                Worksheet.Cells[7, 2].Value = "N/A";
                Worksheet.Cells[8, 1].Value = "Adress : ";
                Worksheet.Cells[8, 2].Value = "N/A";
            }

            Worksheet.Cells[9, 1].Value = "iButtons Type : ";
            // Rod-wide details are taken from the first sensor only, on the expectation that all
            // sensors of a rod share the same mission settings.
            Worksheet.Cells[9, 2].Value = dataList[0].Container_.Name;
            Worksheet.Cells[10, 1].Value = "WeeButton Rev ";
            Worksheet.Cells[10, 2].Value = "V12 R068";

            Worksheet.Cells[12, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_MISSION_INIT_DATE", ProgramOptions.Instance_.Culture_);
            Worksheet.Cells[12, 2].Value = dataList[0].InitDate_.ToString();
            Worksheet.Cells[13, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_MISSION_STARTUP_DATE", ProgramOptions.Instance_.Culture_);
            Worksheet.Cells[13, 2].Value = dataList[0].StartUp_.ToString();
            Worksheet.Cells[14, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_DOWNLOAD_DATE_TIME", ProgramOptions.Instance_.Culture_);
            Worksheet.Cells[14, 2].Value = dataList[0].TimeDownload_.ToString();
            Worksheet.Cells[15, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_TEMP_SAMPLERATE", ProgramOptions.Instance_.Culture_);
            Worksheet.Cells[15, 2].Value = dataList[0].TSampleRate_;

            // Without humidity, row 16 stays empty, so the rows below do not move.
            if (dataList[0].TakeHumidity_)
            {
                Worksheet.Cells[16, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_HUM_SAMPLERATE", ProgramOptions.Instance_.Culture_);
                Worksheet.Cells[16, 2].Value = dataList[0].HSampleRate_;
            }

            Worksheet.Cells[18, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_MISSION_RUNNING", ProgramOptions.Instance_.Culture_);
            Worksheet.Cells[18, 2].Value = dataList[0].StatutRunning_;
            Worksheet.Cells[19, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_OVERRIDE_ENABLE", ProgramOptions.Instance_.Culture_);
            Worksheet.Cells[19, 2].Value = dataList[0].StatutOverrideEnable_;
            Worksheet.Cells[20, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_OVERRIDE_OCCURRED", ProgramOptions.Instance_.Culture_);
            Worksheet.Cells[20, 2].Value = dataList[0].StatutOverrideOccurred_;
            Worksheet.Cells[21, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_NUMBER_MISSION_RECORDS", ProgramOptions.Instance_.Culture_);
            Worksheet.Cells[21, 2].Value = dataList[0].SampleSize;
            Worksheet.Cells[22, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_TOTAL_NUMBER_MEASUREMENTS", ProgramOptions.Instance_.Culture_);
            Worksheet.Cells[22, 2].Value = dataList[0].TotalMeasurements_;

            Worksheet.Cells[23, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_TITRE_DATA_DOWNLOAD", ProgramOptions.Instance_.Culture_);
            Worksheet.Cells[25, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_LABEL_DATE_HOUR", ProgramOptions.Instance_.Culture_);
            Worksheet.Cells[25, 2].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_LABEL_DATE_HOUR_WIN_FORMAT", ProgramOptions.Instance_.Culture_);
            // Only one reading heading is written, in column C, even though SaveRodToXLS spreads
            // sensors across columns C onward.
            Worksheet.Cells[25, 3].Value = "Temp. (" + ProgramOptions.Instance_.TempType_.ToString() + ")";
        }

        /// <summary>
        /// Fills rows 1 to 34 of a single-iButton sheet with fixed contact lines, device identity,
        /// mission metadata and, on row 34, column headings. Rows are fixed, so row 24 stays blank
        /// when humidity is not captured and data always starts on row 35. The same header is
        /// applied to every sheet in the combined export.
        /// </summary>
        private void PrintHeaderXLSsheet(ExcelWorksheet Worksheet, IButtonData data)
        {
            Worksheet.Cells[1, 1].Value = "_______________________________________";
            Worksheet.Cells[2, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("IBUTTON_DATA_DOWNLOAD_TITRE", ProgramOptions.Instance_.Culture_);
            Worksheet.Cells[3, 1].Value = "_______________________________________";

            Worksheet.Cells[5, 1].Value = "Dalsabex Inc.";
            Worksheet.Cells[6, 1].Value = "100 Example Street, Sample City, QC A1A 1A1 CANADA";
            Worksheet.Cells[7, 1].Value = "Tel: 555-010-0100";
            Worksheet.Cells[8, 1].Value = "email: info@dalsabex.example";
            Worksheet.Cells[9, 1].Value = "www.dalsabex.example";

            Worksheet.Cells[11, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("IBUTTON_INFO", ProgramOptions.Instance_.Culture_);
            Worksheet.Cells[12, 1].Value = "---------------------------------------";
            Worksheet.Cells[13, 1].Value = "iButton S/N: ";
            Worksheet.Cells[13, 2].Value = data.Container_.AddressAsString;
            Worksheet.Cells[14, 1].Value = "iButton Type: ";
            Worksheet.Cells[14, 2].Value = data.Container_.Name;
            Worksheet.Cells[15, 1].Value = "WeeButton Rev ";
            Worksheet.Cells[15, 2].Value = "V12 R068";

            Worksheet.Cells[18, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("MISSION_INFO", ProgramOptions.Instance_.Culture_);
            Worksheet.Cells[19, 1].Value = "---------------------------------------";
            Worksheet.Cells[20, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_MISSION_INIT_DATE", ProgramOptions.Instance_.Culture_);
            Worksheet.Cells[20, 2].Value = data.InitDate_.ToString();
            Worksheet.Cells[21, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_MISSION_STARTUP_DATE", ProgramOptions.Instance_.Culture_);
            Worksheet.Cells[21, 2].Value = data.StartUp_.ToString();
            Worksheet.Cells[22, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_DOWNLOAD_DATE_TIME", ProgramOptions.Instance_.Culture_);
            Worksheet.Cells[22, 2].Value = data.TimeDownload_.ToString();
            Worksheet.Cells[23, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_TEMP_SAMPLERATE", ProgramOptions.Instance_.Culture_);
            Worksheet.Cells[23, 2].Value = data.TSampleRate_;

            if (data.TakeHumidity_)
            {
                Worksheet.Cells[24, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_HUM_SAMPLERATE", ProgramOptions.Instance_.Culture_);
                Worksheet.Cells[24, 2].Value = data.HSampleRate_;
            }

            Worksheet.Cells[25, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_MISSION_RUNNING", ProgramOptions.Instance_.Culture_);
            Worksheet.Cells[25, 2].Value = data.StatutRunning_;
            Worksheet.Cells[26, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_OVERRIDE_ENABLE", ProgramOptions.Instance_.Culture_);
            Worksheet.Cells[26, 2].Value = data.StatutOverrideEnable_;
            Worksheet.Cells[27, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_OVERRIDE_OCCURRED", ProgramOptions.Instance_.Culture_);
            Worksheet.Cells[27, 2].Value = data.StatutOverrideOccurred_;
            Worksheet.Cells[28, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_NUMBER_MISSION_RECORDS", ProgramOptions.Instance_.Culture_);
            Worksheet.Cells[28, 2].Value = data.SampleSize;
            Worksheet.Cells[29, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_TOTAL_NUMBER_MEASUREMENTS", ProgramOptions.Instance_.Culture_);
            Worksheet.Cells[29, 2].Value = data.TotalMeasurements_;

            Worksheet.Cells[32, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_TITRE_DATA_DOWNLOAD", ProgramOptions.Instance_.Culture_);

            Worksheet.Cells[34, 1].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_LABEL_DATE_HOUR", ProgramOptions.Instance_.Culture_);
            Worksheet.Cells[34, 2].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_LABEL_DATE_HOUR_WIN_FORMAT", ProgramOptions.Instance_.Culture_);
            Worksheet.Cells[34, 3].Value = "Temp. (" + ProgramOptions.Instance_.TempType_.ToString() + ")";

            // The humidity heading goes in column D to match where WriteIButtonToXLS puts humidity
            // values on every sheet.
            if (data.TakeHumidity_)
            {
                Worksheet.Cells[34, 4].Value = ProgramOptions.Instance_.WeeTagMainMan_.GetString("EXCEL_LABEL_HUMIDITY", ProgramOptions.Instance_.Culture_);
            }
        }
        #endregion


        #region Accesseurs
        /// <summary>
        /// Exposes the same workbook instance the save methods fill, so a caller can read or change
        /// it before or after a save.
        /// </summary>
        public ExcelPackage package
        {
            get { return package_; }
        }
        #endregion



    }
}
