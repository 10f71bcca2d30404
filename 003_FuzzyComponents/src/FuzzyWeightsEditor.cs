/*
 * Shows one row per fuzzy weight and keeps the held weights in step with the user's edits.
 * LoadWeights rebuilds the rows from EditedWeights. An edit in a row's box is written back by
 * FuzzyWeightsChanged. CheckIfWeightsAreNormalized then refreshes the error label and points the
 * single repair button at CorrectWeights, CreateUniformWeights or NormalizeWeights. Every repair
 * and every file load ends by rebuilding the rows and raising WeightsChanged. EditedWeights must
 * be set through LoadWeights before any check, repair or file method runs, since they all
 * dereference it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using FuzzyMath;

namespace FuzzyComponents
{
    [System.ComponentModel.DefaultEvent("WeightsChanged")]
    public partial class FuzzyWeightsEditor : UserControl
    {
        /// <summary>
        /// The weights being edited. CreateUniformWeights replaces this object with a new one,
        /// while the other repairs and edits overwrite its elements one by one.
        /// </summary>
        public FuzzyWeights EditedWeights;
        /// <summary>
        /// Preset as the file name in the save dialog.
        /// </summary>
        public string DefaultName = "";

        /// <summary>
        /// Color fills each row marker with the style's border colour. Number shows the 1-based row
        /// index mod 10, so the tenth row shows 0.
        /// </summary>
        public enum WeightsEditorBoxStyleType { Color, Number }

        FuzzyWeightsEditor.WeightsEditorBoxStyleType boxStyleType;
        /// <summary>
        /// Read only inside LoadWeights, so a change shows after the next LoadWeights or
        /// ReloadWeights.
        /// </summary>
        public FuzzyWeightsEditor.WeightsEditorBoxStyleType BoxStyleType
        {
            get { return boxStyleType; }
            set { boxStyleType = value; }
        }

        /// <summary>
        /// Kept false while LoadWeights builds rows, so box value events raised during the rebuild
        /// do not raise WeightsChanged.
        /// </summary>
        private bool Autorefresh;

        /// <summary>
        /// Row i is labelled with WeightNames[i]. Rows past the end of the array get an empty
        /// label, and surplus names are ignored.
        /// </summary>
        public string[] WeightNames = new string[0];
        public event EventHandler WeightsChanged;
        /// <summary>
        /// Indexed by row number to colour the markers when BoxStyleType is Color.
        /// </summary>
        public FuzzyPanelStyles FuzzyPanelStyles = FuzzyPanelStyles.DefaultStyle(false);

        public FuzzyWeightsEditor()
        {
            InitializeComponent();
            // Mono does not anchor hidden controls, so the error strip is placed again on resize.
            Resize += FuzzyWeightsEditor_Load;
        }

        /// <summary>
        /// An empty weight list counts as correct.
        /// </summary>
        public bool WeightsAreCorrect()
        {
            foreach (FuzzyNumber f in EditedWeights.Weights)
                if (!f.IsCorrect())
                    return false;

            return true;
        }

        /// <summary>
        /// Purifies each weight and rounds it to 3 places, then rebuilds the rows so the boxes show
        /// the new values before listeners are told.
        /// </summary>
        public void CorrectWeights(object sender, EventArgs e)
        {
            for (int i = 0; i < EditedWeights.Weights.Count; i++)
            {
                EditedWeights.Weights[i] = EditedWeights.Weights[i].Purify().Round(3);
            }

            ReloadWeights();
            if (WeightsChanged != null) WeightsChanged(this, EventArgs.Empty);
        }

        public void CreateUniformWeights(object sender, EventArgs e)
        {
            // Keeps the current weight count, so the number of rows stays the same.
            FuzzyWeights w = FuzzyWeights.GetUniformWeights(EditedWeights.Weights.Count);

            EditedWeights = w;
            ReloadWeights();
            if (WeightsChanged != null) WeightsChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Clears and rebuilds the whole panel, so any box handlers from the earlier rows go with
        /// the removed controls.
        /// </summary>
        public void LoadWeights(FuzzyWeights Weights)
        {
            EditedWeights = Weights;
            int Row = 0;

            Autorefresh = false;
            Control[] oldControls = new Control[panelWeights.Controls.Count];
            panelWeights.Controls.CopyTo(oldControls, 0);
            panelWeights.Controls.Clear();
            foreach (Control oldControl in oldControls)
                oldControl.Dispose();

            panelWeights.SuspendLayout();

            foreach (FuzzyNumber fn in EditedWeights.Weights)
            {
                // Panel - color

                Label pc = new Label();

                pc.AutoSize = false;
                // Rows sit 25 px apart, so the row with index 3 starts at y = 77.
                pc.Location = new Point(2, Row * 25 + 2);
                pc.Size = new Size(15, 15);
                
                if (boxStyleType == WeightsEditorBoxStyleType.Color)
                {
                    pc.BackColor = FuzzyPanelStyles.GetStyleForItem(Row).Border.Color;
                }
                else
                {
                    pc.Font = new Font(pc.Font, FontStyle.Bold);
                    pc.BackColor = Color.Blue;
                    pc.ForeColor = Color.White;
                    pc.TextAlign = ContentAlignment.MiddleCenter;
                    pc.Text = ((Row + 1) % 10).ToString();
                }

                this.panelWeights.Controls.Add(pc);

                // Panel - text

                Label pt = new Label();

                if (Row < WeightNames.Length)
                {
                    pt.Text = WeightNames[Row];
                }
                else
                {
                    pt.Text = "";
                }

                pt.Location = new Point(30, Row * 25 + 4);
                pt.AutoSize = true;

                panelWeights.Controls.Add(pt);

                // Box
                
                FuzzyBox fb = new FuzzyBox();
                fb.FuzzyNumber = fn;

                // mfdr is the right edge of the membership dropdown. Each box spans from 60% of
                // that edge to 5 px short of it, so an edge of 200 gives x = 120 and width 75.
                int mfdr = membershipFunctionDropDown1.Location.X + membershipFunctionDropDown1.Size.Width;
                int x = (int)(mfdr * 0.6);
                fb.Location = new Point(x, Row * 25 + 2);
                fb.Size = new Size(mfdr - x - 5, fb.Size.Height);

                // The row index lets FuzzyWeightsChanged know which weight to replace.
                fb.Tag = Row;
                fb.AllowNegativeNumbers = false;

                // Attached after FuzzyNumber is set, so the initial value is not treated as an
                // edit.
                fb.ValueChanged += FuzzyWeightsChanged;
                fb.AutoScaleMode = AutoScaleMode.Font;

                this.panelWeights.Controls.Add(fb);
                fb.BringToFront();

                Row++;
            }

            panelWeights.ResumeLayout();

            // Refreshes the error strip for the new weights before Autorefresh re-enables
            // notifications.
            CheckIfWeightsAreNormalized();
            Autorefresh = true;
        }

        public void ReloadWeights()
        {
            LoadWeights(EditedWeights);
        }

        private void FuzzyWeightsChanged(object sender, EventArgs e)
        {
            // Only a box whose value is correct is copied into EditedWeights and raises
            // WeightsChanged. An incorrect entry leaves the earlier weight in place.
            int i = (int)((FuzzyBox)sender).Tag;
            FuzzyBox fb = ((FuzzyBox)sender);

            if (fb.IsCorrect())
            {
                FuzzyNumber fn = ((FuzzyBox)sender).FuzzyNumber;

                EditedWeights.Weights[i] = fn;
                if (Autorefresh)
                    if (WeightsChanged != null) WeightsChanged(this, EventArgs.Empty);
            }

            // The check runs first because it may hide the error strip. The block below then
            // overrides the message and the button for an incorrect box.
            CheckIfWeightsAreNormalized();
            if (!fb.IsCorrect())
            {
                OfferCorrectWeights();

                labelError.Visible = true;
                buttonRepair.Visible = true;
            }
        }

        /// <summary>
        /// Sets the incorrect-weights message and makes the repair button run CorrectWeights.
        /// </summary>
        private void OfferCorrectWeights()
        {
            labelError.Text = Strings.errWeightsArentCorrect;
            buttonRepair.Text = Strings.strRepair;

            buttonRepair.Location = new Point(labelError.Location.X + labelError.Size.Width + 5, buttonRepair.Location.Y);
            // All three handlers are removed before one is added, so repeated calls never
            // stack handlers. Removing a handler that isn't attached does nothing.
            buttonRepair.Click -= NormalizeWeights;
            buttonRepair.Click -= CreateUniformWeights;
            buttonRepair.Click -= CorrectWeights;
            buttonRepair.Click += CorrectWeights;
        }

        /// <summary>
        /// Returns true only when no error is shown. An empty list is treated as set, normalizable
        /// and normalized.
        /// </summary>
        public bool CheckIfWeightsAreNormalized()
        {
            // Stays true only if every weight has a support of exactly [0,0], meaning no weight
            // has been entered yet.
            bool WeightsAreNotSet = true;
            if (EditedWeights.Weights.Count == 0)
                WeightsAreNotSet = false;
            foreach (FuzzyNumber fn in EditedWeights.Weights)
                if (!Tools.DoubleEquals(fn.Support.Min, 0) || !Tools.DoubleEquals(fn.Support.Max, 0))
                    WeightsAreNotSet = false;

            if (WeightsAreNotSet)
            {
                labelError.Text = Strings.strWeightsAreNotSetted;
                buttonRepair.Text = Strings.strCreateUniformWeights;

                buttonRepair.Location = new Point(labelError.Location.X + labelError.Size.Width + 5, buttonRepair.Location.Y);
                buttonRepair.Click -= NormalizeWeights;
                buttonRepair.Click -= CorrectWeights;
                buttonRepair.Click -= CreateUniformWeights;
                buttonRepair.Click += CreateUniformWeights;

                labelError.Visible = true;
                buttonRepair.Visible = true;

                return false;
            }

            bool ok = WeightsAreCorrect();
            bool Normalizable = EditedWeights.Weights.Count== 0 ? true :
                                                      EditedWeights.AreNormalizable() && 
                                                      EditedWeights.AreOnCorrectInterval();
            // Short-circuits to false when the weights are not normalizable, so AreNormalized only
            // runs on normalizable weights.
            bool Normalized = EditedWeights.Weights.Count == 0 ? true :
                                                      (!Normalizable ? false :
                                                      EditedWeights.AreNormalized());

            // Message text and the repair action are chosen here for incorrect weights as well;
            // FuzzyWeightsChanged may still override them after this call.
            if (!ok)
            {
                OfferCorrectWeights();
            }
            else if (!Normalizable)
                {
                    if (!EditedWeights.AreOnCorrectInterval())
                    {
                        labelError.Text = Strings.errWeightsArentNormalizableBadInterval;
                    }
                    else
                    {
                        // A positive d is the amount missing and a negative d is the excess, shown
                        // as -d. For example, d = -0.15 gives the exceeding message with 0.15.
                        double d = Math.Round(EditedWeights.ValueToBeNormalzable(), Settings.SignificantPointsRoundTo);

                        if (d > 0)
                            labelError.Text = string.Format(Strings.errWeightsArentNormalizableMissing, d);
                        else
                            labelError.Text = labelError.Text =
                                string.Format(Strings.errWeightsArentNormalizableExceeding, -d);
                    }

                }
                else if (!Normalized)
                {
                    labelError.Text = Strings.errWeightsArentNormalized;
                    buttonRepair.Text = Strings.strNormalize;

                    buttonRepair.Location = 
                        new Point(labelError.Location.X + labelError.Size.Width + 5, buttonRepair.Location.Y);
                    buttonRepair.Click -= NormalizeWeights;
                    buttonRepair.Click -= CorrectWeights;
                    buttonRepair.Click -= CreateUniformWeights;
                    buttonRepair.Click += NormalizeWeights;
                }

            bool ShowError = !Normalizable || !Normalized || !ok;

            labelError.Visible = ShowError;
            imageError.Visible = ShowError;
            // The repair button appears for incorrect weights, or for weights that are
            // normalizable but not normalized. Weights that cannot be normalized show only the
            // label and the icon.
            buttonRepair.Visible = (!ok) || (!Normalized && Normalizable);

            return !ShowError;
        }

        private void NormalizeWeights(object sender, EventArgs e)
        {
            EditedWeights.Normalize();
            ReloadWeights();
            if (WeightsChanged != null) WeightsChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Applies the chosen function to every box and passes each box through
        /// FuzzyWeightsChanged. WeightsChanged can therefore fire once per correct box.
        /// </summary>
        private void ChangeMembershipFunction(object sender, EventArgs e)
        {
            MembershipFunctionType mf = membershipFunctionDropDown1.MembershipFunction;

            foreach (Control c in panelWeights.Controls)
                if (c is FuzzyBox)
                {
                    ((FuzzyBox)c).MembershipFunction = mf;
                    FuzzyWeightsChanged(c, EventArgs.Empty);
                }
        }

        /// <summary>
        /// Reads files with a .crispweights extension, in any letter case, as crisp weights
        /// converted to fuzzy ones, and all other files as fuzzy XML. The editor keeps its own
        /// weight count: surplus file weights are dropped and missing ones become
        /// FuzzyNumber.Unknown. For example, 4 rows and a 3-weight file leave row 4 Unknown. Read
        /// and parse exceptions reach the caller.
        /// </summary>
        public void LoadWeightsFromFile(string FileName)
        {
            string s = System.IO.File.ReadAllText(FileName);
            FuzzyWeights fw;

            if (System.IO.Path.GetExtension(FileName).ToUpperInvariant() == ".CRISPWEIGHTS")
                fw = CrispWeights.LoadFromXml(s).ToFuzzyWeights();
            else
                fw = FuzzyWeights.LoadFromXml(s);

            if (EditedWeights.Weights.Count != fw.Weights.Count)
                if (MessageBox.Show(Strings.errWeightsAreNotCompatibileContinue,
                    Strings.errError,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning) == DialogResult.Cancel) return;

            for (int i = 0; i < EditedWeights.Weights.Count; i++)
            {
                if (i < fw.Weights.Count)
                    EditedWeights.Weights[i] = fw.Weights[i];
                else
                    EditedWeights.Weights[i] = FuzzyNumber.Unknown;
            }

            ReloadWeights();
            if (WeightsChanged != null) WeightsChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows any failure from the load in a message box instead of throwing.
        /// </summary>
        public void LoadWeightsFromFile()
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
            try
            {
                LoadWeightsFromFile(openFileDialog1.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Strings.errLoadingFile + "\n\n" +
                    Strings.errLoadingFileTips + "\n\n" + ex.Message,
                    Strings.errError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The XML is built fully in memory and written in one call, so an exception while
        /// serializing leaves the target file untouched.
        /// </summary>
        public void SaveWeightsToFile(string FileName)
        {
            System.IO.StringWriter sw = new System.IO.StringWriter();
            System.Xml.XmlTextWriter xw = new System.Xml.XmlTextWriter(sw);

            xw.Formatting = System.Xml.Formatting.Indented;
            xw.WriteStartDocument();

            if (System.IO.Path.GetExtension(FileName).ToUpper() == ".CRISPWEIGHTS")
                EditedWeights.ToCrispWeights().SaveToXml(xw);
            else
                EditedWeights.SaveToXml(xw);

            xw.WriteEndDocument();

            System.IO.File.WriteAllText(FileName, sw.ToString());
        }

        public void SaveWeightsToFile()
        {
            // Offers DefaultName as the suggested file name and reports any failure in a message
            // box.
            saveFileDialog1.FileName = DefaultName;
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
            try
            {
                SaveWeightsToFile(saveFileDialog1.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Strings.errSavingFile + "\n\n" + ex.Message,
                    Strings.errError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Anchors the button 2 px above the bottom edge and aligns the icon and label 6 px below
        /// its top. The panel is stretched to the width with equal side margins and ends 5 px above
        /// the button.
        /// </summary>
        private void FuzzyWeightsEditor_Load(object sender, EventArgs e)
        {
            buttonRepair.Top = this.Height - buttonRepair.Height - 2;

            imageError.Location = new System.Drawing.Point(4, buttonRepair.Top + 6);
            labelError.Location = new System.Drawing.Point(imageError.Left + imageError.Width + 1, buttonRepair.Top + 6);

            panelWeights.Width = this.Width - 2 * panelWeights.Left;
            panelWeights.Height = buttonRepair.Top - panelWeights.Top - 5;
        }
    }
}
