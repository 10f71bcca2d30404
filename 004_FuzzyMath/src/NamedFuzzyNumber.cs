namespace FuzzyMath
{
  /// <summary>
  /// It helps to create fuzzy scales.
  /// </summary>
  public class NamedFuzzyNumber
  {
    /// <summary>
    /// Name is what ToString returns, so lists of these show their names.
    /// </summary>
    public string Name;
    public FuzzyNumber Number;

    public NamedFuzzyNumber(string Name, FuzzyNumber Number)
    {
      this.Name = Name;
      this.Number = Number;
    }

    public override string ToString()
    {
      return Name;
    }
  }
}
