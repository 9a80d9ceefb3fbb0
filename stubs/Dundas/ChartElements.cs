// Stand-in for Dundas Chart for Windows Forms (Dundas.Charting.WinControl): the chart areas,
// axes, legends, titles, series and data points the GarneTec dialogs build, their enums, and
// DataManipulator.ExportSeriesValues. Settings that Chart does not draw are stored values.
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;

namespace Dundas.Charting.WinControl
{
    public enum ChartColorPalette
    {
        None,
        Bright,
        SemiTransparent
    }

    public enum GradientType
    {
        None,
        TopBottom
    }

    public enum ChartDashStyle
    {
        NotSet,
        Solid
    }

    public enum BorderSkinStyle
    {
        None
    }

    public enum DateTimeIntervalType
    {
        Auto,
        Days,
        Months
    }

    public enum LegendDocking
    {
        Right,
        Bottom
    }

    public enum LegendSeparatorType
    {
        None,
        Line
    }

    /// <summary>
    /// Column stacks one entry per series with no header row; Table adds the header row.
    /// </summary>
    public enum LegendStyle
    {
        Column,
        Table
    }

    public enum LegendCellColumnType
    {
        Text,
        SeriesSymbol
    }

    public enum ChartValueTypes
    {
        Auto,
        Double,
        DateTime
    }

    public enum SeriesChartType
    {
        Line
    }

    public class BorderSkin
    {
        public BorderSkinStyle SkinStyle { get; set; }
    }

    public class ChartArea3DStyle
    {
        public bool Clustered { get; set; }

        public int Perspective { get; set; }

        public bool RightAngleAxes { get; set; } = true;

        public int WallWidth { get; set; } = 7;

        public int XAngle { get; set; } = 30;

        public int YAngle { get; set; } = 30;
    }

    public class Cursor
    {
        public bool UserEnabled { get; set; }

        public bool UserSelection { get; set; }

        public double Interval { get; set; } = 1;

        public DateTimeIntervalType IntervalType { get; set; }
    }

    public class LabelStyle
    {
        /// <summary>
        /// A .NET format string for the labels ("g" for dates); empty picks one.
        /// </summary>
        public string Format { get; set; } = "";

        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);

        public DateTimeIntervalType IntervalType { get; set; }
    }

    public class Grid
    {
        public double Interval { get; set; }

        public DateTimeIntervalType IntervalType { get; set; }

        public Color LineColor { get; set; } = Color.Silver;
    }

    public class TickMark
    {
        public DateTimeIntervalType IntervalType { get; set; }
    }

    public class AxisDataView
    {
        public bool Zoomable { get; set; } = true;

        public DateTimeIntervalType SmallScrollSizeType { get; set; }

        public DateTimeIntervalType SmallScrollMinSizeType { get; set; }
    }

    public class AxisScrollBar
    {
        public Color BackColor { get; set; } = Color.Empty;

        public Color ButtonColor { get; set; } = Color.Empty;

        public Color LineColor { get; set; } = Color.Empty;
    }

    public class Axis
    {
        public LabelStyle LabelStyle { get; set; } = new LabelStyle();

        public Color LineColor { get; set; } = Color.Black;

        public Grid MajorGrid { get; set; } = new Grid();

        public TickMark MajorTickMark { get; set; } = new TickMark();

        public bool LabelsAutoFit { get; set; } = true;

        public AxisDataView View { get; set; } = new AxisDataView();

        public DateTimeIntervalType IntervalType { get; set; }

        public AxisScrollBar ScrollBar { get; set; } = new AxisScrollBar();

        /// <summary>
        /// Drawn beside the axis when not empty.
        /// </summary>
        public string Title { get; set; } = "";
    }

    public class ChartArea
    {
        public string Name { get; set; } = "";

        public ChartArea3DStyle Area3DStyle { get; set; } = new ChartArea3DStyle();

        public Color BackColor { get; set; } = Color.Empty;

        public Color BackGradientEndColor { get; set; } = Color.Empty;

        public GradientType BackGradientType { get; set; }

        public Color BorderColor { get; set; } = Color.Black;

        public ChartDashStyle BorderStyle { get; set; }

        public Color ShadowColor { get; set; } = Color.Empty;

        public Cursor CursorX { get; set; } = new Cursor();

        public Cursor CursorY { get; set; } = new Cursor();

        public Axis AxisX { get; set; } = new Axis();

        public Axis AxisY { get; set; } = new Axis();
    }

    public class LegendCellColumn
    {
        public LegendCellColumnType ColumnType { get; set; }

        public string HeaderText { get; set; } = "";

        /// <summary>
        /// Keywords #LEGENDTEXT, #AVG, #MAX, #MIN (each may take a {format}) are replaced per series.
        /// </summary>
        public string Text { get; set; } = "";

        public string Name { get; set; } = "";

        public Color HeaderBackColor { get; set; } = Color.Empty;
    }

    public class LegendCellColumnCollection : Collection<LegendCellColumn>
    {
    }

    public class Legend
    {
        public string Name { get; set; } = "";

        public bool AutoFitText { get; set; } = true;

        public Color BackColor { get; set; } = Color.Empty;

        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);

        public LegendDocking Docking { get; set; }

        public LegendSeparatorType HeaderSeparator { get; set; }

        public Color HeaderSeparatorColor { get; set; } = Color.Black;

        public LegendCellColumnCollection CellColumns { get; } = new LegendCellColumnCollection();

        public LegendStyle LegendStyle { get; set; }
    }

    public class Title
    {
        public Title(string text)
        {
            Text = text;
        }

        public string Text { get; set; }

        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 10f, FontStyle.Bold);

        public Color Color { get; set; } = Color.Black;
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        /// <summary>
        /// Dates are held as OLE automation dates.
        /// </summary>
        public double XValue { get; set; }

        public double[] YValues { get; set; }

        /// <summary>
        /// Shown when the mouse rests on the point; #VALY (optionally with {format}) is replaced
        /// by the Y value.
        /// </summary>
        public string ToolTip { get; set; } = "";
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>
        /// A DateTime X is stored as its OLE automation date. Returns the new point's index.
        /// </summary>
        public int AddXY(object xValue, double yValue)
        {
            double x = xValue is DateTime ? ((DateTime)xValue).ToOADate() : System.Convert.ToDouble(xValue);
            Add(new DataPoint(x, yValue));
            return Count - 1;
        }
    }

    public class Series
    {
        public string Name { get; set; } = "";

        public ChartValueTypes XValueType { get; set; }

        public DataPointCollection Points { get; } = new DataPointCollection();

        /// <summary>
        /// The legend shows Name when this is empty.
        /// </summary>
        public string LegendText { get; set; } = "";

        public int BorderWidth { get; set; } = 1;

        /// <summary>
        /// Empty takes the chart palette's color for the series' position.
        /// </summary>
        public Color Color { get; set; } = Color.Empty;

        public SeriesChartType Type { get; set; }
    }

    public class DataManipulator
    {
        internal DataManipulator()
        {
        }

        /// <summary>
        /// One table, named after the series, with a row per point: column X (DateTime when the
        /// series' XValueType is DateTime, else double) and column Y (double).
        /// </summary>
        public DataSet ExportSeriesValues(Series series)
        {
            if (series == null)
            {
                throw new ArgumentNullException(nameof(series));
            }
            bool dates = series.XValueType == ChartValueTypes.DateTime;
            DataTable table = new DataTable(series.Name);
            table.Columns.Add("X", dates ? typeof(DateTime) : typeof(double));
            table.Columns.Add("Y", typeof(double));
            foreach (DataPoint point in series.Points)
            {
                object x = dates ? (object)DateTime.FromOADate(point.XValue) : point.XValue;
                table.Rows.Add(x, point.YValues[0]);
            }
            DataSet set = new DataSet();
            set.Tables.Add(table);
            return set;
        }
    }
}
