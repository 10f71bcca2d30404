namespace FuzzyComponents {
    partial class ChoquetNodeEditor {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private FuzzyComponents.FuzzyMeasureEditor fuzzyMeasureEditor1;
        private System.Windows.Forms.Button buttonDiagramView;
        private System.Windows.Forms.Button buttonMeasureVisualization;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label labelNumberOfMeasureValuesText;
        private System.Windows.Forms.Label labelNumberOfMeasureValues;

        /// <summary>
        /// Free the memory.
        /// </summary>
        protected override void Dispose(bool disposing) {

            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChoquetNodeEditor));
            FuzzyMath.Choquet.FuzzyMeasure fuzzyMeasure2 = new FuzzyMath.Choquet.FuzzyMeasure();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.buttonMeasureVisualization = new System.Windows.Forms.Button();
            this.buttonDiagramView = new System.Windows.Forms.Button();
            this.fuzzyMeasureEditor1 = new FuzzyComponents.FuzzyMeasureEditor();
            this.labelNumberOfMeasureValuesText = new System.Windows.Forms.Label();
            this.labelNumberOfMeasureValues = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "FuzzyMeasure";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "FuzzyMeasure";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // buttonMeasureVisualization
            // 
            this.buttonMeasureVisualization.AccessibleDescription = null;
            this.buttonMeasureVisualization.AccessibleName = null;
            resources.ApplyResources(this.buttonMeasureVisualization, "buttonMeasureVisualization");
            this.buttonMeasureVisualization.BackgroundImage = null;
            this.buttonMeasureVisualization.Font = null;
            this.buttonMeasureVisualization.Image = global::FuzzyComponents.Properties.Resources.graph;
            this.buttonMeasureVisualization.Name = "buttonMeasureVisualization";
            this.buttonMeasureVisualization.UseVisualStyleBackColor = true;
            this.buttonMeasureVisualization.Click += new System.EventHandler(this.buttonMeasureVisualization_Click);
            // 
            // buttonDiagramView
            // 
            this.buttonDiagramView.AccessibleDescription = null;
            this.buttonDiagramView.AccessibleName = null;
            resources.ApplyResources(this.buttonDiagramView, "buttonDiagramView");
            this.buttonDiagramView.BackgroundImage = null;
            this.buttonDiagramView.Font = null;
            this.buttonDiagramView.Image = global::FuzzyComponents.Properties.Resources.diagram;
            this.buttonDiagramView.Name = "buttonDiagramView";
            this.buttonDiagramView.UseVisualStyleBackColor = true;
            this.buttonDiagramView.Click += new System.EventHandler(this.buttonDiagramView_Click);
            // 
            // fuzzyMeasureEditor1
            // 
            this.fuzzyMeasureEditor1.AccessibleDescription = null;
            this.fuzzyMeasureEditor1.AccessibleName = null;
            resources.ApplyResources(this.fuzzyMeasureEditor1, "fuzzyMeasureEditor1");
            this.fuzzyMeasureEditor1.BackgroundImage = null;
            this.fuzzyMeasureEditor1.CriteriaNames = new string[0];
            this.fuzzyMeasureEditor1.EditedFuzzyMeasure = fuzzyMeasure2;
            this.fuzzyMeasureEditor1.Font = null;
            this.fuzzyMeasureEditor1.Name = "fuzzyMeasureEditor1";
            this.fuzzyMeasureEditor1.MeasureChanged += new System.EventHandler(this.MeasureEdited);
            // 
            // labelNumberOfMeasureValuesText
            // 
            this.labelNumberOfMeasureValuesText.AccessibleDescription = null;
            this.labelNumberOfMeasureValuesText.AccessibleName = null;
            resources.ApplyResources(this.labelNumberOfMeasureValuesText, "labelNumberOfMeasureValuesText");
            this.labelNumberOfMeasureValuesText.Font = null;
            this.labelNumberOfMeasureValuesText.Name = "labelNumberOfMeasureValuesText";
            // 
            // labelNumberOfMeasureValues
            // 
            this.labelNumberOfMeasureValues.AccessibleDescription = null;
            this.labelNumberOfMeasureValues.AccessibleName = null;
            resources.ApplyResources(this.labelNumberOfMeasureValues, "labelNumberOfMeasureValues");
            this.labelNumberOfMeasureValues.Font = null;
            this.labelNumberOfMeasureValues.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelNumberOfMeasureValues.Name = "labelNumberOfMeasureValues";
            // 
            // $this
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.labelNumberOfMeasureValues);
            this.Controls.Add(this.labelNumberOfMeasureValuesText);
            this.Controls.Add(this.buttonMeasureVisualization);
            this.Controls.Add(this.buttonDiagramView);
            this.Controls.Add(this.fuzzyMeasureEditor1);
            this.Font = null;
            this.Name = "ChoquetNodeEditor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
