using System;
using System.Collections.Generic;
using System.Xml;

namespace FuzzyMath
{
    /// <summary>
    /// Alternative contains the list of criteria values
    /// </summary>
    public class Alternative : IComparable
    {
        /// <summary>
        /// Name of alternative
        /// </summary>
        public string Name;

        /// <summary>
        /// Goal tree containing criterias
        /// </summary>
        public GoalTree Tree;

        /// <summary>
        /// Cached value of alternative
        /// </summary>
        public LinearFuzzyNumber CachedValue = null;

        /// <summary>
        /// Cahced linguistic value of alternative
        /// </summary>
        public string CachedLinguisticValue
        {
            // Returns null only when no scale item has been cached yet; it never triggers a
            // computation itself.
            get {
                if (CachedFuzzyScaleItem == null) {
                    return null;
                }
                return CachedFuzzyScaleItem.ToString();
            }
        }
               
        /// <summary>
        /// Cached result scale
        /// </summary>
        public FuzzyScaleItem CachedFuzzyScaleItem = null;

        /// <summary>
        /// Creates a new instance of the alternative
        /// </summary>
        public Alternative(string Name, GoalTree Tree) : this(Name, Tree, false)
        {
        }

        /// <summary>
        /// Represents the criteria values for this alternative
        /// </summary>
        public List<IdValue> CriteraValues = new List<IdValue>();

        /// <summary>
        /// Creates a new instance of the alternative
        /// </summary>
        public Alternative(string Name, GoalTree Tree, bool GetCriteriaValues) {
            // The third constructor argument is never read, so both constructors copy the tree's
            // current criteria values.
            this.Name = Name;
            this.Tree = Tree;

            // This snapshot is what GetValue relies on to put the tree back after loading this
            // alternative's values into it.
            SaveFromTree();
        }

        /// <summary>
        /// Replaces each occurence of criteria id with the new value
        /// </summary>
        public void ReplaceCriteriaId(int oldId, int newId) {
            // All entries with the old id are renamed, so duplicate ids stay duplicates under the
            // new id.
            foreach (IdValue val in this.CriteraValues) {
                if (val.NodeId == oldId) {
                    val.NodeId = newId;
                }
            }
        }

        /// <summary>
        /// Saves the criteria values from the GoalTree that it references
        /// to its internal list of criteria values. Making the alternative self-sufficient.
        /// </summary>
        public void SaveFromTree()
        {
            // The list is cleared even when Tree is null, leaving the alternative with no criteria
            // values.
            CriteraValues.Clear();
            if (Tree != null)
            {
                // Only CriteriaNode instances are copied; aggregation nodes carry no stored value
                // of their own.
                List<GoalTreeNode> AllNodes = Tree.GetAllNodesList();
                foreach (GoalTreeNode node in AllNodes)
                {
                    if (node is CriteriaNode)
                    {
                        FuzzyNumber number = ((CriteriaNode)node).Value;
                        IdValue criteria = new IdValue(((CriteriaNode)node).Id, number);
                        // The tree node's approximation type is stored beside the value and
                        // written back only for qualitative criteria.
                        criteria.ScaleType = node.AproximationType;
                        CriteraValues.Add(criteria);
                    }
                }
            }
        }

        /// <summary>
        /// Removes each critiera value which is not actualy referenced by the criteria tree.
        /// </summary>
        public void PurifyCriteria()
        {
            // Without a tree every stored value is dropped, because the id list is empty.
            int[] ParentIDs;
            if (Tree != null)
            {
                ParentIDs = Tree.GetCriteriaIDs();
            }
            else
            {
                ParentIDs = new int[0];
            }
            PurifyCriteria(ParentIDs);
        }

        /// <summary>
        /// Removes each critiera value which is not actualy referenced by the given critieria ids list.
        /// </summary>
        /// <param name="CriteriaIDs"></param>
        public void PurifyCriteria(int[] CriteriaIDs)
        {
            // The result follows the order of CriteriaIDs, and each id yields exactly one entry.
            // An id that has no stored value gets a new Unknown entry.
            List<IdValue> PurifiedCriteraValues = new List<IdValue>();
            foreach (int CriteraId in CriteriaIDs)
            {
                IdValue ActualCriteria = this.GetCriteriaItemById(CriteraId);
                PurifiedCriteraValues.Add(ActualCriteria);
            }
            // Duplicate ids collapse to the first matching entry, because GetCriteriaItemById
            // returns the first match.
            CriteraValues = PurifiedCriteraValues;
        }

        /// <summary>
        /// Loads the Alternatives criteria values into the GoalTree it references
        /// </summary>
        public void LoadIntoTree()
        {
            // Every criterion is reset to Unknown first, so tree criteria missing from this
            // alternative do not keep another alternative's values.
            if (Tree != null)
            {
                List<GoalTreeNode> AllNodes = Tree.GetAllNodesList();
                // Sets each criteria in the tree to be unknown
                foreach (GoalTreeNode node in AllNodes)
                {
                    if (node is CriteriaNode)
                    {
                        ((CriteriaNode)node).Value = FuzzyNumber.Unknown;
                    }
                }
                // Loads the values from criteria from CriteriaValues to GoalTree
                List<GoalTreeNode> CurrentNodes = Tree.GetAllNodesList();
                // A stored id with no node in the tree is logged and skipped. An id that points at
                // a non-criteria node throws.
                foreach (IdValue criteria in this.CriteraValues)
                {
                    GoalTreeNode criteriaNode;
                    try
                    {
                        // FindNodeById throws when the id is absent, and the catch turns that into
                        // a skip.
                        criteriaNode = FindNodeById(criteria.NodeId, CurrentNodes);
                    }
                    catch
                    {
                        // most probably node with this ID is no longer in tree, so it is invalid
                        EventLogger.Warning(string.Format("Alternative.cs:LoadIntoTree(): Criteria {0} not found.", criteria.NodeId));
                        continue;
                    }
                    if ((criteriaNode is CriteriaNode) == false)
                    {
                        throw new ApplicationException(Strings.errNodeIsntCriteria);
                    }
                    ((CriteriaNode)criteriaNode).Value = criteria.Value;
                    // Quantitative nodes keep their own approximation type, and only qualitative
                    // ones take the stored scale type.
                    if (((CriteriaNode)criteriaNode).Type == CriteriaType.Qualitative) {
                        criteriaNode.AproximationType = criteria.ScaleType;
                    }
                }
            }
        }

        /// <summary>
        /// Sets each criteria value in internal list to unknown.
        /// </summary>
        public void SetCriteriaValuesToUnknown()
        {
            FuzzyNumber Number;
            foreach (IdValue CrValue in this.CriteraValues) {
                // The value is reset on each pass, so a quantitative node in one pass does not
                // carry its interval into the next.
                Number = FuzzyNumber.Unknown;
                // Throws if an id is not a criteria node or Tree is null. FindNodeById's behaviour
                // for a missing id is not shown here.
                CriteriaNode node = (CriteriaNode)Tree.FindNodeById(CrValue.NodeId);
                if (node.Type == CriteriaType.Quantitative) {
                    // Quantitative criteria become the whole interval from MinValue to MaxValue
                    // instead of Unknown.
                    Number = new FuzzyNumber((double)node.MinValue, (double)node.MaxValue);
                }

                CrValue.Value = Number;
            }
        }

        /// <summary>
        /// Returns the critieria with the given Id. If it does not exist a new
        /// unknown criteria value is returned.
        /// </summary>
        /// <param name="CriteriaId"></param>
        /// <returns></returns>
        public IdValue GetCriteriaItemById(int CriteriaId)
        {
            IdValue item = GetCriteriaItemByIdOrNull(CriteriaId);
            if (item == null) {
                // The new entry is not added to CriteraValues, so changes to it are lost.
                return new IdValue(CriteriaId, FuzzyNumber.Unknown);
            }
            return item;
        }

        /// <summary>
        /// Returns the critieria with the given Id. If it does not exist the reference is null.
        /// </summary>
        /// <param name="CriteriaId"></param>
        /// <returns></returns>
        public IdValue GetCriteriaItemByIdOrNull(int CriteriaId)
        {
            foreach (IdValue Item in this.CriteraValues)
            {
                if (Item.NodeId == CriteriaId)
                    return Item;
            }
            return null;
        }

        /// <summary>
        /// Computes the value of the alternative.
        /// Loads the criteria values into the tree and then computes
        /// the values of the tree.
        /// </summary>
        /// <returns></returns>
        public LinearFuzzyNumber GetValue()
        {
            if (Tree == null) return LinearFuzzyNumber.Unknown;
            // The clone snapshots the tree's current criteria values before they are overwritten,
            // so the tree is restored afterwards.
            Alternative clonedAlternative = new Alternative("", this.Tree, true);
            // This overwrites the shared tree's criteria values, which is why the clone restores
            // them at the end.
            this.LoadIntoTree();
            if (Tree != null) {
                // Computing the value here also updates the cache, so GetValue refreshes
                // CachedValue as a side effect.
                CachedValue = Tree.GetValue();
            }
            clonedAlternative.LoadIntoTree();
            return CachedValue;
        }
        
        /// <summary>
        /// Returns cahced ValuelinguisticValue. if it is not set recomputes it.
        /// </summary>
        /// <returns></returns>
        public LinearFuzzyNumber GetValueCached()
        {
            // A null cache means "not computed"; Invalidate sets it back to null.
            if (CachedValue == null)
            {
                CachedValue = GetValue();
            }
            return CachedValue;
        }

        /// <summary>
        /// Recomputes Cached value and caches it.
        /// </summary>
        public void RecomputeValue()
        {
            CachedValue = GetValue();
        }

        /// <summary>
        /// Sets all chached values to null and so they have to be
        /// recomputed anew when requested. 
        /// </summary>
        public void Invalidate()
        {
            CachedValue = null;
            CachedFuzzyScaleItem = null;
        }

        /// <summary>
        /// Returns cahced linguistic value. if it is not set recomputes it.
        /// </summary>
        /// <returns></returns>
        public string GetLinguisticValueCached()
        {
            // GetFuzzyScaleItemCached never returns null, because GetFuzzyScaleItem returns an
            // Unknown item on failure.
            return GetFuzzyScaleItemCached().ToString();
        }

        /// <summary>
        /// Returns the cached scale item, computing it first when the cache is empty.
        /// </summary>
        public FuzzyScaleItem GetFuzzyScaleItemCached()
        {
            if (CachedFuzzyScaleItem == null)
            {
                CachedFuzzyScaleItem = GetFuzzyScaleItem();
            }
            return CachedFuzzyScaleItem;
        }

        /// <summary>
        /// Recomputes CachedFuzzyScaleItem value and caches it.
        /// </summary>
        public void RecomputeLinguisticValue()
        {
            CachedFuzzyScaleItem = GetFuzzyScaleItem();
        }

        /// <summary>
        /// Computes the linguistic value.
        /// </summary>
        /// <returns></returns>
        public FuzzyScaleItem GetFuzzyScaleItem()
        {
            // Any failure, including a null Tree or Root, gives the Unknown scale item instead of
            // an exception.
            try {
                FuzzyScaleItem LinguisticValue;
                if (this.Tree.Root.FuzzyScale == null) {
                    return FuzzyScaleItem.GetUnknownScaleItem();
                }

                // An Unknown value cannot be approximated onto the scale, so it maps directly to
                // the Unknown item.
                if (GetValueCached().EqualsUnknown()) {
                    return FuzzyScaleItem.GetUnknownScaleItem();
                }
                // The value cache may already have been filled here, so a stale CachedValue also
                // gives a stale linguistic value.
                LinguisticApproximation Aprox = new LinguisticApproximation(this.Tree.Root.FuzzyScale, GetValueCached());

                LinguisticValue = Aprox.Compute(Tree.Root.AproximationType);
                return LinguisticValue;
            }
            catch {
                return FuzzyScaleItem.GetUnknownScaleItem();
            }
        }

        /// <summary>
        /// Finds node in the list by the Id. Throws an ApplicationException if node is not found.
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="AllNodes"></param>
        /// <returns></returns>
        private GoalTreeNode FindNodeById(int Id, List<GoalTreeNode> AllNodes)
        {
            foreach (GoalTreeNode Node in AllNodes)
            {
                // The first node with a matching id wins.
                if (Node.Id == Id) return Node;
            }
            throw new ApplicationException(Strings.errNodeNotFound);
        }

        /// <summary>
        /// Compares alternative's value to the other one and returns the comparison result.
        /// The original object might be an Alternative, GoalTree, GoalTreeNode or LinearFuzzyNumber
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj) {
            LinearFuzzyNumber obj2;

            if (obj is Alternative) {
                // Alternatives are compared by their cached values. Other inputs are evaluated
                // fresh on each call.
                obj2 = ((Alternative)obj).GetValueCached();
            }
            else if (obj is GoalTreeNode) {
                obj2 = ((GoalTreeNode)obj).GetValue();
            }
            else if (obj is GoalTree) {
                obj2 = ((GoalTree)obj).GetValue();
            }
            else if (obj is LinearFuzzyNumber) {
                obj2 = (LinearFuzzyNumber)obj;
            }
            else {
                throw new ApplicationException("Alternative can't be compared with this type.");
            }

            // Ordering uses only the centre of each fuzzy number, so two alternatives with equal
            // centres compare as equal.
            return this.GetValueCached().Centre().CompareTo(obj2.Centre());
        }

        /// <summary>
        /// Retruns the string value of the alternatve
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            return this.Name;
        }

        /// <summary>
        /// Saves the alternative to the Xml format
        /// </summary>
        /// <param name="xw"></param>
        /// <param name="SaveChachedValues"></param>
        public void SaveToXml(XmlTextWriter xw, bool SaveChachedValues)
        {
            xw.WriteStartElement("Alternative");
            xw.WriteAttributeString("Name", Name);
            if (SaveChachedValues) {
                if (CachedValue != null) {
                    // The value is rounded to 4 places, so a reloaded CachedValue may differ
                    // slightly from the computed one.
                    xw.WriteAttributeString("CachedValue", CachedValue.Round(4).Simplify().ToString());
                }
                if (CachedLinguisticValue != null) {
                    // The attribute name is spelled "CahcedLinguisticValue"; LoadFromXml reads the
                    // same spelling.
                    xw.WriteAttributeString("CahcedLinguisticValue", CachedLinguisticValue);
                }
            }

            // Submitting criteria values:
            xw.WriteStartElement("CriteriaValues");
            foreach (IdValue criteria in this.CriteraValues)
            {
                xw.WriteStartElement("CriteriaValue");
                xw.WriteAttributeString("NodeId", criteria.NodeId.ToString());
                // ScaleType is written with ToString and read back by
                // GetAproximationTypeFromString, so the two must stay in step.
                xw.WriteAttributeString("Value", criteria.Value.Simplify().ToString());
                xw.WriteAttributeString("ScaleType", criteria.ScaleType.ToString());
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
            xw.WriteEndElement();
        }

        /// <summary>
        /// Loads the alternative from the XML format.
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="Tree"></param>
        /// <returns></returns>
        public static Alternative LoadFromXml(string xml, GoalTree Tree)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external entities and DTDs in the input are not fetched.
            doc.XmlResolver = null;
            doc.LoadXml(xml);

            XmlNode alternativeNode = doc.SelectSingleNode("/Alternative");
            // A missing Name attribute throws a NullReferenceException.
            string name = alternativeNode.Attributes["Name"].Value;

            LinearFuzzyNumber cachedValue = null;
            try 
            {
                // A missing or unparsable CachedValue leaves the cache null, so the value is
                // recomputed when it is next needed.
                string val = alternativeNode.Attributes["CachedValue"].Value;
                cachedValue = LinearFuzzyNumber.Parse(val);
            } catch { 
            }
            try {
                // The linguistic value is read but not kept, so it is always recomputed after
                // loading.
                string LingVal = alternativeNode.Attributes["CahcedLinguisticValue"].Value;
            }
            catch { }

            Alternative alternative = new Alternative(name, Tree);
            alternative.CachedValue = cachedValue;
            // The constructor filled the list from the tree, and the XML values replace that list
            // entirely.
            alternative.CriteraValues.Clear();

            XmlNodeList CriteriaList = doc.SelectNodes("/Alternative/CriteriaValues/CriteriaValue");
            foreach (XmlNode node in CriteriaList)
            {
                // A bad NodeId or Value throws and stops the load; a bad ScaleType only leaves the
                // default type.
                int nodeId = int.Parse(node.Attributes["NodeId"].Value);
                FuzzyNumber Value = FuzzyNumber.Parse(node.Attributes["Value"].Value);
                IdValue criteria = new IdValue(nodeId, Value);
                try {
                    criteria.ScaleType = LinguisticApproximation.GetAproximationTypeFromString(node.Attributes["ScaleType"].Value);
                }
                catch { }
                alternative.CriteraValues.Add(criteria);
            }
            return alternative;
        }

    }
}
