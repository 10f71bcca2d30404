/*
 * Checks the fuzzy-math library without a window. It covers a weighted-average goal tree and a
 * Choquet goal tree over the same two criteria, an alternatives list saved to XML and loaded back,
 * the power set and ordering of index sets, and linguistic approximation on a uniform scale. Each
 * test builds its own tree, so tests share no state.
 */
using System.IO;
using FuzzyMath;
using FuzzyMath.Choquet;
using Iesi.Collections;
using Xunit;

namespace Fuzzy.Tests
{
    public class FuzzyMathTests
    {
        /// <summary>
        /// Builds a root over Price = 0.2 and Quality = 0.8 and hands both criteria back so a test
        /// can change them later. Only a weighted-average root gets the weights 0.25 and 0.75; any
        /// other root gets the nodes unweighted.
        /// </summary>
        static GoalTree TwoCriteriaTree(GoalTreeNode root, out CriteriaNode c1, out CriteriaNode c2)
        {
            c1 = new CriteriaNode(new FuzzyNumber(0.2)) { Name = "Price" };
            c2 = new CriteriaNode(new FuzzyNumber(0.8)) { Name = "Quality" };
            if (root is WeightedAverageNode)
            {
                ((WeightedAverageNode)root).AddNode(c1, new FuzzyNumber(0.25));
                ((WeightedAverageNode)root).AddNode(c2, new FuzzyNumber(0.75));
            }
            else
            {
                root.AddNode(c1);
                root.AddNode(c2);
            }
            return new GoalTree("Goal", root);
        }

        [Fact]
        public void WeightedAverageEvaluatesEachAlternative()
        {
            CriteriaNode c1, c2;
            GoalTree tree = TwoCriteriaTree(new WeightedAverageNode(), out c1, out c2);
            Alternative a = new Alternative("A", tree);
            // Changed after a is built but before b. The assertions expect a to still give 0.25 *
            // 0.2 + 0.75 * 0.8 = 0.65.
            c1.Value = new FuzzyNumber(1);
            c2.Value = new FuzzyNumber(0.4, 0.6);
            Alternative b = new Alternative("B", tree);

            Assert.Equal(0.25 * 0.2 + 0.75 * 0.8, a.GetValue().Centre(), 3);
            LinearFuzzyNumber vb = b.GetValue();
            // b's support runs from 0.25 * 1 + 0.75 * 0.4 = 0.55 to 0.25 + 0.75 * 0.6 = 0.7.
            Assert.Equal(0.25 + 0.75 * 0.4, vb.Support.Min, 3);
            Assert.Equal(0.25 + 0.75 * 0.6, vb.Support.Max, 3);
            // Membership 1 is first reached at the kernel's minimum and last left at its maximum.
            Assert.Equal(vb.Kernel.Min, vb.LeftPseudoinversion(1));
            Assert.Equal(vb.Kernel.Max, vb.RightPseudoinversion(1));
        }

        [Fact]
        public void AlternativesListRoundTripsThroughXmlFile()
        {
            CriteriaNode c1, c2;
            GoalTree tree = TwoCriteriaTree(new WeightedAverageNode(), out c1, out c2);
            AlternativesList list = new AlternativesList(tree);
            list.Alternatives.Add(new Alternative("A", tree));
            string file = Path.GetTempFileName();
            list.SaveToXmlFile(file, false);

            AlternativesList loaded = AlternativesList.LoadFromXmlFile(file, true);
            File.Delete(file);

            Assert.Equal("A", loaded.Alternatives[0].Name);
            Assert.Equal(2, loaded.Tree.GetAllCriterias().Count);
            // 0.65 is the weighted average of 0.2 and 0.8, so the weights and the criteria values
            // survive the round trip.
            Assert.Equal(0.65, loaded.Alternatives[0].GetValue().Centre(), 3);
        }

        [Fact]
        public void ChoquetNodeIntegratesOverFuzzyMeasure()
        {
            ChoquetNode root = new ChoquetNode();
            CriteriaNode c1, c2;
            GoalTree tree = TwoCriteriaTree(root, out c1, out c2);
            // Measures are keyed by sets of child indexes: 0 is Price and 1 is Quality.
            root.Measure.AddMeasureFor(new SortedSet(new[] { 0 }), new FuzzyNumber(0.5));
            root.Measure.AddMeasureFor(new SortedSet(new[] { 1 }), new FuzzyNumber(0.3));
            root.Measure.AddMeasureFor(new SortedSet(new[] { 1, 0 }), new FuzzyNumber(1));
            // Choquet integral of (0.2, 0.8): 0.2 * m({0,1}) + (0.8 - 0.2) * m({1}) = 0.2 + 0.18
            Assert.Equal(0.38, tree.GetValue().Centre(), 3);
        }

        [Fact]
        public void PowerSetHoldsEverySubsetOrderedByCount()
        {
            ListSet power = Set.GetPowerSet(new[] { 2, 0, 1 });
            // Three elements give 2^3 = 8 subsets, the empty and the full set among them.
            Assert.Equal(8, power.Count);
            Assert.Contains(new SortedSet(), power.GetValues());
            Assert.Contains(new SortedSet(new[] { 0, 1, 2 }), power.GetValues());
            Assert.Equal(new[] { 0, 2 }, new SortedSet(new[] { 2, 0 }).GetValuesAsInt());
            // A smaller set comes first whatever its values. Sets of equal size compare by their
            // elements, so {0, 2} comes before {1, 2}.
            Assert.True(new SortedSet(new[] { 5 }).CompareTo(new SortedSet(new[] { 0, 1 })) < 0);
            Assert.True(new SortedSet(new[] { 0, 2 }).CompareTo(new SortedSet(new[] { 1, 2 })) < 0);
        }

        [Fact]
        public void LinguisticApproximationPicksNearestScaleItem()
        {
            FuzzyScale scale = FuzzyScale.MakeUniformTriangularScale("Scale", 3);
            // A number near 1 is expected to map to the last of the three scale items, index 2.
            LinguisticApproximation la = new LinguisticApproximation(scale, new LinearFuzzyNumber(0.9, 1, 1));
            FuzzyScaleItem item = la.Compute(LinguisticAproximationType.Simple);
            Assert.Equal(2, item.From);
            Assert.Equal(scale.Values[2].Name, item.ToString());
        }
    }
}
