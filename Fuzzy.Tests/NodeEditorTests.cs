/*
 * Exercises node editors on their own, with no main window. Each test builds a small tree of crisp
 * criteria, loads it into an editor or panel, and acts as a user would by calling a handler,
 * setting a combo's index or invoking a protected click. It then checks the event the editor
 * raises and the values the node now holds or evaluates to.
 */
using System;
using System.Windows.Forms;
using FuzzyComponents;
using FuzzyComponents.NodeEditors;
using FuzzyMath;
using Xunit;

public class NodeEditorTests
{
    [Fact]
    public void OWANodeEditorUniformWeightsAreEvaluatedByTheNode()
    {
        OWANode node = new OWANode();
        node.AddNode(new CriteriaNode(new FuzzyNumber(0.2)));
        node.AddNode(new CriteriaNode(new FuzzyNumber(0.8)));
        OWANodeEditor editor = new OWANodeEditor();
        editor.LoadOWANode(node);
        bool changed = false;
        editor.WeightsChanged += delegate { changed = true; };

        // With two criteria the uniform weights are 0.5 each, so the OWA of 0.2 and 0.8 is 0.5·0.8
        // + 0.5·0.2 = 0.5, whichever order the values are ranked in.
        editor.CreateUniformWeights(null, EventArgs.Empty);

        Assert.True(changed);
        Assert.Equal(0.5, node.Weights.Weights[1].GetLinearFuzzyNumber().Kernel.Min, 6);
        Assert.Equal(0.5, node.GetValue().Kernel.Min, 3);
    }

    [Fact]
    public void LinkNodeEditorChangesTheLinkedCriterion()
    {
        WeightedAverageNode root = new WeightedAverageNode();
        CriteriaNode a = new CriteriaNode(new FuzzyNumber(0.2));
        CriteriaNode b = new CriteriaNode(new FuzzyNumber(0.7));
        LinkNode link = new LinkNode(a);
        root.AddNode(a);
        root.AddNode(b);
        root.AddNode(link);
        new GoalTree("t", root);
        LinkNodeEditor editor = new LinkNodeEditor();
        editor.LoadLinkNode(link);
        int raised = 0;
        editor.LinkChanged += delegate { raised++; };

        ((ComboBox)editor.Controls["comboBoxLinkedNode"]).SelectedIndex = 1;

        // Index 1 is expected to pick b, the second node under the root, so the link now reads 0.7
        // and the change is raised exactly once.
        Assert.Equal(1, raised);
        Assert.Same(b, link.LinkedNode);
        Assert.Equal(0.7, link.GetValue().Kernel.Min, 3);
    }

    [Fact]
    public void NodeTypeLabelShowsAndClearsTheType()
    {
        NodeTypeLabel label = new NodeTypeLabel();
        label.ShowNodeType(new OWANode());
        Assert.Contains("OWA", label.Text);
        label.ClearNodeType();
        Assert.Equal("", label.Text);
    }

    [Fact]
    public void MamdaniPanelJoinsCutsOfOneScaleValue()
    {
        // Three evenly spread triangular values; index 2 is the highest, and its kernel minimum is
        // where the membership check below samples.
        FuzzyScale scale = FuzzyScale.MakeUniformTriangularScale("s", 3);
        LinearFuzzyNumber high = scale.Values[2].Number.GetLinearFuzzyNumber();
        MamdaniPanel panel = new MamdaniPanel();
        panel.FuzzyScale = scale;

        // Two cuts of the top value, at 0.3 and 0.6, and one cut of the bottom value at 0. The
        // panel is expected to show one item: the top value cut at the higher level, 0.6, with the
        // zero cut left out.
        panel.MamdaniSet = new MamdaniSet(new CuttedFuzzyNumber[] {
            new CuttedFuzzyNumber(high, 0.3), new CuttedFuzzyNumber(high, 0.6),
            new CuttedFuzzyNumber(scale.Values[0].Number.GetLinearFuzzyNumber(), 0) });

        Assert.Single(panel.items);
        Assert.Equal(scale.Values[2].Name, panel.items[0].Name);
        Assert.Equal(0.6, panel.items[0].FuzzyNumber.Membership(high.Kernel.Min), 6);
    }
}

public class WeightedOWAEditorTests
{
    [Fact]
    public void NormalizeButtonNormalizesTheFixedWeights()
    {
        WeightedOWANode node = new WeightedOWANode();
        node.AddNode(new CriteriaNode(new FuzzyNumber(0.2)), 0.2m);
        node.AddNode(new CriteriaNode(new FuzzyNumber(0.8)), 0.2m);
        WeightedOWAEditor editor = new WeightedOWAEditor();
        editor.LoadWeightedOWANode(node);
        // Find with true searches nested containers as well, so the button is found at any depth
        // inside the editor.
        Button button = (Button)editor.Controls.Find("buttonNormalizeFixed", true)[0];

        // A user's click raises OnClick (PerformClick needs the button shown).
        typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(button, new object[] { EventArgs.Empty });

        // Both fixed weights start at 0.2, a sum of 0.4, so the check shows the click changed
        // them.
        Assert.True(node.FixedWeights.AreNormalized());
    }
}
