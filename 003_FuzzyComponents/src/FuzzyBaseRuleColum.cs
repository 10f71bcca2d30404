using System.Collections.Generic;
using System.Windows.Forms;
using FuzzyMath;

namespace FuzzyComponents
{
    /// <summary>
    /// One column of the rule-base table: the header button that edits the column's scale, and
    /// the combo boxes of the rules in that column.
    /// </summary>
    public class FuzzyBaseRuleColum
    {
        /// <summary>
        /// Header button; a click edits the column's scale.
        /// </summary>
        public Button Edit;
        /// <summary>
        /// Separator line of the column.
        /// </summary>
        public PictureBox Line;
        /// <summary>
        /// Tool tip of the header button.
        /// </summary>
        public ToolTip ToolTip;
        /// <summary>
        /// Scale of the column's criterion (the last column holds the output scale).
        /// </summary>
        public FuzzyScale Scale;
        /// <summary>
        /// Combo boxes of the shown rules, top to bottom.
        /// </summary>
        public List<FuzzyScaleComboBox> ComboBoxList;

        public FuzzyBaseRuleColum(Button Edit, PictureBox Line, ToolTip ToolTip, FuzzyScale Scale, List<FuzzyScaleComboBox> ComboBoxList)
        {
            this.Edit = Edit;
            this.Line = Line;
            this.ToolTip = ToolTip;
            this.Scale = Scale;
            this.ComboBoxList = ComboBoxList;
        }
    }
}
