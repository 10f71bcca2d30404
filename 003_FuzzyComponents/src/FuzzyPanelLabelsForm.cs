/*
 * Shows a numbered, scrollable list of text boxes, one per label passed to SetLabels, and reads
 * their current texts back through EditedLabels. SetLabels rebuilds the list each time it is
 * called, so the array returned later always matches the last call in length and order.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FuzzyComponents
{
    /// <summary>
    /// Dialog for renaming the items of a FuzzyPanel: one text box per label.
    /// </summary>
    public partial class FuzzyPanelLabelsForm : Form
    {
        /// <summary>
        /// Starts empty so EditedLabels returns an empty array if it is read before SetLabels.
        /// </summary>
        private TextBox[] textBoxes = new TextBox[0];

        public FuzzyPanelLabelsForm()
        {
            InitializeComponent();
        }

        public void SetLabels(string[] Labels)
        {
            panelLabels.Controls.Clear();
            textBoxes = new TextBox[Labels.Length];
            for (int i = 0; i < Labels.Length; i++)
            {
                Label number = new Label();
                number.AutoSize = true;
                // Rows are 26 pixels apart; the text box sits 3 pixels above its number label,
                // e.g. row i = 2 puts the label at y = 58 and the box at y = 55.
                number.Location = new Point(3, i * 26 + 6);
                number.Text = (i + 1).ToString() + ".";
                panelLabels.Controls.Add(number);

                TextBox textBox = new TextBox();
                textBox.Location = new Point(35, i * 26 + 3);
                // Width is taken from the panel when the box is made; the anchor then stretches it
                // with the panel.
                textBox.Width = panelLabels.ClientSize.Width - 60;
                textBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                textBox.Text = Labels[i];
                textBox.TabIndex = i;
                panelLabels.Controls.Add(textBox);
                textBoxes[i] = textBox;
            }
        }

        /// <summary>
        /// The labels as edited, in the order given to SetLabels.
        /// </summary>
        public string[] EditedLabels
        {
            get
            {
                string[] result = new string[textBoxes.Length];
                for (int i = 0; i < result.Length; i++)
                {
                    result[i] = textBoxes[i].Text;
                }
                return result;
            }
        }
    }
}
