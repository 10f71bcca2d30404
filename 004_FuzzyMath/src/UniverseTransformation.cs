/*
 * Maps values linearly from a source Universe onto TransformToInterval, the unit interval by
 * default, keeping or reversing the direction. Fuzzy numbers are mapped point by point, and the
 * settings are written to and read from a single XML element.
 */
using System.Xml;

namespace FuzzyMath
{
	public class UniverseTransformation
	{
		public UniverseTransformation() : this(Interval.UnitInterval, true)
		{			
		}
		public UniverseTransformation(Interval Universe) : this(Universe, true)
		{			
		}
		public UniverseTransformation(Interval Universe, bool Increasing)
		{
			this.Universe = Universe;
			this.Increasing = Increasing;

			this.TransformToInterval = Interval.UnitInterval;
		}

		/// <summary>
		/// Swaps source and target but keeps the direction, so a decreasing map stays decreasing
		/// when inverted.
		/// </summary>
		public UniverseTransformation InverseTransformation
		{
			get
			{
				UniverseTransformation InverseTransformation = new UniverseTransformation(this.TransformToInterval, this.Increasing);
				InverseTransformation.TransformToInterval = this.Universe;
				return InverseTransformation;
			}
		}

		public UniverseTransformation Clone()
		{
			UniverseTransformation clone = new UniverseTransformation();
			clone.Universe = this.Universe;
			clone.TransformToInterval = this.TransformToInterval;
			clone.Increasing = this.Increasing;
			return clone;
		}

		public Interval Universe;
		public Interval TransformToInterval;
		public bool Increasing;

		/// <summary>
		/// Maps by relative position: with Universe [0, 10] and the unit target, 4 becomes 0.4 when
		/// increasing and 0.6 when decreasing. A zero-width universe sends every value to the
		/// target minimum, and values outside the universe land outside the target.
		/// </summary>
		public double TransformValue(double Value)
		{
			if (Tools.DoubleEquals(Universe.Size(), 0d))
			{
				return this.TransformToInterval.Min;
			}

			double valueSize = Value - this.Universe.Min;
			double valueRelativeSize = valueSize / Universe.Size();

			if (this.Increasing)
			{
				return (this.TransformToInterval.Min + (valueRelativeSize * this.TransformToInterval.Size()));
			}
			else
			{
				return (this.TransformToInterval.Max - (valueRelativeSize * this.TransformToInterval.Size()));
			}
		}

		/// <summary>
		/// When decreasing, the source points are read from the end, so the mapped points still
		/// ascend. The membership function is passed on unchanged.
		/// </summary>
		public FuzzyNumber TransformValue(FuzzyNumber Value)
		{
			FuzzyNumber ret = new FuzzyNumber(new double[Value.SignificantPoints.Length], Value.MembershipFunction);
			for (int i = 0; i < ret.SignificantPoints.Length; i++)
			{
				if (this.Increasing)
				{
					ret.SignificantPoints[i] = this.TransformValue(Value.SignificantPoints[i]);
				}
				else
				{
					ret.SignificantPoints[i] = this.TransformValue(Value.SignificantPoints[Value.SignificantPoints.Length - 1 - i]);
				}
			}

			return ret;
		}

		public void SaveToXml(XmlTextWriter xw)
		{
			Interval def = Interval.UnitInterval;
			
			xw.WriteStartElement("UniverseTransformation");

			xw.WriteAttributeString("Universe", this.Universe.ToString());
			// TransformToInterval is written only when it differs from the unit interval, which is
			// the default LoadFromXml keeps when the attribute is absent.
			if (!Tools.IntervalsEquals(this.TransformToInterval, def))
			{
				xw.WriteAttributeString("TransformToInterval", this.TransformToInterval.ToString());
			}			

			xw.WriteAttributeString("Increasing", this.Increasing.ToString());

			xw.WriteEndElement();
		}

		public static UniverseTransformation LoadFromXml(string xml)
		{
			XmlDocument doc = new XmlDocument();
			// With no resolver, the parser does not fetch external resources.
			doc.XmlResolver = null;
			doc.LoadXml(xml);

			UniverseTransformation loaded = new UniverseTransformation();
			XmlNode ut = doc.SelectSingleNode("/UniverseTransformation");
			// Missing attributes keep the defaults of the parameterless constructor.
			if (ut.Attributes["Universe"] != null)
			{
				loaded.Universe = Interval.Parse(ut.Attributes["Universe"].Value);
			}			
			if (ut.Attributes["TransformToInterval"] != null)
			{
				loaded.TransformToInterval = Interval.Parse(ut.Attributes["TransformToInterval"].Value);
			}
			if (ut.Attributes["Increasing"] != null)
			{
				loaded.Increasing = bool.Parse(ut.Attributes["Increasing"].Value);
			}

			return loaded;
		}

        public static UniverseTransformation NoTransformation
        {
            get
            {
                return new UniverseTransformation();
            }
        }
    }

	
}
