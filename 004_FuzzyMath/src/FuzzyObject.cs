using System;

namespace FuzzyMath
{
    /// <summary>
    /// Predstavuje fuzzy cislo definovane svymi signifikantnimi body.
    /// Jeji souradnice v kartezske soustave mohou ukazovat usek do nekonecna.
    /// </summary>
    [Serializable]
    public abstract class FuzzyObject : IComparable
    {
        /// <summary>
        /// Nosic fuzzy mnoziny.
        /// </summary>
        /// <returns></returns>
        public abstract Interval Support
        {
            get;
        }

        /// <summary>
        /// Vraci stupen prislusnosti prvku x do fuzzy mnoziny.
        /// </summary>
        public abstract double Membership(double x);

        /// <summary>
        /// Vraci tvar fuzzy mnoziny.
        /// </summary>
        /// <returns></returns>
        public abstract Shape GetShape();

        /// <summary>
        /// Vraci vzdalenost fuzzy mnoziny A od této mnoziny.
        /// </summary>
        /// <param name="A">Fuzzy mnozina, jejiz vzdalenost od teto mnoziny lze zjistit.</param>
        /// <returns>Hodnotu vzdalenosti porovnavanych fuzzy mnozin.</returns>
        public double DistanceFrom(FuzzyObject A)
        {
            return Distance(A, this);
        }

        /// <summary>
        /// Vraci vzdalenost fuzzy mnoziny A od fuzzy mnoziny B.
        /// </summary>
        public static double Distance(FuzzyObject A, FuzzyObject B)
        {

            // The range spanning the supports of both A and B is checked against
            // [0,1].
            Interval range = new Interval(Math.Min(A.Support.Min, B.Support.Min), Math.Max(A.Support.Max, B.Support.Max));
            if (!Interval.UnitInterval.Contains(range, Settings.ComparePrecision))
            {
                throw new ApplicationException("For fuzzy sets dissimmilarity measuring, the default universe [0,1] was selected. "
                                                       + "The measured fuzzy sets are however outside this universe: " + range.ToString());
            }
            return Distance(A, B, Interval.UnitInterval);
        }

        /// <summary>
        /// Vrati vzdalenost fuzzy mnoziny A od fuzzy mnoziny B na zadanem definicnim oboru.
        /// </summary>
        public static double Distance(FuzzyObject A, FuzzyObject B, Interval universe)
        {
            double step = Settings.DistancePrecision;
            // A zero step would make the loop below endless, so 0.01 is used instead.
            if (Tools.DoubleEquals(step, 0))
            {
                step = 0.01;
            }

            double distance = 0;
            double sum = 0;
            bool membershipAIsPresence = false;
            bool membershipBIsPresence = false;

            double min = universe.Min;
            double max = universe.Max;

            // Repeated float addition can stop just short of max, so the last point may be
            // skipped.
            for (double i = min; i <= max; i += step)
            {
                double valA = A.Membership(i);
                double valB = B.Membership(i);

                if (valA > 0) membershipAIsPresence = true;
                if (valB > 0) membershipBIsPresence = true;

                distance += Math.Abs(valA - valB);
                sum += Math.Abs(valA + valB);
            }

            // A number whose membership is 0 at every sample, such as a crisp point between steps,
            // is sampled once at its support minimum so it still counts.
            if (!membershipAIsPresence)
            {
                double x = A.Support.Min;
                double valA = A.Membership(x);
                double valB = B.Membership(x);
                distance += Math.Abs(valA - valB);
                sum += Math.Abs(valA + valB);
            }

            if (!membershipBIsPresence)
            {
                double x = B.Support.Min;
                double valA = A.Membership(x);
                double valB = B.Membership(x);
                distance += Math.Abs(valA - valB);
                sum += Math.Abs(valA + valB);
            }

            // The result lies in [0,1]: 0 for equal samples, 1 for no overlap. When both
            // memberships are 0 everywhere, sum is 0 and the result is NaN.
            double result = distance / sum;

            return result;
        }

        /// <summary>
        /// Vraci podobnost fuzzy mnoziny A od fuzzy mnoziny B.
        /// Hodnota podobnosti je z intervalu [0, 1].
        /// Nula znamena, ze se fuzzy mnoziny nikde neprekryvaji.
        /// Jednicka znamena, ze fuzzy mnoziny jsou totozne a pokryvaji stejne body s velkym stupnem prislusnosti.
        /// </summary>
        /// <param name="A">Fuzzy mnozina, jejiz podobnost od teto mnoziny lze zjistit.</param>
        /// <returns>Hodnotu podobnosti porovnavanych fuzzy mnozin.</returns>
        public static double Similarity(FuzzyObject A, FuzzyObject B)
        {
            return 1 - Distance(A, B);
        }

        /// <summary>
        /// Vraci centroid fuzzy mnoziny.
        /// </summary>
        public double Centre()
        {
            // A support narrower than ComparePrecision is treated as a crisp value at its minimum,
            // which also avoids dividing by zero below.
            if (Support.Size() < Settings.ComparePrecision)
            {
                //prevede diskretni cislo na spojite
                return Support.Min;
            }

            double step = Settings.CentrePrecision;
            double min = Support.Min;
            double max = Support.Max;
            // The support is split into CentrePrecision parts. Example: [0,10] with
            // CentrePrecision 100 gives width 0.1.
            double width = (max - min) / step;
            width = Math.Max(width, Settings.ComparePrecision);

            double Jmenovatel = 0;
            double Citatel = 0;

            for (double i = min; i <= max; i += width)
            {
                double poz = Membership(i);

                Jmenovatel += poz * width;
                Citatel += poz * i * width;
            }
            // Weighted mean of x by membership; the width factors cancel.
            return (Citatel / Jmenovatel);
        }

        /// <summary>
        /// Orientacni uspesnost fuzzy cisla.
        /// Pro nejistejsi fuzzy cislo na nejjistejsim definicnim oboru bude vracet hodnotu 0.
        /// Pro nejjistejsi fuzzy cislo na nejnejistejsim definicnim oboru bude vracet hodnotu 1.
        /// </summary>
        /// <param name="Universe"></param>
        /// <returns></returns>
        public double Uncertainity(Interval Universe)
        {
            // A near-crisp number has uncertainty 0 whatever the universe.
            if (Support.Size() < Settings.ComparePrecision)
            {
                return 0;
            }

            double step = Settings.UncertainityPrecision;
            double min = Universe.Min;
            double max = Universe.Max;
            // Samples the whole universe, so the result is the share of the universe covered by
            // membership. Example: a rectangle [0,5] on [0,10] gives about 0.5.
            double width = (max - min) / step;
            width = Math.Max(width, Settings.ComparePrecision);

            double Citatel = 0;
            double Jmenovatel = 0;

            for (double i = min; i < max; i += width)
            {
                double membership = Membership(i);
                Citatel += membership * width;
                Jmenovatel += width;
            }
            if (Jmenovatel == 0)
                return 0;

            return (Citatel / Jmenovatel);
        }

        /// <summary>
        /// Orientacni uspesnost fuzzy cisla.
        /// Pro nejistejsi fuzzy cislo na nejjistejsim definicnim oboru bude vracet hodnotu 0.
        /// Pro nejjistejsi fuzzy cislo na nejnejistejsim definicnim oboru bude vracet hodnotu 1.
        /// </summary>
        public double Uncertainity()
        {
            // The universe is widened to include the support, so the result stays within [0,1].
            double min = Math.Min(Settings.EvaluationInterval.Min, Support.Min);
            double max = Math.Max(Settings.EvaluationInterval.Max, Support.Max);
            return Uncertainity(new Interval(min, max));
        }

        /// <summary>
        /// Desidovy operator mezi dvema fuzzy cisly.
        /// </summary>
        /// <param name="obj">Pravy opearand</param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            if (!(obj is FuzzyObject))
            {
                throw new ApplicationException("Nelze srovnat s timto objektem.");
            }
            FuzzyObject aNumber = obj as FuzzyObject;

            // Centres are rounded to CompareRoundTo digits so near-equal centres count as ties.
            double cenL = Math.Round(Centre(), Settings.CompareRoundTo);
            double cenR = Math.Round(aNumber.Centre(), Settings.CompareRoundTo);

            if (cenL > cenR) return 1;
            if (cenL < cenR) return -1;

            double uncertainityL = Uncertainity();
            double uncertainityR = aNumber.Uncertainity();

            // On equal centres, the number with more uncertainty sorts as smaller.
            if (uncertainityL > uncertainityR) return -1;
            if (uncertainityL < uncertainityR) return +1;
            return 0;
        }
    }
}
