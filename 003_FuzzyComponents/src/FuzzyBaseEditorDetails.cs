using System.Windows.Forms;

namespace FuzzyComponents
{
    /// <summary>
    /// Shows the figures of a rule base that FuzzyBaseEditor computes and writes into the value
    /// labels.
    /// </summary>
    public partial class FuzzyBaseEditorDetails : Form
    {
        public FuzzyBaseEditorDetails()
        {
            InitializeComponent();
        }
    }
}
