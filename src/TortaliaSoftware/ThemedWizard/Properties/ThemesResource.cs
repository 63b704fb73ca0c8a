/*
 * Gives the wizard's default page texts one shared ResourceManager, built from this assembly's
 * ThemesResource resources on the first read and reused by every later read.
 */
using System.Resources;

namespace TortaliaSoftware.ThemedWizard.Properties
{
    /// <summary>
    /// The default texts of the pages, kept in ThemesResource.resx
    /// </summary>
    internal class ThemesResource
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Null only before that first read.
                if (resourceManager == null)
                    resourceManager = new ResourceManager("TortaliaSoftware.ThemedWizard.Properties.ThemesResource", typeof(ThemesResource).Assembly);
                return resourceManager;
            }
        }
    }
}
