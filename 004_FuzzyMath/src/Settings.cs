/*
 * Global mutable defaults read by the fuzzy math: ComparePrecision is the tolerance in interval
 * and weight checks, and AlfaCutsCount sets how many alpha levels OWA and weight resampling use.
 * Changing a field affects every later calculation in the process.
 */
using System;

namespace FuzzyMath
{
	public static class Settings
	{
        public static int CompareRoundTo
        {
            get
            {
                // With ComparePrecision 0.0001 this gives 4; the int cast truncates, so 0.0005
                // gives 3 (from 3.3).
                return (int)-Math.Log10(ComparePrecision);
            }

        }
        /// <summary>
        /// OWA spaces its levels 1/(AlfaCutsCount - 1) apart, from 0 to 1, and fuzzy numbers built
        /// on these levels get twice this many significant points, e.g. 120 for the default 60.
        /// </summary>
        public static int AlfaCutsCount = 60;
        /// <summary>
        /// Precisio used in distance computations. If the distance difference of two alternatives is smaller than this value, they are considered equal.
        /// </summary>
        public static double DistancePrecision = 0.01;
        /// <summary>
        /// Precisio used in computations related to ceter of fuzzy number
        /// </summary>
        public static int CentrePrecision  = 300;
        /// <summary>
        /// Precisio used in computations related to uncertainity of fuzzy number
        /// </summary>
        public static int UncertainityPrecision = 300;
        /// <summary>
        /// Precisio used in computations related to membership function
        /// </summary>
        public static double MembershipPrecision = 0.0001;
        /// <summary>
        /// Precision used in computations related to inference
        /// </summary>
        public static int InferencePrecision = 10;
        /// <summary>
        /// Precision used in comparisons of fuzzy numbers
        /// </summary>
        public static double ComparePrecision = 0.0001;
        /// <summary>
        /// The number of significant points counts is rounded to value of 3
        /// </summary>
        public static int RoundToForMathOperations = 3;
        /// <summary>
        /// Value where to show the message to user intively... for alternative evaluation, for example each 100% alternatives computed, the user is asked whether she wants to go on or not
        /// </summary>
        public static int ProgressStep = 100;
        /// <summary>
        /// Default values for trapezoidal/triangular fuzzy numbers.
        /// </summary>
        public static Interval EvaluationInterval = new Interval(0,1);
		/// <summary>
		/// If set to true, system will log error messages to the log.
		/// </summary>
		public static bool LogErrors = true;
		/// <summary>
		/// If set to true, system will log warning messages to the log.
		/// </summary>
		public static bool LogWarnings = true;
		/// <summary>
		/// If set to true, system will log notice messages to the log.
		/// </summary>
		public static bool LogNotices = true;
		/// <summary>
		/// If set to true, system will log debug messages to the log. Debug messages are logged only in debug version of the system
		/// </summary>
		public static bool LogDebug = false;
		/// <summary>
		/// If set to true, system will log Start and End of main modules to the log.
		/// </summary>
		public static bool LogStartEnd = false;
	}
}
