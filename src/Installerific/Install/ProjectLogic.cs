/*
 * Reads the installer's project settings from a JSON resource embedded in the executing assembly
 * and deserializes them into a ProjectInfo with Newtonsoft.Json. Matching is by substring because
 * manifest resource names carry a namespace and folder prefix, and the first name that matches
 * wins.
 */
using Installerific.Logic.Entities;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Installerific.Install
{
    public class ProjectLogic
    {
        /// <summary>
        /// Get the project info out of the embedded resource
        /// </summary>
        public ProjectInfo GetProjectInfo()
        {
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            var resources = assembly.GetManifestResourceNames();
            string resourceToUse = null;

            foreach (var resource in resources)
            {
                if (resource.Contains("InstallerProject.json"))
                {
                    resourceToUse = resource;
                    break;
                }
            }

            // No matching resource is an error, thrown to the caller.
            if (string.IsNullOrEmpty(resourceToUse))
                throw new Exception("Cannot find resource: InstallerProject.json");

            using (Stream stream = assembly.GetManifestResourceStream(resourceToUse))
                using (StreamReader reader = new StreamReader(stream))
                {
                    string jsonText = reader.ReadToEnd();
                    // An empty resource yields null rather than an exception.
                    if (string.IsNullOrEmpty(jsonText))
                        return null;

                    return JsonConvert.DeserializeObject<ProjectInfo>(jsonText);
                }
        }
    }

}
