namespace FuzzyComponents
{
    /// <summary>
    /// Describes how the color of a description is chosen
    /// </summary>
    public enum DescriptionColorType { SameAsBorder, SameAsFilling, Custom }
}
