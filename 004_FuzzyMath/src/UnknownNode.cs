using FuzzyMath;

namespace FuzzyMath
{
    /// <summary>
    /// Represents node with unknown type.
    /// </summary>
    public class UnknownNode : GoalTreeNode
    {
        /// <summary>
        /// Returns the node's fuzzy number value for the specified inputs values.
        /// </summary>
        /// <param name="inputs">The inputs.</param>
        /// <returns></returns>
        public override LinearFuzzyNumber GetValueForInputs(LinearFuzzyNumber[] inputs)
        {
            // Always Unknown, whatever the inputs.
            return LinearFuzzyNumber.Unknown;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="UnknownNode"/> class.
        /// </summary>
        public UnknownNode() : base()
        {
            // Gives the node a default display name.
            this.Name = Strings.strUnnamedNode;
        }
    }
}
