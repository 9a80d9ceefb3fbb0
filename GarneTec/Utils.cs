/*
 * Static helpers for a WinForms app: combo-box filling, string and byte conversions, Dundas chart
 * setup, and export of an Infragistics grid to CSV or Excel. The text helpers pair up:
 * CreateFullString pads to 32 characters, and ConvertStringToSByteArray fills a fixed 32-slot
 * buffer. A chart is built by calling LoadGenericChartLayout before SetupLegend, because the first
 * renames legend 0 to "Default" and the second looks the legend up by that name.
 * CreateGenericSeries builds time-stamped series for such a chart, and ApplyChartAreaStyle and
 * SetupChartTitles style its area and titles. The export methods show a save dialog first, return
 * quietly on Cancel, and report any exception in a message box instead of rethrowing it.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using System.Text;

using Infragistics.Excel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;

using Dundas.Charting.WinControl;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GarneTec
{
	/// <summary>
	/// Holds only static members; the empty public constructor below creates an instance with no
	/// state.
	/// </summary>
	public class Utils
	{
		public Utils()
		{
		}

		/// <summary>
		/// Adds the ints 1 through 255 to the combo box; existing items are not cleared, so a
		/// second call appends a second full run.
		/// </summary>
		public static void LoadSampleRateValues(ComboBox Control)
		{
			int Counter;

			Counter = 1;

			// A do-while is safe here because the start value 1 already satisfies the bound,
			// giving exactly 255 entries.
			do
			{
				Control.Items.Add(Counter);
				Counter += 1;
			}
			while (Counter <= 255);
		}

        /// <summary>
        /// Right-pads with spaces to at least 32 characters; longer input comes back unchanged and
        /// is not truncated, e.g. "abc" becomes "abc" plus 29 spaces.
        /// </summary>
        public static string CreateFullString(string input)
        {
            if(input.Length < 32)
            {
                while(input.Length < 32)
                {
                    input = input + " ";
                }
            }
            return input;
        }
		/// <summary>
		/// Parses a semicolon-separated list whose numbers use a comma decimal separator, e.g.
		/// "1,5;2,25" gives {1.5, 2.25}; any piece that fails to parse makes Double.Parse throw to
		/// the caller.
		/// </summary>
		public static double[] ConvertToArray(string Values)
		{
			string[] StringValues = Strings.Split(Values, ";", -1, CompareMethod.Binary);
			double[] ConvertedValues;
			NumberFormatInfo Provider;

			// A fresh NumberFormatInfo makes the decimal separator fixed and independent of the
			// machine culture.
			Provider = new NumberFormatInfo();

			Provider.NumberDecimalSeparator = ",";

			// UBound is the last index, so the array size is one more, matching the piece count.
			ConvertedValues = new double[Information.UBound(StringValues, 1) + 1];

			for (int i = 0; i <= Information.UBound(StringValues, 1); i++)
			{
				ConvertedValues[i] = Double.Parse(StringValues[i], Provider);
			}

			return ConvertedValues;
		}

		/// <summary>
		/// Encodes with ASCII, under which characters above 127 become '?' instead of failing; a
		/// null input makes GetBytes throw, and the catch turns that into a null return.
		/// </summary>
		public static byte[] ConvertStringToByteArray(string input)
		{
			byte[] ResultValue;

			Encoding Encoding = new ASCIIEncoding();

			try
			{
				byte[] convertedBytes = Encoding.GetBytes(input);
				ResultValue = convertedBytes;
			}
			catch (Exception e)
			{
				// Records the error in the VB error state and then clears it, so the failure
				// leaves only the null result behind.
				ProjectData.SetProjectError(e);
				Exception ex = e;

				ResultValue = null;
				ProjectData.ClearProjectError();
			}

			return ResultValue;
		}

        /// <summary>
        /// Converts each character code to a signed byte in a 32-slot buffer; slots past the input
        /// length stay 0, and input longer than 32 characters throws inside the loop, so the method
        /// returns null.
        /// </summary>
        public static sbyte[] ConvertStringToSByteArray(string input)
        {
            sbyte[] result = null;

            sbyte[] q = new sbyte[32];

            try
            {
                for (int i = 0; i <= input.Length - 1; i++)
                {
                    // Strings.Asc returns the code in the current ANSI code page, so codes from
                    // 128 to 255 are possible.
                    int ascii = Strings.Asc(input.Substring(i, 1));

                    // Codes above 127 are mapped to their two's-complement value, e.g. 200 becomes
                    // 0 - (256 - 200) = -56.
                    if (ascii > 127)
                    {
                        // The checked cast throws if the result leaves -128..127, which the catch
                        // block turns into a null return.
                        q[i] = checked((sbyte)(0 - (256 - ascii)));
                    }
                    else
                    {
                        q[i] = checked((sbyte)ascii);
                    }

                }

                // The result is assigned only after the loop finishes, so any exception leaves it
                // null.
                result = q;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }

            return result;
        }

		/// <summary>
		/// Reads the hex text two digits at a time and appends the character with that code, e.g.
		/// "4142" yields characters 65 and 66.
		/// </summary>
		public static string ConvertHexToString(string HexString)
		{
			StringBuilder Builder = new StringBuilder();

			// Strings.Mid is 1-based, so i starts at 1; with an odd length the last piece is a
			// single hex digit.
			for (int i = 1; i <= HexString.Length; i += 2)
			{
				// A non-hex pair makes Convert.ToInt32 throw; there is no catch here, so the
				// caller receives it.
				Builder.Append(Convert.ToChar(Convert.ToInt32(Strings.Mid(HexString, i, 2), 16)));
			}

			return Builder.ToString();
		}

		/// <summary>
		/// Decodes with ASCII, so bytes above 127 come out as '?'; a null array throws inside and
		/// the method returns null instead.
		/// </summary>
		public static string convertByteArrayToString(byte[] input)
		{
			string result;

			Encoding enc = new ASCIIEncoding();

			try
			{
				result = enc.GetString(input);
			}
			catch (Exception e)
			{
				ProjectData.SetProjectError(e);
				Exception ex = e;

				result = null;
				ProjectData.ClearProjectError();
			}

			return result;
		}

		/// <summary>
		/// Builds one Dundas series from evenly spaced samples, with one point per value and a
		/// tooltip on each point; the name comes from ChartName if given, else from LegendText.
		/// </summary>
		public static Series CreateGenericSeries(DateTime MissionStartTime, int SampleRate, double[] MissionValues, string LegendText, string ChartType, Color LineColor, string ChartName="")
		{
			Series Series = new Series();
			string Unit;

			Series.XValueType = ChartValueTypes.DateTime;

			for (int i = 0; i <= Information.UBound(MissionValues, 1); i++)
			{
				// Point i is placed i * SampleRate minutes after the start, e.g. start 08:00, rate
				// 15, i = 3 gives 08:45.
				DateTime DateValue = MissionStartTime.AddMinutes(i * SampleRate);
				Series.Points.AddXY(DateValue, MissionValues[i]);

				// Only the exact legend text "Humidity" gets a percent unit; every other text,
				// including any spelling variant, is labelled in degrees Celsius.
				if (LegendText == "Humidity")
				{
					Unit = " (%)";
				}
				else
				{
					Unit = " (°C)";
				}

				// Without a chart name the tooltip stays on one line; with one, the legend text
				// sits on its own line. #VALY is a Dundas keyword that the chart replaces with the
				// point's Y value.
				if (ChartName == "")
				{
					Series.Points[i].ToolTip = LegendText + ": " + DateValue.ToShortDateString() + " " + DateValue.ToShortTimeString() + ": #VALY" + Unit;
				}
				else
				{
					Series.Points[i].ToolTip = LegendText + "\r\n" + DateValue.ToShortDateString() + " " + DateValue.ToShortTimeString() + ": #VALY" + Unit;
				}
			}

			Series.LegendText = LegendText;

			if (ChartName != "")
			{
				Series.Name = ChartName;
			}
			else
			{
				Series.Name = LegendText;
			}

			// Only "LineChart" sets width, color and line type; any other ChartType string leaves
			// the series at the Dundas defaults.
			if (ChartType == "LineChart")
			{
				Series.BorderWidth = 2;
				
				// Color.Empty serves as "no color given" and falls back to red.
				if (LineColor == Color.Empty)
				{
					Series.Color = Color.Red;
				}
				else
				{
					Series.Color = LineColor;
				}

				Series.Type = SeriesChartType.Line;
			}

			return Series;
		}

		/// <summary>
		/// Sets the chart background, border and palette, then styles legend 0, which must already
		/// exist or the indexer throws.
		/// </summary>
		public static void LoadGenericChartLayout(ref Dundas.Charting.WinControl.Chart ChartControl)
		{
			ChartControl.BackColor = Color.WhiteSmoke;
			ChartControl.BackGradientEndColor = Color.White;
			ChartControl.BackGradientType = GradientType.TopBottom;
			ChartControl.BorderLineColor = Color.FromArgb(26, 59, 105);
			ChartControl.BorderLineStyle = ChartDashStyle.Solid;
			ChartControl.BorderLineWidth = 1;
			ChartControl.BorderSkin.SkinStyle = BorderSkinStyle.None;
			ChartControl.Palette = ChartColorPalette.SemiTransparent;

			Legend ChartLegend;
			ChartLegend = ChartControl.Legends[0];

			ChartLegend.AutoFitText = false;
			ChartLegend.BackColor = Color.Transparent;
			ChartLegend.Font = new Font("Trebuchet MS", 8.25f, FontStyle.Bold);
			// Renaming the legend to "Default" is what allows SetupLegend and later name lookups
			// to find it.
			ChartLegend.Name = "Default";
			ChartLegend.Docking = LegendDocking.Bottom;
		}

		/// <summary>
		/// Styles one chart area, enables cursor selection and zoom on both axes, and sets
		/// day-based X intervals to suit the date values that CreateGenericSeries puts on the X
		/// axis.
		/// </summary>
		public static void ApplyChartAreaStyle(ref ChartArea ChartArea)
		{
			ChartArea.Area3DStyle.Clustered = true;
			ChartArea.Area3DStyle.Perspective = 10;
			ChartArea.Area3DStyle.RightAngleAxes = false;
			ChartArea.Area3DStyle.WallWidth = 0;
			ChartArea.Area3DStyle.XAngle = 15;
			ChartArea.Area3DStyle.YAngle = 10;

			ChartArea.AxisX.LabelStyle.Format = "g";
			ChartArea.AxisX.LabelStyle.Font = new Font("Trebuchet MS", 8.25f, FontStyle.Bold);
			ChartArea.AxisX.LabelStyle.IntervalType = DateTimeIntervalType.Auto;
			// FromArgb with four arguments takes alpha first, so these grid, axis and border lines
			// are a dark gray at alpha 64 of 255.
			ChartArea.AxisX.LineColor = Color.FromArgb(64, 64, 64, 64);
			ChartArea.AxisX.MajorGrid.Interval = 0;
			ChartArea.AxisX.MajorGrid.IntervalType = DateTimeIntervalType.Auto;
			ChartArea.AxisX.MajorGrid.LineColor = Color.FromArgb(64, 64, 64, 64);
			ChartArea.AxisX.MajorTickMark.IntervalType = DateTimeIntervalType.Auto;

			ChartArea.AxisY.LabelsAutoFit = false;
			ChartArea.AxisY.LabelStyle.Font = new Font("Trebuchet MS", 8.25f, FontStyle.Bold);
			ChartArea.AxisY.LineColor = Color.FromArgb(64, 64, 64, 64);
			ChartArea.AxisY.MajorGrid.LineColor = Color.FromArgb(64, 64, 64, 64);

			ChartArea.BackColor = Color.Gainsboro;
			ChartArea.BackGradientEndColor = Color.White;
			ChartArea.BackGradientType = GradientType.TopBottom;
			ChartArea.BorderColor = Color.FromArgb(64, 64, 64, 64);
			ChartArea.BorderStyle = ChartDashStyle.Solid;
			ChartArea.ShadowColor = Color.Transparent;

			// User selection with the X cursor, together with Zoomable, lets a drag zoom into a
			// time range; the scroll bar below then navigates the zoomed view.
			ChartArea.CursorX.UserEnabled = true;
			ChartArea.CursorX.UserSelection = true;
			ChartArea.AxisX.View.Zoomable = true;
			ChartArea.CursorX.Interval = 0;
			ChartArea.AxisX.IntervalType = DateTimeIntervalType.Days;
			ChartArea.CursorX.IntervalType = DateTimeIntervalType.Days;
			ChartArea.AxisX.View.SmallScrollSizeType = DateTimeIntervalType.Months;
			ChartArea.AxisX.View.SmallScrollMinSizeType = DateTimeIntervalType.Months;

			ChartArea.AxisX.ScrollBar.BackColor = Color.LightGray;
			ChartArea.AxisX.ScrollBar.ButtonColor = Color.Gray;
			ChartArea.AxisX.ScrollBar.LineColor = Color.Black;

			ChartArea.CursorY.UserEnabled = true;
			ChartArea.CursorY.UserSelection = true;
			ChartArea.AxisY.View.Zoomable = true;
			ChartArea.CursorY.Interval = 1;

			ChartArea.AxisY.ScrollBar.BackColor = Color.LightGray;
			ChartArea.AxisY.ScrollBar.ButtonColor = Color.Gray;
			ChartArea.AxisY.ScrollBar.LineColor = Color.Black;
		}

		/// <summary>
		/// Turns the legend named "Default" into a table with five columns: symbol, name, and
		/// average, maximum and minimum of each series. Each call appends five more columns, so it
		/// is meant to run once per chart.
		/// </summary>
		public static void SetupLegend(ref Dundas.Charting.WinControl.Chart ChartControl)
		{
			ChartControl.Legends["Default"].HeaderSeparator = LegendSeparatorType.Line;
			ChartControl.Legends["Default"].HeaderSeparatorColor = Color.Gray;

			LegendCellColumn ColorColumn = new LegendCellColumn();

			ColorColumn.ColumnType = LegendCellColumnType.SeriesSymbol;
			ColorColumn.HeaderText = "Color";
			ColorColumn.HeaderBackColor = Color.WhiteSmoke;
			ChartControl.Legends["Default"].CellColumns.Add(ColorColumn);

			LegendCellColumn NameColumn = new LegendCellColumn();

			NameColumn.ColumnType = LegendCellColumnType.Text;
			NameColumn.HeaderText = "Name";
			NameColumn.Text = "#LEGENDTEXT";
			NameColumn.HeaderBackColor = Color.WhiteSmoke;
			ChartControl.Legends["Default"].CellColumns.Add(NameColumn);

			LegendCellColumn AvgColumn = new LegendCellColumn();

			// #AVG, #MAX and #MIN are Dundas legend keywords computed from the series' values;
			// {N2} formats them with two decimals.
			AvgColumn.Text = "#AVG{N2}";
			AvgColumn.HeaderText = "Avg";
			AvgColumn.Name = "AvgColumn";
			AvgColumn.HeaderBackColor = Color.WhiteSmoke;
			ChartControl.Legends["Default"].CellColumns.Add(AvgColumn);

			LegendCellColumn MaxColumn = new LegendCellColumn();

			MaxColumn.Text = "#MAX{N2}";
			MaxColumn.HeaderText = "Max";
			MaxColumn.Name = "MaxColumn";
			MaxColumn.HeaderBackColor = Color.WhiteSmoke;
			ChartControl.Legends["Default"].CellColumns.Add(MaxColumn);

			LegendCellColumn MinColumn = new LegendCellColumn();

			MinColumn.Text = "#MIN{N2}";
			MinColumn.HeaderText = "Min";
			MinColumn.Name = "MinColumn";
			MinColumn.HeaderBackColor = Color.WhiteSmoke;
			ChartControl.Legends["Default"].CellColumns.Add(MinColumn);


			// The cell columns only take effect once the legend style is Table.
			ChartControl.Legends["Default"].LegendStyle = LegendStyle.Table;
		}

		/// <summary>
		/// Sets titles on the first chart area's axes, so ChartAreas[0] must exist; clearing Titles
		/// first makes repeated calls replace the title rather than stack.
		/// </summary>
		public static void SetupChartTitles(ref Dundas.Charting.WinControl.Chart ChartControl, string AxisX, string AxisY, string Title)
		{
			ChartControl.ChartAreas[0].AxisX.Title = AxisX;
			ChartControl.ChartAreas[0].AxisY.Title = AxisY;

			ChartControl.Titles.Clear();
			ChartControl.Titles.Add(Title);
		}


        /// <summary>
        /// Writes the grid's visible columns to a text file, a header line of captions followed by
        /// one line per row, separated by the delimiter named in the ExportCSVColumnDelimiter
        /// setting.
        /// </summary>
        public static void ExportAsCSV(Form sender, SaveFileDialog saveFileDialog, UltraGrid grid)
        {
            try
            {
                saveFileDialog.DefaultExt = "csv";
                saveFileDialog.Filter = "CSV Files (*.csv)|*.csv|All Files (*.*)|*.*";

                DialogResult WindowsFileDialogResult;
                WindowsFileDialogResult = saveFileDialog.ShowDialog(sender);

                if (WindowsFileDialogResult == DialogResult.Cancel)
                {
                    return;
                }

                string strFilePath = saveFileDialog.FileName;

                // Removes any existing file first; File.Delete does nothing when the file is
                // absent.
                File.Delete(strFilePath);

                System.IO.StreamWriter sw = File.CreateText(strFilePath);

                string strLine = "";

                for (int i = 0; i <= grid.Rows.Band.Columns.Count - 1; i++)
                {
                    if (!grid.Rows.Band.Columns[i].Hidden)
                    {
                        // "Tab", "Semicolon", "Comma" and "Space" pick the separator; any other
                        // setting value falls back to a semicolon.
                        if (My.MySettings.Default.ExportCSVColumnDelimiter == "Tab")
                        {
                            strLine = strLine + grid.Rows.Band.Columns[i].Header.Caption + "\t";
                        }
                        else if (My.MySettings.Default.ExportCSVColumnDelimiter == "Semicolon")
                        {
                            strLine = strLine + grid.Rows.Band.Columns[i].Header.Caption + ";";
                        }
                        else if (My.MySettings.Default.ExportCSVColumnDelimiter == "Comma")
                        {
                            strLine = strLine + grid.Rows.Band.Columns[i].Header.Caption + ",";
                        }
                        else if (My.MySettings.Default.ExportCSVColumnDelimiter == "Space")
                        {
                            strLine = strLine + grid.Rows.Band.Columns[i].Header.Caption + " ";
                        }
                        else
                        {
                            strLine = strLine + grid.Rows.Band.Columns[i].Header.Caption + ";";
                        }
                    }
                }

                // Each value is followed by a separator, so the trailing one is trimmed; TrimEnd
                // removes every trailing character of those four kinds, including trailing spaces
                // or empty values at the end of the line.
                sw.WriteLine(strLine.TrimEnd(',', ';', '\t', ' '));

                strLine = "";
                // Used by the Tab and Semicolon branches to read cell values in the current
                // culture; the Comma, Space and fallback branches convert with
                // Conversions.ToDecimal instead.
                NumberFormatInfo currInfo = NumberFormatInfo.CurrentInfo;

                for (int i = 0; i <= grid.Rows.Count - 1; i++)
                {
                    for(int j=0; j <= grid.Rows.Band.Columns.Count - 1; j++)
                    {
                        if (!grid.Rows.Band.Columns[j].Hidden)
                        {
                            if (My.MySettings.Default.ExportCSVColumnDelimiter == "Tab")
                            {
                                // When the default-settings flag is off, column index 0 is written
                                // as a date in the configured date notation and every other
                                // visible column as a decimal; this keys on index 0, not on the
                                // first visible column.
                                if (My.MySettings.Default.ExportCSVUseDefaultSettings == false)
                                {
                                    if (j == 0)
                                    {
                                        strLine = strLine + Conversions.ToDate(grid.Rows[i].Cells[j].Value).ToString(My.MySettings.Default.ExportCSVDateNotation) + "\t";
                                    }
                                    else
                                    {
                                        // A fresh NumberFormatInfo with only the decimal separator
                                        // replaced, e.g. 12.5 with "," configured is written as
                                        // "12,5".
                                        NumberFormatInfo f1 = new NumberFormatInfo();

                                        f1.NumberDecimalSeparator = My.MySettings.Default.ExportCSVDecimalDelimiter;
                                        strLine = strLine + Convert.ToDecimal(grid.Rows[i].Cells[j].Value, currInfo).ToString(f1) + "\t";
                                    }
                                }
                                else
                                {
                                    // With default settings the cell's own ToString is used; a
                                    // null cell value throws here, ending the export in the catch
                                    // block.
                                    strLine = strLine + grid.Rows[i].Cells[j].Value.ToString() + "\t";
                                }
                            }
                            else if (My.MySettings.Default.ExportCSVColumnDelimiter == "Semicolon")
                            {
                                if (My.MySettings.Default.ExportCSVUseDefaultSettings == false)
                                {
                                    if (j == 0)
                                    {
                                        strLine = strLine + Conversions.ToDate(grid.Rows[i].Cells[j].Value).ToString(My.MySettings.Default.ExportCSVDateNotation) + ";";
                                    }
                                    else
                                    {
                                        NumberFormatInfo f2 = new NumberFormatInfo();

                                        f2.NumberDecimalSeparator = My.MySettings.Default.ExportCSVDecimalDelimiter;
                                        strLine = strLine + Convert.ToDecimal(grid.Rows[i].Cells[j].Value, currInfo).ToString(f2) + ";";
                                    }
                                }
                                else
                                {
                                    strLine = strLine + grid.Rows[i].Cells[j].Value.ToString() + ";";
                                }
                            }
                            else if (My.MySettings.Default.ExportCSVColumnDelimiter == "Comma")
                            {
                                if (My.MySettings.Default.ExportCSVUseDefaultSettings == false)
                                {
                                    if (j == 0)
                                    {
                                        strLine = strLine + Conversions.ToDate(grid.Rows[i].Cells[j].Value).ToString(My.MySettings.Default.ExportCSVDateNotation) + ",";
                                    }
                                    else
                                    {
                                        NumberFormatInfo f3 = new NumberFormatInfo();

                                        f3.NumberDecimalSeparator = My.MySettings.Default.ExportCSVDecimalDelimiter;
                                        strLine = strLine + Conversions.ToDecimal(grid.Rows[i].Cells[j].Value).ToString(f3) + ",";
                                    }
                                }
                                else
                                {
                                    strLine = strLine + grid.Rows[i].Cells[j].Value.ToString() + ",";
                                }
                            }
                            else if (My.MySettings.Default.ExportCSVColumnDelimiter == "Space")
                                {
                                    if (My.MySettings.Default.ExportCSVUseDefaultSettings == false)
                                    {
                                        if (j == 0)
                                        {
                                            strLine = strLine + Conversions.ToDate(grid.Rows[i].Cells[j].Value).ToString(My.MySettings.Default.ExportCSVDateNotation) + " ";
                                        }
                                        else
                                        {
                                            NumberFormatInfo f4 = new NumberFormatInfo();

                                            f4.NumberDecimalSeparator = My.MySettings.Default.ExportCSVDecimalDelimiter;
                                            strLine = strLine + Conversions.ToDecimal(grid.Rows[i].Cells[j].Value).ToString(f4) + " ";
                                        }
                                    }
                                    else
                                    {
                                        strLine = strLine + grid.Rows[i].Cells[j].Value.ToString() + " ";
                                    }
                            }
                            else
                            {

                                if (My.MySettings.Default.ExportCSVUseDefaultSettings == false)
                                {
                                    if (j == 0)
                                    {
                                        strLine = strLine + Conversions.ToDate(grid.Rows[i].Cells[j].Value).ToString(My.MySettings.Default.ExportCSVDateNotation) + ";";
                                    }
                                    else
                                    {
                                        NumberFormatInfo f = new NumberFormatInfo();

                                        f.NumberDecimalSeparator = My.MySettings.Default.ExportCSVDecimalDelimiter;
                                        strLine = strLine + Conversions.ToDecimal(grid.Rows[i].Cells[j].Value).ToString(f) + ";";
                                    }
                                }
                                else
                                {
                                    strLine = strLine + grid.Rows[i].Cells[j].Value.ToString() + ";";
                                }
                            }
                        }
                    }

                    // Each row is written and the buffer reset, so the next row starts empty.
                    sw.WriteLine(strLine.TrimEnd(',', ';', '\t', ' '));
                    strLine = "";
                }

                sw.Close();
                
                // This confirmation appears only when every row was written without an exception.
                MessageBox.Show("File Saved!", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e)
            {
                // Any failure, from the file system, a conversion or a null cell, is shown as a
                // message box titled with the exception's source, and the method returns normally.
                ProjectData.SetProjectError(e);
                Exception ex = e;

                MessageBox.Show(ex.Message, ex.Source);

                ProjectData.ClearProjectError();
            }

        }

		/// <summary>
		/// Exports the whole grid through the Infragistics exporter in the Excel 97-2003 format,
		/// then opens the saved file.
		/// </summary>
		public static void ExportAsExcel97(Form sender, SaveFileDialog saveFileDialog, UltraGrid grid, UltraGridExcelExporter ultraGridExcelExporter) 
		{
			try
			{
				saveFileDialog.DefaultExt = "xls";
				saveFileDialog.Filter = "Excel 97-2003 Workbook (*.xls)|*.xls|All Files (*.*)|*.*";

				DialogResult WindowsFileDialogResult;
				WindowsFileDialogResult = saveFileDialog.ShowDialog(sender);

				if (WindowsFileDialogResult == DialogResult.Cancel)
				{
					return;
				}

				string strFilePath = saveFileDialog.FileName;
				// The exporter writes the file directly to the chosen path, and the Excel97To2003
				// format matches the .xls filter set above.
				ultraGridExcelExporter.Export(grid, strFilePath, Infragistics.Excel.WorkbookFormat.Excel97To2003);

				// Process.Start on a file path opens it with the application the shell associates
				// with .xls; if none is registered, the exception is caught below.
				System.Diagnostics.Process.Start(strFilePath);
			}
			catch (Exception e)
			{
				// As in the CSV export, errors are recorded and cleared in the VB error state and
				// only reported to the user.
				ProjectData.SetProjectError(e);
				Exception ex = e;

				MessageBox.Show(ex.Message, ex.Source);

				ProjectData.ClearProjectError();
			}

		}
	}
}
