namespace FuzzyComponents
{
    partial class GoalTreeEditor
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GoalTreeEditor));
            this._TreeView = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changetypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.collapseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_add = new System.Windows.Forms.Button();
            this.btn_changeType = new System.Windows.Forms.Button();
            this.btn_rename = new System.Windows.Forms.Button();
            this.btn_del = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _TreeView
            // 
            this._TreeView.AllowDrop = true;
            resources.ApplyResources(this._TreeView, "_TreeView");
            this._TreeView.ContextMenuStrip = this.contextMenuStrip1;
            this._TreeView.HideSelection = false;
            this._TreeView.LabelEdit = true;
            this._TreeView.Name = "_TreeView";
            this._TreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this._TreeView_AfterLabelEdit);
            this._TreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this._TreeView_DragDrop);
            this._TreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this._TreeView_AfterSelect);
            this._TreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this._TreeView_NodeMouseClick);
            this._TreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this._TreeView_KeyDown);
            this._TreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this._TreeView_ItemDrag);
            this._TreeView.DragOver += new System.Windows.Forms.DragEventHandler(this._TreeView_DragOver);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.dellToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.changetypeToolStripMenuItem,
            this.toolStripMenuItem1,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripMenuItem2,
            this.collapseToolStripMenuItem,
            this.expandToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Image = global::FuzzyComponents.Properties.Resources.add1;
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            resources.ApplyResources(this.addToolStripMenuItem, "addToolStripMenuItem");
            this.addToolStripMenuItem.Click += new System.EventHandler(this.AddNode);
            // 
            // dellToolStripMenuItem
            // 
            this.dellToolStripMenuItem.Image = global::FuzzyComponents.Properties.Resources.DeleteHS;
            this.dellToolStripMenuItem.Name = "dellToolStripMenuItem";
            resources.ApplyResources(this.dellToolStripMenuItem, "dellToolStripMenuItem");
            this.dellToolStripMenuItem.Click += new System.EventHandler(this.DeleteNode);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Image = global::FuzzyComponents.Properties.Resources.rename1;
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            resources.ApplyResources(this.renameToolStripMenuItem, "renameToolStripMenuItem");
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.RenameNode);
            // 
            // changetypeToolStripMenuItem
            // 
            this.changetypeToolStripMenuItem.Image = global::FuzzyComponents.Properties.Resources.PropertiesHS1;
            this.changetypeToolStripMenuItem.Name = "changetypeToolStripMenuItem";
            resources.ApplyResources(this.changetypeToolStripMenuItem, "changetypeToolStripMenuItem");
            this.changetypeToolStripMenuItem.Click += new System.EventHandler(this.ChangeNodeType);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Image = global::FuzzyComponents.Properties.Resources.CutHS;
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            resources.ApplyResources(this.cutToolStripMenuItem, "cutToolStripMenuItem");
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.CutNode);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = global::FuzzyComponents.Properties.Resources.CopyHS;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.CopyNode);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Image = global::FuzzyComponents.Properties.Resources.PasteHS;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.PasteNode);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // collapseToolStripMenuItem
            // 
            this.collapseToolStripMenuItem.Name = "collapseToolStripMenuItem";
            resources.ApplyResources(this.collapseToolStripMenuItem, "collapseToolStripMenuItem");
            this.collapseToolStripMenuItem.Click += new System.EventHandler(this.collapseToolStripMenuItem_Click);
            // 
            // expandToolStripMenuItem
            // 
            this.expandToolStripMenuItem.Name = "expandToolStripMenuItem";
            resources.ApplyResources(this.expandToolStripMenuItem, "expandToolStripMenuItem");
            this.expandToolStripMenuItem.Click += new System.EventHandler(this.expandToolStripMenuItem_Click);
            // 
            // btn_add
            // 
            resources.ApplyResources(this.btn_add, "btn_add");
            this.btn_add.ForeColor = System.Drawing.Color.Green;
            this.btn_add.Image = global::FuzzyComponents.Properties.Resources.add1;
            this.btn_add.Name = "btn_add";
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.AddNode);
            // 
            // btn_changeType
            // 
            resources.ApplyResources(this.btn_changeType, "btn_changeType");
            this.btn_changeType.ForeColor = System.Drawing.Color.Orange;
            this.btn_changeType.Image = global::FuzzyComponents.Properties.Resources.PropertiesHS1;
            this.btn_changeType.Name = "btn_changeType";
            this.btn_changeType.UseVisualStyleBackColor = true;
            this.btn_changeType.Click += new System.EventHandler(this.ChangeNodeType);
            // 
            // btn_rename
            // 
            resources.ApplyResources(this.btn_rename, "btn_rename");
            this.btn_rename.ForeColor = System.Drawing.Color.Blue;
            this.btn_rename.Image = global::FuzzyComponents.Properties.Resources.rename1;
            this.btn_rename.Name = "btn_rename";
            this.btn_rename.UseVisualStyleBackColor = true;
            this.btn_rename.Click += new System.EventHandler(this.RenameNode);
            // 
            // btn_del
            // 
            resources.ApplyResources(this.btn_del, "btn_del");
            this.btn_del.ForeColor = System.Drawing.Color.Red;
            this.btn_del.Image = global::FuzzyComponents.Properties.Resources.DeleteHS;
            this.btn_del.Name = "btn_del";
            this.btn_del.UseVisualStyleBackColor = true;
            this.btn_del.Click += new System.EventHandler(this.DeleteNode);
            // 
            // GoalTreeEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this._TreeView);
            this.Controls.Add(this.btn_changeType);
            this.Controls.Add(this.btn_rename);
            this.Controls.Add(this.btn_del);
            this.MinimumSize = new System.Drawing.Size(140, 100);
            this.Name = "GoalTreeEditor";
            this.Load += new System.EventHandler(this.GoalTreeEditor_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.TreeView _TreeView;
        public System.Windows.Forms.Button btn_add;
        public System.Windows.Forms.Button btn_del;
        public System.Windows.Forms.Button btn_rename;
        public System.Windows.Forms.Button btn_changeType;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dellToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changetypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem collapseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expandToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
    }
}
