/*
 * Shows, as a grid, how a goal tree node's fuzzy evaluation changes when up to two of its child
 * criteria are swept over evenly spaced crisp values while the other children keep their current
 * values. LoadNode fills the criterion combos from the node's child names and builds the table.
 * After that, every change in a combo or numeric box goes through RefreshTable to CreateTable.
 * CreateTable rebuilds the axis values, evaluates the node for each grid cell, caches the fuzzy
 * results and the chosen characteristic, and writes them into the grid. The Matlab export reads
 * those cached arrays, so it always reflects the last table built.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using FuzzyMath;
using FuzzyComponents.Graphs;

namespace FuzzyComponents
{
    /// <summary>This dialog shows the table of values of function implemented by the goal tree node.</summary>
    /// <remarks>The function of the current node depends on functions of inner nodes. When two functions selected in
    /// this dialog are changed, the evaluation of the current node changes accordingly in order to show the whole
    /// fucntion of the current node.</remarks>
    public class EvaluatingFunctionTable : Form
    {
        // In the table editing the function of the current node, only the following characteristics of fuzzy numbers can be displayed
        private const int centerIndex = 0;
        private const int uncertaintyIndex = 1;
        private const int middleOfKernelIndex = 2;
        private const int lowestOfKernelIndex = 3;
        private const int highestOfKernelIndex = 4;
        private const int middleOfSupportIndex = 5;
        private const int lowestOfSupportIndex = 6;
        private const int highestOfSupportIndex = 7;
        /// <summary>
        /// These indices must follow the order of the nine items loaded into comboBoxShow. Indices
        /// 0 to 7 show a single number per cell; this last one shows a whole fuzzy number as text.
        /// </summary>
        private const int allSignificantPointsIndex = 8;
        
        /// <summary>This node is the one which function is to be edited. If code does edit it after editing the values of functions,
        /// it does by reading members of this GoalTreeNode instance.</summary>
        public GoalTreeNode EditedNode;

        /// <summary>Since certain mathematical operations are done in order to get new evaluations of the node, these evaluation are cached and after that
        /// only re-displayed according to changes in dialog controls.</summary>
        FuzzyMath.LinearFuzzyNumber[,] cachedEvaluations;

        /// <summary>As selected characteristics of fuzzy numbers can be displayed as numbers, they are cached again due to a better performance after reopening.</summary>
        double[,] cachedCharacteristics;

        /// <summary>New evaluations on horizontal axe of editing function.</summary>
        double[] firstCriterionNewEvaluations;

        /// <summary>New evaluations on vertical axe of editing function.</summary>
        double[] secondCriterionNewEvaluations;
        
        /// <summary>Simple constructor</summary>
        public EvaluatingFunctionTable()
        {
            // Creates and wires all controls; their change events go to RefreshTable, which does
            // nothing until comboBoxShow has a selection.
            InitializeComponent();
        }

        /// <summary>This method sets values in this dialog according to the node in parameter</summary>
        public void LoadNode(GoalTreeNode EditedNode)
        {
            // Stored before any combo selection changes, because those changes fire RefreshTable
            // and CreateTable reads EditedNode.
            this.EditedNode = EditedNode;

            comboFirstCriterion.Items.Clear();
            // Index 0 of each criterion combo is the "-" placeholder for an unused axis, so combo
            // index k refers to child k-1.
            comboFirstCriterion.Items.Add("-");
            comboFirstCriterion.Items.AddRange(EditedNode.GetListOfChildrenNames());

            comboSecondCriterion.Items.Clear();
            comboSecondCriterion.Items.Add("-");
            comboSecondCriterion.Items.AddRange(EditedNode.GetListOfChildrenNames());

            // With one child, the first axis uses it and the second stays "-". With two or more,
            // the first two children are preselected. With no children, both combos keep no
            // selection and CreateTable treats both axes as unused.
            if (comboFirstCriterion.Items.Count > 1)
            {
                comboFirstCriterion.SelectedIndex = 1;
                if (comboFirstCriterion.Items.Count > 2)
                {
                    comboSecondCriterion.SelectedIndex = 2;
                }
                else
                {
                    comboSecondCriterion.SelectedIndex = 0;
                }
            }

            // Setting this fires RefreshTable only when the index actually changes, so the
            // explicit CreateTable call below still builds the table when the index was already 0.
            comboBoxShow.SelectedIndex = 0;

            CreateTable();
        }

        /// <summary>This method returns Count values evenly spaced from Min to Max (capped at 1) if the argument AxeUsed is true and {0} otherwise.</summary>
        private double[] GetAxeValues(bool AxeUsed, decimal Min, decimal Max, int Count)
        {
            // An unused axis gets a single value 0, giving one row or column, and that value is
            // never fed to the node because no child is selected for it.
            if (!AxeUsed)
            {
                return new double[1];
            }
            double[] res = new double[Count];
            // Count is at least 2 through the numeric box minimum, so the divisor is never zero.
            // Example: Min 0, Max 1, Count 5 gives the step 0.25 and the values 0, 0.25, 0.5,
            // 0.75, 1.
            double xstep = (double)((Max - Min) / (decimal)(Count - 1));
            for (int i = 0; i < Count; i++)
            {
                res[i] = (double)Min + i * xstep;
                // Caps accumulated values at 1. If Min exceeds Max, the step is negative and the
                // values descend.
                if (res[i] > 1)
                    res[i] = 1;
            }
            return res;
        }

        /// <summary>This method returns new evaluation of current node. OriginalInputs are ChildNodes' values.</summary>
        /// <remarks>Parameter OriginalInputs and both new input values are numbers between {0,1}. </remarks>
        private FuzzyMath.LinearFuzzyNumber GetResultingEvaluationForNewInputs(FuzzyMath.LinearFuzzyNumber[] OriginalInputs, double NewFirstInputValue, double NewSecondInputValue)
        {
            FuzzyMath.LinearFuzzyNumber[] newInputs = new FuzzyMath.LinearFuzzyNumber[OriginalInputs.Length];
            for (int i = 0; i < newInputs.Length; i++)
            {
                // Child i matches combo index i+1 because of the "-" placeholder. If both combos
                // select the same child, the first axis value wins. Example: children A, B, C with
                // first=1 and second=3 give inputs [x, B's own value, y].
                if (i + 1 == this.comboFirstCriterion.SelectedIndex) // use new input value from table, not the original value
                {
                    newInputs[i] = new LinearFuzzyNumber(NewFirstInputValue);
                }
                else if (i + 1 == this.comboSecondCriterion.SelectedIndex) // use new input value from table, not the original value
                {
                    newInputs[i] = new LinearFuzzyNumber(NewSecondInputValue);
                }
                else // use original values
                {
                    newInputs[i] = OriginalInputs[i];
                }
            }
            // The node combines the substituted input vector exactly as it would combine real
            // child values.
            return EditedNode.GetValueForInputs(newInputs);
        }

        /// <summary>
        /// Rows follow the first axis and columns the second. The result is sized from the grid, so
        /// CreateTable must set RowCount and ColumnCount to the axis lengths before calling this.
        /// </summary>
        private LinearFuzzyNumber[,] GetFuzzyNumbersMatrix(double[] firstCriterionNewEvaluations, double[] secondCriterionNewEvaluation, bool firstCriterionSelected, bool secondCriterionSelected)
        {
            LinearFuzzyNumber[] childNodesValues = new LinearFuzzyNumber[this.EditedNode.ChildNodes.Count];
            for (int i = 0; i < EditedNode.ChildNodes.Count; i++)
            {
                // Current child values are read once and shared by every cell; only the one or two
                // swept inputs are replaced per cell.
                childNodesValues[i] = this.EditedNode.ChildNodes[i].GetValue();
            }

            LinearFuzzyNumber[,] FuzzyNumbersMatrix = new LinearFuzzyNumber[dataGridEvaluations.RowCount, dataGridEvaluations.ColumnCount];
            for (int i = 0; i < firstCriterionNewEvaluations.Length; i++)
            {
                for (int j = 0; j < secondCriterionNewEvaluations.Length; j++)
                {
                    FuzzyMath.LinearFuzzyNumber res = GetResultingEvaluationForNewInputs(childNodesValues, firstCriterionNewEvaluations[i], secondCriterionNewEvaluations[j]);
                    FuzzyNumbersMatrix[i, j] = res;
                }
            }

            return FuzzyNumbersMatrix;
        }

        /// <summary>This method converts all fuzzy number to the type stated by selection of combox comboBoxShow.</summary>
        private double[,] GetCachedCharacteristics(LinearFuzzyNumber[,] FuzzyNumbersMatrix)
        {
            // Same shape as the fuzzy matrix, so indices match cell for cell.
            double[,] res = new double[FuzzyNumbersMatrix.GetLength(0), FuzzyNumbersMatrix.GetLength(1)];
            for (int i = 0; i < FuzzyNumbersMatrix.GetLength(0); i++)
            {
                for (int j = 0; j < FuzzyNumbersMatrix.GetLength(1); j++)
                {
                    object characteristicsValue = GetFuzzyNumberCharacteristicObject(FuzzyNumbersMatrix[i, j]);
                    // In the all-significant-points mode the returned object is a fuzzy number,
                    // not a numeric type, so those cells become 0. In that mode CreateTable
                    // displays cachedEvaluations instead.
                    if ((characteristicsValue is double) || (characteristicsValue is float) || (characteristicsValue is Decimal) || (characteristicsValue is int))
                    {
                        res[i, j] = (double)characteristicsValue;
                    }
                    else
                    {
                        res[i, j] = 0;
                    }

                }
            }
            return res;
        }


        private void CreateTable()
        {
            if (comboBoxShow.SelectedIndex < 0) // otherwise GetFuzzyNumberCharacteristicToBeDisplayed would throw exception
                return;

            string[] childrenNames = EditedNode.GetListOfChildrenNames();
            // A combo index of 0 (the placeholder) or -1 (no selection) both mean the axis is
            // unused.
            bool firstCriterionSelected = this.comboFirstCriterion.SelectedIndex > 0;
            bool secondCriterionSelected = this.comboSecondCriterion.SelectedIndex > 0;
            firstCriterionNewEvaluations = GetAxeValues(firstCriterionSelected, numericFirstMin.Value, numericFirstMax.Value, (int)numericFirstCount.Value);
            secondCriterionNewEvaluations = GetAxeValues(secondCriterionSelected, numericSecondMin.Value, numericSecondMax.Value, (int)numericSecondCount.Value);

            // Grid dimensions must match the axis arrays, which have length Count or 1, before
            // GetFuzzyNumbersMatrix sizes its result from them.
            this.dataGridEvaluations.RowCount = firstCriterionSelected ? (int)numericFirstCount.Value : 1;
            this.dataGridEvaluations.ColumnCount = secondCriterionSelected ? (int)numericSecondCount.Value : 1;

            // The row-axis title goes to the rotated label and the column-axis title to the plain
            // label; both are cleared when their axis is unused.
            this.rotatingLabel1.NewText = firstCriterionSelected ? childrenNames[this.comboFirstCriterion.SelectedIndex - 1] : "";
            this.label1.Text = secondCriterionSelected ? childrenNames[this.comboSecondCriterion.SelectedIndex - 1] : "";
            cachedEvaluations = GetFuzzyNumbersMatrix(firstCriterionNewEvaluations, secondCriterionNewEvaluations, firstCriterionSelected, secondCriterionSelected);
            // Characteristics are derived from the freshly computed evaluations, so both caches
            // always describe the same grid.
            cachedCharacteristics = GetCachedCharacteristics(cachedEvaluations);
            for (int i = 0; i < firstCriterionNewEvaluations.Length; i++)
            {
                // Headers are rounded to FuzzyMath.Settings.RoundToForMathOperations digits and left blank
                // for an unused axis.
                dataGridEvaluations.Rows[i].HeaderCell.Value = firstCriterionSelected ? Math.Round(firstCriterionNewEvaluations[i], FuzzyMath.Settings.RoundToForMathOperations).ToString() : "";
                for (int j = 0; j < secondCriterionNewEvaluations.Length; j++)
                {
                    // Column headers are rewritten on every row pass. The result is the same each
                    // time, and a single row still sets them all.
                    dataGridEvaluations.Columns[j].HeaderText = secondCriterionSelected ? Math.Round(secondCriterionNewEvaluations[j], FuzzyMath.Settings.RoundToForMathOperations).ToString() : "";
                    dataGridEvaluations.Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;
                    // The all-significant-points mode prints each fuzzy number's significant
                    // points as text. Other modes print the numeric characteristic, already
                    // rounded when it was cached.
                    if (this.comboBoxShow.SelectedIndex == allSignificantPointsIndex)
                    {
                        dataGridEvaluations.Rows[i].Cells[j].Value = cachedEvaluations[i, j].ToStringSimpleFormat();
                    }
                    else
                    {
                        dataGridEvaluations.Rows[i].Cells[j].Value = cachedCharacteristics[i, j].ToString();
                    }
                }
            }
            // Row headers hold the first-axis values, so their width is recomputed after the
            // values change.
            dataGridEvaluations.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);
        }

        private double GetFuzzyNumberCharacteristicToBeDisplayedAsNumber(LinearFuzzyNumber Evaluation)
        {
            // Each case maps one comboBoxShow index to one characteristic of the fuzzy number. The
            // allSignificantPointsIndex value and a missing selection fall to the default and
            // throw, so callers check for them first.
            switch (comboBoxShow.SelectedIndex)
            {
                case centerIndex:
                    return Evaluation.Centre();
                case uncertaintyIndex:
                    return Evaluation.Uncertainity();
                case middleOfKernelIndex:
                    return Evaluation.Kernel.GetCenter();
                case lowestOfKernelIndex:
                    return Evaluation.Kernel.Min;
                case highestOfKernelIndex:
                    return Evaluation.Kernel.Max;
                case middleOfSupportIndex:
                    return Evaluation.Support.GetCenter();
                case lowestOfSupportIndex:
                    return Evaluation.Support.Min;
                case highestOfSupportIndex:
                    return Evaluation.Support.Max;
                default:
                    throw new Exception("GetFuzzyNumberCharacteristicToBeDisplayedAsNumber - unknown characteristic");
            }
        }
        private string GetFuzzyNumberCharacteristicToBeDisplayed(LinearFuzzyNumber Evaluation)
        {
            // Returns the text form of a cell: the significant points in simple format, or the
            // chosen characteristic rounded like the grid headers.
            if (comboBoxShow.SelectedIndex == allSignificantPointsIndex)
            {
                return Evaluation.ConvertToLinear().ToStringSimpleFormat();
            }
            else
            {
                return Math.Round(GetFuzzyNumberCharacteristicToBeDisplayedAsNumber(Evaluation), FuzzyMath.Settings.RoundToForMathOperations).ToString();
            }
        }

        private object GetFuzzyNumberCharacteristicObject(LinearFuzzyNumber Evaluation)
        {
            // Returns the same choice as GetFuzzyNumberCharacteristicToBeDisplayed but without
            // converting to text, so GetCachedCharacteristics can test the runtime type.
            if (comboBoxShow.SelectedIndex == allSignificantPointsIndex)
            {
                return Evaluation.ConvertToLinear();
            }
            else
            {
                return Math.Round(GetFuzzyNumberCharacteristicToBeDisplayedAsNumber(Evaluation), FuzzyMath.Settings.RoundToForMathOperations);
            }
        }

        private Color EvaluationToColor(double Evaluation)
        {
            // Maps 0 to pure red (255,0,0) and 1 to pure green (0,255,0). For example, 0.5 gives
            // (128,127,0). Inputs between 0 and 1 keep both channels in 0 to 255.
            int intPart = (int)(Evaluation * 255);
            return Color.FromArgb(255 - intPart, intPart, 0);
        }


        /// <summary>
        /// Shared handler for every criterion combo, range box, count box and the display combo, so
        /// any change rebuilds the whole table.
        /// </summary>
        private void RefreshTable(object sender, EventArgs e)
        {
            CreateTable();
        }

        /// <summary>
        /// Attached to the label's Click event in InitializeComponent; deleting this method also
        /// requires removing that subscription.
        /// </summary>
        private void labelFirstCriterion_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Attached to the grid's CellContentClick event in InitializeComponent and does nothing.
        /// </summary>
        private void dataGridEvaluations_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Attached to the form's Load event in InitializeComponent and does nothing. The table is
        /// built by LoadNode instead.
        /// </summary>
        private void EvaluatingFunctionTable_Load(object sender, EventArgs e)
        {

        }



        private void label2_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Draws the sender label's text top to bottom from the label's top-left corner.
            g.DrawString(((Label)sender).Text, new Font("Tahoma", 8f), Brushes.Black, 0f, 0f, new StringFormat(StringFormatFlags.DirectionVertical));
        }

        private void buttonExportToMatlab_Click(object sender, EventArgs e)
        {
            // Exports the table as it was last built; the axis arrays and caches are not
            // recomputed here.
            if (this.saveFileDialogMatlab.ShowDialog() == DialogResult.OK)
            {
                string[] childrenNames = EditedNode.GetListOfChildrenNames();
                bool firstCriterionSelected = this.comboFirstCriterion.SelectedIndex > 0;
                bool secondCriterionSelected = this.comboSecondCriterion.SelectedIndex > 0;

                MatlabGraph3D graph = new MatlabGraph3D();
                graph.AxisValuesX = firstCriterionNewEvaluations;
                graph.AxisValuesY = secondCriterionNewEvaluations;
                graph.AxisTitleX = firstCriterionSelected ? childrenNames[this.comboFirstCriterion.SelectedIndex - 1] : "";
                graph.AxisTitleY = secondCriterionSelected ? childrenNames[this.comboSecondCriterion.SelectedIndex - 1] : "";
                graph.Title = EditedNode.Name;
                // In the all-significant-points mode the graph gets four surfaces, one per
                // significant point. Otherwise it gets a single surface from the cached numeric
                // characteristics, titled with the selected display item.
                if (comboBoxShow.SelectedIndex == allSignificantPointsIndex)
                {
                    // Added from point 4 down to point 1, which is support maximum, kernel
                    // maximum, kernel minimum, then support minimum.
                    for (int significantPoint = 4; significantPoint >= 1; significantPoint--)
                    {
                        graph.AddFunction(new BinaryFunctionValuesTable(String.Format("Significant point {0}", significantPoint), GetSignificantPointOfFuzzyNumbersMatrix(cachedEvaluations, significantPoint)));
                    }
                }
                else
                {
                    graph.AddFunction(new BinaryFunctionValuesTable(comboBoxShow.SelectedItem.ToString(), cachedCharacteristics));
                }

                string code;
                // The graph itself decides whether its data fits a 2D plot. If so, the converted
                // 2D form supplies the script text.
                if (graph.Is2DGraph())
                {
                    code = graph.ConvertTo2DGraph().GetMatlabCode();
                }
                else
                {
                    code = graph.GetMatlabCode();
                }
                File.WriteAllText(saveFileDialogMatlab.FileName, code);

                // Running matlab.exe fails with Win32Exception when it cannot be found; that
                // failure is ignored.
                try { Process.Start("matlab.exe", saveFileDialogMatlab.FileName); }
                catch (System.ComponentModel.Win32Exception) { /* matlab.exe was not found */ }
                // Also opens the saved script through its file association. This runs whether or
                // not the matlab.exe launch succeeded.
                LaunchFile(saveFileDialogMatlab.FileName); // In case matlab.exe is not on the PATH. An alternative: link .m with matlab in windows desktop
            }
        }

        /// <summary>
        /// Extracts one significant point per cell. Index 1 is the support minimum, 2 the kernel
        /// minimum, 3 the kernel maximum and 4 the support maximum, which is their left-to-right
        /// order on the number line. Any other index throws.
        /// </summary>
        private double[,] GetSignificantPointOfFuzzyNumbersMatrix(LinearFuzzyNumber[,] FuzzyNumbers, int SignificantPointIndex)
        {
            double[,] matrix = new double[FuzzyNumbers.GetLength(0), FuzzyNumbers.GetLength(1)];
            for (int i = 0; i < FuzzyNumbers.GetLength(0); i++)
            {
                for (int j = 0; j < FuzzyNumbers.GetLength(1); j++)
                {
                    switch (SignificantPointIndex)
                    {
                        case 1:
                            matrix[i, j] = FuzzyNumbers[i, j].Support.Min;
                            break;
                        case 2:
                            matrix[i, j] = FuzzyNumbers[i, j].Kernel.Min;
                            break;
                        case 3:
                            matrix[i, j] = FuzzyNumbers[i, j].Kernel.Max;
                            break;
                        case 4:
                            matrix[i, j] = FuzzyNumbers[i, j].Support.Max;
                            break;
                        default:
                            throw new ApplicationException("The index of significant points has to be between 1 and 4 (method GetSignificantPointFromFuzzyNumbersMatrix).");
                    }

                }
            }
            return matrix;
        }

        /// <summary>This method launches file in parameter. Source: http://stackoverflow.com/questions/7806456/how-to-open-a-files-associated-application</summary>
        private static void LaunchFile(string fn)
        {
            Process p = new Process();
            ProcessStartInfo info = new ProcessStartInfo();
            // Shell execution opens the file with whatever application the operating system
            // associates with its extension.
            info.UseShellExecute = true;
            info.FileName = fn;
            p.StartInfo = info;
            // Any start failure, such as a missing file association, is ignored, so the export
            // never reports an error from here.
            try { p.Start(); }
            catch (Exception) { /* there's no default program for the operation */ }
        }
        

        #region NonVisualCode

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on explicit disposal, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvaluatingFunctionTable));
            this.labelFirstCriterion = new System.Windows.Forms.Label();
            this.labelSecondCriterion = new System.Windows.Forms.Label();
            this.comboFirstCriterion = new System.Windows.Forms.ComboBox();
            this.comboSecondCriterion = new System.Windows.Forms.ComboBox();
            this.numericFirstMin = new System.Windows.Forms.NumericUpDown();
            this.numericSecondMin = new System.Windows.Forms.NumericUpDown();
            this.numericFirstMax = new System.Windows.Forms.NumericUpDown();
            this.numericSecondMax = new System.Windows.Forms.NumericUpDown();
            this.numericFirstCount = new System.Windows.Forms.NumericUpDown();
            this.numericSecondCount = new System.Windows.Forms.NumericUpDown();
            this.labelMin = new System.Windows.Forms.Label();
            this.labelMax = new System.Windows.Forms.Label();
            this.labelCount = new System.Windows.Forms.Label();
            this.dataGridEvaluations = new System.Windows.Forms.DataGridView();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelShow = new System.Windows.Forms.Label();
            this.comboBoxShow = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rotatingLabel1 = new RotatingLabel();
            this.buttonExportToMatlab = new System.Windows.Forms.Button();
            this.saveFileDialogMatlab = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.numericFirstMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSecondMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericFirstMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSecondMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericFirstCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSecondCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridEvaluations)).BeginInit();
            this.SuspendLayout();
            // 
            // labelFirstCriterion
            // 
            resources.ApplyResources(this.labelFirstCriterion, "labelFirstCriterion");
            this.labelFirstCriterion.Name = "labelFirstCriterion";
            this.labelFirstCriterion.Click += new System.EventHandler(this.labelFirstCriterion_Click);
            // 
            // labelSecondCriterion
            // 
            resources.ApplyResources(this.labelSecondCriterion, "labelSecondCriterion");
            this.labelSecondCriterion.Name = "labelSecondCriterion";
            // 
            // comboFirstCriterion
            // 
            resources.ApplyResources(this.comboFirstCriterion, "comboFirstCriterion");
            this.comboFirstCriterion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFirstCriterion.FormattingEnabled = true;
            this.comboFirstCriterion.Name = "comboFirstCriterion";
            this.comboFirstCriterion.SelectedIndexChanged += new System.EventHandler(this.RefreshTable);
            // 
            // comboSecondCriterion
            // 
            resources.ApplyResources(this.comboSecondCriterion, "comboSecondCriterion");
            this.comboSecondCriterion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSecondCriterion.FormattingEnabled = true;
            this.comboSecondCriterion.Name = "comboSecondCriterion";
            this.comboSecondCriterion.SelectedIndexChanged += new System.EventHandler(this.RefreshTable);
            // 
            // numericFirstMin
            // 
            resources.ApplyResources(this.numericFirstMin, "numericFirstMin");
            this.numericFirstMin.DecimalPlaces = 3;
            this.numericFirstMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericFirstMin.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericFirstMin.Name = "numericFirstMin";
            this.numericFirstMin.ValueChanged += new System.EventHandler(this.RefreshTable);
            // 
            // numericSecondMin
            // 
            resources.ApplyResources(this.numericSecondMin, "numericSecondMin");
            this.numericSecondMin.DecimalPlaces = 3;
            this.numericSecondMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericSecondMin.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericSecondMin.Name = "numericSecondMin";
            this.numericSecondMin.ValueChanged += new System.EventHandler(this.RefreshTable);
            // 
            // numericFirstMax
            // 
            resources.ApplyResources(this.numericFirstMax, "numericFirstMax");
            this.numericFirstMax.DecimalPlaces = 3;
            this.numericFirstMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericFirstMax.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericFirstMax.Name = "numericFirstMax";
            this.numericFirstMax.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericFirstMax.ValueChanged += new System.EventHandler(this.RefreshTable);
            // 
            // numericSecondMax
            // 
            resources.ApplyResources(this.numericSecondMax, "numericSecondMax");
            this.numericSecondMax.DecimalPlaces = 3;
            this.numericSecondMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericSecondMax.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericSecondMax.Name = "numericSecondMax";
            this.numericSecondMax.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericSecondMax.ValueChanged += new System.EventHandler(this.RefreshTable);
            // 
            // numericFirstCount
            // 
            resources.ApplyResources(this.numericFirstCount, "numericFirstCount");
            this.numericFirstCount.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericFirstCount.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericFirstCount.Name = "numericFirstCount";
            this.numericFirstCount.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericFirstCount.ValueChanged += new System.EventHandler(this.RefreshTable);
            // 
            // numericSecondCount
            // 
            resources.ApplyResources(this.numericSecondCount, "numericSecondCount");
            this.numericSecondCount.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericSecondCount.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericSecondCount.Name = "numericSecondCount";
            this.numericSecondCount.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericSecondCount.ValueChanged += new System.EventHandler(this.RefreshTable);
            // 
            // labelMin
            // 
            resources.ApplyResources(this.labelMin, "labelMin");
            this.labelMin.Name = "labelMin";
            // 
            // labelMax
            // 
            resources.ApplyResources(this.labelMax, "labelMax");
            this.labelMax.Name = "labelMax";
            // 
            // labelCount
            // 
            resources.ApplyResources(this.labelCount, "labelCount");
            this.labelCount.Name = "labelCount";
            // 
            // dataGridEvaluations
            // 
            resources.ApplyResources(this.dataGridEvaluations, "dataGridEvaluations");
            this.dataGridEvaluations.AllowUserToAddRows = false;
            this.dataGridEvaluations.AllowUserToDeleteRows = false;
            this.dataGridEvaluations.AllowUserToOrderColumns = true;
            this.dataGridEvaluations.AllowUserToResizeRows = false;
            this.dataGridEvaluations.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridEvaluations.Name = "dataGridEvaluations";
            this.dataGridEvaluations.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dataGridEvaluations.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridEvaluations_CellContentClick);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // labelShow
            // 
            resources.ApplyResources(this.labelShow, "labelShow");
            this.labelShow.Name = "labelShow";
            // 
            // comboBoxShow
            // 
            resources.ApplyResources(this.comboBoxShow, "comboBoxShow");
            this.comboBoxShow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxShow.FormattingEnabled = true;
            this.comboBoxShow.Items.AddRange(new object[] {
            resources.GetString("comboBoxShow.Items"),
            resources.GetString("comboBoxShow.Items1"),
            resources.GetString("comboBoxShow.Items2"),
            resources.GetString("comboBoxShow.Items3"),
            resources.GetString("comboBoxShow.Items4"),
            resources.GetString("comboBoxShow.Items5"),
            resources.GetString("comboBoxShow.Items6"),
            resources.GetString("comboBoxShow.Items7"),
            resources.GetString("comboBoxShow.Items8")});
            this.comboBoxShow.Name = "comboBoxShow";
            this.comboBoxShow.SelectedIndexChanged += new System.EventHandler(this.RefreshTable);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // rotatingLabel1
            // 
            resources.ApplyResources(this.rotatingLabel1, "rotatingLabel1");
            this.rotatingLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rotatingLabel1.ForeColor = System.Drawing.Color.White;
            this.rotatingLabel1.Name = "rotatingLabel1";
            this.rotatingLabel1.NewText = "";
            this.rotatingLabel1.RotateAngle = 270;
            // 
            // buttonExportToMatlab
            // 
            resources.ApplyResources(this.buttonExportToMatlab, "buttonExportToMatlab");
            this.buttonExportToMatlab.Name = "buttonExportToMatlab";
            this.buttonExportToMatlab.UseVisualStyleBackColor = true;
            this.buttonExportToMatlab.Click += new System.EventHandler(this.buttonExportToMatlab_Click);
            // 
            // saveFileDialogMatlab
            // 
            this.saveFileDialogMatlab.DefaultExt = "m";
            resources.ApplyResources(this.saveFileDialogMatlab, "saveFileDialogMatlab");
            // 
            // EvaluatingFunctionTable
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonOK;
            this.Controls.Add(this.buttonExportToMatlab);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rotatingLabel1);
            this.Controls.Add(this.comboBoxShow);
            this.Controls.Add(this.labelShow);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.dataGridEvaluations);
            this.Controls.Add(this.labelCount);
            this.Controls.Add(this.labelMax);
            this.Controls.Add(this.labelMin);
            this.Controls.Add(this.numericSecondCount);
            this.Controls.Add(this.numericFirstCount);
            this.Controls.Add(this.numericSecondMax);
            this.Controls.Add(this.numericFirstMax);
            this.Controls.Add(this.numericSecondMin);
            this.Controls.Add(this.numericFirstMin);
            this.Controls.Add(this.comboSecondCriterion);
            this.Controls.Add(this.comboFirstCriterion);
            this.Controls.Add(this.labelSecondCriterion);
            this.Controls.Add(this.labelFirstCriterion);
            this.Name = "EvaluatingFunctionTable";
            this.Load += new System.EventHandler(this.EvaluatingFunctionTable_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericFirstMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSecondMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericFirstMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSecondMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericFirstCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSecondCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridEvaluations)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        /// <summary>
        /// Designer-managed controls, created and laid out in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Label labelFirstCriterion;
        private System.Windows.Forms.Label labelSecondCriterion;
        private System.Windows.Forms.ComboBox comboFirstCriterion;
        private System.Windows.Forms.ComboBox comboSecondCriterion;
        private System.Windows.Forms.NumericUpDown numericFirstMin;
        private System.Windows.Forms.NumericUpDown numericSecondMin;
        private System.Windows.Forms.NumericUpDown numericFirstMax;
        private System.Windows.Forms.NumericUpDown numericSecondMax;
        private System.Windows.Forms.NumericUpDown numericFirstCount;
        private System.Windows.Forms.NumericUpDown numericSecondCount;
        private System.Windows.Forms.Label labelMin;
        private System.Windows.Forms.Label labelMax;
        private System.Windows.Forms.Label labelCount;
        private System.Windows.Forms.DataGridView dataGridEvaluations;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelShow;
        private System.Windows.Forms.ComboBox comboBoxShow;

        /// <summary>
        /// The vertical title of the row axis, rotated by 270 degrees. label1 below holds the
        /// column-axis title.
        /// </summary>
        RotatingLabel rotatingLabel1;
        private Label label1;
        private Button buttonExportToMatlab;
        private SaveFileDialog saveFileDialogMatlab;

    }
}
