using System;

namespace FuzzyComponents
{
    partial class WeightedOWAEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public event System.EventHandler FixedWeightsChanged;

        public event System.EventHandler OrderWeightsChanged;

        public event System.EventHandler WeightsChanged;

        public event System.EventHandler StyleEdited;

        public FuzzyMath.WeightedOWANode EditedNode;

        public FuzzyPanelStyles ValuesPanelStyle
        {
            get
            {
                return fuzzyPanelValues.Style;
            }
            set
            {
                fuzzyPanelValues.Style = value;
                crispWeightsEditorFixed.FuzzyPanelStyles = ValuesPanelStyle;
                crispWeightsEditorOrder.FuzzyPanelStyles = ValuesPanelStyle;
            }
        }

        public static FuzzyPanelStyles DefaultValuesStyle
        {
            get
            {
                FuzzyPanelStyles style = FuzzyPanelStyles.DefaultStyle(false);
                style.DrawDescription = false;
                return style;
            }
        }

        public void ResetStyle()
        {
            ValuesPanelStyle = DefaultValuesStyle;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public WeightedOWAEditor()
        {
            InitializeComponent();
            fuzzyPanelValues.DefaultStyle = DefaultValuesStyle;
            fuzzyPanelValues.StyleEdited += new EventHandler(FuzzyPanelStyleEdited);
        }

        private void FuzzyPanelStyleEdited(object sender, EventArgs e)
        {
            crispWeightsEditorFixed.FuzzyPanelStyles = ValuesPanelStyle;
            crispWeightsEditorOrder.FuzzyPanelStyles = ValuesPanelStyle;
            ReloadNode();

            if (StyleEdited != null)
            {
                StyleEdited(this, EventArgs.Empty);
            }
        }

        public void RedrawValuesGraph()
        {
            fuzzyPanelValues.Clear();
            for (int i = 0; i < EditedNode.ChildNodes.Count; i++)
            {
                fuzzyPanelValues.AddObject(EditedNode.ChildNodes[i].GetValue(),
                    EditedNode.ChildNodes[i].Name);
            }
        }

        private void WeightedOWAEditor_Load(object sender, EventArgs e)
        {
            ResetStyle();
        }

        public void LoadWeightedOWANode(FuzzyMath.WeightedOWANode Node)
        {
            EditedNode = Node;
            crispWeightsEditorFixed.FuzzyPanelStyles = ValuesPanelStyle;
            crispWeightsEditorFixed.DefaultName = EditedNode.Name;
            crispWeightsEditorFixed.WeightNames = EditedNode.GetListOfChildrenNames();
            crispWeightsEditorFixed.LoadWeights(Node.FixedWeights);

            crispWeightsEditorOrder.FuzzyPanelStyles = ValuesPanelStyle;
            crispWeightsEditorOrder.DefaultName = EditedNode.Name;
            crispWeightsEditorOrder.WeightNames = OWANodeEditor.GetOWAWeightsLabels(EditedNode.ChildNodes.Count);
            crispWeightsEditorOrder.LoadWeights(Node.OrderWeights);

            SetErrorIcons();

            RedrawValuesGraph();
        }

        public void ReloadNode()
        {
            LoadWeightedOWANode(EditedNode);
        }

        private void FixedWeightWasChanged(object sender, EventArgs e)
        {
            EditedNode.FixedWeights = crispWeightsEditorFixed.EditedWeights;
            SetErrorIcons();
            if (WeightsChanged != null)
            {
                WeightsChanged(this, EventArgs.Empty);
            }
        }

        private void OrderWeightWasChanged(object sender, EventArgs e)
        {
            EditedNode.OrderWeights = crispWeightsEditorOrder.EditedWeights;
            SetErrorIcons();
            if (WeightsChanged != null)
            {
                WeightsChanged(this, EventArgs.Empty);
            }
        }

        private void SetErrorIcons()
        {
            bool fixedAr = crispWeightsEditorFixed.CheckIfWeightsAreNormalized();
            bool orderAr = crispWeightsEditorOrder.CheckIfWeightsAreNormalized();
            if (!fixedAr)
            {
                tabPageFixedWeights.ImageIndex = 2;
            }
            else
            {
                tabPageFixedWeights.ImageIndex = 0;
            }
            if (!orderAr)
            {
                tabPageOrderWeights.ImageIndex = 2;
            }
            else
            {
                tabPageOrderWeights.ImageIndex = 1;
            }
        }

        private void NormalizeWeights(object sender, EventArgs e)
        {
            bool changeInWeights = false;
            if (tabControl1.SelectedTab == tabPageFixedWeights &&
                !EditedNode.FixedWeights.AreNormalized())
            {
                crispWeightsEditorFixed.NormalizeWeights();
                EditedNode.FixedWeights = crispWeightsEditorFixed.EditedWeights;
                if (FixedWeightsChanged != null)
                {
                    FixedWeightsChanged(this, EventArgs.Empty);
                }
                changeInWeights = true;
            }
            else
                if (tabControl1.SelectedTab == tabPageOrderWeights &&
                    !EditedNode.OrderWeights.AreNormalized())
                {
                    crispWeightsEditorOrder.NormalizeWeights();
                    EditedNode.OrderWeights = crispWeightsEditorOrder.EditedWeights;
                    if (OrderWeightsChanged != null)
                    {
                        OrderWeightsChanged(this, EventArgs.Empty);
                    }
                    changeInWeights = true;
                }
            if (WeightsChanged != null)
            {
                if (changeInWeights)
                {
                    WeightsChanged(this, EventArgs.Empty);
                }
            }
        }

        public void CreateUniformWeights(object sender, EventArgs e)
        {
            FuzzyMath.CrispWeights u = FuzzyMath.CrispWeights.GetUniformWeights(EditedNode.ChildNodes.Count);
            if (tabControl1.SelectedTab == tabPageFixedWeights)
            {
                crispWeightsEditorFixed.CreateUniformWeights();
                EditedNode.FixedWeights = crispWeightsEditorFixed.EditedWeights;
                if (FixedWeightsChanged != null)
                {
                    FixedWeightsChanged(this, EventArgs.Empty);
                }
            }
            else
            {
                crispWeightsEditorOrder.CreateUniformWeights();
                EditedNode.OrderWeights = crispWeightsEditorOrder.EditedWeights;
                if (OrderWeightsChanged != null)
                {
                    OrderWeightsChanged(this, EventArgs.Empty);
                }
            }
            if (WeightsChanged != null)
            {
                WeightsChanged(this, EventArgs.Empty);
            }
        }

        public void LoadWeightsFromFile()
        {
            if (tabControl1.SelectedTab == tabPageFixedWeights)
            {
                crispWeightsEditorFixed.LoadWeightsFromFile();
            }
            else
            {
                crispWeightsEditorOrder.LoadWeightsFromFile();
            }
        }

        public void SaveWeightsToFile()
        {
            if (tabControl1.SelectedTab == tabPageFixedWeights)
            {
                crispWeightsEditorFixed.SaveWeightsToFile();
            }
            else
            {
                crispWeightsEditorOrder.SaveWeightsToFile();
            }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeightedOWAEditor));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageFixedWeights = new System.Windows.Forms.TabPage();
            this.crispWeightsEditorFixed = new FuzzyComponents.CrispWeightsEditor();
            this.panelFixedWeights = new System.Windows.Forms.Panel();
            this.buttonNormalizeFixed = new System.Windows.Forms.Button();
            this.labelFixedWeightsArentNormalized = new System.Windows.Forms.Label();
            this.tabPageOrderWeights = new System.Windows.Forms.TabPage();
            this.crispWeightsEditorOrder = new FuzzyComponents.CrispWeightsEditor();
            this.labelValues = new System.Windows.Forms.Label();
            this.fuzzyPanelValues = new FuzzyComponents.FuzzyPanel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageFixedWeights.SuspendLayout();
            this.tabPageOrderWeights.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "PieChartHS.png");
            this.imageList1.Images.SetKeyName(1, "OWA.png");
            this.imageList1.Images.SetKeyName(2, "error.ico");
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.labelValues);
            this.splitContainer1.Panel2.Controls.Add(this.fuzzyPanelValues);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageFixedWeights);
            this.tabControl1.Controls.Add(this.tabPageOrderWeights);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.ImageList = this.imageList1;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPageFixedWeights
            // 
            this.tabPageFixedWeights.Controls.Add(this.crispWeightsEditorFixed);
            this.tabPageFixedWeights.Controls.Add(this.panelFixedWeights);
            this.tabPageFixedWeights.Controls.Add(this.buttonNormalizeFixed);
            this.tabPageFixedWeights.Controls.Add(this.labelFixedWeightsArentNormalized);
            resources.ApplyResources(this.tabPageFixedWeights, "tabPageFixedWeights");
            this.tabPageFixedWeights.Name = "tabPageFixedWeights";
            this.tabPageFixedWeights.UseVisualStyleBackColor = true;
            // 
            // crispWeightsEditorFixed
            // 
            this.crispWeightsEditorFixed.BoxStyleType = FuzzyComponents.CrispWeightsEditor.WeightsEditorBoxStyleType.Color;
            resources.ApplyResources(this.crispWeightsEditorFixed, "crispWeightsEditorFixed");
            this.crispWeightsEditorFixed.Name = "crispWeightsEditorFixed";
            this.crispWeightsEditorFixed.WeightsChanged += new System.EventHandler(this.FixedWeightWasChanged);
            // 
            // panelFixedWeights
            // 
            resources.ApplyResources(this.panelFixedWeights, "panelFixedWeights");
            this.panelFixedWeights.Name = "panelFixedWeights";
            // 
            // buttonNormalizeFixed
            // 
            resources.ApplyResources(this.buttonNormalizeFixed, "buttonNormalizeFixed");
            this.buttonNormalizeFixed.Name = "buttonNormalizeFixed";
            this.buttonNormalizeFixed.UseVisualStyleBackColor = true;
            this.buttonNormalizeFixed.Click += new System.EventHandler(this.NormalizeWeights);
            // 
            // labelFixedWeightsArentNormalized
            // 
            resources.ApplyResources(this.labelFixedWeightsArentNormalized, "labelFixedWeightsArentNormalized");
            this.labelFixedWeightsArentNormalized.ForeColor = System.Drawing.Color.Red;
            this.labelFixedWeightsArentNormalized.Name = "labelFixedWeightsArentNormalized";
            // 
            // tabPageOrderWeights
            // 
            this.tabPageOrderWeights.Controls.Add(this.crispWeightsEditorOrder);
            resources.ApplyResources(this.tabPageOrderWeights, "tabPageOrderWeights");
            this.tabPageOrderWeights.Name = "tabPageOrderWeights";
            this.tabPageOrderWeights.UseVisualStyleBackColor = true;
            // 
            // crispWeightsEditorOrder
            // 
            this.crispWeightsEditorOrder.BoxStyleType = FuzzyComponents.CrispWeightsEditor.WeightsEditorBoxStyleType.Number;
            resources.ApplyResources(this.crispWeightsEditorOrder, "crispWeightsEditorOrder");
            this.crispWeightsEditorOrder.Name = "crispWeightsEditorOrder";
            this.crispWeightsEditorOrder.WeightsChanged += new System.EventHandler(this.OrderWeightWasChanged);
            // 
            // labelValues
            // 
            resources.ApplyResources(this.labelValues, "labelValues");
            this.labelValues.Name = "labelValues";
            // 
            // fuzzyPanelValues
            // 
            resources.ApplyResources(this.fuzzyPanelValues, "fuzzyPanelValues");
            this.fuzzyPanelValues.BorderColor = System.Drawing.Color.Red;
            this.fuzzyPanelValues.BorderSize = 3F;
            this.fuzzyPanelValues.DecimalNumbers = 2;
            this.fuzzyPanelValues.DefaultColor = System.Drawing.Color.Transparent;
            this.fuzzyPanelValues.DrawFilled = false;
            this.fuzzyPanelValues.DrawNumbers = true;
            this.fuzzyPanelValues.Name = "fuzzyPanelValues";
            this.fuzzyPanelValues.NumbersColor = System.Drawing.Color.Black;
            this.fuzzyPanelValues.NumbersFont = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fuzzyPanelValues.PaddingBottom = 16;
            this.fuzzyPanelValues.PaddingLeft = 34;
            this.fuzzyPanelValues.PaddingRight = 20;
            this.fuzzyPanelValues.PaddingTop = 16;
            this.fuzzyPanelValues.StyleChanged += new System.EventHandler(this.FuzzyPanelStyleEdited);
            // 
            // WeightedOWAEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "WeightedOWAEditor";
            this.Load += new System.EventHandler(this.WeightedOWAEditor_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageFixedWeights.ResumeLayout(false);
            this.tabPageFixedWeights.PerformLayout();
            this.tabPageOrderWeights.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageFixedWeights;
        private System.Windows.Forms.TabPage tabPageOrderWeights;
        private System.Windows.Forms.Label labelValues;
        private FuzzyPanel fuzzyPanelValues;
        private System.Windows.Forms.Label labelFixedWeightsArentNormalized;
        private System.Windows.Forms.Button buttonNormalizeFixed;
        private System.Windows.Forms.Panel panelFixedWeights;
        private System.Windows.Forms.ImageList imageList1;
        private CrispWeightsEditor crispWeightsEditorOrder;
        private CrispWeightsEditor crispWeightsEditorFixed;
    }
}
