/*
 * A dialog that edits a fuzzy scale as rows of controls inside panelValues. Row k (1-based) holds
 * controls named "colorBox"+k, "textBox"+k (the value name) and "fuzzyTextBox"+k (the fuzzy
 * number, typed in the user's universe). GetFuzzyScale reads the rows back by parsing those name
 * suffixes and maps numbers into the unit interval through universeTransformation. SetFuzzyScale
 * rebuilds the rows from a scale, and FuzzyScaleChanged redraws the preview in fuzzyPanelValues.
 * Each editing command calls CreateUndoRecord before it changes anything and UpdateUndoObject
 * afterwards. The loading flag stops change events raised by code from being recorded as user
 * edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FuzzyMath;
using System.IO;
using System.Drawing;

namespace FuzzyComponents
{
    public partial class FuzzyVariableEditor : Form
    {
        public FuzzyScale EditedScale;
        /// <summary>
        /// Makes the empty-scale check in the Activated handler run only once after each Load.
        /// </summary>
        private bool emptyScaleTested = false;
        /// <summary>
        /// Set once a scale comes from the new-scale dialog, so closing with Cancel still offers to
        /// save even when the undo history is empty.
        /// </summary>
        private bool newScaleCreated = false;
        /// <summary>
        /// While true, CreateUndoRecord and the name and number change handlers record nothing.
        /// Methods that set it save the previous value and restore it, so a nested call does not
        /// clear it while the outer call is still running.
        /// </summary>
        private bool loading = false;
        /// <summary>
        /// Set only by EditFile; closing with OK then saves through the save dialog and skips the
        /// correctness check.
        /// </summary>
        private bool NotOpenedFromFuzzME = false;

        /// <summary>
        /// Static, so every editor instance shares it. Load and SetFuzzyScale apply GlobalStyle
        /// when this is true, and FormClosing copies the panel's style back.
        /// </summary>
        public static bool UseGlobalStyle = true;
        public static FuzzyPanelStyles GlobalStyle = FuzzyPanelStyles.DefaultStyle(false);

        /// <summary>
        /// Number of rows currently in panelValues. The first row's controls carry suffix 1 and the
        /// last row's carry suffix valuesCount.
        /// </summary>
        protected int valuesCount = 1;
        /// <summary>
        /// 1-based index of the row that last got focus; the delete, move and undo-record code acts
        /// on this row.
        /// </summary>
        protected int selectedValue = 1;
        /// <summary>
        /// Maps the user's universe to the unit interval. Scales store numbers in the unit
        /// interval, while the rows show them in the user's universe.
        /// </summary>
        private UniverseTransformation universeTransformation = 
            UniverseTransformation.NoTransformation;

        /// <summary>
        /// Holds the undo records together with UndoObject, a snapshot of the current state that is
        /// used as the baseline for the next lightweight record.
        /// </summary>
        private UndoManager UndoManager = new UndoManager();

        /// <summary>
        /// When non-empty, it is offered as the default name in the save dialog.
        /// </summary>
        public string FileName = "";

        public FuzzyVariableEditor()
        {
            InitializeComponent();
            // The panel gets a default style here; Load and SetFuzzyScale may replace it with
            // GlobalStyle.
            fuzzyPanelValues.DefaultStyle = FuzzyPanelStyles.DefaultStyle(false);

        }

        /// <summary>
        /// Redraws the preview from the current rows. Any failure, such as a half-typed value, is
        /// swallowed so that editing can go on.
        /// </summary>
        private void FuzzyScaleChanged()
        { 
            try
            {
                FuzzyScale scale = GetFuzzyScale();

                this.fuzzyPanelValues.Clear();
                this.fuzzyPanelValues.AutoSetUniverse = false;
                // The preview axis is pinned to the transformation's universe rather than fitted
                // to the data, so it stays still while values are typed.
                this.fuzzyPanelValues.Universe = universeTransformation.Universe;
                int i = 0;
                foreach (NamedFuzzyNumber nfn in scale.Values)
                {
                    // Rows with no number are skipped, but i still advances so each drawn number
                    // keeps the index of its own row.
                    if (nfn.Number == null) 
                    {
                        i++;
                        continue;
                    }
                    fuzzyPanelValues.AddObject(ConvertToUserInterval(nfn.Number), nfn.Name, i);
                    i++;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the scale from the row controls. Each slot starts as an unnamed Unknown number,
        /// and the name and number are then filled in from the matching controls. Color boxes match
        /// neither prefix and are ignored. "fuzzyTextBox" does not start with "textBox", so the two
        /// prefix checks never match the same control.
        /// </summary>
        public FuzzyScale GetFuzzyScale()
        {
            NamedFuzzyNumber[] nfns = new NamedFuzzyNumber[valuesCount];
            for (int i = 0; i < nfns.Length; i++)
            {
                nfns[i] = new NamedFuzzyNumber("", FuzzyNumber.Unknown);
            }
            foreach (Control c in panelValues.Controls)
            {
                int index;
                if (c.Name.StartsWith("textBox"))
                {
                    // Turns a suffix into a 0-based slot, for example "textBox2" fills nfns[1].
                    index = int.Parse(c.Name.Substring("textBox".Length));
                    nfns[index - 1].Name = c.Text;
                }
                if (c.Name.StartsWith("fuzzyTextBox"))
                {
                    index = int.Parse(c.Name.Substring("fuzzyTextBox".Length));
                    // An empty box, or text that fails to parse or convert, gives a null number,
                    // never an exception.
                    if (((FuzzyBox)c).Text == "")
                        nfns[index - 1].Number = null;
                    else
                        try
                        {
                            nfns[index - 1].Number = ConvertFromUserInterval(((FuzzyBox)c).FuzzyNumber);
                        }
                        catch
                        {
                            nfns[index - 1].Number = null;
                        }
                }
            }
            // A single row that is completely empty counts as no scale at all. This empty result
            // gets no transformation from this method.
            if (valuesCount == 1 && nfns[0].Number == null && nfns[0].Name == "")
                return new FuzzyScale("", new NamedFuzzyNumber[0]);
            FuzzyScale fs = new FuzzyScale("", nfns);
            fs.TransformationToUnitInterval = universeTransformation;
            return fs;
        }
        /// <summary>
        /// Unit interval to user universe, used when a stored number is displayed.
        /// </summary>
        public FuzzyNumber ConvertToUserInterval(FuzzyNumber f)
        {
            return universeTransformation.InverseTransformation.TransformValue(f);
        }

        /// <summary>
        /// User universe to unit interval, used when a typed number is stored.
        /// </summary>
        public FuzzyNumber ConvertFromUserInterval(FuzzyNumber f)
        {
            return universeTransformation.TransformValue(f);
        }

        /// <summary>
        /// Overload for external loads; it always clears the undo history.
        /// </summary>
        public void SetFuzzyScale(FuzzyScale scale)
        {
            SetFuzzyScale(scale, false);
        }

        /// <summary>
        /// RequestedByEditor is true when the editor rebuilds its own rows (undo, paste, universe
        /// or style edits), so the undo history is kept. When it is false, the history is cleared
        /// and a new baseline is taken.
        /// </summary>
        public void SetFuzzyScale(FuzzyScale scale, bool RequestedByEditor)
        {
            if (UseGlobalStyle)
                fuzzyPanelValues.Style = GlobalStyle;

            loading = true;
            // The transformation must be set before the rows are rebuilt, because the conversion
            // below and AddValue's negative-number check both read it.
            universeTransformation = scale.TransformationToUnitInterval;
            this.ClearAllValues();
            foreach (NamedFuzzyNumber nfn in scale.Values)
            {
                if (nfn.Number != null)
                {
                    FuzzyNumber fn = this.ConvertToUserInterval(nfn.Number);
                    // Each number is shown as text of its significant points in the user's
                    // universe, together with its membership function.
                    this.AddValue(nfn.Name, fn.ToStringSimpleSignificantPoints(Settings.SignificantPointSeparator), fn.MembershipFunction);
                }
                else
                    this.AddValue(nfn.Name, "", MembershipFunctionType.Linear);
            }
            FuzzyScaleChanged();
            if (!RequestedByEditor)
            {
                UndoManager.Clear();
                // The baseline snapshot records the texts as displayed, so later lightweight
                // records can look up previous texts.
                UndoManager.UndoObject = new UndoScaleEditorObject(scale, GetFuzzyNumbersTexts());
            }
            loading = false;
        }

        /// <summary>
        /// Returns the raw text of each number box, including text that does not parse, which
        /// GetFuzzyScale would turn into null. A missing box is logged and gives "".
        /// </summary>
        private string[] GetFuzzyNumbersTexts()
        {
            string[] numbersTexts = new string[valuesCount];
            for (int i = 0; i < numbersTexts.Length; i++)
            {
                try
                {
                    numbersTexts[i] = this.panelValues.Controls.Find("fuzzyTextBox" + (i + 1),
                        false)[0].Text;
                }
                catch (Exception e)
                {
                    EventLogger.Warning("Fuzzy scale editor exception (GetFuzzyNumbersTexts): " + e.ToString());
                    numbersTexts[i] = "";
                }
            }
            return numbersTexts;
        }

        /// <summary>
        /// Writes raw texts back into the number boxes with loading set, so restoring them creates
        /// no undo records. Boxes that cannot be found are logged and skipped.
        /// </summary>
        private void SetFuzzyNumbersTexts(string[] Texts)
        {
            bool ld = loading;
            loading = true;

            for (int i = 0; i < Texts.Length; i++)
            {
                try
                {
                    Control c = this.panelValues.Controls.Find("fuzzyTextBox" + (i + 1), 
                        false)[0];
                    c.Text = Texts[i];
                }
                catch (Exception e)
                {
                    EventLogger.Warning("Fuzzy scale editor exception (SetFuzzyNumbersTexts): " + e.ToString());                
                }
            }
            loading = ld;
        }

        /// <summary>
        /// True only when the rows make an empty scale whose universe equals the unit interval.
        /// </summary>
        private bool ContainsDefaultScale()
        {
            FuzzyScale scale = GetFuzzyScale();
            if (scale.Values.Length > 0)
                return false;
            if (!Tools.IntervalsEquals(scale.TransformationToUnitInterval.Universe, Interval.UnitInterval))
                return false;
            return true;
        }

        /// <summary>
        /// Any name without the "textBox" prefix is assumed to carry the "fuzzyTextBox" prefix, for
        /// example "fuzzyTextBox3" gives 3.
        /// </summary>
        private int GetIndexOfTextBox(Control c)
        {
            if (c.Name.StartsWith("textBox"))
                return int.Parse(c.Name.Substring("textBox".Length));
            else
                return int.Parse(c.Name.Substring("fuzzyTextBox".Length));
        }

        /// <summary>
        /// Marks the focused row as selected and highlights both of its boxes. If either control is
        /// missing, IndexOfKey returns -1 and the indexer throws, which the catch absorbs.
        /// </summary>
        private void RowGotFocus(object sender, EventArgs e)
        {
            int index = GetIndexOfTextBox((Control)sender);
            selectedValue = index;
            try {
                TextBox textBox = (TextBox)panelValues.Controls[panelValues.Controls.IndexOfKey("textBox" + index)];
                FuzzyBox fuzzyTextBox = (FuzzyBox)panelValues.Controls[panelValues.Controls.IndexOfKey("fuzzyTextBox" + index)];

                textBox.BackColor = Color.Yellow;
                fuzzyTextBox.TextBoxBackColor = Color.Yellow;
                this.FuzzyScaleChanged();
            }
            catch { }
        }

        /// <summary>
        /// Clears the highlight that RowGotFocus set.
        /// </summary>
        private void RowLostFocus(object sender, EventArgs e)
        {
            int index = GetIndexOfTextBox((Control)sender);
            try {
                TextBox textBox = (TextBox)panelValues.Controls[panelValues.Controls.IndexOfKey("textBox" + index)];
                FuzzyBox fuzzyTextBox = (FuzzyBox)panelValues.Controls[panelValues.Controls.IndexOfKey("fuzzyTextBox" + index)];
                textBox.BackColor = Color.White;
                fuzzyTextBox.TextBoxBackColor = Color.White;
                this.FuzzyScaleChanged();
            }
            catch { }
        }

        /// <summary>
        /// Removes the selected row. With one row left, the row is emptied instead of removed, so
        /// there is always at least one row.
        /// </summary>
        private void DeleteValue(object sender, EventArgs e)
        {
            if (valuesCount < 1) return;
            CreateUndoRecord();
            if (selectedValue < 1) selectedValue = 1;

            if (valuesCount == 1)
            {
                loading = true;
                // In the single-row case valuesCount is 1, so these lookups reach row 1.
                TextBox textBox = (TextBox)panelValues.Controls[panelValues.Controls.IndexOfKey("textBox" + valuesCount)];
                FuzzyBox fuzzyTextBox = (FuzzyBox)panelValues.Controls[panelValues.Controls.IndexOfKey("fuzzyTextBox" + valuesCount)];

                textBox.Text = "";
                fuzzyTextBox.Text = "";
                fuzzyTextBox.MembershipFunction = MembershipFunctionType.Linear;
                selectedValue = 1;
                try
                {
                    TextBox selectedTextBox = 
                        (TextBox)panelValues.Controls[panelValues.Controls.IndexOfKey("textBox" + selectedValue)];
                    selectedTextBox.Focus();
                }
                catch { }
                this.FuzzyScaleChanged();
                UpdateUndoObject();
                loading = false;
                return;
            }

            loading = true;
            // The last row's controls are captured up front. After the loop they again refer to
            // the last row, because the final pass uses i+1 == valuesCount. If the loop does not
            // run, they keep these values. Only these controls are removed.
            TextBox textBoxi = (TextBox)panelValues.Controls[panelValues.Controls.IndexOfKey("textBox" + valuesCount)];
            FuzzyBox fuzzyTextBoxi = (FuzzyBox)panelValues.Controls[panelValues.Controls.IndexOfKey("fuzzyTextBox" + valuesCount)];
            Control colorBoxi = panelValues.Controls[panelValues.Controls.IndexOfKey("colorBox" + valuesCount)];

            // Shifts contents up rather than moving controls. Example: with 4 rows and row 2
            // selected, row 2 takes row 3, row 3 takes row 4, and row 4's controls are removed.
            // Color boxes are not shifted, so colors stay tied to positions.
            for (int i = selectedValue; i < valuesCount; i++)
            {
                TextBox textBox = ((TextBox)panelValues.Controls[panelValues.Controls.IndexOfKey("textBox" + i)]);
                textBoxi = (TextBox)panelValues.Controls[panelValues.Controls.IndexOfKey("textBox" + (i + 1))];
                textBox.Text = textBoxi.Text;
                FuzzyBox fuzzyTextBox = ((FuzzyBox)panelValues.Controls[panelValues.Controls.IndexOfKey("fuzzyTextBox" + i)]);
                fuzzyTextBoxi = (FuzzyBox)panelValues.Controls[panelValues.Controls.IndexOfKey("fuzzyTextBox" + (i + 1))];
                fuzzyTextBox.Text = fuzzyTextBoxi.Text;
                fuzzyTextBox.MembershipFunction = fuzzyTextBoxi.MembershipFunction;
            }
            valuesCount--;
            // If the last row was selected, the selection moves to the new last row, for example
            // from 4 to 3.
            if (selectedValue > valuesCount) selectedValue--;
            try
            {
                // Focus moves before the controls are removed.
                TextBox selectedTextBox = (TextBox)panelValues.Controls[panelValues.Controls.IndexOfKey("textBox" + selectedValue)];
                selectedTextBox.Focus();
            }
            catch { }
            panelValues.Controls.Remove(textBoxi);
            panelValues.Controls.Remove(fuzzyTextBoxi);
            panelValues.Controls.Remove(colorBoxi);
            this.FuzzyScaleChanged();
            UpdateUndoObject();
            loading = false;
        }

        /// <summary>
        /// Swaps the name, text and membership function of the selected row with the row below,
        /// then moves focus and the selection down with it. It does nothing on the last row. Color
        /// boxes stay in place.
        /// </summary>
        private void MoveValueDown(object sender, EventArgs e)
        {
            if (selectedValue >= valuesCount) return;
            CreateUndoRecord();
            loading = true;

            string s;

            TextBox textBox = (TextBox)panelValues.Controls[panelValues.Controls.IndexOfKey("textBox" + selectedValue)];

            TextBox nextTextBox = (TextBox)panelValues.Controls[panelValues.Controls.IndexOfKey("textBox" + (selectedValue + 1))];
            s = textBox.Text;
            textBox.Text = nextTextBox.Text;
            nextTextBox.Text = s;

            FuzzyBox fuzzyTextBox = (FuzzyBox)panelValues.Controls[panelValues.Controls.IndexOfKey("fuzzyTextBox" + selectedValue)];
            FuzzyBox nextFuzzyTextBox = (FuzzyBox)panelValues.Controls[panelValues.Controls.IndexOfKey("fuzzyTextBox" + (selectedValue + 1))];
            s = fuzzyTextBox.Text;
            fuzzyTextBox.Text = nextFuzzyTextBox.Text;
            nextFuzzyTextBox.Text = s;
            MembershipFunctionType mf;
            mf = fuzzyTextBox.MembershipFunction;
            fuzzyTextBox.MembershipFunction = nextFuzzyTextBox.MembershipFunction;
            nextFuzzyTextBox.MembershipFunction = mf;

            selectedValue++; 

            TextBox newFocusBox = (TextBox)panelValues.Controls[panelValues.Controls.IndexOfKey("textBox"+selectedValue)];
            newFocusBox.Focus();

            FuzzyScaleChanged();
            UpdateUndoObject();
            loading = false;
        }

        /// <summary>
        /// Mirror of MoveValueDown: swaps with the row above and does nothing on row 1.
        /// </summary>
        private void MoveValueUp(object sender, EventArgs e)
        {
            if (selectedValue <= 1) return;
            CreateUndoRecord();
            loading = true;

            string s;

            TextBox textBox = (TextBox)panelValues.Controls[panelValues.Controls.IndexOfKey("textBox" + (selectedValue - 1))];

            TextBox nextTextBox = (TextBox)panelValues.Controls[panelValues.Controls.IndexOfKey("textBox" + selectedValue)];
            s = textBox.Text;
            textBox.Text = nextTextBox.Text;
            nextTextBox.Text = s;

            FuzzyBox fuzzyTextBox = (FuzzyBox)panelValues.Controls[panelValues.Controls.IndexOfKey("fuzzyTextBox" + (selectedValue - 1))];
            FuzzyBox nextFuzzyTextBox = (FuzzyBox)panelValues.Controls[panelValues.Controls.IndexOfKey("fuzzyTextBox" + (selectedValue))];

            s = fuzzyTextBox.Text;
            fuzzyTextBox.Text = nextFuzzyTextBox.Text;
            nextFuzzyTextBox.Text = s;
            MembershipFunctionType mf;
            mf = fuzzyTextBox.MembershipFunction;
            fuzzyTextBox.MembershipFunction = nextFuzzyTextBox.MembershipFunction;
            nextFuzzyTextBox.MembershipFunction = mf;

            selectedValue--;

            TextBox newFocusBox = (TextBox)panelValues.Controls[panelValues.Controls.IndexOfKey("textBox" + selectedValue)];
            newFocusBox.Focus();

            FuzzyScaleChanged();
            UpdateUndoObject();
            loading = false;
        }

        public string ScaleToXml()
        {
            FuzzyScale scale = GetFuzzyScale();
            return scale.SaveToXml();
        }

        /// <summary>
        /// Goes through the public overload, so loading XML clears the undo history.
        /// </summary>
        public void ScaleFromXml(string xml)
        {
            SetFuzzyScale(FuzzyScale.LoadFromXml(xml));
        }

        /// <summary>
        /// Disposes the row controls in reverse order, because disposing a child control removes it
        /// from its parent's collection and a forward loop would skip items.
        /// </summary>
        private void ClearAllValues()
        {
            for (int i = panelValues.Controls.Count - 1; i >= 0; i--)
                panelValues.Controls[i].Dispose();
            panelValues.Controls.Clear();
            valuesCount = 0;
            selectedValue = 1;
        }

        /// <summary>
        /// Command handler. It records undo before setting loading, then appends an empty row and
        /// focuses its name box.
        /// </summary>
        private void AddValue(object sender, EventArgs e)
        {
            bool ld = loading;
            CreateUndoRecord();
            loading = true;
            AddValue("", "", MembershipFunctionType.Linear);
            TextBox textBox = (TextBox)panelValues.Controls[panelValues.Controls.IndexOfKey("textBox" + valuesCount)];
            FuzzyBox fuzzyTextBox = (FuzzyBox)panelValues.Controls[panelValues.Controls.IndexOfKey("fuzzyTextBox" + valuesCount)];
            // Prefills the new number with the previous row's last two significant points and a
            // trailing separator, for example points 0.2, 0.4, 0.6 give "0.4, 0.6, ". The
            // culture's decimal separator is replaced with '.'. If the previous number is invalid
            // or has fewer than two points, the catch leaves the box empty.
            if (valuesCount > 1)
            {
                FuzzyBox LastFuzzyTextBox = (FuzzyBox)panelValues.Controls[panelValues.Controls.IndexOfKey("fuzzyTextBox" + (valuesCount - 1))];
                try
                {
                    FuzzyNumber fn = LastFuzzyTextBox.FuzzyNumber;
                    int count = fn.SignificantPoints.Length;
                    string b = fn.SignificantPoints[count - 2].ToString();
                    b = b.Replace(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator[0], '.');
                    string l = fn.SignificantPoints[count - 1].ToString();
                    l = l.Replace(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator[0], '.');
                    fuzzyTextBox.Text = b + ", " + l + ", ";
                    fuzzyTextBox.SelectAll();
                }
                catch { }

            }
            textBox.Focus();
            UpdateUndoObject();
            loading = ld;
        }

        /// <summary>
        /// Appends a row at the bottom. Rows are 21 px apart, starting at y=2, and the 15x15 color
        /// box sits at x=5. The remaining width is split evenly: for a 300 px panel,
        /// 300-5-15-8=272, so each box is 136 px wide, the name box is at x=24 and the number box
        /// at x=160.
        /// </summary>
        private void AddValue(string name, string value, MembershipFunctionType FunctionType)
        {
            bool ld = loading;
            loading = true;
            Panel colorBox = new Panel();
            colorBox.Name = "colorBox" + (this.valuesCount + 1);
            colorBox.Location = new System.Drawing.Point(5, 2 + 21 * this.valuesCount);
            colorBox.Size = new System.Drawing.Size(15, 15);
            // The color comes from the panel style for the 0-based item index. It is set only
            // here, so a style change needs the rows to be rebuilt.
            colorBox.BackColor = fuzzyPanelValues.Style.GetStyleForItem(this.valuesCount).Border.Color;
            this.panelValues.Controls.Add(colorBox);

            int TotalWidth = this.panelValues.Size.Width - colorBox.Location.X - colorBox.Size.Width - 8;
            int width = TotalWidth / 2;

            TextBox textBox = new System.Windows.Forms.TextBox();
            textBox.Location = new System.Drawing.Point(colorBox.Location.X + colorBox.Size.Width + 4, 2 + 21 * this.valuesCount);
            textBox.Name = "textBox" + (this.valuesCount + 1);
            textBox.Size = new System.Drawing.Size(width, 22);
            // The tab order alternates name and number: row index k (0-based) gets 2k and 2k+1.
            textBox.TabIndex = this.valuesCount * 2;
            textBox.Text = name;
            textBox.Enter += new System.EventHandler(RowGotFocus);
            textBox.Leave += new System.EventHandler(RowLostFocus);
            textBox.TextChanged += new System.EventHandler(ValueNameChanged);
            this.panelValues.Controls.Add(textBox);

            FuzzyBox fuzzyBox = new FuzzyBox();
            fuzzyBox.Location = new System.Drawing.Point(textBox.Location.X + width, 2 + 21 * this.valuesCount);
            fuzzyBox.Name = "fuzzyTextBox" + (this.valuesCount + 1);
            fuzzyBox.Size = new System.Drawing.Size(width, 22);
            fuzzyBox.TabIndex = this.valuesCount * 2 + 1;
            // Negative input is allowed only when the universe reaches below zero.
            fuzzyBox.AllowNegativeNumbers = universeTransformation.Universe.Min < 0;
            fuzzyBox.Text = value;
            fuzzyBox.MembershipFunction = FunctionType;
            fuzzyBox.Enter += new System.EventHandler(RowGotFocus);
            fuzzyBox.Leave += new System.EventHandler(RowLostFocus);
            fuzzyBox.ValueChanged += new System.EventHandler(FuzzyNumberChanged);
            this.panelValues.Controls.Add(fuzzyBox);
            fuzzyBox.AutoScaleMode = AutoScaleMode.Font;

            // The count is incremented last, which is why the control names above use
            // valuesCount+1.
            this.valuesCount++;
            loading = ld;
        }

        /// <summary>
        /// Records a number edit made by the user. If the baseline has no texts, a full snapshot is
        /// taken. Otherwise a lightweight record stores the selected row's previous text from the
        /// baseline, on the basis that the edited box is in the focused row. The preview is redrawn
        /// only when the box holds a correct number.
        /// </summary>
        private void FuzzyNumberChanged(object sender, EventArgs e)
        {
            FuzzyBox fuzzyBox = (FuzzyBox)sender;
            if (!loading)
            {
                if (((UndoScaleEditorObject)this.UndoManager.UndoObject).NumbersText.Length == 0)
                {
                    CreateUndoRecord();
                }
                else
                {
                    UndoScaleEditorRecord r = new UndoScaleEditorRecord(
                    ScaleEditorChangeType.ValueNumberChanged,
                    selectedValue, "",
                    ((UndoScaleEditorObject)this.UndoManager.UndoObject).
                    NumbersText[selectedValue - 1]);
                    this.UndoManager.AddRecord(r);
                }
                UpdateUndoObject();
            }
            if (fuzzyBox.IsCorrect())
            {
                FuzzyScaleChanged();
            }
        }

        /// <summary>
        /// Records a name edit. The previous name comes from the baseline scale. When that scale is
        /// empty, as it is for a single blank row, a full snapshot is taken instead.
        /// </summary>
        private void ValueNameChanged(object sender, EventArgs e)
        {

             if (!loading)
             {
                 if (((UndoScaleEditorObject)this.UndoManager.UndoObject).Scale.Values.Length == 0)
                 {
                     CreateUndoRecord();
                 }
                 else
                 {
                     UndoScaleEditorRecord r = new UndoScaleEditorRecord(
                         ScaleEditorChangeType.ValueTextChanged,
                         selectedValue,
                         ((UndoScaleEditorObject)this.UndoManager.UndoObject).Scale.Values[selectedValue - 1].Name,
                         "");
                     this.UndoManager.AddRecord(r);
                 }
                 UpdateUndoObject();
             }
        }

        /// <summary>
        /// Saves the current scale as XML through the save dialog. A write error is shown and
        /// leaves the editor as it was.
        /// </summary>
        private void SaveScale(object sender, EventArgs e)
        {
            if (FileName != "")
                saveFileDialog1.FileName = FileName;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string xml = ScaleToXml();
                try
                {
                    System.IO.File.WriteAllText(saveFileDialog1.FileName, xml);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Strings.errSavingFile + "\n\n" + ex.Message, Strings.errError,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// File-editing entry point. It resets the editor to an empty scale and clears undo, then
        /// loads the file and sets the flag that makes OK save back to a file.
        /// </summary>
        public void EditFile(string FileName)
        {
            NotOpenedFromFuzzME = true;
            this.FileName = FileName;
            this.SetFuzzyScale(FuzzyScale.Empty());
            this.OpenScale(FileName, false);
        }

        private void OpenScale(object sender, EventArgs e)
        {
             if (openFileDialog1.ShowDialog() == DialogResult.OK)
             {
                 OpenScale(openFileDialog1.FileName, true);     
             }
        }

        /// <summary>
        /// Read or parse errors are reported. The editor then holds whatever state it had reached
        /// before the error.
        /// </summary>
        private void OpenScale(string FileName, bool FileChosenByDialog)
        {
            try
            {
                string xmlScale = System.IO.File.ReadAllText(FileName);
                ScaleFromXml(xmlScale);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Strings.errLoadingFile + "\n\n" + Strings.errLoadingFileTips + "\n\n" + ex.Message, Strings.errError,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            FuzzyScaleChanged();
        }

        /// <summary>
        /// Toolbar texts and tooltips are copied from the localized menu texts with the '&amp;'
        /// mnemonic markers removed, so one resource drives both.
        /// </summary>
        private void FuzzyVariableEditor_Load(object sender, EventArgs e)
        {
            newScaleToolStripButton.Text = newScaleToolStripMenuItem.Text.Replace("&", "");
            newScaleToolStripButton.ToolTipText = newScaleToolStripButton.Text.Replace("&", "");
            openToolStripButton.ToolTipText = openToolStripMenuItem1.Text.Replace("&", "");
            saveToolStripButton.ToolTipText = saveToolStripMenuItem1.Text.Replace("&", "");
            copyToolStripButton.ToolTipText = copyScaleToolStripMenuItem.Text.Replace("&", "");
            pasteToolStripButton.ToolTipText = pasteScaleToolStripMenuItem.Text.Replace("&", "");
            undoToolStripButton.ToolTipText = undoToolStripMenuItem.Text.Replace("&", "");
            editUniverseToolStripButton1.ToolTipText = editUniverseToolStripMenuItem.Text.Replace("&", "");
            addValueToolStripButton1.Text = addValueToolStripMenuItem.Text.Replace("&", "");
            addValueToolStripButton1.ToolTipText = addValueToolStripMenuItem.Text.Replace("&", "");
            deleteToolStripButton2.ToolTipText = deleteToolStripMenuItem.Text.Replace("&", "");
            upToolStripButton3.ToolTipText = upToolStripMenuItem.Text.Replace("&", "");
            downToolStripButton4.ToolTipText = downToolStripMenuItem.Text.Replace("&", "");

            if (UseGlobalStyle)
                fuzzyPanelValues.Style = GlobalStyle;

            openFileDialog1.Filter = Strings.strFuzzyScaleFilter;
            saveFileDialog1.Filter = Strings.strFuzzyScaleFilter;

            // The wheel handler is attached to the form, so the wheel scrolls the rows wherever
            // the pointer is.
            this.MouseWheel += new MouseEventHandler(panelValues_MouseWheel);

            emptyScaleTested = false;
        }

        /// <summary>
        /// Clamps the scroll position. Example: at Value 100 with Delta +120 (wheel up), 100-120 is
        /// below a Minimum of 0, so the position becomes 0.
        /// </summary>
        private void panelValues_MouseWheel(object sender, MouseEventArgs e)
        {
            if (panelValues.VerticalScroll.Value - e.Delta > panelValues.VerticalScroll.Maximum)
            {
                panelValues.VerticalScroll.Value = panelValues.VerticalScroll.Maximum;
                return;
            }
            if (panelValues.VerticalScroll.Value - e.Delta < panelValues.VerticalScroll.Minimum)
            {
                panelValues.VerticalScroll.Value = panelValues.VerticalScroll.Minimum;
                return;
            }
            panelValues.VerticalScroll.Value -= e.Delta;
        }

        /// <summary>
        /// Returns the 0-based index of the first value that is missing, not correct, or outside
        /// the unit interval, which is the universe after transformation. Returns -1 when every
        /// value passes.
        /// </summary>
        private int IndexOfIncorrectValue()
        {
            FuzzyScale scale = GetFuzzyScale();
            for (int i = 0; i < scale.Values.Length; i++)
            {
                if (scale.Values[i].Number == null) return i;
                if (!scale.Values[i].Number.IsCorrect()) return i;
                if (!scale.Values[i].Number.IsOnInterval(Interval.UnitInterval)) return i;
            }
            return -1;
        }

        /// <summary>
        /// Returns true when every value is valid. Otherwise it asks the user. Yes replaces missing
        /// or incorrect numbers with Unknown, clips out-of-range ones to the unit interval, and
        /// reloads while keeping the history. No focuses the first bad row and returns false.
        /// </summary>
        private bool CheckCorrectnessAndAsk()
        {
            FuzzyScale scale = GetFuzzyScale();
            int index = IndexOfIncorrectValue();
            if (index < 0) return true;

            if (MessageBox.Show(Strings.errScaleItemsArentCorrect, Strings.errError, MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                CreateUndoRecord();
                for (int i = 0; i < scale.Values.Length; i++)
                {
                    if (scale.Values[i].Number == null || !scale.Values[i].Number.IsCorrect())
                        scale.Values[i].Number = FuzzyNumber.Unknown;
                    else
                        if (!scale.Values[i].Number.IsOnInterval(Interval.UnitInterval))
                            scale.Values[i].Number.RestrictToInterval(Interval.UnitInterval);
                }

                this.SetFuzzyScale(scale, true);
                UpdateUndoObject();
                return true;
            }
            else
            {
                selectedValue = index + 1;
                FuzzyBox fuzzyTextBox = (FuzzyBox)panelValues.Controls[panelValues.Controls.IndexOfKey("fuzzyTextBox" + selectedValue)];
                fuzzyTextBox.Focus();
                this.FuzzyScaleChanged();
                return false;
            }
        }

        private void FuzzyVariableEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The panel style is written back to the shared style before any prompt, even if
            // closing is later cancelled.
            if (UseGlobalStyle) GlobalStyle = fuzzyPanelValues.Style;
            if (this.DialogResult == DialogResult.Cancel)
            {
                // Cancel with unsaved changes asks the user. Yes turns the close into OK, Cancel
                // stops the close, and No closes without saving.
                if ((!this.UndoManager.Empty) || newScaleCreated)
                {
                    DialogResult result =
                    MessageBox.Show(Strings.strDoYouWantToSaveChanges,
                        exitToolStripMenuItem.Text,
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question);

                    if (result == DialogResult.Yes) this.DialogResult = DialogResult.OK;
                    if (result == DialogResult.Cancel) e.Cancel = true;
                }
            }
            if (this.DialogResult == DialogResult.OK)
            {
                // In file-editing mode OK saves through the dialog and skips validation.
                if (this.NotOpenedFromFuzzME)
                {
                    this.SaveScale(this, EventArgs.Empty);
                    return;
                }
                if (!this.CheckCorrectnessAndAsk())
                {
                    e.Cancel = true;
                }  
            }            
        }

        /// <summary>
        /// Setting DialogResult closes the dialog, and FormClosing then handles it as OK.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Stores the edited style as the shared style and rebuilds the rows so the color boxes are
        /// repainted. The rebuild goes through GetFuzzyScale, so number text that does not parse
        /// comes back empty.
        /// </summary>
        private void StyleWasEdited(object sender, EventArgs e)
        {
            GlobalStyle = fuzzyPanelValues.Style;
            this.SetFuzzyScale(GetFuzzyScale(), true);
        }

        /// <summary>
        /// Applies the chosen membership function to every row and redraws. No undo record is
        /// created.
        /// </summary>
        private void ChangeMembershipFunction(object sender, EventArgs e)
        {
            MembershipFunctionType mft = membershipFunctionDropDown1.MembershipFunction;
            foreach (Control c in panelValues.Controls)
            {
                if (c.Name.StartsWith("fuzzyTextBox"))
                {
                    int index = int.Parse(c.Name.Substring("fuzzyTextBox".Length));
                    ((FuzzyBox)c).MembershipFunction = mft;
                }
            }
            FuzzyScaleChanged();
        }

        /// <summary>
        /// A scale accepted in the dialog is loaded through the public overload, which clears the
        /// undo history, so newScaleCreated is what keeps the unsaved-changes prompt on Cancel.
        /// </summary>
        private void NewScaleDialog(object sender, EventArgs e)
        {
            CreateFuzzyScaleDialog f = new CreateFuzzyScaleDialog();
            if (f.ShowDialog() == DialogResult.OK)
            {
                FuzzyScale fs = f.GetScale();
                this.SetFuzzyScale(fs);
                newScaleCreated = true;
            }
            f.Dispose();
            FuzzyScaleChanged();
        }

        /// <summary>
        /// The undo record is taken before the dialog opens, so it exists even if the dialog is
        /// cancelled. The stored unit-interval values are kept and shown in the new universe.
        /// </summary>
        private void EditScaleUniverse(object sender, EventArgs e)
        {
            CreateUndoRecord();
            ScaleUniverseWindow f = new ScaleUniverseWindow();
            bool increasing = universeTransformation.Increasing;
            Interval universe = universeTransformation.Universe;
            f.SetUniverse(universeTransformation);
            if (f.ShowDialog() == DialogResult.OK)
            {
                FuzzyScale fs = GetFuzzyScale();
                fs.TransformationToUnitInterval = f.GetUniverse();
                this.SetFuzzyScale(fs, true);
                UpdateUndoObject();
            }
            f.Dispose();
        }

        /// <summary>
        /// Puts the scale's XML on the clipboard under a custom format string, with the scale's
        /// name as plain text. Passing true keeps the data on the clipboard after the application
        /// exits.
        /// </summary>
        public void CopyScale(object sender, EventArgs e)
        {
            FuzzyScale fs = GetFuzzyScale();
            string xml = fs.SaveToXml();
            IDataObject d = new DataObject();
            d.SetData("FuzzME.LinguisticScaleXml", false, xml);
            d.SetData(DataFormats.Text, false, fs.Name);
            Clipboard.SetDataObject(d, true);
        }

        /// <summary>
        /// Does nothing unless the clipboard holds the custom scale format. It asks before
        /// replacing a non-empty scale and keeps the undo history.
        /// </summary>
        public void PasteScale(object sender, EventArgs e)
        {
            IDataObject d = Clipboard.GetDataObject() ?? new DataObject();
            if (!d.GetDataPresent("FuzzME.LinguisticScaleXml")) return;
            bool blank = GetFuzzyScale().Values.Length == 0;
            if (!blank && MessageBox.Show(Strings.strScaleWillBeReplaced,
                pasteScaleToolStripMenuItem.Text, MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) == DialogResult.Cancel)
                return;
            CreateUndoRecord();
            string xml = d.GetData("FuzzME.LinguisticScaleXml").ToString();
            this.SetFuzzyScale(FuzzyScale.LoadFromXml(xml), true);
            UpdateUndoObject();
        }

        /// <summary>
        /// Enables Paste only when the custom format is present, and Undo only when there is
        /// history.
        /// </summary>
        private void EditMenuOpening(object sender, EventArgs e)
        {
            IDataObject d = Clipboard.GetDataObject() ?? new DataObject();
            bool hasData = d.GetDataPresent("FuzzME.LinguisticScaleXml");
            pasteScaleToolStripMenuItem.Enabled = hasData;
            undoToolStripMenuItem.Enabled = !this.UndoManager.Empty;
        }

        /// <summary>
        /// On the first activation after Load, an empty unit-interval scale opens the new-scale
        /// dialog.
        /// </summary>
        private void FuzzyVariableEditor_Activated(object sender, EventArgs e)
        {
            if (emptyScaleTested) return;
            emptyScaleTested = true;
            if (ContainsDefaultScale()) this.NewScaleDialog(this, EventArgs.Empty);
        }

        /// <summary>
        /// Takes a full snapshot (scale, raw texts and selected row) before a change. It does
        /// nothing while loading, so commands called from other commands do not record twice.
        /// </summary>
        private void CreateUndoRecord()
        {
             if (!loading)
             {
                 UndoScaleEditorRecord r = new UndoScaleEditorRecord(
                    ScaleEditorChangeType.Other,
                    selectedValue, this.GetFuzzyScale(),
                    GetFuzzyNumbersTexts());
                 this.UndoManager.AddRecord(r);
             }
        }

        /// <summary>
        /// Refreshes the baseline snapshot after a change; the next lightweight record reads
        /// previous values from it.
        /// </summary>
        private void UpdateUndoObject()
        {
            this.UndoManager.UndoObject = 
                    new UndoScaleEditorObject(this.GetFuzzyScale(),
                    GetFuzzyNumbersTexts());
        }

        /// <summary>
        /// Restores the manager's UndoObject as it stands after Undo. The scale is loaded first and
        /// the raw texts are then written over it, which brings back text that did not parse. For
        /// lightweight records, focus returns to the edited box; a missing box is ignored.
        /// </summary>
        private void Undo(object sender, EventArgs e)
        {
            if (this.UndoManager.Empty) return;
            UndoScaleEditorRecord r = (UndoScaleEditorRecord)this.UndoManager.Undo();
            UndoScaleEditorObject o = (UndoScaleEditorObject)this.UndoManager.UndoObject;
            this.SetFuzzyScale(o.Scale, true);
            this.SetFuzzyNumbersTexts(o.NumbersText);
            try
            {
                if (r.ChangeType == ScaleEditorChangeType.ValueNumberChanged)
                {
                    Control c = this.panelValues.Controls.Find("fuzzyTextBox" + r.SelectedBox, 
                        false)[0];
                    c.Focus();
                }
                else if (r.ChangeType == ScaleEditorChangeType.ValueTextChanged)
                {
                    Control c = this.panelValues.Controls.Find("textBox" + r.SelectedBox,
                        false)[0];
                    c.Focus();
                }

            } catch { };
        }
    }
}
