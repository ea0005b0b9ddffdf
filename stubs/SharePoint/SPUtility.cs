// Stand-in for SharePoint's SPUtility: not the real product.
using System;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Web;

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

        /// <summary>
        /// The form digest of this process: a random value that the FormDigest control writes into
        /// each page's form.
        /// </summary>
        internal static readonly string FormDigestValue = NewFormDigest();

        static string NewFormDigest()
        {
            byte[] random = new byte[32];
            using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
                generator.GetBytes(random);
            return "0x" + BitConverter.ToString(random).Replace("-", "");
        }

        /// <summary>
        /// Throws unless the request's form sends back the form digest that the page was written with.
        /// </summary>
        public static bool ValidateFormDigest()
        {
            if (HttpContext.Current.Request.Form["__REQUESTDIGEST"] != FormDigestValue)
                throw new SecurityException("The security validation for this page is invalid.");
            return true;
        }
    }
}
