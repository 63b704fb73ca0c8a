namespace Installerific.Logic.Entities
{
    /// <summary>
    /// The two ways a product is installed. ProjectInfo's target folder roots carry these names.
    /// </summary>
    public enum InstallMode
    {
        PortableApps,
        Windows
    }
}
