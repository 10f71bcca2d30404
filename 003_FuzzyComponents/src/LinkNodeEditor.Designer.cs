namespace FuzzyComponents
{
    partial class LinkNodeEditor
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

        private void InitializeComponent()
        {
            this.labelLinkedNode = new System.Windows.Forms.Label();
            this.comboBoxLinkedNode = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // labelLinkedNode
            // 
            this.labelLinkedNode.AutoSize = true;
            this.labelLinkedNode.Location = new System.Drawing.Point(8, 12);
            this.labelLinkedNode.Name = "labelLinkedNode";
            this.labelLinkedNode.TabIndex = 0;
            this.labelLinkedNode.Text = "Linked criterion:";
            // 
            // comboBoxLinkedNode
            // 
            this.comboBoxLinkedNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLinkedNode.Location = new System.Drawing.Point(8, 32);
            this.comboBoxLinkedNode.Name = "comboBoxLinkedNode";
            this.comboBoxLinkedNode.Size = new System.Drawing.Size(250, 21);
            this.comboBoxLinkedNode.TabIndex = 1;
            this.comboBoxLinkedNode.SelectedIndexChanged += new System.EventHandler(this.comboBoxLinkedNode_SelectedIndexChanged);
            // 
            // LinkNodeEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxLinkedNode);
            this.Controls.Add(this.labelLinkedNode);
            this.Name = "LinkNodeEditor";
            this.Size = new System.Drawing.Size(400, 200);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelLinkedNode;
        private System.Windows.Forms.ComboBox comboBoxLinkedNode;
    }
}
