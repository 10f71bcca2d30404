/*
 * Shows a weighted average node as a weights editor and two graphs, one drawing each child's
 * weight and one each child's value. LoadWeightedAverageNode stores the node, fills the editor and
 * redraws both graphs. When the editor reports an edit, the weights are copied back into the node,
 * the weights graph is redrawn and WeightsChanged is raised. The weights graph's style is also
 * passed to the editor, so both draw weights the same way.
 */
using System;
using System.Windows.Forms;
using FuzzyComponents;
using FuzzyMath;

namespace FuzzyComponents
{
    [System.ComponentModel.DefaultEvent("WeightsChanged")]
    public partial class WeightedAverageNodeEditor : UserControl
    {
        /// <summary>
        /// Set by LoadWeightedAverageNode; ReloadNode and every redraw dereference it, so one of
        /// them needs a loaded node first.
        /// </summary>
        public FuzzyMath.WeightedAverageNode EditedNode;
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
                // The editor and the weights graph are given the same style object.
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
        /// <summary>
        /// A new style object is built on each get, so changing a returned style does not change
        /// the default for other callers.
        /// </summary>
        public static FuzzyPanelStyles DefaultWeightsStyle
        {
            get
            {
                FuzzyPanelStyles fps = FuzzyPanelStyles.DefaultStyle(false);
                fps.DrawDescription = false;
                return fps;
            }
        }
        public static FuzzyPanelStyles DefaultValuesStyle
        {
            get
            {
                FuzzyPanelStyles fps = FuzzyPanelStyles.DefaultStyle(false);
                fps.DrawDescription = false;
                return fps;
            }
        }

        /// <summary>
        /// Runs on Load, so any style assigned before the control loads is replaced by the
        /// defaults.
        /// </summary>
        public void ResetStyle()
        {
            WeightsPanelStyle = DefaultWeightsStyle;
            ValuesPanelStyle = DefaultValuesStyle;
            
        }

        /// <summary>
        /// Only the weights graph pushes its style into the editor and reloads its boxes; an edit
        /// in either graph raises StyleEdited.
        /// </summary>
        private void FuzzyPanelStyleEdited(object sender, EventArgs e)
        {
            if (sender == fuzzyPanelWeights)
            {
                fuzzyWeightsEditor1.FuzzyPanelStyles = WeightsPanelStyle;
                fuzzyWeightsEditor1.ReloadWeights();
            }
            if (StyleEdited != null) StyleEdited(this, EventArgs.Empty);
        }

        public WeightedAverageNodeEditor()
        {
            InitializeComponent();
            fuzzyPanelWeights.DefaultStyle = WeightedAverageNodeEditor.DefaultWeightsStyle;
            // FuzzyPanelStyleEdited is attached to both panels in InitializeComponent, once each.

            fuzzyPanelValues.DefaultStyle = WeightedAverageNodeEditor.DefaultWeightsStyle;
            
        }

        private void WeightedAverageNodeEditor_Load(object sender, EventArgs e)
        {
            ResetStyle();
        }

        public void LoadWeightedAverageNode(FuzzyMath.WeightedAverageNode Node)
        {
            
            EditedNode = Node;
            // The editor gets its style, default name and child names before the weights are
            // loaded, and both graphs are redrawn afterwards.
            fuzzyWeightsEditor1.FuzzyPanelStyles = WeightsPanelStyle;
            fuzzyWeightsEditor1.DefaultName = EditedNode.Name;
            fuzzyWeightsEditor1.WeightNames = EditedNode.GetListOfChildrenNames();
            fuzzyWeightsEditor1.LoadWeights(Node.Weights);
            RedrawWeightsGraph();
            RedrawValuesGraph();
        }

        public void ReloadNode()
        {
            LoadWeightedAverageNode(EditedNode);
        }

        private void FuzzyWeightsChanged(object sender, EventArgs e)
        {
            // The node's weights are replaced before the redraw so the graph shows the new values.
            EditedNode.Weights = fuzzyWeightsEditor1.EditedWeights;
            RedrawWeightsGraph();
            if (WeightsChanged != null) WeightsChanged(this, EventArgs.Empty);
        }

        public void RedrawWeightsGraph()
        {
            fuzzyPanelWeights.Clear();
            // Indexes Weights.Weights by child position, so the weights must hold at least one
            // entry per child.
            for (int i = 0; i < EditedNode.ChildNodes.Count; i++)
            {
                fuzzyPanelWeights.AddObject(EditedNode.Weights.Weights[i], EditedNode.ChildNodes[i].Name);
            }
        }

        public void RedrawValuesGraph()
        {
            fuzzyPanelValues.Clear();
            for (int i = 0; i < EditedNode.ChildNodes.Count; i++)
            {
                // Each child's value is computed again through GetValue on every redraw.
                fuzzyPanelValues.AddObject(EditedNode.ChildNodes[i].GetValue(), EditedNode.ChildNodes[i].Name);
            }
        }

        #region Global interface

        /// <summary>
        /// Has the EventHandler signature, so it can be attached directly to a click event.
        /// </summary>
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
