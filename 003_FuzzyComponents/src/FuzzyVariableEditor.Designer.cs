namespace FuzzyComponents
{
    partial class FuzzyVariableEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FuzzyVariableEditor));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.newScaleToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pasteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.undoToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.editUniverseToolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.addValueToolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.deleteToolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.upToolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.downToolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.panelValues = new System.Windows.Forms.Panel();
            this.labelValueName = new System.Windows.Forms.Label();
            this.labelValueFuzzyNumber = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.newScaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.editUniverseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.copyScaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteScaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.upToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.membershipFunctionDropDown1 = new FuzzyComponents.MembershipFunctionDropDown();
            this.fuzzyPanelValues = new FuzzyComponents.FuzzyPanel();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            resources.ApplyResources(this.toolStripContainer1.BottomToolStripPanel, "toolStripContainer1.BottomToolStripPanel");
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            // 
            // toolStripContainer1.LeftToolStripPanel
            // 
            resources.ApplyResources(this.toolStripContainer1.LeftToolStripPanel, "toolStripContainer1.LeftToolStripPanel");
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Name = "toolStripContainer1";
            // 
            // toolStripContainer1.RightToolStripPanel
            // 
            resources.ApplyResources(this.toolStripContainer1.RightToolStripPanel, "toolStripContainer1.RightToolStripPanel");
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            resources.ApplyResources(this.toolStripContainer1.TopToolStripPanel, "toolStripContainer1.TopToolStripPanel");
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newScaleToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.toolStripSeparator3,
            this.copyToolStripButton,
            this.pasteToolStripButton,
            this.toolStripSeparator6,
            this.undoToolStripButton,
            this.toolStripSeparator5,
            this.editUniverseToolStripButton1,
            this.toolStripSeparator4,
            this.addValueToolStripButton1,
            this.deleteToolStripButton2,
            this.upToolStripButton3,
            this.downToolStripButton4});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Name = "toolStrip1";
            // 
            // newScaleToolStripButton
            // 
            resources.ApplyResources(this.newScaleToolStripButton, "newScaleToolStripButton");
            this.newScaleToolStripButton.Image = global::FuzzyComponents.Properties.Resources.NewDocumentHS;
            this.newScaleToolStripButton.Name = "newScaleToolStripButton";
            this.newScaleToolStripButton.Click += new System.EventHandler(this.NewScaleDialog);
            // 
            // openToolStripButton
            // 
            resources.ApplyResources(this.openToolStripButton, "openToolStripButton");
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openToolStripButton.Image = global::FuzzyComponents.Properties.Resources.openHS;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Click += new System.EventHandler(this.OpenScale);
            // 
            // saveToolStripButton
            // 
            resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Image = global::FuzzyComponents.Properties.Resources.saveHS;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Click += new System.EventHandler(this.SaveScale);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // copyToolStripButton
            // 
            resources.ApplyResources(this.copyToolStripButton, "copyToolStripButton");
            this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copyToolStripButton.Image = global::FuzzyComponents.Properties.Resources.CopyHS;
            this.copyToolStripButton.Name = "copyToolStripButton";
            this.copyToolStripButton.Click += new System.EventHandler(this.CopyScale);
            // 
            // pasteToolStripButton
            // 
            resources.ApplyResources(this.pasteToolStripButton, "pasteToolStripButton");
            this.pasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pasteToolStripButton.Image = global::FuzzyComponents.Properties.Resources.PasteHS;
            this.pasteToolStripButton.Name = "pasteToolStripButton";
            this.pasteToolStripButton.Click += new System.EventHandler(this.PasteScale);
            // 
            // toolStripSeparator6
            // 
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // undoToolStripButton
            // 
            resources.ApplyResources(this.undoToolStripButton, "undoToolStripButton");
            this.undoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.undoToolStripButton.Image = global::FuzzyComponents.Properties.Resources.Edit_UndoHS;
            this.undoToolStripButton.Name = "undoToolStripButton";
            this.undoToolStripButton.Click += new System.EventHandler(this.Undo);
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // editUniverseToolStripButton1
            // 
            resources.ApplyResources(this.editUniverseToolStripButton1, "editUniverseToolStripButton1");
            this.editUniverseToolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editUniverseToolStripButton1.Image = global::FuzzyComponents.Properties.Resources.PropertiesHS1;
            this.editUniverseToolStripButton1.Name = "editUniverseToolStripButton1";
            this.editUniverseToolStripButton1.Click += new System.EventHandler(this.EditScaleUniverse);
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // addValueToolStripButton1
            // 
            resources.ApplyResources(this.addValueToolStripButton1, "addValueToolStripButton1");
            this.addValueToolStripButton1.Image = global::FuzzyComponents.Properties.Resources.add1;
            this.addValueToolStripButton1.Name = "addValueToolStripButton1";
            this.addValueToolStripButton1.Click += new System.EventHandler(this.AddValue);
            // 
            // deleteToolStripButton2
            // 
            resources.ApplyResources(this.deleteToolStripButton2, "deleteToolStripButton2");
            this.deleteToolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteToolStripButton2.Image = global::FuzzyComponents.Properties.Resources.DeleteHS;
            this.deleteToolStripButton2.Name = "deleteToolStripButton2";
            this.deleteToolStripButton2.Click += new System.EventHandler(this.DeleteValue);
            // 
            // upToolStripButton3
            // 
            resources.ApplyResources(this.upToolStripButton3, "upToolStripButton3");
            this.upToolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.upToolStripButton3.Image = global::FuzzyComponents.Properties.Resources.move_up;
            this.upToolStripButton3.Name = "upToolStripButton3";
            this.upToolStripButton3.Click += new System.EventHandler(this.MoveValueUp);
            // 
            // downToolStripButton4
            // 
            resources.ApplyResources(this.downToolStripButton4, "downToolStripButton4");
            this.downToolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.downToolStripButton4.Image = global::FuzzyComponents.Properties.Resources.move_down;
            this.downToolStripButton4.Name = "downToolStripButton4";
            this.downToolStripButton4.Click += new System.EventHandler(this.MoveValueDown);
            // 
            // panelValues
            // 
            resources.ApplyResources(this.panelValues, "panelValues");
            this.panelValues.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelValues.Name = "panelValues";
            // 
            // labelValueName
            // 
            resources.ApplyResources(this.labelValueName, "labelValueName");
            this.labelValueName.Name = "labelValueName";
            // 
            // labelValueFuzzyNumber
            // 
            resources.ApplyResources(this.labelValueFuzzyNumber, "labelValueFuzzyNumber");
            this.labelValueFuzzyNumber.Name = "labelValueFuzzyNumber";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "FuzzyScale";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "FuzzyScale";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem1,
            this.editToolStripMenuItem,
            this.scaleToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // fileToolStripMenuItem1
            // 
            resources.ApplyResources(this.fileToolStripMenuItem1, "fileToolStripMenuItem1");
            this.fileToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newScaleToolStripMenuItem,
            this.openToolStripMenuItem1,
            this.saveToolStripMenuItem1,
            this.toolStripSeparator1,
            this.editUniverseToolStripMenuItem,
            this.toolStripMenuItem1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem1.Name = "fileToolStripMenuItem1";
            // 
            // newScaleToolStripMenuItem
            // 
            resources.ApplyResources(this.newScaleToolStripMenuItem, "newScaleToolStripMenuItem");
            this.newScaleToolStripMenuItem.Image = global::FuzzyComponents.Properties.Resources.NewDocumentHS;
            this.newScaleToolStripMenuItem.Name = "newScaleToolStripMenuItem";
            this.newScaleToolStripMenuItem.Click += new System.EventHandler(this.NewScaleDialog);
            // 
            // openToolStripMenuItem1
            // 
            resources.ApplyResources(this.openToolStripMenuItem1, "openToolStripMenuItem1");
            this.openToolStripMenuItem1.Name = "openToolStripMenuItem1";
            this.openToolStripMenuItem1.Click += new System.EventHandler(this.OpenScale);
            // 
            // saveToolStripMenuItem1
            // 
            resources.ApplyResources(this.saveToolStripMenuItem1, "saveToolStripMenuItem1");
            this.saveToolStripMenuItem1.Name = "saveToolStripMenuItem1";
            this.saveToolStripMenuItem1.Click += new System.EventHandler(this.SaveScale);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // editUniverseToolStripMenuItem
            // 
            resources.ApplyResources(this.editUniverseToolStripMenuItem, "editUniverseToolStripMenuItem");
            this.editUniverseToolStripMenuItem.Image = global::FuzzyComponents.Properties.Resources.PropertiesHS1;
            this.editUniverseToolStripMenuItem.Name = "editUniverseToolStripMenuItem";
            this.editUniverseToolStripMenuItem.Click += new System.EventHandler(this.EditScaleUniverse);
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // exitToolStripMenuItem
            // 
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.toolStripMenuItem2,
            this.copyScaleToolStripMenuItem,
            this.pasteScaleToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.DropDownOpening += new System.EventHandler(this.EditMenuOpening);
            // 
            // undoToolStripMenuItem
            // 
            resources.ApplyResources(this.undoToolStripMenuItem, "undoToolStripMenuItem");
            this.undoToolStripMenuItem.Image = global::FuzzyComponents.Properties.Resources.Edit_UndoHS;
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.Undo);
            // 
            // toolStripMenuItem2
            // 
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // copyScaleToolStripMenuItem
            // 
            resources.ApplyResources(this.copyScaleToolStripMenuItem, "copyScaleToolStripMenuItem");
            this.copyScaleToolStripMenuItem.Image = global::FuzzyComponents.Properties.Resources.CopyHS;
            this.copyScaleToolStripMenuItem.Name = "copyScaleToolStripMenuItem";
            this.copyScaleToolStripMenuItem.Click += new System.EventHandler(this.CopyScale);
            // 
            // pasteScaleToolStripMenuItem
            // 
            resources.ApplyResources(this.pasteScaleToolStripMenuItem, "pasteScaleToolStripMenuItem");
            this.pasteScaleToolStripMenuItem.Image = global::FuzzyComponents.Properties.Resources.PasteHS;
            this.pasteScaleToolStripMenuItem.Name = "pasteScaleToolStripMenuItem";
            this.pasteScaleToolStripMenuItem.Click += new System.EventHandler(this.PasteScale);
            // 
            // scaleToolStripMenuItem
            // 
            resources.ApplyResources(this.scaleToolStripMenuItem, "scaleToolStripMenuItem");
            this.scaleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addValueToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator2,
            this.upToolStripMenuItem,
            this.downToolStripMenuItem});
            this.scaleToolStripMenuItem.Name = "scaleToolStripMenuItem";
            // 
            // addValueToolStripMenuItem
            // 
            resources.ApplyResources(this.addValueToolStripMenuItem, "addValueToolStripMenuItem");
            this.addValueToolStripMenuItem.Image = global::FuzzyComponents.Properties.Resources.add1;
            this.addValueToolStripMenuItem.Name = "addValueToolStripMenuItem";
            this.addValueToolStripMenuItem.Click += new System.EventHandler(this.AddValue);
            // 
            // deleteToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Image = global::FuzzyComponents.Properties.Resources.DeleteHS;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.DeleteValue);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // upToolStripMenuItem
            // 
            resources.ApplyResources(this.upToolStripMenuItem, "upToolStripMenuItem");
            this.upToolStripMenuItem.Image = global::FuzzyComponents.Properties.Resources.move_up;
            this.upToolStripMenuItem.Name = "upToolStripMenuItem";
            this.upToolStripMenuItem.Click += new System.EventHandler(this.MoveValueUp);
            // 
            // downToolStripMenuItem
            // 
            resources.ApplyResources(this.downToolStripMenuItem, "downToolStripMenuItem");
            this.downToolStripMenuItem.Image = global::FuzzyComponents.Properties.Resources.move_down;
            this.downToolStripMenuItem.Name = "downToolStripMenuItem";
            this.downToolStripMenuItem.Click += new System.EventHandler(this.MoveValueDown);
            // 
            // membershipFunctionDropDown1
            // 
            resources.ApplyResources(this.membershipFunctionDropDown1, "membershipFunctionDropDown1");
            this.membershipFunctionDropDown1.MembershipFunction = FuzzyMath.MembershipFunctionType.Linear;
            this.membershipFunctionDropDown1.Name = "membershipFunctionDropDown1";
            this.membershipFunctionDropDown1.ReadOnly = false;
            this.membershipFunctionDropDown1.ShowSelection = false;
            this.membershipFunctionDropDown1.MembershipFunctionChanged += new System.EventHandler(this.ChangeMembershipFunction);
            // 
            // fuzzyPanelValues
            // 
            resources.ApplyResources(this.fuzzyPanelValues, "fuzzyPanelValues");
            this.fuzzyPanelValues.AllowPointHighlighting = false;
            this.fuzzyPanelValues.AllowToolTip = true;
            this.fuzzyPanelValues.BorderColor = System.Drawing.Color.Red;
            this.fuzzyPanelValues.BorderSize = 3F;
            this.fuzzyPanelValues.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fuzzyPanelValues.DecimalNumbers = 2;
            this.fuzzyPanelValues.DefaultColor = System.Drawing.Color.Transparent;
            this.fuzzyPanelValues.DrawFilled = false;
            this.fuzzyPanelValues.DrawNumbers = true;
            this.fuzzyPanelValues.Name = "fuzzyPanelValues";
            this.fuzzyPanelValues.NumbersColor = System.Drawing.Color.Black;
            this.fuzzyPanelValues.NumbersFont = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fuzzyPanelValues.PaddingBottom = 20;
            this.fuzzyPanelValues.PaddingLeft = 43;
            this.fuzzyPanelValues.PaddingRight = 30;
            this.fuzzyPanelValues.PaddingTop = 20;
            this.fuzzyPanelValues.StyleEdited += new System.EventHandler(this.StyleWasEdited);
            // 
            // FuzzyVariableEditor
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.membershipFunctionDropDown1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelValueFuzzyNumber);
            this.Controls.Add(this.labelValueName);
            this.Controls.Add(this.fuzzyPanelValues);
            this.Controls.Add(this.panelValues);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FuzzyVariableEditor";
            this.ShowIcon = false;
            this.Activated += new System.EventHandler(this.FuzzyVariableEditor_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FuzzyVariableEditor_FormClosing);
            this.Load += new System.EventHandler(this.FuzzyVariableEditor_Load);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        private System.Windows.Forms.Panel panelValues;
        private FuzzyPanel fuzzyPanelValues;
        private System.Windows.Forms.Label labelValueName;
        private System.Windows.Forms.Label labelValueFuzzyNumber;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addValueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem upToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downToolStripMenuItem;
        private MembershipFunctionDropDown membershipFunctionDropDown1;
        private System.Windows.Forms.ToolStripMenuItem editUniverseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyScaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteScaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newScaleToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton newScaleToolStripButton;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton copyToolStripButton;
        private System.Windows.Forms.ToolStripButton pasteToolStripButton;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton addValueToolStripButton1;
        private System.Windows.Forms.ToolStripButton deleteToolStripButton2;
        private System.Windows.Forms.ToolStripButton upToolStripButton3;
        private System.Windows.Forms.ToolStripButton downToolStripButton4;
        private System.Windows.Forms.ToolStripButton editUniverseToolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripButton undoToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    }
}
