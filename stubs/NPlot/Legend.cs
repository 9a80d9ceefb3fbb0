// Stand-in for NPlot's Legend: when a PlotSurface2D has one, it lists each labelled line with
// its colour in a box at the top right of the plot area.
namespace NPlot
{
    public class Legend
    {
    }
}
