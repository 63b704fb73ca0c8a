namespace Installerific.Logic.Entities
{
    /// <summary>
    /// Category of a RegistryAction
    /// </summary>
    public enum RegistryActionCategory
    {
    }
}
