/*
 * Drives the main window's list of alternatives. Each test builds a one-criterion project with
 * MakeList, calls the window's handlers by name on tree or List, and checks the names, selection
 * and values that result. Dialogs that a handler opens modally are met by Answer. For one call,
 * Answer swaps the base class's timer for its own polling timer; it reads or closes the topmost
 * form, or clicks a named message-box button. Confirm is Answer used only for that click. Names
 * and Box read back the list's state after each step.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FuzzyMath;
using Xunit;

namespace Fuzzy.Tests
{
    /// <summary>
    /// The Alternative menu, the alternatives' Edit menu, Tools and Help, through Tree as the
    /// program runs them.
    /// </summary>
    public class AlternativesListTests : MainWindowTests
    {
        /// <summary>
        /// One criterion and the alternatives named, with the criterion values given; ends in list mode.
        /// </summary>
        void MakeList(params object[] nameValue)
        {
            // The same criterion node serves every alternative. Its Value is set before each
            // Alternative is built from list.Tree, so each alternative is built while the
            // criterion holds that alternative's own value. Arguments are read as pairs of a
            // string name and a boxed double, so values must be written as 0.2 and not 2 for the
            // casts to hold.
            CriteriaNode node = AddCriterion("Price");
            var list = List.EditedAlternativesList;
            // Clearing first leaves exactly the pairs given, so list indices follow the argument
            // order.
            list.Alternatives.Clear();
            for (int i = 0; i < nameValue.Length; i += 2)
            {
                node.Value = new FuzzyNumber((double)nameValue[i + 1]);
                Alternative a = new Alternative((string)nameValue[i], list.Tree, true);
                list.Alternatives.Add(a);
            }
            List.ActualAlternative = list.Alternatives[0];
            List.ActualAlternative.LoadIntoTree();
            // The name box is set to the current alternative's name before switching. Leaving
            // single mode takes the name from this box, as the add test shows with "C".
            Get<TextBox>(tree, "textBoxAlternativeName").Text = List.ActualAlternative.Name;
            // Ends in list mode with tabControl1 at index 1, the state the mode test asserts
            // first.
            Call(tree, "ViewListOfAlternatives", tree, EventArgs.Empty);
        }

        string[] Names
        {
            // Read from the model rather than the ListBox, so assertions check the data and not
            // only what is shown.
            get { return List.EditedAlternativesList.Alternatives.Select(a => a.Name).ToArray(); }
        }

        ListBox Box
        {
            get { return Get<ListBox>(List, "listBoxAlternatives"); }
        }

        /// <summary>
        /// Runs open while the base class's answering timer rests; the first form that matches is
        /// passed to read and closed if read left it open, and message boxes are answered with the
        /// button named answer.
        /// </summary>
        R Answer<R>(Action open, Func<Form, bool> match, Func<Form, R> read, string answer = null)
        {
            // Stays at its default, null or zero, when no form matched.
            R result = default(R);
            // The base class's private timer is fetched by reflection and paused, so only this
            // timer answers forms while open runs.
            Timer base_ = (Timer)typeof(MainWindowTests).GetField("timer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this);
            Timer timer = new Timer();
            // Ticks come through the message loop of the modal form that open shows, which is what
            // lets this run while open blocks.
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // Only the last opened form is examined, taken as the topmost.
                Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                // read runs before closing so it can use the form's controls. If read closed the
                // form itself, for instance by clicking OK, Visible is false and Close is skipped.
                if (match(top)) { result = read(top); if (top.Visible) top.Close(); }
                else if (answer != null && top.GetType().Name == "MessageBoxForm")
                    top.Controls.OfType<Button>().First(b => b.Text == answer).PerformClick();
            };
            base_.Stop();
            timer.Start();
            // The base timer restarts in finally even if open throws, so later steps keep their
            // answering.
            try { open(); } finally { timer.Stop(); timer.Dispose(); base_.Start(); }
            return result;
        }

        R Answer<T, R>(Action open, Func<T, R> read) where T : Form
        {
            // Matches the first form of type T and passes it to read already cast.
            return Answer(open, f => f is T, f => read((T)f));
        }

        void Confirm(Action open, string answer)
        {
            // A match that never succeeds means the timer only clicks answer on message boxes; the
            // result is discarded.
            Answer<bool>(open, f => false, f => false, answer);
        }

        [Fact]
        public void SelectedAlternativesAreCopiedCutAndPasted()
        {
            MakeList("A", 0.2, "B", 0.6);
            // Both rows must be selected, since copying works on the selection.
            Call(tree, "SelectAllAlternatives", tree, EventArgs.Empty);
            Assert.Equal(2, Box.SelectedIndices.Count);
            Call(tree, "Copy", tree, EventArgs.Empty);
            // Paste appends the copies after the originals, so index 3 is B's copy and must carry
            // B's 0.6.
            Call(tree, "Paste", tree, EventArgs.Empty);
            Assert.Equal(new[] { "A", "B", "A", "B" }, Names);
            Assert.Equal(0.6, List.EditedAlternativesList.Alternatives[3].GetValueCached().Centre(), 3);

            Box.ClearSelected();
            Box.SetSelected(0, true);
            // Cut asks in a message box. OK removes the selected first A, and what was cut can
            // still be pasted.
            Confirm(() => Call(tree, "Cut", tree, EventArgs.Empty), "OK");
            Assert.Equal(new[] { "B", "A", "B" }, Names);
            Assert.True(List.CanPaste());
        }

        [Fact]
        public void AlternativesAreAddedEditedAndDeleted()
        {
            MakeList("A", 0.2, "B", 0.6);
            // Adding switches to single-alternative mode (tab 0) with the new third alternative
            // current.
            Call(tree, "AddAlternative", tree, EventArgs.Empty);
            Assert.Equal(0, Get<TabControl>(tree, "tabControl1").SelectedIndex);
            Assert.Same(List.EditedAlternativesList.Alternatives[2], List.ActualAlternative);
            Get<TextBox>(tree, "textBoxAlternativeName").Text = "C";
            Call(tree, "ViewListOfAlternatives", tree, EventArgs.Empty);
            Assert.Equal(new[] { "A", "B", "C" }, Names);

            Box.ClearSelected();
            Box.SetSelected(1, true);
            // Cancel leaves all three alternatives; OK then removes the selected B.
            Confirm(() => Call(tree, "DeleteAlternative", tree, EventArgs.Empty), "Cancel");
            Assert.Equal(3, Names.Length);
            Confirm(() => Call(tree, "DeleteAlternative", tree, EventArgs.Empty), "OK");
            Assert.Equal(new[] { "A", "C" }, Names);
            // Deleting all still leaves one alternative, and it becomes the current one.
            Confirm(() => Call(tree, "DeleteAllAlternatives", tree, EventArgs.Empty), "OK");
            Assert.Single(Names);
            Assert.Same(List.EditedAlternativesList.Alternatives[0], List.ActualAlternative);
        }

        [Fact]
        public void EvaluationOfTheSelectedAlternativeIsShown()
        {
            MakeList("A", 0.2, "B", 0.6);
            Box.ClearSelected();
            Box.SetSelected(1, true);
            // The evaluation opens in a FuzzyNumberEditor; its EditedNumber, B's 0.6, is read
            // before the form is closed.
            FuzzyNumber shown = Answer<FuzzyComponents.FuzzyNumberEditor, FuzzyNumber>(
                () => Call(tree, "ShowAlternativeEvaluation", tree, EventArgs.Empty), f => f.EditedNumber);
            Assert.Equal(0.6, shown.Centre(), 3);
        }

        [Fact]
        public void RecomputeReplacesStaleEvaluations()
        {
            MakeList("A", 0.2);
            Alternative a = List.EditedAlternativesList.Alternatives[0];
            // A cached 0.9 disagrees with the criterion's 0.2, so the assertion passes only if the
            // value is recomputed from the tree.
            a.CachedValue = new FuzzyNumber(0.9).GetLinearFuzzyNumber();
            Call(tree, "RecomputeEvaluation", tree, EventArgs.Empty);
            Assert.Equal(0.2, a.CachedValue.Centre(), 3);
        }

        [Fact]
        public void FindSelectsTheNextMatchAndKeepsTheSelectionWhenNothingMatches()
        {
            MakeList("Red car", 0.2, "Blue bike", 0.6, "Red bike", 0.4);
            Call(tree, "FindAlternative", tree, EventArgs.Empty);
            // FindAlternative shows List's findDialog, whose handlers are then called directly.
            FuzzyComponents.FindDialog find = Get<FuzzyComponents.FindDialog>(List, "findDialog");
            // Uppercase BIKE matches "Blue bike" and "Red bike", so the search ignores case. The
            // third search wraps from index 2 back to 1.
            Get<TextBox>(find, "textBoxSearchedText").Text = "BIKE";
            Call(find, "buttonFindNext_Click", find, EventArgs.Empty);
            Assert.Equal(1, Box.SelectedIndex);
            Call(find, "buttonFindNext_Click", find, EventArgs.Empty);
            Assert.Equal(2, Box.SelectedIndex);
            Call(find, "buttonFindNext_Click", find, EventArgs.Empty);
            Assert.Equal(1, Box.SelectedIndex);

            Get<TextBox>(find, "textBoxSearchedText").Text = "boat";
            // With no match a message box appears, and the selection stays at 1.
            Confirm(() => Call(find, "buttonFindNext_Click", find, EventArgs.Empty), "OK");
            Assert.Equal(1, Box.SelectedIndex);
            find.Close();
            // The search sets a single SelectedIndex, yet after closing the list must still allow
            // multiple selection.
            Assert.Equal(SelectionMode.MultiExtended, Box.SelectionMode);
        }

        [Fact]
        public void AlternativesAreSortedByNameAndByValue()
        {
            MakeList("b", 0.5, "c", 0.9, "a", 0.1);
            // By value sorts descending, so 0.9, 0.5, 0.1 gives c, b, a; by name sorts ascending.
            // Box.Items[0] shows that the display follows the model.
            Call(tree, "SortAlternativesByValue", tree, EventArgs.Empty);
            Assert.Equal(new[] { "c", "b", "a" }, Names);
            Assert.Equal("c", Box.Items[0].ToString());
            Call(tree, "SortAlternativesByName", tree, EventArgs.Empty);
            Assert.Equal(new[] { "a", "b", "c" }, Names);
            Assert.Equal("a", Box.Items[0].ToString());
        }

        [Fact]
        public void ModeSwitchesByMenuAndByF7()
        {
            MakeList("A", 0.2);
            TabControl tabs = Get<TabControl>(tree, "tabControl1");
            // MakeList leaves index 1. The single-alternative item goes to 0, each F7 toggles, and
            // the list item returns to list and is shown checked.
            Assert.Equal(1, tabs.SelectedIndex);
            Call(tree, "SwitchMode", Get<ToolStripMenuItem>(tree, "editSingleAlternativeToolStripMenuItem"), EventArgs.Empty);
            Assert.Equal(0, tabs.SelectedIndex);
            Call(tree, "Tree_KeyDown", tree, new KeyEventArgs(Keys.F7));
            Assert.Equal(1, tabs.SelectedIndex);
            Call(tree, "Tree_KeyDown", tree, new KeyEventArgs(Keys.F7));
            Assert.Equal(0, tabs.SelectedIndex);
            Call(tree, "SwitchMode", Get<ToolStripMenuItem>(tree, "listOfAlternativesToolStripMenuItem"), EventArgs.Empty);
            Assert.True(Get<ToolStripMenuItem>(tree, "listOfAlternativesToolStripMenuItem").Checked);
        }

        [Fact]
        public void StatisticsCountTheProject()
        {
            MakeList("A", 0.2, "B", 0.6);
            // Each row becomes trimmed text, "=", then the second column, e.g. Alternatives=2.
            // MakeList's one criterion counts as quantitative.
            string[] rows = Answer<Statistics, string[]>(() => Call(tree, "ShowStatistics", tree, EventArgs.Empty),
                f => Get<ListView>(f, "listViewStatistics").Items.Cast<ListViewItem>().Select(i => i.Text.Trim() + "=" + i.SubItems[1].Text).ToArray());
            Assert.Contains("quantitative=1", rows);
            Assert.Contains("Alternatives=2", rows);
        }

        [Fact]
        public void OptionsChangeTheAlternativesListView()
        {
            // The setting is shared and persisted, so finally restores and saves it whatever the
            // test does.
            bool before = Settings.ExtendedAlternativesList;
            try
            {
                Answer<Options, bool>(() => Call(tree, "Options", tree, EventArgs.Empty), f =>
                {
                    CheckBox box = Get<CheckBox>(f, "checkBoxExtendedAlternativesList");
                    // Flipping the box and pressing OK inside read closes the form itself, so
                    // Answer skips its own Close.
                    box.Checked = !before;
                    Get<Button>(f, "buttonOK").PerformClick();
                    return true;
                });
                Assert.Equal(!before, Settings.ExtendedAlternativesList);
                // The list's OwnerDraw follows the setting at once.
                Assert.Equal(!before, List.OwnerDraw);
            }
            finally
            {
                Settings.ExtendedAlternativesList = before;
                Settings.Save();
            }
        }

        [Fact]
        public void MissingHelpFileGivesItsMessageBesideTheProgram()
        {
            // All private string fields of the message box form are joined with "|", so the path
            // is found whichever field holds the text.
            string message = Answer(() => Call(tree, "showDocumentation", Get<ToolStripMenuItem>(tree, "userGuideToolStripMenuItem"), EventArgs.Empty),
                f => f.GetType().Name == "MessageBoxForm", f => string.Join("|", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f))));
            Assert.Contains(System.IO.Path.Combine(Application.StartupPath, "Documentation"), message);
        }

        [Fact]
        public void WebSiteThatCannotBeOpenedDoesNotEndTheProgram()
        {
            // Whatever opening the site does here, the handler must return with the window not
            // disposed.
            Call(tree, "openWebSite", Get<ToolStripMenuItem>(tree, "teamWebSiteToolStripMenuItem"), EventArgs.Empty);
            Assert.False(tree.IsDisposed);
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            // The label must read "Version " followed by GetProgramVersion.
            string version = Answer<AboutBox, string>(() => Call(tree, "ShowAboutProgramDialog", tree, EventArgs.Empty), f => Get<Label>(f, "labelVersion").Text);
            Assert.Equal("Version " + Settings.GetProgramVersion(), version);
        }
    }
}
