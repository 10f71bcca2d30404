/*
 * Progress bar drawn by sizing a coloured child panel, anchored at the left, to the fraction of
 * the control's width that Value covers between Minimum and Maximum. Setting Minimum, Maximum or
 * Value recomputes that width at once, and Load and Resize do the same, so the bar follows the
 * control's size.
 */
using System;
using System.Drawing;

using System.Windows.Forms;


namespace FuzzyComponents
{
    /// <summary>
    /// Simple progress bar. It can have different colors of the progress bar.
    /// </summary>
    public partial class SimpleProgressBar : UserControl
    {
        /// <summary>
        /// Minimum.
        /// </summary>
        private int minimum = 0;

        /// <summary>
        /// Maximum.
        /// </summary>
        private int maximum = 0;

        /// <summary>
        /// Value.
        /// </summary>
        private int value = 0;

        /// <summary>
        /// Gets or sets minimum.
        /// </summary>
        public int Minimum
        {
            get
            {
                return minimum;
            }
            set
            {
                // No ordering is enforced between Minimum, Maximum and Value; Redraw handles any
                // combination.
                minimum = value;
                Redraw();
            }
        }

        /// <summary>
        /// Gets or set maximum.
        /// </summary>
        public int Maximum
        {
            get
            {
                return maximum;
            }
            set
            {
                maximum = value;
                Redraw();
            }
        }

        /// <summary>
        /// Gets or sets value.
        /// </summary>
        public int Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
                Redraw();
            }
        }

        /// <summary>
        /// Gets or sets color (of the progress bar itself).
        /// </summary>
        public Color ProgressBarColor
        {
            get
            {
                return panel1.BackColor;
            }
            set
            {
                // The colour is stored only on the panel, so changing it needs no redraw.
                panel1.BackColor = value;
            }
        }

        #region Constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SimpleProgressBar()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// On load.
        /// </summary>
        private void SimpleProgressBar_Load(object sender, EventArgs e)
        {
            Redraw();
        }

        /// <summary>
        /// On resize.
        /// </summary>
        private void SimpleProgressBar_Resize(object sender, EventArgs e)
        {
            Redraw();
        }

        /// <summary>
        /// Redraws graph.
        /// </summary>
        private void Redraw()
        {
            double level = 0;
            // An empty or inverted range (Maximum <= Minimum) leaves level at 0, which also avoids
            // dividing by zero.
            if (maximum - minimum > 0)
            {
                level = ((double)(value - minimum)) / (double)(maximum - minimum);
            }
            // Clamping to 0..1 keeps out-of-range values from drawing past either end.
            if (level < 0)
            {
                level = 0;
            }
            if (level > 1)
            {
                level = 1;
            }
            // The width is truncated. Minimum 0, Maximum 200 and Value 50 on a 176-wide control
            // give 0.25 * 176 = 44.
            int width = (int)(this.Size.Width * level);
            panel1.Width = width;
        }
    }
}
