/*
 * Dialog that runs a linguistic approximation of a fuzzy number on a scale and lists every
 * candidate description with its measure value. LoadApproximationDetails must be called before the
 * dialog is shown, because it fills the title, the info label and the list. The list is sorted so
 * that the best candidate comes first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FuzzyMath;

namespace Fuzzy
{
    /// <summary>
    /// Lists every linguistic description the approximation considered with its measure value;
    /// the best fitting ones are shown in bold.
    /// </summary>
    public class LinguisticApproximationDetailsForm : Form
    {
        private Label labelInfo;
        private ListView listViewDetails;
        private ColumnHeader columnDescription;
        private ColumnHeader columnMeasure;
        private Button buttonOK;

        public LinguisticApproximationDetailsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Computes the approximation of Value on Scale with details and shows the candidates,
        /// the best fitting first.
        /// </summary>
        public void LoadApproximationDetails(LinearFuzzyNumber Value, FuzzyScale Scale, LinguisticAproximationType AproximationType,
            FuzzyDistanceMethodType DistanceMethod, string NodeName)
        {
            LinguisticApproximation approx = new LinguisticApproximation(Scale, Value);
            approx.FuzzyDistanceMethod = DistanceMethod;
            LinguisticApproximationDetails details = approx.ComputeWithDetails(AproximationType);

            this.Text = "Linguistic approximation - " + NodeName;
            labelInfo.Text = "Approximation: " + AproximationType.ToString() + "\nMeasure: " + DistanceMethod.ToString()
                + (details.MaximizeMeasureValue ? " (the larger the better)" : " (the smaller the better)");

            // Sorts descending when the measure is maximized and ascending otherwise, so the best
            // candidate is on top either way; e.g. measures 0.2 and 0.7 become 0.7, 0.2 when
            // larger is better.
            details.PossibleLinguisticDescriptions.Sort(delegate(LinguisticApproximationDetail a, LinguisticApproximationDetail b)
            {
                return details.MaximizeMeasureValue ? b.MeasureValue.CompareTo(a.MeasureValue) : a.MeasureValue.CompareTo(b.MeasureValue);
            });

            int round = FuzzyComponents.Settings.MembershipValueRoundTo;
            listViewDetails.Items.Clear();
            foreach (LinguisticApproximationDetail d in details.PossibleLinguisticDescriptions)
            {
                // The shown value is rounded to the membership rounding setting, while the bold
                // test below uses the unrounded measure.
                ListViewItem item = new ListViewItem(new string[] { d.LinguisticDescription.ToString(), Math.Round(d.MeasureValue, round).ToString() });
                // Every candidate whose measure Tools.DoubleEquals judges equal to the optimum is
                // bold, so tied candidates all appear bold.
                if (FuzzyMath.Tools.DoubleEquals(d.MeasureValue, details.OptimalMeasureValue)) item.Font = new Font(listViewDetails.Font, FontStyle.Bold);
                listViewDetails.Items.Add(item);
            }
        }

        private void InitializeComponent()
        {
            this.labelInfo = new Label();
            this.listViewDetails = new ListView();
            this.columnDescription = new ColumnHeader();
            this.columnMeasure = new ColumnHeader();
            this.buttonOK = new Button();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelInfo.Location = new Point(12, 9);
            this.labelInfo.Size = new Size(400, 30);
            // 
            // listViewDetails
            // 
            this.listViewDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.columnDescription.Text = "Linguistic description";
            this.columnDescription.Width = 290;
            this.columnMeasure.Text = "Measure";
            this.columnMeasure.TextAlign = HorizontalAlignment.Right;
            this.columnMeasure.Width = 90;
            this.listViewDetails.Columns.AddRange(new ColumnHeader[] { this.columnDescription, this.columnMeasure });
            this.listViewDetails.FullRowSelect = true;
            this.listViewDetails.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listViewDetails.Location = new Point(12, 42);
            this.listViewDetails.Size = new Size(400, 250);
            this.listViewDetails.TabIndex = 0;
            this.listViewDetails.View = View.Details;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(337, 300);
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            // 
            // LinguisticApproximationDetailsForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new Size(424, 335);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.listViewDetails);
            this.Controls.Add(this.buttonOK);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
