using System;

namespace FuzzyMath
{
  public class FuzzyNumberFactory
  {
    /// <summary>
    /// Create one fuzzy number capturing the range between f1 and f2. (Normally used for fuzzy scales)
    /// </summary>
    /// <param name="f1"></param>
    /// <param name="f2"></param>
    /// <returns></returns>
    public LinearFuzzyNumber MakeFromTo(LinearFuzzyNumber f1, LinearFuzzyNumber f2)
    {
      int count = Settings.AlfaCutsCount;
      double[] sp = new double[count * 2];
      for (int i = 0; i < count; i++)
      {
        // Alpha steps evenly from 0 to 1 over Settings.AlfaCutsCount cuts; with 5 cuts they are 0,
        // 0.25, 0.5, 0.75, 1. A count of 1 divides by zero here.
        double alpha = i * (1d/(count -1));
        Interval ia1 = f1.AlfaCut(alpha);
        Interval ia2 = f2.AlfaCut(alpha);
        // The union of the two cuts at each level makes the result cover everything from f1 to f2.
        Interval ian = new Interval(Math.Min(ia1.Min, ia2.Min), Math.Max(ia1.Max, ia2.Max));
        // Left edges fill the array from the front and right edges from the back, so the array is
        // support.Min up to kernel and back down to support.Max.
        sp[i] = ian.Min;
        sp[sp.Length - 1 - i] = ian.Max;
      }
      return new LinearFuzzyNumber(sp);
    }

    /// <summary>
    /// Create one fuzzy number capturing the number between f1 and f2. (Normally used for fuzzy scales)
    /// </summary>
    /// <param name="f1"></param>
    /// <param name="f2"></param>
    /// <returns></returns>
    public LinearFuzzyNumber MakeBetweenNumber(LinearFuzzyNumber f1, LinearFuzzyNumber f2)
    {
      int count = Settings.AlfaCutsCount;
      double[] sp = new double[count * 2];
      for (int i = 0; i < count; i++)
      {
        double alpha = i * (1d / (count - 1));
        Interval ia1 = f1.AlfaCut(alpha);
        Interval ia2 = f2.AlfaCut(alpha);
        // Each edge is the midpoint of the matching edges, so "between" sits halfway between f1
        // and f2 at every alpha level.
        Interval ian = new Interval((ia1.Min + ia2.Min) / 2, (ia1.Max + ia2.Max) / 2);
        sp[i] = ian.Min;
        sp[sp.Length - 1 - i] = ian.Max;
      }
      return new LinearFuzzyNumber(sp);
    }

    public static LinearFuzzyNumber ChangeSignificantPointsCount(LinearFuzzyNumber f, int NewCount)
    {
      // NewCount counts both sides, so half of it is the number of alpha cuts; it should be even
      // and at least 4 so count - 1 is not zero.
      int count = NewCount / 2;
      double[] sp = new double[NewCount];
      for (int i = 0; i < count; i++)
      {
        double alpha = i * (1d / (count - 1));
        Interval ia = f.AlfaCut(alpha);
        sp[i] = ia.Min;
        sp[sp.Length - 1 - i] = ia.Max;
      }
      return new LinearFuzzyNumber(sp);
    }

    public static FuzzyNumber ChangeSignificantPointsCount(FuzzyNumber f, int NewCount)
    {
      // The point count changes but the membership function of f is kept.
      return new FuzzyNumber(ChangeSignificantPointsCount(f.GetLinearFuzzyNumber(), NewCount).SignificantPoints,  f.MembershipFunction);
    }

    /// <summary>
    /// Create Gauss 2 MF fuzzy number from four input points
    /// </summary>
    /// <param name="OriginalFuzzyNumber">Membership fuction in this fuzzy number will be changed.</param>
    /// <returns>New fuzzy number</returns>
    public static LinearFuzzyNumber Gauss2mf(LinearFuzzyNumber OriginalFuzzyNumber)
    {
      Interval support = OriginalFuzzyNumber.Support;
      Interval kernel  = OriginalFuzzyNumber.Kernel;
      // Sigma is a quarter of each slope's width, so the old support edge lies four sigmas from
      // the kernel. Example: support 0..10, kernel 4..6 gives Sig1 = 1 and Sig2 = 1.
      double Sig1 = (kernel.Min - support.Min) / 4;
      double Sig2 = (support.Max - kernel.Max) / 4;
      return Gauss2mf(Sig1, kernel.Min, Sig2, kernel.Max);
    }

    /// <summary>
    /// Create Gauss 2 MF (Minus infinity, xCore1, xCore2, plus infinity)
    /// </summary>
    /// <param name="Sig1">Parameter of fuction.</param>
    /// <param name="C1">Parameter of fuction.</param>
    /// <param name="Sig2">Parameter of fuction.</param>
    /// <param name="C2">Parameter of fuction.</param>
    /// <returns>New fuzzy number.</returns>
    public static LinearFuzzyNumber Gauss2mf(double Sig1, double C1, double Sig2, double C2){
      int count = Settings.AlfaCutsCount;
      double[] sp = new double[count * 2];

      int indexft = 0;
      int indexlt = count-1;
      
      for (int i = indexft; i <= indexlt; i++)
      {
        double alpha = i * (1d / (count - 1));
        // Log(0) is minus infinity, so alpha 0 is clamped to 0.001; the support then ends about
        // 3.7 sigma from the kernel instead of going on forever.
        if (alpha < 0.001) alpha = 0.001;
        
        // This inverts exp(-(x-C)^2 / (2 Sig^2)) = alpha for each side of the kernel.
        double xmin1 = C1 - Sig1*Math.Sqrt(-2*Math.Log(alpha));
        double xmax1 = C2 + Sig2*Math.Sqrt(-2*Math.Log(alpha));
                
        Interval ia1 = new Interval(xmin1, xmax1);
        sp[i] = ia1.Min;
        sp[sp.Length - 1 - i] = ia1.Max;
      }
      
      return new LinearFuzzyNumber(sp);
    }

    /// <summary>
    /// Create quadratic membership function from four input points
    /// </summary>
    /// <param name="OriginalFuzzyNumber">Membership fuction in this fuzzy number will be changed.</param>
    /// <returns>New fuzzy number</returns>
    public static LinearFuzzyNumber QuadraticMf(LinearFuzzyNumber OriginalFuzzyNumber)
    {
      return QuadraticMf(OriginalFuzzyNumber.Support.Min, OriginalFuzzyNumber.Kernel.Min, OriginalFuzzyNumber.Kernel.Max, OriginalFuzzyNumber.Support.Max);
    }

    /// <summary>
    /// Create quadratic membership function (Minus infinity, x1, x2, x3, plus infinity)
    /// </summary>
    /// <param name="x1">First parameter of fuction.</param>
    /// <param name="x2">Second parameter of fuction.</param>
    /// <param name="x3">Third parameter of fuction.</param>
    /// <param name="x4">Fourth parameter of fuction.</param>
    /// <returns>New fuzzy number.</returns>
    public static LinearFuzzyNumber QuadraticMf(double x1, double x2, double x3, double x4)
    {
      int count = Settings.AlfaCutsCount;
      double[] sp = new double[count * 2];
      for (int i = 0; i < count; i++)
      {
        double alpha = i * (1d / (count - 1));
        double xmin, xmax;
        // The end cuts are set exactly, so rounding in the square roots cannot move the support or
        // kernel edges.
        if (Tools.DoubleEquals(alpha, 0d))
        {
          xmin = x1;
          xmax = x4;
        }else if(Tools.DoubleEquals(alpha, 1d)){
          xmin = x2;
          xmax = x3;
        }else if(alpha < 0.5){
          // Below alpha 0.5 each side follows the outer parabola; at alpha 0.5 both branches reach
          // the middle of the slope. Example: x1 = 0 and x2 = 2 give xmin = 0 + 0.5*sqrt(8*0.5) =
          // 1.
          xmin = x1 + 0.5 * Math.Sqrt(2 * alpha * x2*x2 - 4 * alpha * x2 * x1 + 2 * alpha * x1*x1);
          xmax = x4 - 0.5 * Math.Sqrt(2 * alpha * x4*x4 - 4 * alpha * x4 * x3 + 2 * alpha * x3*x3);
        }else{
          // Above alpha 0.5 each side follows the inner parabola, which meets the kernel at alpha
          // 1.
          xmin = x2 - 0.5 * Math.Sqrt(2*x2*x2 - 4*x2*x1 + 2*x1*x1 - 2*alpha*x1*x1 - 2*alpha*x2*x2 + 4*alpha*x2*x1);
          xmax = x3 + 0.5 * Math.Sqrt(2*x3*x3 + 2*x4*x4 - 4*x4*x3 - 2*alpha*x3*x3 - 2*alpha*x4*x4 + 4*alpha*x4*x3);
        }
        Interval ia1 = new Interval(xmin, xmax);
        sp[i] = ia1.Min;
        sp[sp.Length - 1 - i] = ia1.Max;
      }
      return new LinearFuzzyNumber(sp);
    }
  }
}
