/*
 * Holds a list of fuzzy weights and reshapes, checks and stores them. LoadFromXml and SaveToXml
 * use the same Weights/Weight/Value layout, and ToCrispWeights reduces each weight to its centre.
 * AreNormalized and Normalize first bring all weights to one significant-point count, because both
 * walk the points by index across weights. The normalization test keeps its linear weights in a
 * shared field that the private Sigma, Omega, Suma and GetIStar helpers read, so that field must
 * be filled before they run.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace FuzzyMath
{
	public class FuzzyWeights
	{
		private System.Collections.Generic.List<FuzzyNumber> weights;

		public System.Collections.Generic.List<FuzzyNumber> Weights
		{
			get { return weights; }
			set { weights = value; }
		}
	
		public FuzzyWeights()
		{
			weights = new System.Collections.Generic.List<FuzzyNumber>();
		}
        /// <summary>
        /// Keeps the given list itself, so later changes through either reference are seen by both.
        /// </summary>
        public FuzzyWeights(System.Collections.Generic.List<FuzzyNumber> Weights)
		{
			weights = Weights;
		}
		public static FuzzyWeights LoadFromXml(string xml)
		{
			FuzzyWeights weights = new FuzzyWeights();
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			XmlNodeList nodeList = doc.SelectNodes("/Weights/Weight");
			weights.weights = new System.Collections.Generic.List<FuzzyNumber>();
			foreach(XmlNode node in nodeList) 
			{
			    // Every Weight element needs a Value attribute, whose text is parsed by
			    // FuzzyNumber.Parse as the counterpart of the ToString used in SaveToXml.
			    FuzzyNumber number = FuzzyNumber.Parse(node.Attributes["Value"].Value);
				weights.weights.Add(number);
			}		
			return weights;
		}
		/// <summary>
		/// Gives Count crisp weights of 1/Count each, e.g. 4 gives four weights of 0.25; a zero or
		/// negative count gives an empty list.
		/// </summary>
		public static FuzzyWeights GetUniformWeights(int Count) {
			FuzzyWeights Result = new FuzzyWeights();
			if(Count==0) return Result;
			double value = 1.0/Count;
			for(int i=0;i<Count;i++) {
				Result.Weights.Add(new FuzzyNumber(value));
			}
			return Result;
		}
		/// <summary>
		/// Re-centres each support on its old midpoint with total width NewLength, clipped to
		/// [0,1], and trims the kernel to fit inside it. Example: support [0.2,0.6], kernel
		/// [0.35,0.45] and NewLength 0.2 give support [0.3,0.5] with the kernel unchanged.
		/// </summary>
		public void SetSupports(double NewLength) {
			NewLength = NewLength / 2.0;
			for(int i=0;i<Weights.Count;i++) {
				MembershipFunctionType type = Weights[i].MembershipFunction;
				double center = (Weights[i].Support.Min + Weights[i].Support.Max) / 2.0;
				Interval newSupport = new Interval(Math.Max(0,center - NewLength),Math.Min(1,center + NewLength));
				Interval newKernel  = new Interval( Math.Max(Weights[i].Kernel.Min,newSupport.Min), Math.Min(Weights[i].Kernel.Max,newSupport.Max) ); 
				Weights[i] = new FuzzyNumber(	newSupport.Min,newKernel.Min,
					newKernel.Max,newSupport.Max);
				// A newly built FuzzyNumber does not carry the old membership function type, so it
				// is copied back.
				Weights[i].MembershipFunction = type;
			}
		}
		/// <summary>
		/// Mirror of SetSupports: the kernel is re-centred and clipped to [0,1], and the support is
		/// only widened as far as needed to still contain it.
		/// </summary>
		public void SetKernels(double NewLength)
		{
			NewLength = NewLength / 2.0;
			for(int i=0;i<Weights.Count;i++) 
			{
				MembershipFunctionType type = Weights[i].MembershipFunction;
				double center = (Weights[i].Kernel.Min + Weights[i].Kernel.Max) / 2.0;
				Interval newKernel = new Interval(Math.Max(0,center - NewLength),Math.Min(1,center + NewLength));
				Interval newSupport  = new Interval( Math.Min(Weights[i].Support.Min,newKernel.Min), Math.Max(Weights[i].Support.Max,newKernel.Max) );
				Weights[i] = new FuzzyNumber(	newSupport.Min,newKernel.Min,
					newKernel.Max,newSupport.Max);
				Weights[i].MembershipFunction = type;
			}
		}

		public void SaveToXml(XmlTextWriter xw)
		{

			  xw.WriteStartElement("Weights");
			foreach(FuzzyNumber number in weights) 
			{
				xw.WriteStartElement("Weight");
				xw.WriteAttributeString("Value",number.ToString());
				xw.WriteEndElement();
			}
			xw.WriteEndElement();	
		}

		public FuzzyMath.CrispWeights ToCrispWeights()
		{
			FuzzyMath.CrispWeights Result = new FuzzyMath.CrispWeights();
			foreach(FuzzyNumber number in Weights)
			{
				Result.Weights.Add((decimal)number.Centre());
			}
			return Result;
		}

		/// <summary>
		/// Reads Weights[0], so the list must hold at least one weight.
		/// </summary>
		public bool HaveTheSamePointCount() {
			int count = Weights[0].SignificantPoints.Length;
			for(int i=0;i<Weights.Count;i++) {
				if(Weights[i].SignificantPoints.Length != count) return false;
			}
			return true;
		}
		public void ConvertToSamePointCount() {
			FuzzyNumberFactory factory = new FuzzyNumberFactory();
			for(int i=0;i<Weights.Count;i++) {
				// Resamples every weight to twice Settings.AlfaCutsCount points.
				Weights[i] = FuzzyNumberFactory.ChangeSignificantPointsCount(Weights[i],Settings.AlfaCutsCount*2);
			}
		}

		private double Sigma(LinearFuzzyNumber V, double Alfa) {
			Interval tmp = V.AlfaCut(Alfa);
			return tmp.Size();
		}
		private double Omega(double Alfa) {
			double Result = 1;
			for(int i=0;i<linWeights.Length;i++) {
				Result -= linWeights[i].AlfaCut(Alfa).Min;
			}
			return Result;
		}
		private double Suma(int iStar, double Alfa) {
			double result = 0;
			for(int i=0;i<linWeights.Length;i++) {
				if(i!=iStar) result = result + Sigma(linWeights[i],Alfa);
			}
			return result;
		}
		/// <summary>
		/// On ties the first index wins because the comparison is strict.
		/// </summary>
		private int GetIStar(double Alfa) {
			double maks = double.MinValue;
			int result = 0;
			for(int i=0;i<linWeights.Length;i++) {
				double tmp = Sigma(linWeights[i],Alfa);
				if(tmp>maks) {
					maks = tmp;
					result = i;
				}
			}
			return result;
		}
		/// <summary>
		/// Filled by AreNormalizedSamePointCount; empty until then.
		/// </summary>
		private LinearFuzzyNumber[] linWeights;
		/// <summary>
		/// Returns how far 1 lies outside the range spanned by the summed kernel bounds, negative
		/// when the lower sum exceeds 1. Example: two kernels [0.6,0.7] give 1 - 1.2 = -0.2.
		/// </summary>
		public double ValueToBeNormalzable() {
			double min = 0;
			double max = 0;
			foreach(FuzzyNumber Number in Weights) {
				Interval I = Number.Kernel;
				min += I.Min;
				max += I.Max;
			}
			if(min>1) return 1-min;
			if(max<1) return 1-max;
			return 0;
		}

		public bool AreNormalizable() {
			double Min = 0;
			double Max = 0;
			double tolerance = Settings.ComparePrecision;
			foreach(FuzzyNumber Number in Weights) {
				Interval I = Number.Kernel;
				Min += I.Min;
				Max += I.Max;
			}
			// True when 1 lies between the summed kernel minimums and maximums, widened by
			// ComparePrecision.
			return (Min-tolerance<=1) && (Max+tolerance>=1);
		}
		public bool AreNormalized() {
            // Works on a copy of the list, so resampling does not replace this object's weights.
            List<FuzzyNumber> r = new System.Collections.Generic.List<FuzzyNumber>(Weights);
            FuzzyWeights w = new FuzzyWeights(r);
			if(!w.HaveTheSamePointCount()) {
				w.ConvertToSamePointCount();
			}
			return w.AreNormalizedSamePointCount();
		}
		private bool AreNormalizedSamePointCount() {
			linWeights = Tools.FuzzyNumberArrayToLinear(Weights.ToArray());
			// Only the first half of the points is walked; at each level the widest cut iStar must
			// satisfy width(iStar) <= Omega <= sum of the other widths, within ComparePrecision.
			int n = Weights[0].SignificantPoints.Length / 2;
			for(int k=0;k<n;k++) {
				double alfa = linWeights[0].GetAlfaOfSignificantPoint(k);
				int iStar = GetIStar(alfa);
				double v1=Sigma(linWeights[iStar],alfa);
				double v2 = Omega(alfa);
				double v3 = Suma(iStar, alfa);
				double tolerance = Settings.ComparePrecision;
				if(!(v1<=v2+tolerance && v2<=v3+tolerance)) return false;
			}
			return true;
		}

		public bool AreOnCorrectInterval() {
            double tolerance = Settings.ComparePrecision;
			foreach(FuzzyNumber number in Weights) {
                Interval I = number.Support;
                if ((I.Min < (0.0 - tolerance)) || (I.Max > (1.0 + tolerance))) return false;
            }
			return true;
		}

		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			bool first = true;
			int i=1;
			foreach(FuzzyNumber number in Weights) {
				if(!first) {
					sb.Append("; ");
				} else {
					first = false;
				}
				sb.Append("w" + i.ToString()+" = ");
				sb.Append(number.ToStringSimpleFormat());
				i++;
			}
			return sb.ToString();
		}
		/// <summary>
		/// Tightens each weight in turn: first-half points are raised to at least 1 minus the
		/// others' mirrored points, and second-half points are lowered to at most that. Example
		/// with two points each: A [0.1,0.9] and B [0.3,0.5] turn A into [0.5,0.7]. Updates happen
		/// in place and in order, so later weights are tightened against already adjusted ones.
		/// </summary>
		public void Normalize() {
			if(!HaveTheSamePointCount()) {
				ConvertToSamePointCount();
			}
			int n = n = this.Weights[0].SignificantPoints.Length / 2;
			for(int iStar=0;iStar<this.Weights.Count;iStar++) {
				for(int k=0;k<n;k++) {
					double tmp = 1;
					// Index len-k-1 is the point mirroring k on the opposite side.
					int index = this.Weights[0].SignificantPoints.Length - k -1;
					for(int i=0;i<this.Weights.Count;i++) {
						if(i==iStar) continue;
						tmp -= this.Weights[i].SignificantPoints[index];
					}
                    this.Weights[iStar].SignificantPoints[k] = Math.Max(this.Weights[iStar].SignificantPoints[k], tmp);
				}
                for (int k = n; k < this.Weights[0].SignificantPoints.Length; k++)
                {
					double tmp = 1;
                    int index = this.Weights[0].SignificantPoints.Length - k - 1;
					for(int i=0;i<this.Weights.Count;i++) {
						if(i==iStar) continue;
						tmp -= this.Weights[i].SignificantPoints[index];
					}
                    this.Weights[iStar].SignificantPoints[k] = Math.Min(this.Weights[iStar].SignificantPoints[k], tmp);
				}
			}
		}


	}
}
