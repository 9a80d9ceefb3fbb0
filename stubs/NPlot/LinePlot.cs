// Stand-in for NPlot's LinePlot: a polyline through (AbscissaData[i], OrdinateData[i]).
using System;
using System.Collections.Generic;
using System.Drawing;

namespace NPlot
{
    public class LinePlot : IDrawable
    {
        public LinePlot()
        {
            Color = Color.Black;
            Label = "";
        }

        /// <summary>Y values.</summary>
        public double[] OrdinateData { get; set; }

        /// <summary>X values; when null the index of each y value is used.</summary>
        public double[] AbscissaData { get; set; }

        /// <summary>Line colour.</summary>
        public Color Color { get; set; }

        /// <summary>Name shown in the legend.</summary>
        public string Label { get; set; }

        /// <summary>Number of points: the shorter of the two arrays.</summary>
        internal int Count
        {
            get
            {
                if (OrdinateData == null)
                {
                    return 0;
                }
                if (AbscissaData == null)
                {
                    return OrdinateData.Length;
                }
                return Math.Min(OrdinateData.Length, AbscissaData.Length);
            }
        }

        internal double X(int i)
        {
            return AbscissaData == null ? i : AbscissaData[i];
        }

        internal double Y(int i)
        {
            return OrdinateData[i];
        }

        /// <summary>
        /// Smallest and largest finite x and y values; false when there is none.
        /// </summary>
        internal bool GetRange(out double xMin, out double xMax, out double yMin, out double yMax)
        {
            xMin = double.MaxValue;
            xMax = double.MinValue;
            yMin = double.MaxValue;
            yMax = double.MinValue;
            bool any = false;
            for (int i = 0; i < Count; i++)
            {
                double x = X(i);
                double y = Y(i);
                if (double.IsNaN(x) || double.IsInfinity(x) || double.IsNaN(y) || double.IsInfinity(y))
                {
                    continue;
                }
                xMin = Math.Min(xMin, x);
                xMax = Math.Max(xMax, x);
                yMin = Math.Min(yMin, y);
                yMax = Math.Max(yMax, y);
                any = true;
            }
            return any;
        }

        public void Draw(Graphics g, Axis xAxis, Axis yAxis, Rectangle plotArea)
        {
            List<PointF> run = new List<PointF>();
            // The line is always one pixel wide in this stub, which has no Pen property; NPlot's
            // LinePlot draws with a Pen property that the caller can set, width included.
            using (Pen pen = new Pen(Color, 1f))
            {
                for (int i = 0; i < Count; i++)
                {
                    double x = X(i);
                    double y = Y(i);
                    if (double.IsNaN(x) || double.IsInfinity(x) || double.IsNaN(y) || double.IsInfinity(y))
                    {
                        // A missing value breaks the line.
                        DrawRun(g, pen, run);
                        run.Clear();
                        continue;
                    }
                    float px = xAxis.WorldToPhysical(x, plotArea.Left, plotArea.Right);
                    float py = yAxis.WorldToPhysical(y, plotArea.Bottom, plotArea.Top);
                    run.Add(new PointF(px, py));
                }
                DrawRun(g, pen, run);
            }
        }

        private static void DrawRun(Graphics g, Pen pen, List<PointF> run)
        {
            if (run.Count > 1)
            {
                g.DrawLines(pen, run.ToArray());
            }
            else if (run.Count == 1)
            {
                using (SolidBrush brush = new SolidBrush(pen.Color))
                {
                    g.FillRectangle(brush, run[0].X - 1f, run[0].Y - 1f, 2f, 2f);
                }
            }
        }
    }
}
