namespace FuzzyComponents
{
    partial class AlternativesListEditor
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlternativesListEditor));
            this.listBoxAlternatives = new System.Windows.Forms.ListBox();
            this.contextMenuStripAlternatives = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showEvaluationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonSortByValue = new System.Windows.Forms.Button();
            this.buttonSortByName = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.contextMenuStripAlternatives.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxAlternatives
            // 
            this.listBoxAlternatives.AllowDrop = true;
            resources.ApplyResources(this.listBoxAlternatives, "listBoxAlternatives");
            this.listBoxAlternatives.ContextMenuStrip = this.contextMenuStripAlternatives;
            this.listBoxAlternatives.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxAlternatives.FormattingEnabled = true;
            this.listBoxAlternatives.Name = "listBoxAlternatives";
            this.listBoxAlternatives.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxAlternatives.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listBoxAlternatives_MouseUp);
            this.listBoxAlternatives.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawAlternativesListItem);
            this.listBoxAlternatives.DragOver += new System.Windows.Forms.DragEventHandler(this.listBoxAlternatives_DragOver);
            this.listBoxAlternatives.DragDrop += new System.Windows.Forms.DragEventHandler(this.listBoxAlternatives_DragDrop);
            this.listBoxAlternatives.MouseEnter += new System.EventHandler(this.listBoxAlternatives_MouseEnter);
            this.listBoxAlternatives.DoubleClick += new System.EventHandler(this.EditAlternative);
            this.listBoxAlternatives.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBoxAlternatives_MouseMove);
            this.listBoxAlternatives.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxAlternatives_MouseDown);
            this.listBoxAlternatives.DragEnter += new System.Windows.Forms.DragEventHandler(this.listBoxAlternatives_DragEnter);
            this.listBoxAlternatives.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxAlternatives_KeyDown);
            // 
            // contextMenuStripAlternatives
            // 
            this.contextMenuStripAlternatives.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem,
            this.showEvaluationToolStripMenuItem,
            this.toolStripMenuItem10,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripMenuItem11,
            this.deleteToolStripMenuItem1});
            this.contextMenuStripAlternatives.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStripAlternatives, "contextMenuStripAlternatives");
            this.contextMenuStripAlternatives.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripAlternatives_Opening);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Image = global::FuzzyComponents.Properties.Resources.EditInformationHS;
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            this.editToolStripMenuItem.Click += new System.EventHandler(this.EditAlternative);
            // 
            // showEvaluationToolStripMenuItem
            // 
            this.showEvaluationToolStripMenuItem.Name = "showEvaluationToolStripMenuItem";
            resources.ApplyResources(this.showEvaluationToolStripMenuItem, "showEvaluationToolStripMenuItem");
            this.showEvaluationToolStripMenuItem.Click += new System.EventHandler(this.ShowAlternativeEvaluation);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            resources.ApplyResources(this.toolStripMenuItem10, "toolStripMenuItem10");
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Image = global::FuzzyComponents.Properties.Resources.CutHS;
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            resources.ApplyResources(this.cutToolStripMenuItem, "cutToolStripMenuItem");
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.CutAlternative);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = global::FuzzyComponents.Properties.Resources.CopyHS;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.CopyAlternative);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Image = global::FuzzyComponents.Properties.Resources.PasteHS;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.PasteAlternative);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            resources.ApplyResources(this.toolStripMenuItem11, "toolStripMenuItem11");
            // 
            // deleteToolStripMenuItem1
            // 
            this.deleteToolStripMenuItem1.Image = global::FuzzyComponents.Properties.Resources.DeleteHS;
            this.deleteToolStripMenuItem1.Name = "deleteToolStripMenuItem1";
            resources.ApplyResources(this.deleteToolStripMenuItem1, "deleteToolStripMenuItem1");
            this.deleteToolStripMenuItem1.Click += new System.EventHandler(this.DeleteAlternative);
            // 
            // buttonSortByValue
            // 
            this.buttonSortByValue.Image = global::FuzzyComponents.Properties.Resources.Sort_value;
            resources.ApplyResources(this.buttonSortByValue, "buttonSortByValue");
            this.buttonSortByValue.Name = "buttonSortByValue";
            this.buttonSortByValue.UseVisualStyleBackColor = true;
            this.buttonSortByValue.Click += new System.EventHandler(this.SortAlternativesByValue);
            // 
            // buttonSortByName
            // 
            this.buttonSortByName.Image = global::FuzzyComponents.Properties.Resources.Sort_a;
            resources.ApplyResources(this.buttonSortByName, "buttonSortByName");
            this.buttonSortByName.Name = "buttonSortByName";
            this.buttonSortByName.UseVisualStyleBackColor = true;
            this.buttonSortByName.Click += new System.EventHandler(this.SortAlternativesByName);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Image = global::FuzzyComponents.Properties.Resources.DeleteHS;
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.DeleteAlternative);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Image = global::FuzzyComponents.Properties.Resources.EditInformationHS;
            resources.ApplyResources(this.buttonEdit, "buttonEdit");
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.EditAlternative);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Image = global::FuzzyComponents.Properties.Resources.add1;
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.AddAlternative);
            // 
            // AlternativesListEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBoxAlternatives);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonSortByName);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonSortByValue);
            this.Name = "AlternativesListEditor";
            this.Load += new System.EventHandler(this.AlternativesListEditor_Load);
            this.Resize += new System.EventHandler(this.AlternativesListEditor_Resize);
            this.contextMenuStripAlternatives.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button buttonSortByValue;
        private System.Windows.Forms.Button buttonSortByName;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.ListBox listBoxAlternatives;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAlternatives;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showEvaluationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem1;
    }
}
