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
            get { return Get<FuzzyBaseEditor>(tree, "inferenceNodeEditor"); }
        }

        /// <summary>
        /// Adds a rule-base root with two qualitative criteria of four values and an output scale
        /// of three values, then selects the root so that its editor shows.
        /// </summary>
        InferenceNode AddRuleBase()
        {
            TreeView view = Get<TreeView>(Get<GoalTreeEditor>(tree, "goalTreeEditor1"), "_TreeView");
            NodeTypeEditor chooser = Get<NodeTypeEditor>(tree, "nodeTypeEditor");
            Call(tree, "AddNode", tree, EventArgs.Empty);
            view.SelectedNode.EndEdit(false);
            Application.DoEvents();
            Get<Button>(chooser, "buttonSugeno").PerformClick();
            InferenceNode root = (InferenceNode)tree.EditedNode;
            root.FuzzyScale = FuzzyScale.MakeUniformTriangularScale("out", 3);
            for (int i = 0; i < 2; i++)
            {
                view.SelectedNode = view.Nodes[0];
                Call(tree, "AddNode", tree, EventArgs.Empty);
                view.SelectedNode.EndEdit(false);
                Application.DoEvents();
                Get<Button>(chooser, "buttonQalitativeCriteria").PerformClick();
                tree.EditedNode.FuzzyScale = FuzzyScale.MakeUniformTriangularScale("in" + i, 4);
            }
            view.SelectedNode = view.Nodes[0];
            Application.DoEvents();
            return root;
        }

        int RowsShown()
        {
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
            Assert.Equal(16, root.BaseRules.RulesCount);
            Assert.Equal("1 / 2", Get<TextBox>(Editor, "tb_page").Text);

            Get<Button>(Editor, "btn_next").PerformClick();
            Assert.Equal("2 / 2", Get<TextBox>(Editor, "tb_page").Text);
            Assert.Equal(6, RowsShown());

            // The output of rule 11, the first row of page 2, chosen as a user chooses it.
            FuzzyScaleComboBox combo = (FuzzyScaleComboBox)Get<Panel>(Editor, "panel1").Controls["fscb_11_3"];
            combo.SelectedFuzzyNumber = root.FuzzyScale.Values[2].Number;
            Call(Editor, "selectedIndexChanged", combo, EventArgs.Empty);
            Assert.Equal(root.FuzzyScale.Values[2].Number, root.BaseRules.Rules[10].OutputVariable);
        }

        [Fact]
        public void SavedRuleBaseOpensAgainAfterARuleIsDeleted()
        {
            InferenceNode root = AddRuleBase();
            Call(tree, "CreateBaseWithCombinations", tree, EventArgs.Empty);
            root.BaseRules.Rules[0].OutputVariable = root.FuzzyScale.Values[1].Number;
            string file = Path.Combine(dir, "r.RuleBase");
            files.Enqueue(file);
            Call(tree, "SaveBaseToFile", tree, EventArgs.Empty);

            Get<Panel>(Editor, "panel1").Controls["btn_del_row_1"].Select();
            ((Button)Get<Panel>(Editor, "panel1").Controls["btn_del_row_1"]).PerformClick();
            Assert.Equal(15, root.BaseRules.RulesCount);

            files.Enqueue(file);
            Call(tree, "OpenBaseFromFile", tree, EventArgs.Empty);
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
            tree.ValueChanged();
            Assert.True(root.GetValue().Centre() > 0.6, "all rules say the top value");

            Get<ComboBox>(Editor, "comboBoxInferenceType").SelectedIndex = 1;
            Assert.Equal(FuzzyInferenceType.Sugeno, root.inferenceType);
            Assert.True(root.GetValue().Centre() > 0.6);
        }
    }
}
