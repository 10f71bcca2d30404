using System.Windows.Forms;
using FuzzyMath;

namespace FuzzyComponents
{
    /// <summary>
    /// Dialog that holds a ScaleUniverseDialog for editing the universe of an existing scale.
    /// </summary>
    public partial class ScaleUniverseWindow : Form
    {
        public ScaleUniverseWindow()
        {
            InitializeComponent();
        }

        public void SetUniverse(UniverseTransformation Universe)
        {
            scaleUniverseDialog1.SetUniverse(Universe);
        }

        public UniverseTransformation GetUniverse()
        {
            return scaleUniverseDialog1.GetUniverse();
        }
    }
}
