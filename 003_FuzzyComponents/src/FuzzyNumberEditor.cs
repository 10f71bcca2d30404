using System;
using System.Windows.Forms;
using FuzzyMath;

namespace FuzzyComponents
{
    /// <summary>
    /// Dialog that shows one fuzzy number in a FuzzyPanel and edits it in a FuzzyBox. Opened by
    /// EditFile it edits a .FuzzyNumber file, which holds the text of FuzzyNumber.ToString.
    /// </summary>
    public partial class FuzzyNumberEditor : Form
    {
        public static bool UseGlobalStyle = true;
        public static FuzzyPanelStyles GlobalStyle = FuzzyPanelStyles.DefaultStyle(true, false);

        /// <summary>
        /// The file edited through EditFile; empty when the number comes from the caller.
        /// </summary>
        public string FileName = "";

        private bool editable = true;

        public FuzzyNumberEditor()
        {
            InitializeComponent();
            fuzzyPanelNumber.DefaultStyle = FuzzyPanelStyles.DefaultStyle(true, false);
        }

        /// <summary>
        /// False shows the number read-only, with only a button to close the dialog.
        /// </summary>
        public bool Editable
        {
            get
            {
                return editable;
            }
            set
            {
                editable = value;
                fuzzyBoxNumber.ReadOnly = !value;
                buttonCancel.Visible = value;
                this.CancelButton = value ? buttonCancel : buttonOK;
            }
        }

        public void LoadNumber(FuzzyNumber Number)
        {
            fuzzyBoxNumber.FuzzyNumber = Number;
            // The FuzzyNumber setter parses the text before it sets the shape; setting the shape
            // through MembershipFunction parses the number again with it.
            fuzzyBoxNumber.MembershipFunction = Number.MembershipFunction;
            NumberChanged(this, EventArgs.Empty);
        }

        public FuzzyNumber EditedNumber
        {
            get
            {
                return fuzzyBoxNumber.FuzzyNumber;
            }
        }

        /// <summary>
        /// Standalone file editing, as FuzzyVariableEditor.EditFile does for a scale: the number is
        /// read from the file, and closing with OK saves it back.
        /// </summary>
        public void EditFile(string FileName)
        {
            this.FileName = FileName;
            this.Text = System.IO.Path.GetFileName(FileName);
            try
            {
                LoadNumber(FuzzyNumber.Parse(System.IO.File.ReadAllText(FileName).Trim()));
            }
            catch (Exception ex)
            {
                MessageBox.Show(Strings.errLoadingFile + "\n\n" + Strings.errLoadingFileTips + "\n\n" + ex.Message, Strings.errError,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SaveNumber()
        {
            saveFileDialog1.FileName = FileName;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    System.IO.File.WriteAllText(saveFileDialog1.FileName, EditedNumber.ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Strings.errSavingFile + "\n\n" + ex.Message, Strings.errError,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void NumberChanged(object sender, EventArgs e)
        {
            // An incorrect text leaves the panel empty.
            fuzzyPanelNumber.Clear();
            if (fuzzyBoxNumber.IsCorrect())
                fuzzyPanelNumber.AddObject(fuzzyBoxNumber.FuzzyNumber, "");
        }

        private void FuzzyNumberEditor_Load(object sender, EventArgs e)
        {
            if (UseGlobalStyle)
                fuzzyPanelNumber.Style = GlobalStyle;
            NumberChanged(this, EventArgs.Empty);
        }

        private void StyleWasEdited(object sender, EventArgs e)
        {
            if (UseGlobalStyle) GlobalStyle = fuzzyPanelNumber.Style;
        }

        /// <summary>
        /// OK keeps the dialog open while the number is not correct; in file mode it saves.
        /// </summary>
        private void FuzzyNumberEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (UseGlobalStyle) GlobalStyle = fuzzyPanelNumber.Style;
            if (this.DialogResult != DialogResult.OK || !editable)
                return;
            if (!fuzzyBoxNumber.IsCorrect())
            {
                MessageBox.Show(Strings.errInvalidFuzzyNumber, Strings.errError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }
            if (FileName != "")
                SaveNumber();
        }
    }
}
