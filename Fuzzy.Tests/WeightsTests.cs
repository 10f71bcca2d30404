/*
 * Drives the weight and fuzzy-measure commands through the main window. Each test builds an
 * aggregation root with quantitative criteria using the node-type chooser. It then uses repair
 * buttons, Node menu handlers called by reflection, dialogs answered by a timer, or a save and
 * reopen round trip with queued file names. Every test checks both the node's weights or measure
 * and the evaluation the window shows.
 */
using System;
using System.IO;
using System.Windows.Forms;
using FuzzyComponents;
using FuzzyMath;
using FuzzyMath.Choquet;
using Xunit;

namespace Fuzzy.Tests
{
    /// <summary>
    /// The weights and fuzzy measure jobs (Node menu, node editors), through Tree as the program runs it.
    /// </summary>
    public class WeightsTests : MainWindowTests
    {
        TreeView Nodes
        {
            // The goal tree editor's view; its selection decides which node tree.EditedNode gives.
            get { return Get<TreeView>(Get<GoalTreeEditor>(tree, "goalTreeEditor1"), "_TreeView"); }
        }

        /// <summary>
        /// Adds a node of the type the chooser's button gives, under parent (the root when null), and
        /// for criteria sets the value; then selects the parent again.
        /// </summary>
        GoalTreeNode Add(GoalTreeNode parent, string button, double value)
        {
            // AddNode leaves the new label in edit. It is committed and the messages are handled
            // before the type button is clicked, after which EditedNode is the new node.
            Call(tree, "AddNode", tree, EventArgs.Empty);
            Nodes.SelectedNode.EndEdit(false);
            Application.DoEvents();
            Get<Button>(Get<FuzzyMath.NodeTypeEditor>(tree, "nodeTypeEditor"), button).PerformClick();
            GoalTreeNode node = tree.EditedNode;
            if (node is CriteriaNode) ((CriteriaNode)node).Value = new FuzzyNumber(value);
            if (parent != null) Select(parent);
            return node;
        }

        void Select(GoalTreeNode node)
        {
            // Moves to the selected node's parent, or stays on the node when it has none. Each
            // criterion is added under the root, so this lands on the root, which the assertion
            // confirms.
            Nodes.SelectedNode = Nodes.SelectedNode.Parent ?? Nodes.SelectedNode;
            Application.DoEvents();
            Assert.Same(node, tree.EditedNode);
        }

        GoalTreeNode Aggregation(string button, params double[] values)
        {
            // The root is added without reselecting, so the criteria that follow go under it, in
            // the order given.
            GoalTreeNode root = Add(null, button, 0);
            foreach (double v in values) Add(root, "buttonQuantitativeCriteria", v);
            return root;
        }

        static void Click(Control button)
        {
            // The protected OnClick raises Click even when the button is not shown on screen.
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(button, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// The repair button of a shown editor, which sits at the editor's bottom edge, below the weights.
        /// </summary>
        static Control RepairButton(Control editor, string weightsEditor)
        {
            // The first match at any depth inside the editor.
            Control weights = editor.Controls.Find(weightsEditor, true)[0];
            Control button = weights.Controls["buttonRepair"];
            Assert.True(button.Visible);
            // The button's bottom must sit 2 pixels above the weights editor's client height.
            Assert.True(button.Bottom == weights.ClientSize.Height - 2, "the repair button is not at the editor's bottom edge");
            return button;
        }

        [Fact]
        public void WeightedAverageRepairButtonCreatesUniformWeights()
        {
            WeightedAverageNode root = (WeightedAverageNode)Aggregation("buttonWeightedAverage", 0.2, 0.8);

            Click(RepairButton(Get<Control>(tree, "weightedAverageNodeEditor"), "fuzzyWeightsEditor1"));

            // Two uniform weights of 0.5 give 0.5·0.2 + 0.5·0.8 = 0.5, which the window shows as
            // its centre of gravity.
            Assert.Equal(0.5, root.Weights.Weights[0].GetLinearFuzzyNumber().Kernel.Min, 6);
            Assert.Equal("0.5", Get<Label>(tree, "labelCenterOfGravity").Text.Replace(',', '.'));
        }

        [Fact]
        public void WeightsSavedAsCrispWeightsOpenAgain()
        {
            OWANode root = (OWANode)Aggregation("buttonOWA", 0.2, 0.8);
            // Ranked weights 0.75 and 0.25; OWASelected lets the window pick up the node's new
            // weights.
            root.Weights = new FuzzyWeights(new System.Collections.Generic.List<FuzzyNumber> { new FuzzyNumber(0.75), new FuzzyNumber(0.25) });
            Call(tree, "OWASelected");
            string file = Path.Combine(dir, "w.CrispWeights");
            files.Enqueue(file);
            Call(tree, "SaveWeightsToFile", tree, EventArgs.Empty);

            // Uniform weights overwrite the saved ones, so the values checked next can only come
            // from the file.
            Call(tree, "CreateUniformWeights", tree, EventArgs.Empty);
            files.Enqueue(file);
            Call(tree, "OpenWeightsFromFile", tree, EventArgs.Empty);

            Assert.Equal(0.75, root.Weights.Weights[0].GetLinearFuzzyNumber().Kernel.Min, 3);
            // OWA puts the larger value first: 0.75·0.8 + 0.25·0.2 = 0.6 + 0.05 = 0.65.
            Assert.Equal(0.65, root.GetValue().Centre(), 3);
        }

        [Fact]
        public void SupportAndKernelDialogChangesTheShownEvaluation()
        {
            WeightedAverageNode root = (WeightedAverageNode)Aggregation("buttonWeightedAverage", 0.2, 0.8);
            Call(tree, "CreateUniformWeights", tree, EventArgs.Empty);
            // The support text is taken while the weights are still crisp.
            string crisp = Get<Label>(tree, "labelSupport").Text;
            Timer ok = new Timer();
            ok.Interval = 100;
            // Presses OK in the WeightsDesignDialog through its handler, accepting the dialog's
            // defaults.
            ok.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f is WeightsDesignDialog) { Call(f, "buttonOK_Click", f, EventArgs.Empty); break; }
            };
            ok.Start();

            Call(tree, "EditWeightsSupportAndKernel", tree, EventArgs.Empty);
            ok.Stop();

            // After the dialog the first weight's support has a width greater than zero, so the
            // shown support text changes too.
            Assert.True(root.Weights.Weights[0].Support.Max > root.Weights.Weights[0].Support.Min);
            Assert.NotEqual(crisp, Get<Label>(tree, "labelSupport").Text);
        }

        [Fact]
        public void WeightedOWAUniformFixedAndOrderWeightsAreEvaluated()
        {
            WeightedOWANode root = (WeightedOWANode)Aggregation("buttonWeightedOWA", 0.2, 0.6);
            Control editor = Get<Control>(tree, "weightedOWANodeEditor");

            // Repairs the fixed weights; the tab then switches to the order weights, so
            // CreateUniformWeights is expected to act on those.
            Click(RepairButton(editor, "crispWeightsEditorFixed"));
            ((TabControl)editor.Controls.Find("tabControl1", true)[0]).SelectedIndex = 1;
            Call(tree, "CreateUniformWeights", tree, EventArgs.Empty);

            Assert.True(root.FixedWeights.AreNormalized() && root.OrderWeights.AreNormalized());
            // Both sets are uniform, so the result is 0.5·0.2 + 0.5·0.6 = 0.4.
            Assert.Equal(0.4, root.GetValue().Centre(), 3);
        }

        [Fact]
        public void FuzzyMeasureSavedAndOpenedAgain()
        {
            ChoquetNode root = (ChoquetNode)Aggregation("buttonChoquet", 0.2, 0.8);
            // Each single criterion gets 0.5 and the pair gets 1. The Choquet integral of 0.2 and
            // 0.8 is then 0.2·1 + (0.8 − 0.2)·0.5 = 0.5.
            root.Measure = FuzzyMeasure.CreateFromFunction(2, s => new FuzzyNumber(s.Count == 2 ? 1 : 0.5));
            Call(tree, "ChoquetIntegralSelected");
            string file = Path.Combine(dir, "m.FuzzyMeasure");
            files.Enqueue(file);
            Call(tree, "SaveMeasureToFile", tree, EventArgs.Empty);

            // With singletons at 0 the result would be 0.2, so a result of 0.5 after opening shows
            // the file's measure came back.
            root.Measure = FuzzyMeasure.CreateFromFunction(2, s => new FuzzyNumber(s.Count == 2 ? 1 : 0));
            Call(tree, "ChoquetIntegralSelected");
            files.Enqueue(file);
            Call(tree, "OpenMeasureFromFile", tree, EventArgs.Empty);

            Assert.Equal(0.5, root.GetValue().Centre(), 3);
            Assert.Equal("0.5", Get<Label>(tree, "labelCenterOfGravity").Text.Replace(',', '.'));
        }
    }
}
