// Stand-in for CSML's Complex: one matrix entry, real part Re and imaginary part Im.
namespace CSML
{
    public class Complex
    {
        public Complex(double re, double im)
        {
            Re = re;
            Im = im;
        }

        public double Re { get; set; }

        public double Im { get; set; }
    }
}
