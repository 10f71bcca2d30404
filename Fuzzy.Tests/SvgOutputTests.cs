/*
 * Draws a triangular fuzzy number (1, 2, 3) labelled Price on a 400 × 300 FuzzyPanel. It then
 * calls the private SaveSVG or SaveMetapost by reflection with a temporary file name and reads the
 * text back. The tests check that the output holds filled and line shapes, the label and the
 * kernel value 2.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using FuzzyComponents;
using FuzzyMath;
using Xunit;

namespace Fuzzy.Tests
{
    public class SvgOutputTests
    {
        // "Save image" calls SaveSVG or SaveMetapost once its file dialog gives a .svg or .mp name.
        static string SaveImage(string method, string ext)
        {
            FuzzyPanel panel = new FuzzyPanel();
            panel.Size = new Size(400, 300);
            panel.SetObject(new LinearFuzzyNumber(1, 2, 3), "Price");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ext);
            // Calling the private method with a path skips the file dialog; the method writes
            // straight to that file.
            typeof(FuzzyPanel).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { file });
            string text = File.ReadAllText(file);
            File.Delete(file);
            return text;
        }

        [Fact]
        public void SavedSvgHoldsShapesAndLabels()
        {
            XDocument doc = XDocument.Parse(SaveImage("SaveSVG", ".svg"));
            // SVG elements live in this namespace, so they are found only by qualified name.
            XNamespace svg = "http://www.w3.org/2000/svg";
            Assert.NotEmpty(doc.Descendants(svg + "polygon"));
            Assert.NotEmpty(doc.Descendants(svg + "polyline"));
            string[] texts = doc.Descendants(svg + "text").Select(t => t.Value).ToArray();
            Assert.Contains("Price", texts);
            Assert.Contains("2", texts);
        }

        [Fact]
        public void SavedMetapostHoldsShapesAndLabels()
        {
            string mp = SaveImage("SaveMetapost", ".mp");
            Assert.Contains("beginfig(1);", mp);
            Assert.Contains("--cycle withcolor", mp);
            // The label appears as a quoted string argument in the Metapost output.
            Assert.Contains("(\"Price\")", mp);
            Assert.EndsWith("end\n", mp);
        }
    }
}
