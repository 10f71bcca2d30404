using System;
using System.Collections.Generic;

namespace FuzzyMath
{
    /// <summary>    
    /// Represents the link to another node in GoalTree. Used to prevent from duplications in the tree.
    /// </summary>
    public class LinkNode : GoalTreeNode
    {
        /// <summary>
        /// Gets or sets the linked node. Same as LinkedNodeId, but works with nodes, not integer ID. 
        /// If you want, you can use LinkedNodeId property instead.
        /// </summary>
        /// <value>The linked node.</value>
        public GoalTreeNode LinkedNode
        {
            get
            {
                try
                {
                    // Valid only while the target exists in the same tree and is a CriteriaNode.
                    // Any other target resets the id to -1 as a side effect of reading.
                    GoalTreeNode node = this.GoalTree.FindNodeById(LinkedNodeId);
                    if (!(node is CriteriaNode))
                    {
                        node = null;
                        LinkedNodeId = -1;
                    }
                    return node;
                }
                catch
                {
                    // Also covers a link that has not been attached to a tree yet, whose GoalTree
                    // is null.
                    return null;
                }
            }
            set
            {
                try
                {
                    // A null value leaves -1, meaning no link.
                    LinkedNodeId = value.Id;
                }
                catch
                {
                    LinkedNodeId = -1;
                }
                // A link may not point at itself. The id is already stored when this throws.
                if (LinkedNodeId == this.Id)
                {
                    throw new ApplicationException("LinkNode nemuze odkazovat sam na sebe.");
                }
            }
        }

        /// <summary>
        /// Id of the linked node. 
        /// </summary>
        public int LinkedNodeId = -1;

        /// <summary>
        /// Initializes a new instance of the <see cref="LinkNode"/> class.
        /// </summary>
        public LinkNode() : base()
        {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="LinkNode"/> class with the specified linked node id.
        /// </summary>
        /// <param name="LinkedNodeId">The linked node id.</param>
        public LinkNode(int LinkedNodeId) : base()
        {
            this.LinkedNodeId = LinkedNodeId;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="LinkNode"/> class with the specified linked node.
        /// </summary>
        /// <param name="LinkedNode">The linked node.</param>
        public LinkNode(GoalTreeNode LinkedNode) : base()
        {
            // Set before the node has an Id or a tree, so only the id is recorded here.
            this.LinkedNode = LinkedNode;
        }

        /// <summary>
        /// Returns the node's fuzzy number value for the specified inputs values.
        /// </summary>
        /// <param name="inputs">The inputs.</param>
        /// <returns></returns>
        public override LinearFuzzyNumber GetValueForInputs(LinearFuzzyNumber[] inputs)
        {
            // Reads LinkedNode twice, and each read searches the whole tree again.
            if (LinkedNode == null)
            {
                return LinearFuzzyNumber.Unknown;
            }
            // Returns the target's value and ignores its own inputs.
            return LinkedNode.GetValue();
        }
        
        /// <summary>
        /// Replaces this LinkNode with node linked by LinkedNode.
        /// </summary>
        /// <returns></returns>
        public int ReplaceThisNodeWithLinkedNode()
        {
            GoalTreeNode other = LinkedNode;
            if (other == null)
            {
                return -1;
            }
            else
            {
                // Swaps the identity and position of this link and its target. The criterion takes
                // the link's place and id, and the link moves to where the criterion was.
                int thisId = Id;
                string thisName = Name;
                GoalTreeNode thisParent = Parent;

                int otherId = other.Id;
                GoalTreeNode otherParent = other.Parent;                

                

                // Both indexes are taken before any Parent is reassigned, because the swap changes
                // what Parent returns.
                int thisInParentIndex = Parent.ChildNodes.IndexOf(this);
                int otherInOtherParentIndex = other.Parent.ChildNodes.IndexOf(other);

                Id = other.Id;
                Name = other.Name;
                Parent = other.Parent;

                other.Id = thisId;
                other.Name = thisName;
                other.Parent = thisParent;

                otherParent.ChildNodes[otherInOtherParentIndex] = this;
                thisParent.ChildNodes[thisInParentIndex] = other;

                //nastavit id pro vsechny spojeni s tímto pøíznakem
                List<LinkNode> linksToThisNode = GoalTree.GetAllLinksToNode(otherId);
                foreach (LinkNode tempLink in linksToThisNode)
                {
                    tempLink.LinkedNodeId = thisId;
                }

                // Returns the criterion's former id, or -1 when there was no valid target.
                return otherId;
            }
        }

        /// <summary>
        /// Doesn't allow to add subnodes.
        /// <remarks>Throws an exception.</remarks>
        /// </summary>
        /// <param name="Node"></param>
        public override void AddNode(GoalTreeNode Node)
        {
            throw new ApplicationException("Adding subnodes to link nodes isn't permited.");
        }
        /// <summary>
        /// Doesn't allow to remove subnodes.
        /// <remarks>Throws an exception.</remarks>
        /// </summary>
        /// <param name="Index"></param>
        public override void RemoveNodeAt(int Index)
        {
            throw new ApplicationException("Removing subnodes from link nodes isn't permited.");
        }

        /// <summary>
        /// Saves the node's additional information into specified <see cref="XmlTextWriter"/>.
        /// </summary>
        /// <param name="xw">The XmlTextWriter.</param>
        public override void SaveToXmlAdditionalInfo(System.Xml.XmlTextWriter xw)
        {
            xw.WriteStartElement("Link");
            xw.WriteAttributeString("LinkedNodeId", LinkedNodeId.ToString());
            xw.WriteEndElement();
        }
        /// <summary>
        /// Loads the node's additional information from xml string.
        /// </summary>
        /// <param name="xml">The xml string.</param>
        public override void LoadFromXmlAdditionalInfo(string xml)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
            System.Xml.XmlNode node_Link = doc.SelectSingleNode("/Node/Link");
            string linkedNodeIdString = node_Link.Attributes["LinkedNodeId"].Value;

            // Resolving the target waits until a later LinkedNode read, since other nodes may not
            // be loaded yet.
            LinkedNodeId = int.Parse(linkedNodeIdString);
        }
    }
}
