/*
 * Computes a fuzzy ordered weighted average one alpha level at a time. At each level ComputeMin
 * sorts the values and places the weight mass to reach the lowest possible average, ComputeMax
 * does the same for the highest, and Compute stores both ends as a pair of significant points.
 * Both share the 1-based arrays ValuesOne and WeightsOne and the count N, which getVLk and getVPk
 * read, so those helpers are only valid after one of the two has run.
 */
using System;
using System.Collections.Generic;

namespace FuzzyMath
{
	/// <summary>
	/// Class enabling to compute Ordered Weighted Average of the set of fuzzy numbers.
	/// </summary>
	public class OWA
	{
		public LinearFuzzyNumber[] Values,Weights;
		public OWA(LinearFuzzyNumber[] Values, FuzzyWeights Weights):this(Values,Tools.FuzzyNumberArrayToLinear(Weights.Weights.ToArray()))
		{
		}
		public OWA(FuzzyNumber[] Values, FuzzyWeights Weights):this(Tools.FuzzyNumberArrayToLinear(Values),Tools.FuzzyNumberArrayToLinear(Weights.Weights.ToArray()))
		{
		}
		/// <summary>
		/// Both arrays are copied, so sorting never reorders the caller's arrays, though the
		/// numbers themselves are shared.
		/// </summary>
		public OWA(LinearFuzzyNumber[] Values,LinearFuzzyNumber[] Weights)
		{
			if(Values.Length != Weights.Length) throw new ApplicationException(Strings.errWeightedAverageIncorrectCountOfWeights);
			this.Values = new LinearFuzzyNumber[Values.Length];
			Values.CopyTo(this.Values,0);
			this.Weights = new LinearFuzzyNumber[Weights.Length];
			Weights.CopyTo(this.Weights,0);
		}

		/// <summary>
		/// Uses 1-based indices: one minus the upper bounds of the weights after k and the lower
		/// bounds of the weights before k, which is the share left for weight k.
		/// </summary>
		public double getVLk(int k, double alfa)
		{
			double R = 1.0;
			for(int i=k+1;i<=N;i++) {
				R -= WeightsOne[i].AlfaCut(alfa).Max;
			}
			for(int i=1;i<=k-1;i++) {
				R -= WeightsOne[i].AlfaCut(alfa).Min;
			}
			return R;
		}

		/// <summary>
		/// Mirror of getVLk: it subtracts the upper bounds of the earlier weights and the lower
		/// bounds of the later ones.
		/// </summary>
		public double getVPk(int k, double alfa)
		{
			double R = 1.0;
			for(int i=1;i<=k-1;i++) {
				R -= WeightsOne[i].AlfaCut(alfa).Max;
			}
			for(int i=k+1;i<=N;i++) {
				R -= WeightsOne[i].AlfaCut(alfa).Min;
			}
			return R;
		}

		private int N;
		LinearFuzzyNumber[] ValuesOne;
		LinearFuzzyNumber[] WeightsOne;

		private LinearFuzzyNumber Weight1(int i)
		{
			return Weights[i-1];
		}

		private LinearFuzzyNumber Value1(int i)
		{
			return Values[i-1];
		}
		private double ComputeMin(double Alfa)
		{
			// Bubble sort, ascending by the lower bound of the alpha-cut.
			for(int i=0;i<Values.Length;i++) 
			{
				for(int j=Values.Length-1;j>i;j--) 
				{
					if(Values[j-1].AlfaCut(Alfa).Min > Values[j].AlfaCut(Alfa).Min) 
					{
						LinearFuzzyNumber tmp = Values[j-1];
						Values[j-1] = Values[j];
						Values[j] = tmp;
					}
				}
			}

			N = Values.Length;
			ValuesOne = new LinearFuzzyNumber[N+1];
			Values.CopyTo(ValuesOne,1);

			WeightsOne = new LinearFuzzyNumber[N+1];
			Weights.CopyTo(WeightsOne,1);

			int k=0;

			// Picks the first k whose remaining share lies in the k-th weight's cut, within
			// 0.0001.
			for(k=1;k<=N;k++) 
			{
				double v = getVLk(k,Alfa);
				Interval i = WeightsOne[k].AlfaCut(Alfa);

				if(i.Contains(v,0.0001)) 
				{
					break;
				}
			}

			// The smallest values get the largest weights: value i up to N-k takes the upper bound
			// of weight N-i+1, value N-k+1 takes the remainder, and the rest take lower bounds.
			double Result = 0;
			for(int i=1;i<=N-k;i++) 
			{
				Result += ValuesOne[i].AlfaCut(Alfa).Min*WeightsOne[N-i+1].AlfaCut(Alfa).Max;
			}
			Result += ValuesOne[N-k+1].AlfaCut(Alfa).Min*getVLk(k,Alfa);
			for(int i=N-k+2;i<=N;i++) 
			{
				Result += ValuesOne[i].AlfaCut(Alfa).Min*WeightsOne[N-i+1].AlfaCut(Alfa).Min;
			}
			return Result;
		}
		private double ComputeMax(double Alfa)
		{
			for(int i=0;i<Values.Length;i++) 
			{
				for(int j=Values.Length-1;j>i;j--) 
				{
					if(Values[j-1].AlfaCut(Alfa).Max < Values[j].AlfaCut(Alfa).Max) 
					{
						LinearFuzzyNumber tmp = Values[j-1];
						Values[j-1] = Values[j];
						Values[j] = tmp;
					}
				}
			}

			N = Values.Length;

			ValuesOne = new LinearFuzzyNumber[N+1];
			Values.CopyTo(ValuesOne,1);

			WeightsOne = new LinearFuzzyNumber[N+1];
			Weights.CopyTo(WeightsOne,1);

			int k=0;

			for(k=1;k<=N;k++) 
			{
				if(WeightsOne[k].AlfaCut(Alfa).Contains(getVPk(k,Alfa),0.0001)) 
				{
					break;
				}
			}
			double Result = 0;
			for(int i=1;i<=k-1;i++) 
			{
				Result += ValuesOne[i].AlfaCut(Alfa).Max*WeightsOne[i].AlfaCut(Alfa).Max;
			}
			Result += ValuesOne[k].AlfaCut(Alfa).Max*getVPk(k,Alfa);
			for(int i=k+1;i<=N;i++) 
			{
				Result += ValuesOne[i].AlfaCut(Alfa).Max*WeightsOne[i].AlfaCut(Alfa).Min;
			}
			return Result;
		}

		public LinearFuzzyNumber Compute()
		{
			double[] R = new double[Settings.AlfaCutsCount*2];
			Interval intMinMax = new Interval(0,1);

			for(int alfa_index=0;alfa_index<Settings.AlfaCutsCount;alfa_index++) 
			{
				// With 60 cuts, alfa runs 0, 1/59, ..., 1; index 0 fills positions 0 and 119
				// (support ends), and index 59 fills 59 and 60 (kernel ends).
				double alfa = alfa_index*(1.0/(Settings.AlfaCutsCount-1));
				try {
					intMinMax = new Interval(ComputeMin(alfa), ComputeMax(alfa));
				} catch (Exception e)
                {
                    // On failure this level reuses the previous level's interval, or [0,1] at the
                    // first level.
                    EventLogger.Warning("Fuzzy OWA exception: " + e.ToString());
                }
				R[alfa_index] = intMinMax.Min;
				// now the min and max values are in the significant points.
				R[R.Length-1-alfa_index] = intMinMax.Max;
			}
			return new LinearFuzzyNumber(R);
		}
	}
}
