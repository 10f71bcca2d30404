using System;

namespace FuzzyMath
{
    /// <summary>
    /// Represents fuzzy number, that has been cutted at specific height.
    /// </summary>
    public class CuttedFuzzyNumber : FuzzyObject
    {
        /// <summary>
        /// The fuzzy number.
        /// </summary>
        public LinearFuzzyNumber FuzzyNumber;
        /// <summary>
        /// The cut height.
        /// </summary>
        public double CutHeight;

        /// <summary>
        /// Initializes a new instance of the <see cref="CuttedFuzzyNumber"/> class.
        /// </summary>
        /// <param name="FuzzyNumber">The fuzzy number.</param>
        /// <param name="CutHeight">The cut height.</param>
        public CuttedFuzzyNumber(LinearFuzzyNumber FuzzyNumber, double CutHeight) : base()
        {
            this.FuzzyNumber = FuzzyNumber;
            this.CutHeight = CutHeight;
        }

        /// <summary>
        /// Gets the Support of this fuzzy number.
        /// </summary>
        /// <value>The support.</value>
        public override Interval Support
        {
            get { return this.FuzzyNumber.Support; }
        }

        /// <summary>
        /// Get the membership function of the fuzzy number in point x.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <returns></returns>
        public override double Membership(double x)
        {
            // A zero cut yields zero membership everywhere, whatever the number's shape.
            if (CutHeight == 0)
            {
                return 0;
            }            
            else
            {
                return Math.Min(FuzzyNumber.Membership(x), CutHeight);
            }
        }

        /// <summary>
        /// Returns the shape - the points fuzzy number is made of.
        /// </summary>
        /// <returns>Shape</returns>
        public override Shape GetShape()
        {
            Shape shape = FuzzyNumber.GetShape();
            // A cut at height 1 or more leaves the shape unchanged.
            if (CutHeight >= 1)
            {
                return shape;
            }

            // Finds the first and last points rising above the cut. If none do, both borders keep
            // their initial values of 0 and Length-1.
            int lowBorder = 0;
            for (int i = 0; i < shape.Points.Length; i++)
            {
                if (shape.Points[i].Y > CutHeight)
                {
                    lowBorder = i;
                    break;
                }
            }

            int highBorder = shape.Points.Length - 1;
            for (int i = shape.Points.Length - 1; i >= 0; i--)
            {
                if (shape.Points[i].Y > CutHeight)
                {
                    highBorder = i;
                    break;
                }
            }

            // The alpha-cut at the cut height gives the x-range where the flattened top begins and
            // ends.
            Interval cut = FuzzyNumber.AlfaCut(CutHeight);

            shape.Points[lowBorder].X = (float)cut.Min;
            shape.Points[highBorder].X = (float)cut.Max;

            // Flattens every point between the borders to the cut height, giving a trapezoid-like
            // top.
            for (int i = lowBorder; i <= highBorder; i++)
            {
                shape.Points[i].Y = (float)CutHeight;
            }
            return shape;
        }

        /// <summary>
        /// Converts to string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return CutHeight.ToString() + ": " + FuzzyNumber.ToString();
        }
    }
}
