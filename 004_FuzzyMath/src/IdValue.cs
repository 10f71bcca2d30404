using System;

namespace FuzzyMath
{
    /// <summary>
    /// Used as a pair - one parameter is Id of a variable and second is value of the variable.
    /// </summary>
    public class IdValue
    {
        /// <summary>
        /// Id of the variable.
        /// </summary>
        public int NodeId;
        /// <summary>
        /// Value of the variable.
        /// </summary>
        public FuzzyNumber Value;
        /// <summary>
        /// Type of the variable.
        /// </summary>
        public LinguisticAproximationType ScaleType;

        /// <summary>
        /// Initializes a new instance of the <see cref="IdValue&gt;"/> class.
        /// </summary>
        /// <param name="NodeId">The node id.</param>
        /// <param name="Value">The value.</param>
        public IdValue(int NodeId, FuzzyNumber Value) : base()
        {
            this.NodeId = NodeId;
            this.Value = Value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IdValue&gt;"/> class.
        /// </summary>
        /// <param name="NodeId">The node id.</param>
        /// <param name="Value">The value.</param>
        /// <param name="ScaleType">Type of the scale.</param>
        public IdValue(int NodeId, FuzzyNumber Value, LinguisticAproximationType ScaleType)
            : this(NodeId, Value)
        {
            // Without this constructor, ScaleType keeps the enum's default value.
            this.ScaleType = ScaleType;
        }

        /// <summary>
        /// Converts to string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Shown as "id = value", for example "5 = " followed by the number's own text.
            return NodeId.ToString() + " = " + Value.ToString();
        }
    }
}
