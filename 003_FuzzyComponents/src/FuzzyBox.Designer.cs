namespace FuzzyComponents
{
    partial class FuzzyBox
    {
        /// Required designer variable.
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textBoxSignificantPoints;
        private MembershipFunctionDropDown membershipFunctionDropDown;

        /// Clean up any resources being used.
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
            this.textBoxSignificantPoints = new System.Windows.Forms.TextBox();
            this.membershipFunctionDropDown = new MembershipFunctionDropDown();
            this.SuspendLayout();
            //
            // textBoxSignificantPoints
            //
            this.textBoxSignificantPoints.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSignificantPoints.Location = new System.Drawing.Point(0, 0);
            this.textBoxSignificantPoints.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxSignificantPoints.Name = "textBoxSignificantPoints";
            this.textBoxSignificantPoints.Size = new System.Drawing.Size(176, 20);
            this.textBoxSignificantPoints.TabIndex = 2;
            this.textBoxSignificantPoints.Click += new System.EventHandler(this.Clicked);
            this.textBoxSignificantPoints.TextChanged += new System.EventHandler(this.fuzzyTextBox_TextChanged);
            this.textBoxSignificantPoints.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            //
            // membershipFunctionDropDown
            //
            this.membershipFunctionDropDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.membershipFunctionDropDown.Location = new System.Drawing.Point(178, 0);
            this.membershipFunctionDropDown.Margin = new System.Windows.Forms.Padding(5);
            this.membershipFunctionDropDown.MembershipFunction = FuzzyMath.MembershipFunctionType.Linear;
            this.membershipFunctionDropDown.Name = "membershipFunctionDropDown";
            this.membershipFunctionDropDown.ReadOnly = false;
            this.membershipFunctionDropDown.ShowSelection = true;
            this.membershipFunctionDropDown.Size = new System.Drawing.Size(22, 22);
            this.membershipFunctionDropDown.TabIndex = 3;
            this.membershipFunctionDropDown.MembershipFunctionChanged += new System.EventHandler(this.fuzzyTextBox_TextChanged);
            this.membershipFunctionDropDown.Click += new System.EventHandler(this.Clicked);
            //
            // FuzzyBox
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.membershipFunctionDropDown);
            this.Controls.Add(this.textBoxSignificantPoints);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FuzzyBox";
            this.Size = new System.Drawing.Size(200, 25);
            this.Load += new System.EventHandler(this.FuzzyBox_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
