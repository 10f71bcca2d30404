/*
 * Edits a single CriteriaNode in one of two pages. On the qualitative page the user picks one
 * scale term, or a pair of terms, plus an approximation kind. On the quantitative page the user
 * sets the universe bounds, a fuzzy value, and an evaluating function given either by four
 * significant points or typed directly. LoadCriteria chooses the page from the node type and fills
 * the controls. The change handlers then write straight back into EditedNode and raise
 * CriteriaValueChanged or CriteriaParametersChanged, each followed by ValueChanged. The two update
 * flags keep handlers from re-entering while code itself assigns control values, and
 * CheckIfItsCorrect shows error labels and repair buttons after each quantitative change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FuzzyMath;

namespace FuzzyComponents
{
	/// <summary>
	/// Editor of the value and the evaluating function of a criteria node
	/// </summary>
	[System.ComponentModel.DefaultEvent("ValueChanged")]
	public class CriteriaNodeEditor : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Node that every handler reads and writes directly. It starts as a placeholder created in
		/// the Load handler and is replaced by LoadCriteria.
		/// </summary>
		public CriteriaNode EditedNode;
		/// <summary>
		/// Optional list. When it is set, UniversumChanged rewrites this criterion's values in its
		/// alternatives; when it is null, that step is skipped.
		/// </summary>
		public AlternativesList EditedAlternativesList;

		/// <summary>
		/// Raised after each of the two specific change events, so a listener that only needs to
		/// know that something changed can subscribe here alone.
		/// </summary>
		public event System.EventHandler ValueChanged;
		/// <summary>
		/// Raised only from ScaleTypeChanged, and only while updateQalitative is true, so loading a
		/// node never raises it.
		/// </summary>
		public event System.EventHandler ScaleTypeSelected;
		public event System.EventHandler CriteriaParametersChanged;
		public event System.EventHandler CriteriaValueChanged;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPageQualitative;
		private System.Windows.Forms.TabPage tabPageQuantitative;
		private FuzzyScaleComboBox fuzzyScaleComboBoxValueTo;
		private System.Windows.Forms.Label labelTo;
		private FuzzyScaleComboBox fuzzyScaleComboBoxValue;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton radioButtonExtended;
		private System.Windows.Forms.RadioButton radioButtonSimple;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labelEvaluatingFunction;
		private System.Windows.Forms.Button buttonCorrectIt;
		private System.Windows.Forms.Label labelNotCorrect;
		private FuzzyPanel fuzzyPanelValue;
		private System.Windows.Forms.RadioButton radioButtonSugeno;
		private System.Windows.Forms.Label labelFrom;
		private System.Windows.Forms.Label labelMinAcc;
		private System.Windows.Forms.NumericUpDown numericMaxAcc;
		private System.Windows.Forms.NumericUpDown numericMaxSatisfactory;
		private System.Windows.Forms.NumericUpDown numericMinSatisfactory;
		private System.Windows.Forms.NumericUpDown numericMinAcc;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox comboBoxFunctionType;
		private System.Windows.Forms.Label labelFunction;
		private System.Windows.Forms.Label labelMinSatisfactory;
		private System.Windows.Forms.Label labelMaxSatisfactory;
		private System.Windows.Forms.Label labelMaxAcc;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Button buttonShowFunction;
		private System.Windows.Forms.Button buttonShowEnumeration;
		private System.Windows.Forms.Label labelMinValue;
		private System.Windows.Forms.Label labelUniversum;
		private System.Windows.Forms.NumericUpDown numericMinValue;
		private System.Windows.Forms.Label labelMaxValue;
		private System.Windows.Forms.NumericUpDown numericMaxValue;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonRepairValue;
		private System.Windows.Forms.Label labelValueIsNotCorrect;
		private FuzzyBox fuzzyBoxValue;
		private FuzzyBox textBoxCriteriaFunction;
		private FuzzyComponents.MembershipFunctionComboBox membershipFunctionComboBox1;
		private System.Windows.Forms.Label label4;

		/// <summary>
		/// functions calls when value of criteria was changed
		/// </summary>
		private void CriteriaParametersWereChanged()
		{
			// The specific event fires before the general ValueChanged.
			if (CriteriaParametersChanged != null) CriteriaParametersChanged(this,System.EventArgs.Empty);
			if (ValueChanged != null) ValueChanged(this,System.EventArgs.Empty);
		}

		private void CriteriaValueWasChanged()
		{
			if (CriteriaValueChanged != null) CriteriaValueChanged(this,System.EventArgs.Empty);
			if (ValueChanged != null) ValueChanged(this,System.EventArgs.Empty);
		}


		/// <summary>
		/// Property: gets and sets style of value function
		/// </summary>
		public FuzzyPanelStyles CriteriaValueStyle
		{
			// Forwards to the panel that draws the node value, so the style lives only in that
			// panel.
			get
			{
				return fuzzyPanelValue.Style;
			}

			set
			{
				fuzzyPanelValue.Style=value;
			}
		}

		


		
		/// <summary>
		/// Property: gets default style, setting is ignored
		/// </summary>
		public FuzzyPanelStyles CriteriaFunctionStyle
		{
			// Returns a freshly built default style on each read; the setter stores nothing.
			get
			{
				return FuzzyPanelStyles.DefaultStyle();
			}

			set
			{
			}
		}

		/// <summary>
		/// default criteria style
		/// </summary>
		public static FuzzyPanelStyles DefaultStyle
		{
			get
			{return FuzzyPanelStyles.DefaultStyle(true);}
		}

		/// <summary>
		/// Both assignments go through the properties above, so only the value panel's style
		/// actually changes.
		/// </summary>
		public void ResetStyle()
		{
			CriteriaValueStyle=DefaultStyle;
			CriteriaFunctionStyle=DefaultStyle;
		}


		/// <summary>
		/// When true, the quantitative handlers propagate control changes into EditedNode. Code
		/// sets it to false around programmatic assignments to spinners and combos, because those
		/// assignments raise ValueChanged or SelectedIndexChanged and would otherwise rebuild the
		/// node halfway through.
		/// </summary>
		bool updateQantitative=true;
		/// <summary>
		/// Same role for the qualitative page, with one difference: while it is false the node
		/// value is still recomputed, and only the notifications are suppressed.
		/// </summary>
		bool updateQalitative=true;
		public CriteriaNodeEditor()
		{
			InitializeComponent();			
			// Runs after InitializeComponent, which creates fuzzyPanelValue.
			fuzzyPanelValue.DefaultStyle = DefaultStyle;
		}
		

		
		/// <summary>
		/// Shared CheckedChanged handler of all three radio buttons, so it can run for both the
		/// radio being cleared and the one being checked. Each run derives everything from the
		/// current Checked states, so repeats give the same result. Simple takes precedence, then
		/// Extended, otherwise Sugeno.
		/// </summary>
		private void ScaleTypeChanged(object sender, System.EventArgs e)
		{
			if (radioButtonSimple.Checked)
			{
				EditedNode.AproximationType=LinguisticAproximationType.Simple;
			}			
			else if (radioButtonExtended.Checked)
			{
				EditedNode.AproximationType=LinguisticAproximationType.Extended;
			}
			else 
			{
				EditedNode.AproximationType=LinguisticAproximationType.Sugeno;
			}
			// A single term needs no range words, so the From/To labels are hidden in Simple mode.
			labelTo.Visible=!radioButtonSimple.Checked;
			labelFrom.Visible=!radioButtonSimple.Checked;
			if (EditedNode.AproximationType==LinguisticAproximationType.Extended)
			{
				labelFrom.Text="";
				labelTo.Text=Strings.strTo;
			}
			else 
			{
				labelFrom.Text=Strings.strBetween;
				labelTo.Text=Strings.strAnd;
			}
			if (EditedNode.AproximationType==LinguisticAproximationType.Simple)
			{
				// In Simple mode the second combo mirrors the first, so a later switch to a range
				// mode starts from a one-term range.
				fuzzyScaleComboBoxValueTo.SelectedIndex=fuzzyScaleComboBoxValue.SelectedIndex;
			}
			fuzzyScaleComboBoxValueTo.Visible=!radioButtonSimple.Checked;

			// The approximation type is set above first, because GetQualitativeNodeValue branches
			// on it.
			EditedNode.Value = new FuzzyNumber(GetQualitativeNodeValue());

			if (updateQalitative)
			{
				CriteriaValueWasChanged();
				if (ScaleTypeSelected!=null) ScaleTypeSelected(this,System.EventArgs.Empty);
			}
		}

		

		/// <summary>
		/// Fills the controls from Node and makes it the edited node. The qualitative branch ends
		/// with the node's value recomputed from the combos; the quantitative branch raises both
		/// change events at its end.
		/// </summary>
		public void LoadCriteria(CriteriaNode Node)
		{
	        
			EditedNode=Node;
			if (Node.Type==CriteriaType.Qualitative)
			{
				tabControl1.SelectedTab=tabPageQualitative;
				FuzzyNumber number = Node.Value;
				fuzzyScaleComboBoxValue.FuzzyScale=Node.FuzzyScale;
				fuzzyScaleComboBoxValueTo.FuzzyScale=Node.FuzzyScale;
				LinguisticAproximationType lttemp=Node.AproximationType;
				// Cleared before the combos and radios are set, so their handlers recompute the
				// value without notifying listeners.
				updateQalitative=false;
				// Index 0 is used for an unknown value or an empty scale. Scale terms sit one
				// position higher in the combos, hence the +1 below: a term at scale index 2 is
				// shown at SelectedIndex 3.
				if (number.EqualsUnknown() || Node.FuzzyScale.Values.Length==0)
				{
					fuzzyScaleComboBoxValue.SelectedIndex=0;
					fuzzyScaleComboBoxValueTo.SelectedIndex=0;
				}
				else 
				{
					LinguisticApproximation la = new LinguisticApproximation(Node.FuzzyScale,number);

					FuzzyScaleItem item= la.Compute(lttemp);

					fuzzyScaleComboBoxValue.SelectedIndex=item.From+1;
					fuzzyScaleComboBoxValueTo.SelectedIndex=item.To+1;
				}

				// The radios are set after the combos, so ScaleTypeChanged, if it fires, reads the
				// final indices. Checking a radio that is already checked raises no event.
				if (EditedNode.AproximationType==LinguisticAproximationType.Simple)
				{
					radioButtonSimple.Checked=true;
				}			
				else if (EditedNode.AproximationType==LinguisticAproximationType.Extended)
				{
					radioButtonExtended.Checked=true;
				}
				else 
				{
					radioButtonSugeno.Checked=true;
				}
				updateQalitative=true;
			}
			else
			{
				// quantitative setup

				tabControl1.SelectedTab=tabPageQuantitative;

				// Keeps spinner and combo handlers from rebuilding the function while individual
				// fields are still being loaded. This also blocks UniversumChanged when the
				// universe spinners are assigned.
				updateQantitative=false;
				
				// Universum
				numericMinValue.Minimum=decimal.MinValue;
				// The bounds are widened to the full decimal range first, because NumericUpDown
				// throws when Value is outside Minimum..Maximum. UniversumChanged narrows them
				// again later.
				numericMinValue.Maximum=decimal.MaxValue;
				numericMaxValue.Minimum=decimal.MinValue;
				numericMaxValue.Maximum=decimal.MaxValue;

				
				numericMinValue.Value=Node.MinValue;
				numericMaxValue.Value=Node.MaxValue;

				// Must run before the four point spinners are assigned, so that their values fall
				// inside the allowed range.
				SetFunctionValueRestriction();

				// values
				fuzzyBoxValue.UnknownValueFuzzyNumber=FuzzyNumber.UnknownOnUniverse((double)EditedNode.MinValue,(double)EditedNode.MaxValue);
				fuzzyBoxValue.FuzzyNumber=Node.Value.Simplify();
				
				// funtion
				textBoxCriteriaFunction.FuzzyNumber=Node.Function;


				numericMinAcc.Value=(decimal)(Node.Function.Support.Min);
				numericMinSatisfactory.Value=(decimal)(Node.Function.Kernel.Min);
				numericMaxSatisfactory.Value=(decimal)(Node.Function.Kernel.Max);
				numericMaxAcc.Value=(decimal)(Node.Function.Support.Max);
				membershipFunctionComboBox1.MembershipFunction=EditedNode.Function.MembershipFunction;

				// set type;
				if (Node.Function.IsLinearBySignificantPoints())
				{
					Interval s = Node.Function.Support;
					Interval k = Node.Function.Kernel;

					if (Tools.DoubleEquals(s.Max,(double)EditedNode.MaxValue) &&
						Tools.DoubleEquals(k.Max,(double)EditedNode.MaxValue))
					{
						// Setting SelectedIndex raises FunctionManualyTypeChanged, which returns
						// at once because the flag is off.
						comboBoxFunctionType.SelectedIndex=0;
					}
					else 
						if (Tools.DoubleEquals(s.Min,(double)EditedNode.MinValue) &&
						Tools.DoubleEquals(k.Min,(double)EditedNode.MinValue))
					{
						comboBoxFunctionType.SelectedIndex=1;
					}
					else 
					{
						comboBoxFunctionType.SelectedIndex=2;
					}
				}
				else
				{
					comboBoxFunctionType.SelectedIndex=3;
				}

				// Lays out the rows for the chosen type. The parameterless overload is called
				// directly, so no rebuild happens here.
				FunctionTypeChanged();

				updateQantitative=true;

				// The flag is restored first, then the panel and error indicators are refreshed
				// and both events are raised.
				UpdateQuantitativeNodeChanges();
				CriteriaParametersWereChanged();
				CriteriaValueWasChanged();
			}
		}

		/// <summary>
		/// Used after EditedNode has been changed by code rather than by the controls, so that
		/// every control reflects the node again.
		/// </summary>
		public void ReloadCriteria()
		{
			LoadCriteria(EditedNode);
		}

		
		/// <summary>
		/// Extended combines the two selected terms with MakeFromTo, Sugeno with MakeBetweenNumber,
		/// and Simple uses only the first combo.
		/// </summary>
		private LinearFuzzyNumber GetQualitativeNodeValue()
		{
			if (EditedNode.AproximationType==LinguisticAproximationType.Extended)
			{		
				FuzzyNumberFactory factory=new FuzzyNumberFactory();
				return factory.MakeFromTo(fuzzyScaleComboBoxValue.SelectedFuzzyNumber.GetLinearFuzzyNumber(),fuzzyScaleComboBoxValueTo.SelectedFuzzyNumber.GetLinearFuzzyNumber());
			}
			else if (EditedNode.AproximationType==LinguisticAproximationType.Sugeno)
			{		
				FuzzyNumberFactory factory=new FuzzyNumberFactory();
				return factory.MakeBetweenNumber(fuzzyScaleComboBoxValue.SelectedFuzzyNumber.GetLinearFuzzyNumber(),fuzzyScaleComboBoxValueTo.SelectedFuzzyNumber.GetLinearFuzzyNumber());
			}
			else 
				return fuzzyScaleComboBoxValue.SelectedFuzzyNumber.GetLinearFuzzyNumber();
		}

		/// <summary>
		/// Shared SelectedIndexChanged handler of both scale combos.
		/// </summary>
		private void QualitativeNodeChanged(object sender, System.EventArgs e)
		{
			EditedNode.Value = new FuzzyNumber(GetQualitativeNodeValue());
			if (updateQalitative)
			{
				CriteriaValueWasChanged();
			}
		}

		/// <summary>
		/// Shared handler for the value box, the four point spinners, the membership combo and the
		/// function text box. It rebuilds the function from whichever inputs the current type uses.
		/// </summary>
		private void QuantitativeNodeChanged(object sender, System.EventArgs e)
		{
			if (!updateQantitative) return;
			try
			{
				
				// Reading the box may throw, for example on text that cannot be parsed. The node
				// then keeps its previous value, and the function update below still runs.
				EditedNode.Value=fuzzyBoxValue.FuzzyNumber;

			}
			catch
			{
				// do nothing				
			}

			try
			{
				try
				{

			switch (comboBoxFunctionType.SelectedIndex)
			{
				// Type 0 builds the function from the two left points and pins the right side to
				// the universe max. With universe [0,10], MinAcc 3 and MinSat 6, the function is
				// (3,6,10,10). The hidden right spinners are synced with the flag off so that
				// their ValueChanged does not re-enter.
				case 0:
					EditedNode.Function=new FuzzyNumber((double)numericMinAcc.Value,
						(double)numericMinSatisfactory.Value,
						(double)EditedNode.MaxValue,(double)EditedNode.MaxValue);
					EditedNode.Function.MembershipFunction=membershipFunctionComboBox1.MembershipFunction;
					updateQantitative=false;
					numericMaxSatisfactory.Value=EditedNode.MaxValue;
					numericMaxAcc.Value=EditedNode.MaxValue;

					textBoxCriteriaFunction.FuzzyNumber=EditedNode.Function;  
					updateQantitative=true;
					break;
				// Type 1 mirrors type 0: the left side is pinned to the universe min, and the
				// visible right spinners supply the other two points.
				case 1:
					EditedNode.Function=new FuzzyNumber((double)EditedNode.MinValue,
						(double)EditedNode.MinValue,
						(double)numericMaxSatisfactory.Value,
						(double)numericMaxAcc.Value);
					EditedNode.Function.MembershipFunction=membershipFunctionComboBox1.MembershipFunction;
				
					updateQantitative=false;
					
					numericMinAcc.Value=EditedNode.MinValue;
					numericMinSatisfactory.Value=EditedNode.MinValue;
					textBoxCriteriaFunction.FuzzyNumber=EditedNode.Function;                  
					updateQantitative=true;
					break;
				// Type 2 takes all four points from the spinners. Only the text box is synced
				// back.
				case 2:
					EditedNode.Function=new FuzzyNumber((double)numericMinAcc.Value,
						(double)numericMinSatisfactory.Value,
						(double)numericMaxSatisfactory.Value,
						(double)numericMaxAcc.Value);
					EditedNode.Function.MembershipFunction=membershipFunctionComboBox1.MembershipFunction;
					updateQantitative=false;
					textBoxCriteriaFunction.FuzzyNumber=EditedNode.Function;                  
					updateQantitative=true;
					break;
				// Type 3 uses the typed number as the source, and the spinners and membership
				// combo are mirrored from it.
				case 3:
					EditedNode.Function=textBoxCriteriaFunction.FuzzyNumber;
					updateQantitative=false;
					numericMinAcc.Value=(decimal)(EditedNode.Function.Support.Min);
					numericMinSatisfactory.Value=(decimal)(EditedNode.Function.Kernel.Min);
					numericMaxSatisfactory.Value=(decimal)(EditedNode.Function.Kernel.Max);
					numericMaxAcc.Value=(decimal)(EditedNode.Function.Support.Max);
					membershipFunctionComboBox1.MembershipFunction=EditedNode.Function.MembershipFunction;
					updateQantitative=true;
					break;
			}
				}
				catch
				{updateQantitative=true;}
			}
			finally { UpdateQuantitativeNodeChanges();}
			

			
			// An edit of the value box counts as a value change. Every other sender counts as a
			// parameter change.
			if (sender==fuzzyBoxValue)
				CriteriaValueWasChanged();
			else
				CriteriaParametersWereChanged();						
		}

		private void UpdateQuantitativeNodeChanges()
		{
			// Redraws the value with an empty caption, then revalidates.
			fuzzyPanelValue.SetObject(EditedNode.Value,"");

			CheckIfItsCorrect();
		}

		private void CriteriaNodeEditor_Load(object sender, System.EventArgs e)
		{
			// Fixed tab size with a 1-pixel height hides the tab headers, so pages are switched
			// only by LoadCriteria.
			tabControl1.Appearance=TabAppearance.Buttons;
			tabControl1.SizeMode=TabSizeMode.Fixed;
			tabControl1.ItemSize=new Size(0,1);
		
			// Placeholder node, so handlers that fire before LoadCriteria have something to write
			// to.
			EditedNode=new CriteriaNode();
			EditedNode.Function=CriteriaFunction.Identity;
			EditedNode.Value=FuzzyNumber.Unknown;
			fuzzyPanelValue.SetObject(EditedNode.Value,"");
		}

		/// <summary>
		/// Check if edited Value, function and range is correct
		/// </summary>
		private void CheckIfItsCorrect()
		{
			// Validates the value and the function separately. Each message prefers "not correct"
			// over "out of universe", and the repair button appears whenever either problem
			// exists.
			bool okValue = EditedNode.Value.IsCorrect();
			bool okFunction = EditedNode.Function.IsCorrect();
			Interval u = new Interval((double)EditedNode.MinValue,(double)EditedNode.MaxValue);
			bool valueInRange = EditedNode.Value.IsOnInterval(u);
			bool funcInRange = EditedNode.Function.IsOnInterval(u);

			// Label text changes only on failure. Visibility, set below, decides whether the label
			// shows at all.
			if (!okValue)
			{
				labelValueIsNotCorrect.Text=Strings.errCriteriaValueIsNotCorrect;
			}
			else if (!valueInRange)
			{
				labelValueIsNotCorrect.Text=Strings.errValueIsOutOfUniverse;
			}

			if (!okFunction)
			{
				labelNotCorrect.Text=Strings.errFunctionIsNotCorrect;;
			}
			else if (!funcInRange)
			{
				labelNotCorrect.Text=Strings.errFunctionIsOutOfUniverse;
			}

			labelValueIsNotCorrect.Visible=!okValue || !valueInRange;
			buttonRepairValue.Visible=!okValue || !valueInRange;

			labelNotCorrect.Visible=!okFunction || !funcInRange;
			buttonCorrectIt.Visible=!okFunction || !funcInRange;

			// The view buttons appear only while the function is both correct and inside the
			// universe.
			buttonShowFunction.Visible=okFunction && funcInRange;
			buttonShowEnumeration.Visible=okFunction && funcInRange;

			// Places the repair button 5 pixels to the right of the message, whose width depends
			// on the text.
			if (buttonCorrectIt.Visible) 
				buttonCorrectIt.Location=new Point(
					labelNotCorrect.Location.X+labelNotCorrect.Size.Width+5,
					buttonCorrectIt.Location.Y);
		}

		#region Correcting After finding errors

		/// <summary>
		/// Purifies the value, then rounds it to three decimals, the same precision the spinners
		/// display. ReloadCriteria then refreshes every control from the node.
		/// </summary>
		private void RepairValue(object sender, System.EventArgs e)
		{
			EditedNode.Value=EditedNode.Value.Purify();
			EditedNode.Value=EditedNode.Value.Round(3);

			Interval universe=new Interval((double)EditedNode.MinValue,(double)EditedNode.MaxValue);

			if (!EditedNode.Value.IsOnInterval(universe))
				EditedNode.Value.RestrictToInterval(universe);
			
			ReloadCriteria();
		}

		/// <summary>
		/// Repairs the evaluating function in the same order as RepairValue.
		/// </summary>
		private void RepairFunction(object sender, System.EventArgs e)
		{
			EditedNode.Function=EditedNode.Function.Purify();
			EditedNode.Function=EditedNode.Function.Round(3);

			Interval universe=new Interval((double)EditedNode.MinValue,(double)EditedNode.MaxValue);

			if (!EditedNode.Function.IsOnInterval(universe))
				EditedNode.Function.RestrictToInterval(universe);
			ReloadCriteria();
		}

		#endregion

		private void ChangeControlY(Control c, int NewY)
		{
			c.Location=new Point(c.Location.X, NewY);
		}


		/// <summary>
		/// SelectedIndexChanged handler of the type combo. It presets the point spinners for the
		/// chosen shape and then rebuilds the function through FunctionTypeChanged. The presets
		/// come from the universe, so they lie inside the spinner ranges set by
		/// SetFunctionValueRestriction.
		/// </summary>
		private void FunctionManualyTypeChanged(object sender, System.EventArgs e)
		{
			if (!updateQantitative) return;

			updateQantitative=false;

			switch (comboBoxFunctionType.SelectedIndex)
			{
				case 0:
					// Type 0 preset is (min,max,max,max).
					numericMinAcc.Value=EditedNode.MinValue;
					numericMinSatisfactory.Value=EditedNode.MaxValue;
					numericMaxSatisfactory.Value=EditedNode.MaxValue;
					numericMaxAcc.Value=EditedNode.MaxValue;
					break;
				case 1:
					// Type 1 preset is (min,min,min,max).
					numericMinAcc.Value=EditedNode.MinValue;
					numericMinSatisfactory.Value=EditedNode.MinValue;
					numericMaxSatisfactory.Value=EditedNode.MinValue;
					numericMaxAcc.Value=EditedNode.MaxValue;
					break;
				case 2:
					// Type 2 splits the universe into thirds. With universe [0,10], d =
					// Math.Round(3.333,2) = 3.33, which gives (0, 3.33, 6.66, 10).
					decimal d=Math.Round((EditedNode.MaxValue-EditedNode.MinValue)/3,2);
					numericMinAcc.Value=EditedNode.MinValue;
					numericMinSatisfactory.Value=EditedNode.MinValue+d;
					numericMaxSatisfactory.Value=EditedNode.MinValue+2*d;
					numericMaxAcc.Value=EditedNode.MaxValue;
					break;
				case 3:
					// Type 3 preset keeps the current function's points.
					numericMinAcc.Value=(decimal)(EditedNode.Function.Support.Min);
					numericMinSatisfactory.Value=(decimal)(EditedNode.Function.Kernel.Min);
					numericMaxSatisfactory.Value=(decimal)(EditedNode.Function.Kernel.Max);
					numericMaxAcc.Value=(decimal)(EditedNode.Function.Support.Max);
					break;
			}
			updateQantitative=true;
            // The flag is restored first, because FunctionTypeChanged returns at once while it is
            // off.
            FunctionTypeChanged(sender,e);
	
		}

		/// <summary>
		/// Guarded wrapper: lays out the rows with the flag off, then rebuilds the node from the
		/// controls.
		/// </summary>
		private void FunctionTypeChanged(Object sender, EventArgs e)
		{
			if (!updateQantitative) return;
			updateQantitative=false;
			FunctionTypeChanged();
			updateQantitative=true;
			QuantitativeNodeChanged(sender,e);
		}


		/// <summary>
		/// Change visibility of items and update layout of control
		/// </summary>
		private void FunctionTypeChanged()
		{
			// visibility setup
			switch (comboBoxFunctionType.SelectedIndex)
			{
				// Chooses which inputs the type needs. A pinned side has no spinners, and type 3
				// replaces all spinners and the membership combo with the text box.
				case 0:
					numericMinAcc.Visible=true;
					numericMinSatisfactory.Visible=true;
					numericMaxSatisfactory.Visible=false;
					numericMaxAcc.Visible=false;
					textBoxCriteriaFunction.Visible=false;
					membershipFunctionComboBox1.Visible=true;
					break;
				case 1:
					numericMinAcc.Visible=false;
					numericMinSatisfactory.Visible=false;
					numericMaxSatisfactory.Visible=true;
					numericMaxAcc.Visible=true;
					textBoxCriteriaFunction.Visible=false;
					membershipFunctionComboBox1.Visible=true;
					break;
				case 2:
					numericMinAcc.Visible=true;
					numericMinSatisfactory.Visible=true;
					numericMaxSatisfactory.Visible=true;
					numericMaxAcc.Visible=true;
					textBoxCriteriaFunction.Visible=false;
					membershipFunctionComboBox1.Visible=true;
					break;
				case 3:
					numericMinAcc.Visible=false;
					numericMinSatisfactory.Visible=false;
					numericMaxSatisfactory.Visible=false;
					numericMaxAcc.Visible=false;
					textBoxCriteriaFunction.Visible=true;
					membershipFunctionComboBox1.Visible=false;
					break;
			}

			labelMinAcc.Visible=numericMinAcc.Visible;
			labelMinSatisfactory.Visible=numericMinSatisfactory.Visible;
			labelMaxSatisfactory.Visible=numericMaxSatisfactory.Visible;
			labelMaxAcc.Visible=numericMaxAcc.Visible;
			labelFunction.Visible=textBoxCriteriaFunction.Visible;

			// controls setup
			int y;
			// Stacks the visible rows 28 pixels apart, starting below the type combo. With the
			// combo at Y=100 and type 0, the membership combo goes to 128, MinAcc to 156, MinSat
			// to 184 and the buttons to 212. Hidden controls keep their old position.
			y=comboBoxFunctionType.Location.Y;
			y+=28;
			if (membershipFunctionComboBox1.Visible)
			{
				ChangeControlY(membershipFunctionComboBox1, y);
				y+=28;
			}
			if (numericMinAcc.Visible)
			{
				ChangeControlY(numericMinAcc,y);
				y+=28;
			}
			if (numericMinSatisfactory.Visible)
			{
				ChangeControlY(numericMinSatisfactory,y);
				y+=28;
			}
			if (numericMaxSatisfactory.Visible)
			{
				ChangeControlY(numericMaxSatisfactory,y);
				y+=28;
			}
			if (numericMaxAcc.Visible)
			{
				ChangeControlY(numericMaxAcc,y);
				y+=28;
			}
			if (textBoxCriteriaFunction.Visible)
			{
				ChangeControlY(textBoxCriteriaFunction,y);
				y+=28;
			}

			ChangeControlY(buttonShowFunction,y);
			ChangeControlY(buttonShowEnumeration,y);
			ChangeControlY(labelNotCorrect,y);
			// The repair button sits 5 pixels higher than the message row.
			ChangeControlY(buttonCorrectIt,y-5);

			// Each label is placed 2 pixels below its input.
			ChangeControlY(labelMinAcc,numericMinAcc.Location.Y+2);
			ChangeControlY(labelMinSatisfactory,numericMinSatisfactory.Location.Y+2);
			ChangeControlY(labelMaxSatisfactory,numericMaxSatisfactory.Location.Y+2);
			ChangeControlY(labelMaxAcc,numericMaxAcc.Location.Y+2);
			ChangeControlY(labelFunction,textBoxCriteriaFunction.Location.Y+2);
		}

		/// <summary>
		/// Owner-draw handler. Item i is drawn with image i from imageList1, so the image order
		/// must match the item order. The text is drawn to the right of the icon.
		/// </summary>
		private void comboBoxFunctionType_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			e.DrawBackground();
			// Index is negative when there is no item to draw, for example an empty selection.
			if (e.Index<0) return;
			if ((e.State & DrawItemState.Selected)==DrawItemState.Selected) e.DrawFocusRectangle();
			e.Graphics.DrawImage(imageList1.Images[e.Index], e.Bounds.Left+2, e.Bounds.Top);
			using (SolidBrush brush=new SolidBrush(e.ForeColor))
				e.Graphics.DrawString(comboBoxFunctionType.Items[e.Index].ToString(), e.Font, brush, new PointF(e.Bounds.Left+35,e.Bounds.Top));
		}

		/// <summary>
		/// Opens a modal editor for the function. Cancel leaves the node unchanged; otherwise the
		/// edited number replaces the function and all controls are reloaded from it.
		/// </summary>
		private void ShowEvaluatingFunction(object sender, System.EventArgs e)
		{
			using (FuzzyNumberEditor fne=new FuzzyNumberEditor())
			{
				fne.LoadNumber(EditedNode.Function);
				if (fne.ShowDialog()==System.Windows.Forms.DialogResult.Cancel)
					return;
				EditedNode.Function=fne.EditedNumber;  
			}
			ReloadCriteria();
			CriteriaParametersWereChanged();
		}

		/// <summary>
		/// Display-only dialog. Nothing from it is written back.
		/// </summary>
		private void ShowValueEnumeration(object sender, System.EventArgs e)
		{
			using (CriteriaEditorFunctionImage cefi=new CriteriaEditorFunctionImage())
			{
				cefi.SetCriteriaNode(EditedNode);
				cefi.ShowDialog();
			}
		}

		/// <summary>
		/// Spinner range is the universe, widened to cover the function's support. A function
		/// reaching outside the universe therefore still loads without exceptions, and
		/// CheckIfItsCorrect flags it. Example: universe [0,10] with support [-2,8] gives spinner
		/// range [-2,10].
		/// </summary>
		private void SetFunctionValueRestriction()
		{
			decimal minvalue=EditedNode.MinValue;
			decimal maxvalue=EditedNode.MaxValue;

			if ((decimal)(EditedNode.Function.Support.Min) < minvalue)
				minvalue=(decimal)EditedNode.Function.Support.Min;
			if ((decimal)(EditedNode.Function.Support.Max) > maxvalue)
				maxvalue=(decimal)EditedNode.Function.Support.Max;

			numericMaxAcc.Minimum=minvalue;
			numericMaxAcc.Maximum=maxvalue;
			numericMaxSatisfactory.Minimum=minvalue;
			numericMaxSatisfactory.Maximum=maxvalue;

			numericMinAcc.Minimum=minvalue;
			numericMinAcc.Maximum=maxvalue;
			numericMinSatisfactory.Minimum=minvalue;
			numericMinSatisfactory.Maximum=maxvalue;
		}

		/// <summary>
		/// ValueChanged handler of both universe spinners. Function points that sat at or beyond an
		/// old edge move to the matching new edge; every point is then clamped into the new
		/// universe.
		/// </summary>
		private void UniversumChanged(object sender, System.EventArgs e)
		{
			if (!updateQantitative) return;
			
			double oldmin=(double)EditedNode.MinValue;
			double oldmax=(double)EditedNode.MaxValue;

			EditedNode.MinValue=numericMinValue.Value;
			EditedNode.MaxValue=numericMaxValue.Value;

			// Cross-limits the two spinners so the minimum cannot exceed the maximum.
			numericMinValue.Maximum=numericMaxValue.Value;
			numericMaxValue.Minimum=numericMinValue.Value;

			Interval sup=EditedNode.Function.Support;
			Interval ker=EditedNode.Function.Kernel;

			// preset values
			double newsupval1=sup.Min;
			double newkervalmin=ker.Min;
			double newkervalmax=ker.Max;
			double newsupval2=sup.Max;

			// Edge following. Going from [0,10] to [0,20], the function (5,10,10,10) becomes
			// (5,20,20,20): points at the old max follow the new max, and 5 stays where it is.
			if (newsupval1<=oldmin) newsupval1=(double)EditedNode.MinValue;
			else if (newsupval1>=oldmax) newsupval1=(double)EditedNode.MaxValue;
			if (newkervalmin<=oldmin) newkervalmin=(double)EditedNode.MinValue;
			else if (newkervalmin>=oldmax) newkervalmin=(double)EditedNode.MaxValue;
			
			if (newkervalmax>=oldmax) newkervalmax=(double)EditedNode.MaxValue;
			else if (newkervalmax<=oldmin) newkervalmax=(double)EditedNode.MinValue;
			if (newsupval2>=oldmax) newsupval2=(double)EditedNode.MaxValue;
			else if (newsupval2<=oldmin) newsupval2=(double)EditedNode.MinValue;

			// Clamping. Shrinking [0,10] to [0,4] moves an inner point at 6 down to 4.
			newsupval1=Math.Max(newsupval1,(double)EditedNode.MinValue);
			newkervalmin=Math.Max(newkervalmin,(double)EditedNode.MinValue);
			newkervalmax=Math.Max(newkervalmax,(double)EditedNode.MinValue);
			newsupval2=Math.Max(newsupval2,(double)EditedNode.MinValue);

			newsupval1=Math.Min(newsupval1,(double)EditedNode.MaxValue);
			newkervalmin=Math.Min(newkervalmin,(double)EditedNode.MaxValue);
			newkervalmax=Math.Min(newkervalmax,(double)EditedNode.MaxValue);
			newsupval2=Math.Min(newsupval2,(double)EditedNode.MaxValue);

			EditedNode.Function=new FuzzyNumber(newsupval1,newkervalmin,newkervalmax,newsupval2);

			// droping alternatives criteria infinity values to max and min 

			if (this.EditedAlternativesList!=null)
			foreach (Alternative alt in EditedAlternativesList.Alternatives)
			{
				// An alternative whose value equals exactly the old universe is reset to span the
				// new one.
				IdValue iv = alt.GetCriteriaItemById(EditedNode.Id);

				if (Tools.DoubleEquals(iv.Value.Support.Min,oldmin) && Tools.DoubleEquals(iv.Value.Kernel.Min,oldmin) &&
					Tools.DoubleEquals(iv.Value.Support.Max,oldmax) && Tools.DoubleEquals(iv.Value.Kernel.Max,oldmax))
				{
					iv.Value=new FuzzyNumber((double)EditedNode.MinValue,(double)EditedNode.MaxValue);
				}
			}

			
			// Keeps "unknown" in the value box equal to the current universe.
			fuzzyBoxValue.UnknownValueFuzzyNumber=
				FuzzyNumber.UnknownOnUniverse((double)EditedNode.MinValue,
				(double)EditedNode.MaxValue);

			// corret value if infinity (old range)
			if (Tools.DoubleEquals(EditedNode.Value.Support.Min,oldmin) && Tools.DoubleEquals(EditedNode.Value.Kernel.Min,oldmin) &&
				Tools.DoubleEquals(EditedNode.Value.Support.Max,oldmax) && Tools.DoubleEquals(EditedNode.Value.Kernel.Max,oldmax))
				EditedNode.Value=new FuzzyNumber((double)EditedNode.MinValue,(double)EditedNode.MaxValue);


			// Reload refreshes every control. It clears updateQantitative before assigning the
			// universe spinners, so this handler does not run again.
			ReloadCriteria();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Standard dispose pattern: the designer container, and the image list registered with
			// it, are released only on an explicit dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CriteriaNodeEditor));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageQualitative = new System.Windows.Forms.TabPage();
			this.labelFrom = new System.Windows.Forms.Label();
			this.radioButtonSugeno = new System.Windows.Forms.RadioButton();
			this.radioButtonExtended = new System.Windows.Forms.RadioButton();
			this.radioButtonSimple = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.labelTo = new System.Windows.Forms.Label();
			this.tabPageQuantitative = new System.Windows.Forms.TabPage();
			this.label4 = new System.Windows.Forms.Label();
			this.buttonRepairValue = new System.Windows.Forms.Button();
			this.labelValueIsNotCorrect = new System.Windows.Forms.Label();
			this.labelMaxValue = new System.Windows.Forms.Label();
			this.numericMaxValue = new System.Windows.Forms.NumericUpDown();
			this.numericMinValue = new System.Windows.Forms.NumericUpDown();
			this.labelMinValue = new System.Windows.Forms.Label();
			this.labelUniversum = new System.Windows.Forms.Label();
			this.buttonShowEnumeration = new System.Windows.Forms.Button();
			this.buttonShowFunction = new System.Windows.Forms.Button();
			this.labelFunction = new System.Windows.Forms.Label();
			this.labelMinSatisfactory = new System.Windows.Forms.Label();
			this.labelMaxSatisfactory = new System.Windows.Forms.Label();
			this.labelMaxAcc = new System.Windows.Forms.Label();
			this.labelMinAcc = new System.Windows.Forms.Label();
			this.numericMaxAcc = new System.Windows.Forms.NumericUpDown();
			this.numericMaxSatisfactory = new System.Windows.Forms.NumericUpDown();
			this.numericMinSatisfactory = new System.Windows.Forms.NumericUpDown();
			this.numericMinAcc = new System.Windows.Forms.NumericUpDown();
			this.label9 = new System.Windows.Forms.Label();
			this.comboBoxFunctionType = new System.Windows.Forms.ComboBox();
			this.buttonCorrectIt = new System.Windows.Forms.Button();
			this.labelNotCorrect = new System.Windows.Forms.Label();
			this.labelEvaluatingFunction = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.fuzzyScaleComboBoxValueTo = new FuzzyComponents.FuzzyScaleComboBox();
			this.fuzzyScaleComboBoxValue = new FuzzyComponents.FuzzyScaleComboBox();
			this.membershipFunctionComboBox1 = new FuzzyComponents.MembershipFunctionComboBox();
			this.textBoxCriteriaFunction = new FuzzyComponents.FuzzyBox();
			this.fuzzyBoxValue = new FuzzyComponents.FuzzyBox();
			this.fuzzyPanelValue = new FuzzyComponents.FuzzyPanel();
			this.tabControl1.SuspendLayout();
			this.tabPageQualitative.SuspendLayout();
			this.tabPageQuantitative.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericMaxValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericMinValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericMaxAcc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericMaxSatisfactory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericMinSatisfactory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericMinAcc)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Controls.Add(this.tabPageQualitative);
			this.tabControl1.Controls.Add(this.tabPageQuantitative);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPageQualitative
			// 
			resources.ApplyResources(this.tabPageQualitative, "tabPageQualitative");
			this.tabPageQualitative.Controls.Add(this.labelFrom);
			this.tabPageQualitative.Controls.Add(this.radioButtonSugeno);
			this.tabPageQualitative.Controls.Add(this.radioButtonExtended);
			this.tabPageQualitative.Controls.Add(this.radioButtonSimple);
			this.tabPageQualitative.Controls.Add(this.label2);
			this.tabPageQualitative.Controls.Add(this.label1);
			this.tabPageQualitative.Controls.Add(this.fuzzyScaleComboBoxValueTo);
			this.tabPageQualitative.Controls.Add(this.labelTo);
			this.tabPageQualitative.Controls.Add(this.fuzzyScaleComboBoxValue);
			this.tabPageQualitative.Name = "tabPageQualitative";
			this.tabPageQualitative.UseVisualStyleBackColor = true;
			// 
			// labelFrom
			// 
			resources.ApplyResources(this.labelFrom, "labelFrom");
			this.labelFrom.Name = "labelFrom";
			// 
			// radioButtonSugeno
			// 
			resources.ApplyResources(this.radioButtonSugeno, "radioButtonSugeno");
			this.radioButtonSugeno.Name = "radioButtonSugeno";
			this.radioButtonSugeno.TabStop = true;
			this.radioButtonSugeno.UseVisualStyleBackColor = true;
			this.radioButtonSugeno.CheckedChanged += new System.EventHandler(this.ScaleTypeChanged);
			// 
			// radioButtonExtended
			// 
			resources.ApplyResources(this.radioButtonExtended, "radioButtonExtended");
			this.radioButtonExtended.Name = "radioButtonExtended";
			this.radioButtonExtended.UseVisualStyleBackColor = true;
			this.radioButtonExtended.CheckedChanged += new System.EventHandler(this.ScaleTypeChanged);
			// 
			// radioButtonSimple
			// 
			resources.ApplyResources(this.radioButtonSimple, "radioButtonSimple");
			this.radioButtonSimple.Checked = true;
			this.radioButtonSimple.Name = "radioButtonSimple";
			this.radioButtonSimple.TabStop = true;
			this.radioButtonSimple.UseVisualStyleBackColor = true;
			this.radioButtonSimple.CheckedChanged += new System.EventHandler(this.ScaleTypeChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// labelTo
			// 
			resources.ApplyResources(this.labelTo, "labelTo");
			this.labelTo.Name = "labelTo";
			// 
			// tabPageQuantitative
			// 
			resources.ApplyResources(this.tabPageQuantitative, "tabPageQuantitative");
			this.tabPageQuantitative.Controls.Add(this.membershipFunctionComboBox1);
			this.tabPageQuantitative.Controls.Add(this.label4);
			this.tabPageQuantitative.Controls.Add(this.textBoxCriteriaFunction);
			this.tabPageQuantitative.Controls.Add(this.fuzzyBoxValue);
			this.tabPageQuantitative.Controls.Add(this.buttonRepairValue);
			this.tabPageQuantitative.Controls.Add(this.labelValueIsNotCorrect);
			this.tabPageQuantitative.Controls.Add(this.labelMaxValue);
			this.tabPageQuantitative.Controls.Add(this.numericMaxValue);
			this.tabPageQuantitative.Controls.Add(this.numericMinValue);
			this.tabPageQuantitative.Controls.Add(this.labelMinValue);
			this.tabPageQuantitative.Controls.Add(this.labelUniversum);
			this.tabPageQuantitative.Controls.Add(this.buttonShowEnumeration);
			this.tabPageQuantitative.Controls.Add(this.buttonShowFunction);
			this.tabPageQuantitative.Controls.Add(this.labelFunction);
			this.tabPageQuantitative.Controls.Add(this.labelMinSatisfactory);
			this.tabPageQuantitative.Controls.Add(this.labelMaxSatisfactory);
			this.tabPageQuantitative.Controls.Add(this.labelMaxAcc);
			this.tabPageQuantitative.Controls.Add(this.labelMinAcc);
			this.tabPageQuantitative.Controls.Add(this.numericMaxAcc);
			this.tabPageQuantitative.Controls.Add(this.numericMaxSatisfactory);
			this.tabPageQuantitative.Controls.Add(this.numericMinSatisfactory);
			this.tabPageQuantitative.Controls.Add(this.numericMinAcc);
			this.tabPageQuantitative.Controls.Add(this.label9);
			this.tabPageQuantitative.Controls.Add(this.comboBoxFunctionType);
			this.tabPageQuantitative.Controls.Add(this.buttonCorrectIt);
			this.tabPageQuantitative.Controls.Add(this.labelNotCorrect);
			this.tabPageQuantitative.Controls.Add(this.labelEvaluatingFunction);
			this.tabPageQuantitative.Controls.Add(this.label3);
			this.tabPageQuantitative.Controls.Add(this.fuzzyPanelValue);
			this.tabPageQuantitative.Name = "tabPageQuantitative";
			this.tabPageQuantitative.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// buttonRepairValue
			// 
			resources.ApplyResources(this.buttonRepairValue, "buttonRepairValue");
			this.buttonRepairValue.Name = "buttonRepairValue";
			this.buttonRepairValue.UseVisualStyleBackColor = true;
			this.buttonRepairValue.Click += new System.EventHandler(this.RepairValue);
			// 
			// labelValueIsNotCorrect
			// 
			resources.ApplyResources(this.labelValueIsNotCorrect, "labelValueIsNotCorrect");
			this.labelValueIsNotCorrect.ForeColor = System.Drawing.Color.Red;
			this.labelValueIsNotCorrect.Name = "labelValueIsNotCorrect";
			// 
			// labelMaxValue
			// 
			resources.ApplyResources(this.labelMaxValue, "labelMaxValue");
			this.labelMaxValue.Name = "labelMaxValue";
			// 
			// numericMaxValue
			// 
			resources.ApplyResources(this.numericMaxValue, "numericMaxValue");
			this.numericMaxValue.DecimalPlaces = 3;
			this.numericMaxValue.Maximum = new decimal(new int[] {
																	 10000000,
																	 0,
																	 0,
																	 0});
			this.numericMaxValue.Minimum = new decimal(new int[] {
																	 10000000,
																	 0,
																	 0,
																	 -2147483648});
			this.numericMaxValue.Name = "numericMaxValue";
			this.numericMaxValue.Value = new decimal(new int[] {
																   1,
																   0,
																   0,
																   0});
			this.numericMaxValue.ValueChanged += new System.EventHandler(this.UniversumChanged);
			// 
			// numericMinValue
			// 
			resources.ApplyResources(this.numericMinValue, "numericMinValue");
			this.numericMinValue.DecimalPlaces = 3;
			this.numericMinValue.Maximum = new decimal(new int[] {
																	 10000000,
																	 0,
																	 0,
																	 0});
			this.numericMinValue.Minimum = new decimal(new int[] {
																	 10000000,
																	 0,
																	 0,
																	 -2147483648});
			this.numericMinValue.Name = "numericMinValue";
			this.numericMinValue.ValueChanged += new System.EventHandler(this.UniversumChanged);
			// 
			// labelMinValue
			// 
			resources.ApplyResources(this.labelMinValue, "labelMinValue");
			this.labelMinValue.Name = "labelMinValue";
			// 
			// labelUniversum
			// 
			resources.ApplyResources(this.labelUniversum, "labelUniversum");
			this.labelUniversum.Name = "labelUniversum";
			// 
			// buttonShowEnumeration
			// 
			resources.ApplyResources(this.buttonShowEnumeration, "buttonShowEnumeration");
			this.buttonShowEnumeration.Name = "buttonShowEnumeration";
			this.buttonShowEnumeration.UseVisualStyleBackColor = true;
			this.buttonShowEnumeration.Click += new System.EventHandler(this.ShowValueEnumeration);
			// 
			// buttonShowFunction
			// 
			resources.ApplyResources(this.buttonShowFunction, "buttonShowFunction");
			this.buttonShowFunction.Name = "buttonShowFunction";
			this.buttonShowFunction.UseVisualStyleBackColor = true;
			this.buttonShowFunction.Click += new System.EventHandler(this.ShowEvaluatingFunction);
			// 
			// labelFunction
			// 
			resources.ApplyResources(this.labelFunction, "labelFunction");
			this.labelFunction.Name = "labelFunction";
			// 
			// labelMinSatisfactory
			// 
			resources.ApplyResources(this.labelMinSatisfactory, "labelMinSatisfactory");
			this.labelMinSatisfactory.Name = "labelMinSatisfactory";
			// 
			// labelMaxSatisfactory
			// 
			resources.ApplyResources(this.labelMaxSatisfactory, "labelMaxSatisfactory");
			this.labelMaxSatisfactory.Name = "labelMaxSatisfactory";
			// 
			// labelMaxAcc
			// 
			resources.ApplyResources(this.labelMaxAcc, "labelMaxAcc");
			this.labelMaxAcc.Name = "labelMaxAcc";
			// 
			// labelMinAcc
			// 
			resources.ApplyResources(this.labelMinAcc, "labelMinAcc");
			this.labelMinAcc.Name = "labelMinAcc";
			// 
			// numericMaxAcc
			// 
			resources.ApplyResources(this.numericMaxAcc, "numericMaxAcc");
			this.numericMaxAcc.DecimalPlaces = 3;
			this.numericMaxAcc.Maximum = new decimal(new int[] {
																	  10000000,
																	  0,
																	  0,
																	  0});
			this.numericMaxAcc.Minimum = new decimal(new int[] {
																	  10000000,
																	  0,
																	  0,
																	  -2147483648});
			this.numericMaxAcc.Name = "numericMaxAcc";
			this.numericMaxAcc.Value = new decimal(new int[] {
																 1,
																 0,
																 0,
																 0});
			this.numericMaxAcc.ValueChanged += new System.EventHandler(this.QuantitativeNodeChanged);
			// 
			// numericMaxSatisfactory
			// 
			resources.ApplyResources(this.numericMaxSatisfactory, "numericMaxSatisfactory");
			this.numericMaxSatisfactory.DecimalPlaces = 3;
			this.numericMaxSatisfactory.Maximum = new decimal(new int[] {
																			10000000,
																			0,
																			0,
																			0});
			this.numericMaxSatisfactory.Minimum = new decimal(new int[] {
																			10000000,
																			0,
																			0,
																			-2147483648});
			this.numericMaxSatisfactory.Name = "numericMaxSatisfactory";
			this.numericMaxSatisfactory.Value = new decimal(new int[] {
																		  1,
																		  0,
																		  0,
																		  0});
			this.numericMaxSatisfactory.ValueChanged += new System.EventHandler(this.QuantitativeNodeChanged);
			// 
			// numericMinSatisfactory
			// 
			resources.ApplyResources(this.numericMinSatisfactory, "numericMinSatisfactory");
			this.numericMinSatisfactory.DecimalPlaces = 3;
			this.numericMinSatisfactory.Maximum = new decimal(new int[] {
																			10000000,
																			0,
																			0,
																			0});
			this.numericMinSatisfactory.Minimum = new decimal(new int[] {
																			10000000,
																			0,
																			0,
																			-2147483648});
			this.numericMinSatisfactory.Name = "numericMinSatisfactory";
			this.numericMinSatisfactory.Value = new decimal(new int[] {
																		  1,
																		  0,
																		  0,
																		  0});
			this.numericMinSatisfactory.ValueChanged += new System.EventHandler(this.QuantitativeNodeChanged);
			// 
			// numericMinAcc
			// 
			resources.ApplyResources(this.numericMinAcc, "numericMinAcc");
			this.numericMinAcc.DecimalPlaces = 3;
			this.numericMinAcc.Maximum = new decimal(new int[] {
																   10000000,
																   0,
																   0,
																   0});
			this.numericMinAcc.Minimum = new decimal(new int[] {
																   10000000,
																   0,
																   0,
																   -2147483648});
			this.numericMinAcc.Name = "numericMinAcc";
			this.numericMinAcc.ValueChanged += new System.EventHandler(this.QuantitativeNodeChanged);
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// comboBoxFunctionType
			// 
			resources.ApplyResources(this.comboBoxFunctionType, "comboBoxFunctionType");
			this.comboBoxFunctionType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxFunctionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFunctionType.FormattingEnabled = true;
			this.comboBoxFunctionType.Items.AddRange(new object[] {
																	  resources.GetString("comboBoxFunctionType.Items"),
																	  resources.GetString("comboBoxFunctionType.Items1"),
																	  resources.GetString("comboBoxFunctionType.Items2"),
																	  resources.GetString("comboBoxFunctionType.Items3")});
			this.comboBoxFunctionType.Name = "comboBoxFunctionType";
			this.comboBoxFunctionType.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxFunctionType_DrawItem);
			this.comboBoxFunctionType.SelectedIndexChanged += new System.EventHandler(this.FunctionManualyTypeChanged);
			// 
			// buttonCorrectIt
			// 
			resources.ApplyResources(this.buttonCorrectIt, "buttonCorrectIt");
			this.buttonCorrectIt.Name = "buttonCorrectIt";
			this.buttonCorrectIt.UseVisualStyleBackColor = true;
			this.buttonCorrectIt.Click += new System.EventHandler(this.RepairFunction);
			// 
			// labelNotCorrect
			// 
			resources.ApplyResources(this.labelNotCorrect, "labelNotCorrect");
			this.labelNotCorrect.ForeColor = System.Drawing.Color.Red;
			this.labelNotCorrect.Name = "labelNotCorrect";
			// 
			// labelEvaluatingFunction
			// 
			resources.ApplyResources(this.labelEvaluatingFunction, "labelEvaluatingFunction");
			this.labelEvaluatingFunction.Name = "labelEvaluatingFunction";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "function_inc.png");
			this.imageList1.Images.SetKeyName(1, "function_dec.png");
			this.imageList1.Images.SetKeyName(2, "function_value.png");
			this.imageList1.Images.SetKeyName(3, "function_fuzzynumber.png");
			// 
			// fuzzyScaleComboBoxValueTo
			// 
			resources.ApplyResources(this.fuzzyScaleComboBoxValueTo, "fuzzyScaleComboBoxValueTo");
			this.fuzzyScaleComboBoxValueTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fuzzyScaleComboBoxValueTo.FormattingEnabled = true;
			this.fuzzyScaleComboBoxValueTo.FuzzyScale = null;
			this.fuzzyScaleComboBoxValueTo.Name = "fuzzyScaleComboBoxValueTo";
			this.fuzzyScaleComboBoxValueTo.PreviewBackColor = System.Drawing.Color.White;
			this.fuzzyScaleComboBoxValueTo.PreviewColor = System.Drawing.Color.Blue;
			this.fuzzyScaleComboBoxValueTo.PreviewSize = new System.Drawing.Size(120, 100);
			this.fuzzyScaleComboBoxValueTo.PreviewVisible = false;
			this.fuzzyScaleComboBoxValueTo.ShowPreviewPanel = true;
			this.fuzzyScaleComboBoxValueTo.SelectedIndexChanged += new System.EventHandler(this.QualitativeNodeChanged);
			// 
			// fuzzyScaleComboBoxValue
			// 
			resources.ApplyResources(this.fuzzyScaleComboBoxValue, "fuzzyScaleComboBoxValue");
			this.fuzzyScaleComboBoxValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fuzzyScaleComboBoxValue.FormattingEnabled = true;
			this.fuzzyScaleComboBoxValue.FuzzyScale = null;
			this.fuzzyScaleComboBoxValue.Name = "fuzzyScaleComboBoxValue";
			this.fuzzyScaleComboBoxValue.PreviewBackColor = System.Drawing.Color.White;
			this.fuzzyScaleComboBoxValue.PreviewColor = System.Drawing.Color.Blue;
			this.fuzzyScaleComboBoxValue.PreviewSize = new System.Drawing.Size(120, 100);
			this.fuzzyScaleComboBoxValue.PreviewVisible = false;
			this.fuzzyScaleComboBoxValue.ShowPreviewPanel = true;
			this.fuzzyScaleComboBoxValue.SelectedIndexChanged += new System.EventHandler(this.QualitativeNodeChanged);
			// 
			// membershipFunctionComboBox1
			// 
			resources.ApplyResources(this.membershipFunctionComboBox1, "membershipFunctionComboBox1");
			this.membershipFunctionComboBox1.MembershipFunction = FuzzyMath.MembershipFunctionType.Linear;
			this.membershipFunctionComboBox1.Name = "membershipFunctionComboBox1";
			this.membershipFunctionComboBox1.TextIdent = 35;
			this.membershipFunctionComboBox1.MembershipFunctionChanged += new System.EventHandler(this.QuantitativeNodeChanged);
			// 
			// textBoxCriteriaFunction
			// 
			resources.ApplyResources(this.textBoxCriteriaFunction, "textBoxCriteriaFunction");
			this.textBoxCriteriaFunction.AllowNegativeNumbers = true;
			this.textBoxCriteriaFunction.MembershipFunction = FuzzyMath.MembershipFunctionType.Linear;
			this.textBoxCriteriaFunction.Name = "textBoxCriteriaFunction";
			this.textBoxCriteriaFunction.ReadOnly = false;
			this.textBoxCriteriaFunction.ShowMembershipFunctionDropDown = false;
			this.textBoxCriteriaFunction.TextBoxBackColor = System.Drawing.SystemColors.Window;
			this.textBoxCriteriaFunction.TextBoxForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxCriteriaFunction.ValueChanged += new System.EventHandler(this.QuantitativeNodeChanged);
			// 
			// fuzzyBoxValue
			// 
			resources.ApplyResources(this.fuzzyBoxValue, "fuzzyBoxValue");
			this.fuzzyBoxValue.AllowNegativeNumbers = true;
			this.fuzzyBoxValue.MembershipFunction = FuzzyMath.MembershipFunctionType.Linear;
			this.fuzzyBoxValue.Name = "fuzzyBoxValue";
			this.fuzzyBoxValue.ReadOnly = false;
			this.fuzzyBoxValue.ShowMembershipFunctionDropDown = true;
			this.fuzzyBoxValue.TextBoxBackColor = System.Drawing.SystemColors.Window;
			this.fuzzyBoxValue.TextBoxForeColor = System.Drawing.SystemColors.WindowText;
			this.fuzzyBoxValue.ValueChanged += new System.EventHandler(this.QuantitativeNodeChanged);
			// 
			// fuzzyPanelValue
			// 
			resources.ApplyResources(this.fuzzyPanelValue, "fuzzyPanelValue");
			this.fuzzyPanelValue.AllowPointHighlighting = false;
			this.fuzzyPanelValue.AllowToolTip = true;
			this.fuzzyPanelValue.BorderColor = System.Drawing.Color.Black;
			this.fuzzyPanelValue.BorderSize = 3F;
			this.fuzzyPanelValue.DecimalNumbers = 2;
			this.fuzzyPanelValue.DefaultColor = System.Drawing.Color.Red;
			this.fuzzyPanelValue.DrawFilled = true;
			this.fuzzyPanelValue.DrawNumbers = true;
			this.fuzzyPanelValue.Name = "fuzzyPanelValue";
			this.fuzzyPanelValue.NumbersColor = System.Drawing.Color.Black;
			this.fuzzyPanelValue.NumbersFont = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold);
			this.fuzzyPanelValue.PaddingBottom = 20;
			this.fuzzyPanelValue.PaddingLeft = 44;
			this.fuzzyPanelValue.PaddingRight = 20;
			this.fuzzyPanelValue.PaddingTop = 20;
			// 
			// CriteriaNodeEditor
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl1);
			this.Name = "CriteriaNodeEditor";
			this.Load += new System.EventHandler(this.CriteriaNodeEditor_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPageQualitative.ResumeLayout(false);
			this.tabPageQualitative.PerformLayout();
			this.tabPageQuantitative.ResumeLayout(false);
			this.tabPageQuantitative.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericMaxValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericMinValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericMaxAcc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericMaxSatisfactory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericMinSatisfactory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericMinAcc)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


	}
}
