// Stand-in for Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter (Infragistics
// NetAdvantage): writes a grid's visible columns (header captions) and rows to an Excel 97-2003
// workbook, through NPOI's HSSF writer.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Infragistics.Excel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    public class UltraGridExcelExporter : Component
    {
        public UltraGridExcelExporter()
        {
        }

        public UltraGridExcelExporter(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>
        /// One sheet: a bold header row, then one row per grid row. Dates become Excel dates,
        /// numbers numbers, empty fields blank cells and anything else text. An existing file is
        /// replaced.
        /// </summary>
        public void Export(UltraGrid grid, string fileName, WorkbookFormat workbookFormat)
        {
            // Any format other than Excel 97-2003 throws here, unlike Infragistics, which can also
            // write the Excel 2007 format.
            if (workbookFormat != WorkbookFormat.Excel97To2003)
            {
                throw new NotSupportedException("Only the Excel 97-2003 format is written.");
            }

            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Sheet1");

            ICellStyle headerStyle = workbook.CreateCellStyle();
            IFont bold = workbook.CreateFont();
            bold.IsBold = true;
            headerStyle.SetFont(bold);
            ICellStyle dateStyle = workbook.CreateCellStyle();
            dateStyle.DataFormat = workbook.CreateDataFormat().GetFormat("m/d/yy h:mm");

            List<UltraGridColumn> columns = new List<UltraGridColumn>();
            // Only band 0 is written here, unlike Infragistics, which also exports the rows of
            // child bands.
            if (grid.Rows.Band != null)
            {
                columns = grid.Rows.Band.Columns
                    .Where(c => !c.Hidden)
                    .OrderBy(c => c.Header.VisiblePosition)
                    .ToList();
            }

            IRow header = sheet.CreateRow(0);
            int[] widths = new int[columns.Count];
            for (int j = 0; j < columns.Count; j++)
            {
                ICell cell = header.CreateCell(j);
                cell.SetCellValue(columns[j].Header.Caption);
                cell.CellStyle = headerStyle;
                widths[j] = columns[j].Header.Caption.Length;
            }

            for (int i = 0; i < grid.Rows.Count; i++)
            {
                UltraGridRow gridRow = grid.Rows[i];
                IRow row = sheet.CreateRow(i + 1);
                for (int j = 0; j < columns.Count; j++)
                {
                    object value = gridRow.Cells[columns[j].Key].Value;
                    if (value == null || value is DBNull)
                    {
                        continue;
                    }
                    ICell cell = row.CreateCell(j);
                    if (value is DateTime)
                    {
                        cell.SetCellValue((DateTime)value);
                        cell.CellStyle = dateStyle;
                        widths[j] = Math.Max(widths[j], 16);
                    }
                    else if (value is bool)
                    {
                        cell.SetCellValue((bool)value);
                    }
                    else if (value is double || value is float || value is decimal || value is int
                        || value is long || value is short || value is byte || value is sbyte
                        || value is uint || value is ulong || value is ushort)
                    {
                        cell.SetCellValue(Convert.ToDouble(value));
                        widths[j] = Math.Max(widths[j], 10);
                    }
                    else
                    {
                        string text = value.ToString();
                        cell.SetCellValue(text);
                        widths[j] = Math.Max(widths[j], text.Length);
                    }
                }
            }

            for (int j = 0; j < columns.Count; j++)
            {
                sheet.SetColumnWidth(j, Math.Min(widths[j] + 2, 255) * 256);
            }

            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(stream);
            }
        }
    }
}
