/*
 * Holds a polyline of PointF points describing a membership function. It can convert this polyline
 * into canvas coordinates for drawing or into a LinearFuzzyNumber built from alpha-cuts. The
 * geometric methods rewrite Points in place. ToFuzzyNumber also changes Points: it first trims
 * flat zero runs at both ends with DeleteZeros, then samples GetInterval at evenly spaced alpha
 * levels.
 */
#region Using directives

using System;
using System.Drawing;
using System.Text;

#endregion

namespace FuzzyMath
{
	public class Shape
	{
		#region Fields

		public PointF[] Points;

		#endregion

		#region .ctors

		public Shape()
		{

		}

		public Shape(PointF[] Points)
		{
			this.Points = Points;
		}

		#endregion



		public void Scale(Point CanvasStartPosition, Size CanvasSize, double MaxX, double MaxY)
		{
			// Maps shape coordinates to pixels with y flipped, since screen y grows downward. With
			// a 200x100 canvas at (0,0), MaxX 10 and MaxY 1, point (5, 0.5) becomes (100, 50) and
			// (5, 1) becomes (100, 0).
			double scaleX = CanvasSize.Width / MaxX;
			double scaleY = CanvasSize.Height / MaxY;

			for (int i = 0; i < Points.Length; i++)
			{
				Points[i] = new PointF(
					CanvasStartPosition.X + (float)Points[i].X * (float)scaleX,
					CanvasStartPosition.Y + (float)CanvasSize.Height - (float)Points[i].Y * (float)scaleY);
			}
		}

		public void Move(double x, double y)
		{
			for (int i = 0; i < Points.Length; i++)
			{
				Points[i] = new PointF(Points[i].X + (float)x, Points[i].Y + (float)y);
			}
		}

		public void FlipVertical(double MaxX, double MaxY)
		{
			for (int i = 0; i < Points.Length; i++)
			{
				Points[i] = new PointF(Points[i].X, (float)MaxY - Points[i].Y);
			}
		}

		public void Rotate(double MaxX, double MaxY)
		{
			for (int i = 0; i < Points.Length; i++)
			{
				// Maps (x, y) to (MaxY - y, x); with MaxY 5, (2, 1) becomes (4, 2).
				Points[i] = new PointF((float)MaxY - Points[i].Y, Points[i].X);
			}
		}

		public override string ToString()
		{
			StringBuilder str = new StringBuilder();
			foreach (PointF point in Points)
			{
				str.Append("(");
				str.Append(point.ToString());
				str.Append(") ");
			}

			return str.ToString();
		}

		public void DeleteZeros()
		{
			// Counts leading points that sit on zero and are followed by another zero, so the last
			// zero before the rise is kept. Y values 0,0,0,1,0,0 give zerosInFront 2 and
			// zerosInBack 1, leaving 0,1,0.
			int zerosInFront = 0;
			for (int i = 0; i < Points.Length - 1; i++)
			{
				if (Points[i].Y == 0 && Points[i + 1].Y == 0)
					zerosInFront++;
				else
					break;
			}
			int zerosInBack = 0;
			// The bound Math.Max(1, zerosInFront) stops the back scan from recounting front zeros.
			// An all-zero shape of four points keeps only its last point.
			for (int i = Points.Length - 1; i > Math.Max(1, zerosInFront); i--)
			{
				if (Points[i].Y == 0 && Points[i - 1].Y == 0)
					zerosInBack++;
				else
					break;
			}

			int count = Points.Length - zerosInFront - zerosInBack;

			{
				PointF[] points = new PointF[count];
				for (int i = 0; i < count; i++)
				{
					points[i] = Points[i + zerosInFront];
				}
				Points = points;
			}
		}

		public void AddAddStartAndEndPoints(float MinX, float MaxX)
		{
			if (Points.Length < 2)
				return;

			// DoubleIsGreaterThan allows for ComparePrecision, so a zero-height point at MinX is
			// put in front even when the first X equals MinX. The same holds for MaxX at the end.
			bool addStart = Tools.DoubleIsGreaterThan(Points[0].X, MinX);
			bool addEnd = Tools.DoubleIsGreaterThan(MaxX, Points[Points.Length - 1].X);

			int arraySize = Points.Length;
			int increment = 0;
			if (addStart)
			{
				arraySize++;
				increment = 1;
			}
			if (addEnd)
			{
				arraySize++;
			}

			PointF[] points = new PointF[arraySize];

			if (addStart)
			{
				points[0] = new PointF(MinX, 0);
			}

			for (int i = 0; i < Points.Length; i++)
			{
				points[i + increment] = Points[i];
			}

			if (addEnd)
			{
				points[points.Length - 1] = new PointF(MaxX, 0);
			}

			Points = points;
		}

		/// <summary>
		/// Returns alfa-cut
		/// </summary>
		/// <param name="alfa">Alfa value</param>
		/// <param name="LastInterval">Interval for previous alfa-cut</param>
		/// <param name="LastAlfa">Previous alfa value</param>
		/// <returns>Returns alfa-cut</returns>
		private Interval GetInterval(double alfa, Interval LastInterval, double LastAlfa)
		{
			int decimals = Settings.RoundToForMathOperations;

			//левая граница
			int firstPoint = 0;
			// Left edge: find the first point whose Y, rounded to RoundToForMathOperations
			// decimals, reaches alfa, and interpolate against the point before it. If no point
			// reaches alfa, index 0 is used.
			for (int i = 0; i < Points.Length; i++)
			{
				if (Math.Round(Points[i].Y, decimals) >= alfa)
				{
					firstPoint = i;
					break;
				}
			}

			int firstPointLast = firstPoint - 1;
			int firstPointCurr = firstPoint;
			if (firstPointLast < 0)
				firstPointLast = 0;

			double mk = Points[firstPointCurr].Y - Points[firstPointLast].Y;

			double k;
			// A zero rise occurs, for example, when the found point is the first one and is paired
			// with itself; k is then 0 and the edge is that point's own X.
			if (mk == 0) //when line is horizontal
				k = 0;
			else
				k = (alfa - Points[firstPointLast].Y) / mk;

			double leftSide = Points[firstPointLast].X + k * (Points[firstPointCurr].X - Points[firstPointLast].X);

			//правая граница
			int lastPoint = Points.Length - 1;
			// The right edge mirrors the left. For points (0,0), (2,1), (4,0) at alfa 0.5, the
			// left side interpolates to 1 and the right side to 3, giving [1, 3].
			for (int i = Points.Length - 1; i >= 0; i--)
			{
				if (Math.Round(Points[i].Y, decimals) >= alfa)
				{
					lastPoint = i;
					break;
				}
			}

			int lastPointLast = lastPoint;
			int lastPointCurr = lastPoint + 1;
			if (lastPointCurr >= Points.Length)
				lastPointCurr = lastPointLast;

			mk = Points[lastPointLast].Y - Points[lastPointCurr].Y;

			if (mk == 0) //when line is horizontal
				k = 0;
			else
				k = (alfa - Points[lastPointLast].Y) / mk;

			double rightSide = Points[lastPointLast].X - k * (Points[lastPointCurr].X - Points[lastPointLast].X);

			return new Interval(leftSide, rightSide);
		}

		public LinearFuzzyNumber ToFuzzyNumber()
		{
			int cutsCount = Settings.AlfaCutsCount;

			// Left ends fill the front in rising alfa order and right ends fill the back,
			// mirrored. With 3 cuts (alfa 0, 0.5, 1) the layout is min0, min0.5, min1, max1,
			// max0.5, max0.
			double[] cuts = new double[cutsCount * 2];

			Interval curInterval = Interval.Unknown;
			DeleteZeros();

			for (int i = 0; i < cutsCount; i++)
			{
				double an = i * (1.0 / (cutsCount - 1));
				double al = (i - 1) * (1.0 / (cutsCount - 1));
				curInterval = GetInterval(an, curInterval, al);
				cuts[i] = curInterval.Min;
				cuts[cuts.Length - 1 - i] = curInterval.Max;
			}

			return new LinearFuzzyNumber(cuts);
		}
	}
}
