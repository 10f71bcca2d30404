using System;
using System.Windows.Forms;
using FuzzyMath;

namespace FuzzyComponents
{
    /// <summary>
    /// Editor of an OWA node: fuzzy weights of the ordered values and the values of the subnodes.
    /// </summary>
    [System.ComponentModel.DefaultEvent("WeightsChanged")]
    public partial class OWANodeEditor : UserControl
    {
        public FuzzyMath.OWANode EditedNode;
        /// <summary>
        /// Occurs when the weights have been changed.
        /// </summary>
        public event EventHandler WeightsChanged;

        /// <summary>
        /// Occurs when the user has edited fuzzy panel style.
        /// </summary>
        public event EventHandler StyleEdited;

        /// <summary>
        /// Specifies the style of the panel for displaying fuzzy weights
        /// </summary>
        public FuzzyPanelStyles WeightsPanelStyle
        {
            get { return fuzzyPanelWeights.Style; }
            set
            {
                fuzzyWeightsEditor1.FuzzyPanelStyles = value;
                fuzzyPanelWeights.Style = value;
            }
        }
        /// <summary>
        /// Specifies the style of the panel for displaying fuzzy values
        /// </summary>
        public FuzzyPanelStyles ValuesPanelStyle
        {
            get { return fuzzyPanelValues.Style; }
            set { fuzzyPanelValues.Style = value; }
        }

        public void ResetStyle()
        {
            WeightsPanelStyle = WeightedAverageNodeEditor.DefaultWeightsStyle;
            ValuesPanelStyle = WeightedAverageNodeEditor.DefaultValuesStyle;
        }

        /// <summary>
        /// Labels of the OWA weights: the i-th weight belongs to the i-th largest value.
        /// </summary>
        /// <param name="Count">The count of the weights.</param>
        public static string[] GetOWAWeightsLabels(int Count)
        {
            string[] labels = new string[Count];
            for (int i = 0; i < Count; i++)
            {
                int n = i + 1;
                string suffix = "th";
                if (n % 100 < 11 || n % 100 > 13)
                {
                    if (n % 10 == 1) suffix = "st";
                    else if (n % 10 == 2) suffix = "nd";
                    else if (n % 10 == 3) suffix = "rd";
                }
                labels[i] = n.ToString() + suffix + " largest";
            }
            return labels;
        }

        private void FuzzyPanelStyleEdited(object sender, EventArgs e)
        {
            if (sender == fuzzyPanelWeights)
            {
                fuzzyWeightsEditor1.FuzzyPanelStyles = WeightsPanelStyle;
                fuzzyWeightsEditor1.ReloadWeights();
            }
            if (StyleEdited != null) StyleEdited(this, EventArgs.Empty);
        }

        public OWANodeEditor()
        {
            InitializeComponent();
            fuzzyPanelWeights.DefaultStyle = WeightedAverageNodeEditor.DefaultWeightsStyle;
            fuzzyPanelValues.DefaultStyle = WeightedAverageNodeEditor.DefaultValuesStyle;
            ResetStyle();
        }

        public void LoadOWANode(FuzzyMath.OWANode Node)
        {
            EditedNode = Node;
            fuzzyWeightsEditor1.FuzzyPanelStyles = WeightsPanelStyle;
            fuzzyWeightsEditor1.DefaultName = EditedNode.Name;
            fuzzyWeightsEditor1.WeightNames = GetOWAWeightsLabels(EditedNode.ChildNodes.Count);
            fuzzyWeightsEditor1.LoadWeights(Node.Weights);
            RedrawWeightsGraph();
            RedrawValuesGraph();
        }

        /// <summary>
        /// Rebuilds the editor and both charts from EditedNode.
        /// </summary>
        public void ReloadNode()
        {
            LoadOWANode(EditedNode);
        }

        private void FuzzyWeightsChanged(object sender, EventArgs e)
        {
            EditedNode.Weights = fuzzyWeightsEditor1.EditedWeights;
            RedrawWeightsGraph();
            if (WeightsChanged != null) WeightsChanged(this, EventArgs.Empty);
        }

        public void RedrawWeightsGraph()
        {
            fuzzyPanelWeights.Clear();
            string[] labels = GetOWAWeightsLabels(EditedNode.Weights.Weights.Count);
            for (int i = 0; i < EditedNode.Weights.Weights.Count; i++)
            {
                fuzzyPanelWeights.AddObject(EditedNode.Weights.Weights[i], labels[i]);
            }
        }

        public void RedrawValuesGraph()
        {
            fuzzyPanelValues.Clear();
            for (int i = 0; i < EditedNode.ChildNodes.Count; i++)
            {
                fuzzyPanelValues.AddObject(EditedNode.ChildNodes[i].GetValue(), EditedNode.ChildNodes[i].Name);
            }
        }

        #region Global interface

        public void CreateUniformWeights(object sender, EventArgs e)
        {
            fuzzyWeightsEditor1.CreateUniformWeights(sender, e);
        }

        public void LoadWeightsFromFile()
        {
            fuzzyWeightsEditor1.LoadWeightsFromFile();
        }

        public void SaveWeightsToFile()
        {
            fuzzyWeightsEditor1.SaveWeightsToFile();
        }
        #endregion
    }
}
