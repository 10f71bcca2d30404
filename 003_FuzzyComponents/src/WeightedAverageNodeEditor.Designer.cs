namespace FuzzyComponents
{
    partial class WeightedAverageNodeEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeightedAverageNodeEditor));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.fuzzyWeightsEditor1 = new FuzzyWeightsEditor();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.fuzzyPanelWeights = new FuzzyPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.fuzzyPanelValues = new FuzzyPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.fuzzyWeightsEditor1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            // 
            // fuzzyWeightsEditor1
            // 
            this.fuzzyWeightsEditor1.BackColor = System.Drawing.SystemColors.Control;
            this.fuzzyWeightsEditor1.BoxStyleType = FuzzyWeightsEditor.WeightsEditorBoxStyleType.Color;
            resources.ApplyResources(this.fuzzyWeightsEditor1, "fuzzyWeightsEditor1");
            this.fuzzyWeightsEditor1.Name = "fuzzyWeightsEditor1";
            this.fuzzyWeightsEditor1.WeightsChanged += new System.EventHandler(this.FuzzyWeightsChanged);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.fuzzyPanelWeights);
            this.splitContainer2.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.fuzzyPanelValues);
            this.splitContainer2.Panel2.Controls.Add(this.label2);
            // 
            // fuzzyPanelWeights
            // 
            this.fuzzyPanelWeights.AllowPointHighlighting = false;
            this.fuzzyPanelWeights.AllowToolTip = true;
            resources.ApplyResources(this.fuzzyPanelWeights, "fuzzyPanelWeights");
            this.fuzzyPanelWeights.BorderColor = System.Drawing.Color.Red;
            this.fuzzyPanelWeights.BorderSize = 3F;
            this.fuzzyPanelWeights.DecimalNumbers = 2;
            this.fuzzyPanelWeights.DefaultColor = System.Drawing.Color.Transparent;
            this.fuzzyPanelWeights.DrawFilled = false;
            this.fuzzyPanelWeights.DrawNumbers = true;
            this.fuzzyPanelWeights.Name = "fuzzyPanelWeights";
            this.fuzzyPanelWeights.NumbersColor = System.Drawing.Color.Black;
            this.fuzzyPanelWeights.NumbersFont = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fuzzyPanelWeights.PaddingBottom = 16;
            this.fuzzyPanelWeights.PaddingLeft = 34;
            this.fuzzyPanelWeights.PaddingRight = 20;
            this.fuzzyPanelWeights.PaddingTop = 16;
            this.fuzzyPanelWeights.StyleEdited += new System.EventHandler(this.FuzzyPanelStyleEdited);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // fuzzyPanelValues
            // 
            this.fuzzyPanelValues.AllowPointHighlighting = false;
            this.fuzzyPanelValues.AllowToolTip = true;
            resources.ApplyResources(this.fuzzyPanelValues, "fuzzyPanelValues");
            this.fuzzyPanelValues.BorderColor = System.Drawing.Color.Red;
            this.fuzzyPanelValues.BorderSize = 3F;
            this.fuzzyPanelValues.DecimalNumbers = 2;
            this.fuzzyPanelValues.DefaultColor = System.Drawing.Color.Transparent;
            this.fuzzyPanelValues.DrawFilled = false;
            this.fuzzyPanelValues.DrawNumbers = true;
            this.fuzzyPanelValues.Name = "fuzzyPanelValues";
            this.fuzzyPanelValues.NumbersColor = System.Drawing.Color.Black;
            this.fuzzyPanelValues.NumbersFont = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fuzzyPanelValues.PaddingBottom = 16;
            this.fuzzyPanelValues.PaddingLeft = 34;
            this.fuzzyPanelValues.PaddingRight = 20;
            this.fuzzyPanelValues.PaddingTop = 16;
            this.fuzzyPanelValues.StyleEdited += new System.EventHandler(this.FuzzyPanelStyleEdited);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "FuzzyWeights";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "FuzzyWeights";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // WeightedAverageNodeEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "WeightedAverageNodeEditor";
            this.Load += new System.EventHandler(this.WeightedAverageNodeEditor_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private FuzzyWeightsEditor fuzzyWeightsEditor1;
        private FuzzyPanel fuzzyPanelWeights;
        private FuzzyPanel fuzzyPanelValues;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
