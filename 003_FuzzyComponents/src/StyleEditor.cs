using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FuzzyComponents
{
    /// <summary>
    /// Dialog that edits a FuzzyPanelStyles: what is drawn, colours, fonts, axes and the filling
    /// and border of each item style. Opened by EditFile it edits a .FuzzyStyle file.
    /// </summary>
    public partial class StyleEditor : Form
    {
        /// <summary>
        /// Names of the panel items; item style i is listed under Titles[i], or under its number.
        /// </summary>
        public List<string> Titles = new List<string>();

        /// <summary>
        /// The file edited through EditFile; empty when the style comes from a panel.
        /// </summary>
        public string FileName = "";

        private FuzzyPanelStyles loadedStyle;
        private FuzzyPanelStyles style;
        private FuzzyPanelStyles defaultStyle;
        private Font numbersFont;
        private Font descriptionFont;
        private int selectedItem = -1;

        public StyleEditor()
        {
            InitializeComponent();
            comboDescriptionColor.Items.AddRange(Enum.GetNames(typeof(DescriptionColorType)));
            comboAxesDashStyle.Items.AddRange(Enum.GetNames(typeof(DashStyle)));
            LoadStyle(FuzzyPanelStyles.DefaultStyle());
        }

        /// <summary>
        /// The style the Default button puts into the editor.
        /// </summary>
        public FuzzyPanelStyles DefaultStyle
        {
            set
            {
                defaultStyle = value;
                buttonDefault.Enabled = (value != null);
            }
        }

        /// <summary>
        /// The editor works on a copy, so the given style stays as it is until GetStyle is taken.
        /// </summary>
        public void LoadStyle(FuzzyPanelStyles Style)
        {
            loadedStyle = Style;
            style = FuzzyPanelStyles.LoadFromXml(Style.SaveToXml());
            ShowStyle();
        }

        /// <summary>
        /// Returns the edited style, or the loaded one when the dialog was cancelled.
        /// </summary>
        public FuzzyPanelStyles GetStyle()
        {
            if (this.DialogResult == DialogResult.Cancel)
                return loadedStyle;
            StoreItem();
            style.DrawFilling = checkBoxDrawFilling.Checked;
            style.DrawBorder = checkBoxDrawBorder.Checked;
            style.DrawNumbers = checkBoxDrawNumbers.Checked;
            style.DrawDescription = checkBoxDrawDescription.Checked;
            style.BackgroundColor = colorPickerBackground.Color;
            style.NumbersColor = colorPickerNumbers.Color;
            style.NumbersFont = numbersFont;
            style.DecimalNumbers = (int)numericDecimalNumbers.Value;
            style.DescriptionColorType = (DescriptionColorType)Enum.Parse(typeof(DescriptionColorType), (string)comboDescriptionColor.SelectedItem);
            style.DescriptionCustomColor = colorPickerDescription.Color;
            style.DescriptionFont = descriptionFont;
            style.IndexFont = new Font(descriptionFont.FontFamily, Math.Max(descriptionFont.Size - 2.0f, 1.0f), descriptionFont.Style);
            style.AxesPen = new Pen(colorPickerAxes.Color, (float)numericAxesWidth.Value);
            style.AxesPen.DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), (string)comboAxesDashStyle.SelectedItem);
            style.AxesStepXAuto = checkBoxAxesStepXAuto.Checked;
            style.AxesStepX = (double)numericAxesStepX.Value;
            style.AxesStepY = (double)numericAxesStepY.Value;
            return style;
        }

        /// <summary>
        /// Standalone editing of a .FuzzyStyle file; closing with OK saves the style back.
        /// </summary>
        public void EditFile(string FileName)
        {
            this.FileName = FileName;
            this.Text = System.IO.Path.GetFileName(FileName);
            this.DefaultStyle = FuzzyPanelStyles.DefaultStyle();
            try
            {
                LoadStyle(FuzzyPanelStyles.LoadFromXml(System.IO.File.ReadAllText(FileName)));
            }
            catch (Exception ex)
            {
                MessageBox.Show(Strings.errLoadingFile + "\n\n" + Strings.errLoadingFileTips + "\n\n" + ex.Message, Strings.errError,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowStyle()
        {
            checkBoxDrawFilling.Checked = style.DrawFilling;
            checkBoxDrawBorder.Checked = style.DrawBorder;
            checkBoxDrawNumbers.Checked = style.DrawNumbers;
            checkBoxDrawDescription.Checked = style.DrawDescription;
            colorPickerBackground.Color = style.BackgroundColor;
            colorPickerNumbers.Color = style.NumbersColor;
            numbersFont = style.NumbersFont;
            buttonNumbersFont.Text = FuzzyPanelStyles.FontToString(numbersFont);
            SetNumericValue(numericDecimalNumbers, style.DecimalNumbers);
            comboDescriptionColor.SelectedItem = style.DescriptionColorType.ToString();
            colorPickerDescription.Color = style.DescriptionCustomColor;
            descriptionFont = style.DescriptionFont;
            buttonDescriptionFont.Text = FuzzyPanelStyles.FontToString(descriptionFont);
            colorPickerAxes.Color = style.AxesPen.Color;
            comboAxesDashStyle.SelectedItem = style.AxesPen.DashStyle.ToString();
            SetNumericValue(numericAxesWidth, (decimal)style.AxesPen.Width);
            checkBoxAxesStepXAuto.Checked = style.AxesStepXAuto;
            SetNumericValue(numericAxesStepX, (decimal)style.AxesStepX);
            SetNumericValue(numericAxesStepY, (decimal)style.AxesStepY);

            selectedItem = -1;
            listBoxItems.Items.Clear();
            for (int i = 0; i < style.Styles.Count; i++)
            {
                if (i < Titles.Count && Titles[i] != "")
                    listBoxItems.Items.Add(Titles[i]);
                else
                    listBoxItems.Items.Add((i + 1).ToString());
            }
            if (listBoxItems.Items.Count > 0)
                listBoxItems.SelectedIndex = 0;
        }

        /// <summary>
        /// A value outside the control's range is shown at the nearest end of it.
        /// </summary>
        private static void SetNumericValue(NumericUpDown Numeric, decimal Value)
        {
            Numeric.Value = Math.Max(Numeric.Minimum, Math.Min(Numeric.Maximum, Value));
        }

        /// <summary>
        /// Writes the item controls into the item style that is selected.
        /// </summary>
        private void StoreItem()
        {
            if (selectedItem < 0) return;
            FuzzyPanelStyle item = style.Styles[selectedItem];
            item.FillingColor = colorPickerFilling.Color;
            DashStyle dash = item.Border.DashStyle;
            item.Border = new Pen(colorPickerBorder.Color, (float)numericBorderWidth.Value);
            item.Border.DashStyle = dash;
        }

        private void listBoxItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            StoreItem();
            selectedItem = listBoxItems.SelectedIndex;
            if (selectedItem < 0) return;
            FuzzyPanelStyle item = style.Styles[selectedItem];
            colorPickerFilling.Color = item.FillingColor;
            colorPickerBorder.Color = item.Border.Color;
            SetNumericValue(numericBorderWidth, (decimal)item.Border.Width);
        }

        private void buttonNumbersFont_Click(object sender, EventArgs e)
        {
            fontDialog1.Font = numbersFont;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                numbersFont = fontDialog1.Font;
                buttonNumbersFont.Text = FuzzyPanelStyles.FontToString(numbersFont);
            }
        }

        private void buttonDescriptionFont_Click(object sender, EventArgs e)
        {
            fontDialog1.Font = descriptionFont;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                descriptionFont = fontDialog1.Font;
                buttonDescriptionFont.Text = FuzzyPanelStyles.FontToString(descriptionFont);
            }
        }

        /// <summary>
        /// Puts the default style into the editor; the loaded style is still kept for Cancel.
        /// </summary>
        private void buttonDefault_Click(object sender, EventArgs e)
        {
            FuzzyPanelStyles loaded = loadedStyle;
            LoadStyle(defaultStyle);
            loadedStyle = loaded;
        }

        private void StyleEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK || FileName == "")
                return;
            saveFileDialog1.FileName = FileName;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    System.IO.File.WriteAllText(saveFileDialog1.FileName, GetStyle().SaveToXml());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Strings.errSavingFile + "\n\n" + ex.Message, Strings.errError,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
