using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FuzzyMath;

namespace FuzzyComponents
{
    /// <summary>
    /// Combo box of membership function types, each item drawn with a picture of the function
    /// followed by its name.
    /// </summary>
    [DefaultEvent("MembershipFunctionChanged")]
    public class MembershipFunctionComboBox : ComboBox
    {
        private int textIdent = 35;

        /// <summary>
        /// Raised when another membership function is selected.
        /// </summary>
        public event EventHandler MembershipFunctionChanged;

        public MembershipFunctionComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
            foreach (MembershipFunctionType t in Enum.GetValues(typeof(MembershipFunctionType)))
                Items.Add(t);
            SelectedIndex = 0;
        }

        /// <summary>
        /// The selected membership function.
        /// </summary>
        public MembershipFunctionType MembershipFunction
        {
            get { return SelectedItem == null ? MembershipFunctionType.Linear : (MembershipFunctionType)SelectedItem; }
            set { SelectedItem = value; }
        }

        /// <summary>
        /// Left indent of item texts in pixels; the picture of the function fills the space before it.
        /// </summary>
        public int TextIdent
        {
            get { return textIdent; }
            set { textIdent = value; Invalidate(); }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (MembershipFunctionChanged != null) MembershipFunctionChanged(this, EventArgs.Empty);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                MembershipFunctionType t = (MembershipFunctionType)Items[e.Index];
                int h = e.Bounds.Height - 4;
                using (Bitmap b = MembershipFunctionDropDown.DrawIcon(t, Math.Max(textIdent - 6, 1), Math.Max(h, 1)))
                    e.Graphics.DrawImage(b, e.Bounds.X + 2, e.Bounds.Y + 2);
                using (Brush br = new SolidBrush(e.ForeColor))
                    e.Graphics.DrawString(t.ToString(), e.Font, br, e.Bounds.X + textIdent, e.Bounds.Y + 1);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
