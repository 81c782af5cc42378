/*
 * Static helpers turn integer arrays into doubles (1,000,000/k, milli-units to units), compute the
 * mean, the sample standard deviation and z-scores, and pack doubles into 16-bit fixed-point words
 * with 14 or 6 fractional bits. An instance holds a polynomial degree and two integer arrays.
 * poliFit fits y against x with that degree using MathNet's QR-based least squares.
 */
using System;
using MathNet.Numerics.LinearRegression;
using MathNet.Numerics;
using MathNet.Numerics.LinearAlgebra;
namespace OTProgramTool
{
    class CLE
    {
        
        private int Order;
        private int[] CCT_K;
        private int[] Curren_mA;
        /// <summary>
        /// Each instance keeps its own polynomial degree, which poliFit uses.
        /// </summary>
        public CLE(int[] cct_K, int[] curren_mA, int order)
        {
            // The arrays are stored by reference, not copied, so later changes made by the caller
            // show through.
            this.CCT_K = cct_K;
            this.Curren_mA = curren_mA;
            Order = order;
            
            
            
        }
        /// <summary>
        /// Maps each k to 1,000,000/k, e.g. 4000 gives 250.0. A zero entry gives positive infinity
        /// rather than an exception, because the division is done in double.
        /// </summary>
        public static double[] K2M(int[] k)
        {
            double[] m = new  double[k.Length];
            for (int i=0; i<k.Length;i++)
            {
                m[i] = 1000000.0 / k[i];
            }
            return m;
        }
        public static double mean(int[] x)
        {
            double mean = 0 ;
            foreach (int a in x)
            {
                mean +=  a;
            }
            // An empty array gives 0/0, so the result is NaN.
            mean /= x.Length;
            return mean;
        }
        
        public static double mean(double[] x)
        {
            double mean = 0;
            foreach (double a in x)
            {
                mean += a;
            }
            mean /= x.Length;
            return mean;
        }
        public static double std(double[] x)
        {
            double mean = CLE.mean(x);
            double std = 0;
            foreach (double a in x)
            {
                double d = a - mean;
                std += d*d; 
            }
            // Divides by n-1, giving the sample deviation, so a one-element array gives 0/0 = NaN.
            std = Math.Sqrt(std / (x.Length - 1));
            return std;
        }
        public static double std(int[] x)
        {
            double mean = CLE.mean(x);
            double std = 0;
            foreach (int a in x)
            {
                double d = (double)a - mean;
                std += d * d;
            }
            std = Math.Sqrt(std / (x.Length - 1));
            return std;
        }
        //scala vettore
        public double[] scale(double[] x)
        {
            double[] x1 = new double[x.Length];
            for (int i=0; i< x.Length; i++)
            {
                //(x-media)/sd
                x1[i] = (x[i] - mean(x)) / std(x);
            }
            return x1;
        }
        public double[] mil2Amp(int[] x)
        {
            double[] x1 = new double[x.Length];
            for (int i = 0; i < x.Length; i++)
            {
                // Divides by 1000, e.g. 1500 becomes 1.5.
                x1[i] = (double)x[i] / 1000.0f;
            }
            return x1;
        }
        public static ushort[] sd2q14(double[] x)
        {

            short[] z = new short[x.Length];
            ushort[] Z = new ushort[x.Length];
            for (int i = 0; i < x.Length; i++)
            {
                // Scales by 2^14 and truncates toward zero, so values must lie in [-2, 2) to fit a
                // short. Negatives are stored as two's-complement words: -0.5 gives -8192, then
                // 65535 - 8192 + 1 = 57344 (0xE000).
                z[i] = (short)(x[i] * 0x4000);
                if (z[i] < 0)
                {
                    Z[i] = (ushort)(0xFFFF + z[i] + 0x1);

                }
                else
                {
                    Z[i] = (ushort)z[i];
                }
            }
            return Z;

        }
        public static ushort sd2q14(double x)
        {

            short z;
            ushort Z;
            z = (short)(x * 0x4000);
            if (z < 0)
            {
                Z = (ushort)(0xFFFF + z + 0x1);

            }
            else
            {
                Z = (ushort)z;
            }
            return Z;

        }
        public static ushort[] ud2q6(double[] x)
        {
            ushort[] Z = new ushort[x.Length];
            for (int i = 0; i < x.Length; i++)
            {
                // Six fractional bits with truncation, e.g. 2.5 gives 160.
                Z[i] = (ushort)(x[i] * 0x40);

            }
            return Z;

        }
        public static ushort ud2q6(double x)
        {
            return (ushort)(x * 0x40);

        }

        public double[] poliFit(double[] x, double[] y)
        {
            double[] y1= new double[Order + 1];
            // Returns Order+1 least-squares coefficients, constant term first, solved by QR
            // decomposition.
            y1 = MathNet.Numerics.Fit.Polynomial(x, y, Order, DirectRegressionMethod.QR);
            return y1;


        }

    }

}
