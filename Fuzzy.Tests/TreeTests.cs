using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FuzzyMath;
using Xunit;

namespace Fuzzy.Tests
{
    /// <summary>
    /// The main window's jobs, driven through Tree as the program runs it. File dialogs and the
    /// import wizard are answered by a timer, as a user would answer them.
    /// </summary>
    public class TreeTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "TreeTests" + Guid.NewGuid().ToString("N"));
        readonly Tree tree;

        public TreeTests()
        {
            Directory.CreateDirectory(dir);
            tree = new Tree();
            tree.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            Field<Tree>("hasUnsavedChanges", false);
            tree.Dispose();
            Directory.Delete(dir, true);
        }

        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        void Field<T>(string name, object value)
        {
            typeof(T).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(tree, value);
        }

        FuzzyComponents.AlternativesListEditor List
        {
            get { return Get<FuzzyComponents.AlternativesListEditor>(tree, "alternativesListEditor1"); }
        }

        /// <summary>
        /// Adds the root node through the Node menu and makes it a quantitative criterion in the
        /// type chooser.
        /// </summary>
        CriteriaNode AddCriterion(string name)
        {
            Call(tree, "AddNode", tree, EventArgs.Empty);
            Application.DoEvents();
            FuzzyMath.NodeTypeEditor chooser = Get<FuzzyMath.NodeTypeEditor>(tree, "nodeTypeEditor");
            Get<Button>(chooser, "buttonQuantitativeCriteria").PerformClick();
            CriteriaNode node = (CriteriaNode)tree.EditedNode;
            node.Name = name;
            return node;
        }

        /// <summary>
        /// Runs action while a timer answers each file dialog that opens with the next of files,
        /// and runs the import wizard (choose file, import, close) when it opens.
        /// </summary>
        static void Answering(Action action, params string[] files)
        {
            int next = 0;
            bool importStarted = false;
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                if (top is Import && !importStarted)
                {
                    importStarted = true;
                    Call(top, "button1_Click", top, EventArgs.Empty);
                    Call(top, "button2_Click", top, EventArgs.Empty);
                    top.Close();
                }
                else if (top.GetType().Name == "DialogForm" && next < files.Length)
                {
                    string file = files[next++];
                    foreach (Control c in top.Controls)
                        if (c is ComboBox && c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle != ComboBoxStyle.DropDownList) c.Text = file;
                    foreach (Control c in top.Controls)
                        if (c is Button && (c.Text == "Save" || c.Text == "Open")) ((Button)c).PerformClick();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        [Fact]
        public void NewProjectWithOneNodeIsEvaluated()
        {
            Assert.Null(Get<FuzzyComponents.GoalTreeEditor>(tree, "goalTreeEditor1").EditedTree);
            CriteriaNode node = AddCriterion("Price");
            node.Value = new FuzzyNumber(0.25);
            tree.ValueChanged();

            Assert.Equal(0.25, node.GetValue().Centre(), 3);
            Assert.Equal(Math.Round(0.25, 2).ToString(System.Threading.Thread.CurrentThread.CurrentUICulture),
                Get<Label>(tree, "labelCenterOfGravity").Text);
        }

        [Fact]
        public void SavedProjectOpensAgain()
        {
            AddCriterion("Price").Value = new FuzzyNumber(0.75);
            string file = Path.Combine(dir, "p.FuzzyProject");
            Call(tree, "save", file);
            Assert.True(File.Exists(file), "saving was refused or failed");

            Call(tree, "NewProject", tree, EventArgs.Empty);
            Call(tree, "OpenFileWithSavingChanges", file);

            GoalTreeNode root = List.EditedAlternativesList.Tree.Root;
            Assert.Equal("Price", root.Name);
            Assert.Equal(0.75, root.GetValue().Centre(), 3);
        }

        [Fact]
        public void ImportedAlternativesAreExportedWithTheirEvaluations()
        {
            AddCriterion("Price");
            string csv = Path.Combine(dir, "in.csv"), output = Path.Combine(dir, "out.csv");
            File.WriteAllText(csv, "Name;Price\r\nCheap;0.2\r\n\"Dear; new\";0.8\r\n");

            Answering(() => Call(tree, "ImportAlternatives", tree, EventArgs.Empty), csv);
            Assert.Equal(new[] { "Cheap", "Dear; new" },
                List.EditedAlternativesList.Alternatives.ConvertAll(a => a.Name).FindAll(n => n.StartsWith("Cheap") || n.StartsWith("Dear")).ToArray());

            Answering(() => Call(tree, "ExportEvaluations", tree, EventArgs.Empty), output);
            string[] lines = File.ReadAllLines(output);
            Assert.Equal(1 + List.EditedAlternativesList.Alternatives.Count, lines.Length);
            Assert.Contains(lines, l => l.Contains(";Cheap;0.2;"));
            Assert.Contains(lines, l => l.Contains(";\"Dear; new\";0.8;"));
        }
    }
}
