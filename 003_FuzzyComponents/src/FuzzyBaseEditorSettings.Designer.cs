namespace FuzzyComponents {

    partial class FuzzyBaseEditorSettings {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBoxInference;
        private System.Windows.Forms.ComboBox comboAndMethod;
        private System.Windows.Forms.Label labelAndMethod;
        private System.Windows.Forms.GroupBox groupBoxClassification;
        private System.Windows.Forms.Label labelRequiredConfidence;
        private System.Windows.Forms.Label labelRequiredDegree;
        private System.Windows.Forms.NumericUpDown numericRequiredConfidence;
        private System.Windows.Forms.NumericUpDown numericRequiredDegree;
        private System.Windows.Forms.GroupBox groupBoxElse;
        private System.Windows.Forms.Label labelElseValue;
        private System.Windows.Forms.Label labelElse;
        private FuzzyScaleComboBox fuzzyComboElseValue;
        private System.Windows.Forms.Label labelElseType;
        private System.Windows.Forms.ComboBox comboBoxElseType;
        #region Windows Form Designer generated code
        #endregion


        /// <summary>
        /// Free the memory.
        /// </summary>
        protected override void Dispose(bool disposing) {

            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FuzzyBaseEditorSettings));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxInference = new System.Windows.Forms.GroupBox();
            this.comboAndMethod = new System.Windows.Forms.ComboBox();
            this.labelAndMethod = new System.Windows.Forms.Label();
            this.groupBoxClassification = new System.Windows.Forms.GroupBox();
            this.numericRequiredConfidence = new System.Windows.Forms.NumericUpDown();
            this.numericRequiredDegree = new System.Windows.Forms.NumericUpDown();
            this.labelRequiredConfidence = new System.Windows.Forms.Label();
            this.labelRequiredDegree = new System.Windows.Forms.Label();
            this.groupBoxElse = new System.Windows.Forms.GroupBox();
            this.labelElseType = new System.Windows.Forms.Label();
            this.comboBoxElseType = new System.Windows.Forms.ComboBox();
            this.fuzzyComboElseValue = new FuzzyComponents.FuzzyScaleComboBox();
            this.labelElseValue = new System.Windows.Forms.Label();
            this.labelElse = new System.Windows.Forms.Label();
            this.groupBoxInference.SuspendLayout();
            this.groupBoxClassification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericRequiredConfidence)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRequiredDegree)).BeginInit();
            this.groupBoxElse.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleDescription = null;
            this.buttonOK.AccessibleName = null;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackgroundImage = null;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Font = null;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleDescription = null;
            this.buttonCancel.AccessibleName = null;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackgroundImage = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // groupBoxInference
            // 
            this.groupBoxInference.AccessibleDescription = null;
            this.groupBoxInference.AccessibleName = null;
            resources.ApplyResources(this.groupBoxInference, "groupBoxInference");
            this.groupBoxInference.BackgroundImage = null;
            this.groupBoxInference.Controls.Add(this.comboAndMethod);
            this.groupBoxInference.Controls.Add(this.labelAndMethod);
            this.groupBoxInference.Font = null;
            this.groupBoxInference.Name = "groupBoxInference";
            this.groupBoxInference.TabStop = false;
            this.groupBoxInference.Enter += new System.EventHandler(this.groupBoxInference_Enter);
            // 
            // comboAndMethod
            // 
            this.comboAndMethod.AccessibleDescription = null;
            this.comboAndMethod.AccessibleName = null;
            resources.ApplyResources(this.comboAndMethod, "comboAndMethod");
            this.comboAndMethod.BackgroundImage = null;
            this.comboAndMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAndMethod.Font = null;
            this.comboAndMethod.FormattingEnabled = true;
            this.comboAndMethod.Items.AddRange(new object[] {
            resources.GetString("comboAndMethod.Items"),
            resources.GetString("comboAndMethod.Items1")});
            this.comboAndMethod.Name = "comboAndMethod";
            // 
            // labelAndMethod
            // 
            this.labelAndMethod.AccessibleDescription = null;
            this.labelAndMethod.AccessibleName = null;
            resources.ApplyResources(this.labelAndMethod, "labelAndMethod");
            this.labelAndMethod.Font = null;
            this.labelAndMethod.Name = "labelAndMethod";
            // 
            // groupBoxClassification
            // 
            this.groupBoxClassification.AccessibleDescription = null;
            this.groupBoxClassification.AccessibleName = null;
            resources.ApplyResources(this.groupBoxClassification, "groupBoxClassification");
            this.groupBoxClassification.BackgroundImage = null;
            this.groupBoxClassification.Controls.Add(this.numericRequiredConfidence);
            this.groupBoxClassification.Controls.Add(this.numericRequiredDegree);
            this.groupBoxClassification.Controls.Add(this.labelRequiredConfidence);
            this.groupBoxClassification.Controls.Add(this.labelRequiredDegree);
            this.groupBoxClassification.Font = null;
            this.groupBoxClassification.Name = "groupBoxClassification";
            this.groupBoxClassification.TabStop = false;
            // 
            // numericRequiredConfidence
            // 
            this.numericRequiredConfidence.AccessibleDescription = null;
            this.numericRequiredConfidence.AccessibleName = null;
            resources.ApplyResources(this.numericRequiredConfidence, "numericRequiredConfidence");
            this.numericRequiredConfidence.DecimalPlaces = 2;
            this.numericRequiredConfidence.Font = null;
            this.numericRequiredConfidence.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericRequiredConfidence.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericRequiredConfidence.Name = "numericRequiredConfidence";
            // 
            // numericRequiredDegree
            // 
            this.numericRequiredDegree.AccessibleDescription = null;
            this.numericRequiredDegree.AccessibleName = null;
            resources.ApplyResources(this.numericRequiredDegree, "numericRequiredDegree");
            this.numericRequiredDegree.DecimalPlaces = 2;
            this.numericRequiredDegree.Font = null;
            this.numericRequiredDegree.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericRequiredDegree.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericRequiredDegree.Name = "numericRequiredDegree";
            // 
            // labelRequiredConfidence
            // 
            this.labelRequiredConfidence.AccessibleDescription = null;
            this.labelRequiredConfidence.AccessibleName = null;
            resources.ApplyResources(this.labelRequiredConfidence, "labelRequiredConfidence");
            this.labelRequiredConfidence.Font = null;
            this.labelRequiredConfidence.Name = "labelRequiredConfidence";
            // 
            // labelRequiredDegree
            // 
            this.labelRequiredDegree.AccessibleDescription = null;
            this.labelRequiredDegree.AccessibleName = null;
            resources.ApplyResources(this.labelRequiredDegree, "labelRequiredDegree");
            this.labelRequiredDegree.Font = null;
            this.labelRequiredDegree.Name = "labelRequiredDegree";
            // 
            // groupBoxElse
            // 
            this.groupBoxElse.AccessibleDescription = null;
            this.groupBoxElse.AccessibleName = null;
            resources.ApplyResources(this.groupBoxElse, "groupBoxElse");
            this.groupBoxElse.BackgroundImage = null;
            this.groupBoxElse.Controls.Add(this.labelElseType);
            this.groupBoxElse.Controls.Add(this.comboBoxElseType);
            this.groupBoxElse.Controls.Add(this.fuzzyComboElseValue);
            this.groupBoxElse.Controls.Add(this.labelElseValue);
            this.groupBoxElse.Controls.Add(this.labelElse);
            this.groupBoxElse.Font = null;
            this.groupBoxElse.Name = "groupBoxElse";
            this.groupBoxElse.TabStop = false;
            // 
            // labelElseType
            // 
            this.labelElseType.AccessibleDescription = null;
            this.labelElseType.AccessibleName = null;
            resources.ApplyResources(this.labelElseType, "labelElseType");
            this.labelElseType.Font = null;
            this.labelElseType.Name = "labelElseType";
            // 
            // comboBoxElseType
            // 
            this.comboBoxElseType.AccessibleDescription = null;
            this.comboBoxElseType.AccessibleName = null;
            resources.ApplyResources(this.comboBoxElseType, "comboBoxElseType");
            this.comboBoxElseType.BackgroundImage = null;
            this.comboBoxElseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxElseType.Font = null;
            this.comboBoxElseType.FormattingEnabled = true;
            this.comboBoxElseType.Items.AddRange(new object[] {
            resources.GetString("comboBoxElseType.Items"),
            resources.GetString("comboBoxElseType.Items1")});
            this.comboBoxElseType.Name = "comboBoxElseType";
            // 
            // fuzzyComboElseValue
            // 
            this.fuzzyComboElseValue.AccessibleDescription = null;
            this.fuzzyComboElseValue.AccessibleName = null;
            resources.ApplyResources(this.fuzzyComboElseValue, "fuzzyComboElseValue");
            this.fuzzyComboElseValue.BackgroundImage = null;
            this.fuzzyComboElseValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fuzzyComboElseValue.Font = null;
            this.fuzzyComboElseValue.FormattingEnabled = true;
            this.fuzzyComboElseValue.FuzzyScale = null;
            this.fuzzyComboElseValue.Name = "fuzzyComboElseValue";
            this.fuzzyComboElseValue.PreviewBackColor = System.Drawing.Color.White;
            this.fuzzyComboElseValue.PreviewColor = System.Drawing.Color.Blue;
            this.fuzzyComboElseValue.PreviewSize = new System.Drawing.Size(100, 120);
            this.fuzzyComboElseValue.PreviewVisible = false;
            this.fuzzyComboElseValue.ShowPreviewPanel = false;
            // 
            // labelElseValue
            // 
            this.labelElseValue.AccessibleDescription = null;
            this.labelElseValue.AccessibleName = null;
            resources.ApplyResources(this.labelElseValue, "labelElseValue");
            this.labelElseValue.Font = null;
            this.labelElseValue.Name = "labelElseValue";
            // 
            // labelElse
            // 
            this.labelElse.AccessibleDescription = null;
            this.labelElse.AccessibleName = null;
            resources.ApplyResources(this.labelElse, "labelElse");
            this.labelElse.Font = null;
            this.labelElse.ForeColor = System.Drawing.Color.DimGray;
            this.labelElse.Name = "labelElse";
            // 
            // FuzzyBaseEditorSettings
            // 
            this.AcceptButton = this.buttonOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.groupBoxElse);
            this.Controls.Add(this.groupBoxClassification);
            this.Controls.Add(this.groupBoxInference);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.Name = "FuzzyBaseEditorSettings";
            this.Load += new System.EventHandler(this.FuzzyBaseEditorSettings_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FuzzyBaseEditorSettings_FormClosed);
            this.groupBoxInference.ResumeLayout(false);
            this.groupBoxInference.PerformLayout();
            this.groupBoxClassification.ResumeLayout(false);
            this.groupBoxClassification.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericRequiredConfidence)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRequiredDegree)).EndInit();
            this.groupBoxElse.ResumeLayout(false);
            this.groupBoxElse.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
