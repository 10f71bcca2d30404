/*
 * Shows a fuzzy measure in a two-column grid, one row per subset with its criteria names and
 * value, and writes edits back into the measure. LoadFuzzyMeasure fills the rows from
 * SetsWithMeasures, tags each row with its set, and ends by marking monotonicity conflicts. Each
 * finished edit, whether typed or pasted, is parsed, checked against [0, 1] and stored with
 * AddMeasureFor. The conflicts are then rechecked and MeasureChanged is raised.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FuzzyMath.Choquet;
using Iesi.Collections;
using System.Drawing;

namespace FuzzyComponents
{
    public partial class FuzzyMeasureEditor : UserControl
    {
        string[] criteriaNames = new string[0];
        FuzzyMeasure editedFuzzyMeasure = new FuzzyMeasure();
        /// <summary>
        /// True while LoadFuzzyMeasure refills the grid; CellEndEdit returns early while it is set,
        /// so cells being loaded are never parsed or stored back.
        /// </summary>
        bool loading;

        public string[] CriteriaNames
        {
            get { return criteriaNames; }
            set 
            {
                criteriaNames = value;
                ReloadFuzzyMeasure();
            }
        }

        public FuzzyMeasure EditedFuzzyMeasure
        {
            get
            {
                // Any cell still being edited is ended first, so its text can reach the measure
                // before the measure is returned; GetSavedEditedMeasure skips this step.
                MeasureEditorTools.EndDataGridViewEditation(dataGridView1);
                return editedFuzzyMeasure;
            }
            set
            {
                editedFuzzyMeasure = value;
                ReloadFuzzyMeasure();
            }
        }

        public FuzzyMeasure GetSavedEditedMeasure()
        {
            return editedFuzzyMeasure;
        }

        public FuzzyMeasureEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reload all items data in the control
        /// </summary>
        public void ReloadFuzzyMeasure() 
        {
            LoadFuzzyMeasure(editedFuzzyMeasure);
        }

        /// <summary>
        /// Load the measure items data in the control
        /// </summary>
        public void LoadFuzzyMeasure(FuzzyMeasure EditedFuzzyMeasure)
        {
            // Set before the pending edit is ended below, so that edit's CellEndEdit does not
            // write into the measure being replaced.
            loading = true;
            MeasureEditorTools.EndDataGridViewEditation(dataGridView1);
            editedFuzzyMeasure = EditedFuzzyMeasure;
            int singletonsCount = editedFuzzyMeasure.GetSingletons().Count;
            dataGridView1.Rows.Clear();
            // One row per key, in the dictionary's enumeration order; the row Tag is how the edit
            // and check handlers find the row's set.
            dataGridView1.RowCount = editedFuzzyMeasure.SetsWithMeasures.Count;
            int index = 0;
            foreach (SortedSet set in editedFuzzyMeasure.SetsWithMeasures.Keys)
            {
                dataGridView1.Rows[index].Tag = set;
                dataGridView1.Rows[index].Cells[0].Value = MeasureEditorTools.SetToNamesList(set, CriteriaNames);
                dataGridView1.Rows[index].Cells[1].Value = (editedFuzzyMeasure.SetsWithMeasures[(Iesi.Collections.Set)set] as FuzzyMath.FuzzyNumber).ToStringSimpleSignificantPoints();

                // Shading follows set size, not row position: even-sized sets use the default
                // style and odd-sized ones the alternating style. Each cell gets its own clone, so
                // a later ForeColor change on one cell leaves the shared styles alone.
                if (set.Count % 2 == 0)
                {
                    dataGridView1.Rows[index].Cells[0].Style = dataGridView1.DefaultCellStyle.Clone();
                    dataGridView1.Rows[index].Cells[1].Style = dataGridView1.DefaultCellStyle.Clone();
                }
                else
                {
                    dataGridView1.Rows[index].Cells[0].Style = dataGridView1.AlternatingRowsDefaultCellStyle.Clone();
                    dataGridView1.Rows[index].Cells[1].Style = dataGridView1.AlternatingRowsDefaultCellStyle.Clone();
                }

                if (set.IsEmpty)
                {
                    DataGridViewImageCell cell = new DataGridViewImageCell();
                    cell.Value = Properties.Resources.EmptySet;
                    dataGridView1.Rows[index].Cells[0] = cell;
                }

                // The empty set and the set of all criteria, whose size equals the singleton
                // count, are read-only; with 3 criteria, only sets of size 1 and 2 accept input.
                if (set.IsEmpty || set.Count == singletonsCount)
                {
                    dataGridView1.Rows[index].Cells[1].ReadOnly = true;
                }
                else
                {
                    dataGridView1.Rows[index].Cells[1].ReadOnly = false;
                }

                index++;
            }
            MeasureEditorTools.EndDataGridViewEditation(dataGridView1);
            CheckMeasureMonotonicity();
            loading = false;
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift+Insert and Ctrl+V both paste, and the grid's CellEndEdit handler is passed to
            // the paste helper.
            if ((e.Shift && e.KeyCode == Keys.Insert) || (e.Control && e.KeyCode == Keys.V))
            {
                MeasureEditorTools.PasteClipboardToDataGridView(dataGridView1,
                    new DataGridViewCellEventHandler(dataGridView1_CellEndEdit));
            }
        }

        private void CheckMeasureMonotonicity()
        {
            // Each pair names two sets whose values conflict. A row's error lists every set it is
            // paired with, and an empty text clears an earlier error.
            List<SetsPair> errors = editedFuzzyMeasure.FindErrorsInkMeasureMonotonicity();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                SortedSet set = (SortedSet)row.Tag;
                
                List<string> setsNames = new List<string>();
                foreach (SetsPair pair in errors)
                {
                    if (pair.Set1.Equals(set))
                    {
                        setsNames.Add(MeasureEditorTools.SetToNamesList(pair.Set2, criteriaNames));
                    }
                    else if (pair.Set2.Equals(set))
                    {
                        setsNames.Add(MeasureEditorTools.SetToNamesList(pair.Set1, criteriaNames));
                    }
                }
                string error = "";
                if (setsNames.Count > 0)
                {
                    error = Strings.errCausesMonotonicityErrorsWith + "\n" + string.Join("\n", setsNames.ToArray());
                }
                row.ErrorText = error;
            }
        }

        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Removing the handler before adding it keeps at most one subscription on the reused
            // editing control, so the paste shortcuts also work during editing.
            dataGridView1.EditingControl.KeyDown -= new KeyEventHandler(dataGridView1_KeyDown);
            dataGridView1.EditingControl.KeyDown += new KeyEventHandler(dataGridView1_KeyDown);
        }

        /// <summary>
        /// Save entered measure value in the edited fuzzy measure
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The last row's value is always reset to 1 and the first row's to 0, even while
            // loading; these are then what gets parsed and stored.
            if (e.RowIndex == dataGridView1.Rows.Count - 1)
            {
                dataGridView1.Rows[e.RowIndex].Cells[1].Value = "1";
            }
            if (e.RowIndex == 0)
            {
                dataGridView1.Rows[e.RowIndex].Cells[1].Value = "0";
            }
            if (loading)
            {
                return;
            }
            SortedSet set = (SortedSet)dataGridView1.Rows[e.RowIndex].Tag;
            try
            {
                FuzzyMath.FuzzyNumber fn = FuzzyMath.FuzzyNumber.Parse(dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString());
                // Failures throw so the catch handles them like parse errors: the cell turns red,
                // the row shows the message, and the measure keeps this set's previous value.
                if (!fn.IsCorrect())
                {
                    throw (new ApplicationException(Strings.errInvalidFuzzyNumber));
                }
                // The whole support must lie within [0, 1], so a support running from 0.8 to 1.2
                // is rejected.
                if (fn.Support.Min < 0 || fn.Support.Max > 1)
                {
                    throw (new ApplicationException(Strings.errMeasureOutsideInterval));
                }
                editedFuzzyMeasure.AddMeasureFor(set, fn);

                // The row error is cleared first, so CheckMeasureMonotonicity can put back
                // conflict text if the new value breaks monotonicity.
                dataGridView1.Rows[e.RowIndex].Cells[1].Style.ForeColor = dataGridView1.DefaultCellStyle.ForeColor;
                dataGridView1.Rows[e.RowIndex].ErrorText = "";
                CheckMeasureMonotonicity();
                // Raised only after a value has been accepted and stored.
                if (MeasureChanged != null)
                {
                    MeasureChanged(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                dataGridView1.Rows[e.RowIndex].Cells[1].Style.ForeColor = Color.Red;
                dataGridView1.Rows[e.RowIndex].ErrorText = ex.Message;
            }
        }

        public event EventHandler MeasureChanged;
    }
}
