/*
 * Loads the installer's own embedded resources through one ResourceManager, made on first read
 * from this assembly and reused afterwards; FormIcon looks its icon up through it.
 */
using System.Drawing;
using System.Resources;

namespace Installerific.Install.Properties
{
    /// <summary>
    /// The program's own resources, kept in Resources.resx
    /// </summary>
    internal class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                    _resourceManager = new ResourceManager("Installerific.Install.Properties.Resources", typeof(Resources).Assembly);
                return _resourceManager;
            }
        }

        /// <summary>
        /// The window's icon
        /// </summary>
        internal static Icon FormIcon
        {
            // GetObject returns null for an unknown name, so FormIcon is then null.
            get { return (Icon)ResourceManager.GetObject("FormIcon"); }
        }
    }
}
