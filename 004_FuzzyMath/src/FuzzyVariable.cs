/*
 * Holds a name, a set of named fuzzy values and a transformation between the user's universe and
 * the unit interval; the two conversion methods pass a fuzzy number through that transformation or
 * through its inverse.
 */
namespace FuzzyMath
{
  public class FuzzyVariable
  {
    /// <summary>
    /// Name of the variable.
    /// </summary>
    private string name;
    public string Name {
      get {return name;}
      set {name = value;}
    }
    
    // All values belonging to this scale
    private NamedFuzzyNumber[] values;
    public NamedFuzzyNumber[] Values{
      get { return values; }
      set { values = value; }
    }

    // Transformation into interval [0;1]
    public UniverseTransformation TransformationToUnitInterval;

    /// <summary>
    /// Default constructor
    /// </summary>
    public FuzzyVariable() : this("", new NamedFuzzyNumber[] { }) { }
    
    public FuzzyVariable(string Name, NamedFuzzyNumber[] Values)
    {
      this.name = Name;
      // The array is kept by reference, not copied, so later changes to the caller's array show
      // through Values.
      this.values = Values;
      // Disable transformation by default
      this.TransformationToUnitInterval = UniverseTransformation.NoTransformation;
    }

    public string[] GetValueNames()
    {
      string[] names = new string[this.Values.Length];
      for (int i = 0; i < this.Values.Length; i++)
        names[i] = this.Values[i].Name;
      
      return names;
    }

    /// <summary>
    /// Maps from the unit interval back to the user's universe, using the inverse of the
    /// transformation that ConvertFromUserInterval applies.
    /// </summary>
    public FuzzyNumber ConvertToUserInterval(FuzzyNumber f)
    {
      return this.TransformationToUnitInterval.InverseTransformation.TransformValue(f);
    }

    public FuzzyNumber ConvertFromUserInterval(FuzzyNumber f)
    {
      return this.TransformationToUnitInterval.TransformValue(f);
    }
  }
}
