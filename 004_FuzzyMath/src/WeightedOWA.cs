/*
 * Computes the weighted OWA aggregation of fuzzy numbers one alpha-cut at a time. It combines
 * weights tied to each value (FixedWeights) with weights tied to rank (OrderWeights). Compute and
 * GetWeightForKernelMin check the array lengths, set N and build a piecewise-linear function from
 * cumulative order weights. Only after that can the private helpers run, because they read N,
 * FunctionPoints and the ordered arrays, which are instance fields overwritten by each call. At
 * each alpha level the cut endpoints are sorted in descending order, and each position's weight is
 * the rise of that function across the span of cumulative fixed weights it covers.
 */
#region Using directives

using System;

#endregion

namespace FuzzyMath
{
	public class WeightedOWA
	{
		public LinearFuzzyNumber[] Values;
		private double[] ValuesOrdered;
		public double[] FixedWeights;
		private double[] FixedWeightsOrdered;
		public double[] OrderWeights;

		private FunctionPoint[] FunctionPoints;
		
		private int N;

		public WeightedOWA(LinearFuzzyNumber[] Values, CrispWeights FixedWeights, CrispWeights OrderWeights)
		{
			this.Values = Values;
			this.FixedWeights = FixedWeights.ToDoublesArray();
			this.OrderWeights = OrderWeights.ToDoublesArray();
		}

		public WeightedOWA(LinearFuzzyNumber[] Values, double[] FixedWeights, double[] OrderWeights)
		{
			this.Values = Values;
			this.FixedWeights = FixedWeights;
			this.OrderWeights = OrderWeights;
		}

		public WeightedOWA() : this(new LinearFuzzyNumber[] { }, new double[] { }, new double[] { })
		{
		}

		private bool ComputeFunctionPoints()
		{
			// Points are (i/N, sum of the first i order weights), starting at (0,0); order weights
			// 0.7, 0.3 give (0,0), (0.5,0.7), (1,1). Both weight sets must sum to 1 within
			// ComparePrecision.
			FunctionPoints = new FunctionPoint[Values.Length + 1];
			FunctionPoints[0] = new FunctionPoint(0, 0);
			double sumOWA = 0, sumWA = 0;
			for (int i = 0; i < N; i++)
			{
				sumOWA += OrderWeights[i];
				sumWA += FixedWeights[i];
				FunctionPoints[i + 1] = new FunctionPoint((double)(i + 1) / N, sumOWA);
			}

			if (!Tools.DoubleEquals(sumOWA, 1) || !Tools.DoubleEquals(sumWA, 1))
			{
				return false;
			}

			return true;
		}

		private double FunctionW(double x)
		{
			if (x <= 0)
				return 0;
			if (x >= 1)
				return 1;
			// Picks the segment ending at ceil(x*N) and interpolates along it. With the points
			// above, x = 0.25 lies on segment 1 and gives 0.25 * 0.7 / 0.5 = 0.35.
			double d1 = x / (1.0 / N);
			double d2 = Math.Ceiling(d1);

			int next = (int)d2;

			double stairStepRatio = FunctionPoints[next].Y - FunctionPoints[next-1].Y;
			double horizontalRatio = FunctionPoints[next].X - FunctionPoints[next - 1].X;

			double horizontalDistance = x - FunctionPoints[next - 1].X;

			double interpolatedValue = 0;
			if (horizontalRatio > 0)
				interpolatedValue = horizontalDistance * (stairStepRatio / horizontalRatio);

			return FunctionPoints[next - 1].Y + interpolatedValue;
		}

		private void OrderValuesAndWeight(double alfa, bool min)
		{
			ValuesOrdered = new double[N];
			FixedWeightsOrdered = new double[N];

			for (int i = 0; i < N; i++)
			{
				if (min)
					ValuesOrdered[i] = Values[i].AlfaCut(alfa).Min;
				else
					ValuesOrdered[i] = Values[i].AlfaCut(alfa).Max;

				FixedWeightsOrdered[i] = FixedWeights[i];
			}

			//SORT
			for (int i = 0; i < N; i++)
			{
				// A bubble sort into descending order that moves each fixed weight together with
				// its value; equal values keep their original order.
				for (int j = N - 1; j > i; j--)
				{
					if (ValuesOrdered[j - 1] < ValuesOrdered[j])
					{
						double t = ValuesOrdered[j - 1];
						ValuesOrdered[j - 1] = ValuesOrdered[j];
						ValuesOrdered[j] = t;

						t = FixedWeightsOrdered[j - 1];
						FixedWeightsOrdered[j - 1] = FixedWeightsOrdered[j];
						FixedWeightsOrdered[j] = t;
					}
				}
			}
		}

		private double GetWeight(int i)
		{
			// The weight of rank i is W(fixed weights summed through rank i) minus W(the sum
			// before it). With ordered fixed weights 0.4, 0.6 and the function above, rank 0 gets
			// 0.56 and rank 1 gets 0.44, which sum to 1.
			double ww1 = 0;
			for (int j = 0; j <= i; j++)
			{
				ww1 += FixedWeightsOrdered[j];
			}

			double ww2 = 0;
			for (int j = 0; j < i; j++)
			{
				ww2 += FixedWeightsOrdered[j];
			}

			return FunctionW(ww1) - FunctionW(ww2);
		}

		/// <summary>
		/// Returns the weight for position i among the values sorted in descending order by their
		/// alpha-1 left endpoints, so i is a rank, not an index into Values.
		/// </summary>
		public double GetWeightForKernelMin( int i)
		{
			if (Values.Length != FixedWeights.Length)
				throw new ApplicationException("Different count of values and WA weights.");
			if (Values.Length != OrderWeights.Length)
				throw new ApplicationException("Different count of values and OWA weights.");

			N = Values.Length;

			if (!ComputeFunctionPoints())
			{
				throw new ApplicationException("Weights for WOWA are not correct (their sum must be 1).");
			}

			
			OrderValuesAndWeight(1.0, true);
			return GetWeight(i);
		}

		private double Compute(double Alfa, bool Min)
		{
			OrderValuesAndWeight(Alfa, Min);

			double result = 0;
			for (int i = 0; i < N; i++)
			{
				double w = GetWeight(i);
				result += w * ValuesOrdered[i];
			}

			return result;
		}

		private Interval Compute(double Alfa)
		{
			return new Interval(Compute(Alfa, true), Compute(Alfa, false));
		}

		public LinearFuzzyNumber Compute()
		{
			if (Values.Length != FixedWeights.Length)
				throw new ApplicationException("Different count of values and WA weights.");
			if (Values.Length != OrderWeights.Length)
				throw new ApplicationException("Different count of values and OWA weights.");
			
			N = Values.Length;

			if (!ComputeFunctionPoints())
			{
				throw new ApplicationException("Weights for WOWA are not correct (their sum must be 1).");
			}

			double[] cuts = new double[Settings.AlfaCutsCount * 2];
			
			Interval t = new Interval(0, 1);
			for (int i = 0; i < Settings.AlfaCutsCount; i++)
			{
				// Alpha levels run evenly from 0 to 1, with left ends at the front and right ends
				// mirrored at the back. The resulting number is then passed through Simplify.
				double x = (i) * (1.0 / (Settings.AlfaCutsCount - 1));
				t = Compute(x);
				cuts[i] = t.Min;
				cuts[cuts.Length - 1 - i] = t.Max;
			}

			LinearFuzzyNumber r = new LinearFuzzyNumber(cuts);
			r = r.Simplify();

			return r;
		}

		private class FunctionPoint
		{
			public double X, Y;
			public FunctionPoint(double X, double Y)
			{
				this.X = X;
				this.Y = Y;
			}
			public FunctionPoint()
				: this(0, 0)
			{ }
		}
	}
}
