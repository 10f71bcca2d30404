/*
 * Holds data for a surface plot: X and Y axis values, titles and a list of value tables, which a
 * subclass renders as script through GetCode. When every table is only one row or one column
 * thick, ConvertTo2DGraph flattens the graph into the matching 2D subclass. That subclass comes
 * from GetCorresponding2DGraphClassInstance, so the result can be plotted as curves in the same
 * script language.
 */
using System;
using System.Collections.Generic;

namespace FuzzyComponents.Graphs
{
    public abstract class Graph3DBase
    {
        public double[] AxisValuesX = new double[0];
        public double[] AxisValuesY = new double[0];
        public string AxisTitleX = "";
        public string AxisTitleY = "";
        public string Title = "";
        public List<BinaryFunctionValuesTable> Functions = new List<BinaryFunctionValuesTable>();

        public abstract Graph2DBase GetCorresponding2DGraphClassInstance();

        public abstract string GetCode();

        public void SetFunction(BinaryFunctionValuesTable Function)
        {
            Functions.Clear();
            Functions.Add(Function);
        }

        public void AddFunction(BinaryFunctionValuesTable Function)
        {
            Functions.Add(Function);
        }

        /// <summary>
        /// True only if there is at least one table and no table has more than one entry along both
        /// dimensions; a 1x5 or 5x1 table passes, a 2x2 fails.
        /// </summary>
        public bool Is2DGraph()
        {
            if (Functions.Count == 0)
                return false;
            bool result = true;
            for (int j = 0; j < Functions.Count; j++)
                if ((Functions[j].FunctionValues.GetLength(0) > 1) && (Functions[j].FunctionValues.GetLength(1) > 1))
                    result = false;
            return result;
        }

        public Graph2DBase ConvertTo2DGraph()
        {
            Graph2DBase GraphFor2D = this.GetCorresponding2DGraphClassInstance();
            if (!Is2DGraph())
                throw new System.ApplicationException("This 3D graph cannot be converted to 2D graph.");
            int DimensionToConvertTo;
            // The first table alone picks the kept dimension for all tables. If its first
            // dimension has length 1, the values run along Y (dimension 1), otherwise along X
            // (dimension 0). A 1x5 table keeps Y and a 5x1 keeps X.
            if (Functions[0].FunctionValues.GetLength(0) == 1)
                DimensionToConvertTo = 1;
            else
                DimensionToConvertTo = 0;
            GraphFor2D.AxisValuesX = (DimensionToConvertTo == 0) ? this.AxisValuesX : this.AxisValuesY;
            GraphFor2D.AxisTitleX = (DimensionToConvertTo == 0) ? this.AxisTitleX : this.AxisTitleY;
            GraphFor2D.Title = this.Title;
            for (int j = 0; j < Functions.Count; j++)
            {
                int FunctionLength = Functions[j].FunctionValues.GetLength(DimensionToConvertTo);
                UnaryFunctionValues FunctionValues = new UnaryFunctionValues();
                FunctionValues.LegendTitle = Functions[j].LegendTitle;
                FunctionValues.FunctionValues = new double[FunctionLength];
                for (int k = 0; k < FunctionLength; k++)
                    if (DimensionToConvertTo == 0)
                        FunctionValues.FunctionValues[k] = (Functions[j].FunctionValues[k, 0]);
                    else
                        FunctionValues.FunctionValues[k] = (Functions[j].FunctionValues[0, k]);
                GraphFor2D.AddFunction(FunctionValues);
            }
            return GraphFor2D;
        }
    }
}
