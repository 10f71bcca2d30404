using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using FuzzyMath;

namespace FuzzyComponents
{
    /// <summary>
    /// Control Gui parameters and general content for FuzzyPanel control
    /// </summary>
    public class FuzzyPanelStyles
    {
        /// <summary>
        /// Define how item description color is to be displayed in FuzzyPanel
        /// </summary>
        public DescriptionColorType DescriptionColorType;

        /// <summary>
        /// Draw filling colors for each fuzzy item
        /// </summary>
        public bool DrawFilling = true;

        /// <summary>
        /// Draw border of each fuzzy item
        /// </summary>
        public bool DrawBorder = true;

        /// <summary>
        /// Draw numbers (points) on the axis X
        /// </summary>
        public bool DrawNumbers = true;

        /// <summary>
        /// Draw descriptions of each fuzzy item
        /// </summary>
        public bool DrawDescription = true;

        /// <summary>
        /// The number of displayed decimal numbers for numbers on the axis X
        /// </summary>
        public int DecimalNumbers = 2;

        /// <summary>
        /// Define color to use when DescriptionColorType is Custom
        /// </summary>
        public Color DescriptionCustomColor;

        /// <summary>
        /// Font to display item descriptions in FuzzyPanel
        /// </summary>
        public Font DescriptionFont;

        /// <summary>
        /// Font to display item index in FuzzyPanel, when description is not specified
        /// </summary>
        public Font IndexFont;

        /// <summary>
        /// Color of numbers for display on the axis X
        /// </summary>
        public Color NumbersColor;

        /// <summary>
        /// Font for numbers for display on the axis X
        /// </summary>
        public Font NumbersFont;

        /// <summary>
        /// Background color of FuzzyPanel component
        /// </summary>
        public Color BackgroundColor = Color.FromArgb(220, 220, 255);

        /// <summary>
        /// Determine how the dashed axes are displayed
        /// </summary>
        public Pen AxesPen;

        /// <summary>
        /// Determine wheter distance between axes for lines grid should be caluclated automatically
        /// </summary>
        public bool AxesStepXAuto = true;

        /// <summary>
        /// Space between dashed lines on axis X for lines grid
        /// </summary>
        public double AxesStepX = 0.1;

        /// <summary>
        /// Space between dashed lines on axis Y for lines grid
        /// </summary>
        public double AxesStepY = 0.25;

        /// <summary>
        /// Correction of vertical position for subscript text display (used mostly for NumEditBox)
        /// </summary>
        public int subScriptVerticalPosition = 5;

        /// <summary>
        /// Correction of vertical position for superscript text display (used mostly for NumEditBox)
        /// </summary>
        public int superScriptVerticalPosition = -5;


        /// <summary>
        /// List of styles, for each item in FuzzyPanel (style is reused)
        /// </summary>
        public List<FuzzyPanelStyle> Styles;

        /// <summary>
        /// Create instance of FuzzyPanelStyles
        /// </summary>
        public FuzzyPanelStyles() : this(new List<FuzzyPanelStyle>()) { }

        /// <summary>
        /// Create instance of FuzzyPanelStyles
        /// </summary>
        public FuzzyPanelStyles(List<FuzzyPanelStyle> Styles)
        {
            // The list is kept by reference, not copied, so the caller's list and this instance
            // share changes.
            this.Styles = Styles;
            // These assignments run after the field initializers and win over them, so the
            // background ends up white rather than light blue.
            BackgroundColor = Color.White;
            DescriptionColorType = DescriptionColorType.SameAsFilling;
            DescriptionCustomColor = Color.Black;
            DescriptionFont = new Font(FontFamily.GenericSerif, 10.0f, FontStyle.Bold);
            IndexFont = new Font(FontFamily.GenericSerif, 8.0f, FontStyle.Bold);
            NumbersColor = Color.Black;
            NumbersFont = new Font(FontFamily.GenericSerif, 10.0f, FontStyle.Bold);
            AxesPen = new Pen(new SolidBrush(Color.Gray), 1);
            AxesPen.DashStyle = DashStyle.Dot;
            AxesStepX = 0.1;
            AxesStepY = 0.25;
        }

        /// <summary>
        /// Calculate AxesStep for X-axis
        /// </summary>
        public double GetAxesXStep(double MinX, double MaxX, int Width)
        {
            MaxX -= MinX;
            // MaxX now holds the range width. A manual step is used only when it yields fewer than
            // 200 grid lines; with range 1 and step 0.001 (1000 lines) the automatic choice below
            // applies instead.
            if (!AxesStepXAuto && MaxX / AxesStepX < 200)
            {
                return AxesStepX;
            }
            // When the width in pixels times the range width is under 150, only the midpoint gets
            // a line, e.g. range 0.5 at Width 200 gives 100 and a step of 0.25. A zero or negative
            // range skips this and gets 0.1 from the next line.
            if (MaxX > 0 && (Width * MaxX < 150))
            {
                return MaxX / 2;
            }
            if (MaxX <= 1) return 0.1;
            if (MaxX <= 10) return 1;
            if (MaxX <= 100) return 10;
            if (MaxX <= 500) return 100;
            if (MaxX <= 1000) return 200;
            if (MaxX <= 5000) return 1000;
            if (MaxX <= 10000) return 2000;
            if (MaxX <= 50000) return 10000;
            if (MaxX <= 100000) return 20000;
            if (MaxX <= 500000) return 100000;
            // Ranges above 500000 get a single step spanning the whole range, so no inner grid
            // lines are drawn.
            return MaxX;
        }

        /// <summary>
        /// Get color of specified item description based on display options
        /// </summary>
        /// <param name="index">item index</param>
        /// <returns>color used to display item description</returns>
        public Color GetDescriptionColorForItem(int index)
        {
            // Custom colour needs no item style, so it returns before the style lookup, which
            // throws when no styles exist.
            if (DescriptionColorType == DescriptionColorType.Custom) return DescriptionCustomColor;

            FuzzyPanelStyle Style = this.GetStyleForItem(index);
            switch (DescriptionColorType)
            {
                case DescriptionColorType.SameAsBorder: return Style.Border.Color;
                // SameAsFilling and any other value fall back to the filling colour.
                default: return Style.FillingColor;
            }
        }

        /// <summary>
        /// Get fuzzy panel style for a fuzzy item with given index
        /// </summary>
        /// <param name="i"></param>
        public FuzzyPanelStyle GetStyleForItem(int i)
        {
            // An empty list would make the modulo below divide by zero, so it is rejected with a
            // clear error first.
            if (Styles == null || Styles.Count == 0) throw new ApplicationException(Strings.errNoStyle);
            // Styles are reused cyclically: with 7 styles, item 9 gets style 2. A negative index
            // gives a negative remainder and fails on the indexer.
            int j = i % Styles.Count;
            return Styles[j];
        }

        /// <summary>
        /// Get default fuzzy panel style
        /// </summary>
        public static FuzzyPanelStyles DefaultStyle()
        {
            return DefaultStyle(true);
        }

        /// <summary>
        /// Get default fuzzy panel style
        /// </summary>
        /// <param name="Filled">should include filling?</param>
        /// <param name="ShowDescriptions">should include descriptions?</param>
        public static FuzzyPanelStyles DefaultStyle(bool Filled, bool ShowDescriptions)
        {
            FuzzyPanelStyles result = DefaultStyle(Filled);
            result.DrawDescription = ShowDescriptions;
            return result;
        }

        /// <summary>
        /// Get default fuzzy panel style
        /// </summary>
        /// <param name="Filled">should include filling?</param>
        public static FuzzyPanelStyles DefaultStyle(bool Filled)
        {
            FuzzyPanelStyles result = new FuzzyPanelStyles();

            Color[] Colors = new Color[] { Color.Red, Color.Blue, Color.Green, Color.Orange, Color.Violet, Color.Purple, Color.FromArgb(0, 128, 255), };

            result.DrawFilling = Filled;
            // Unfilled items use the colour on the border, so descriptions follow the border
            // colour to stay visible.
            if (Filled)
            {
                result.DescriptionColorType = DescriptionColorType.SameAsFilling;
            }
            else
            {
                result.DescriptionColorType = DescriptionColorType.SameAsBorder;
            }

            foreach (Color Color in Colors)
            {
                FuzzyPanelStyle style = new FuzzyPanelStyle();
                if (Filled)
                {
                    style.FillingColor = Color;
                    style.Border.Color = Color.Black;
                }
                else
                {
                    // Transparent filling keeps the graph readable when filling is off while
                    // borders carry the colour.
                    style.FillingColor = Color.Transparent;
                    style.Border.Color = Color;
                }
                // Seven styles are added, so items from index 7 onward repeat the colours through
                // GetStyleForItem.
                result.Styles.Add(style);
            }
            return result;
        }

        /// <summary>
        /// Save style to XML
        /// </summary>
        public string SaveToXml()
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);
            xw.Formatting = Formatting.Indented;
            xw.WriteStartDocument();
            SaveToXml(xw);
            xw.WriteEndDocument();
            return sw.ToString();
        }

        /// <summary>
        /// Save style to XML using XmlTextWriter
        /// </summary>
        public void SaveToXml(XmlTextWriter xw)
        {
            // An empty Target means no Target attribute is written.
            SaveToXml(xw, "");
        }

        /// <summary>
        /// Save style to XML using XmlTextWriter
        /// </summary>
        public void SaveToXml(XmlTextWriter xw, string Target)
        {
            xw.WriteStartElement("Style");
            if (Target != "")
            {
                xw.WriteAttributeString("Target", Target);
            }
            xw.WriteStartElement("Draw");
            // Draw
            xw.WriteAttributeString("Filling", DrawFilling.ToString());
            xw.WriteAttributeString("Border", DrawBorder.ToString());
            xw.WriteAttributeString("Numbers", DrawNumbers.ToString());
            xw.WriteAttributeString("Description", DrawDescription.ToString());
            xw.WriteEndElement();

            xw.WriteStartElement("Numbers");
            xw.WriteAttributeString("DecimalNumbers", DecimalNumbers.ToString());
            xw.WriteAttributeString("Color", NumbersColor.ToArgb().ToString());
            // The font is written as "family; size[; Bold][; Italic]...", the form StringToFont
            // reads back.
            xw.WriteAttributeString("Font", FontToString(NumbersFont));
            xw.WriteEndElement();

            xw.WriteStartElement("Description");
            xw.WriteAttributeString("UseColor", DescriptionColorType.ToString());
            xw.WriteAttributeString("CustomColor", DescriptionCustomColor.ToArgb().ToString());
            xw.WriteAttributeString("Font", FontToString(DescriptionFont));
            xw.WriteEndElement();

            xw.WriteStartElement("Background");
            xw.WriteAttributeString("Color", BackgroundColor.ToArgb().ToString());
            // Doubles are written with the current culture, and LoadFromXml parses them with
            // Tools.ParseDouble; files moved between cultures depend on what that helper accepts.
            xw.WriteAttributeString("AxesStepX", AxesStepX.ToString());
            xw.WriteAttributeString("AxesStepXAuto", AxesStepXAuto.ToString());
            xw.WriteAttributeString("AxesStepY", AxesStepY.ToString());
            xw.WriteEndElement();

            xw.WriteStartElement("AxesStyle");
            xw.WriteAttributeString("Color", AxesPen.Color.ToArgb().ToString());
            xw.WriteAttributeString("DashStyle", AxesPen.DashStyle.ToString());
            xw.WriteAttributeString("Width", AxesPen.Width.ToString());
            xw.WriteEndElement();

            xw.WriteStartElement("StyleItems");
            //styles
            foreach (FuzzyPanelStyle style in Styles)
            {
                // Each item writes its own StyleItem element, read back by LoadFromXml through
                // /Style/StyleItems/StyleItem.
                style.SaveToXml(xw);
            }
            xw.WriteEndElement(); //Style items
            xw.WriteEndElement(); //Style
        }

        /// <summary>
        /// Gets string that represents font
        /// </summary>
        public static string FontToString(Font Font)
        {
            // Size uses the current culture's decimal separator, and StringToFont parses it with
            // float.Parse in the same culture.
            string Result = Font.FontFamily.Name + "; " + Font.Size;
            if (Font.Bold)
            {
                Result += "; Bold";
            }
            if (Font.Italic)
            {
                Result += "; Italic";
            }
            if (Font.Underline)
            {
                Result += "; Underline";
            }
            if (Font.Strikeout)
            {
                Result += "; Strikeout";
            }
            return Result;
        }

        /// <summary>
        /// Gets font from string that represents it
        /// </summary>
        public static Font StringToFont(string fontString)
        {
            // At most three parts: family, size and everything else, so every style flag ends up
            // in parts[2] and is found by Contains. A string without a ';' fails on parts[1].
            string[] parts = fontString.Split(new char[] { ';' }, 3);
            string fontFamilyName = parts[0];
            float fontSize = float.Parse(parts[1]);
            int fontStyle = 0;
            if (parts.Length > 2)
            {
                if (parts[2].Contains("Bold"))
                {
                    // The added values 1, 2, 4, 8 are FontStyle's Bold, Italic, Underline and
                    // Strikeout flags, combined by sum.
                    fontStyle += 1;
                }
                if (parts[2].Contains("Italic"))
                {
                    fontStyle += 2;
                }
                if (parts[2].Contains("Underline"))
                {
                    fontStyle += 4;
                }
                if (parts[2].Contains("Strikeout"))
                {
                    fontStyle += 8;
                }
            }
            FontStyle style = (FontStyle)fontStyle;
            Font font = new Font(fontFamilyName, fontSize, style);
            return font;
        }

        /// <summary>
        /// Load style from XML
        /// </summary>
        /// <param name="xml">xml file content</param>
        public static FuzzyPanelStyles LoadFromXml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external entities and DTDs referenced by the text are not fetched
            // while loading.
            doc.XmlResolver = null;
            doc.LoadXml(xml);

            // draw
            XmlNode xe = doc.SelectSingleNode("/Style/Draw");
            // Every attribute read here except AxesStepXAuto is required; a missing element or
            // attribute throws a NullReferenceException.
            string xmlDrawFilling = xe.Attributes["Filling"].Value;
            string xmlDrawBorder = xe.Attributes["Border"].Value;
            string xmlDrawNumbers = xe.Attributes["Numbers"].Value;
            string xmlDrawDescription = xe.Attributes["Description"].Value;

            // numbers
            xe = doc.SelectSingleNode("/Style/Numbers");
            string xmlNumbersDecimalNumbers = xe.Attributes["DecimalNumbers"].Value;
            string xmlNumbersColor = xe.Attributes["Color"].Value;
            string xmlNumbersFont = xe.Attributes["Font"].Value;

            // description
            xe = doc.SelectSingleNode("/Style/Description");
            string xmlDescriptionUseColorType = xe.Attributes["UseColor"].Value;
            string xmlDescriptionCustomColor = xe.Attributes["CustomColor"].Value;
            string xmlDescriptionFont = xe.Attributes["Font"].Value;

            // background
            xe = doc.SelectSingleNode("/Style/Background");
            string xmlBackgroundColor = xe.Attributes["Color"].Value;
            string xmlBackgroundAxesStepX = xe.Attributes["AxesStepX"].Value;
            // Files written before AxesStepXAuto existed lack the attribute, and those keep the
            // automatic step.
            string xmlBackgroundAxesStepXAuto = "true"; // default for backward compatibility
            if (xe.Attributes["AxesStepXAuto"] != null) xmlBackgroundAxesStepXAuto = xe.Attributes["AxesStepXAuto"].Value;
            string xmlBackgroundAxesStepY = xe.Attributes["AxesStepY"].Value;

            // axesstyle
            xe = doc.SelectSingleNode("/Style/AxesStyle");
            string xmlBackgroundAxesPenColor = xe.Attributes["Color"].Value;
            string xmlBackgroundAxesPenDashStyle = xe.Attributes["DashStyle"].Value;
            string xmlBackgroundAxesPenWidth = xe.Attributes["Width"].Value;

            // create container
            FuzzyPanelStyles result = new FuzzyPanelStyles();

            // draw
            result.DrawFilling = bool.Parse(xmlDrawFilling);
            result.DrawBorder = bool.Parse(xmlDrawBorder);
            result.DrawNumbers = bool.Parse(xmlDrawNumbers);
            result.DrawDescription = bool.Parse(xmlDrawDescription);

            // numbers
            result.DecimalNumbers = int.Parse(xmlNumbersDecimalNumbers);
            result.NumbersColor = Color.FromArgb(int.Parse(xmlNumbersColor));
            result.NumbersFont = StringToFont(xmlNumbersFont);


            // description
            result.DescriptionColorType = (DescriptionColorType)Enum.Parse(typeof(DescriptionColorType), xmlDescriptionUseColorType);
            result.DescriptionCustomColor = Color.FromArgb(int.Parse(xmlDescriptionCustomColor));
            result.DescriptionFont = StringToFont(xmlDescriptionFont);
            // IndexFont is not saved; it is rebuilt 2 points smaller than the description font, as
            // in the constructor's 10 and 8. A description font of 2 points or less gives a
            // non-positive size, which Font rejects.
            result.IndexFont = new Font(result.DescriptionFont.FontFamily, result.DescriptionFont.Size - 2.0f, result.DescriptionFont.Style); 

            // background
            result.BackgroundColor = Color.FromArgb(int.Parse(xmlBackgroundColor));
            result.AxesStepX = Tools.ParseDouble(xmlBackgroundAxesStepX);
            result.AxesStepXAuto = bool.Parse(xmlBackgroundAxesStepXAuto);
            result.AxesStepY = Tools.ParseDouble(xmlBackgroundAxesStepY);

            // axesstyle
            result.AxesPen = new Pen(Color.FromArgb(int.Parse(xmlBackgroundAxesPenColor)), float.Parse(xmlBackgroundAxesPenWidth));
            result.AxesPen.DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), xmlBackgroundAxesPenDashStyle);

            // styles
            XmlNodeList xnList = doc.SelectNodes("/Style/StyleItems/StyleItem");
            // Styles are appended in document order, which keeps the item-to-style mapping of the
            // saved file.
            foreach (XmlNode xn in xnList)
            {
                FuzzyPanelStyle FuzzyPanelStyle = FuzzyPanelStyle.LoadFromXml(xn.OuterXml);
                result.Styles.Add(FuzzyPanelStyle);
            }

            return result;
        }

    }
}
