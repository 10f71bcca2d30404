using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FuzzyMath;

namespace FuzzyComponents
{
    /// <summary>
    /// Dialog that edits the crisp weights of a rule-base node, one weight per value of its result
    /// scale, in a CrispWeightsEditor. It works on a copy, so Cancel keeps the caller's weights.
    /// </summary>
    public partial class FuzzyBaseWeightsEditor : Form
    {
        public string[] WeightNames = new string[0];
        public FuzzyPanelStyles FuzzyPanelStyles = FuzzyPanelStyles.DefaultStyle(false);

        private string nodeName = "";
        private CrispWeights editedWeights = new CrispWeights();

        public FuzzyBaseWeightsEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Name of the node, shown in the title and used as the weights' default name.
        /// </summary>
        public string NodeName
        {
            get
            {
                return nodeName;
            }
            set
            {
                nodeName = value;
                this.Text = value;
            }
        }

        public CrispWeights EditedWeights
        {
            get
            {
                return editedWeights;
            }
            set
            {
                editedWeights = new CrispWeights(new List<decimal>(value.Weights));
            }
        }

        private void FuzzyBaseWeightsEditor_Load(object sender, EventArgs e)
        {
            crispWeightsEditor1.DefaultName = NodeName;
            crispWeightsEditor1.WeightNames = WeightNames;
            crispWeightsEditor1.FuzzyPanelStyles = FuzzyPanelStyles;
            crispWeightsEditor1.LoadWeights(editedWeights);
        }

        /// <summary>
        /// The editor replaces its weights object when it creates uniform weights, so the result is
        /// taken from it.
        /// </summary>
        private void crispWeightsEditor1_WeightsChanged(object sender, EventArgs e)
        {
            editedWeights = crispWeightsEditor1.EditedWeights;
        }
    }
}
