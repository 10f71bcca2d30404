namespace FuzzyComponents
{
    partial class FuzzyWeightsEditor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FuzzyWeightsEditor));
            this.buttonRepair = new System.Windows.Forms.Button();
            this.labelWeights = new System.Windows.Forms.Label();
            this.labelError = new System.Windows.Forms.Label();
            this.panelWeights = new System.Windows.Forms.Panel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.imageError = new System.Windows.Forms.PictureBox();
            this.membershipFunctionDropDown1 = new FuzzyComponents.MembershipFunctionDropDown();
            ((System.ComponentModel.ISupportInitialize)(this.imageError)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonRepair
            // 
            resources.ApplyResources(this.buttonRepair, "buttonRepair");
            this.buttonRepair.Name = "buttonRepair";
            this.buttonRepair.UseVisualStyleBackColor = true;
            // 
            // labelWeights
            // 
            resources.ApplyResources(this.labelWeights, "labelWeights");
            this.labelWeights.Name = "labelWeights";
            // 
            // labelError
            // 
            resources.ApplyResources(this.labelError, "labelError");
            this.labelError.ForeColor = System.Drawing.Color.Red;
            this.labelError.Name = "labelError";
            // 
            // panelWeights
            // 
            resources.ApplyResources(this.panelWeights, "panelWeights");
            this.panelWeights.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelWeights.Name = "panelWeights";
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
            // imageError
            // 
            resources.ApplyResources(this.imageError, "imageError");
            this.imageError.Image = global::FuzzyComponents.Properties.Resources.error;
            this.imageError.Name = "imageError";
            this.imageError.TabStop = false;
            // 
            // membershipFunctionDropDown1
            // 
            resources.ApplyResources(this.membershipFunctionDropDown1, "membershipFunctionDropDown1");
            this.membershipFunctionDropDown1.MembershipFunction = default(FuzzyMath.MembershipFunctionType);
            this.membershipFunctionDropDown1.Name = "membershipFunctionDropDown1";
            this.membershipFunctionDropDown1.ReadOnly = false;
            this.membershipFunctionDropDown1.ShowSelection = false;
            this.membershipFunctionDropDown1.MembershipFunctionChanged += new System.EventHandler(this.ChangeMembershipFunction);
            // 
            // FuzzyWeightsEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.imageError);
            this.Controls.Add(this.membershipFunctionDropDown1);
            this.Controls.Add(this.buttonRepair);
            this.Controls.Add(this.labelWeights);
            this.Controls.Add(this.labelError);
            this.Controls.Add(this.panelWeights);
            this.Name = "FuzzyWeightsEditor";
            this.Load += new System.EventHandler(this.FuzzyWeightsEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imageError)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MembershipFunctionDropDown membershipFunctionDropDown1;
        private System.Windows.Forms.Button buttonRepair;
        private System.Windows.Forms.Label labelWeights;
        private System.Windows.Forms.Label labelError;
        private System.Windows.Forms.Panel panelWeights;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.PictureBox imageError;
    }
}
