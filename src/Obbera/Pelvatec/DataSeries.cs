/*
 * Defines the numeric and time series types that indicator code computes with, each a plain array
 * tied to its owning Chart. DataSeries overloads arithmetic so series combine elementwise with
 * other series or with scalars, always returning a new series. Two-series operators size the
 * result to the longer input and fill the unmatched tail with NaN. The shift operators move values
 * along the index and pad the vacated end with NaN.
 */
using System;
using YES.Pelvatec;
using YES.Pelvatec.Manager.Pelvatec.Internal;

namespace Obbera.Pelvatec
{
    public abstract class DataSeriesBase
    {
        /// <summary>
        /// Passed on unchanged to every series derived through clone or shallow.
        /// </summary>
        internal readonly Chart owner;
        internal DataSeriesBase(Chart owner)
        {
            this.owner = owner;
        }
    }

    public class DataSeriesTime : DataSeriesBase
    {
        internal readonly DateTime[] data;

        internal DataSeriesTime(Chart owner, DateTime[] data) : 
            base(owner)
        {
            this.data = data;
        }

        internal DataSeriesTime clone()
        {
            // Copies the time array, so the copy and the original can change independently.
            var data = new DateTime[this.data.Length];
            this.data.CopyTo(data, 0);
            return new DataSeriesTime(this.owner, data);
        }
    }

    public class DataSeries : DataSeriesBase
    {
        internal readonly double[] data;

        internal DataSeries(Chart owner, double[] data) : 
            base(owner)
        {
            this.data = data;
        }

        internal DataSeries clone()
        {
            // Full copy of the values.
            var data = new double[this.data.Length];
            this.data.CopyTo(data, 0);
            return new DataSeries(this.owner, data);
        }

        internal DataSeries shallow()
        {
            // Same length and owner, but the new array starts as all zeros rather than a copy of
            // the values.
            var data = new double[this.data.Length];
            return new DataSeries(this.owner, data);
        }

        protected internal int count { get { return this.data.Length; } }
        /// <summary>
        /// Out-of-range reads give NaN and out-of-range writes are ignored; the ushort index rules
        /// out negative positions.
        /// </summary>
        protected double this[ushort i] { get { return i >= this.data.Length ? double.NaN : this.data[i]; } set { if (i < this.data.Length) this.data[i] = value; } }

        public static DataSeries operator +(DataSeries left, DataSeries right)
        {
            // Ties go to right.shallow(). Example: a length-3 left plus a length-5 right fills
            // indexes 0 to 2 with sums and indexes 3 and 4 with NaN.
            var rv = left.data.Length > right.data.Length ? left.shallow() : right.shallow();
            var min = Math.Min(left.data.Length, right.data.Length);
            for (int i = 0; i < min; ++i)
            {
                rv.data[i] = left.data[i] + right.data[i];
            }

            for (int i = min; i < rv.data.Length; ++i)
            {
                rv.data[i] = double.NaN;
            }

            return rv;
        }

        /// <summary>
        /// The scalar forms clone the series and apply the operation to each value, keeping its
        /// length.
        /// </summary>
        public static DataSeries operator +(DataSeries left, double right)
        {
            var rv = left.clone();
            for (int i = 0; i < rv.data.Length; ++i) 
            {
                rv.data[i] = rv.data[i] + right;
            }
            return rv;
        }

        public static DataSeries operator +(double left, DataSeries right)
        {
            var rv = right.clone();
            for (int i = 0; i < rv.data.Length; ++i) 
            {
                rv.data[i] = left + rv.data[i];
            }
            return rv;
        }

        public static DataSeries operator +(DataSeries right)
        {
            // Unary plus returns a copy, not the same instance.
            return right.clone();
        }

        public static DataSeries operator -(DataSeries left, DataSeries right)
        {
            var rv = left.data.Length > right.data.Length ? left.shallow() : right.shallow();
            var min = Math.Min(left.data.Length, right.data.Length);
            for (int i = 0; i < min; ++i)
            {
                rv.data[i] = left.data[i] - right.data[i];
            }

            for (int i = min; i < rv.data.Length; ++i)
            {
                rv.data[i] = double.NaN;
            }

            return rv;
        }

        public static DataSeries operator -(DataSeries left, double right)
        {
            var rv = left.clone();
            for (int i = 0; i < rv.data.Length; ++i) 
            {
                rv.data[i] = rv.data[i] - right;
            }
            return rv;
        }

        public static DataSeries operator -(double left, DataSeries right)
        {
            var rv = right.clone();
            for (int i = 0; i < rv.data.Length; ++i) 
            {
                rv.data[i] = left - rv.data[i];
            }
            return rv;
        }

        public static DataSeries operator -(DataSeries right)
        {
            var rv = right.clone();
            for (int i = 0; i < rv.data.Length; ++i) 
            {
                rv.data[i] = -rv.data[i];
            }
            return rv;
        }

        public static DataSeries operator *(DataSeries left, DataSeries right)
        {
            var rv = left.data.Length > right.data.Length ? left.shallow() : right.shallow();
            var min = Math.Min(left.data.Length, right.data.Length);
            for (int i = 0; i < min; ++i)
            {
                rv.data[i] = left.data[i] * right.data[i];
            }

            for (int i = min; i < rv.data.Length; ++i)
            {
                rv.data[i] = double.NaN;
            }

            return rv;
        }

        public static DataSeries operator *(DataSeries left, double right)
        {
            var rv = left.clone();
            for (int i = 0; i < rv.data.Length; ++i) 
            {
                rv.data[i] = rv.data[i] * right;
            }
            return rv;
        }

        public static DataSeries operator *(double left, DataSeries right)
        {
            var rv = right.clone();
            for (int i = 0; i < rv.data.Length; ++i) 
            {
                rv.data[i] = left * rv.data[i];
            }
            return rv;
        }

        /// <summary>
        /// Division follows double rules: x/0 gives positive or negative infinity and 0/0 gives
        /// NaN, with no exception.
        /// </summary>
        public static DataSeries operator /(DataSeries left, DataSeries right)
        {
            var rv = left.data.Length > right.data.Length ? left.shallow() : right.shallow();
            var min = Math.Min(left.data.Length, right.data.Length);
            for (int i = 0; i < min; ++i)
            {
                rv.data[i] = left.data[i] / right.data[i];
            }

            for (int i = min; i < rv.data.Length; ++i)
            {
                rv.data[i] = double.NaN;
            }

            return rv;
        }

        public static DataSeries operator /(DataSeries left, double right)
        {
            var rv = left.clone();
            for (int i = 0; i < rv.data.Length; ++i) 
            {
                rv.data[i] = rv.data[i] / right;
            }
            return rv;
        }

        public static DataSeries operator /(double left, DataSeries right)
        {
            var rv = right.clone();
            for (int i = 0; i < rv.data.Length; ++i) 
            {
                rv.data[i] = left / rv.data[i];
            }
            return rv;
        }

        /// <summary>
        /// Remainder on doubles keeps the sign of the left value; for example, -7 % 3 is -1.
        /// </summary>
        public static DataSeries operator %(DataSeries left, DataSeries right)
        {
            var rv = left.data.Length > right.data.Length ? left.shallow() : right.shallow();
            var min = Math.Min(left.data.Length, right.data.Length);
            for (int i = 0; i < min; ++i)
            {
                rv.data[i] = left.data[i] % right.data[i];
            }

            for (int i = min; i < rv.data.Length; ++i)
            {
                rv.data[i] = double.NaN;
            }

            return rv;
        }

        public static DataSeries operator %(DataSeries left, double right)
        {
            var rv = left.clone();
            for (int i = 0; i < rv.data.Length; ++i) 
            {
                rv.data[i] = rv.data[i] % right;
            }
            return rv;
        }

        public static DataSeries operator %(double left, DataSeries right)
        {
            var rv = right.clone();
            for (int i = 0; i < rv.data.Length; ++i) 
            {
                rv.data[i] = left % rv.data[i];
            }
            return rv;
        }

        public static DataSeries operator >>(DataSeries left, int right)
        {
            // Delays the series by right positions. Example: [1,2,3,4] >> 1 gives [NaN,1,2,3], and
            // a shift of 4 or more gives all NaN. A negative shift becomes a << of the same size.
            if (right < 0) { return left << -right; }

            var rv = left.shallow();
            if (right < rv.data.Length)
            {
                // BlockCopy counts bytes, not doubles.
                Buffer.BlockCopy(left.data, 0, rv.data, right * sizeof(double), (rv.data.Length - right) * sizeof(double));
            }

            // Pads the first right positions, which BlockCopy left as zeros.
            for (int i = 0; i < rv.data.Length && i < right; ++i)
            {
                rv.data[i] = double.NaN;
            }
            return rv;
        }

        [FutureReference]
        public static DataSeries operator <<(DataSeries left, int right)
        {
            // Advances the series, so [1,2,3,4] << 1 gives [2,3,4,NaN]; negative shifts go to >>.
            if (right < 0) { return left >> -right; }

            var rv = left.shallow();
            if (right < left.data.Length)
            {
                Buffer.BlockCopy(left.data, right * sizeof(double), rv.data, 0, (rv.data.Length - right) * sizeof(double));
            }

            // Pads the last right positions. When right reaches the length, the start is 0 and
            // every value becomes NaN.
            for (int i = Math.Max(0, rv.data.Length - right); i < rv.data.Length; ++i)
            {
                 rv.data[i] = double.NaN;
            }
            return rv;
        }
    }
}
