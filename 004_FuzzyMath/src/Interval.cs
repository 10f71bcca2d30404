/*
 * Closed interval with public, mutable Min and Max, used for supports, kernels and alpha-cuts. Its
 * containment and disjointness tests differ only in how ComparePrecision or a caller's tolerance
 * widens or narrows the bounds.
 */
using System;

namespace FuzzyMath
{
	public class Interval
	{
		public double Min,Max;
		public Interval(double Min,double Max)
		{
			this.Min = Min;
			this.Max = Max;
		}
	

		public bool Contains(double X)
		{
			if(X>=Min && X<=Max) return true;
			return false;
		}
        /// <summary>
        /// Widens the interval by Tolerance on each side before testing X.
        /// </summary>
        public bool Contains(double X, double Tolerance)
        {
            if(X+Tolerance>=Min && X-Tolerance<=Max) return true;
            return false;
        }
        /// <summary>
        /// returns true if this interval contains X with Tolerance
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Tolerance"></param>
        /// <returns></returns>
        public bool Contains(FuzzyMath.Interval X, double Tolerance)
        {
            // X is shrunk by Tolerance at both ends before the test, so small overhangs still
            // count as contained.
            if ((X.Min + Tolerance >= Min) && (X.Max - Tolerance <= Max)) return true;
            return false;
        }


        /// <summary>
        /// returns true if X cannot be intersected by the given interval
        /// </summary>
        /// <param name="I"></param>
        /// <returns></returns>
        public bool IsDisjunctStrict(Interval I)
		{
			if(Max<I.Min) return true;
			if(I.Max<Min) return true;
			return false;
		}

        /// <summary>
        /// returns true if X cannot be intersected by the given interval using very small compare tolerance
        /// </summary>
        /// <param name="I"></param>
        /// <returns></returns>
        public bool IsDisjunct(Interval I)
        {
            if (Max + Settings.ComparePrecision < I.Min) return true;
            if (I.Max < Min - Settings.ComparePrecision) return true;
            return false;
        }
        /// <summary>
        /// this method assumes that this interval and the given interval are open intervals. If their edges share the same value, it returns true
        /// </summary>
        /// <param name="I"></param>
        /// <returns></returns>
        public bool IsDisjunctAsOpenInterval(Interval I)
        {
            // Example with precision 0.0001: [0,1] and [1,2] are not disjoint for IsDisjunct, but
            // they are here, because 1 - 0.0001 < 1.
            if (Max - Settings.ComparePrecision < I.Min) return true;
            if (I.Max < Min + Settings.ComparePrecision) return true;
            return false;
        }

        public override string ToString()
		{
			return Tools.DoubleToString(Min)+", "+Tools.DoubleToString(Max);
		}
		
		public static Interval Parse(string s)
		{
			// Splits at the first comma only; a string without a comma gives a point interval,
			// e.g. "0.5" gives [0.5, 0.5].
			string [] parts = s.Split(new char[] { ',' }, 2);
			if(parts.Length==2) 
			{
				return new Interval(Tools.ParseDouble(parts[0]), Tools.ParseDouble(parts[1]));
			}
			else 
			{
			    return new Interval(Tools.ParseDouble(parts[0]), Tools.ParseDouble(parts[0]));
			}
		}

		public double Size()
		{
			// The absolute value keeps the size positive even when Min exceeds Max.
			return Math.Abs(Max-Min);
		}
		public double GetCenter()
		{
			return (Max+Min)/2;
		}

		/// <summary>
		/// Interval 0,1
		/// </summary>
		public static Interval Unknown 
		{
			get 
			{
				// A new instance is returned on each call, so changing its fields affects no other
				// caller.
				return new Interval(0,1);
			}	
		}
		public static Interval UnitInterval 
		{
			get 
			{
				return new Interval(0,1);
			}
		}
    }
}
