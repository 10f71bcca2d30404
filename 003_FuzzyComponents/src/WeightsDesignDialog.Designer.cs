namespace FuzzyComponents
{
    partial class WeightsDesignDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeightsDesignDialog));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioDoNotModifySupport = new System.Windows.Forms.RadioButton();
            this.radioModifySupport = new System.Windows.Forms.RadioButton();
            this.numericSupport = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioDoNotModifyKernel = new System.Windows.Forms.RadioButton();
            this.radioModifyKernel = new System.Windows.Forms.RadioButton();
            this.numericKernel = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.labelSupportHasToBeGreater = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericSupport)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericKernel)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioDoNotModifySupport);
            this.groupBox1.Controls.Add(this.radioModifySupport);
            this.groupBox1.Controls.Add(this.numericSupport);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioDoNotModifySupport
            // 
            resources.ApplyResources(this.radioDoNotModifySupport, "radioDoNotModifySupport");
            this.radioDoNotModifySupport.Name = "radioDoNotModifySupport";
            this.radioDoNotModifySupport.UseVisualStyleBackColor = true;
            // 
            // radioModifySupport
            // 
            resources.ApplyResources(this.radioModifySupport, "radioModifySupport");
            this.radioModifySupport.Checked = true;
            this.radioModifySupport.Name = "radioModifySupport";
            this.radioModifySupport.TabStop = true;
            this.radioModifySupport.UseVisualStyleBackColor = true;
            // 
            // numericSupport
            // 
            this.numericSupport.DecimalPlaces = 3;
            this.numericSupport.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericSupport, "numericSupport");
            this.numericSupport.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericSupport.Name = "numericSupport";
            this.numericSupport.Value = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.numericSupport.ValueChanged += new System.EventHandler(this.numericSupport_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioDoNotModifyKernel);
            this.groupBox2.Controls.Add(this.radioModifyKernel);
            this.groupBox2.Controls.Add(this.numericKernel);
            this.groupBox2.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // radioDoNotModifyKernel
            // 
            resources.ApplyResources(this.radioDoNotModifyKernel, "radioDoNotModifyKernel");
            this.radioDoNotModifyKernel.Name = "radioDoNotModifyKernel";
            this.radioDoNotModifyKernel.UseVisualStyleBackColor = true;
            // 
            // radioModifyKernel
            // 
            resources.ApplyResources(this.radioModifyKernel, "radioModifyKernel");
            this.radioModifyKernel.Checked = true;
            this.radioModifyKernel.Name = "radioModifyKernel";
            this.radioModifyKernel.TabStop = true;
            this.radioModifyKernel.UseVisualStyleBackColor = true;
            // 
            // numericKernel
            // 
            this.numericKernel.DecimalPlaces = 3;
            this.numericKernel.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericKernel, "numericKernel");
            this.numericKernel.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericKernel.Name = "numericKernel";
            this.numericKernel.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericKernel.ValueChanged += new System.EventHandler(this.numericSupport_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // labelSupportHasToBeGreater
            // 
            resources.ApplyResources(this.labelSupportHasToBeGreater, "labelSupportHasToBeGreater");
            this.labelSupportHasToBeGreater.ForeColor = System.Drawing.Color.Red;
            this.labelSupportHasToBeGreater.Name = "labelSupportHasToBeGreater";
            // 
            // WeightsDesignDialog
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.labelSupportHasToBeGreater);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "WeightsDesignDialog";
            this.Load += new System.EventHandler(this.WeightsDesignDialog_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericSupport)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericKernel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioDoNotModifySupport;
        private System.Windows.Forms.RadioButton radioModifySupport;
        private System.Windows.Forms.NumericUpDown numericSupport;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioDoNotModifyKernel;
        private System.Windows.Forms.RadioButton radioModifyKernel;
        private System.Windows.Forms.NumericUpDown numericKernel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelSupportHasToBeGreater;
    }
}
