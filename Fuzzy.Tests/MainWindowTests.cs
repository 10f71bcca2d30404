using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FuzzyMath;
using Xunit;

namespace Fuzzy.Tests
{
    /// <summary>
    /// Base of the tests of the main window's jobs, driven through Tree as the program runs it.
    /// File dialogs and the import wizard are answered by a timer, as a user would answer them.
    /// </summary>
    public abstract class MainWindowTests : IDisposable
    {
        protected readonly string dir = Path.Combine(Path.GetTempPath(), "FuzzyTests" + Guid.NewGuid().ToString("N"));
        protected readonly Tree tree;
        protected readonly System.Collections.Generic.Queue<string> files = new System.Collections.Generic.Queue<string>();
        readonly Timer timer;

        protected MainWindowTests()
        {
            Directory.CreateDirectory(dir);
            // Once the trial has expired, Tree_Load and saving show a message; the timer closes
            // it, so the refused save fails the test instead of the run waiting on it.
            timer = StartAnswering(files);
            tree = new Tree();
            tree.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            Field<Tree>("hasUnsavedChanges", false);
            tree.Dispose();
            Directory.Delete(dir, true);
        }

        protected static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        protected static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        protected void Field<T>(string name, object value)
        {
            typeof(T).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(tree, value);
        }

        protected FuzzyComponents.AlternativesListEditor List
        {
            get { return Get<FuzzyComponents.AlternativesListEditor>(tree, "alternativesListEditor1"); }
        }

        /// <summary>
        /// Adds the root node through the Node menu and makes it a quantitative criterion in the
        /// type chooser.
        /// </summary>
        protected CriteriaNode AddCriterion(string name)
        {
            Call(tree, "AddNode", tree, EventArgs.Empty);
            Get<TreeView>(Get<FuzzyComponents.GoalTreeEditor>(tree, "goalTreeEditor1"), "_TreeView").SelectedNode.EndEdit(false);
            Application.DoEvents();
            FuzzyMath.NodeTypeEditor chooser = Get<FuzzyMath.NodeTypeEditor>(tree, "nodeTypeEditor");
            Get<Button>(chooser, "buttonQuantitativeCriteria").PerformClick();
            CriteriaNode node = (CriteriaNode)tree.EditedNode;
            node.Name = name;
            return node;
        }

        /// <summary>
        /// Starts a timer that answers each file dialog with the next of files, runs the import
        /// wizard (choose file, import, close) and closes any message box. A timer does not tick
        /// again while its handler waits in a dialog, so the wizard's own file dialog is answered
        /// by a second timer.
        /// </summary>
        protected static Timer StartAnswering(System.Collections.Generic.Queue<string> files)
        {
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                if (top is Import && top.Tag == null)
                {
                    top.Tag = "answered";
                    Timer inner = StartAnswering(files);
                    Call(top, "button1_Click", top, EventArgs.Empty);
                    Call(top, "button2_Click", top, EventArgs.Empty);
                    inner.Stop();
                    top.Close();
                }
                else if (top.GetType().Name == "MessageBoxForm") top.Close();
                else if (top.GetType().Name == "DialogForm" && files.Count > 0)
                {
                    string file = files.Dequeue();
                    foreach (Control c in top.Controls)
                        if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle != ComboBoxStyle.DropDownList) c.Text = file;
                    foreach (Control c in top.Controls)
                        if (c is Button && (c.Text == "Save" || c.Text == "Open")) ((Button)c).PerformClick();
                }
            };
            timer.Start();
            return timer;
        }
    }
}
