// Stand-in for NPlot's NPlot.Bitmap namespace. Nothing in it is used; this empty type exists
// only so that `using NPlot.Bitmap;` (LorneTix.5.cs) names a namespace that exists.
namespace NPlot.Bitmap
{
    public class PlotSurface2D
    {
    }
}
