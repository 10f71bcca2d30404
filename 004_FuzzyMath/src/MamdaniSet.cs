/*
 * Union of cut fuzzy numbers: its support spans all of their supports, and its membership at x is
 * the largest of their memberships.
 */
using System;

namespace FuzzyMath
{
	/// <summary>
	/// Class containing more fuzzy numbers. It is used in Mamdani logic operations.
	/// </summary>
	public class MamdaniSet:FuzzyObject
	{
		public CuttedFuzzyNumber[] CuttedFuzzyNumbers;
		public MamdaniSet(CuttedFuzzyNumber[] CuttedFuzzyNumbers)
		{
			this.CuttedFuzzyNumbers = CuttedFuzzyNumbers;
		}
		public MamdaniSet(CuttedFuzzyNumber CuttedFuzzyNumber)
		{
			CuttedFuzzyNumbers = new CuttedFuzzyNumber[1];
			CuttedFuzzyNumbers[0] = CuttedFuzzyNumber;
		}
		public override FuzzyMath.Interval Support 
		{
			get 
			{
				// With no numbers, as in EmptySet, the loop is skipped and the result is
				// [double.MaxValue, double.MinValue].
				double maxmax = double.MinValue;
				double minmin = double.MaxValue;
				foreach(CuttedFuzzyNumber number in CuttedFuzzyNumbers) 
				{
					maxmax = Math.Max(maxmax,number.Support.Max);
					minmin = Math.Min(minmin,number.Support.Min);
				}
				return new Interval(minmin,maxmax);
			}	
		}

		public override double Membership(double x)
		{
			// this should be maximum of all memberships...
			double Result = 0;
			// An empty set returns 0.
			foreach(CuttedFuzzyNumber number in CuttedFuzzyNumbers) 
			{
				Result = Math.Max(Result,number.Membership(x));
			}
			return Result;
		}

        /// <summary>
        /// Gets static Set Empty. which is array with 0 items and returns it. It is used for implication operation.
        /// </summary>
        public static MamdaniSet EmptySet
        {
            get
            {
                // Built fresh on each call, so its array is never shared.
                return new MamdaniSet(new CuttedFuzzyNumber[0]);
            }
        }


        public override Shape GetShape()
        {
            // Every call throws.
            throw new System.ApplicationException("Not implemented");
        }
    }
}
