/*
 * Exports a Weetag mission to an Excel sheet through Office interop, as methods of the LorneTix
 * form. Some methods create or open a workbook, add or delete a sheet, and save or close the
 * workbook. Others write the unit headings in row 59 and the sample rows from row 61 down, reading
 * the form's currentWeetag and the program's unit options. The sheet-add and save helpers act on
 * the application's active workbook, so the intended workbook must be active when they run. The
 * remaining helpers set bold, alignment, width, hiding and merging by A1 address, by row and
 * column, or by two corner cells.
 */
namespace WeeButton.User_Interface {
	using System;
	using System.IO;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Diagnostics;
	using System.Collections.Generic;
	using Excel = Microsoft.Office.Interop.Excel;
    using WeeButton.Constants;
    using WeeButton.Weetag;
    using WeeButton.Utilities;

	public partial class LorneTix: Form {

        private void Export_Excel_FormatHeader_Merge(Microsoft.Office.Interop.Excel.Application app, Microsoft.Office.Interop.Excel.Worksheet sheet) {
		}

        /// <summary>
        /// Writes the unit headings into row 59. Converted headings go to column 3 for temperature
        /// and column 5 for pressure. Raw headings go to columns 4 and 6. These match where
        /// WriteData puts converted values and raw text.
        /// </summary>
        private void Export_Excel_FormatHeader_WriteTitle(Microsoft.Office.Interop.Excel.Application app, Microsoft.Office.Interop.Excel.Worksheet sheet) {
            // Headings are in units when all four temperature constants and all nine pressure
            // constants are numbers, as the data rows are then converted. Otherwise they are raw.
            if (!float.IsNaN(currentWeetag.Calibration.TemperatureConstant[0]) &&
                !float.IsNaN(currentWeetag.Calibration.TemperatureConstant[1]) &&
                !float.IsNaN(currentWeetag.Calibration.TemperatureConstant[2]) &&
                !float.IsNaN(currentWeetag.Calibration.TemperatureConstant[3]) &&
                !Array.Exists(currentWeetag.Calibration.PressureConstant, float.IsNaN)) {
                // An unknown temperature unit writes no temperature heading and shows a message
                // box, which blocks until it is closed. The pressure heading below is still
                // written afterwards.
                switch (ProgramOptions.Instance_.TempType_) {
                    case PhysicsConstants.TempType.TEMP_CELSIUS:
                        sheet.Cells[59, 3].Value = "Temperature (°C)";
                        break;
                    case PhysicsConstants.TempType.TEMP_FAHRENHEIT:
                        sheet.Cells[59, 3].Value = "Temperature (°F)";
                        break;
                    case PhysicsConstants.TempType.TEMP_KELVIN:
                        sheet.Cells[59, 3].Value = "Temperature (°K)";
                        break;
                    default:
                        MessageBox.Show("Please choose Temperature unit in Option");
                        break;
				}
				// With PSR zero the pressure heading cell is left empty, so only temperature is
				// labelled.
				if (currentWeetag.MissionParameters.PSR != 0) {
                    switch (ProgramOptions.Instance_.PressType_) {
                        case PhysicsConstants.PressType.PRESS_BAR:
                            sheet.Cells[59, 5].Value = "Pressure (Bar)";
                            break;
                        case PhysicsConstants.PressType.PRESS_KPA:
                            sheet.Cells[59, 5].Value = "Pressure (kPa)";
                            break;
                        case PhysicsConstants.PressType.PRESS_PSI:
                            sheet.Cells[59, 5].Value = "Pressure (PSI)";
                            break;
                        // The two feet options share one heading, and so do the two metre options,
                        // so the heading alone does not tell them apart.
                        case PhysicsConstants.PressType.PRESS_FF:
                            sheet.Cells[59, 5].Value = "Depth (Feet)";
                            break;
                        case PhysicsConstants.PressType.PRESS_FS:
                            sheet.Cells[59, 5].Value = "Depth (Feet)";
                            break;
                        case PhysicsConstants.PressType.PRESS_MF:
                            sheet.Cells[59, 5].Value = "Depth (Meter)";
                            break;
                        case PhysicsConstants.PressType.PRESS_MS:
                            sheet.Cells[59, 5].Value = "Depth (Meter)";
                            break;
                        default:
                            MessageBox.Show("Please choose Pressure unit in Option");
                            break;
					}
				}
			} else {
                // Raw headings sit one column right of the converted ones, over the columns where
                // WriteData puts the raw strings.
                sheet.Cells[59, 4].Value = "Temperature (RAW)";
                if (currentWeetag.MissionParameters.PSR != 0) {
                    sheet.Cells[59, 6].Value = "Pressure (RAW)";
                }
			}
		}

        /// <summary>
        /// Writes one sheet row per sample. Column 1 holds the sample number b + 1 and column 2 its
        /// local timestamp. Columns 3 and 4 hold temperature, and on pressure rows columns 5 and 6
        /// hold pressure. With calibration, columns 3 and 5 get converted values rounded to three
        /// decimals and columns 4 and 6 the raw readings as text. Without calibration, both cells
        /// of a pair get the raw text.
        /// </summary>
        private void Export_Excel_WriteData(Microsoft.Office.Interop.Excel.Worksheet sheet) {
			// a indexes the gathered list and b counts rows from 0. r is the sheet row, starting
			// two rows below the headings in row 59.
			int a = 0,
				b = 0,
				r = 61;
			
			// The thirteen constants are copied to locals only for the NaN test inside the loop.
			// The conversion calls receive currentWeetag itself instead.
			float T0a = currentWeetag.Calibration.TemperatureConstant[0],
					T0b = currentWeetag.Calibration.TemperatureConstant[1],
					T1a = currentWeetag.Calibration.TemperatureConstant[2],
					T1b = currentWeetag.Calibration.TemperatureConstant[3],
					P0a = currentWeetag.Calibration.PressureConstant[0],
					P0b = currentWeetag.Calibration.PressureConstant[1],
					P1a = currentWeetag.Calibration.PressureConstant[2],
					P1b = currentWeetag.Calibration.PressureConstant[3],
					P2a = currentWeetag.Calibration.PressureConstant[4],
					P2b = currentWeetag.Calibration.PressureConstant[5],
					P3a = currentWeetag.Calibration.PressureConstant[6],
					P3b = currentWeetag.Calibration.PressureConstant[7],
					P4a = currentWeetag.Calibration.PressureConstant[8];
			
            List<DalsaBex_Mesure_Brute> l_Donne_Page_Brute = new List<DalsaBex_Mesure_Brute>();
            // The measures of all pages are gathered in one list, written once the last page is in,
            // as a pressure row may begin at the end of a page and end on the next; b and r count
            // the rows and sheet rows, a the measures of the list.
            foreach (DalsaBex_Page Page_Temporaire in currentWeetag.MissionResults.Tab_Page) {
                // Each page's extraction is given the whole Weetag, and its results are appended
                // in the order of Tab_Page.
                l_Donne_Page_Brute.AddRange(Page_Temporaire.Extraire_Toutes_Donnees_Page(currentWeetag));
                // Rows are written only in the pass for the page equal to the last item of
                // Tab_Page, once every page has been appended. An empty Tab_Page writes nothing.
                if (Page_Temporaire == currentWeetag.MissionResults.Tab_Page[currentWeetag.MissionResults.Tab_Page.Count - 1]) {
                    a = 0;
                    // An empty list writes no rows. Without this test, the do-while would read
                    // entry 0 before testing its condition.
                    if (l_Donne_Page_Brute.Count != 0) {
                        do {
                            // Converted values are written only when all thirteen calibration
                            // constants are numbers, the same test as the headings'.
                            if (!float.IsNaN(T0a) &&
                                !float.IsNaN(T0b) &&
                                !float.IsNaN(T1a) &&
                                !float.IsNaN(T1b) &&
                                !float.IsNaN(P0a) &&
                                !float.IsNaN(P0b) &&
                                !float.IsNaN(P1a) &&
                                !float.IsNaN(P1b) &&
                                !float.IsNaN(P2a) &&
                                !float.IsNaN(P2b) &&
                                !float.IsNaN(P3a) &&
                                !float.IsNaN(P3b) &&
                                !float.IsNaN(P4a)) {
                                // A row also carries pressure only when PSR is at least TSR and the row
                                // counter b is a multiple of PSR / TSR (integer division). With
                                // PSR = 60 and TSR = 10 that is rows b = 0, 6, 12 and so on. Such
                                // a row consumes two list entries, temperature at a and pressure
                                // at a + 1, so a advances by two.
                                if (currentWeetag.MissionParameters.PSR / currentWeetag.MissionParameters.TSR != 0 && b % (currentWeetag.MissionParameters.PSR / currentWeetag.MissionParameters.TSR) == 0) {
                                    sheet.Cells[r, 1].Value = (b + 1);
                                    // The timestamp is start + TSR * b seconds, where b is the
                                    // row counted across pages. With TSR = 10 and b = 3 it is
                                    // start + 30 s. ToLocalTime treats an Unspecified start date
                                    // as UTC.
                                    sheet.Cells[r, 2].Value = currentWeetag.MissionParameters.MissionStartDate.AddSeconds(currentWeetag.MissionParameters.TSR * b).ToLocalTime();
                                    // Temperature is converted from entry a alone and rounded to
                                    // three decimals, so 21.45678 becomes 21.457.
                                    sheet.Cells[r, 3].Value = Math.Round(DalsaBexLibrary.ConvertTemperatureValue(currentWeetag, l_Donne_Page_Brute[a].Donne_Brute), 3);
                                    sheet.Cells[r, 4].Value = l_Donne_Page_Brute[a++].Donne_Brute.ToString();
                                    // Pressure conversion takes the temperature reading of the
                                    // same row together with the pressure reading at a. That
                                    // temperature reading is at a - 1, because a has already moved
                                    // past it.
                                    sheet.Cells[r, 5].Value = Math.Round(DalsaBexLibrary.ConvertPressureValue(currentWeetag, l_Donne_Page_Brute[a - 1].Donne_Brute, l_Donne_Page_Brute[a].Donne_Brute), 3);
                                    sheet.Cells[r, 6].Value = l_Donne_Page_Brute[a++].Donne_Brute.ToString();
                                } else {
                                    // A temperature-only row consumes one list entry and leaves
                                    // columns 5 and 6 empty.
                                    sheet.Cells[r, 1].Value = (b + 1);//temps
                                    sheet.Cells[r, 2].Value = currentWeetag.MissionParameters.MissionStartDate.AddSeconds(currentWeetag.MissionParameters.TSR * b).ToLocalTime();
                                    sheet.Cells[r, 3].Value = Math.Round(DalsaBexLibrary.ConvertTemperatureValue(currentWeetag, l_Donne_Page_Brute[a].Donne_Brute), 3);//temp converti 
                                    sheet.Cells[r, 4].Value = l_Donne_Page_Brute[a++].Donne_Brute.ToString();//temp brute
                                }
                            } else if (currentWeetag.MissionParameters.PSR / currentWeetag.MissionParameters.TSR != 0 && b % (currentWeetag.MissionParameters.PSR / currentWeetag.MissionParameters.TSR) == 0) {
                                sheet.Cells[r, 1].Value = (b + 1);
                                sheet.Cells[r, 2].Value = currentWeetag.MissionParameters.MissionStartDate.AddSeconds(currentWeetag.MissionParameters.TSR * b).ToLocalTime();
                                sheet.Cells[r, 3].Value = l_Donne_Page_Brute[a].Donne_Brute.ToString();
                                sheet.Cells[r, 4].Value = l_Donne_Page_Brute[a++].Donne_Brute.ToString();
                                sheet.Cells[r, 5].Value = l_Donne_Page_Brute[a].Donne_Brute.ToString();
                                sheet.Cells[r, 6].Value = l_Donne_Page_Brute[a++].Donne_Brute.ToString();
                            } else {
                                // A raw temperature-only row fills columns 3 and 4 with the same
                                // text and consumes one entry.
                                sheet.Cells[r, 1].Value = (b + 1);
                                sheet.Cells[r, 2].Value = currentWeetag.MissionParameters.MissionStartDate.AddSeconds(currentWeetag.MissionParameters.TSR * b).ToLocalTime();
                                sheet.Cells[r, 3].Value = l_Donne_Page_Brute[a].Donne_Brute.ToString();
                                sheet.Cells[r, 4].Value = l_Donne_Page_Brute[a++].Donne_Brute.ToString();
                            }
                            // b and r advance together, so the sheet row r is always 61 + b. With
                            // b = 5 the row goes to sheet row 66.
                            b++;
                            r++;
                        } while (a < l_Donne_Page_Brute.Count);
                    }
				}
			}
		}
		
        /// <summary>
        /// Kills every running process returned for the name Excel, whether this program started it
        /// or not, so unsaved work in those windows is lost. Kill does not wait for the process to
        /// exit before the loop moves on.
        /// </summary>
        private void Export_Excel_ClearUnactiveApp() {
            // Search for Excel processes
            Process[] all = Process.GetProcessesByName("Excel");
            foreach (Process ProcX in all) {
                if (!String.IsNullOrEmpty(ProcX.ProcessName)) {
                    try {
                        // Any exception from Kill is ignored, including one for a process that has
                        // already exited.
                        ProcX.Kill();
                    } catch {
                        // the process is no more running, it's ok
                    }
                }
            }
        }

        /// <summary>
        /// Adds a new workbook built from Excel's default template, since no template is given, and
        /// returns it.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Workbook Export_Excel_CreateFile(Microsoft.Office.Interop.Excel.Application app) {
            return app.Workbooks.Add(Type.Missing);
        }

        /// <summary>
        /// Opens the file at path joined with fileName. If fileName is rooted, Path.Combine ignores
        /// path. Every optional argument is Type.Missing, so Excel's defaults apply.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Workbook Export_Excel_OpenFile(Microsoft.Office.Interop.Excel.Application app, string path, string fileName) {
            return app.Workbooks.Open(Path.Combine(path, fileName), 
                                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, 
                                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, 
                                        Type.Missing, Type.Missing, Type.Missing, Type.Missing);
		}
		
        /// <summary>
        /// Closes the workbook without saving, which discards changes made since the last SaveFile,
        /// then quits the whole application. Both calls share one try, so if Close throws, Quit is
        /// not reached and the error is ignored.
        /// </summary>
        private void Export_Excel_CloseFile(Microsoft.Office.Interop.Excel.Application app, Microsoft.Office.Interop.Excel.Workbook file) {
			try {
				file.Close(false, Type.Missing, Type.Missing);
				app.Quit();
			} catch {
				// no need to catch
			}
		}

        /// <summary>
        /// Asks the user where to save and saves the application's active workbook there. On OK,
        /// path and fileName are set back through ref. A chosen file run.xlsx in folder F gives
        /// path F and fileName run.xlsx. On Cancel, both values and the workbook are left
        /// unchanged.
        /// </summary>
        private void Export_Excel_SaveFile(Microsoft.Office.Interop.Excel.Application app, ref string path, ref string fileName) {
            // Create export file name
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = fileName;
            // The dialog appends this extension when the user types a name without one.
            dlg.DefaultExt = ".xlsx";
            dlg.InitialDirectory = path;
            dlg.Filter = "Excel documents (.xlsx)|*.xlsx";
            // The dialog's own overwrite prompt has already run when OK is returned.
            DialogResult result = DialogResult.None; 
            result = dlg.ShowDialog();
            if (result == DialogResult.OK) {
                string filename = dlg.FileName;
                FileInfo file = new FileInfo(filename);
                file.Directory.Create(); // If the directory already exists, this method does nothing.
                // The ref values are updated before saving, so they point to the chosen file even
                // if SaveAs then fails.
                path = Path.GetDirectoryName(filename);
                fileName = Path.GetFileName(filename);
                try {
                    // Alerts are off so SaveAs replaces an existing file without Excel's own
                    // confirmation. Only the name and access mode are passed, and the file format
                    // is left to Excel.
                    app.DisplayAlerts = false;
                    app.ActiveWorkbook.SaveAs(filename, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    app.DisplayAlerts = true;
                } catch {
                    // A save failure is reported only through this message. The caller gets no
                    // result to test.
                    MessageBox.Show("Error in process. Please verify if File saved.", "Error in process");
                }
            }
		}

        /// <summary>
        /// Adds a sheet to the active workbook at Excel's default place and returns it. The as cast
        /// gives null if the added item is not a Worksheet.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Worksheet Export_Excel_CreateSpreadSheet(Microsoft.Office.Interop.Excel.Application app) {
            return app.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing) as Excel.Worksheet;
		}

        /// <summary>
        /// Deletes the sheet of file keyed by Session_GetCurrentWeeTagID(), with alerts off so
        /// Excel's delete confirmation does not appear. Any error, such as no sheet under that key,
        /// is swallowed.
        /// </summary>
        private void Export_Excel_DeleteSpreadSheet(Microsoft.Office.Interop.Excel.Application app, Microsoft.Office.Interop.Excel.Workbook file) {
            try {
                app.DisplayAlerts = false;
                (file.Worksheets[Session_GetCurrentWeeTagID()] as Excel.Worksheet).Delete();
                app.DisplayAlerts = true;
            } catch {
                // No need to catch any exception
            }
        }

        /// <summary>
        /// String overloads take an A1-style address, either a single cell or a range such as
        /// A1:C3.
        /// </summary>
        private void Export_Excel_CellBold(Microsoft.Office.Interop.Excel.Worksheet sheet, string cell, bool bold) {
            Excel.Range range = sheet.get_Range(cell, Type.Missing);
			range.Font.Bold = bold;
		}
		
        /// <summary>
        /// Row and column numbers count from 1, as in Excel, so (1, 1) is A1.
        /// </summary>
        private void Export_Excel_CellBold(Microsoft.Office.Interop.Excel.Worksheet sheet, int r, int c, bool bold) {
            Excel.Range range = sheet.Cells[r, c] as Excel.Range;
			range.Font.Bold = bold;
		}
		
        /// <summary>
        /// The four-number overloads cover the rectangle between corners (r1, c1) and (r2, c2),
        /// both included.
        /// </summary>
        private void Export_Excel_CellBold(Microsoft.Office.Interop.Excel.Worksheet sheet, int r1, int c1, int r2, int c2, bool bold) {
            Excel.Range range = sheet.get_Range(sheet.Cells[r1, c1], sheet.Cells[r2, c2]);
			range.Font.Bold = bold;
		}
		
        /// <summary>
        /// EntireColumn widens the address to whole columns, so B1 hides column B and B1:C5 hides B
        /// and C. Passing false shows them again.
        /// </summary>
        private void Export_Excel_ColumnHide(Microsoft.Office.Interop.Excel.Worksheet sheet, string col, bool hide) {
            Excel.Range range = sheet.get_Range(col, Type.Missing);
			range.EntireColumn.Hidden = hide;
		}
		
        /// <summary>
        /// c is a 1-based column number, so 1 is column A.
        /// </summary>
        private void Export_Excel_ColumnHide(Microsoft.Office.Interop.Excel.Worksheet sheet, int c, bool hide) {
            Excel.Range range = sheet.Columns[c,Type.Missing] as Excel.Range;
			range.EntireColumn.Hidden = hide;
		}
		
        /// <summary>
        /// Width is in Excel's column-width units, based on character width in the standard font,
        /// and only whole numbers can be given here.
        /// </summary>
        private void Export_Excel_ColumnWidth(Microsoft.Office.Interop.Excel.Worksheet sheet, string col, int width) {
            Excel.Range range = sheet.get_Range(col, Type.Missing);
			range.EntireColumn.ColumnWidth = width;
		}
		
        private void Export_Excel_ColumnWidth(Microsoft.Office.Interop.Excel.Worksheet sheet, int c, int width) {
            Excel.Range range = sheet.Columns[c, Type.Missing] as Excel.Range;
			range.EntireColumn.ColumnWidth = width;
		}
		
        /// <summary>
        /// Alignment helpers each set one horizontal or vertical alignment on the cells they
        /// address. They come in the same three forms as CellBold: address string, single cell, or
        /// corner cells.
        /// </summary>
        private void Export_Excel_AlignmentHCenter(Microsoft.Office.Interop.Excel.Worksheet sheet, string cell) {
            Excel.Range range = sheet.get_Range(cell, Type.Missing);
			range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
		}
		
        private void Export_Excel_AlignmentHCenter(Microsoft.Office.Interop.Excel.Worksheet sheet, int r, int c) {
            Excel.Range range = sheet.Cells[r, c] as Excel.Range;
			range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
		}
		
        private void Export_Excel_AlignmentHCenter(Microsoft.Office.Interop.Excel.Worksheet sheet, int r1, int c1, int r2, int c2) {
            Excel.Range range = sheet.get_Range(sheet.Cells[r1, c1], sheet.Cells[r2, c2]);
			range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
		}
		
        private void Export_Excel_AlignmentHRight(Microsoft.Office.Interop.Excel.Worksheet sheet, string cell) {
            Excel.Range range = sheet.get_Range(cell, Type.Missing);
			range.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
		}
		
        private void Export_Excel_AlignmentHRight(Microsoft.Office.Interop.Excel.Worksheet sheet, int r, int c) {
            Excel.Range range = sheet.Cells[r, c] as Excel.Range;
			range.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
		}
		
        private void Export_Excel_AlignmentHRight(Microsoft.Office.Interop.Excel.Worksheet sheet, int r1, int c1, int r2, int c2) {
            Excel.Range range = sheet.get_Range(sheet.Cells[r1, c1], sheet.Cells[r2, c2]);
			range.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
		}
		
        private void Export_Excel_AlignmentHLeft(Microsoft.Office.Interop.Excel.Worksheet sheet, string cell) {
            Excel.Range range = sheet.get_Range(cell, Type.Missing);
			range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
		}
		
        private void Export_Excel_AlignmentHLeft(Microsoft.Office.Interop.Excel.Worksheet sheet, int r, int c) {
            Excel.Range range = sheet.Cells[r, c] as Excel.Range;
			range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
		}
		
        private void Export_Excel_AlignmentHLeft(Microsoft.Office.Interop.Excel.Worksheet sheet, int r1, int c1, int r2, int c2) {
            Excel.Range range = sheet.get_Range(sheet.Cells[r1, c1], sheet.Cells[r2, c2]);
			range.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
		}
		
        /// <summary>
        /// Vertical alignment is set on the range only; row heights are not changed, so the effect
        /// shows only where a row is taller than its text.
        /// </summary>
        private void Export_Excel_AlignmentVBottom(Microsoft.Office.Interop.Excel.Worksheet sheet, string cell) {
            Excel.Range range = sheet.get_Range(cell, Type.Missing);
			range.VerticalAlignment = Excel.XlVAlign.xlVAlignBottom;
		}
		
        private void Export_Excel_AlignmentVBottom(Microsoft.Office.Interop.Excel.Worksheet sheet, int r, int c) {
            Excel.Range range = sheet.Cells[r, c] as Excel.Range;
			range.VerticalAlignment = Excel.XlVAlign.xlVAlignBottom;
		}
		
        private void Export_Excel_AlignmentVBottom(Microsoft.Office.Interop.Excel.Worksheet sheet, int r1, int c1, int r2, int c2) {
            Excel.Range range = sheet.get_Range(sheet.Cells[r1, c1], sheet.Cells[r2, c2]);
			range.VerticalAlignment = Excel.XlVAlign.xlVAlignBottom;
		}
		
        private void Export_Excel_AlignmentVCenter(Microsoft.Office.Interop.Excel.Worksheet sheet, string cell) {
            Excel.Range range = sheet.get_Range(cell, Type.Missing);
			range.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
		}
		
        private void Export_Excel_AlignmentVCenter(Microsoft.Office.Interop.Excel.Worksheet sheet, int r, int c) {
            Excel.Range range = sheet.Cells[r, c] as Excel.Range;
			range.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
		}
		
        private void Export_Excel_AlignmentVCenter(Microsoft.Office.Interop.Excel.Worksheet sheet, int r1, int c1, int r2, int c2) {
            Excel.Range range = sheet.get_Range(sheet.Cells[r1, c1], sheet.Cells[r2, c2]);
			range.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
		}
		
        private void Export_Excel_AlignmentVTop(Microsoft.Office.Interop.Excel.Worksheet sheet, string cell) {
            Excel.Range range = sheet.get_Range(cell, Type.Missing);
			range.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
		}
		
        private void Export_Excel_AlignmentVTop(Microsoft.Office.Interop.Excel.Worksheet sheet, int r, int c) {
            Excel.Range range = sheet.Cells[r, c] as Excel.Range;
			range.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
		}
		
        private void Export_Excel_AlignmentVTop(Microsoft.Office.Interop.Excel.Worksheet sheet, int r1, int c1, int r2, int c2) {
            Excel.Range range = sheet.get_Range(sheet.Cells[r1, c1], sheet.Cells[r2, c2]);
			range.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
		}
		
        /// <summary>
        /// Passing true joins the addressed cells into one merged cell, and false undoes merging in
        /// that range.
        /// </summary>
        private void Export_Excel_CellsMerge(Microsoft.Office.Interop.Excel.Worksheet sheet, string cell, bool merge) {
            Excel.Range range = sheet.get_Range(cell, Type.Missing);
			range.MergeCells = merge;
		}
	}
}
