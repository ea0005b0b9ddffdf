using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint.Utilities;

namespace wssDigiDoc.Tests
{
    static class TestSupport
    {
        public static readonly Guid FeatureId = new Guid("2889137A-14BF-422c-B2D8-5E1F41B33480");

        static TestSupport()
        {
            Environment.SetEnvironmentVariable(SPUtility.SetupRootVariable, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "12"));
        }

        /// <summary>
        /// A new site collection whose Default zone is a new folder, holding an empty
        /// App_GlobalResources unless told otherwise.
        /// </summary>
        public static SPSite NewSite(bool withGlobalResources = true)
        {
            string webRoot = Path.Combine(Path.GetTempPath(), "wssDigiDoc.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(withGlobalResources ? Path.Combine(webRoot, "App_GlobalResources") : webRoot);
            SPSite site = new SPSite("http://test-" + Guid.NewGuid().ToString("N"));
            site.WebApplication.IisSettings[SPUrlZone.Default].Path = new DirectoryInfo(webRoot);
            return site;
        }

        public static string GlobalResources(SPSite site)
        {
            return Path.Combine(site.WebApplication.IisSettings[SPUrlZone.Default].Path.FullName, "App_GlobalResources");
        }

        /// <summary>The messages that a source wrote to the Application event log.</summary>
        public static string[] EventLogMessages(string source)
        {
            using (EventLog log = new EventLog("Application"))
                return log.Entries.Cast<EventLogEntry>().Where(e => e.Source == source).Select(e => e.Message).ToArray();
        }
    }
}
