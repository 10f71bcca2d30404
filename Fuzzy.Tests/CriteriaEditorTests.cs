/*
 * Edits criteria through the main window's criterion editor and checks that the model and the
 * centre-of-gravity label agree. AddQualitative adds a root node, commits its label edit and makes
 * it a qualitative criterion with a three-value uniform scale. It then reloads the editor so the
 * scale combo boxes list those values; other tests use the base class's AddCriterion. The scale
 * test answers a chain of dialogs with its own timer, and tests that write files queue the path in
 * files before the call that asks for one.
 */
using System;
using System.IO;
using System.Windows.Forms;
using FuzzyComponents;
using FuzzyMath;
using Xunit;

namespace Fuzzy.Tests
{
    /// <summary>
    /// Criterion editing, the scale editor, the approximation type and the evaluating function
    /// table, through Tree as the program runs them.
    /// </summary>
    public class CriteriaEditorTests : MainWindowTests
    {
        CriteriaNodeEditor Editor
        {
            get { return Get<CriteriaNodeEditor>(tree, "criteriaNodeEditor"); }
        }

        /// <summary>Adds the root node and makes it a qualitative criterion with a uniform scale of three values.</summary>
        CriteriaNode AddQualitative()
        {
            Call(tree, "AddNode", tree, EventArgs.Empty);
            // The new node's label is still in edit mode; ending the edit commits it before the
            // type button is used.
            Get<TreeView>(Get<GoalTreeEditor>(tree, "goalTreeEditor1"), "_TreeView").SelectedNode.EndEdit(false);
            Get<Button>(Get<NodeTypeEditor>(tree, "nodeTypeEditor"), "buttonQalitativeCriteria").PerformClick();
            CriteriaNode node = (CriteriaNode)tree.EditedNode;
            node.FuzzyScale = FuzzyScale.MakeUniformTriangularScale("s", 3);
            // Replacing the scale needs ReloadCriteria so the combo boxes show the new values.
            Editor.ReloadCriteria();
            return node;
        }

        string CentreLabel
        {
            get { return Get<Label>(tree, "labelCenterOfGravity").Text; }
        }

        static string Round(double d)
        {
            // Two decimals in the UI culture, so the comparison with the label also covers the
            // decimal separator.
            return Math.Round(d, 2).ToString(System.Threading.Thread.CurrentThread.CurrentUICulture);
        }

        [Fact]
        public void QualitativeValueFromToIsEvaluated()
        {
            CriteriaNode node = AddQualitative();
            // Combo indexes 2 and 3 give the range From 1 To 2 asserted below, an extended item
            // spanning two scale values.
            Get<FuzzyScaleComboBox>(Editor, "fuzzyScaleComboBoxValue").SelectedIndex = 2;
            Get<FuzzyScaleComboBox>(Editor, "fuzzyScaleComboBoxValueTo").SelectedIndex = 3;

            Assert.IsType<ExtendedFuzzyScaleItem>(node.GetAproximation());
            Assert.Equal(new[] { 1, 2 }, new[] { node.GetAproximation().From, node.GetAproximation().To });
            Assert.Equal(Round(node.GetValue().Centre()), CentreLabel);
        }

        [Fact]
        public void QuantitativeValueGoesThroughTheEvaluatingFunctionOnItsUniverse()
        {
            CriteriaNode node = AddCriterion("Price");
            // With the maximum at 100, the value 40, 50, 60 goes through the evaluating function,
            // whose kernel starts at 100; centre 50 of 100 gives 0.5.
            Get<NumericUpDown>(Editor, "numericMaxValue").Value = 100;
            Get<FuzzyBox>(Editor, "fuzzyBoxValue").Text = "40, 50, 60";

            Assert.Equal(100m, node.MaxValue);
            Assert.Equal(100, node.Function.Kernel.Min, 6);
            Assert.Equal(0.5, node.GetValue().Centre(), 3);
            Assert.Equal(Round(0.5), CentreLabel);
        }

        [Fact]
        public void CommaSeparatesTypedSignificantPoints()
        {
            // A FuzzyBox on its own, outside the window. The comma key must pass through, not
            // handled, exactly when comma is the configured separator.
            FuzzyBox box = new FuzzyBox();
            KeyPressEventArgs e = new KeyPressEventArgs(',');
            Call(box, "textBox1_KeyPress", box, e);
            Assert.Equal(FuzzyComponents.Settings.SignificantPointSeparator == SignificantPointSeparatorType.Comma, !e.Handled);
        }

        [Fact]
        public void SugenoApproximationTypeFromTheNodeMenu()
        {
            CriteriaNode node = AddQualitative();
            // Indexes 1 to 2 pick a range; the Sugeno type then turns it into a between item.
            Get<FuzzyScaleComboBox>(Editor, "fuzzyScaleComboBoxValue").SelectedIndex = 1;
            Get<FuzzyScaleComboBox>(Editor, "fuzzyScaleComboBoxValueTo").SelectedIndex = 2;

            // The menu item is passed as sender, and the node's type, the radio button and the
            // menu check must all follow it.
            Call(tree, "ChangeScaleType", Get<ToolStripMenuItem>(tree, "sugenoToolStripMenuItem"), EventArgs.Empty);

            Assert.Equal(LinguisticAproximationType.Sugeno, node.AproximationType);
            Assert.True(Get<RadioButton>(Editor, "radioButtonSugeno").Checked);
            Assert.True(Get<ToolStripMenuItem>(tree, "sugenoToolStripMenuItem").Checked);
            Assert.IsType<BetweenFuzzyScaleItem>(node.GetAproximation());
            Assert.Equal(Round(node.GetValue().Centre()), CentreLabel);
        }

        [Fact]
        public void EditScaleCreatesUndoesAndSavesTheScale()
        {
            CriteriaNode node = AddQualitative();
            // An empty scale makes the scale editor ask for a new one.
            node.FuzzyScale = FuzzyScale.Empty();
            string file = Path.Combine(dir, "s.FuzzyScale");
            int rowsAfterUndo = -1;
            // Each tick handles the top form once, marked by Tag. The create dialog is answered
            // with three values, and the editor is asked for a new scale if it did not offer one.
            // Once the editor holds three values, an add and an undo run, the scale is saved to
            // the queued file, and the editor closes with OK.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                if (top is CreateFuzzyScaleDialog && top.Tag == null)
                {
                    top.Tag = "answered";
                    Get<NumericUpDown>(top, "numericValuesCount").Value = 3;
                    // Setting DialogResult on a modal form closes it.
                    top.DialogResult = DialogResult.OK;
                }
                else if (top is FuzzyVariableEditor && top.Tag == null)
                {
                    // Tag "new" keeps this branch from running again while the editor waits for
                    // the new-scale dialog.
                    top.Tag = "new";
                    // The editor offers the new-scale dialog itself when activated; if it was not activated, ask for it.
                    if (((FuzzyVariableEditor)top).GetFuzzyScale().Values.Length == 0)
                        top.BeginInvoke((MethodInvoker)delegate { Call(top, "NewScaleDialog", top, EventArgs.Empty); });
                }
                else if (top is FuzzyVariableEditor && (string)top.Tag == "new" && ((FuzzyVariableEditor)top).GetFuzzyScale().Values.Length == 3)
                {
                    top.Tag = "edited";
                    // Posted with BeginInvoke so the menu clicks and save run from the editor's
                    // own loop after this tick returns.
                    top.BeginInvoke((MethodInvoker)delegate
                    {
                        Get<ToolStripMenuItem>(top, "addValueToolStripMenuItem").PerformClick();
                        Get<ToolStripMenuItem>(top, "undoToolStripMenuItem").PerformClick();
                        rowsAfterUndo = ((FuzzyVariableEditor)top).GetFuzzyScale().Values.Length;
                        files.Enqueue(file);
                        Call(top, "SaveScale", top, EventArgs.Empty);
                        top.DialogResult = DialogResult.OK;
                    });
                }
            };
            timer.Start();
            Call(tree, "EditScale", tree, EventArgs.Empty);
            timer.Stop();

            Assert.Equal(3, rowsAfterUndo);
            Assert.Equal(3, node.FuzzyScale.Values.Length);
            Assert.Equal(3, FuzzyScale.LoadFromXml(File.ReadAllText(file)).Values.Length);
            // Four combo items for three scale values, one more than the scale holds.
            Assert.Equal(4, Get<FuzzyScaleComboBox>(Editor, "fuzzyScaleComboBoxValue").Items.Count);
        }

        [Fact]
        public void EvaluatingFunctionTableIsExportedToMatlab()
        {
            // Two criteria, 0.2 and 0.8, each with weight 0.5 under Total. A GoalTree is made for
            // root but not kept; the table loads root itself.
            WeightedAverageNode root = new WeightedAverageNode();
            root.Name = "Total";
            root.AddNode(new CriteriaNode(new FuzzyNumber(0.2)), new FuzzyNumber(0.5));
            root.AddNode(new CriteriaNode(new FuzzyNumber(0.8)), new FuzzyNumber(0.5));
            new GoalTree("t", root);
            EvaluatingFunctionTable table = new EvaluatingFunctionTable();
            table.LoadNode(root);
            DataGridView grid = Get<DataGridView>(table, "dataGridEvaluations");
            string file = Path.Combine(dir, "f.m");

            files.Enqueue(file);
            Call(table, "buttonExportToMatlab_Click", table, EventArgs.Empty);

            // The grid's first cell is 0 and its last is 1; the exported file must carry the
            // root's name.
            Assert.Equal("0", grid.Rows[0].Cells[0].Value);
            Assert.Equal("1", grid.Rows[grid.RowCount - 1].Cells[grid.ColumnCount - 1].Value);
            Assert.Contains("Total", File.ReadAllText(file));
            table.Dispose();
        }
    }
}
