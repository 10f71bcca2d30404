namespace FuzzyComponents
{
    partial class ScaleUniverseDialog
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
            this.labelFrom = new System.Windows.Forms.Label();
            this.numericFrom = new System.Windows.Forms.NumericUpDown();
            this.labelTo = new System.Windows.Forms.Label();
            this.numericTo = new System.Windows.Forms.NumericUpDown();
            this.radioIncreasing = new System.Windows.Forms.RadioButton();
            this.radioDecreasing = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTo)).BeginInit();
            this.SuspendLayout();
            // 
            // labelFrom
            // 
            this.labelFrom.AutoSize = true;
            this.labelFrom.Location = new System.Drawing.Point(3, 10);
            this.labelFrom.Name = "labelFrom";
            this.labelFrom.TabIndex = 4;
            this.labelFrom.Text = "From:";
            // 
            // numericFrom
            // 
            this.numericFrom.DecimalPlaces = 3;
            this.numericFrom.Location = new System.Drawing.Point(50, 8);
            this.numericFrom.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numericFrom.Minimum = new decimal(new int[] { 1000000000, 0, 0, -2147483648 });
            this.numericFrom.Name = "numericFrom";
            this.numericFrom.Size = new System.Drawing.Size(100, 20);
            this.numericFrom.TabIndex = 0;
            // 
            // labelTo
            // 
            this.labelTo.AutoSize = true;
            this.labelTo.Location = new System.Drawing.Point(160, 10);
            this.labelTo.Name = "labelTo";
            this.labelTo.TabIndex = 5;
            this.labelTo.Text = "To:";
            // 
            // numericTo
            // 
            this.numericTo.DecimalPlaces = 3;
            this.numericTo.Location = new System.Drawing.Point(190, 8);
            this.numericTo.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numericTo.Minimum = new decimal(new int[] { 1000000000, 0, 0, -2147483648 });
            this.numericTo.Name = "numericTo";
            this.numericTo.Size = new System.Drawing.Size(100, 20);
            this.numericTo.TabIndex = 1;
            this.numericTo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // radioIncreasing
            // 
            this.radioIncreasing.AutoSize = true;
            this.radioIncreasing.Checked = true;
            this.radioIncreasing.Location = new System.Drawing.Point(6, 40);
            this.radioIncreasing.Name = "radioIncreasing";
            this.radioIncreasing.TabIndex = 2;
            this.radioIncreasing.TabStop = true;
            this.radioIncreasing.Text = "Increasing (higher is better)";
            this.radioIncreasing.UseVisualStyleBackColor = true;
            // 
            // radioDecreasing
            // 
            this.radioDecreasing.AutoSize = true;
            this.radioDecreasing.Location = new System.Drawing.Point(6, 63);
            this.radioDecreasing.Name = "radioDecreasing";
            this.radioDecreasing.TabIndex = 3;
            this.radioDecreasing.Text = "Decreasing (lower is better)";
            this.radioDecreasing.UseVisualStyleBackColor = true;
            // 
            // ScaleUniverseDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radioDecreasing);
            this.Controls.Add(this.radioIncreasing);
            this.Controls.Add(this.numericTo);
            this.Controls.Add(this.labelTo);
            this.Controls.Add(this.numericFrom);
            this.Controls.Add(this.labelFrom);
            this.Name = "ScaleUniverseDialog";
            this.Size = new System.Drawing.Size(300, 90);
            ((System.ComponentModel.ISupportInitialize)(this.numericFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelFrom;
        private System.Windows.Forms.NumericUpDown numericFrom;
        private System.Windows.Forms.Label labelTo;
        private System.Windows.Forms.NumericUpDown numericTo;
        private System.Windows.Forms.RadioButton radioIncreasing;
        private System.Windows.Forms.RadioButton radioDecreasing;
    }
}
