#region File description

/*----------------------------------------------------------------

  File: ChoquetNodeEditor.cs
  

  Description: User control for Choquet Node Editing.

  Use: LoadChoquetNode() - load node.
       MeasureChanged - event. Called when measure is changed.
       
 ----------------------------------------------------------------*/

#endregion

#region using

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using FuzzyMath;
using FuzzyMath.Choquet;

using System.IO;

using Iesi.Collections.Generic;

#endregion

namespace FuzzyComponents
{
    public partial class ChoquetNodeEditor : UserControl
    {
        #region private, event

        /// <summary>
        /// Backing delegate for MeasureChanged. It stays null while no handler is attached, so
        /// every place that raises the event checks it first.
        /// </summary>
        private EventHandler _MeasureChanged;

        #endregion

        #region Public events

        /// <summary>
        /// Raised after the node's measure has been replaced. That happens on an edit in the
        /// embedded measure editor, on OK in the diagram dialog, or on a load from file.
        /// </summary>
        public event EventHandler MeasureChanged
        {
            add { _MeasureChanged = (EventHandler)System.Delegate.Combine(_MeasureChanged, value); }
            remove { _MeasureChanged = (EventHandler)System.Delegate.Remove(_MeasureChanged, value); }
        }

        #endregion

        #region Element initialization

        public ChoquetNodeEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The node now shown. Only LoadChoquetNode sets it, and nearly every other member
        /// dereferences it, so LoadChoquetNode must run before the buttons or the public helpers
        /// are used.
        /// </summary>
        private ChoquetNode EditedNode;

        /// <summary>
        /// Gives the editor the node's measure and child names, then shows how many measure values
        /// there are, which is 2 to the power of the child count. For example, 3 children show "8".
        /// </summary>
        public void LoadChoquetNode(ChoquetNode EditedNode)
        {
            this.EditedNode = EditedNode;

            fuzzyMeasureEditor1.LoadFuzzyMeasure(this.EditedNode.Measure);
            
            fuzzyMeasureEditor1.CriteriaNames = EditedNode.GetListOfChildrenNames();

            labelNumberOfMeasureValues.Text = Math.Pow(2, EditedNode.ChildNodes.Count).ToString();
            
            return;
        }

        /// <summary>
        /// Loads the same node again, so changes made elsewhere to its measure or children show up.
        /// It needs an earlier LoadChoquetNode.
        /// </summary>
        public void ReloadNode()
        {
            LoadChoquetNode(this.EditedNode);
        }

        #endregion

        #region MeasureChanged

        /// <summary>
        /// Runs when the editor reports a change. It first copies the editor's measure into the
        /// node and then raises this control's event, so listeners find the node already updated.
        /// </summary>
        private void MeasureEdited(object sender, EventArgs e)
        {
            EditedNode.Measure = fuzzyMeasureEditor1.GetSavedEditedMeasure();

            if (_MeasureChanged != null)
            {
                _MeasureChanged(this, EventArgs.Empty);
            }
            return;
        }
        #endregion

        #region Diagram view

        /// <summary>
        /// Before the diagram opens, it warns when 2^children reaches
        /// Settings.MeasureValuesCountDiagramWarning, and Cancel stops here. For example, 10
        /// children give 1024, which is checked against that setting.
        /// </summary>
        private void buttonDiagramView_Click(object sender, EventArgs e)
        {
            int size = (int)Math.Pow(2, EditedNode.ChildNodes.Count);

            if (size >= Settings.MeasureValuesCountDiagramWarning)
            {
                if (MessageBox.Show(
                    string.Format(Strings.strWarningToMuchMeasureValues, size.ToString()),
                    buttonDiagramView.Text,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    return;
                }
            }

            MeasureDiagram Diag = new MeasureDiagram();
            Diag.CriteriaNames = EditedNode.GetListOfChildrenNames();

            Diag.LoadMeasure(fuzzyMeasureEditor1.EditedFuzzyMeasure);
    
            // Only OK writes back. The dialog's measure goes into the editor, then MeasureEdited
            // copies it to the node and raises MeasureChanged.
            if (Diag.ShowDialog() == DialogResult.OK)
            {
                fuzzyMeasureEditor1.EditedFuzzyMeasure = Diag.GetMeasure();
                MeasureEdited(this, EventArgs.Empty);

                  }
        }

        /// <summary>
        /// Public way to run the diagram button's behaviour, including its size warning, from
        /// outside the control.
        /// </summary>
        public void DiagramView()
        {
            buttonDiagramView_Click(this, EventArgs.Empty);
        }

        #endregion

        #region Measure visualization (tree)

        /// <summary>
        /// Shows the same size warning as the diagram view, then displays the editor's current
        /// measure in a modal form. Nothing is written back to the node.
        /// </summary>
        private void buttonMeasureVisualization_Click(object sender, EventArgs e)
        {
            int size = (int)Math.Pow(2, EditedNode.ChildNodes.Count);

            if (size >= Settings.MeasureValuesCountDiagramWarning)
            {
                if (MessageBox.Show(
                    string.Format(Strings.strWarningToMuchMeasureValues, size.ToString()),
                    buttonMeasureVisualization.Text,
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    return;
                }
            }

            FuzzyMeasure Measure = fuzzyMeasureEditor1.EditedFuzzyMeasure;

            MeasureImagesForm MImages = new MeasureImagesForm();
            MImages.LoadMeasure(Measure, EditedNode.GetListOfChildrenNames());
            MImages.ShowDialog();
        }

        public void MeasureVisualization()
        {
            buttonMeasureVisualization_Click(this, EventArgs.Empty);
        }

        #endregion

        #region Load/Save to/from file
        /// <summary>
        /// Parses a measure from the XML file. If its singleton count differs from the node's child
        /// count, the user may cancel. If the user goes on, ChangeSingletonsCount resizes the
        /// measure to the child count before it becomes the node's measure. Read or parse
        /// exceptions pass to the caller.
        /// </summary>
        public void LoadWeightsFromFile(string FileName)
        {
            string XmlData = File.ReadAllText(FileName);

            FuzzyMeasure NewMeasure = FuzzyMeasure.LoadFromXml(XmlData);

            if (NewMeasure.GetSingletons().Count != EditedNode.ChildNodes.Count)
            {
                if (MessageBox.Show(
                        Strings.errMeasureIsNotCompatibileContinue,
                        Strings.errError,
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
            }

            NewMeasure.ChangeSingletonsCount(EditedNode.ChildNodes.Count);
            EditedNode.Measure = NewMeasure;

            // The node was already assigned above, so unlike the diagram path this raises the
            // event directly and skips MeasureEdited.
            fuzzyMeasureEditor1.EditedFuzzyMeasure = NewMeasure;
            
            if (_MeasureChanged != null)
            {
                _MeasureChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Dialog wrapper: if the user closes the dialog without OK, nothing happens. Any exception
        /// from loading is shown in an error box with the load tips and the exception text.
        /// </summary>
        public void LoadWeightsFromFile()
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            try
            {
                LoadWeightsFromFile(openFileDialog1.FileName);
            }
            catch (Exception exc)
            {
                MessageBox.Show(Strings.errLoadingFile + "\n\n" + Strings.errLoadingFileTips + "\n\n" + exc.Message, Strings.errError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Event-handler signature around the dialog version.
        /// </summary>
        private void LoadWeightsFromFile(object sender, EventArgs e)
        {
            LoadWeightsFromFile();
        }


        /// <summary>
        /// Serializes the node's measure, not the editor's, as indented XML into memory. The file
        /// is written in one call afterwards, so a failure during serialization writes nothing.
        /// </summary>
        public void SaveWeightsToFile(string FileName)   
        {
            StringWriter Output = new StringWriter();
            XmlTextWriter xml = new XmlTextWriter(Output);
            xml.Formatting = Formatting.Indented;

            xml.WriteStartDocument();
            EditedNode.Measure.SaveToXml(xml);
            xml.WriteEndDocument();

            File.WriteAllText(FileName, Output.ToString());
        }


        /// <summary>
        /// Offers the node's name as the file name. Errors from saving are shown in a message box
        /// rather than thrown.
        /// </summary>
        public void SaveWeightsToFile()
        {
            saveFileDialog1.FileName = EditedNode.Name;

            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            try
            {
                SaveWeightsToFile(saveFileDialog1.FileName);
            }
            catch (Exception exc)
            {
                MessageBox.Show(Strings.errSavingFile + "\n\n" + exc.Message, Strings.errError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void SaveWeightsToFile(object sender, EventArgs e)
        {
            SaveWeightsToFile();
        }

        #endregion

    }


}
