using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FuzzyComponents
{
    /// <summary>
    /// Helpers shared by the fuzzy measure editor and the measure diagram.
    /// </summary>
    public static class MeasureEditorTools
    {
        /// <summary>
        /// Ends the editing of the current cell, so its text is passed on to CellEndEdit.
        /// </summary>
        public static void EndDataGridViewEditation(DataGridView Grid)
        {
            if (Grid.IsCurrentCellInEditMode)
            {
                Grid.EndEdit();
            }
        }

        /// <summary>
        /// Names of the criteria in the set, separated by commas. The set holds indices of
        /// criteria; an index without a name is written as its number from 1.
        /// </summary>
        public static string SetToNamesList(Iesi.Collections.Set Set, string[] CriteriaNames)
        {
            List<string> names = new List<string>();
            foreach (object o in Set)
            {
                int i = Convert.ToInt32(o);
                names.Add(CriteriaNames != null && i >= 0 && i < CriteriaNames.Length ? CriteriaNames[i] : (i + 1).ToString());
            }
            return string.Join(", ", names.ToArray());
        }

        /// <summary>
        /// Pastes the clipboard text into the grid from the current cell on: lines go to rows and
        /// tab-separated parts to columns. Read-only cells are skipped. CellEndEdit is called for
        /// each cell that got a value.
        /// </summary>
        public static void PasteClipboardToDataGridView(DataGridView Grid, DataGridViewCellEventHandler CellEndEdit)
        {
            if (Grid.CurrentCell == null || !Clipboard.ContainsText()) return;
            EndDataGridViewEditation(Grid);
            string[] lines = Clipboard.GetText().Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            int row = Grid.CurrentCell.RowIndex;
            int column0 = Grid.CurrentCell.ColumnIndex;
            for (int l = 0; l < lines.Length && row < Grid.RowCount; l++, row++)
            {
                string[] parts = lines[l].Split('\t');
                for (int p = 0; p < parts.Length && column0 + p < Grid.ColumnCount; p++)
                {
                    DataGridViewCell cell = Grid.Rows[row].Cells[column0 + p];
                    if (cell.ReadOnly) continue;
                    cell.Value = parts[p].Trim();
                    if (CellEndEdit != null)
                        CellEndEdit(Grid, new DataGridViewCellEventArgs(column0 + p, row));
                }
            }
        }

        /// <summary>
        /// Position that centres an object of the inner size in the outer size.
        /// </summary>
        public static int CenterObject(int outer, int inner)
        {
            return (outer - inner) / 2;
        }
    }
}
