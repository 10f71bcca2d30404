/*
 * Label that paints its NewText string rotated by RotateAngle degrees about the control's centre
 * in its own OnPaint, and then calls the base Label paint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FuzzyComponents
{
    /// <summary>
    /// A label that can be rotated.
    /// </summary>
    public class RotatingLabel : Label
    {
        /// <summary>
        /// Text that will be displayed.
        /// </summary>
        private string m_NewText = "";

        /// <summary>
        /// Rotate angle.
        /// </summary>
        private int m_RotateAngle = 0;

        /// <summary>
        /// Gets or sets rotate angle.
        /// </summary>
        public int RotateAngle
        {
            get
            {
                return m_RotateAngle;
            }
            set
            {
                // Setting the angle or the text invalidates the control, so the next paint uses
                // the new value.
                m_RotateAngle = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets text that will be displayed.
        /// </summary>
        public string NewText
        { 
            get
            {
                return m_NewText;
            }
            set
            {
                m_NewText = value;
                this.Invalidate();
            }
        } 
     
        /// <summary>
        /// What to paint.
        /// </summary>
        /// <param name="e">Graphics.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            Brush b = new SolidBrush(this.ForeColor);

            // The origin moves to the centre (integer halves of width and height) and is rotated
            // there, so NewText starts at the centre and turns around it rather than being centred
            // on it.
            e.Graphics.TranslateTransform(this.Width / 2, this.Height / 2);
            e.Graphics.RotateTransform(RotateAngle);
            e.Graphics.DrawString(NewText, this.Font, b, 0, 0);
            b.Dispose();

            base.OnPaint(e);
        }
    }
}
