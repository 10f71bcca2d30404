using System;
using System.Windows.Forms;
using FuzzyMath;

namespace FuzzyComponents
{
    /// <summary>
    /// Dialog for FuzzyPanel when user wants to change the closed interval displayed on the FuzzyPanel
    /// </summary>
    public partial class FuzzyPanelUniverseForm : Form
    {
        /// <summary>
        /// Determine whether displayed interval is to be changed automatically or user specified
        /// </summary>
        public bool AutoSetUniverse = true;
        /// <summary>
        /// User specified interval to display in FuzzyPanel
        /// </summary>
        public Interval Universe = new Interval(0.0, 1.0);

        /// <summary>
        /// Create instance of FuzzyPanelUniverseForm
        /// </summary>
        public FuzzyPanelUniverseForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Extended FuzzyPanelUniverseForm_Load
        /// </summary>
        private void FuzzyPanelUniverseForm_Load(object sender, EventArgs e)
        {
            // Decimal casts throw when Universe holds a value outside the decimal range, and Value
            // throws outside the control's -1000000 to 1000000 range.
            numericFrom.Value = (decimal)Universe.Min;
            numericTo.Value = (decimal)Universe.Max;
            // Setting the values above raised ValueChanged, which checked radioManual; these lines
            // put the stored mode back.
            radioAutomatic.Checked = AutoSetUniverse;
            radioManual.Checked = !AutoSetUniverse;
        }

        /// <summary>
        /// Extended buttonOK_Click
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            AutoSetUniverse = radioAutomatic.Checked;
            // The interval is stored only on OK; Cancel leaves both fields unchanged.
            Universe = new Interval((double)numericFrom.Value, (double)numericTo.Value);
        }

        /// <summary>
        /// Interval is beeing changed - set radioManual to true and uncheck radioAutomatic
        /// </summary>
        private void DisplayedIntervalChanged(object sender, EventArgs e)
        {
            // Editing either bound switches to manual mode, so typed values are not ignored.
            radioManual.Checked = true;
        }
    }
}
