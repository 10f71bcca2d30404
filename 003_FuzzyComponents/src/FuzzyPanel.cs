/*
 * A Panel that plots fuzzy objects over a numeric interval and lets the user sketch a membership
 * function with the mouse. Items enter through AddObject or SetObject, and ItemsChanged widens
 * Universe to fit them and invalidates the panel. OnPaint then lays out the plot rectangle from
 * font metrics, and PaintToGraphics draws the background, the axis numbers, each item and the axes
 * through one shared FuzzyPainter. Bitmap, SVG, Metapost and clipboard exports reuse that painter:
 * each saves its geometry, lays it out for the export size, paints, and restores it. Mouse
 * handlers add a membership tooltip, point highlighting, and a drawing mode whose per-column
 * samples become a FuzzySet.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using SvgNet.SvgGdi;
using FuzzyMath;
using FuzzyComponents.Painting;
using System.Drawing.Imaging;

namespace FuzzyComponents
{
    /// <summary>
    /// This component implements design of trapezoid fuzzy numbers by mouse drawing.
    /// </summary>
    [DefaultEventAttribute("StyleEdited")]
    public class FuzzyPanel : Panel
    {
        private const int defaultPadding = 20;

        /// <summary>
        /// Plotted entries in drawing order. Each one's Index, not its list position, picks its
        /// style.
        /// </summary>
        [NonSerialized]
        public List<FuzzyPanelItem> items;
        [NonSerialized]
        public FuzzyPanelStyles DefaultStyle;
        /// <summary>
        /// Active appearance, read on every paint. The settings properties below edit it in place,
        /// and EditStyles replaces it.
        /// </summary>
        public FuzzyPanelStyles Style;
        /// <summary>
        /// Horizontal range mapped onto the plot width. ItemsChanged overwrites it while
        /// AutoSetUniverse is true.
        /// </summary>
        public Interval Universe = new Interval(0, 1);
        [NonSerialized]
        protected FuzzyPainter painter;

        /// <summary>
        /// Right and bottom margins are kept here, while left and top live in painter.Position and
        /// are recomputed on every layout.
        /// </summary>
        protected int paddingRight = 20;
        protected int paddingBottom = 20;
        protected int namesPositionY;
        /// <summary>
        /// When true, ItemsChanged resets Universe to the hull of [0, 1] and all item supports, so
        /// a manually chosen interval holds only while this is false.
        /// </summary>
        public bool AutoSetUniverse = true;
        
        public event EventHandler StyleEdited;

        #region Settings properties

        public bool DrawFilled
        {
            get
            {
                return Style.DrawFilling;
            }
            set
            {
                if (Style.DrawFilling != value)
                {
					// Changing the flag swaps in a whole default style built for that flag, so
					// earlier colour, font and border edits are dropped. Assigning the same value
					// keeps the current style.
					Style = FuzzyPanelStyles.DefaultStyle(value);
                }
            }
        }
        public bool DrawNumbers
        {
            get
            {
                return Style.DrawNumbers;
            }
            set
            {
                Style.DrawNumbers = value;
            }
        }
        public Color DefaultColor
        {
            get
            {
								// Any exception while reading the first item style, for example
								// when no styles exist, makes the getter report red.
								try{
                    return Style.Styles[0].FillingColor;
								}catch{
                    return Color.Red;
								}
            }
            set
            {
                Style.Styles[0].Filling = new SolidBrush(value);
            }
        }
        public Color BorderColor
        {
            get
            {
                // Border colour and width act only on the first item style, Styles[0]. Items whose
                // Index selects another style keep their own border.
                return Style.Styles[0].Border.Color;
            }
            set
            {
                Style.Styles[0].Border.Color = value;
            }
        }
        public float BorderSize
        {
            get
            {
                return Style.Styles[0].Border.Width;
            }
            set
            {
                Style.Styles[0].Border.Width = value;
            }
        }
        public Color NumbersColor
        {
            get
            {
                return Style.NumbersColor;
            }
            set
            {
                Style.NumbersColor = value;
            }
        }
        public Font NumbersFont
        {
            get
            {
                return Style.NumbersFont;
            }
            set
            {
                Style.NumbersFont = value;
            }
        }
        public int DecimalNumbers
        {
            get
            {
                return Style.DecimalNumbers;
            }
            set
            {
                Style.DecimalNumbers = value;
            }
        }

        /// <summary>
        /// Gets or sets paddings. This paddings specify how big space should be left out in the panel. Paddings should be positive.
        /// </summary>
        public int PaddingLeft
        {
            get
            {
                // SetPainterAreaAccordingToStyle overwrites painter.Position on every layout, so a
                // value set here lasts only until the next paint or export.
                return painter.Position.X;
            }
            set
            {
                painter.Position.X = value;
            }
        }
        /// <summary>
        /// Gets or sets paddings. This paddings specify how big space should be left out in the panel. Paddings should be positive.
        /// </summary>
        public int PaddingTop
        {
            get
            {
                return painter.Position.Y;
            }
            set
            {
                painter.Position.Y = value;
                // The numbers row sits directly under the plot area, so moving the top edge has to
                // move it too.
                painter.NumbersPositionY = painter.Position.Y + painter.Size.Height;
            }
        }
        /// <summary>
        /// Gets or sets paddings. This paddings specify how big space should be left out in the panel. Paddings should be positive.
        /// </summary>
        public int PaddingRight
        {
            get
            {
                return paddingRight;
            }
            set
            {
                paddingRight = value;
                // Width is recomputed from the panel's current size, so this margin is reapplied
                // through the field on every later layout.
                painter.Size.Width = this.Size.Width - painter.Position.X - paddingRight;
            }
        }
        /// <summary>
        /// Gets or sets paddings. This paddings specify how big space should be left out in the panel. Paddings should be positive.
        /// </summary>
        public int PaddingBottom
        {
            get
            {
                return paddingBottom;
            }
            set
            {
                paddingBottom = value;
                // SetPainterAreaAccordingToStyle assigns this property the numbers font height on
                // each layout, so a caller's value is replaced at the next paint.
                painter.Size.Height = this.Size.Height - painter.Position.Y - paddingBottom;
                painter.NumbersPositionY = painter.Position.Y + painter.Size.Height;
            }
        }
        #endregion

        #region Design by drawing
        public Pen DesignByDrawingPen = new Pen(Color.Black);
        private bool designByDrawingAllowed = false;
        /// <summary>
        /// True from the first left press in drawing mode until the release or a cancel. While it
        /// is set, point highlighting ignores clicks.
        /// </summary>
        private bool designByDrawingStarted = false;
        /// <summary>
        /// Used in LinearFuzzyNumber mode: false while the stroke rises toward the top edge, true
        /// once it has touched it and may only fall.
        /// </summary>
        private bool designByDrawingFuzzyNumberKernelReached = false;
        /// <summary>
        /// One screen Y per pixel column of the plot, indexed by x minus the plot's left edge.
        /// Every entry starts at the bottom edge, which means membership 0.
        /// </summary>
        private int[] designByDrawingArray;
        /// <summary>
        /// Last accepted stroke point. MouseMove never lets it move left and interpolates from it
        /// to the new point.
        /// </summary>
        private Point designByDrawingPreviousPoint;
        public enum DesignByDrawingTypes
        {
            FuzzySet,
            LinearFuzzyNumber
        }
        public DesignByDrawingTypes DesignByDrawingType = DesignByDrawingTypes.FuzzySet;

        public delegate void DesignByDrawingFinishedDelegate(Object Sender, FuzzyObject Result, bool Canceled);

        private DesignByDrawingFinishedDelegate designByDrawingFinished;
        public event DesignByDrawingFinishedDelegate DesignByDrawingFinished
        {
            add
            {
                // Hand-written add and remove that combine into the private delegate field, which
                // the panel invokes directly after a null check.
                designByDrawingFinished = (DesignByDrawingFinishedDelegate)System.Delegate.Combine(designByDrawingFinished, value);                    
            }
            remove
            {
                designByDrawingFinished = (DesignByDrawingFinishedDelegate)System.Delegate.Remove(designByDrawingFinished, value);   
            }
        }
        #endregion

        #region Point highlighting
        public delegate void PointHighlightedDelegate(Object Sender, double x);

        private PointHighlightedDelegate pointHighlighted;
        
        public event PointHighlightedDelegate PointHighlighted
        {
            add
            {
                pointHighlighted = (PointHighlightedDelegate)System.Delegate.Combine(pointHighlighted, value);
            }
            remove
            {
                pointHighlighted = (PointHighlightedDelegate)System.Delegate.Remove(pointHighlighted, value);
            }
        }

        private bool allowPointHighlighting = false;
        /// <summary>
        /// Setting true subscribes the mouse-down handler and false unsubscribes it. The flag also
        /// gates the handler itself and the redraw in OnPaint.
        /// </summary>
        public bool AllowPointHighlighting
        {
            get { return allowPointHighlighting; }
            set
            {
                allowPointHighlighting = value;
                if (value)
                {
                    this.MouseDown += new MouseEventHandler(PointHighlightingMouseButtonDown);
                }
                else
                {
                    this.MouseDown -= new MouseEventHandler(PointHighlightingMouseButtonDown);
                }
            }
        }
        /// <summary>
        /// (-1, -1) means nothing selected. OnPaint redraws the marker only when X is positive.
        /// </summary>
        private Point pointHighlightingSelectedPoint = new Point(-1, -1);
        public Pen PointHighlightingPen = new Pen(Color.Blue);
        #endregion

        #region Tooltip
        private bool tooltipAllowed = false;
        public bool AllowToolTip
        {
            get { return tooltipAllowed; }
            // The setter also touches toolTipMenuItem, so it can run only after the constructor
            // has created that menu item.
            set
            {
                tooltipAllowed = value;
                toolTip.Active = value;
                toolTipMenuItem.Checked = value;
                if (tooltipAllowed)
                {                    
                    this.MouseMove += new MouseEventHandler(ToolTipMouseMove);
                }
                else
                {
                    this.MouseMove -= new MouseEventHandler(ToolTipMouseMove);
                }
            }
        }
        private ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Last position handled by ToolTipMouseMove. A move event at the same coordinates skips
        /// rebuilding the text.
        /// </summary>
        private Point tooltipLastMousePosition = new Point();
        private ToolStripMenuItem toolTipMenuItem;
        #endregion

        public FuzzyPanel()
		{
            
			// Before the control is laid out, Size is still its initial value. The layout here is
			// provisional, and each paint recomputes it through SetPainterAreaAccordingToStyle.
			painter = new FuzzyPainter(null);
            painter.Position = new Point(defaultPadding, defaultPadding);
            // Subtracts twice defaultPadding (20 + 20) to leave equal margins on both sides and on
            // top and bottom.
            painter.Size = new Size(this.Size.Width - 40, this.Size.Height - 40);
            items = new List<FuzzyPanelItem>();

            Style = FuzzyPanelStyles.DefaultStyle();
            // DefaultStyle is the baseline offered to the style editor as its default.
            DefaultStyle = Style;

            // An existing context menu is kept, and the panel's own items are appended to it.
            if (this.ContextMenuStrip == null)
            {
                this.ContextMenuStrip = new ContextMenuStrip();
            }
            ToolStripMenuItem mnuSave = new ToolStripMenuItem(Strings.strSaveImage, FuzzyComponents.Properties.Resources.InsertPictureHS, new EventHandler(SaveImageToFile));
            ToolStripMenuItem mnuCopy = new ToolStripMenuItem(Strings.strCopy, FuzzyComponents.Properties.Resources.CopyHS, new EventHandler(CopyImageToClipboard));
            ToolStripSeparator mnuSep1 = new ToolStripSeparator();
            toolTipMenuItem = new ToolStripMenuItem(Strings.strAllowFuzzyPanelToolTip, FuzzyComponents.Properties.Resources.infoBubble, new EventHandler(SwitchToolTip));
            ToolStripSeparator mnuSep2 = new ToolStripSeparator();
            ToolStripMenuItem mnuSetDisplayedInterval = new ToolStripMenuItem(Strings.strSetDisplayedInterval, FuzzyComponents.Properties.Resources.kvantitativniKriterium1, new EventHandler(SetDisplayedInterval));
            ToolStripMenuItem mnuRenameLabels = new ToolStripMenuItem(Strings.strRenameFuzzyPanelItems, FuzzyComponents.Properties.Resources.CommentHS, new EventHandler(RenameItemLabels));
            ToolStripMenuItem mnuSetDesign = new ToolStripMenuItem(Strings.strSetDesign, FuzzyComponents.Properties.Resources.Color_linecolor, new EventHandler(EditStyles));

            this.ContextMenuStrip.Items.Add(mnuSave);
            this.ContextMenuStrip.Items.Add(mnuCopy);
            this.ContextMenuStrip.Items.Add(mnuSep1);
            this.ContextMenuStrip.Items.Add(toolTipMenuItem);
            this.ContextMenuStrip.Items.Add(mnuSep2);
            this.ContextMenuStrip.Items.Add(mnuSetDisplayedInterval);
            this.ContextMenuStrip.Items.Add(mnuRenameLabels);
            this.ContextMenuStrip.Items.Add(mnuSetDesign);

            // EventHandlers
            this.DoubleClick += new EventHandler(EditStyles);
            this.Resize += new EventHandler(FuzzyPanel_Resize);
            // Runs last because the setter needs toolTipMenuItem and toolTip, which exist only by
            // this point. It also subscribes the tooltip mouse-move handler.
            AllowToolTip = true;
            
        }

        private void SaveSVG(String FileName)
        {
            int w = Settings.SaveImageWidth;
            int h = Settings.SaveImageHeight;
            if (Settings.SaveImageAutodetectSize)
            {
                w = this.Width;
                h = this.Height;
            }
            // Position and Size are value types, so these locals are snapshots that can restore
            // the on-screen layout after the export layout replaces it.
            Point position = painter.Position;
            Size size = painter.Size;
            SvgGraphics svg = new SvgGraphics(w, h);
            // Lays out the plot for the export size w by h rather than for the panel, measuring
            // fonts with the SVG graphics object.
            SetPainterAreaAccordingToStyle(svg, w, h);
            svg.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, w, h));

            PaintToGraphics(svg, new Size(w, h));

            // Restores the on-screen geometry so that tooltip and click-to-value mapping, which
            // read painter.Position and Size, match the panel again.
            painter.Size = size;
            painter.Position = position;
            painter.NumbersPositionY = painter.Position.Y + painter.Size.Height;

            File.WriteAllText(FileName, svg.WriteSVGString());            
        }
        private void SaveMetapost(String FileName)
        {
            int w = Settings.SaveImageWidth;
            int h = Settings.SaveImageHeight;
            if (Settings.SaveImageAutodetectSize)
            {
                w = this.Width;
                h = this.Height;
            }
            Point position = painter.Position;
            Size size = painter.Size;
            // Same sequence as SaveSVG, but writes Metapost text through the same ISimpleGraphics
            // painting path.
            MetapostGrahpics mp = new MetapostGrahpics(w, h);
            SetPainterAreaAccordingToStyle(mp, w, h);
            mp.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, w, h));

            PaintToGraphics(mp, new Size(w, h));

            painter.Size = size;
            painter.Position = position;
            painter.NumbersPositionY = painter.Position.Y + painter.Size.Height;

            File.WriteAllText(FileName, mp.WriteMetapostString());
        }
        /// <summary>
        /// Saves image of panel to a file. Type of output image is distinguished by file extension. Image dimensions can be set by Settings class.
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        protected void SaveImageToFile(Object Sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.DefaultExt = ".png";
            sfd.Filter = Strings.strImagesFilter;
            sfd.OverwritePrompt = true;
            sfd.Title = Strings.strSaveImage;
            // Cancel returns before anything is drawn or written.
            if (sfd.ShowDialog() == DialogResult.Cancel) return;

            String f = sfd.FileName;
            String ext = Path.GetExtension(f);
            ImageFormat ifr = ImageFormat.Png;
            // Any extension not listed falls through to PNG encoding.
            switch (ext.ToLowerInvariant())
            {
                case ".png": ifr = ImageFormat.Png; break;
                case ".gif": ifr = ImageFormat.Gif; break;
                case ".bmp": ifr = ImageFormat.Bmp; break;
                case ".jpg": ifr = ImageFormat.Jpeg; break;
                case ".svg": SaveSVG(f); return;
                case ".mp": SaveMetapost(f); return;
            }


            // Fixed export size from Settings unless autodetect is on, in which case the panel's
            // current pixel size is used. For example, a 400 by 300 panel exports a 400 by 300
            // image.
            int w = Settings.SaveImageWidth;
            int h = Settings.SaveImageHeight;
            if (Settings.SaveImageAutodetectSize)
            {
                w = this.Width;
                h = this.Height;
            }
            Point position = painter.Position;
            Size size = painter.Size;
            // 32-bit ARGB bitmap. It is filled with white before painting, so the saved file does
            // not depend on the panel's BackColor.
            Bitmap bi = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            Graphics g = Graphics.FromImage(bi);
            SetPainterAreaAccordingToStyle(g, w, h);
            g.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, w, h));            

            PaintToGraphics(g, new Size(w, h));

            // Restoring the on-screen geometry before saving keeps the panel's mouse mapping
            // intact even if Save throws.
            painter.Size = size;
            painter.Position = position;
            painter.NumbersPositionY = painter.Position.Y + painter.Size.Height;
            bi.Save(f, ifr);
            bi.Dispose();
            g.Dispose();
        }
        private GdiGraphics CreateGdiGraphics()
        {
            Graphics graph = this.CreateGraphics();
            // Wraps the panel's own on-screen Graphics in the same adapter that the export paths
            // use.
            return GraphicsToGdiGraphics(graph);
        }
        private GdiGraphics GraphicsToGdiGraphics(Graphics g)
        {
            // Adapts a GDI+ Graphics to the ISimpleGraphics surface, so screen, bitmap, SVG and
            // Metapost all go through one painting overload.
            return new GdiGraphics(g);
        }
        /// <summary>
        /// Copies image of panel to clipboard. Image dimensions can be set by Settings class.
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        protected void CopyImageToClipboard(Object Sender, EventArgs e)
        {
            ImageFormat ifr = ImageFormat.Png;
            int w = Settings.SaveImageWidth;
            int h = Settings.SaveImageHeight;
            // Uses CopyImageAutodetectSize, a separate switch from the file export's
            // SaveImageAutodetectSize, with the same width and height settings.
            if (Settings.CopyImageAutodetectSize)
            {
                w = this.Width;
                h = this.Height;
            }
            Point position = painter.Position;
            Size size = painter.Size;
            Bitmap bi = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            Graphics g = Graphics.FromImage(bi);
            SetPainterAreaAccordingToStyle(g, w, h);
            g.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, w, h));            

            PaintToGraphics(g, new Size(w, h));
            painter.Size = size;
            painter.Position = position;
            painter.NumbersPositionY = painter.Position.Y + painter.Size.Height;

            // The bitmap stays undisposed: Mono's clipboard keeps it and converts it only when
            // another program pastes.
            Clipboard.SetImage(bi);
            g.Dispose();
        }

        /// <summary>
        /// Edits current panel design by show StyleEditor. This method is called by double click event.
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        protected void EditStyles(Object Sender, EventArgs e)
        {
            StyleEditor se = new StyleEditor();
            foreach (FuzzyPanelItem item in items)
            {
                // The editor gets item names in list order so it can label the per-item styles.
                se.Titles.Add(item.Name);
            }
            se.LoadStyle(this.Style);
            // Round-trips the default style through XML so the editor receives an object built
            // from its saved form.
            se.DefaultStyle = FuzzyPanelStyles.LoadFromXml(this.DefaultStyle.SaveToXml());
            // The dialog result is not checked. Whatever GetStyle returns afterwards becomes the
            // active style.
            se.ShowDialog();
            Style = se.GetStyle();
            // Lays out again at once, because the new fonts change the reserved margins for
            // numbers and descriptions.
            SetPainterAreaAccordingToStyle(this.CreateGraphics());
			painter.PanelBackColor = this.BackColor;
            ItemsChanged();

            // Raised after the panel has been invalidated with the new style, so handlers see the
            // updated Style.
            if (StyleEdited != null) StyleEdited(this, EventArgs.Empty);
        }
        /// <summary>
        /// Adds an item to the panel. Panel will be repainted after all changes has been done, so you can add more than one item at once.
        /// </summary>
        /// <param name="FuzzyObject">Fuzzy number to be added.</param>
        /// <param name="Name">Name of given fuzzy number. It will be displayed in the panel.</param>
        public void AddObject(FuzzyObject FuzzyObject, String Name, int index)
        {
            // A null object is ignored without error, and nothing is invalidated.
            if (FuzzyObject == null)
            {
                return;
            }
            items.Add(new FuzzyPanelItem(FuzzyObject, Name, index));
            // Invalidate only queues a repaint, so several AddObject calls in a row produce a
            // single paint.
            ItemsChanged();
        }
        public void AddObject(FuzzyObject FuzzyObject, String Name)
        {
            // The default style slot is the count before adding: the first item gets style 0, the
            // second style 1, and so on.
            AddObject(FuzzyObject, Name, items.Count);
        }
        /// <summary>
        /// Resets panel content and set it to display only the provided fuzzy number.
        /// </summary>
        /// <param name="FuzzyObject">Fuzzy number to be displayed.</param>
        /// <param name="Name">Name of given fuzzy number. It will be displayed in the panel.</param>
        public void SetObject(FuzzyObject FuzzyObject, String Name)
        {
            // Clear invalidates without recomputing Universe, and AddObject then recomputes it for
            // the single new item.
            Clear();
            AddObject(FuzzyObject, Name);
        }
        /// <summary>
        /// Clears panel content (it does not set styles to defaults).
        /// </summary>
        public void Clear()
        {
            items.Clear();
            this.Invalidate();
        }

        /// <summary>
        /// Union of [0, 1] with every item's support. For example, supports [2, 5] and [-1, 3] give
        /// [-1, 5], and an empty list gives [0, 1].
        /// </summary>
        private Interval GetContentInterval()
        {
            double min = 0;
            double max = 1;
            foreach (FuzzyPanelItem fpi in items)
            {
                min = Math.Min(min, fpi.FuzzyNumber.Support.Min);
                max = Math.Max(max, fpi.FuzzyNumber.Support.Max);
            }
            return new Interval(min, max);
        }
        /// <summary>
        /// Provides panel update according current content and style. By default, this method is called after all changes, so you should not care about it.
        /// </summary>
        public void ItemsChanged()
        {
            // With AutoSetUniverse off, Universe stays as set by the caller or the interval
            // dialog.
            if (AutoSetUniverse)
            {
                Universe = GetContentInterval();
            }
            this.Invalidate();
        }

        private void ToolTipMouseMove(object sender, MouseEventArgs e)
        {            
            // WinForms can raise MouseMove with an unchanged position. Returning here avoids
            // resetting the tooltip text for no movement.
            if (e.X == tooltipLastMousePosition.X && e.Y == tooltipLastMousePosition.Y)
            {
                return;
            }
            String s = "";
            Rectangle r = new Rectangle(painter.Position, painter.Size);
            // The text is built only with no button held and the pointer inside the plot
            // rectangle. Otherwise s stays empty, which clears the tooltip.
            if (e.Button == MouseButtons.None && r.Contains(new Point(e.X, e.Y)))
            {                
                StringBuilder stb = new StringBuilder();
                double dx = GetXFromMousePosition(e.X);
                stb.Append("x = ");
                // The value is rounded to Settings.MembershipValueRoundTo places and formatted
                // with the UI culture, so the decimal separator follows the user's locale.
                stb.AppendLine(Math.Round(dx, Settings.MembershipValueRoundTo).ToString(System.Threading.Thread.CurrentThread.CurrentUICulture));
                double dMembershipDegree;
                foreach (FuzzyPanelItem fpi in items)
                {
                    dMembershipDegree = fpi.FuzzyNumber.Membership(dx);
                    // Items whose membership at x is zero, within Tools.DoubleEquals tolerance,
                    // are left out of the tooltip.
                    if (!Tools.DoubleEquals(dMembershipDegree,0))
                    {
                        // Named items show as Name(x) = value. An empty name falls back to a
                        // generic membership-degree label.
                        if (fpi.Name != "")
                        {
                            stb.Append(fpi.Name);
                            stb.Append("(x)");
                        }
                        else
                        {
                            stb.Append(Strings.strMembershipDegree);
                        }
                        stb.Append(" = ");
                        stb.AppendLine(Math.Round(dMembershipDegree, Settings.SignificantPointsRoundTo).ToString(System.Threading.Thread.CurrentThread.CurrentUICulture));
                    }
                }
                s = stb.ToString();
            }
            toolTip.SetToolTip(this, s);
            tooltipLastMousePosition = new Point(e.X, e.Y);
        }

        protected void SwitchToolTip(Object Sender, EventArgs e)
        {
            AllowToolTip = !AllowToolTip;
        }

        private void PointHighlightingDrawLine(int x)
        {
            Rectangle r = new Rectangle(painter.Position, painter.Size);
            // Repaints all content before drawing the line, which erases the previous marker. This
            // draws outside WM_PAINT, so the next OnPaint re-adds the marker.
            using (Graphics g = this.CreateGraphics())
            {
                PaintToGraphics(g, this.Size);
                g.DrawLine(this.PointHighlightingPen, x, r.Top, x, r.Bottom);
            }
        }
        private void PointHighlightingMouseButtonDown(object sender, MouseEventArgs e)
        {
            // Clicks are ignored while a drawing stroke is in progress, so a design press does not
            // also move the highlight.
            if (!allowPointHighlighting || designByDrawingStarted) return;
            if (e.Button != MouseButtons.Left) return;

            Rectangle r = new Rectangle(painter.Position, painter.Size);
            // The point is stored before the bounds check, and clicks outside the plot raise no
            // event.
            pointHighlightingSelectedPoint = new Point(e.X, e.Y);
            if (!r.Contains(pointHighlightingSelectedPoint)) return;

            PointHighlightingDrawLine(pointHighlightingSelectedPoint.X);
            if (this.pointHighlighted != null)
            {
                // The event reports the universe value under the click via GetXFromMousePosition,
                // not the pixel column.
                this.pointHighlighted(this, GetXFromMousePosition(pointHighlightingSelectedPoint.X));
            }
        }
        public void DesignFuzzySetByDrawing()
        {
            // Clears the previous stroke state so each drawing session starts empty. The mode ends
            // with a left-button release or with CancelDesigningByDrawing.
            designByDrawingAllowed = true;
            designByDrawingFuzzyNumberKernelReached = false;
            designByDrawingArray = null;
            // These handlers stay subscribed until FinishDesignByDrawing removes them.
            this.MouseDown += new MouseEventHandler(DesignByDrawingMouseButtonDown);
            this.MouseUp += new MouseEventHandler(DesignByDrawingMouseButtonUp);            
            this.MouseMove += new MouseEventHandler(DesignByDrawingMouseMove);
            this.Cursor = Cursors.Cross;
        }

        /// <summary>
        /// Cancels mode, when it is possible to draw the membership function by mouse. This membership function will be not generated.
        /// </summary>
        public void CancelDesigningByDrawing()
        {
            // A cancel after a stroke has started still builds the object and passes it with
            // Canceled true, leaving the decision to the handler.
            FinishDesignByDrawing(true);
        }
        /// <summary>
        /// Cancels mode, when it is possible to draw the membership function by mouse.
        /// </summary>
        /// <param name="Canceled">True if mode has been stopped by calling CancelDrawing method, false otherwise.</param>
        private void FinishDesignByDrawing(bool Canceled)
        {
            this.Cursor = Cursors.Default;
            // Unsubscribing first means no further mouse events alter the array while the result
            // is built.
            this.MouseDown -= new MouseEventHandler(DesignByDrawingMouseButtonDown);
            this.MouseUp -= new MouseEventHandler(DesignByDrawingMouseButtonUp);                        
            this.MouseMove -= new MouseEventHandler(DesignByDrawingMouseMove);
            designByDrawingStarted = false;
            designByDrawingAllowed = false;
            
            Rectangle r = new Rectangle(painter.Position, painter.Size);
            // One membership value per pixel column. The array is created at mouse-down, so
            // finishing before any press (through CancelDesigningByDrawing) has nothing drawn
            // and reports no result.
            if (designByDrawingArray == null)
            {
                if (designByDrawingFinished != null)
                {
                    designByDrawingFinished(this, null, Canceled);
                }
                return;
            }
            double[] dx = new double[designByDrawingArray.Length];
            int i;
            for (i = 0; i < dx.Length; i++)
            {
                // Converts screen Y to membership, with the bottom edge as 0 and the top edge as
                // 1. For example, with Bottom 220 and Height 200, a stored 120 gives (220 - 120) /
                // 200 = 0.5.
                dx[i] = ((double)(r.Bottom - designByDrawingArray[i])) / r.Height;
            }
            if (Universe == null)
            {
                Universe = new Interval(0, 1);
            }
            // The samples are spread over Universe, one per pixel column of the plot. For example,
            // a 200-column plot over [0, 10] gives samples 0.05 apart.
            FuzzySet fs = new FuzzySet(Universe.Min, Universe.Max, dx);
            FuzzyObject fo;
            if (DesignByDrawingType == DesignByDrawingTypes.LinearFuzzyNumber)
            {
                // In linear mode the sampled set is converted with ToLinearFuzzyNumber, and the
                // handler receives that linear fuzzy number.
                fo = fs.ToLinearFuzzyNumber();
            }
            else
            {
                fo = fs;
            }
            if (designByDrawingFinished != null)
            {
                designByDrawingFinished(this,fo,Canceled); 
            }   
        }

        private void DesignByDrawingMouseButtonUp(object sender, MouseEventArgs e)
        {
            // A release before any press in drawing mode does nothing, so the mode waits for an
            // actual stroke.
            if (!designByDrawingAllowed || !designByDrawingStarted) return;
            if (e.Button != MouseButtons.Left) return;

            FinishDesignByDrawing(false);
        }
		private void DesignByDrawingMouseButtonDown(object sender, MouseEventArgs e)
		{
            if (!designByDrawingAllowed) return;
            if (e.Button != MouseButtons.Left) return;

			// Only the first press of a session initialises the array, so pressing again cannot
			// wipe a stroke already drawn.
			if (!designByDrawingStarted)
			{
				designByDrawingPreviousPoint = new Point(e.X, e.Y);
				Rectangle r = new Rectangle(painter.Position,painter.Size);
				if (!r.Contains(designByDrawingPreviousPoint))
				{
					// A press outside the plot starts the stroke at the bottom-left corner, so the
					// curve begins at membership 0 on the left edge.
					designByDrawingPreviousPoint = new Point(r.Left, r.Bottom);
				}
                designByDrawingArray = new int[r.Width];
                for (int i = 0; i < designByDrawingArray.Length; i++)
                {
                    designByDrawingArray[i] = r.Bottom;
                }
				designByDrawingStarted = true;
			}			
		}
        private void DesignByDrawingMouseMove(object sender, MouseEventArgs e)
        {
            if (!designByDrawingStarted) return;
            if (e.Button != MouseButtons.Left) return;

            Rectangle r = new Rectangle(painter.Position, painter.Size);
            // Points outside the plot rectangle are dropped entirely, so the stroke resumes from
            // the last accepted point when the pointer returns.
            if (e.X > 0 && r.Contains(new Point(e.X, e.Y)))
            {                
                int my = e.Y;
                int mx = e.X;
				// X is clamped so the stroke can only advance rightward. Moving left keeps the
				// column and only changes height.
				if (mx < designByDrawingPreviousPoint.X)
				{
					mx = designByDrawingPreviousPoint.X;
				}
				if (DesignByDrawingType == DesignByDrawingTypes.LinearFuzzyNumber)
				{
				    // Before the top edge is first touched, Y may only rise on screen (Math.Min).
				    // After that it may only fall (Math.Max), which forces a single-peaked shape
				    // whose peak reaches membership 1.
				    if (my == r.Top && !designByDrawingFuzzyNumberKernelReached)
                    {
                        designByDrawingFuzzyNumberKernelReached = true;
                    }
                    else if (!designByDrawingFuzzyNumberKernelReached)
                    {
                        my = Math.Min(designByDrawingPreviousPoint.Y, my);
                    }
                    else
                    {
                        my = Math.Max(designByDrawingPreviousPoint.Y, my);
                    }
				}
                using (Graphics g = this.CreateGraphics())
                {
					g.DrawLine(this.DesignByDrawingPen, this.designByDrawingPreviousPoint, new Point(mx, my));
                }
				if (mx >= designByDrawingPreviousPoint.X)
				{
					// Linear interpolation from the stored height at the previous column to my.
					// For example, going from column 30 (stored 100) to 34 at my 60 gives 100, 90,
					// 80, 70, 60, with r.Left subtracted for the index.
					for (int i = designByDrawingPreviousPoint.X; i <= mx; i++)
					{
                        double f = my;
						if (mx > designByDrawingPreviousPoint.X)
						{
							double a = ((double)i - designByDrawingPreviousPoint.X) / (mx - designByDrawingPreviousPoint.X);
							double y1 = designByDrawingArray[designByDrawingPreviousPoint.X - r.Left];
							double y2 = my;
							f = (1 - a) * y1 + a * y2;
						}
						if (mx > designByDrawingPreviousPoint.X)
						{
							// Math.Min keeps the highest point (smallest Y) drawn in each column,
							// so retracing lower never reduces membership. When X does not
							// advance, nothing is recorded.
							designByDrawingArray[i - r.Left] = (int)Math.Min(designByDrawingArray[i - r.Left], f);
						}
					}
				}                
                designByDrawingPreviousPoint = new Point(mx, my);
            }
        }

        protected virtual void PaintFuzzyNumber(int i, int StyleIndex)
        {
            FuzzyPanelItem ge = items[i];

            // Linear and general fuzzy numbers that fail IsCorrect are skipped without drawing.
            // Other FuzzyObject kinds are drawn unchecked.
            if (ge.FuzzyNumber is LinearFuzzyNumber)
            {
                if (!((LinearFuzzyNumber)ge.FuzzyNumber).IsCorrect())
                {
                    return;
                }
            }
            if (ge.FuzzyNumber is FuzzyNumber)
            {
                if (!((FuzzyNumber)ge.FuzzyNumber).IsCorrect())
                {
                    return;
                }
            }

            painter.FuzzyNumber = ge.FuzzyNumber;
            // The painter must be told about the new object before any Draw call, since a single
            // painter draws every item in turn.
            painter.FuzzyNumberChanged();
            if (Style.DrawFilling)
            {
                painter.Draw();
            }
            if (Style.DrawBorder)
            {
                painter.DrawBorder();
            }
            if (Style.DrawDescription)
            {
                // namesPositionY is passed through as is. StyleIndex picks the description colour
                // for this item's style slot.
                painter.DrawDescription(ge.Name, namesPositionY, Style.DescriptionFont, Style.GetDescriptionColorForItem(StyleIndex));
            }
        }

        protected virtual void PaintToGraphics(Graphics g, Size size)
        {
            PaintToGraphics(GraphicsToGdiGraphics(g), size);
        }
        protected virtual void PaintToGraphics(ISimpleGraphics g, Size size)
        {
            // The painter maps Universe onto its horizontal extent. Layout must already be set
            // through SetPainterAreaAccordingToStyle, because this method does not size the area.
            painter.MinX = Universe.Min;
            painter.MaxX = Universe.Max;
            painter.Graphics = g;

            // prepare area
            painter.DrawBackground(Style.BackgroundColor, Style.AxesPen, Style.AxesStepX, Style.AxesStepY);

            // draw numbers on the y axis
            if (Style.DrawNumbers)
            {
                painter.DrawNumbers(Style.NumbersFont, Style.NumbersColor, Style.AxesStepY);
            }

            for (int i = 0; i < items.Count; i++)
            {
                int styleID = items[i].Index;
                // Each item is drawn with the style selected by its Index, which can differ from
                // its list position.
                painter.Style = Style.GetStyleForItem(styleID);
                PaintFuzzyNumber(i, styleID);
            }

            //draw this always at last because filling is limited horizaontaly to set positions
            painter.DrawMainAxes();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The X grid step is chosen from the universe range and the plot width in pixels, then
            // handed to the painter before layout and drawing.
            Style.AxesStepX = Style.GetAxesXStep(Universe.Min, Universe.Max, painter.Size.Width);
            painter.AxesStepX = Style.AxesStepX;
            // Layout is recomputed on every paint from the fonts and current size, overwriting any
            // padding set through the properties.
            SetPainterAreaAccordingToStyle(e.Graphics);
			painter.PanelBackColor = this.BackColor;
			PaintToGraphics(e.Graphics, this.Size);

            // draw point selected by point highlighting mechanism
            if (this.allowPointHighlighting && this.pointHighlightingSelectedPoint.X > 0)
            {
                PointHighlightingDrawLine(pointHighlightingSelectedPoint.X);
            }
        }
        
        private float getDescriptionTextHeight(ISimpleGraphics g)
        {
            float h;
            float maxH;

            TextParts parts = null;

            // "Wy" sets a minimum height with an ascender and a descender, so the top margin is
            // reserved even when there are no items or names are short.
            SizeF size = g.MeasureString("Wy", Style.DescriptionFont);
            maxH = size.Height;

            foreach (FuzzyPanelItem item in items)
            {
                // Names may contain sub- and superscripts, so each one is parsed and measured with
                // both fonts, and the tallest is kept.
                parts = TextParts.ExtractStringWithSubAndSuperscripts(item.Name, Style.DescriptionFont, Style.IndexFont, Style.subScriptVerticalPosition, Style.superScriptVerticalPosition, new SolidBrush(Color.Black));
                size = parts.MeasureText(g);
                h = size.Height;
                maxH = Math.Max(maxH, h);
            }
            return maxH;
        }
        private int getDescriptionRelativeVericalPosition() {
			int getDesc = 0;
			TextParts parts = null;
			foreach (FuzzyPanelItem item in items)
			{
				parts = TextParts.ExtractStringWithSubAndSuperscripts(item.Name, Style.DescriptionFont, Style.IndexFont, Style.subScriptVerticalPosition, Style.superScriptVerticalPosition, new SolidBrush(Color.Black));
				float hh = parts.GetMinimalVerticalRelativePosition();
				// Starts at 0 and only decreases, so the result is zero or negative, and the int
				// cast truncates each candidate. The caller takes its absolute value.
				getDesc = (int)Math.Min(getDesc, hh);
			}
			return getDesc;
		}

        private void SetPainterAreaAccordingToStyle(Graphics g,int DrawingAreaWidth,int DrawingAreaHeight)
        {
            SetPainterAreaAccordingToStyle(GraphicsToGdiGraphics(g), DrawingAreaWidth, DrawingAreaHeight);            
        }
        private void SetPainterAreaAccordingToStyle(ISimpleGraphics g, int DrawingAreaWidth, int DrawingAreaHeight)
        {
			// The top margin equals the tallest description height, which leaves room for item
			// names above the plot.
			int getDesc = (int)getDescriptionTextHeight(g);
            // "0.000" stands in for a typical axis label: its width becomes the left margin and
            // its height the bottom margin for the numbers row.
            SizeF fontSize = g.MeasureString("0.000", Style.NumbersFont);
            int fontWidth = (int)fontSize.Width;
            int fontHeight = (int)fontSize.Height;

            // Assigning through the property also recomputes size and numbers position from the
            // old Position, but those values are overwritten a few lines below.
            PaddingBottom = fontHeight;
			painter.Position.Y = getDesc;
            painter.Position.X = fontWidth;
            int axisLineOffset = 0;
            // When zero-membership areas are drawn, the plot height shrinks by the main-axis line
            // width so the axis line stays inside the area.
            if (Settings.DrawAlsoAreasWhereMembershipFunctionIsZero)
            {
                axisLineOffset = (int)Settings.MainAxesLineWidth;
            }
            // For example, a 400-pixel-wide area with a 30-pixel number width and the default 20
            // right padding leaves a 350-pixel plot.
            painter.Size.Width = DrawingAreaWidth - painter.Position.X - paddingRight;
            painter.Size.Height = DrawingAreaHeight - painter.Position.Y - paddingBottom - axisLineOffset;
            // PaddingLeft reads painter.Position.X, just set to the number width, so the painter's
            // own left padding becomes that width minus 10.
            painter.PaddingLeft = PaddingLeft - 10;
            if (painter.PaddingLeft < 0)
            {
                this.PaddingLeft = 0;
            }
            // The numbers row starts below the plot and the axis-line allowance.
            painter.NumbersPositionY = painter.Position.Y + painter.Size.Height + axisLineOffset;
			painter.MoveDescriptionsVerticaly = Math.Abs(getDescriptionRelativeVericalPosition());
            // The painter is given 60% of the numbers font height and of the description height.
            painter.UpdateFontHeight((int)(0.6 * fontHeight), (int)(0.6 * getDesc));
        }

        private void SetPainterAreaAccordingToStyle(Graphics g)
        {
            SetPainterAreaAccordingToStyle(g, this.Size.Width, this.Size.Height);
        }

        protected void RenameItemLabels(Object Sender, EventArgs e)
        {
            String[] s = new String[items.Count];
            for (int i = 0; i < s.Length; i++)
            {
                s[i] = items[i].Name;
            }
            FuzzyPanelLabelsForm flf = new FuzzyPanelLabelsForm();
            flf.SetLabels(s);
            // On OK, the names are replaced in list order. This relies on EditedLabels holding at
            // least as many entries as there are items.
            if (flf.ShowDialog() == DialogResult.OK)
            {
                s = flf.EditedLabels;
                for (int i = 0; i < items.Count; i++)
                {
                    items[i].Name = s[i];
                }
                this.ItemsChanged();
            }
        }
        protected void SetDisplayedInterval(Object Sender, EventArgs e)
        {
            FuzzyPanelUniverseForm fs = new FuzzyPanelUniverseForm();
            fs.Universe = Universe;
            fs.AutoSetUniverse = this.AutoSetUniverse;
            if (fs.ShowDialog() == DialogResult.OK)
            {
                // If the dialog leaves AutoSetUniverse on, ItemsChanged below recomputes Universe
                // from the items and replaces the interval just chosen.
                Universe = fs.Universe;
                this.AutoSetUniverse = fs.AutoSetUniverse;
                this.ItemsChanged();
            }
        }

        private void FuzzyPanel_Resize(object sender, EventArgs e)
        {
            // The whole panel is invalidated because layout depends on the full size, and OnPaint
            // recomputes the plot rectangle.
            this.Invalidate();
        }

        /// <summary>
        /// Change from screen position x coordinate to fuzzy set universe coordinate.
        /// </summary>
        /// <param name="MousePositionX">X coordinate of mouse pointer on the Panel surface.</param>
        /// <returns></returns>
        public double GetXFromMousePosition(int MousePositionX)
        {
            Rectangle r = new Rectangle(painter.Position, painter.Size);
            Interval i = this.Universe;
            if (i == null)
            {
                i = new Interval(0, 1);
            }
            // Linear map from pixel column to universe value. For example, Universe [0, 10] over a
            // 200-pixel plot starting at x 20 gives 0.05 per pixel, so mouse x 120 maps to 5.0.
            double perPixel = i.Size() / r.Width;

            double distanceFromLeft = perPixel * (MousePositionX - r.Left);
            return i.Min + distanceFromLeft;
        }


    }    
}
