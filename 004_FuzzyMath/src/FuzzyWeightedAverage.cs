/*
 * Builds the fuzzy weighted average of fuzzy values with fuzzy weights, one alpha cut at a time.
 * Compute walks the alpha levels, and at each level ComputeMin and ComputeMax find the lowest and
 * highest weighted sum reachable with weights drawn from their cuts and summing to 1. Both reorder
 * the shared Values and Weights arrays in place, always swapping a pair together.
 */
using System;
using System.Collections.Generic;

namespace FuzzyMath
{
  public class FuzzyWeightedAverage
  {
    public LinearFuzzyNumber[] Values;
    public LinearFuzzyNumber[] Weights;

    public FuzzyWeightedAverage(LinearFuzzyNumber[] Values, FuzzyWeights Weights)
      : this(Values, Tools.FuzzyNumberArrayToLinear(Weights.Weights.ToArray()))
    { }

    public FuzzyWeightedAverage(FuzzyNumber[] Values, FuzzyWeights Weights)
      : this(Tools.FuzzyNumberArrayToLinear(Values), Tools.FuzzyNumberArrayToLinear(Weights.Weights.ToArray()))
    { }

    public FuzzyWeightedAverage(LinearFuzzyNumber[] Values, LinearFuzzyNumber[] Weights)
    {
      if (Values.Length != Weights.Length)
        throw new ApplicationException(Strings.errWeightedAverageIncorrectCountOfWeights);
      
      // Copies are taken because the sorting in ComputeMin and ComputeMax would otherwise reorder
      // the caller's arrays.
      this.Values = new LinearFuzzyNumber[Values.Length];
      Values.CopyTo(this.Values, 0);
      
      this.Weights = new LinearFuzzyNumber[Weights.Length];
      Weights.CopyTo(this.Weights, 0);


    }

    /// <summary>
    /// Sorts by ascending lower bound, gives values before k their upper weight bound, values after
    /// k their lower bound, and lets k take the remainder. Example: values 1 and 3, both weight
    /// cuts [0.2, 0.8]; k=1 leaves 0.2, inside its cut, so the result is 0.8*1 + 0.2*3 = 1.4.
    /// </summary>
    private double ComputeMin(double Alfa)
    {
      // Sorting
      for (int i = 0; i < Values.Length; i++)
      {
        for (int j = Values.Length - 1; j > i; j--)
        {
          if (Values[j - 1].AlfaCut(Alfa).Min > Values[j].AlfaCut(Alfa).Min)
          {
            LinearFuzzyNumber t1 = Values[j - 1];
            Values[j - 1] = Values[j];
            Values[j] = t1;
            LinearFuzzyNumber t2 = Weights[j - 1];
            Weights[j - 1] = Weights[j];
            Weights[j] = t2;
          }
        }
      }

      int k = 0;
      double wsum = 0;
      // Soluting weight
      k = Values.Length - 1;
      // Tries k from the last index down and stops at the first weight cut holding the remainder
      // within 0.0001; if none does, k ends at -1 and reading Values[k] throws.
      for (; k >= 0; k--)
      {
        wsum = 1;
        for (int i = 0; i <= k - 1; i++)
        {
          wsum -= Weights[i].AlfaCut(Alfa).Max;
        }
        for (int i = k + 1; i < Values.Length; i++)
        {
          wsum -= Weights[i].AlfaCut(Alfa).Min;
        }
        if(Weights[k].AlfaCut(Alfa).Contains(wsum, 0.0001)) break;
      }

      double vsum = 0;
      for (int i = 0; i <= k - 1; i++)
      {
        vsum += Weights[i].AlfaCut(Alfa).Max * Values[i].AlfaCut(Alfa).Min;
      }
      vsum += wsum * Values[k].AlfaCut(Alfa).Min;
      for (int i = k + 1; i < Values.Length; i++)
      {
        vsum += Weights[i].AlfaCut(Alfa).Min * Values[i].AlfaCut(Alfa).Min;
      }

      return vsum;
    }
    
    /// <summary>
    /// Mirrors ComputeMin on upper bounds with a descending sort, so the largest values get the
    /// upper weight bounds; the same example gives 0.8*3 + 0.2*1 = 2.6.
    /// </summary>
    private double ComputeMax(double Alfa)
    {
      // Sorting
      for (int i = 0; i < Values.Length; i++)
      {
        for (int j = Values.Length - 1; j > i; j--)
        {
          if (Values[j - 1].AlfaCut(Alfa).Max < Values[j].AlfaCut(Alfa).Max)
          {
            LinearFuzzyNumber t1 = Values[j - 1];
            Values[j - 1] = Values[j];
            Values[j] = t1;
            LinearFuzzyNumber t2 = Weights[j - 1];
            Weights[j - 1] = Weights[j];
            Weights[j] = t2;
          }
        }
      }

      int k = 0;
      double wsum = 0;
      // Soluting weight
      k = Values.Length - 1;
      for (; k >= 0; k--)
      {
        wsum = 1;
        for (int i = 0; i <= k - 1; i++)
        {
          wsum -= Weights[i].AlfaCut(Alfa).Max;
        }
        for (int i = k + 1; i < Values.Length; i++)
        {
          wsum -= Weights[i].AlfaCut(Alfa).Min;
        }
        if(Weights[k].AlfaCut(Alfa).Contains(wsum, 0.0001)) break;
      }

      double vsum = 0;
      for (int i = 0; i <= k - 1; i++)
      {
        vsum += Weights[i].AlfaCut(Alfa).Max * Values[i].AlfaCut(Alfa).Max;
      }
      vsum += wsum * Values[k].AlfaCut(Alfa).Max;
      for (int i = k + 1; i < Values.Length; i++)
      {
        vsum += Weights[i].AlfaCut(Alfa).Min * Values[i].AlfaCut(Alfa).Max;
      }

      return vsum;
    }

    private Interval Compute(double Alfa)
    {
      return new Interval(ComputeMin(Alfa), ComputeMax(Alfa));
    }

    public LinearFuzzyNumber Compute()
    {
      double[] sp = new double[Settings.AlfaCutsCount * 2];
      Interval ia = new Interval(0, 1);
      for (int i = 0; i < Settings.AlfaCutsCount; i++)
      {
        double alfa = i * (1d / (Settings.AlfaCutsCount -1));
        // A failing level is logged and the interval of the previous level, or [0, 1] at alpha 0,
        // is stored instead.
        try
        {
          ia = Compute(alfa);
        }
        catch (Exception e)
        {
          EventLogger.Warning("Fuzzy WA exception: " + e.ToString());
        }
        sp[i] = ia.Min;
        sp[sp.Length - 1 - i] = ia.Max;
      }
      return new LinearFuzzyNumber(sp);
    }
  }
}
