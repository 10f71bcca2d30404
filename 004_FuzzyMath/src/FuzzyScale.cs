using System.Collections.Generic;
using Iesi.Collections.Generic;
using System.Xml;
using System.IO;

namespace FuzzyMath
{
  public class FuzzyScale : FuzzyVariable
  {
    #region Constructors and cloning
    
    public FuzzyScale(string Name, NamedFuzzyNumber[] Values) : base(Name, Values) {}

    /// <summary>
    /// Insert "between t1 and t2" values to the scale (Where t1 and t2 are neighbours in original scale).
    /// WARNING: The scale must have all significant points SORTED.
    /// </summary>
    public static FuzzyScale AddBetweenValuesToScale(FuzzyScale Scale)
    {
      // With zero or one values there are no neighbours, and the same instance is returned, not a
      // copy.
      if (Scale.Values.Length <= 1)
        return Scale;

      FuzzyNumberFactory fnChanger = new FuzzyNumberFactory();
      // Contains original and between values
      int newLen = Scale.Values.Length * 2 - 1;
      NamedFuzzyNumber[] NewValues = new NamedFuzzyNumber[newLen];
      // Processing scale	      
      int wrkIndex = 0;
      int nvIndex;
      // The loop stops before the last original value, which is put in after it.
      for(nvIndex = 0; nvIndex < newLen - 2; nvIndex += 2)
      {
        NewValues[nvIndex] = Scale.Values[wrkIndex];
        BetweenFuzzyScaleItem betItem = new BetweenFuzzyScaleItem(Scale, wrkIndex, wrkIndex + 1);
        NewValues[nvIndex + 1] = 
          new NamedFuzzyNumber(betItem.ToString(), betItem.ToFuzzyNumber().Simplify());

        wrkIndex++;
      }
      NewValues[newLen - 1] = Scale.Values[wrkIndex];
      FuzzyScale sc = new FuzzyScale(Scale.Name, NewValues);
      // Set same transformation of user<->unitinterval
      sc.TransformationToUnitInterval = Scale.TransformationToUnitInterval;
      return sc;
    }

    private static FuzzyScale AddExtendedScaleValues(FuzzyScale Scale)
    {
      int len = Scale.Values.Length;
      List<NamedFuzzyNumber> newValues = new List<NamedFuzzyNumber>();
      for (int i = 0; i < len; i++)
      {
        // j starts at i, so each pair i <= j appears once; n values give n(n+1)/2 items, and i ==
        // j keeps the original value.
        for (int j = i; j < len; j++)
        {
          ExtendedFuzzyScaleItem fsi = new ExtendedFuzzyScaleItem(Scale, i, j);
          newValues.Add(new NamedFuzzyNumber(fsi.ToString(), fsi.ToFuzzyNumber().Simplify()));
        }
      }
      FuzzyScale sc = new FuzzyScale(Scale.Name, newValues.ToArray());
      sc.TransformationToUnitInterval = Scale.TransformationToUnitInterval.Clone();
      return sc;
    }

    public static FuzzyScale AddUnknownValueToScale(FuzzyScale Scale)
    {
      NamedFuzzyNumber[] ls = new NamedFuzzyNumber[Scale.Values.Length + 1];
      for (int i = 0; i < Scale.Values.Length;  i++)
      {
        ls[i] = Scale.Values[i];
      }
      ls[ls.Length -1] = new NamedFuzzyNumber(Strings.strFuzzyNumberUnknown, FuzzyNumber.Unknown);
  
      FuzzyScale sc = new FuzzyScale(Scale.Name, ls);
      // The transformation is shared by reference with the source scale.
      sc.TransformationToUnitInterval = Scale.TransformationToUnitInterval;
      return sc;
    }
    
    public static FuzzyScale Empty()
    {
      return new FuzzyScale("", new NamedFuzzyNumber[]{});
    }
    
    
    public FuzzyScale Clone()
    {
      NamedFuzzyNumber[] nv = new NamedFuzzyNumber[this.Values.Length];
      for (int i = 0; i < this.Values.Length; i++)
      {
        FuzzyNumber f = FuzzyNumber.Unknown;
        // A value with a null number becomes Unknown in the clone.
        if (Values[i].Number != null)
        	 f = Values[i].Number.Clone();
        nv[i] = new NamedFuzzyNumber(this.Values[i].Name, f);
      }
      FuzzyScale sc = new FuzzyScale(this.Name, nv);
      sc.TransformationToUnitInterval = this.TransformationToUnitInterval.Clone();
      return sc;
    }

    public FuzzyScale Round(int Precision)
    {
      FuzzyScale nf = Clone();
      for (int i = 0; i < nf.Values.Length; i++)
      {
        // Works on a clone, so this scale keeps its unrounded numbers.
        nf.Values[i].Number = nf.Values[i].Number.Round(Precision);
      }
      return nf;
    }
    
    #endregion

    #region Fuzzy scale methods

    public int FuzzyNumberIndex(FuzzyNumber SearchedValue)
    {
      for (int i = 0; i < this.Values.Length; i++)
        if (this.Values[i].Number.EqualsFuzzyNumber(SearchedValue))
          return i;
      return -1;
    }

    #endregion

    #region predefined scales constructors
    /// <summary>
    /// Create triangular uniform scale.
    /// NOTE: attribute TransformationToUnitInterval has to be set up outside this method
    /// </summary>
    /// <param name="Name">Name of the scale.</param>
    /// <param name="Count">Number of items in the scale.</param>
    /// <returns>New scale</returns>
    public static FuzzyScale MakeUniformTriangularScale(string Name, int Count)
    {
      return MakeUniformScale(Name, Count, 0d);
    }

    /// <summary>
    /// Create trepezoidal uniform scale.
    /// NOTE: attribute TransformationToUnitInterval has to be set up outside this method
    /// </summary>
    /// <param name="Name">Name of the scale.</param>
    /// <param name="Count">Number of items in the scale.</param>
    /// <returns>New scale</returns>
    public static FuzzyScale MakeUniformTrapezoidalScale(string Name, int Count)
    {
      return MakeUniformScale(Name, Count, 1 / 3d);
    }

    public static FuzzyScale MakeRealScale(string Name, int Count)
    {
      NamedFuzzyNumber[] scale = new NamedFuzzyNumber[Count];
      // Count must be at least 2 or this divides by zero. Example: Count 3 gives crisp values 0,
      // 0.5 and 1.
      double range = 1d / (Count- 1);
      for (int j = 0; j < Count; j++)
      {
        // Value names go 'a', 'b', 'c' and on in order; beyond 26 items they are not letters.
        string name = ((char)(97 + j)).ToString();
        FuzzyNumber fuzzy = new FuzzyNumber(j * range);
        scale[j] = new NamedFuzzyNumber(name, fuzzy);
      }

      FuzzyScale scale1 = new FuzzyScale(Name, scale);
      return scale1;
    }

    /// <summary>
    /// Create new scale with uniform fuzzy numbers and all significant points in interval 0..1
    /// NOTE: attribute TransformationToUnitInterval has to be set up outside this method
    /// </summary>
    /// <param name="Name">Name of the scale.</param>
    /// <param name="Count">Number of items in the scale.</param>
    /// <param name="KernelRelativeSize">Relative width of the kernel. 0 is triangle, whereas 1/3 is trapezoid.</param>
    /// <returns>New scale</returns>
    public static FuzzyScale MakeUniformScale(string Name, int Count, double KernelRelativeSize)
    {
      NamedFuzzyNumber[] scale = new NamedFuzzyNumber[Count];
      // Each slope is half of what the kernel leaves over. Example: kernel 1/3 gives slopes of
      // 1/3.
      double wfuture = (1 - KernelRelativeSize) / 2;
      // The first value has its left slope cut off, so it starts at full membership at 0.
      scale[0] = new NamedFuzzyNumber("a", new FuzzyNumber(0d, 0d, KernelRelativeSize, KernelRelativeSize + wfuture));
      double actX = KernelRelativeSize;
      double normalizeRange = 0;
      for (int j = 1; j < Count; j++)
      {
        string name = ((char)(97 + j)).ToString();
        FuzzyNumber fuzzy;
        if (j == Count - 1)
        {
          // The last value is cut off on the right the same way; its right end gives the total
          // width used for scaling.
          fuzzy = new FuzzyNumber(actX, actX + wfuture, actX + wfuture + KernelRelativeSize, actX + wfuture + KernelRelativeSize);
          normalizeRange = actX + wfuture + KernelRelativeSize;
        }
        else
        {
          // The right end at actX + 1 makes neighbours cross where membership is 0.5.
          fuzzy = new FuzzyNumber(actX, actX + wfuture, actX + wfuture + KernelRelativeSize, actX + 1);
          actX = actX + wfuture + KernelRelativeSize;
        }
        scale[j] = new NamedFuzzyNumber(name, fuzzy);
      }

      // Multiply all items ba 1/NormalizeRange
      double ratio = 1 / normalizeRange;
      for (int i = 0; i < scale.Length; i++)
      {
        for (int sp = 0; sp < scale[i].Number.SignificantPoints.Length; sp++)
          scale[i].Number.SignificantPoints[sp] *= ratio;
      }

      FuzzyScale scale1 = new FuzzyScale(Name, scale);
      return scale1;
    }
    #endregion

    #region Xml methods

    public string SaveToXml()
    {
      StringWriter sw = new StringWriter();
      XmlTextWriter xw = new XmlTextWriter(sw);
      xw.Formatting = Formatting.Indented;
      xw.WriteStartDocument();
      this.SaveToXml(xw);
      xw.WriteEndDocument();
      return sw.ToString();
    }
    
    public void SaveToXml(XmlTextWriter xw)
    {
      // Base attributes
      xw.WriteStartElement("FuzzyScale");
      xw.WriteAttributeString("Name", Name);
      // Save transformation first
      TransformationToUnitInterval.SaveToXml(xw);

      for(int i = 0; i<Values.Length; i++){
        xw.WriteStartElement("Item");
        xw.WriteAttributeString("Name", Values[i].Name);
        xw.WriteAttributeString("Value", Values[i].Number.ToString());
        xw.WriteEndElement();
      }

      xw.WriteEndElement();
    }

    public static FuzzyScale LoadFromXml(string xml)
    {
      System.Xml.XmlDocument xd = new System.Xml.XmlDocument();
      // No resolver, so external entities and DTDs in the XML are not fetched.
      xd.XmlResolver = null;
      xd.LoadXml(xml);

      System.Xml.XmlNode n = xd.SelectSingleNode("/FuzzyScale");
      // A missing root or Name attribute causes a NullReferenceException.
      string Name = n.Attributes["Name"].Value;

      System.Xml.XmlNodeList nl = xd.SelectNodes("/FuzzyScale/Item");

      NamedFuzzyNumber[] fnlist = new NamedFuzzyNumber[nl.Count];
      int i = 0;
      foreach (System.Xml.XmlNode nitem in nl)
      {
        string name = nitem.Attributes["Name"].Value;
        FuzzyNumber f = FuzzyNumber.Parse(nitem.Attributes["Value"].Value);
        fnlist[i] = new NamedFuzzyNumber(name, f);
        i++;
      }

      FuzzyScale s = new FuzzyScale(Name, fnlist);
      // Load transformation to unit interval
      n = xd.SelectSingleNode("/FuzzyScale/UniverseTransformation");
      // Without a saved transformation the scale keeps the identity mapping set in its
      // constructor.
      if(n != null){
        s.TransformationToUnitInterval = UniverseTransformation.LoadFromXml(n.OuterXml);
      }
      return s;
    }

    #endregion
  }
}
