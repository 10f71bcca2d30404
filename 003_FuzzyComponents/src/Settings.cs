using System;
using FuzzyMath;

namespace FuzzyComponents
{
    /// <summary>
    /// Settings of the components: size of saved and copied images, the way fuzzy numbers are
    /// drawn, rounding of displayed values. The program loads and saves them with its own settings.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// Width of saved image when its size is not taken from the panel.
        /// </summary>
        public static int SaveImageWidth = 800;
        /// <summary>
        /// Height of saved image when its size is not taken from the panel.
        /// </summary>
        public static int SaveImageHeight = 600;
        /// <summary>
        /// If true, saved image has the size of the panel.
        /// </summary>
        public static bool SaveImageAutodetectSize = true;
        /// <summary>
        /// If true, image copied to clipboard has the size of the panel.
        /// </summary>
        public static bool CopyImageAutodetectSize = true;
        /// <summary>
        /// If true, jumps of membership functions are drawn with open and closed end points.
        /// </summary>
        public static bool DrawFunctionsInMathMode = false;
        /// <summary>
        /// If true, membership functions are drawn also where they are zero.
        /// </summary>
        public static bool DrawAlsoAreasWhereMembershipFunctionIsZero = false;
        /// <summary>
        /// Width of the pen of main axes.
        /// </summary>
        public static float MainAxesLineWidth = 2f;
        /// <summary>
        /// Separator of significant points of fuzzy numbers written as text.
        /// </summary>
        public static SignificantPointSeparatorType SignificantPointSeparator = SignificantPointSeparatorType.Comma;
        /// <summary>
        /// Number of decimal digits of displayed membership degrees.
        /// </summary>
        public static int MembershipValueRoundTo = 3;
        /// <summary>
        /// Number of decimal digits of displayed significant points.
        /// </summary>
        public static int SignificantPointsRoundTo = 3;
        /// <summary>
        /// Count of measure values from which the user is warned before a diagram is shown.
        /// </summary>
        public static int MeasureValuesCountDiagramWarning = 256;
    }
}
