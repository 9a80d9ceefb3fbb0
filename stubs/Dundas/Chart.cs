// Stand-in for Dundas.Charting.WinControl.Chart (Dundas Chart for Windows Forms): a control
// holding chart areas, legends, titles and series, which draws every series of the first chart
// area as a line (X as dates or numbers, Y as numbers) with titles, axes, grid and legend, and
// shows point tooltips under the mouse.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl
{
    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] BrightColors =
        {
            Color.Green, Color.Blue, Color.Purple, Color.Lime, Color.Fuchsia, Color.Teal,
            Color.Yellow, Color.Gray, Color.Aqua, Color.Navy, Color.Maroon, Color.Red
        };

        private static readonly double[] DateSpans =
        {
            1.0 / 1440, 5.0 / 1440, 15.0 / 1440, 30.0 / 1440, 1.0 / 24, 2.0 / 24, 3.0 / 24,
            6.0 / 24, 12.0 / 24, 1, 2, 7, 14, 30, 91, 182, 365
        };

        private readonly List<HotPoint> hotPoints = new List<HotPoint>();
        private readonly ToolTip toolTip = new ToolTip();
        private HotPoint shownPoint;

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            ChartAreas = new ChartAreaCollection(this);
            Legends = new LegendCollection(this);
            Series = new SeriesCollection(this);
            Titles = new TitleCollection(this);
            DataManipulator = new DataManipulator();
            BackColor = Color.White;
            Size = new Size(300, 300);
        }

        public ChartAreaCollection ChartAreas { get; }

        public LegendCollection Legends { get; }

        public SeriesCollection Series { get; }

        public TitleCollection Titles { get; }

        public DataManipulator DataManipulator { get; }

        public ChartColorPalette Palette { get; set; } = ChartColorPalette.Bright;

        public bool AlwaysRecreateHotregions { get; set; }

        public Color BackGradientEndColor { get; set; } = Color.Empty;

        public GradientType BackGradientType { get; set; }

        public Color BorderLineColor { get; set; } = Color.Black;

        public ChartDashStyle BorderLineStyle { get; set; }

        public int BorderLineWidth { get; set; } = 1;

        public BorderSkin BorderSkin { get; } = new BorderSkin();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            HotPoint nearest = null;
            float best = 6 * 6;
            foreach (HotPoint hot in hotPoints)
            {
                float dx = hot.Location.X - e.X;
                float dy = hot.Location.Y - e.Y;
                if (dx * dx + dy * dy <= best)
                {
                    best = dx * dx + dy * dy;
                    nearest = hot;
                }
            }
            if (nearest == shownPoint)
            {
                return;
            }
            shownPoint = nearest;
            if (nearest == null || string.IsNullOrEmpty(nearest.Point.ToolTip))
            {
                toolTip.Hide(this);
            }
            else
            {
                toolTip.Show(ReplaceKeywords(nearest.Point.ToolTip, nearest.Series, nearest.Point), this, e.X + 12, e.Y + 12);
            }
        }

        internal Color SeriesColor(Series series)
        {
            if (!series.Color.IsEmpty)
            {
                return series.Color;
            }
            Color color = BrightColors[Math.Max(0, Series.IndexOf(series)) % BrightColors.Length];
            return Palette == ChartColorPalette.SemiTransparent ? Color.FromArgb(150, color) : color;
        }

        /// <summary>
        /// Background and border, titles on top, the first legend docked, then the first chart
        /// area in what is left.
        /// </summary>
        private void Draw(Graphics g, Rectangle bounds)
        {
            hotPoints.Clear();
            shownPoint = null;
            if (bounds.Width < 10 || bounds.Height < 10)
            {
                return;
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;
            FillBack(g, bounds, BackColor, BackGradientEndColor, BackGradientType);
            if (BorderLineStyle != ChartDashStyle.NotSet && BorderLineWidth > 0)
            {
                using (Pen pen = new Pen(BorderLineColor, BorderLineWidth))
                {
                    g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                }
            }

            RectangleF rest = RectangleF.Inflate(bounds, -6, -6);
            foreach (Title title in Titles)
            {
                SizeF size = g.MeasureString(title.Text, title.Font, (int)rest.Width);
                using (Brush brush = new SolidBrush(title.Color))
                using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center })
                {
                    g.DrawString(title.Text, title.Font, brush, new RectangleF(rest.X, rest.Y, rest.Width, size.Height), format);
                }
                rest.Y += size.Height + 4;
                rest.Height -= size.Height + 4;
            }

            // Only the first legend in Legends is drawn here, and further down only the first
            // chart area; Dundas Chart draws every legend and chart area in its collections.
            if (Legends.Count > 0 && Series.Count > 0)
            {
                rest = DrawLegend(g, Legends[0], rest);
            }

            if (ChartAreas.Count > 0 && rest.Width > 40 && rest.Height > 40)
            {
                DrawArea(g, ChartAreas[0], rest);
            }
        }

        private static void FillBack(Graphics g, RectangleF rect, Color color, Color endColor, GradientType type)
        {
            if (color.IsEmpty || rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            if (type == GradientType.TopBottom && !endColor.IsEmpty)
            {
                using (Brush brush = new LinearGradientBrush(rect, color, endColor, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, rect);
                }
            }
            else
            {
                using (Brush brush = new SolidBrush(color))
                {
                    g.FillRectangle(brush, rect);
                }
            }
        }

        /// <summary>
        /// Draws the legend as a table (one row per series) and returns the room left.
        /// </summary>
        private RectangleF DrawLegend(Graphics g, Legend legend, RectangleF rest)
        {
            List<LegendCellColumn> columns = new List<LegendCellColumn>(legend.CellColumns);
            if (columns.Count == 0)
            {
                columns.Add(new LegendCellColumn { ColumnType = LegendCellColumnType.SeriesSymbol });
                columns.Add(new LegendCellColumn { ColumnType = LegendCellColumnType.Text, Text = "#LEGENDTEXT" });
            }
            bool header = legend.LegendStyle == LegendStyle.Table && columns.Exists(c => !string.IsNullOrEmpty(c.HeaderText));
            Font font = legend.Font;
            float rowHeight = font.GetHeight(g) + 4;

            float[] widths = new float[columns.Count];
            string[,] texts = new string[Series.Count, columns.Count];
            for (int c = 0; c < columns.Count; c++)
            {
                widths[c] = columns[c].ColumnType == LegendCellColumnType.SeriesSymbol ? 30 : 0;
                if (header)
                {
                    widths[c] = Math.Max(widths[c], g.MeasureString(columns[c].HeaderText ?? "", font).Width);
                }
                for (int s = 0; s < Series.Count; s++)
                {
                    if (columns[c].ColumnType == LegendCellColumnType.Text)
                    {
                        texts[s, c] = ReplaceKeywords(string.IsNullOrEmpty(columns[c].Text) ? "#LEGENDTEXT" : columns[c].Text, Series[s], null);
                        widths[c] = Math.Max(widths[c], g.MeasureString(texts[s, c], font).Width);
                    }
                }
                widths[c] += 8;
            }
            float width = 0;
            foreach (float w in widths)
            {
                width += w;
            }
            float height = rowHeight * (Series.Count + (header ? 1 : 0));

            RectangleF box;
            if (legend.Docking == LegendDocking.Bottom)
            {
                box = new RectangleF(rest.X + Math.Max(0, (rest.Width - width) / 2), rest.Bottom - height, width, height);
                rest.Height -= height + 6;
            }
            else
            {
                box = new RectangleF(rest.Right - width, rest.Y + Math.Max(0, (rest.Height - height) / 2), width, height);
                rest.Width -= width + 6;
            }
            FillBack(g, box, legend.BackColor, Color.Empty, GradientType.None);

            float y = box.Y;
            using (StringFormat format = new StringFormat { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center })
            {
                if (header)
                {
                    float hx = box.X;
                    for (int c = 0; c < columns.Count; c++)
                    {
                        RectangleF cell = new RectangleF(hx, y, widths[c], rowHeight);
                        FillBack(g, cell, columns[c].HeaderBackColor, Color.Empty, GradientType.None);
                        g.DrawString(columns[c].HeaderText ?? "", font, Brushes.Black, cell, format);
                        hx += widths[c];
                    }
                    y += rowHeight;
                    if (legend.HeaderSeparator == LegendSeparatorType.Line)
                    {
                        using (Pen pen = new Pen(legend.HeaderSeparatorColor))
                        {
                            g.DrawLine(pen, box.X, y, box.Right, y);
                        }
                    }
                }
                for (int s = 0; s < Series.Count; s++)
                {
                    float x = box.X;
                    for (int c = 0; c < columns.Count; c++)
                    {
                        RectangleF cell = new RectangleF(x, y, widths[c], rowHeight);
                        if (columns[c].ColumnType == LegendCellColumnType.SeriesSymbol)
                        {
                            using (Pen pen = new Pen(SeriesColor(Series[s]), 3))
                            {
                                g.DrawLine(pen, cell.X + 4, cell.Y + rowHeight / 2, cell.Right - 4, cell.Y + rowHeight / 2);
                            }
                        }
                        else
                        {
                            g.DrawString(texts[s, c], font, Brushes.Black, cell, format);
                        }
                        x += widths[c];
                    }
                    y += rowHeight;
                }
            }
            return rest;
        }

        private void DrawArea(Graphics g, ChartArea area, RectangleF rect)
        {
            bool dates = false;
            double minX = double.MaxValue, maxX = double.MinValue, minY = double.MaxValue, maxY = double.MinValue;
            foreach (Series series in Series)
            {
                dates |= series.XValueType == ChartValueTypes.DateTime;
                foreach (DataPoint point in series.Points)
                {
                    minX = Math.Min(minX, point.XValue);
                    maxX = Math.Max(maxX, point.XValue);
                    minY = Math.Min(minY, point.YValues[0]);
                    maxY = Math.Max(maxY, point.YValues[0]);
                }
            }
            bool empty = minX > maxX;
            if (empty)
            {
                minX = 0;
                maxX = 1;
                minY = 0;
                maxY = 1;
            }
            if (maxX - minX <= 0)
            {
                minX -= dates ? 1.0 / 24 : 1;
                maxX += dates ? 1.0 / 24 : 1;
            }
            if (maxY - minY <= 0)
            {
                minY -= 1;
                maxY += 1;
            }

            Font xFont = area.AxisX.LabelStyle.Font ?? Font;
            Font yFont = area.AxisY.LabelStyle.Font ?? Font;
            float yLabelHeight = yFont.GetHeight(g);
            float xLabelHeight = xFont.GetHeight(g);

            // Y ticks from the height available, X ticks from the label width.
            double yStep = NiceStep(maxY - minY, Math.Max(2, (int)(rect.Height / (yLabelHeight * 3))));
            double yLow = Math.Floor(minY / yStep) * yStep;
            double yHigh = Math.Ceiling(maxY / yStep) * yStep;
            float yLabelWidth = 0;
            for (double v = yLow; v <= yHigh + yStep / 2; v += yStep)
            {
                yLabelWidth = Math.Max(yLabelWidth, g.MeasureString(FormatY(area.AxisY, v), yFont).Width);
            }

            float left = rect.X + yLabelWidth + 6;
            if (!string.IsNullOrEmpty(area.AxisY.Title))
            {
                left += Font.GetHeight(g) + 4;
            }
            float bottom = rect.Bottom - xLabelHeight - 6;
            if (!string.IsNullOrEmpty(area.AxisX.Title))
            {
                bottom -= Font.GetHeight(g) + 4;
            }
            RectangleF plot = new RectangleF(left, rect.Y + yLabelHeight / 2, rect.Right - left - 10, bottom - rect.Y - yLabelHeight / 2);
            if (plot.Width < 10 || plot.Height < 10)
            {
                return;
            }

            float sampleWidth = g.MeasureString(FormatX(area.AxisX, minX, dates), xFont).Width + 16;
            int xTicks = Math.Max(1, (int)(plot.Width / sampleWidth));
            double xStep = dates ? DateStep(maxX - minX, xTicks) : NiceStep(maxX - minX, xTicks);

            FillBack(g, plot, area.BackColor, area.BackGradientEndColor, area.BackGradientType);

            Func<double, float> px = v => plot.X + (float)((v - minX) / (maxX - minX) * plot.Width);
            Func<double, float> py = v => plot.Bottom - (float)((v - yLow) / (yHigh - yLow) * plot.Height);

            using (Pen yGrid = new Pen(area.AxisY.MajorGrid.LineColor))
            using (Pen xGrid = new Pen(area.AxisX.MajorGrid.LineColor))
            using (StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center })
            {
                for (double v = yLow; v <= yHigh + yStep / 2; v += yStep)
                {
                    float y = py(v);
                    g.DrawLine(yGrid, plot.X, y, plot.Right, y);
                    g.DrawString(FormatY(area.AxisY, v), yFont, Brushes.Black, new RectangleF(rect.X, y - yLabelHeight / 2, left - rect.X - 4, yLabelHeight), right);
                }
                if (!empty)
                {
                    for (double v = Math.Ceiling(minX / xStep - 1e-9) * xStep; v <= maxX + xStep * 1e-9; v += xStep)
                    {
                        float x = px(v);
                        g.DrawLine(xGrid, x, plot.Y, x, plot.Bottom + 3);
                        g.DrawString(FormatX(area.AxisX, v, dates), xFont, Brushes.Black, new RectangleF(x - sampleWidth, plot.Bottom + 4, sampleWidth * 2, xLabelHeight + 2), center);
                    }
                }
                if (!string.IsNullOrEmpty(area.AxisX.Title))
                {
                    g.DrawString(area.AxisX.Title, Font, Brushes.Black, new RectangleF(plot.X, plot.Bottom + xLabelHeight + 8, plot.Width, Font.GetHeight(g) + 2), center);
                }
                if (!string.IsNullOrEmpty(area.AxisY.Title))
                {
                    GraphicsState state = g.Save();
                    g.TranslateTransform(rect.X, plot.Y + plot.Height / 2);
                    g.RotateTransform(-90);
                    g.DrawString(area.AxisY.Title, Font, Brushes.Black, new RectangleF(-plot.Height / 2, 0, plot.Height, Font.GetHeight(g) + 2), center);
                    g.Restore(state);
                }
            }

            if (area.BorderStyle != ChartDashStyle.NotSet)
            {
                using (Pen pen = new Pen(area.BorderColor))
                {
                    g.DrawRectangle(pen, plot.X, plot.Y, plot.Width, plot.Height);
                }
            }
            using (Pen xAxis = new Pen(area.AxisX.LineColor))
            using (Pen yAxis = new Pen(area.AxisY.LineColor))
            {
                g.DrawLine(xAxis, plot.X, plot.Bottom, plot.Right, plot.Bottom);
                g.DrawLine(yAxis, plot.X, plot.Y, plot.X, plot.Bottom);
            }

            GraphicsState clip = g.Save();
            g.SetClip(RectangleF.Inflate(plot, 1, 1));
            foreach (Series series in Series)
            {
                if (series.Points.Count == 0)
                {
                    continue;
                }
                PointF[] points = new PointF[series.Points.Count];
                for (int i = 0; i < points.Length; i++)
                {
                    DataPoint point = series.Points[i];
                    points[i] = new PointF(px(point.XValue), py(point.YValues[0]));
                    hotPoints.Add(new HotPoint(points[i], series, point));
                }
                using (Pen pen = new Pen(SeriesColor(series), Math.Max(1, series.BorderWidth)))
                {
                    if (points.Length == 1)
                    {
                        g.FillEllipse(pen.Brush, points[0].X - 2, points[0].Y - 2, 4, 4);
                    }
                    else
                    {
                        g.DrawLines(pen, points);
                    }
                }
            }
            g.Restore(clip);
        }

        private static double NiceStep(double range, int ticks)
        {
            double raw = range / Math.Max(1, ticks);
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double n = raw / magnitude;
            return (n <= 1 ? 1 : n <= 2 ? 2 : n <= 5 ? 5 : 10) * magnitude;
        }

        private static double DateStep(double range, int ticks)
        {
            foreach (double span in DateSpans)
            {
                if (range / span <= ticks)
                {
                    return span;
                }
            }
            return Math.Ceiling(range / ticks / 365) * 365;
        }

        private static string FormatY(Axis axis, double value)
        {
            value = Math.Round(value, 10);
            return string.IsNullOrEmpty(axis.LabelStyle.Format)
                ? value.ToString(CultureInfo.CurrentCulture)
                : value.ToString(axis.LabelStyle.Format, CultureInfo.CurrentCulture);
        }

        private static string FormatX(Axis axis, double value, bool dates)
        {
            if (!dates)
            {
                return FormatY(axis, value);
            }
            DateTime date = DateTime.FromOADate(value);
            return date.ToString(string.IsNullOrEmpty(axis.LabelStyle.Format) ? "g" : axis.LabelStyle.Format, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Replaces #VALY, #LEGENDTEXT, #AVG, #MAX and #MIN, each with an optional {format}.
        /// #VALY needs a point; the others use the whole series.
        /// </summary>
        internal static string ReplaceKeywords(string text, Series series, DataPoint point)
        {
            // Only these five keywords are replaced in this stub; other Dundas keywords, such as
            // #VALX or #SERIESNAME, are left in the text as written.
            return Regex.Replace(text, @"#(VALY|LEGENDTEXT|AVG|MAX|MIN)(\{([^}]*)\})?", m =>
            {
                string format = m.Groups[3].Success ? m.Groups[3].Value : "";
                switch (m.Groups[1].Value)
                {
                    case "LEGENDTEXT":
                        return string.IsNullOrEmpty(series.LegendText) ? series.Name : series.LegendText;
                    case "VALY":
                        return point == null ? m.Value : point.YValues[0].ToString(format, CultureInfo.CurrentCulture);
                }
                if (series.Points.Count == 0)
                {
                    return "";
                }
                double sum = 0, min = double.MaxValue, max = double.MinValue;
                foreach (DataPoint p in series.Points)
                {
                    sum += p.YValues[0];
                    min = Math.Min(min, p.YValues[0]);
                    max = Math.Max(max, p.YValues[0]);
                }
                double value = m.Groups[1].Value == "AVG" ? sum / series.Points.Count : m.Groups[1].Value == "MAX" ? max : min;
                return value.ToString(format, CultureInfo.CurrentCulture);
            });
        }

        private class HotPoint
        {
            public HotPoint(PointF location, Series series, DataPoint point)
            {
                Location = location;
                Series = series;
                Point = point;
            }

            public PointF Location { get; }

            public Series Series { get; }

            public DataPoint Point { get; }
        }
    }

    /// <summary>
    /// Base of the chart's collections: any change redraws the chart.
    /// </summary>
    public class ChartElementCollection<T> : Collection<T>
    {
        private readonly Chart chart;

        internal ChartElementCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            chart.Invalidate();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            chart.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            chart.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            chart.Invalidate();
        }
    }

    public class ChartAreaCollection : ChartElementCollection<ChartArea>
    {
        internal ChartAreaCollection(Chart chart) : base(chart)
        {
        }
    }

    public class LegendCollection : ChartElementCollection<Legend>
    {
        internal LegendCollection(Chart chart) : base(chart)
        {
        }

        public Legend this[string name]
        {
            get
            {
                foreach (Legend legend in this)
                {
                    if (legend.Name == name)
                    {
                        return legend;
                    }
                }
                throw new ArgumentException("No legend named '" + name + "'.", nameof(name));
            }
        }
    }

    public class SeriesCollection : ChartElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart)
        {
        }

        /// <summary>
        /// A series with no name is named "Series" + its position (from 1).
        /// </summary>
        protected override void InsertItem(int index, Series item)
        {
            if (string.IsNullOrEmpty(item.Name))
            {
                item.Name = "Series" + (Count + 1);
            }
            base.InsertItem(index, item);
        }
    }

    public class TitleCollection : ChartElementCollection<Title>
    {
        internal TitleCollection(Chart chart) : base(chart)
        {
        }

        public Title Add(string text)
        {
            Title title = new Title(text);
            Add(title);
            return title;
        }
    }
}
