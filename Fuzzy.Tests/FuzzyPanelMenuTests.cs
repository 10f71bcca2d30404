using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FuzzyComponents;
using FuzzyMath;
using Xunit;

namespace Fuzzy.Tests
{
    /// <summary>
    /// The context menu of the fuzzy panels (save image, copy, style, labels, displayed interval),
    /// run on the main window's result panel and on the criterion editor's value panel.
    /// </summary>
    public class FuzzyPanelMenuTests : MainWindowTests
    {
        public FuzzyPanelMenuTests()
        {
            AddCriterion("Price");
            Application.DoEvents();
        }

        FuzzyPanel Result
        {
            get { return Get<FuzzyPanel>(tree, "fuzzyPanelResult"); }
        }

        FuzzyPanel CriterionValue
        {
            get { return Get<FuzzyPanel>(Get<CriteriaNodeEditor>(tree, "criteriaNodeEditor"), "fuzzyPanelValue"); }
        }

        /// <summary>
        /// Clicks the panel's menu item at index (0 save, 1 copy, 5 interval, 6 labels, 7 style);
        /// a timer answers the dialog of type T with answer and OK.
        /// </summary>
        static void Click<T>(FuzzyPanel panel, int index, Action<T> answer) where T : Form
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms[Application.OpenForms.Count - 1] as T;
                if (dialog == null) return;
                timer.Stop();
                answer(dialog);
                Get<Button>(dialog, "buttonOK").PerformClick();
            };
            timer.Start();
            panel.ContextMenuStrip.Items[index].PerformClick();
            timer.Dispose();
        }

        [Fact]
        public void SaveImageWritesTheFormatOfTheExtension()
        {
            string jpg = Path.Combine(dir, "result.JPG"), svg = Path.Combine(dir, "result.svg");
            files.Enqueue(jpg);
            Result.ContextMenuStrip.Items[0].PerformClick();
            files.Enqueue(svg);
            Result.ContextMenuStrip.Items[0].PerformClick();

            byte[] bytes = File.ReadAllBytes(jpg);
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, new byte[] { bytes[0], bytes[1] });
            Assert.Contains("<svg", File.ReadAllText(svg));
        }

        [Fact]
        public void CopyImagePutsThePanelOnTheClipboard()
        {
            Result.ContextMenuStrip.Items[1].PerformClick();

            // Mono hands the bitmap out only when asked (here by this process), so a bitmap
            // disposed after the copy fails here.
            Assert.True(Clipboard.ContainsImage());
        }

        [Fact]
        public void EditedStyleIsDrawnByTheEditorsPanel()
        {
            Click<StyleEditor>(CriterionValue, 7, f => Get<CheckBox>(f, "checkBoxDrawFilling").Checked = false);

            Assert.False(Get<CriteriaNodeEditor>(tree, "criteriaNodeEditor").CriteriaValueStyle.DrawFilling);
        }

        [Fact]
        public void RenamedLabelIsShownOnTheResultPanel()
        {
            Click<FuzzyPanelLabelsForm>(Result, 6, f => Get<TextBox[]>(f, "textBoxes")[0].Text = "Result");

            Assert.Equal("Result", Result.items[0].Name);
        }

        [Fact]
        public void DisplayedIntervalStaysWhenTheValueChanges()
        {
            Click<FuzzyPanelUniverseForm>(CriterionValue, 5, f =>
            {
                Get<NumericUpDown>(f, "numericFrom").Value = -1;
                Get<NumericUpDown>(f, "numericTo").Value = 2;
            });
            CriterionValue.ItemsChanged();

            Assert.False(CriterionValue.AutoSetUniverse);
            Assert.Equal(-1, CriterionValue.Universe.Min);
            Assert.Equal(2, CriterionValue.Universe.Max);
        }
    }
}
