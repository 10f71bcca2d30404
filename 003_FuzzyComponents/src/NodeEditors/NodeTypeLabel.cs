using System;
using System.Windows.Forms;
using FuzzyMath;

namespace FuzzyComponents.NodeEditors
{
    /// <summary>
    /// Label showing the type of the selected goal tree node.
    /// </summary>
    public class NodeTypeLabel : Label
    {
        public NodeTypeLabel()
        {
            this.AutoSize = true;
            this.Text = "";
        }

        /// <summary>
        /// Shows the type of the specified node.
        /// </summary>
        /// <param name="Node">The node.</param>
        public void ShowNodeType(GoalTreeNode Node)
        {
            string type = "";
            if (Node is CriteriaNode)
            {
                if (((CriteriaNode)Node).Type == CriteriaType.Quantitative) type = "Quantitative criterion";
                else type = "Qualitative criterion";
            }
            else if (Node is WeightedAverageNode) type = "Weighted average";
            else if (Node is OWANode) type = "OWA";
            else if (Node is WeightedOWANode) type = "Weighted OWA";
            else if (Node is ChoquetNode) type = "Choquet integral";
            else if (Node is InferenceNode) type = "Rule base";
            else if (Node is LinkNode) type = "Link";
            else if (Node is UnknownNode) type = "Type not chosen";
            if (type == "")
            {
                ClearNodeType();
            }
            else
            {
                this.Text = "Node type: " + type;
            }
        }

        /// <summary>
        /// Shows no node type.
        /// </summary>
        public void ClearNodeType()
        {
            this.Text = "";
        }
    }
}
