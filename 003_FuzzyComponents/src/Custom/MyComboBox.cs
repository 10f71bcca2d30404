using System;
using System.Drawing;
using System.Windows.Forms;

namespace Custom
{
    /// <summary>
    /// Arguments of the hover event: index of the item under the mouse in the open list.
    /// </summary>
    public class HoverEventArgs : EventArgs
    {
        public int itemIndex;

        public HoverEventArgs(int itemIndex)
        {
            this.itemIndex = itemIndex;
        }
    }

    /// <summary>
    /// Combo box that raises Hover when the mouse moves onto another item of its open list.
    /// The items are drawn by the box itself, so the highlighted item is known on each drawing.
    /// </summary>
    public class MyComboBox : ComboBox
    {
        /// <summary>
        /// Raised with the index of the item under the mouse in the open list.
        /// </summary>
        public event HoverEventHandler Hover;

        private int hoveredIndex = -1;

        public MyComboBox()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected virtual void OnHover(HoverEventArgs e)
        {
            if (Hover != null) Hover(this, e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                using (Brush b = new SolidBrush(e.ForeColor))
                {
                    e.Graphics.DrawString(GetItemText(Items[e.Index]), e.Font, b, e.Bounds);
                }
                // The highlighted item of the open list is the one under the mouse.
                if (DroppedDown && (e.State & DrawItemState.Selected) != 0
                    && (e.State & DrawItemState.ComboBoxEdit) == 0 && e.Index != hoveredIndex)
                {
                    hoveredIndex = e.Index;
                    OnHover(new HoverEventArgs(e.Index));
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            hoveredIndex = -1;
            base.OnDropDownClosed(e);
        }
    }
}
