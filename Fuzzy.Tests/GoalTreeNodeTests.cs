/*
 * Drives the goal-tree part of the main window as a user would, calling its handlers by reflection
 * and reading its private controls. Nodes are found by the TreeView node whose Tag holds them,
 * named through the tree's label edit box and typed with a button of the node-type chooser. Each
 * step therefore relies on the one before leaving the right node selected. Timers started before a
 * handler call check, answer and close the dialogs that call opens.
 */
using System;
using System.Windows.Forms;
using FuzzyComponents;
using FuzzyMath;
using Xunit;

namespace Fuzzy.Tests
{
    /// <summary>
    /// The goal tree's node jobs (Edit and Node menus, the node editors and the evaluation box),
    /// through Tree as the program runs it.
    /// </summary>
    public class GoalTreeNodeTests : MainWindowTests
    {
        GoalTreeEditor Editor
        {
            get { return Get<GoalTreeEditor>(tree, "goalTreeEditor1"); }
        }

        TreeView View
        {
            get { return Get<TreeView>(Editor, "_TreeView"); }
        }

        /// <summary>
        /// Adds a node under the selected one with the Node menu, types its name in the tree as a
        /// user does and clicks a type in the chooser.
        /// </summary>
        GoalTreeNode AddNode(string name, string typeButton)
        {
            // The chooser replaces the new node with one of the chosen type. That is why the
            // result is read from EditedNode and not kept from an earlier step.
            Call(tree, "AddNode", tree, EventArgs.Empty);
            TypeLabel(name);
            Get<Button>(Get<NodeTypeEditor>(tree, "nodeTypeEditor"), typeButton).PerformClick();
            Application.DoEvents();
            return tree.EditedNode;
        }

        /// <summary>
        /// Types text into the label edit box of the tree and ends the edit with Enter.
        /// </summary>
        void TypeLabel(string text)
        {
            // Pumps messages so the edit box is shown, then writes into every visible TextBox the
            // TreeView holds.
            Application.DoEvents();
            foreach (Control c in View.Controls)
                if (c is TextBox && c.Visible) c.Text = text;
            // false keeps the edit instead of cancelling it, so the typed text becomes the name
            // once pending events run.
            View.SelectedNode.EndEdit(false);
            Application.DoEvents();
        }

        void Select(GoalTreeNode node)
        {
            View.SelectedNode = Find(View.Nodes, node);
            Application.DoEvents();
        }

        static TreeNode Find(TreeNodeCollection nodes, GoalTreeNode node)
        {
            // Depth-first search matching Tag by reference. It returns the first hit, or null when
            // no tree node holds the goal node.
            foreach (TreeNode n in nodes)
            {
                if (n.Tag == node) return n;
                TreeNode found = Find(n.Nodes, node);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// Runs the handler; a timer reads the dialog it opens with look and closes it.
        /// </summary>
        T Dialog<T>(string handler, Action<T> look) where T : Form
        {
            Exception error = null;
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f is T && f.Visible)
                    {
                        t.Stop();
                        // A failing assertion is kept and rethrown after the handler returns, so
                        // it fails the test instead of escaping the message loop.
                        try { look((T)f); } catch (Exception e) { error = e; }
                        f.Close();
                        return;
                    }
            };
            t.Start();
            Call(tree, handler, tree, EventArgs.Empty);
            // Stops the timer even when no dialog of type T appeared, so it cannot act on a later
            // step's window.
            t.Stop();
            if (error != null) throw error;
            return null;
        }

        /// <summary>
        /// Answers the next message box with Yes; the base's timer, which closes it, waits.
        /// </summary>
        void AnswerYes(string handler)
        {
            Timer t = new Timer();
            t.Interval = 20;
            t.Tick += delegate
            {
                Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                // Waits until a message box is on top. The & of a mnemonic is stripped before the
                // button text is compared with Yes.
                if (top.GetType().Name != "MessageBoxForm") return;
                t.Stop();
                foreach (Control c in top.Controls)
                    if (c is Button && c.Text.Replace("&", "") == "Yes") { top.DialogResult = DialogResult.Yes; top.Close(); }
            };
            // Stops the base's timer so it cannot close the box unanswered, and restarts it after
            // the handler returns.
            Timer closing = (Timer)typeof(MainWindowTests).GetField("timer", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(this);
            closing.Stop();
            t.Start();
            Call(tree, handler, tree, EventArgs.Empty);
            t.Stop();
            closing.Start();
        }

        /// <summary>
        /// A weighted-average root "Goal" with the quantitative criterion "Price" under it.
        /// </summary>
        CriteriaNode GoalWithPrice()
        {
            AddNode("Goal", "buttonWeightedAverage");
            // Added under Goal, which the previous AddNode left selected.
            CriteriaNode price = (CriteriaNode)AddNode("Price", "buttonQuantitativeCriteria");
            price.Value = new FuzzyNumber(0.25);
            tree.ValueChanged();
            return price;
        }

        [Fact]
        public void CopiedCriterionIsPastedAsALink()
        {
            CriteriaNode price = GoalWithPrice();
            // Root now has Price at index 0 and Sub at 1, so the first paste lands at index 2.
            GoalTreeNode root = Editor.EditedTree.Root, sub = AddNodeUnder(root, "Sub", "buttonOWA");
            Select(price);
            Call(tree, "Copy", tree, EventArgs.Empty);
            Select(root);
            Call(tree, "Paste", tree, EventArgs.Empty);
            // The paste inserts a LinkNode to the same Price object, not a copy of it.
            Assert.Same(price, ((LinkNode)root.ChildNodes[2]).LinkedNode);

            Select(sub);
            Call(tree, "Paste", tree, EventArgs.Empty);
            Assert.Same(price, ((LinkNode)sub.ChildNodes[0]).LinkedNode);
        }

        GoalTreeNode AddNodeUnder(GoalTreeNode parent, string name, string typeButton)
        {
            Select(parent);
            return AddNode(name, typeButton);
        }

        [Fact]
        public void NodeIsAddedRenamedRetypedAndDeleted()
        {
            CriteriaNode price = GoalWithPrice();
            Call(tree, "RenameNode", tree, EventArgs.Empty);
            TypeLabel("Cost");
            Assert.Equal("Cost", price.Name);

            Call(tree, "ChangeNodeType", tree, EventArgs.Empty);
            Get<Button>(Get<NodeTypeEditor>(tree, "nodeTypeEditor"), "buttonQalitativeCriteria").PerformClick();
            Application.DoEvents();
            // Retyping replaces the node, so it is read back from the root; the name is expected
            // to carry over.
            CriteriaNode cost = (CriteriaNode)Editor.EditedTree.Root.ChildNodes[0];
            Assert.Equal(CriteriaType.Qualitative, cost.Type);
            Assert.Equal("Cost", cost.Name);

            AnswerYes("DeleteNode");
            Assert.Empty(Editor.EditedTree.Root.ChildNodes);
        }

        [Fact]
        public void NameTypedWhileTheTypeIsChosenIsKept()
        {
            // Under Mono the name is written back when the edit box loses focus, after the
            // chooser has replaced the new node.
            AddNode("Goal", "buttonWeightedAverage");
            // The name is typed but EndEdit is never called before the chooser is clicked.
            Call(tree, "AddNode", tree, EventArgs.Empty);
            Application.DoEvents();
            foreach (Control c in View.Controls)
                if (c is TextBox && c.Visible) c.Text = "Price";
            Get<Button>(Get<NodeTypeEditor>(tree, "nodeTypeEditor"), "buttonQuantitativeCriteria").PerformClick();
            Application.DoEvents();
            Assert.Equal("Price", Editor.EditedTree.Root.ChildNodes[0].Name);
        }

        [Fact]
        public void SelectedNodeBecomesTheRootAndLinkIsReplacedByTheCriterion()
        {
            CriteriaNode price = GoalWithPrice();
            GoalTreeNode goal = Editor.EditedTree.Root, sub = AddNodeUnder(goal, "Sub", "buttonWeightedAverage");
            LinkNode link = (LinkNode)AddNode("Link", "buttonLink");
            link.LinkedNode = price;

            // Swaps link and criterion: Price takes the link's place under Sub, and the link,
            // still pointing at Price, takes Price's place under Goal.
            Call(tree, "ReplaceLinkWithTheLinedNode", tree, EventArgs.Empty);
            Assert.Same(price, sub.ChildNodes[0]);
            Assert.Same(link, goal.ChildNodes[0]);
            Assert.Same(price, link.LinkedNode);

            Select(sub);
            Call(tree, "MakeNodeToBeRoot", tree, EventArgs.Empty);
            Assert.Same(sub, Editor.EditedTree.Root);
            // The old root becomes the new root's second child, after Price.
            Assert.Same(goal, sub.ChildNodes[1]);
            Assert.Equal(2, View.Nodes[0].Nodes.Count);
        }

        [Fact]
        public void LinkNodeShowsItsEditorTypeAndTheLinkedValue()
        {
            GoalWithPrice();
            Select(Editor.EditedTree.Root);
            LinkNode link = (LinkNode)AddNode("Link", "buttonLink");
            Assert.True(Get<Control>(tree, "linkNodeEditor").Visible);
            ComboBox combo = (ComboBox)Get<Control>(tree, "linkNodeEditor").Controls["comboBoxLinkedNode"];
            // Picks the last entry, expected to be Price, so the link gives 0.25.
            combo.SelectedIndex = combo.Items.Count - 1;
            Assert.Equal(0.25, link.GetValue().Centre(), 3);
            Assert.Equal("Node type: Link", Get<Label>(tree, "nodeTypeLabel1").Text);
        }

        [Fact]
        public void ValueInputsAndLinguisticDetailsAreShownForTheSelectedNode()
        {
            CriteriaNode price = GoalWithPrice();
            GoalTreeNode goal = Editor.EditedTree.Root;
            price.FuzzyScale = FuzzyScale.MakeUniformTriangularScale("s", 3);
            // Moving away and back makes the editor reload Price with the scale set above.
            Select(goal);
            Select(price);

            // A crisp value has both support ends at 0.25, shown with the current culture's
            // decimal separator.
            Assert.Equal("(0.25, 0.25)".Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), Get<Label>(tree, "labelSupport").Text);
            Assert.Equal(price.GetLanguageValue(), Get<Label>(tree, "labelLinguisticValue").Text);
            Assert.NotEqual("", price.GetLanguageValue());

            Dialog<FuzzyNumberEditor>("OpenValueInEditor", f => Assert.Equal(0.25, f.EditedNumber.GetLinearFuzzyNumber().Kernel.Min, 3));
            Dialog<LinguisticApproximationDetailsForm>("ShowLinguisticApproximationDetails", f =>
                Assert.Equal(price.GetLanguageValue(), Get<ListView>(f, "listViewDetails").Items[0].Text));
            Select(goal);
            Dialog<InputsAndResult>("ShowInputsAndResult", f =>
                Assert.Equal(new[] { "Result", "Price" }, Get<FuzzyPanel>(f, "fuzzyPanel1").items.ConvertAll(i => i.Name).ToArray()));
        }
    }
}
