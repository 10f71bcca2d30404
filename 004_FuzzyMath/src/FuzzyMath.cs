/*
 * Implements interval arithmetic and extends it to fuzzy numbers by applying each interval
 * operation to matching alpha cuts and packing the resulting bounds into a LinearFuzzyNumber.
 * FuzzySet stores a membership function sampled on an evenly spaced grid and can turn itself into
 * a LinearFuzzyNumber through pseudo alpha cuts. AlternativesList holds alternatives that share
 * one GoalTree, saves and loads them as XML, and fills their cached values while raising a static
 * Progress event. GoalTreeNode is the abstract tree node: a value is computed recursively from its
 * children, nodes are serialized with a type tag that CreateNodeFromType turns back into an
 * instance, and ids come from a static MaxId counter that loading and pasting keep ahead of every
 * id in use.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Drawing;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace FuzzyMath
{
    ///<summary>
    ///Provides arithmetic operations using fuzzy operations.
    ///</summary>
    public static class FuzzyNumberArithemtic
    {
        /// <summary>
        /// Endpoints add directly, e.g. [1,2] + [3,5] = [4,7].
        /// </summary>
        public static Interval Add(Interval A, Interval B)
        {
            return new Interval(A.Min + B.Min, A.Max + B.Max);
        }

        public static Interval Subtract(Interval A, Interval B)
        {
            // The smallest difference pairs A's low end with B's high end, e.g. [1,2] - [3,5] =
            // [-4,-1].
            return new Interval(A.Min - B.Max, A.Max - B.Min);
        }


        public static Interval Multiply(Interval A, Interval B)
        {
            // All four endpoint products are needed because negative endpoints can reverse order,
            // e.g. [-1,2] * [3,4] gives -3, -4, 6, 8, so the result is [-4,8].
            double temp1 = A.Min * B.Min;
            double temp2 = A.Min * B.Max;
            double temp3 = A.Max * B.Min;
            double temp4 = A.Max * B.Max;

            return new Interval(Math.Min(Math.Min(temp1, temp2), Math.Min(temp3, temp4)),
                Math.Max(Math.Max(temp1, temp2), Math.Max(temp3, temp4)));
        }


        public static Interval Divide(Interval A, Interval B)
        {
            // Uses the same four-candidate rule as Multiply; with a zero endpoint in B, IEEE
            // double division yields an infinity or NaN that is passed on to Math.Min and
            // Math.Max.
            double temp1 = A.Min / B.Min;
            double temp2 = A.Min / B.Max;
            double temp3 = A.Max / B.Min;
            double temp4 = A.Max / B.Max;

            return new Interval(Math.Min(Math.Min(temp1, temp2), Math.Min(temp3, temp4)),
                Math.Max(Math.Max(temp1, temp2), Math.Max(temp3, temp4)));
        }

        /// <summary>
        /// The squares of the endpoints alone miss the minimum when the interval spans zero, e.g.
        /// [-2,3] gives 4 and 9, but the true range is [0,9]; temp3 adds 0 as a third candidate in
        /// that case.
        /// </summary>
        public static Interval Square(Interval A)
        {
            double temp1 = A.Min * A.Min;
            double temp2 = A.Max * A.Max;
            double temp3 = temp2;

            if (A.Contains(0))
            {
                temp3 = 0;
            }

            return new Interval(Math.Min(Math.Min(temp1, temp2), temp3),
                Math.Max(Math.Max(temp1, temp2), temp3));
        }

        public static Interval Negate(Interval A)
        {
            // Endpoints swap so that Min stays below Max, e.g. [1,3] becomes [-3,-1].
            return new Interval(-1 * A.Max, -1 * A.Min);
        }

        public static Interval Invert(Interval A)
        {
            // 1/A is computed as the degenerate interval [1,1] divided by A, so it follows
            // Divide's rules, including its zero behaviour.
            Interval One = new Interval(1d, 1d);
            return Divide(One, A);
        }


        public delegate Interval BinaryIntervalOperationDelegate(Interval A, Interval B);
        public delegate Interval UnaryIntervalOperationDelegate(Interval A);

        public static LinearFuzzyNumber PerformFuzzyNumberOperationPerIntervals(LinearFuzzyNumber a, UnaryIntervalOperationDelegate operation)
        {
            double[] temp = new double[Settings.AlfaCutsCount * 2];

            Interval intTemp = new Interval(0, 1);
            for (int i = 0; i < Settings.AlfaCutsCount; i++)
            {
                // i * (1/(n-1)) gives 0 on the first pass and exactly 1 on the last, so the
                // support and the core are both included.
                double alfa = i * (1d / (Settings.AlfaCutsCount - 1));
                intTemp = operation.Invoke(a.AlfaCut(alfa));

                temp[i] = intTemp.Min;
                temp[temp.Length - 1 - i] = intTemp.Max;
            }


            return new LinearFuzzyNumber(temp);
        }


        /// <summary>
        /// Same layout as the unary version, but both operands are cut at the same alfa before the
        /// interval operation combines them.
        /// </summary>
        public static LinearFuzzyNumber PerformFuzzyNumberOperationPerIntervals(LinearFuzzyNumber a, LinearFuzzyNumber b, BinaryIntervalOperationDelegate operation)
        {
            double[] temp = new double[Settings.AlfaCutsCount * 2];

            Interval intTemp = new Interval(0, 1);
            for (int i = 0; i < Settings.AlfaCutsCount; i++)
            {
                double alfa = i * (1d / (Settings.AlfaCutsCount - 1));
                intTemp = operation.Invoke(a.AlfaCut(alfa), b.AlfaCut(alfa));

                temp[i] = intTemp.Min;
                temp[temp.Length - 1 - i] = intTemp.Max;
            }


            return new LinearFuzzyNumber(temp);
        }

        public static LinearFuzzyNumber Add(LinearFuzzyNumber A, LinearFuzzyNumber B)
        {
            return PerformFuzzyNumberOperationPerIntervals(A, B, new BinaryIntervalOperationDelegate(Add));
        }


        public static LinearFuzzyNumber Subtract(LinearFuzzyNumber A, LinearFuzzyNumber B)
        {
            return PerformFuzzyNumberOperationPerIntervals(A, B, new BinaryIntervalOperationDelegate(Subtract));
        }

        public static LinearFuzzyNumber Multiply(LinearFuzzyNumber A, LinearFuzzyNumber B)
        {
            return PerformFuzzyNumberOperationPerIntervals(A, B, new BinaryIntervalOperationDelegate(FuzzyNumberArithemtic.Multiply));
        }

        public static LinearFuzzyNumber Multiply(double c, LinearFuzzyNumber A)
        {
            // The scalar c goes through LinearFuzzyNumber's double constructor so it can be
            // multiplied cut by cut like any other operand.
            return PerformFuzzyNumberOperationPerIntervals(new LinearFuzzyNumber(c), A, new BinaryIntervalOperationDelegate(FuzzyNumberArithemtic.Multiply));
        }
        public static LinearFuzzyNumber Divide(LinearFuzzyNumber A, LinearFuzzyNumber B)
        {
            return PerformFuzzyNumberOperationPerIntervals(A, B, new BinaryIntervalOperationDelegate(Divide));
        }


        public static LinearFuzzyNumber Square(LinearFuzzyNumber A)
        {
            return PerformFuzzyNumberOperationPerIntervals(A, new UnaryIntervalOperationDelegate(Square));
        }

        public static LinearFuzzyNumber Negate(LinearFuzzyNumber A)
        {
            return PerformFuzzyNumberOperationPerIntervals(A, new UnaryIntervalOperationDelegate(FuzzyNumberArithemtic.Negate));
        }

        public static LinearFuzzyNumber Invert(LinearFuzzyNumber A)
        {
            return PerformFuzzyNumberOperationPerIntervals(A, new UnaryIntervalOperationDelegate(FuzzyNumberArithemtic.Invert));
        }





        //FuzzyNumber verions

        public static FuzzyNumber Add(FuzzyNumber A, FuzzyNumber B)
        {
            // Each FuzzyNumber overload converts its operands to linear form, uses the
            // LinearFuzzyNumber overload, and wraps the result in a new FuzzyNumber.
            return new FuzzyNumber(Add(A.GetLinearFuzzyNumber(), B.GetLinearFuzzyNumber()));
        }


        public static FuzzyNumber Subtract(FuzzyNumber A, FuzzyNumber B)
        {
            return new FuzzyNumber(Subtract(A.GetLinearFuzzyNumber(), B.GetLinearFuzzyNumber()));
        }

        public static FuzzyNumber Multiply(FuzzyNumber A, FuzzyNumber B)
        {
            return new FuzzyNumber(Multiply(A.GetLinearFuzzyNumber(), B.GetLinearFuzzyNumber()));
        }

        public static FuzzyNumber Multiply(double c, FuzzyNumber A)
        {
            return new FuzzyNumber(Multiply(c, A.GetLinearFuzzyNumber()));
        }

        public static FuzzyNumber Divide(FuzzyNumber A, FuzzyNumber B)
        {
            return new FuzzyNumber(Divide(A.GetLinearFuzzyNumber(), B.GetLinearFuzzyNumber()));
        }


        public static FuzzyNumber Square(FuzzyNumber A, FuzzyNumber B)
        {
            return new FuzzyNumber(Square(A.GetLinearFuzzyNumber()));
        }

        public static FuzzyNumber Negate(FuzzyNumber A)
        {
            return new FuzzyNumber(Negate(A.GetLinearFuzzyNumber()));
        }

        public static FuzzyNumber Invert(FuzzyNumber A)
        {
            return new FuzzyNumber(Invert(A.GetLinearFuzzyNumber()));
        }

    }

    ///<summary>
    ///This class keeps sampled fuzzy set
    ///</summary>
    public class FuzzySet : FuzzyObject
    {
        /// <summary>
        /// The caller's array is stored as a reference, so later changes made through it change
        /// this set's memberships.
        /// </summary>
        public FuzzySet(double MinItem, double MaxItem, double[] Memberships)
        {
            this.minItem = MinItem;
            this.maxItem = MaxItem;
            this.memberships = Memberships;
        }

        /// <summary>
        /// Samples FuzzyObject at Precision points that include both ends, e.g. range 0..10 with
        /// Precision 11 gives step 1 and x = 0, 1, ..., 10. With Precision 1 the step stays 0 and
        /// only MinItem is sampled.
        /// </summary>
        public FuzzySet(double MinItem, double MaxItem, FuzzyObject FuzzyObject, int Precision)
        {
            this.minItem = MinItem;
            this.maxItem = MaxItem;
            memberships = new double[Precision];

            double step = 0;
            if (memberships.Length > 1)
            {
                step = (maxItem - minItem) / (memberships.Length - 1);
            }
            for (int i = 0; i < Precision; i++)
            {
                double x = minItem + i * step;
                memberships[i] = FuzzyObject.Membership(x);
            }
        }

        public FuzzySet(double MinItem, double MaxItem, FuzzyObject FuzzyObject) : this(MinItem, MaxItem, FuzzyObject, DefaultPrecision) { }

        /// <summary>
        /// The empty set is one zero-membership sample at 0.
        /// </summary>
        public FuzzySet() : this(0, 0, new double[1]) { }


        const int DefaultPrecision = 300;

        double minItem;
        double maxItem;
        double[] memberships;

        /// <summary>
        /// Spacing between neighbouring samples; it is 0 when there are fewer than two, and
        /// getIndexFromX uses that 0 to return index 0.
        /// </summary>
        double getStep()
        {
            if (memberships.Length <= 1)
            {
                return 0;
            }

            return (maxItem - minItem) / (memberships.Length - 1);
        }

        /// <summary>
        /// Returns the position(value) from given index
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public double getXFromIndex(int index)
        {
            // No clamping is done here, so an index outside the array gives an x outside [minItem,
            // maxItem].
            double x = minItem + index * getStep();

            return x;
        }

        /// <summary>
        /// Returns index from given position(value)
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public int getIndexFromX(double x)
        {
            double step = getStep();

            if (step <= 0)
            {
                return 0;
            }

            // The cast truncates toward zero, e.g. min 0, step 0.5, x = 1.2 gives 2.4 and then
            // index 2. Slightly negative offsets also truncate to 0, and the clamps below catch
            // any remaining out-of-range results.
            int index = (int)((x - minItem) / step);

            if (index >= memberships.Length)
            {
                index = memberships.Length - 1;
            }

            if (index < 0)
            {
                index = 0;
            }

            return index;
        }

        /// <summary>
        /// Returns the interval specifying the support
        /// </summary>
        public override Interval Support
        {
            get
            {
                // The cut is taken just above zero by ComparePrecision, so samples with zero
                // membership are left out. If no sample reaches that level, the whole sampled
                // range is returned.
                Interval result = PseudoAlfacut(0 + Settings.ComparePrecision);
                if (result == null)
                {
                    return new Interval(minItem, maxItem);
                }

                return result;
            }
        }

        /// <summary>
        /// Returns the value of membership function for given alternative
        /// </summary>
        /// <param name="x">The alternative</param>
        /// <returns></returns>
        public override double Membership(double x)
        {
            // Points outside the sampled range have membership 0 instead of a clamped edge sample.
            if (x < minItem)
            {
                return 0;
            }

            if (x > maxItem)
            {
                return 0;
            }

            // Guards the indexing below, since getIndexFromX returns 0 even for an empty array.
            if (memberships.Length == 0)
            {
                return 0;
            }

            return memberships[getIndexFromX(x)];
        }


        /// <summary>
        /// This function is very useful for comparing
        /// </summary>
        /// <param name="alfa"></param>
        /// <returns></returns>
        public Interval PseudoAlfacut(double alfa)
        {
            // Finds the first and last samples whose membership is at least alfa and returns the x
            // range between them; any dips in between are ignored. Example: memberships [0, 0.5,
            // 1, 0.5, 0] over 0..4 with alfa 0.5 gives indices 1 and 3, so [1,3]. Returns null
            // when no sample reaches alfa.
            int indexMinItem = -1;
            int indexMaxItem = -1;

            for (int i = 0; i < memberships.Length; i++)
            {
                if (memberships[i] >= alfa)
                {
                    indexMinItem = i;
                    break;
                }
            }

            for (int i = memberships.Length - 1; i >= 0; i--)
            {
                if (memberships[i] >= alfa)
                {
                    indexMaxItem = i;
                    break;
                }
            }

            if (indexMinItem < 0 || indexMaxItem < 0)
            {
                return null;
            }

            return new Interval(getXFromIndex(indexMinItem), getXFromIndex(indexMaxItem));
        }

        /// <summary>
        /// Preforms linear fuzzy number approximation (TR2 complaint)
        /// </summary>
        /// <returns></returns>
        public LinearFuzzyNumber ToLinearFuzzyNumber()
        {
            // Uses the same min-front, max-back layout as PerformFuzzyNumberOperationPerIntervals.
            // Level 0 comes from Support, and each higher level comes from a pseudo alpha cut.
            double[] temp = new double[Settings.AlfaCutsCount * 2];
            
            
            Interval intTemp = Support;

            temp[0] = intTemp.Min;
            temp[temp.Length - 1] = intTemp.Max;

            for (int i = 1; i < Settings.AlfaCutsCount; i++)
            {
                double alfa = i * (1d / (Settings.AlfaCutsCount - 1));
                Interval t = PseudoAlfacut(alfa);

                // When a level has no samples (e.g. the peak is 0.9 and alfa is 1), the previous
                // level's interval is reused, so every slot is filled and the bounds never widen
                // as alfa rises.
                if (t != null)
                {
                    intTemp = t;
                }

                temp[i] = intTemp.Min;
                temp[temp.Length - 1 - i] = intTemp.Max;
            }


            return new LinearFuzzyNumber(temp);
        }



        ///<summary>
        ///Returns the shape of the sampled membership function
        ///</summary>
        public override Shape GetShape()
        {
            // Two extra points at height 0 under the first and last sample close the outline down
            // to the axis, which is why the array has memberships.Length + 2 points.
            PointF[] points = new PointF[memberships.Length + 2];
            points[0] = new PointF((float)getXFromIndex(0), 0);
            points[memberships.Length + 1] = new PointF((float)getXFromIndex(memberships.Length - 1), 0);

            for (int i = 0; i < memberships.Length; i++)
            {
                points[i + 1] = new PointF((float)getXFromIndex(i), (float)memberships[i]);
            }

            return new Shape(points);
        }
    }


#region List of alternatives

    ///<summary>
    ///List of project alternatives
    ///</summary>
    public class AlternativesList
    {



        /// <summary>
        ///Goal tree of project
        /// </summary>
        public GoalTree Tree
        {
            // Setting the tree passes it to the alternatives already in the list; alternatives
            // added later do not receive it through this setter.
            get { return tree; }
            set
            {
                tree = value;
                foreach (Alternative a in Alternatives)
                {
                    a.Tree = tree;
                }
            }
        }

        
        
        GoalTree tree;

        

        public List<Alternative> Alternatives = new List<Alternative>();


        public AlternativesList(GoalTree Tree)
        {
            this.Tree = Tree;
        }


        ///<summary>
        ///Removes irrelevant criteria from fuzzy numbers
        ///</summary>
        public void PurifyCriteria()
        {
            // With no tree, an empty id list is passed on to each alternative's PurifyCriteria.
            int[] ids;
            if (Tree != null)
            {
                ids = Tree.GetCriteriaIDs();
            }
            else
            {
                ids = new int[0];
            }

            foreach (Alternative a in Alternatives)
            {
                a.PurifyCriteria(ids);
            }
        }

        ///<summary>
        ///Sorts list by value
        ///</summary>
        ///<param name="BestFirst">If true best alternatives will be first on the list, otherwise the worst</param>
        public void SortByValue(bool BestFirst)
        {
            Alternatives.Sort(new AlternativeValueComparer(BestFirst));
        }

        ///<summary>
        ///Sorts list by name
        ///</summary>
        public void SortByName()
        {
            SortByName(true);
        }

        ///<summary>
        ///Sorts list by name
        ///</summary>
        public void SortByName(bool Ascending)
        {
            Alternatives.Sort(new AlternativeNameComparer(Ascending));
        }

        ///<summary>
        ///If there are link nodes to the criteria, the first one is converted to the criteria node; otherwise the criteria values are removed from the alternatives
        ///</summary>
        ///<param name="criteria">Criteria to remove</param>
        ///<returns>If true then it has converted link to the criteria node to criteria node</returns>
        public bool DeleteCriteriaFromAlternatives(CriteriaNode criteria)
        {
            // Needs a non-null Tree. If a link to the criteria exists, the criteria node takes the
            // first link's place, parent and name; it keeps its Id, so the alternatives' values
            // for it stay valid and true is returned. Otherwise the matching value is removed from
            // every alternative and false is returned.
            int ID = criteria.Id;

            List<LinkNode> links = Tree.GetAllLinksToNode(ID);

            if (links.Count > 0)
            {
                criteria.Parent = links[0].Parent;
                criteria.Name = links[0].Name;

                // The link is swapped in place inside its parent's ChildNodes list, so the
                // criteria appears at the link's position.
                int index = links[0].Parent.ChildNodes.IndexOf(links[0]);
                links[0].Parent.ChildNodes[index] = criteria;

                return true;
            }

            foreach (Alternative a in Alternatives)
            {
                // Null means this alternative has no value stored for the criteria, so there is
                // nothing to remove.
                IdValue v = a.GetCriteriaItemByIdOrNull(ID);
                if (v != null)
                {
                    a.CriteraValues.Remove(v);
                }
            }

            return false;
        }

        ///<summary>
        ///Adds new criteria to every alternative (with unknown value)
        ///</summary>
        ///<param name="CriteriaId">The ID of the new criteria</param>
        public void AddCriteriaToAlternatives(int CriteriaId)
        {
            foreach (Alternative a in Alternatives)
            {
                // Alternatives that already have a value for this id are skipped, which avoids
                // duplicate entries; new entries start as FuzzyNumber.Unknown.
                if (a.GetCriteriaItemByIdOrNull(CriteriaId) == null)
                {
                    IdValue val = new IdValue(CriteriaId, FuzzyNumber.Unknown);
                    a.CriteraValues.Add(val);
                }
            }
        }



        public void SaveToXml(XmlTextWriter xw, bool SaveChachedValues)
        {
            // The running assembly's version is written so that LoadFromXmlFile can refuse files
            // from a newer build.
            string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            xw.WriteStartElement("AlternativesList");
            xw.WriteAttributeString("SoftwareVersion", version);
            if (Tree != null)
            {
                Tree.SaveToXml(xw);
            }

            xw.WriteStartElement("Alternatives");
            xw.WriteAttributeString("Count", Alternatives.Count.ToString());


            int n = 0;

            foreach (Alternative a in Alternatives)
            {
                a.SaveToXml(xw, SaveChachedValues);
                n++;
                // Progress is raised on every 100th alternative, and DoEvents lets the window
                // process messages during long saves.
                if (Progress != null && (n % 100 == 0))
                {
                    Progress(n, Alternatives.Count);
                    Application.DoEvents();
                }
            }

            // The first call closes Alternatives and the second closes AlternativesList, matching
            // the two start elements above.
            xw.WriteEndElement();

            xw.WriteEndElement();
        }

        ///<summary>
        ///Returns the string representation of the object in XML
        ///</summary>
        ///<param name="SaveChachedValues">If true saves also computed values</param>
        public string SaveToXml(bool SaveChachedValues)
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);
            xw.Formatting = Formatting.Indented;
            xw.WriteStartDocument();
            SaveToXml(xw, SaveChachedValues);
            xw.WriteEndDocument();
            return sw.ToString();
        }

        ///<summary>
        ///Saves the XML string to an ecoding UTF8 file
        ///</summary>
        ///<param name="SaveChachedValues">If true saves also computed values</param>
        public void SaveToXmlFile(string FileName, bool SaveChachedValues)
        {
            XmlTextWriter xw = new XmlTextWriter(FileName, Encoding.UTF8);
            xw.Formatting = Formatting.Indented;
            xw.WriteStartDocument();
            SaveToXml(xw, SaveChachedValues);
            xw.WriteEndDocument();
            xw.Flush();
            xw.Close();
        }


        ///<summary>
        ///Loads the list of alternatives from XML
        ///</summary>
        public static AlternativesList LoadFromXmlFile(string FileName, bool CheckSoftwareVersions)
        {
            XmlDocument doc = new XmlDocument();

            // The true argument lets the reader detect the encoding from a byte order mark. The
            // finally block closes the file even when parsing or loading throws.
            StreamReader sr = new StreamReader(FileName, Encoding.UTF8, true);

            AlternativesList result;
            try
            {
                doc.Load(sr);

                result = LoadFromXmlFile(doc, CheckSoftwareVersions);
            }
            finally
            {
                sr.Close();
            }

            return result;
        }



        ///<summary>
        ///Loads the list of alternatives from XML
        ///</summary>
        public static AlternativesList LoadFromXmlFile(XmlDocument xd, bool CheckSoftwareVersions)
        {
            // A missing or unparsable SoftwareVersion leaves FileVersion at 2.1. The exception is
            // thrown only when the file's version is newer than the running assembly; older files
            // load normally.
            if (CheckSoftwareVersions)
            {
                //Get current version
                Version CurrentVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

                //Get file version
                Version FileVersion = new Version(2, 1);//The first release with software version included

                XmlNode xnAlternativesList = xd.SelectSingleNode("/AlternativesList");

                try
                {
                    // A missing element, a missing attribute or a badly formed version string all
                    // throw here and are silently ignored by the empty catch.
                    string tempVersion = xnAlternativesList.Attributes["SoftwareVersion"].Value;
                    FileVersion = new Version(tempVersion);
                }
                catch { }

              
                //Check if the file is outdated
                if (CurrentVersion < FileVersion)
                {
                    throw new FileCreatedInDifferentVersionException(FileVersion);
                }
            }

            // The tree is optional; when present it is rebuilt from its own XML and then passed
            // both to the list and to each alternative.
            XmlNode xnTree = xd.SelectSingleNode("/AlternativesList/GoalTree");
            GoalTree tree = null;

            if (xnTree != null)
            {
                tree = GoalTree.LoadFromXml(xnTree.OuterXml);
            }
            AlternativesList result = new AlternativesList(tree);


            XmlNode xnAlternatives = xd.SelectSingleNode("/AlternativesList/Alternatives");

            // Stays -1 when Count is missing or invalid, and is then passed to Progress as the
            // total.
            int count = -1;

            try
            {
                count = int.Parse(xnAlternatives.Attributes["Count"].Value);
            }
            catch { }

            XmlNodeList nlAlternatives = xd.SelectNodes("/AlternativesList/Alternatives/Alternative");

            int n = 0;

            foreach (XmlNode xn in nlAlternatives)
            {
                // Each alternative is parsed from its own outer XML together with the shared tree.
                Alternative a = Alternative.LoadFromXml(xn.OuterXml, tree);

                result.Alternatives.Add(a);

                n++;
                if (Progress != null && (n % 100 == 0))
                {
                    Progress(n, count);
                    Application.DoEvents();
                }
            }

            return result;
        }


        #region Computing values

        /// <summary>
        /// An alternative counts as uncached if either its numeric value or its linguistic value is
        /// missing.
        /// </summary>
        public int GetUncachedAlternativesCount()
        {
            int result = 0;

            foreach (Alternative a in Alternatives)
            {
                if (a.CachedValue == null || a.CachedLinguisticValue == null)
                {
                    result++;
                }
            }

            return result;
        }



        /// <summary>
        /// n advances only for alternatives that lacked a cached value, so it is measured against
        /// the same total as GetUncachedAlternativesCount.
        /// </summary>
        public void ComputeAllValues()
        {
            int n = 0;
            int count = GetUncachedAlternativesCount();
            foreach (Alternative a in Alternatives)
            {
                if (a.CachedValue == null || a.CachedLinguisticValue == null)
                {
                    n++;
                }

                // Both cached getters are called for every alternative; the counting above only
                // affects progress reporting.
                a.GetValueCached();
                a.GetLinguisticValueCached();

                if (Progress != null && (n % 100 == 0))
                {
                    Progress(n, count);
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Recomputes both values for every alternative whether or not they are cached, reporting
        /// progress against the full list size.
        /// </summary>
        public void RecomputeAllValues()
        {
            int n = 0;
            foreach (Alternative a in Alternatives)
            {
                a.RecomputeValue();
                a.RecomputeLinguisticValue();
                n++;

                //Update progress
                if (Progress != null && (n % 100 == 0))
                {
                    Progress(n, Alternatives.Count);
                    Application.DoEvents();
                }
            }
        }


        #endregion



        public delegate void ProgressDelegate(int processed, int count);

        /// <summary>
        /// The event is static, so one handler receives progress from every AlternativesList
        /// instance, both when saving and when loading.
        /// </summary>
        public static event ProgressDelegate Progress;

        public int ProgressStep = Settings.ProgressStep;

        /// <summary>
        ///Finds the index of the first alternative to be found
        /// </summary>
        /// <param name="SearchedText">Text that the alternative name has to contain</param>
        /// <param name="SearchFrom">The start of the searching</param>
        /// <returns></returns>
        public int Find(string SearchedText, int SearchFrom)
        {
            // Matching is case-insensitive, because both the search text and each name are
            // upper-cased. The search starts after SearchFrom, wraps to 0 and checks SearchFrom
            // itself last; e.g. with 5 items and SearchFrom 2, the order is 3, 4, 0, 1, 2. An
            // out-of-range SearchFrom becomes the last index, so the search starts at 0. An empty
            // list or no match throws.
            SearchedText = SearchedText.ToUpper();
            if (Alternatives.Count == 0) throw new ApplicationException("Searched text not found.");
            if (SearchFrom < 0 || SearchFrom >= Alternatives.Count) SearchFrom = Alternatives.Count - 1;
            int s = SearchFrom;
            do
            {
                s++;
                if (s >= Alternatives.Count) s = 0;
                if (Alternatives[s].Name.ToUpper().Contains(SearchedText)) return s;
            }
            while (s != SearchFrom);
            throw new ApplicationException("Searched text not found.");
        }
    }
#endregion




#region Comparers

    #region Value comparer
    ///<summary>
    ///Comparer for sorting by value
    ///</summary>
    public class AlternativeValueComparer : Comparer<Alternative>
    {
        ///<summary>
        ///Creates a comparer that sorts by value with best value on first position
        ///</summary>
        public AlternativeValueComparer()
        {
        }

        ///<summary>
        ///Creates a comparer that sorts by value with specified order
        ///</summary>
        ///<param name="BestFirst">If true then sorting will be done with the best value on first position. Otherwise the worst value will be first on the list.</param>
        public AlternativeValueComparer(bool BestFirst)
        {
            this.BestFirst = BestFirst;
        }


        /// <summary>
        ///If true alternative with the best value will be first, otherwise the last
        /// </summary>
        public bool BestFirst = true;

        ///<summary>
        ///Compares two alternatives
        ///</summary>
        ///<returns>0 if values are same, -1 and 1 if different (first is best with BestFirst)</returns>
        public override int Compare(Alternative x, Alternative y)
        {
            // Alternatives are ranked by the Centre of their cached value. With BestFirst, the
            // sign is flipped so larger centres come first; e.g. centres 0.3 and 0.7 give
            // CompareTo = -1, which becomes 1, so y sorts ahead of x.
            double a = x.GetValueCached().Centre();
            double b = y.GetValueCached().Centre();
            int result = a.CompareTo(b);
            if (BestFirst) result *= -1;
            return result;
        }
    }
    #endregion



    #region Name comparer
    public class AlternativeNameComparer : Comparer<Alternative>
    {
        public AlternativeNameComparer()
        {
        }

        public AlternativeNameComparer(bool Ascending)
        {
            this.Ascending = Ascending;
        }

        public bool Ascending = true;

        public override int Compare(Alternative x, Alternative y)
        {
            // Uses string.CompareTo, which is culture-sensitive; Ascending = false reverses the
            // order by negating the result.
            int result = x.Name.CompareTo(y.Name);
            if (!Ascending) result = -1 * result;
            return result;
        }
    }
    #endregion



    #endregion

    ///<summary>
    ///Exception that is thrown when the file is more recent than the current software version
    ///</summary>

    public class FileCreatedInDifferentVersionException : ApplicationException
    {
        public FileCreatedInDifferentVersionException()
            : base("The file was created in a different version of FuzzME.")
        {
        }

        public FileCreatedInDifferentVersionException(System.Version FileVersion)
            : base("You are trying to open a project that was created in a newer version of FuzzME (" + FileVersion.ToString() + ") than the one that is installed on your computer.")
        {
        }
    }

    ///<summary>
    ///Goal tree structure
    ///</summary>
    public abstract class GoalTreeNode
    {
        public string Name = "";

        public List<GoalTreeNode> ChildNodes = new List<GoalTreeNode>();

        public FuzzyScale FuzzyScale = FuzzyMath.FuzzyScale.Empty();

        public LinguisticAproximationType AproximationType = LinguisticAproximationType.Extended;

        public GoalTree GoalTree;

        public GoalTreeNode Parent;

        /// <summary>
        /// Every new node takes the next value of the static MaxId, which is shared by all trees;
        /// LoadFromXml and Paste raise MaxId so that later ids do not collide.
        /// </summary>
        public int Id = ++MaxId;

        public static int MaxId;

        /// <summary>
        /// Computes the current value and returns it
        /// </summary>
        /// <returns></returns>
        public LinearFuzzyNumber GetValue()
        {
            // Computes the value bottom-up: each child's value is computed recursively first, then
            // this node's GetValueForInputs combines them. A node with no children gets an empty
            // array, and nothing is cached, so each call walks the whole subtree.
            LinearFuzzyNumber[] inputs = new LinearFuzzyNumber[ChildNodes.Count];
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                inputs[i] = ChildNodes[i].GetValue();
            }

            return GetValueForInputs(inputs);
        }

        protected GoalTreeNode()
        {
        }

        /// <summary>
        /// Subclasses define how child values are combined; leaf types receive an empty input
        /// array.
        /// </summary>
        public abstract LinearFuzzyNumber GetValueForInputs(LinearFuzzyNumber[] inputs);

        ///<summary>
        ///Adds a new node to this node
        ///</summary>
        public virtual void AddNode(GoalTreeNode Node)
        {
            // The child gets this node's tree and becomes this node's child before it is added, so
            // every child added this way points back to its parent.
            Node.GoalTree = this.GoalTree;
            Node.Parent = this;
            this.ChildNodes.Add(Node);
        }

        ///<summary>
        ///Removes the node at the specified index
        ///</summary>
        ///<param name="Index">Index of the node to remove</param>
        public virtual void RemoveNodeAt(int Index)
        {
            // Only the list entry is removed; the removed child's Parent and GoalTree fields are
            // left as they were.
            ChildNodes.RemoveAt(Index);
        }

        ///<summary>
        ///Replaces this node with the given node and returns the new node
        ///</summary>
        ///<param name="NewNode">New node to be added</param>
        public virtual GoalTreeNode ReplaceNodeWith(GoalTreeNode NewNode)
        {
            // The new node takes over this node's tree, parent and Id, so links that point to the
            // Id still resolve. The children are moved through AddNode, and the new node is put
            // into the parent's slot, or made the tree's Root when this node has no parent.
            NewNode.GoalTree = this.GoalTree;
            NewNode.Parent = Parent;
            NewNode.Id = Id;

            foreach (GoalTreeNode Child in ChildNodes)
            {
                Child.Parent = NewNode;
                NewNode.AddNode(Child);
            }

            if (Parent == null)
            {
                this.GoalTree.Root = NewNode;
            }
            else
            {
                int i = Parent.ChildNodes.IndexOf(this);
                Parent.ChildNodes[i] = NewNode;
            }

            return NewNode;
        }

        ///<summary>
        ///Removes the given node
        ///</summary>
        ///<param name="Node">Node to remove</param>
        ///<exception cref="ApplicationException">The node is not found</exception>
        public void RemoveNode(GoalTreeNode Node)
        {
            int i;
            try
            {
                // IndexOf returns -1 for a node that is not present, and that case is turned into
                // the same ApplicationException just below.
                i = ChildNodes.IndexOf(Node);
            }
            catch
            {
                throw new ApplicationException(Strings.errNodeNotFound);
            }
            if (i < 0) throw new ApplicationException(Strings.errNodeNotFound);
            RemoveNodeAt(i);
        }

        ///<summary>
        ///This node will substitute the root node, root node will became the childe node of this node
        ///</summary>
        public void MakeItRootNode()
        {
            // The steps run in this order: the old root is saved, this node becomes Root, the old
            // root is added under it (AddNode sets its Parent to this node), and then this node is
            // detached from its old parent. Parent must be non-null when this runs.
            GoalTreeNode oldRoot = GoalTree.Root;
            GoalTree.Root = this;
            GoalTree.Root.AddNode(oldRoot);
            Parent.RemoveNode(this);
            Parent = null;
        }

        ///<summary>
        ///Converts the node to string naively, returns its name
        ///</summary>
        public override string ToString()
        {
            return Name.ToString();
        }

        ///<summary>
        ///Computes and returns the linguistic approximation
        ///</summary>
        ///<returns></returns>
        public FuzzyScaleItem GetAproximation()
        {
            // Returns null without a scale. An unknown value gives an ExtendedFuzzyScaleItem with
            // -1, -1 instead of running the approximation. Otherwise the result depends on
            // AproximationType.
            if (FuzzyScale == null)
            {
                return null;
            }

            LinearFuzzyNumber val = GetValue();
            if (val.EqualsUnknown())
            {
                return new ExtendedFuzzyScaleItem(FuzzyScale, -1, -1);//Unknown value
            }

            LinguisticApproximation LA = new LinguisticApproximation(FuzzyScale, val);
            return LA.Compute(AproximationType);
        }

        /// <summary>
        /// A missing scale or an unknown value counts as unambiguous. Otherwise the result is
        /// ambiguous only when the second-best scale item fits as well as the best, i.e. their
        /// difference equals 0 according to Tools.DoubleEquals.
        /// </summary>
        public bool IsLinguisticApproximationUnambiguous()
        {
            if (FuzzyScale == null)
            {
                return true;
            }

            LinearFuzzyNumber val = GetValue();

            if (val.EqualsUnknown())
            {
                return true;
            }

            LinguisticApproximation LA = new LinguisticApproximation(FuzzyScale, val);
            LA.Compute(AproximationType);

            return !Tools.DoubleEquals(LA.DifferenceFromTheSecondBestFitting, 0);
        }

        ///<summary>
        ///Returns the linguistic value
        ///</summary>
        public string GetLanguageValue()
        {
            // Any failure gives an empty string; for example, a null FuzzyScale makes
            // GetAproximation return null, and calling ToString on it throws, which is caught
            // here.
            try
            {
                return GetAproximation().ToString();
            }
            catch
            {
                return "";
            }
        }

        ///<summary>
        ///Returns names of the children nodes
        ///</summary>
        public string[] GetListOfChildrenNames()
        {
            string[] result = new string[ChildNodes.Count];

            for (int i = 0; i < ChildNodes.Count; i++)
            {
                result[i] = ChildNodes[i].Name;
            }

            return result;
        }

        ///<summary>
        ///Returns true if this node is a parent node of the given node
        ///</summary>
        public bool IsParentOf(GoalTreeNode Node)
        {
            // Walks up from Node's parent to the root, so the check is true for any ancestor, not
            // only the direct parent. A node is not its own parent, and a null Node throws.
            do
            {
                Node = Node.Parent;
                if (this == Node) return true;
            }
            while (Node != null);

            return false;
        }

        ///<summary>
        ///Moves this node to another node
        ///</summary>
        ///<exception cref="ApplicationException">This node can not be parent of the new node</exception>
        public void ChangeParent(GoalTreeNode NewParent)
        {
            // Moving a node under one of its own descendants would create a cycle, so that case
            // throws before the node is detached.
            if (IsParentOf(NewParent)) throw new ApplicationException(Strings.errNodeCannotBeMovedHere);

            Parent.RemoveNode(this);
            NewParent.AddNode(this);
        }

        ///<summary>
        ///Returns the string representation of the object in XML
        ///</summary>
        public string SaveToXml()
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter xw = new XmlTextWriter(sw);
            xw.Formatting = Formatting.Indented;
            xw.WriteStartDocument();
            SaveToXml(xw);
            xw.WriteEndDocument();
            return sw.ToString();
        }

        ///<summary>
        ///Saves this node and child nodes to XML
        ///</summary>
        public void SaveToXml(XmlTextWriter xw)
        {
            // The tag must match a case in CreateNodeFromType for the node to load back as the
            // same type; anything unmatched is written as "unknown" and loads as UnknownNode. The
            // tests run in order, so if one listed type derived from another, the earlier test
            // would decide the tag.
            string type = "unknown";
            if (this is CriteriaNode) type = "Criteria";
            else
                if (this is LinkNode) type = "Link";
                else
                    if (this is InferenceNode) type = "Inference";
                    else
                        if (this is ChoquetNode) type = "Choquet";
                        else
                            if (this is WeightedAverageNode) type = "WeightedAverage";
                            else
                                if (this is OWANode) type = "OWA";
                                else
                                    if (this is WeightedOWANode) type = "WeightedOWA";

            // Each element holds the attributes, then the scale, then subclass data, then the
            // children written recursively; LoadFromXml reads the same parts. FuzzyScale is
            // dereferenced without a null check, and it starts as FuzzyScale.Empty().
            xw.WriteStartElement("Node");
            xw.WriteAttributeString("Type", type);
            xw.WriteAttributeString("Name", Name);
            xw.WriteAttributeString("Id", Id.ToString());
            xw.WriteAttributeString("AproximationType", AproximationType.ToString());

            FuzzyScale.SaveToXml(xw);

            SaveToXmlAdditionalInfo(xw);

            xw.WriteStartElement("ChildNodes");
            foreach (GoalTreeNode n in ChildNodes)
            {
                n.SaveToXml(xw);
            }

            xw.WriteEndElement();

            xw.WriteEndElement();
        }

        /// <summary>
        /// Hook for subclass data, written after the scale and before the child nodes.
        /// </summary>
        public virtual void SaveToXmlAdditionalInfo(XmlTextWriter xw)
        {
        }

        /// <summary>
        /// Each constructor here uses ++MaxId, so the counter rises even though LoadFromXml then
        /// overwrites the new node's Id with the stored one.
        /// </summary>
        public static GoalTreeNode CreateNodeFromType(string TypeName)
        {
            GoalTreeNode result;

            switch (TypeName)
            {
                case "Inference":
                    result = new InferenceNode();
                    break;

                case "Choquet":
                    result = new ChoquetNode();
                    break;

                case "WeightedAverage":
                    result = new WeightedAverageNode();
                    break;

                case "OWA":
                    result = new OWANode();
                    break;

                case "WeightedOWA":
                    result = new WeightedOWANode();
                    break;

                case "Criteria":
                    result = new CriteriaNode();
                    break;

                case "Link":
                    result = new LinkNode();
                    break;

                default:
                    result = new UnknownNode();
                    break;
            }

            return result;
        }

        ///<summary>
        ///Loads the node from XML
        ///</summary>
        public static GoalTreeNode LoadFromXml(string xml)
        {
            // The Type, Name, Id and AproximationType attributes and the FuzzyScale element must
            // all be present; a missing one throws when it is dereferenced, and a non-numeric Id
            // throws in int.Parse.
            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(xml);
            XmlNode xn = xDoc.SelectSingleNode("/Node");

            string type = xn.Attributes["Type"].Value;
            string name = xn.Attributes["Name"].Value;
            int id = int.Parse(xn.Attributes["Id"].Value);
            LinguisticAproximationType atype = LinguisticApproximation.GetAproximationTypeFromString(xn.Attributes["AproximationType"].Value);

            GoalTreeNode result = CreateNodeFromType(type);
            result.Name = name;
            result.AproximationType = atype;
            result.Id = id;
            // Keeps future ids above every loaded id, e.g. MaxId 5 and loaded id 9 give MaxId 10,
            // so the next new node gets 11.
            if (MaxId < id)
            {
                MaxId = id + 1;
            }


            XmlNode xfs = xDoc.SelectSingleNode("/Node/FuzzyScale");
            string xmlfs = xfs.OuterXml;
            result.FuzzyScale = FuzzyMath.FuzzyScale.LoadFromXml(xmlfs);

            XmlNodeList nlNodes = xDoc.SelectNodes("/Node/ChildNodes/Node");

            // Children are parsed recursively from their own outer XML and attached with AddNode,
            // which sets their Parent to this node.
            foreach (XmlNode cxn in nlNodes)
            {
                GoalTreeNode cNode = LoadFromXml(cxn.OuterXml);
                result.AddNode(cNode);
            }

            // The subclass hook receives the node's full XML and runs after the children are
            // attached.
            result.LoadFromXmlAdditionalInfo(xml);

            return result;
        }

        public virtual void LoadFromXmlAdditionalInfo(string xml)
        {
        }

        /// <summary>
        /// Collects the node and all its descendants in pre-order, parents before children.
        /// </summary>
        private void AddAllSubnodesToList(List<GoalTreeNode> List)
        {
            List.Add(this);

            foreach (GoalTreeNode n in ChildNodes)
            {
                n.AddAllSubnodesToList(List);
            }
        }

        /// <summary>
        /// Rewrites, within the pasted subtree only, every link that pointed to OldID so that it
        /// points to newID.
        /// </summary>
        private void PasteChangeLinksId(GoalTreeNode PastedNode, int OldID, int newID)
        {
            List<GoalTreeNode> PasteAllNodes = new List<GoalTreeNode>();
            PastedNode.AddAllSubnodesToList(PasteAllNodes);

            foreach (GoalTreeNode n in PasteAllNodes)
            {
                if (n is LinkNode)
                {
                    if (((LinkNode)n).LinkedNodeId == OldID) ((LinkNode)n).LinkedNodeId = newID;
                }
            }
        }

        ///<summary>
        ///Pastes given (copied) node under this node (new IDs will be generated and link nodes are converted if necessary)
        ///</summary>
        public void Paste(GoalTreeNode PastedNode)
        {
            // The subtree list is built before any changes. Each node that clashes by Id with a
            // node in the target tree gets a fresh id. A clashing criteria node is replaced in its
            // parent, or as the pasted root, by a LinkNode to the existing criteria with OldID.
            // Any other clashing node keeps its new id, and links to it inside the pasted subtree
            // are updated.
            List<GoalTreeNode> PasteAllNodes = new List<GoalTreeNode>();
            PastedNode.AddAllSubnodesToList(PasteAllNodes);
            foreach (GoalTreeNode n in PasteAllNodes)
            {
                n.GoalTree = GoalTree;
                GoalTreeNode Exessive = GoalTree.TryToFindNodeById(n.Id);
                if (Exessive != null)
                {
                    int OldID = n.Id;
                    n.Id = ++MaxId;

                    if (n is CriteriaNode)
                    {
                        LinkNode l = new LinkNode();
                        l.LinkedNodeId = OldID;
                        l.GoalTree = n.GoalTree;
                        l.Parent = n.Parent;
                        l.Name = n.Name;
                        l.AproximationType = n.AproximationType;
                        // The link copies the criteria's name, scale, approximation type and
                        // position, so it appears in the same place with the same settings.
                        l.FuzzyScale = n.FuzzyScale;

                        if (PastedNode == n)
                        {
                            PastedNode = l;
                        }
                        else
                        {
                            int index = n.Parent.ChildNodes.IndexOf(n);
                            n.Parent.ChildNodes[index] = l;
                        }
                    }
                    else
                    {
                        PasteChangeLinksId(PastedNode, OldID, n.Id);
                    }
                }

                // Raising MaxId to the largest id seen keeps later ++MaxId values from colliding
                // with pasted ids that were kept.
                if (n.Id > MaxId)
                {
                    MaxId = n.Id;
                }
            }

            // The pasted root is attached last, after any replacement with a link, so AddNode
            // receives the final node.
            AddNode(PastedNode);
        }
    }
}
