/*
 * Holds one shared X axis, titles and any number of Y series, which a subclass renders as plotting
 * script through GetCode.
 */
using System.Collections.Generic;

namespace FuzzyComponents.Graphs
{
    public abstract class Graph2DBase
    {
        public double[] AxisValuesX = new double[0];
        public string AxisTitleX = "";
        public string Title = "";
        public List<UnaryFunctionValues> Functions = new List<UnaryFunctionValues>();

        public abstract string GetCode();

        /// <summary>
        /// Replaces every series, so the graph then plots this one only.
        /// </summary>
        public void SetFunction(UnaryFunctionValues Function)
        {
            Functions.Clear();
            Functions.Add(Function);
        }

        public void AddFunction(UnaryFunctionValues Function)
        {
            Functions.Add(Function);
        }
    }
}
