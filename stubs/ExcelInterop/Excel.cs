// Stand-in for Microsoft.Office.Interop.Excel (the COM interface of Excel), holding workbooks,
// sheets and cells in memory; Workbook.SaveAs writes a real .xlsx file with EPPlus and
// Workbooks.Open reads one. Only the members the WeeTag window uses.
using System;
using System.Collections.Generic;
using System.IO;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign
    {
        xlHAlignCenter = -4108,
        xlHAlignLeft = -4131,
        xlHAlignRight = -4152
    }

    public enum XlVAlign
    {
        xlVAlignBottom = -4107,
        xlVAlignCenter = -4108,
        xlVAlignTop = -4160
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
        xlShared = 2,
        xlExclusive = 3
    }

    /// <summary>
    /// An Excel session: its open workbooks, the last one opened or added being the active one.
    /// </summary>
    public class Application
    {
        private readonly Workbooks workbooks_;

        public Application()
        {
            workbooks_ = new Workbooks(this);
            // DisplayAlerts is stored, but nothing in this stub reads it, so no prompt is ever
            // shown or suppressed. In Excel it decides whether prompts such as overwrite or save
            // confirmations appear.
            DisplayAlerts = true;
        }

        public bool DisplayAlerts { get; set; }

        public Workbooks Workbooks
        {
            get { return workbooks_; }
        }

        public Workbook ActiveWorkbook { get; internal set; }

        /// <summary>
        /// The sheets of the active workbook.
        /// </summary>
        public Sheets Worksheets
        {
            get
            {
                if (ActiveWorkbook == null)
                {
                    throw new InvalidOperationException("No workbook is open.");
                }
                return ActiveWorkbook.Worksheets;
            }
        }

        public void Quit()
        {
            // Quit here only clears the workbook list. Unsaved workbooks are dropped silently and
            // no process ends, whereas Excel with DisplayAlerts true asks whether to save them.
            workbooks_.Items.Clear();
            ActiveWorkbook = null;
        }
    }

    public class Workbooks
    {
        private readonly Application application_;
        internal readonly List<Workbook> Items = new List<Workbook>();

        internal Workbooks(Application application)
        {
            application_ = application;
        }

        /// <summary>
        /// A new workbook with one empty sheet, "Sheet1".
        /// </summary>
        public Workbook Add(object Template)
        {
            Workbook workbook = new Workbook(application_);
            workbook.Worksheets.AddSheet("Sheet1", 0);
            Items.Add(workbook);
            application_.ActiveWorkbook = workbook;
            return workbook;
        }

        /// <summary>
        /// Reads the cell values of an .xlsx file; its sheets keep their formats when saved again.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            Workbook workbook = new Workbook(application_);
            // Only Filename is used. Password, ReadOnly and the other options are ignored, unlike
            // Excel's Open, which applies them.
            ExcelPackage package = new ExcelPackage(new MemoryStream(File.ReadAllBytes(Filename)));
            foreach (ExcelWorksheet source in package.Workbook.Worksheets)
            {
                Worksheet sheet = workbook.Worksheets.AddSheet(source.Name, workbook.Worksheets.Count);
                sheet.Source = source;
                if (source.Dimension == null)
                {
                    continue;
                }
                for (int r = source.Dimension.Start.Row; r <= source.Dimension.End.Row; r++)
                {
                    for (int c = source.Dimension.Start.Column; c <= source.Dimension.End.Column; c++)
                    {
                        object value = source.Cells[r, c].Value;
                        if (value != null)
                        {
                            sheet.Values[Tuple.Create(r, c)] = value;
                        }
                    }
                }
            }
            Items.Add(workbook);
            application_.ActiveWorkbook = workbook;
            return workbook;
        }
    }

    public class Workbook
    {
        private readonly Application application_;
        private readonly Sheets worksheets_;

        internal Workbook(Application application)
        {
            application_ = application;
            worksheets_ = new Sheets(this);
        }

        public Sheets Worksheets
        {
            get { return worksheets_; }
        }

        /// <summary>
        /// Writes the workbook as an .xlsx file (the other arguments are Excel's options and are
        /// not used).
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            FileInfo file = new FileInfo((string)Filename);
            if (file.Exists)
            {
                // An existing file is deleted and replaced with no prompt, whatever DisplayAlerts
                // holds. Excel asks before replacing a file when alerts are on.
                file.Delete();
            }
            using (ExcelPackage package = new ExcelPackage(file))
            {
                foreach (Worksheet sheet in worksheets_.Items)
                {
                    sheet.WriteTo(sheet.Source == null ? package.Workbook.Worksheets.Add(sheet.Name) : package.Workbook.Worksheets.Add(sheet.Name, sheet.Source));
                }
                package.Save();
            }
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            // SaveChanges and Filename are ignored, so closing never writes anything. In Excel,
            // SaveChanges true saves the workbook before it closes.
            application_.Workbooks.Items.Remove(this);
            if (application_.ActiveWorkbook == this)
            {
                int count = application_.Workbooks.Items.Count;
                application_.ActiveWorkbook = count > 0 ? application_.Workbooks.Items[count - 1] : null;
            }
        }
    }

    /// <summary>
    /// The sheets of a workbook, in order; the one added last is the active one.
    /// </summary>
    public class Sheets
    {
        private readonly Workbook workbook_;
        internal readonly List<Worksheet> Items = new List<Worksheet>();
        private Worksheet active_;

        internal Sheets(Workbook workbook)
        {
            workbook_ = workbook;
        }

        public int Count
        {
            get { return Items.Count; }
        }

        /// <summary>
        /// A sheet by name or by 1-based position.
        /// </summary>
        public object this[object Index]
        {
            get
            {
                string name = Index as string;
                if (name != null)
                {
                    foreach (Worksheet sheet in Items)
                    {
                        if (string.Equals(sheet.Name, name, StringComparison.OrdinalIgnoreCase))
                        {
                            return sheet;
                        }
                    }
                    // An unknown name throws ArgumentException here, while the Excel interop
                    // raises a COMException.
                    throw new ArgumentException("No sheet named " + name);
                }
                return Items[Convert.ToInt32(Index) - 1];
            }
        }

        /// <summary>
        /// A new sheet in front of Before, after After, or else in front of the active sheet; it
        /// becomes the active sheet.
        /// </summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            int index;
            if (Before is Worksheet)
            {
                index = Items.IndexOf((Worksheet)Before);
            }
            else if (After is Worksheet)
            {
                index = Items.IndexOf((Worksheet)After) + 1;
            }
            else
            {
                index = active_ == null ? 0 : Items.IndexOf(active_);
            }
            string name;
            int n = Items.Count + 1;
            do
            {
                name = "Sheet" + n++;
            }
            while (Exists(name));
            return AddSheet(name, index);
        }

        internal Worksheet AddSheet(string name, int index)
        {
            Worksheet sheet = new Worksheet(this, name);
            Items.Insert(Math.Max(0, Math.Min(index, Items.Count)), sheet);
            active_ = sheet;
            return sheet;
        }

        internal void Remove(Worksheet sheet)
        {
            Items.Remove(sheet);
            if (active_ == sheet)
            {
                active_ = Items.Count > 0 ? Items[0] : null;
            }
        }

        private bool Exists(string name)
        {
            foreach (Worksheet sheet in Items)
            {
                if (string.Equals(sheet.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// A sheet: cell values and formulas, and the formats given to ranges, kept in the order
    /// given and applied to the file on save.
    /// </summary>
    public class Worksheet
    {
        internal const int MaxRows = 1048576;
        internal const int MaxColumns = 16384;

        private readonly Sheets sheets_;
        internal readonly Dictionary<Tuple<int, int>, object> Values = new Dictionary<Tuple<int, int>, object>();
        internal readonly Dictionary<Tuple<int, int>, string> Formulas = new Dictionary<Tuple<int, int>, string>();
        internal readonly List<Action<ExcelWorksheet>> Formats = new List<Action<ExcelWorksheet>>();
        // The sheet of the file it was read from (Workbooks.Open), copied with its formats on save.
        internal ExcelWorksheet Source;
        private readonly Range all_;
        private readonly Range columns_;

        internal Worksheet(Sheets sheets, string name)
        {
            sheets_ = sheets;
            Name = name;
            all_ = new Range(this, 1, 1, MaxRows, MaxColumns, false);
            columns_ = new Range(this, 1, 1, MaxRows, MaxColumns, true);
        }

        public string Name { get; set; }

        /// <summary>
        /// Every cell; Cells[row, column] is one cell (1-based).
        /// </summary>
        public Range Cells
        {
            get { return all_; }
        }

        /// <summary>
        /// Range["A1"], Range["A1:C3"], Range["A:B"] or Range[cell1, cell2].
        /// </summary>
        public Range Range
        {
            get { return all_; }
        }

        /// <summary>
        /// Columns[c] is the whole column c (1-based).
        /// </summary>
        public Range Columns
        {
            get { return columns_; }
        }

        public Range get_Range(object Cell1, object Cell2)
        {
            return all_[Cell1, Cell2];
        }

        public void Delete()
        {
            // The sheet is removed without a prompt, even when it is the workbook's last sheet.
            // Excel refuses to delete a workbook's only visible sheet.
            sheets_.Remove(this);
        }

        internal void WriteTo(ExcelWorksheet target)
        {
            foreach (KeyValuePair<Tuple<int, int>, object> cell in Values)
            {
                ExcelRange range = target.Cells[cell.Key.Item1, cell.Key.Item2];
                range.Value = cell.Value;
                if (cell.Value is DateTime)
                {
                    range.Style.Numberformat.Format = "yyyy-mm-dd hh:mm:ss";
                }
            }
            foreach (KeyValuePair<Tuple<int, int>, string> cell in Formulas)
            {
                target.Cells[cell.Key.Item1, cell.Key.Item2].FormulaR1C1 = cell.Value.TrimStart('=');
            }
            foreach (Action<ExcelWorksheet> format in Formats)
            {
                format(target);
            }
        }
    }

    /// <summary>
    /// A rectangle of cells, rows r1-r2 and columns c1-c2 (1-based, both included).
    /// </summary>
    public class Range
    {
        private readonly Worksheet sheet_;
        private readonly int r1_;
        private readonly int c1_;
        private readonly int r2_;
        private readonly int c2_;
        private readonly bool columns_;

        internal Range(Worksheet sheet, int r1, int c1, int r2, int c2, bool columns)
        {
            sheet_ = sheet;
            r1_ = Math.Min(r1, r2);
            r2_ = Math.Max(r1, r2);
            c1_ = Math.Min(c1, c2);
            c2_ = Math.Max(c1, c2);
            columns_ = columns;
        }

        /// <summary>
        /// [row, column] (1-based, from the range's corner), [column] of Columns, ["A1:B2"], or
        /// [range1, range2] (the rectangle holding both).
        /// </summary>
        public Range this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                string address = RowIndex as string;
                if (address != null)
                {
                    return Parse(address);
                }
                Range first = RowIndex as Range;
                if (first != null)
                {
                    Range second = (ColumnIndex as Range) ?? first;
                    return new Range(sheet_, Math.Min(first.r1_, second.r1_), Math.Min(first.c1_, second.c1_),
                        Math.Max(first.r2_, second.r2_), Math.Max(first.c2_, second.c2_), false);
                }
                int i = Convert.ToInt32(RowIndex);
                if (columns_ && (ColumnIndex == null || ColumnIndex is System.Reflection.Missing))
                {
                    int column = c1_ + i - 1;
                    return new Range(sheet_, 1, column, Worksheet.MaxRows, column, false);
                }
                int row = r1_ + i - 1;
                int col = c1_ + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(sheet_, row, col, row, col, false);
            }
        }

        /// <summary>
        /// The value of the top-left cell; setting it sets every cell of the range.
        /// </summary>
        public object Value
        {
            // For any range, only the top-left cell's value is returned. Excel returns a
            // two-dimensional array for a range of several cells.
            get
            {
                object value;
                sheet_.Values.TryGetValue(Tuple.Create(r1_, c1_), out value);
                return value;
            }
            set
            {
                // Values and formulas are kept apart, and WriteTo writes formulas after values. So
                // setting Value on a cell that has a formula leaves the formula in the saved file,
                // whereas in Excel assigning a value replaces the formula.
                for (int r = r1_; r <= r2_; r++)
                {
                    for (int c = c1_; c <= c2_; c++)
                    {
                        if (value == null)
                        {
                            sheet_.Values.Remove(Tuple.Create(r, c));
                        }
                        else
                        {
                            sheet_.Values[Tuple.Create(r, c)] = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Formula in R1C1 notation, for every cell of the range.
        /// </summary>
        public object FormulaR1C1
        {
            get
            {
                string formula;
                sheet_.Formulas.TryGetValue(Tuple.Create(r1_, c1_), out formula);
                return formula;
            }
            set
            {
                for (int r = r1_; r <= r2_; r++)
                {
                    for (int c = c1_; c <= c2_; c++)
                    {
                        sheet_.Formulas[Tuple.Create(r, c)] = Convert.ToString(value);
                    }
                }
            }
        }

        public Font Font
        {
            get { return new Font(this); }
        }

        /// <summary>
        /// The whole columns of the range.
        /// </summary>
        public Range EntireColumn
        {
            get { return new Range(sheet_, 1, c1_, Worksheet.MaxRows, c2_, false); }
        }

        public object Hidden
        {
            set
            {
                bool hidden = Convert.ToBoolean(value);
                int c1 = c1_;
                int c2 = c2_;
                Format(delegate (ExcelWorksheet ws)
                {
                    for (int c = c1; c <= c2; c++)
                    {
                        ws.Column(c).Hidden = hidden;
                    }
                });
            }
        }

        public object ColumnWidth
        {
            set
            {
                double width = Convert.ToDouble(value);
                int c1 = c1_;
                int c2 = c2_;
                Format(delegate (ExcelWorksheet ws)
                {
                    for (int c = c1; c <= c2; c++)
                    {
                        ws.Column(c).Width = width;
                    }
                });
            }
        }

        public object HorizontalAlignment
        {
            set
            {
                ExcelHorizontalAlignment alignment;
                switch ((XlHAlign)Convert.ToInt32(value))
                {
                    case XlHAlign.xlHAlignCenter:
                        alignment = ExcelHorizontalAlignment.Center;
                        break;
                    case XlHAlign.xlHAlignRight:
                        alignment = ExcelHorizontalAlignment.Right;
                        break;
                    default:
                        alignment = ExcelHorizontalAlignment.Left;
                        break;
                }
                Format(delegate (ExcelWorksheet ws) { Cells(ws).Style.HorizontalAlignment = alignment; });
            }
        }

        public object VerticalAlignment
        {
            set
            {
                ExcelVerticalAlignment alignment;
                switch ((XlVAlign)Convert.ToInt32(value))
                {
                    case XlVAlign.xlVAlignTop:
                        alignment = ExcelVerticalAlignment.Top;
                        break;
                    case XlVAlign.xlVAlignCenter:
                        alignment = ExcelVerticalAlignment.Center;
                        break;
                    default:
                        alignment = ExcelVerticalAlignment.Bottom;
                        break;
                }
                Format(delegate (ExcelWorksheet ws) { Cells(ws).Style.VerticalAlignment = alignment; });
            }
        }

        public object MergeCells
        {
            set
            {
                bool merge = Convert.ToBoolean(value);
                Format(delegate (ExcelWorksheet ws) { Cells(ws).Merge = merge; });
            }
        }

        internal void Format(Action<ExcelWorksheet> format)
        {
            sheet_.Formats.Add(format);
        }

        /// <summary>
        /// The same rectangle in the EPPlus sheet.
        /// </summary>
        internal ExcelRange Cells(ExcelWorksheet ws)
        {
            return ws.Cells[r1_, c1_, r2_, c2_];
        }

        /// <summary>
        /// "A1", "A1:C3", "A:B" (whole columns) or "1:2" (whole rows), from the sheet's corner.
        /// </summary>
        private Range Parse(string address)
        {
            string[] parts = address.Replace("$", "").ToUpperInvariant().Split(':');
            int r1, c1, r2, c2;
            ParseCell(parts[0], out r1, out c1, true);
            ParseCell(parts[parts.Length - 1], out r2, out c2, false);
            return new Range(sheet_, r1, c1, r2, c2, false);
        }

        private static void ParseCell(string cell, out int row, out int column, bool first)
        {
            int i = 0;
            column = 0;
            while (i < cell.Length && char.IsLetter(cell[i]))
            {
                column = column * 26 + (cell[i] - 'A' + 1);
                i++;
            }
            row = (i < cell.Length) ? int.Parse(cell.Substring(i)) : 0;
            if (column == 0)
            {
                column = first ? 1 : Worksheet.MaxColumns;
            }
            if (row == 0)
            {
                row = first ? 1 : Worksheet.MaxRows;
            }
        }
    }

    /// <summary>
    /// The font of a range.
    /// </summary>
    public class Font
    {
        private readonly Range range_;

        internal Font(Range range)
        {
            range_ = range;
        }

        public object Bold
        {
            set
            {
                bool bold = Convert.ToBoolean(value);
                Range range = range_;
                range.Format(delegate (ExcelWorksheet ws) { range.Cells(ws).Style.Font.Bold = bold; });
            }
        }
    }
}
