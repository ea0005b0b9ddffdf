// Stand-in for SharePoint's web application settings: plain in-memory objects, not the real
// product.
using System.Collections.Generic;
using System.IO;
using System.Web.Hosting;

namespace Microsoft.SharePoint.Administration
{
    public enum SPUrlZone
    {
        Default
    }

    public class SPIisSettings
    {
        /// <summary>The web root of the zone.</summary>
        public DirectoryInfo Path { get; set; }
    }

    public class SPWebApplication
    {
        internal SPWebApplication()
        {
            // The Default zone is served from the running web application's root, if any.
            IisSettings = new Dictionary<SPUrlZone, SPIisSettings>();
            IisSettings[SPUrlZone.Default] = new SPIisSettings { Path = new DirectoryInfo(HostingEnvironment.ApplicationPhysicalPath ?? Directory.GetCurrentDirectory()) };
        }

        public Dictionary<SPUrlZone, SPIisSettings> IisSettings { get; private set; }
    }
}
