/*
 * A WinForms control that changes the kind of one goal-tree node. LoadNode must be called first:
 * it records the node, snapshots its value and decides whether cancel is offered. Every type
 * button is wired to ChangeType. ChangeType builds the new node, copies name, scale and
 * approximation type, and swaps it into the tree with ReplaceNodeWith. It then fills in
 * kind-specific data through the SetAdditionalSettings overloads and raises TypeChanged and
 * ChangesToSave. Picking the node's current kind, or pressing cancel, only sets Storned and raises
 * TypeChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FuzzyComponents;

namespace FuzzyMath
{    
    /// <summary>
    /// Create instance of editor for node, with choose of type editor
    /// and get value for node when the editor ends
    /// </summary>         
    [
      DefaultEvent("TypeChanged"),
    ]
    public class NodeTypeEditor : UserControl
    {
        /// <summary>
        /// When type of node is changed or type editor is canceled.
        /// </summary>
        public event EventHandler TypeChanged;

        /// <summary>
        /// When the node who's edited is changed. So it could be saved.
        /// </summary>
        public event EventHandler ChangesToSave;

        /// <summary>
        /// Raises ChangesToSave only when a handler is attached; the argument named node receives
        /// EventArgs.Empty from ChangeType.
        /// </summary>
        protected void OnChangesToSave(object sender, EventArgs node)
        {
            if (ChangesToSave != null) ChangesToSave(sender, node);
        }

        /// <summary>
        /// After a type change this holds the node returned by ReplaceNodeWith, so a TypeChanged
        /// handler reading it sees the replacement rather than the loaded node.
        /// </summary>
        public GoalTreeNode EditedNode;
        public AlternativesList EditedAlternativesList;
        /// <summary>
        /// True when the edit ended without replacing the node (cancel or same kind); LoadNode
        /// resets it to false.
        /// </summary>
        public bool Storned = false;

        /// <summary>
        /// Value of the node at LoadNode time, read by the criteria conversion after the node has
        /// already been replaced.
        /// </summary>
        LinearFuzzyNumber SavedValue;

        private IContainer components = null;
        private Label label1;
        private Button buttonWeightedAverage;
        private Button buttonSugeno;
        private Button buttonQalitativeCriteria;
        private Button buttonQuantitativeCriteria;
        private Button buttonStorno;
        private Button buttonOWA;
        private Button buttonLink;
        private Button buttonWeightedOWA;
        private Label labelAggregationNodes;
        private Label labelCriteria;
        private Label labelChooseNodeDescription;
        private Button buttonChoquet;

        public NodeTypeEditor()
        {
            InitializeComponent();
        }

        public void LoadNode(GoalTreeNode Node)
        {
            EditedNode = Node;
            // Cancel is hidden for an UnknownNode, so such a node can only leave the editor by
            // getting a real type.
            buttonStorno.Visible = !(Node is UnknownNode);
            Storned = false;
            SavedValue = Node.GetValue();
        }


        /// <summary>
        /// Ask user whether subnodes of edited node may be deleted.
        /// </summary>
        private bool AskIfDeleteChildNodes()
        {
            // With no children it returns true without asking; only an OK answer counts as
            // consent.
            if (EditedNode.ChildNodes.Count > 0)
            {
                DialogResult res = MessageBox.Show(
                  Strings.strAllSubnodesWillBeDeleted,
                  Strings.strChangeNodeType, MessageBoxButtons.OKCancel,
                   MessageBoxIcon.Warning);
                if (res == DialogResult.OK) return true;
                else return false;
            }
            return true;
        }

        /// <summary>
        /// The `as` casts give each call a specific static type, so the typed overload is picked;
        /// without them the call would resolve to this method again. A LinkNode matches no check
        /// and gets no extra settings.
        /// </summary>
        private void SetAdditionalSettings(GoalTreeNode NewNode, GoalTreeNode OldNode)
        {
            if (NewNode is WeightedAverageNode)
                SetAdditionalSettings(NewNode as WeightedAverageNode, OldNode);
            if (NewNode is OWANode)
                SetAdditionalSettings(NewNode as OWANode, OldNode);
            if (NewNode is WeightedOWANode)
                SetAdditionalSettings(NewNode as WeightedOWANode,OldNode);
            if (NewNode is CriteriaNode)
                SetAdditionalSettings(NewNode as CriteriaNode,OldNode);
            if (NewNode is InferenceNode)
                SetAdditionalSettings(NewNode as InferenceNode,OldNode);
            if (NewNode is ChoquetNode)
                SetAdditionalSettings(NewNode as ChoquetNode, OldNode);
        }

        /// <summary>
        /// OWA weights are copied as they are; from a weighted OWA only FixedWeights are converted
        /// to fuzzy weights, and any other old kind leaves the defaults.
        /// </summary>
        void SetAdditionalSettings(WeightedAverageNode NewNode, GoalTreeNode OldNode)
        {
            if (OldNode is OWANode)
                NewNode.Weights = (OldNode as OWANode).Weights;
            if (OldNode is WeightedOWANode)
                NewNode.Weights =
                  (OldNode as WeightedOWANode).FixedWeights.ToFuzzyWeights();
        }

        /// <summary>
        /// Mirror of the weighted-average case, but a weighted OWA contributes its OrderWeights.
        /// </summary>
        void SetAdditionalSettings(OWANode NewNode, GoalTreeNode OldNode)
        {
            if (OldNode is WeightedAverageNode)
                NewNode.Weights = (OldNode as WeightedAverageNode).Weights;
            if (OldNode is WeightedOWANode)
                NewNode.Weights =
                  (OldNode as WeightedOWANode).OrderWeights.ToFuzzyWeights();
        }

        /// <summary>
        /// OWA weights become crisp order weights and weighted-average weights become crisp fixed
        /// weights; the other weight set keeps its default.
        /// </summary>
        void SetAdditionalSettings(WeightedOWANode NewNode, GoalTreeNode OldNode)
        {
            if (OldNode is OWANode)
                NewNode.OrderWeights = (OldNode as OWANode).Weights.ToCrispWeights();
            if (OldNode is WeightedAverageNode)
                NewNode.FixedWeights = (OldNode as WeightedAverageNode).Weights.ToCrispWeights();
        }

        void SetAdditionalSettings(CriteriaNode NewNode, GoalTreeNode OldNode)
        {
            // A quantitative criterion, or an unknown saved value, stores SavedValue directly; a
            // qualitative one approximates it by terms of its own scale (copied from the old node)
            // using the old node's approximation type.
            if (NewNode.Type == CriteriaType.Quantitative || SavedValue.EqualsUnknown())
            {
                NewNode.Value = new FuzzyNumber(SavedValue);
            }
            else
            {
                LinguisticApproximation la = new LinguisticApproximation(NewNode.FuzzyScale, SavedValue);
                NewNode.Value = la.Compute(OldNode.AproximationType).ToFuzzyNumber();
            }
        }

        void SetAdditionalSettings(InferenceNode NewNode, GoalTreeNode OldNode)
        {
            // Only these aggregating kinds are turned into a rule base, because GetValueForInputs
            // is called on the old node for each input combination.
            if (OldNode is WeightedAverageNode ||
              OldNode is OWANode ||
              OldNode is WeightedOWANode || OldNode is ChoquetNode)
            {
                List<FuzzyScale> InputScalesList = new List<FuzzyScale>();
                for (int i = 0; i < OldNode.ChildNodes.Count; i++)
                {
                    // A child with an empty scale is given a one-term scale holding the unknown
                    // value, so every input still has at least one term.
                    if (OldNode.ChildNodes[i].FuzzyScale.Values.Length > 0)
                        InputScalesList.Add(OldNode.ChildNodes[i].FuzzyScale);
                    else InputScalesList.Add(new FuzzyScale("", new NamedFuzzyNumber[] {
                      new NamedFuzzyNumber(Strings.strUnknownValueItem,
                      FuzzyNumber.Unknown) }));
                }

                int CombinationsCount = FuzzyRuleBase.GetCombinationsCount(InputScalesList);
                string Msg = string.Format(Strings.strCombinationsWillBeTimeConsuming, CombinationsCount);

                // No prompt appears when the count is zero. Otherwise the user is asked once; for
                // example 999 combinations build right after the first Yes, while 1000 or more
                // need a second Yes to the time warning.
                if (CombinationsCount > 0 &&
                   MessageBox.Show(Strings.strCreateBaseFromWeights, 
                                   Strings.strChangeNodeType,
                                   MessageBoxButtons.YesNo,
                                   MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (CombinationsCount < 1000 ||
                        MessageBox.Show(Msg, Strings.strChangeNodeType,
                                   MessageBoxButtons.YesNo,
                                   MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Each rule's output is the old node's aggregation of that input
                        // combination, expressed over the old node's scale.
                        NewNode.BaseRules = FuzzyRuleBase.MakeBaseFromFunction(
                            InputScalesList, OldNode.FuzzyScale,
                            new FuzzyRuleBase.LinearFuzzyFunction(OldNode.GetValueForInputs));
                    }
                }
            }
        }

        /// <summary>
        /// Carries the old node into ChoquetGetNodeEvaluation, whose callback signature takes only
        /// the subset; it is set just before CreateFromFunction and is not cleared afterwards.
        /// </summary>
        private GoalTreeNode _tempOldNodeForChoquet;

        /// <summary>
        /// method for cloning, using the aggregation operator
        /// of old node to aggregate unions of old node subnode.
        /// </summary>
        /// <param name="Set"></param>
        /// <returns></returns>
        FuzzyNumber ChoquetGetNodeEvaluation(Iesi.Collections.SortedSet Set)
        {
            // Encodes the subset as crisp inputs, 1 for members and 0 for the rest. With three
            // children and the set {0, 2}, the inputs are (1, 0, 1), and the old node's output for
            // them becomes that subset's measure.
            LinearFuzzyNumber Out = new LinearFuzzyNumber(0);
            LinearFuzzyNumber Yz = new LinearFuzzyNumber(1);
            LinearFuzzyNumber[] Ins = new LinearFuzzyNumber[_tempOldNodeForChoquet.ChildNodes.Count];
            for (int i = 0; i < Ins.Length; i++)
            {
                if (Set.Contains(i)) Ins[i] = Yz;
                else Ins[i] = Out;
            }
            return new FuzzyNumber(_tempOldNodeForChoquet.GetValueForInputs(Ins));
        }

        void SetAdditionalSettings(ChoquetNode NewNode, GoalTreeNode OldNode)
        {
            if (OldNode is WeightedAverageNode ||
              OldNode is OWANode ||
              OldNode is WeightedOWANode || OldNode is InferenceNode)
            {
                // The measure is only built when the old node has children and the user agrees;
                // otherwise NewNode keeps its default measure.
                if (OldNode.ChildNodes.Count>0 &&
                   MessageBox.Show(Strings.strCreateFuzzyMesureFromOldNode,
                                   Strings.strChangeNodeType,
                                   MessageBoxButtons.YesNo,
                                   MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this._tempOldNodeForChoquet = OldNode;
                    NewNode.Measure = Choquet.FuzzyMeasure.CreateFromFunction(
                      OldNode.ChildNodes.Count, ChoquetGetNodeEvaluation);
                }
            }
        }

        /// <summary>
        /// The clicked button, passed as sender, selects the new kind; a sender matching no button
        /// throws.
        /// </summary>
        void ChangeType(object sender, EventArgs e)
        {
            GoalTreeNode OldNode = this.EditedNode;

            GoalTreeNode NewNode;

            if (sender == buttonWeightedAverage) NewNode = new WeightedAverageNode();
            else if (sender == buttonSugeno) NewNode = new InferenceNode();
            else if (sender == buttonOWA) NewNode = new OWANode();
            else if (sender == buttonWeightedOWA) NewNode = new WeightedOWANode();
            else if (sender == buttonChoquet) NewNode = new ChoquetNode();
            else if (sender == buttonLink)
            {
                // Link and criteria nodes have no children, so the user must agree to clearing
                // them; a refusal returns before anything changes. The children are cleared even
                // when the chosen kind equals the current one.
                if (AskIfDeleteChildNodes())  EditedNode.ChildNodes.Clear();
                else return;
                NewNode = new LinkNode();
            }
            else if (sender == buttonQuantitativeCriteria)
            {
                if (AskIfDeleteChildNodes()) EditedNode.ChildNodes.Clear();
                else return;

                NewNode = new CriteriaNode();
                (NewNode as CriteriaNode).Type = CriteriaType.Quantitative;
            }
            else if (sender == buttonQalitativeCriteria)
            {
                if (AskIfDeleteChildNodes()) EditedNode.ChildNodes.Clear();
                else return;

                NewNode = new CriteriaNode();
                (NewNode as CriteriaNode).Type = CriteriaType.Qualitative;
            }
            else throw new ApplicationException("Unknown node type");

            // Kinds are compared by class name; two criteria nodes with different Type still count
            // as different.
            bool TypesAreEquals = NewNode.GetType().Name == OldNode.GetType().Name;

            if (NewNode is CriteriaNode && OldNode is CriteriaNode &&
                (NewNode as CriteriaNode).Type != (OldNode as CriteriaNode).Type)
            {
                TypesAreEquals = false;
            }

            // if type is the same
            if (TypesAreEquals)
            {
                // Choosing the current kind is treated exactly like cancel.
                Storno(this, EventArgs.Empty);
            }
            else // else replace types
            {
                // These are copied before SetAdditionalSettings, whose qualitative criteria branch
                // reads NewNode.FuzzyScale.
                NewNode.Name = EditedNode.Name;
                NewNode.FuzzyScale = EditedNode.FuzzyScale;
                NewNode.AproximationType = EditedNode.AproximationType;

                // replace nodes
                EditedNode = EditedNode.ReplaceNodeWith((GoalTreeNode)NewNode);

                // set various settings
                SetAdditionalSettings(NewNode, OldNode);
                // close editor
                if (TypeChanged != null) TypeChanged(this, EventArgs.Empty);
                // Raised after TypeChanged, so the host first learns the editor is done, then that
                // there is something to save.
                OnChangesToSave(this, EventArgs.Empty);
            }
        }

        void Storno(object sender, EventArgs e)
        {
          // Marks the edit as ended without change; EditedNode still refers to the loaded node.
          Storned = true;
          if (TypeChanged != null) TypeChanged(this, EventArgs.Empty);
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
        /// Text and layout come from the resource file; the cancel button is wired to Storno and
        /// the other buttons to ChangeType.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NodeTypeEditor));
            this.label1 = new Label();
            this.buttonStorno = new Button();
            this.buttonWeightedOWA = new Button();
            this.buttonLink = new Button();
            this.buttonOWA = new Button();
            this.buttonQuantitativeCriteria = new Button();
            this.buttonQalitativeCriteria = new Button();
            this.buttonSugeno = new Button();
            this.buttonWeightedAverage = new Button();
            this.labelAggregationNodes = new Label();
            this.labelCriteria = new Label();
            this.labelChooseNodeDescription = new Label();
            this.buttonChoquet = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = SystemColors.ControlText;
            this.label1.Name = "label1";
            // 
            // buttonStorno
            // 
            resources.ApplyResources(this.buttonStorno, "buttonStorno");
            this.buttonStorno.Name = "buttonStorno";
            this.buttonStorno.UseVisualStyleBackColor = true;
            this.buttonStorno.Click += new EventHandler(this.Storno);
            // 
            // buttonWeightedOWA
            // 
            resources.ApplyResources(this.buttonWeightedOWA, "buttonWeightedOWA");
            this.buttonWeightedOWA.Image = FuzzyComponents.Properties.Resources.wowa;
            this.buttonWeightedOWA.Name = "buttonWeightedOWA";
            this.buttonWeightedOWA.UseVisualStyleBackColor = true;
            this.buttonWeightedOWA.Click += new EventHandler(this.ChangeType);
            // 
            // buttonLink
            // 
            resources.ApplyResources(this.buttonLink, "buttonLink");
            this.buttonLink.Image = FuzzyComponents.Properties.Resources.link1;
            this.buttonLink.Name = "buttonLink";
            this.buttonLink.UseVisualStyleBackColor = true;
            this.buttonLink.Click += new EventHandler(this.ChangeType);
            // 
            // buttonOWA
            // 
            resources.ApplyResources(this.buttonOWA, "buttonOWA");
            this.buttonOWA.Image = FuzzyComponents.Properties.Resources.OWA1;
            this.buttonOWA.Name = "buttonOWA";
            this.buttonOWA.UseVisualStyleBackColor = true;
            this.buttonOWA.Click += new EventHandler(this.ChangeType);
            // 
            // buttonQuantitativeCriteria
            // 
            resources.ApplyResources(this.buttonQuantitativeCriteria, "buttonQuantitativeCriteria");
            this.buttonQuantitativeCriteria.Image = FuzzyComponents.Properties.Resources.kvantitativniKriterium1;
            this.buttonQuantitativeCriteria.Name = "buttonQuantitativeCriteria";
            this.buttonQuantitativeCriteria.UseVisualStyleBackColor = true;
            this.buttonQuantitativeCriteria.Click += new EventHandler(this.ChangeType);
            // 
            // buttonQalitativeCriteria
            // 
            resources.ApplyResources(this.buttonQalitativeCriteria, "buttonQalitativeCriteria");
            this.buttonQalitativeCriteria.BackColor = SystemColors.Control;
            this.buttonQalitativeCriteria.Image = FuzzyComponents.Properties.Resources.kvalitativniKriterium;
            this.buttonQalitativeCriteria.Name = "buttonQalitativeCriteria";
            this.buttonQalitativeCriteria.UseVisualStyleBackColor = true;
            this.buttonQalitativeCriteria.Click += new EventHandler(this.ChangeType);
            // 
            // buttonSugeno
            // 
            resources.ApplyResources(this.buttonSugeno, "buttonSugeno");
            this.buttonSugeno.Image = FuzzyComponents.Properties.Resources.user1;
            this.buttonSugeno.Name = "buttonSugeno";
            this.buttonSugeno.UseVisualStyleBackColor = true;
            this.buttonSugeno.Click += new EventHandler(this.ChangeType);
            // 
            // buttonWeightedAverage
            // 
            resources.ApplyResources(this.buttonWeightedAverage, "buttonWeightedAverage");
            this.buttonWeightedAverage.Image = FuzzyComponents.Properties.Resources.PieChartHS1;
            this.buttonWeightedAverage.Name = "buttonWeightedAverage";
            this.buttonWeightedAverage.UseVisualStyleBackColor = true;
            this.buttonWeightedAverage.Click += new EventHandler(this.ChangeType);
            // 
            // labelAggregationNodes
            // 
            resources.ApplyResources(this.labelAggregationNodes, "labelAggregationNodes");
            this.labelAggregationNodes.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelAggregationNodes.Name = "labelAggregationNodes";
            // 
            // labelCriteria
            // 
            resources.ApplyResources(this.labelCriteria, "labelCriteria");
            this.labelCriteria.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelCriteria.Name = "labelCriteria";
            // 
            // labelChooseNodeDescription
            // 
            resources.ApplyResources(this.labelChooseNodeDescription, "labelChooseNodeDescription");
            this.labelChooseNodeDescription.ForeColor = Color.FromArgb(64, 64, 64);
            this.labelChooseNodeDescription.Name = "labelChooseNodeDescription";
            // 
            // buttonChoquet
            // 
            resources.ApplyResources(this.buttonChoquet, "buttonChoquet");
            this.buttonChoquet.Name = "buttonChoquet";
            this.buttonChoquet.UseVisualStyleBackColor = true;
            this.buttonChoquet.Click += new EventHandler(this.ChangeType);
            // 
            // NodeTypeEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.buttonChoquet);
            this.Controls.Add(this.labelChooseNodeDescription);
            this.Controls.Add(this.labelCriteria);
            this.Controls.Add(this.labelAggregationNodes);
            this.Controls.Add(this.buttonWeightedOWA);
            this.Controls.Add(this.buttonLink);
            this.Controls.Add(this.buttonOWA);
            this.Controls.Add(this.buttonStorno);
            this.Controls.Add(this.buttonQuantitativeCriteria);
            this.Controls.Add(this.buttonQalitativeCriteria);
            this.Controls.Add(this.buttonSugeno);
            this.Controls.Add(this.buttonWeightedAverage);
            this.Controls.Add(this.label1);
            this.Name = "NodeTypeEditor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
