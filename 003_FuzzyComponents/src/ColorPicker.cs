/*
 * Colour swatch control: a bordered panel filling the control shows Color, and clicking it opens a
 * ColorDialog to pick a new colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FuzzyComponents
{
    /// <summary>
    /// Control where a color can be chosen by clicking on it.
    /// </summary>
    public partial class ColorPicker : UserControl
    {
        /// <summary>
        /// The wanted color.
        /// </summary>
        private Color color;

        /// <summary>
        /// The panel where current color is shown.
        /// </summary>
        Panel colorPanel;


        /// <summary>
        /// Gets or sets current color.
        /// </summary>
        public Color Color
        {
            get
            {
                return color;
            }
            set
            {
                color = value;
                // The panel's background is updated on every set, so the swatch always shows the
                // stored colour.
                colorPanel.BackColor = color;
            }
        }

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ColorPicker()
        {
            InitializeComponent();
            // The panel is created after InitializeComponent and docked to fill the control, so
            // clicks on the control's surface reach ChooseColor.
            colorPanel = new Panel();
            colorPanel.Dock = DockStyle.Fill;
            colorPanel.BorderStyle = BorderStyle.FixedSingle;
            colorPanel.Click += new EventHandler(ChooseColor);
            this.Controls.Add(colorPanel);
        }

        #endregion

        /// <summary>
        /// Function that opens color dialog and enables to change/choose color
        /// from its pool.
        /// </summary>
        private void ChooseColor(object sender, EventArgs e)
        {
            ColorDialog colorDialog1 = new ColorDialog();
            // The dialog opens on the current colour. Only OK writes back, through the Color
            // property, so the swatch updates on OK and Cancel leaves everything unchanged.
            colorDialog1.Color = Color;            
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color = colorDialog1.Color;
            }
        }
    }

    
}
