using System;
using System.Windows.Forms;
using FuzzyMath;

namespace FuzzyComponents
{
    /// <summary>
    /// Control that edits the universe of a scale: the interval its values are shown on and
    /// whether it maps onto the unit interval increasing or decreasing.
    /// </summary>
    public partial class ScaleUniverseDialog : UserControl
    {
        private UniverseTransformation universe = UniverseTransformation.NoTransformation;

        public ScaleUniverseDialog()
        {
            InitializeComponent();
        }

        public void SetUniverse(UniverseTransformation Universe)
        {
            universe = Universe.Clone();
            SetNumericValue(numericFrom, universe.Universe.Min);
            SetNumericValue(numericTo, universe.Universe.Max);
            radioIncreasing.Checked = universe.Increasing;
            radioDecreasing.Checked = !universe.Increasing;
        }

        /// <summary>
        /// Returns a new transformation; the target interval is kept from SetUniverse.
        /// </summary>
        public UniverseTransformation GetUniverse()
        {
            UniverseTransformation result = universe.Clone();
            result.Universe = new Interval((double)numericFrom.Value, (double)numericTo.Value);
            result.Increasing = radioIncreasing.Checked;
            return result;
        }

        /// <summary>
        /// A value outside the control's range is shown at the nearest end of it.
        /// </summary>
        private static void SetNumericValue(NumericUpDown Numeric, double Value)
        {
            decimal value = (decimal)Math.Max((double)Numeric.Minimum, Math.Min((double)Numeric.Maximum, Value));
            Numeric.Value = value;
        }
    }
}
