/*
 * Holds one subset's value and its row and column in the measure diagram.
 */
using System.Collections.Generic;
using FuzzyMath;
using Iesi.Collections;

namespace FuzzyComponents
{
    public class MeasureDiagramItem
    {
        public SortedSet Set;
        public FuzzyMath.FuzzyNumber Value;
        public int Row;
        public int Column;

        public MeasureDiagramItem() { }
    }
}
