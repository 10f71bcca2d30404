/*
 * Runs the main window of a fuzzy multi-criteria evaluation tool. The user edits a goal tree of
 * typed nodes and the input values of one alternative, or switches to a list of alternatives that
 * is saved and loaded as a project. The goal tree editor raises node events; this form answers by
 * showing the matching node editor from panelNodeEditors and redrawing the result through
 * ValueChanged. Every edit sets shared dirty flags, but only while flag_save is true. Those flags
 * decide which cached alternative evaluations are invalidated before a save, an export or a switch
 * to the list view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using FuzzyMath;
using FuzzyComponents;
using System.Threading;
using System.Globalization;
using System.Diagnostics;
using Fuzzy.Properties;
using System.Drawing;

namespace Fuzzy
{
    public partial class Tree : Form
    {
        /// <summary>
        /// Node currently shown in the result box and the node editors. Node selection, type choice
        /// and the project loaders set it; the handlers below cast it to the concrete node type
        /// they expect.
        /// </summary>
        public GoalTreeNode EditedNode;

        /// <summary>
        /// Backing field for the dirty flag that the open, new and close paths check before asking
        /// whether to save.
        /// </summary>
        private bool hasUnsavedChanges;
        public bool HasUnsavedChanges
        {
            get { return hasUnsavedChanges; }
            set 
            {
                hasUnsavedChanges = value;
            }
        }

        /// <summary>
        /// When true, every alternative's cached evaluation is stale; InvalidateChangedAlternatives
        /// acts on it and then clears it.
        /// </summary>
        private bool allAlternativesAreInvalid;
        public bool AllAlternativesAreInvalid
        {
            get { return allAlternativesAreInvalid; }
            set 
            { 
                allAlternativesAreInvalid = value;
                // Marking all alternatives invalid also marks the selected one. Setting this flag
                // back to false does not clear SelectedAlternativeIsInvalid.
                if (allAlternativesAreInvalid)
                {
                    SelectedAlternativeIsInvalid = true;
                }
            }
        }

        /// <summary>
        /// Set when only the input values of the alternative being edited changed, so
        /// InvalidateChangedAlternatives can invalidate just that one alternative.
        /// </summary>
        private bool selectedAlternativesIsInvalid;
        public bool SelectedAlternativeIsInvalid
        {
            get { return selectedAlternativesIsInvalid; }
            set { selectedAlternativesIsInvalid = value;}
        }

        /// <summary>
        /// Window caption without a file name; built in the constructor and reused whenever a
        /// project is saved, opened or created.
        /// </summary>
        private string title;

        /// <summary>
        /// Full path of the current project. An empty value means it has not been saved yet, so
        /// Save falls back to the save dialog and the save prompts use the generic question.
        /// </summary>
        private string filename = "";

        /// <summary>
        /// The two modes map to the two tab pages: AlternativeEditation is tab 0 (goal tree and one
        /// alternative) and AlternativesList is tab 1. Mode starts as AlternativeEditation, the
        /// first enum value, which matches the menu item the designer marks as checked.
        /// </summary>
        private enum ModeTypes { AlternativeEditation, AlternativesList };
        ModeTypes Mode;

        /// <summary>
        /// One editor per node kind. All are created in the constructor, docked into
        /// panelNodeEditors and kept hidden; HideAllNodeEditors and the *Selected methods keep at
        /// most one visible.
        /// </summary>
        private FuzzyMath.NodeTypeEditor nodeTypeEditor;
        private FuzzyComponents.WeightedAverageNodeEditor weightedAverageNodeEditor;
        private FuzzyComponents.OWANodeEditor OWANodeEditor;
        private FuzzyComponents.WeightedOWAEditor weightedOWANodeEditor;
        private FuzzyComponents.CriteriaNodeEditor criteriaNodeEditor;
        private FuzzyComponents.LinkNodeEditor linkNodeEditor;
        private FuzzyComponents.FuzzyBaseEditor inferenceNodeEditor;
        private FuzzyComponents.ChoquetNodeEditor choquetNodeEditor;
        /// <summary>
        /// While false, change events still update the view but do not mark the project dirty or
        /// invalidate evaluations. It is cleared while a node or an alternative is being loaded
        /// into the editors, so the events raised by that loading are not taken as user edits.
        /// </summary>
        private bool flag_save = true;
        /// <summary>
        /// Operation name shown in the title bar by AlternativesList_Progress, followed by a
        /// percentage.
        /// </summary>
        private string PerformedOperation = "";
      
        public Tree()
        {
            // The UI culture must be set before InitializeComponent, because the designer code
            // reads every localized text from the resources for the current UI culture.
            try
            {
                //nacteni posledniho jazykoveho nastaveni
                Settings.Load();

                // With auto-detection on, a Czech system UI language selects cs-CZ and any other
                // language selects en-US. The chosen value overwrites the stored
                // Settings.Language.
                if (Settings.AutoDetectLanguage)
                {
                    //Automaticke rozpoznani jazyka a zobrazeni dle jazyka
                    if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "cs")
                    {
                        Settings.Language = "cs-CZ";
                    }
                    else
                    {
                        Settings.Language = "en-US";
                    }
                }

                //Nastaveni jazyka
                CultureInfo ci = CultureInfo.CreateSpecificCulture(Settings.Language);
                Thread.CurrentThread.CurrentUICulture = ci;
            }
            catch // v jakékoliv pochybnosti se nenačte jazyk a zůstane defaultní
            {}



            // Builds the designer controls; the node editors below are then added to
            // panelNodeEditors, which must already exist.
            InitializeComponent();

            nodeTypeEditor = new FuzzyMath.NodeTypeEditor();
            this.nodeTypeEditor.Name = "nodeTypeEditor";
            // Choosing a type in the type editor leads to NodeTypeChoosen, which reloads the node
            // as its new type.
            this.nodeTypeEditor.TypeChanged += new System.EventHandler(this.NodeTypeChoosen);
            this.nodeTypeEditor.ChangesToSave += new EventHandler(NodeEditorsChangesToSave);
            this.nodeTypeEditor.Visible = false;
            nodeTypeEditor.Dock = DockStyle.Fill;
            this.panelNodeEditors.Controls.Add(nodeTypeEditor);

            weightedAverageNodeEditor = new FuzzyComponents.WeightedAverageNodeEditor();
            this.weightedAverageNodeEditor.Name = "weightedAverageNodeEditor";
            this.weightedAverageNodeEditor.WeightsChanged += new System.EventHandler(this.WeightsChanged);
            this.weightedAverageNodeEditor.Visible = false;
            weightedAverageNodeEditor.Dock = DockStyle.Fill;
            this.panelNodeEditors.Controls.Add(weightedAverageNodeEditor);
            OWANodeEditor = new FuzzyComponents.OWANodeEditor();
            this.OWANodeEditor.Name = "OWANodeEditor";
            this.OWANodeEditor.WeightsChanged += new System.EventHandler(this.WeightsChanged);
            this.OWANodeEditor.Visible = false;
            OWANodeEditor.Dock = DockStyle.Fill;
            this.panelNodeEditors.Controls.Add(OWANodeEditor);
            weightedOWANodeEditor = new WeightedOWAEditor();
            this.weightedOWANodeEditor.Name = "weightedOWANodeEditor";
            this.weightedOWANodeEditor.WeightsChanged += new System.EventHandler(this.WeightsChanged);
            this.weightedOWANodeEditor.Visible = false;
            weightedOWANodeEditor.Dock = DockStyle.Fill;
            this.panelNodeEditors.Controls.Add(weightedOWANodeEditor);

            choquetNodeEditor = new ChoquetNodeEditor();
            this.choquetNodeEditor.Name = "choquetNodeEditor";
            this.choquetNodeEditor.MeasureChanged += new System.EventHandler(this.MeasureChanged);
            this.choquetNodeEditor.Visible = false;
            choquetNodeEditor.Dock = DockStyle.Fill;
            this.panelNodeEditors.Controls.Add(choquetNodeEditor);
            criteriaNodeEditor = new CriteriaNodeEditor();
            this.criteriaNodeEditor.Name = "criteriaNodeEditor";
            this.criteriaNodeEditor.CriteriaParametersChanged += new System.EventHandler(this.criteriaNodeEditor1_CriteriaParametersChanged);
            this.criteriaNodeEditor.CriteriaValueChanged += new System.EventHandler(this.criteriaNodeEditor1_CriteriaValueChanged);
            this.criteriaNodeEditor.ScaleTypeSelected += new System.EventHandler(this.ScaleTypeChanged);
            this.criteriaNodeEditor.Visible = false;
            criteriaNodeEditor.Dock = DockStyle.Fill;
            this.panelNodeEditors.Controls.Add(criteriaNodeEditor);
            // Link changes go to the same handler as criteria parameter changes, so a changed link
            // marks every alternative invalid.
            this.linkNodeEditor = new FuzzyComponents.LinkNodeEditor();
            this.linkNodeEditor.Name = "linkNodeEditor";
            this.linkNodeEditor.LinkChanged += new System.EventHandler(this.criteriaNodeEditor1_CriteriaParametersChanged);
            this.linkNodeEditor.Visible = false;
            linkNodeEditor.Dock = DockStyle.Fill;
            this.panelNodeEditors.Controls.Add(linkNodeEditor);
            inferenceNodeEditor = new FuzzyComponents.FuzzyBaseEditor();
            this.inferenceNodeEditor.Cursor = System.Windows.Forms.Cursors.Default;
            this.inferenceNodeEditor.Name = "inferenceNodeEditor";
            // Edits in the inference rule base only redraw the result; marking the project dirty
            // comes through the ChangesToSave event registered a few lines below.
            this.inferenceNodeEditor.SelectedItemChanged += new FuzzyComponents.FuzzyBaseEditor.FuzzyScaleComboBoxEventHandler(inferenceNodeEditor_SelectedItemChanged);
            this.inferenceNodeEditor.FuzzyScaleEdited += new FuzzyComponents.FuzzyBaseEditor.FuzzyScaleEventHandler(inferenceNodeEditor_FuzzyScaleEdited);
            this.inferenceNodeEditor.RowAdded += new FuzzyComponents.FuzzyBaseEditor.FuzzyBaseEventHandler(inferenceNodeEditor_RowAdded);
            this.inferenceNodeEditor.ChangesToSave += new System.EventHandler(this.NodeEditorsChangesToSave);
            this.inferenceNodeEditor.InferenceTypeChanged += new FuzzyComponents.FuzzyBaseEditor.InferenceEventHandler(this.inferenceNodeEditor_InferenceTypeChanged_1);
            this.inferenceNodeEditor.RowDeleted += new FuzzyComponents.FuzzyBaseEditor.FuzzyBaseEventHandler(this.inferenceNodeEditor_RowDeleted);
            this.inferenceNodeEditor.Visible = false;
            inferenceNodeEditor.Dock = DockStyle.Fill;
            this.panelNodeEditors.Controls.Add(inferenceNodeEditor);

            // The extended (owner-drawn) look of the alternatives list follows a user setting, and
            // Options applies it again after the settings dialog.
            alternativesListEditor1.OwnerDraw = Settings.ExtendedAlternativesList;

            // Fills the recent-projects submenu from the stored list before the form is shown.
            MakeMostRecentProjectsList();

            this.fuzzyPanelResult.DefaultStyle = FuzzyPanelStyles.DefaultStyle(true);

            HasUnsavedChanges = false;
            title = "FuzzME";

            // The caption suffix depends on the registration: one text when no name is registered,
            // and a text that includes the name otherwise.
            if (Registration.RegisteredTo == "") title += " - " + Strings.strNoncommercialVersion;
            else title += " - " + String.Format(Strings.strNoncommercialVersionRegisteredTo, Registration.RegisteredTo);
        }

        /// <summary>
        /// Copies the weighted-average editor's panel styles into Settings, unless the user chose
        /// not to keep styles. The form-closing handler and later node selections read them back
        /// from there.
        /// </summary>
        private void weightedAverageNodeEditor_StyleChanged(object sender, EventArgs e)
        {
            if (!Settings.DoNotSaveStyles)
            { 
                Settings.WeightsPanelStyle = this.weightedAverageNodeEditor.WeightsPanelStyle;
                Settings.ValuesPanelStyle = this.weightedAverageNodeEditor.ValuesPanelStyle;
            }
        }

        private void owaNodeEditor_StyleChanged(object sender, EventArgs e)
        {
            if (!Settings.DoNotSaveStyles)
            { 
                Settings.WeightsPanelStyle = this.OWANodeEditor.WeightsPanelStyle;
                Settings.ValuesPanelStyle = this.OWANodeEditor.ValuesPanelStyle;
            }
        }

        /// <summary>
        /// The weighted OWA editor only has a values panel style to keep; its weights panel style
        /// is not copied.
        /// </summary>
        private void weightedOwaNodeEditor_StyleChanged(object sender, EventArgs e)
        {
            if (!Settings.DoNotSaveStyles)
            { 
                Settings.ValuesPanelStyle = this.weightedOWANodeEditor.ValuesPanelStyle;
            }
        }

        /// <summary>
        /// Moves FileName to the top of the recent list. Removing it first keeps the name from
        /// appearing twice: opening a.prj with [b, a, c] gives [a, b, c].
        /// </summary>
        private void AddToMostRecentProjectsList(string FileName)
        {
            Settings.LastOpenedProjects.Remove(FileName);
            Settings.LastOpenedProjects.Insert(0, FileName);
            MakeMostRecentProjectsList();
        }

        /// <summary>
        /// Rebuilds the recent-projects submenu. An empty list gets a single placeholder item with
        /// no click handler.
        /// </summary>
        private void MakeMostRecentProjectsList()
        {
            this.lastOpenedProjectsToolStripMenuItem.DropDownItems.Clear();
            if (Settings.LastOpenedProjects.Count == 0)
            {
                 ToolStripMenuItem item = new ToolStripMenuItem();
                 item.Text = Strings.strNoneRecentlyOpenedProjects;
                 this.lastOpenedProjectsToolStripMenuItem.DropDownItems.Add(item);
            }
            else
            {
                 // Trims the stored list to the allowed length before building items. For example,
                 // with MaximalLastOpened 5 and 7 entries, RemoveRange(5, 2) drops the two oldest.
                 if(Settings.MaximalLastOpened < Settings.LastOpenedProjects.Count)
                 {
                    //mame v seznamu v Settings vice projektu nez povoleno v MaximalLastOpend -> mazeme posledni a prebytecne
                     Settings.LastOpenedProjects.RemoveRange(Settings.MaximalLastOpened,Settings.LastOpenedProjects.Count-Settings.MaximalLastOpened);
                 }
                 foreach (string FileName in Settings.LastOpenedProjects)
                 {
                     ToolStripMenuItem item = new ToolStripMenuItem();
                     item.Text=FileName;
                     item.Click += new EventHandler(this.MostRecentProjectClicked);
                     this.lastOpenedProjectsToolStripMenuItem.DropDownItems.Add(item);
                 }
             }
        }

        /// <summary>
        /// The menu item's text is the full path, so it is used directly as the file to open,
        /// through the same save-changes prompt as File &gt; Open.
        /// </summary>
        private void MostRecentProjectClicked(object sender, EventArgs e)
        {
            string FileName = ((ToolStripMenuItem)sender).Text;
            OpenFileWithSavingChanges(FileName);
        }

        /// <summary>
        /// Runs once the window exists. The selection and type-change handlers are attached here,
        /// before NewProject, so the empty-project setup below runs with them in place.
        /// </summary>
        private void Tree_Load(object sender, EventArgs e)
        {
            // Limits the linguistic value label to the result panel's width and about six line
            // heights, so a long description wraps instead of widening the box.
            labelLinguisticValue.MaximumSize = new Size(fuzzyPanelResult.Width,labelLinguisticValue.Size.Height*6); // cca 6 radku
            splitContainer1.Panel1MinSize = 155;
            splitContainer1.Panel2MinSize = 400;
            // A second handler for the inference type change; the one added in the constructor
            // also runs. This one writes the type to the node and redraws the result.
            this.inferenceNodeEditor.InferenceTypeChanged += new FuzzyBaseEditor.InferenceEventHandler(inferenceNodeEditor_InferenceTypeChanged);
            this.goalTreeEditor1.NodeSelected += new FuzzyComponents.GoalTreeEditor.GoalTreeEventHandler(this.goalTreeEditor1_NodeSelected);
            this.goalTreeEditor1.NodeTypeChangeRequested += new GoalTreeEditor.GoalTreeEventHandler(ChooseNodeType);

            NewProject(this, EventArgs.Empty);
            // NewProject clears the flag too; clearing it again keeps the start-up state clean
            // whatever the setup raised.
            HasUnsavedChanges = false;

            // Skryti nazvu zalozek
            tabControl1.SizeMode = TabSizeMode.Fixed;
            // Fixed tab size with a near-zero item size hides the tab headers, so the pages are
            // switched only through the mode menu, the buttons and F7.
            tabControl1.ItemSize = new Size(0, 1);

            // Binds the alternatives list to the current tree (null for a new project), registers
            // the progress callback and creates one default alternative for the edit mode to work
            // on.
            alternativesListEditor1.EditedAlternativesList = new AlternativesList(goalTreeEditor1.EditedTree);
            FuzzyMath.AlternativesList.Progress +=new AlternativesList.ProgressDelegate(AlternativesList_Progress);
            this.alternativesListEditor1.CreateDefaultAlternative();
            this.textBoxAlternativeName.Text = Strings.strUnnammedVariant;

            // The Alternative menu only makes sense in list mode; SwichToAlternativesListMode
            // shows it.
            alternativeToolStripMenuItem.Visible = false;

            //Nacteni parametru spousteni
            if (Environment.GetCommandLineArgs().Length > 1)
            {
                string fileName = Environment.GetCommandLineArgs()[1];
                // The extension is upper-cased, so "x.fuzzyproject" and "x.FuzzyProject" both
                // match. A project opens in this window; a scale, number or style file opens in
                // its own editor dialog, and the main form closes once that dialog returns.
                string ext = Path.GetExtension(fileName).ToUpper();

                //Projekt
                if (ext == ".FUZZYPROJECT")
                {
                    OpenFileWithSavingChanges(fileName);
                }
                //Soubor s fuzzy škálou
                if (ext == ".FUZZYSCALE")
                {
                    FuzzyVariableEditor fe = new FuzzyVariableEditor();
                    fe.EditFile(fileName);
                    fe.ShowDialog();
                    this.Close();
                }
                //Cislo
                if (ext == ".FUZZYNUMBER")
                {
                    FuzzyNumberEditor fn = new FuzzyNumberEditor();
                    fn.EditFile(fileName);
                    fn.ShowDialog();
                    this.Close();
                }
                //Styl
                if (ext == ".FUZZYSTYLE")
                {
                    StyleEditor se = new StyleEditor();
                    se.EditFile(fileName);
                    se.ShowDialog();
                    this.Close();
                }
            }

            // Stored weights-panel styles are applied only when styles are kept. The StyleEdited
            // handlers are attached either way, and each one checks the setting itself.
            if (!Settings.DoNotSaveStyles)
            { 
                this.weightedAverageNodeEditor.WeightsPanelStyle = Settings.WeightsPanelStyle;
                this.OWANodeEditor.WeightsPanelStyle = Settings.WeightsPanelStyle;
            }
                this.weightedAverageNodeEditor.StyleEdited += new EventHandler(weightedAverageNodeEditor_StyleChanged);
            this.OWANodeEditor.StyleEdited += new EventHandler(owaNodeEditor_StyleChanged);
            this.weightedOWANodeEditor.StyleEdited += new EventHandler(weightedOwaNodeEditor_StyleChanged);

            fuzzyPanelResult.Style = Settings.ResultPanelStyle;
            inferenceNodeEditor.MamdaniPanelStyle = Settings.MamdaniPanelStyle;
            inferenceNodeEditor.SugenoPanelStyle = Settings.SugenoPanelStyle;
            criteriaNodeEditor.CriteriaValueStyle = Settings.CriteriaValueStyle;
            criteriaNodeEditor.CriteriaFunctionStyle = Settings.CriteriaFunctionStyle;

            // The editor classes share one static style; UseGlobalStyle makes them use it only
            // when styles are kept.
            FuzzyNumberEditor.GlobalStyle = Settings.FuzzyNumberEditorStyle;
            FuzzyNumberEditor.UseGlobalStyle = !Settings.DoNotSaveStyles;
            FuzzyVariableEditor.GlobalStyle = Settings.ScaleEditorStyle;
            FuzzyVariableEditor.UseGlobalStyle = !Settings.DoNotSaveStyles;
            CriteriaEditorFunctionImage.GlobalStyle = Settings.CriteriaFunctionEvaluationStyle;
            CriteriaEditorFunctionImage.UseGlobalStyle = !Settings.DoNotSaveStyles;

            Registration.CheckRegistration();
        }

        /// <summary>
        /// Shows progress in the title bar. With a known count it is an integer percentage: 250 of
        /// 1000 gives "25%", and 333 of 1000 gives "33%" because integer division truncates. With a
        /// count of zero or less, the processed number is shown as it is.
        /// </summary>
        void AlternativesList_Progress(int processed, int count)
        {
            string progress;
            if (count > 0)
            {
                progress=(100 * processed / count).ToString() + "%";
            }
            else
            {
                progress=processed.ToString();
            }
            this.Text = PerformedOperation + " " + progress + " ...";
        }

        /// <summary>
        /// Ignored unless the edited node is an inference node. Otherwise the node takes the new
        /// type and the result is recomputed at once.
        /// </summary>
        void inferenceNodeEditor_InferenceTypeChanged(object source, FuzzyMath.FuzzyInferenceType InferenceType)
        {
            if (goalTreeEditor1.EditedNode is InferenceNode)
            {
                ((InferenceNode)goalTreeEditor1.EditedNode).inferenceType = InferenceType;
                ValueChanged();
            }
        }

        /// <summary>
        /// Central dispatch for a newly selected node. flag_save is off while the matching editor
        /// loads the node, so the change events that loading raises do not mark the project dirty.
        /// It is turned back on after the final ValueChanged, and the menus are then refreshed for
        /// the node's type.
        /// </summary>
        void goalTreeEditor1_NodeSelected(object source, GoalTreeNode node)
        {
            flag_save = false;
            this.EditedNode = node;
            
            ActualizeScaleType();
            this.nodeTypeLabel1.ShowNodeType(EditedNode);
            if (EditedNode is CriteriaNode)
            {
                CriteriaSelected();
            }
            else
                if (EditedNode is WeightedAverageNode)
                {
                    WeightedAverageSelected();
                }
                else if (EditedNode is InferenceNode)
                {
                    ExpertSystemSelected();
                }
                else if (EditedNode is OWANode)
                {
                    OWASelected();
                }
                else if (EditedNode is WeightedOWANode)
                {
                    WeightedOWASelected();
                }
                else if (EditedNode is ChoquetNode)
                {
                    ChoquetIntegralSelected();
                }
                else if (EditedNode is LinkNode)
                {
                    LinkNodeSelected();
                }             
                else if (EditedNode is UnknownNode)
                {
                    // A node of unknown type shows the type chooser instead of an editor; choosing
                    // a type comes back here through NodeTypeChoosen.
                    ChooseNodeType(this, EditedNode);
                }

            // When styles are not kept, each selection resets the result panel to the default
            // style.
            if (Settings.DoNotSaveStyles)
            {
                fuzzyPanelResult.Style = FuzzyPanelStyles.DefaultStyle(true);
            }
            
            ValueChanged();
            flag_save = true;
            EnableOrDisableMenuItems();
        }

        void ChooseNodeType(object source, GoalTreeNode node)
        {
            HideAllNodeEditors();
            nodeTypeEditor.Visible = true;
            nodeTypeEditor.LoadNode(node);
        }

        /// <summary>
        /// The type editor may hand back a different node object of the new type, so that object
        /// becomes the edited node in both this form and the tree editor. Exceptions during the
        /// reselection are swallowed; the tree is reloaded in every case so it shows the new type.
        /// </summary>
        void NodeTypeChoosen(object sender, EventArgs e)
        {
            this.EditedNode = nodeTypeEditor.EditedNode;

            try
            {
                goalTreeEditor1.EditedNode = EditedNode;
                goalTreeEditor1_NodeSelected(this, this.EditedNode);
            }
            catch
            {
            }
            goalTreeEditor1.ReloadTree();
   
        }

        /// <summary>
        /// Besides the criteria itself, the editor gets the alternatives list.
        /// </summary>
        private void CriteriaSelected()
        {
            HideAllNodeEditors();
            if (Settings.DoNotSaveStyles)
            {
                this.criteriaNodeEditor.ResetStyle();
            }
            criteriaNodeEditor.Visible = true;
            this.criteriaNodeEditor.LoadCriteria((CriteriaNode)EditedNode);
            this.criteriaNodeEditor.EditedAlternativesList = alternativesListEditor1.EditedAlternativesList;
        }

        private void LinkNodeSelected()
        {
            HideAllNodeEditors();
            linkNodeEditor.Visible = true;
            this.linkNodeEditor.LoadLinkNode((LinkNode)EditedNode);
        }

        private void OWASelected()
        {
            HideAllNodeEditors();
            this.OWANodeEditor.Visible = true;
            if (Settings.DoNotSaveStyles)
            {
                this.OWANodeEditor.ResetStyle();
            }
            else
            {
                OWANodeEditor.ValuesPanelStyle = Settings.ValuesPanelStyle;
                OWANodeEditor.WeightsPanelStyle = Settings.WeightsPanelStyle;
            }
            // Styles are set before the node is loaded, so the editor draws the node with them.
            this.OWANodeEditor.LoadOWANode((OWANode)EditedNode);
        }

        private void WeightedOWASelected()
        {
            HideAllNodeEditors();
            this.weightedOWANodeEditor.Visible = true;
            if (Settings.DoNotSaveStyles)
            {
                this.weightedOWANodeEditor.ResetStyle();
            }
            else
            {
                weightedOWANodeEditor.ValuesPanelStyle = Settings.ValuesPanelStyle;
            }
            this.weightedOWANodeEditor.LoadWeightedOWANode((WeightedOWANode)EditedNode);
        }

        private void ChoquetIntegralSelected()
        {
            HideAllNodeEditors();
            this.choquetNodeEditor.Visible = true;
            this.choquetNodeEditor.LoadChoquetNode((ChoquetNode)EditedNode);
        }

        private void WeightedAverageSelected()
        {
            HideAllNodeEditors();
            weightedAverageNodeEditor.Visible = true;
            if (Settings.DoNotSaveStyles)
            {
                this.weightedAverageNodeEditor.ResetStyle();
            }
            else
            {
                weightedAverageNodeEditor.ValuesPanelStyle = Settings.ValuesPanelStyle;
                weightedAverageNodeEditor.WeightsPanelStyle = Settings.WeightsPanelStyle;
            }
            this.weightedAverageNodeEditor.LoadWeightedAverageNode((WeightedAverageNode)EditedNode);
        }

        /// <summary>
        /// The inference type is read before the editor is made visible and written back
        /// afterwards, so whatever showing the editor does, the node keeps its own type. Drawing is
        /// suspended while the rule base is set, then Display(0) draws it once with the current
        /// variable names.
        /// </summary>
        private void ExpertSystemSelected()
        {
            if (Settings.DoNotSaveStyles)
            {
                this.inferenceNodeEditor.ResetStyle();
                
            }

            FuzzyMath.FuzzyInferenceType type = ((InferenceNode)EditedNode).inferenceType;
            HideAllNodeEditors();
            inferenceNodeEditor.SkipDrawing = true;
            inferenceNodeEditor.Visible = true;
            ((InferenceNode)EditedNode).inferenceType = type;
            ValueChanged();
            inferenceNodeEditor.SetBase((InferenceNode)EditedNode);
            //Zajistuje prekresleni a tedy aj aktualizaci nazvu promennych (pokud je zmeneno jmeno)
            //Je to lepsi reseni, nez pouzivani flagu - protoze pokud vubec nezachazim do editoru, spravny nazev 
            //se do nej nedostane.
            inferenceNodeEditor.SkipDrawing = false;
            inferenceNodeEditor.Display(0);
        }

        /// <summary>
        /// Refreshes the result box from the edited node: centre of gravity, support, kernel, the
        /// fuzzy number graph, the name and the linguistic description. Most change handlers call
        /// it after an edit.
        /// </summary>
        public void ValueChanged()
        {
            int round = FuzzyComponents.Settings.MembershipValueRoundTo;
            bool isFuzzyPanelEnabled = true;

            // The root of a classification tree has no fuzzy-number result, so its panel is
            // disabled. The try block keeps any failure in this test from stopping the refresh.
            try
            {
                if (EditedNode.Parent == null)
                {
                    if (EditedNode.GoalTree.ResultType == GoalTree.ResultTypes.Classification)
                    {
                        isFuzzyPanelEnabled = false;
                    }
                }
            }
            catch
            { }

            fuzzyPanelResult.Enabled = isFuzzyPanelEnabled;

            if (isFuzzyPanelEnabled)
            {
                LinearFuzzyNumber result = EditedNode.GetValue();
                // Values are rounded to the configured number of decimals. With 2 decimals, a
                // support of 0.1234 to 0.9 prints as "(0.12, 0.9)". The round bracket marks the
                // support, the square bracket the kernel.
                this.labelCenterOfGravity.Text = Math.Round(result.Centre(), round).ToString(Thread.CurrentThread.CurrentUICulture);
                this.labelSupport.Text = "(" + Math.Round(result.Support.Min, round) + ", " + Math.Round(result.Support.Max, round) + ")";
                this.labelKernel.Text = "[" + Math.Round(result.Kernel.Min, round) + ", " + Math.Round(result.Kernel.Max, round) + "]";
                this.fuzzyPanelResult.SetObject(result, "");
            }
            else
            {
                this.labelCenterOfGravity.Text = "-";
                this.labelSupport.Text = "-";
                this.labelKernel.Text = "-";
                this.fuzzyPanelResult.Clear();
            }

            labelCriteriaName.Text = EditedNode.Name;

            try
            {
                // A description that fits more than one scale item gets a warning icon and a
                // different tooltip; clicking the label opens the details either way. Any failure,
                // such as a node without a scale, shows the undefined-scale message.
                labelLinguisticValue.Text = EditedNode.GetLanguageValue();
                if (EditedNode.IsLinguisticApproximationUnambiguous())
                {
                    labelLinguisticValue.Image = null;
                    toolTip1.SetToolTip(labelLinguisticValue, Strings.strClickToSeeAllLinguisticDescriptions);
                }
                else
                {
                    labelLinguisticValue.Image = Resources.warning;
                    toolTip1.SetToolTip(labelLinguisticValue, Strings.strMoreLinguisticDescriptionsAreSuitableClickForDetails);
                }
            }
            catch
            {
                labelLinguisticValue.Text = Strings.errScaleIsUndefined;
            }
        }

        private void CriteriaChanged(object sender, EventArgs e)
        {
            ValueChanged();
        }

        /// <summary>
        /// A weight change alters every alternative's result, so all cached evaluations are marked
        /// invalid. The display is redrawn even while flag_save is off.
        /// </summary>
        private void WeightsChanged(object sender, EventArgs e)
        {
            if (flag_save)
            {
                HasUnsavedChanges = true;
                AllAlternativesAreInvalid = true;
            }
            ValueChanged();
            
        }

        private void MeasureChanged(object sender, EventArgs e)
        {
            if (flag_save)
            {
                HasUnsavedChanges = true;
                AllAlternativesAreInvalid = true;
            }
            ValueChanged();

        }

        /// <summary>
        /// Opens the scale editor on a copy-in/copy-out basis: the node's scale is passed in and
        /// replaced only when the dialog is not cancelled. A scale that has no values and no name
        /// first gets the node's name.
        /// </summary>
        private void EditScale(object sender, EventArgs e)
        {
            if (EditedNode == null) return;
            FuzzyComponents.FuzzyVariableEditor editor = new FuzzyComponents.FuzzyVariableEditor();
            if (EditedNode.FuzzyScale != null)
            {
                if (EditedNode.FuzzyScale.Values.Length == 0 && EditedNode.FuzzyScale.Name == "")
                {
                    EditedNode.FuzzyScale.Name = EditedNode.Name;
                }
                editor.FileName = EditedNode.Name;
                editor.SetFuzzyScale(EditedNode.FuzzyScale);
            }
            editor.ShowDialog();
            if (editor.DialogResult == DialogResult.Cancel) return;
            EditedNode.FuzzyScale = editor.GetFuzzyScale();
            if (flag_save)
            {
                HasUnsavedChanges = true;
                AllAlternativesAreInvalid = true;
            }
            
            // Qualitative criteria show their values in scale terms, so their editor must reload
            // to show the new items.
            if (EditedNode is FuzzyMath.CriteriaNode)
            {
                if (((CriteriaNode)EditedNode).Type == CriteriaType.Qualitative)
                {
                    criteriaNodeEditor.ReloadCriteria();
                }
            }
            // The rule outputs of an inference node are mapped into the new scale. Each known
            // output is replaced by the fuzzy number of its nearest item in the new scale, using
            // simple linguistic approximation; unknown outputs stay unknown.
            if (EditedNode is FuzzyMath.InferenceNode)
            {
                this.inferenceNodeEditor.resultScale = EditedNode.FuzzyScale;
                //Prevedeni aktualni tabulky na reprezentaci v nove fuzzy skale.
                for (int i=0; i<inferenceNodeEditor.EditedNode.BaseRules.Rules.Length;i++)
                    
                {
                    if (!inferenceNodeEditor.EditedNode.BaseRules.Rules[i].OutputVariable.EqualsUnknown())
                    {
                        LinguisticApproximation app = new LinguisticApproximation(EditedNode.FuzzyScale, inferenceNodeEditor.EditedNode.BaseRules.Rules[i].OutputVariable);
                        FuzzyMath.FuzzyScaleItem item = app.ComputeSimple();
                        inferenceNodeEditor.EditedNode.BaseRules.Rules[i].OutputVariable = item.ToFuzzyNumber();
                    }
                }
                inferenceNodeEditor.Display(0);
            }
            ValueChanged();
            
        }

        private void inferenceNodeEditor_RowAdded(object source, object arg)
        {
            ValueChanged();
        }

        private void inferenceNodeEditor_RowDeleted(object source, object arg)
        {
            ValueChanged();
        }

        private void inferenceNodeEditor_SelectedItemChanged(object source, FuzzyComponents.FuzzyScaleComboBox fcb)
        {
            ValueChanged();
        }

        private void inferenceNodeEditor_FuzzyScaleEdited(object source, FuzzyMath.FuzzyScale scale)
        {
            ValueChanged();
        }

        /// <summary>
        /// Stores the new inference type on the node and hands the node back to the tree editor.
        /// </summary>
        void inferenceNodeEditor_InferenceTypeChanged_1(object source, FuzzyMath.FuzzyInferenceType InferenceType)
        {
            if (!(EditedNode is InferenceNode)) return;
            
            ((InferenceNode)EditedNode).inferenceType = InferenceType;
            goalTreeEditor1.SetEditedNode(EditedNode);
        }

        /// <summary>
        /// Writes the whole project: the tree plus every alternative. Saving is blocked when the
        /// registration disallows it.
        /// </summary>
        private void save(string FileName) 
        {
            if (!Registration.AllowSaving)
            {
                MessageBox.Show(Strings.strProgramExpired, Strings.strDemoVersion, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // On tab 0 the alternative being edited lives only in the tree and the name box, so it
            // is copied into the list first; otherwise those edits would be lost.
            if (this.tabControl1.SelectedIndex == 0)
            {
            //nejprve musíme editovanou variantu uložit do seznamu
            SaveEditedAlternative();
        }

            // The dirty flag is cleared before writing and set again if writing throws. Stale
            // evaluations are invalidated before writing, so that cached values can be written
            // too.
            HasUnsavedChanges = false;
            PerformedOperation = Strings.strSaving;
            Application.DoEvents();
            InvalidateChangedAlternatives();
            try
            {
                alternativesListEditor1.EditedAlternativesList.SaveToXmlFile(FileName, Settings.SaveChachedValues);
            }
            catch (Exception e)
            {
                HasUnsavedChanges = true;
                MessageBox.Show(Strings.errSavingFile + "\n\n" + e.Message, Strings.errError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }            
            this.Cursor = Cursors.Default;
            filename = FileName;
            // The caption shows only the part after the last directory separator. A name without a
            // separator gives -1 + 1 = 0, so the whole string is shown.
            this.Text = title + " - " + filename.Substring(filename.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            AddToMostRecentProjectsList(FileName);
        }

        /// <summary>
        /// Save reuses the current path; a project without one goes through the save dialog, the
        /// same as Save As.
        /// </summary>
        private void SaveProject(object sender, EventArgs e)
        {
            if (filename != "")
            {
                save(filename);
            }
            else
            {
                if (DialogResult.OK == saveFileDialog1.ShowDialog())
                {
                    save(saveFileDialog1.FileName);
                }
            }
        }

        private void SaveProjectAs(object sender, EventArgs e)
        {
            // Save As prefills the dialog with the current file name only, not its directory.
            saveFileDialog1.FileName = Path.GetFileName(filename);
            if (DialogResult.OK == saveFileDialog1.ShowDialog())
            {
                save(saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Finishes every load path, successful or not. The cursor returns to normal, and an empty
        /// list gets one default alternative, because callers index Alternatives[0].
        /// </summary>
        private void FileOpened()
        {
            Cursor = Cursors.Default;
            if (alternativesListEditor1.EditedAlternativesList.Alternatives.Count == 0)
            {
                alternativesListEditor1.CreateDefaultAlternative();
            }
        }

        /// <summary>
        /// Opens FileName, or asks for one when it is empty, after offering to save pending
        /// changes. Cancel on that question aborts the open. On Yes, declining the save dialog
        /// still continues with the open.
        /// </summary>
        private void OpenFileWithSavingChanges(string FileName)
        {
            if (HasUnsavedChanges)
            {
                string question = "";
                if (filename != "")
                {
                    question = String.Format(Strings.strFileWasChangedDoYouWantToSave, filename.Substring(filename.LastIndexOf(Path.DirectorySeparatorChar) + 1));
                }
                else
                {
                    question = Strings.strDoYouWantToSaveChanges;
                }
                DialogResult res = MessageBox.Show(question, Strings.strSaveChanges, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    if (filename != "")
                    {
                        save(filename);
                    }
                    else
                    {
                        if (DialogResult.OK == saveFileDialog1.ShowDialog())
                        {
                            save(saveFileDialog1.FileName);
                        }
                    }
                }
                else if (res == DialogResult.Cancel)
                {
                    return;
                }
            }
            if (FileName == "")
            {
                if (DialogResult.OK != openFileDialog1.ShowDialog())
                {
                    return;
                }
                FileName = openFileDialog1.FileName;
            }

            // The file enters the recent list before it is read, so a path that then fails to load
            // is still listed.
            AddToMostRecentProjectsList(FileName);

            Cursor = Cursors.WaitCursor;
            PerformedOperation = Strings.strLoading;
            Application.DoEvents();
            try 
            {
                try
                {
                    // The first load is strict about the file's version. A
                    // FileCreatedInDifferentVersionException lets the user agree to a lenient
                    // reload with false, or give up, which leaves the current project in place.
                    alternativesListEditor1.EditedAlternativesList = FuzzyMath.AlternativesList.LoadFromXmlFile(FileName, true);
                }
                catch (FileCreatedInDifferentVersionException)
                {
                    if (MessageBox.Show(Strings.strDifferentProjectVersion, Strings.strOpenFileCommand, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        alternativesListEditor1.EditedAlternativesList = AlternativesList.LoadFromXmlFile(FileName, false);
                    }
                    else
                    {
                        FileOpened();
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                FileOpened();
                MessageBox.Show(Strings.errLoadingFile + "\n\n" + Strings.errLoadingFileTips + "\n\n" + e.Message,Strings.errError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            // Once the new list is loaded, the criteria are tidied, then the first alternative
            // becomes current and its values are loaded into the tree. Its root is selected, or
            // the empty-tree state is shown when the file has no tree.
            alternativesListEditor1.EditedAlternativesList.PurifyCriteria();
            FileOpened();
            this.Text = title;
            filename = FileName;
            this.Text = this.Text + " - " + filename.Substring(filename.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            alternativesListEditor1.ActualAlternative = alternativesListEditor1.EditedAlternativesList.Alternatives[0];
            goalTreeEditor1.EditedTree = alternativesListEditor1.EditedAlternativesList.Tree;
            alternativesListEditor1.ActualAlternative.LoadIntoTree();
            if (goalTreeEditor1.EditedTree != null)
            {
                goalTreeEditor1.EditedNode = alternativesListEditor1.EditedAlternativesList.Tree.Root;
            }
            else
            {
                goalTreeEditor1.EditedNode = null;
                goalTreeEditor1.SelectedTreeViewNode = null;
                NoItemsInTree();
            }
            goalTreeEditor1.ReloadTree();
            alternativesListEditor1.ReloadAlternativesList();
            this.textBoxAlternativeName.Text = alternativesListEditor1.ActualAlternative.Name;
            if (goalTreeEditor1.EditedTree == null)
            {
                NoItemsInTree();
            }
            else
            {
                goalTreeEditor1.NoItemsInTheTree(true);
            }

            EnableOrDisableMenuItems();
            // A freshly opened project has no pending changes and nothing invalid, so all three
            // flags are cleared after the loading events have run.
            HasUnsavedChanges = false;
            AllAlternativesAreInvalid = false;
            SelectedAlternativeIsInvalid = false;
        }

        private void OpenProject(object sender, EventArgs e)
        {
            OpenFileWithSavingChanges("");
        }

        /// <summary>
        /// Asks about unsaved changes the same way as opening, then resets to an empty tree with
        /// one unnamed default alternative and no file path.
        /// </summary>
        private void NewProject(object sender, EventArgs e)
        {
            if (HasUnsavedChanges)
            {
                string question = "";
                if (filename != "")
                {
                    question = String.Format(Strings.strFileWasChangedDoYouWantToSave, filename.Substring(filename.LastIndexOf(Path.DirectorySeparatorChar) + 1));
                }
                else
                {
                    question = Strings.strDoYouWantToSaveChanges;
                }
                DialogResult res = MessageBox.Show(question, Strings.strSaveChanges, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    if (filename != "")
                    {
                        save(filename);
                    }
                    else
                    {
                        if (DialogResult.OK == saveFileDialog1.ShowDialog())
                        {
                            save(saveFileDialog1.FileName);
                        }
                    }
                }
                else if (res == DialogResult.Cancel)
                {
                    return;
                }
            }
            this.Text = title;
            filename = "";
            goalTreeEditor1.EditedTree = null;
            goalTreeEditor1.EditedNode = null;
            goalTreeEditor1.SelectedTreeViewNode = null;
            goalTreeEditor1.ReloadTree();
            NoItemsInTree();
            alternativesListEditor1.EditedAlternativesList = new AlternativesList(goalTreeEditor1.EditedTree);
            this.textBoxAlternativeName.Text = Strings.strUnnammedVariant;
            alternativesListEditor1.CreateDefaultAlternative();

            HasUnsavedChanges = false;
            AllAlternativesAreInvalid = false;
            SelectedAlternativeIsInvalid = false;
        }

        private void Exit(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Keeps alternatives' values attached to a criterion whose id changed, by rewriting OldId
        /// to NewId in every alternative.
        /// </summary>
        private void goalTreeEditor1_CriteriaIdChanged(object source, int OldId, int NewId)
        {
            foreach (var item in this.alternativesListEditor1.EditedAlternativesList.Alternatives)
            {
                item.ReplaceCriteriaId(OldId, NewId);
            }
        }

        private void goalTreeEditor1_NodeAdded(object source, GoalTreeNode node)
        {

            if (flag_save)
            {
                HasUnsavedChanges = true;
                AllAlternativesAreInvalid = true;
            }

            // A new project's alternatives list starts without a tree; the first node added links
            // it to the tree editor's tree.
            if (alternativesListEditor1.EditedAlternativesList.Tree == null) // poprvé, co je v něm něco
            {
                alternativesListEditor1.EditedAlternativesList.Tree = goalTreeEditor1.EditedTree;
            }
            this.goalTreeEditor1.NoItemsInTheTree(true);
        }

        private void goalTreeEditor1_NodeDeleted(object source, GoalTreeNode node)
        {
            if (flag_save)
            {
                HasUnsavedChanges = true;
                AllAlternativesAreInvalid = true;
            }
            if (alternativesListEditor1.EditedAlternativesList.Tree == null)// poprvé, co je v něm něco
            {
                alternativesListEditor1.EditedAlternativesList.Tree = goalTreeEditor1.EditedTree;
            }
            // Deleting a criterion also removes its values from the alternatives. The call reports
            // whether the tree display must be reloaded afterwards.
            if (node is CriteriaNode)
            {
                bool reloadTreeIsNecessary = ((AlternativesList)(alternativesListEditor1.EditedAlternativesList)).DeleteCriteriaFromAlternatives((CriteriaNode)node);
                if (reloadTreeIsNecessary)
                {
                    goalTreeEditor1.ReloadTree();
                }
            }

            // Deleting the last node falls back to the empty-tree state with its hint label.
            if ((goalTreeEditor1.EditedTree == null) || (goalTreeEditor1.EditedTree.Root == null))
            {
                NoItemsInTree();    
            }

        }

        /// <summary>
        /// A rename marks the project dirty but leaves evaluations valid, and it updates the result
        /// caption and, for inference nodes, the rule editor's result column name.
        /// </summary>
        private void goalTreeEditor1_NodeRenamed(object source, GoalTreeNode node)
        {
            if (flag_save)
            {
                HasUnsavedChanges = true;
            }
            if (node is InferenceNode)
            {
                inferenceNodeEditor.SetResultVectorName(node.Name);
            }
            labelCriteriaName.Text = node.Name;
        }

        private void AddNode(object sender, EventArgs e)
        {
            goalTreeEditor1.AddNode();
        }

        private void DeleteNode(object sender, EventArgs e)
        {
            goalTreeEditor1.DeleteNode();
        }

        private void ChangeNodeType(object sender, EventArgs e)
        {
            goalTreeEditor1.ChangeNodeType();
        }

        private void RenameNode(object sender, EventArgs e)
        {
            goalTreeEditor1.RenameNode();
        }

        /// <summary>
        /// The styles and settings are saved before the unsaved-changes question, so they are
        /// stored even if the user then cancels closing.
        /// </summary>
        private void Tree_FormClosing(object sender, FormClosingEventArgs e)
        {
            Settings.ResultPanelStyle = this.fuzzyPanelResult.Style;
            Settings.MamdaniPanelStyle = this.inferenceNodeEditor.MamdaniPanelStyle;
            Settings.SugenoPanelStyle = this.inferenceNodeEditor.SugenoPanelStyle;
            Settings.CriteriaValueStyle = criteriaNodeEditor.CriteriaValueStyle;
            Settings.CriteriaFunctionStyle = criteriaNodeEditor.CriteriaFunctionStyle;
            Settings.CriteriaFunctionEvaluationStyle = CriteriaEditorFunctionImage.GlobalStyle;

            Settings.FuzzyNumberEditorStyle = FuzzyNumberEditor.GlobalStyle;
            Settings.ScaleEditorStyle = FuzzyVariableEditor.GlobalStyle;

            //ukladani parametru spousteni
            Settings.Save();

            if (HasUnsavedChanges)
            {
                string question = "";
                if (filename != "")
                {
                    question = String.Format(Strings.strFileWasChangedDoYouWantToSave, filename.Substring(filename.LastIndexOf(Path.DirectorySeparatorChar) + 1));
                }
                else
                {
                    question = Strings.strDoYouWantToSaveChanges;
                }
                DialogResult res = MessageBox.Show(question, Strings.strSaveChanges, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Closing is cancelled when the user picks Cancel, or picks Yes but then dismisses
                // the save dialog for an unnamed project.
                if (res == DialogResult.Yes)
                {
                    if (filename != "")
                    {
                        save(filename);
                    }
                    else
                    {
                        if (DialogResult.OK == saveFileDialog1.ShowDialog())
                        {
                            save(saveFileDialog1.FileName);
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                }
                else if (res == DialogResult.Cancel)
                {
                    
                    e.Cancel = true;
                }
            }
        }

      
        

        private void ShowAboutProgramDialog(object sender, EventArgs e)
        {
            AboutBox about = new AboutBox();
            about.ShowDialog();
        }

        /// <summary>
        /// Shows the empty-project state: all node editors hidden, the add-nodes hint shown, the
        /// result fields cleared, and only the Add button and menu left usable.
        /// </summary>
        private void NoItemsInTree()
        {
            HideAllNodeEditors();
            labelAddNodesToTheTree.Visible = true;
            groupBoxResult.Enabled = false;
            fuzzyPanelResult.Clear();
            labelCriteriaName.Text = "";
            labelLinguisticValue.Text = "";
            labelCenterOfGravity.Text = "-";
            labelSupport.Text = "-";
            labelKernel.Text = "-";
            this.nodeTypeLabel1.ClearNodeType();
            goalTreeEditor1.btn_add.Enabled = true;
            goalTreeEditor1.NoItemsInTheTree(false); 
            EnableOrDisableMenuItems();
        }
        /// <summary>
        /// Enables menu items for the current tree and node. It runs after selection, loading and
        /// pasting, and whenever the Edit menu opens.
        /// </summary>
        private void EnableOrDisableMenuItems()
        {
            bool itemsIsNotEmpty = (goalTreeEditor1.EditedTree != null) && (goalTreeEditor1.EditedTree.Root != null);
            groupBoxResult.Enabled = itemsIsNotEmpty;
            // With an empty tree, every item of the Node menu except Add is disabled; separators
            // are skipped by the type test.
            foreach (var item in this.nodeToolStripMenuItem.DropDown.Items)
            {
                if ((item != AddNodeToolStripMenuItem)&&(item is ToolStripMenuItem))
                { 
                    ((ToolStripMenuItem)item).Enabled = itemsIsNotEmpty;
                }
            }
            GoalTreeNode node = goalTreeEditor1.EditedNode;
            // Criteria and link nodes are leaves, so Add is disabled for them.
            bool enableAddNodeMenu = 
                (!(node is CriteriaNode)) &&
                (!(node is LinkNode));
            AddNodeToolStripMenuItem.Enabled = enableAddNodeMenu;
            cutNodeToolStripMenuItem.Enabled = goalTreeEditor1.CanCopy();
            copyNodeToolStripMenuItem.Enabled = goalTreeEditor1.CanCopy();
            pasteNodeToolStripMenuItem.Enabled = goalTreeEditor1.CanPaste();
            pasteAlternativeStripMenuItem.Enabled = alternativesListEditor1.CanPaste();
            weightsToolStripMenuItem.Enabled = 
                (node is WeightedAverageNode)||
                (node is OWANode)||
                (node is WeightedOWANode);
            // A submenu's items follow the submenu's own state. The support-and-kernel item is
            // then disabled again for weighted OWA nodes; this must come after the loop, which
            // would otherwise turn it back on.
            foreach (var item in this.weightsToolStripMenuItem.DropDown.Items)
            {
                if (item is ToolStripMenuItem)
                {
                    ((ToolStripMenuItem)item).Enabled = weightsToolStripMenuItem.Enabled;
                }
            }
            if (node is WeightedOWANode) editSupportAndKernelLenghtToolStripMenuItem.Enabled = false;

            exportExpertSystemIntoMatlabToolStripMenuItem.Enabled = node is InferenceNode;
            ruleBaseToolStripMenuItem.Enabled = node is InferenceNode;
            foreach (var item in this.ruleBaseToolStripMenuItem.DropDown.Items)
            {
                if (item is ToolStripMenuItem)
                {
                    ((ToolStripMenuItem)item).Enabled = ruleBaseToolStripMenuItem.Enabled;
                }
            }
            fuzzyNeasureToolStripMenuItem.Enabled = node is ChoquetNode;
            foreach (var item in this.fuzzyNeasureToolStripMenuItem.DropDown.Items)
            {
                if (item is ToolStripMenuItem)
                {
                    ((ToolStripMenuItem)item).Enabled = fuzzyNeasureToolStripMenuItem.Enabled;
                }
            }

            // itemsIsNotEmpty is tested first; because && short-circuits, EditedTree.Root is never
            // read when the tree is null. The root and the leaf nodes cannot be made root.
            makeSelectedNodeToBeRootToolStripMenuItem.Enabled = itemsIsNotEmpty && (node!=goalTreeEditor1.EditedTree.Root) 
                && (!(node is CriteriaNode)) && (!(node is LinkNode));
            replaceSelectedNodeWithLinekedOneToolStripMenuItem.Enabled = (node is LinkNode);
        }

        /// <summary>
        /// Shows the node's simplified result in the number editor, read-only.
        /// </summary>
        private void OpenValueInEditor(object sender, EventArgs e)
        {
            if (EditedNode == null) return;
            FuzzyComponents.FuzzyNumberEditor fn = new FuzzyComponents.FuzzyNumberEditor();
            fn.Editable = false;
            fn.LoadNumber(new FuzzyNumber(EditedNode.GetValue().Simplify()));
            fn.ShowDialog();
        }

        /// <summary>
        /// Turns the dirty-evaluation flags into actual invalidation, either of all alternatives or
        /// only the current one, then clears both flags. Save, the list view and the exports rely
        /// on it.
        /// </summary>
        private void InvalidateChangedAlternatives()
        {
           if (AllAlternativesAreInvalid)
           {
                InvalidateAllEvaluations();
            }
            else
            {
                if (SelectedAlternativeIsInvalid)
                {
                    alternativesListEditor1.ActualAlternative.Invalidate();
                }
           }
            SelectedAlternativeIsInvalid = false;
            AllAlternativesAreInvalid = false;
        }

        /// <summary>
        /// Moving to the list view first copies the edited alternative back into the list and
        /// tidies its criteria. Stale evaluations are then invalidated, and optionally all are
        /// recomputed, so the list shows current values.
        /// </summary>
        private void ViewListOfAlternatives(object sender, EventArgs e)
        {
            this.SaveEditedAlternative();
            alternativesListEditor1.EditedAlternativesList.PurifyCriteria();
            
            InvalidateChangedAlternatives();
            if (Settings.RecomputeAllEvaluationWhenSwitchingMode)
            {
                RecomputeEvaluation(this, EventArgs.Empty);
            }
            alternativesListEditor1.SelectActualAlternative();
            SwichToAlternativesListMode();
        }

        /// <summary>
        /// Copies the tree reference, the name from the text box and the values in the tree into
        /// the current alternative, then refreshes the list view.
        /// </summary>
        private void SaveEditedAlternative()
        {
            alternativesListEditor1.EditedAlternativesList.Tree = goalTreeEditor1.EditedTree;
            alternativesListEditor1.ActualAlternative.Name = textBoxAlternativeName.Text;
            alternativesListEditor1.ActualAlternative.SaveFromTree();
            alternativesListEditor1.ReloadAlternativesList();

        }

        /// <summary>
        /// Edit mode is tab 0: the Node menu and the node clipboard items are visible, and the
        /// Alternative menu and the alternative clipboard items are hidden.
        /// SwichToAlternativesListMode does the exact reverse for tab 1.
        /// </summary>
        private void SwichToEditAlternativeMode()
        {
            tabControl1.SelectTab(0);// TabControl
            Mode = ModeTypes.AlternativeEditation;
            nodeToolStripMenuItem.Visible = true;
            alternativeToolStripMenuItem.Visible = false;
            editSingleAlternativeToolStripMenuItem.Checked = true;
            listOfAlternativesToolStripMenuItem.Checked = false;

            cutNodeToolStripMenuItem.Visible = true;
            copyNodeToolStripMenuItem.Visible = true;
            pasteNodeToolStripMenuItem.Visible = true;

            cutAlternativeStripMenuItem.Visible = false;
            copyAlternativeStripMenuItem.Visible = false;
            pasteAlternativeStripMenuItem.Visible = false;
            toolStripMenuEditDelimiter.Visible = false;
            selectAllAlternativesToolStripMenuItem.Visible = false;
        }

        private void SwichToAlternativesListMode()
        {
            tabControl1.SelectTab(1);// TabControl
            Mode = ModeTypes.AlternativesList;
            nodeToolStripMenuItem.Visible = false;
            alternativeToolStripMenuItem.Visible = true;
            editSingleAlternativeToolStripMenuItem.Checked = false;
            listOfAlternativesToolStripMenuItem.Checked = true;

            cutNodeToolStripMenuItem.Visible = false;
            copyNodeToolStripMenuItem.Visible = false;
            pasteNodeToolStripMenuItem.Visible = false;

            cutAlternativeStripMenuItem.Visible = true;
            copyAlternativeStripMenuItem.Visible = true;
            pasteAlternativeStripMenuItem.Visible = true;
            toolStripMenuEditDelimiter.Visible = true;
            selectAllAlternativesToolStripMenuItem.Visible = true;
        }

        private void AddAlternative(object sender, EventArgs e)
        {
            alternativesListEditor1.AddAlternative(sender, e);
        }
        private void SortAlternativesByName(object sender, EventArgs e)
        {
            alternativesListEditor1.SortAlternativesByName(sender, e);
        }
        private void SortAlternativesByValue(object sender, EventArgs e)
        {
            alternativesListEditor1.SortAlternativesByValue(sender, e);
        }
        private void DeleteAlternative(object sender, EventArgs e)
        {
            alternativesListEditor1.DeleteAlternative(sender, e);
        }
        /// <summary>
        /// Changes reported by the type editor and the rule base editor affect how results are
        /// computed, so all evaluations are marked invalid.
        /// </summary>
        private void NodeEditorsChangesToSave(object sender, EventArgs e)
        {
            if (flag_save)
            {
                HasUnsavedChanges = true;
                AllAlternativesAreInvalid = true;
            }
        }
        private void goalTreeEditor1_ChangesToSave(object sender, FuzzyComponents.GoalTreeEditor.TreeChangeType ChangeType)
        {
            if (flag_save)
            {
                HasUnsavedChanges = true;
                // Renames are excluded because a name does not change any result; every other tree
                // change invalidates all evaluations.
                if (ChangeType != GoalTreeEditor.TreeChangeType.NodeRenamed) AllAlternativesAreInvalid = true;
            }
        }
        private void tb_alternativeName_TextChanged(object sender, EventArgs e)
        {
            if (flag_save)
            {
                HasUnsavedChanges = true;
            }
        }
        /// <summary>
        /// Criteria parameters apply to every alternative, so all evaluations are invalidated. A
        /// value change, handled below, belongs only to the alternative being edited, so only that
        /// one is invalidated.
        /// </summary>
        private void criteriaNodeEditor1_CriteriaParametersChanged(object sender, EventArgs e)
        {
            if (flag_save)
            {
                HasUnsavedChanges = true;
                AllAlternativesAreInvalid = true;
                ValueChanged();
            }
        }
        private void criteriaNodeEditor1_CriteriaValueChanged(object sender, EventArgs e)
        {
            if (flag_save)
            {
                HasUnsavedChanges = true;
                SelectedAlternativeIsInvalid = true;
                ValueChanged();
            }
        }

        /// <summary>
        /// Writes one CSV row per alternative with its overall evaluation. The dialog gets only the
        /// project's file name without extension, never a path.
        /// </summary>
        private void ExportEvaluations(object sender, EventArgs e)
        {
            saveFileDialog2.FileName = Path.GetFileNameWithoutExtension(filename);// !!! pouze jmeno souboru, nesmi obsahovat ani jednu cestu
            if (DialogResult.OK == this.saveFileDialog2.ShowDialog())
            {
                BradaTra.util.CsvWriter openedCsv = null;
                try
                {
                    // The edited alternative is copied back into the list and every evaluation is
                    // invalidated, so the export recomputes from current data, optionally in one
                    // pass before writing.
                    SaveEditedAlternative();
                    InvalidateAllEvaluations();
                    if (Settings.RecomputeAllEvaluationWhenSwitchingMode)
                    {
                        RecomputeEvaluation(this, EventArgs.Empty);
                    }

                    BradaTra.util.CsvWriter excelcsv = new BradaTra.util.CsvWriter();

                    // The second filter in the save dialog gives comma-separated output; any other
                    // filter gives semicolons.
                    if (saveFileDialog2.FilterIndex == 2)
                    {
                        excelcsv.Separator = ',';
                    }
                    else
                    {
                        excelcsv.Separator = ';';
                    }

                    if (Settings.ExportUTF8)
                    {
                        excelcsv.DefaultEncoding = Encoding.UTF8;
                    }

                    excelcsv.Open(saveFileDialog2.FileName);
                    openedCsv = excelcsv;

                    // Header cells come from one localized string split on ';', so the number of
                    // its columns must match the row built below.
                    string[] header = Strings.strExportHeader.Split(";".ToCharArray());
                    excelcsv.WriteLine(header);
                    int round = FuzzyComponents.Settings.SignificantPointsRoundTo;
                    
                    if (alternativesListEditor1.EditedAlternativesList.Tree != null)
                    {
                        // The wait cursor and title-bar progress appear only when more than 400
                        // alternatives lack a cached evaluation.
                        if (alternativesListEditor1.EditedAlternativesList.GetUncachedAlternativesCount() > 400)
                        {
                            StartWaitingOperation(Strings.strExporting);
                        }

                        int processedAlternatives = 0;

                        foreach (var item in alternativesListEditor1.EditedAlternativesList.Alternatives)
                        {
                            // Each alternative is loaded into the shared tree before its root is
                            // evaluated, which is why the current alternative is loaded back after
                            // the loop.
                            item.LoadIntoTree();
                            string lv = alternativesListEditor1.EditedAlternativesList.Tree.Root.GetLanguageValue();
                            LinearFuzzyNumber n = alternativesListEditor1.EditedAlternativesList.Tree.Root.GetValue().Round(3);
                            int poradi = alternativesListEditor1.EditedAlternativesList.Alternatives.IndexOf(item) + 1;
                            // The row holds the position (1-based), the name, the centre, the
                            // uncertainty and the linguistic value. Alpha-cut lower bounds follow
                            // at 0, 0.25, 0.5, 0.75 and 1, then upper bounds from 1 back to 0, so
                            // the cells trace the number from its left end to its right end.
                            string[] row = { poradi.ToString(),
                                               item.Name,
                                               Math.Round(n.Centre(), round).ToString(),
                                               Math.Round(n.Uncertainity(), round).ToString(),
                                               lv,
                                                Math.Round(n.AlfaCut(0.0).Min, round).ToString(),
                                                 Math.Round(n.AlfaCut(0.25).Min, round).ToString(),
                                                 Math.Round(n.AlfaCut(0.5).Min, round).ToString(),
                                                 Math.Round(n.AlfaCut(0.75).Min, round).ToString(),
                                                 Math.Round(n.AlfaCut(1).Min, round).ToString(),
                                                 Math.Round(n.AlfaCut(1).Max, round).ToString(),
                                                 Math.Round(n.AlfaCut(0.75).Max, round).ToString(),
                                                 Math.Round(n.AlfaCut(0.5).Max, round).ToString(),
                                                 Math.Round(n.AlfaCut(0.25).Max, round).ToString(),
                                                 Math.Round(n.AlfaCut(0.0).Max, round).ToString()};
                            excelcsv.WriteLine(row);

                            processedAlternatives++;
                            // Progress and message pumping happen every 100 rows, for example at
                            // 100, 200 and 300 of 350, so the window stays responsive.
                            if (processedAlternatives % 100 == 0)
                            {
                                this.AlternativesList_Progress(processedAlternatives, alternativesListEditor1.EditedAlternativesList.Alternatives.Count);
                                Application.DoEvents();
                            }
                        }
                        EndWaitingOperation();
                    }
                    // openedCsv is cleared before Close, so the handler does not try to close the
                    // writer a second time if Close itself throws.
                    openedCsv = null;
                    excelcsv.Close();
                }
                catch (Exception ex)
                {
                    if (openedCsv != null) openedCsv.Close();
                    EndWaitingOperation();
                    MessageBox.Show(Strings.errSavingFile + "\n\n" + ex.Message, Strings.errError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                alternativesListEditor1.ActualAlternative.LoadIntoTree();
            }
        }

        /// <summary>
        /// After the import dialog closes, evaluations are optionally cached and the first
        /// alternative becomes current. The tree, the list and the name box are then refreshed. The
        /// project is marked dirty whatever the dialog did.
        /// </summary>
        private void ImportAlternatives(object sender, EventArgs e)
        {
            Import importForm = new Import();
            importForm.AlternativesList = alternativesListEditor1.EditedAlternativesList;
            importForm.ShowDialog();
            if (Settings.RecomputeAllEvaluationWhenSwitchingMode)
            {
                alternativesListEditor1.CacheEvaluation();
            }
            alternativesListEditor1.ActualAlternative = alternativesListEditor1.EditedAlternativesList.Alternatives[0];
            alternativesListEditor1.ActualAlternative.LoadIntoTree();
            goalTreeEditor1.ReloadTree();
            alternativesListEditor1.ReloadAlternativesList();
            this.textBoxAlternativeName.Text = alternativesListEditor1.ActualAlternative.Name;
            if (flag_save)
            {
                HasUnsavedChanges = true;
            }
        }

        /// <summary>
        /// The operation name is kept for the progress text in the title bar. DoEvents lets the
        /// wait cursor appear before the work starts.
        /// </summary>
        private void StartWaitingOperation(string PerformedOperation)
        {
            this.PerformedOperation = PerformedOperation; //zobrazi se v titlebar
            Cursor = Cursors.WaitCursor;
            Application.DoEvents();
        }

        /// <summary>
        /// Restores the caption to the title plus the current file name, or the bare title for an
        /// unsaved project, and resets the cursor.
        /// </summary>
        private void EndWaitingOperation()
        {
            string FileName = filename.Substring(filename.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            if (FileName != "")
            {
                this.Text = title + " - " + FileName;
            }
            else
            {
                this.Text = title;
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// After a full recompute, nothing is stale any more, so both invalidation flags are
        /// cleared.
        /// </summary>
        private void RecomputeEvaluation(object sender, EventArgs e)
        {
            alternativesListEditor1.RecomputeEvaluation(sender, e);
            SelectedAlternativeIsInvalid = false;
            AllAlternativesAreInvalid = false;
        }

        public void InvalidateAllEvaluations()
        {
            foreach (var item in alternativesListEditor1.EditedAlternativesList.Alternatives)
            {
                item.Invalidate();
            }
        }



        /// <summary>
        /// The list editor reports whether anything was deleted; only then is the project marked
        /// dirty.
        /// </summary>
        private void DeleteAllAlternatives(object sender, EventArgs e)
        {
            bool Changed = alternativesListEditor1.DeleteAllAlternatives();
            if (Changed && flag_save)
            {
                HasUnsavedChanges = true;
            }
        }

        private void ShowAlternativeEvaluation(object sender, EventArgs e)
        {
            alternativesListEditor1.ShowAlternativeEvaluation(sender, e);
        }

        /// <summary>
        /// Picking the mode that is already active does nothing; otherwise it takes the same path
        /// as the buttons and F7.
        /// </summary>
        private void SwitchMode(object sender, EventArgs e)
        {
            if ((sender == editSingleAlternativeToolStripMenuItem) && (Mode != ModeTypes.AlternativeEditation))
            {
                EditAlternative(this, EventArgs.Empty);
            }
            else
            {
                if ((sender == listOfAlternativesToolStripMenuItem) && (Mode != ModeTypes.AlternativesList))
                {
                    ViewListOfAlternatives(this, EventArgs.Empty);
                }
            }

        }

        /// <summary>
        /// Cancelling leaves everything as it was. Otherwise the settings are reread and applied to
        /// the list and the editor styles.
        /// </summary>
        private void Options(object sender, EventArgs e)
        {
            Options optionsForm = new Options();
            if (optionsForm.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            Settings.Load();
            alternativesListEditor1.OwnerDraw = Settings.ExtendedAlternativesList;
            FuzzyNumberEditor.UseGlobalStyle = !Settings.DoNotSaveStyles;
            FuzzyVariableEditor.UseGlobalStyle = !Settings.DoNotSaveStyles;
            // To reload the edited node, DoNotSaveStyles is forced to true for that one call, so
            // the selection path resets the editors' styles. The user's value is then put back.
            if (optionsForm.ReloadNodeIsNecessary)
            {
                if (this.EditedNode != null)
                {
                    bool saveStyles = Settings.DoNotSaveStyles;
                    Settings.DoNotSaveStyles = true;
                    goalTreeEditor1_NodeSelected(this, this.EditedNode);
                    Settings.DoNotSaveStyles = saveStyles;// Restore value of Settings.DoNotSaveStyles
                }
            }
        }
        

        /// <summary>
        /// The sender picks the type: the simple or extended item gives that type, and any other
        /// sender gives Sugeno. Nothing else happens if the type is unchanged.
        /// </summary>
        private void ChangeScaleType(object sender, EventArgs e)
        {
            if (this.EditedNode == null) return;
            FuzzyMath.LinguisticAproximationType oldT = this.EditedNode.AproximationType;
            if (sender == simpleToolStripMenuItem)
            {
                    EditedNode.AproximationType = LinguisticAproximationType.Simple;
            }
            else if (sender == extendedToolStripMenuItem)
            {
                    EditedNode.AproximationType = LinguisticAproximationType.Extended;
            }
            else
            {
                    EditedNode.AproximationType = LinguisticAproximationType.Sugeno;
            }
            if (oldT != this.EditedNode.AproximationType)
            {
                ScaleTypeChanged(sender, e);
                if (EditedNode is CriteriaNode)
                {
                    if (((CriteriaNode)EditedNode).Type == CriteriaType.Qualitative)
                    {
                        criteriaNodeEditor.ReloadCriteria();
                    }
                }
                ValueChanged();
            }
        }

        /// <summary>
        /// Changing the approximation type affects stored results in two cases: a qualitative
        /// criteria node invalidates the current alternative, and the root node invalidates all
        /// alternatives.
        /// </summary>
        private void ScaleTypeChanged(object sender, EventArgs e)
        {
            ActualizeScaleType();
            if (flag_save)
            {
                HasUnsavedChanges = true;
                if (EditedNode is CriteriaNode)
                {
                    if (((CriteriaNode)EditedNode).Type == CriteriaType.Qualitative)
                    {
                        SelectedAlternativeIsInvalid = true;
                    }
                }
                if (EditedNode.Parent == null)
                {
                    AllAlternativesAreInvalid = true;
                }
            }
        }

        /// <summary>
        /// Ticks the one menu item that matches the edited node's approximation type.
        /// </summary>
        private void ActualizeScaleType()
        {
            if (EditedNode == null) return;
            this.simpleToolStripMenuItem.Checked = (EditedNode.AproximationType == LinguisticAproximationType.Simple);
            this.extendedToolStripMenuItem.Checked = (EditedNode.AproximationType == LinguisticAproximationType.Extended);
            this.sugenoToolStripMenuItem.Checked = (EditedNode.AproximationType == LinguisticAproximationType.Sugeno);

        }

        /// <summary>
        /// In edit mode, the alternative being edited is copied back and recomputed first, so the
        /// statistics include its latest values.
        /// </summary>
        private void ShowStatistics(object sender, EventArgs e)
        {
            if ((Mode == ModeTypes.AlternativeEditation))
            {
                alternativesListEditor1.EditedAlternativesList.Tree = goalTreeEditor1.EditedTree;
                alternativesListEditor1.ActualAlternative.Name = textBoxAlternativeName.Text;
                alternativesListEditor1.ActualAlternative.SaveFromTree();
                alternativesListEditor1.ActualAlternative.RecomputeValue();
            }
            Statistics statisticsForm = new Statistics();
            statisticsForm.ComputeStatistics(alternativesListEditor1.EditedAlternativesList);
            statisticsForm.ShowDialog();
        }

        private void FindAlternative(object sender, EventArgs e)
        {
            if (Mode == ModeTypes.AlternativesList)
                alternativesListEditor1.FindAlternative(sender, e);
        }

        /// <summary>
        /// Formats one criterion value for the alternatives export. Quantitative criteria, and the
        /// fuzzy-number format, use the number's simple text form. An unknown value becomes an
        /// empty cell. Otherwise the value is approximated in the criterion's scale, using the
        /// approximation type stored with the value.
        /// </summary>
        private string ExportAlternativesGetValue(CriteriaNode criteria, IdValue criteriaIdValue, Export exportForm)
        {
            FuzzyNumber valueToExport = criteriaIdValue.Value;

            if ((criteria.Type == CriteriaType.Quantitative) || (exportForm.radioFormatFuzzyNumber.Checked))
            {
                return valueToExport.ToStringSimpleFormat();
            }
            if (valueToExport.EqualsUnknown()) return "";
            // else
            LinguisticApproximation approx = new LinguisticApproximation(criteria.FuzzyScale, valueToExport);
            FuzzyScaleItem result = approx.Compute(criteriaIdValue.ScaleType);
            if (exportForm.radioFormatLinguistic.Checked)
            {
                return result.ToString();
            }
            // else
            string from;
            string to;
            // The scale-item format gives 1-based item positions: From 0 and To 2 with Extended
            // approximation give "1-3". The name format uses item names, except that a result with
            // both positions -1 prints as it is.
            if (exportForm.radioFormatScaleItem.Checked)
            {
                from = (result.From + 1).ToString();
                to = (result.To + 1).ToString();
            }
            else
            {
                if ((result.From == -1) && (result.To == -1)) return result.ToString();
                from = result.FromName;
                to = result.ToName;
            }
            string res;
             // Extended results show a range joined by '-', Sugeno results a pair joined by '/',
             // and any other type only the first item.
             switch (criteriaIdValue.ScaleType)
                {
                    case LinguisticAproximationType.Extended:
                        res = from + "-" + to;
                        break;
                    case LinguisticAproximationType.Sugeno:
                        res = from + "/" + to;
                        break;
                    default:
                        res = from;
                        break;
                }
            return res;
            
        }

        /// <summary>
        /// Exports the raw input values: one column per criteria in tree order after the name
        /// column, one row per alternative. Both the save dialog and the export-options dialog must
        /// return OK.
        /// </summary>
        private void ExportAlternatives(object sender, EventArgs e)
        {
            
            Export exportForm = new Export();
            saveFileDialog2.FileName = Path.GetFileNameWithoutExtension(filename);
            if ((DialogResult.OK == this.saveFileDialog2.ShowDialog()) && (exportForm.ShowDialog() == DialogResult.OK))
            {
                SaveEditedAlternative();
                BradaTra.util.CsvWriter openedCsv = null;
                try
                {
                    BradaTra.util.CsvWriter excelcsv = new BradaTra.util.CsvWriter();

                    if (saveFileDialog2.FilterIndex == 2)
                    {
                        excelcsv.Separator = ',';
                    }
                    else
                    {
                        excelcsv.Separator = ';';
                    }

                    // The encoding comes from the export dialog: UTF-8, Unicode, or the system
                    // default when neither is chosen.
                    if (exportForm.radioEncodingUTF8.Checked)
                    {
                        excelcsv.DefaultEncoding = Encoding.UTF8;
                    }
                    else if (exportForm.radioEncodingUnicode.Checked)
                    {
                        excelcsv.DefaultEncoding = Encoding.Unicode;
                    }
                    else
                    {
                        excelcsv.DefaultEncoding = Encoding.Default;
                    }

                    excelcsv.Open(saveFileDialog2.FileName);
                    openedCsv = excelcsv;
                    List<CriteriaNode> criterias = new List<CriteriaNode>();
                    if (alternativesListEditor1.EditedAlternativesList.Tree != null)
                    {
                        criterias = alternativesListEditor1.EditedAlternativesList.Tree.GetAllCriterias();
                    }

                    if (alternativesListEditor1.EditedAlternativesList.GetUncachedAlternativesCount() > 400)
                    {
                        StartWaitingOperation(Strings.strExporting);
                    }


                    // header.Length also sizes each row, so every row has exactly one name cell
                    // plus one cell per criteria.
                    string[] header = new string[criterias.Count + 1];
                    header[0] = Strings.strAlternativeName;
                    int i;

                    for (i = 0; i < criterias.Count; i++)
                    {
                        header[i + 1] = criterias[i].Name;
                    }

                    excelcsv.WriteLine(header);
                    int processedAlternatives = 0;
                    foreach (var item in alternativesListEditor1.EditedAlternativesList.Alternatives)
                    {

                        string[] row = new string[header.Length];
                        row[0] = item.Name;
                        for (i = 0; i < criterias.Count; i++)
                        {
                            CriteriaNode crit = criterias[i];
                            FuzzyMath.IdValue idvalue = item.GetCriteriaItemById(crit.Id);
                            row[i + 1] = ExportAlternativesGetValue(crit, idvalue, exportForm);
                        }
                        excelcsv.WriteLine(row);

                        processedAlternatives++;
                        if (processedAlternatives % 100 == 0)
                        {
                            this.AlternativesList_Progress(processedAlternatives, alternativesListEditor1.EditedAlternativesList.Alternatives.Count);
                            Application.DoEvents();
                        }
                    }
                    EndWaitingOperation();
                    openedCsv = null;
                    excelcsv.Close();
                }
                catch (Exception ex)
                {
                    if (openedCsv != null) openedCsv.Close();
                    EndWaitingOperation();
                    MessageBox.Show(Strings.errSavingFile + "\n\n" + ex.Message, Strings.errError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// F7 toggles between edit and list mode. The form sees the key before the focused control
        /// because KeyPreview is set in the designer.
        /// </summary>
        private void Tree_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F7)
            {
                if (Mode == ModeTypes.AlternativesList) EditAlternative(this, EventArgs.Empty);
                else ViewListOfAlternatives(this, EventArgs.Empty);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Hides every node editor and the empty-tree hint; each *Selected method then shows the
        /// one it needs.
        /// </summary>
        private void HideAllNodeEditors()
        {
            this.nodeTypeEditor.Visible = false;
            this.weightedAverageNodeEditor.Visible = false;
            this.criteriaNodeEditor.Visible = false;
            this.inferenceNodeEditor.Visible = false;
            this.OWANodeEditor.Visible = false;
            this.weightedOWANodeEditor.Visible = false;
            this.choquetNodeEditor.Visible = false;
            this.linkNodeEditor.Visible = false;
            labelAddNodesToTheTree.Visible = false;
        }

        /// <summary>
        /// The weights file is handled by the editor for the node's own type; other node types are
        /// ignored.
        /// </summary>
        private void OpenWeightsFromFile(object sender, EventArgs e)
        {
            if (EditedNode is WeightedAverageNode)
            {
                weightedAverageNodeEditor.LoadWeightsFromFile();
            }
            else if (EditedNode is OWANode)
            {
                OWANodeEditor.LoadWeightsFromFile();
            }
            else if (EditedNode is WeightedOWANode)
            {
                weightedOWANodeEditor.LoadWeightsFromFile();
            }
        }

        private void SaveWeightsToFile(object sender, EventArgs e)
        {
            if (EditedNode is WeightedAverageNode)
            {
                weightedAverageNodeEditor.SaveWeightsToFile();
            }
            else if (EditedNode is OWANode)
            {
                OWANodeEditor.SaveWeightsToFile();
            }
            else if (EditedNode is WeightedOWANode)
            {
                weightedOWANodeEditor.SaveWeightsToFile();
            }
        }

        //Operace pro bázi pravidel expertního systému
        private void OpenBaseFromFile(object sender, EventArgs e)
        {
            inferenceNodeEditor.LoadBaseFromFile();
        }

        private void SaveBaseToFile(object sender, EventArgs e)
        {
            inferenceNodeEditor.SaveBaseToFile();
        }

        private void ClearBase(object sender, EventArgs e)
        {
            inferenceNodeEditor.ClearBase();
        }

        private void CreateBaseWithCombinations(object sender, EventArgs e)
        {
            inferenceNodeEditor.CreateCriteriaCombinations();
        }

        //operace pro Choquetův integrál
        private void OpenMeasureFromFile(object sender, EventArgs e)
        {
            choquetNodeEditor.LoadWeightsFromFile();
        }

        private void SaveMeasureToFile(object sender, EventArgs e)
        {
            choquetNodeEditor.SaveWeightsToFile();
        }

        private void EditMeasureInDiagramView(object sender, EventArgs e)
        {
            choquetNodeEditor.DiagramView();
        }

        private void MeasureVisualization(object sender, EventArgs e)
        {
            choquetNodeEditor.MeasureVisualization();
        }

        /// <summary>
        /// The uniform weights are created by the editor matching the node type. The project is
        /// then marked dirty and all evaluations invalid, even if no editor matched.
        /// </summary>
        private void CreateUniformWeights(object sender, EventArgs e)
        {
            if (EditedNode is WeightedAverageNode)
            {
                weightedAverageNodeEditor.CreateUniformWeights(this, EventArgs.Empty);
            }
            else if (EditedNode is OWANode)
            {
                OWANodeEditor.CreateUniformWeights(this, EventArgs.Empty);
            }
            else if (EditedNode is WeightedOWANode)
            {
                weightedOWANodeEditor.CreateUniformWeights(this, EventArgs.Empty);
            }

            if (flag_save)
            {
                HasUnsavedChanges = true;
                AllAlternativesAreInvalid = true;
            }
        }

        /// <summary>
        /// Only weighted average and OWA nodes are handled. For any other node, the dialog runs on
        /// empty weights and its result is discarded. The new weights go into the node, and the
        /// editor reloads from them.
        /// </summary>
        private void EditWeightsSupportAndKernel(object sender, EventArgs e)
        {
            WeightsDesignDialog dialog = new WeightsDesignDialog();
            if (EditedNode is WeightedAverageNode)
            {
                dialog.EditedWeights = ((WeightedAverageNode)EditedNode).Weights;
            }
            if (EditedNode is OWANode)
            {
                dialog.EditedWeights = ((OWANode)EditedNode).Weights;
            }

            if (dialog.ShowDialog() == DialogResult.Cancel) return;

            if (EditedNode is WeightedAverageNode)
            {
                ((WeightedAverageNode)EditedNode).Weights = dialog.EditedWeights;
                weightedAverageNodeEditor.ReloadNode();
            }
            else if (EditedNode is OWANode)
            {
                ((OWANode)EditedNode).Weights = dialog.EditedWeights;
                OWANodeEditor.ReloadNode();
            }
            else
            {
                return;
            }
            if (flag_save)
            {
                HasUnsavedChanges = true;
                AllAlternativesAreInvalid = true;
            }
            ValueChanged();
        }

        private void showFuzzyExpertSystemDetails(object sender, EventArgs e)
        {
            inferenceNodeEditor.ShowDetailsDialog(this, EventArgs.Empty);
        }

        /// <summary>
        /// Writes the inference node as FIS text to the chosen file. Other node types and a
        /// cancelled dialog write nothing.
        /// </summary>
        private void ExportExpertSystemIntoMatlab(object sender, EventArgs e)
        {
            if (!(EditedNode is InferenceNode)) return;
            saveFileDialogFIS.FileName = EditedNode.Name;
            if (saveFileDialogFIS.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

            string fis = MatlabFISExporter.ExportIntoFIS((InferenceNode)EditedNode);
            System.IO.File.WriteAllText(saveFileDialogFIS.FileName, fis);
        }

        /// <summary>
        /// One clipboard item set serves both modes: in list mode it acts on alternatives,
        /// otherwise on tree nodes. Cut and Paste below follow the same rule.
        /// </summary>
        private void Copy(object sender, EventArgs e)
        {
            if (Mode == ModeTypes.AlternativesList)
            {
                alternativesListEditor1.CopyAlternative(sender, e);
            }
            else
            {
                goalTreeEditor1.CopyNode(sender, e);
            }
        }

        private void Paste(object sender, EventArgs e)
        {
            if (Mode == ModeTypes.AlternativesList)
            {
                alternativesListEditor1.PasteAlternative(sender, e);
            }
            else
            {
                goalTreeEditor1.PasteNode(sender, e);
            }
        }

        private void Cut(object sender, EventArgs e)
        {
            if (Mode == ModeTypes.AlternativesList)
            {
                alternativesListEditor1.CutAlternative(sender, e);
            }
            else
            {
                goalTreeEditor1.CutNode(sender, e);
            }
        }

        /// <summary>
        /// Refreshes the enabled states, for example whether Paste has anything, just before the
        /// Edit menu opens.
        /// </summary>
        private void BeforeEditMenuIsOpened(object sender, EventArgs e)
        {
            EnableOrDisableMenuItems();
        }

        private void EditAlternative(object sender, EventArgs e)
        {
            alternativesListEditor1.EditAlternative(sender, e);
        }

        /// <summary>
        /// Switches to edit mode and loads the current alternative into the tree. flag_save is off
        /// while loading and while the name box is filled, so its TextChanged event does not mark
        /// the project dirty. A node that was already selected stays selected; otherwise the root
        /// is chosen.
        /// </summary>
        private void EditAlternativeRequested(int Index)
        {
            SwichToEditAlternativeMode();
            flag_save = false;
            goalTreeEditor1.EditedTree = alternativesListEditor1.EditedAlternativesList.Tree;
            alternativesListEditor1.ActualAlternative.LoadIntoTree();
            if (alternativesListEditor1.EditedAlternativesList.Tree != null)
            {
                if (goalTreeEditor1.EditedNode == null)
                {
                    goalTreeEditor1.EditedNode = alternativesListEditor1.EditedAlternativesList.Tree.Root;
                }
            }
            else
            {
                goalTreeEditor1.EditedNode = null;
                goalTreeEditor1.SelectedTreeViewNode = null;
                NoItemsInTree();
            }
            goalTreeEditor1.ReloadTree();
            flag_save = false;
            this.textBoxAlternativeName.Text = alternativesListEditor1.ActualAlternative.Name;
            goalTreeEditor1.btn_add.Enabled = true;
            flag_save = true;
            goalTreeEditor1.CheckAddButton();

            EnableOrDisableMenuItems();
        }

        private void SelectAllAlternatives(object sender, EventArgs e)
        {
            alternativesListEditor1.SelectAllAlternatives(sender, e);
        }

        /// <summary>
        /// Both the tree editor and the list editor raise this request, and it takes the normal
        /// open path with its save prompt.
        /// </summary>
        private void alternativesListEditor1_OpenFileRequested(string FileName)
        {
            OpenFileWithSavingChanges(FileName);
        }

        private void alternativesListEditor1_AlternativeListModified()
        {
            this.HasUnsavedChanges = true;
        }

        /// <summary>
        /// A paste can change what is in the tree, so the menus are refreshed, and all evaluations
        /// are marked invalid when flag_save is on.
        /// </summary>
        private void goalTreeEditor1_NodePasted(object Sender, GoalTreeNode Node)
        {
            EnableOrDisableMenuItems();
            if (flag_save)
            {
                HasUnsavedChanges = true;
                AllAlternativesAreInvalid = true;
            }
        }

        private void MakeNodeToBeRoot(object sender, EventArgs e)
        {
            goalTreeEditor1.MakeNodeToBeRoot();
        }

        private void ReplaceLinkWithTheLinedNode(object sender, EventArgs e)
        {
            goalTreeEditor1.ReplaceLinkWithTheLinedNode();
        }

        private void ShowInputsAndResult(object sender, EventArgs e)
        {
            FuzzyComponents.InputsAndResult window = new FuzzyComponents.InputsAndResult();
            window.LoadNode(EditedNode);
            window.ShowDialog();
        }

        private void evaluatigFunctionTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FuzzyComponents.EvaluatingFunctionTable window = new FuzzyComponents.EvaluatingFunctionTable();
            window.LoadNode(EditedNode);
            window.ShowDialog();
        }

        /// <summary>
        /// The mathematical-model item opens one document and any other sender opens the user
        /// guide. A failed start, such as a missing file, shows the full path in an error box.
        /// </summary>
        private void showDocumentation(object sender, EventArgs e)
        {
            string filename;
            if (sender == mathematicalModelToolStripMenuItem)
            {
                filename = "ifsa_english.pdf";
            }
            else // sender == userGuideToolStripMenuItem
            {
                filename = "UserGuide.pdf";
            }
            // The documentation lies beside the program, whatever the working directory.
            filename = Path.Combine(Application.StartupPath, "Documentation", filename);
            try
            {
                System.Diagnostics.Process.Start(filename);
            }
            catch (Exception)
            {
                MessageBox.Show(String.Format(Strings.errHelpFileNotFound, filename), Strings.errError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        private void fuzzyExpertSystemSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            inferenceNodeEditor.ShowSettings(this, EventArgs.Empty);
        }

        /// <summary>
        /// The team item switches to the second address; any other sender keeps the first one.
        /// </summary>
        private void openWebSite(object sender, EventArgs e)
        {
            string adress = "http://www.product-site.example/";
            if (sender == teamWebSiteToolStripMenuItem)
            {
                adress = @"http://team-site.example/";
            }
            try
            {
                Process.Start(adress);
            }
            catch (Exception ex)
            {
                // No browser to open the address (Process.Start throws): say so instead of ending the program.
                MessageBox.Show(adress + "\n\n" + ex.Message, Strings.errError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the approximation details for the edited node's value, scale and approximation
        /// type; without an edited node, nothing happens.
        /// </summary>
        private void ShowLinguisticApproximationDetails(object sender, EventArgs e)
        {
            if (EditedNode == null) return;
            LinguisticApproximationDetailsForm details = new LinguisticApproximationDetailsForm();
            // The details dialog always uses the distance of fuzzy numbers, whatever the node's settings.
            details.LoadApproximationDetails(EditedNode.GetValue(), EditedNode.FuzzyScale, EditedNode.AproximationType,  FuzzyMath.FuzzyDistanceMethodType.DistanceOfFuzzyNumbers, EditedNode.Name);
            details.ShowDialog();
        }


      

    }
}
