/*
 * Copies resource files matching a wildcard pattern from the SharePoint setup Resources folder
 * into the App_GlobalResources folder of each IIS zone of a site's web application. The public
 * string fields set the pattern and folder names and can be changed before the copy method is
 * called. Exceptions are caught and logged, not thrown, so a failure in one zone stops the copy
 * for that zone and every later one.
 */
using System;
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint;
using System.Diagnostics;
using System.IO;

namespace wssDigiDoc
{
    public class GlobalResourcesManager
    {
        SPSite _site;
        Logger _logger;

        public string FileSearchPattern = "wssDigiDoc*.resx";
        public string ResourcesFilepathPart = "Resources";
        public string GlobalResourcesFilepathPart = "App_GlobalResources";

        public GlobalResourcesManager(SPSite site)
        {
            _site = site;
            _logger = new Logger("GlobalResourcesManager", SourceLevels.Information);
        }

        public void CopyResourcesUnderWebApp()
        {
            string sourcePath = string.Empty;
            string destinationPath = string.Empty;
            try
            {
                SPWebApplication webApp = _site.WebApplication;

                // Each IIS zone has its own virtual directory path, so the files are copied once
                // per zone.
                foreach (var zone in webApp.IisSettings.Keys)
                {
                    var iisSettings = webApp.IisSettings[zone];

                    sourcePath = SPUtility.GetGenericSetupPath(ResourcesFilepathPart);
                    destinationPath = Path.Combine(iisSettings.Path.ToString(), GlobalResourcesFilepathPart);

                    string[] files = Directory.GetFiles(sourcePath, FileSearchPattern);
                    foreach (string file in files)
                    {
                        string filename = Path.GetFileName(file);
                        // overwrite: true replaces files already present, so running the copy
                        // again refreshes them instead of throwing.
                        File.Copy(file, Path.Combine(destinationPath, filename), overwrite: true);
                    }

                    _logger.LogInformative("{0}: Found '{1}' RESX files. Source: {2}, Destination: {3}", _site.Url, files.Length, sourcePath, destinationPath);
                }
            }
            catch (Exception x)
            {
                // sourcePath and destinationPath are declared outside the try so this message
                // shows the paths of the zone that failed; both are still empty when the failure
                // comes before the first zone.
                _logger.LogError(LoggerEvents.Installation, x, "{0}: Failed to copy resx files. Source: {1}, destination: {2}.", _site.Url, sourcePath, destinationPath);
            }
        }
    }
}
