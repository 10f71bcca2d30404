/*
 * Drives the main window's File menu handlers by reflection. The tests cover a new project with
 * one criterion, a save and reopen round trip, and importing alternatives from CSV then exporting
 * their evaluations. File dialogs take their names from the files queue, and outputs go to dir;
 * both come from the base class.
 */
using System;
using System.IO;
using System.Windows.Forms;
using FuzzyMath;
using Xunit;

namespace Fuzzy.Tests
{
    /// <summary>
    /// The File menu's jobs and the start, through Tree as the program runs it.
    /// </summary>
    public class TreeTests : MainWindowTests
    {
        [Fact]
        public void NewProjectWithOneNodeIsEvaluated()
        {
            // At start no tree is being edited.
            Assert.Null(Get<FuzzyComponents.GoalTreeEditor>(tree, "goalTreeEditor1").EditedTree);
            CriteriaNode node = AddCriterion("Price");
            node.Value = new FuzzyNumber(0.25);
            tree.ValueChanged();

            Assert.Equal(0.25, node.GetValue().Centre(), 3);
            // The label shows the centre rounded to two places in the UI culture, so 0.25 reads
            // "0.25" or "0,25" depending on the decimal separator.
            Assert.Equal(Math.Round(0.25, 2).ToString(System.Threading.Thread.CurrentThread.CurrentUICulture),
                Get<Label>(tree, "labelCenterOfGravity").Text);
        }

        [Fact]
        public void SavedProjectOpensAgain()
        {
            AddCriterion("Price").Value = new FuzzyNumber(0.75);
            string file = Path.Combine(dir, "p.FuzzyProject");
            // save is called with a path, so no dialog is shown.
            Call(tree, "save", file);
            Assert.True(File.Exists(file), "saving was refused or failed");

            Call(tree, "NewProject", tree, EventArgs.Empty);
            // The new project is opened first, so the root checked next must come from the file.
            Call(tree, "OpenFileWithSavingChanges", file);

            GoalTreeNode root = List.EditedAlternativesList.Tree.Root;
            Assert.Equal("Price", root.Name);
            Assert.Equal(0.75, root.GetValue().Centre(), 3);

            // A file saved before version 2.1 has no SoftwareVersion and opens with no question.
            File.WriteAllText(file, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(file), " SoftwareVersion=\"[^\"]*\"", ""));
            // With the SoftwareVersion attribute stripped out, the file must still open without a
            // question and give the same root. The ?. makes a missing tree fail the assertion
            // instead of throwing.
            Call(tree, "NewProject", tree, EventArgs.Empty);
            Call(tree, "OpenFileWithSavingChanges", file);
            Assert.Equal("Price", List.EditedAlternativesList.Tree?.Root.Name);
        }

        [Fact]
        public void ImportedAlternativesAreExportedWithTheirEvaluations()
        {
            AddCriterion("Price");
            string csv = Path.Combine(dir, "in.csv"), output = Path.Combine(dir, "out.csv");
            // Semicolon-separated with a header row. The second name is quoted because it contains
            // the separator.
            File.WriteAllText(csv, "Name;Price\r\nCheap;0.2\r\n\"Dear; new\";0.8\r\n");

            files.Enqueue(csv);
            Call(tree, "ImportAlternatives", tree, EventArgs.Empty);
            // Only names starting Cheap or Dear are compared, since the list may hold other
            // alternatives too.
            Assert.Equal(new[] { "Cheap", "Dear; new" },
                List.EditedAlternativesList.Alternatives.ConvertAll(a => a.Name).FindAll(n => n.StartsWith("Cheap") || n.StartsWith("Dear")).ToArray());

            files.Enqueue(output);
            Call(tree, "ExportEvaluations", tree, EventArgs.Empty);
            string[] lines = File.ReadAllLines(output);
            // One header line plus one line per alternative.
            Assert.Equal(1 + List.EditedAlternativesList.Alternatives.Count, lines.Length);
            Assert.Contains(lines, l => l.Contains(";Cheap;0.2;"));
            // On export the name is quoted again, and its value follows in the next column.
            Assert.Contains(lines, l => l.Contains(";\"Dear; new\";0.8;"));
        }
    }
}
