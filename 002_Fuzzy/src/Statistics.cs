/*
 * Dialog that, once ComputeStatistics is called with an alternatives list, walks the list's goal
 * tree once, counts the nodes by type and lists these counts together with the number of
 * alternatives. Each count becomes one row through AddItem, and indented names mark subcounts of
 * the row above.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FuzzyMath;

namespace Fuzzy
{
    /// <summary>
    /// Shows the counts of the project's nodes, criteria, rules and alternatives.
    /// </summary>
    public class Statistics : Form
    {
        private ListView listViewStatistics;
        private ColumnHeader columnItem;
        private ColumnHeader columnCount;
        private Button buttonOK;

        public Statistics()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Counts the goal tree's nodes by kind and the alternatives of the list, and shows them.
        /// </summary>
        public void ComputeStatistics(AlternativesList List)
        {
            int qualitative = 0, quantitative = 0, weightedAverage = 0, owa = 0, weightedOwa = 0;
            int choquet = 0, ruleBases = 0, rules = 0, links = 0, unknown = 0, nodes = 0;
            // Without a tree every node count stays 0, but the alternatives count is still read
            // from the list.
            if (List.Tree != null)
            {
                foreach (GoalTreeNode node in List.Tree.GetAllNodesList())
                {
                    nodes++;
                    // The type tests run in order and the first match wins, so a node whose class
                    // derives from an earlier tested class is counted under that earlier one;
                    // anything unmatched counts as unknown.
                    if (node is CriteriaNode)
                    {
                        if (((CriteriaNode)node).Type == CriteriaType.Qualitative) qualitative++;
                        else quantitative++;
                    }
                    else if (node is WeightedAverageNode) weightedAverage++;
                    else if (node is OWANode) owa++;
                    else if (node is WeightedOWANode) weightedOwa++;
                    else if (node is ChoquetNode) choquet++;
                    else if (node is InferenceNode)
                    {
                        ruleBases++;
                        // Rules are summed over all rule base nodes; e.g. two bases with 3 and 5
                        // rules give 8.
                        rules += ((InferenceNode)node).BaseRules.RulesCount;
                    }
                    else if (node is LinkNode) links++;
                    else unknown++;
                }
            }

            listViewStatistics.Items.Clear();
            AddItem("Nodes", nodes);
            // The criteria row is the sum of both criterion types, e.g. 4 qualitative and 2
            // quantitative show 6.
            AddItem("Criteria", qualitative + quantitative);
            AddItem("    qualitative", qualitative);
            AddItem("    quantitative", quantitative);
            AddItem("Weighted average nodes", weightedAverage);
            AddItem("OWA nodes", owa);
            AddItem("Weighted OWA nodes", weightedOwa);
            AddItem("Fuzzy measure (Choquet) nodes", choquet);
            AddItem("Rule base nodes", ruleBases);
            AddItem("    rules", rules);
            AddItem("Link nodes", links);
            AddItem("Nodes of unknown type", unknown);
            AddItem("Alternatives", List.Alternatives.Count);
        }

        private void AddItem(string Name, int Count)
        {
            listViewStatistics.Items.Add(new ListViewItem(new string[] { Name, Count.ToString() }));
        }

        private void InitializeComponent()
        {
            this.listViewStatistics = new ListView();
            this.columnItem = new ColumnHeader();
            this.columnCount = new ColumnHeader();
            this.buttonOK = new Button();
            this.SuspendLayout();
            // 
            // listViewStatistics
            // 
            this.listViewStatistics.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.columnItem.Text = "Item";
            this.columnItem.Width = 220;
            this.columnCount.Text = "Count";
            this.columnCount.TextAlign = HorizontalAlignment.Right;
            this.columnCount.Width = 70;
            this.listViewStatistics.Columns.AddRange(new ColumnHeader[] { this.columnItem, this.columnCount });
            this.listViewStatistics.FullRowSelect = true;
            this.listViewStatistics.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listViewStatistics.Location = new Point(12, 12);
            this.listViewStatistics.Size = new Size(310, 290);
            this.listViewStatistics.TabIndex = 0;
            this.listViewStatistics.View = View.Details;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(247, 310);
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            // 
            // Statistics
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new Size(334, 345);
            this.Controls.Add(this.listViewStatistics);
            this.Controls.Add(this.buttonOK);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Project statistics";
            this.ResumeLayout(false);
        }
    }
}
