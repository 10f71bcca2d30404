namespace FuzzyComponents
{
    partial class FuzzyBaseEditorDetails
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelCountOfRulesCaption = new System.Windows.Forms.Label();
            this.labelCountOfRules = new System.Windows.Forms.Label();
            this.labelFiredRulesCaption = new System.Windows.Forms.Label();
            this.labelFiredRules = new System.Windows.Forms.Label();
            this.labelMaximalHCaption = new System.Windows.Forms.Label();
            this.labelMaximalH = new System.Windows.Forms.Label();
            this.labelCenterOfGravityCaption = new System.Windows.Forms.Label();
            this.labelCenterOfGravity = new System.Windows.Forms.Label();
            this.labelUncertaintyCaption = new System.Windows.Forms.Label();
            this.labelUncertainty = new System.Windows.Forms.Label();
            this.labelClassificationSupportCaption = new System.Windows.Forms.Label();
            this.labelClassificationSupport = new System.Windows.Forms.Label();
            this.labelClassificationConfidenceCaption = new System.Windows.Forms.Label();
            this.labelClassificationConfidence = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelCountOfRulesCaption
            // 
            this.labelCountOfRulesCaption.AutoSize = true;
            this.labelCountOfRulesCaption.Location = new System.Drawing.Point(12, 12);
            this.labelCountOfRulesCaption.Name = "labelCountOfRulesCaption";
            this.labelCountOfRulesCaption.TabIndex = 0;
            this.labelCountOfRulesCaption.Text = "Count of rules:";
            // 
            // labelCountOfRules
            // 
            this.labelCountOfRules.AutoSize = true;
            this.labelCountOfRules.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
            this.labelCountOfRules.Location = new System.Drawing.Point(200, 12);
            this.labelCountOfRules.Name = "labelCountOfRules";
            this.labelCountOfRules.TabIndex = 1;
            this.labelCountOfRules.Text = "";
            // 
            // labelFiredRulesCaption
            // 
            this.labelFiredRulesCaption.AutoSize = true;
            this.labelFiredRulesCaption.Location = new System.Drawing.Point(12, 37);
            this.labelFiredRulesCaption.Name = "labelFiredRulesCaption";
            this.labelFiredRulesCaption.TabIndex = 2;
            this.labelFiredRulesCaption.Text = "Fired rules:";
            // 
            // labelFiredRules
            // 
            this.labelFiredRules.AutoSize = true;
            this.labelFiredRules.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
            this.labelFiredRules.Location = new System.Drawing.Point(200, 37);
            this.labelFiredRules.Name = "labelFiredRules";
            this.labelFiredRules.TabIndex = 3;
            this.labelFiredRules.Text = "";
            // 
            // labelMaximalHCaption
            // 
            this.labelMaximalHCaption.AutoSize = true;
            this.labelMaximalHCaption.Location = new System.Drawing.Point(12, 62);
            this.labelMaximalHCaption.Name = "labelMaximalHCaption";
            this.labelMaximalHCaption.TabIndex = 4;
            this.labelMaximalHCaption.Text = "Maximal firing degree:";
            // 
            // labelMaximalH
            // 
            this.labelMaximalH.AutoSize = true;
            this.labelMaximalH.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
            this.labelMaximalH.Location = new System.Drawing.Point(200, 62);
            this.labelMaximalH.Name = "labelMaximalH";
            this.labelMaximalH.TabIndex = 5;
            this.labelMaximalH.Text = "";
            // 
            // labelCenterOfGravityCaption
            // 
            this.labelCenterOfGravityCaption.AutoSize = true;
            this.labelCenterOfGravityCaption.Location = new System.Drawing.Point(12, 87);
            this.labelCenterOfGravityCaption.Name = "labelCenterOfGravityCaption";
            this.labelCenterOfGravityCaption.TabIndex = 6;
            this.labelCenterOfGravityCaption.Text = "Centre of gravity:";
            // 
            // labelCenterOfGravity
            // 
            this.labelCenterOfGravity.AutoSize = true;
            this.labelCenterOfGravity.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
            this.labelCenterOfGravity.Location = new System.Drawing.Point(200, 87);
            this.labelCenterOfGravity.Name = "labelCenterOfGravity";
            this.labelCenterOfGravity.TabIndex = 7;
            this.labelCenterOfGravity.Text = "";
            // 
            // labelUncertaintyCaption
            // 
            this.labelUncertaintyCaption.AutoSize = true;
            this.labelUncertaintyCaption.Location = new System.Drawing.Point(12, 112);
            this.labelUncertaintyCaption.Name = "labelUncertaintyCaption";
            this.labelUncertaintyCaption.TabIndex = 8;
            this.labelUncertaintyCaption.Text = "Uncertainty:";
            // 
            // labelUncertainty
            // 
            this.labelUncertainty.AutoSize = true;
            this.labelUncertainty.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
            this.labelUncertainty.Location = new System.Drawing.Point(200, 112);
            this.labelUncertainty.Name = "labelUncertainty";
            this.labelUncertainty.TabIndex = 9;
            this.labelUncertainty.Text = "";
            // 
            // labelClassificationSupportCaption
            // 
            this.labelClassificationSupportCaption.AutoSize = true;
            this.labelClassificationSupportCaption.Location = new System.Drawing.Point(12, 137);
            this.labelClassificationSupportCaption.Name = "labelClassificationSupportCaption";
            this.labelClassificationSupportCaption.TabIndex = 10;
            this.labelClassificationSupportCaption.Text = "Classification support:";
            // 
            // labelClassificationSupport
            // 
            this.labelClassificationSupport.AutoSize = true;
            this.labelClassificationSupport.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
            this.labelClassificationSupport.Location = new System.Drawing.Point(200, 137);
            this.labelClassificationSupport.Name = "labelClassificationSupport";
            this.labelClassificationSupport.TabIndex = 11;
            this.labelClassificationSupport.Text = "";
            // 
            // labelClassificationConfidenceCaption
            // 
            this.labelClassificationConfidenceCaption.AutoSize = true;
            this.labelClassificationConfidenceCaption.Location = new System.Drawing.Point(12, 162);
            this.labelClassificationConfidenceCaption.Name = "labelClassificationConfidenceCaption";
            this.labelClassificationConfidenceCaption.TabIndex = 12;
            this.labelClassificationConfidenceCaption.Text = "Classification confidence:";
            // 
            // labelClassificationConfidence
            // 
            this.labelClassificationConfidence.AutoSize = true;
            this.labelClassificationConfidence.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
            this.labelClassificationConfidence.Location = new System.Drawing.Point(200, 162);
            this.labelClassificationConfidence.Name = "labelClassificationConfidence";
            this.labelClassificationConfidence.TabIndex = 13;
            this.labelClassificationConfidence.Text = "";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(217, 192);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 14;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // FuzzyBaseEditorDetails
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(304, 227);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelCountOfRules);
            this.Controls.Add(this.labelCountOfRulesCaption);
            this.Controls.Add(this.labelFiredRules);
            this.Controls.Add(this.labelFiredRulesCaption);
            this.Controls.Add(this.labelMaximalH);
            this.Controls.Add(this.labelMaximalHCaption);
            this.Controls.Add(this.labelCenterOfGravity);
            this.Controls.Add(this.labelCenterOfGravityCaption);
            this.Controls.Add(this.labelUncertainty);
            this.Controls.Add(this.labelUncertaintyCaption);
            this.Controls.Add(this.labelClassificationSupport);
            this.Controls.Add(this.labelClassificationSupportCaption);
            this.Controls.Add(this.labelClassificationConfidence);
            this.Controls.Add(this.labelClassificationConfidenceCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FuzzyBaseEditorDetails";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Details";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelCountOfRulesCaption;
        public System.Windows.Forms.Label labelCountOfRules;
        private System.Windows.Forms.Label labelFiredRulesCaption;
        public System.Windows.Forms.Label labelFiredRules;
        private System.Windows.Forms.Label labelMaximalHCaption;
        public System.Windows.Forms.Label labelMaximalH;
        private System.Windows.Forms.Label labelCenterOfGravityCaption;
        public System.Windows.Forms.Label labelCenterOfGravity;
        private System.Windows.Forms.Label labelUncertaintyCaption;
        public System.Windows.Forms.Label labelUncertainty;
        private System.Windows.Forms.Label labelClassificationSupportCaption;
        public System.Windows.Forms.Label labelClassificationSupport;
        private System.Windows.Forms.Label labelClassificationConfidenceCaption;
        public System.Windows.Forms.Label labelClassificationConfidence;
        private System.Windows.Forms.Button buttonOK;
    }
}
