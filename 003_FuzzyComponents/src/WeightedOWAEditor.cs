using System.Windows.Forms;
using System.ComponentModel;

namespace FuzzyComponents
{
    [DefaultEvent("WeightsChanged")]
    public partial class WeightedOWAEditor : UserControl
    {
    }
}
