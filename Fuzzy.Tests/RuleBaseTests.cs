/*
 * Drives the rule-base editor through the main window that the base class provides. Get and Call
 * reach private controls and handlers by reflection. Each test first builds a root with two
 * four-value criteria, so generating combinations yields 4 × 4 = 16 rules. The tests then check
 * paging, editing on a page, a save and reopen round trip, the inference type, the settings dialog
 * and the layout. Modal dialogs are answered by a Windows Forms Timer. Its ticks run on the UI
 * thread while the dialog's own loop waits, and each tick first checks that the expected form is
 * on top.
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
    /// The rule-base node's jobs (FuzzyBaseEditor), through Tree as the program runs it.
    /// </summary>
    public class RuleBaseTests : MainWindowTests
    {
        FuzzyBaseEditor Editor
        {
            // Looked up on every read, so it always gives the editor the window holds at that
            // moment.
            get { return Get<FuzzyBaseEditor>(tree, "inferenceNodeEditor"); }
        }

        /// <summary>
        /// Adds a rule-base root with two qualitative criteria of four values and an output scale
        /// of three values, then selects the root so that its editor shows.
        /// </summary>
        InferenceNode AddRuleBase()
        {
            // Selecting nodes in this view is what changes tree.EditedNode, which the steps below
            // read.
            TreeView view = Get<TreeView>(Get<GoalTreeEditor>(tree, "goalTreeEditor1"), "_TreeView");
            NodeTypeEditor chooser = Get<NodeTypeEditor>(tree, "nodeTypeEditor");
            Call(tree, "AddNode", tree, EventArgs.Empty);
            // AddNode leaves the new node's label in edit. EndEdit(false) commits it, and DoEvents
            // lets the window handle the resulting messages before the type chooser is clicked.
            view.SelectedNode.EndEdit(false);
            Application.DoEvents();
            Get<Button>(chooser, "buttonSugeno").PerformClick();
            InferenceNode root = (InferenceNode)tree.EditedNode;
            root.FuzzyScale = FuzzyScale.MakeUniformTriangularScale("out", 3);
            for (int i = 0; i < 2; i++)
            {
                // The root is selected again before each add, so both criteria go under it rather
                // than under the previous criterion.
                view.SelectedNode = view.Nodes[0];
                Call(tree, "AddNode", tree, EventArgs.Empty);
                view.SelectedNode.EndEdit(false);
                Application.DoEvents();
                Get<Button>(chooser, "buttonQalitativeCriteria").PerformClick();
                // Four values per criterion; combining both inputs gives the 16 rules the tests
                // expect.
                tree.EditedNode.FuzzyScale = FuzzyScale.MakeUniformTriangularScale("in" + i, 4);
            }
            view.SelectedNode = view.Nodes[0];
            Application.DoEvents();
            return root;
        }

        int RowsShown()
        {
            // Each shown row has one delete button, so counting those buttons counts the rows on
            // the current page.
            int rows = 0;
            foreach (Control c in Get<Panel>(Editor, "panel1").Controls)
                if (c.Name.StartsWith("btn_del_row_")) rows++;
            return rows;
        }

        [Fact]
        public void CombinationsArePagedAndEditedOnTheirPage()
        {
            InferenceNode root = AddRuleBase();
            Call(tree, "CreateBaseWithCombinations", tree, EventArgs.Empty);
            // The pager reads "1 / 2", and page 2 later shows 6 rows, so a page holds 10 rules: 16
            // = 10 + 6.
            Assert.Equal(16, root.BaseRules.RulesCount);
            Assert.Equal("1 / 2", Get<TextBox>(Editor, "tb_page").Text);

            Get<Button>(Editor, "btn_next").PerformClick();
            Assert.Equal("2 / 2", Get<TextBox>(Editor, "tb_page").Text);
            Assert.Equal(6, RowsShown());

            // The output of rule 11, the first row of page 2, chosen as a user chooses it.
            FuzzyScaleComboBox combo = (FuzzyScaleComboBox)Get<Panel>(Editor, "panel1").Controls["fscb_11_3"];
            // Control names carry the rule number and column. Rule 11 is Rules[10], because the
            // numbers start at 1, and column 3 is the output.
            combo.SelectedFuzzyNumber = root.FuzzyScale.Values[2].Number;
            Call(Editor, "selectedIndexChanged", combo, EventArgs.Empty);
            Assert.Equal(root.FuzzyScale.Values[2].Number, root.BaseRules.Rules[10].OutputVariable);

            // The output scale edited (and kept) on page 2: the rows still show page 2's rules.
            Timer ok = new Timer();
            // The timer closes the FuzzyVariableEditor with OK once it has opened. Ticks that find
            // another form on top do nothing.
            ok.Interval = 200;
            ok.Tick += delegate
            {
                Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                if (top is FuzzyVariableEditor) top.DialogResult = DialogResult.OK;
            };
            ok.Start();
            // edit_scale shows the dialog modally, so it returns only after the timer has closed
            // it. The timer is stopped at once so it cannot act on later forms.
            Call(Editor, "edit_scale", Get<Panel>(Editor, "panel1").Controls["btn_edit_col_3"], EventArgs.Empty);
            ok.Stop();
            // Fetched again by name, so the check reads whichever control now holds rule 11's
            // output after the edit.
            combo = (FuzzyScaleComboBox)Get<Panel>(Editor, "panel1").Controls["fscb_11_3"];
            Assert.Equal(root.FuzzyScale.Values[2].Number, combo.SelectedFuzzyNumber);
            Assert.Equal(root.FuzzyScale.Values[2].Number, root.BaseRules.Rules[10].OutputVariable);
        }

        [Fact]
        public void SavedRuleBaseOpensAgainAfterARuleIsDeleted()
        {
            InferenceNode root = AddRuleBase();
            Call(tree, "CreateBaseWithCombinations", tree, EventArgs.Empty);
            // A non-default output on rule 1 gives the reopened base something to be checked
            // against.
            root.BaseRules.Rules[0].OutputVariable = root.FuzzyScale.Values[1].Number;
            string file = Path.Combine(dir, "r.RuleBase");
            // Queued as the name the save dialog is to give; the open below queues the same name
            // again.
            files.Enqueue(file);
            Call(tree, "SaveBaseToFile", tree, EventArgs.Empty);

            Get<Panel>(Editor, "panel1").Controls["btn_del_row_1"].Select();
            ((Button)Get<Panel>(Editor, "panel1").Controls["btn_del_row_1"]).PerformClick();
            // Deleting row 1 leaves 15 of the 16 rules, which differs from the saved file.
            Assert.Equal(15, root.BaseRules.RulesCount);

            files.Enqueue(file);
            Call(tree, "OpenBaseFromFile", tree, EventArgs.Empty);
            // Opening restores all 16 saved rules, including rule 1's output. The editor is back
            // on page 1 with its 10 rows.
            Assert.Equal(16, root.BaseRules.RulesCount);
            Assert.Equal(root.FuzzyScale.Values[1].Number, root.BaseRules.Rules[0].OutputVariable);
            Assert.Equal(10, RowsShown());
        }

        [Fact]
        public void RuleOutputsGiveTheMamdaniAndSugenoResult()
        {
            InferenceNode root = AddRuleBase();
            Call(tree, "CreateBaseWithCombinations", tree, EventArgs.Empty);
            foreach (FuzzyRule rule in root.BaseRules.Rules)
                rule.OutputVariable = root.FuzzyScale.Values[2].Number;
            // The rules were changed in code, not through the editor, so the window is told to
            // re-evaluate by hand.
            tree.ValueChanged();
            // Every rule gives the top of three values, so the centre lies in the upper part of
            // the scale under Mamdani.
            Assert.True(root.GetValue().Centre() > 0.6, "all rules say the top value");

            // Index 1 is expected to select Sugeno; the same all-top rules must again give a high
            // centre.
            Get<ComboBox>(Editor, "comboBoxInferenceType").SelectedIndex = 1;
            Assert.Equal(FuzzyInferenceType.Sugeno, root.inferenceType);
            Assert.True(root.GetValue().Centre() > 0.6);
        }

        [Fact]
        public void SettingsDialogSetsTheAndMethodAndTheElseValue()
        {
            InferenceNode root = AddRuleBase();
            Timer answer = new Timer();
            answer.Interval = 200;
            answer.Tick += delegate
            {
                Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                // The tick does nothing until the settings dialog is the newest open form.
                if (!(top is FuzzyBaseEditorSettings)) return;
                // Index 1 of the AND methods is expected to be Product, and the else value is set
                // to the bottom value of the output scale.
                Get<ComboBox>(top, "comboAndMethod").SelectedIndex = 1;
                Get<FuzzyScaleComboBox>(top, "fuzzyComboElseValue").SelectedFuzzyNumber = root.FuzzyScale.Values[0].Number;
                Get<Button>(top, "buttonOK").PerformClick();
            };
            answer.Start();
            Call(tree, "fuzzyExpertSystemSettingsToolStripMenuItem_Click", tree, EventArgs.Empty);
            answer.Stop();
            answer.Dispose();

            Assert.Equal(InferenceAlghorithm.AndMethods.Product, root.AndMethod);
            Assert.Equal(root.FuzzyScale.Values[0].Number, root.BaseRules.ElseValue);
            // The else value is also shown by name in the editor's own text box.
            Assert.Equal(root.FuzzyScale.Values[0].Name, Get<TextBox>(Editor, "textBoxElseValue").Text);
        }

        [Fact]
        public void ButtonsAndPagingFitBesideTheOutputInTheDefaultWindow()
        {
            AddRuleBase();
            // Each listed control's right edge must lie within the group box's client width at the
            // window's default size.
            GroupBox rules = Get<GroupBox>(Editor, "groupBox1");
            foreach (string name in new[] { "btn_new_base", "buttonShowDetails", "btn_last", "cb_lines_per_page" })
                Assert.True(Get<Control>(Editor, name).Right <= rules.ClientSize.Width, name + " is cut off");
        }
    }
}
