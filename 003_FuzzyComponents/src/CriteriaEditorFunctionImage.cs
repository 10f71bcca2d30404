/*
 * Shows how one criteria node is evaluated by drawing its input value, its evaluating function and
 * the resulting value together on a FuzzyFunctionPanel. The owner passes the node through
 * SetCriteriaNode. A static style is shared by every instance: Load applies it to the panel, and
 * closing copies the panel's style back, so changes carry over to the next window. Resizing keeps
 * the two captions aligned with the panel.
 */
using System;
using System.Windows.Forms;
using FuzzyMath;
using System.Drawing;
using System.ComponentModel;

namespace FuzzyComponents
{
	public class CriteriaEditorFunctionImage : Form
	{
		private IContainer components;
		private Label labelResult;
		private Label labelEvaluatingFunction;
		private Label labelCriteriaValue;
		private Button buttonOK;
		public FuzzyFunctionPanel fuzzyFunctionPanel1;

		public static bool UseGlobalStyle = true;
		/// <summary>
		/// The static initializer reads DefaultEvaluationStyle, which builds a new style object on
		/// each read.
		/// </summary>
		public static FuzzyPanelStyles GlobalStyle = DefaultEvaluationStyle;

		public static FuzzyPanelStyles DefaultEvaluationStyle
		{
			get
			{
				FuzzyPanelStyles result = FuzzyPanelStyles.DefaultStyle(false);
				// The first style's border colour becomes its fill, and the border is redrawn in
				// black.
				result.Styles[0].FillingColor = result.Styles[0].Border.Color;
				result.Styles[0].Border.Color = Color.Black;
				result.DrawFilling = true;
				return result;
			}
		}

		/// <summary>
		/// The panel's universe spans the node's MinValue to MaxValue, and the input, function and
		/// result are all passed as linear fuzzy numbers.
		/// </summary>
		public void SetCriteriaNode(CriteriaNode Node)
		{
			fuzzyFunctionPanel1.Universe = new Interval((double)Node.MinValue, (double)Node.MaxValue);
			fuzzyFunctionPanel1.Input = Node.Value.GetLinearFuzzyNumber();
			fuzzyFunctionPanel1.Function = Node.Function.GetLinearFuzzyNumber();
			LinearFuzzyNumber rslt = Node.GetValue();
			fuzzyFunctionPanel1.Result = rslt;
		}

		public CriteriaEditorFunctionImage()
		{
			InitializeComponent();
		}

		private void CriteriaEditorFunctionImage_Load(object sender, EventArgs e)
		{
			if (UseGlobalStyle)
			{
				fuzzyFunctionPanel1.Style = GlobalStyle;
			}
			// Places the labels before first display, because Resize may not fire at load.
			CriteriaEditorFunctionImage_Resize(this, EventArgs.Empty);
		}

		private void CriteriaEditorFunctionImage_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (UseGlobalStyle)
			{
				GlobalStyle = fuzzyFunctionPanel1.Style;
			}
		}

		private void CriteriaEditorFunctionImage_Resize(object sender, EventArgs e)
		{
			int x;
			// A quarter of the panel width in from its left edge, less 5 pixels; a panel at X=10
			// and 400 wide gives 105. Each label keeps its own Y.
			x = fuzzyFunctionPanel1.Location.X + fuzzyFunctionPanel1.Size.Width / 4 - 5;
			labelEvaluatingFunction.Location = 
				new Point(x, labelEvaluatingFunction.Location.Y);
			labelCriteriaValue.Location =
				new Point(x, labelCriteriaValue.Location.Y);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CriteriaEditorFunctionImage));
			this.labelResult = new Label();
			this.labelEvaluatingFunction = new Label();
			this.labelCriteriaValue = new Label();
			this.fuzzyFunctionPanel1 = new FuzzyFunctionPanel();
			this.buttonOK = new Button();
			this.SuspendLayout();
			// 
			// labelResult
			// 
			resources.ApplyResources(this.labelResult, "labelResult");
			this.labelResult.ForeColor = Color.DimGray;
			this.labelResult.Name = "labelResult";
			// 
			// labelEvaluatingFunction
			// 
			resources.ApplyResources(this.labelEvaluatingFunction, "labelEvaluatingFunction");
			this.labelEvaluatingFunction.ForeColor = Color.DimGray;
			this.labelEvaluatingFunction.Name = "labelEvaluatingFunction";
			// 
			// labelCriteriaValue
			// 
			resources.ApplyResources(this.labelCriteriaValue, "labelCriteriaValue");
			this.labelCriteriaValue.ForeColor = Color.DimGray;
			this.labelCriteriaValue.Name = "labelCriteriaValue";
			// 
			// fuzzyFunctionPanel1
			// 
			resources.ApplyResources(this.fuzzyFunctionPanel1, "fuzzyFunctionPanel1");
			this.fuzzyFunctionPanel1.BorderColor = Color.Black;
			this.fuzzyFunctionPanel1.BorderSize = 3F;
			this.fuzzyFunctionPanel1.DecimalNumbers = 2;
			this.fuzzyFunctionPanel1.DefaultColor = Color.Red;
			this.fuzzyFunctionPanel1.DrawFilled = true;
			this.fuzzyFunctionPanel1.DrawNumbers = true;
			this.fuzzyFunctionPanel1.Function = ((LinearFuzzyNumber)(resources.GetObject("fuzzyFunctionPanel1.Function")));
			this.fuzzyFunctionPanel1.Input = ((LinearFuzzyNumber)(resources.GetObject("fuzzyFunctionPanel1.Input")));
			this.fuzzyFunctionPanel1.Name = "fuzzyFunctionPanel1";
			this.fuzzyFunctionPanel1.NumbersColor = Color.Black;
			this.fuzzyFunctionPanel1.NumbersFont = new Font("Times New Roman", 10F, FontStyle.Bold);
			this.fuzzyFunctionPanel1.PaddingBottom = 16;
			this.fuzzyFunctionPanel1.PaddingLeft = 0;
			this.fuzzyFunctionPanel1.PaddingRight = 0;
			this.fuzzyFunctionPanel1.PaddingTop = 0;
			this.fuzzyFunctionPanel1.Result = ((LinearFuzzyNumber)(resources.GetObject("fuzzyFunctionPanel1.Result")));
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// CriteriaEditorFunctionImage
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.labelResult);
			this.Controls.Add(this.labelEvaluatingFunction);
			this.Controls.Add(this.labelCriteriaValue);
			this.Controls.Add(this.fuzzyFunctionPanel1);
			this.Name = "CriteriaEditorFunctionImage";
			this.Load += new EventHandler(this.CriteriaEditorFunctionImage_Load);
			this.FormClosing += new FormClosingEventHandler(this.CriteriaEditorFunctionImage_FormClosing);
			this.Resize += new EventHandler(this.CriteriaEditorFunctionImage_Resize);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
