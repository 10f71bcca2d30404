/*
 * A dialog that draws a measure as a lattice of panels, one per subset, each with criteria names
 * and a value box. LoadMeasure hands the layout to a MeasurDiagramCollection, builds the panels
 * from its items and computes the first monotonicity conflicts. Each accepted edit updates its
 * item, recomputes the conflicts from the rebuilt measure and repaints. panel1_Paint joins each
 * set to its one-smaller subsets, in red where the two conflict.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using FuzzyMath.Choquet;
using Iesi.Collections;

namespace FuzzyComponents
{
    public partial class MeasureDiagram : System.Windows.Forms.Form
    {
        public const int BoxVerticalStep = 220;
        public const int BoxHorizontalStep = 100;
        public const int PanelWidth = 170;
        public const int PanelHeight = 50;
        public string[] CriteriaNames = new string[0];

        private MeasurDiagramCollection diagram;
        /// <summary>
        /// Value box of the first editable singleton, focused when the form loads.
        /// </summary>
        private FuzzyBox firstSingletonFuzzyBox;
        /// <summary>
        /// Pairs of sets whose values break monotonicity; read while painting.
        /// </summary>
        private List<SetsPair> monotonicityErrors = new List<SetsPair>();

        public MeasureDiagram()
        {
            InitializeComponent();
        }

        public void LoadMeasure(FuzzyMeasure measure)
        {
            firstSingletonFuzzyBox = null;
            diagram = new MeasurDiagramCollection();
            diagram.AutoWidth = true;
            diagram.BoxHorizontalStep = BoxHorizontalStep;
            diagram.BoxVerticalStep = BoxVerticalStep;
            // The collection uses 220 for both step and panel width, so column c sits c*220 from
            // its row's start, while the panels created below are PanelWidth by PanelHeight.
            diagram.PanelWidth = BoxVerticalStep;
            diagram.PanelHeight = BoxVerticalStep;
            // A padding of PanelHeight on every side; GetPositionY adds the top one and
            // GetPositionX the left one.
            diagram.Padding = new System.Windows.Forms.Padding(PanelHeight);

            diagram.LoadMeasure(measure);
            int singletonsCount = measure.GetSingletons().Count;
            foreach (MeasureDiagramItem Item in diagram.Items)
            {
                System.Windows.Forms.Panel panel = new System.Windows.Forms.Panel();
                panel.Location = new Point(diagram.GetPositionX(Item), diagram.GetPositionY(Item));
                panel.Size = new Size(PanelWidth, PanelHeight);
                panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                panel.Tag = Item;
                panel.BackColor = Color.FromArgb(BoxVerticalStep, BoxVerticalStep, BoxVerticalStep);
                panel1.Controls.Add(panel);

                System.Windows.Forms.Label lblItemInfo = new System.Windows.Forms.Label();
                lblItemInfo.AutoSize = false;
                lblItemInfo.TextAlign = ContentAlignment.TopCenter;
                lblItemInfo.Location = new Point(0,0);
                lblItemInfo.Size = new Size(panel.Size.Width, panel.Size.Height);
                lblItemInfo.Text = MeasureEditorTools.SetToNamesList(Item.Set, CriteriaNames);
                lblItemInfo.Tag = Item;
                panel.Controls.Add(lblItemInfo);

                FuzzyBox fb = new FuzzyBox();
                fb.Size = new Size(BoxHorizontalStep, fb.Size.Height);
                // Centred horizontally, 3 pixels above the panel's bottom edge.
                fb.Location = new Point(MeasureEditorTools.CenterObject(panel.Width, fb.Width), panel.Height - fb.Height - 3);
                fb.ShowMembershipFunctionDropDown = false;
                fb.Text = Item.Value.ToStringSimpleSignificantPoints();
                fb.Tag = Item;
                fb.TextBoxBackColor = System.Drawing.Color.WhiteSmoke;
                fb.ValueChanged += new EventHandler(fb_ValueChanged);

                // The full set is shown as 1 and the empty set as 0, both read-only and gray;
                // among the rest, the first singleton met becomes the initial focus.
                if (Item.Set.Count == singletonsCount)
                {
                    fb.ReadOnly = true;
                    fb.TextBoxForeColor = System.Drawing.Color.Gray;
                    fb.Text = "1";
                }
                else if (Item.Set.IsEmpty)
                {
                    lblItemInfo.Font = new System.Drawing.Font(lblItemInfo.Font.FontFamily, 14);
                    fb.ReadOnly = true;
                    fb.TextBoxForeColor = System.Drawing.Color.Gray;
                    fb.Text = "0";
                }
                else if (firstSingletonFuzzyBox == null && Item.Set.Count == 1)
                {
                    firstSingletonFuzzyBox = fb;
                }
                if (Item.Set.IsEmpty)
                {
                    lblItemInfo.Visible = false;
                    System.Windows.Forms.PictureBox pb = new System.Windows.Forms.PictureBox();
                    pb.Image = Properties.Resources.EmptySet;
                    pb.Size = new Size(15, 14);
                    pb.Location = new Point(MeasureEditorTools.CenterObject(panel.Width, pb.Width), 0);
                    panel.Controls.Add(pb);
                }
                panel.Controls.Add(fb);
                // The label fills the whole panel, so the value box is brought above it.
                fb.BringToFront();
            }
            //analyze traint for errors
            monotonicityErrors = GetMeasure().FindErrorsInkMeasureMonotonicity();
        }

        private void MeasureDiagram_Load(object sender, EventArgs e)
        {
            // Starts at the top-left; with a single criterion the only singleton is the full set,
            // so nothing is focused.
            panel1.AutoScrollPosition = new Point(0, 0);
            if (firstSingletonFuzzyBox != null)
            {
                firstSingletonFuzzyBox.Select();
            }
        }

        private void fb_ValueChanged(object sender, EventArgs e)
        {
            FuzzyBox fb = sender as FuzzyBox;
            MeasureDiagramItem Item = fb.Tag as MeasureDiagramItem;
            try
            {
                FuzzyMath.FuzzyNumber fn = FuzzyMath.FuzzyNumber.Parse(fb.Text);
                // On failure the box turns red and the item keeps its old value, but the conflicts
                // are still recomputed below.
                if (fn.IsCorrect() && fn.Support.Min >= 0 && fn.Support.Max <= 1)
                {
                    Item.Value = fn;
                    fb.TextBoxForeColor = fb.ForeColor;
                }
                else
                {
                    fb.TextBoxForeColor = System.Drawing.Color.Red;
                }
            }
            catch
            {
                // Text that does not parse leaves the colour, the item and the lines unchanged.
                return;
            }
            //analyze traint for errors
            monotonicityErrors = GetMeasure().FindErrorsInkMeasureMonotonicity();
            // The lines are drawn by hand in Paint, so a repaint is needed to recolour them.
            panel1.Invalidate();
        }

        private bool CausesMonotonicityErrors(Set set1, Set set2)
        {
            // Lines touching the empty set are never red.
            if (set1.IsEmpty || set2.IsEmpty)
            {
                return false;
            }
            foreach (SetsPair pair in monotonicityErrors)
            {
                if (pair.ContainsSets(set1, set2))
                {
                    return true;
                }
            }
            return false;
        }

        private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            e.Graphics.Clear(panel1.BackColor);
            if (diagram == null)
            {
                return;
            }
            Pen linePen = new Pen(Color.Gray);
            Pen linePenError = new Pen(Color.Red);
            // Half the panel width, so each line joins the horizontal centres of two panels.
            int correction = PanelWidth / 2;
            foreach (MeasureDiagramItem Item in diagram.Items)
            {
                // Upper neighbours are the one-smaller subsets in the next row down, so each line
                // runs from the bottom of Item's panel to the top of the subset's panel.
                foreach (MeasureDiagramItem neigbour in diagram.GetUpperNeighbours(Item))
                {
                    // AutoScrollPosition is negative when the panel is scrolled, so adding it
                    // keeps the lines with the moved panels.
                    Point Item1 = new Point(diagram.GetPositionX(Item) + correction + panel1.AutoScrollPosition.X,
                        diagram.GetPositionY(Item) + PanelHeight + panel1.AutoScrollPosition.Y);
                    Point Item2 = new Point(diagram.GetPositionX(neigbour) + correction + panel1.AutoScrollPosition.X,
                        diagram.GetPositionY(neigbour) + panel1.AutoScrollPosition.Y);
                    if (CausesMonotonicityErrors(neigbour.Set, Item.Set))
                    {
                        e.Graphics.DrawLine(linePenError, Item1, Item2);
                    }
                    else
                    {
                        e.Graphics.DrawLine(linePen, Item1, Item2);
                    }
                }
            }
        }

        private void panel1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // Scrolling moves the child panels but not the hand-drawn lines, so everything is
            // redrawn.
            panel1.Invalidate();
        }

        public FuzzyMeasure GetMeasure()
        {
            // diagram stays null until LoadMeasure has run.
            return diagram.GetMeasure();
        }
    }
}
