/*
 * Paints a class map for a two-input goal node by feeding a 20 by 20 grid of unit-interval input
 * pairs to the node, approximating each result to a class of the node's own scale, and drawing
 * each point with a shape and fill chosen by that class. The panel's paint handler does the
 * sampling, the axes and the frame, and DrawClassPoint turns a class index into a marker. Load
 * fills the axis captions from the names of the node's two children. Resize invalidates the panel
 * so the map is redrawn at the new size. Node must be set before the form is shown, because Load
 * casts it to GoalTreeNode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FuzzyMath;
using System.Drawing.Drawing2D;

namespace FuzzyComponents
{
    public class FuzzyClassificationImage : Form
    {
        /// <summary>
        /// Marker kinds; DrawClassPoint picks one from the class index, and unknown results get
        /// Cross.
        /// </summary>
        private enum PointShape { Circle, Square, Triangle, Cross }

        private IContainer components;
        private Panel panelImage;
        private Label LabelXAxis;
        private RotatingLabel LabelYAxis;

        /// <summary>
        /// Read as a GoalTreeNode. Its first two children give the X and Y inputs, and its own
        /// FuzzyScale holds the classes.
        /// </summary>
        public InferenceNode Node;
        /// <summary>
        /// Used only for class indexes of 3 and above, whose marker color is the border color of
        /// that item's style.
        /// </summary>
        public FuzzyPanelStyles Style;

        public FuzzyClassificationImage()
        {
            InitializeComponent();
        }

        private void FuzzyClassificationImage_Paint(object sender, PaintEventArgs e)
        {
           
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            // The plot area is derived from the panel's client area: it is shifted 10 right and 11
            // up, then shrunk by 40 on left and right and by 22 on top and bottom. For a 375 by
            // 339 panel this gives a 295 by 295 square at (50, 11).
            Rectangle innerRect = panelImage.ClientRectangle;
            innerRect.Offset(10, -11);
            innerRect.Inflate(-40, -22);

            // The frame and the ticks use a rectangle 6 pixels larger on each side, so the
            // outermost markers sit inside the frame. With the example above it is 307 by 307 at
            // (44, 5).
            Rectangle rect = new Rectangle(innerRect.Location, innerRect.Size);
            rect.Offset(0, 0);
            rect.Inflate(6,6);
            

            InferenceAlghorithm alg = new InferenceAlghorithm();
            // Rows and Columns set the sampling density. Both must be at least 2, because the
            // steps divide by one less than them.
            int Rows = 20;
            int Columns = 20;

            if (Node == null)
                return;

            float w = innerRect.Width;
            float h = innerRect.Height;

            // The steps put the first and last samples exactly on the plot area's edges; 295 / 19
            // is about 15.53 pixels.
            float stepx = w / (Columns - 1);
            float stepy = h /(Rows - 1);

            Pen pblack = new Pen(Brushes.Black, 2);
            Pen pgray = new Pen(Brushes.Gray, 2);
            Pen psilver = new Pen(Brushes.Silver, 2);

            GoalTreeNode goalNode = (GoalTreeNode)Node;

            IList<NamedFuzzyNumber> ValuesX = ((FuzzyVariable)goalNode.ChildNodes[0].FuzzyScale).Values;
            IList<NamedFuzzyNumber> ValuesY = ((FuzzyVariable)goalNode.ChildNodes[1].FuzzyScale).Values;

            StringFormat stdFormat = new StringFormat(StringFormat.GenericDefault);
            stdFormat.Alignment = StringAlignment.Center;

            // Each axis gets div + 1 ticks at unit positions 0, 1/3, 2/3 and 1. Each tick is
            // labelled with the value the variable's inverse transformation gives for that
            // position, rounded to 2 decimals.
            double div = 3;

            double div2 = 3;

            for (int i = 0; i <= div; i++)
            {
                float l = i * ((float)1 / (float)div);
                float ax = rect.Left + rect.Width * l;
                double val = Math.Round(((FuzzyVariable)goalNode.ChildNodes[0].FuzzyScale).TransformationToUnitInterval.InverseTransformation.TransformValue(l), 2);
                e.Graphics.DrawLine(pblack, ax, rect.Bottom, ax, rect.Bottom + 4);

                e.Graphics.DrawString(Tools.DoubleToString(val), FuzzyPanelStyles.DefaultStyle().NumbersFont, Brushes.Black, ax, rect.Top + rect.Height + 4, stdFormat);
            }

            for (int i = 0; i <= div2; i++)
            {
                float l = i * ((float)1 / (float)div2);
                // The Y axis is flipped so unit position 1 is at the top, which matches the grid
                // rows below.
                float ay = rect.Top + rect.Height * (1-l);
                double val = Math.Round(((FuzzyVariable)goalNode.ChildNodes[1].FuzzyScale).TransformationToUnitInterval.InverseTransformation.TransformValue(l), 2);
                e.Graphics.DrawLine(pblack, rect.Left-4, ay, rect.Left, ay); 

                // Y labels start 40 pixels left of the frame and are raised 9 pixels to sit about
                // level with their tick.
                e.Graphics.DrawString(Tools.DoubleToString(val), FuzzyPanelStyles.DefaultStyle().NumbersFont, Brushes.Black, rect.Left - 40, ay - 9);
            }

            e.Graphics.DrawRectangle(pblack, rect.Left, rect.Top, rect.Width, rect.Height);

            for (int i = 0; i < Rows; i++)
            {
                for (int j = 0; j < Columns; j++)
                {
                    float x = innerRect.Left + (j * stepx);
                    float y = innerRect.Top + (i * stepy);

                    // Grid inputs are unit-interval values: column j gives a = j / 19 and row i
                    // gives b = i / 19. Math.Min keeps rounding from going past 1.
                    double a = Math.Min(1, j * (1.0 / (Columns - 1)));
                    double b = Math.Min(1, i * (1.0 / (Rows - 1)));

                    // The second input is 1 - b, so the top row (i = 0) feeds 1 and the bottom row
                    // feeds 0, the same orientation as the Y ticks. For example, row 19, column 0
                    // is evaluated at (0, 0).
                    LinearFuzzyNumber res = goalNode.GetValueForInputs(new LinearFuzzyNumber[] { new LinearFuzzyNumber(a), new LinearFuzzyNumber(1-b) });

                    int clss = 0;

                    // An unknown result gets class -1 and is drawn as a cross. Otherwise, the From
                    // value of the simple linguistic approximation against the node's scale is the
                    // class index.
                    if (!res.EqualsUnknown())
                    {
                        LinguisticApproximation la = new LinguisticApproximation(goalNode.FuzzyScale, res);
                        clss = la.ComputeSimple().From;
                    }
                    else
                    {
                        clss = -1;
                    }

                    DrawClassPoint(e.Graphics, 6, pblack, x, y, clss);
                }
            }

            pblack.Dispose();
            pgray.Dispose();
            psilver.Dispose();
            stdFormat.Dispose();

        }

        /// <summary>
        /// Maps a class index to a marker centred on (x, y) with side CircleSize: -1 gives a cross,
        /// 0 a gray square, 1 a white circle, 2 a black triangle, and any higher index a circle in
        /// that item's style border color. The passed pen draws every outline.
        /// </summary>
        void DrawClassPoint(Graphics g, float CircleSize, Pen pblack, float x, float y, int ClassIndex)
        {
            Brush b;
            PointShape shape = PointShape.Circle;
            
            if (ClassIndex < 0)
            {
                b = Brushes.Silver;
                shape = PointShape.Cross;
            }
            else
            if (ClassIndex == 0)
            {
                b = Brushes.Gray;
                shape = PointShape.Square;
            }
            else
            if (ClassIndex == 1)
            {
                b = Brushes.White;
                shape = PointShape.Circle;
            }
            else
            if (ClassIndex == 2)
            {
                b = Brushes.Black;
                shape = PointShape.Triangle;
            }
            else
            {
                b = new SolidBrush(Style.GetStyleForItem(ClassIndex).Border.Color);
            }

            Pen psim = new Pen(b, 1);

            if (shape == PointShape.Cross)
            {
                g.DrawLine(pblack, x - CircleSize / 2, y - CircleSize / 2, x + CircleSize / 2, y + CircleSize / 2);
                g.DrawLine(pblack, x - CircleSize / 2, y + CircleSize / 2, x + CircleSize / 2, y - CircleSize / 2);
            }

            if (shape == PointShape.Square)
            {
                g.DrawRectangle(pblack, x - CircleSize / 2, y - CircleSize / 2, CircleSize, CircleSize);
                g.FillRectangle(b, x - CircleSize / 2, y - CircleSize / 2, CircleSize, CircleSize);
            }

            if (shape == PointShape.Triangle)
            {
                PointF[] pts = new PointF[3] { new PointF(x - CircleSize / 2, y + CircleSize / 2),
                                    new PointF(x, y - CircleSize / 2),
                                new PointF(x + CircleSize / 2, y +CircleSize / 2)};

                g.FillPolygon(b, pts);
                g.DrawPolygon(pblack, pts);
            }

            if (shape == PointShape.Circle)
            {
                g.DrawEllipse(pblack, x - CircleSize / 2, y - CircleSize / 2, CircleSize, CircleSize);
                g.FillEllipse(b, x - CircleSize / 2, y - CircleSize / 2, CircleSize, CircleSize);
            }

            psim.Dispose();
            if (ClassIndex > 2)
                b.Dispose();
        }

        /// <summary>
        /// Captions come from the two child nodes' names; the Y caption goes through NewText of the
        /// label rotated by 270.
        /// </summary>
        private void FuzzyClassificationImage_Load(object sender, EventArgs e)
        {
            LabelXAxis.Text = ((GoalTreeNode)Node).ChildNodes[0].Name;
            LabelYAxis.NewText = ((GoalTreeNode)Node).ChildNodes[1].Name;
        }

        /// <summary>
        /// The panel is anchored on all four sides, so it resizes with the form. Invalidating it
        /// makes the paint handler recompute every position from the new painted area.
        /// </summary>
        private void FuzzyClassificationImage_Resize(object sender, EventArgs e)
        {
            panelImage.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelImage = new Panel();
            this.LabelXAxis = new Label();
            this.LabelYAxis = new RotatingLabel();
            this.SuspendLayout();
            // 
            // panelImage
            // 
            this.panelImage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelImage.Location = new Point(61, 24);
            this.panelImage.Name = "panelImage";
            this.panelImage.Size = new Size(375, 339);
            this.panelImage.TabIndex = 0;
            this.panelImage.Paint += new PaintEventHandler(this.FuzzyClassificationImage_Paint);
            // 
            // LabelXAxis
            // 
            this.LabelXAxis.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.LabelXAxis.Location = new Point(61, 4);
            this.LabelXAxis.Name = "LabelXAxis";
            this.LabelXAxis.Size = new Size(375, 19);
            this.LabelXAxis.TabIndex = 1;
            this.LabelXAxis.Text = "labelXAxis";
            this.LabelXAxis.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // LabelYAxis
            // 
            this.LabelYAxis.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.LabelYAxis.Location = new Point(29, 24);
            this.LabelYAxis.Name = "LabelYAxis";
            this.LabelYAxis.NewText = "rotatingLabel1";
            this.LabelYAxis.RotateAngle = 270;
            this.LabelYAxis.Size = new Size(26, 339);
            this.LabelYAxis.TabIndex = 2;
            this.LabelYAxis.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FuzzyClassificationImage
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(678, 375);
            this.Controls.Add(this.LabelYAxis);
            this.Controls.Add(this.LabelXAxis);
            this.Controls.Add(this.panelImage);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "FuzzyClassificationImage";
            this.Text = "FuzzyClassificationImage";
            this.Load += new EventHandler(this.FuzzyClassificationImage_Load);
            this.Resize += new EventHandler(this.FuzzyClassificationImage_Resize);
            this.ResumeLayout(false);
        }
    }
}
