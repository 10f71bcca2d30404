/*
 * Holds the brush and pen used to fill and outline a fuzzy number, and converts them to and from
 * XML. SaveToXml writes a StyleItem element with Filling and Border children, and LoadFromXml
 * reads that same layout back from a string. Only solid and hatch brushes are handled.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Drawing.Drawing2D;

namespace FuzzyComponents
{
    public class FuzzyPanelStyle
    {
        public Brush Filling;
        public Pen Border;

        public FuzzyPanelStyle()
        {
            Filling = new SolidBrush(Color.Red);
            Border = new Pen(Color.Black, 3);
        }

        /// <summary>
        /// Any brush that is not solid is treated as a hatch brush, and any other brush type makes
        /// the cast throw. A hatch brush's colours are read-only, so setting the colour builds a
        /// new brush with the same style and background.
        /// </summary>
        public Color FillingColor
        {
            get
            {
                if (this.Filling is SolidBrush)
                    return ((SolidBrush)this.Filling).Color;
                else
                    return ((HatchBrush)this.Filling).ForegroundColor;
            }
            set
            {
                if (this.Filling is SolidBrush)
                    ((SolidBrush)this.Filling).Color = value;
                else
                    this.Filling = new HatchBrush(((HatchBrush)this.Filling).HatchStyle, value, ((HatchBrush)this.Filling).BackgroundColor);
            }
        }

        public void SaveToXml(XmlTextWriter xw)
        {
            xw.WriteStartElement("StyleItem");
            xw.WriteStartElement("Filling");
            // Colours are stored as decimal ARGB integers, and a solid brush is written as
            // HatchStyle None. The hatch background colour is not stored.
            xw.WriteAttributeString("Color", this.FillingColor.ToArgb().ToString());
            string HS = "None";
            if (this.Filling is HatchBrush)
                HS = ((HatchBrush)this.Filling).HatchStyle.ToString();
            xw.WriteAttributeString("HatchStyle", HS);
            xw.WriteEndElement();

            xw.WriteStartElement("Border");
            xw.WriteAttributeString("Color", this.Border.Color.ToArgb().ToString());
            xw.WriteAttributeString("DashStyle", this.Border.DashStyle.ToString());
            // Width is written, and later parsed, using the current culture, so saving and loading
            // must run under the same one.
            xw.WriteAttributeString("Width", this.Border.Width.ToString());
            xw.WriteEndElement();

            xw.WriteEndElement();



        }

        public static FuzzyPanelStyle LoadFromXml(string xml)
        {
            XmlDocument xdoc = new XmlDocument();
            // With no resolver, the document's external references are not fetched.
            xdoc.XmlResolver = null;
            xdoc.LoadXml(xml);

            // A missing node or attribute makes these lookups throw NullReferenceException.
            XmlNode xFilling = xdoc.SelectSingleNode("/StyleItem/Filling");

            string f_Color = xFilling.Attributes["Color"].Value;
            string f_HatchStyle = xFilling.Attributes["HatchStyle"].Value;

            XmlNode xBorder = xdoc.SelectSingleNode("/StyleItem/Border");

            string b_Color = xBorder.Attributes["Color"].Value;
            string b_DashStyle = xBorder.Attributes["DashStyle"].Value;
            string b_Width = xBorder.Attributes["Width"].Value;

            FuzzyPanelStyle ReturnValue = new FuzzyPanelStyle();
            ReturnValue.Filling.Dispose();
            ReturnValue.Border.Dispose();
            if (f_HatchStyle == "None")
            {
                ReturnValue.Filling = new SolidBrush(Color.FromArgb(int.Parse(f_Color)));
            }
            else
            {
                // Loaded hatch brushes always get a transparent background.
                ReturnValue.Filling = new HatchBrush(
                    (HatchStyle)Enum.Parse(typeof(HatchStyle), f_HatchStyle),
                    Color.FromArgb(int.Parse(f_Color)),
                    Color.Transparent);
            }
            ReturnValue.Border = new Pen(Color.FromArgb(int.Parse(b_Color)), float.Parse(b_Width));
            ReturnValue.Border.DashStyle = (DashStyle)Enum.Parse(typeof(DashStyle), b_DashStyle);


            return ReturnValue;
        }
    }
}
