namespace FuzzyComponents
{
    /// <summary>
    /// Describes the orientation used when painting
    /// </summary>
    public enum PainterTransformation { Normal, Vertical, Rotated }
}
