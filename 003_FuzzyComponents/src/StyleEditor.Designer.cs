namespace FuzzyComponents
{
    partial class StyleEditor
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

        private void InitializeComponent()
        {
            this.checkBoxDrawFilling = new System.Windows.Forms.CheckBox();
            this.checkBoxDrawBorder = new System.Windows.Forms.CheckBox();
            this.checkBoxDrawNumbers = new System.Windows.Forms.CheckBox();
            this.checkBoxDrawDescription = new System.Windows.Forms.CheckBox();
            this.labelBackground = new System.Windows.Forms.Label();
            this.colorPickerBackground = new ColorPicker();
            this.labelNumbers = new System.Windows.Forms.Label();
            this.colorPickerNumbers = new ColorPicker();
            this.buttonNumbersFont = new System.Windows.Forms.Button();
            this.labelDecimalNumbers = new System.Windows.Forms.Label();
            this.numericDecimalNumbers = new System.Windows.Forms.NumericUpDown();
            this.labelDescription = new System.Windows.Forms.Label();
            this.comboDescriptionColor = new System.Windows.Forms.ComboBox();
            this.colorPickerDescription = new ColorPicker();
            this.buttonDescriptionFont = new System.Windows.Forms.Button();
            this.labelAxes = new System.Windows.Forms.Label();
            this.colorPickerAxes = new ColorPicker();
            this.comboAxesDashStyle = new System.Windows.Forms.ComboBox();
            this.labelAxesWidth = new System.Windows.Forms.Label();
            this.numericAxesWidth = new System.Windows.Forms.NumericUpDown();
            this.checkBoxAxesStepXAuto = new System.Windows.Forms.CheckBox();
            this.labelAxesStepX = new System.Windows.Forms.Label();
            this.numericAxesStepX = new System.Windows.Forms.NumericUpDown();
            this.labelAxesStepY = new System.Windows.Forms.Label();
            this.numericAxesStepY = new System.Windows.Forms.NumericUpDown();
            this.labelItems = new System.Windows.Forms.Label();
            this.listBoxItems = new System.Windows.Forms.ListBox();
            this.labelFilling = new System.Windows.Forms.Label();
            this.colorPickerFilling = new ColorPicker();
            this.labelBorder = new System.Windows.Forms.Label();
            this.colorPickerBorder = new ColorPicker();
            this.labelBorderWidth = new System.Windows.Forms.Label();
            this.numericBorderWidth = new System.Windows.Forms.NumericUpDown();
            this.buttonDefault = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.numericDecimalNumbers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAxesWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAxesStepX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAxesStepY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericBorderWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxDrawFilling
            // 
            this.checkBoxDrawFilling.Location = new System.Drawing.Point(12, 12);
            this.checkBoxDrawFilling.Name = "checkBoxDrawFilling";
            this.checkBoxDrawFilling.Size = new System.Drawing.Size(105, 20);
            this.checkBoxDrawFilling.TabIndex = 0;
            this.checkBoxDrawFilling.Text = "Filling";
            this.checkBoxDrawFilling.UseVisualStyleBackColor = true;
            // 
            // checkBoxDrawBorder
            // 
            this.checkBoxDrawBorder.Location = new System.Drawing.Point(120, 12);
            this.checkBoxDrawBorder.Name = "checkBoxDrawBorder";
            this.checkBoxDrawBorder.Size = new System.Drawing.Size(105, 20);
            this.checkBoxDrawBorder.TabIndex = 1;
            this.checkBoxDrawBorder.Text = "Border";
            this.checkBoxDrawBorder.UseVisualStyleBackColor = true;
            // 
            // checkBoxDrawNumbers
            // 
            this.checkBoxDrawNumbers.Location = new System.Drawing.Point(228, 12);
            this.checkBoxDrawNumbers.Name = "checkBoxDrawNumbers";
            this.checkBoxDrawNumbers.Size = new System.Drawing.Size(105, 20);
            this.checkBoxDrawNumbers.TabIndex = 2;
            this.checkBoxDrawNumbers.Text = "Numbers";
            this.checkBoxDrawNumbers.UseVisualStyleBackColor = true;
            // 
            // checkBoxDrawDescription
            // 
            this.checkBoxDrawDescription.Location = new System.Drawing.Point(336, 12);
            this.checkBoxDrawDescription.Name = "checkBoxDrawDescription";
            this.checkBoxDrawDescription.Size = new System.Drawing.Size(105, 20);
            this.checkBoxDrawDescription.TabIndex = 3;
            this.checkBoxDrawDescription.Text = "Descriptions";
            this.checkBoxDrawDescription.UseVisualStyleBackColor = true;
            // 
            // labelBackground
            // 
            this.labelBackground.Location = new System.Drawing.Point(12, 45);
            this.labelBackground.Name = "labelBackground";
            this.labelBackground.TabIndex = 4;
            this.labelBackground.Text = "Background:";
            this.labelBackground.AutoSize = true;
            // 
            // colorPickerBackground
            // 
            this.colorPickerBackground.Location = new System.Drawing.Point(130, 42);
            this.colorPickerBackground.Name = "colorPickerBackground";
            this.colorPickerBackground.Size = new System.Drawing.Size(40, 20);
            this.colorPickerBackground.TabIndex = 5;
            // 
            // labelNumbers
            // 
            this.labelNumbers.Location = new System.Drawing.Point(12, 73);
            this.labelNumbers.Name = "labelNumbers";
            this.labelNumbers.TabIndex = 6;
            this.labelNumbers.Text = "Numbers:";
            this.labelNumbers.AutoSize = true;
            // 
            // colorPickerNumbers
            // 
            this.colorPickerNumbers.Location = new System.Drawing.Point(130, 70);
            this.colorPickerNumbers.Name = "colorPickerNumbers";
            this.colorPickerNumbers.Size = new System.Drawing.Size(40, 20);
            this.colorPickerNumbers.TabIndex = 7;
            // 
            // buttonNumbersFont
            // 
            this.buttonNumbersFont.Location = new System.Drawing.Point(180, 69);
            this.buttonNumbersFont.Name = "buttonNumbersFont";
            this.buttonNumbersFont.Size = new System.Drawing.Size(170, 23);
            this.buttonNumbersFont.TabIndex = 8;
            this.buttonNumbersFont.Text = "";
            this.buttonNumbersFont.UseVisualStyleBackColor = true;
            this.buttonNumbersFont.Click += new System.EventHandler(this.buttonNumbersFont_Click);
            // 
            // labelDecimalNumbers
            // 
            this.labelDecimalNumbers.Location = new System.Drawing.Point(360, 73);
            this.labelDecimalNumbers.Name = "labelDecimalNumbers";
            this.labelDecimalNumbers.TabIndex = 9;
            this.labelDecimalNumbers.Text = "Decimals:";
            this.labelDecimalNumbers.AutoSize = true;
            // 
            // numericDecimalNumbers
            // 
            this.numericDecimalNumbers.Location = new System.Drawing.Point(430, 70);
            this.numericDecimalNumbers.Name = "numericDecimalNumbers";
            this.numericDecimalNumbers.Size = new System.Drawing.Size(60, 20);
            this.numericDecimalNumbers.TabIndex = 10;
            this.numericDecimalNumbers.DecimalPlaces = 0;
            this.numericDecimalNumbers.Increment = new decimal(1);
            this.numericDecimalNumbers.Minimum = new decimal(0);
            this.numericDecimalNumbers.Maximum = new decimal(10);
            // 
            // labelDescription
            // 
            this.labelDescription.Location = new System.Drawing.Point(12, 103);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.TabIndex = 11;
            this.labelDescription.Text = "Descriptions:";
            this.labelDescription.AutoSize = true;
            // 
            // comboDescriptionColor
            // 
            this.comboDescriptionColor.Location = new System.Drawing.Point(130, 100);
            this.comboDescriptionColor.Name = "comboDescriptionColor";
            this.comboDescriptionColor.Size = new System.Drawing.Size(110, 21);
            this.comboDescriptionColor.TabIndex = 12;
            this.comboDescriptionColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // colorPickerDescription
            // 
            this.colorPickerDescription.Location = new System.Drawing.Point(250, 100);
            this.colorPickerDescription.Name = "colorPickerDescription";
            this.colorPickerDescription.Size = new System.Drawing.Size(40, 20);
            this.colorPickerDescription.TabIndex = 13;
            // 
            // buttonDescriptionFont
            // 
            this.buttonDescriptionFont.Location = new System.Drawing.Point(300, 99);
            this.buttonDescriptionFont.Name = "buttonDescriptionFont";
            this.buttonDescriptionFont.Size = new System.Drawing.Size(190, 23);
            this.buttonDescriptionFont.TabIndex = 14;
            this.buttonDescriptionFont.Text = "";
            this.buttonDescriptionFont.UseVisualStyleBackColor = true;
            this.buttonDescriptionFont.Click += new System.EventHandler(this.buttonDescriptionFont_Click);
            // 
            // labelAxes
            // 
            this.labelAxes.Location = new System.Drawing.Point(12, 133);
            this.labelAxes.Name = "labelAxes";
            this.labelAxes.TabIndex = 15;
            this.labelAxes.Text = "Axes:";
            this.labelAxes.AutoSize = true;
            // 
            // colorPickerAxes
            // 
            this.colorPickerAxes.Location = new System.Drawing.Point(130, 130);
            this.colorPickerAxes.Name = "colorPickerAxes";
            this.colorPickerAxes.Size = new System.Drawing.Size(40, 20);
            this.colorPickerAxes.TabIndex = 16;
            // 
            // comboAxesDashStyle
            // 
            this.comboAxesDashStyle.Location = new System.Drawing.Point(180, 130);
            this.comboAxesDashStyle.Name = "comboAxesDashStyle";
            this.comboAxesDashStyle.Size = new System.Drawing.Size(100, 21);
            this.comboAxesDashStyle.TabIndex = 17;
            this.comboAxesDashStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelAxesWidth
            // 
            this.labelAxesWidth.Location = new System.Drawing.Point(290, 133);
            this.labelAxesWidth.Name = "labelAxesWidth";
            this.labelAxesWidth.TabIndex = 18;
            this.labelAxesWidth.Text = "Width:";
            this.labelAxesWidth.AutoSize = true;
            // 
            // numericAxesWidth
            // 
            this.numericAxesWidth.Location = new System.Drawing.Point(335, 130);
            this.numericAxesWidth.Name = "numericAxesWidth";
            this.numericAxesWidth.Size = new System.Drawing.Size(50, 20);
            this.numericAxesWidth.TabIndex = 19;
            this.numericAxesWidth.DecimalPlaces = 1;
            this.numericAxesWidth.Increment = new decimal(0.5);
            this.numericAxesWidth.Minimum = new decimal(0);
            this.numericAxesWidth.Maximum = new decimal(20);
            // 
            // checkBoxAxesStepXAuto
            // 
            this.checkBoxAxesStepXAuto.Location = new System.Drawing.Point(130, 160);
            this.checkBoxAxesStepXAuto.Name = "checkBoxAxesStepXAuto";
            this.checkBoxAxesStepXAuto.Size = new System.Drawing.Size(130, 20);
            this.checkBoxAxesStepXAuto.TabIndex = 20;
            this.checkBoxAxesStepXAuto.Text = "Automatic X step";
            this.checkBoxAxesStepXAuto.UseVisualStyleBackColor = true;
            // 
            // labelAxesStepX
            // 
            this.labelAxesStepX.Location = new System.Drawing.Point(265, 163);
            this.labelAxesStepX.Name = "labelAxesStepX";
            this.labelAxesStepX.TabIndex = 21;
            this.labelAxesStepX.Text = "X step:";
            this.labelAxesStepX.AutoSize = true;
            // 
            // numericAxesStepX
            // 
            this.numericAxesStepX.Location = new System.Drawing.Point(310, 160);
            this.numericAxesStepX.Name = "numericAxesStepX";
            this.numericAxesStepX.Size = new System.Drawing.Size(70, 20);
            this.numericAxesStepX.TabIndex = 22;
            this.numericAxesStepX.DecimalPlaces = 3;
            this.numericAxesStepX.Increment = new decimal(0.1);
            this.numericAxesStepX.Minimum = new decimal(0);
            this.numericAxesStepX.Maximum = new decimal(1000000);
            // 
            // labelAxesStepY
            // 
            this.labelAxesStepY.Location = new System.Drawing.Point(385, 163);
            this.labelAxesStepY.Name = "labelAxesStepY";
            this.labelAxesStepY.TabIndex = 23;
            this.labelAxesStepY.Text = "Y step:";
            this.labelAxesStepY.AutoSize = true;
            // 
            // numericAxesStepY
            // 
            this.numericAxesStepY.Location = new System.Drawing.Point(430, 160);
            this.numericAxesStepY.Name = "numericAxesStepY";
            this.numericAxesStepY.Size = new System.Drawing.Size(60, 20);
            this.numericAxesStepY.TabIndex = 24;
            this.numericAxesStepY.DecimalPlaces = 3;
            this.numericAxesStepY.Increment = new decimal(0.05);
            this.numericAxesStepY.Minimum = new decimal(0);
            this.numericAxesStepY.Maximum = new decimal(1);
            // 
            // labelItems
            // 
            this.labelItems.Location = new System.Drawing.Point(12, 195);
            this.labelItems.Name = "labelItems";
            this.labelItems.TabIndex = 25;
            this.labelItems.Text = "Item styles:";
            this.labelItems.AutoSize = true;
            // 
            // listBoxItems
            // 
            this.listBoxItems.Location = new System.Drawing.Point(130, 195);
            this.listBoxItems.Name = "listBoxItems";
            this.listBoxItems.Size = new System.Drawing.Size(200, 108);
            this.listBoxItems.TabIndex = 26;
            this.listBoxItems.SelectedIndexChanged += new System.EventHandler(this.listBoxItems_SelectedIndexChanged);
            // 
            // labelFilling
            // 
            this.labelFilling.Location = new System.Drawing.Point(340, 198);
            this.labelFilling.Name = "labelFilling";
            this.labelFilling.TabIndex = 27;
            this.labelFilling.Text = "Filling:";
            this.labelFilling.AutoSize = true;
            // 
            // colorPickerFilling
            // 
            this.colorPickerFilling.Location = new System.Drawing.Point(400, 195);
            this.colorPickerFilling.Name = "colorPickerFilling";
            this.colorPickerFilling.Size = new System.Drawing.Size(40, 20);
            this.colorPickerFilling.TabIndex = 28;
            // 
            // labelBorder
            // 
            this.labelBorder.Location = new System.Drawing.Point(340, 228);
            this.labelBorder.Name = "labelBorder";
            this.labelBorder.TabIndex = 29;
            this.labelBorder.Text = "Border:";
            this.labelBorder.AutoSize = true;
            // 
            // colorPickerBorder
            // 
            this.colorPickerBorder.Location = new System.Drawing.Point(400, 225);
            this.colorPickerBorder.Name = "colorPickerBorder";
            this.colorPickerBorder.Size = new System.Drawing.Size(40, 20);
            this.colorPickerBorder.TabIndex = 30;
            // 
            // labelBorderWidth
            // 
            this.labelBorderWidth.Location = new System.Drawing.Point(340, 258);
            this.labelBorderWidth.Name = "labelBorderWidth";
            this.labelBorderWidth.TabIndex = 31;
            this.labelBorderWidth.Text = "Width:";
            this.labelBorderWidth.AutoSize = true;
            // 
            // numericBorderWidth
            // 
            this.numericBorderWidth.Location = new System.Drawing.Point(400, 255);
            this.numericBorderWidth.Name = "numericBorderWidth";
            this.numericBorderWidth.Size = new System.Drawing.Size(50, 20);
            this.numericBorderWidth.TabIndex = 32;
            this.numericBorderWidth.DecimalPlaces = 1;
            this.numericBorderWidth.Increment = new decimal(0.5);
            this.numericBorderWidth.Minimum = new decimal(0);
            this.numericBorderWidth.Maximum = new decimal(20);
            // 
            // buttonDefault
            // 
            this.buttonDefault.Location = new System.Drawing.Point(12, 320);
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.Size = new System.Drawing.Size(100, 23);
            this.buttonDefault.TabIndex = 33;
            this.buttonDefault.Text = "Default";
            this.buttonDefault.UseVisualStyleBackColor = true;
            this.buttonDefault.Enabled = false;
            this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(334, 320);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 34;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(415, 320);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 35;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "FuzzyStyle";
            this.saveFileDialog1.Filter = "Fuzzy panel style (*.FuzzyStyle)|*.FuzzyStyle";
            // 
            // StyleEditor
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(502, 355);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonDefault);
            this.Controls.Add(this.numericBorderWidth);
            this.Controls.Add(this.labelBorderWidth);
            this.Controls.Add(this.colorPickerBorder);
            this.Controls.Add(this.labelBorder);
            this.Controls.Add(this.colorPickerFilling);
            this.Controls.Add(this.labelFilling);
            this.Controls.Add(this.listBoxItems);
            this.Controls.Add(this.labelItems);
            this.Controls.Add(this.numericAxesStepY);
            this.Controls.Add(this.labelAxesStepY);
            this.Controls.Add(this.numericAxesStepX);
            this.Controls.Add(this.labelAxesStepX);
            this.Controls.Add(this.checkBoxAxesStepXAuto);
            this.Controls.Add(this.numericAxesWidth);
            this.Controls.Add(this.labelAxesWidth);
            this.Controls.Add(this.comboAxesDashStyle);
            this.Controls.Add(this.colorPickerAxes);
            this.Controls.Add(this.labelAxes);
            this.Controls.Add(this.buttonDescriptionFont);
            this.Controls.Add(this.colorPickerDescription);
            this.Controls.Add(this.comboDescriptionColor);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.numericDecimalNumbers);
            this.Controls.Add(this.labelDecimalNumbers);
            this.Controls.Add(this.buttonNumbersFont);
            this.Controls.Add(this.colorPickerNumbers);
            this.Controls.Add(this.labelNumbers);
            this.Controls.Add(this.colorPickerBackground);
            this.Controls.Add(this.labelBackground);
            this.Controls.Add(this.checkBoxDrawDescription);
            this.Controls.Add(this.checkBoxDrawNumbers);
            this.Controls.Add(this.checkBoxDrawBorder);
            this.Controls.Add(this.checkBoxDrawFilling);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StyleEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Style";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StyleEditor_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericDecimalNumbers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAxesWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAxesStepX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericAxesStepY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericBorderWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox checkBoxDrawFilling;
        private System.Windows.Forms.CheckBox checkBoxDrawBorder;
        private System.Windows.Forms.CheckBox checkBoxDrawNumbers;
        private System.Windows.Forms.CheckBox checkBoxDrawDescription;
        private System.Windows.Forms.Label labelBackground;
        private ColorPicker colorPickerBackground;
        private System.Windows.Forms.Label labelNumbers;
        private ColorPicker colorPickerNumbers;
        private System.Windows.Forms.Button buttonNumbersFont;
        private System.Windows.Forms.Label labelDecimalNumbers;
        private System.Windows.Forms.NumericUpDown numericDecimalNumbers;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.ComboBox comboDescriptionColor;
        private ColorPicker colorPickerDescription;
        private System.Windows.Forms.Button buttonDescriptionFont;
        private System.Windows.Forms.Label labelAxes;
        private ColorPicker colorPickerAxes;
        private System.Windows.Forms.ComboBox comboAxesDashStyle;
        private System.Windows.Forms.Label labelAxesWidth;
        private System.Windows.Forms.NumericUpDown numericAxesWidth;
        private System.Windows.Forms.CheckBox checkBoxAxesStepXAuto;
        private System.Windows.Forms.Label labelAxesStepX;
        private System.Windows.Forms.NumericUpDown numericAxesStepX;
        private System.Windows.Forms.Label labelAxesStepY;
        private System.Windows.Forms.NumericUpDown numericAxesStepY;
        private System.Windows.Forms.Label labelItems;
        private System.Windows.Forms.ListBox listBoxItems;
        private System.Windows.Forms.Label labelFilling;
        private ColorPicker colorPickerFilling;
        private System.Windows.Forms.Label labelBorder;
        private ColorPicker colorPickerBorder;
        private System.Windows.Forms.Label labelBorderWidth;
        private System.Windows.Forms.NumericUpDown numericBorderWidth;
        private System.Windows.Forms.Button buttonDefault;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
