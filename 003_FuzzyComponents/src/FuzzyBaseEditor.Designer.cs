namespace FuzzyComponents
{
    partial class FuzzyBaseEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FuzzyBaseEditor));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.textBoxElseValue = new System.Windows.Forms.TextBox();
            this.buttonSettings = new System.Windows.Forms.Button();
            this.buttonEditWeights = new System.Windows.Forms.Button();
            this.buttonShowDetails = new System.Windows.Forms.Button();
            this.textBoxElseH = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_new_base = new System.Windows.Forms.Button();
            this.cb_lines_per_page = new System.Windows.Forms.ComboBox();
            this.l_pocet_radku = new System.Windows.Forms.Label();
            this.tb_page = new System.Windows.Forms.TextBox();
            this.btn_first = new System.Windows.Forms.Button();
            this.btn_prew = new System.Windows.Forms.Button();
            this.btn_next = new System.Windows.Forms.Button();
            this.btn_last = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.l_warning = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_add_row = new System.Windows.Forms.Button();
            this.comboBoxInferenceType = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.fuzzyClassificationResultsPanel1 = new FuzzyComponents.FuzzyClassificationResultsPanel();
            this.mamdaniPanel1 = new FuzzyComponents.MamdaniPanel();
            this.fuzzyPanelSugeno = new FuzzyComponents.FuzzyPanel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.textBoxElseValue);
            this.groupBox1.Controls.Add(this.buttonSettings);
            this.groupBox1.Controls.Add(this.buttonEditWeights);
            this.groupBox1.Controls.Add(this.buttonShowDetails);
            this.groupBox1.Controls.Add(this.textBoxElseH);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btn_new_base);
            this.groupBox1.Controls.Add(this.cb_lines_per_page);
            this.groupBox1.Controls.Add(this.l_pocet_radku);
            this.groupBox1.Controls.Add(this.tb_page);
            this.groupBox1.Controls.Add(this.btn_first);
            this.groupBox1.Controls.Add(this.btn_prew);
            this.groupBox1.Controls.Add(this.btn_next);
            this.groupBox1.Controls.Add(this.btn_last);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.l_warning);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btn_add_row);
            this.groupBox1.Controls.Add(this.comboBoxInferenceType);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.ClassificationImage);
            // 
            // textBoxElseValue
            // 
            resources.ApplyResources(this.textBoxElseValue, "textBoxElseValue");
            this.textBoxElseValue.Name = "textBoxElseValue";
            this.textBoxElseValue.ReadOnly = true;
            // 
            // buttonSettings
            // 
            resources.ApplyResources(this.buttonSettings, "buttonSettings");
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.UseVisualStyleBackColor = true;
            this.buttonSettings.Click += new System.EventHandler(this.ShowSettings);
            // 
            // buttonEditWeights
            // 
            resources.ApplyResources(this.buttonEditWeights, "buttonEditWeights");
            this.buttonEditWeights.Name = "buttonEditWeights";
            this.buttonEditWeights.UseVisualStyleBackColor = true;
            this.buttonEditWeights.Click += new System.EventHandler(this.buttonEditWeights_Click);
            // 
            // buttonShowDetails
            // 
            resources.ApplyResources(this.buttonShowDetails, "buttonShowDetails");
            this.buttonShowDetails.Image = global::FuzzyComponents.Properties.Resources.PropertiesHS1;
            this.buttonShowDetails.Name = "buttonShowDetails";
            this.buttonShowDetails.UseVisualStyleBackColor = true;
            this.buttonShowDetails.Click += new System.EventHandler(this.ShowDetailsDialog);
            // 
            // textBoxElseH
            // 
            resources.ApplyResources(this.textBoxElseH, "textBoxElseH");
            this.textBoxElseH.Name = "textBoxElseH";
            this.textBoxElseH.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btn_new_base
            // 
            resources.ApplyResources(this.btn_new_base, "btn_new_base");
            this.btn_new_base.Image = global::FuzzyComponents.Properties.Resources.deleteall1;
            this.btn_new_base.Name = "btn_new_base";
            this.btn_new_base.UseVisualStyleBackColor = true;
            this.btn_new_base.Click += new System.EventHandler(this.btn_new_base_Click);
            // 
            // cb_lines_per_page
            // 
            resources.ApplyResources(this.cb_lines_per_page, "cb_lines_per_page");
            this.cb_lines_per_page.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_lines_per_page.FormattingEnabled = true;
            this.cb_lines_per_page.Items.AddRange(new object[] {
            resources.GetString("cb_lines_per_page.Items"),
            resources.GetString("cb_lines_per_page.Items1"),
            resources.GetString("cb_lines_per_page.Items2"),
            resources.GetString("cb_lines_per_page.Items3"),
            resources.GetString("cb_lines_per_page.Items4"),
            resources.GetString("cb_lines_per_page.Items5")});
            this.cb_lines_per_page.Name = "cb_lines_per_page";
            this.cb_lines_per_page.SelectedIndexChanged += new System.EventHandler(this.cb_lines_per_page_SelectedIndexChanged);
            // 
            // l_pocet_radku
            // 
            resources.ApplyResources(this.l_pocet_radku, "l_pocet_radku");
            this.l_pocet_radku.Name = "l_pocet_radku";
            // 
            // tb_page
            // 
            resources.ApplyResources(this.tb_page, "tb_page");
            this.tb_page.Name = "tb_page";
            this.tb_page.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_page_KeyDown);
            this.tb_page.Leave += new System.EventHandler(this.tb_page_Leave);
            // 
            // btn_first
            // 
            resources.ApplyResources(this.btn_first, "btn_first");
            this.btn_first.Image = global::FuzzyComponents.Properties.Resources.DataContainer_MoveFirstHS;
            this.btn_first.Name = "btn_first";
            this.btn_first.UseVisualStyleBackColor = true;
            this.btn_first.Click += new System.EventHandler(this.btn_first_Click);
            // 
            // btn_prew
            // 
            resources.ApplyResources(this.btn_prew, "btn_prew");
            this.btn_prew.Image = global::FuzzyComponents.Properties.Resources.DataContainer_MovePreviousHS;
            this.btn_prew.Name = "btn_prew";
            this.btn_prew.UseVisualStyleBackColor = true;
            this.btn_prew.Click += new System.EventHandler(this.btn_prew_Click);
            // 
            // btn_next
            // 
            resources.ApplyResources(this.btn_next, "btn_next");
            this.btn_next.Image = global::FuzzyComponents.Properties.Resources.DataContainer_MoveNextHS;
            this.btn_next.Name = "btn_next";
            this.btn_next.UseVisualStyleBackColor = true;
            this.btn_next.Click += new System.EventHandler(this.btn_next_Click);
            // 
            // btn_last
            // 
            resources.ApplyResources(this.btn_last, "btn_last");
            this.btn_last.Image = global::FuzzyComponents.Properties.Resources.DataContainer_MoveLastHS;
            this.btn_last.Name = "btn_last";
            this.btn_last.UseVisualStyleBackColor = true;
            this.btn_last.Click += new System.EventHandler(this.btn_last_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Name = "panel1";
            // 
            // l_warning
            // 
            resources.ApplyResources(this.l_warning, "l_warning");
            this.l_warning.ForeColor = System.Drawing.Color.Red;
            this.l_warning.Name = "l_warning";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btn_add_row
            // 
            resources.ApplyResources(this.btn_add_row, "btn_add_row");
            this.btn_add_row.ForeColor = System.Drawing.Color.Green;
            this.btn_add_row.Image = global::FuzzyComponents.Properties.Resources.add1;
            this.btn_add_row.Name = "btn_add_row";
            this.btn_add_row.UseVisualStyleBackColor = true;
            this.btn_add_row.Click += new System.EventHandler(this.btn_add_row_Click);
            // 
            // comboBoxInferenceType
            // 
            resources.ApplyResources(this.comboBoxInferenceType, "comboBoxInferenceType");
            this.comboBoxInferenceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInferenceType.FormattingEnabled = true;
            this.comboBoxInferenceType.Items.AddRange(new object[] {
            resources.GetString("comboBoxInferenceType.Items"),
            resources.GetString("comboBoxInferenceType.Items1"),
            resources.GetString("comboBoxInferenceType.Items2"),
            resources.GetString("comboBoxInferenceType.Items3"),
            resources.GetString("comboBoxInferenceType.Items4")});
            this.comboBoxInferenceType.Name = "comboBoxInferenceType";
            this.comboBoxInferenceType.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Image = global::FuzzyComponents.Properties.Resources.combinations1;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.buttonCombinations_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox2.Controls.Add(this.fuzzyClassificationResultsPanel1);
            this.groupBox2.Controls.Add(this.mamdaniPanel1);
            this.groupBox2.Controls.Add(this.fuzzyPanelSugeno);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "RuleBase";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "RuleBase";
            this.saveFileDialog1.FileName = "rules";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // fuzzyClassificationResultsPanel1
            // 
            resources.ApplyResources(this.fuzzyClassificationResultsPanel1, "fuzzyClassificationResultsPanel1");
            this.fuzzyClassificationResultsPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.fuzzyClassificationResultsPanel1.ClassMembershipDegrees = null;
            this.fuzzyClassificationResultsPanel1.ClassNames = null;
            this.fuzzyClassificationResultsPanel1.Name = "fuzzyClassificationResultsPanel1";
            // 
            // mamdaniPanel1
            // 
            resources.ApplyResources(this.mamdaniPanel1, "mamdaniPanel1");
            this.mamdaniPanel1.AllowPointHighlighting = false;
            this.mamdaniPanel1.AllowToolTip = true;
            this.mamdaniPanel1.BorderColor = System.Drawing.Color.Red;
            this.mamdaniPanel1.BorderSize = 3F;
            this.mamdaniPanel1.DecimalNumbers = 2;
            this.mamdaniPanel1.DefaultColor = System.Drawing.Color.Transparent;
            this.mamdaniPanel1.DrawFilled = false;
            this.mamdaniPanel1.DrawNumbers = true;
            this.mamdaniPanel1.Name = "mamdaniPanel1";
            this.mamdaniPanel1.NumbersColor = System.Drawing.Color.Black;
            this.mamdaniPanel1.NumbersFont = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold);
            this.mamdaniPanel1.PaddingBottom = 20;
            this.mamdaniPanel1.PaddingLeft = 44;
            this.mamdaniPanel1.PaddingRight = 20;
            this.mamdaniPanel1.PaddingTop = 20;
            // 
            // fuzzyPanelSugeno
            // 
            resources.ApplyResources(this.fuzzyPanelSugeno, "fuzzyPanelSugeno");
            this.fuzzyPanelSugeno.AllowPointHighlighting = false;
            this.fuzzyPanelSugeno.AllowToolTip = true;
            this.fuzzyPanelSugeno.BorderColor = System.Drawing.Color.Red;
            this.fuzzyPanelSugeno.BorderSize = 3F;
            this.fuzzyPanelSugeno.DecimalNumbers = 2;
            this.fuzzyPanelSugeno.DefaultColor = System.Drawing.Color.Transparent;
            this.fuzzyPanelSugeno.DrawFilled = false;
            this.fuzzyPanelSugeno.DrawNumbers = true;
            this.fuzzyPanelSugeno.Name = "fuzzyPanelSugeno";
            this.fuzzyPanelSugeno.NumbersColor = System.Drawing.Color.Black;
            this.fuzzyPanelSugeno.NumbersFont = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Bold);
            this.fuzzyPanelSugeno.PaddingBottom = 20;
            this.fuzzyPanelSugeno.PaddingLeft = 44;
            this.fuzzyPanelSugeno.PaddingRight = 20;
            this.fuzzyPanelSugeno.PaddingTop = 20;
            // 
            // FuzzyBaseEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "FuzzyBaseEditor";
            this.Load += new System.EventHandler(this.UserControl2_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn_add_row;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxInferenceType;
        private FuzzyPanel fuzzyPanelSugeno;
        private System.Windows.Forms.Label l_warning;
        private MamdaniPanel mamdaniPanel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cb_lines_per_page;
        private System.Windows.Forms.Label l_pocet_radku;
        private System.Windows.Forms.TextBox tb_page;
        private System.Windows.Forms.Button btn_first;
        private System.Windows.Forms.Button btn_prew;
        private System.Windows.Forms.Button btn_next;
        private System.Windows.Forms.Button btn_last;
        private System.Windows.Forms.Button btn_new_base;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxElseH;
        private System.Windows.Forms.Button buttonShowDetails;
        private System.Windows.Forms.Button buttonEditWeights;
        private System.Windows.Forms.Button buttonSettings;
        private System.Windows.Forms.TextBox textBoxElseValue;
        private System.Windows.Forms.Button button2;
        private FuzzyClassificationResultsPanel fuzzyClassificationResultsPanel1;
    }
}
