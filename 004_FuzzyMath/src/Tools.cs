/*
 * Static helpers shared across the library. They provide floating-point comparisons with a
 * tolerance of Settings.ComparePrecision, conversion of doubles to and from text with a dot as the
 * decimal mark, array conversions, and small string and matrix utilities.
 */
#region Using directives

using System;
using System.Text;
using System.Globalization;


#endregion

namespace FuzzyMath
{
	public static class Tools
	{
		public static bool DoubleEquals(double a, double b)
		{
            // The tolerance is inclusive: with precision 0.001, 1.0 and 1.001 compare equal.
            double precision = Settings.ComparePrecision;
            return Math.Abs(a - b) <= precision;
		}

        public static bool DoubleIsGreaterThan(double a, double b)
        {
            // True when a is greater than b or lies within precision below it, so equal values
            // also pass. With precision 0.001, (1.0, 1.0) gives true and (0.998, 1.0) gives false.
            double precision = Settings.ComparePrecision;
            return (a + precision) > b;
        }

		public static bool IntervalsEquals(Interval a, Interval b)
		{
			return DoubleEquals(a.Min, b.Min) && DoubleEquals(a.Max, b.Max);
		}

		/// <summary>
		/// Converts double to string using system cultre.
		/// </summary>
		/// <param name="d">double value</param>
		/// <returns>String represenation of double</returns>
		public static string DoubleToString(double d)
		{
			// Formats with the current culture, then turns a decimal comma into a dot, so text
			// written under a comma culture still uses dots; ParseDouble reverses this.
			return d.ToString().Replace(",", ".");
		}

		/// <summary>
		/// Converts string to double using system culture.
		/// </summary>
		/// <param name="s">string</param>
		/// <returns>double value</returns>
		public static double ParseDouble(string s)
		{
			// Swaps the dot for the current culture's decimal separator before parsing with that
			// culture, so "0.5" also parses under comma cultures.
			s = s.Replace('.', System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator[0]);
			return double.Parse(s);
		}

		public static LinearFuzzyNumber[] FuzzyNumberArrayToLinear(FuzzyNumber[] numbers)
		{
			LinearFuzzyNumber[] res = new LinearFuzzyNumber[numbers.Length];
			for (int i = 0; i < numbers.Length; i++)
			{
				res[i] = numbers[i].GetLinearFuzzyNumber();
			}
			return res;
		}

		public static System.Drawing.Point[] PointFArrayToPointArray(System.Drawing.PointF[] polygon)
		{
			System.Drawing.Point[] result = new System.Drawing.Point[polygon.Length];
			for (int i = 0; i < polygon.Length; i++)
			{
				// Math.Round rounds halves to even by default, so 2.5 becomes 2 and 3.5 becomes 4.
				result[i] = new System.Drawing.Point(
					(int)Math.Round(polygon[i].X),
					(int)Math.Round(polygon[i].Y));
			}
			return result;
		}

		public static double[,] TransposeMatrix(double[,] A)
		{
			double[,] B = new double[A.GetLength(1), A.GetLength(0)];
			for (int i = 0; i < B.GetLength(0); i++)
			{
				for (int j = 0; j < B.GetLength(1); j++)
				{
					B[i, j] = A[j, i];
				}
			}

			return B;
		}

		public static string RepeatString(String Text, int Count)
		{
			StringBuilder str = new StringBuilder();
			for (int i = 0; i < Count; i++)
			{
				str.Append(Text);
			}
			return str.ToString();
		}

		public static string ConcatStrings(string Text1, string Text2, string Delimiter)
		{
			// An empty side drops the delimiter: ("a", "", "-") gives "a", while ("a", "b", "-")
			// gives "a-b".
			if (Text1 == "")
				return Text2;
			if (Text2 == "")
				return Text1;

			StringBuilder str = new StringBuilder();
			str.Append(Text1);
			str.Append(Delimiter);
			str.Append(Text2);

			return str.ToString();
		}
	}
}
