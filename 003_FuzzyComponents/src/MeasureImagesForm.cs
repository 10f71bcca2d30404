/*
 * Builds a diagram layout from a fuzzy measure and places, for each diagram item, a caption naming
 * its set and a small fuzzy panel drawing its value at the position the layout gives. The
 * connecting lines are not controls: the panel's Paint handler draws them from the same layout
 * each time, so Paint does nothing until LoadMeasure has run, and scrolling forces a repaint to
 * keep the lines aligned with the moved controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FuzzyMath;
using FuzzyMath.Choquet;

namespace FuzzyComponents
{
    /// <summary>
    /// Shows a fuzzy measure as a lattice of small fuzzy panels, one per subset of criteria, each
    /// drawing the subset's value and joined by lines to its one-smaller subsets. Read-only; the
    /// layout comes from MeasurDiagramCollection, as in MeasureDiagram.
    /// </summary>
    public partial class MeasureImagesForm : Form
    {
        /// <summary>
        /// Each item's box is PanelWidth by PanelHeight, caption included; the two steps are handed
        /// to the layout as the spacing between item positions.
        /// </summary>
        public const int PanelWidth = 150;
        public const int PanelHeight = 95;
        public const int ColumnStep = 170;
        public const int RowStep = 135;

        private MeasurDiagramCollection diagram;

        public MeasureImagesForm()
        {
            InitializeComponent();
        }

        public void LoadMeasure(FuzzyMeasure Measure, string[] CriteriaNames)
        {
            // A fresh layout is built on each load, so reloading replaces the old one used by
            // Paint.
            diagram = new MeasurDiagramCollection();
            diagram.AutoWidth = true;
            // The collection calls the column step BoxVerticalStep and the row step
            // BoxHorizontalStep.
            diagram.BoxVerticalStep = ColumnStep;
            diagram.BoxHorizontalStep = RowStep;
            diagram.PanelWidth = PanelWidth;
            diagram.PanelHeight = PanelHeight;
            diagram.Padding = new Padding(20);
            // The layout settings above must be set before LoadMeasure.
            diagram.LoadMeasure(Measure);

            panelImages.SuspendLayout();
            panelImages.Controls.Clear();
            foreach (MeasureDiagramItem Item in diagram.Items)
            {
                Label labelSet = new Label();
                labelSet.AutoSize = false;
                labelSet.TextAlign = ContentAlignment.TopCenter;
                // The caption's top-left corner is the item's position; the fuzzy panel hangs
                // below it.
                labelSet.Location = new Point(diagram.GetPositionX(Item), diagram.GetPositionY(Item));
                labelSet.Size = new Size(PanelWidth, 15);
                labelSet.Text = Item.Set.IsEmpty ? "\u2205" : MeasureEditorTools.SetToNamesList(Item.Set, CriteriaNames);
                panelImages.Controls.Add(labelSet);

                FuzzyPanel fuzzyPanel = new FuzzyPanel();
                fuzzyPanel.Location = new Point(labelSet.Left, labelSet.Bottom);
                // With the 15-pixel caption, the panel is 95 - 15 = 80 pixels high, so caption and
                // panel fill PanelHeight together.
                fuzzyPanel.Size = new Size(PanelWidth, PanelHeight - labelSet.Height);
                fuzzyPanel.BorderStyle = BorderStyle.FixedSingle;
                fuzzyPanel.Style = FuzzyPanelStyles.DefaultStyle(true, false);
                // Small panels get small numbers at 0, 0.5 and 1 only.
                fuzzyPanel.Style.DecimalNumbers = 1;
                fuzzyPanel.Style.NumbersFont = new Font(FontFamily.GenericSerif, 7.0f);
                fuzzyPanel.Style.AxesStepXAuto = false;
                fuzzyPanel.Style.AxesStepX = 0.5;
                fuzzyPanel.Style.AxesStepY = 0.5;
                // Automatic universe is turned off and every panel is fixed to the unit interval,
                // so all values share one scale.
                fuzzyPanel.AutoSetUniverse = false;
                fuzzyPanel.Universe = Interval.UnitInterval;
                fuzzyPanel.AddObject(Item.Value, "");
                panelImages.Controls.Add(fuzzyPanel);
            }
            panelImages.ResumeLayout();
            // Repaints the panel so the lines of the new layout are drawn.
            panelImages.Invalidate();
        }

        /// <summary>
        /// Joins each set to its one-smaller subsets in the row below.
        /// </summary>
        private void panelImages_Paint(object sender, PaintEventArgs e)
        {
            if (diagram == null)
            {
                return;
            }
            Pen linePen = new Pen(Color.Gray);
            // 75 pixels, half the box width, so lines meet each box at its horizontal centre.
            int correction = PanelWidth / 2;
            foreach (MeasureDiagramItem Item in diagram.Items)
            {
                foreach (MeasureDiagramItem neighbour in diagram.GetUpperNeighbours(Item))
                {
                    // A line runs from the bottom edge of the item (its y plus PanelHeight) to the
                    // top edge of the neighbour. AutoScrollPosition is negative when scrolled,
                    // e.g. x = 20 scrolled by 100 gives 20 + 75 - 100 = -5.
                    Point Item1 = new Point(diagram.GetPositionX(Item) + correction + panelImages.AutoScrollPosition.X,
                        diagram.GetPositionY(Item) + PanelHeight + panelImages.AutoScrollPosition.Y);
                    Point Item2 = new Point(diagram.GetPositionX(neighbour) + correction + panelImages.AutoScrollPosition.X,
                        diagram.GetPositionY(neighbour) + panelImages.AutoScrollPosition.Y);
                    e.Graphics.DrawLine(linePen, Item1, Item2);
                }
            }
        }

        private void panelImages_Scroll(object sender, ScrollEventArgs e)
        {
            // Lines are painted on the panel's own surface and would otherwise stay put while the
            // child controls scroll.
            panelImages.Invalidate();
        }
    }
}
