using System.Windows.Forms;

namespace FuzzyComponents
{
    /// <summary>
    /// One row of the rule-base table: the delete button, the rule number and the firing height.
    /// </summary>
    public class FuzzyBaseRuleRow
    {
        /// <summary>
        /// Button deleting the rule.
        /// </summary>
        public Button Delete;
        /// <summary>
        /// Label with the rule number.
        /// </summary>
        public Label Number;
        /// <summary>
        /// Label with the height to which the rule fires.
        /// </summary>
        public Label H;

        public FuzzyBaseRuleRow(Button Delete, Label Number, Label H)
        {
            this.Delete = Delete;
            this.Number = Number;
            this.H = H;
        }
    }
}
