/*
 * Exercises project files and the File menu through the main window. Project saves a one-criterion
 * project under dir and starts a new one, so tests can reopen it by command line, drag and drop,
 * the recent list or OpenFileWithSavingChanges. Dialogs are answered by the base class or, where
 * the test needs its own answer, by Answer. Answer stops the base timer and polls the top form
 * until the predicate returns true. One test starts the program as a separate mono process and
 * looks for its window title on the X server. Tests that touch Settings or registration restore
 * them in finally.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FuzzyMath;
using Xunit;

namespace Fuzzy.Tests
{
    /// <summary>
    /// The start, command line, drag and drop, trial and File menu jobs, through Tree as the
    /// program runs it.
    /// </summary>
    public class FileJobsTests : MainWindowTests
    {
        string Project(string name)
        {
            // The value 0.75 gives the saved file a criterion value; NewProject then clears the
            // window before the path is returned.
            AddCriterion(name).Value = new FuzzyNumber(0.75);
            string file = Path.Combine(dir, Path.GetFileName(dir) + ".FuzzyProject");
            Call(tree, "save", file);
            Call(tree, "NewProject", tree, EventArgs.Empty);
            return file;
        }

        string RootName
        {
            // Null when no tree is loaded; otherwise the root's name, which in a one-criterion
            // project is the criterion's name.
            get { GoalTree t = List.EditedAlternativesList.Tree; return t == null ? null : t.Root.Name; }
        }

        /// <summary>
        /// Answers every form the predicate picks while the base class's timer is stopped, so
        /// that the answer is the test's and not a closed box.
        /// </summary>
        Timer Answer(Func<Form, bool> answer)
        {
            ((Timer)typeof(MainWindowTests).GetField("timer", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(this)).Stop();
            // This timer stops itself once the predicate returns true; the base timer stays
            // stopped.
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                // The predicate both picks and answers the form, so returning true ends polling
                // after one answered form.
                if (answer(top)) t.Stop();
            };
            t.Start();
            return t;
        }

        static bool Click(Form form, string text)
        {
            // Only direct children of the form are searched, so a button inside a panel is not
            // found and false is returned.
            foreach (Control c in form.Controls)
                if (c is Button && c.Text == text) { ((Button)c).PerformClick(); return true; }
            return false;
        }

        /// <summary>
        /// Xlib calls that read the window titles of another process; they need an X display.
        /// </summary>
        [DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11")] static extern int XQueryTree(IntPtr display, IntPtr w, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport("libX11")] static extern int XFetchName(IntPtr display, IntPtr w, out IntPtr name);
        [DllImport("libX11")] static extern int XCloseDisplay(IntPtr display);

        /// <summary>
        /// Whether a top-level window's title contains text, read from the X server.
        /// </summary>
        static bool WindowTitled(string text)
        {
            // A null display name opens the default display.
            IntPtr display = XOpenDisplay(IntPtr.Zero), root, parent, children, name;
            int count;
            // Only direct children of the root window are visited.
            XQueryTree(display, XDefaultRootWindow(display), out root, out parent, out children, out count);
            bool found = false;
            // Each child handle is read from the returned array at i times the pointer size.
            // Windows with no name are skipped, and the loop stops at the first title containing
            // text.
            for (int i = 0; i < count && !found; i++)
                if (XFetchName(display, Marshal.ReadIntPtr(children, i * IntPtr.Size), out name) != 0 && name != IntPtr.Zero)
                    found = Marshal.PtrToStringAnsi(name).Contains(text);
            XCloseDisplay(display);
            return found;
        }

        [Fact]
        public void CommandLineArgumentOpensTheProject()
        {
            string file = Project("Price");
            // Tree's assembly runs under mono with the quoted project path as its one argument;
            // TEMP and the working directory both point at dir.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + typeof(Tree).Assembly.Location + "\" \"" + file + "\"");
            info.UseShellExecute = false;
            info.WorkingDirectory = dir;
            info.EnvironmentVariables["TEMP"] = dir;
            info.RedirectStandardError = true;
            using (Process program = Process.Start(info))
            {
                bool opened = false;
                // Up to 120 rounds of about 250 ms, some 30 seconds, ending early once the window
                // shows or the process exits.
                for (int i = 0; i < 120 && !opened && !program.HasExited; i++)
                {
                    // Events are handled while waiting: the program asks this process for the
                    // clipboard that an earlier test may have left here, and waits for the answer.
                    for (int j = 0; j < 25; j++, System.Threading.Thread.Sleep(10)) Application.DoEvents();
                    opened = WindowTitled(Path.GetFileName(file));
                }
                // The process is killed before its error output is read, so ReadToEnd can return.
                if (!program.HasExited) program.Kill();
                Assert.True(opened, "no window shows the project opened from the command line. " + program.StandardError.ReadToEnd());
            }
        }

        [Fact]
        public void DroppedProjectFileOpensOnTheTreeAndOnTheList()
        {
            string file = Project("Price");
            // A FileDrop of the project path is dropped on the goal tree view and then, after a
            // new project, on the alternatives list; each must load the saved root.
            DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
            FuzzyComponents.GoalTreeEditor editor = Get<FuzzyComponents.GoalTreeEditor>(tree, "goalTreeEditor1");
            Call(editor, "_TreeView_DragDrop", Get<TreeView>(editor, "_TreeView"), drop);
            Assert.Equal("Price", RootName);

            Call(tree, "NewProject", tree, EventArgs.Empty);
            Call(List, "listBoxAlternatives_DragDrop", List, drop);
            Assert.Equal("Price", RootName);
        }

        [Fact]
        public void SavingIsRefusedAfterTheTrialDays()
        {
            string checkFile = Settings.RegistrationCheckFullFileName;
            try
            {
                // The check file and a config dated one day past the trial go to dir. The
                // in-memory date is set to now and then replaced by Load, so the trial date must
                // come from the file.
                Settings.RegistrationCheckFullFileName = Path.Combine(dir, Settings.RegistrationCheckFile);
                Settings.ProgramInstalled = DateTime.Now.AddDays(-Registration.Days - 1);
                Settings.Save(Path.Combine(dir, Settings.ConfigFileName));
                Settings.ProgramInstalled = DateTime.Now;
                Settings.Load(Path.Combine(dir, Settings.ConfigFileName));

                Assert.False(Registration.CheckRegistration());
                AddCriterion("Price");
                string file = Path.Combine(dir, "p.FuzzyProject");
                // Past the trial, saving must not write the file.
                Call(tree, "save", file);
                Assert.False(File.Exists(file));
            }
            finally
            {
                // The next test starts as a new installation again.
                Settings.RegistrationCheckFullFileName = checkFile;
                Settings.ProgramInstalled = DateTime.Now;
                Registration.AllowSaving = true;
            }
        }

        [Fact]
        public void NewProjectAsksAndCancelKeepsTheProject()
        {
            AddCriterion("Price");
            // With unsaved changes NewProject asks first; the project staying means the question
            // was answered with Cancel.
            tree.HasUnsavedChanges = true;
            Call(tree, "NewProject", tree, EventArgs.Empty);
            Assert.Equal("Price", RootName);
        }

        [Fact]
        public void ProjectFromANewerVersionOpensAfterTheWarning()
        {
            string file = Project("Price");
            // SoftwareVersion is rewritten to 99.0 so the file looks newer than the program.
            File.WriteAllText(file, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(file), "SoftwareVersion=\"[^\"]*\"", "SoftwareVersion=\"99.0\""));
            string asked = null;
            // asked is set inside the condition; Click then presses OK and ends polling.
            Answer(f => f.GetType().Name == "MessageBoxForm" && (asked = f.Text) != null && Click(f, "OK"));
            Call(tree, "OpenFileWithSavingChanges", file);
            Assert.NotNull(asked);
            Assert.Equal("Price", RootName);
        }

        [Fact]
        public void SaveAsThenSaveWritesTheChosenFile()
        {
            AddCriterion("Price");
            string file = Path.Combine(dir, "as.FuzzyProject");
            // The path is queued before Save As opens its dialog. SaveProject then writes the
            // renamed node to that same file, and the window title ends with its name.
            files.Enqueue(file);
            Call(tree, "SaveProjectAs", tree, EventArgs.Empty);
            Assert.True(File.Exists(file));

            tree.EditedNode.Name = "Cost";
            Call(tree, "SaveProject", tree, EventArgs.Empty);
            Assert.Contains("Cost", File.ReadAllText(file));
            Assert.EndsWith("as.FuzzyProject", tree.Text);
        }

        [Fact]
        public void RecentlyOpenedProjectOpensFromTheSubmenu()
        {
            string file = Project("Price");
            // Saving in Project put the file first in the recent submenu, whose item text is the
            // full path.
            ToolStripItem item = Get<ToolStripMenuItem>(tree, "lastOpenedProjectsToolStripMenuItem").DropDownItems[0];
            Assert.Equal(file, item.Text);
            item.PerformClick();
            Assert.Equal("Price", RootName);
        }

        [Fact]
        public void CommaSeparatedAlternativesAreImported()
        {
            AddCriterion("Price");
            string csv = Path.Combine(dir, "in.csv");
            // The second row's value is a quoted four-point list whose points descend.
            File.WriteAllText(csv, "Name,Price\r\nCheap,0.2\r\nBad,\"0.4,0.3,0.2,0.1\"\r\n");
            files.Enqueue(csv);
            // The wizard reads ',' when the user picks the comma-separated file type; then the
            // wizard is answered as usual.
            Timer answering = null;
            // When the Import wizard shows, its open dialog's filter index is set to 2, the
            // comma-separated type, and the base class's answering starts on files. Every part of
            // the condition is true, so this predicate answers once.
            Answer(f => f is Import && (Get<OpenFileDialog>(f, "openFileDialog1").FilterIndex = 2) > 0 && (answering = StartAnswering(files)) != null);
            Call(tree, "ImportAlternatives", tree, EventArgs.Empty);
            // The wizard's answering timer stops once the import returns.
            answering.Stop();
            Alternative cheap = List.EditedAlternativesList.Alternatives.Find(a => a.Name == "Cheap");
            Assert.NotNull(cheap);
            Assert.Equal(0.2, cheap.GetCriteriaItemById(((CriteriaNode)tree.EditedNode).Id).Value.Centre(), 3);
            // A number whose points descend is reported and imported as unknown.
            Alternative bad = List.EditedAlternativesList.Alternatives.Find(a => a.Name == "Bad");
            // IsCorrect holding means the stored value is a valid number and not the descending
            // one.
            Assert.True(bad.GetCriteriaItemById(((CriteriaNode)tree.EditedNode).Id).Value.IsCorrect());
        }

        [Fact]
        public void AlternativesAreExportedInTheChosenEncoding()
        {
            AddCriterion("Price").Value = new FuzzyNumber(0.5);
            // The value was set on the node directly, outside the editor, so ValueChanged is
            // called by hand.
            tree.ValueChanged();
            string output = Path.Combine(dir, "alt.csv");
            files.Enqueue(output);
            Timer t = new Timer();
            t.Interval = 100;
            // Each tick acts only if Export is the top form: it selects Unicode and clicks OK.
            t.Tick += delegate
            {
                Export top = Application.OpenForms[Application.OpenForms.Count - 1] as Export;
                if (top == null) return;
                top.radioEncodingUnicode.Checked = true;
                Click(top, "OK");
            };
            t.Start();
            Call(tree, "ExportAlternatives", tree, EventArgs.Empty);
            t.Stop();
            byte[] bytes = File.ReadAllBytes(output);
            // UTF-16 little-endian files begin with FF FE, so these bytes prove the chosen
            // encoding.
            Assert.Equal(new byte[] { 0xFF, 0xFE }, new[] { bytes[0], bytes[1] });
            string[] lines = File.ReadAllLines(output, System.Text.Encoding.Unicode);
            // Fields are separated by ';'. The header ends with the criterion's name, and the
            // first row holds the alternative's name and 0.5.
            Assert.EndsWith(";Price", lines[0]);
            Assert.StartsWith(List.EditedAlternativesList.Alternatives[0].Name + ";0.5", lines[1]);
        }

        [Fact]
        public void RuleBaseNodeIsExportedAsMatlabFis()
        {
            // The root is added, its label edit committed, and the node turned into a Sugeno rule
            // base named Rules before Price is added under it.
            Call(tree, "AddNode", tree, EventArgs.Empty);
            Get<TreeView>(Get<FuzzyComponents.GoalTreeEditor>(tree, "goalTreeEditor1"), "_TreeView").SelectedNode.EndEdit(false);
            // DoEvents lets the window handle the end of the edit before the button is pressed.
            Application.DoEvents();
            Get<Button>(Get<NodeTypeEditor>(tree, "nodeTypeEditor"), "buttonSugeno").PerformClick();
            tree.EditedNode.Name = "Rules";
            AddCriterion("Price");
            string fis = Path.Combine(dir, "r.fis");
            TreeView view = Get<TreeView>(Get<FuzzyComponents.GoalTreeEditor>(tree, "goalTreeEditor1"), "_TreeView");
            // The root is selected again so the export is made from Rules and not from Price.
            view.SelectedNode = view.Nodes[0];
            Application.DoEvents();
            files.Enqueue(fis);
            Call(tree, "ExportExpertSystemIntoMatlab", tree, EventArgs.Empty);
            string text = File.ReadAllText(fis);
            Assert.Contains("Name='Rules'", text);
            // One input, for the single criterion.
            Assert.Contains("NumInputs=1", text);
            Assert.Contains("Name='Price'", text);
        }

        [Fact]
        public void ExitSavesTheSettingsAndAsksToSave()
        {
            string file = Project("Price"), checkFile = Settings.RegistrationCheckFullFileName;
            AddCriterion("Cost");
            tree.HasUnsavedChanges = true;
            // The registration check file is written to dir during Exit.
            Settings.RegistrationCheckFullFileName = Path.Combine(dir, Settings.RegistrationCheckFile);
            try
            {
                // With unsaved changes Exit asks first, so the window stays open; the saved
                // settings must still list the recent project.
                Call(tree, "Exit", tree, EventArgs.Empty);
                Assert.False(tree.IsDisposed, "closed without asking");
                Assert.Contains(file, File.ReadAllText(Settings.FileName));
            }
            finally
            {
                // The settings written beside the test runner would carry the install date to later runs.
                File.Delete(Settings.FileName);
                Settings.RegistrationCheckFullFileName = checkFile;
            }
        }
    }
}
