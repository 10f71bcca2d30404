namespace Fuzzy
{
    partial class Tree
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonEditScale;
        private FuzzyComponents.FuzzyPanel fuzzyPanelResult;
        private System.Windows.Forms.Label labelEvaluation;
        private System.Windows.Forms.Label labelCriteriaName;
        private System.Windows.Forms.Label labelLinguisticValue;
        private FuzzyComponents.GoalTreeEditor goalTreeEditor1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.GroupBox groupBoxResult;
        private System.Windows.Forms.GroupBox groupBoxGoalsTree;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddNodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DelNodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ChangeNodeTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RenameNodeToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label labelAddNodesToTheTree;
        private System.Windows.Forms.Button buttonShowNodeEvaluation;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem upravitŠkáluToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zobrazitHodnotuToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageGoalsTree;
        private System.Windows.Forms.Button buttonViewListOfAlternatives;
        private System.Windows.Forms.TextBox textBoxAlternativeName;
        private System.Windows.Forms.Label labelAlternativeName;
        private System.Windows.Forms.TabPage tabPageAlternatives;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tocsvToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private System.Windows.Forms.ToolStripMenuItem alternativeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem recomputeEvaluationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem sortByNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sortByEvaluationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showAlternativeEvaluationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editSingleAlternativeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listOfAlternativesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageAproximationTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem simpleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem extendedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sugenoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem projectStatisticsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem findToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lastOpenedProjectsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importAlternativesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportAlternativesToolStripMenuItem;
        private System.Windows.Forms.Panel panelNodeEditors;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem weightsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem createUniformWeightsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editSupportAndKernelLenghtToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ruleBaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem criteriaCombinationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem otherNodeOperationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem makeSelectedNodeToBeRootToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replaceSelectedNodeWithLinekedOneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showFuzzyExpertSystemDetailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportExpertSystemIntoMatlabToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialogFIS;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutNodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyNodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteNodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutAlternativeStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyAlternativeStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteAlternativeStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuEditDelimiter;
        private System.Windows.Forms.ToolStripMenuItem selectAllAlternativesToolStripMenuItem;
        private FuzzyComponents.AlternativesListEditor alternativesListEditor1;
        private System.Windows.Forms.Label labelKernel;
        private System.Windows.Forms.Label labelKernelText;
        private System.Windows.Forms.Label labelSupport;
        private System.Windows.Forms.Label labelSupportText;
        private System.Windows.Forms.Label labelCenterOfGravity;
        private System.Windows.Forms.Label labelCenterOfGravityText;
        private System.Windows.Forms.Label labelLinguisticEvaluationText;
        private System.Windows.Forms.ToolStripMenuItem fuzzyNeasureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem editInDiagramViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem measureVisualizationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem compareInputsAndResultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem evaluatigFunctionTableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userGuideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mathematicalModelToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem fuzzyExpertSystemSettingsToolStripMenuItem;
        private FuzzyComponents.NodeEditors.NodeTypeLabel nodeTypeLabel1;
        private System.Windows.Forms.ToolStripMenuItem fuzzMEWebSiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem teamWebSiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.ToolTip toolTip1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tree));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBoxGoalsTree = new System.Windows.Forms.GroupBox();
            this.goalTreeEditor1 = new FuzzyComponents.GoalTreeEditor();
            this.panelNodeEditors = new System.Windows.Forms.Panel();
            this.labelAddNodesToTheTree = new System.Windows.Forms.Label();
            this.groupBoxResult = new System.Windows.Forms.GroupBox();
            this.nodeTypeLabel1 = new FuzzyComponents.NodeEditors.NodeTypeLabel();
            this.labelLinguisticEvaluationText = new System.Windows.Forms.Label();
            this.labelKernel = new System.Windows.Forms.Label();
            this.labelKernelText = new System.Windows.Forms.Label();
            this.labelSupport = new System.Windows.Forms.Label();
            this.labelSupportText = new System.Windows.Forms.Label();
            this.labelCenterOfGravity = new System.Windows.Forms.Label();
            this.labelCenterOfGravityText = new System.Windows.Forms.Label();
            this.buttonEditScale = new System.Windows.Forms.Button();
            this.buttonShowNodeEvaluation = new System.Windows.Forms.Button();
            this.labelCriteriaName = new System.Windows.Forms.Label();
            this.fuzzyPanelResult = new FuzzyComponents.FuzzyPanel();
            this.labelEvaluation = new System.Windows.Forms.Label();
            this.labelLinguisticValue = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.lastOpenedProjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importAlternativesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tocsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportAlternativesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportExpertSystemIntoMatlabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutNodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyNodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteNodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutAlternativeStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAlternativeStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteAlternativeStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuEditDelimiter = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllAlternativesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddNodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DelNodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RenameNodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ChangeNodeTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otherNodeOperationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makeSelectedNodeToBeRootToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceSelectedNodeWithLinekedOneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.upravitŠkáluToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageAproximationTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.simpleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extendedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sugenoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.weightsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.createUniformWeightsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editSupportAndKernelLenghtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fuzzyNeasureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.editInDiagramViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.measureVisualizationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ruleBaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.criteriaCombinationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fuzzyExpertSystemSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showFuzzyExpertSystemDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.zobrazitHodnotuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compareInputsAndResultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.evaluatigFunctionTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alternativeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.showAlternativeEvaluationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recomputeEvaluationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.sortByNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortByEvaluationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editSingleAlternativeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listOfAlternativesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectStatisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userGuideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mathematicalModelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.fuzzMEWebSiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.teamWebSiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageGoalsTree = new System.Windows.Forms.TabPage();
            this.buttonViewListOfAlternatives = new System.Windows.Forms.Button();
            this.textBoxAlternativeName = new System.Windows.Forms.TextBox();
            this.labelAlternativeName = new System.Windows.Forms.Label();
            this.tabPageAlternatives = new System.Windows.Forms.TabPage();
            this.alternativesListEditor1 = new FuzzyComponents.AlternativesListEditor();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialogFIS = new System.Windows.Forms.SaveFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBoxGoalsTree.SuspendLayout();
            this.panelNodeEditors.SuspendLayout();
            this.groupBoxResult.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageGoalsTree.SuspendLayout();
            this.tabPageAlternatives.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel1.Controls.Add(this.groupBoxGoalsTree);
            this.toolTip1.SetToolTip(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.ToolTip"));
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel2.Controls.Add(this.panelNodeEditors);
            this.splitContainer1.Panel2.Controls.Add(this.groupBoxResult);
            this.toolTip1.SetToolTip(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.ToolTip"));
            this.toolTip1.SetToolTip(this.splitContainer1, resources.GetString("splitContainer1.ToolTip"));
            // 
            // groupBoxGoalsTree
            // 
            resources.ApplyResources(this.groupBoxGoalsTree, "groupBoxGoalsTree");
            this.groupBoxGoalsTree.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxGoalsTree.Controls.Add(this.goalTreeEditor1);
            this.groupBoxGoalsTree.Name = "groupBoxGoalsTree";
            this.groupBoxGoalsTree.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBoxGoalsTree, resources.GetString("groupBoxGoalsTree.ToolTip"));
            // 
            // goalTreeEditor1
            // 
            resources.ApplyResources(this.goalTreeEditor1, "goalTreeEditor1");
            this.goalTreeEditor1.Editable = true;
            this.goalTreeEditor1.EditedNode = null;
            this.goalTreeEditor1.EditedTree = null;
            this.goalTreeEditor1.Name = "goalTreeEditor1";
            this.goalTreeEditor1.SelectedTreeViewNode = null;
            this.toolTip1.SetToolTip(this.goalTreeEditor1, resources.GetString("goalTreeEditor1.ToolTip"));
            this.goalTreeEditor1.OpenFileRequested += new FuzzyComponents.GoalTreeEditor.OpenFileRequestedDelegate(this.alternativesListEditor1_OpenFileRequested);
            this.goalTreeEditor1.NodePasted += new FuzzyComponents.GoalTreeEditor.NodePastedDelegate(this.goalTreeEditor1_NodePasted);
            this.goalTreeEditor1.NodeAdded += new FuzzyComponents.GoalTreeEditor.GoalTreeEventHandler(this.goalTreeEditor1_NodeAdded);
            this.goalTreeEditor1.NodeDeleted += new FuzzyComponents.GoalTreeEditor.GoalTreeEventHandler(this.goalTreeEditor1_NodeDeleted);
            this.goalTreeEditor1.NodeRenamed += new FuzzyComponents.GoalTreeEditor.GoalTreeEventHandler(this.goalTreeEditor1_NodeRenamed);
            this.goalTreeEditor1.CriteriaIdChanged += new FuzzyComponents.GoalTreeEditor.CriteriaIdChangedEventHandler(this.goalTreeEditor1_CriteriaIdChanged);
            this.goalTreeEditor1.ChangesToSave += new FuzzyComponents.GoalTreeEditor.TreeChangesEventHandler(this.goalTreeEditor1_ChangesToSave);
            // 
            // panelNodeEditors
            // 
            resources.ApplyResources(this.panelNodeEditors, "panelNodeEditors");
            this.panelNodeEditors.Controls.Add(this.labelAddNodesToTheTree);
            this.panelNodeEditors.Name = "panelNodeEditors";
            this.toolTip1.SetToolTip(this.panelNodeEditors, resources.GetString("panelNodeEditors.ToolTip"));
            // 
            // labelAddNodesToTheTree
            // 
            resources.ApplyResources(this.labelAddNodesToTheTree, "labelAddNodesToTheTree");
            this.labelAddNodesToTheTree.Name = "labelAddNodesToTheTree";
            this.toolTip1.SetToolTip(this.labelAddNodesToTheTree, resources.GetString("labelAddNodesToTheTree.ToolTip"));
            // 
            // groupBoxResult
            // 
            resources.ApplyResources(this.groupBoxResult, "groupBoxResult");
            this.groupBoxResult.BackColor = System.Drawing.SystemColors.Control;
            this.groupBoxResult.Controls.Add(this.nodeTypeLabel1);
            this.groupBoxResult.Controls.Add(this.labelLinguisticEvaluationText);
            this.groupBoxResult.Controls.Add(this.labelKernel);
            this.groupBoxResult.Controls.Add(this.labelKernelText);
            this.groupBoxResult.Controls.Add(this.labelSupport);
            this.groupBoxResult.Controls.Add(this.labelSupportText);
            this.groupBoxResult.Controls.Add(this.labelCenterOfGravity);
            this.groupBoxResult.Controls.Add(this.labelCenterOfGravityText);
            this.groupBoxResult.Controls.Add(this.buttonEditScale);
            this.groupBoxResult.Controls.Add(this.buttonShowNodeEvaluation);
            this.groupBoxResult.Controls.Add(this.labelCriteriaName);
            this.groupBoxResult.Controls.Add(this.fuzzyPanelResult);
            this.groupBoxResult.Controls.Add(this.labelEvaluation);
            this.groupBoxResult.Controls.Add(this.labelLinguisticValue);
            this.groupBoxResult.Name = "groupBoxResult";
            this.groupBoxResult.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBoxResult, resources.GetString("groupBoxResult.ToolTip"));
            // 
            // nodeTypeLabel1
            // 
            resources.ApplyResources(this.nodeTypeLabel1, "nodeTypeLabel1");
            this.nodeTypeLabel1.Name = "nodeTypeLabel1";
            this.toolTip1.SetToolTip(this.nodeTypeLabel1, resources.GetString("nodeTypeLabel1.ToolTip"));
            // 
            // labelLinguisticEvaluationText
            // 
            resources.ApplyResources(this.labelLinguisticEvaluationText, "labelLinguisticEvaluationText");
            this.labelLinguisticEvaluationText.Name = "labelLinguisticEvaluationText";
            this.toolTip1.SetToolTip(this.labelLinguisticEvaluationText, resources.GetString("labelLinguisticEvaluationText.ToolTip"));
            // 
            // labelKernel
            // 
            resources.ApplyResources(this.labelKernel, "labelKernel");
            this.labelKernel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelKernel.Name = "labelKernel";
            this.toolTip1.SetToolTip(this.labelKernel, resources.GetString("labelKernel.ToolTip"));
            // 
            // labelKernelText
            // 
            resources.ApplyResources(this.labelKernelText, "labelKernelText");
            this.labelKernelText.Name = "labelKernelText";
            this.toolTip1.SetToolTip(this.labelKernelText, resources.GetString("labelKernelText.ToolTip"));
            // 
            // labelSupport
            // 
            resources.ApplyResources(this.labelSupport, "labelSupport");
            this.labelSupport.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelSupport.Name = "labelSupport";
            this.toolTip1.SetToolTip(this.labelSupport, resources.GetString("labelSupport.ToolTip"));
            // 
            // labelSupportText
            // 
            resources.ApplyResources(this.labelSupportText, "labelSupportText");
            this.labelSupportText.Name = "labelSupportText";
            this.toolTip1.SetToolTip(this.labelSupportText, resources.GetString("labelSupportText.ToolTip"));
            // 
            // labelCenterOfGravity
            // 
            resources.ApplyResources(this.labelCenterOfGravity, "labelCenterOfGravity");
            this.labelCenterOfGravity.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelCenterOfGravity.Name = "labelCenterOfGravity";
            this.toolTip1.SetToolTip(this.labelCenterOfGravity, resources.GetString("labelCenterOfGravity.ToolTip"));
            // 
            // labelCenterOfGravityText
            // 
            resources.ApplyResources(this.labelCenterOfGravityText, "labelCenterOfGravityText");
            this.labelCenterOfGravityText.Name = "labelCenterOfGravityText";
            this.toolTip1.SetToolTip(this.labelCenterOfGravityText, resources.GetString("labelCenterOfGravityText.ToolTip"));
            // 
            // buttonEditScale
            // 
            resources.ApplyResources(this.buttonEditScale, "buttonEditScale");
            this.buttonEditScale.Name = "buttonEditScale";
            this.toolTip1.SetToolTip(this.buttonEditScale, resources.GetString("buttonEditScale.ToolTip"));
            this.buttonEditScale.UseVisualStyleBackColor = true;
            this.buttonEditScale.Click += new System.EventHandler(this.EditScale);
            // 
            // buttonShowNodeEvaluation
            // 
            resources.ApplyResources(this.buttonShowNodeEvaluation, "buttonShowNodeEvaluation");
            this.buttonShowNodeEvaluation.Name = "buttonShowNodeEvaluation";
            this.toolTip1.SetToolTip(this.buttonShowNodeEvaluation, resources.GetString("buttonShowNodeEvaluation.ToolTip"));
            this.buttonShowNodeEvaluation.UseVisualStyleBackColor = true;
            this.buttonShowNodeEvaluation.Click += new System.EventHandler(this.OpenValueInEditor);
            // 
            // labelCriteriaName
            // 
            resources.ApplyResources(this.labelCriteriaName, "labelCriteriaName");
            this.labelCriteriaName.Name = "labelCriteriaName";
            this.toolTip1.SetToolTip(this.labelCriteriaName, resources.GetString("labelCriteriaName.ToolTip"));
            // 
            // fuzzyPanelResult
            // 
            resources.ApplyResources(this.fuzzyPanelResult, "fuzzyPanelResult");
            this.fuzzyPanelResult.AllowPointHighlighting = false;
            this.fuzzyPanelResult.AllowToolTip = true;
            this.fuzzyPanelResult.BorderColor = System.Drawing.Color.Black;
            this.fuzzyPanelResult.BorderSize = 3F;
            this.fuzzyPanelResult.DecimalNumbers = 2;
            this.fuzzyPanelResult.DefaultColor = System.Drawing.Color.Red;
            this.fuzzyPanelResult.DrawFilled = true;
            this.fuzzyPanelResult.DrawNumbers = true;
            this.fuzzyPanelResult.Name = "fuzzyPanelResult";
            this.fuzzyPanelResult.NumbersColor = System.Drawing.Color.Black;
            this.fuzzyPanelResult.NumbersFont = new System.Drawing.Font("Times New Roman", 8F, System.Drawing.FontStyle.Bold);
            this.fuzzyPanelResult.PaddingBottom = 16;
            this.fuzzyPanelResult.PaddingLeft = 35;
            this.fuzzyPanelResult.PaddingRight = 20;
            this.fuzzyPanelResult.PaddingTop = 20;
            this.toolTip1.SetToolTip(this.fuzzyPanelResult, resources.GetString("fuzzyPanelResult.ToolTip"));
            // 
            // labelEvaluation
            // 
            resources.ApplyResources(this.labelEvaluation, "labelEvaluation");
            this.labelEvaluation.AllowDrop = true;
            this.labelEvaluation.Name = "labelEvaluation";
            this.toolTip1.SetToolTip(this.labelEvaluation, resources.GetString("labelEvaluation.ToolTip"));
            // 
            // labelLinguisticValue
            // 
            resources.ApplyResources(this.labelLinguisticValue, "labelLinguisticValue");
            this.labelLinguisticValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelLinguisticValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelLinguisticValue.Name = "labelLinguisticValue";
            this.toolTip1.SetToolTip(this.labelLinguisticValue, resources.GetString("labelLinguisticValue.ToolTip"));
            this.labelLinguisticValue.Click += new System.EventHandler(this.ShowLinguisticApproximationDetails);
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.nodeToolStripMenuItem,
            this.alternativeToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolTip1.SetToolTip(this.menuStrip1, resources.GetString("menuStrip1.ToolTip"));
            // 
            // fileToolStripMenuItem
            // 
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.toolStripSeparator,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator1,
            this.lastOpenedProjectsToolStripMenuItem,
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            // 
            // newToolStripMenuItem
            // 
            resources.ApplyResources(this.newToolStripMenuItem, "newToolStripMenuItem");
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.NewProject);
            // 
            // openToolStripMenuItem
            // 
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Image = global::Fuzzy.Properties.Resources.openHS;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.OpenProject);
            // 
            // toolStripSeparator
            // 
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            this.toolStripSeparator.Name = "toolStripSeparator";
            // 
            // saveToolStripMenuItem
            // 
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Image = global::Fuzzy.Properties.Resources.saveHS;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.SaveProject);
            // 
            // saveAsToolStripMenuItem
            // 
            resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.SaveProjectAs);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // lastOpenedProjectsToolStripMenuItem
            // 
            resources.ApplyResources(this.lastOpenedProjectsToolStripMenuItem, "lastOpenedProjectsToolStripMenuItem");
            this.lastOpenedProjectsToolStripMenuItem.Name = "lastOpenedProjectsToolStripMenuItem";
            // 
            // importToolStripMenuItem
            // 
            resources.ApplyResources(this.importToolStripMenuItem, "importToolStripMenuItem");
            this.importToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importAlternativesToolStripMenuItem});
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            // 
            // importAlternativesToolStripMenuItem
            // 
            resources.ApplyResources(this.importAlternativesToolStripMenuItem, "importAlternativesToolStripMenuItem");
            this.importAlternativesToolStripMenuItem.Name = "importAlternativesToolStripMenuItem";
            this.importAlternativesToolStripMenuItem.Click += new System.EventHandler(this.ImportAlternatives);
            // 
            // exportToolStripMenuItem
            // 
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tocsvToolStripMenuItem,
            this.exportAlternativesToolStripMenuItem,
            this.exportExpertSystemIntoMatlabToolStripMenuItem});
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            // 
            // tocsvToolStripMenuItem
            // 
            resources.ApplyResources(this.tocsvToolStripMenuItem, "tocsvToolStripMenuItem");
            this.tocsvToolStripMenuItem.Name = "tocsvToolStripMenuItem";
            this.tocsvToolStripMenuItem.Click += new System.EventHandler(this.ExportEvaluations);
            // 
            // exportAlternativesToolStripMenuItem
            // 
            resources.ApplyResources(this.exportAlternativesToolStripMenuItem, "exportAlternativesToolStripMenuItem");
            this.exportAlternativesToolStripMenuItem.Name = "exportAlternativesToolStripMenuItem";
            this.exportAlternativesToolStripMenuItem.Click += new System.EventHandler(this.ExportAlternatives);
            // 
            // exportExpertSystemIntoMatlabToolStripMenuItem
            // 
            resources.ApplyResources(this.exportExpertSystemIntoMatlabToolStripMenuItem, "exportExpertSystemIntoMatlabToolStripMenuItem");
            this.exportExpertSystemIntoMatlabToolStripMenuItem.Name = "exportExpertSystemIntoMatlabToolStripMenuItem";
            this.exportExpertSystemIntoMatlabToolStripMenuItem.Click += new System.EventHandler(this.ExportExpertSystemIntoMatlab);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // exitToolStripMenuItem
            // 
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.Exit);
            // 
            // editToolStripMenuItem
            // 
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutNodeToolStripMenuItem,
            this.copyNodeToolStripMenuItem,
            this.pasteNodeToolStripMenuItem,
            this.cutAlternativeStripMenuItem,
            this.copyAlternativeStripMenuItem,
            this.pasteAlternativeStripMenuItem,
            this.toolStripMenuEditDelimiter,
            this.selectAllAlternativesToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.DropDownOpening += new System.EventHandler(this.BeforeEditMenuIsOpened);
            // 
            // cutNodeToolStripMenuItem
            // 
            resources.ApplyResources(this.cutNodeToolStripMenuItem, "cutNodeToolStripMenuItem");
            this.cutNodeToolStripMenuItem.Image = global::Fuzzy.Properties.Resources.CutHS;
            this.cutNodeToolStripMenuItem.Name = "cutNodeToolStripMenuItem";
            this.cutNodeToolStripMenuItem.Click += new System.EventHandler(this.Cut);
            // 
            // copyNodeToolStripMenuItem
            // 
            resources.ApplyResources(this.copyNodeToolStripMenuItem, "copyNodeToolStripMenuItem");
            this.copyNodeToolStripMenuItem.Image = global::Fuzzy.Properties.Resources.CopyHS;
            this.copyNodeToolStripMenuItem.Name = "copyNodeToolStripMenuItem";
            this.copyNodeToolStripMenuItem.Click += new System.EventHandler(this.Copy);
            // 
            // pasteNodeToolStripMenuItem
            // 
            resources.ApplyResources(this.pasteNodeToolStripMenuItem, "pasteNodeToolStripMenuItem");
            this.pasteNodeToolStripMenuItem.Image = global::Fuzzy.Properties.Resources.PasteHS;
            this.pasteNodeToolStripMenuItem.Name = "pasteNodeToolStripMenuItem";
            this.pasteNodeToolStripMenuItem.Click += new System.EventHandler(this.Paste);
            // 
            // cutAlternativeStripMenuItem
            // 
            resources.ApplyResources(this.cutAlternativeStripMenuItem, "cutAlternativeStripMenuItem");
            this.cutAlternativeStripMenuItem.Image = global::Fuzzy.Properties.Resources.CutHS;
            this.cutAlternativeStripMenuItem.Name = "cutAlternativeStripMenuItem";
            this.cutAlternativeStripMenuItem.Click += new System.EventHandler(this.Cut);
            // 
            // copyAlternativeStripMenuItem
            // 
            resources.ApplyResources(this.copyAlternativeStripMenuItem, "copyAlternativeStripMenuItem");
            this.copyAlternativeStripMenuItem.Image = global::Fuzzy.Properties.Resources.CopyHS;
            this.copyAlternativeStripMenuItem.Name = "copyAlternativeStripMenuItem";
            this.copyAlternativeStripMenuItem.Click += new System.EventHandler(this.Copy);
            // 
            // pasteAlternativeStripMenuItem
            // 
            resources.ApplyResources(this.pasteAlternativeStripMenuItem, "pasteAlternativeStripMenuItem");
            this.pasteAlternativeStripMenuItem.Image = global::Fuzzy.Properties.Resources.PasteHS;
            this.pasteAlternativeStripMenuItem.Name = "pasteAlternativeStripMenuItem";
            this.pasteAlternativeStripMenuItem.Click += new System.EventHandler(this.Paste);
            // 
            // toolStripMenuEditDelimiter
            // 
            resources.ApplyResources(this.toolStripMenuEditDelimiter, "toolStripMenuEditDelimiter");
            this.toolStripMenuEditDelimiter.Name = "toolStripMenuEditDelimiter";
            // 
            // selectAllAlternativesToolStripMenuItem
            // 
            resources.ApplyResources(this.selectAllAlternativesToolStripMenuItem, "selectAllAlternativesToolStripMenuItem");
            this.selectAllAlternativesToolStripMenuItem.Name = "selectAllAlternativesToolStripMenuItem";
            this.selectAllAlternativesToolStripMenuItem.Click += new System.EventHandler(this.SelectAllAlternatives);
            // 
            // nodeToolStripMenuItem
            // 
            resources.ApplyResources(this.nodeToolStripMenuItem, "nodeToolStripMenuItem");
            this.nodeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddNodeToolStripMenuItem,
            this.DelNodeToolStripMenuItem,
            this.RenameNodeToolStripMenuItem,
            this.ChangeNodeTypeToolStripMenuItem,
            this.otherNodeOperationsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.upravitŠkáluToolStripMenuItem,
            this.languageAproximationTypeToolStripMenuItem,
            this.toolStripMenuItem9,
            this.weightsToolStripMenuItem,
            this.fuzzyNeasureToolStripMenuItem,
            this.ruleBaseToolStripMenuItem,
            this.toolStripMenuItem6,
            this.zobrazitHodnotuToolStripMenuItem,
            this.compareInputsAndResultToolStripMenuItem,
            this.evaluatigFunctionTableToolStripMenuItem});
            this.nodeToolStripMenuItem.Name = "nodeToolStripMenuItem";
            // 
            // AddNodeToolStripMenuItem
            // 
            resources.ApplyResources(this.AddNodeToolStripMenuItem, "AddNodeToolStripMenuItem");
            this.AddNodeToolStripMenuItem.Image = global::Fuzzy.Properties.Resources.add1;
            this.AddNodeToolStripMenuItem.Name = "AddNodeToolStripMenuItem";
            this.AddNodeToolStripMenuItem.Click += new System.EventHandler(this.AddNode);
            // 
            // DelNodeToolStripMenuItem
            // 
            resources.ApplyResources(this.DelNodeToolStripMenuItem, "DelNodeToolStripMenuItem");
            this.DelNodeToolStripMenuItem.Image = global::Fuzzy.Properties.Resources.DeleteHS1;
            this.DelNodeToolStripMenuItem.Name = "DelNodeToolStripMenuItem";
            this.DelNodeToolStripMenuItem.Click += new System.EventHandler(this.DeleteNode);
            // 
            // RenameNodeToolStripMenuItem
            // 
            resources.ApplyResources(this.RenameNodeToolStripMenuItem, "RenameNodeToolStripMenuItem");
            this.RenameNodeToolStripMenuItem.Image = global::Fuzzy.Properties.Resources.rename1;
            this.RenameNodeToolStripMenuItem.Name = "RenameNodeToolStripMenuItem";
            this.RenameNodeToolStripMenuItem.Click += new System.EventHandler(this.RenameNode);
            // 
            // ChangeNodeTypeToolStripMenuItem
            // 
            resources.ApplyResources(this.ChangeNodeTypeToolStripMenuItem, "ChangeNodeTypeToolStripMenuItem");
            this.ChangeNodeTypeToolStripMenuItem.Image = global::Fuzzy.Properties.Resources.PropertiesHS1;
            this.ChangeNodeTypeToolStripMenuItem.Name = "ChangeNodeTypeToolStripMenuItem";
            this.ChangeNodeTypeToolStripMenuItem.Click += new System.EventHandler(this.ChangeNodeType);
            // 
            // otherNodeOperationsToolStripMenuItem
            // 
            resources.ApplyResources(this.otherNodeOperationsToolStripMenuItem, "otherNodeOperationsToolStripMenuItem");
            this.otherNodeOperationsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.makeSelectedNodeToBeRootToolStripMenuItem,
            this.replaceSelectedNodeWithLinekedOneToolStripMenuItem});
            this.otherNodeOperationsToolStripMenuItem.Name = "otherNodeOperationsToolStripMenuItem";
            // 
            // makeSelectedNodeToBeRootToolStripMenuItem
            // 
            resources.ApplyResources(this.makeSelectedNodeToBeRootToolStripMenuItem, "makeSelectedNodeToBeRootToolStripMenuItem");
            this.makeSelectedNodeToBeRootToolStripMenuItem.Name = "makeSelectedNodeToBeRootToolStripMenuItem";
            this.makeSelectedNodeToBeRootToolStripMenuItem.Click += new System.EventHandler(this.MakeNodeToBeRoot);
            // 
            // replaceSelectedNodeWithLinekedOneToolStripMenuItem
            // 
            resources.ApplyResources(this.replaceSelectedNodeWithLinekedOneToolStripMenuItem, "replaceSelectedNodeWithLinekedOneToolStripMenuItem");
            this.replaceSelectedNodeWithLinekedOneToolStripMenuItem.Name = "replaceSelectedNodeWithLinekedOneToolStripMenuItem";
            this.replaceSelectedNodeWithLinekedOneToolStripMenuItem.Click += new System.EventHandler(this.ReplaceLinkWithTheLinedNode);
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // upravitŠkáluToolStripMenuItem
            // 
            resources.ApplyResources(this.upravitŠkáluToolStripMenuItem, "upravitŠkáluToolStripMenuItem");
            this.upravitŠkáluToolStripMenuItem.Name = "upravitŠkáluToolStripMenuItem";
            this.upravitŠkáluToolStripMenuItem.Click += new System.EventHandler(this.EditScale);
            // 
            // languageAproximationTypeToolStripMenuItem
            // 
            resources.ApplyResources(this.languageAproximationTypeToolStripMenuItem, "languageAproximationTypeToolStripMenuItem");
            this.languageAproximationTypeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.simpleToolStripMenuItem,
            this.extendedToolStripMenuItem,
            this.sugenoToolStripMenuItem});
            this.languageAproximationTypeToolStripMenuItem.Name = "languageAproximationTypeToolStripMenuItem";
            // 
            // simpleToolStripMenuItem
            // 
            resources.ApplyResources(this.simpleToolStripMenuItem, "simpleToolStripMenuItem");
            this.simpleToolStripMenuItem.Name = "simpleToolStripMenuItem";
            this.simpleToolStripMenuItem.Click += new System.EventHandler(this.ChangeScaleType);
            // 
            // extendedToolStripMenuItem
            // 
            resources.ApplyResources(this.extendedToolStripMenuItem, "extendedToolStripMenuItem");
            this.extendedToolStripMenuItem.Name = "extendedToolStripMenuItem";
            this.extendedToolStripMenuItem.Click += new System.EventHandler(this.ChangeScaleType);
            // 
            // sugenoToolStripMenuItem
            // 
            resources.ApplyResources(this.sugenoToolStripMenuItem, "sugenoToolStripMenuItem");
            this.sugenoToolStripMenuItem.Name = "sugenoToolStripMenuItem";
            this.sugenoToolStripMenuItem.Click += new System.EventHandler(this.ChangeScaleType);
            // 
            // toolStripMenuItem9
            // 
            resources.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            // 
            // weightsToolStripMenuItem
            // 
            resources.ApplyResources(this.weightsToolStripMenuItem, "weightsToolStripMenuItem");
            this.weightsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem1,
            this.saveToolStripMenuItem1,
            this.toolStripMenuItem3,
            this.createUniformWeightsToolStripMenuItem,
            this.editSupportAndKernelLenghtToolStripMenuItem});
            this.weightsToolStripMenuItem.Name = "weightsToolStripMenuItem";
            // 
            // openToolStripMenuItem1
            // 
            resources.ApplyResources(this.openToolStripMenuItem1, "openToolStripMenuItem1");
            this.openToolStripMenuItem1.Image = global::Fuzzy.Properties.Resources.openHS;
            this.openToolStripMenuItem1.Name = "openToolStripMenuItem1";
            this.openToolStripMenuItem1.Click += new System.EventHandler(this.OpenWeightsFromFile);
            // 
            // saveToolStripMenuItem1
            // 
            resources.ApplyResources(this.saveToolStripMenuItem1, "saveToolStripMenuItem1");
            this.saveToolStripMenuItem1.Image = global::Fuzzy.Properties.Resources.saveHS;
            this.saveToolStripMenuItem1.Name = "saveToolStripMenuItem1";
            this.saveToolStripMenuItem1.Click += new System.EventHandler(this.SaveWeightsToFile);
            // 
            // toolStripMenuItem3
            // 
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // createUniformWeightsToolStripMenuItem
            // 
            resources.ApplyResources(this.createUniformWeightsToolStripMenuItem, "createUniformWeightsToolStripMenuItem");
            this.createUniformWeightsToolStripMenuItem.Name = "createUniformWeightsToolStripMenuItem";
            this.createUniformWeightsToolStripMenuItem.Click += new System.EventHandler(this.CreateUniformWeights);
            // 
            // editSupportAndKernelLenghtToolStripMenuItem
            // 
            resources.ApplyResources(this.editSupportAndKernelLenghtToolStripMenuItem, "editSupportAndKernelLenghtToolStripMenuItem");
            this.editSupportAndKernelLenghtToolStripMenuItem.Name = "editSupportAndKernelLenghtToolStripMenuItem";
            this.editSupportAndKernelLenghtToolStripMenuItem.Click += new System.EventHandler(this.EditWeightsSupportAndKernel);
            // 
            // fuzzyNeasureToolStripMenuItem
            // 
            resources.ApplyResources(this.fuzzyNeasureToolStripMenuItem, "fuzzyNeasureToolStripMenuItem");
            this.fuzzyNeasureToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem3,
            this.saveToolStripMenuItem3,
            this.toolStripMenuItem10,
            this.editInDiagramViewToolStripMenuItem,
            this.measureVisualizationToolStripMenuItem});
            this.fuzzyNeasureToolStripMenuItem.Name = "fuzzyNeasureToolStripMenuItem";
            // 
            // openToolStripMenuItem3
            // 
            resources.ApplyResources(this.openToolStripMenuItem3, "openToolStripMenuItem3");
            this.openToolStripMenuItem3.Image = global::Fuzzy.Properties.Resources.openHS;
            this.openToolStripMenuItem3.Name = "openToolStripMenuItem3";
            this.openToolStripMenuItem3.Click += new System.EventHandler(this.OpenMeasureFromFile);
            // 
            // saveToolStripMenuItem3
            // 
            resources.ApplyResources(this.saveToolStripMenuItem3, "saveToolStripMenuItem3");
            this.saveToolStripMenuItem3.Image = global::Fuzzy.Properties.Resources.saveHS;
            this.saveToolStripMenuItem3.Name = "saveToolStripMenuItem3";
            this.saveToolStripMenuItem3.Click += new System.EventHandler(this.SaveMeasureToFile);
            // 
            // toolStripMenuItem10
            // 
            resources.ApplyResources(this.toolStripMenuItem10, "toolStripMenuItem10");
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            // 
            // editInDiagramViewToolStripMenuItem
            // 
            resources.ApplyResources(this.editInDiagramViewToolStripMenuItem, "editInDiagramViewToolStripMenuItem");
            this.editInDiagramViewToolStripMenuItem.Image = global::Fuzzy.Properties.Resources.diagram;
            this.editInDiagramViewToolStripMenuItem.Name = "editInDiagramViewToolStripMenuItem";
            this.editInDiagramViewToolStripMenuItem.Click += new System.EventHandler(this.EditMeasureInDiagramView);
            // 
            // measureVisualizationToolStripMenuItem
            // 
            resources.ApplyResources(this.measureVisualizationToolStripMenuItem, "measureVisualizationToolStripMenuItem");
            this.measureVisualizationToolStripMenuItem.Image = global::Fuzzy.Properties.Resources.graph;
            this.measureVisualizationToolStripMenuItem.Name = "measureVisualizationToolStripMenuItem";
            this.measureVisualizationToolStripMenuItem.Click += new System.EventHandler(this.MeasureVisualization);
            // 
            // ruleBaseToolStripMenuItem
            // 
            resources.ApplyResources(this.ruleBaseToolStripMenuItem, "ruleBaseToolStripMenuItem");
            this.ruleBaseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem2,
            this.saveToolStripMenuItem2,
            this.toolStripMenuItem8,
            this.clearToolStripMenuItem,
            this.criteriaCombinationsToolStripMenuItem,
            this.fuzzyExpertSystemSettingsToolStripMenuItem,
            this.showFuzzyExpertSystemDetailsToolStripMenuItem});
            this.ruleBaseToolStripMenuItem.Name = "ruleBaseToolStripMenuItem";
            // 
            // openToolStripMenuItem2
            // 
            resources.ApplyResources(this.openToolStripMenuItem2, "openToolStripMenuItem2");
            this.openToolStripMenuItem2.Image = global::Fuzzy.Properties.Resources.openHS;
            this.openToolStripMenuItem2.Name = "openToolStripMenuItem2";
            this.openToolStripMenuItem2.Click += new System.EventHandler(this.OpenBaseFromFile);
            // 
            // saveToolStripMenuItem2
            // 
            resources.ApplyResources(this.saveToolStripMenuItem2, "saveToolStripMenuItem2");
            this.saveToolStripMenuItem2.Image = global::Fuzzy.Properties.Resources.saveHS;
            this.saveToolStripMenuItem2.Name = "saveToolStripMenuItem2";
            this.saveToolStripMenuItem2.Click += new System.EventHandler(this.SaveBaseToFile);
            // 
            // toolStripMenuItem8
            // 
            resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            // 
            // clearToolStripMenuItem
            // 
            resources.ApplyResources(this.clearToolStripMenuItem, "clearToolStripMenuItem");
            this.clearToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.clearToolStripMenuItem.Image = global::Fuzzy.Properties.Resources.deleteall;
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.ClearBase);
            // 
            // criteriaCombinationsToolStripMenuItem
            // 
            resources.ApplyResources(this.criteriaCombinationsToolStripMenuItem, "criteriaCombinationsToolStripMenuItem");
            this.criteriaCombinationsToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.criteriaCombinationsToolStripMenuItem.Image = global::Fuzzy.Properties.Resources.combinations1;
            this.criteriaCombinationsToolStripMenuItem.Name = "criteriaCombinationsToolStripMenuItem";
            this.criteriaCombinationsToolStripMenuItem.Click += new System.EventHandler(this.CreateBaseWithCombinations);
            // 
            // fuzzyExpertSystemSettingsToolStripMenuItem
            // 
            resources.ApplyResources(this.fuzzyExpertSystemSettingsToolStripMenuItem, "fuzzyExpertSystemSettingsToolStripMenuItem");
            this.fuzzyExpertSystemSettingsToolStripMenuItem.Name = "fuzzyExpertSystemSettingsToolStripMenuItem";
            this.fuzzyExpertSystemSettingsToolStripMenuItem.Click += new System.EventHandler(this.fuzzyExpertSystemSettingsToolStripMenuItem_Click);
            // 
            // showFuzzyExpertSystemDetailsToolStripMenuItem
            // 
            resources.ApplyResources(this.showFuzzyExpertSystemDetailsToolStripMenuItem, "showFuzzyExpertSystemDetailsToolStripMenuItem");
            this.showFuzzyExpertSystemDetailsToolStripMenuItem.Name = "showFuzzyExpertSystemDetailsToolStripMenuItem";
            this.showFuzzyExpertSystemDetailsToolStripMenuItem.Click += new System.EventHandler(this.showFuzzyExpertSystemDetails);
            // 
            // toolStripMenuItem6
            // 
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            // 
            // zobrazitHodnotuToolStripMenuItem
            // 
            resources.ApplyResources(this.zobrazitHodnotuToolStripMenuItem, "zobrazitHodnotuToolStripMenuItem");
            this.zobrazitHodnotuToolStripMenuItem.Name = "zobrazitHodnotuToolStripMenuItem";
            this.zobrazitHodnotuToolStripMenuItem.Click += new System.EventHandler(this.OpenValueInEditor);
            // 
            // compareInputsAndResultToolStripMenuItem
            // 
            resources.ApplyResources(this.compareInputsAndResultToolStripMenuItem, "compareInputsAndResultToolStripMenuItem");
            this.compareInputsAndResultToolStripMenuItem.Name = "compareInputsAndResultToolStripMenuItem";
            this.compareInputsAndResultToolStripMenuItem.Click += new System.EventHandler(this.ShowInputsAndResult);
            // 
            // evaluatigFunctionTableToolStripMenuItem
            // 
            resources.ApplyResources(this.evaluatigFunctionTableToolStripMenuItem, "evaluatigFunctionTableToolStripMenuItem");
            this.evaluatigFunctionTableToolStripMenuItem.Name = "evaluatigFunctionTableToolStripMenuItem";
            this.evaluatigFunctionTableToolStripMenuItem.Click += new System.EventHandler(this.evaluatigFunctionTableToolStripMenuItem_Click);
            // 
            // alternativeToolStripMenuItem
            // 
            resources.ApplyResources(this.alternativeToolStripMenuItem, "alternativeToolStripMenuItem");
            this.alternativeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.editToolStripMenuItem1,
            this.deleteToolStripMenuItem,
            this.deleteAllToolStripMenuItem,
            this.toolStripMenuItem2,
            this.showAlternativeEvaluationToolStripMenuItem,
            this.recomputeEvaluationToolStripMenuItem,
            this.toolStripMenuItem7,
            this.findToolStripMenuItem,
            this.toolStripMenuItem4,
            this.sortByNameToolStripMenuItem,
            this.sortByEvaluationToolStripMenuItem});
            this.alternativeToolStripMenuItem.Name = "alternativeToolStripMenuItem";
            // 
            // addToolStripMenuItem
            // 
            resources.ApplyResources(this.addToolStripMenuItem, "addToolStripMenuItem");
            this.addToolStripMenuItem.Image = global::Fuzzy.Properties.Resources.add1;
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.AddAlternative);
            // 
            // editToolStripMenuItem1
            // 
            resources.ApplyResources(this.editToolStripMenuItem1, "editToolStripMenuItem1");
            this.editToolStripMenuItem1.Image = global::Fuzzy.Properties.Resources.EditInformationHS;
            this.editToolStripMenuItem1.Name = "editToolStripMenuItem1";
            this.editToolStripMenuItem1.Click += new System.EventHandler(this.EditAlternative);
            // 
            // deleteToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Image = global::Fuzzy.Properties.Resources.DeleteHS1;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.DeleteAlternative);
            // 
            // deleteAllToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteAllToolStripMenuItem, "deleteAllToolStripMenuItem");
            this.deleteAllToolStripMenuItem.Image = global::Fuzzy.Properties.Resources.deleteall;
            this.deleteAllToolStripMenuItem.Name = "deleteAllToolStripMenuItem";
            this.deleteAllToolStripMenuItem.Click += new System.EventHandler(this.DeleteAllAlternatives);
            // 
            // toolStripMenuItem2
            // 
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // showAlternativeEvaluationToolStripMenuItem
            // 
            resources.ApplyResources(this.showAlternativeEvaluationToolStripMenuItem, "showAlternativeEvaluationToolStripMenuItem");
            this.showAlternativeEvaluationToolStripMenuItem.Name = "showAlternativeEvaluationToolStripMenuItem";
            this.showAlternativeEvaluationToolStripMenuItem.Click += new System.EventHandler(this.ShowAlternativeEvaluation);
            // 
            // recomputeEvaluationToolStripMenuItem
            // 
            resources.ApplyResources(this.recomputeEvaluationToolStripMenuItem, "recomputeEvaluationToolStripMenuItem");
            this.recomputeEvaluationToolStripMenuItem.Image = global::Fuzzy.Properties.Resources.prepocitatvse1;
            this.recomputeEvaluationToolStripMenuItem.Name = "recomputeEvaluationToolStripMenuItem";
            this.recomputeEvaluationToolStripMenuItem.Click += new System.EventHandler(this.RecomputeEvaluation);
            // 
            // toolStripMenuItem7
            // 
            resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            // 
            // findToolStripMenuItem
            // 
            resources.ApplyResources(this.findToolStripMenuItem, "findToolStripMenuItem");
            this.findToolStripMenuItem.Image = global::Fuzzy.Properties.Resources.ZoomHS1;
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.Click += new System.EventHandler(this.FindAlternative);
            // 
            // toolStripMenuItem4
            // 
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            // 
            // sortByNameToolStripMenuItem
            // 
            resources.ApplyResources(this.sortByNameToolStripMenuItem, "sortByNameToolStripMenuItem");
            this.sortByNameToolStripMenuItem.Image = global::Fuzzy.Properties.Resources.Sort_a;
            this.sortByNameToolStripMenuItem.Name = "sortByNameToolStripMenuItem";
            this.sortByNameToolStripMenuItem.Click += new System.EventHandler(this.SortAlternativesByName);
            // 
            // sortByEvaluationToolStripMenuItem
            // 
            resources.ApplyResources(this.sortByEvaluationToolStripMenuItem, "sortByEvaluationToolStripMenuItem");
            this.sortByEvaluationToolStripMenuItem.Image = global::Fuzzy.Properties.Resources.Sort_value;
            this.sortByEvaluationToolStripMenuItem.Name = "sortByEvaluationToolStripMenuItem";
            this.sortByEvaluationToolStripMenuItem.Click += new System.EventHandler(this.SortAlternativesByValue);
            // 
            // toolsToolStripMenuItem
            // 
            resources.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modeToolStripMenuItem,
            this.projectStatisticsToolStripMenuItem,
            this.toolStripMenuItem5,
            this.optionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            // 
            // modeToolStripMenuItem
            // 
            resources.ApplyResources(this.modeToolStripMenuItem, "modeToolStripMenuItem");
            this.modeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editSingleAlternativeToolStripMenuItem,
            this.listOfAlternativesToolStripMenuItem});
            this.modeToolStripMenuItem.Name = "modeToolStripMenuItem";
            // 
            // editSingleAlternativeToolStripMenuItem
            // 
            resources.ApplyResources(this.editSingleAlternativeToolStripMenuItem, "editSingleAlternativeToolStripMenuItem");
            this.editSingleAlternativeToolStripMenuItem.Checked = true;
            this.editSingleAlternativeToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.editSingleAlternativeToolStripMenuItem.Name = "editSingleAlternativeToolStripMenuItem";
            this.editSingleAlternativeToolStripMenuItem.Click += new System.EventHandler(this.SwitchMode);
            // 
            // listOfAlternativesToolStripMenuItem
            // 
            resources.ApplyResources(this.listOfAlternativesToolStripMenuItem, "listOfAlternativesToolStripMenuItem");
            this.listOfAlternativesToolStripMenuItem.Name = "listOfAlternativesToolStripMenuItem";
            this.listOfAlternativesToolStripMenuItem.Click += new System.EventHandler(this.SwitchMode);
            // 
            // projectStatisticsToolStripMenuItem
            // 
            resources.ApplyResources(this.projectStatisticsToolStripMenuItem, "projectStatisticsToolStripMenuItem");
            this.projectStatisticsToolStripMenuItem.Name = "projectStatisticsToolStripMenuItem";
            this.projectStatisticsToolStripMenuItem.Click += new System.EventHandler(this.ShowStatistics);
            // 
            // toolStripMenuItem5
            // 
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            // 
            // optionsToolStripMenuItem
            // 
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            this.optionsToolStripMenuItem.Image = global::Fuzzy.Properties.Resources.setings;
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.Options);
            // 
            // helpToolStripMenuItem
            // 
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userGuideToolStripMenuItem,
            this.mathematicalModelToolStripMenuItem,
            this.toolStripMenuItem11,
            this.fuzzMEWebSiteToolStripMenuItem,
            this.teamWebSiteToolStripMenuItem,
            this.toolStripMenuItem12,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            // 
            // userGuideToolStripMenuItem
            // 
            resources.ApplyResources(this.userGuideToolStripMenuItem, "userGuideToolStripMenuItem");
            this.userGuideToolStripMenuItem.Image = global::Fuzzy.Properties.Resources.Help;
            this.userGuideToolStripMenuItem.Name = "userGuideToolStripMenuItem";
            this.userGuideToolStripMenuItem.Click += new System.EventHandler(this.showDocumentation);
            // 
            // mathematicalModelToolStripMenuItem
            // 
            resources.ApplyResources(this.mathematicalModelToolStripMenuItem, "mathematicalModelToolStripMenuItem");
            this.mathematicalModelToolStripMenuItem.Image = global::Fuzzy.Properties.Resources.Help;
            this.mathematicalModelToolStripMenuItem.Name = "mathematicalModelToolStripMenuItem";
            this.mathematicalModelToolStripMenuItem.Click += new System.EventHandler(this.showDocumentation);
            // 
            // toolStripMenuItem11
            // 
            resources.ApplyResources(this.toolStripMenuItem11, "toolStripMenuItem11");
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            // 
            // fuzzMEWebSiteToolStripMenuItem
            // 
            resources.ApplyResources(this.fuzzMEWebSiteToolStripMenuItem, "fuzzMEWebSiteToolStripMenuItem");
            this.fuzzMEWebSiteToolStripMenuItem.Image = global::Fuzzy.Properties.Resources.Web;
            this.fuzzMEWebSiteToolStripMenuItem.Name = "fuzzMEWebSiteToolStripMenuItem";
            this.fuzzMEWebSiteToolStripMenuItem.Click += new System.EventHandler(this.openWebSite);
            // 
            // teamWebSiteToolStripMenuItem
            // 
            resources.ApplyResources(this.teamWebSiteToolStripMenuItem, "teamWebSiteToolStripMenuItem");
            this.teamWebSiteToolStripMenuItem.Image = global::Fuzzy.Properties.Resources.Web;
            this.teamWebSiteToolStripMenuItem.Name = "teamWebSiteToolStripMenuItem";
            this.teamWebSiteToolStripMenuItem.Click += new System.EventHandler(this.openWebSite);
            // 
            // toolStripMenuItem12
            // 
            resources.ApplyResources(this.toolStripMenuItem12, "toolStripMenuItem12");
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            // 
            // aboutToolStripMenuItem
            // 
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.ShowAboutProgramDialog);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "FuzzyProject";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "FuzzyProject";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPageGoalsTree);
            this.tabControl1.Controls.Add(this.tabPageAlternatives);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.toolTip1.SetToolTip(this.tabControl1, resources.GetString("tabControl1.ToolTip"));
            // 
            // tabPageGoalsTree
            // 
            resources.ApplyResources(this.tabPageGoalsTree, "tabPageGoalsTree");
            this.tabPageGoalsTree.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageGoalsTree.Controls.Add(this.buttonViewListOfAlternatives);
            this.tabPageGoalsTree.Controls.Add(this.textBoxAlternativeName);
            this.tabPageGoalsTree.Controls.Add(this.labelAlternativeName);
            this.tabPageGoalsTree.Controls.Add(this.splitContainer1);
            this.tabPageGoalsTree.Name = "tabPageGoalsTree";
            this.toolTip1.SetToolTip(this.tabPageGoalsTree, resources.GetString("tabPageGoalsTree.ToolTip"));
            this.tabPageGoalsTree.UseVisualStyleBackColor = true;
            // 
            // buttonViewListOfAlternatives
            // 
            resources.ApplyResources(this.buttonViewListOfAlternatives, "buttonViewListOfAlternatives");
            this.buttonViewListOfAlternatives.Name = "buttonViewListOfAlternatives";
            this.toolTip1.SetToolTip(this.buttonViewListOfAlternatives, resources.GetString("buttonViewListOfAlternatives.ToolTip"));
            this.buttonViewListOfAlternatives.UseVisualStyleBackColor = true;
            this.buttonViewListOfAlternatives.Click += new System.EventHandler(this.ViewListOfAlternatives);
            // 
            // textBoxAlternativeName
            // 
            resources.ApplyResources(this.textBoxAlternativeName, "textBoxAlternativeName");
            this.textBoxAlternativeName.Name = "textBoxAlternativeName";
            this.toolTip1.SetToolTip(this.textBoxAlternativeName, resources.GetString("textBoxAlternativeName.ToolTip"));
            this.textBoxAlternativeName.TextChanged += new System.EventHandler(this.tb_alternativeName_TextChanged);
            // 
            // labelAlternativeName
            // 
            resources.ApplyResources(this.labelAlternativeName, "labelAlternativeName");
            this.labelAlternativeName.Name = "labelAlternativeName";
            this.toolTip1.SetToolTip(this.labelAlternativeName, resources.GetString("labelAlternativeName.ToolTip"));
            // 
            // tabPageAlternatives
            // 
            resources.ApplyResources(this.tabPageAlternatives, "tabPageAlternatives");
            this.tabPageAlternatives.Controls.Add(this.alternativesListEditor1);
            this.tabPageAlternatives.Name = "tabPageAlternatives";
            this.toolTip1.SetToolTip(this.tabPageAlternatives, resources.GetString("tabPageAlternatives.ToolTip"));
            this.tabPageAlternatives.UseVisualStyleBackColor = true;
            // 
            // alternativesListEditor1
            // 
            resources.ApplyResources(this.alternativesListEditor1, "alternativesListEditor1");
            this.alternativesListEditor1.Name = "alternativesListEditor1";
            this.alternativesListEditor1.OwnerDraw = true;
            this.toolTip1.SetToolTip(this.alternativesListEditor1, resources.GetString("alternativesListEditor1.ToolTip"));
            this.alternativesListEditor1.EditAlternativeRequested += new FuzzyComponents.AlternativesListEditor.EditAlternativeRequestedDelegate(this.EditAlternativeRequested);
            this.alternativesListEditor1.AlternativeListModified += new FuzzyComponents.AlternativesListEditor.AlternativeListModifiedDelegate(this.alternativesListEditor1_AlternativeListModified);
            this.alternativesListEditor1.OpenFileRequested += new FuzzyComponents.AlternativesListEditor.OpenFileRequestedDelegate(this.alternativesListEditor1_OpenFileRequested);
            this.alternativesListEditor1.WaitingOperationStarted += new FuzzyComponents.AlternativesListEditor.WaitingOperationStartedDelegate(this.StartWaitingOperation);
            this.alternativesListEditor1.WaitingOperationEnded += new FuzzyComponents.AlternativesListEditor.WaitingOperationEndedDelegate(this.EndWaitingOperation);
            // 
            // saveFileDialog2
            // 
            this.saveFileDialog2.DefaultExt = "csv";
            resources.ApplyResources(this.saveFileDialog2, "saveFileDialog2");
            // 
            // saveFileDialogFIS
            // 
            this.saveFileDialogFIS.DefaultExt = "fis";
            resources.ApplyResources(this.saveFileDialogFIS, "saveFileDialogFIS");
            // 
            // Tree
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Tree";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Tree_FormClosing);
            this.Load += new System.EventHandler(this.Tree_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tree_KeyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBoxGoalsTree.ResumeLayout(false);
            this.panelNodeEditors.ResumeLayout(false);
            this.groupBoxResult.ResumeLayout(false);
            this.groupBoxResult.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageGoalsTree.ResumeLayout(false);
            this.tabPageGoalsTree.PerformLayout();
            this.tabPageAlternatives.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
