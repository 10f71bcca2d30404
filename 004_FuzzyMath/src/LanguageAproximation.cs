/*
 * Approximates a fuzzy number by items of a fuzzy scale, judged by a distance between fuzzy
 * objects. Each compute method first narrows the scale to the values whose supports overlap the
 * number's support. It then keeps the candidate item with the smallest distance: a single value, a
 * contiguous range of values, or a value or midpoint of a denser scale. The two static helpers
 * build new scales by inserting in-between items or appending an unknown value, and Compute with a
 * type argument dispatches to one method.
 */
using System;
namespace FuzzyMath
{
	public class LanguageAproximation
	{
				
		#region variables

		/// <summary>
		/// Every compute method reads this scale and indexes its Values array, so item indices
		/// refer to positions in it.
		/// </summary>
		public FuzzyScale Scale;		
		public FuzzyObject FuzzyNumber;
				
		#endregion

		#region constructor

		public LanguageAproximation(FuzzyScale Scale, FuzzyObject FuzzyNumber)
		{
			this.Scale = Scale;
			this.FuzzyNumber = FuzzyNumber;
		}		
					
		#endregion

		#region methods
		
		public static FuzzyScale AddBetweenValuesToScale(FuzzyScale Scale)
		// How many linguistic terms will we get after this operation? 2*#Terms-1
		// This operation is for the Sugeno aproximation which returns values
		// from the set (1, 1.5, 2, 2.5, ..). For the method to work, the terms
		// in the scale must be positioned in the interval (0,5) and in the same
		// distances
		{
			// A scale with zero or one value has no neighbouring pairs, so the same instance is
			// returned unchanged.
			if (Scale.Values.Length<=1)
			{
				return Scale;
			}

			FuzzyNumberFactory f = new FuzzyNumberFactory();
			// Each gap between neighbours gains one item, e.g. 3 values give 2*3-1 = 5 slots.
			int Count = 2*Scale.Values.Length-1;
			NamedFuzzyNumber[] Values = new NamedFuzzyNumber[Count];

			int j = 0;
			// With 3 values and Count 5, i takes 0 and 2, filling slots 0 to 3, and j ends at 2,
			// so the last original value goes to slot 4.
			for (int i=0; i<Count-2; i=i+2)
			{
				Values[i] = Scale.Values[j];
				BetweenFuzzyScaleItem item = new BetweenFuzzyScaleItem(Scale, j, j+1);
				Values[i+1] = new NamedFuzzyNumber(item.ToString(), item.ToFuzzyNumber());
				j++;
			}

			Values[Count-1] = Scale.Values[j];
			
			FuzzyScale ret = new FuzzyScale(Scale.Name, Values);
			// The new scale keeps the original mapping to the unit interval.
			ret.TransformationToUnitInterval = Scale.TransformationToUnitInterval;

			return ret;
		}

		public static FuzzyScale AddUnknownValueToScale(FuzzyScale Scale)
		{
		//{Sugeno agregation works also with "----" values.}

			NamedFuzzyNumber[] Values = new NamedFuzzyNumber[Scale.Values.Length+1];
			for (int i=0; i<Scale.Values.Length; i++)
			{
				Values[i] = Scale.Values[i];
			}
			
			// The unknown value always goes last, after every original value.
			Values[Values.Length-1] = new NamedFuzzyNumber(Strings.strFuzzyNumberUnknown, FuzzyMath.FuzzyNumber.Unknown);

			FuzzyScale ret = new FuzzyScale(Scale.Name, Values);
			ret.TransformationToUnitInterval = Scale.TransformationToUnitInterval;

			return ret;
		}

		/// <summary>
		/// The scale must contain at least two values.
		/// </summary>
		public FuzzyScaleItem ComputeSugeno()
		{
			if (Scale.Values.Length == 0)
				return FuzzyScaleItem.GetUnknownScaleItem(Scale);

			// The search runs over the denser scale, so ret.From is an index into that scale, not
			// into Scale.
			LanguageAproximation la = new LanguageAproximation(LanguageAproximation.AddBetweenValuesToScale(Scale), FuzzyNumber);
			FuzzyScaleItem ret = la.ComputeSimple();
			// Even indices are original values and odd ones are midpoints, e.g. From 3 maps to
			// between 1 and 2, From 4 to value 2 alone.
			if (ret.From % 2 == 0)
				return new BetweenFuzzyScaleItem(Scale, ret.From/2, ret.From/2);
			else
				return new BetweenFuzzyScaleItem(Scale, ret.From/2, ret.From/2 + 1);
		}

		/// <summary>
		/// Aproximation using continuity property.
		/// The scale must contain at least one value.
		/// </summary>		
		public FuzzyScaleItem ComputeSimple()
		{
			Interval Interval = FuzzyNumber.Support;

			if (Scale.Values.Length == 0)
			{
				return FuzzyScaleItem.GetUnknownScaleItem(Scale);
			}
				
			NamedFuzzyNumber[] FuzzyNumbers = Scale.Values;

            int LeftIndex = 0;
			// Skips leading values whose support does not overlap the number's support; if none
			// overlaps, the last value is returned.
			while (Interval.IsDisjunct(FuzzyNumbers[LeftIndex].Number.Support))
			{				
				LeftIndex++;
				if (LeftIndex == FuzzyNumbers.Length)
					return new ExtendedFuzzyScaleItem(Scale, LeftIndex-1, LeftIndex-1);				
			}

			int RightIndex = FuzzyNumbers.Length - 1;
			// Skips trailing non-overlapping values in the same way, so only LeftIndex to
			// RightIndex remain candidates.
			while (Interval.IsDisjunct(FuzzyNumbers[RightIndex].Number.Support))
			{				
				RightIndex--;
				if (RightIndex == -1)
					return new ExtendedFuzzyScaleItem(Scale, 0, 0);				
			}

			FuzzyScaleItem ret = null;
			double MinDistance = Double.MaxValue;
			FuzzyNumberFactory F = new FuzzyNumberFactory();

			for (int i=LeftIndex; i<=RightIndex; i++)
			{
				FuzzyScaleItem CurrentScaleItem = new ExtendedFuzzyScaleItem(Scale, i, i);
				double Distance = FuzzyObject.Distance(FuzzyNumber, CurrentScaleItem.ToFuzzyNumber());
				// The strict comparison keeps the leftmost item when distances tie.
				if (Distance < MinDistance)
				{
					MinDistance = Distance;
					ret = CurrentScaleItem;
				}
			}

			return ret;
		}
	
	

		/// <summary>
		/// Aproximation based on the distances of the support intervals.
		/// The scale must contain at least one value.
		/// </summary>		
		public FuzzyScaleItem Compute()
		{
			if (Scale.Values.Length == 0)
			{
				return FuzzyScaleItem.GetUnknownScaleItem(Scale);
			}
				
			NamedFuzzyNumber[] FuzzyNumbers = Scale.Values;
			Interval Interval = FuzzyNumber.Support;

			int LeftIndex = 0;
			while (Interval.IsDisjunct(FuzzyNumbers[LeftIndex].Number.Support))
			{				
				LeftIndex++;
				if (LeftIndex == FuzzyNumbers.Length)
					return new ExtendedFuzzyScaleItem(Scale, LeftIndex-1, LeftIndex-1);				
			}

			int RightIndex = FuzzyNumbers.Length - 1;
			while (Interval.IsDisjunct(FuzzyNumbers[RightIndex].Number.Support))
			{				
				RightIndex--;
				if (RightIndex == -1)
					return new ExtendedFuzzyScaleItem(Scale, 0, 0);				
			}

			FuzzyScaleItem ret = null;
			double MinDistance = Double.MaxValue;
			FuzzyNumberFactory F = new FuzzyNumberFactory();

			for (int i=LeftIndex; i<=RightIndex; i++)
			{
				// Tries every contiguous range i..j, e.g. LeftIndex 1 and RightIndex 3 give six
				// ranges: 1-1, 1-2, 1-3, 2-2, 2-3 and 3-3.
				for (int j=i; j<=RightIndex; j++)
				{
					FuzzyScaleItem CurrentScaleItem = new ExtendedFuzzyScaleItem(Scale, i, j);
					double Distance = FuzzyObject.Distance(FuzzyNumber, CurrentScaleItem.ToFuzzyNumber());
					if (Distance < MinDistance)
					{
						MinDistance = Distance;
						ret = CurrentScaleItem;
					}
				}
			}

			return ret;
		}

		public FuzzyScaleItem Compute(LanguageAproximationType AproximationType)
		{
			switch (AproximationType)
			{
				case LanguageAproximationType.Simple: return ComputeSimple();
				case LanguageAproximationType.Sugeno: return ComputeSugeno();
				// Any value other than Simple or Sugeno, including Extended, uses range
				// approximation.
				default: return Compute(); // LanguageAproximationType.Extended:
			}
		}
		
		/// <summary>
		/// From string value to LanguageAproximationType.
		/// </summary>
		public static LanguageAproximationType GetAproximationTypeFromString (String Type) 
		{
			// Matching ignores case, so "sugeno" parses; a name outside the enum makes Enum.Parse
			// throw ArgumentException.
			return (LanguageAproximationType) Enum.Parse(typeof(LanguageAproximationType), Type, true);
		} 
		
		#endregion		
	}

	// ------------------------------

	public enum LanguageAproximationType {Simple, Extended, Sugeno}
}
