// Stand-in for CSML's Matrix: a real matrix with 1-based indexing whose entries read back as
// Complex (imaginary part 0). The inverse and the product are computed by MathNet.Numerics.
using System;
using MathNet.Numerics.LinearAlgebra;

namespace CSML
{
    public class Matrix
    {
        private readonly Matrix<double> values_;

        /// <summary>An empty matrix (0 rows, 0 columns).</summary>
        public Matrix()
        {
            values_ = null;
        }

        /// <summary>A matrix holding a copy of values; values[i, j] is entry [i + 1, j + 1].</summary>
        public Matrix(double[,] values)
        {
            values_ = Matrix<double>.Build.DenseOfArray(values);
        }

        private Matrix(Matrix<double> values)
        {
            values_ = values;
        }

        public int RowCount
        {
            get { return values_ == null ? 0 : values_.RowCount; }
        }

        public int ColumnCount
        {
            get { return values_ == null ? 0 : values_.ColumnCount; }
        }

        /// <summary>Entry at row i, column j, both counted from 1.</summary>
        public Complex this[int i, int j]
        {
            get
            {
                if (i < 1 || i > RowCount || j < 1 || j > ColumnCount)
                {
                    throw new IndexOutOfRangeException("Matrix index [" + i + ", " + j + "] is outside "
                        + RowCount + "x" + ColumnCount + ".");
                }
                return new Complex(values_[i - 1, j - 1]);
            }
        }

        /// <summary>
        /// The inverse. Throws InvalidOperationException when the matrix is not square, is empty
        /// or is singular.
        /// </summary>
        public Matrix Inverse()
        {
            if (values_ == null || RowCount != ColumnCount)
            {
                throw new InvalidOperationException("Only a non-empty square matrix has an inverse.");
            }
            var lu = values_.LU();
            if (lu.Determinant == 0.0)
            {
                throw new InvalidOperationException("The matrix is singular.");
            }
            Matrix<double> inverse = lu.Inverse();
            foreach (double v in inverse.Enumerate())
            {
                if (double.IsNaN(v) || double.IsInfinity(v))
                {
                    throw new InvalidOperationException("The matrix is singular.");
                }
            }
            return new Matrix(inverse);
        }

        /// <summary>
        /// Matrix product. Throws InvalidOperationException when A's column count differs from
        /// B's row count or either matrix is empty.
        /// </summary>
        public static Matrix operator *(Matrix A, Matrix B)
        {
            if (A.values_ == null || B.values_ == null || A.ColumnCount != B.RowCount)
            {
                throw new InvalidOperationException("Cannot multiply a " + A.RowCount + "x" + A.ColumnCount
                    + " matrix by a " + B.RowCount + "x" + B.ColumnCount + " matrix.");
            }
            return new Matrix(A.values_ * B.values_);
        }
    }
}
