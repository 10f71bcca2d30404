/*
 * A three-page wizard form that imports alternatives from a CSV file into AlternativesList.
 * Choosing a file reads the header row and builds one label and column combo for the name and for
 * each criterion of the tree, preselecting columns by name matching; the combos write their
 * choices into NameIndex and CriteriaIndexes. The import button rereads the file, skips the header
 * and turns each row into an Alternative, parsing each value as a fuzzy number or as a scale item
 * and collecting problems in Errors instead of stopping. AlternativesList must be set before a
 * file is chosen, and a file must be chosen before importing, since the import relies on FileName,
 * Separator and CriteriaIndexes.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

using FuzzyMath;
using NordeTix.Tools.Text;

namespace Fuzzy
{
	public class Import : Form
	{
		/// <summary>
		/// One entry per criterion, in GetAllCriterias order, holding the selected combo index: 0
		/// is the unknown item and k &gt; 0 means CSV column k-1.
		/// </summary>
		public int[] CriteriaIndexes;
		public AlternativesList AlternativesList;

		/// <summary>
		/// Same encoding as CriteriaIndexes; 0 makes the import generate numbered names.
		/// </summary>
		public int NameIndex = 1;
		string FileName = "";
		/// <summary>
		/// Rebuilt and reset at the start of every import run.
		/// </summary>
		public StringBuilder Errors;
		public int ErrorCount;

		/// <summary>
		/// Kept from the file choice so the import reads the file with the same separator.
		/// </summary>
		char Separator;

		private IContainer components;
		private Label label1;
		private Button button1;
		private OpenFileDialog openFileDialog1;
		private Panel panel1;
		private Button button2;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private Button buttonNext1;
		private TextBox textBoxFileName;
		private Button button4;
		private Button button3;
		private Label label2;
		private TabPage tabPage3;
		private Button button5;
		private Label labelImportResult;
		private TextBox textBoxErrors;
		private GroupBox groupBox1;
		private RadioButton radioValueIsScaleItem;
		private RadioButton radioValueIsFuzzyNumber;
		private CheckBox checkBoxInverted;
		private CheckBox checkBoxDeleteAlternatives;
		private Label label3;
		private Label label4;

		public Import()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Keeps only CriteriaNode entries in GetAllNodesList order; combos, CriteriaIndexes and
		/// the import loop are matched by position in this list.
		/// </summary>
		List<CriteriaNode> GetAllCriterias(GoalTree tree)
		{
			if (tree == null) return new List<CriteriaNode>();

			List<CriteriaNode> result = new List<CriteriaNode>();
			List<GoalTreeNode> all = tree.GetAllNodesList();
			
			foreach (GoalTreeNode node in all)
				if (node is CriteriaNode)
					result.Add((CriteriaNode)node);

			return result;
		}

		/// <summary>
		/// Trimmed, case-insensitive search in three passes: exact name, column containing the
		/// name, then name containing the column. The first hit of the earliest pass wins; -1 means
		/// no match. E.g. node "Price" with columns ["Name", "Total price"] fails pass one and
		/// matches column 1 in pass two. A blank header cell is contained in every name, so the
		/// third pass would pick it.
		/// </summary>
		int GetColumnForNode(GoalTreeNode Node, string[] Columns)
		{
			string nodeName = Node.Name.ToUpper();

			//1. pokud se kriterium jmenuje přesně jako název sloupce, nahrazuje se pouze tímten sloupcem...
			for (int i = 0; i < Columns.Length; i++)
				if (Columns[i].Trim().ToUpper() == nodeName)
					return i;
			
			//2.pokud název sloupce obsahuje název kriteria, resp. pokud název kriteria je obsažen ve sloupci.
			for (int i = 0; i < Columns.Length; i++)
				if (Columns[i].Trim().ToUpper().Contains(nodeName))
					return i;

			for (int i = 0; i < Columns.Length; i++)
				if (nodeName.Contains(Columns[i].Trim().ToUpper()))
					return i;
			
			return -1;
		}

		/// <summary>
		/// Flips on each double quote, so it returns true when the string holds an even number of
		/// them, zero included.
		/// </summary>
		bool ClosedString(string s)
		{
			bool result = true;
			foreach (char c in s)
				if (c == '"') result = !result;

			return result;
		}

		/// <summary>
		/// Also wired to a double-click on the file name box. Any failure while reading the header
		/// is caught and shown in a message box.
		/// </summary>
		void button1_Click(object sender, EventArgs e)
		{
			List<CriteriaNode> all = GetAllCriterias(AlternativesList.Tree);
			
			if (openFileDialog1.ShowDialog() != DialogResult.OK) return;

			FileName = openFileDialog1.FileName;
			textBoxFileName.Text = FileName;
			buttonNext1.Enabled = true;

			CSVReader reader = null;
			try
			{
				reader = new CSVReader(FileName);
				
				// FilterIndex is 1-based, so only the second filter selects a comma; every other
				// filter uses a semicolon.
				if (openFileDialog1.FilterIndex == 2) reader.Separator = ',';
				else reader.Separator = ';';

				Separator = reader.Separator;

				
				string[] str = reader.GetCSVLine();
				for (int i = 0; i < str.Length; i++)
					str[i] = str[i].Trim();

				CriteriaIndexes = new int[all.Count];
							
				// Disposing a control removes it from its parent, which is what drains this loop.
				while (panel1.Controls.Count > 0)
					panel1.Controls[0].Dispose();
				panel1.Controls.Clear();
			
				panel1.SuspendLayout();
				
				Label label = new Label();
				label.Text = Strings.strAlternativeName;
				label.AutoSize = true;
				label.Location = new Point(0, 5);
				panel1.Controls.Add(label);
				

				// Item 0 is the unknown entry and items 1.. are the header cells, so combo index k
				// maps to column k-1. An empty header leaves only item 0, and SelectedIndex = 1
				// then throws into the catch below.
				ComboBox cb = new ComboBox();
				cb.DropDownStyle = ComboBoxStyle.DropDownList;
				cb.Location = new Point(panel1.Size.Width - cb.Size.Width - 20, 0);
				cb.Anchor = AnchorStyles.Top | AnchorStyles.Right;
				cb.Items.Add(Strings.strUnknownValueItem);
				
				cb.Items.AddRange(str);

				// Set before the handler is attached, so NameIndex is assigned directly. Tag -1
				// marks this as the name combo.
				cb.SelectedIndex = 1;
				cb.Tag = -1;
				NameIndex = 1;
				cb.SelectedIndexChanged += new EventHandler(combo_SelectedIndexChanged);

				panel1.Controls.Add(cb);
				
				for (int i = 0; i < all.Count; i++)
				{
					label = new Label();
					label.Text = all[i].Name.Trim();
					// Rows are 25 pixels apart; row 0 holds the name combo.
					label.Location = new Point(0, (i+1)*25+5);
					label.AutoSize = true;
					panel1.Controls.Add(label);
				

					cb = new ComboBox();
					cb.DropDownStyle = ComboBoxStyle.DropDownList;
					cb.Location = new Point(panel1.Size.Width - cb.Size.Width - 20, (i + 1)*25);
					cb.Anchor = AnchorStyles.Top | AnchorStyles.Right;
					
					cb.Items.Add(Strings.strUnknownValueItem);
					
					cb.Items.AddRange(str);

					// No match gives -1 + 1 = 0, the unknown item. CriteriaIndexes is filled
					// directly because the handler is attached only afterwards.
					cb.SelectedIndex = 1+GetColumnForNode(all[i], str);
					cb.Tag = i;

					CriteriaIndexes[i] = cb.SelectedIndex;

					cb.SelectedIndexChanged += new EventHandler(combo_SelectedIndexChanged);
					
					panel1.Controls.Add(cb);
				}
			

				panel1.ResumeLayout();
			
				reader.Dispose();
			}
			catch (Exception ex)
			{
				if (reader != null) reader.Dispose();
				string msg = Strings.errLoadingFile + "\n\n" + Strings.errLoadingFileTips + "\n\n" + ex.Message;
				MessageBox.Show(msg, Strings.errError, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Tag tells the name combo (-1) apart from criterion combos, whose Tag is their position
		/// in CriteriaIndexes.
		/// </summary>
		void combo_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox cb = (ComboBox)sender;
			int index = (int)cb.Tag;

			if (index == -1)
			{
				NameIndex = cb.SelectedIndex;
				return;
			}

			CriteriaIndexes[index] = cb.SelectedIndex;
		}

		/// <summary>
		/// An empty value or 0 gives Unknown. Otherwise a case-insensitive name match is tried,
		/// then a 1-based position, counted from the end when inverted. E.g. with 5 scale values,
		/// "2" gives index 1, or 5-1-1 = 3 if inverted. Non-numbers and out-of-range positions
		/// become an ApplicationException.
		/// </summary>
		LinearFuzzyNumber StringToScaleItem(string s, FuzzyScale scale)
		{
			s = s.Trim().ToUpper();
			if (s == "") return LinearFuzzyNumber.Unknown;

			foreach (NamedFuzzyNumber f in scale.Values)
				if (s == f.Name.ToUpper())
					return f.Number.GetLinearFuzzyNumber();
			
			int index;
			try
			{
				index = int.Parse(s);
				if (index == 0) return LinearFuzzyNumber.Unknown;
				index--;
				if (checkBoxInverted.Checked) index = scale.Values.Length - 1 - index;

				return scale.Values[index].Number.GetLinearFuzzyNumber();
			}
			catch
			{
				throw new ApplicationException(string.Format(Strings.errImportBadItem, s) + "\n");
			}
		}

		/// <summary>
		/// '-' is tested before '/', and the split happens at the first occurrence: "1-3" is
		/// Extended, "2/4" is Sugeno, and anything else is Simple with both parts equal.
		/// </summary>
		LinguisticAproximationType ParseValue(string Value, out string FirstValue, out string SecondValue)
		{
			if (Value.Contains("-"))
			{
				FirstValue = Value.Substring(0, Value.IndexOf('-'));
				SecondValue = Value.Substring(Value.IndexOf('-') + 1);

				return LinguisticAproximationType.Extended;
			}

			if (Value.Contains("/"))
			{
				FirstValue = Value.Substring(0, Value.IndexOf('/'));
				SecondValue = Value.Substring(Value.IndexOf('/') + 1);

				return LinguisticAproximationType.Sugeno;
			}

			FirstValue = Value;
			SecondValue = Value;
			return LinguisticAproximationType.Simple;
		}

		/// <summary>
		/// Both parts are resolved even for Simple, so a bad item throws from StringToScaleItem in
		/// every mode.
		/// </summary>
		LinearFuzzyNumber ValuesToFuzzyNumber(LinguisticAproximationType ScaleType, string FirstValue, string SecondValue, FuzzyScale Scale)
		{
			FuzzyNumberFactory nf = new FuzzyNumberFactory();

			LinearFuzzyNumber first = StringToScaleItem(FirstValue, Scale);
			LinearFuzzyNumber second = StringToScaleItem(SecondValue, Scale);

			switch (ScaleType)
			{
				case LinguisticAproximationType.Simple: return first;
				case LinguisticAproximationType.Extended: return nf.MakeFromTo(first, second);
				case LinguisticAproximationType.Sugeno: return nf.MakeBetweenNumber(first, second);
			}

			return first;
		}

		/// <summary>
		/// Runs on the mapping page; DoEvents lets the disabled button and wait cursor repaint
		/// before the long loop.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			string oldtext = this.Text;
			//Děje se iterace všech řádků z CSV na vnější úrovni, jenomže zde samozřejmě nedisponujeme
			//jednotlivými částěmi celku (kriteriální hodnoty jsou v jednotlivých sloupcích toho
			//řádku), takže musíme pracovat na celku.
			//Po zbytek funkce platí, že i je celkem vždy dané číslo "celku",
			//k CriteriaIndexes se taktéž přistupuje po jednotlivých "celcích"

			button2.Enabled = false;
			this.Cursor = Cursors.WaitCursor;
			Application.DoEvents();

			int i = 0;

			List<CriteriaNode> all = GetAllCriterias(AlternativesList.Tree);
			Errors = new StringBuilder();
			ErrorCount = 0;
			CSVReader reader = null;

			try
			{
				reader = new CSVReader(FileName);
				reader.Separator = Separator;
				reader.GetCSVLine(); //Hlavička CSV souboru neobsahuje žádná užitečná data

				// Cleared only after the file opened and the header was read, so a file that
				// cannot be opened leaves the existing alternatives untouched.
				if (checkBoxDeleteAlternatives.Checked) AlternativesList.Alternatives.Clear();

				while (true)
				{
					string[] str = reader.GetCSVLine();
					// null ends the file. An empty row is skipped without advancing i, so row
					// numbers in messages count only non-empty rows.
					if (str == null) break;

					if (str.Length == 0) continue; //Prázdný řádek ještě neznamená konec soboru,
												   //ale ani podezření na konec souboru, jdeme dále!

					string name = "";
					
					//Načtení nebo vygenerování jména prázdného
					if (NameIndex == 0)
						name = Strings.strUnnammedVariant + " " + (i+1).ToString();
					else
						if (NameIndex-1 < str.Length)
							name = str[NameIndex-1];
						else
						{
							// The alternative is still added, with an empty name.
							ErrorCount++;
							Errors.AppendLine(string.Format(Strings.errImportNameMissing, i + 1) + "\n");
						}

					Alternative alt = new Alternative(name, AlternativesList.Tree, false);
					alt.CriteraValues.Clear();

					for (int j = 0; j < all.Count; j++)
					{
						int id = all[j].Id;
						// Converts the combo index back to a column, so -1 means the user chose
						// unknown.
						int index = CriteriaIndexes[j] - 1;
						
						//Kontrola, zda kriterial hodnota pro dany sloupec je v CSV
						if (index >= str.Length)
						{
							ErrorCount++;
							Errors.AppendLine(string.Format(Strings.errImportValueMissing, name, i + 1, all[j].Name) + "\n");
							alt.CriteraValues.Add(new IdValue(id, FuzzyNumber.Unknown));
						}
						else
						{
							LinguisticAproximationType scaletype = LinguisticAproximationType.Simple;
							FuzzyNumber number = FuzzyNumber.Unknown;

							if (index == -1) 
								number = FuzzyNumber.Unknown;
							else
							{
								// Quantitative criteria always take the fuzzy-number path,
								// whatever the radio selection.
								if (radioValueIsFuzzyNumber.Checked || all[j].Type == CriteriaType.Quantitative)
								{
									//FormatException přichází pouze z FuzzyNumber.Parse
									//ApplicationException z Fuzzy.IsCorrect
									try
									{
										number = FuzzyNumber.Parse(str[index]);
										if (!number.IsCorrect()) throw new ApplicationException ("Fuzzy number isn't correct.");
									}
									catch
									{
										ErrorCount++;
										Errors.AppendLine(string.Format(Strings.errImportBadFuzzyNumber, name, i + 1, all[j].Name) + "\n");
										number = FuzzyNumber.Unknown;
									}
								}
								else
								{
									string first, second;
									scaletype = ParseValue(str[index], out first, out second);

									try
									{
										// On failure, number stays the Unknown set above, while
										// scaletype keeps the type ParseValue returned.
										number = new FuzzyNumber(ValuesToFuzzyNumber(scaletype, first, second, all[j].FuzzyScale));
									}
									catch
									{
										ErrorCount++;
										Errors.AppendLine(string.Format(Strings.errImportBadScaleItem, name, i + 1, all[j].Name) + "\n");
									}
								}
							}
							IdValue val = new IdValue(id, number.Simplify());
							val.ScaleType = scaletype;
							
							alt.CriteraValues.Add(val);
						}
					}

					AlternativesList.Alternatives.Add(alt);
				
					i++;

					// Every 100 rows the title shows progress and pending messages are processed.
					if (i % 100 == 0)
					{
						this.Text = Strings.strImporting + " " + i.ToString() + " ...";
						Application.DoEvents();
					}
				}

				reader.Dispose();
			}
			catch(Exception ex)
			{
				if (reader != null) reader.Dispose();
				string msg = Strings.errLoadingFile + "\n\n" + Strings.errLoadingFileTips + "\n\n" + ex.Message;
				MessageBox.Show(msg, Strings.errError, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// Guarantees the list is never left empty after an import.
			if (AlternativesList.Alternatives.Count == 0)
			{
				//Generování prázdné
				Alternative alt = new Alternative(Strings.strUnnammedVariant, AlternativesList.Tree);
				alt.SetCriteriaValuesToUnknown();
				AlternativesList.Alternatives.Add(alt);
			}
			
			tabControl1.SelectedIndex += 1;

			// i is the number of non-empty data rows imported.
			labelImportResult.Text = string.Format(Strings.strImportResult, i);
			if (ErrorCount > 0)
				labelImportResult.Text += string.Format(Strings.strImportErrors, ErrorCount);

			textBoxErrors.Visible = ErrorCount > 0;
			textBoxErrors.Text = Errors.ToString();

			this.Text = oldtext;
			this.Cursor = Cursors.Default;
			button2.Enabled = true;
		}

		/// <summary>
		/// Fixed size mode with a 1-pixel item height hides the tab headers, so pages change only
		/// through the Next, Back and import buttons.
		/// </summary>
		private void Import_Load(object sender, EventArgs e)
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			tabControl1.SelectedIndex = 0;

			tabControl1.SizeMode = TabSizeMode.Fixed;
			tabControl1.ItemSize = new Size(0, 1);
		}

		private void Next(object sender, EventArgs e)
		{
			tabControl1.SelectedIndex += 1;
		}

		/// <summary>
		/// Calls the parameterless Form.Close overload, not itself.
		/// </summary>
		private void Close(object sender, EventArgs e)
		{
			Close();
		}

		private void Back(object sender, EventArgs e)
		{
			tabControl1.SelectedIndex -= 1;
		}
		
		/// <summary>
		/// Only the column-mapping page can be resized, which its right-anchored combos follow.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(tabControl1.SelectedIndex == 0) FormBorderStyle = FormBorderStyle.FixedDialog;
			if(tabControl1.SelectedIndex == 1) FormBorderStyle = FormBorderStyle.Sizable;
			if(tabControl1.SelectedIndex == 2) FormBorderStyle = FormBorderStyle.FixedDialog;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Texts, sizes and positions come from the form's resources; this method wires the events
		/// for file choice, navigation, import and close.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Import));
			this.label1 = new Label();
			this.button1 = new Button();
			this.openFileDialog1 = new OpenFileDialog();
			this.panel1 = new Panel();
			this.button2 = new Button();
			this.tabControl1 = new TabControl();
			this.tabPage1 = new TabPage();
			this.label4 = new Label();
			this.label3 = new Label();
			this.checkBoxDeleteAlternatives = new CheckBox();
			this.button4 = new Button();
			this.buttonNext1 = new Button();
			this.textBoxFileName = new TextBox();
			this.tabPage2 = new TabPage();
			this.groupBox1 = new GroupBox();
			this.radioValueIsFuzzyNumber = new RadioButton();
			this.checkBoxInverted = new CheckBox();
			this.radioValueIsScaleItem = new RadioButton();
			this.label2 = new Label();
			this.button3 = new Button();
			this.tabPage3 = new TabPage();
			this.textBoxErrors = new TextBox();
			this.labelImportResult = new Label();
			this.button5 = new Button();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// button1
			// 
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.DefaultExt = "csv";
			resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BorderStyle = BorderStyle.Fixed3D;
			this.panel1.Name = "panel1";
			// 
			// button2
			// 
			resources.ApplyResources(this.button2, "button2");
			this.button2.Name = "button2";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new EventHandler(this.button2_Click);
			// 
			// tabControl1
			// 
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.checkBoxDeleteAlternatives);
			this.tabPage1.Controls.Add(this.button4);
			this.tabPage1.Controls.Add(this.buttonNext1);
			this.tabPage1.Controls.Add(this.textBoxFileName);
			this.tabPage1.Controls.Add(this.button1);
			this.tabPage1.Controls.Add(this.label1);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// checkBoxDeleteAlternatives
			// 
			resources.ApplyResources(this.checkBoxDeleteAlternatives, "checkBoxDeleteAlternatives");
			this.checkBoxDeleteAlternatives.Name = "checkBoxDeleteAlternatives";
			this.checkBoxDeleteAlternatives.UseVisualStyleBackColor = true;
			// 
			// button4
			// 
			resources.ApplyResources(this.button4, "button4");
			this.button4.Name = "button4";
			this.button4.UseVisualStyleBackColor = true;
			// 
			// buttonNext1
			// 
			resources.ApplyResources(this.buttonNext1, "buttonNext1");
			this.buttonNext1.Name = "buttonNext1";
			this.buttonNext1.UseVisualStyleBackColor = true;
			this.buttonNext1.Click += new EventHandler(this.Next);
			// 
			// textBoxFileName
			// 
			resources.ApplyResources(this.textBoxFileName, "textBoxFileName");
			this.textBoxFileName.Name = "textBoxFileName";
			this.textBoxFileName.ReadOnly = true;
			this.textBoxFileName.DoubleClick += new EventHandler(this.button1_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupBox1);
			this.tabPage2.Controls.Add(this.label2);
			this.tabPage2.Controls.Add(this.button3);
			this.tabPage2.Controls.Add(this.button2);
			this.tabPage2.Controls.Add(this.panel1);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.radioValueIsFuzzyNumber);
			this.groupBox1.Controls.Add(this.checkBoxInverted);
			this.groupBox1.Controls.Add(this.radioValueIsScaleItem);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// radioValueIsFuzzyNumber
			// 
			resources.ApplyResources(this.radioValueIsFuzzyNumber, "radioValueIsFuzzyNumber");
			this.radioValueIsFuzzyNumber.Name = "radioValueIsFuzzyNumber";
			this.radioValueIsFuzzyNumber.UseVisualStyleBackColor = true;
			// 
			// checkBoxInverted
			// 
			resources.ApplyResources(this.checkBoxInverted, "checkBoxInverted");
			this.checkBoxInverted.Name = "checkBoxInverted";
			this.checkBoxInverted.UseVisualStyleBackColor = true;
			// 
			// radioValueIsScaleItem
			// 
			resources.ApplyResources(this.radioValueIsScaleItem, "radioValueIsScaleItem");
			this.radioValueIsScaleItem.Checked = true;
			this.radioValueIsScaleItem.Name = "radioValueIsScaleItem";
			this.radioValueIsScaleItem.TabStop = true;
			this.radioValueIsScaleItem.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// button3
			// 
			resources.ApplyResources(this.button3, "button3");
			this.button3.Name = "button3";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new EventHandler(this.Back);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.textBoxErrors);
			this.tabPage3.Controls.Add(this.labelImportResult);
			this.tabPage3.Controls.Add(this.button5);
			resources.ApplyResources(this.tabPage3, "tabPage3");
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// textBoxErrors
			// 
			resources.ApplyResources(this.textBoxErrors, "textBoxErrors");
			this.textBoxErrors.Name = "textBoxErrors";
			this.textBoxErrors.ReadOnly = true;
			// 
			// labelImportResult
			// 
			resources.ApplyResources(this.labelImportResult, "labelImportResult");
			this.labelImportResult.Name = "labelImportResult";
			// 
			// button5
			// 
			resources.ApplyResources(this.button5, "button5");
			this.button5.Name = "button5";
			this.button5.UseVisualStyleBackColor = true;
			this.button5.Click += new EventHandler(this.Close);
			// 
			// Import
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.tabControl1);
			this.MaximizeBox = false;
			this.Name = "Import";
			this.ShowIcon = false;
			this.Load += new EventHandler(this.Import_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
