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

        [Fact]
        public void DrawingCancelledBeforeAnyPressReportsNoShape()
        {
            bool canceled = false;
            FuzzyObject drawn = null;
            CriterionValue.DesignByDrawingFinished += (s, r, c) => { drawn = r; canceled = c; };
            CriterionValue.DesignFuzzySetByDrawing();
            CriterionValue.CancelDesigningByDrawing();
            Assert.True(canceled);
            Assert.Null(drawn);

            // A finished drawing is not reported again by a later cancel.
            CriterionValue.DesignFuzzySetByDrawing();
            Call(CriterionValue, "DesignByDrawingMouseButtonDown", CriterionValue, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            Call(CriterionValue, "DesignByDrawingMouseButtonUp", CriterionValue, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            Assert.False(canceled);
            Assert.IsType<FuzzySet>(drawn);
            CriterionValue.DesignFuzzySetByDrawing();
            CriterionValue.CancelDesigningByDrawing();
            Assert.Null(drawn);
        }

        [Fact]
        public void RotatedOutlineIsTheSameOnEveryRebuild()
        {
            // The function image's result strip is drawn rotated; here on a range of 0 to 2.
            FuzzyPainter painter = new FuzzyPainter(new LinearFuzzyNumber(0.5, 1, 2));
            painter.Size = new Size(50, 200);
            painter.Transformation = PainterTransformation.Rotated;
            PointF[] first = painter.GetPolygon();
            Assert.Equal(first, painter.GetPolygon());
        }
    }
}
