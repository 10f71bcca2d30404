namespace FuzzyComponents
{
    partial class FuzzyNumberEditor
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
            this.fuzzyPanelNumber = new FuzzyPanel();
            this.fuzzyBoxNumber = new FuzzyBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // fuzzyPanelNumber
            // 
            this.fuzzyPanelNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fuzzyPanelNumber.Location = new System.Drawing.Point(12, 12);
            this.fuzzyPanelNumber.Name = "fuzzyPanelNumber";
            this.fuzzyPanelNumber.Size = new System.Drawing.Size(400, 220);
            this.fuzzyPanelNumber.TabIndex = 3;
            this.fuzzyPanelNumber.StyleEdited += new System.EventHandler(this.StyleWasEdited);
            // 
            // fuzzyBoxNumber
            // 
            this.fuzzyBoxNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fuzzyBoxNumber.Location = new System.Drawing.Point(12, 242);
            this.fuzzyBoxNumber.Name = "fuzzyBoxNumber";
            this.fuzzyBoxNumber.Size = new System.Drawing.Size(400, 25);
            this.fuzzyBoxNumber.TabIndex = 0;
            this.fuzzyBoxNumber.ValueChanged += new System.EventHandler(this.NumberChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(256, 277);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(337, 277);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "FuzzyNumber";
            this.saveFileDialog1.Filter = "Fuzzy number (*.FuzzyNumber)|*.FuzzyNumber";
            // 
            // FuzzyNumberEditor
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(424, 312);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.fuzzyBoxNumber);
            this.Controls.Add(this.fuzzyPanelNumber);
            this.MinimumSize = new System.Drawing.Size(300, 200);
            this.Name = "FuzzyNumberEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fuzzy number";
            this.Load += new System.EventHandler(this.FuzzyNumberEditor_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FuzzyNumberEditor_FormClosing);
            this.ResumeLayout(false);
        }

        private FuzzyPanel fuzzyPanelNumber;
        private FuzzyBox fuzzyBoxNumber;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
