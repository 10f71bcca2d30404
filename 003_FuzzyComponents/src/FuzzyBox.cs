/*
 * Keeps a text box of significant points and a membership-function drop-down in sync with one
 * FuzzyNumber value. Typing in the box or changing the shape re-parses the text into fuzzyNumber
 * and raises ValueChanged. Setting FuzzyNumber writes the text and shape back, and the text
 * assignment runs the same parse path again. Key presses are filtered before they reach the box.
 * On load the drop-down's visibility and the layout are applied, and a context menu is built with
 * clipboard actions and a dialog editor that can write its result back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using FuzzyMath;

namespace FuzzyComponents
{
    [DefaultEvent("ValueChanged")]
    public partial class FuzzyBox : UserControl
    {
        /// <summary>
        /// Only the key filter reads this, so changing it does not re-check text that is already
        /// entered.
        /// </summary>
        private bool allowNegativeNumbers = true;
        /// <summary>
        /// Public fallback value, cloned whenever the text cannot be parsed or yields no points, so
        /// callers can choose what an invalid entry becomes.
        /// </summary>
        public FuzzyNumber UnknownValueFuzzyNumber = FuzzyNumber.Unknown;
        private FuzzyNumber fuzzyNumber = FuzzyNumber.Unknown;
        private bool showMembershipFunctionDropDown = true;
        private bool readOnly = false;


        public FuzzyBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to both the text box's TextChanged and the drop-down's MembershipFunctionChanged.
        /// A parse exception or an empty point list leaves the fallback clone, and ValueChanged is
        /// raised on every call, even when the value is unchanged.
        /// </summary>
        private void fuzzyTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                fuzzyNumber = FuzzyNumber.Parse(textBoxSignificantPoints.Text,
                        Settings.SignificantPointSeparator);
                // Applied after parsing so the drop-down's shape always wins over whatever Parse
                // set.
                fuzzyNumber.MembershipFunction = membershipFunctionDropDown.MembershipFunction;

                if (fuzzyNumber.SignificantPoints.Length == 0)
                {
                    fuzzyNumber = UnknownValueFuzzyNumber.Clone();
                }
            }
            catch // If wrong value
            {
                fuzzyNumber = UnknownValueFuzzyNumber.Clone();
            }

            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The dialog gets a clone of the current value and is always shown. When the control is
        /// disabled or read-only it opens non-editable, and an OK result is ignored.
        /// </summary>
        private void OpenInEditor(object sender, EventArgs e)
        {
            FuzzyNumberEditor FNEditor = new FuzzyNumberEditor();
            bool Editable = this.Enabled && this.ReadOnly == false;
            FNEditor.Editable = Editable;
            FNEditor.LoadNumber(this.FuzzyNumber.Clone());
            FNEditor.ShowDialog();
            if (FNEditor.DialogResult == DialogResult.OK)
            {
                if (Editable)
                {
                    // Assigning the property rewrites the text, which re-enters
                    // fuzzyTextBox_TextChanged, so ValueChanged can fire from there as well as
                    // below.
                    this.FuzzyNumber = FNEditor.EditedNumber;
                    if (ValueChanged != null)
                        ValueChanged(this, EventArgs.Empty);
                }
            }
            FNEditor.Dispose();
        }

        public override string Text 
        {
            get
            {
                return textBoxSignificantPoints.Text;
            }
            set
            {
                textBoxSignificantPoints.Text = value;
            }
        }

        /// <summary>
        /// Order matters: Ctrl combinations pass first so shortcuts such as Ctrl+C keep working.
        /// Then '-' passes if negatives are allowed, and ',' passes only with the Comma separator.
        /// Anything outside digits, '.', space and backspace (char 8) is then swallowed. For
        /// example, 'a' sets Handled to true. Pasted text skips this filter, because KeyPress is
        /// not raised for paste.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            
            // Ctrl-Key combination
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                e.Handled = false;
                return;
            }

            // '-'
            if (c == '-' && AllowNegativeNumbers)
            {
                e.Handled = false;
                return;
            }

            // ','
            if (c == ',' && Settings.SignificantPointSeparator == SignificantPointSeparatorType.Comma)
            {
                e.Handled = false;
                return;
            }

            // '0'..'9', '.', ' ', backspace
            if (!((c >= '0' && c <= '9') || c == '.' || c == ' ' || c == 8))
            {
                e.Handled = true;
                return;
            }
            
            // '-' but no nagative numbers allowed
            if (c == '-' && !AllowNegativeNumbers)
            {
                e.Handled = true;
                return;
            }

            // Reached only for digits, '.', space and backspace, so the FuzzyBox's own KeyPress
            // subscribers see just those keys.
            base.OnKeyPress(e);
        }

        /// <summary>
        /// The menu handlers only forward to the public methods below, which callers can also call
        /// directly.
        /// </summary>
        protected void ContextMenuUndo(object Sender, EventArgs e)
        {
            UndoText();
        }

        protected void ContextMenuCut(object Sender, EventArgs e)
        {
            CutText();
        }

        protected void ContextMenuCopy(object Sender, EventArgs e)
        {
            CopyText();
        }

        protected void ContextMenuPaste(object Sender, EventArgs e)
        {
            PasteText();
        }

        protected void ContextMenuSelectAll(object Sender, EventArgs e)
        {
            SelectAll();
        }

        public void UndoText()
        {
            textBoxSignificantPoints.Undo();
        }

        public void CutText()
        {
            textBoxSignificantPoints.Cut();
        }

        public void CopyText()
        {
            textBoxSignificantPoints.Copy();
        }

        public void PasteText()
        {
            textBoxSignificantPoints.Paste();
        }

        public void SelectAll()
        {
            textBoxSignificantPoints.SelectAll();
        }

        /// <summary>
        /// Parses with LinearFuzzyNumber rather than the FuzzyNumber.Parse used while typing. A
        /// parse exception returns false before the stored value is checked.
        /// </summary>
        public bool IsCorrect()
        {
            try
            {
                LinearFuzzyNumber.Parse(textBoxSignificantPoints.Text, Settings.SignificantPointSeparator);
            }
            catch
            {
                return false;
            }

            return FuzzyNumber.IsCorrect();
        }
  
        public bool AllowNegativeNumbers
        {
            get
            {
                return allowNegativeNumbers;
            }
            set
            {
                allowNegativeNumbers = value;
            }
        }

        /// <summary>
        /// Pushed down to both child controls. The key filter still runs, but the text box's own
        /// ReadOnly blocks the edit.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return readOnly;
            }
            set
            {
                readOnly = value;
                textBoxSignificantPoints.ReadOnly = value;
                membershipFunctionDropDown.ReadOnly = value;
            }
        }

        public event EventHandler ValueChanged;

        /// <summary>
        /// The setter dereferences value, so null throws. Writing the text re-parses it through
        /// fuzzyTextBox_TextChanged, so fuzzyNumber ends up as the re-parsed text rather than the
        /// exact object assigned, and the shape is set only afterwards.
        /// </summary>
        public FuzzyNumber FuzzyNumber
        {
            get
            {
                return fuzzyNumber;
            }
            set
            {
                fuzzyNumber = value;

                membershipFunctionDropDown.MembershipFunction = value.MembershipFunction;
                textBoxSignificantPoints.Text = value.ToStringSimpleSignificantPoints(Settings.SignificantPointSeparator);
            }
        }

        public Color TextBoxBackColor
        {
            get
            {
                return textBoxSignificantPoints.BackColor;
            }
            set
            {
                textBoxSignificantPoints.BackColor = value;
            }
        }

        public Color TextBoxForeColor
        {
            get
            {
                return textBoxSignificantPoints.ForeColor;
            }
            set
            {
                textBoxSignificantPoints.ForeColor = value;
            }
        }

        /// <summary>
        /// Acts only on a real change, then hides or shows the drop-down and redoes the layout.
        /// </summary>
        public bool ShowMembershipFunctionDropDown
        {
            get
            {
                return showMembershipFunctionDropDown;
            }
            set
            {
                if (showMembershipFunctionDropDown != value)
                {
                    showMembershipFunctionDropDown = value;
                    membershipFunctionDropDown.Visible = value;
                    SetComponentsPositionAndSize(value);
                }
            }
        }

        /// <summary>
        /// Calls the text handler directly so the value is rebuilt with the new shape even if the
        /// drop-down raises no event.
        /// </summary>
        public MembershipFunctionType MembershipFunction
        {
            get
            {
                return membershipFunctionDropDown.MembershipFunction;
            }
            set
            {
                membershipFunctionDropDown.MembershipFunction = value;
                fuzzyTextBox_TextChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// With the designer sizes (client width 200, text box height 20, left margin 4), the
        /// drop-down becomes 20×20 and the text box 200 − 20 − 4 = 176 wide. With the drop-down
        /// hidden, the text box takes the full 200.
        /// </summary>
        private void SetComponentsPositionAndSize(bool DropDownShown)
        {
            if (!DropDownShown)
            {
                this.textBoxSignificantPoints.Width = this.ClientSize.Width;
            }
            else
            {
                this.membershipFunctionDropDown.Top = this.textBoxSignificantPoints.Top;
                this.membershipFunctionDropDown.Size = new Size(this.textBoxSignificantPoints.Height,
                                                                this.textBoxSignificantPoints.Height);
                this.textBoxSignificantPoints.Width = this.ClientSize.Width - membershipFunctionDropDown.Width
                                                                            - this.textBoxSignificantPoints.Margin.Left;
            }
        }

        /// <summary>
        /// Applies the visibility stored before load, since the property setter changes nothing
        /// when the value is unchanged.
        /// </summary>
        private void FuzzyBox_Load(object sender, EventArgs e)
        {
            membershipFunctionDropDown.Visible = showMembershipFunctionDropDown;
            SetComponentsPositionAndSize(membershipFunctionDropDown.Visible);

            // set context menu to textBox

            if (textBoxSignificantPoints.ContextMenuStrip == null)
            {
                // An existing strip is kept, and the items below are appended to it.
                textBoxSignificantPoints.ContextMenuStrip = new ContextMenuStrip();
            }

            ToolStripMenuItem MenuItem;

            MenuItem = new ToolStripMenuItem(Strings.strUndo, FuzzyComponents.Properties.Resources.Edit_UndoHS, ContextMenuUndo);
            textBoxSignificantPoints.ContextMenuStrip.Items.Add(MenuItem);
            // A "-" text item is added to a ContextMenuStrip as a separator.
            textBoxSignificantPoints.ContextMenuStrip.Items.Add("-");

            MenuItem = new ToolStripMenuItem(Strings.strCopy, FuzzyComponents.Properties.Resources.CopyHS, ContextMenuCopy);
            textBoxSignificantPoints.ContextMenuStrip.Items.Add(MenuItem);
            MenuItem = new ToolStripMenuItem(Strings.strCut, FuzzyComponents.Properties.Resources.CutHS, ContextMenuCut);
            textBoxSignificantPoints.ContextMenuStrip.Items.Add(MenuItem);
            MenuItem = new ToolStripMenuItem(Strings.strPaste, FuzzyComponents.Properties.Resources.PasteHS, ContextMenuPaste);
            textBoxSignificantPoints.ContextMenuStrip.Items.Add(MenuItem);

            MenuItem = new ToolStripMenuItem(Strings.strSelectAll);
            MenuItem.Click += new EventHandler(ContextMenuSelectAll);
            textBoxSignificantPoints.ContextMenuStrip.Items.Add(MenuItem);
            textBoxSignificantPoints.ContextMenuStrip.Items.Add("-");

            MenuItem = new ToolStripMenuItem(Strings.strFuzzyNumberEditor, 
                                            FuzzyComponents.Properties.Resources.EditInformationHS,
                                            new EventHandler(OpenInEditor));
            this.textBoxSignificantPoints.ContextMenuStrip.Items.Add(MenuItem);
        }

        /// <summary>
        /// Forwards clicks on the child controls as the FuzzyBox's own Click.
        /// </summary>
        private void Clicked(object sender, EventArgs e)
        {
            this.OnClick(e);
        }
    }
}
