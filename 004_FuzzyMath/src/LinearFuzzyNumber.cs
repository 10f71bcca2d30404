/*
 * Represents a piecewise-linear fuzzy number as an ascending array of 2n x-coordinates. The first
 * n points trace the left slope from alpha 0 up to alpha 1 in equal steps, and the last n trace
 * the right slope back down. AlfaCut interpolates between these points, and Membership and both
 * pseudo-inversions bisect on top of it. Parsing, rounding, simplifying and the shape tests (real
 * number, interval, triangle) build new instances, while RestrictToInterval and the
 * SignificantPoints setter change the stored array in place.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;


namespace FuzzyMath
{
	[Serializable]
	public class LinearFuzzyNumber : FuzzyMath.FuzzyObject
	{
		// constructors
		public LinearFuzzyNumber(double[] SignificantPoints)
		{
            if (SignificantPoints.Length == 1)
            {
                this.significantPoints = new double[4] { SignificantPoints[0], 
                    SignificantPoints[0], SignificantPoints[0],SignificantPoints[0] };
                return;
            }
            if (SignificantPoints.Length == 2)
            {
                this.significantPoints = new double[4] { SignificantPoints[0], 
                    SignificantPoints[0], SignificantPoints[1],SignificantPoints[1] };
                return;
            }
            if (SignificantPoints.Length % 2 != 0)
            {
                this.significantPoints = new double[SignificantPoints.Length + 1];
                int n = (SignificantPoints.Length - 1) / 2;
                for (int i = 0; i <= n; i++)
                    this.significantPoints[i] = SignificantPoints[i];

                this.significantPoints[n + 1] = SignificantPoints[n];
                for (int i = n + 2; i < this.significantPoints.Length; i++)
                    this.significantPoints[i] = SignificantPoints[i - 1];
            }
            else
			    this.significantPoints = SignificantPoints;
		}
		/// <summary>
		/// Takes the trapezoid corners in order and, unlike the three-, two- and one-argument
		/// forms, does not run IsCorrect.
		/// </summary>
		public LinearFuzzyNumber(double SupportMin, double CoreMin, double CoreMax, double SupportMax)
		{
			this.significantPoints = new double[] {SupportMin, CoreMin, CoreMax, SupportMax};
		}
		public LinearFuzzyNumber(double SupportMin, double Core, double SupportMax)
		{
			this.significantPoints = new double[] {SupportMin, Core, Core, SupportMax};
			// IsCorrect needs at least four non-decreasing points, so a core outside the support
			// throws.
			if (!this.IsCorrect())
				throw new ApplicationException(Strings.errCouldNotCreateFuzzyNumber);
		}
		public LinearFuzzyNumber(double SupportMin, double SupportMax)
		{
			this.significantPoints = new double[] {SupportMin, SupportMin, SupportMax, SupportMax};
			if (!this.IsCorrect())
				throw new ApplicationException(Strings.errCouldNotCreateFuzzyNumber);
		}
		public LinearFuzzyNumber(double x)
		{
			this.significantPoints = new double[] {x, x, x, x};
			if (!this.IsCorrect())
				throw new ApplicationException(Strings.errCouldNotCreateFuzzyNumber);
		}

		/// <summary>
		/// Copies the array first, so the clone and the original do not share storage.
		/// </summary>
		public LinearFuzzyNumber Clone()
		{
			return new LinearFuzzyNumber((double[])this.SignificantPoints.Clone());
		}

		// properties
		private double[] significantPoints;
		public double[] SignificantPoints
		{
			get {return this.significantPoints;}
			set {this.significantPoints = value;}
		}
		/// <summary>
		/// The alpha-1 cut is bounded by the last left-slope point and the first right-slope point,
		/// for example indices 1 and 2 of a four-point number.
		/// </summary>
		public Interval Kernel
		{
			get 
			{				
				int n = significantPoints.Length / 2;
				return new Interval(this.significantPoints[n - 1], this.significantPoints[n]);
			}
		}
		public override Interval Support
		{
			get
			{	
				return new Interval(this.significantPoints[0], this.significantPoints[this.significantPoints.Length - 1]);
			}
		}

		// methodss
		public bool IsCorrect()
		{
			// Fewer than four points cannot form two slopes. A neighbour may drop by up to
			// ComparePrecision, so rounding noise does not reject a number.
			if (this.SignificantPoints.Length < 4)
				return false;

			double epsilon = Settings.ComparePrecision;
			for (int i = 1; i < this.SignificantPoints.Length; i++)
			{ 
				if (this.SignificantPoints[i-1] > (this.SignificantPoints[i] + epsilon))
					return false;
			}

			return true;
		}
		/// <summary>
		/// Makes the points non-decreasing by lifting each one to the largest value seen so far, so
		/// {0, 3, 2, 5} becomes {0, 3, 3, 5}.
		/// </summary>
		public LinearFuzzyNumber Purify()
		{
			double[] NewPoints = new double[this.significantPoints.Length];
			if (this.significantPoints.Length > 0)
			{
				double Last = this.SignificantPoints[0];
				for (int i = 0; i < this.SignificantPoints.Length; i++)
				{
					NewPoints[i] = this.SignificantPoints[i];
					if (NewPoints[i] < Last)
						NewPoints[i] = Last;

					Last = NewPoints[i];
				}
			}

			LinearFuzzyNumber NewFuzzyNumber = new LinearFuzzyNumber(NewPoints);
			return NewFuzzyNumber;		
		}

		/// <summary>
		/// With 2n points, the left side sits at alphas 0, 1/(n-1), ..., 1 and the right side
		/// mirrors them. For six points n = 3 and the step is 0.5, so indices 0..5 map to 0, 0.5,
		/// 1, 1, 0.5, 0. A four-point number gives 0, 1, 1, 0.
		/// </summary>
		public double GetAlfaOfSignificantPoint(int index)
		{
            int n = this.significantPoints.Length / 2;
			double step = 1d / (n - 1);

            if (index + 1 <= n)
            {
                return index * step;
            }
            else
            {
                return (this.significantPoints.Length - (index + 1)) * step;
            }			
		}

		/// <summary>
		/// Finds the left-slope segment below Alfa and takes the fraction Delta of the way up it,
		/// then applies the same fraction to the mirrored right segment. For {0, 2, 4, 8} and Alfa
		/// 0.25: step 1, L 0, Delta 0.25, min 0 + 0.25*2 = 0.5, U 3, max 8 - 0.25*4 = 7.
		/// </summary>
		public Interval AlfaCut(double Alfa)
		{
			if (Alfa == 0)
				return this.Support;

			if (Alfa == 1)
				return this.Kernel;

			int n = this.significantPoints.Length / 2;
			double step = 1d / (n - 1);

			// horni a dolni index bodu pred alfa			
			int L = (int)Math.Floor(Alfa / step);
			
			// pomocna promenna
			double Delta = (Alfa - this.GetAlfaOfSignificantPoint(L)) / step;

			// pocita novy min
			double min = this.significantPoints[L] + Delta * (this.significantPoints[L + 1] - this.significantPoints[L]);
			
			// horni a dolni index bodu pred alfa			
			int U = this.significantPoints.Length - L - 1;

			// pocita novy max
			double max = this.significantPoints[U] - Delta * (this.significantPoints[U] - this.significantPoints[U - 1]);

			return new Interval(min, max);
		}
		/// <summary>
		/// Bisects on alpha for the largest cut that still holds x, until [a, b] is no wider than
		/// MembershipPrecision. The result is the last midpoint tried, so it is accurate only to
		/// about that width. Points outside the support return 0 and points in the kernel return 1
		/// without a search.
		/// </summary>
		public override double Membership(double x)
		{
			double epsilon = Settings.MembershipPrecision;
			double a = 0, b = 1;

			double ret = 0;

			if (!this.AlfaCut(0).Contains(x))
				return 0;

			if (this.AlfaCut(1).Contains(x))
				return 1;

			while ((b - a) > epsilon)
			{
				ret = (a + b) / 2;
				if (this.AlfaCut(ret).Contains(x))
					a = ret;
				else
					b = ret;
			}

			return ret;
		}
		/// <summary>
		/// Finds the x on the left slope where membership reaches y by bisecting between the
		/// support minimum and the kernel minimum. Membership bisects too, so each step runs a
		/// nested search. Membership rises with x here, so the lower bound moves up while
		/// membership is still below y.
		/// </summary>
		public double LeftPseudoinversion(double y)
		{
			double epsilon = Settings.ComparePrecision;
			
			if (y == 1)
				return this.Kernel.Min;	

			if (y == 0)
				return this.Support.Min;	
			
			double a, b, d;
			a = this.Support.Min;
			b = this.Kernel.Min;
			d = a;
			
			while ((b - a) > epsilon)
			{
				d = (a + b) / 2;
				if (this.Membership(d) < y)
					a = d;
				else
					b = d;
			}
			return d;
		}
		/// <summary>
		/// Mirrors LeftPseudoinversion on the right slope, where membership falls as x grows, so
		/// the bounds move the other way.
		/// </summary>
		public double RightPseudoinversion(double y)
		{
			double epsilon = Settings.ComparePrecision;
			
			if (y == 1)
				return this.Kernel.Max;	

			if (y == 0)
				return this.Support.Max;	
			
			double a, b, d;
			a = this.Kernel.Max;
			b = this.Support.Max;
			d = b;
			
			while ((b - a) > epsilon)
			{
				d = (a + b) / 2;
				if (this.Membership(d) < y)
					b = d;
				else
					a = d;
			}
			return d;
		}
		public double DistanceFrom(LinearFuzzyNumber f)
		{
			return base.DistanceFrom(f);
		}
		public static double Distance(LinearFuzzyNumber c, LinearFuzzyNumber d)
		{
			return c.DistanceFrom(d);
		}
        /// <summary>
        /// Returns distance of fuzzy numbers.
        /// </summary>
        /// <param name="A">A</param>
        /// <param name="B">B</param>
        /// <param name="Universe">Universe</param>
        /// <returns>Distance of A and B</returns>
        public static double DistanceForFuzzyNumbers(LinearFuzzyNumber A, LinearFuzzyNumber B, Interval Universe)
        {
            double dist = 0;
            // Approximates the integral over alpha of the left and right endpoint gaps by sampling
            // alpha in steps of 0.01, each weighted by that step. How many samples fall at or
            // below 1 depends on how repeated additions of 0.01 round.
            for (double alfa = 0; alfa <= 1.00; alfa += 0.01)
            {
                Interval alfaCutA = A.AlfaCut(alfa);
                Interval alfaCutB = B.AlfaCut(alfa);
                double dDist = Math.Abs(alfaCutA.Min - alfaCutB.Min) + Math.Abs(alfaCutA.Max - alfaCutB.Max);
                dist = dist + (0.01 * dDist);
            }

            // The divisor is twice the universe width, the largest the two endpoint gaps can add
            // to when both cuts lie inside that universe. On the unit interval this halves the
            // sum.
            dist /= 2 * Universe.Size(); // restrict d(A,B) to <0,1>

            return dist;
        }

        public static new LinearFuzzyNumber Parse(string Text)
        {
            return LinearFuzzyNumber.Parse(Text, SignificantPointSeparatorType.Comma);
        }

        public static LinearFuzzyNumber Parse(string Text, SignificantPointSeparatorType SignificantPointSeparator)
        {
            if (SignificantPointSeparator == SignificantPointSeparatorType.Comma)
            {
                return LinearFuzzyNumber.Parse(Text, new char[] { ',' });
            }
            else
            {
                return LinearFuzzyNumber.Parse(Text, new char[] { ' ', '\t' });
            }
        }

        /// <summary>
        /// Splits on every separator character and skips pieces that are blank after trimming, so
        /// "1, 2, 3" and "1,,2,3" both give three values. The array constructor then turns them
        /// into {1, 2, 2, 3}. The order of the values is not checked.
        /// </summary>
        public static LinearFuzzyNumber Parse(string Text, char[] SinificantPointSeparators)
        {
            string[] IntText = Text.Split(SinificantPointSeparators);

            List<double> IntSignificantPoints = new List<double>();
            for (int i = 0; i < IntText.Length; i++)
            {
                string s = IntText[i].Trim();
                if (s != "")
                {
                    IntSignificantPoints.Add(Tools.ParseDouble(s));
                }
            }            

            LinearFuzzyNumber n = new LinearFuzzyNumber(IntSignificantPoints.ToArray());
            return n;
        }
        
        /// <summary>
        /// Built fresh on each access as the crisp interval covering all of
        /// Settings.EvaluationInterval.
        /// </summary>
        public new static LinearFuzzyNumber Unknown
		{
			get
			{
				return new LinearFuzzyNumber(Settings.EvaluationInterval.Min, Settings.EvaluationInterval.Min, 
					Settings.EvaluationInterval.Max, Settings.EvaluationInterval.Max);
			}
		}

       
        public override string ToString()
        {
            return this.ToString(SignificantPointSeparatorType.Comma);
        }
        /// <summary>
        /// Writes every point with the separator only between points, so the comma form gives "a,
        /// b, c, d".
        /// </summary>
        public string ToString(SignificantPointSeparatorType SignificantPointSeparator)
        {
            string SignificantPointSeparator_; 
            
            if (SignificantPointSeparator == SignificantPointSeparatorType.Comma)
	        {
                SignificantPointSeparator_ = ", "; 
	        }
            else
	        {
                SignificantPointSeparator_ = " "; 
	        }
            
            StringBuilder sb = new StringBuilder();

            foreach (double d in this.SignificantPoints)
            {
                double IntValue = d;
                string IntText = Tools.DoubleToString(IntValue);
                if (sb.Length > 0)
                    sb.Append(SignificantPointSeparator_);
                sb.Append(IntText);
            }

            return sb.ToString();
        }
        public string ToStringSimpleFormat()
        {
             return this.ToStringSimpleFormat(SignificantPointSeparatorType.Comma);
        }
        /// <summary>
        /// Rounds to five decimals and simplifies, then prints the shortest form the parser reads
        /// back as the same shape: one value, the two support ends, the ends and the peak, or all
        /// points. The real-number test runs first because a crisp number also passes the interval
        /// and triangle tests.
        /// </summary>
        public string ToStringSimpleFormat(SignificantPointSeparatorType SignificantPointSeparator)
        {
            string SignificantPointSeparator_; 
            
            if (SignificantPointSeparator == SignificantPointSeparatorType.Comma)
	        {
                SignificantPointSeparator_ = ", "; 
	        }
            else
	        {
                SignificantPointSeparator_ = " "; 
	        }

            LinearFuzzyNumber IntLinearFN = this.Round(5).Simplify();
            
            if (IntLinearFN.IsRealNumber())
            {
                return Tools.DoubleToString(IntLinearFN.significantPoints[0]);
            }            
            if (IntLinearFN.IsInterval())
            {
                return Tools.DoubleToString(IntLinearFN.significantPoints[0]) + 
                    SignificantPointSeparator_ + 
                    Tools.DoubleToString(IntLinearFN.significantPoints[3]);
            }
            if (IntLinearFN.IsLinearTriangular())
            {
                return Tools.DoubleToString(IntLinearFN.significantPoints[0]) + 
                    SignificantPointSeparator_ + 
                    Tools.DoubleToString(IntLinearFN.significantPoints[2]) + 
                    SignificantPointSeparator_ +
                    Tools.DoubleToString(IntLinearFN.significantPoints[3]);
            }
            
            return IntLinearFN.ToString(SignificantPointSeparator); 
        }

		public LinearFuzzyNumber Round(int Precision)
		{
			double[] NewSignificantPoints = new double[this.SignificantPoints.Length];

			for (int i = 0; i < NewSignificantPoints.Length; i++)
			{
				NewSignificantPoints[i] = Math.Round(this.SignificantPoints[i], Precision);
			}

			return new LinearFuzzyNumber(NewSignificantPoints);
		}


		/// <summary>
		/// Places each point at (x, alpha), so the outline climbs the left slope and descends the
		/// right.
		/// </summary>
		public override Shape GetShape()
		{
            PointF[] points = new PointF[this.significantPoints.Length];

            for (int i = 0; i < points.Length; i++)
            {
                points[i] = new PointF((float)this.significantPoints[i], (float)this.GetAlfaOfSignificantPoint(i));
            }

            return new Shape(points);
		}


		/// <summary>
		/// Compares the cuts at each left-side alpha with those of the four-point trapezoid through
		/// the same support and kernel. If every pair matches under Tools.IntervalsEquals, the
		/// extra points lie on straight slopes and add nothing.
		/// </summary>
		public bool IsLinear()
		{
			Interval sup = this.Support;
			Interval ker = this.Kernel;

			LinearFuzzyNumber linf = this.ConvertToLinear();

			int n = this.significantPoints.Length / 2;
			double step = 1d / (n - 1);
			for (int i = 0; i < n; i++)
			{
				double alfa = this.GetAlfaOfSignificantPoint(i);
				Interval ac_this = this.AlfaCut(alfa);
				Interval ac_that = linf.AlfaCut(alfa);				 

				if (!Tools.IntervalsEquals(ac_this, ac_that))
					return false;
			}
			
			return true;
		}
		public LinearFuzzyNumber ConvertToLinear()
		{
			Interval sup = this.Support;
			Interval ker = this.Kernel;

			LinearFuzzyNumber ret = new LinearFuzzyNumber(sup.Min, ker.Min, ker.Max, sup.Max);
			return ret;
		}
		/// <summary>
		/// Rounds to Settings.CompareRoundTo first, so tiny differences do not hide a crisp value.
		/// </summary>
		public bool IsRealNumber()
		{
			if (!this.IsLinear())
				return false;

			int precision = Settings.CompareRoundTo;
            LinearFuzzyNumber simpleRound = this.Round(precision).Simplify();            

            if ((simpleRound.significantPoints[0] == simpleRound.significantPoints[1]) &&
                (simpleRound.significantPoints[1] == simpleRound.significantPoints[2]) &&
                (simpleRound.significantPoints[2] == simpleRound.significantPoints[3]))
            {
                return true;
            }

            return false;
        }
		/// <summary>
		/// An interval has vertical sides: each support end equals the kernel end on its side.
		/// </summary>
		public bool IsInterval()
		{
			if (!this.IsLinear())
				return false;
			
			int precision = Settings.CompareRoundTo;
			LinearFuzzyNumber simpleRound = this.Round(precision).Simplify();			

            if ((simpleRound.significantPoints[0] == simpleRound.significantPoints[1]) &&
                (simpleRound.significantPoints[2] == simpleRound.significantPoints[3]))
            {
                return true;
            }

            return false;
        }
		/// <summary>
		/// A triangle has a one-point kernel, so only the two kernel points are compared.
		/// </summary>
		public bool IsLinearTriangular()
		{
			if (!this.IsLinear())
				return false;
			
			int precision = Settings.CompareRoundTo;
			LinearFuzzyNumber simpleRound = this.Round(precision).Simplify();			

			if (simpleRound.significantPoints[1] == simpleRound.significantPoints[2])
				return true;

			return false;
		}
		/// <summary>
		/// Returns a new four-point number when the slopes are straight; otherwise it returns this
		/// same instance, not a copy.
		/// </summary>
		public LinearFuzzyNumber Simplify()
		{
			if (this.IsLinear())
				return this.ConvertToLinear();
			else
				return this;
		}      

		public bool IsOnInterval(Interval Interval)
		{ 
			return (Interval.Contains(this.Support.Min) && Interval.Contains(this.Support.Max));
		}
		/// <summary>
		/// Clamps every point into Interval in place, changing this instance and any array shared
		/// with it.
		/// </summary>
		public void RestrictToInterval(Interval Interval)
		{
			int n = this.significantPoints.Length / 2;

			for (int i = 0; i < this.significantPoints.Length; i++)
			{
				if (this.significantPoints[i] > Interval.Max)
					this.significantPoints[i] = Interval.Max;
				if (this.significantPoints[i] < Interval.Min)
					this.significantPoints[i] = Interval.Min;
			}
		}

		// tests
		public bool EqualsUnknown()
		{
			// Compares only the support and kernel ends with Tools.DoubleEquals, so inner points
			// are ignored. Unknown is rebuilt on each of the four reads.
			return (Tools.DoubleEquals(this.Support.Min, LinearFuzzyNumber.Unknown.Support.Min) &&
				Tools.DoubleEquals(this.Kernel.Min, LinearFuzzyNumber.Unknown.Kernel.Min) &&
				Tools.DoubleEquals(this.Support.Max, LinearFuzzyNumber.Unknown.Support.Max) &&
				Tools.DoubleEquals(this.Kernel.Max, LinearFuzzyNumber.Unknown.Kernel.Max));
		}
		/// <summary>
		/// When the point counts differ, FuzzyNumberFactory resamples both numbers to
		/// Settings.AlfaCutsCount * 2 points so they can be compared index by index. Until then the
		/// Copy variables hold the original references. Points are then compared pairwise within
		/// ComparePrecision.
		/// </summary>
		public bool EqualsFuzzyNumber(LinearFuzzyNumber f)
		{
			LinearFuzzyNumber thisCopy = this;
			LinearFuzzyNumber thatCopy = f;

			if (thisCopy.SignificantPoints.Length != thatCopy.SignificantPoints.Length)
			{
				int n = Settings.AlfaCutsCount * 2;
				thisCopy = FuzzyNumberFactory.ChangeSignificantPointsCount(thisCopy, n);
				thatCopy = FuzzyNumberFactory.ChangeSignificantPointsCount(thatCopy, n);
			}

			double epsilon = Settings.ComparePrecision;
			for (int i = 0; i < thisCopy.SignificantPoints.Length; i++)
			{
				if (Math.Abs(thisCopy.SignificantPoints[i] - thatCopy.SignificantPoints[i]) > epsilon)
					return false;
			}

			return true;
		}
	}
}
