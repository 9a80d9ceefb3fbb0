using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

using OfficeOpenXml;
using WeeButton.Utilities;
using WeeButton.Weetag;
using Xunit;
using static WeeButton.Tests.Helpers;
using Excel = Microsoft.Office.Interop.Excel;

namespace WeeButton.Tests
{
    /// <summary>
    /// The tag stand-in on a port of its own, playing a copy of the sample tag file where the dive
    /// tag stopped on 2026-12-13 (1729 rows, 2075 measures: its fifth page ends between the
    /// temperature and the pressure of a row).
    /// </summary>
    public sealed class WeeTagExcelStandIn : WeeTagWindowStandIn
    {
        public WeeTagExcelStandIn() : base("/dev/ttyUSB73", tags =>
        {
            XElement mission = tags.Root.Elements("WeeTag").Single(t => (string)t.Attribute("id") == "1A2B0002").Element("Mission");
            mission.SetAttributeValue("state", "0");
            mission.SetAttributeValue("end", "2026-12-13T00:00:00Z");
        })
        {
        }
    }

    /// <summary>
    /// Excel export of the WeeTag window: a dive tag downloaded from the stand-in, exported and
    /// read back with EPPlus; and the rows written for a pressure rate below the temperature rate.
    /// </summary>
    [Collection("WeeTag")]
    public class WeeTagExcelTests : IClassFixture<WeeTagExcelStandIn>
    {
        private static readonly DateTime Start = new DateTime(2026, 12, 1, 0, 0, 0, DateTimeKind.Utc);

        [Fact]
        public void ExportOfADownloadedDiveTagWritesTheHeaderAndOneRowASampleTimedOnAcrossPages()
        {
            string file = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Export", "WeeFile_Data_" + DateTime.Now.ToString("yyyy_MM_dd") + ".xlsx");
            File.Delete(file);
            File.Delete(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "WeeTags_Downloaded", "0x1A2B0002.txt"));
            using (Session s = new Session())
            {
                var w = s.Open("buttonWeeTagRF");
                Call(w, "pbRefreshWeeTagList_Click", null, EventArgs.Empty);
                Until(() => w.WeeTagList.Any(t => t.ID == 0x1A2B0002) && !Get<bool>(w, "flag_Busy"));
                WeeTag tag = w.WeeTagList.Single(t => t.ID == 0x1A2B0002);
                Call(w, "Application_DataGrid_DoubleClick", null, new DataGridViewCellEventArgs(0, w.WeeTagList.IndexOf(tag)));
                Until(() => tag.Status == "STOP" && !Get<BackgroundWorker>(w, "backgroundWorkerWeeTagSelect").IsBusy && !Get<bool>(w, "flag_Busy"));
                // downloaded twice: the second download replaces the first one's pages
                for (int i = 0; i < 2; i++)
                {
                    Get<RadioButton>(w, "buttonDownload").PerformClick();
                    Until(() => !Get<BackgroundWorker>(w, "backgroundWorkerDownload").IsBusy && !Get<bool>(w, "flag_Busy"), 120);
                }

                s.Save = true;
                Get<Button>(w, "buttonXls").PerformClick();
                Until(() => !Get<BackgroundWorker>(w, "backgroundWorkerAll").IsBusy && !Get<BackgroundWorker>(w, "backgroundWorkerExportXLS").IsBusy, 60);
                Assert.Empty(s.Said);
            }

            using (ExcelPackage package = new ExcelPackage(new FileInfo(file)))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets["0x1A2B0002"];
                Assert.Equal(new object[] { "WeeTag Info", "0x1A2B0002", 600.0, 3000.0, 2075.0, " # ", "Date/Time Stamp" },
                    new[] { "A8", "B13", "B34", "B35", "B36", "A59", "B59" }.Select(cell => sheet.Cells[cell].Value));
                Assert.StartsWith("Temperature (", sheet.Cells["C59"].Text);
                Assert.NotNull(sheet.Cells["E59"].Value);
                Assert.Equal(60 + 1729, sheet.Dimension.End.Row);
                ushort[] temperature = { 2328, 2346, 2364, 2381, 2364, 2328 };
                ushort[] pressure = { 213, 816, 1718, 2719, 1718, 615 };
                for (int n = 0; n < 1729; n++)
                {
                    Assert.Equal(n + 1.0, sheet.Cells[61 + n, 1].Value);
                    Assert.Equal(Start.AddSeconds(600 * n).ToLocalTime(), sheet.Cells[61 + n, 2].GetValue<DateTime>());
                    Assert.Equal(temperature[n % 6].ToString(), sheet.Cells[61 + n, 4].Value);
                    Assert.Equal(n % 5 == 0 ? pressure[n / 5 % 6].ToString() : null, sheet.Cells[61 + n, 6].Value);
                }
            }
        }

        /// <summary>
        /// PSR 600 s below TSR 1800 s: the tag writes no pressure measure, so every row is a
        /// temperature, on two pages. Its temperature constants are there, not its pressure
        /// constants, so the rows and their headings are raw.
        /// </summary>
        [Fact]
        public void APressureRateBelowTheTemperatureRateGivesTemperatureRowsUnderRawHeadings()
        {
            WeeTag tag = new WeeTag(0x1A2B0009);
            tag.Calibration.TemperatureConstant = new float[] { -1E-09f, 5E-06f, -0.035f, 75 };
            tag.MissionParameters.TSR = 1800;
            tag.MissionParameters.PSR = 600;
            tag.MissionParameters.MissionStartDate = Start;
            // words 2000 2000 2000 2000, then 2000 2000 (two packed in 3 bytes)
            tag.MissionResults.Tab_Page.Add(new DalsaBex_Page(new byte[] { 0xD0, 0x07, 0x7D, 0xD0, 0x07, 0x7D }, tag));
            tag.MissionResults.Tab_Page.Add(new DalsaBex_Page(new byte[] { 0xD0, 0x07, 0x7D }, tag));
            object window = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(WeeButton.User_Interface.LorneTix));
            typeof(WeeButton.User_Interface.LorneTix).GetField("currentWeetag", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(window, tag);
            Excel.Worksheet sheet = (Excel.Worksheet)new Excel.Application().Workbooks.Add(Type.Missing).Worksheets[1];

            Call(window, "Export_Excel_FormatHeader_WriteTitle", null, sheet);
            Call(window, "Export_Excel_WriteData", sheet);

            Assert.Equal(new object[] { null, "Temperature (RAW)", null, "Pressure (RAW)" }, new[] { 3, 4, 5, 6 }.Select(c => sheet.Cells[59, c].Value));

            for (int n = 0; n < 6; n++)
            {
                Assert.Equal(Start.AddSeconds(1800 * n).ToLocalTime(), sheet.Cells[61 + n, 2].Value);
                Assert.Equal("2000", sheet.Cells[61 + n, 4].Value);
                Assert.Null(sheet.Cells[61 + n, 6].Value);
            }
            Assert.Null(sheet.Cells[67, 1].Value);
        }
    }
}
