// Stand-in for NPlot's IDrawable: something a PlotSurface2D can draw between its axes.
using System.Drawing;

namespace NPlot
{
    public interface IDrawable
    {
        /// <summary>
        /// Draws the item into plotArea, mapping world values through xAxis and yAxis.
        /// </summary>
        void Draw(Graphics g, Axis xAxis, Axis yAxis, Rectangle plotArea);
    }
}
