/*
 * Lists classes with their membership degrees as rows of labels and a bar. Setting either
 * ClassNames or ClassMembershipDegrees rebuilds every child control, so the rows always follow the
 * latest pair of arrays, and nothing is shown until names are set. Each row holds a numbered
 * badge, the class name, the rounded degree, and a bar in thousandths that stretches with the
 * control's width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FuzzyComponents
{
    public class FuzzyClassificationResultsPanel : UserControl
    {
        private string[] classNames;
        private double[] classMembershipDegrees;
        private IContainer components;

        public FuzzyClassificationResultsPanel()
        {
            InitializeComponent();
        }

        public string[] ClassNames 
        {
            get { return classNames; }
            set { classNames = value; ClassesChanged(); }
        }

        public double[] ClassMembershipDegrees
        {
            get { return classMembershipDegrees; }
            set { classMembershipDegrees = value; ClassesChanged(); }
        }

        /// <summary>
        /// Rebuilds all rows from scratch. A degree missing for a name counts as 0, so a shorter
        /// degree array is allowed. A null degree array is replaced by a zero array the length of
        /// the names.
        /// </summary>
        private void ClassesChanged()
        {
            if (classNames == null) return;
            if (classMembershipDegrees == null)
                classMembershipDegrees = new double[classNames.Length];

            SuspendLayout();
            while (Controls.Count > 0)
            {
                Control child = Controls[0];
                Font ownFont = (child is Label && child.Font != Font) ? child.Font : null;
                Controls.RemoveAt(0);
                child.Dispose();
                if (ownFont != null)
                    ownFont.Dispose();
            }

            for (int i = 0; i < classNames.Length; i++)
            {
                string name = classNames[i];
                double membershipDegree = 0;
                if (i < classMembershipDegrees.Length)
                    membershipDegree = classMembershipDegrees[i];

                membershipDegree = Math.Round(membershipDegree, Settings.MembershipValueRoundTo);
                // Rows are 25 pixels apart starting at 5, so the third class (i = 2) sits at 55.
                int top = 5 + 25 * i;

                Label labelPoint = new Label();
                labelPoint.AutoSize = false;
                labelPoint.Location = new Point(2, top);
                labelPoint.Size = new Size(15, 15);
                labelPoint.Font = new Font(labelPoint.Font, FontStyle.Bold);
                labelPoint.BackColor = Color.Blue;
                labelPoint.ForeColor = Color.White;
                labelPoint.TextAlign = ContentAlignment.MiddleCenter;
                // The badge shows the row number modulo 10, so the tenth row shows 0.
                labelPoint.Text = ((i + 1) % 10).ToString();
                Controls.Add(labelPoint);

                Label LabelClassName = new Label();
                LabelClassName.Text = name;
                LabelClassName.Location = new Point(30, top + 2);
                LabelClassName.AutoSize = true;
                LabelClassName.ForeColor = Color.Black;
                Controls.Add(LabelClassName);

                Label LabelValue = new Label();
                LabelValue.Text = membershipDegree.ToString();
                // Columns sit at fixed offsets: the value at x = 230 and the bar at x = 290.
                LabelValue.Location = new Point(LabelClassName.Location.X + 200, top + 2);
                LabelValue.AutoSize = true;
                LabelValue.Name = "labelMembershipDegree" + i.ToString();
                Controls.Add(LabelValue);

                SimpleProgressBar progressBarValue = new SimpleProgressBar();
                progressBarValue.Name = "progressBar" + i.ToString();
                progressBarValue.Minimum = 0;
                progressBarValue.Maximum = 1000;
                // The bar counts in thousandths of the rounded degree, so 0.734 gives 734 of 1000.
                progressBarValue.Value = (int)(membershipDegree * 1000);
                progressBarValue.Location = new Point(LabelValue.Location.X + 60, i * 25 + 2);
                // The bar takes the width left after x = 300, about 152 pixels at the default
                // width of 452. Its right anchor keeps that margin as the control resizes.
                progressBarValue.Size = new Size(this.DisplayRectangle.Width - (LabelValue.Location.X + 70), 20);
                progressBarValue.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                Controls.Add(progressBarValue);

            }

            ResumeLayout();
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
            this.SuspendLayout();
            // 
            // FuzzyClassificationResultsPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = SystemColors.Control;
            this.Name = "FuzzyClassificationResultsPanel";
            this.Size = new Size(452, 150);
            this.ResumeLayout(false);
        }
    }
}
