// Stand-in for the layout side of Infragistics.Win.UltraWinGrid (Infragistics NetAdvantage):
// bands, columns, the display layout, its override and group-by box. Most settings are stored
// values; the few UltraGrid can show on its DataGridView call back into the grid when set.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridLayout
    {
        private AutoFitStyle autoFitStyle;
        private UIElementBorderStyle borderStyle;

        internal UltraGridLayout(UltraGrid grid)
        {
            Grid = grid;
            Bands = new BandsCollection(this);
            Override = new UltraGridOverride(grid);
        }

        internal UltraGrid Grid { get; }

        public BandsCollection Bands { get; }

        public BandsCollection BandsSerializer
        {
            get { return Bands; }
        }

        public UltraGridOverride Override { get; }

        public GroupByBox GroupByBox { get; } = new GroupByBox();

        public Appearance Appearance { get; set; } = new Appearance();

        public DefaultableBoolean CaptionVisible { get; set; }

        public int MaxColScrollRegions { get; set; }

        public int MaxRowScrollRegions { get; set; }

        public ScrollBounds ScrollBounds { get; set; }

        public ScrollStyle ScrollStyle { get; set; }

        public UIElementBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                Grid.ApplyLayout();
            }
        }

        public AutoFitStyle AutoFitStyle
        {
            get { return autoFitStyle; }
            set
            {
                autoFitStyle = value;
                Grid.ApplyLayout();
            }
        }
    }

    public class UltraGridOverride
    {
        private readonly UltraGrid grid;
        private DefaultableBoolean allowUpdate;
        private DefaultableBoolean rowSelectors;
        private CellClickAction cellClickAction;
        private HeaderClickAction headerClickAction;
        private AllowMultiCellOperation allowMultiCellOperations;

        internal UltraGridOverride(UltraGrid grid)
        {
            this.grid = grid;
        }

        public Appearance ActiveCellAppearance { get; set; } = new Appearance();

        public Appearance ActiveRowAppearance { get; set; } = new Appearance();

        public Appearance CardAreaAppearance { get; set; } = new Appearance();

        public Appearance CellAppearance { get; set; } = new Appearance();

        public Appearance GroupByRowAppearance { get; set; } = new Appearance();

        public Appearance HeaderAppearance { get; set; } = new Appearance();

        public Appearance RowAppearance { get; set; } = new Appearance();

        public Appearance TemplateAddRowAppearance { get; set; } = new Appearance();

        public UIElementBorderStyle BorderStyleCell { get; set; }

        public UIElementBorderStyle BorderStyleRow { get; set; }

        public int CellPadding { get; set; }

        public HeaderStyle HeaderStyle { get; set; }

        public RowSizing RowSizing { get; set; }

        public DefaultableBoolean AllowUpdate
        {
            get { return allowUpdate; }
            set
            {
                allowUpdate = value;
                grid.ApplyLayout();
            }
        }

        public DefaultableBoolean RowSelectors
        {
            get { return rowSelectors; }
            set
            {
                rowSelectors = value;
                grid.ApplyLayout();
            }
        }

        public CellClickAction CellClickAction
        {
            get { return cellClickAction; }
            set
            {
                cellClickAction = value;
                grid.ApplyLayout();
            }
        }

        public HeaderClickAction HeaderClickAction
        {
            get { return headerClickAction; }
            set
            {
                headerClickAction = value;
                grid.ApplyLayout();
            }
        }

        public AllowMultiCellOperation AllowMultiCellOperations
        {
            get { return allowMultiCellOperations; }
            set
            {
                allowMultiCellOperations = value;
                grid.ApplyLayout();
            }
        }
    }

    public class GroupByBox
    {
        public Appearance Appearance { get; set; } = new Appearance();

        public Appearance BandLabelAppearance { get; set; } = new Appearance();

        public Appearance PromptAppearance { get; set; } = new Appearance();

        public UIElementBorderStyle BorderStyle { get; set; }
    }

    public class BandsCollection : Collection<UltraGridBand>
    {
        private readonly UltraGridLayout layout;

        internal BandsCollection(UltraGridLayout layout)
        {
            this.layout = layout;
        }

        protected override void InsertItem(int index, UltraGridBand item)
        {
            base.InsertItem(index, item);
            item.Layout = layout;
        }

        protected override void SetItem(int index, UltraGridBand item)
        {
            base.SetItem(index, item);
            item.Layout = layout;
        }
    }

    public class UltraGridBand
    {
        /// <summary>
        /// parentIndex is ignored, so no band is ever made the child of another, unlike
        /// Infragistics, where the argument names the parent band and -1 marks a root band.
        /// </summary>
        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            Columns = new ColumnsCollection(this);
        }

        public string Key { get; internal set; }

        public ColumnsCollection Columns { get; }

        internal UltraGridLayout Layout { get; set; }
    }

    public class ColumnsCollection : Collection<UltraGridColumn>
    {
        private readonly UltraGridBand band;

        internal ColumnsCollection(UltraGridBand band)
        {
            this.band = band;
        }

        public UltraGridColumn this[string key]
        {
            get
            {
                foreach (UltraGridColumn column in this)
                {
                    if (string.Equals(column.Key, key, StringComparison.OrdinalIgnoreCase))
                    {
                        return column;
                    }
                }
                throw new ArgumentException("No column with key '" + key + "'.", nameof(key));
            }
        }

        public void AddRange(object[] columns)
        {
            foreach (object column in columns)
            {
                Add((UltraGridColumn)column);
            }
        }

        internal bool Exists(string key)
        {
            foreach (UltraGridColumn column in this)
            {
                if (string.Equals(column.Key, key, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        protected override void InsertItem(int index, UltraGridColumn item)
        {
            base.InsertItem(index, item);
            item.Band = band;
        }

        protected override void SetItem(int index, UltraGridColumn item)
        {
            base.SetItem(index, item);
            item.Band = band;
        }
    }

    public class UltraGridColumn
    {
        private bool hidden;
        private string maskInput;

        public UltraGridColumn(string key)
        {
            Key = key;
            Header = new ColumnHeader(this);
        }

        public string Key { get; }

        public ColumnHeader Header { get; }

        public UltraGridBand Band { get; internal set; }

        public bool Hidden
        {
            get { return hidden; }
            set
            {
                hidden = value;
                Changed();
            }
        }

        /// <summary>
        /// "{date}" and "{time}" tokens pick the shown date/time format; other masks are kept only.
        /// </summary>
        public string MaskInput
        {
            get { return maskInput; }
            set
            {
                // The mask only picks the shown date or time format, and typing in a cell is not
                // masked, unlike Infragistics, whose MaskInput also limits the text a user can
                // enter.
                maskInput = value;
                Changed();
            }
        }

        internal void Changed()
        {
            if (Band != null && Band.Layout != null)
            {
                Band.Layout.Grid.ApplyLayout();
            }
        }
    }

    public class ColumnHeader
    {
        private readonly UltraGridColumn column;
        private string caption;

        internal ColumnHeader(UltraGridColumn column)
        {
            this.column = column;
        }

        public int VisiblePosition { get; set; }

        /// <summary>
        /// The column key until a caption is set.
        /// </summary>
        public string Caption
        {
            get { return caption ?? column.Key; }
            set
            {
                caption = value;
                column.Changed();
            }
        }
    }

    public enum CellClickAction
    {
        Default,
        EditAndSelectText,
        CellSelect
    }

    public enum HeaderClickAction
    {
        Default,
        SortMulti
    }

    public enum ScrollBounds
    {
        Default,
        ScrollToFill
    }

    public enum ScrollStyle
    {
        Default,
        Immediate
    }

    public enum RowSizing
    {
        Default,
        Synchronized
    }

    public enum AutoFitStyle
    {
        None,
        ResizeAllColumns
    }

    [Flags]
    public enum AllowMultiCellOperation
    {
        Default = 0,
        Copy = 1,
        Paste = 2,
        All = Copy | Paste
    }
}
