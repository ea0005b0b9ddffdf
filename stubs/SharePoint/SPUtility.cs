// Stand-in for SharePoint's SPUtility: not the real product.
using System;
using System.IO;

namespace Microsoft.SharePoint.Utilities
{
    public static class SPUtility
    {
        /// <summary>
        /// The environment variable that holds the setup root, the "12" folder of the deployed
        /// files.
        /// </summary>
        public const string SetupRootVariable = "WSS_SETUP_ROOT";

        public static string GetGenericSetupPath(string strSubdir)
        {
            return Path.Combine(Environment.GetEnvironmentVariable(SetupRootVariable) ?? "", strSubdir);
        }
    }
}
