/*
 * Modeless find box; Enter clicks Find next (AcceptButton) and raises FindNext, after which the
 * handler reads SearchedText, while Escape clicks Cancel, whose Close reaches FormClosed and so
 * raises Canceled.
 */
using System;
using System.Windows.Forms;

namespace FuzzyComponents
{
    /// <summary>
    /// Modeless dialog for finding text. Find next raises FindNext, and closing the dialog in any
    /// way raises Canceled.
    /// </summary>
    public partial class FindDialog : Form
    {
        public event EventHandler FindNext;
        public event EventHandler Canceled;

        public FindDialog()
        {
            InitializeComponent();
            // Replaces the designer's "Find" caption with Strings.strFindText.
            this.Text = Strings.strFindText;
        }

        public string SearchedText
        {
            get
            {
                return textBoxSearchedText.Text;
            }
        }

        private void buttonFindNext_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing.
            if (FindNext != null)
                FindNext(this, EventArgs.Empty);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FindDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Canceled != null)
                Canceled(this, EventArgs.Empty);
        }
    }
}
