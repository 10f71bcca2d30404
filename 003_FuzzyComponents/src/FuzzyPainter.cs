/*
 * Turns a fuzzy number into a pixel outline and paints it with its grid, axes, axis labels and
 * description onto an SvgNet ISimpleGraphics, which wraps either a screen Graphics or SVG output.
 * The constructors choose the value range, then GetPolygon maps the number's shape into the
 * Position and Size rectangle. The outline and the centre value are cached, and the drawing
 * methods only read that cache. Fill, border, axes, labels and description are separate calls, and
 * each paints over what is already there. Each call catches and drops its own drawing exceptions.
 */
using System;
using System.Linq;
using System.Drawing;
using FuzzyMath;
using System.Threading;
using FuzzyComponents.Painting;


namespace FuzzyComponents
{
    public class FuzzyPainter
    {
        public FuzzyObject FuzzyNumber;
        public SvgNet.SvgGdi.ISimpleGraphics Graphics;
        public FuzzyPanelStyle Style;
        /// <summary>
        /// Value range on the horizontal axis. The constructor widens it to include 0 and 1, so a
        /// support of [2, 5] gives 0 to 5 and a support of [-3, 0.5] gives -3 to 1.
        /// </summary>
        public double MinX;
        public double MaxX;
        /// <summary>
        /// Top of the membership axis. GetPolygon swaps it with MaxX while it scales a Rotated
        /// shape.
        /// </summary>
        public double MaxY = 1;
        /// <summary>
        /// Top-left corner of the plot area in pixels, with Size as its extent; the grid, the
        /// outline and the labels are placed inside this rectangle.
        /// </summary>
        public Point Position;
        public Size Size;
        /// <summary>
        /// Spacing, in value units, of the X labels. DrawNumbers reads this field, while
        /// DrawBackground takes its own steps as arguments.
        /// </summary>
        public double AxesStepX = 0.1;
        public double AxesStepY = 0.25;
        public Color PanelBackColor = Color.White;
        /// <summary>
        /// Pixel Y of the X-axis labels. The constructors that take a Size put it 30 px above the
        /// bottom, and the bare constructor leaves it at 0.
        /// </summary>
        public int NumbersPositionY;
        /// <summary>
        /// Added to the right end of the plot area to form the right limit passed when drawing the
        /// description.
        /// </summary>
        public int PaddingLeft = 10;
        /// <summary>
        /// Read by GetPolygon and by the border helpers. Set it before FuzzyNumberChanged so the
        /// cached outline uses it.
        /// </summary>
        public PainterTransformation Transformation;

        /// <summary>
        /// Cached pixel outline of the number. Only the constructors and FuzzyNumberChanged rebuild
        /// it.
        /// </summary>
        private PointF[] polygon;
        private Shape shape;
        /// <summary>
        /// Cached value-axis centre from GetCentreOfObject, used to place the description.
        /// </summary>
        private double centre;
        /// <summary>
        /// When true, fill and border use points rounded to whole pixels, and the border skips the
        /// end-point circles.
        /// </summary>
        public bool LowQuality = false;

        /// <summary>
        /// Pixel offset added to the description's Y position.
        /// </summary>
        public int MoveDescriptionsVerticaly = 0;

        /// <summary>
        /// Extra downward shift for descriptions (descriptionHeight) and labels (numbersHeight),
        /// used only when drawing to SvgGraphics. UpdateFontHeight sets both values.
        /// </summary>
        public int descriptionHeight = 30;
        public int numbersHeight = 30;

        /// <summary>
        /// With a null number, MinX and MaxX stay 0, the outline is empty and the centre is 0. Size
        /// is still empty here, so the constructors that take a Size build the outline again after
        /// setting it.
        /// </summary>
        public FuzzyPainter(FuzzyObject FuzzyNumber)
        {


            this.FuzzyNumber = FuzzyNumber;


            if (FuzzyNumber != null)
            {
                this.MaxX = Math.Max(1, FuzzyNumber.Support.Max);
            }

            if (FuzzyNumber != null)
            {
                this.MinX = Math.Min(0, FuzzyNumber.Support.Min);
            }

            Position = new Point(0, 0);
            NumbersPositionY = 0;

            polygon = GetPolygon();
            centre = GetCentreOfObject();
        }

        public void UpdateFontHeight(int NumbersFontHeight, int DescriptionFontHeight)
        {
            this.numbersHeight = NumbersFontHeight;
            this.descriptionHeight = DescriptionFontHeight;
        }

        /// <summary>
        /// Wraps the screen Graphics in GdiGraphics, so every draw call goes through the same
        /// ISimpleGraphics interface as SVG output.
        /// </summary>
        public FuzzyPainter(FuzzyObject FuzzyNumber, Graphics Graphics, Size Size)
            : this(FuzzyNumber)
        {

            this.Graphics = GraphicsToGdiGraphics(Graphics);
            this.Size = Size;

            NumbersPositionY = Size.Height - 30;


            polygon = GetPolygon();
            centre = GetCentreOfObject();
        }

        public FuzzyPainter(FuzzyObject FuzzyNumber, SvgNet.SvgGdi.GdiGraphics Graphics, Size Size)
            : this(FuzzyNumber)
        {

            this.Graphics = Graphics;
            this.Size = Size;

            NumbersPositionY = Size.Height - 30;


            polygon = GetPolygon();
            centre = GetCentreOfObject();
        }

        public FuzzyPainter(FuzzyObject FuzzyNumber, Graphics Graphics, Size Size, Point Position)
            : this(FuzzyNumber)
        {
            this.Graphics = GraphicsToGdiGraphics(Graphics);
            this.Position = Position;
            this.Size = Size;

            NumbersPositionY = Size.Height - 30;


            polygon = GetPolygon();
            centre = GetCentreOfObject();
        }

        public FuzzyPainter(FuzzyObject FuzzyNumber, SvgNet.SvgGdi.GdiGraphics Graphics, Size Size, Point Position)
            : this(FuzzyNumber)
        {
            this.Graphics = Graphics;
            this.Position = Position;
            this.Size = Size;

            NumbersPositionY = Size.Height - 30;


            polygon = GetPolygon();
            centre = GetCentreOfObject();
        }

        /// <summary>
        /// Each call creates a new wrapper around g.
        /// </summary>
        SvgNet.SvgGdi.GdiGraphics GraphicsToGdiGraphics(Graphics g)
        {
            return new SvgNet.SvgGdi.GdiGraphics(g);
        }

        /// <summary>
        /// Builds the pixel outline in a fixed order. It takes the number's shape, optionally adds
        /// points at MinX and MaxX, applies Transformation, shifts the shape so MinX lands at 0,
        /// and scales the range onto Size at Position. Returns an empty array for a null number.
        /// </summary>
        public PointF[] GetPolygon()
        {
            if (FuzzyNumber == null) { return (new PointF[0]); }
            shape = FuzzyNumber.GetShape();

            if (Settings.DrawAlsoAreasWhereMembershipFunctionIsZero)
                shape.AddAddStartAndEndPoints((float)MinX, (float)MaxX);

            double tmp;
            if (Transformation == PainterTransformation.Vertical)
            {
                shape.FlipVertical(MaxX, MaxY);
            }
            else if (Transformation == PainterTransformation.Rotated)
            {
                // Rotating exchanges the axes, so MaxX and MaxY swap to keep the scaling below
                // matched to the shape. They are swapped back once the shape is scaled.
                shape.Rotate(MaxX, MaxY);
                tmp = MaxX;
                MaxX = MaxY;
                MaxY = tmp;
            }

            // Shifts the shape by -MinX so the left end of the range sits at 0. With MinX -3, a
            // value of 0 moves to 3, which lies 3/4 of the way across a 4-unit range.
            if (!Tools.DoubleEquals(MinX, 0)) shape.Move(-MinX, 0);


            shape.Scale(Position, Size, Math.Abs(MaxX - MinX), MaxY);
            if (Transformation == PainterTransformation.Rotated)
            {
                tmp = MaxX;
                MaxX = MaxY;
                MaxY = tmp;
            }



            PointF[] p = shape.Points;

            return p;
        }

        /// <summary>
        /// Rebuilds the outline and centre from the current fields. Call it after changing the
        /// number, the range, Position, Size or Transformation.
        /// </summary>
        public void FuzzyNumberChanged()
        {
            polygon = GetPolygon();
            centre = GetCentreOfObject();
        }

        /// <summary>
        /// Fills the plot rectangle and draws grid lines from the left edge and from the top edge.
        /// With a Width of 400 and a range of 4, scaleX is 100 px per unit, so a 0.1 step puts a
        /// line every 10 px, 41 lines in all. A line that fails is skipped and the rest still draw.
        /// </summary>
        public void DrawBackground(Color BackgroundColor, Pen AxesPen, double AxesStepX, double AxesStepY)
        {
            #region Background


            using (SolidBrush backgroundBrush = new SolidBrush(BackgroundColor))
                Graphics.FillRectangle(backgroundBrush, 
                    new Rectangle(Position, Size));
            #endregion

            #region Axes

            double scaleX = Size.Width / Math.Abs(MaxX - MinX);
            double scaleY = Size.Height / this.MaxY;
            double x, y;

            #region X
            for (x = 0; x <= Math.Abs(MaxX - MinX); x += AxesStepX)
            {
                try
                {
                    Graphics.DrawLine(AxesPen,
                        new Point((int)(Position.X + x * scaleX), Position.Y),
                        new Point((int)(Position.X + x * scaleX), Position.Y +  Size.Height));
                }
                catch{}
            }
            #endregion

            #region Y
            // Horizontal lines are counted down from the top, so they are AxesStepY times Height
            // over MaxY pixels apart.
            for (y = 0; y <= this.MaxY; y += AxesStepY)
            {
                try
                {
                    Graphics.DrawLine(AxesPen,
                        new Point(Position.X, (int)(Position.Y +  y * scaleY)),
                        new Point(Position.X + Size.Width,(int)(Position.Y +  y * scaleY)));
                }
                catch { }
            }
            #endregion
            #endregion
        }

        /// <summary>
        /// Draws the X axis along the bottom of the plot area, ending 2 px past its right edge, and
        /// the Y axis along its left edge. Both use a pen of Settings.MainAxesLineWidth.
        /// </summary>
        public void DrawMainAxes()
        {
            #region Main axes

            float penWidth = Settings.MainAxesLineWidth;
            using (Pen pen = new Pen(Color.Black, penWidth))
            try
            {
                float heightModificator = 0;
                // When zero-membership areas are drawn, the X axis is lowered by 0.7 of its line
                // width, and the Y axis is extended down to meet it.
                if (Settings.DrawAlsoAreasWhereMembershipFunctionIsZero == true)
                {
                    heightModificator = Settings.MainAxesLineWidth * 0.7f;
                }
                Graphics.DrawLine(pen, new Point(Position.X, (int)(Position.Y + Size.Height + heightModificator)),
                    new Point(Position.X + Size.Width + 2, (int)(Position.Y + Size.Height + heightModificator)));
                Graphics.DrawLine(pen, new Point(Position.X, Position.Y), new Point(Position.X, (int)(Position.Y + Size.Height + heightModificator)));
            }
            catch { }
            #endregion

        }

        /// <summary>
        /// Get center of object numerical value. For example for triangle number (0,1,2) it's one
        /// </summary>
        /// <returns>Center or 0 if number is null</returns>
        public double GetCentreOfObject()
        {
            // Uses the midpoint of the kernel for FuzzyNumber and LinearFuzzyNumber, and the
            // midpoint of the support otherwise. A kernel of [1, 3] gives 1 + 2/2 = 2.
            if (FuzzyNumber == null) { return 0; }

            if (FuzzyNumber is FuzzyNumber)
            {
                Interval Kernel = ((FuzzyNumber)FuzzyNumber).Kernel;
                return Kernel.Min + Math.Abs(Kernel.Max - Kernel.Min) / 2;
            }
            else if (FuzzyNumber is LinearFuzzyNumber)
            {
                Interval Kernel = ((LinearFuzzyNumber)FuzzyNumber).Kernel;
                return Kernel.Min + Math.Abs(Kernel.Max - Kernel.Min) / 2;
            }
            else
            {
                Interval i = FuzzyNumber.Support;
                return i.Min + Math.Abs(i.Max - i.Min) / 2;
            }

        }

        /// <summary>
        /// Draw object
        /// </summary>
        public void Draw()
        {
            // Fills the cached outline with Style.Filling. If Style is null, or the graphics
            // rejects the points, the exception is thrown inside the try and nothing is drawn.
            if (FuzzyNumber == null) { this.DrawError(); return; }


            try
            {
                Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                if (LowQuality)
                {
                    Graphics.FillPolygon(Style.Filling, Tools.PointFArrayToPointArray(polygon));
                }
                else
                {
                    Graphics.FillPolygon(Style.Filling, polygon);
                }


            }
            catch { }
        }

        /// <summary>
        /// Checks if specified point is in specified circle
        /// </summary>
        /// <param name="Point">Checked point</param>
        /// <param name="CircleCenter">Circle center</param>
        /// <param name="CircleRadius">Circle radius</param>
        /// <returns>True if point is in circle</returns>
        private bool IsPointInCircle(PointF Point, PointF CircleCenter, float CircleRadius)
        {
            // The box test rejects far points before any multiplication, and a point on the edge
            // counts as inside. With centre (0,0) and radius 4, the point (3,3) passes the box
            // test, but 18 > 16, so it is outside.
            if (Math.Abs(Point.X - CircleCenter.X) > CircleRadius) return false;
            if (Math.Abs(Point.Y - CircleCenter.Y) > CircleRadius) return false;
            float dist = (CircleCenter.X - Point.X) * (CircleCenter.X - Point.X) +
                    (CircleCenter.Y - Point.Y) * (CircleCenter.Y - Point.Y);
            return (dist <= CircleRadius * CircleRadius);
        }

        /// <summary>
        /// Returns a sign of x number, with converting 0 to 1
        /// </summary>
        /// <param name="x">Number to convert</param>
        /// <returns>1 or -1</returns>
        private float SignWithoutZero(float x)
        {
            if (x < 0) return -1;
            else return 1;
        }

        /// <summary>
        /// Gets intersection point between line start and circle.
        /// </summary>
        /// <param name="StartPoint">Line start point</param>
        /// <param name="CircleCenter">Circle center</param>
        /// <param name="CircleRadius">Circle radius</param>
        /// <returns>Intersection point</returns>
        private PointF GetLineAndCircleIntersectionPoint(PointF StartPoint, PointF CircleCenter, float CircleRadius)
        {
            // Returns the point on the straight line from StartPoint toward the centre that lies
            // CircleRadius short of the centre. For start (0,0), centre (10,0) and radius 4: dist
            // is 10, f is 0.6, and the result is (6,0).
            float dist_dx = CircleCenter.X - StartPoint.X;
            float dist_dy = CircleCenter.Y - StartPoint.Y;
            float dist = (float)Math.Sqrt(dist_dx * dist_dx + dist_dy * dist_dy);
            float f = 1 - CircleRadius / dist;
            float IntersectionX = StartPoint.X + f * (CircleCenter.X - StartPoint.X);
            float IntersectionY = StartPoint.Y + f * (CircleCenter.Y - StartPoint.Y);
            return (new PointF(IntersectionX, IntersectionY));
        }

        /// <summary>
        /// Ends line before circle in which first and last point are placed
        /// </summary>
        /// <param name="Lines">Line points</param>
        /// <param name="CircleCenter">Circle center</param>
        /// <param name="CircleRadius">Circle radius</param>
        /// <returns>New line or empty if ended completely</returns>
        private PointF[] EndLineBeforeCircle(PointF[] Lines, PointF CircleCenter, float CircleRadius)
        {
            // Drops leading and trailing points while a step stays inside the circle or repeats a
            // point. It then moves any end still inside the circle out to the edge, along the line
            // from its neighbour. For centre (0,0), radius 4 and [(0,0),(2,0),(10,0)], the first
            // point goes, and (2,0) is still inside, so it becomes (4,0).
            if (Lines.Length == 0) return Lines;

            int StartIndex = 0;
            int EndIndex = Lines.Length - 1;
            for (int i = 0; i < Lines.Length - 1 && (
                    (IsPointInCircle(Lines[i], CircleCenter, CircleRadius) &&
                    IsPointInCircle(Lines[i + 1], CircleCenter, CircleRadius)) ||
                    (Tools.DoubleEquals(Lines[i].X, Lines[i + 1].X) &&
                    Tools.DoubleEquals(Lines[i].Y, Lines[i + 1].Y))
                    ); i++)
                StartIndex = i + 1;
            for (int i = Lines.Length - 1; i > 0 && (
                    (IsPointInCircle(Lines[i], CircleCenter, CircleRadius) &&
                    IsPointInCircle(Lines[i - 1], CircleCenter, CircleRadius))
                    || (Tools.DoubleEquals(Lines[i].X, Lines[i - 1].X) &&
                    Tools.DoubleEquals(Lines[i].Y, Lines[i - 1].Y))
                    ); i--)
                EndIndex = i - 1;

            // The array is empty when every step was trimmed, and the caller then draws nothing
            // for this run.
            PointF[] NewLines = new PointF[Math.Max(0, EndIndex - StartIndex + 1)];
            if (NewLines.Length == 0) return NewLines;
            Array.Copy(Lines, StartIndex, NewLines, 0, EndIndex - StartIndex + 1);
            if (IsPointInCircle(NewLines[0], CircleCenter, CircleRadius))
                NewLines[0] = GetLineAndCircleIntersectionPoint(NewLines[1], CircleCenter, CircleRadius);
            if (IsPointInCircle(NewLines[NewLines.Length - 1], CircleCenter, CircleRadius))
                NewLines[NewLines.Length - 1] = GetLineAndCircleIntersectionPoint(
                    NewLines[NewLines.Length - 2], CircleCenter, CircleRadius);
            return NewLines;
        }



        /// <summary>
        /// GetX and GetY read the value axis and the membership axis of a pixel point, swapped when
        /// Rotated. This lets the border's vertical-step test still find jumps in membership.
        /// </summary>
        private float GetX(PointF Point)
        {
            if (Transformation != PainterTransformation.Rotated) return Point.X;
            else return Point.Y;
        }

        private float GetY(PointF Point)
        {
            if (Transformation != PainterTransformation.Rotated) return Point.Y;
            else return Point.X;
        }

        private PointF WithY(PointF Point, float NewValue)
        {
            if (Transformation != PainterTransformation.Rotated) Point.Y = NewValue;
            else Point.X = NewValue;
            return Point;
        }

        /// <summary>
        /// Draw's object border. If Settings.DrawFunctionsInMathMode is true, then all points are painted.
        /// </summary>
        public void DrawBorder()
        {
            if (FuzzyNumber == null) { DrawError(); return; }

            // Math mode marks each jump with open and closed end points, while simple mode joins
            // all points with one line.
            if (Settings.DrawFunctionsInMathMode)
                DrawBorderMathematical();
            else
                DrawBorderSimple();
        }

        /// <summary>
        /// Draw's object border in mathematical mode, points are painted
        /// </summary>
        public void DrawBorderMathematical()
        {

            if (FuzzyNumber == null)
            { DrawError(); return; }




            try
            {
                
                Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                
                Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                Style.Border.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                if (LowQuality)
                {
                    Graphics.DrawLines(Style.Border, Tools.PointFArrayToPointArray(polygon));
                }
                else
                {
                    // j marks the start of the current non-vertical run. When the step from i-1 to
                    // i keeps the pixel X but changes Y, the run j..i-1 is drawn, stopping 4 px
                    // before the jump; after the first jump, runs are also trimmed 4 px after
                    // their start. The jump gets a dashed line and two 8 px circles, and j moves
                    // to the jump's last point.
                    int i = 0, j = 0, k = 0;
                    PointF[] Segment;
                    using (Pen SolidCircleBorderPen = new Pen(Style.Border.Color, 1f))
                    using (Pen DotCircleBorder = new Pen(Style.Border.Color, 1f))
                    using (Brush DotCircleFill = new SolidBrush(Style.Border.Color))
                    {
                    SolidCircleBorderPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    bool IsFirstSegment = false;
                    // Example: points (0,100),(50,100),(50,20),(100,20). At i = 2 the run is drawn
                    // from (0,100) to (46,100), the dashed line joins (50,100) and (50,20), a
                    // hollow circle goes at (50,100) and a filled one at (50,20). j becomes 2, and
                    // the final run is drawn from (54,20) to (100,20).
                    while (i < polygon.Length)
                    {
                        if (i > 0 && GetX(polygon[i]) == GetX(polygon[i - 1])
                            && GetY(polygon[i]) != GetY(polygon[i - 1])) // Line just before is vertical
                        {
                            bool p_down = GetY(polygon[i - 1]) > GetY(polygon[i]);
                            if (Transformation == PainterTransformation.Vertical)
                                p_down = !p_down;
                            k = i;
                            // The run holds k - j points, from j through i-1. A run of fewer than
                            // two points draws no line.
                            Segment = new PointF[k - j];
                            if (Segment.Length >= 2)
                            {
                                Array.Copy(polygon, j, Segment, 0, k - j);
                                float SolidCircleRadius;
                                if (p_down)
                                    SolidCircleRadius = 4;
                                else
                                    SolidCircleRadius = 4;
                                Segment = EndLineBeforeCircle(Segment, polygon[i - 1], SolidCircleRadius);
                                if (Segment.Length > 0)
                                {
                                    // IsFirstSegment becomes true after the first jump. From then
                                    // on every run is also trimmed at its start, where the
                                    // previous jump's circle sits.
                                    if (IsFirstSegment == true)
                                        // If this segment isn't first one
                                        Segment = EndLineBeforeCircle(Segment, Segment[0], SolidCircleRadius);
                                    Graphics.DrawLines(Style.Border, Segment);
                                }
                            }

                            IsFirstSegment = true;

                            // j and k start on the jump's two ends. The loop below extends k over
                            // consecutive vertical steps, so a jump made of several steps is drawn
                            // once.
                            j = i - 1;
                            k = i;

                            // Seek to the next vertical
                            while (k + 1 < polygon.Length && GetX(polygon[k]) == GetX(polygon[k + 1])
                                && GetY(polygon[k]) != GetY(polygon[k + 1]))
                            {
                                k++;
                                i++;
                            }
                            // Now we have all vertical lines
                            // Draw with circles at top and down
                            PointF[] TwoVerticalPoints = new PointF[2] {
                                new PointF(polygon[j].X, polygon[j].Y),
                                new PointF(polygon[k].X, polygon[k].Y) };
                            if (GetY(TwoVerticalPoints[0]) > GetY(TwoVerticalPoints[1]))
                            {
                                TwoVerticalPoints[0] = WithY(TwoVerticalPoints[0], GetY(TwoVerticalPoints[0]) - 4);
                                TwoVerticalPoints[1] = WithY(TwoVerticalPoints[1], GetY(TwoVerticalPoints[1]) + 4);
                            }
                            else
                            {
                                TwoVerticalPoints[0] = WithY(TwoVerticalPoints[0], GetY(TwoVerticalPoints[0]) + 4);
                                TwoVerticalPoints[1] = WithY(TwoVerticalPoints[1], GetY(TwoVerticalPoints[1]) - 4);
                            }
                            Graphics.DrawLines(SolidCircleBorderPen, TwoVerticalPoints);

                            // Screen Y grows downward, so the end with the smaller Y is the higher
                            // one. It gets the filled circle and the lower end gets the hollow
                            // circle; Vertical inverts this choice.
                            bool IsDownPointBigger = GetY(polygon[j]) < GetY(polygon[k]);
                            if (Transformation == PainterTransformation.Vertical)
                                IsDownPointBigger = !IsDownPointBigger;
                            PointF UpPoint;
                            PointF DownPoint;
                            if (IsDownPointBigger)
                            {
                                UpPoint = polygon[j];
                                DownPoint = polygon[k];
                            }
                            else
                            {
                                UpPoint = polygon[k];
                                DownPoint = polygon[j];
                            }
                            // The circles are 8 px across and centred on the points, matching the
                            // 4 px trimming of the runs.
                            Graphics.DrawEllipse(DotCircleBorder, DownPoint.X - 4, DownPoint.Y - 4, 8, 8);
                            Graphics.FillEllipse(DotCircleFill, UpPoint.X - 4, UpPoint.Y - 4, 8, 8);

                            // The next run starts at the jump's last point, and the outer i++ then
                            // moves past it.
                            j = k;
                        }
                        i++;
                    }
                    // Draws the run after the last jump, or the whole outline when there was no
                    // jump, through to the final point.
                    k = polygon.Length - 1;
                    Segment = new PointF[k - j + 1];
                    if (Segment.Length >= 2)
                    {
                        Array.Copy(polygon, j, Segment, 0, k - j + 1);
                        if (IsFirstSegment == true)
                            Segment = EndLineBeforeCircle(Segment, Segment[0], 4);
                        Graphics.DrawLines(Style.Border, Segment);
                    }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Draw's object border in simple mode, one line from point to point
        /// </summary>
        public void DrawBorderSimple()
        {

            // Joins every outline point with Style.Border. Any exception, including one from a
            // null Style, is swallowed.
            try
            {
                Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                
                Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                Style.Border.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                if (LowQuality)
                {
                    Graphics.DrawLines(Style.Border, Tools.PointFArrayToPointArray(polygon));
                }
                else
                {
                    Graphics.DrawLines(Style.Border, polygon);
                }
            }
            catch { }

        }

        /// <summary>
        /// Drawn's numbers
        /// </summary>
        /// <param name="NumbersFont">Numbers's font</param>
        /// <param name="NumbersColor">Numbers's color</param>
        /// <param name="AxesStepY">Step between numbers on the Y axis</param>
        public void DrawNumbers(Font NumbersFont, Color NumbersColor, double AxesStepY)
        {
           

            // Writes one label per AxesStepX field step, starting at MinX, each centred on its
            // grid line. With MinX -3, MaxX 1 and a step of 0.5, the labels run -3, -2.5, up to 1.
            // Values are rounded to two decimals and formatted with the UI culture.
            StringFormat sf = new StringFormat(StringFormat.GenericDefault);
            sf.Alignment = StringAlignment.Center;


            double scaleX = Size.Width / Math.Abs(MaxX - MinX);


            double x = 0;
            int pY = NumbersPositionY;
            // For SvgGraphics the labels move down by numbersHeight, which UpdateFontHeight sets.
            if (Graphics is SvgNet.SvgGdi.SvgGraphics)
                pY += numbersHeight;
            while (x <= Math.Abs(MaxX - MinX))
            {
                try
                {
                    string s = Math.Round(MinX + x, 2).ToString(Thread.CurrentThread.CurrentUICulture);
                    using (SolidBrush numbersBrush = new SolidBrush(NumbersColor))
                    Graphics.DrawString(
                        s,
                        NumbersFont,
                        numbersBrush,
                        (int)(Position.X + x * scaleX),
                        pY, sf);
                }
                catch { }
                x += AxesStepX;
            }

            DrawNumbersY(NumbersFont, NumbersColor, AxesStepY);



        }

        /// <summary>
        /// Labels run from MaxY at the top down to 0. Each is drawn at the left edge of the
        /// graphics and raised by half the font height so it is centred on its line. With MaxY 1, a
        /// step of 0.25 and a Height of 200, the label 0.75 sits at Position.Y + 50 minus half a
        /// line.
        /// </summary>
        private void DrawNumbersY(Font NumbersFont,Color NumbersColor, double AxesStepY)
        {
            StringFormat sf = new StringFormat(StringFormat.GenericDefault);
            sf.Alignment = StringAlignment.Center;



            int FontHeight = (int)Graphics.MeasureString("1", NumbersFont).Height;
            
            double scaleY = Size.Height / MaxY;
            for (double y = 0; y <= MaxY; y += AxesStepY)
            {
                string yString = Math.Round(MaxY - y, 2).ToString(Thread.CurrentThread.CurrentUICulture);
                int YPosition = (int)(Position.Y  + y * scaleY - FontHeight / 2);
                if (Graphics is SvgNet.SvgGdi.SvgGraphics)
                    YPosition += numbersHeight;
                try
                {
                    Graphics.MeasureString(yString, NumbersFont);
                    using (SolidBrush numbersBrush = new SolidBrush(NumbersColor))
                        Graphics.DrawString(yString, NumbersFont,
                            numbersBrush, 0, YPosition);

                }
                catch { }
            }
        }

        /// <summary>
        /// Display's object's description
        /// </summary>
        /// <param name="Description">Description to draw</param>
        /// <param name="positionY">Vertical position of the description</param>
        /// <param name="DescriptionFont">Description's font</param>
        /// <param name="DescriptionColor">Description's color</param>
        public void DrawDescription(string Description, int positionY, Font DescriptionFont, Color DescriptionColor)
        {
            // Places the description over the centre value. With centre 2, MinX -3 and 100 px per
            // unit, it goes at Position.X + 500.
            double scaleX = Size.Width / Math.Abs(MaxX - MinX);

            // This font is two points smaller and is used for sub- and superscripts. A description
            // font of 2 points or less makes this constructor throw.
            using (Font descriptionSubOrSuperscriptableFont = new Font(DescriptionFont.FontFamily, DescriptionFont.Size - 2, FontStyle.Regular))
            {

            TextParts parts = TextParts.ExtractStringWithSubAndSuperscripts(Description, DescriptionFont, descriptionSubOrSuperscriptableFont, 5, -5, new SolidBrush(DescriptionColor));

            int textX = (int)(Position.X + scaleX * (centre - MinX));
            int textY = positionY + this.MoveDescriptionsVerticaly;
            if (Graphics is SvgNet.SvgGdi.SvgGraphics)
                textY += this.descriptionHeight;
            // Horizontal limits for the centred text: the left edge of the graphics, and the
            // plot's right edge plus PaddingLeft.
            int minX = 0;
            int maxX = Position.X + Size.Width + this.PaddingLeft;
            parts.DrawStringCentered( Graphics, textX, textY, minX, maxX);
            }
        }

        /// <summary>
        /// Called when there is no number to draw. It paints nothing, so those calls leave the area
        /// as it was.
        /// </summary>
        public void DrawError()
        {
        }
    }
}
