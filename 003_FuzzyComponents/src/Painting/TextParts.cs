/*
 * Lays out and draws one line of text made of runs, each with its own font, brush and pixel
 * offsets, so that sub- and superscripts can be drawn through ISimpleGraphics.
 * ExtractStringWithSubAndSuperscripts turns markup such as x_{ij}^2 into an ordered list of
 * TextPart runs. MeasureText sums the runs' widths and offsets to get the bounding size, and
 * DrawString places the runs left to right with the same advance rule, so measured and drawn
 * widths agree. DrawStringCentered clamps the line into a horizontal range; for SVG output of a
 * single run it positions the text with a StringFormat alignment instead.
 */
using System.Collections.Generic;
using System.Drawing;
using SvgNet.SvgGdi;
using System;
using System.Text;

namespace FuzzyComponents.Painting
{
    /// <summary>
    /// Represents single part of a text where the text has the same
    /// font and brush (color and style).
    /// </summary>
    public class TextPart
    {
        /// <summary>
        /// Text we draw.
        /// </summary>
        public string Text;

        /// <summary>
        /// Font of the text we draw.
        /// </summary>
        public Font Font;

        /// <summary>
        /// Brush which is used for drawing the text (color, style, etc.).
        /// </summary>
        public Brush Brush;

        /// <summary>
        /// Vertical offset relative to the position of the text to be drawn
        /// (can be used for superscripts or subscripts).
        /// </summary>
        /// If this value is positive then the text is drawn lower (used for sub-scripts)
        /// If this value is negative then the text is drawn higher (used for super-scripts)
        public int RelativeVerticalPosition;

        /// <summary>
        /// Horizontal offset relative to the position of the text to be drawn
        /// (can be used for negative kerning).
        /// </summary>
        public int RelativeHorizontalPosition;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="Text">Text we want to draw.</param>
        /// <param name="Font">Font we want to use for text drawing.</param>
        /// <param name="Brush">Brush we want to use for text drawing.</param>
        public TextPart(string Text, Font Font, Brush Brush)
        {
            this.Text = Text;
            this.Font = Font;
            this.Brush = Brush;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="Text">Text we want to draw.</param>
        /// <param name="Font">Font we want to use for text drawing.</param>
        /// <param name="Brush">Brush we want to use for text drawing.</param>
        /// <param name="RelativeVerticalPosition">Vertical offset relative to the position of the text to be drawn
        /// (can be used for superscripts or subscripts). If this value is positive then the text is drawn lower (used for sub-scripts)
        /// If this value is negative then the text is drawn higher (used for super-scripts)</param>
        public TextPart(string Text, Font Font, Brush Brush, int RelativeVerticalPosition)
            : this(Text, Font, Brush)
        {
            this.RelativeVerticalPosition = RelativeVerticalPosition;
        }

        /// <summary>
        /// The horizontal offset is added to the pen advance both when measuring and when drawing,
        /// so a negative value such as the -3 given to scripts pulls a run toward the preceding
        /// one.
        /// </summary>
        public TextPart(string Text, Font Font, Brush Brush, int RelativeHorizontalPosition, int RelativeVerticalPosition)
            : this(Text, Font, Brush)
        {
            this.RelativeHorizontalPosition = RelativeHorizontalPosition;
            this.RelativeVerticalPosition = RelativeVerticalPosition;
        }

        /// <summary>
        /// Measures size of the text we want to draw.
        /// </summary>
        /// <remarks>
        /// Size of the text we want to draw (width andheight). And this doesn't depend on
        /// this.RelativeHorizontalPosition alone with this.RelativeVerticalPosition (they needn't to
        /// be taken into account due to sizes we want to measure).
        /// </remarks>
        /// <param name="g">Graphics we measure in.</param>
        /// <returns>Size of the text we want to draw (width and height).</returns>
        public SizeF MeasureText(ISimpleGraphics g)
        {
            // MeasureTrailingSpaces makes trailing blanks count toward the width, so a run that
            // ends in a space still pushes the next run along by that space. The offsets are not
            // added here; TextParts adds them.
            using (System.Drawing.StringFormat sf = new
                System.Drawing.StringFormat(System.Drawing.StringFormatFlags.MeasureTrailingSpaces))
            {
                return g.MeasureString(this.Text, Font, new PointF(0, 0), sf);
            }
        }

    }


    /// <summary>
    /// Represents single line of a text that should be drawn. The text can have more
    /// different parts, some of which can be superscripts, subscripts or text with specific rectangle around it.
    /// </summary>
    public class TextParts
    {
        /// <summary>
        /// The parts of the text that are drawn in an order.
        /// </summary>
        public List<TextPart> Parts = new List<TextPart>();

        /// <summary>
        /// Measures size of the text we want to draw.
        /// </summary>
        /// <param name="g">Graphics we want to measure in.</param>
        /// <returns>Size of the text we want to draw.</returns>
        public SizeF MeasureText(ISimpleGraphics g)
        {
            SizeF resSize = new SizeF(0, 0);

            foreach (TextPart p in Parts)
            {
                SizeF pSize = p.MeasureText(g);
                // Width accumulates exactly the advance DrawString uses: each run's measured width
                // plus its horizontal offset.
                resSize.Width += p.RelativeHorizontalPosition + pSize.Width;
                // Height takes the lowest bottom edge, so a subscript of height 10 at +5 beside
                // normal text of height 14 gives max(14, 15) = 15.
                resSize.Height = Math.Max(resSize.Height, pSize.Height + p.RelativeVerticalPosition);
            }

            // Raised runs extend above y, so the most negative vertical offset is added back. Text
            // of height 14 with a superscript of height 10 at -4 gives max(14, 6) + 4 = 18.
            resSize.Height += Math.Abs(GetMinimalVerticalRelativePosition());

            return resSize;
        }

        /// <summary>
        /// Get minimal vertical relative position.
        /// </summary>
        /// <returns>Minimal vertical relative position.</returns>
        public float GetMinimalVerticalRelativePosition()
        {
            // Starting at 0 means the result is never positive, so only raised runs count; with no
            // parts or no raised runs it returns 0.
            float res = 0;

            foreach (TextPart p in Parts)
            {
                res = Math.Min(res, p.RelativeVerticalPosition);
            }

            return res;
        }

        /// <summary>
        /// Draws the string.
        /// </summary>
        /// <param name="g">Graphics to draw in.</param>
        /// <param name="x">Upper left borders of the string to be drawn.</param>
        /// <param name="y">Upper left borders of the string to be drawn.</param>
        public void DrawString(ISimpleGraphics g, float x, float y)
        {
            // Each run is drawn at the pen position plus its own offsets, and the pen then moves
            // on by its width plus its horizontal offset, matching MeasureText. Runs with a
            // negative vertical offset are drawn above y.
            foreach (TextPart p in Parts)
            {
                SizeF pSize = p.MeasureText(g);
                g.DrawString(p.Text, p.Font, p.Brush, x + p.RelativeHorizontalPosition, y + p.RelativeVerticalPosition);
                x += pSize.Width + p.RelativeHorizontalPosition;
            }
        }

        public void DrawStringCenteredSvg(ISimpleGraphics g, float x, float y, float minX, float maxX)
        {
            // Only single-run text is handled; with any other number of parts nothing is drawn.
            if (Parts.Count != 1)
            {
                return;
            }

            // The alignment, not a shifted x, places the text, so x stays an anchor: minX with
            // Near, maxX with Far, or the centre with Center.
            StringFormat sf = new StringFormat(StringFormat.GenericDefault);
            SizeF s = MeasureText(g);
            float textL = x - s.Width / 2;
            float textR = x + s.Width / 2;
            
            if (textL < minX)
            {
                x = minX;
                sf.Alignment = StringAlignment.Near;
            }
            // The right-edge check runs after the left one and wins, so text overflowing both
            // sides is anchored Far at maxX. For x = 50, width 40, minX = 40 and maxX = 100, textL
            // = 30 moves the anchor to 40 with Near, and the else branch is skipped, so Near
            // stays.
            if (textR > maxX)
            {
                x = maxX;
                sf.Alignment = StringAlignment.Far;
            }
            else if (textL >= minX)
            {
                sf.Alignment = StringAlignment.Center;
            }

            // Only the run's vertical offset is applied; its horizontal offset is not used on this
            // path.
            g.DrawString(Parts[0].Text, Parts[0].Font, Parts[0].Brush, x, y + Parts[0].RelativeVerticalPosition,sf);
        }

        /// <summary>
        /// Draws centered string - the center is given by x, y parameters.
        /// </summary>
        /// <param name="g">Graphics to draw in.</param>
        /// <param name="x">x-position of the center of the text.</param>
        /// <param name="y">y-position of the center of the text.</param>
        /// <param name="minX">Minimal possible x-position of the center of the text.</param>
        /// <param name="maxX">Maximal possible x-position of the center of the text.</param>
        public void DrawStringCentered(ISimpleGraphics g, float x, float y, float minX, float maxX)
        {
            // SVG output of exactly one run goes through the alignment path; everything else is
            // placed by measuring and shifting x.
            if (g is SvgGraphics && Parts.Count == 1)
            {
                DrawStringCenteredSvg(g, x, y, minX, maxX);
                return;
            }

            SizeF s = MeasureText(g);
            // minX and maxX bound the left and right edges of the whole text, not its centre. The
            // right clamp applies last, so text wider than maxX - minX ends at maxX and starts
            // left of minX. Example: x = 50, width 40 and range 0 to 60 give x = 30, and since 30
            // + 40 > 60, x becomes 20.
            x -= s.Width / 2;
            if (x < minX)
            {
                x = minX;
            }
            if (x + s.Width > maxX)
            {
                x = maxX - s.Width;
            }
            DrawString(g, x, y);
        }

        /// <summary>
        /// Uses the same measuring and clamping as the non-SVG branch of DrawStringCentered,
        /// without the SVG check.
        /// </summary>
        private void DrawStringCenteredSimple(ISimpleGraphics g, float x, float y, float minX, float maxX)
        {
            SizeF s = MeasureText(g);
            x -= s.Width / 2;
            if (x < minX)
            {
                x = minX;
            }
            if (x + s.Width > maxX)
            {
                x = maxX - s.Width;
            }

            DrawString(g, x, y);
        }

        /// <summary>
        /// Parses string with sub- and superscript instructions (_{..} are for sub-scripts, _1 for single character sub-scripts, ^{..} are for super-scripts,
        /// ^1 for single character super-scripts) and returns appropriate TextParts structure.
        /// </summary>
        /// <param name="s">The string that we want to parse.</param>
        /// <param name="Font">Standard font for the string.</param>
        /// <param name="SubOrSuperScriptFont">Appropriate font for drawing sub- and superscripts.</param>
        /// <param name="SubScriptVerticalPosition">Vertical offset to the position of sub-script.</param>
        /// <param name="SuperScriptVerticalPosition">Vertical offset to the position of super-scripts.</param>
        /// <param name="Brush">Brush we want to use for drawing the text.</param>
        /// <returns>The string parsed into object TextParts, where the parts of the text are
        /// appropriately parsed accordin to sub- and superscripts.</returns>
        public static TextParts ExtractStringWithSubAndSuperscripts(string s, Font Font, Font SubOrSuperScriptFont,
            int SubScriptVerticalPosition, int SuperScriptVerticalPosition, Brush Brush)
        {
            TextParts res = new TextParts();

            StringBuilder sb = new StringBuilder();
            int i = 0;

            int startIndexOfSubOrSuperscript = 0;
            int subOrSuperscriptLength = 0;
            int iPlus1 = 0;

            // Plain characters collect in sb. At each script marker the collected text is flushed
            // as a normal-font run, even when it is empty, followed by the script run. Example:
            // "x_{ij}^2" yields the runs "x", "ij" (subscript), "" and "2" (superscript).
            while (i < s.Length)
            {
                switch (s[i])
                {
                    case '_':
                        // A marker with at least one character after it opens a script. A '_' or
                        // '^' in the last position falls through to break and is skipped without
                        // being added to the text.
                        if (i < s.Length - 1)
                        {
                            if (s[i + 1] == '{')
                            {
                                startIndexOfSubOrSuperscript = i + 2;
                                // Braced content runs to the next '}' and is taken literally, so
                                // markers inside it are not parsed. If no '}' follows, the
                                // content runs to the end of the string.
                                int closingBrace = s.IndexOf('}', startIndexOfSubOrSuperscript);
                                subOrSuperscriptLength = (closingBrace < 0 ? s.Length : closingBrace) - startIndexOfSubOrSuperscript;
                                iPlus1 = startIndexOfSubOrSuperscript + subOrSuperscriptLength + 1;
                            }
                            else
                            {
                                // Without braces only the next character is the script, and
                                // scanning resumes two places on.
                                startIndexOfSubOrSuperscript = i + 1;
                                subOrSuperscriptLength = 1;
                                iPlus1 = i + 2;
                            }
                            res.Parts.Add(new TextPart(sb.ToString(), Font, Brush));
                            // Scripts get horizontal offset -3 to sit closer to the preceding run,
                            // and the caller's vertical offset to move them down or up.
                            res.Parts.Add(new TextPart(s.Substring(startIndexOfSubOrSuperscript, subOrSuperscriptLength), SubOrSuperScriptFont, Brush, -3,
                                SubScriptVerticalPosition));
                            i = iPlus1;
                            sb = new StringBuilder();
                            continue;
                        }
                        break;
                    case '^':
                        if (i < s.Length - 1)
                        {
                            if (s[i + 1] == '{')
                            {
                                startIndexOfSubOrSuperscript = i + 2;
                                int closingBrace = s.IndexOf('}', startIndexOfSubOrSuperscript);
                                subOrSuperscriptLength = (closingBrace < 0 ? s.Length : closingBrace) - startIndexOfSubOrSuperscript;
                                iPlus1 = startIndexOfSubOrSuperscript + subOrSuperscriptLength + 1;
                            }
                            else
                            {
                                startIndexOfSubOrSuperscript = i + 1;
                                subOrSuperscriptLength = 1;
                                iPlus1 = i + 2;
                            }
                            res.Parts.Add(new TextPart(sb.ToString(), Font, Brush));
                            res.Parts.Add(new TextPart(s.Substring(startIndexOfSubOrSuperscript, subOrSuperscriptLength), SubOrSuperScriptFont, Brush, -3,
                                SuperScriptVerticalPosition));
                            i = iPlus1;
                            sb = new StringBuilder();
                            continue;
                        }
                        break;
                    default:
                        sb.Append(s[i]);
                        break;
                }
                i++;
            }

            // Text after the last script is added only if it is non-empty, so a trailing script
            // leaves no empty final run.
            if (sb.Length > 0)
            {
                res.Parts.Add(new TextPart(sb.ToString(), Font, Brush));
            }

            return res;
        }


    }
}
