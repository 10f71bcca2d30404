/*
 * Shows an AlternativesList in an owner-drawn, multi-select list box and edits it through buttons,
 * a context menu, keyboard shortcuts, the clipboard and drag and drop. Each edit changes
 * EditedAlternativesList and the list box items together, keeping their indices aligned, and then
 * raises events so the host can react: AlternativeListModified after changes, AlternativesDeleted
 * with the removed items, EditAlternativeRequested with an index, and
 * WaitingOperationStarted/Ended around longer work. Copy and drag serialize the selection to XML
 * under a custom data format, and paste and drop parse that XML, rebind the alternatives to the
 * edited list's tree and append them. EditedAlternativesList is dereferenced throughout, so the
 * host must assign it before the control is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using FuzzyMath;

namespace FuzzyComponents
{
    public partial class AlternativesListEditor : UserControl
    {
        /// <summary>
        /// The list being edited. Its Alternatives order mirrors the list box items, because
        /// deletion removes the same index from both.
        /// </summary>
        public AlternativesList EditedAlternativesList;
        /// <summary>
        /// The alternative to keep selected; SelectActualAlternative looks it up among the list box
        /// items after reloads, pastes, drops and deletions.
        /// </summary>
        public Alternative ActualAlternative;


        /// <summary>
        /// Raised by EditAlternative with the list box index, which equals the index in
        /// EditedAlternativesList.Alternatives while both stay in step.
        /// </summary>
        public delegate void EditAlternativeRequestedDelegate(int Index);
        public event EditAlternativeRequestedDelegate EditAlternativeRequested;

        /// <summary>
        /// Raised only after the alternatives are already gone from both the list box and the
        /// edited list.
        /// </summary>
        public delegate void AlternativesDeletedDelegate(List<Alternative> DeletedAlternatives);
        public event AlternativesDeletedDelegate AlternativesDeleted;

        public delegate void AlternativeListModifiedDelegate();
        public event AlternativeListModifiedDelegate AlternativeListModified;

        /// <summary>
        /// Paired with WaitingOperationEnded; the argument is a localized label of the running
        /// operation.
        /// </summary>
        public delegate void WaitingOperationStartedDelegate(string PerformedOperation);
        public event WaitingOperationStartedDelegate WaitingOperationStarted;

        public delegate void WaitingOperationEndedDelegate();
        public event WaitingOperationEndedDelegate WaitingOperationEnded;

        public delegate void OpenFileRequestedDelegate(string FileName);
        public event OpenFileRequestedDelegate OpenFileRequested;

        /// <summary>
        /// The non-modal find window, or null before the first search; Edit, Add and Find close it
        /// before going on.
        /// </summary>
        FindDialog findDialog;

        /// <summary>
        /// Drag tracking. The flag is set on a left press and cleared on mouse up, on Escape, on
        /// drop, or when a move arrives with no button held. X and Y hold the press point so
        /// MouseMove starts a drag only after the pointer has moved.
        /// </summary>
        bool listBoxAlternativesDragAndDrop;
        int listBoxAlternativesDragAndDropX;
        int listBoxAlternativesDragAndDropY;

	    // ------------------------------------------------------------------------
	    public AlternativesListEditor()
	    {
		    InitializeComponent();
        }
        // ------------------------------------------------------------------------
        private void StartWaitingOperation(string PerformedOperation)
        {
            // These three helpers raise their events only when a handler is attached, so the
            // control also works with no host listening.
            if (WaitingOperationStarted != null)
            {
                WaitingOperationStarted(PerformedOperation);
            }
        }
        private void EndWaitingOperation()
        {
            if (WaitingOperationEnded != null)
            {
                WaitingOperationEnded();
            }
        }
        private void AlternativeListWasModified()
        {
            if (AlternativeListModified != null)
            {
                AlternativeListModified();
            }
        }
        // ------------------------------------------------------------------------
        public void SortAlternativesByName(object sender, EventArgs e)
        {
            // Sorting reorders only EditedAlternativesList, so the list box still shows the old
            // order until ReloadAlternativesList rebuilds it. The selection then follows
            // ActualAlternative, not the old index.
            StartWaitingOperation(Strings.strSorting);
            EditedAlternativesList.SortByName();
            EndWaitingOperation();
            ReloadAlternativesList();
            AlternativeListWasModified();
        }
        public void SortAlternativesByValue(object sender, EventArgs e)
        {
            StartWaitingOperation(Strings.strSorting);
            EditedAlternativesList.SortByValue(true);
            EndWaitingOperation();
            ReloadAlternativesList();
            AlternativeListWasModified();
        }
  
        public void ReloadAlternativesList()
        {
            // Rebuilds the items from scratch in list order, so each item's list box index equals
            // its index in Alternatives.
            listBoxAlternatives.Items.Clear();
            foreach (Alternative ActualAlternative in EditedAlternativesList.Alternatives)
            {
                listBoxAlternatives.Items.Add(ActualAlternative);
            }
            SelectActualAlternative();
        }
        public Alternative GetDefaultAlternative()
        {
            // The new alternative carries the localized unnamed label, is bound to the edited
            // list's tree and has every criterion value set to unknown. It is not added to any
            // list here.
            GoalTree tree = EditedAlternativesList.Tree;
            Alternative defaultAlternative = new Alternative(Strings.strUnnammedVariant, tree);
            defaultAlternative.SetCriteriaValuesToUnknown();
            return defaultAlternative;
        }
        public void CreateDefaultAlternative()
        {
            // Used where the list would otherwise be empty; unlike AddAlternative it reloads the
            // whole list box instead of appending one item.
            Alternative defaultAlternative = GetDefaultAlternative();
            EditedAlternativesList.Alternatives.Add(defaultAlternative);
            ActualAlternative = defaultAlternative;
            ReloadAlternativesList();
        }
        public void SelectActualAlternative()
        {
            try
            {
                // IndexOf returns -1 when ActualAlternative is null or absent, and setting -1
                // clears the selection. The empty catch discards anything the setter throws,
                // leaving the list box as it was.
                int ActualIndex = listBoxAlternatives.Items.IndexOf(ActualAlternative);
                listBoxAlternatives.SelectedIndex = ActualIndex;
            }
            catch
            {
            }
        }
        public void EditAlternative(object sender, EventArgs e)
        {
            if (findDialog != null)
            { findDialog.Close(); }
            // With nothing selected, the first item is taken. This relies on the list never being
            // empty, which deletion keeps by adding a default alternative.
            if (listBoxAlternatives.SelectedIndex < 0)
            {
                listBoxAlternatives.SelectedIndex = 0;
            }
            // In multi-select mode SelectedItem is the item at the lowest selected index, so
            // editing acts on that one item only.
            ActualAlternative = (Alternative)listBoxAlternatives.SelectedItem;
            if (EditAlternativeRequested != null)
            {
                EditAlternativeRequested(listBoxAlternatives.SelectedIndex);
            }
        }
        private void listBoxAlternatives_DragDrop(object sender, DragEventArgs e)
        {
            // A drop ends any drag begun in this control. The internal XML format is checked
            // first; otherwise a dropped file list hands just its first path to the host through
            // OpenFileRequested.
            StopDragAndDrop();
            if (e.Data.GetDataPresent("FuzzME.AlternativesListXml"))
            {
                // This initial list is replaced by the loaded one. On a parse failure a warning is
                // logged and nothing is changed.
                AlternativesList al = new AlternativesList(EditedAlternativesList.Tree);
                try
                {
                    string xml = e.Data.GetData("FuzzME.AlternativesListXml").ToString();
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(xml);
                    al = AlternativesList.LoadFromXmlFile(doc, false);
                }
                catch
                {
                    EventLogger.Warning("XML parsing error in AlternativeListEditor.cs:listBoxAlternatives_DragDrop");
                    return;
                }
                // Deselects one selected index per pass until none remains, so only the appended
                // items end up selected.
                while (listBoxAlternatives.SelectedIndex >= 0)
                {
                    listBoxAlternatives.SetSelected(listBoxAlternatives.SelectedIndex, false);
                }
                // An edited list without a tree adopts the dropped list's tree; otherwise the
                // dropped list is switched to the existing tree before PurifyCriteria runs on it.
                if (EditedAlternativesList.Tree == null)
                {
                    EditedAlternativesList.Tree = al.Tree;
                }
                else
                {
                    al.Tree = EditedAlternativesList.Tree;
                }
                al.PurifyCriteria();
                foreach (Alternative AnAlternative in al.Alternatives)
                {
                    // Each alternative is rebound to the edited tree and invalidated, then
                    // appended at the end of both the data list and the list box, keeping indices
                    // aligned. ActualAlternative ends as the last appended item.
                    AnAlternative.Tree = EditedAlternativesList.Tree;
                    AnAlternative.Invalidate();
                    EditedAlternativesList.Alternatives.Add(AnAlternative);
                    listBoxAlternatives.Items.Add(AnAlternative);
                    ActualAlternative = AnAlternative;
                }
                listBoxAlternatives.SetSelected(listBoxAlternatives.Items.Count - 1, true);
                SelectActualAlternative();
                AlternativeListWasModified();
            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (OpenFileRequested != null)
                    OpenFileRequested(files[0]);
            }
        }
        private void listBoxAlternatives_DragEnter(object sender, DragEventArgs e)
        {
            // Only file lists and the internal XML format get the copy cursor on entry. DragOver,
            // which keeps firing while the pointer moves, sets the effect again afterwards.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else if (e.Data.GetDataPresent("FuzzME.AlternativesListXml"))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        private void DrawAlternativesListItem(object sender, DrawItemEventArgs e)
        {
            // The tree's result type picks the row layout: classification trees get a numbered
            // badge, and any other tree, or no tree, gets a small plot of the fuzzy value.
            if ((this.EditedAlternativesList.Tree != null) && (this.EditedAlternativesList.Tree.ResultType == GoalTree.ResultTypes.Classification))
            {
                DrawAlternativesListItemClassification(sender, e);
            }
            else
            {
                DrawAlternativesListItemEvaluation(sender, e);
            }
        }
        private void DrawAlternativesListItemEvaluation(object sender, DrawItemEventArgs e)
        {
            // Index -1 comes with an empty list box; nothing is drawn then.
            if (e.Index < 0)
            {
                return;
            }
            Alternative a = (Alternative)((ListBox)sender).Items[e.Index];
            string LinguisticValue = a.GetLinguisticValueCached();
            Font itfont = new Font(e.Font, FontStyle.Italic);
            // The plot box sits 2 px in from the row's top-left corner and is 50 px wide. Example:
            // a row with Left 0, Top 40 and Height 34 gets a box at (2, 42) of 50 by 30, with text
            // starting at x 62.
            Point p = new Point(e.Bounds.Left + 2, e.Bounds.Top + 2);
            Size avsize = new Size(50, e.Bounds.Height - 4);
            FuzzyPainter fp = new FuzzyPainter(a.GetValueCached(), e.Graphics, avsize, p);

            fp.LowQuality = true;
            fp.Style = new FuzzyPanelStyle();
            fp.Style.Filling = new SolidBrush(Color.Red);

            // Background and focus rectangle are drawn first so the text and plot paint over them.
            // The white rectangle then clears the plot area before the painter draws the value
            // with a red fill.
            e.DrawBackground();
            e.DrawFocusRectangle();

            using (SolidBrush foreBrush = new SolidBrush(e.ForeColor))
            {
                e.Graphics.DrawString(a.Name, e.Font, foreBrush, new Point(e.Bounds.Left + 62, e.Bounds.Top + 2));
                e.Graphics.DrawString(LinguisticValue, itfont, foreBrush, new Point(e.Bounds.Left + 62, e.Bounds.Top + 16));
            }
            e.Graphics.FillRectangle(Brushes.White, new Rectangle(p, avsize));
            e.Graphics.DrawRectangle(Pens.Black, new Rectangle(p, avsize));
            fp.Draw();
            // The fill brush and the italic font are created for each row, so they are disposed
            // here once the row is drawn.
            fp.Style.Filling.Dispose();
            itfont.Dispose();
        }
        private void DrawAlternativesListItemClassification(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            Alternative a = (Alternative)((ListBox)sender).Items[e.Index];
            string LinguisticValue = a.GetLinguisticValueCached();
            Font itfont = new Font(e.Font, FontStyle.Italic);

            Font boldfont = new Font(e.Font, FontStyle.Bold);
            
            // The badge is a 25 px wide ellipse 5 px in from the row corner, with a height of the
            // row height minus 9. Example: a 34 px row gets a 25 by 25 circle.
            Point position = new Point(e.Bounds.Left + 5, e.Bounds.Top + 5);
            Size size = new Size(25, e.Bounds.Height - 9);

            e.DrawBackground();
            e.DrawFocusRectangle();

            using (SolidBrush foreBrush = new SolidBrush(e.ForeColor))
            {
                e.Graphics.DrawString(a.Name, e.Font, foreBrush, new Point(e.Bounds.Left + 42, e.Bounds.Top + 2));
                e.Graphics.DrawString(LinguisticValue, itfont, foreBrush, new Point(e.Bounds.Left + 42, e.Bounds.Top + 16));
            }
            
            int FuzzyScaleFrom = a.GetFuzzyScaleItemCached().From; ;
            Brush b;
            Brush tb;
            string s;
            // A negative From is drawn as a gray badge with a question mark. Otherwise the number
            // is shown one-based: From 0 shows "1", From 2 shows "3".
            if (FuzzyScaleFrom < 0)
            {
                b = Brushes.Gray;
                tb = Brushes.White;
                s = "?";
            }
            else
            {
                b = Brushes.LightSteelBlue;
                tb = Brushes.Navy;
                s = (FuzzyScaleFrom + 1).ToString();
            }
            e.Graphics.FillEllipse(b, position.X, position.Y, size.Width, size.Height);
            e.Graphics.DrawEllipse(Pens.Black, position.X, position.Y, size.Width, size.Height);
            e.Graphics.DrawString(s, boldfont, tb, new Point(position.X + 7, position.Y + 5));
            itfont.Dispose();
            boldfont.Dispose();
        }
        private void listBoxAlternatives_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key is marked handled up front and is released only in the final else, so keys
            // not listed here keep their normal list box behaviour, such as arrow navigation.
            e.Handled = true;
            e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.Delete)
            {
                DeleteAlternative(this,EventArgs.Empty);
            }
            else if (e.Control && e.KeyCode == Keys.X)
            {
                CutAlternative(this, EventArgs.Empty);
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                CopyAlternative(this, EventArgs.Empty);
            }
            else if (e.Control && e.KeyCode == Keys.V)
            {
                // Ctrl+V acts only when the clipboard holds the internal XML format.
                if (CanPaste())
                {
                    PasteAlternative(this, EventArgs.Empty);
                }
            }
            else if (e.Control && e.KeyCode == Keys.A)
            {
                SelectAllAlternatives(this, EventArgs.Empty);
            }
            else if (e.Control && e.KeyCode == Keys.F)
            {
                FindAlternative(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                StopDragAndDrop();
            }
            else
            {
                e.Handled = false;
                e.SuppressKeyPress = false;
            }
        }
        private void StopDragAndDrop()
        {
            listBoxAlternativesDragAndDrop = false;
        }
        private void listBoxAlternatives_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button arms a drag; other buttons leave the flag as it is.
            if (e.Button == MouseButtons.Left)
            {
                listBoxAlternativesDragAndDrop = true;
                listBoxAlternativesDragAndDropX = e.X;
                listBoxAlternativesDragAndDropY = e.Y;
            }
        }
        private void listBoxAlternatives_MouseMove(object sender, MouseEventArgs e)
        {
            // A move with no button held means the press ended outside this control, so the armed
            // drag is dropped.
            if (e.Button == MouseButtons.None)
            {
                StopDragAndDrop();
            }
            // Both coordinates must differ from the press point. Example: a press at (10, 20)
            // followed by a move to (15, 20) starts nothing, while a move to (15, 21) starts the
            // drag.
            if ((e.Button == MouseButtons.Left) && (listBoxAlternativesDragAndDrop) && (listBoxAlternativesDragAndDropX != e.X) && (listBoxAlternativesDragAndDropY != e.Y))
            {
                // The pointer must be over an item; IndexFromPoint returns -1 outside any item.
                int ActualItemIndex = listBoxAlternatives.IndexFromPoint(e.X, e.Y);
                if ((ActualItemIndex >= 0) && (ActualItemIndex < listBoxAlternatives.Items.Count))
                {
                    // Create a list of selected items
                    AlternativesList al = new AlternativesList(EditedAlternativesList.Tree);
                    StringBuilder sb = new StringBuilder();
                    // The selection is packed as XML and as plain text lines, and this control's
                    // GUID is added so DragOver can refuse a drop back onto the source. DoDragDrop
                    // returns only when the drag ends.
                    foreach (int index in listBoxAlternatives.SelectedIndices)
                    {
                        al.Alternatives.Add((Alternative)listBoxAlternatives.Items[index]);
                        sb.AppendLine(((Alternative)listBoxAlternatives.Items[index]).ToString());
                    }
                    // Start DoDragDrop
                    string xml = al.SaveToXml(false);
                    IDataObject dataObject = new DataObject();
                    dataObject.SetData("FuzzME.AlternativesListXml", false, xml);
                    dataObject.SetData("FuzzME.dragDropGUID", false, dragDropGUID);
                    dataObject.SetData(DataFormats.Text, false, sb);
                    listBoxAlternatives.DoDragDrop(dataObject, DragDropEffects.Copy);
                }
            }
        }
        private void listBoxAlternatives_MouseUp(object sender, MouseEventArgs e)
        {
            StopDragAndDrop();
        }
        private void listBoxAlternatives_DragOver(object sender, DragEventArgs e)
        {
            // Payloads tagged with this control's GUID get no drop effect. Every other payload
            // gets the copy effect here, and DragDrop then acts only on the two formats it checks.
            object sourceGUID = e.Data.GetData("FuzzME.dragDropGUID");
            bool sameControl = (sourceGUID is Guid) && dragDropGUID.Equals((Guid) sourceGUID);
            if (sameControl == false)
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        public void SelectAllAlternatives(object sender, EventArgs e)
        {
            // Selects items one by one from the first to the last.
            for (int i = 0; i < listBoxAlternatives.Items.Count; i++)
            {
                listBoxAlternatives.SetSelected(i, true);
            }
        }
        public void AddAlternative(object sender, EventArgs e)
        {
            // The new alternative goes straight into both the data list and the list box, without
            // a reload. The selection is cleared and moved to the new last item, and
            // EditAlternative then raises EditAlternativeRequested with that index.
            if (findDialog != null)
            {
                findDialog.Close();
            }
            Alternative defaultAlternative = GetDefaultAlternative();
            EditedAlternativesList.Alternatives.Add(defaultAlternative);
            ActualAlternative = defaultAlternative;
            listBoxAlternatives.Items.Add(defaultAlternative);
            while (listBoxAlternatives.SelectedIndex >= 0)
            {
                listBoxAlternatives.SetSelected(listBoxAlternatives.SelectedIndex, false);
            }
            listBoxAlternatives.SetSelected(listBoxAlternatives.Items.Count - 1, true);
            EditAlternative(sender, e);
            AlternativeListWasModified();
        }
        public void DeleteAlternative(object sender, EventArgs e)
        {
            // With nothing selected there is no prompt and no change. The prompt text depends on
            // whether one item or several are selected.
            if (listBoxAlternatives.SelectedIndex < 0)
            {
                return;
            }
            string textResult;
            if (listBoxAlternatives.SelectedIndices.Count == 1)
            {
                textResult = Strings.strReallyDeleteAlternative;
            }
            else
            {
                textResult = Strings.strReallyDeleteAlternatives;
            }
            DialogResult result = MessageBox.Show(textResult, Strings.strDeleting, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Cancel)
            {
                return;
            }
            // The selected items are copied out first, because removing items changes
            // SelectedItems while it is being enumerated.
            List<Alternative> deletedList = new List<Alternative>();
            foreach (Object o in listBoxAlternatives.SelectedItems)
            {
                deletedList.Add((Alternative)o);
            }
            foreach (Alternative o in deletedList)
            {
                // The list box index is reused for the data list, which relies on both holding the
                // same order. Example: deleting the items at 1 and 3 out of five removes index 1
                // first, so the second item is found at index 2 when it is removed.
                int index = listBoxAlternatives.Items.IndexOf(o);
                listBoxAlternatives.Items.RemoveAt(index);
                EditedAlternativesList.Alternatives.RemoveAt(index);
            }
            // An emptied list gets a default alternative, so the first alternative always exists
            // and becomes current before the events are raised.
            if (listBoxAlternatives.Items.Count == 0)
            {
                CreateDefaultAlternative();
            }
            ActualAlternative = (Alternative)EditedAlternativesList.Alternatives[0];
            SelectActualAlternative();
            AlternativeListWasModified();
            if (AlternativesDeleted != null)
            {
                AlternativesDeleted(deletedList);
            }
        }
        public void RecomputeEvaluation(object sender, EventArgs e)
        {
            // The waiting notice starts only above 400 alternatives, yet WaitingOperationEnded is
            // raised on every call. Invalidate then redraws the rows with the recomputed values.
            if (EditedAlternativesList.Alternatives.Count > 400)
            {
                StartWaitingOperation(Strings.strEvaluating);
            }
            EditedAlternativesList.RecomputeAllValues();
            EndWaitingOperation();
            listBoxAlternatives.Invalidate();
        }
        public void ShowAlternativeEvaluation(object sender, EventArgs e)
        {
            // With no selection the unknown linear number is shown; otherwise the simplified
            // cached value. The read-only editor is shown modally.
            Alternative a = (Alternative)listBoxAlternatives.SelectedItem;
            LinearFuzzyNumber lfn = LinearFuzzyNumber.Unknown;
            if (a != null)
            {
                lfn = a.GetValueCached().Simplify();
            }
            FuzzyNumberEditor fne = new FuzzyNumberEditor();
            fne.Editable = false;
            fne.LoadNumber(new FuzzyNumber(lfn));
            fne.ShowDialog();
        }
        public void FindAlternative(object sender, EventArgs e)
        {
            if (findDialog != null)
            {
                findDialog.Close();
            }
            // The list box switches to single selection while searching, and FindDialogCanceled
            // switches it back to MultiExtended. The search starts from the current item, or from
            // the first one when nothing is selected.
            listBoxAlternatives.SelectionMode = SelectionMode.One;
            if (listBoxAlternatives.SelectedIndex < 0)
            {
                listBoxAlternatives.SelectedIndex = 0;
            }
            findDialog = new FindDialog();
            findDialog.FindNext += new EventHandler(FindNextAlternative);
            findDialog.Canceled += new EventHandler(FindDialogCanceled);
            findDialog.Show();
        }
        private void FindNextAlternative(object sender, EventArgs e)
        {
            // Find gets the searched text and the current index and returns the index to select.
            // If it throws, a not-found message is shown and the selection is set back to the
            // starting index.
            int start = listBoxAlternatives.SelectedIndex;
            try
            {
                start = this.EditedAlternativesList.Find(findDialog.SearchedText, start);
            }
            catch
            {
                MessageBox.Show(Strings.errSearchedTextNotFound, Strings.strFindText, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            } 
            listBoxAlternatives.SelectedIndex = start;
        }
        private void FindDialogCanceled(object sender, EventArgs e)
        {
            listBoxAlternatives.SelectionMode = SelectionMode.MultiExtended;
        }
        public void CopyAlternative(object sender, EventArgs e)
        {
            // Create a list of selected items
            AlternativesList al = new AlternativesList(EditedAlternativesList.Tree);
            StringBuilder sb = new StringBuilder();
            foreach (int index in listBoxAlternatives.SelectedIndices)
            {
                al.Alternatives.Add((Alternative)listBoxAlternatives.Items[index]);
                sb.AppendLine(((Alternative)listBoxAlternatives.Items[index]).ToString());
            }
            string xml = al.SaveToXml(false);
            IDataObject dataObject = new DataObject();
            dataObject.SetData("FuzzME.AlternativesListXml", false, xml);
            dataObject.SetData(DataFormats.Text, false, sb);
            Clipboard.SetDataObject(dataObject, true);
        }
        public void PasteAlternative(object sender, EventArgs e)
        {
            // A missing clipboard object is treated as an empty one. The rest mirrors the XML
            // branch of listBoxAlternatives_DragDrop.
            IDataObject dataObject = Clipboard.GetDataObject() ?? new DataObject();
            if (!dataObject.GetDataPresent("FuzzME.AlternativesListXml"))
            {
                return;
            }
            AlternativesList al = new AlternativesList(EditedAlternativesList.Tree);
            try
            {
                string xml = dataObject.GetData("FuzzME.AlternativesListXml").ToString();
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                al = AlternativesList.LoadFromXmlFile(doc, false);
            }
            catch
            {
                EventLogger.Warning("XML parsing error in AlternativeListEditor.cs:PasteAlternative");
                return;
            }
            while (listBoxAlternatives.SelectedIndex >= 0)
            {
                listBoxAlternatives.SetSelected(listBoxAlternatives.SelectedIndex, false);
            }
            if (EditedAlternativesList.Tree == null)
            {
                EditedAlternativesList.Tree = al.Tree;
            }
            else
            {
                al.Tree = EditedAlternativesList.Tree;
            }
            al.PurifyCriteria();
            foreach (Alternative AnAlternative in al.Alternatives)
            {
                AnAlternative.Tree = EditedAlternativesList.Tree;
                AnAlternative.Invalidate();
                EditedAlternativesList.Alternatives.Add(AnAlternative);
                listBoxAlternatives.Items.Add(AnAlternative);
                ActualAlternative = AnAlternative;
            }
            listBoxAlternatives.SetSelected(listBoxAlternatives.Items.Count - 1, true);
            SelectActualAlternative();
            AlternativeListWasModified();
        }
        public void CutAlternative(object sender, EventArgs e)
        {
            // Copies first, then deletes. If the delete prompt is cancelled, the items stay in the
            // list and also remain on the clipboard.
            CopyAlternative(sender, e);
            DeleteAlternative(sender, e);
        }
        private void contextMenuStripAlternatives_Opening(object sender, CancelEventArgs e)
        {
            // Re-reads the clipboard each time the menu opens, so Paste is enabled only while the
            // internal format is present.
            pasteToolStripMenuItem.Enabled = CanPaste();
        }
        public bool CanPaste()
        {
            IDataObject dataObject = Clipboard.GetDataObject() ?? new DataObject();
            bool canPaste = dataObject.GetDataPresent("FuzzME.AlternativesListXml");
            return canPaste;
        }
        public bool DeleteAllAlternatives()
        {
            // Returns false when cancelled. Only the data list is cleared here;
            // CreateDefaultAlternative then reloads the list box from it, leaving one default
            // item. AlternativesDeleted fires before that item is added.
            string textResult = Strings.strReallyDeleteAllAlternatives;
            DialogResult result = MessageBox.Show(textResult, Strings.strDeleting, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Cancel)
            {
                return false;
            }
            List<Alternative> deletedList = new List<Alternative>();
            deletedList.AddRange(EditedAlternativesList.Alternatives);
            EditedAlternativesList.Alternatives.Clear();
            if(AlternativesDeleted != null)
            {
                AlternativesDeleted(deletedList);
            }
            CreateDefaultAlternative();
            return true;
        }
        public void CacheEvaluation()
        {
            // The threshold counts only uncached alternatives, while every value is recomputed.
            // The ending notice is always raised, and the list box is not redrawn here.
            if (EditedAlternativesList.GetUncachedAlternativesCount() > 400)
            {
                StartWaitingOperation(Strings.strEvaluating);
            }
            EditedAlternativesList.RecomputeAllValues();
            EndWaitingOperation();
        }
        private void AlternativesListEditor_Load(object sender, EventArgs e)
        {
            // Lays the list box out once on load, before any resize has happened.
            AlternativesListEditor_Resize(this, EventArgs.Empty);
        }
        private void AlternativesListEditor_Resize(object sender, EventArgs e)
        {
            // The list box fills the area from 3 px below buttonAdd's bottom edge. Example: a
            // button at Y 0 with height 23 puts the list at top 26 with height Height minus 26.
            int top = this.buttonAdd.Location.Y + this.buttonAdd.Size.Height + 3;
            this.listBoxAlternatives.Location = new Point(0, top);
            this.listBoxAlternatives.Size = new Size(this.Width, this.Height - top);
        }
        public bool OwnerDraw
        {
            get
            {
                // Any owner-draw mode reads as true. Setting true picks the fixed-height mode,
                // which is the one the designer sets.
                return (listBoxAlternatives.DrawMode != DrawMode.Normal);
            }
            set
            {
                if (value == true)
                {
                    listBoxAlternatives.DrawMode = DrawMode.OwnerDrawFixed;
                }
                else
                {
                    listBoxAlternatives.DrawMode = DrawMode.Normal;
                }
            }
        }

        private void listBoxAlternatives_MouseEnter(object sender, EventArgs e)
        {
            // Focuses the list box on hover so keyboard shortcuts reach it without a click first.
            listBoxAlternatives.Select();
        }

        /// <summary>
        /// A new random value for each instance, used only to tag drag payloads so DragOver can
        /// tell drags that began in this same control.
        /// </summary>
        private Guid dragDropGUID = Guid.NewGuid();
    }
}
