/*
 * Charts a goal node's value labelled "Result", then each child node's value under its own name,
 * in child order.
 */
using System.Windows.Forms;

using FuzzyMath;

namespace FuzzyComponents
{
    public partial class InputsAndResult : System.Windows.Forms.Form
    {
        public InputsAndResult()
        {
            InitializeComponent();
        }

        public void LoadNode(GoalTreeNode Node)
        {
            fuzzyPanel1.AddObject(Node.GetValue(), "Result");

            foreach (GoalTreeNode gtn in Node.ChildNodes)
                fuzzyPanel1.AddObject(gtn.GetValue(), gtn.Name);
        }
    }
}
