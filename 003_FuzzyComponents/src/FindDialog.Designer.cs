namespace FuzzyComponents
{
    partial class FindDialog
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
            this.labelSearchedText = new System.Windows.Forms.Label();
            this.textBoxSearchedText = new System.Windows.Forms.TextBox();
            this.buttonFindNext = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelSearchedText
            // 
            this.labelSearchedText.AutoSize = true;
            this.labelSearchedText.Location = new System.Drawing.Point(12, 15);
            this.labelSearchedText.Name = "labelSearchedText";
            this.labelSearchedText.TabIndex = 3;
            this.labelSearchedText.Text = "Find:";
            // 
            // textBoxSearchedText
            // 
            this.textBoxSearchedText.Location = new System.Drawing.Point(60, 12);
            this.textBoxSearchedText.Name = "textBoxSearchedText";
            this.textBoxSearchedText.Size = new System.Drawing.Size(200, 20);
            this.textBoxSearchedText.TabIndex = 0;
            // 
            // buttonFindNext
            // 
            this.buttonFindNext.Location = new System.Drawing.Point(270, 10);
            this.buttonFindNext.Name = "buttonFindNext";
            this.buttonFindNext.Size = new System.Drawing.Size(85, 23);
            this.buttonFindNext.TabIndex = 1;
            this.buttonFindNext.Text = "Find next";
            this.buttonFindNext.UseVisualStyleBackColor = true;
            this.buttonFindNext.Click += new System.EventHandler(this.buttonFindNext_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(270, 39);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(85, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FindDialog
            // 
            this.AcceptButton = this.buttonFindNext;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(367, 74);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonFindNext);
            this.Controls.Add(this.textBoxSearchedText);
            this.Controls.Add(this.labelSearchedText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FindDialog";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Text = "Find";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FindDialog_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelSearchedText;
        private System.Windows.Forms.TextBox textBoxSearchedText;
        private System.Windows.Forms.Button buttonFindNext;
        private System.Windows.Forms.Button buttonCancel;
    }
}
