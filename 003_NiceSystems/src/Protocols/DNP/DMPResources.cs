/*
 * Lazily builds one ResourceManager for the DMP texts on first access and returns that same
 * instance on every later access.
 */
using System;
using System.Globalization;
using System.Resources;

namespace Nice.Systems.Protocols.DNP
{
    /// <summary>
    /// Localized DMP texts (DMPResources.resx), looked up by tag through DMPStringUtils.
    /// </summary>
    internal static class DMPResources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // The base name must match the embedded resource's full name in this assembly,
                    // or string lookups throw MissingManifestResourceException.
                    resourceMan = new ResourceManager("Nice.Systems.Protocols.DNP.DMPResources", typeof(DMPResources).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
