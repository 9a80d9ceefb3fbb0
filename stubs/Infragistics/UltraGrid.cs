// Stand-in for Infragistics.Win.UltraWinGrid.UltraGrid (Infragistics NetAdvantage): a grid
// control that shows the first table of a bound DataSet (or a DataTable) in a DataGridView,
// with band 0 describing its columns, rows and cells read from the bound data, key-action
// checks, and the Error and InitializeLayout events.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGrid : Control, ISupportInitialize
    {
        private static readonly bool OnMono = Type.GetType("Mono.Runtime") != null;
        private readonly DataGridView view;
        private object dataSource;
        private DataTable table;
        private bool initializing;

        public UltraGrid()
        {
            view = new DataGridView();
            view.Dock = DockStyle.Fill;
            view.AutoGenerateColumns = false;
            view.AllowUserToAddRows = false;
            view.AllowUserToDeleteRows = false;
            view.DataError += ViewDataError;
            view.KeyDown += ViewKeyDown;
            Controls.Add(view);
            DisplayLayout = new UltraGridLayout(this);
            Rows = new RowsCollection(this);
            KeyActionMappings = new GridKeyActionMappings();
            Size = new Size(550, 250);
        }

        public event ErrorEventHandler Error;

        public event InitializeLayoutEventHandler InitializeLayout;

        public UltraGridLayout DisplayLayout { get; }

        public RowsCollection Rows { get; }

        public GridKeyActionMappings KeyActionMappings { get; }

        /// <summary>
        /// A DataSet (its first table is shown) or a DataTable; null unbinds.
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                DataTable newTable;
                if (value == null)
                {
                    newTable = null;
                }
                else if (value is DataSet)
                {
                    DataSet set = (DataSet)value;
                    // Only the first table is shown, and relations between tables give no child
                    // bands, unlike Infragistics, which shows a DataSet's related tables as child
                    // bands under band 0.
                    newTable = set.Tables.Count > 0 ? set.Tables[0] : null;
                }
                else if (value is DataTable)
                {
                    newTable = (DataTable)value;
                }
                else
                {
                    // Any other source throws here, unlike Infragistics, whose grid also binds
                    // lists and binding sources such as an IList, an IBindingList or a DataView.
                    throw new ArgumentException("UltraGrid binds only a DataSet or a DataTable.", nameof(value));
                }
                dataSource = value;
                Bind(newTable);
            }
        }

        public UltraGridState CurrentState
        {
            get
            {
                // Only the Row, Cell and InEdit flags are reported, unlike Infragistics, whose
                // UltraGridState has many more flags for the grid's state.
                UltraGridState state = UltraGridState.None;
                if (view.CurrentRow != null)
                {
                    state |= UltraGridState.Row;
                }
                if (view.CurrentCell != null)
                {
                    state |= UltraGridState.Cell;
                }
                if (view.IsCurrentCellInEditMode)
                {
                    state |= UltraGridState.InEdit;
                }
                return state;
            }
        }

        internal DataView BoundView
        {
            get { return table == null ? null : table.DefaultView; }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            ApplyLayout();
        }

        protected virtual void OnError(ErrorEventArgs e)
        {
            Error?.Invoke(this, e);
        }

        protected virtual void OnInitializeLayout(InitializeLayoutEventArgs e)
        {
            InitializeLayout?.Invoke(this, e);
        }

        /// <summary>
        /// Band 0 is rebuilt from the table's columns; a column that was already in the band
        /// under the same key keeps its caption and settings.
        /// </summary>
        private void Bind(DataTable newTable)
        {
            table = newTable;
            view.DataSource = null;
            view.Columns.Clear();
            if (table == null)
            {
                return;
            }

            UltraGridBand band;
            if (DisplayLayout.Bands.Count == 0)
            {
                band = new UltraGridBand(table.TableName, -1);
                DisplayLayout.Bands.Add(band);
            }
            else
            {
                band = DisplayLayout.Bands[0];
                band.Key = table.TableName;
            }

            UltraGridColumn[] columns = new UltraGridColumn[table.Columns.Count];
            for (int i = 0; i < table.Columns.Count; i++)
            {
                string key = table.Columns[i].ColumnName;
                columns[i] = band.Columns.Exists(key) ? band.Columns[key] : new UltraGridColumn(key);
                columns[i].Header.VisiblePosition = i;
            }
            band.Columns.Clear();
            band.Columns.AddRange(columns);

            foreach (UltraGridColumn column in band.Columns)
            {
                DataGridViewTextBoxColumn viewColumn = new DataGridViewTextBoxColumn();
                viewColumn.Name = column.Key;
                viewColumn.DataPropertyName = column.Key;
                view.Columns.Add(viewColumn);
            }
            view.DataSource = table;

            OnInitializeLayout(new InitializeLayoutEventArgs(DisplayLayout));
            ApplyLayout();
        }

        /// <summary>
        /// Shows on the DataGridView the settings it has a counterpart for.
        /// </summary>
        internal void ApplyLayout()
        {
            if (initializing || DisplayLayout == null)
            {
                return;
            }
            UltraGridOverride over = DisplayLayout.Override;

            view.ReadOnly = over.AllowUpdate == DefaultableBoolean.False;
            view.RowHeadersVisible = over.RowSelectors != DefaultableBoolean.False;
            view.EditMode = over.CellClickAction == CellClickAction.EditAndSelectText
                ? DataGridViewEditMode.EditOnEnter
                : DataGridViewEditMode.EditOnKeystrokeOrF2;
            view.SelectionMode = over.CellClickAction == CellClickAction.CellSelect
                ? DataGridViewSelectionMode.CellSelect
                : DataGridViewSelectionMode.RowHeaderSelect;
            view.ClipboardCopyMode = (over.AllowMultiCellOperations & AllowMultiCellOperation.Copy) != 0
                ? DataGridViewClipboardCopyMode.EnableWithoutHeaderText
                : DataGridViewClipboardCopyMode.Disable;
            view.AutoSizeColumnsMode = DisplayLayout.AutoFitStyle == AutoFitStyle.ResizeAllColumns
                ? DataGridViewAutoSizeColumnsMode.Fill
                : DataGridViewAutoSizeColumnsMode.None;
            view.BorderStyle = DisplayLayout.BorderStyle == UIElementBorderStyle.Solid
                ? BorderStyle.FixedSingle
                : BorderStyle.Fixed3D;
            if (DisplayLayout.Appearance != null && !DisplayLayout.Appearance.BackColor.IsEmpty)
            {
                view.BackgroundColor = DisplayLayout.Appearance.BackColor;
            }

            if (DisplayLayout.Bands.Count == 0)
            {
                return;
            }
            foreach (UltraGridColumn column in DisplayLayout.Bands[0].Columns)
            {
                if (!view.Columns.Contains(column.Key))
                {
                    continue;
                }
                DataGridViewColumn viewColumn = view.Columns[column.Key];
                // Mono draws header text with '&' as a mnemonic prefix; doubling it shows the '&'.
                viewColumn.HeaderText = OnMono ? column.Header.Caption.Replace("&", "&&") : column.Header.Caption;
                viewColumn.Visible = !column.Hidden;
                // SortMulti maps to DataGridView's automatic sorting, which sorts on one column at
                // a time, unlike Infragistics, where SortMulti also lets the user sort on several
                // columns at once.
                viewColumn.SortMode = over.HeaderClickAction == HeaderClickAction.SortMulti
                    ? DataGridViewColumnSortMode.Automatic
                    : DataGridViewColumnSortMode.NotSortable;
                viewColumn.DefaultCellStyle.Format = FormatForMask(column.MaskInput);
            }
        }

        private static string FormatForMask(string mask)
        {
            if (mask == null)
            {
                return "";
            }
            bool date = mask.Contains("{date}");
            bool time = mask.Contains("{time}");
            if (date && time)
            {
                return "g";
            }
            if (date)
            {
                return "d";
            }
            if (time)
            {
                return "t";
            }
            return "";
        }

        private UltraGridCell CellAt(DataGridViewCell viewCell)
        {
            if (viewCell == null || DisplayLayout.Bands.Count == 0)
            {
                return null;
            }
            UltraGridColumn column = DisplayLayout.Bands[0].Columns[view.Columns[viewCell.ColumnIndex].Name];
            return new UltraGridCell(Rows[viewCell.RowIndex], column);
        }

        /// <summary>
        /// Raises Error; unless a handler cancels it, the text is shown in a message box.
        /// </summary>
        private void RaiseError(ErrorType type, MultiCellOperation operation, string text, DataGridViewCell viewCell)
        {
            MultiCellOperationErrorInfo info = null;
            if (type == ErrorType.MultiCellOperation)
            {
                info = new MultiCellOperationErrorInfo(operation, CellAt(viewCell));
            }
            ErrorEventArgs args = new ErrorEventArgs(type, text, info);
            OnError(args);
            if (!args.Cancel)
            {
                MessageBox.Show(this, text, "Data Error");
            }
        }

        private void ViewDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            // The operation argument matters only for MultiCellOperation errors.
            RaiseError(ErrorType.Data, MultiCellOperation.Paste, e.Exception == null ? "Invalid value." : e.Exception.Message, null);
        }

        /// <summary>
        /// Ctrl+V pastes tab- and line-separated text from the clipboard from the current cell on.
        /// </summary>
        private void ViewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.V || !e.Control)
            {
                return;
            }
            if ((DisplayLayout.Override.AllowMultiCellOperations & AllowMultiCellOperation.Paste) == 0)
            {
                return;
            }
            e.Handled = true;
            DataGridViewCell start = view.CurrentCell;
            string text = Clipboard.GetText();
            if (start == null || string.IsNullOrEmpty(text))
            {
                return;
            }
            if (view.ReadOnly)
            {
                RaiseError(ErrorType.MultiCellOperation, MultiCellOperation.Paste, "The cells are read-only.", start);
                return;
            }
            string[] lines = text.TrimEnd('\r', '\n').Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            for (int i = 0; i < lines.Length && start.RowIndex + i < view.Rows.Count; i++)
            {
                string[] fields = lines[i].Split('\t');
                for (int j = 0; j < fields.Length && start.ColumnIndex + j < view.Columns.Count; j++)
                {
                    DataGridViewCell cell = view.Rows[start.RowIndex + i].Cells[start.ColumnIndex + j];
                    try
                    {
                        Type type = table.Columns[view.Columns[cell.ColumnIndex].DataPropertyName].DataType;
                        cell.Value = System.Convert.ChangeType(fields[j], type);
                    }
                    catch (Exception ex)
                    {
                        RaiseError(ErrorType.MultiCellOperation, MultiCellOperation.Paste, ex.Message, cell);
                        return;
                    }
                }
            }
        }
    }

    public class RowsCollection
    {
        private readonly UltraGrid grid;

        internal RowsCollection(UltraGrid grid)
        {
            this.grid = grid;
        }

        /// <summary>
        /// Band 0, or null before anything is bound.
        /// </summary>
        public UltraGridBand Band
        {
            get { return grid.DisplayLayout.Bands.Count > 0 ? grid.DisplayLayout.Bands[0] : null; }
        }

        /// <summary>
        /// The bound rows in the order shown (after sorting).
        /// </summary>
        public int Count
        {
            get { return grid.BoundView == null ? 0 : grid.BoundView.Count; }
        }

        public UltraGridRow this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException(nameof(index));
                }
                // A new row object is made on each access, so two reads of the same index give
                // different objects, unlike Infragistics, which keeps one UltraGridRow for each
                // row.
                return new UltraGridRow(this, index, grid.BoundView[index]);
            }
        }
    }

    public class UltraGridRow
    {
        internal UltraGridRow(RowsCollection rows, int index, DataRowView data)
        {
            Index = index;
            Band = rows.Band;
            Data = data;
            Cells = new CellsCollection(this);
        }

        public int Index { get; }

        public UltraGridBand Band { get; }

        public CellsCollection Cells { get; }

        internal DataRowView Data { get; }
    }

    public class CellsCollection
    {
        private readonly UltraGridRow row;

        internal CellsCollection(UltraGridRow row)
        {
            this.row = row;
        }

        public int Count
        {
            get { return row.Band.Columns.Count; }
        }

        public UltraGridCell this[int index]
        {
            // A new cell object is made on each access, unlike Infragistics, which keeps one
            // UltraGridCell for each cell of a row.
            get { return new UltraGridCell(row, row.Band.Columns[index]); }
        }

        public UltraGridCell this[string key]
        {
            get { return new UltraGridCell(row, row.Band.Columns[key]); }
        }
    }

    public class UltraGridCell
    {
        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            Row = row;
            Column = column;
        }

        public UltraGridRow Row { get; }

        public UltraGridColumn Column { get; }

        /// <summary>
        /// The bound value (DBNull for an empty field).
        /// </summary>
        public object Value
        {
            get { return Row.Data[Column.Key]; }
            set { Row.Data[Column.Key] = value ?? DBNull.Value; }
        }
    }

    [Flags]
    public enum UltraGridState : long
    {
        None = 0,
        Row = 1,
        Cell = 2,
        InEdit = 4
    }

    public enum UltraGridAction
    {
        ToggleRowSelection
    }

    public class GridKeyActionMappings
    {
        /// <summary>
        /// ToggleRowSelection needs an active row that is not being edited.
        /// </summary>
        public bool IsActionAllowed(UltraGridAction action, long currentState)
        {
            UltraGridState state = (UltraGridState)currentState;
            switch (action)
            {
                // The rule for ToggleRowSelection is written into this method, and every other
                // action gives false, unlike Infragistics, where the allowed states come from the
                // mappings held in the collection.
                case UltraGridAction.ToggleRowSelection:
                    return (state & UltraGridState.Row) != 0 && (state & UltraGridState.InEdit) == 0;
                default:
                    return false;
            }
        }
    }

    public enum ErrorType
    {
        Data,
        MultiCellOperation
    }

    public enum MultiCellOperation
    {
        Copy,
        Paste
    }

    public class MultiCellOperationErrorInfo
    {
        internal MultiCellOperationErrorInfo(MultiCellOperation operation, UltraGridCell errorCell)
        {
            Operation = operation;
            ErrorCell = errorCell;
        }

        public MultiCellOperation Operation { get; }

        /// <summary>
        /// The cell the operation failed on, or null.
        /// </summary>
        public UltraGridCell ErrorCell { get; }
    }

    public class ErrorEventArgs : EventArgs
    {
        internal ErrorEventArgs(ErrorType errorType, string errorText, MultiCellOperationErrorInfo info)
        {
            ErrorType = errorType;
            ErrorText = errorText;
            MultiCellOperationErrorInfo = info;
        }

        public ErrorType ErrorType { get; }

        public string ErrorText { get; }

        /// <summary>
        /// Set only when ErrorType is MultiCellOperation.
        /// </summary>
        public MultiCellOperationErrorInfo MultiCellOperationErrorInfo { get; }

        public bool Cancel { get; set; }
    }

    public class InitializeLayoutEventArgs : EventArgs
    {
        internal InitializeLayoutEventArgs(UltraGridLayout layout)
        {
            Layout = layout;
        }

        public UltraGridLayout Layout { get; }
    }

    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
}
