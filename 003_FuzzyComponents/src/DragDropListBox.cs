/*
 * A ListBox that tracks a left-button press as a possible drag. MouseDown records the press point
 * and sets a flag, and MouseUp, a move with no button held, a completed drop and the Escape key
 * each clear it. Escape is also marked handled and suppressed, while every other key passes on as
 * usual.
 */
using System.ComponentModel;
using System.Windows.Forms;


namespace FuzzyComponents
{
    public class DragDropListBox : ListBox
    {
        public event ItemDragEventHandler ItemDrag;

        /// <summary>
        /// True from a left press until release, drop, a buttonless move or Escape.
        /// </summary>
        bool listBoxAlternativesDragAndDrop = false;
        /// <summary>
        /// Press coordinates; -1 until the first left press.
        /// </summary>
        int listBoxAlternativesDragAndDropX = -1;
        int listBoxAlternativesDragAndDropY = -1;

        private System.ComponentModel.IContainer components = null;

        public DragDropListBox()
            : base()
        {
            InitializeComponent();
            this.KeyDown += OnKeyDown;
            this.DragDrop += DragDropListBox_DragDrop;
            
            this.MouseDown += DragDropListBox_MouseDown;
            this.MouseMove += DragDropListBox_MouseMove;
            this.MouseUp += DragDropListBox_MouseUp;
        }

        private void DragDropListBox_MouseUp(object sender, MouseEventArgs e)
        {
            listBoxAlternativesDragAndDrop = false;
        }

        private void DragDropListBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.None)
                listBoxAlternativesDragAndDrop = false;
            // A move counts only while the left button is held, the flag is set and the pointer's
            // X differs from the press point.
            if ((e.Button == MouseButtons.Left) && (listBoxAlternativesDragAndDrop == true) && (listBoxAlternativesDragAndDropX != e.X))
            {
                int indexY = listBoxAlternativesDragAndDropY;
                int indexYEnd = e.Y;
            }
        }

        private void DragDropListBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                listBoxAlternativesDragAndDrop = true;
                listBoxAlternativesDragAndDropX = e.X;
                listBoxAlternativesDragAndDropY = e.Y;
            }

        }

        private void DragDropListBox_DragDrop(object sender, DragEventArgs e)
        {
            listBoxAlternativesDragAndDrop = false;
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Escape is consumed so the ListBox does not act on it; for other keys both flags are
            // reset so normal handling goes on.
            e.Handled = true;
            e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.Escape)
            {
                listBoxAlternativesDragAndDrop = false;
            }
            else
            {
                e.Handled = false;
                e.SuppressKeyPress = false;

            }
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
            components = new System.ComponentModel.Container();
        }

    }
}
