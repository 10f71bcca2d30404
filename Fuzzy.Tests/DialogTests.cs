/*
 * Opens dialogs of the fuzzy components on their own, without the main window, and checks that
 * each gives back what it was given. A fuzzy number and a style are written to temporary files and
 * read by EditFile, and a universe is set and read back. The find dialog must report cancel on
 * close, and a three-element fuzzy measure must draw one panel per subset.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FuzzyComponents;
using FuzzyMath;
using FuzzyMath.Choquet;
using Xunit;

public class DialogTests
{
    [Fact]
    public void FuzzyNumberEditorEditsAFuzzyNumberFile()
    {
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".FuzzyNumber");
        // Quadratic with four points, written in ToString form and compared as text after the
        // editor loads it.
        FuzzyNumber number = new FuzzyNumber(new double[] { 0.1, 0.3, 0.4, 0.7 }, MembershipFunctionType.Quadratic);
        File.WriteAllText(file, number.ToString());
        FuzzyNumberEditor editor = new FuzzyNumberEditor();

        editor.EditFile(file);

        Assert.Equal(number.ToString(), editor.EditedNumber.ToString());
        File.Delete(file);
    }

    [Fact]
    public void StyleEditorReturnsTheStyleOfAFuzzyStyleFile()
    {
        FuzzyPanelStyles style = FuzzyPanelStyles.DefaultStyle(false);
        style.DrawNumbers = false;
        // Several settings differ from the default so the XML comparison shows they survive
        // loading.
        style.BackgroundColor = Color.FromArgb(255, 250, 240, 200);
        style.AxesStepXAuto = false;
        style.AxesStepX = 0.2;
        style.Styles[1].Border.Color = Color.FromArgb(255, 10, 20, 30);
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".FuzzyStyle");
        File.WriteAllText(file, style.SaveToXml());
        StyleEditor editor = new StyleEditor();

        editor.EditFile(file);
        FuzzyPanelStyles edited = editor.GetStyle();

        Assert.Equal(style.SaveToXml(), edited.SaveToXml());
        File.Delete(file);
    }

    [Fact]
    public void ScaleUniverseWindowKeepsTheUniverse()
    {
        ScaleUniverseWindow window = new ScaleUniverseWindow();
        // A negative minimum, a fractional maximum and a decreasing transformation must all come
        // back unchanged.
        window.SetUniverse(new UniverseTransformation(new Interval(-5, 250.5), false));

        UniverseTransformation universe = window.GetUniverse();

        Assert.Equal(-5, universe.Universe.Min);
        Assert.Equal(250.5, universe.Universe.Max);
        Assert.False(universe.Increasing);
    }

    [Fact]
    public void FindDialogReportsCancelWhenClosed()
    {
        FindDialog dialog = new FindDialog();
        bool canceled = false;
        // Closing without searching must raise Canceled.
        dialog.Canceled += delegate { canceled = true; };
        dialog.Show();

        dialog.Close();

        Assert.True(canceled);
    }

    [Fact]
    public void MeasureImagesFormDrawsEverySubset()
    {
        // Three elements give 2^3 = 8 subsets, one panel each. The function gives every subset the
        // 0.2 to 0.5 number, so seven panels stay below 0.6 and one does not.
        FuzzyMeasure measure = FuzzyMeasure.CreateFromFunction(3, delegate { return new FuzzyNumber(0.2, 0.3, 0.4, 0.5); });
        MeasureImagesForm form = new MeasureImagesForm();

        form.LoadMeasure(measure, new string[] { "a", "b", "c" });

        // Panels sit one level down, inside the form's child containers.
        FuzzyPanel[] panels = form.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<FuzzyPanel>()).ToArray();
        Assert.Equal(8, panels.Length);
        Assert.Equal(7, panels.Count(p => p.items[0].FuzzyNumber.Support.Max < 0.6));
    }
}
