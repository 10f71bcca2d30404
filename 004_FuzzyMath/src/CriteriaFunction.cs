using System;

namespace FuzzyMath
{
    /// <summary>
    /// Definuje kriterialni funkci, kterou lze ohodnodit fuzzy cislo <see cref="FuzzyObject"/> a doplnit tak chybejici parametry.
    /// Pomoci kriterialni funkce se definuji a vyhodnocuji pravidla.
    /// </summary>
    public class CriteriaFunction
    {
        /// <summary>
        /// Fuzzy mnozina nalezejici na definicnim oboru.
        /// </summary>
        public LinearFuzzyNumber Function;

        /// <summary>
        /// Vytvori kriterialni funkci z dane funkce.
        /// </summary>
        /// <param name="Function">Definovana fuzzy mnozina.</param>
        public CriteriaFunction(LinearFuzzyNumber Function)
        {
            this.Function = Function;
        }

        /// <summary>
        /// Vraci ohodnoceni fuzzy mnoziny f funkci <see cref="Function"/>.
        /// </summary>
        /// <param name="f">Fuzzy mnozina k ohodnoteni.</param>
        public LinearFuzzyNumber Value(LinearFuzzyNumber f)
        {
            // Needs at least 2 alpha cuts; with n = 1 the step 1/(n-1) divides by zero.
            int n = Settings.AlfaCutsCount;
            double[] o = new double[n * 2];

            Interval lastInterval = null;

            for (int i = n - 1; i >= 0; i--)
            {
                // Goes from alpha 1 down to 0; example n = 3 gives alphas 1, 0.5, 0.
                double alfa = i * (1d / (n - 1));

                Interval evaluatedInterval = f.AlfaCut(alfa);

                // Only the ends of each cut are evaluated, so a peak of Function inside a cut is
                // missed.
                double m1 = Function.Membership(evaluatedInterval.Min);
                double m2 = Function.Membership(evaluatedInterval.Max);

                Interval currentInterval = lastInterval;
                lastInterval = new Interval(Math.Min(m1, m2), Math.Max(m1, m2));

                if (currentInterval != null)
                {
                    // Widens each interval to contain the one from the higher alpha, so the result
                    // stays nested as alpha falls.
                    if (currentInterval.Min < lastInterval.Min) lastInterval.Min = currentInterval.Min;
                    if (currentInterval.Max > lastInterval.Max) lastInterval.Max = currentInterval.Max;
                }

                // The lower bounds fill o from the start and the upper bounds fill it from the
                // end, matching the point order that LinearFuzzyNumber(double[]) takes.
                o[i] = lastInterval.Min;
                o[o.Length - 1 - i] = lastInterval.Max;
            }

            return new LinearFuzzyNumber(o);
        }

        /// <summary>
        /// Vraci funkci identity na hodnoticim intervalu.
        /// </summary>
        public static FuzzyNumber Identity
        {
            get
            {
                // Support starts at EvaluationInterval.Min and the core is the single point Max,
                // which gives a rising ramp across the interval.
                return new FuzzyNumber(Settings.EvaluationInterval.Min, Settings.EvaluationInterval.Max, Settings.EvaluationInterval.Max, Settings.EvaluationInterval.Max);
            }
        }
    }
}
