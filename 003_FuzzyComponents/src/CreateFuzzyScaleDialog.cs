/*
 * Builds a new fuzzy scale from the user's choices in a two-tab dialog: scale kind, number of
 * values, fuzzy number type, membership function, uncertainty and universe transformation. Static
 * fields remember the last choices and are shared by every instance; the Load handler copies them
 * into the controls, and GetScale writes them back before building the scale. Changing the number
 * type shows or hides the uncertainty controls and can lock the membership function. Touching any
 * uniform-scale control switches the radio selection to the uniform scale.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FuzzyMath;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace FuzzyComponents
{
	/// <summary>
	/// Диалоговое окно создания новой шкалы.
	/// </summary>
	public class CreateFuzzyScaleDialog : Form
	{
		private IContainer components;
		private TabControl tabControl1;
		private TabPage tabPageCommon;
		private TabPage tabPageUniverse;
		private Button buttonOK;
		private Button buttonCancel;
		private ComboBox comboFuzzyNumbersType;
		private Label labelFuzzyNumbersType;
		private NumericUpDown numericValuesCount;
		private Label labelValuesCount;
		private RadioButton radioUniformScale;
		private RadioButton radioEmptyScale;
		private Label labelCreate;
		private Label labelSetUncertainity;
		private TrackBar trackBarUncertainity;
		private Label labelMaxUncertainity;
		private Label labelMinUncertainity;
		private ScaleUniverseDialog scaleUniverseDialog1;
		private Label labelMembershipFunction;
		private MembershipFunctionComboBox comboMembershipFunction;

		public CreateFuzzyScaleDialog()
		{
			InitializeComponent();
		}

		#region Параметры шкалы по умолчанию

		// Это параметры шкалы, предлагаемой при создании в последний раз.
		// Предполагается, что следующая шкала будет в большинстве случаев
		// похожа на предыдущую.

		static bool lastEmptyScaleChecked = false;
		static int lastValuesCount = 5;
		static int lastFuzzyNumberType = 0;
		static MembershipFunctionType lastMembershipFunction = MembershipFunctionType.Linear;
		static int lastUncertainity = 0;
		static UniverseTransformation lastUniverseTransformation = UniverseTransformation.NoTransformation;
		
		#endregion

		#region Обработчики событий

		/// <summary>
		/// The designer leaves no number type selected, so assigning SelectedIndex here changes it
		/// and raises FuzzyNumbersTypeChanged before the saved membership function is applied on
		/// the next line.
		/// </summary>
		private void CreateFuzzyScaleDialog_Load(object sender, EventArgs e)
		{
			radioEmptyScale.Checked = lastEmptyScaleChecked;
			radioUniformScale.Checked = !lastEmptyScaleChecked;

			numericValuesCount.Value = lastValuesCount;
			comboFuzzyNumbersType.SelectedIndex = lastFuzzyNumberType;
			comboMembershipFunction.MembershipFunction = lastMembershipFunction;
			trackBarUncertainity.Value = lastUncertainity;

			scaleUniverseDialog1.SetUniverse(lastUniverseTransformation);
		}
		private void FuzzyNumbersTypeChanged(object sender, EventArgs e)
		{
			// Only the last item of the type list uses the uncertainty slider, matching the
			// default branch in GetScale.
			bool triangular = (comboFuzzyNumbersType.SelectedIndex == comboFuzzyNumbersType.Items.Count - 1);
			labelSetUncertainity.Visible = triangular;
			trackBarUncertainity.Visible = triangular;
			labelMinUncertainity.Visible = triangular;
			labelMaxUncertainity.Visible = triangular;

			// Для вещественной шкалы можно выбрать только линейную
			// функцию принадлежности.

			if (comboFuzzyNumbersType.SelectedIndex == 2)
			{
				comboMembershipFunction.MembershipFunction = MembershipFunctionType.Linear;
				comboMembershipFunction.Enabled = false;
			}
			else
				comboMembershipFunction.Enabled = true;
		}
		#endregion

		#region Создание шкал

		/// <summary>
		/// Calling this records the current choices into the static defaults even if the caller
		/// then discards the scale, so the next dialog opens with them. The empty-scale radio takes
		/// priority over the number type.
		/// </summary>
		public FuzzyScale GetScale()
		{
			lastEmptyScaleChecked = radioEmptyScale.Checked;
			lastValuesCount = (int)numericValuesCount.Value;
			lastFuzzyNumberType = comboFuzzyNumbersType.SelectedIndex;
			lastMembershipFunction = comboMembershipFunction.MembershipFunction;
			lastUncertainity = trackBarUncertainity.Value;
			lastUniverseTransformation = scaleUniverseDialog1.GetUniverse();

			UniverseTransformation tr = scaleUniverseDialog1.GetUniverse();

			FuzzyScale fz;
			string name = Strings.strUnnamedScale;
			int count = (int)numericValuesCount.Value;
			if (radioEmptyScale.Checked)
			{
				fz = FuzzyScale.Empty();
			}
			else
				switch (comboFuzzyNumbersType.SelectedIndex)
				{
					case 0: fz = FuzzyScale.MakeUniformTrapezoidalScale(name, count); break;
					case 1: fz = FuzzyScale.MakeUniformTriangularScale(name, count); break;
					case 2: fz = FuzzyScale.MakeRealScale(name, count); break;
					default:
						// Uncertainty is the slider value divided by the slider span; for example,
						// a value of 3 on a slider spanning 10 steps gives 0.3.
						double uncert = (double)trackBarUncertainity.Value /
							((double)(trackBarUncertainity.Maximum - trackBarUncertainity.Minimum));
						fz = FuzzyScale.MakeUniformScale(name, count, uncert);
						break;
				}
			// The transformation from the universe tab is applied to the scale in every branch,
			// including the empty scale.
			fz.TransformationToUnitInterval = tr;
			UniverseTransformation inv = fz.TransformationToUnitInterval.InverseTransformation;

			// Every value gets the selected membership function and is then replaced by the result
			// of Round(2).
			foreach (NamedFuzzyNumber n in fz.Values)
			{
				n.Number.MembershipFunction = comboMembershipFunction.MembershipFunction;
				n.Number = n.Number.Round(2);
			}

			return fz;
		}

		private void SelectUniformScale(object sender, EventArgs e)
		{
			radioUniformScale.Checked = true;
		}

		/// <summary>
		/// Matches the MouseEventHandler signature so the uncertainty slider's MouseDown can reuse
		/// the EventArgs overload.
		/// </summary>
		private void SelectUniformScale(object sender, MouseEventArgs e)
		{
			SelectUniformScale(this, EventArgs.Empty);
		}
		#endregion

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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CreateFuzzyScaleDialog));
			this.tabControl1 = new TabControl();
			this.tabPageCommon = new TabPage();
			this.labelMaxUncertainity = new Label();
			this.labelMinUncertainity = new Label();
			this.labelMembershipFunction = new Label();
			this.comboMembershipFunction = new MembershipFunctionComboBox();
			this.labelSetUncertainity = new Label();
			this.trackBarUncertainity = new TrackBar();
			this.comboFuzzyNumbersType = new ComboBox();
			this.labelFuzzyNumbersType = new Label();
			this.numericValuesCount = new NumericUpDown();
			this.labelValuesCount = new Label();
			this.radioUniformScale = new RadioButton();
			this.radioEmptyScale = new RadioButton();
			this.labelCreate = new Label();
			this.tabPageUniverse = new TabPage();
			this.scaleUniverseDialog1 = new ScaleUniverseDialog();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.tabControl1.SuspendLayout();
			this.tabPageCommon.SuspendLayout();
			((ISupportInitialize)(this.trackBarUncertainity)).BeginInit();
			((ISupportInitialize)(this.numericValuesCount)).BeginInit();
			this.tabPageUniverse.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Controls.Add(this.tabPageCommon);
			this.tabControl1.Controls.Add(this.tabPageUniverse);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPageCommon
			// 
			this.tabPageCommon.Controls.Add(this.labelMaxUncertainity);
			this.tabPageCommon.Controls.Add(this.labelMinUncertainity);
			this.tabPageCommon.Controls.Add(this.labelMembershipFunction);
			this.tabPageCommon.Controls.Add(this.comboMembershipFunction);
			this.tabPageCommon.Controls.Add(this.labelSetUncertainity);
			this.tabPageCommon.Controls.Add(this.trackBarUncertainity);
			this.tabPageCommon.Controls.Add(this.comboFuzzyNumbersType);
			this.tabPageCommon.Controls.Add(this.labelFuzzyNumbersType);
			this.tabPageCommon.Controls.Add(this.numericValuesCount);
			this.tabPageCommon.Controls.Add(this.labelValuesCount);
			this.tabPageCommon.Controls.Add(this.radioUniformScale);
			this.tabPageCommon.Controls.Add(this.radioEmptyScale);
			this.tabPageCommon.Controls.Add(this.labelCreate);
			resources.ApplyResources(this.tabPageCommon, "tabPageCommon");
			this.tabPageCommon.Name = "tabPageCommon";
			this.tabPageCommon.UseVisualStyleBackColor = true;
			// 
			// labelMaxUncertainity
			// 
			resources.ApplyResources(this.labelMaxUncertainity, "labelMaxUncertainity");
			this.labelMaxUncertainity.Name = "labelMaxUncertainity";
			// 
			// labelMinUncertainity
			// 
			resources.ApplyResources(this.labelMinUncertainity, "labelMinUncertainity");
			this.labelMinUncertainity.Name = "labelMinUncertainity";
			// 
			// labelMembershipFunction
			// 
			resources.ApplyResources(this.labelMembershipFunction, "labelMembershipFunction");
			this.labelMembershipFunction.Name = "labelMembershipFunction";
			// 
			// comboMembershipFunction
			// 
			resources.ApplyResources(this.comboMembershipFunction, "comboMembershipFunction");
			this.comboMembershipFunction.MembershipFunction = MembershipFunctionType.Linear;
			this.comboMembershipFunction.Name = "comboMembershipFunction";
			this.comboMembershipFunction.TextIdent = 30;
			this.comboMembershipFunction.Click += new EventHandler(this.SelectUniformScale);
			// 
			// labelSetUncertainity
			// 
			resources.ApplyResources(this.labelSetUncertainity, "labelSetUncertainity");
			this.labelSetUncertainity.Name = "labelSetUncertainity";
			// 
			// trackBarUncertainity
			// 
			resources.ApplyResources(this.trackBarUncertainity, "trackBarUncertainity");
			this.trackBarUncertainity.Name = "trackBarUncertainity";
			this.trackBarUncertainity.MouseDown += new MouseEventHandler(this.SelectUniformScale);
			// 
			// comboFuzzyNumbersType
			// 
			this.comboFuzzyNumbersType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboFuzzyNumbersType.FormattingEnabled = true;
			this.comboFuzzyNumbersType.Items.AddRange(new object[] {
				resources.GetString("comboFuzzyNumbersType.Items"),
				resources.GetString("comboFuzzyNumbersType.Items1"),
				resources.GetString("comboFuzzyNumbersType.Items2"),
				resources.GetString("comboFuzzyNumbersType.Items3")});
			resources.ApplyResources(this.comboFuzzyNumbersType, "comboFuzzyNumbersType");
			this.comboFuzzyNumbersType.Name = "comboFuzzyNumbersType";
			this.comboFuzzyNumbersType.SelectedIndexChanged += new EventHandler(this.FuzzyNumbersTypeChanged);
			this.comboFuzzyNumbersType.Click += new EventHandler(this.SelectUniformScale);
			// 
			// labelFuzzyNumbersType
			// 
			resources.ApplyResources(this.labelFuzzyNumbersType, "labelFuzzyNumbersType");
			this.labelFuzzyNumbersType.Name = "labelFuzzyNumbersType";
			// 
			// numericValuesCount
			// 
			resources.ApplyResources(this.numericValuesCount, "numericValuesCount");
			this.numericValuesCount.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
			this.numericValuesCount.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
			this.numericValuesCount.Name = "numericValuesCount";
			this.numericValuesCount.Value = new decimal(new int[] { 5, 0, 0, 0 });
			this.numericValuesCount.Click += new EventHandler(this.SelectUniformScale);
			// 
			// labelValuesCount
			// 
			resources.ApplyResources(this.labelValuesCount, "labelValuesCount");
			this.labelValuesCount.Name = "labelValuesCount";
			// 
			// radioUniformScale
			// 
			resources.ApplyResources(this.radioUniformScale, "radioUniformScale");
			this.radioUniformScale.Checked = true;
			this.radioUniformScale.Name = "radioUniformScale";
			this.radioUniformScale.TabStop = true;
			this.radioUniformScale.UseVisualStyleBackColor = true;
			// 
			// radioEmptyScale
			// 
			resources.ApplyResources(this.radioEmptyScale, "radioEmptyScale");
			this.radioEmptyScale.Name = "radioEmptyScale";
			this.radioEmptyScale.UseVisualStyleBackColor = true;
			// 
			// labelCreate
			// 
			resources.ApplyResources(this.labelCreate, "labelCreate");
			this.labelCreate.Name = "labelCreate";
			// 
			// tabPageUniverse
			// 
			this.tabPageUniverse.Controls.Add(this.scaleUniverseDialog1);
			resources.ApplyResources(this.tabPageUniverse, "tabPageUniverse");
			this.tabPageUniverse.Name = "tabPageUniverse";
			this.tabPageUniverse.UseVisualStyleBackColor = true;
			// 
			// scaleUniverseDialog1
			// 
			resources.ApplyResources(this.scaleUniverseDialog1, "scaleUniverseDialog1");
			this.scaleUniverseDialog1.Name = "scaleUniverseDialog1";
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// CreateFuzzyScaleDialog
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "CreateFuzzyScaleDialog";
			this.Load += new EventHandler(this.CreateFuzzyScaleDialog_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPageCommon.ResumeLayout(false);
			this.tabPageCommon.PerformLayout();
			((ISupportInitialize)(this.trackBarUncertainity)).EndInit();
			((ISupportInitialize)(this.numericValuesCount)).EndInit();
			this.tabPageUniverse.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
