// Stand-in for CSML's Complex: one matrix entry, its real part Re (the part the callers read).
namespace CSML
{
    public class Complex
    {
        public Complex(double re)
        {
            Re = re;
        }

        public double Re { get; set; }
    }
}
