using System;
using System.Windows.Forms;

namespace FuzzyMath
{
    /// <summary>
    /// Predstavuje fuzzy cislo definovane svymi signifikantnimi body.
    /// Jeji souradnice v kartezske soustave mohou ukazovat usek do nekonecna.
    /// </summary>
    public class FuzzyNumber : FuzzyObject
    {
        LinearFuzzyNumber linearFuzzyNumber;

        /// <summary>
        /// Vraci pole signifikantnich bodu.
        /// </summary>
        /// <returns></returns>
        public double[] SignificantPoints
        {
            get
            {
                // Returns the inner array itself, so changing it changes this number.
                return linearFuzzyNumber.SignificantPoints;
            }
            set
            {
                linearFuzzyNumber.SignificantPoints = value;
            }
        }

        MembershipFunctionType membershipFunction;

        /// <summary>
        /// Vraci funkci prislusnosti fuze cisla.
        /// </summary>
        /// <returns></returns>
        public MembershipFunctionType MembershipFunction
        {
            get
            {
                return membershipFunction;
            }
            set
            {
                membershipFunction = value;
            }
        }

        /// <summary>
        /// Vytvori fuzzy cislo z definovaneho linearniho cisla.
        /// </summary>
        /// <param name="LinearFuzzyNumber">Linearni cislo.</param>
        public FuzzyNumber(LinearFuzzyNumber LinearFuzzyNumber)
        {
            this.linearFuzzyNumber = LinearFuzzyNumber;
        }

        /// <summary>
        /// Vytvori fuzzy cislo z definovanych signifikantnich bodu.
        /// </summary>
        /// <param name="SignificantPoints">Pole signifikantnich bodu.</param>
        public FuzzyNumber(double[] SignificantPoints)
        {
            linearFuzzyNumber = new LinearFuzzyNumber(SignificantPoints);
        }

        /// <summary>
        /// Vytvori fuzzy cislo z definovanych signifikantnich bodu.
        /// </summary>
        /// <param name="SignificantPoints">Pole signifikantnich bodu.</param>
        /// <param name="MembershipFunction">Funkce prislusnosti cisla.</param>
        public FuzzyNumber(double[] SignificantPoints, MembershipFunctionType MembershipFunction)
        {
            linearFuzzyNumber = new LinearFuzzyNumber(SignificantPoints);
            this.MembershipFunction = MembershipFunction;
        }

        /// <summary>
        /// Vytvori fuzzy cislo s trapezoidalni funkci prislusnosti.
        /// </summary>
        /// <param name="SupportMin">Libovolna realna hodnota predstavujici dolni mez nosice (vsechny prvky definiciho oboru nalezici mezi
        /// hodnotami SupportMin a SupportMax maji stupen prislusnosti vetsi nez nula).</param>
        /// <param name="CoreMin">Libovolna hodnota definovana tak, aby platilo: SupportMin &lt; CoreMin. Udava nejmensi hodnotu,  
        /// ktere prislusi jednickovy stupen prislusnosti.</param>
        /// <param name="CoreMax">Libovolna hodnota definovana tak, aby platilo: CoreMin &lt; CoreMax a zaroven CoreMax &lt; SupportMax. Udava 
        /// nejvetsi hodnotu, ktere prislusi jednickovy stupen prislusnosti.</param>
        /// <param name="SupportMax">Libovolna hodnota definovana tak, aby platilo: CoreMax &lt; SupportMax. Udava nejvetsi  
        /// hodnotu nosice.</param>
        public FuzzyNumber(double SupportMin, double CoreMin, double CoreMax, double SupportMax)
        {
            linearFuzzyNumber = new LinearFuzzyNumber(SupportMin, CoreMin, CoreMax, SupportMax);
        }

        /// <summary>
        /// Vytvori fuzzy cislo s trojuhelnikovou funkci prislusnosti.
        /// </summary>
        /// <param name="SupportMin">Dolni mez nositele.</param>
        /// <param name="Core">Jadro.</param>
        /// <param name="SupportMax">Horni mez nositele.</param>
        public FuzzyNumber(double SupportMin, double Core, double SupportMax)
        {
            linearFuzzyNumber = new LinearFuzzyNumber(SupportMin, Core, SupportMax);
        }

        /// <summary>
        /// Vytvori fuzzy cislo s obdelnikovou funkci prislusnosti.
        /// </summary>
        /// <param name="SupportMin">Dolni mez nositele.</param>
        /// <param name="SupportMax">Horni mez nositele.</param>
        public FuzzyNumber(double SupportMin, double SupportMax)
        {
            linearFuzzyNumber = new LinearFuzzyNumber(SupportMin, SupportMax);
        }

        /// <summary>
        /// Vytvori diskretni cislo.
        /// </summary>
        /// <param name="x"></param>
        public FuzzyNumber(double x)
        {
            linearFuzzyNumber = new LinearFuzzyNumber(x);
        }

        /// <summary>
        /// Vytvori klon fuzzy cisla.
        /// </summary>
        /// <returns></returns>
        public FuzzyNumber Clone()
        {
            // Copies the points so the clone shares no array with this number.
            return new FuzzyNumber((double[])SignificantPoints.Clone(), this.MembershipFunction);
        }

        /// <summary>
        /// Zjednodusi signifikantni body.
        /// </summary>
        /// <returns></returns>
        public FuzzyNumber Simplify()
        {
            return new FuzzyNumber(linearFuzzyNumber.Simplify().SignificantPoints, MembershipFunction);
        }

        /// <summary>
        /// Nosic = mozine = prvky s nenulovym stupnem prislusnosti.
        /// </summary>
        public override Interval Support
        {
            get
            {
                return linearFuzzyNumber.Support;
            }
        }

        /// <summary>
        /// Jadrem je prostor s nejvetsim stupnem prislusnosti.
        /// </summary>
        public Interval Kernel
        {
            get
            {
                return GetLinearFuzzyNumber().Kernel;
            }
        }

        /// <summary>
        /// Vraci alfa uvedeneho signifikantniho bodu.
        /// </summary>
        /// <param name="index">Ordinal uvedeneho bodu.</param>
        public double GetAlfaOfSignificantPoint(int index)
        {
            return linearFuzzyNumber.GetAlfaOfSignificantPoint(index);
        }

        /// <summary>
        /// Vraci TRUE, pokud je fuzzy mnozina fuzzy cisla nachazi v intervalu Interval, v opacnem pripade vraci FALSE.
        /// </summary>
        public bool IsOnInterval(Interval Interval)
        {
            return linearFuzzyNumber.IsOnInterval(Interval);
        }

        /// <summary>
        /// Omezi fuzzy mnozinu na interval Interval.
        /// </summary>
        public void RestrictToInterval(Interval Interval)
        {
            linearFuzzyNumber.RestrictToInterval(Interval);
        }

        /// <summary>
        /// Testuje, zda fuzzy cislo je v poradku:
        /// Signifikantni body se navzajem neprekryvajin. Jsou serazeny od nejmensi hodnoty k nejvetsi.
        /// Nejsou prazdne.
        /// </summary>
        public bool IsCorrect()
        {
            return linearFuzzyNumber.IsCorrect();
        }


        /// <summary>
        /// Vraci, zda signifikantni body tvori linearni fuzzy cislo.
        /// </summary>
        public bool IsLinearBySignificantPoints()
        {
            return linearFuzzyNumber.IsLinear();
        }


        /// <summary>
        /// Vraci vycistene fuzzy cislo.
        /// </summary>
        public FuzzyNumber Purify()
        {
            return new FuzzyNumber(linearFuzzyNumber.Purify().SignificantPoints, MembershipFunction);
        }

        /// <summary>
        /// Zaokrouhlí danou hodnotu podle přesnosti Precision.
        /// </summary>
        public FuzzyNumber Round(int Precision)
        {
            return new FuzzyNumber(linearFuzzyNumber.Round(Precision).SignificantPoints, MembershipFunction);
        }

        /// <summary>
        /// Vraci linearni fuzzy cislo odpovidajici funkci prislusnosti.
        /// </summary>
        public LinearFuzzyNumber GetLinearFuzzyNumber()
        {
            // A point set that is not linear is returned as it is, without the Gauss or Quadratic
            // shape.
            if (!IsLinearBySignificantPoints())
            {
                return linearFuzzyNumber;
            }
            switch (membershipFunction)
            {
                case MembershipFunctionType.Linear:
                    {
                        return linearFuzzyNumber;
                    }
                case MembershipFunctionType.Gauss:
                    {
                        return FuzzyNumberFactory.Gauss2mf(linearFuzzyNumber);
                    }
                case MembershipFunctionType.Quadratic:
                    {
                        return FuzzyNumberFactory.QuadraticMf(linearFuzzyNumber);
                    }
                default: return linearFuzzyNumber;
            }
        }

        /// <summary>
        /// Vraci stupen prislusnosti prvku x do fuzzy mnoziny.
        /// </summary>
        public override double Membership(double x)
        {
            return GetLinearFuzzyNumber().Membership(x);
        }

        /// <summary>
        /// Vraci tvar fuzzy mnoziny.
        /// </summary>
        /// <returns></returns>
        public override Shape GetShape()
        {
            return GetLinearFuzzyNumber().GetShape();
        }

        /// <summary>
        /// Zobrazi text ve formatu: Trapezoid: (0.0, 10.0, 20.0, 30.0).
        /// </summary>
        public string ToStringSimpleFormat()
        {
            if (MembershipFunction == MembershipFunctionType.Linear)
                return linearFuzzyNumber.ToStringSimpleFormat();
            else
                return membershipFunction.ToString() + ": " + linearFuzzyNumber.ToStringSimpleFormat() ;
        }

        /// <summary>
        /// Zobrazi text ve formatu: (0.0, 10.0, 20.0, 30.0).
        /// </summary>
        public string ToStringSimpleSignificantPoints()
        {
            return linearFuzzyNumber.ToStringSimpleFormat();
        }

        /// <summary>
        /// Zobrazi text ve formatu: (0.0, 10.0, 20.0, 30.0).
        /// </summary>
        public string ToStringSimpleSignificantPoints(SignificantPointSeparatorType SignificantPointSeparator)
        {
            return linearFuzzyNumber.ToStringSimpleFormat(SignificantPointSeparator);
        }

        /// <summary>
        /// Vrati text v parsovacim formatu. 15, 0, 30, 45
        /// </summary>
        public override string ToString()
        {
            if (MembershipFunction == MembershipFunctionType.Linear)
                return linearFuzzyNumber.ToString();
            else
                return membershipFunction.ToString() + ": " + linearFuzzyNumber.ToString();
        }

        /// <summary>
        /// Vytvori instanci FuzzyNumber z textu. <see cref="FuzzyNumber.ToString"/>.
        /// </summary>
        public static FuzzyNumber Parse(string Text)
        {
            return Parse(Text, SignificantPointSeparatorType.Comma);
        }

        /// <summary>
        /// Vytvori instanci FuzzyNumber z textu. <see cref="FuzzyNumber.ToString"/>.
        /// </summary>
        public static FuzzyNumber Parse(string Text, SignificantPointSeparatorType SignificantPointSeparator)
        {
            if (!Text.Contains(":"))
            {
                return new FuzzyNumber(LinearFuzzyNumber.Parse(Text, SignificantPointSeparator));
            }
            else
            {
                // Only the first two parts are used; any text after a second ':' is dropped.
                string[] certaintyTest = Text.Split(':');
                // A failed parse of the shape name or the points is passed on to the caller.
                FuzzyNumber fn = new FuzzyNumber(LinearFuzzyNumber.Parse(certaintyTest[1], SignificantPointSeparator));
                fn.MembershipFunction = (MembershipFunctionType)Enum.Parse(typeof(MembershipFunctionType), certaintyTest[0]);
                return fn;
            }
        }

        /// <summary>
        /// Vraci nezname fuzzy cislo.
        /// </summary>
        public static FuzzyNumber Unknown
        {
            get
            {
                return new FuzzyNumber(LinearFuzzyNumber.Unknown);
            }
        }

        /// <summary>
        /// Vraci nezname fuzzy cislo na zadanem definicnim oboru.
        /// </summary>
        public static FuzzyNumber UnknownOnUniverse(double UniverseMin, double UniverseMax)
        {
            return new FuzzyNumber(UniverseMin, UniverseMax);
        }

        /// <summary>
        /// Vraci nezname fuzzy cislo na zadanem definicnim oboru.
        /// </summary>
        public static FuzzyNumber UnknownOnUniverse(Interval Universe)
        {
            return new FuzzyNumber(Universe.Min, Universe.Max);
        }

        /// <summary>
        /// Testuje, zda fuzzy cislo je totezne s fuzzy cislem v parametru.
        /// </summary>
        /// <param name="f">Fuzzy cislo s kterym lze toto fuzzy cislo srovnat.</param>
        /// <returns></returns>
        public bool EqualsFuzzyNumber(FuzzyNumber f)
        {
            return EqualsFuzzyNumber(f.GetLinearFuzzyNumber());
        }

        /// <summary>
        /// Testuje, zda fuzzy cislo je totezne s fuzzy cislem v parametru.
        /// </summary>
        /// <param name="f">Fuzzy cislo s kterym lze toto fuzzy cislo srovnat.</param>
        /// <returns></returns>
        public bool EqualsFuzzyNumber(LinearFuzzyNumber f)
        {
            return GetLinearFuzzyNumber().EqualsFuzzyNumber(f);
        }

        /// <summary>
        /// Vraci hodnotu TRUE, pokud cislo je nezname cislo unknown.
        /// </summary>
        /// <returns></returns>
        public bool EqualsUnknown()
        {
            // Unknown needs both the support and the kernel to equal Interval.Unknown.
            return Tools.IntervalsEquals(this.Support, Interval.Unknown) && Tools.IntervalsEquals(this.Kernel, Interval.Unknown);
        }

        /// <summary>
        /// Vraci hodnotu TRUE, pokud cislo je 0.
        /// </summary>
        /// <returns></returns>
        public bool EqualsCrispZero()
        {
            // Only the support is checked; any number whose support is exactly [0,0] counts as
            // zero.
            return Tools.IntervalsEquals(this.Support, new Interval(0, 0));
        }

        /// <summary>
        /// Vytvori fuzzy-negaci - otoceni fuzzy cisla okolo sve osy.
        /// </summary>
        /// <param name="a">Cislo, na ktere je aplikovana fuzzy-negace.</param>
        /// <returns></returns>
        public static FuzzyNumber Negation(FuzzyNumber a)
        {
            double[] points = a.GetLinearFuzzyNumber().SignificantPoints;
            double[] newPoints = new double[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                // Negates and reverses the points so they stay in ascending order. Example: (1, 2,
                // 3) becomes (-3, -2, -1).
                newPoints[points.Length - 1 - i] = -points[i];
            }
            return new FuzzyNumber(newPoints, a.MembershipFunction);
        }

        /// <summary>
        /// Operace adice fuzzy cisel.
        /// </summary>
        /// <param name="a">Leve operand.</param>
        /// <param name="b">Prave operand.</param>
        /// <returns>Vrati referenci na nove vytvorene fuzzy cislo, jeze je vysledkem scitani.</returns>
        public static FuzzyNumber Add(FuzzyNumber a, FuzzyNumber b)
        {
            int significantPointsCount = Settings.AlfaCutsCount * 2;
            MembershipFunctionType membershipFunction = MembershipFunctionType.Linear;

            // Points are added directly only when the shape and point count match; otherwise both
            // are resampled to 2*AlfaCutsCount points and the result is Linear.
            if (a.membershipFunction == b.membershipFunction
                && a.SignificantPoints.Length == b.SignificantPoints.Length)
            {
                membershipFunction = a.MembershipFunction;
                significantPointsCount = a.SignificantPoints.Length;
            }
            else
            {
                a = FuzzyNumberFactory.ChangeSignificantPointsCount(a, significantPointsCount);
                b = FuzzyNumberFactory.ChangeSignificantPointsCount(b, significantPointsCount);
            }

            double[] newPoints = new double[significantPointsCount];

            for (int i = 0; i < significantPointsCount; i++)
            {
                // Adds point to point. Example: (0,1,2) + (1,2,3) = (1,3,5).
                newPoints[i] = a.SignificantPoints[i] + b.SignificantPoints[i];
            }

            FuzzyNumber summ = new FuzzyNumber(newPoints, membershipFunction);
            return summ;
        }

        /// <summary>
        /// Objektova verze metody Add
        /// </summary>
        /// <param name="a">Fuzzy cislo k pricteni.</param>
        public FuzzyNumber Add(FuzzyNumber a) { return Add(this, a); }

        /// <summary>
        /// Operace subtrakce fuzzy cisel.
        /// </summary>
        /// <param name="a">Leve operand.</param>
        /// <param name="b">Prave operand.</param>
        /// <returns>Vrati referenci na nove vytvorene fuzzy cislo, jeze je vysledkem odecitani.</returns>
        public static FuzzyNumber SubtractPointwise(FuzzyNumber a, FuzzyNumber b)
        {
            int significantPointsCount = Settings.AlfaCutsCount * 2;
            MembershipFunctionType membershipFunction = MembershipFunctionType.Linear;

            if (a.membershipFunction == b.membershipFunction
                && a.SignificantPoints.Length == b.SignificantPoints.Length)
            {
                membershipFunction = a.MembershipFunction;
                significantPointsCount = a.SignificantPoints.Length;
            }
            else
            {
                a = FuzzyNumberFactory.ChangeSignificantPointsCount(a, significantPointsCount);
                b = FuzzyNumberFactory.ChangeSignificantPointsCount(b, significantPointsCount);
            }

            double[] newPoints = new double[significantPointsCount];

            for (int i = 0; i < significantPointsCount; i++)
            {
                // Subtracts b's points in reverse, the same as adding the negation of b. Example:
                // (0,1,2) - (1,2,3) = (-3,-1,1).
                newPoints[i] = a.SignificantPoints[i] - b.SignificantPoints[significantPointsCount - 1 - i];
            }

            FuzzyNumber summ = new FuzzyNumber(newPoints, membershipFunction);
            return summ;
        }
        /// <summary>
        /// Objektova verze metody <see cref="SubtractPointwise"/>.
        /// Od tohoto fuzzy cisla je odecteno fuzzy cislo z parametru.
        /// </summary>
        /// <param name="a">Subtrahend</param>
        public FuzzyNumber SubtractPointwise(FuzzyNumber a) { return SubtractPointwise(this, a); }
    }
}
