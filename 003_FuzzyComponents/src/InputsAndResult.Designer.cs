namespace FuzzyComponents
{
    partial class InputsAndResult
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputsAndResult));
            this.buttonOK = new System.Windows.Forms.Button();
            this.fuzzyPanel1 = new FuzzyComponents.FuzzyPanel();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // fuzzyPanel1
            // 
            resources.ApplyResources(this.fuzzyPanel1, "fuzzyPanel1");
            this.fuzzyPanel1.BorderColor = System.Drawing.Color.Red;
            this.fuzzyPanel1.BorderSize = 3F;
            this.fuzzyPanel1.DecimalNumbers = 2;
            this.fuzzyPanel1.DefaultColor = System.Drawing.Color.Transparent;
            this.fuzzyPanel1.DrawFilled = false;
            this.fuzzyPanel1.DrawNumbers = true;
            this.fuzzyPanel1.Name = "fuzzyPanel1";
            this.fuzzyPanel1.NumbersColor = System.Drawing.Color.Black;
            this.fuzzyPanel1.NumbersFont = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold);
            this.fuzzyPanel1.PaddingBottom = 16;
            this.fuzzyPanel1.PaddingLeft = 35;
            this.fuzzyPanel1.PaddingRight = 20;
            this.fuzzyPanel1.PaddingTop = 16;
            // 
            // InputsAndResult
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.fuzzyPanel1);
            this.Name = "InputsAndResult";
            this.ShowIcon = false;
            this.ResumeLayout(false);
        }

        private FuzzyPanel fuzzyPanel1;
        private System.Windows.Forms.Button buttonOK;
    }
}
