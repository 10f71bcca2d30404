using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FuzzyMath;

namespace FuzzyComponents
{
    /// <summary>
    /// Small button that opens a menu of membership function types. Choosing a type sets
    /// MembershipFunction and raises MembershipFunctionChanged, even when the same type is chosen
    /// again, so the editors can apply it to all their values.
    /// </summary>
    [DefaultEvent("MembershipFunctionChanged")]
    public class MembershipFunctionDropDown : Control
    {
        private MembershipFunctionType membershipFunction = MembershipFunctionType.Linear;
        private bool readOnly = false;
        private bool showSelection = true;
        private ContextMenuStrip menu = new ContextMenuStrip();

        /// <summary>
        /// Raised when the user chooses a membership function from the menu.
        /// </summary>
        public event EventHandler MembershipFunctionChanged;

        public MembershipFunctionDropDown()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Size = new Size(22, 22);
            foreach (MembershipFunctionType t in Enum.GetValues(typeof(MembershipFunctionType)))
            {
                ToolStripMenuItem item = new ToolStripMenuItem(t.ToString(), DrawIcon(t, 16, 16));
                item.Tag = t;
                item.Click += new EventHandler(MenuItemClick);
                menu.Items.Add(item);
            }
        }

        /// <summary>
        /// The chosen membership function.
        /// </summary>
        public MembershipFunctionType MembershipFunction
        {
            get { return membershipFunction; }
            set
            {
                membershipFunction = value;
                Invalidate();
            }
        }

        /// <summary>
        /// When true, the menu does not open.
        /// </summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; Invalidate(); }
        }

        /// <summary>
        /// When true, the button shows the chosen function and the menu checks it; otherwise the
        /// button shows an arrow, as a command applying the chosen function.
        /// </summary>
        public bool ShowSelection
        {
            get { return showSelection; }
            set { showSelection = value; Invalidate(); }
        }

        private void MenuItemClick(object sender, EventArgs e)
        {
            MembershipFunction = (MembershipFunctionType)((ToolStripMenuItem)sender).Tag;
            if (MembershipFunctionChanged != null) MembershipFunctionChanged(this, EventArgs.Empty);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (readOnly || e.Button != MouseButtons.Left) return;
            foreach (ToolStripMenuItem item in menu.Items)
                item.Checked = showSelection && (MembershipFunctionType)item.Tag == membershipFunction;
            menu.Show(this, new Point(0, Height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            ButtonRenderer.DrawButton(e.Graphics, ClientRectangle,
                readOnly ? System.Windows.Forms.VisualStyles.PushButtonState.Disabled : System.Windows.Forms.VisualStyles.PushButtonState.Normal);
            if (showSelection)
            {
                using (Bitmap b = DrawIcon(membershipFunction, Width - 6, Height - 6))
                    e.Graphics.DrawImage(b, 3, 3);
            }
            else
            {
                int cx = Width / 2, cy = Height / 2;
                e.Graphics.FillPolygon(readOnly ? SystemBrushes.GrayText : SystemBrushes.ControlText, new Point[] {
                    new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) });
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// Picture of a triangular fuzzy number with the given membership function.
        /// </summary>
        internal static Bitmap DrawIcon(MembershipFunctionType Type, int Width, int Height)
        {
            Bitmap b = new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1));
            using (Graphics g = Graphics.FromImage(b))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                PointF[] points = new PointF[21];
                for (int i = 0; i < points.Length; i++)
                {
                    // x runs over [-1, 1], the support of the number, with the core at 0.
                    double x = -1 + 2.0 * i / (points.Length - 1);
                    double t = 1 - Math.Abs(x);
                    double y;
                    switch (Type)
                    {
                        case MembershipFunctionType.Gauss: y = Math.Exp(-8 * x * x); break;
                        case MembershipFunctionType.Quadratic: y = t < 0.5 ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t); break;
                        default: y = t; break;
                    }
                    points[i] = new PointF((float)(i * (b.Width - 1) / (points.Length - 1.0)),
                        (float)((1 - y) * (b.Height - 1)));
                }
                using (Pen p = new Pen(Color.Blue, 1.5f))
                    g.DrawLines(p, points);
            }
            return b;
        }
    }
}
