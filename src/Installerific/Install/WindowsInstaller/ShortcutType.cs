namespace Installerific.Install.WindowsInstaller
{
    /// <summary>
    /// Where a shortcut goes. A project's Shortcut.ShortcutType holds one of these names.
    /// </summary>
    public enum ShortcutType
    {
        Desktop,
        StartMenu,
        TaskBar,
        PinToStartMenu
    }
}
