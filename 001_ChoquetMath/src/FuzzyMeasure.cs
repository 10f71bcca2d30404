/*
 * Stores a fuzzy-valued set function over criterion indices and measures, checks and serializes
 * it. Entries live in the inherited SetsWithMeasures list, keyed by SortedSet so that equal sets
 * passed as other set types find the same entry, with each FuzzyNumber boxed as object. Values
 * come in through AddMeasureFor, either one by one, from a function over a power set in
 * CreateFromFunction, or from XML in LoadFromXml. SaveToXml writes the Items and Measure
 * attributes that LoadFromXml reads back. The additivity and monotonicity tests compare cut ends
 * over Settings.AlfaCutsCount alfa levels, and ToRealMeasure reduces each value to its centre.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FuzzyMath;
using Iesi.Collections;
using System.IO;
using System.Xml;


namespace ChoquetMath
{
    public class FuzzyMeasure : CommonMeasure
    {
        public FuzzyMeasure() : base() { }

        public delegate FuzzyNumber FuzzyValuedSetFunction(SortedSet Set);

        /// <summary>
        /// Evaluates Function on every set in the power set of indices 0..SingletonsCount-1 and
        /// stores each result; each element is cast to SortedSet.
        /// </summary>
        public static FuzzyMeasure CreateFromFunction(int SingletonsCount, FuzzyValuedSetFunction Function)
        {
            int[] indices = new int[SingletonsCount];
            for (int i = 0; i < SingletonsCount; i++)
                indices[i] = i;
            ListSet powerSet = Set.GetPowerSet(indices);

            FuzzyMeasure result = new FuzzyMeasure();
            foreach (SortedSet set in powerSet)
                result.AddMeasureFor(set, Function(set));

            return result;
        }

        /// <summary>
        /// Converting to SortedSet keeps all keys in one type, so a later lookup with an equal set
        /// finds the entry; an existing entry is overwritten, not duplicated.
        /// </summary>
        public void AddMeasureFor(Set Set, FuzzyNumber Measure)
        {
            SortedSet sortedSet;
            if (Set is SortedSet)
                sortedSet = (SortedSet)Set;
            else
                sortedSet = new SortedSet(Set);

            if (SetsWithMeasures.ContainsKey(sortedSet))
                SetsWithMeasures[sortedSet] = Measure;
            else
                SetsWithMeasures.Add(sortedSet, Measure);
        }

        public FuzzyNumber MeasureSet(Set Set)
        {
            // The empty set measures zero without a lookup, even if some other value was stored
            // for it.
            if (Set.IsEmpty)
                return new FuzzyNumber(0);

            SortedSet sortedSet;
            if (Set is SortedSet)
                sortedSet = (SortedSet)Set;
            else
                sortedSet = new SortedSet(Set);

            FuzzyNumber measure;

            // A missing key makes the SortedList indexer throw; that, or a failed cast, becomes an
            // ApplicationException that names the set.
            try
            {
                measure = (FuzzyNumber)SetsWithMeasures[sortedSet];
            }
            catch
            {
                throw new ApplicationException("The set " + Set.ToString() + " cannot be measured.");
            }
            return measure;
        }

        /// <summary>
        /// Same lookup as MeasureSet, but returns AlternativeMeasure instead of throwing when the
        /// set has no stored value.
        /// </summary>
        public FuzzyNumber TryMeasureSet(Set Set, FuzzyNumber AlternativeMeasure)
        {
            if (Set.IsEmpty)
                return new FuzzyNumber(0);

            SortedSet sortedSet;
            if (Set is SortedSet)
                sortedSet = (SortedSet)Set;
            else
                sortedSet = new SortedSet(Set);

            FuzzyNumber measure;

            try
            {
                measure = (FuzzyNumber)SetsWithMeasures[sortedSet];
            }
            catch
            {
                return AlternativeMeasure;
            }
            return measure;
        }

        /// <summary>
        /// Covers Set greedily with stored subsets. Walking keys from the last in SortedList order,
        /// each key still wholly inside the remaining elements is measured, added and removed, and
        /// the loop stops once nothing remains. Elements that no stored key covers add nothing, and
        /// the split depends on key order, so the result can differ from MeasureSet(Set).
        /// </summary>
        public FuzzyNumber MeasureSetAdditive(Set Set)
        {
            if (Set.IsEmpty)
                return new FuzzyNumber(0);

            Set clonedSet = (Set)Set.Clone();

            FuzzyNumber result = new FuzzyNumber(0);
            for (int i = SetsWithMeasures.Count - 1; i >= 0; i--)
            {
                Set subset = SetsWithMeasures.Keys[i];
                if (clonedSet.ContainsAll(subset))
                {
                    result = result.Add(MeasureSet(subset));
                    clonedSet = (Set)clonedSet.Minus(subset);
                    if (clonedSet.IsEmpty)
                        break;
                }
            }
            return result;
        }

        protected override bool AdditivityTest(Set Set1, Set Set2)
        {
            // Empty sets and overlapping pairs pass as they are, so only disjoint non-empty pairs
            // are checked; MeasureSet throws if either set or their union has no stored value.
            if (Set1.IsEmpty || Set2.IsEmpty)
                return true;

            if (!Set1.IsDisjunctWith(Set2))
                return true;

            Set union = (Set)Set1.Union(Set2);

            // Za předpokladu, že míry "m" jsou ostré (linear fuzzy numbers) testuje se zda platí:
            // m(A u B) = m(A) + m(B)

            LinearFuzzyNumber M_A = MeasureSet(Set1).GetLinearFuzzyNumber();
            LinearFuzzyNumber M_B = MeasureSet(Set2).GetLinearFuzzyNumber();
            LinearFuzzyNumber M_AB = MeasureSet(union).GetLinearFuzzyNumber();

            // At each alfa 0, 1/(N-1), ..., 1, both cut ends must add up within
            // Tools.DoubleEquals; a single mismatch fails the pair.
            for (int i = 0; i < Settings.AlfaCutsCount; i++)
            {
                double currAlfa = i * (1.0 / (Settings.AlfaCutsCount - 1));
                if (!Tools.DoubleEquals(M_AB.AlfaCut(currAlfa).Min, M_A.AlfaCut(currAlfa).Min + M_B.AlfaCut(currAlfa).Min))
                    return false;

                if (!Tools.DoubleEquals(M_AB.AlfaCut(currAlfa).Max, M_A.AlfaCut(currAlfa).Max + M_B.AlfaCut(currAlfa).Max))
                    return false;
            }

            return true;
        }

        protected override bool MonotonicityTest(Set Set1, Set Set2)
        {
            if (Set1.IsEmpty || Set2.IsEmpty)
                return true;

            Set A, B;
            // Orders the pair by size, then checks only pairs where the smaller set is the larger
            // one minus one element, such as {0} and {0, 2}; every other pair passes.
            if (Set1.Count <= Set2.Count)
            {
                A = Set1;
                B = Set2;
            }
            else
            {
                A = Set2;
                B = Set1;
            }
            if (!(A.Count == B.Count - 1 && A.IsSubsetOf(B)))
                return true;

            // Za předpokladu, že míry "m" jsou ostré (linear fuzzy numbers) testuje se zda platí
            // m(A) <= m(B)

            LinearFuzzyNumber M_A = MeasureSet(A).GetLinearFuzzyNumber();
            LinearFuzzyNumber M_B = MeasureSet(B).GetLinearFuzzyNumber();

            for (int i = 0; i < Settings.AlfaCutsCount; i++)
            {
                double currAlfa = i * (1.0 / (Settings.AlfaCutsCount - 1));
                if (!Tools.DoubleIsGreaterThan(M_B.AlfaCut(currAlfa).Min, M_A.AlfaCut(currAlfa).Min))
                    return false;

                if (!Tools.DoubleIsGreaterThan(M_B.AlfaCut(currAlfa).Max, M_A.AlfaCut(currAlfa).Max))
                    return false;

            }

            return true;
        }

        /// <summary>
        /// Keeps each stored set with the centre of its fuzzy value; because MeasureSet returns
        /// zero for the empty set, that entry becomes 0.
        /// </summary>
        public RealMeasure ToRealMeasure()
        {
            RealMeasure realMeasure = new RealMeasure();
            foreach (SortedSet set in SetsWithMeasures.Keys)
                realMeasure.AddMeasureFor(set, MeasureSet(set).Centre());
            return realMeasure;
        }

        /// <summary>
        /// Wraps the writer overload in a complete indented XML document with declaration and
        /// returns the text; the writer overload writes only the FuzzyMeasure element, so it can be
        /// embedded in a larger document.
        /// </summary>
        public string SaveToXml()
        {
            StringWriter s = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(s);
            xw.Formatting = Formatting.Indented;
            xw.WriteStartDocument();
            SaveToXml(xw);
            xw.WriteEndDocument();
            return s.ToString();
        }

        public void SaveToXml(XmlTextWriter xw)
        {
            xw.WriteStartElement("FuzzyMeasure");

            foreach (SortedSet set in SetsWithMeasures.Keys)
            {
                xw.WriteStartElement("Set");

                // Write set
                List<int> setValues = set.GetValuesAsInt();
                StringBuilder sb = new StringBuilder();
                bool first = true;
                // Items are joined with ", ", as in "0, 2, 3"; the empty set gives an empty
                // string.
                foreach (int i in setValues)
                {
                    if (!first)
                        sb.Append(", ");
                    else
                        first = false;
                    sb.Append(i.ToString());
                }
                // The measure is written with ToString, and LoadFromXml reads it back with
                // FuzzyNumber.Parse.
                xw.WriteAttributeString("Items", sb.ToString());

                // Write measure
                xw.WriteAttributeString("Measure", SetsWithMeasures[set].ToString());

                xw.WriteEndElement();
            }

            xw.WriteEndElement();
        }

        public static FuzzyMeasure LoadFromXml(string xml)
        {
            // kernel measure
            FuzzyMeasure measure = new FuzzyMeasure();
            // The empty set is stored with zero before anything else, and blank Items entries in
            // the XML are skipped, so a saved empty-set value is never reloaded.
            measure.AddMeasureFor(new SortedSet(), new FuzzyNumber(0));
            
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the text are not fetched.
            doc.XmlResolver = null;
            doc.LoadXml(xml);

            XmlNodeList nodes = doc.SelectNodes("/FuzzyMeasure/Set");
            foreach (XmlNode node in nodes)
            {
                // get set
                string setString = node.Attributes["Items"].Value;
                if (setString.Trim() == "")
                    continue;    // kernel

                // Splitting on commas leaves leading spaces such as " 2", which int.Parse accepts;
                // a missing Items or Measure attribute throws.
                string[] setItems = setString.Split(',');
                int[] values = new int[setItems.Length];
                for (int i = 0; i < values.Length; i++)
                    values[i] = int.Parse(setItems[i]);
                SortedSet set = new SortedSet(values);

                // get measure
                FuzzyNumber fuzzyMeasure = FuzzyNumber.Parse(node.Attributes["Measure"].Value);

                // add to measure
                measure.AddMeasureFor(set, fuzzyMeasure);
            }

            return measure;
        }
    }
}
