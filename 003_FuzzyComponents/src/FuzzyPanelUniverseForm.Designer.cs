namespace FuzzyComponents
{
    partial class FuzzyPanelUniverseForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FuzzyPanelUniverseForm));
            this.radioAutomatic = new System.Windows.Forms.RadioButton();
            this.radioManual = new System.Windows.Forms.RadioButton();
            this.labelFrom = new System.Windows.Forms.Label();
            this.numericFrom = new System.Windows.Forms.NumericUpDown();
            this.numericTo = new System.Windows.Forms.NumericUpDown();
            this.labelTo = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelInformation = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTo)).BeginInit();
            this.SuspendLayout();
            // 
            // radioAutomatic
            // 
            resources.ApplyResources(this.radioAutomatic, "radioAutomatic");
            this.radioAutomatic.Checked = true;
            this.radioAutomatic.Name = "radioAutomatic";
            this.radioAutomatic.TabStop = true;
            this.radioAutomatic.UseVisualStyleBackColor = true;
            // 
            // radioManual
            // 
            resources.ApplyResources(this.radioManual, "radioManual");
            this.radioManual.Name = "radioManual";
            this.radioManual.UseVisualStyleBackColor = true;
            // 
            // labelFrom
            // 
            resources.ApplyResources(this.labelFrom, "labelFrom");
            this.labelFrom.Name = "labelFrom";
            // 
            // numericFrom
            // 
            this.numericFrom.DecimalPlaces = 2;
            this.numericFrom.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            resources.ApplyResources(this.numericFrom, "numericFrom");
            this.numericFrom.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericFrom.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.numericFrom.Name = "numericFrom";
            this.numericFrom.ValueChanged += new System.EventHandler(this.DisplayedIntervalChanged);
            // 
            // numericTo
            // 
            this.numericTo.DecimalPlaces = 2;
            this.numericTo.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            resources.ApplyResources(this.numericTo, "numericTo");
            this.numericTo.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericTo.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.numericTo.Name = "numericTo";
            this.numericTo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericTo.ValueChanged += new System.EventHandler(this.DisplayedIntervalChanged);
            // 
            // labelTo
            // 
            resources.ApplyResources(this.labelTo, "labelTo");
            this.labelTo.Name = "labelTo";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // labelInformation
            // 
            resources.ApplyResources(this.labelInformation, "labelInformation");
            this.labelInformation.ForeColor = System.Drawing.Color.DimGray;
            this.labelInformation.Name = "labelInformation";
            // 
            // FuzzyPanelUniverseForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.labelInformation);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.numericTo);
            this.Controls.Add(this.labelTo);
            this.Controls.Add(this.numericFrom);
            this.Controls.Add(this.labelFrom);
            this.Controls.Add(this.radioManual);
            this.Controls.Add(this.radioAutomatic);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FuzzyPanelUniverseForm";
            this.Load += new System.EventHandler(this.FuzzyPanelUniverseForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton radioAutomatic;
        private System.Windows.Forms.RadioButton radioManual;
        private System.Windows.Forms.Label labelFrom;
        private System.Windows.Forms.NumericUpDown numericFrom;
        private System.Windows.Forms.NumericUpDown numericTo;
        private System.Windows.Forms.Label labelTo;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelInformation;
    }
}
