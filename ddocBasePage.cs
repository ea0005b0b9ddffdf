/*
 * Serves as a base for SharePoint layout pages that call a DigiDoc web service, with their
 * settings stored as properties of one feature in the current site collection. getFeature finds
 * that feature by a fixed ID, and getBoolSetting, svc and SaveAsSystemUser read named properties
 * from it. Derived pages supply the session code and a debug label, and CloseSession sends that
 * code and keeps the reply in status. The error helpers turn service or connection failures into
 * HTML messages, and doRevert switches the thread to the process identity.
 */
using System;
using Microsoft.SharePoint.WebControls;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Principal;
using System.Runtime.InteropServices;




namespace wssDigiDoc
{
    public abstract class ddocBasePage : LayoutsPageBase
    {

        #region portalDigiDocWebpart Members
        private const string featureguid = "{2889137A-14BF-422c-B2D8-5E1F41B33480}";

        


        /// <summary>
        /// Session code that derived pages store; CloseSession sends it to the service.
        /// </summary>
        protected abstract int sessionCode { get; set; }
        protected abstract string dbgLbl { set; }


        protected string SourceUrl { get { return this.Request.QueryString["SourceUrl"]; } }
        protected string Source { get { return this.Request.QueryString["Source"]; } }

        protected string getScript(string eventName)
        {
            return "<script language=\"javascript\" type=\"text/javascript\">" + eventName + ";</script>";
        }
        /// <summary>
        /// Throws if the feature is not present in the site; the callers below catch that or pass
        /// it on.
        /// </summary>
        protected SPFeature getFeature()
        {
            // Get the feature ID.
            Guid guidMyFeature = new Guid(featureguid);

            // Get the site of interest.
            SPSite site = SPControl.GetContextSite(this.Context);

            // Get a reference to the feature.
            return site.Features[guidMyFeature];

        }
        /// <summary>
        /// Returns true only when the value, lowercased and trimmed, equals "true", so " True "
        /// gives true and "yes" gives false; a missing feature, property or value throws, and the
        /// catch turns that into false.
        /// </summary>
        protected bool getBoolSetting(string name)
        {
            try
            {
                string strVal = getFeature().Properties[name].Value;
                strVal = strVal.ToLower().Trim();
                if (strVal == "true") return true;

            }
            catch { }
            return false;
        }
        protected void debugMessage(string dbg)
        {
            // Replaces the label text rather than appending to it, so only the latest message
            // shows.
            if(getBoolSetting("ShowDebug")) dbgLbl = dbg + "<br/>";
        }

        WindowsIdentity objOriginalUser;

        [DllImport("advapi32.dll", EntryPoint = "RevertToSelf")]
        private static extern bool RevertToSelf();

        protected void doRevert()
        {
            // Keeps the identity that was current before the revert.
            objOriginalUser = WindowsIdentity.GetCurrent();
            // Drops the thread's impersonation so that GetCurrent now returns the process
            // identity, which is then impersonated.
            RevertToSelf();
            WindowsIdentity.GetCurrent().Impersonate();

        }

        protected DigiDocService svc()
        {

            // A new proxy is built on each call, and its URL is read from the feature every time.
            DigiDocService svc = new DigiDocService();
            svc.Url = getFeature().Properties["DigiDocServiceUrl"].Value;
            return svc;
        }
        protected void CloseSession()
        {
            try
            {
                // Any failure, including a missing feature or URL property, is swallowed, and
                // status keeps its earlier value.
                status = svc().CloseSession(sessionCode);
            }
            catch (Exception)
            {
                // Hidden miscellaneous problem which doesn't really need to be taken into account
            }
        }

        //requires System.Web.Services
        protected string strErrorSoap(string op, ref System.Web.Services.Protocols.SoapException se)
        {
            // The message holds <br/> tags, so it is meant to be shown as HTML. A fault may come
            // without a detail element.
            string strError = "Signature operation failed, WebService error<br/>" +
                "Failing operation was '" + op +
                "'<br/>Exception message: <br/>" + (se.Detail != null ? se.Detail.InnerText : "") + ":" +
                se.Message;
            if (se.InnerException != null)
            {
                // Adds the inner cause on its own HTML line.
                strError += "<br/>" + se.InnerException.Message;


            }
            return strError;

        }

        //requires System.Net
        protected string strErrorWeb(string op, ref System.Net.WebException we)
        {
            string strError = "Signature operation failed, connection error<br/>" +
                "Failing operation was '" + op +
                "'<br/>Exception message: <br/>" + we.Message + "(" + we.Response + ")";

            return strError;

        }
        protected Boolean SaveAsSystemUser
        {
            get
            {
                return getBoolSetting("SaveAsSystemUser");
            }

        }

        #endregion
        /// <summary>
        /// Holds the last reply from CloseSession.
        /// </summary>
        protected string status;
    }
}
