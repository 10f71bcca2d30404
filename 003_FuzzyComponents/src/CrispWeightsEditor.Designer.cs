namespace FuzzyComponents
{
    partial class CrispWeightsEditor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrispWeightsEditor));
            this.panelWeights = new System.Windows.Forms.Panel();
            this.buttonRepair = new System.Windows.Forms.Button();
            this.labelError = new System.Windows.Forms.Label();
            this.imageError = new System.Windows.Forms.PictureBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.imageError)).BeginInit();
            this.SuspendLayout();
            // 
            // panelWeights
            // 
            this.panelWeights.AccessibleDescription = null;
            this.panelWeights.AccessibleName = null;
            resources.ApplyResources(this.panelWeights, "panelWeights");
            this.panelWeights.BackgroundImage = null;
            this.panelWeights.Font = null;
            this.panelWeights.Name = "panelWeights";
            // 
            // buttonRepair
            // 
            this.buttonRepair.AccessibleDescription = null;
            this.buttonRepair.AccessibleName = null;
            resources.ApplyResources(this.buttonRepair, "buttonRepair");
            this.buttonRepair.BackgroundImage = null;
            this.buttonRepair.Font = null;
            this.buttonRepair.Name = "buttonRepair";
            this.buttonRepair.UseVisualStyleBackColor = true;
            // 
            // labelError
            // 
            this.labelError.AccessibleDescription = null;
            this.labelError.AccessibleName = null;
            resources.ApplyResources(this.labelError, "labelError");
            this.labelError.ForeColor = System.Drawing.Color.Red;
            this.labelError.Name = "labelError";
            // 
            // imageError
            // 
            this.imageError.AccessibleDescription = null;
            this.imageError.AccessibleName = null;
            resources.ApplyResources(this.imageError, "imageError");
            this.imageError.BackgroundImage = null;
            this.imageError.Font = null;
            this.imageError.Image = global::FuzzyComponents.Properties.Resources.error;
            this.imageError.ImageLocation = null;
            this.imageError.Name = "imageError";
            this.imageError.TabStop = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "CrispWeights";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "CrispWeights";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // CrispWeightsEditor
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.imageError);
            this.Controls.Add(this.panelWeights);
            this.Controls.Add(this.buttonRepair);
            this.Controls.Add(this.labelError);
            this.Font = null;
            this.Name = "CrispWeightsEditor";
            ((System.ComponentModel.ISupportInitialize)(this.imageError)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panelWeights;
        private System.Windows.Forms.Button buttonRepair;
        private System.Windows.Forms.Label labelError;
        private System.Windows.Forms.PictureBox imageError;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
