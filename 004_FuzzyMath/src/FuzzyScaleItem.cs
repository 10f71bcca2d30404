using System;

namespace FuzzyMath
{
  /// <summary>
  /// Identify specific value of scale. It could be: "xi", "xi/xj" or "xi-xj".
  /// </summary>
  public abstract class FuzzyScaleItem
  {
    /// <summary>
    /// Scale which will contain result of comparison.
    /// </summary>
    public FuzzyScale Scale;

    /// <summary>
    /// Index to Values array.
    /// </summary>
    public int From;
    /// <summary>
    /// Index to Values array.
    /// </summary>
    public int To;
    public FuzzyNumber FromNumber 
    { 
      // Indexes into the live scale, so setters change the shared scale values in place.
      get { return Scale.Values[From].Number; }
      set { Scale.Values[From].Number = value; } 
    }
    public string FromName 
    { 
      get { return Scale.Values[From].Name; }
      set { Scale.Values[From].Name = value; } 
    }
    public FuzzyNumber ToNumber
    {
      get { return Scale.Values[To].Number; }
      set { Scale.Values[To].Number = value; }
    }
    public string ToName
    {
      get { return Scale.Values[To].Name; }
      set { Scale.Values[To].Name = value; }
    }

    public FuzzyScaleItem(FuzzyScale Scale, int From, int To)
    {
      this.Scale = Scale;
      this.From = From;
      this.To = To;
    }

    public static FuzzyScaleItem Parse(string s, FuzzyScale Scale)
    {
      return Parse(s, Scale, typeof(ExtendedFuzzyScaleItem));
    }

    public static FuzzyScaleItem Parse(string s, FuzzyScale Scale, System.Type PreferedScaleItemType)
    {
      s = s.Trim();
      System.Type type = PreferedScaleItemType;
      // "/" is tested last, so a string holding both "-" and "/" parses as a between item.
      if (s.Contains("-")) type = typeof(ExtendedFuzzyScaleItem);
      if (s.Contains("/")) type = typeof(BetweenFuzzyScaleItem);
      if(type == typeof(ExtendedFuzzyScaleItem)){
        return ExtendedFuzzyScaleItem.Parse(s, Scale);
      }else{
        return BetweenFuzzyScaleItem.Parse(s, Scale);
      }
    }

    public FuzzyNumber ToFuzzyNumber()
    {
      return new FuzzyNumber(ToLinearFuzzyNumber());
    }
    
    public abstract string ToXmlString();

    public abstract LinearFuzzyNumber ToLinearFuzzyNumber();

    public static FuzzyScaleItem GetUnknownScaleItem(FuzzyScale Scale)
    {
      // -1 for both indexes marks the unknown item; the ToString, Parse and ToLinearFuzzyNumber
      // methods all check for it.
      return new ExtendedFuzzyScaleItem(Scale, -1, -1);
    }

    public static FuzzyScaleItem GetUnknownScaleItem()
    {
      return FuzzyScaleItem.GetUnknownScaleItem(FuzzyScale.Empty());
    }
  }

  /// <summary>
  /// Represent item from scale created with operator "-". Corresponding string format is "X...-X..."
  /// </summary>
  public class ExtendedFuzzyScaleItem : FuzzyScaleItem
  {
    public ExtendedFuzzyScaleItem(FuzzyScale Scale, int From, int To)
      : base(Scale, From, To)
    {}

    /// <summary>
    /// Create simple string with representation of scale item.
    /// </summary>
    /// <returns>String in format: xi, x1-x2.</returns>
    public override string ToString()
    {
      if (From == -1 && To == -1) return Strings.strFuzzyNumberUnknown;
      if (From == To) return FromName;
      // A range over the whole scale says nothing, so it is shown as unknown.
      if (From == 0 && To == this.Scale.Values.Length - 1) return Strings.strFuzzyNumberUnknown;
      return string.Format(Strings.strFromTo, FromName, ToName);
    }

    /// <summary>
    /// Create xml string for given scale item.
    /// </summary>
    /// <returns>String in xml format: "Index1-Index2"</returns>
    public override string ToXmlString()
    {
      // The unknown item comes out as "-1", which Parse checks for first.
      if (From == To) return From.ToString();
      return From.ToString() + "-" + To.ToString();
    }

    /// <summary>
    /// Create instance of ExtendedFuzzyScaleItem from string in xml format.
    /// </summary>
    /// <param name="s">Xml string: "xi-xj"</param>
    /// <param name="Scale">Corresponding scale</param>
    /// <returns>new instance</returns>
    public static ExtendedFuzzyScaleItem Parse(string s, FuzzyScale Scale)
    {
      s = s.Trim();
      try
      {
        // This check must come before the "-" split, since "-1" itself contains "-".
        if (s == "-1") return (ExtendedFuzzyScaleItem)FuzzyScaleItem.GetUnknownScaleItem(Scale);
        if (s.Contains("-"))
        {
          // Splitting at most in two keeps a second "-" in the right part, where int.Parse fails.
          string[] fromTo = s.Split(new char[] { '-' }, 2);
          return new ExtendedFuzzyScaleItem(Scale, int.Parse(fromTo[0]), int.Parse(fromTo[1]));
        }
        else
        {
          int item = int.Parse(s);
          return new ExtendedFuzzyScaleItem(Scale, item, item);
        }
      }
      catch
      {
        // Any parse or format error, including int overflow, ends here; the inner exception is not
        // kept.
        throw new System.ApplicationException("The string has not the valid format for ExtendedFuzzyScaleItem.");
      }
    }

    /// <summary>
    /// Compute linguistic value denoted by this item.
    /// </summary>
    /// <returns>fuzzy number</returns>
    public override LinearFuzzyNumber ToLinearFuzzyNumber()
    {
      if (From == -1 && To == -1) return LinearFuzzyNumber.Unknown;
      if (From == To) return FromNumber.GetLinearFuzzyNumber();

      FuzzyNumberFactory fnFactory = new FuzzyNumberFactory();
      return fnFactory.MakeFromTo(FromNumber.GetLinearFuzzyNumber(), ToNumber.GetLinearFuzzyNumber());
    }
  }

  /// <summary>
  /// Represent item from scale created with operator "/". Corresponding string format is "X.../X..."
  /// </summary>
  public class BetweenFuzzyScaleItem : FuzzyScaleItem
  {
    public BetweenFuzzyScaleItem(FuzzyScale Scale, int From, int To)
      : base(Scale, From, To)
    { }

    /// <summary>
    /// Create simple string with representation of scale item.
    /// </summary>
    /// <returns>String in format: xi, x1/x2.</returns>
    public override string ToString()
    {
      if (From == -1 && To == -1) return Strings.strFuzzyNumberUnknown;
      if (From == To) return FromName;
      // A one-value scale has no real neighbours, so the item reads as unknown.
      if (From == 0 && this.Scale.Values.Length <= 1) return Strings.strFuzzyNumberUnknown;
      return string.Format(Strings.strBetweenAnd, FromName, ToName);
    }

    /// <summary>
    /// Create xml string for given scale item.
    /// </summary>
    /// <returns>String in xml format: "Index1/Index2"</returns>
    public override string ToXmlString()
    {
      if (From == To) return From.ToString();
      return From.ToString() + "/" + To.ToString();
    }

    /// <summary>
    /// Create instance of BetweenFuzzyScaleItem from string in xml format.
    /// </summary>
    /// <param name="s">Xml string: "xi/xj"</param>
    /// <param name="Scale">Corresponding scale</param>
    /// <returns>new instance</returns>
    public static BetweenFuzzyScaleItem Parse(string s, FuzzyScale Scale)
    {
      s = s.Trim();
      try
      {
        if (s.Contains("/"))
        {
          string[] fromTo = s.Split(new char[] { '/' }, 2);
          return new BetweenFuzzyScaleItem(Scale, int.Parse(fromTo[0]), int.Parse(fromTo[1]));
        }
        else
        {
          int item = int.Parse(s);
          return new BetweenFuzzyScaleItem(Scale, item, item);
        }
      }
      catch
      {
        throw new System.ApplicationException("The string has not the valid format for BetweenFuzzyScaleItem.");
      }
    }

    /// <summary>
    /// Compute linguistic value denoted by this item.
    /// </summary>
    /// <returns>fuzzy number</returns>
    public override LinearFuzzyNumber ToLinearFuzzyNumber()
    { 
      if (From == -1 && To == -1) return LinearFuzzyNumber.Unknown;
      if (From == To)
        return FromNumber.GetLinearFuzzyNumber();

      FuzzyNumberFactory fnFactory = new FuzzyNumberFactory();
      return fnFactory.MakeBetweenNumber(FromNumber.GetLinearFuzzyNumber(), ToNumber.GetLinearFuzzyNumber());
    }

  }
}
