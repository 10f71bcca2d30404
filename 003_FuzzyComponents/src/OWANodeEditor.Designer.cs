namespace FuzzyComponents
{
    partial class OWANodeEditor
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

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.fuzzyWeightsEditor1 = new FuzzyWeightsEditor();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.fuzzyPanelWeights = new FuzzyPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.fuzzyPanelValues = new FuzzyPanel();
            this.label2 = new System.Windows.Forms.Label();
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
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new System.Drawing.Size(640, 400);
            this.splitContainer1.SplitterDistance = 320;
            this.splitContainer1.Panel1.Controls.Add(this.fuzzyWeightsEditor1);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            // 
            // fuzzyWeightsEditor1
            // 
            this.fuzzyWeightsEditor1.BoxStyleType = FuzzyWeightsEditor.WeightsEditorBoxStyleType.Color;
            this.fuzzyWeightsEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fuzzyWeightsEditor1.Name = "fuzzyWeightsEditor1";
            this.fuzzyWeightsEditor1.TabIndex = 0;
            this.fuzzyWeightsEditor1.WeightsChanged += new System.EventHandler(this.FuzzyWeightsChanged);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Size = new System.Drawing.Size(386, 400);
            this.splitContainer2.SplitterDistance = 200;
            this.splitContainer2.Panel1.Controls.Add(this.fuzzyPanelWeights);
            this.splitContainer2.Panel1.Controls.Add(this.label1);
            this.splitContainer2.Panel2.Controls.Add(this.fuzzyPanelValues);
            this.splitContainer2.Panel2.Controls.Add(this.label2);
            // 
            // fuzzyPanelWeights
            // 
            this.fuzzyPanelWeights.AllowPointHighlighting = false;
            this.fuzzyPanelWeights.AllowToolTip = true;
            this.fuzzyPanelWeights.BackColor = System.Drawing.Color.White;
            this.fuzzyPanelWeights.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fuzzyPanelWeights.Name = "fuzzyPanelWeights";
            this.fuzzyPanelWeights.StyleEdited += new System.EventHandler(this.FuzzyPanelStyleEdited);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(386, 18);
            this.label1.Text = "Weights:";
            // 
            // fuzzyPanelValues
            // 
            this.fuzzyPanelValues.AllowPointHighlighting = false;
            this.fuzzyPanelValues.AllowToolTip = true;
            this.fuzzyPanelValues.BackColor = System.Drawing.Color.White;
            this.fuzzyPanelValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fuzzyPanelValues.Name = "fuzzyPanelValues";
            this.fuzzyPanelValues.StyleEdited += new System.EventHandler(this.FuzzyPanelStyleEdited);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(386, 18);
            this.label2.Text = "Values of the subnodes:";
            // 
            // OWANodeEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "OWANodeEditor";
            this.Size = new System.Drawing.Size(640, 400);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private FuzzyWeightsEditor fuzzyWeightsEditor1;
        private FuzzyPanel fuzzyPanelWeights;
        private FuzzyPanel fuzzyPanelValues;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
