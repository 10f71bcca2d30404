/*
 * Builds a three-criterion fuzzy measure that gives every set 0.5, takes the set holding criteria
 * 0 and 2, and checks that SetToNamesList names those indices in order.
 */
using FuzzyComponents;
using FuzzyMath;
using FuzzyMath.Choquet;
using Iesi.Collections;
using Xunit;

public class MeasureEditorToolsTests
{
    [Fact]
    public void SetOfMeasureIsListedByCriteriaNames()
    {
        FuzzyMeasure measure = FuzzyMeasure.CreateFromFunction(3, delegate(SortedSet s) { return new FuzzyNumber(0.5); });
        SortedSet priceAndService = null;
        foreach (SortedSet set in measure.SetsWithMeasures.Keys)
            if (set.Count == 2 && set.Contains(0) && set.Contains(2)) priceAndService = set;

        Assert.Equal("Price, Service",
            MeasureEditorTools.SetToNamesList(priceAndService, new string[] { "Price", "Quality", "Service" }));
    }
}
