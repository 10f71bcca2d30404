#region Using directives


#endregion

namespace FuzzyMath
{
	public enum MembershipFunctionType
	{
		Linear,
		Gauss,
		Quadratic
	}

	public enum FuzzyDistanceMethodType
	{
		SimmilarityOfFuzzySets,
		DistanceOfFuzzyNumbers
	}

	public enum SignificantPointSeparatorType
	{
		Comma,
		Space
	}

	/// <summary>
	/// Determines method of inference.
	/// </summary>
	public enum FuzzyInferenceType
	{
		/// <summary>
		/// Fuzzy inference.
		/// </summary>
		Mamdani,
		/// <summary>
		/// Crisp inference.
		/// </summary>
		Sugeno,
		/// <summary>
		/// Classic sugeno inference using WOWA        
		/// </summary>
		SugenoWOWA,
		/// <summary>
		/// Based on clssification. Found rule with maximal support and choose it's output. 
		/// </summary>
		SingleWinner,
		/// <summary>
		/// Based on clssification. Found only rules with support and confidence above some treshold. 
		/// Than gets those rules and do voting, to determine output.
		/// </summary>
		VotingByMultipleRules,
	}

	/// <summary>
	/// Determinеs method of finding Else rule i LB.
	/// </summary>
	public enum FuzzyBaseElseType
	{
		/// <summary>
		/// Use only else input.
		/// </summary>
		NoHitOnly,
		/// <summary>
		/// Use regular else rule.
		/// </summary>
		ElseRule,
		/// <summary>
		/// Use custom-typed else rule (not size of space and size of hit)
		/// </summary>
		ElseRuleLukasiewicz
	}

	/// <summary>
	/// Determines type of linguistic approximation.
	/// </summary>
	public enum LinguisticAproximationType
	{
		/// <summary>
		/// Use only result of distances.
		/// </summary>
		Simple,
		/// <summary>
		/// Use relative errors and closenesses.
		/// </summary>
		Extended,
		/// <summary>
		/// Use ranking of x-axis rounded AVG.
		/// </summary>
		Sugeno
	}

	public enum CriteriaType
	{
		Qualitative,
		Quantitative
	}
}
