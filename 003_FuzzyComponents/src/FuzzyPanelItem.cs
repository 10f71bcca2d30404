/*
 * One fuzzy object shown in a FuzzyPanel, with the name drawn above it and the index that
 * picks its style.
 */
using FuzzyMath;

namespace FuzzyComponents
{
    public class FuzzyPanelItem
    {
        private FuzzyObject fuzzyNumber;
        private string name;
        private int index;

        public FuzzyPanelItem(FuzzyObject FuzzyNumber, string Name, int Index)
        {
            this.fuzzyNumber = FuzzyNumber;
            this.name = Name;
            this.index = Index;
        }

        /// <summary>
        /// The fuzzy object that is drawn.
        /// </summary>
        public FuzzyObject FuzzyNumber
        {
            get { return fuzzyNumber; }
            set { fuzzyNumber = value; }
        }

        /// <summary>
        /// The label drawn above the object.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Index of the style the object is drawn with.
        /// </summary>
        public int Index
        {
            get { return index; }
        }
    }
}
