using System;
using System.Collections.Generic;
using Iesi.Collections;
using Iesi.Collections.Generic;

namespace FuzzyMath.Choquet
{
    /// <summary>
    /// Seznam informaci o prirode vztahu mezi krireriii.
    /// </summary>
    public class RelationshipList
    {

        /// <summary>
        /// Vahy jednotlivych kriterii
        /// </summary>
        public FuzzyNumber[] CriteriaWeights;
        /// <summary>
        /// Synergie jednotlivych kriterii. Stupen vyjadruje, jake procento srozumitelnosti kriterium disponuje
        /// samo ze sebe a jaky podil srozumitelnosti ziskava od ostatnich kriterii. Pokud je srozumitelnost 100%, kriterium je plne soudelne
        /// a bud pojimano jako celek. Pokud je srozumitelnost 0%, kriterium je absolutne nesoudelne a je chapano jako prazdne.
        /// Pocet prvku v poli trivialne urcuje, kolika kriteriim je relace priznana. To znamena, ze uvedeni
        /// kriteria v seznamu jsou soudelna mezi sebou, a jsou zde uvedeny pouze pro toto soudelni vztah specifikovat.
        /// Jakakoliv upravena kriteria, ktera nelze soudelne chapat jsou absolutne nesoudelna. Tzn. jsou disjunktni. 
        /// V opacnem pripade jsou plne soudelna.
        /// Neni-li relace mezi kriterii uvedena - jsou absolutne nesoudelna.
        /// </summary>
        public List<CriteriaRelationship> Relationships;

        /// <summary>
        /// Vytvori prazdny seznam vztahu mezi kriterii.
        /// </summary>
        public RelationshipList()
        {
            Relationships = new List<CriteriaRelationship>();
        }

        /// <summary>
        /// Test shody.
        /// </summary>
        public static bool DoubleEquals(double a, double b)
        {
            // Absolute tolerance of 0.0001, independent of Settings.ComparePrecision.
            return (Math.Abs(a - b) < 0.0001);
        }

        /// <summary>
        /// Hleda a vraci index vztahu podle mnoziny kriterii.
        /// </summary>
        /// <param name="set">Mnozina kriterii hledaneho vztahu.</param>
        /// <returns></returns>
        public int FindRelationship(SortedSet set)
        {

            for (int i = 0; i < Relationships.Count; i++)
            {
                // Linear search that returns the first relationship whose criteria set equals the
                // given one.
                if (Relationships[i].CriteriaSet.Equals(set))
                {
                    return i;
                }
            }
            // Throws rather than returning -1; ToMoebiusTransformation relies on this to fill in
            // zero strengths.
            throw new ApplicationException("Criteria relationship not found.");

        }


        /// <summary>
        /// Převede specifikaci vztahu mezi kriterii na fuzzy-reálný Moebiův obraz. Podmínka KMON není ověřována.
        /// </summary>
        /// <returns></returns>
        public FuzzyMoebiusTransformation ToMoebiusTransformation()
        {
            FuzzyMoebiusTransformation m = new FuzzyMoebiusTransformation();

            SortedSet singletons = new SortedSet();

            for (int i = 0; i < CriteriaWeights.Length; i++)
            {
                // Singletons get the criteria weights first; the power set loop below may then
                // overwrite them with a matching relationship strength.
                m.AddMeasureFor(new SortedSet(new int[] { i }), CriteriaWeights[i]);
                singletons.Add(i);

            }

            ListSet powersets = singletons.GetPowerSet();

            foreach (SortedSet powerset in powersets)
            {
                try
                {
                    int indexOfRelation = FindRelationship(powerset);
                    FuzzyNumber strenght = Relationships[indexOfRelation].RelationshipStrength;
                    // A relationship listed for a set replaces any weight stored earlier for that
                    // set.
                    m.AddMeasureFor(powerset, strenght);
                }
                catch
                {
                    // Any exception, not only a missing relationship, gives a non-singleton set a
                    // crisp 0, so the result is defined for every subset.
                    if (powerset.Count != 1)
                    {
                        m.AddMeasureFor(powerset, new FuzzyNumber(0));
                    }
                }
            }

            return m;
        }

    }

}
