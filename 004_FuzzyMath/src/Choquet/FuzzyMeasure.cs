using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Iesi.Collections;
using System.Xml;

namespace FuzzyMath.Choquet
{
    /// <summary>
    /// Represents a fuzzy set function on defined subsets
    /// </summary>
    public class FuzzyMeasure : CommonMeasure
    {
        /// <summary>
        /// Define an exact valued set fuzzy function
        /// </summary>
        /// <param name="Set"></param>
        /// <returns></returns>
        public delegate FuzzyNumber FuzzyValuedSetFunction(SortedSet Set);

        /// <summary>
        /// Create set function defined for all sets
        /// </summary>
        /// <param name="SingletonsCount"></param>
        /// <param name="Function"></param>
        /// <returns></returns>
        public static FuzzyMeasure CreateFromFunction(int SingletonsCount, FuzzyMeasure.FuzzyValuedSetFunction Function)
        {
            int[] values = new int[SingletonsCount];
            int i;
            for (i = 0; i < SingletonsCount; i++)
            {
                values[i] = i;
            }
            // The power set of 0 to SingletonsCount-1 includes the empty and the full set; both
            // are set by hand above and skipped in the loop.
            ListSet sets = Set.GetPowerSet(values);

            FuzzyMeasure result = new FuzzyMeasure();
            SortedSet emptySet = new SortedSet();
            // The empty set always gets 0 and the full criteria set always gets 1, whatever
            // Function returns for them.
            result.AddMeasureFor(emptySet, new FuzzyNumber(0));

            SortedSet criteriaSet = new SortedSet();
            for (i = 0; i < SingletonsCount; i++)
            {
                criteriaSet.Add(i);
            }
            result.AddMeasureFor(criteriaSet, new FuzzyNumber(1));

            foreach (SortedSet set in sets)
            {
                if (set.Count != 0 && set.Count != SingletonsCount)
                {
                    result.AddMeasureFor(set, Function(set));
                }
            }

            return result;
        }

        /// <summary>
        /// Assign a new fuzzy value to a given subset.
        /// </summary>
        /// <param name="Set"></param>
        /// <param name="Measure"></param>
        public void AddMeasureFor(Set Set, FuzzyNumber Measure)
        {
            SortedSet sortedSet;
            // Keys are always stored as SortedSet so that equal sets given in another form find
            // the same entry.
            if (Set is SortedSet)
                sortedSet = (SortedSet)Set;
            else
                sortedSet = new SortedSet(Set);

            if (SetsWithMeasures.ContainsKey(sortedSet))
            {
                SetsWithMeasures[sortedSet] = Measure;
            }
            else
            {
                SetsWithMeasures.Add(sortedSet, Measure);
            }
        }
        /// <summary>
        /// Return a value assigned to a given set.
        /// </summary>
        /// <param name="Set"></param>
        /// <returns></returns>
        public FuzzyNumber MeasureSet(Set Set)
        {
            // The empty set measures 0 even if no entry for it is stored.
            if (Set.IsEmpty)
                return new FuzzyNumber(0);

            SortedSet sortedSet;
            if (Set is SortedSet)
                sortedSet = (SortedSet)Set;
            else
                sortedSet = new SortedSet(Set);

            // Any failure in the lookup, not only a missing key, is turned into this exception.
            try
            {
                return (FuzzyNumber)SetsWithMeasures[sortedSet];
            }
            catch
            {
                throw new ApplicationException("The set " + Set.ToString() + " cannot be measured.");
            }
        }

        /// <summary>
        /// Return a value assigned to a given set. If there is no value, returns the default one.
        /// </summary>
        /// <param name="Set"></param>
        /// <param name="AlternativeMeasure"></param>
        /// <returns></returns>
        public FuzzyNumber TryMeasureSet(Set Set, FuzzyNumber AlternativeMeasure)
        {
            if (Set.IsEmpty)
                return new FuzzyNumber(0);

            SortedSet sortedSet;
            if (Set is SortedSet)
                sortedSet = (SortedSet)Set;
            else
                sortedSet = new SortedSet(Set);

            {
                FuzzyNumber result;
                try
                {
                    result = (FuzzyNumber)SetsWithMeasures[sortedSet];
                }
                catch
                {
                    return AlternativeMeasure;
                }
                return result;
            }

        }
        /// <summary>
        /// Returns a value assigned to a given set. If there is none, a minimal additive value is returned.
        /// </summary>
        /// <param name="Set"></param>
        /// <returns></returns>
        public FuzzyNumber MeasureSetAdditive(Set Set)
        {
            if (Set.IsEmpty)
                return new FuzzyNumber(0);

            // Working on a clone keeps the caller's set unchanged.
            Set remainingElements = (Set)Set.Clone();
            FuzzyNumber result = new FuzzyNumber(0);

            // the algorithm depends on the fact that SetsWithMeasures are sorted and it sorts descending 
            for (int i = this.SetsWithMeasures.Count - 1; i >= 0; i--)
            {
                // Larger sets are tried first, so a known measure of a bigger subset is preferred
                // over summing its parts. Elements not covered by any stored set add nothing.
                Set innerSet = this.SetsWithMeasures.Keys[i];
                if (remainingElements.ContainsAll(innerSet))
                {
                    result = result.Add(this.MeasureSet(innerSet));
                    remainingElements = (Set)remainingElements.Minus(innerSet);
                    // stop the cycle once all elements are accounted for
                    if (remainingElements.IsEmpty) break;
                }
            }

            return result;
        }
        /// <summary>
        /// Return true if the measure is additive on given subsets.
        /// </summary>
        /// <param name="Set1"></param>
        /// <param name="Set2"></param>
        /// <returns></returns>
        protected override bool AdditivityTest(Set Set1, Set Set2)
        {
            // Pairs with an empty set or with shared elements are not constrained and always pass.
            if (Set1.IsEmpty || Set2.IsEmpty) return true;
            if (!Set1.IsDisjunctWith(Set2)) return true;
            Set Union = (Set)Set1.Union(Set2);

            LinearFuzzyNumber A = MeasureSet(Set1).GetLinearFuzzyNumber();
            LinearFuzzyNumber B = MeasureSet(Set2).GetLinearFuzzyNumber();
            LinearFuzzyNumber Q = MeasureSet(Union).GetLinearFuzzyNumber();

            for (int i = 0; i < Settings.AlfaCutsCount; i++)
            {
                double alfa = i * (1.0 / (Settings.AlfaCutsCount - 1));

                // The sum must hold at both ends of every alpha-cut within the compare precision.
                if (!Tools.DoubleEquals(Q.AlfaCut(alfa).Min, A.AlfaCut(alfa).Min + B.AlfaCut(alfa).Min)) return false;
                if (!Tools.DoubleEquals(Q.AlfaCut(alfa).Max, A.AlfaCut(alfa).Max + B.AlfaCut(alfa).Max)) return false;
            }
            return true;
        }
        /// <summary>
        /// Return true if the measure is monotonic on given (inclusive) subsets.
        /// </summary>
        /// <param name="Set1"></param>
        /// <param name="Set2"></param>
        /// <returns></returns>
        protected override bool MonotonicityTest(Set Set1, Set Set2)
        {
            if (Set1.IsEmpty || Set2.IsEmpty) return true;
            Set subset;
            Set superset;
            if (Set1.Count > Set2.Count)
            {
                subset = Set2;
                superset = Set1;
            }
            else
            {
                subset = Set1;
                superset = Set2;
            }

            // Only pairs that differ by exactly one element are checked; chains of such pairs
            // cover larger inclusions.
            if (subset.Count != superset.Count - 1 || !subset.IsSubsetOf(superset)) return true;

            LinearFuzzyNumber Subset = MeasureSet(subset).GetLinearFuzzyNumber();
            LinearFuzzyNumber Superset = MeasureSet(superset).GetLinearFuzzyNumber();

            for (int i = 0; i < Settings.AlfaCutsCount; i++)
            {
                double alfa = i * (1.0 / (Settings.AlfaCutsCount - 1));

                // The superset must exceed the subset at both ends of every cut, as decided by
                // Tools.DoubleIsGreaterThan.
                if (!Tools.DoubleIsGreaterThan(Superset.AlfaCut(alfa).Min, Subset.AlfaCut(alfa).Min)) return false;
                if (!Tools.DoubleIsGreaterThan(Superset.AlfaCut(alfa).Max, Subset.AlfaCut(alfa).Max)) return false;
            }

            return true;
        }

        /// <summary>
        /// Creates a new instance by using the arithmetic mean of fuzzy values assigned to each subset.
        /// </summary>
        /// <returns></returns>
        public RealMeasure ToRealMeasure()
        {
            RealMeasure realMeasure = new RealMeasure();
            foreach (SortedSet set in SetsWithMeasures.Keys)
            {
                // Each fuzzy value is reduced to its centre, so the spread is lost in the real
                // measure.
                realMeasure.AddMeasureFor(set, MeasureSet(set).Centre());
            }
            return realMeasure;
        }

        /// <summary>
        /// Save measure's values to Xml
        /// </summary>
        /// <returns></returns>
        public String SaveToXml()
        {
            System.IO.StringWriter stream = new System.IO.StringWriter();
            System.Xml.XmlTextWriter xw = new XmlTextWriter(stream);
            xw.Formatting = Formatting.Indented;
            xw.WriteStartDocument();
            SaveToXml(xw);
            xw.WriteEndDocument();
            return stream.ToString();
        }

        /// <summary>
        /// Save measure's values to XmlTextWriter
        /// </summary>
        /// <param name="xw">destination XmlTextWriter</param>
        public void SaveToXml(XmlTextWriter xw)
        {
            xw.WriteStartElement("FuzzyMeasure");
            foreach (SortedSet set in SetsWithMeasures.Keys)
            {
                xw.WriteStartElement("Set");

                List<int> values = set.GetValuesAsInt();

                System.Text.StringBuilder valuesList = new StringBuilder();
                bool itemRecentlyAdded = true;
                foreach (int i in values)
                {
                    if (!itemRecentlyAdded)
                    {
                        // Items are joined with a comma and a space; LoadFromXml splits on the
                        // comma and int.Parse accepts the leading space.
                        valuesList.Append(", ");
                    }
                    else
                    {
                        itemRecentlyAdded = false;
                    }
                    valuesList.Append(i.ToString());
                }

                xw.WriteAttributeString("Items", valuesList.ToString());
                xw.WriteAttributeString("Measure", this.SetsWithMeasures[set].ToString());
                xw.WriteEndElement();
            }

            xw.WriteEndElement();
        }

        /// <summary>
        /// Load measure's values from xml
        /// </summary>
        /// <param name="xml">measure's values in Xml format</param>
        /// <returns>fuzzy measure</returns>
        public static FuzzyMeasure LoadFromXml(String xml)
        {
            FuzzyMeasure measure = new FuzzyMeasure();
            // The empty set is added up front because sets with empty Items are skipped while
            // loading.
            measure.AddMeasureFor(new SortedSet(), new FuzzyNumber(0));
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlNodeList criteriaList = doc.SelectNodes("/FuzzyMeasure/Set");

            foreach (XmlNode n in criteriaList)
            {
                String items = n.Attributes["Items"].Value;
                if (items.Trim() != "")
                {
                    String[] parsedItems = items.Split(new char[]{','});
                    int[] set = new int[parsedItems.Length];
                    for(int i = 0; i < set.Length; i++)
                    {
                        set[i] = int.Parse(parsedItems[i]);
                    }
                    SortedSet iSet = new SortedSet(set);
                    FuzzyNumber m = FuzzyNumber.Parse(n.Attributes["Measure"].Value);
                    measure.AddMeasureFor(iSet, m);
                }
            }

            return measure;
        }

        private FuzzyNumber FunctionFromThisMeasure(SortedSet set)
        {
            // The full set always gets 1, even if the old measure had another value for it.
            if (set.Count == tempCriteriaCount)
            {
                return new FuzzyNumber(1);
            }

            // Sets the old measure does not know, such as those holding a new singleton, start at
            // 0.
            return TryMeasureSet(set, new FuzzyNumber(0));
        }

        private SortedSet TranslateSetAfterDeletion(SortedSet set, int DeleteSingleton)
        {
            List<int> values = set.GetValuesAsInt();
            SortedSet result = new SortedSet();
            foreach (int i in values)
            {
                // Old indices at or past the deleted one are shifted up by one, mapping a new set
                // back onto the old numbering so that the removed criterion is skipped.
                if (i >= DeleteSingleton)
                {
                    result.Add(i+1);
                }
                else
                {
                    result.Add(i);
                }
            }
            return result;
        }


        private FuzzyNumber FunctionFromThisMeasureWithDeletedItem(SortedSet set)
        {
            if (set.Count == tempCriteriaCount)
            {
                return new FuzzyNumber(1);
            }

            return TryMeasureSet(TranslateSetAfterDeletion(set, tempDeletedCriteriaIndex), new FuzzyNumber(0));
        }

        /// <summary>
        /// Change number of singletons of current measure. Current measure values are used for
        /// defining new measures.
        /// </summary>
        /// <param name="NewCount">New number of singletons.</param>
        public void ChangeSingletonsCount(int NewCount)
        {
            // The target count is kept in a field because the function delegate passed below can
            // take only the set.
            this.tempCriteriaCount = NewCount;
            this.SetsWithMeasures = CreateFromFunction(this.tempCriteriaCount, new FuzzyValuedSetFunction(this.FunctionFromThisMeasure)).SetsWithMeasures;
        }

        /// <summary>
        /// Increase count of singletons by 1.
        /// </summary>
        public void AddSingleton()
        {
            this.ChangeSingletonsCount(this.GetSingletonsCount() + 1);
        }

        /// <summary>
        /// Decrease count of singletons by 1
        /// </summary>
        /// <param name="Index"></param>
        public void RemoveSingleton(int Index)
        {
            // Both fields must be set before CreateFromFunction runs, since the callback reads
            // them while the new measure is built.
            this.tempCriteriaCount = this.GetSingletonsCount() - 1;
            this.tempDeletedCriteriaIndex = Index;
            this.SetsWithMeasures = CreateFromFunction(this.tempCriteriaCount, new FuzzyValuedSetFunction(this.FunctionFromThisMeasureWithDeletedItem)).SetsWithMeasures;
        }

        private int tempCriteriaCount;
        private int tempDeletedCriteriaIndex;


    }
}
