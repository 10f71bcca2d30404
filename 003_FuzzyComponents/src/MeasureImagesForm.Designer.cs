namespace FuzzyComponents
{
    partial class MeasureImagesForm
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
            this.panelImages = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // panelImages
            // 
            this.panelImages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelImages.AutoScroll = true;
            this.panelImages.BackColor = System.Drawing.Color.White;
            this.panelImages.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelImages.Location = new System.Drawing.Point(12, 12);
            this.panelImages.Name = "panelImages";
            this.panelImages.Size = new System.Drawing.Size(660, 470);
            this.panelImages.TabIndex = 1;
            this.panelImages.Paint += new System.Windows.Forms.PaintEventHandler(this.panelImages_Paint);
            this.panelImages.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panelImages_Scroll);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(597, 492);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // MeasureImagesForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(684, 527);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.panelImages);
            this.Name = "MeasureImagesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fuzzy measure";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelImages;
        private System.Windows.Forms.Button buttonOK;
    }
}
