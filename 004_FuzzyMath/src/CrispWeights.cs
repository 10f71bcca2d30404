using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace FuzzyMath
{
    /// <summary>
    /// Represents a common list of crisp weights for FuzzyWeights. Sum of all weights should be 1.
    /// </summary>
    public class CrispWeights
    {
        /// <summary>
        /// List of crisp weights. Sum of all weights should be 1.
        /// </summary>
        public List<decimal> Weights;

        /// <summary>
        /// Creates an empty instance.
        /// </summary>
        public CrispWeights()
        {
            Weights = new List<decimal>();
        }

        /// <summary>
        /// Creates an instance using an existing list of weights.
        /// </summary>
        /// <param name="Weights"></param>
        public CrispWeights(List<decimal> Weights)
        {
            // The list is kept by reference, so later changes by the caller show up in this
            // instance and the other way round.
            this.Weights = Weights;
        }

        /// <summary>
        /// Load weights from XML
        /// </summary>
        /// <returns>new weights</returns>
        public static CrispWeights LoadFromXml(String xml)
        {
            CrispWeights newWeights = new CrispWeights();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            // Only Weight elements directly under a root named Weights are read; any other root
            // yields an empty list rather than an error.
            XmlNodeList weights = doc.SelectNodes("/Weights/Weight");
            newWeights.Weights = new List<decimal>();

            foreach (XmlNode n in weights)
            {
                // decimal.Parse uses the current culture, so a file written under a culture with a
                // comma decimal separator may not load under another one.
                decimal weight = decimal.Parse(n.Attributes["Value"].Value);
                newWeights.Weights.Add(weight);
            }

            return newWeights;
        }

        /// <summary>
        /// Save weights to XmlTextWriter
        /// </summary>
        /// <param name="xw">destination</param>
        public void SaveToXml(XmlTextWriter xw)
        {
            SaveToXml(xw, "");
        }

        /// <summary>
        /// Save weights to XmlTextWriter
        /// </summary>
        /// <param name="xw">destination</param>
        public void SaveToXml(XmlTextWriter xw, String Type)
        {
            xw.WriteStartElement("Weights");
            // An empty Type means no Type attribute is written at all.
            if (Type != "")
            {
                xw.WriteAttributeString("Type", Type);
            }

            foreach (decimal w in Weights)
            {
                xw.WriteStartElement("Weight");
                // ToString uses the current culture, matching the Parse in LoadFromXml only when
                // both run under the same culture.
                xw.WriteAttributeString("Value", w.ToString());
                xw.WriteEndElement();
            }

            xw.WriteEndElement();
        }

        /// <summary>
        /// Creates new weights identical with the original except that they are in inverted order.
        /// </summary>
        /// <returns>Inverted weights</returns>
        public CrispWeights Reverse()
        {
            CrispWeights w = new CrispWeights();
            // The values are copied first, so reversing never touches this instance's list.
            w.Weights.AddRange(this.Weights);
            w.Weights.Reverse();
            return w;
        }

        /// <summary>
        /// Return number of weights
        /// </summary>
        public int Count
        {
            get
            {
                return Weights.Count;
            }
        }

        /// <summary>
        /// Creates uniform CrispWeights
        /// </summary>
        /// <param name="Count">number of weights</param>
        /// <returns>weights</returns>
        public static CrispWeights GetUniformWeights(int Count)
        {
            CrispWeights w = new CrispWeights();
            if (Count == 0) return w;
            // Division by Count can leave a remainder; for example three weights of 0.3333... sum
            // just short of 1, and CorrectWeights then moves the difference onto the last weight.
            decimal value = 1.0M / (decimal)Count;
            for (int i = 0; i < Count; i++)
            {
                w.Weights.Add(value);
            }
            w.CorrectWeights();
            return w;
        }

        /// <summary>
        /// Create fuzzy weights
        /// </summary>
        /// <returns></returns>
        public FuzzyWeights ToFuzzyWeights()
        {
            FuzzyWeights fw = new FuzzyWeights();
            double value;
            foreach (decimal d in Weights)
            {
                value = (double)d;
                fw.Weights.Add(new FuzzyNumber(value));
            }
            return fw;
        }

        /// <summary>
        /// Sum all weights
        /// </summary>
        /// <returns>sum of all weights</returns>
        public decimal WeightsSum()
        {
            decimal sum = 0;
            foreach (decimal w in Weights)
            {
                sum += w;
            }
            return sum;
        }

        /// <summary>
        /// Returns the value whitch should be added to the weights list in order to make the sum equal to 1
        /// </summary>
        /// <returns></returns>
        public decimal ValueToBeNormalized()
        {
            return 1 - WeightsSum();
        }

        /// <summary>
        /// Distribute ValueToBeNormalized among all weights
        /// </summary>
        public void CorrectWeights()
        {
            double c = Settings.ComparePrecision;
            // With no weights there is nothing to adjust, and AreNormalized treats that case as
            // normalized too.
            if (Weights.Count == 0) return;
            // The walk starts at the last weight, so the whole correction lands there unless
            // clamping to 0 or 1 stops it, and only then spills onto earlier weights.
            for (int i = Weights.Count - 1; i >= 0; i--)
            {
                // The remaining difference is recomputed on each step because the previous step
                // may have absorbed only part of it.
                if ((double)Math.Abs(ValueToBeNormalized()) > c)
                {
                    decimal w = Weights[i];
                    w += ValueToBeNormalized();
                    // Clamping keeps each weight inside 0 to 1, so the sum can still differ from 1
                    // after the loop, for example when every weight is already 1.
                    if (w < 0) w = 0;
                    if (w > 1) w = 1;
                    Weights[i] = w;
                }
            }
        }

        /// <summary>
        /// Return true if sum of all weights is 1.
        /// </summary>
        /// <returns></returns>
        public bool AreNormalized()
        {
            if (Weights.Count == 0)
                return true;

            decimal precision = (decimal)Settings.ComparePrecision;
            return (Math.Abs(WeightsSum() - 1) <= precision);
        }

        /// <summary>
        /// Returns true if each value belongs to the interval &lt;0,1&gt;.
        /// </summary>
        /// <returns></returns>
        public bool AreOnCorrectInterval()
        {
            if (Weights.Count == 0)
                return true;

            decimal precision = (decimal)Settings.ComparePrecision;
            foreach (decimal d in Weights)
            {
                // The interval is widened by the compare precision on both sides, so tiny rounding
                // overshoots still pass.
                if (d < 0 - precision || d > 1 + precision)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns crisp weights in a new array
        /// </summary>
        /// <returns>values</returns>
        public decimal[] ToDecimalsArray()
        {
            return this.Weights.ToArray();
        }

        /// <summary>
        /// Returns crisp weights in a new array as doubles
        /// </summary>
        /// <returns></returns>
        public double[] ToDoublesArray()
        {
            double[] values = new double[this.Weights.Count];
            for (int i = 0; i < this.Weights.Count; i++)
            {
                values[i] = (double)this.Weights[i];
            }
            return values;
        }
    }
}
