/*
 * A WinForms user control that shows one row per crisp weight, made of a colour or numbered
 * swatch, an optional caption, a 0–1 spin box and a 0–1000 progress bar, and writes edits back
 * into the CrispWeights object it holds. LoadWeights rebuilds every row from EditedWeights. Each
 * spin-box change runs WeightWasChanged, which copies all spin boxes back into the list, rechecks
 * normalisation, syncs that row's bar and raises WeightsChanged. CheckIfWeightsAreNormalized
 * drives an error strip whose repair button is rewired to either uniform weights or normalisation,
 * and both repairs reload the rows. File load and save use XML, picking the fuzzy or crisp format
 * by extension.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using FuzzyMath;

namespace FuzzyComponents
{
    [DefaultEvent("WeightsChanged")]
    public partial class CrispWeightsEditor : UserControl
    {
        /// <summary>
        /// LoadWeights must set this before the other methods run, since they dereference it;
        /// spin-box edits and file loads change this instance in place, while CreateUniformWeights
        /// replaces it with a new object.
        /// </summary>
        public CrispWeights EditedWeights = null;
        public enum WeightsEditorBoxStyleType { Color, Number };
        /// <summary>
        /// Read only inside LoadWeights, so a change shows after the next load or reload.
        /// </summary>
        private WeightsEditorBoxStyleType boxStyleType = WeightsEditorBoxStyleType.Color;
        public WeightsEditorBoxStyleType BoxStyleType
        {
            get { return boxStyleType; }
            set { boxStyleType = value; }
        }
        public event EventHandler WeightsChanged;
        /// <summary>
        /// Put into the save dialog as the suggested file name.
        /// </summary>
        public string DefaultName = "";
        /// <summary>
        /// Captions by row index; rows past the end of this array get an empty caption.
        /// </summary>
        public String[] WeightNames = new String[0];
        public FuzzyPanelStyles FuzzyPanelStyles = FuzzyPanelStyles.DefaultStyle(false);

        bool Autorefresh = false; //automatically refresh parent control using WeightsChanged if numericbox changes 

        public CrispWeightsEditor()
        {
            InitializeComponent();
            // Mono does not anchor hidden controls, so the error strip follows the bottom edge here.
            Resize += delegate
            {
                // Keeps the button 2 pixels above the bottom edge, with the icon and label 6
                // pixels below the button's top.
                buttonRepair.Top = Height - buttonRepair.Height - 2;
                imageError.Top = labelError.Top = buttonRepair.Top + 6;
            };
        }

        public void LoadWeights(CrispWeights Weights)
        {
            EditedWeights = Weights;

            int i = 0;
            // Spin-box values are set in code below, which raises ValueChanged; with this false,
            // WeightWasChanged ignores those events until the end of the load.
            Autorefresh = false;
            panelWeights.SuspendLayout();
            // Walks backwards because disposing a child removes it from the Controls collection,
            // so a forward loop would skip items.
            for (int c = panelWeights.Controls.Count - 1; c >= 0; c--)
            {
                Control oldControl = panelWeights.Controls[c];
                // A label whose font differs from the panel's is taken to hold a bold Font made
                // for a numbered swatch; it is captured before disposal and freed after.
                Font ownFont = (oldControl is Label && oldControl.Font != panelWeights.Font) ? oldControl.Font : null;
                oldControl.Dispose();
                if (ownFont != null)
                    ownFont.Dispose();
            }
            panelWeights.Controls.Clear();
            foreach (decimal weight in EditedWeights.Weights)
            {
                Label weightBox = new Label();
                weightBox.AutoSize = false;
                // Rows are 25 pixels apart: the third row (i = 2) starts at y = 52.
                weightBox.Location = new Point(2, i * 25 + 2);
                weightBox.Size = new System.Drawing.Size(15, 15);
                if (boxStyleType == WeightsEditorBoxStyleType.Color)
                {
                    weightBox.BackColor = FuzzyPanelStyles.GetStyleForItem(i).Border.Color;
                }
                else
                {
                    weightBox.Font = new Font(weightBox.Font, FontStyle.Bold);
                    weightBox.BackColor = Color.Blue;
                    weightBox.ForeColor = Color.White;
                    weightBox.TextAlign = ContentAlignment.MiddleCenter;
                    // One-based index modulo 10, so the tenth row shows 0 and the eleventh shows
                    // 1.
                    weightBox.Text = ((i + 1) % 10).ToString();
                }
                panelWeights.Controls.Add(weightBox);

                Label weightName = new Label();
                if (i < WeightNames.Length)
                    weightName.Text = WeightNames[i];
                else
                    weightName.Text = "";
                weightName.Location = new Point(30, i * 25 + 4);
                weightName.AutoSize = true;
                panelWeights.Controls.Add(weightName);


                NumericUpDown weightNudc = new NumericUpDown();
                weightNudc.Minimum = (decimal)0;
                weightNudc.Maximum = (decimal)1;
                weightNudc.DecimalPlaces = 3;
                weightNudc.Increment = (decimal)0.1;
                // The spin box only accepts 0 to 1, and NumericUpDown throws when Value is set
                // outside that range.
                weightNudc.Value = EditedWeights.Weights[i];
                weightNudc.Location = new Point(weightName.Location.X + 200, i * 25 + 2);
                // The row index; WeightWasChanged and SaveWeightsToEditedNode use it to find the
                // weight slot and the matching bar.
                weightNudc.Tag = i;
                weightNudc.ValueChanged += WeightWasChanged;
                panelWeights.Controls.Add(weightNudc);
                weightNudc.BringToFront();

                SimpleProgressBar weightSpb = new SimpleProgressBar();
                // WeightWasChanged finds this bar again by this name.
                weightSpb.Name = "progressBar" + i.ToString();
                weightSpb.Minimum = 0;
                weightSpb.Maximum = 1000;
                // Scales by 1000 and truncates: a weight of 0.4567 gives 456.
                weightSpb.Value = (int)(EditedWeights.Weights[i] * 1000);
                weightSpb.Location = new Point(weightNudc.Location.X + weightNudc.Size.Width + 10, i * 25 + 2);
                // Fills the rest of the panel width less a 10-pixel right margin; the anchor keeps
                // it stretched when the panel resizes.
                weightSpb.Size = new System.Drawing.Size(panelWeights.Width - (weightNudc.Location.X + weightNudc.Size.Width + 20), weightNudc.Size.Height);
                weightSpb.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right; ;
                panelWeights.Controls.Add(weightSpb);

                i++;
            }
            panelWeights.ResumeLayout();
            // Updates the error strip before edits are re-enabled.
            CheckIfWeightsAreNormalized();
            Autorefresh = true;
        }

        public void ReloadWeights()
        {
            LoadWeights(this.EditedWeights);
        }

        private void WeightWasChanged(object sender, EventArgs e)
        {
            if (Autorefresh == false)
                return;
            SaveWeightsToEditedNode();
            CheckIfWeightsAreNormalized();
            if (sender is NumericUpDown)
            {
                // With Tag 2 the bar sought is "progressBar2"; Find with false searches only the
                // panel's direct children.
                int SenderTag = (int)((Control)sender).Tag;
                String progressBarName = "progressBar" + SenderTag.ToString();
                int progressValue = (int)(EditedWeights.Weights[SenderTag] * 1000);
                SimpleProgressBar progressBar = (SimpleProgressBar)((NumericUpDown)sender).Parent.Controls.Find(progressBarName, false)[0];
                progressBar.Value = progressValue;
            }
            if (WeightsChanged != null)
                WeightsChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sizes a fresh array to the current count, fills it by each spin box's Tag, then replaces
        /// the list's contents so the list object itself is kept.
        /// </summary>
        private void SaveWeightsToEditedNode()
        {
            decimal[] newWeights = new decimal[EditedWeights.Weights.Count];
            foreach (Control control in panelWeights.Controls)
            {
                if (control is NumericUpDown)
                    newWeights[(int)control.Tag] = ((NumericUpDown)control).Value;
            }
            EditedWeights.Weights.Clear();
            EditedWeights.Weights.AddRange(newWeights);
        }

        public bool CheckIfWeightsAreNormalized()
        {
            // Ends true only when there is at least one weight and every weight is 0, as with {0,
            // 0, 0}; {0, 0.5} or an empty list leave it false, so an empty list goes on to the
            // normalisation check.
            bool AreEmpty = true;
            if (EditedWeights.Count == 0)
                AreEmpty = false;

            foreach (decimal weight in EditedWeights.Weights)
                if (weight != 0)
                    AreEmpty = false;

            // Both handlers are removed before one is added, so repeated checks never stack
            // handlers and a click runs a single repair; removing a handler that is not attached
            // does nothing.
            buttonRepair.Click -= NormalizeWeights;
            buttonRepair.Click -= CreateUniformWeights;

            if (AreEmpty == true)
            {
                labelError.Text = Strings.strWeightsAreNotSetted;
                buttonRepair.Text = Strings.strCreateUniformWeights;
                // The button sits 5 pixels right of the label's current width.
                buttonRepair.Location = new Point(labelError.Location.X + labelError.Size.Width + 5, buttonRepair.Location.Y);
                buttonRepair.Click += CreateUniformWeights;
                imageError.Visible = true;
                labelError.Visible = true;
                buttonRepair.Visible = true;
                return false;
            }

            if (EditedWeights.AreNormalized() == false)
            {

                labelError.Text = Strings.errWeightsArentNormalized;
                buttonRepair.Text = Strings.strNormalize;
                buttonRepair.Location = new Point(labelError.Location.X + labelError.Size.Width + 5, buttonRepair.Location.Y);
                buttonRepair.Click += NormalizeWeights;
                imageError.Visible = true;
                labelError.Visible = true;
                buttonRepair.Visible = true;
                return false;
            }
            else
            {
                imageError.Visible = false;
                labelError.Visible = false;
                buttonRepair.Visible = false;
                return true;
            }
        }

        /// <summary>
        /// Runs the same repair as the button does when the weights are not normalized.
        /// </summary>
        public void NormalizeWeights()
        {
            NormalizeWeights(this, EventArgs.Empty);
        }

        private void NormalizeWeights(object sender, EventArgs e)
        {
            if (EditedWeights.AreNormalized() == false)
            {
                EditedWeights.CorrectWeights();
                // The spin boxes still show the old values, so the rows are rebuilt from the
                // corrected list.
                ReloadWeights();
                if (WeightsChanged != null)
                    WeightsChanged(this, EventArgs.Empty);
            }
        }

        public void CreateUniformWeights()
        {
            CreateUniformWeights(this, EventArgs.Empty);
        }

        private void CreateUniformWeights(object sender, EventArgs e)
        {
            // Keeps the current count; the old object is dropped, so anyone holding it does not
            // see the new weights.
            CrispWeights newEw = CrispWeights.GetUniformWeights(EditedWeights.Weights.Count);
            EditedWeights = newEw;
            ReloadWeights();
            if (WeightsChanged != null)
                WeightsChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Load errors propagate to the caller. After a count mismatch that the user accepts, the
        /// edited count is kept: extra loaded weights are dropped and missing ones become 0, so
        /// editing 3 weights from a 2-weight file {a, b} gives {a, b, 0}.
        /// </summary>
        public void LoadWeightsFromFile(string FileName)
        {
            String xmlString = File.ReadAllText(FileName);
            CrispWeights loadedWeights;
            // Upper-casing makes the extension test case-insensitive; a fuzzy file is converted to
            // crisp weights.
            if (Path.GetExtension(FileName).ToUpper() == ".FUZZYWEIGHTS")
                loadedWeights = FuzzyWeights.LoadFromXml(xmlString).ToCrispWeights();
            else
                loadedWeights = FuzzyMath.CrispWeights.LoadFromXml(xmlString);
            if (EditedWeights.Count != loadedWeights.Weights.Count)
                if (MessageBox.Show(Strings.errWeightsAreNotCompatibileContinue, Strings.errError, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    return;

            for (int i = 0; i < EditedWeights.Count; i++)
            {
                if (i < loadedWeights.Weights.Count)
                {
                    EditedWeights.Weights[i] = loadedWeights.Weights[i];
                }
                else
                    EditedWeights.Weights[i] = 0;
            }
            ReloadWeights();
            if (WeightsChanged != null)
                WeightsChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// A cancelled dialog does nothing, and any read or parse failure is shown in a message box
        /// rather than thrown.
        /// </summary>
        public void LoadWeightsFromFile()
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                LoadWeightsFromFile(openFileDialog1.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Strings.errLoadingFile + "\n\n" + Strings.errLoadingFileTips + "\n\n" + ex.Message, Strings.errError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The whole XML document is built in memory first and then written to the file in one
        /// call, in fuzzy form for a .FuzzyWeights extension and crisp otherwise.
        /// </summary>
        public void SaveWeightsToFile(string FileName)
        {
            StringWriter writer = new StringWriter();
            XmlTextWriter tx = new XmlTextWriter(writer);
            tx.Formatting = Formatting.Indented;
            tx.WriteStartDocument();
            if (Path.GetExtension(FileName).ToUpper() == ".FUZZYWEIGHTS")
                EditedWeights.ToFuzzyWeights().SaveToXml(tx);
            else
                EditedWeights.SaveToXml(tx);
            tx.WriteEndDocument();

            File.WriteAllText(FileName, writer.ToString());
        }

        public void SaveWeightsToFile()
        {

            // Pre-fills the dialog with DefaultName.
            saveFileDialog1.FileName = DefaultName;
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                SaveWeightsToFile(saveFileDialog1.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Strings.errSavingFile + "\n\n" + ex.Message, Strings.errError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
