namespace TortaliaSoftware.ThemedWizard
{
    /// <summary>
    /// The wizard's themes. A page whose images are edited in the designer turns its wizard's theme
    /// to Custom.
    /// </summary>
    public enum Themes
    {
        Custom
    }
}
