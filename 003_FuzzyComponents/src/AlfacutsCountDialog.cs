/*
 * Asks for a count of alfa cuts in a fixed dialog with OK and Cancel buttons. AlfaCutCount reads
 * and writes the numeric box, which starts at 2 and never goes below 2.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FuzzyComponents
{
    public class AlfacutsCountDialog: Form
    {
        private IContainer components;
        private Button buttonOK;
        private Button buttonCancel;
        private Label labelHowManyAlfaCuts;
        private Label labelAlfacutsCount;
        private NumericUpDown numericAlfacutCount;

        /// <summary>
        /// The box's decimal value is cast to int. Setting it goes through NumericUpDown, which
        /// throws for values outside its current Minimum and Maximum; Minimum is 2.
        /// </summary>
        public int AlfaCutCount
        {
            get
            {
                return (int)numericAlfacutCount.Value;
            }
            set
            {
                numericAlfacutCount.Value = value;
            }
        }

        public AlfacutsCountDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Upper limit for the count. It is applied to the box only when the form loads, so a value
        /// set before then is checked against the box's earlier Maximum.
        /// </summary>
        public const int MaxAlfaCutsCount = 100;

        private void AlfacutsCountDialog_Load(object sender, EventArgs e)
        {
            numericAlfacutCount.Maximum = MaxAlfaCutsCount;
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AlfacutsCountDialog));
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.labelHowManyAlfaCuts = new Label();
            this.labelAlfacutsCount = new Label();
            this.numericAlfacutCount = new NumericUpDown();
            ((ISupportInitialize)(this.numericAlfacutCount)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // labelHowManyAlfaCuts
            // 
            resources.ApplyResources(this.labelHowManyAlfaCuts, "labelHowManyAlfaCuts");
            this.labelHowManyAlfaCuts.Name = "labelHowManyAlfaCuts";
            // 
            // labelAlfacutsCount
            // 
            resources.ApplyResources(this.labelAlfacutsCount, "labelAlfacutsCount");
            this.labelAlfacutsCount.Name = "labelAlfacutsCount";
            // 
            // numericAlfacutCount
            // 
            resources.ApplyResources(this.numericAlfacutCount, "numericAlfacutCount");
            this.numericAlfacutCount.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericAlfacutCount.Name = "numericAlfacutCount";
            this.numericAlfacutCount.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // AlfacutsCountDialog
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.numericAlfacutCount);
            this.Controls.Add(this.labelAlfacutsCount);
            this.Controls.Add(this.labelHowManyAlfaCuts);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "AlfacutsCountDialog";
            this.Load += new EventHandler(this.AlfacutsCountDialog_Load);
            ((ISupportInitialize)(this.numericAlfacutCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
