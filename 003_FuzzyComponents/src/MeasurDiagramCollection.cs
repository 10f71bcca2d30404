/*
 * Lays out the subsets of a measure's criteria as a lattice and keeps one item per subset holding
 * its value. LoadMeasure must run first: it builds the power set and Items, puts each set in a row
 * by size, and numbers the columns within each row. The position, neighbour and count methods all
 * read Items and the power set. GetMeasure rebuilds a new measure from the items' current values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Iesi.Collections;
using FuzzyMath.Choquet;

namespace FuzzyComponents
{
    public class MeasurDiagramCollection
    {
        public bool AutoWidth = true;
        public int Width = 600;
        /// <summary>
        /// Distance in X between neighbouring columns in GetPositionX.
        /// </summary>
        public int BoxVerticalStep = 150;
        /// <summary>
        /// Distance in Y between rows in GetPositionY.
        /// </summary>
        public int BoxHorizontalStep = 50;
        public int PanelWidth = 100;
        public int PanelHeight = 25;

        private FuzzyMeasure editedMeasure;
        private ListSet powerSet;
        public System.Windows.Forms.Padding Padding;

        public int VerticalSpace
        {
            get { return BoxVerticalStep - PanelWidth; }
        }
        public int HorizontalSpace
        {
            get { return BoxHorizontalStep - PanelHeight; }
        }
        public MeasureDiagramItem[] Items;

        /// <summary>
        /// Loads measure value into diagram
        /// </summary>
        public void LoadMeasure(FuzzyMeasure Measure)
        {
            editedMeasure = Measure;
            powerSet = Measure.GetSingletons().GetPowerSet();
            int index = 0;
            // One row per possible set size, from 0 up to the number of singletons.
            int rowsCount = Measure.GetSingletons().Count + 1;
            int[] columns = new int[rowsCount];
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i] = 0;
            }
            Items = new MeasureDiagramItem[powerSet.Count];
            foreach (SortedSet set in powerSet)
            {
                MeasureDiagramItem Item = new MeasureDiagramItem();
                Item.Set = set;
                Item.Value = editedMeasure.MeasureSet(set);
                // Larger sets get smaller row numbers; with 3 criteria, {a,b,c} is row 0, the
                // pairs row 1, the singletons row 2 and the empty set row 3.
                Item.Row = rowsCount - 1 - set.Count;
                // Columns count up from 0 within each row, in power set enumeration order.
                Item.Column = columns[Item.Row]++;
                Items[index++] = Item;
            }
        }

        /// <summary>
        /// Returns measure from diagram
        /// </summary>
        public FuzzyMeasure GetMeasure()
        {
            FuzzyMeasure Measure = new FuzzyMeasure();
            foreach (MeasureDiagramItem Item in Items)
            {
                Measure.AddMeasureFor(Item.Set, Item.Value);
            }
            return Measure;
        }

        /// <summary>
        /// Return the MeasureDiagramItem corresponding to the passed set
        /// </summary>
        public MeasureDiagramItem GetItem(SortedSet Set)
        {
            foreach (MeasureDiagramItem Item in Items)
            {
                if (Item.Set.Equals(Set))
                {
                    return Item;
                }
            }
            // Both GetItem overloads throw rather than return null when nothing matches.
            throw (new ApplicationException("Item not found"));
        }

        /// <summary>
        /// Return the MeasureDiagramItem on specified position
        /// </summary>
        public MeasureDiagramItem GetItem(int Row, int Column)
        {
            foreach (MeasureDiagramItem Item in Items)
            {
                if (Item.Row == Row && Item.Column == Column)
                {
                    return Item;
                }
            }
            throw (new ApplicationException("Item not found"));
        }

        /// <summary>
        /// Returns position of the left upper corner of the passed item
        /// </summary>
        public int GetPositionX(MeasureDiagramItem Item)
        {
            int Width;
            if (AutoWidth)
            {
                // With AutoWidth, the width fits the widest row plus both paddings; otherwise it
                // is Width minus the paddings.
                Width = (GetColumnsCount() - 1) * BoxVerticalStep + PanelWidth + Padding.Left + Padding.Right;
            }
            else
            {
                Width = this.Width - Padding.Left - Padding.Right;
            }
            int Position = (Item.Column - 1) * BoxVerticalStep + PanelWidth;
            // GetColumnsCount counts sets whose size equals its argument, but Row is the number of
            // missing criteria; the counts agree because there are as many sets of size k as of
            // size n-k.
            int PositionMax = (GetColumnsCount(Item.Row) - 1) * BoxVerticalStep + PanelWidth;
            // Centres each row on the middle of the width. With step and PanelWidth 220, padding
            // 50 and 3 criteria, the width is 760; in the pair row, column 0 gives PositionMax
            // 660, PositionX -330 and result 380-330+50 = 100, and the top item gives 320.
            int PositionX = Position - PositionMax / 2;
            int PositionXN = (Width/ 2 + PositionX);
            return (PositionXN + Padding.Left);
        }

        /// <summary>
        /// Returns position of the left upper corner of the passed item
        /// </summary>
        public int GetPositionY(MeasureDiagramItem Item)
        {
            // For example, row 2 with a step of 100 and top padding 50 lies at Y 250.
            int Position = Item.Row * BoxHorizontalStep;
            Position += Padding.Top;
            return Position;
        }

        public List<MeasureDiagramItem> GetLowerNeighbours(MeasureDiagramItem Item)
        {
            List<MeasureDiagramItem> result = new List<MeasureDiagramItem>();
            foreach (MeasureDiagramItem item in GetItemsInRow(Item.Row - 1))
            {
                // Row - 1 holds sets with one more criterion, so this returns the supersets of
                // Item.Set that add exactly one criterion.
                if (Item.Set.IsSubsetOf(item.Set))
                {
                    result.Add(item);
                }
            }
            return result;
        }

        public List<MeasureDiagramItem> GetUpperNeighbours(MeasureDiagramItem Item)
        {
            List<MeasureDiagramItem> result = new List<MeasureDiagramItem>();
            foreach (MeasureDiagramItem item in GetItemsInRow(Item.Row + 1))
            {
                // Row + 1 holds sets with one criterion fewer, so these are the subsets made by
                // dropping one criterion; {a,b} yields {a} and {b}.
                if (item.Set.IsSubsetOf(Item.Set))
                {
                    result.Add(item);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns a list of all measure items in the specified row 
        /// </summary> 
        public List<MeasureDiagramItem> GetItemsInRow(int Row)
        {
            List<MeasureDiagramItem> result = new List<MeasureDiagramItem>();
            foreach (MeasureDiagramItem item in Items)
            {
                if (item.Row == Row)
                {
                    result.Add(item);
                }
            }
            return result;
        }

        public int GetRowsCount()
        {
            return editedMeasure.GetSingletons().Count + 1;
        }

        public int GetColumnsCount()
        {
            int Rows = GetRowsCount();
            int Max = 0;
            for (int i = 0; i < Rows; i++)
            {
                // Each call scans the whole power set; with 4 criteria the maximum is 6, the size
                // of the pair row.
                if (GetColumnsCount(i) > Max)
                {
                    Max = GetColumnsCount(i);
                }
            }
            return Max;
        }

        /// <summary>
        /// Return a number of columns in the specified row
        /// </summary>
        public int GetColumnsCount(int Row)
        {
            int result = 0;
            foreach (SortedSet set in powerSet)
            {
                if (set.Count == Row)
                {
                    result++;
                }
            }
            return result;
        }
    }
}
