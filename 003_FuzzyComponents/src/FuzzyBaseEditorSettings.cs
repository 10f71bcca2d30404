#region File description
/*----------------------------------------------------------------

  File: FuzzyBaseEditorSettings.cs
  

  Description: Form for editing fuzzy rule base settings.

----------------------------------------------------------------*/
#endregion

#region using

using System;
using System.ComponentModel;
using System.Windows.Forms;
using FuzzyMath;

#endregion

namespace FuzzyComponents
{

    /// <summary>
    /// Class for editing fuzzy rule base settings.
    /// </summary>

    public partial class FuzzyBaseEditorSettings : Form
    {
        #region Privte
        /// <summary>
        /// The node whose settings this form edits in place. LoadInferenceNode must set it before
        /// the form is shown, because Load reads it.
        /// </summary>
        private InferenceNode EditedNode;

        #endregion

        #region Constructor

        public FuzzyBaseEditorSettings()
        {
            InitializeComponent();
        }

        #endregion

        #region LoadInferenceNode

        /// <summary>
        /// Only stores the reference. Values are copied into the controls on Load and written back
        /// to the node when the form closes.
        /// </summary>
        public void LoadInferenceNode(InferenceNode Node)
        {
            EditedNode = Node;
        }
        #endregion

        /// <summary>
        /// Copies the node's settings into the controls. Setting a NumericUpDown Value outside its
        /// Minimum to Maximum range throws, and the designer sets Maximum to 1, so a node value
        /// above 1 fails here.
        /// </summary>
        private void FuzzyBaseEditorSettings_Load(object sender, EventArgs e)
        {
            #region Load from IF -> THEN node
            
            // Index 0 stands for every AND method other than Product; on save it becomes Min.
            comboAndMethod.SelectedIndex = 0;
            
            if (EditedNode.AndMethod == FuzzyMath.InferenceAlghorithm.AndMethods.Product)
            {
                comboAndMethod.SelectedIndex = 1;
            }

            numericRequiredDegree.Value = (decimal)EditedNode.ClassificationRequiredSupport;
            numericRequiredConfidence.Value = (decimal)EditedNode.ClassificationRequiredConfidence;
            
            fuzzyComboElseValue.FuzzyScale = EditedNode.FuzzyScale;
            fuzzyComboElseValue.SelectedFuzzyNumber = EditedNode.BaseRules.ElseValue;
           
            // Index 1 is NoHitOnly and index 0 covers every other type; on save index 0 becomes
            // ElseRule.
            if (EditedNode.BaseRules.ElseValueType == FuzzyBaseElseType.NoHitOnly)
            {
                comboBoxElseType.SelectedIndex = 1;
            }
            else
            {
                comboBoxElseType.SelectedIndex = 0;
            }
            #endregion
        }

        /// <summary>
        /// Writes back on every close except Cancel. Because this runs on FormClosed, the node
        /// changes only after the dialog has closed.
        /// </summary>
        private void FuzzyBaseEditorSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            
            if (this.DialogResult == DialogResult.Cancel)
            {
                return;
            }

            #region IF -> THEN node and Inference
            if (comboAndMethod.SelectedIndex == 1)
            {
                EditedNode.AndMethod = FuzzyMath.InferenceAlghorithm.AndMethods.Product;
            }
            else
            {
                EditedNode.AndMethod = FuzzyMath.InferenceAlghorithm.AndMethods.Min;
            }

            // The decimal values come back as double. They are held to the controls' range and to
            // two decimal places.
            EditedNode.ClassificationRequiredSupport = (double)numericRequiredDegree.Value;
            EditedNode.ClassificationRequiredConfidence = (double)numericRequiredConfidence.Value;

            EditedNode.BaseRules.ElseValue = fuzzyComboElseValue.SelectedFuzzyNumber;
            
            if (comboBoxElseType.SelectedIndex == 0)
            {
                EditedNode.BaseRules.ElseValueType = FuzzyMath.FuzzyBaseElseType.ElseRule;
            }
            else
            {
                EditedNode.BaseRules.ElseValueType = FuzzyMath.FuzzyBaseElseType.NoHitOnly;
            }
            #endregion
        }

        private void groupBoxInference_Enter(object sender, EventArgs e)
        {

        }
    }
}
