/*
 * Dialog that copies the current values of three settings holders into check boxes, combo boxes
 * and number fields at construction. When OK is clicked it writes them all back and saves them;
 * Cancel changes nothing. The controls are built in code by helper methods that lay them out row
 * by row through the shared row counter, which InitializeComponent resets for each tab page.
 * Before writing, the OK handler compares the drawing-related values with the stored ones to set
 * ReloadNodeIsNecessary for the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FuzzyMath;

namespace Fuzzy
{
    /// <summary>
    /// Edits the settings kept by Settings, FuzzyComponents.Settings and FuzzyMath.Settings; OK
    /// writes them to the settings file.
    /// </summary>
    public class Options : Form
    {
        /// <summary>
        /// True after OK when a change alters how the node editors draw, so the shown node must be
        /// loaded again.
        /// </summary>
        public bool ReloadNodeIsNecessary = false;

        private TabControl tabControl;
        private TabPage tabPageGeneral;
        private TabPage tabPageGraphics;
        private TabPage tabPageComputation;
        private Button buttonOK;
        private Button buttonCancel;

        private CheckBox checkBoxAutoDetectLanguage;
        private ComboBox comboBoxLanguage;
        private CheckBox checkBoxExtendedAlternativesList;
        private CheckBox checkBoxRecomputeAll;
        private CheckBox checkBoxSaveCachedValues;
        private CheckBox checkBoxExportUTF8;
        private NumericUpDown numericMaximalLastOpened;

        private CheckBox checkBoxDoNotSaveStyles;
        private CheckBox checkBoxDrawFunctionsInMathMode;
        private CheckBox checkBoxDrawZeroAreas;
        private CheckBox checkBoxSaveImageAutodetectSize;
        private CheckBox checkBoxCopyImageAutodetectSize;
        private NumericUpDown numericSaveImageWidth;
        private NumericUpDown numericSaveImageHeight;
        private ComboBox comboBoxSeparator;

        private NumericUpDown numericAlfaCutsCount;
        private NumericUpDown numericDistancePrecision;
        private NumericUpDown numericCentrePrecision;
        private NumericUpDown numericUncertainityPrecision;
        private NumericUpDown numericMembershipPrecision;
        private NumericUpDown numericInferencePrecision;
        private NumericUpDown numericComparePrecision;
        private NumericUpDown numericRoundTo;
        private NumericUpDown numericProgressStep;

        public Options()
        {
            InitializeComponent();

            // Values are loaded only after InitializeComponent, because the controls exist only
            // once it has run.
            checkBoxAutoDetectLanguage.Checked = Settings.AutoDetectLanguage;
            comboBoxLanguage.Text = Settings.Language;
            checkBoxExtendedAlternativesList.Checked = Settings.ExtendedAlternativesList;
            checkBoxRecomputeAll.Checked = Settings.RecomputeAllEvaluationWhenSwitchingMode;
            checkBoxSaveCachedValues.Checked = Settings.SaveChachedValues;
            checkBoxExportUTF8.Checked = Settings.ExportUTF8;
            // Number fields go through SetValue, so a stored value outside a field's range does
            // not make the Value assignment throw.
            SetValue(numericMaximalLastOpened, Settings.MaximalLastOpened);

            checkBoxDoNotSaveStyles.Checked = Settings.DoNotSaveStyles;
            checkBoxDrawFunctionsInMathMode.Checked = FuzzyComponents.Settings.DrawFunctionsInMathMode;
            checkBoxDrawZeroAreas.Checked = FuzzyComponents.Settings.DrawAlsoAreasWhereMembershipFunctionIsZero;
            checkBoxSaveImageAutodetectSize.Checked = FuzzyComponents.Settings.SaveImageAutodetectSize;
            checkBoxCopyImageAutodetectSize.Checked = FuzzyComponents.Settings.CopyImageAutodetectSize;
            SetValue(numericSaveImageWidth, FuzzyComponents.Settings.SaveImageWidth);
            SetValue(numericSaveImageHeight, FuzzyComponents.Settings.SaveImageHeight);
            comboBoxSeparator.SelectedItem = FuzzyComponents.Settings.SignificantPointSeparator;

            SetValue(numericAlfaCutsCount, FuzzyMath.Settings.AlfaCutsCount);
            SetValue(numericDistancePrecision, FuzzyMath.Settings.DistancePrecision);
            SetValue(numericCentrePrecision, FuzzyMath.Settings.CentrePrecision);
            SetValue(numericUncertainityPrecision, FuzzyMath.Settings.UncertainityPrecision);
            SetValue(numericMembershipPrecision, FuzzyMath.Settings.MembershipPrecision);
            SetValue(numericInferencePrecision, FuzzyMath.Settings.InferencePrecision);
            SetValue(numericComparePrecision, FuzzyMath.Settings.ComparePrecision);
            SetValue(numericRoundTo, FuzzyMath.Settings.RoundToForMathOperations);
            SetValue(numericProgressStep, FuzzyMath.Settings.ProgressStep);
        }

        private static void SetValue(NumericUpDown numeric, double value)
        {
            // Converts to decimal and clamps into [Minimum, Maximum]; e.g. 50 for the 0 to 30
            // field becomes 30, and 0.0000001 for a field with minimum 0.000001 becomes 0.000001.
            numeric.Value = Math.Max(numeric.Minimum, Math.Min(numeric.Maximum, (decimal)value));
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // This must run before the settings are written, because it compares the stored values
            // with the controls. A change to styles, math drawing mode, zero areas or the
            // separator sets it.
            ReloadNodeIsNecessary = (Settings.DoNotSaveStyles != checkBoxDoNotSaveStyles.Checked)
                || (FuzzyComponents.Settings.DrawFunctionsInMathMode != checkBoxDrawFunctionsInMathMode.Checked)
                || (FuzzyComponents.Settings.DrawAlsoAreasWhereMembershipFunctionIsZero != checkBoxDrawZeroAreas.Checked)
                || (!FuzzyComponents.Settings.SignificantPointSeparator.Equals(comboBoxSeparator.SelectedItem));

            Settings.AutoDetectLanguage = checkBoxAutoDetectLanguage.Checked;
            Settings.Language = comboBoxLanguage.Text;
            Settings.ExtendedAlternativesList = checkBoxExtendedAlternativesList.Checked;
            Settings.RecomputeAllEvaluationWhenSwitchingMode = checkBoxRecomputeAll.Checked;
            Settings.SaveChachedValues = checkBoxSaveCachedValues.Checked;
            Settings.ExportUTF8 = checkBoxExportUTF8.Checked;
            Settings.MaximalLastOpened = (int)numericMaximalLastOpened.Value;

            Settings.DoNotSaveStyles = checkBoxDoNotSaveStyles.Checked;
            FuzzyComponents.Settings.DrawFunctionsInMathMode = checkBoxDrawFunctionsInMathMode.Checked;
            FuzzyComponents.Settings.DrawAlsoAreasWhereMembershipFunctionIsZero = checkBoxDrawZeroAreas.Checked;
            FuzzyComponents.Settings.SaveImageAutodetectSize = checkBoxSaveImageAutodetectSize.Checked;
            FuzzyComponents.Settings.CopyImageAutodetectSize = checkBoxCopyImageAutodetectSize.Checked;
            FuzzyComponents.Settings.SaveImageWidth = (int)numericSaveImageWidth.Value;
            FuzzyComponents.Settings.SaveImageHeight = (int)numericSaveImageHeight.Value;
            // The cast works because the combo items are the boxed enum values added in
            // InitializeComponent.
            FuzzyComponents.Settings.SignificantPointSeparator = (SignificantPointSeparatorType)comboBoxSeparator.SelectedItem;

            // Each field's decimal value is cast to the int or double type of its FuzzyMath
            // setting; integer fields have no decimals, so the int casts lose nothing.
            FuzzyMath.Settings.AlfaCutsCount = (int)numericAlfaCutsCount.Value;
            FuzzyMath.Settings.DistancePrecision = (double)numericDistancePrecision.Value;
            FuzzyMath.Settings.CentrePrecision = (int)numericCentrePrecision.Value;
            FuzzyMath.Settings.UncertainityPrecision = (int)numericUncertainityPrecision.Value;
            FuzzyMath.Settings.MembershipPrecision = (double)numericMembershipPrecision.Value;
            FuzzyMath.Settings.InferencePrecision = (int)numericInferencePrecision.Value;
            FuzzyMath.Settings.ComparePrecision = (double)numericComparePrecision.Value;
            FuzzyMath.Settings.RoundToForMathOperations = (int)numericRoundTo.Value;
            FuzzyMath.Settings.ProgressStep = (int)numericProgressStep.Value;

            // Runs after all assignments, so the saved state includes every change made in the
            // dialog.
            Settings.Save();
        }

        /// <summary>
        /// Next free layout row of the tab page being filled; the Add helpers use it for position
        /// and tab order and advance it by one.
        /// </summary>
        private int row;

        private CheckBox AddCheckBox(TabPage page, string text)
        {
            CheckBox box = new CheckBox();
            box.AutoSize = true;
            // Rows are 28 pixels apart; at row 2 the box is placed at y = 12 + 56 = 68.
            box.Location = new Point(12, 12 + 28 * row);
            box.TabIndex = row++;
            box.Text = text;
            page.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// Puts the label at the left and the control at x = 250 on the same row, with the label 3
        /// pixels lower than the control, and uses one row for both.
        /// </summary>
        private Control AddLabeled(TabPage page, string text, Control control)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(12, 15 + 28 * row);
            label.Text = text;
            page.Controls.Add(label);
            control.Location = new Point(250, 12 + 28 * row);
            control.Size = new Size(120, 20);
            control.TabIndex = row++;
            page.Controls.Add(control);
            return control;
        }

        private NumericUpDown AddNumber(TabPage page, string text, decimal minimum, decimal maximum, int decimalPlaces)
        {
            NumericUpDown numeric = new NumericUpDown();
            numeric.Minimum = minimum;
            numeric.Maximum = maximum;
            numeric.DecimalPlaces = decimalPlaces;
            // Whole-number fields step by 1; decimal fields step by their minimum, e.g. 0.000001
            // for the precision fields with 6 decimals.
            numeric.Increment = decimalPlaces == 0 ? 1 : minimum;
            AddLabeled(page, text, numeric);
            return numeric;
        }

        /// <summary>
        /// Builds the three tab pages in order and resets row for each, so every page starts at the
        /// top and its tab indexes count from 0. OK is wired to buttonOK_Click, and the
        /// DialogResult of each button closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new TabControl();
            this.tabPageGeneral = new TabPage();
            this.tabPageGraphics = new TabPage();
            this.tabPageComputation = new TabPage();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Text = "General";
            row = 0;
            this.checkBoxAutoDetectLanguage = AddCheckBox(this.tabPageGeneral, "Detect the language at start");
            this.comboBoxLanguage = new ComboBox();
            this.comboBoxLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.Items.AddRange(new object[] { "en-US", "cs-CZ" });
            AddLabeled(this.tabPageGeneral, "Language", this.comboBoxLanguage);
            this.checkBoxExtendedAlternativesList = AddCheckBox(this.tabPageGeneral, "Extended view of the alternatives list");
            this.checkBoxRecomputeAll = AddCheckBox(this.tabPageGeneral, "Recompute all evaluations when switching mode");
            this.checkBoxSaveCachedValues = AddCheckBox(this.tabPageGeneral, "Save computed evaluations in the project");
            this.checkBoxExportUTF8 = AddCheckBox(this.tabPageGeneral, "Save XML files in UTF-8");
            this.numericMaximalLastOpened = AddNumber(this.tabPageGeneral, "Recently opened projects", 0, 30, 0);
            // 
            // tabPageGraphics
            // 
            this.tabPageGraphics.Text = "Graphics";
            row = 0;
            this.checkBoxDoNotSaveStyles = AddCheckBox(this.tabPageGraphics, "Do not save the styles of the panels");
            this.checkBoxDrawFunctionsInMathMode = AddCheckBox(this.tabPageGraphics, "Draw functions in mathematical mode");
            this.checkBoxDrawZeroAreas = AddCheckBox(this.tabPageGraphics, "Draw also areas where the membership function is zero");
            this.checkBoxSaveImageAutodetectSize = AddCheckBox(this.tabPageGraphics, "Saved images take the size of the panel");
            this.checkBoxCopyImageAutodetectSize = AddCheckBox(this.tabPageGraphics, "Copied images take the size of the panel");
            this.numericSaveImageWidth = AddNumber(this.tabPageGraphics, "Image width", 10, 10000, 0);
            this.numericSaveImageHeight = AddNumber(this.tabPageGraphics, "Image height", 10, 10000, 0);
            this.comboBoxSeparator = new ComboBox();
            this.comboBoxSeparator.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (object separator in Enum.GetValues(typeof(SignificantPointSeparatorType)))
                this.comboBoxSeparator.Items.Add(separator);
            AddLabeled(this.tabPageGraphics, "Separator of significant points", this.comboBoxSeparator);
            // 
            // tabPageComputation
            // 
            this.tabPageComputation.Text = "Computation";
            row = 0;
            this.numericAlfaCutsCount = AddNumber(this.tabPageComputation, "Alpha-cuts count", 1, 10000, 0);
            this.numericDistancePrecision = AddNumber(this.tabPageComputation, "Distance precision", 0.000001m, 1, 6);
            this.numericCentrePrecision = AddNumber(this.tabPageComputation, "Centre of gravity precision", 1, 100000, 0);
            this.numericUncertainityPrecision = AddNumber(this.tabPageComputation, "Uncertainty precision", 1, 100000, 0);
            this.numericMembershipPrecision = AddNumber(this.tabPageComputation, "Membership precision", 0.000001m, 1, 6);
            this.numericInferencePrecision = AddNumber(this.tabPageComputation, "Inference precision", 1, 100000, 0);
            this.numericComparePrecision = AddNumber(this.tabPageComputation, "Compare precision", 0.000001m, 1, 6);
            this.numericRoundTo = AddNumber(this.tabPageComputation, "Decimals in math operations", 0, 15, 0);
            this.numericProgressStep = AddNumber(this.tabPageComputation, "Progress step", 1, 100000, 0);
            // 
            // tabControl
            // 
            this.tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl.Controls.Add(this.tabPageGeneral);
            this.tabControl.Controls.Add(this.tabPageGraphics);
            this.tabControl.Controls.Add(this.tabPageComputation);
            this.tabControl.Location = new Point(12, 12);
            this.tabControl.Size = new Size(400, 300);
            this.tabControl.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(256, 320);
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(337, 320);
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            // 
            // Options
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(424, 355);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Options";
            this.ResumeLayout(false);
        }
    }
}
