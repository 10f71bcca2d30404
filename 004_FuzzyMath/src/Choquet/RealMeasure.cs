using System;
using System.Collections.Generic;
using Iesi.Collections;
using Iesi.Collections.Generic;

namespace FuzzyMath.Choquet
{
    /// <summary>
    /// Predstavuje reálnou míru.
    /// </summary>
    public class RealMeasure : CommonMeasure
    {
        /// <summary>
        /// Přidá množině Set míru Measure.
        /// Množina je předtím seřazena. To znamená, že například množiny {A, B}
        /// {B, A} jsou stejné a prvek s jimi asociovaný bude pouze jeden.
        /// </summary>
        public void AddMeasureFor(Set Set, double Measure)
        {
            SortedSet sortedSet;

            // Sets are keyed by their sorted form, so {A, B} and {B, A} share one entry.
            if (Set is SortedSet)//pokud to je SortedSet pak uz jsou serazene
            {
                sortedSet = (SortedSet)Set;
            }
            else //jinak je musime nejdriv setridit
            {
                sortedSet = new SortedSet(Set);//setrídi
            }

            //exituje prvek s asociovanou mnozinou a nastavi hodnotu
            if (SetsWithMeasures.ContainsKey(sortedSet))
            {
                // A set that already has a measure is overwritten, not duplicated.
                SetsWithMeasures[sortedSet] = Measure;
            }
            else //naplni 
            {
                SetsWithMeasures.Add(sortedSet, Measure);
            }
        }
        /// <summary>
        /// Ohodnocení množiny.
        /// </summary>
        /// <param name="Set">Hledaná množina.</param>
        /// <returns></returns>
        public double MeasureSet(Set Set)
        {
            // The empty set always measures 0, even when no entry was added for it.
            if (Set.IsEmpty)
            {
                return 0;
            }

            SortedSet sortedSet;

            //pokud to je SortedSet pak uz jsou serazene
            if (Set is SortedSet)
            {
                sortedSet = (SortedSet)Set;
            }
            //jinak je musime nejdriv setridit
            else 
            {
                sortedSet = new SortedSet(Set);
            }

            //vraci hodnotu vahy nebo vyvola vyjimku
            try
            {
                // Any lookup failure, including a missing key, becomes an ApplicationException
                // naming the set.
                return (double)SetsWithMeasures[sortedSet];
            }
            catch 
            {
                throw new ApplicationException("The set " + Set.ToString() + " cannot be measured.");
            }
        }
        /// <summary>
        /// Obsahuje-li měřená instance příslušné ohodnocení vrátí jej, v opačném případě vrátí alternativu.
        /// </summary>
        /// <param name="Set">Množina k ohodnoceni.</param>
        /// <returns></returns>
        public double TryMeasureSet(Set Set, double AlternativeMeasure)
        {
            if (Set.IsEmpty)
            {
                return 0;
            }

            SortedSet sortedSet;

            //pokud to je SortedSet pak uz jsou serazene
            if (Set is SortedSet)
            {
                sortedSet = (SortedSet)Set;
            }
            //jinak je musime nejdriv setridit
            else
            {
                sortedSet = new SortedSet(Set);
            }

            //vraci hodnotu vahy nebo alternativu
            try
            {
                return (double)SetsWithMeasures[sortedSet];
            }
            catch
            {
                // Any lookup failure returns the alternative instead of throwing.
                return AlternativeMeasure;
            }
        }

        /// <summary>
        /// Ohodnocení množiny s uplatněním vlastnosti aditivity. 
        /// </summary>
        /// <param name="Set">Hledaná množina.</param>
        /// <returns></returns>
        public double MeasureSetAdditive(Set Set)
        {
            if (Set.IsEmpty)
            {
                return 0;
            }

            // Works on a clone because the loop below removes covered elements from it.
            Set set = (Set)Set.Clone();
            double measure = 0;

            // Walks the stored sets from last to first and adds each one that lies entirely inside
            // the remaining elements, so the order of SetsWithMeasures decides which subsets are
            // used. Example: with {0}=0.2, {1}=0.3 and asking {0,1}, when no {0,1} entry comes
            // first, the result is 0.5.
            for (int i = SetsWithMeasures.Count - 1; i >= 0; i--)
            {
                Set subSet = SetsWithMeasures.Keys[i];
                //prime podmnoziny mnoziny set
                if (set.ContainsAll(subSet))
                {
                    //secte jejich miru
                    measure += MeasureSet(subSet);
                    //odecte je od mnoziny set
                    set = (Set)set.Minus(subSet);
                    //pokud je set prazdna, vrati souhrnny soucet
                    if (set.IsEmpty)
                    {
                        break;
                    }
                }
            }
            // Elements not covered by any stored subset add nothing to the sum.
            return measure;
        }

        /// <summary>
        /// Implementuje podmínku Aditivity v rámci měření množin.
        /// </summary>
        /// <param name="Set1">První množina měření.</param>
        /// <param name="Set2">Druhá množina měření.</param>
        /// <returns>Vrací true, pokud podmínka Aditivity platí, jinak false.</returns>
        protected override bool AdditivityTest(Set Set1, Set Set2)
        {
            // Pairs with an empty set, or that overlap, count as passing; only disjoint non-empty
            // pairs are checked.
            if (Set1.IsEmpty || Set2.IsEmpty) return true;
            if (!Set1.IsDisjunctWith(Set2)) return true;

            Set SetUnion = (Set)Set1.Union(Set2);

            // Needs measures for Set1, Set2 and their union; a missing one throws from MeasureSet.
            return Tools.DoubleEquals(MeasureSet(SetUnion), MeasureSet(Set1) + MeasureSet(Set2));
        }
        
        /// <summary>
        /// Implementuje podmínku Monotonicity v rámci ohodnocení množin.
        /// </summary>
        /// <param name="Set1">První množina měření.</param>
        /// <param name="Set2">Druhá množina měření.</param>
        /// <returns>Vrací true, pokud podmínka Monotonicity platí, jinak false.</returns>
        protected override bool MonotonicityTest(Set Set1, Set Set2)
        {
            if (Set1.IsEmpty || Set2.IsEmpty) return true;
            // Overlapping pairs are skipped, so the check only compares disjoint sets with their
            // union.
            if (!Set1.IsDisjunctWith(Set2)) return true;
            
            Set SetUnion = (Set)Set1.Union(Set2);

            // Compares the union only against the larger of the two measures, not against each set
            // on its own.
            return Tools.DoubleIsGreaterThan(MeasureSet(SetUnion),
                               Math.Max(MeasureSet(Set1), MeasureSet(Set2)));
        }
    }

}
