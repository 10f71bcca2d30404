using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FuzzyMath;

namespace FuzzyComponents
{
    /// <summary>
    /// Editor of a link node: chooses the criterion the link points to.
    /// </summary>
    [System.ComponentModel.DefaultEvent("LinkChanged")]
    public partial class LinkNodeEditor : UserControl
    {
        public LinkNode EditedNode;
        /// <summary>
        /// Occurs when the user has changed the linked node.
        /// </summary>
        public event EventHandler LinkChanged;

        /// <summary>
        /// The criteria offered in the combo box, in the order of its items.
        /// </summary>
        private List<CriteriaNode> criteria = new List<CriteriaNode>();
        /// <summary>
        /// False while the combo box is filled, so loading raises no LinkChanged.
        /// </summary>
        private bool userChange = false;

        public LinkNodeEditor()
        {
            InitializeComponent();
        }

        public void LoadLinkNode(LinkNode Node)
        {
            EditedNode = Node;
            userChange = false;
            comboBoxLinkedNode.Items.Clear();
            criteria.Clear();
            if (Node.GoalTree != null)
            {
                criteria = Node.GoalTree.GetAllCriterias();
            }
            GoalTreeNode linked = Node.LinkedNode;
            foreach (CriteriaNode c in criteria)
            {
                comboBoxLinkedNode.Items.Add(c.Name);
                if (c == linked)
                {
                    comboBoxLinkedNode.SelectedIndex = comboBoxLinkedNode.Items.Count - 1;
                }
            }
            userChange = true;
        }

        private void comboBoxLinkedNode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!userChange || EditedNode == null || comboBoxLinkedNode.SelectedIndex < 0) return;
            EditedNode.LinkedNode = criteria[comboBoxLinkedNode.SelectedIndex];
            if (LinkChanged != null) LinkChanged(this, EventArgs.Empty);
        }
    }
}
