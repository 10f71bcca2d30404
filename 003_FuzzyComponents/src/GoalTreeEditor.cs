/*
 * Lets a user view and edit a GoalTree from FuzzyMath in a WinForms TreeView, where each view
 * node's Tag holds the GoalTreeNode it shows. Three fields move together: the edited tree, the
 * edited model node and the selected view node. Selection handlers, add, delete, paste and
 * drag-drop keep these three in step, and ReloadTree rebuilds the whole view from the model after
 * larger structural edits. Add, delete and rename change model and view directly and raise their
 * own event, then ChangesToSave. Cut, copy, paste and drag-drop carry a node as XML in a custom
 * data format, and a GUID held by each instance tells drags from this control apart from others.
 * Type changes are only requested through an event, and SetEditedNode lets a caller swap the model
 * node behind the selected view node and refresh its icon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FuzzyMath;

namespace FuzzyComponents
{
    public partial class GoalTreeEditor : UserControl
    {
        #region private variables

        /// <summary>
        /// The model tree being edited. It is null until a caller sets it, AddNode starts a tree in
        /// an empty editor, or PasteNode creates one, and it goes back to null when the root is
        /// deleted.
        /// </summary>
        private GoalTree _EditedTree;
        /// <summary>
        /// The model node that commands act on. Selection handlers set it to the Tag of the
        /// selected view node, and CreateTreeViewNodes uses it to decide which rebuilt view node
        /// becomes the remembered selection.
        /// </summary>
        private GoalTreeNode _EditedNode;
        /// <summary>
        /// View counterpart of _EditedNode. Most commands check only this field for null before
        /// acting, so it gates add, delete, rename and type change.
        /// </summary>
        private TreeNode _SelectedTreeViewNode;
       
        /// <summary>
        /// Set by the Editable property and pushed to the four buttons by EditableChanged; no other
        /// shown code reads it.
        /// </summary>
        private bool _Editable;
        /// <summary>
        /// Icons for node types. A node's ImageIndex is the position of its image in this list, in
        /// the order the constructor adds them.
        /// </summary>
        private ImageList seznamobr;

        /// <summary>
        /// Created once per control and put into every drag started here, so DragOver can tell a
        /// drag from this same instance from one coming from elsewhere.
        /// </summary>
        private Guid dragDropGUID = Guid.NewGuid();

        #endregion

        #region Fields

        #region Delegate Support and Events

        public delegate void OpenFileRequestedDelegate(string FileName);

        /// <summary>
        /// Raised from _TreeView_DragDrop with the first path when files are dropped on the tree;
        /// the control does not open the file itself.
        /// </summary>
        public event OpenFileRequestedDelegate OpenFileRequested;

        public delegate void NodePastedDelegate(object Sender, GoalTreeNode Node);

        /// <summary>
        /// Raised at the end of PasteNode with the node deserialised from the clipboard, after the
        /// view has been rebuilt.
        /// </summary>
        public event NodePastedDelegate NodePasted;

        #endregion

        #endregion Fields

        #region public properties

        /// <summary>
        /// Plain accessor with no side effects: setting it neither rebuilds the view nor changes
        /// the selection, so the tree must be set before the control loads or be followed by
        /// ReloadTree.
        /// </summary>
        public GoalTree EditedTree
        {
            get { return _EditedTree; }
            set { _EditedTree = value; }
        }

        /// <summary>
        /// Also a plain accessor: the view selection, icons and Add button are not touched, which
        /// is why PasteNode and DragDrop call ReloadTree after setting it.
        /// </summary>
        public GoalTreeNode EditedNode
        {
            get { return _EditedNode; }
            set { _EditedNode = value; }
        }
        public TreeView TreeView
        {
            get { return _TreeView; }
        }

        public TreeNode SelectedTreeViewNode
        {
            get
            {
                return _SelectedTreeViewNode;
            }
            set
            {
                if (value != null)
                {
                    // FindNode throws when the view node's Tag is not in _EditedTree, so a node
                    // from another tree is rejected before any field changes.
                    GoalTreeNode node = FindNode(value, _EditedTree);
                    _SelectedTreeViewNode = value;
                    _EditedNode = node;

                    // Changing the view selection raises AfterSelect, whose handler also copies
                    // the selection into the fields and updates the Add button.
                    _TreeView.SelectedNode = value;

                    OnNodeSelected(this, (GoalTreeNode)value.Tag);
                }
                else
                {
                    // Null clears only this field; the view's own selection and _EditedNode stay
                    // as they were.
                    _SelectedTreeViewNode = value;
                }
            }
        }

        /// <summary>
        /// Setting it only enables or disables the four buttons. Check_buttons and the selection
        /// handler set some of the same buttons again later, so the value holds only until one of
        /// them runs.
        /// </summary>
        public bool Editable
        {
            get
            {
                return _Editable;
            }
            set
            {
                _Editable = value;
                EditableChanged();
            }
        }

        #endregion

        #region public delegates & evenets

        public delegate void GoalTreeEventHandler(object source, GoalTreeNode node);

        public delegate void CriteriaIdChangedEventHandler(object source, int OldId, int NewId);

        public enum TreeChangeType
        {
            /// <summary>
            /// Values are numbered explicitly, so each kind of change keeps a fixed integer value.
            /// </summary>
            NodeAdded = 0,
            NodeRenamed = 1,
            NodeDeleted = 2,
            Other = 3,
        }

        public delegate void TreeChangesEventHandler(object source, TreeChangeType ChangeType);

        public event GoalTreeEventHandler NodeSelected;
        public event GoalTreeEventHandler NodeAdded;        
        public event GoalTreeEventHandler NodeDeleted;
        public event GoalTreeEventHandler NodeRenamed;
        /// <summary>
        /// Raised by ChangeNodeType with the selected model node; the editor itself changes nothing
        /// about the node's type.
        /// </summary>
        public event GoalTreeEventHandler NodeTypeChangeRequested;
        /// <summary>
        /// Raised only by ReplaceLinkWithTheLinedNode, and only when the replacement reports a
        /// positive id.
        /// </summary>
        public event CriteriaIdChangedEventHandler CriteriaIdChanged; 

        /// <summary>
        /// Raised after add, delete, the start of a rename, a drop, make-root and link replacement,
        /// each with its kind of change. Committed label edits and pastes do not raise it.
        /// </summary>
        public event TreeChangesEventHandler ChangesToSave;

        #endregion

        #region Event Raisers

        /// <summary>
        /// Called last by each reporting method, after that method's own event such as NodeAdded or
        /// NodeDeleted where it has one.
        /// </summary>
        protected void OnChangesToSave(TreeChangeType ChangeType)
        {
            if (ChangesToSave != null)
            {
                ChangesToSave(this, ChangeType);
            }
            // The buttons are rechecked whether or not anyone is subscribed to ChangesToSave.
            Check_buttons();
        }

        /// <summary>
        /// Notifies NodeSelected handlers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="node"></param>
        protected void OnNodeSelected(object sender, GoalTreeNode node)
        {
            if (NodeSelected != null)
            {
                NodeSelected(sender, node);
            }
        }
        /// <summary>
        /// Notifies NodeAdded handlers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="node"></param>
        protected void OnNodeAdded(object sender, GoalTreeNode node)
        {
            if (NodeAdded != null)
            {
                NodeAdded(sender, node);
            }
        }
        /// <summary>
        /// Notifies NodeRenamed handlers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="node"></param>
        protected void OnNodeRenamed(object sender, GoalTreeNode node)
        {
            if (NodeRenamed != null)
            {
                NodeRenamed(sender, node);
            }
        }
        /// <summary>
        /// Notifies NodeDeleted handlers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="node"></param>
        protected void OnNodeDeleted(object sender, GoalTreeNode node)
        {
            if (NodeDeleted != null)
            {
                NodeDeleted(sender, node);
            }
        }
        /// <summary>
        /// Notifies NodeTypeChangeRequested handlers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="node"></param>
        protected void OnNodeTypeChangeRequested(object sender, GoalTreeNode node)
        {
            if (NodeTypeChangeRequested != null)
            {
                NodeTypeChangeRequested(sender, node);
            }
        }

        protected void OnCriteriaIdChanged(object sender, int OldId, int NewId)
        {
            if (CriteriaIdChanged != null)
            {
                CriteriaIdChanged(sender, OldId, NewId);
            }
        }

        #endregion

        #region user methods

        public GoalTreeEditor()
        {
            InitializeComponent();
            // The field is set directly, so EditableChanged does not run here and the buttons keep
            // their designer state until Check_buttons below.
            _Editable = true;

            // Order matters: CreateTreeViewNodes and SetEditedNode refer to these images by index
            // 0 to 9, so inserting or reordering an image here shifts every icon.
            seznamobr = new ImageList();
            seznamobr.ImageSize = new Size(16, 16);
            seznamobr.Images.Add((Image)Properties.Resources.otaznik);
            seznamobr.Images.Add((Image)Properties.Resources.PieChartHS1);
            seznamobr.Images.Add((Image)Properties.Resources.kvalitativniKriterium);
            seznamobr.Images.Add((Image)Properties.Resources.user1);

            seznamobr.Images.Add((Image)Properties.Resources.kvantitativniKriterium1);
            seznamobr.Images.Add((Image)Properties.Resources.user1);

            seznamobr.Images.Add((Image)Properties.Resources.OWA1);
            seznamobr.Images.Add((Image)Properties.Resources.link1);
            seznamobr.Images.Add((Image)Properties.Resources.wowa);
            seznamobr.Images.Add((Image)Properties.Resources.integral);

            _TreeView.ImageList = seznamobr;
            // Index 0 is the default for any view node that is given no index of its own by the
            // type checks.
            _TreeView.ImageIndex = 0;

            // With no nodes in the view yet, this disables delete, type change and rename.
            Check_buttons();
        }
        /// <summary>
        /// Creates treeView from goalTree
        /// </summary>
        /// <param name="goalTree"></param>
        private void CreateTreeViewNodes(GoalTree goalTree, TreeView treeView)
        {
            // Makes the root the edited node, so the recursive pass below marks the root's view
            // node as the selection. The view is not cleared first, so new nodes are added after
            // any already present.
            _EditedNode = goalTree.Root;
            _EditedTree = goalTree;

            CreateTreeViewNodes(goalTree.Root, treeView.Nodes);
            // _SelectedTreeViewNode was set during the recursive pass; selecting it raises
            // AfterSelect, which syncs the fields and the Add button.
            treeView.SelectedNode = _SelectedTreeViewNode;
            treeView.ExpandAll();
        }
        private void CreateTreeViewNodesMy(GoalTree goalTree, TreeView treeView)
        {
            // Unlike the other overload, this clears the view first and keeps _EditedNode, so the
            // current edited node rather than the root is picked up as _SelectedTreeViewNode
            // during the rebuild.
            treeView.Nodes.Clear();
            CreateTreeViewNodes(goalTree.Root, treeView.Nodes);

        }
        /// <summary>
        /// Recursively creates treeView
        /// </summary>
        /// <param name="goalTreeNode"></param>
        /// <param name="treeViewNodes"></param>
        /// <returns></returns>
        private void CreateTreeViewNodes(GoalTreeNode goalTreeNode, TreeNodeCollection treeViewNodes)
        {
            // Builds one view node per model node, depth first, keeping the order of ChildNodes; a
            // null model node adds nothing.
            if (goalTreeNode != null)
            {
                TreeNode node = new TreeNode();
                node.Text = goalTreeNode.Name;
                node.Tag = goalTreeNode;

                // Reference comparison: whichever view node wraps the current edited node becomes
                // the remembered selection.
                if (_EditedNode == goalTreeNode)
                {
                    _SelectedTreeViewNode = node;
                }

                // The type checks are separate ifs, not else-ifs, so a node matching several types
                // ends with the index of the last matching check. Only criteria get blue text.
                if (goalTreeNode is CriteriaNode)
                {
                    // Quantitative criteria get index 2, and every other criteria type gets index
                    // 4.
                    if (((CriteriaNode)goalTreeNode).Type == CriteriaType.Quantitative)
                    {
                        node.ImageIndex = 2;
                        node.SelectedImageIndex = 2;
                    }
                    else
                    {
                        node.ImageIndex = 4;
                        node.SelectedImageIndex = 4;
                    }
                    node.ForeColor = Color.Blue;
                }

                if (goalTreeNode is WeightedAverageNode)
                {
                    node.ImageIndex = 1;
                    node.SelectedImageIndex = 1;
                }
                if (goalTreeNode is OWANode)
                {
                    node.ImageIndex = 6;
                    node.SelectedImageIndex = 6;
                }
                if (goalTreeNode is LinkNode)
                {
                    node.ImageIndex = 7;
                    node.SelectedImageIndex = 7;
                }
                if (goalTreeNode is WeightedOWANode)
                {
                    node.ImageIndex = 8;
                    node.SelectedImageIndex = 8;
                }
                if (goalTreeNode is ChoquetNode)
                {
                    node.ImageIndex = 9;
                    node.SelectedImageIndex = 9;
                }
                if (goalTreeNode is InferenceNode)
                {
                    node.ImageIndex = 3;
                    node.SelectedImageIndex = 3;
                }

                // The node is attached before its children are built, so each child goes into the
                // Nodes of a parent already placed in the view.
                treeViewNodes.Add(node);

                //add child tree nodes recursivelly
                foreach (GoalTreeNode n in goalTreeNode.ChildNodes)
                {
                    CreateTreeViewNodes(n, node.Nodes);
                }
            }
        }

        #endregion

        #region events handlers

        private void GoalTreeEditor_Load(object sender, EventArgs e)
        {
            // The view is built only if a tree was assigned before the control loaded; a tree set
            // later needs ReloadTree.
            if (_EditedTree != null && _TreeView != null)
            {                
                CreateTreeViewNodes(_EditedTree, _TreeView);
                _TreeView.ImageList = seznamobr;
                _TreeView.ImageIndex = 0;
                _TreeView.Focus();
            }
            // The tooltips are created on each Load and are not kept in fields.
            ToolTip tooltip1 = new ToolTip();
            tooltip1.SetToolTip(btn_add, Strings.strAddNode);
            ToolTip tooltip2 = new ToolTip();
            tooltip2.SetToolTip(btn_del, Strings.strDeleteNode);
            ToolTip tooltip3 = new ToolTip();
            tooltip3.SetToolTip(btn_rename, Strings.strRenameNode);
            ToolTip tooltip4 = new ToolTip();
            tooltip4.SetToolTip(btn_changeType, Strings.strChangeNodeType);

            Check_buttons();

            // Stretches the tree view to the control's right and bottom edges with a 3 pixel
            // margin. For a 300 by 200 control with the tree at (0, 30), the result is 297 by 167.
            _TreeView.Size = new Size(Size.Width - _TreeView.Location.X - 3, Size.Height - _TreeView.Location.Y - 3);
        }


        public void EditableChanged()
        {
            // Applies _Editable to all four buttons alike, without looking at the tree or the
            // selection.
            btn_add.Enabled = _Editable;
            btn_del.Enabled = _Editable;
            btn_changeType.Enabled = _Editable;
            btn_rename.Enabled = _Editable;
        }

        private void _TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Runs for every selection change, including ones made from code, and is the main
            // place where the view selection is copied into _SelectedTreeViewNode and _EditedNode.
            _SelectedTreeViewNode = _TreeView.SelectedNode;
            // Assumes each view node's Tag is a GoalTreeNode, which CreateTreeViewNodes and the
            // add paths provide.
            _EditedNode = (GoalTreeNode)_SelectedTreeViewNode.Tag;

            // Criteria and link nodes take no children, so Add is disabled while one is selected.
            // The same rule appears in CheckAddButton, the context menu and DragOver.
            if (_EditedNode is CriteriaNode || _EditedNode is LinkNode)
            {
                btn_add.Enabled = false;
            }
            else
            {
                btn_add.Enabled = true;
            }

            OnNodeSelected(this, _EditedNode);
         }

        public void AddNode()
        {
            // Argumentless public overloads let callers run the same actions as the buttons and
            // menu items.
            AddNode(this, EventArgs.Empty);
        }
        /// <summary>
        /// Adds a new UnknownNode to tree
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddNode(object sender, EventArgs e)
        {
            // Three cases. With a selection, the new node goes under it. With no selection and no
            // tree, the new node starts a tree. With no selection but a tree, a message is shown.
            // A selected criteria or link node makes the call do nothing.
            if (_SelectedTreeViewNode != null)
            {
                if (!(_EditedNode is CriteriaNode))
                {
                    if (_EditedNode is LinkNode)
			        {
				        // Can't add child node to link node
				        return ;
			        } 

                    if (_EditedNode != null)
                    {
                        // Each new node is an UnknownNode, and its own Name becomes the initial
                        // label.
                        UnknownNode newNode = new UnknownNode();

                        TreeNode newTreeNode = new TreeNode();
                        newTreeNode.Text = newNode.Name;
                        newTreeNode.Tag = newNode;

                        // add new node and enter edit mode                

                        _SelectedTreeViewNode.Nodes.Add(newTreeNode);
                        // View and model are updated separately here rather than through
                        // ReloadTree, so both must receive the child or they drift apart.
                        _EditedNode.AddNode(newNode);

                        _SelectedTreeViewNode.Expand();

                        // The new view node becomes selected and enters label edit at once so the
                        // user can type its name; the name is stored later in
                        // _TreeView_AfterLabelEdit.
                        _SelectedTreeViewNode = newTreeNode;
                        _TreeView.SelectedNode = newTreeNode;
                        _TreeView.Focus();
                        _SelectedTreeViewNode.BeginEdit();

                        OnNodeAdded(this, newNode);
                        OnChangesToSave(TreeChangeType.NodeAdded);
                    }
                }
            }
            else // _EditedTree == null or EditedNode == null
            {
                if (_EditedTree == null)
                {
                    //add new tree
                    UnknownNode newNode = new UnknownNode();

                    TreeNode newTreeNode = new TreeNode();
                    newTreeNode.Text = newNode.Name;
                    newTreeNode.Tag = newNode;

                    _EditedNode = newNode;
                    // The new node becomes the root of a fresh GoalTree named "new tree".
                    _EditedTree = new GoalTree("new tree", _EditedNode);

                    _SelectedTreeViewNode = newTreeNode;
                    _TreeView.Nodes.Add(newTreeNode);
                    _TreeView.SelectedNode = _SelectedTreeViewNode;
                    _TreeView.Focus();
                    _SelectedTreeViewNode.BeginEdit();

                    OnNodeAdded(this, newNode);
                    OnChangesToSave(TreeChangeType.NodeAdded);
                }
                else
                {
                    MessageBox.Show(Strings.errNoNodeSelectedForAdding, addToolStripMenuItem.Text, MessageBoxButtons.OK,MessageBoxIcon.Hand,MessageBoxDefaultButton.Button1);
                }
            }
        }

        public void DeleteNode()
        {
            DeleteNode(this, EventArgs.Empty);
        }
        /// <summary>
        /// Deletes selected node from tree
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteNode(object sender, EventArgs e)
        {
            string message = Strings.strDoYouWantToDeleteNode;
            // The confirmation comes first, even when nothing is selected, so the no-selection
            // message appears only after the user answers Yes.
            if (MessageBox.Show(message, dellToolStripMenuItem.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                if (_SelectedTreeViewNode != null)
                {
                    // FindNode throws if the selected view node's Tag is not part of _EditedTree.
                    GoalTreeNode node = FindNode(_SelectedTreeViewNode, _EditedTree);

                    // Deleting the root discards the whole tree: all three state fields become
                    // null and the view is emptied.
                    if (node == _EditedTree.Root)
                    {
                        _EditedTree = null;
                        _EditedNode = null;
                        _SelectedTreeViewNode = null;
                        _TreeView.Nodes.Clear();

                        OnNodeDeleted(this, node);
                        OnChangesToSave(TreeChangeType.NodeDeleted);
                    }
                    else
                    {
                        // The model node and the view node are removed from their parents
                        // separately. The parent then becomes the edited node, and its view node
                        // is looked up again so it can be selected.
                        node.Parent.RemoveNode(node);
                        _SelectedTreeViewNode.Parent.Nodes.Remove(_SelectedTreeViewNode);

                        _EditedNode = node.Parent;
                        _SelectedTreeViewNode = FindTreeViewNode(_EditedNode, _TreeView);

                       OnNodeDeleted(this, node);
                       OnChangesToSave(TreeChangeType.NodeDeleted);
                    }
                }
                else
                {
                    MessageBox.Show(Strings.errNoNodeSelectedForAdding, addToolStripMenuItem.Text,
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }

                // The view selection follows _SelectedTreeViewNode, which holds the parent set
                // above, or null when nothing is left to select.
                _TreeView.SelectedNode = _SelectedTreeViewNode;
            }

            // Focus returns to the tree whether or not the user confirmed.
            _TreeView.Focus();
        }

        public void RenameNode()
        {
            RenameNode(this, EventArgs.Empty);
        }
        /// <summary>
        /// Allows editing of selected node's Text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RenameNode(object sender, EventArgs e)
        {
            if (_SelectedTreeViewNode != null)
            {
                // BeginEdit only opens the label editor. NodeRenamed and ChangesToSave fire now,
                // before any new text exists, and the new name is applied later in
                // _TreeView_AfterLabelEdit, which raises NodeRenamed again.
                _SelectedTreeViewNode.BeginEdit();

                OnNodeRenamed(this, _EditedNode);
                OnChangesToSave(TreeChangeType.NodeRenamed);
            }
            else
            {
                MessageBox.Show(Strings.errNoNodeSelectedForAdding, addToolStripMenuItem.Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        public void ChangeNodeType()
        {
            ChangeNodeType(this, EventArgs.Empty);
        }
        /// <summary>
        /// Raises NodeTypeChangeRequested event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeNodeType(object sender, EventArgs e)
        {
            if (_SelectedTreeViewNode != null)
            {
                // Only the event is raised, and nothing in the view changes here; a caller can
                // then pass the new node to SetEditedNode.
                OnNodeTypeChangeRequested(this, _EditedNode);
            }
            else
            {
                MessageBox.Show(Strings.errNoNodeSelectedForAdding, addToolStripMenuItem.Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Finds and returns GoalTreeNode which corresponds to specified TreeView's node
        /// </summary>
        /// <param name="node"></param>
        /// <param name="tree"></param>
        /// <returns></returns>
        private GoalTreeNode FindNode(TreeNode node, GoalTree tree)
        {
            // Linear search over all model nodes, comparing references with the view node's Tag.
            // It returns the tree's own instance or throws, and never returns null.
            List<GoalTreeNode> allNodes = tree.GetAllNodesList();

            //BruteForce
            foreach (GoalTreeNode gtNode in allNodes)
            {
                if (gtNode == (GoalTreeNode)(node.Tag))
                {
                    return gtNode;
                }
            }

            throw new Exception(Strings.errNodeNotFound);
        }
        /// <summary>
        /// Finds and returns TreeViewNode which corresponds to specified GoalTreeNode
        /// </summary>
        /// <param name="node"></param>
        /// <param name="tree"></param>
        /// <returns></returns>
        //BruteForce
        private TreeNode FindTreeViewNode(GoalTreeNode node, TreeView tree)
        {
            // Searches the whole view. When no view node wraps the given model node, it retries
            // with the edited tree's root, so callers get the root's view node instead of null.
            TreeNode result = null;
            find(node, tree.Nodes, ref result);
            if (result == null)
            {
                //return default Root
                return FindTreeViewNode(_EditedTree.Root, _TreeView);
            }
            return result;
        }
        private void find(GoalTreeNode node, TreeNodeCollection nodes, ref TreeNode result)
        {
            // Checks every node of one level before descending into each one's children, so a
            // match nearer the top is found first; result stays null when nothing matches.
            foreach (TreeNode n in nodes)
            {
                if ((GoalTreeNode)n.Tag == node)
                {
                    result = n;
                    return;
                }
            }

            foreach (TreeNode n in nodes)
            {
                find(node, n.Nodes, ref result);
            }
        }

        /// <summary>
        /// Changes node and updates treeNode representation
        /// </summary>
        /// <param name="node"></param>
        public void SetEditedNode(GoalTreeNode node)
        {
            // Replaces the Tag of the selected view node, so the view node keeps its place and
            // children while the model object behind it changes. A view node must be selected.
            _EditedNode = node;
            _SelectedTreeViewNode.Tag = node;

            // change node presentation based on node type
            if (node is CriteriaNode)
            {
                if (((CriteriaNode)node).Type == CriteriaType.Quantitative)
                {
                    _SelectedTreeViewNode.ImageIndex = 2;
                    _SelectedTreeViewNode.SelectedImageIndex = 2;

                }
                else
                {
                    _SelectedTreeViewNode.ImageIndex = 4;
                    _SelectedTreeViewNode.SelectedImageIndex = 4;
                }
                _SelectedTreeViewNode.ForeColor = Color.Blue;
            }
            if (node is WeightedAverageNode)
            {
                _SelectedTreeViewNode.ForeColor = Color.Black;
                _SelectedTreeViewNode.ImageIndex = 1;
                _SelectedTreeViewNode.SelectedImageIndex = 1;
            }
            if (node is OWANode)
            {
                _SelectedTreeViewNode.ForeColor = Color.Black;
                _SelectedTreeViewNode.ImageIndex = 6;
                _SelectedTreeViewNode.SelectedImageIndex = 6;
            }
            if (node is LinkNode)
            {
                _SelectedTreeViewNode.ForeColor = Color.Black;
                _SelectedTreeViewNode.ImageIndex = 7;
                _SelectedTreeViewNode.SelectedImageIndex = 7;
            }
            if (node is WeightedOWANode)
            {
                _SelectedTreeViewNode.ForeColor = Color.Black;
                _SelectedTreeViewNode.ImageIndex = 8;
                _SelectedTreeViewNode.SelectedImageIndex = 8;
            }
            if (node is ChoquetNode)
            {
                _SelectedTreeViewNode.ForeColor = Color.Black;
                _SelectedTreeViewNode.ImageIndex = 9;
                _SelectedTreeViewNode.SelectedImageIndex = 9;
            }
            if (node is InferenceNode)
            {
                _SelectedTreeViewNode.ImageIndex = 3;
                _SelectedTreeViewNode.SelectedImageIndex = 3;
                _SelectedTreeViewNode.ForeColor = Color.Black;
            }

        }

        private void _TreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (_SelectedTreeViewNode != null)
            {
                // Under Mono the edit box ends the edit when it loses focus, which can come after
                // the type chooser replaced the node by one of the chosen type with the same id.
                GoalTreeNode node = _EditedTree.FindNodeById(((GoalTreeNode)_SelectedTreeViewNode.Tag).Id);

                // Label is null when the edit was cancelled, and the name is then left unchanged.
                if (e.Label != null)
                {
                    node.Name = e.Label;
                    _TreeView.SelectedNode = this._SelectedTreeViewNode;

                    // No ChangesToSave here; only NodeRenamed reports the committed name.
                    OnNodeRenamed(this, node);
                }
            }
        }

        public void CheckAddButton()
        {
            // Same rule as in _TreeView_AfterSelect, public so it can be applied after _EditedNode
            // changes without a selection change, such as through SetEditedNode.
            if (_EditedNode is CriteriaNode || _EditedNode is LinkNode)
            {
                btn_add.Enabled = false;
            }
            else
            {
                btn_add.Enabled = true;
            }
        }


        /// <summary>
        /// Recreates treeView form _editedTree
        /// </summary>
        public void ReloadTree()
        {
            // Full rebuild: the view is cleared and rebuilt from _EditedTree, and the view node
            // for _EditedNode is reselected, falling back to the root when that node is no longer
            // in the tree. EditedTree and EditedNode must be set first, as PasteNode and DragDrop
            // do.
            if (_EditedTree != null)
            {
                CreateTreeViewNodesMy(_EditedTree, _TreeView);
                if (_EditedNode!=null)
                {
                    _TreeView.SelectedNode = FindTreeViewNode(_EditedNode, _TreeView);
                }
                
            }
            else
            {
                // With no tree the view is just emptied, and the three state fields are left as
                // they were.
                _TreeView.Nodes.Clear();
            }
            _TreeView.HideSelection = false;
            _TreeView.ExpandAll();
            Check_buttons();
            _TreeView.Focus();
            if (_TreeView.SelectedNode!=null)
            {
                _TreeView.SelectedNode.EnsureVisible();
            }
            

            
        }

        /// <summary>
        /// ContextMenuStrip is about to open
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // dissable the ability to add a child node to a criteria node
            bool isCanBeParent = !(this.EditedNode is CriteriaNode || (this.EditedNode is LinkNode));

            // Cut and copy need only a tree with a root. Paste also needs node data on the
            // clipboard and a target that can take children, or an editor with no tree.
            addToolStripMenuItem.Enabled = isCanBeParent;

            cutToolStripMenuItem.Enabled = CanCopy();
            copyToolStripMenuItem.Enabled = CanCopy();
            pasteToolStripMenuItem.Enabled = CanPaste();
  
        }

        private void _TreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right click does not select a TreeView node by itself, so the clicked node is
            // selected and synced here before the context menu opens and its Opening handler reads
            // EditedNode.
            if (e.Button == MouseButtons.Right)
            {
                _TreeView.SelectedNode = e.Node;
                _SelectedTreeViewNode = e.Node;
                _EditedNode = FindNode(e.Node, _EditedTree);
            }
      
        }

        private void _TreeView_KeyDown(object sender, KeyEventArgs e)
        {
            // Each key test is independent. Delete and F2 need a selected view node, while the
            // Ctrl shortcuts rely on the checks inside CutNode, CopyNode and PasteNode.
            if (e.KeyCode == Keys.Delete && _SelectedTreeViewNode != null)
            {
                DeleteNode();
            }

            if (e.KeyCode == Keys.F2 && _SelectedTreeViewNode != null)
            {
                RenameNode();
            }

            //Cut node key-combo
            if  ( e.Control && e.KeyCode == Keys.X ) {
              CutNode(this, EventArgs.Empty);
            }

            //Copy node key-combo
            if  ( e.Control && e.KeyCode == Keys.C ) {
              CopyNode(this, EventArgs.Empty);
            }

            //Paste node key-combo
            if  ( e.Control && e.KeyCode == Keys.V ) {
              PasteNode(this, EventArgs.Empty);
            }

        }

        #region Drag&Drop

        private void _TreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Selecting the dragged node first runs AfterSelect, so EditedNode is the dragged node
            // before it is serialised.
            this._TreeView.SelectedNode = (TreeNode)e.Item;

            DataObject dataToDrag = new DataObject();
            String xmlFragment = this.EditedNode.SaveToXml();

            dataToDrag.SetData("FuzzME.GoalTreeNodeXml", xmlFragment);

            // -1 marks a dragged root. DragDrop looks this id up in order to remove the original
            // on a move.
            int parentNodeId = -1;
            if (this.EditedNode.Parent!=null)
            {
                parentNodeId =this.EditedNode.Parent.Id;
            }
            
            dataToDrag.SetData("FuzzME.formerParentId", parentNodeId);
            dataToDrag.SetData(DataFormats.Text, e.Item.ToString());
            // The instance GUID marks the drag as coming from this control; DragOver offers Move
            // only for such drags.
            dataToDrag.SetData("FuzzME.dragDropGUID", false, dragDropGUID);
             
            // DoDragDrop returns after the drop ends, and the DragDrop handler makes all the model
            // changes.
            this._TreeView.DoDragDrop(dataToDrag, DragDropEffects.All);
        }

        /// <summary>
        /// Paste a subtree
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _TreeView_DragDrop(object sender, DragEventArgs e)
        {
            // File drops are passed on as an open request and never treated as nodes; only the
            // first path is used.
            if  (e.Data.GetDataPresent(DataFormats.FileDrop)) {
               string[] files = (string[]) e.Data.GetData(DataFormats.FileDrop);
              if ( OpenFileRequested != null ) {
                OpenFileRequested(files[0]);
              }
              return;
            }

            // Any other data without the node XML format is ignored.
            if (!e.Data.GetDataPresent("FuzzME.GoalTreeNodeXml", false))
            {
               return;
            }

            Guid dragDropGUID = new Guid();
            dragDropGUID = (Guid)e.Data.GetData("FuzzME.dragDropGUID");
        
            // The dropped node is rebuilt from XML, so the tree receives a new object even on a
            // move; the original is removed by id below.
            GoalTreeNode goalTreeNode = GoalTreeNode.LoadFromXml(e.Data.GetData("FuzzME.GoalTreeNodeXml").ToString());

            Point point = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
            TreeNode node = ((TreeView)sender).GetNodeAt(point);
            // Dropping on empty space, where no view node is under the pointer, does nothing.
            if (node == null)
                return;

            GoalTreeNode formerParentNode = null;
            int draggedNodeId = goalTreeNode.Id;
            // A missing or unreadable former parent id, or a failed lookup, leaves
            // formerParentNode null, so nothing is removed and the drop acts as a copy.
            try
            {
                int formerParentNodeId = (int)e.Data.GetData("FuzzME.formerParentId");
                formerParentNode = EditedTree.FindNodeById(formerParentNodeId);
            }
            catch { }

            // Only a move removes the original, found by the dragged node's id in this editor's
            // tree. A copy keeps it.
            if (e.Effect == DragDropEffects.Move && formerParentNode != null)
            {
                formerParentNode.RemoveNode(EditedTree.FindNodeById(draggedNodeId));
            }

            //paste node
            GoalTreeNode targetParentNode = this.FindNode(node, this.EditedTree);
            // The model node behind the target view node receives the deserialised node as a child
            // through Paste.
            targetParentNode.Paste(goalTreeNode);

            //set target as selected
            ((TreeView)sender).SelectedNode = node;
           EditedNode = targetParentNode;

            // The view was not changed node by node, so it is rebuilt from the model.
            this.ReloadTree();

            OnChangesToSave(TreeChangeType.Other);
        }

        /// <summary>
        /// Determines whether first parameter node is a child node of the second parameter node
        /// </summary>
        /// <param name="child">Node which belongs to subtree rooted in 'of'</param>
        /// <param name="of">Is ancestor of the 'child'</param>
        /// <returns></returns>
        private bool IsChildOf(TreeNode child, TreeNode of)
        {
            // Walks up from child's parent to the top and returns true when 'of' is met on the
            // way, meaning child lies inside the subtree of 'of'. A node is not its own child
            // here, because the walk starts at the parent.
            do
            {
                child = child.Parent;
                if (of == child)
                {
                    // it's a child node, no drop is possible
                    return true;
                }
            } while (child != null);
            return false;
        }

        private bool IsNextChildOf(TreeNode child, TreeNode of)
        {
            // True only when child is a direct child of 'of'; deeper descendants are not checked.
            for (int i = 0; i < of.Nodes.Count; i++)
            {
                if (child == of.Nodes[i])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sets drag effect
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _TreeView_DragOver(object sender, DragEventArgs e)
        {
            // File drags always show Copy, matching the file branch in DragDrop.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
              e.Effect = DragDropEffects.Copy;
              return;
            }

            object draggedGUID = e.Data.GetData("FuzzME.dragDropGUID");
            // isCopy is true only when the drag carries this instance's GUID, meaning it started
            // in this same control.
            var isCopy = draggedGUID is Guid && dragDropGUID.Equals((Guid)draggedGUID);
            var isCopyKey = false;
            // Bit 8 of KeyState is the Ctrl key, so holding Ctrl turns a move into a copy.
            if ((e.KeyState & 8) == 8)
                isCopyKey = true;

            TreeView tree = sender as TreeView;

            Point pt = tree.PointToClient(new Point(e.X, e.Y));
         
            // height is the pointer's distance from the bottom edge. In a 200 pixel tall view, y
            // 150 gives 50, in the lower half, so the next visible node is scrolled in; y 30 gives
            // 170, in the upper half, so the previous one is. At exactly the middle neither branch
            // runs.
            int height = tree.Height - pt.Y;
            TreeNode node;

            // scroll, if we are near the end, beginning of the treeview
            if (height < (tree.Height / 2) && height > 0)
            {
                node = tree.GetNodeAt(pt.X, pt.Y);
                if (node != null && node.NextVisibleNode != null)
                {
                    node.NextVisibleNode.EnsureVisible();
                }

            }
            if (height > (tree.Height / 2) && height < tree.Height)
            {
                node = tree.GetNodeAt(pt.X, pt.Y);
                if (node != null && node.PrevVisibleNode != null)
                {
                    node.PrevVisibleNode.EnsureVisible();
                }
            }


            // Node drags from elsewhere skip the checks below and are offered as Copy; DragDrop
            // then pastes them into the node under the pointer.
            if (!isCopy) {
              e.Effect = DragDropEffects.Copy;
              return;
            }

            TreeNode targetNode = ((TreeView)sender).GetNodeAt(pt);

            if (targetNode != null)
            {
                // A drop target must accept children, and dropping a node onto itself is refused;
                // _SelectedTreeViewNode is the dragged node because ItemDrag selected it.
                bool isCanBeParent = !(targetNode.Tag is CriteriaNode || targetNode.Tag is LinkNode);
                if (!isCanBeParent || targetNode == _SelectedTreeViewNode)
                {
                    
                    e.Effect = DragDropEffects.None;
                    return;
                }

                // perform copy of copy key was pressed
                if (isCopyKey)
                {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }

                bool cancelDrag = false;

              
                // Moving a node into its own subtree is refused.
                if (IsChildOf(targetNode, _SelectedTreeViewNode))
                {
                    // it's a child node, no drop is possible
                    cancelDrag=true;
                }

                // Moving a node onto its current parent would change nothing, so that is refused
                // too.
                if (IsNextChildOf(_SelectedTreeViewNode, targetNode))
                {
                    // it's a child node, no drop is possible
                    cancelDrag = true;
                }

                if (cancelDrag)
                {
                    e.Effect = DragDropEffects.None;
                    return ;
                }

                // allow moving        
                e.Effect = DragDropEffects.Move;
                 

            }
        }

        #endregion

        /// <summary>
        /// Dissable some node creating when tree is null
        /// </summary>
        public void NoItemsInTheTree(bool ThereAreItems)
        {
            // Enables or disables every context menu item except Add according to the argument.
            // Separators are skipped because they are not ToolStripMenuItem, and the menu's
            // Opening handler sets cut, copy and paste again later.
            foreach (object item in contextMenuStrip1.Items)
            {
                if (item != addToolStripMenuItem)
                {
                    if (item is ToolStripMenuItem)
                    {
                        ((ToolStripMenuItem)item).Enabled = ThereAreItems;
                    }
                }
            }

        }

        /// <summary>
        /// Enable/disable buttons Add,Rename,Delete,Properties far a certain conditions
        /// </summary>
        private void Check_buttons()
        {
            // Delete, type change and rename are enabled exactly when the view has at least one
            // top-level node; the Add button is left to the selection handlers.
            if ( _TreeView.Nodes != null) {
              if ( _TreeView.Nodes.Count > 0 ) {
                this.btn_del.Enabled          = true;
                this.btn_changeType.Enabled   = true;
                this.btn_rename.Enabled       = true;
              } else {
                this.btn_del.Enabled          = false;
                this.btn_changeType.Enabled   = false;
                this.btn_rename.Enabled       = false;
              }
            }
        }

        #endregion

        #region CutCopyPaste

        public void CutNode(object sender, EventArgs e)
        {
            // A cut is a copy followed by DeleteNode, which asks for confirmation; answering No
            // leaves the node in place with its copy on the clipboard.
            if (!CanCopy())
            {
                return;
            }
            
            CopyNode(sender, e);
            DeleteNode();
        }
        /// <summary>
        /// Copy a subtree to clipboard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CopyNode(object sender, EventArgs e)
        {
            if (!CanCopy())
            {
                return;
            }

            if (EditedNode != null)
            {
                IDataObject dataToCopy = new DataObject();

                // The node's XML form goes under the custom format, and the plain text entry
                // carries only the node's name.
                String xmlFragment = this.EditedNode.SaveToXml();
                dataToCopy.SetData("FuzzME.GoalTreeNodeXml", false, xmlFragment);
                dataToCopy.SetData(DataFormats.Text, false, (this.EditedNode.Name.Clone()).ToString());

                // The second argument true keeps the data on the clipboard after the application
                // exits.
                Clipboard.SetDataObject(dataToCopy, true);
            }
        }

        /// <summary>
        /// Paste a subtree
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PasteNode(object sender, EventArgs e)
        {
            if (!CanPaste())
            {
                return;
            }

            // A null clipboard object is replaced by an empty one, so the format check below
            // simply fails.
            IDataObject dataFromClipboard = Clipboard.GetDataObject() ?? new DataObject();
  
            if (!dataFromClipboard.GetDataPresent("FuzzME.GoalTreeNodeXml"))
            {
                return;
            }

            //Disable paste for criterion and link nodes
            if (EditedNode is CriteriaNode || EditedNode is LinkNode)
            {
                return;
            }

            GoalTreeNode pastedNode;
            // Unreadable clipboard content is logged as a warning, and the paste is dropped
            // without telling the user.
            try
            {
                string nodeXml = dataFromClipboard.GetData("FuzzME.GoalTreeNodeXml").ToString();
                pastedNode = GoalTreeNode.LoadFromXml(nodeXml);
            }
            catch 
            {
                EventLogger.Warning("XML parsing error in GoalTreeEditor.cs:PasteNode");
                return;
            }

            // With a tree, the node becomes a child of the edited node; with no tree, it becomes
            // the root of a new tree with an empty name.
            if ( EditedTree != null ) {
              EditedNode.Paste(pastedNode);
            } else {
              EditedTree = new GoalTree("",pastedNode);
            }
            
            // Making the pasted node the edited one lets ReloadTree select it, or the root if that
            // object is not found in the view.
            EditedNode = pastedNode;

            this.ReloadTree();

            if (NodePasted != null)
            {
                NodePasted(this, pastedNode);
            }
        }

        public bool CanCopy()
        {
        // Copy needs only a tree with a root, whatever node is selected.
        return (EditedTree != null && EditedTree.Root != null);
        }

        public bool CanPaste()
        {
            IDataObject dataFromClipboard = Clipboard.GetDataObject() ?? new DataObject();
            bool clipboardOk = dataFromClipboard.GetDataPresent("FuzzME.GoalTreeNodeXml");
            bool isCanBeParent = !(this.EditedNode is CriteriaNode || (this.EditedNode is LinkNode));
            // isEmpty is true when a tree with a root exists, so !isEmpty allows pasting into an
            // editor without a tree. With no tree and node data on the clipboard, the result is
            // true whatever is selected; with a tree and a criteria node selected, it is false.
            bool isEmpty = (EditedTree != null && EditedTree.Root != null);

            return clipboardOk && (isCanBeParent || !isEmpty);
        }

        #endregion CutCopyPaste

        /// <summary>
        /// Collapse tree to root
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void collapseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._TreeView.CollapseAll();
        }

        /// <summary>
        /// Fully expand tree
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void expandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._TreeView.ExpandAll();
        }

        /// <summary>
        /// Makes node default - ONLY NODE - Experimental
        /// </summary>
        public void MakeNodeToBeRoot()
        {
            if (_SelectedTreeViewNode != null)
            {
                GoalTreeNode node = FindNode(_SelectedTreeViewNode, _EditedTree);
     
                // MakeItRootNode restructures the model, and the view is then rebuilt from the
                // model rather than patched.
                node.MakeItRootNode();
                ReloadTree();
                OnChangesToSave(TreeChangeType.Other);

            }
            else
            {
                MessageBox.Show(Strings.errNoNodeSelectedForAdding, addToolStripMenuItem.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Support for replacing of link node with the linked node
        /// </summary>

        public void ReplaceLinkWithTheLinedNode()
        {
            
            if (_SelectedTreeViewNode != null)
            {

                GoalTreeNode node = FindNode(_SelectedTreeViewNode, _EditedTree);
                // Only link nodes are handled; any other selection does nothing and raises no
                // event.
                if (node is LinkNode)
                {
                    int oldId = node.Id;
                    int newId = ((LinkNode)node).ReplaceThisNodeWithLinkedNode();
                    ReloadTree();

                    // ReplaceThisNodeWithLinkedNode returns an id, and only a positive one raises
                    // CriteriaIdChanged; ChangesToSave is raised in every case.
                    if (newId > 0)
                        OnCriteriaIdChanged(this, newId, oldId);
                    OnChangesToSave(TreeChangeType.Other);
                }

            }
             
        
        }
       
        
    }
}
