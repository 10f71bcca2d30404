using System;
using System.Collections.Generic;

namespace FuzzyMath
{
    /// <summary>
    /// Represents the tree of criteria and their possibilities.
    /// </summary>
    public class GoalTree
    {
        /// <summary>
        /// Represents the result types.
        /// </summary>
        public enum ResultTypes
        {
            /// <summary>
            /// Evaluation a priority. (If you're not sure, don't change.)
            /// </summary>
            Evaluation,
            /// <summary>
            /// Inferrence, that produces consistent descriptions to the classes.
            /// </summary>
            Classification
        }
        /// <summary>
        /// Gets the goal trees result type.
        /// </summary>
        /// <value>The type of the result.</value>
        public ResultTypes ResultType
        {
            get
            {
                if (root == null)
                {
                    return ResultTypes.Evaluation;
                }
                else if (root is InferenceNode)
                {
                    // Only an inference root set to SingleWinner or VotingByMultipleRules makes
                    // the tree a classifier. Every other case, including an empty tree, counts as
                    // evaluation.
                    if ((root as InferenceNode).inferenceType == FuzzyInferenceType.SingleWinner || (root as InferenceNode).inferenceType == FuzzyInferenceType.VotingByMultipleRules)
                    {
                        return ResultTypes.Classification;
                    }
                    else
                    {
                        return ResultTypes.Evaluation;
                    }
                }
                else
                {
                    return ResultTypes.Evaluation;
                }
            }
        }

        GoalTreeNode root;
        
        /// <summary>
        /// The Goal Tree's name.
        /// </summary>
        public string Name;

        /// <summary>
        /// Gets or sets the root node of this Goal Tree.
        /// </summary>
        /// <value>The root node.</value>
        public GoalTreeNode Root
        {
            get
            {
                return root;
            }
            set
            {
                root = value;               
                // Each node is given a back-reference to this tree. LinkNode resolves its target
                // through that reference, so roots must be set through this setter.
                List<GoalTreeNode> seznamPodnodu = GetAllNodesList();
                foreach (GoalTreeNode pomNode in seznamPodnodu)
                {
                    pomNode.GoalTree = this;
                }
            }
        }

        /// <summary>
        /// Gets the linear fuzzy number of the root node.
        /// </summary>
        /// <returns></returns>
        public LinearFuzzyNumber GetValue()
        {            
            // Throws if no root has been set.
            return Root.GetValue();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GoalTree"/> class.
        /// </summary>
        /// <param name="Name">The name.</param>
        public GoalTree(string Name)
        {
            this.Name = Name;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="GoalTree"/> class.
        /// </summary>
        /// <param name="Name">The name.</param>
        /// <param name="Root">The root node.</param>
        public GoalTree(string Name, GoalTreeNode Root)
        {
            this.Name = Name;
            this.Root = Root;
        }

        /// <summary>
        /// Returns the node found by the given ID.
        /// <remarks>Throws exception if not found</remarks>
        /// </summary>
        /// <param name="Id">The ID.</param>
        /// <returns></returns>
        public GoalTreeNode FindNodeById(int Id)
        {
            // Linear search over a fresh full traversal, done on every call.
            List<GoalTreeNode> seznamVsech = GetAllNodesList();
            foreach (GoalTreeNode vNode in seznamVsech)
            {
                if (vNode.Id == Id)
                {
                    return vNode;
                }
            }
            // Throws rather than returning null. TryToFindNodeById wraps this for callers that
            // prefer null.
            throw new ApplicationException(Strings.errNodeNotFound);
        }
        /// <summary>
        /// Try to find node by a given ID. If not found returns <c>null</c>.
        /// </summary>
        /// <param name="Id">Id of the node.</param>
        /// <returns></returns>
        public GoalTreeNode TryToFindNodeById(int Id)
        {
            try
            {
                return this.FindNodeById(Id);
            }
            catch
            {
                // Any exception, not only the not-found one, comes back as null.
                return null;
            }
        }
        /// <summary>
        /// Gets the list of all CriteriaNodes.
        /// </summary>
        /// <returns></returns>
        public List<CriteriaNode> GetAllCriterias()
        {
            List<GoalTreeNode> allNodes = GetAllNodesList();
            List<CriteriaNode> result = new List<CriteriaNode>();
            foreach (GoalTreeNode n in allNodes)
            {
                if(n is CriteriaNode)
                {
                    result.Add((CriteriaNode)n);
                }
            }
            return result;
        }
        /// <summary>
        /// Gets the array of IDs of all CriteriaNodes.
        /// </summary>
        /// <returns></returns>
        public int[] GetCriteriaIDs()
        {
            List<CriteriaNode> allNodes = GetAllCriterias();
            int[] result = new int[allNodes.Count];
            for (int i = 0; i < allNodes.Count; i++)
            {
                result[i] = allNodes[i].Id;
            }
            return result;
        }
        /// <summary>
        /// Gets the list of all LinkNodes linking to specified node id.
        /// </summary>
        /// <param name="NodeId">The node id.</param>
        /// <returns></returns>
        public List<LinkNode> GetAllLinksToNode(int NodeId)
        {
            List<GoalTreeNode> allNodes = GetAllNodesList();
            List<LinkNode> result = new List<LinkNode>();
            foreach (GoalTreeNode node in allNodes)
            {
                if(node is LinkNode && (node as LinkNode).LinkedNodeId == NodeId)
                {
                    result.Add((LinkNode)node);
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the list of all nodes.
        /// </summary>
        /// <returns></returns>
        public List<GoalTreeNode> GetAllNodesList()
        {
            List<GoalTreeNode> result = new List<GoalTreeNode>();
            if (Root != null)
            {
                AddAllSubnodesToList(result, Root);
            }
            return result;
        }
        /// <summary>
        /// Helper - make list of all nodes recursively.
        /// </summary>
        /// <param name="List">The current recursive list.</param>
        /// <param name="Node">The node which subnodes will be added to the list.</param>
        private void AddAllSubnodesToList(List<GoalTreeNode> List, GoalTreeNode Node)
        {
            // Depth-first pre-order: the parent is added before its children, and children in
            // ChildNodes order.
            List.Add(Node);
            foreach (GoalTreeNode child in Node.ChildNodes)
            {
                AddAllSubnodesToList(List, child);
            }
        }

        /// <summary>
        /// Saves the goal tree into the xml string.
        /// </summary>
        /// <returns></returns>
        public string SaveToXml()
        {
            System.IO.StringWriter sw = new System.IO.StringWriter();
            System.Xml.XmlTextWriter xw = new System.Xml.XmlTextWriter(sw);
            xw.Formatting = System.Xml.Formatting.Indented;
            // Indented output with an XML declaration. The result is the complete document text.
            xw.WriteStartDocument();
            
            SaveToXml(xw);

            xw.WriteEndDocument();
            return sw.ToString();
        }
        /// <summary>
        /// Saves the goal tree into xml with specified XmlTextWriter.
        /// </summary>
        /// <param name="xw">The xw.</param>
        public void SaveToXml(System.Xml.XmlTextWriter xw)
        {
            xw.WriteStartElement("GoalTree");
            xw.WriteAttributeString("Name", this.Name);

            // Throws if the tree has no root.
            Root.SaveToXml(xw);
            xw.WriteEndElement();
        }

        /// <summary>
        /// Loads the goal tree from xml string.
        /// </summary>
        /// <param name="xml">The xml string.</param>
        /// <returns></returns>
        public static GoalTree LoadFromXml(string xml)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
            System.Xml.XmlNode node_GoalTree = doc.SelectSingleNode("/GoalTree");
            string name = node_GoalTree.Attributes["Name"].Value;

            GoalTree result = new GoalTree(name);

            System.Xml.XmlNode node_Node = doc.SelectSingleNode("/GoalTree/Node");

            GoalTreeNode tempRoot = GoalTreeNode.LoadFromXml(node_Node.OuterXml);
            // Assigned through the property, so every loaded node gets its GoalTree reference.
            result.Root = tempRoot;

            return result;
        }
        
    }
}
