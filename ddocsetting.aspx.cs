/*
 * Settings page that shows and saves seven properties stored on one SharePoint site feature, found
 * by a fixed GUID. Page_Load takes the site from the request context and, on postbacks, validates
 * the form digest and posts a saved message; the button handler then writes the text box and six
 * checkbox values into the feature properties and calls Update. OnPreRender, which runs after
 * both, reloads every control from the properties, so the page shows what is stored. Flags are
 * kept as the strings True and False.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using Microsoft.SharePoint;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.WebControls;

namespace wssDigiDoc
{
    /// <summary>
    /// The digital signature settings page.
    /// </summary>
    public class ddocsetting : Microsoft.SharePoint.WebControls.LayoutsPageBase
    {
        #region pagecontrols
        protected System.Web.UI.WebControls.Label lbProp1;
        protected System.Web.UI.WebControls.Label lbProp2;
        protected System.Web.UI.WebControls.Label lbProp3;
        protected System.Web.UI.WebControls.Label lbProp4;
        protected System.Web.UI.WebControls.Label lbProp5;
        protected System.Web.UI.WebControls.Label lbProp6;
        protected System.Web.UI.WebControls.Label lbProp7;

        protected System.Web.UI.WebControls.TextBox txtPropValue1;
        protected System.Web.UI.WebControls.CheckBox cbProp2;
        protected System.Web.UI.WebControls.CheckBox cbProp3;
        protected System.Web.UI.WebControls.CheckBox cbProp4;
        protected System.Web.UI.WebControls.CheckBox cbProp5;
        protected System.Web.UI.WebControls.CheckBox cbProp6;
        protected System.Web.UI.WebControls.CheckBox cbProp7;

        protected System.Web.UI.WebControls.Button theButton;
        protected System.Web.UI.WebControls.Label lbErrorMessage;
        #endregion
        
        /// <summary>
        /// Feature property keys; the defaults used for missing flag keys are given in OnPreRender.
        /// </summary>
        private const string propname1 = "DigiDocServiceUrl";
        private const string propname2 = "LogDocEvents";
        private const string propname3 = "DeleteDocAfterSigning";
        private const string propname4 = "AutoAddColumnsToList";
        private const string propname5 = "ShowDebug";
        private const string propname6 = "CreateNewVersion";
        private const string propname7 = "SaveAsSystemUser";
        
        private const string featureguid = "{2889137A-14BF-422c-B2D8-5E1F41B33480}";
        private SPSite site;
        
        private SPFeature getFeature()
        {
            SPFeature f = null;
            try
            {
                //this feature definitions
                f=site.Features[new Guid(featureguid)];
            }
            catch (Exception exc)
            {
                // A failed lookup is logged and null is returned; callers then fail on their
                // Properties access inside their own try blocks.
                ShowAndLogError(exc, "getFeature() failed. ");
            }
            return f;
        }

        private bool parseBool(string inp)
        {
            // Case and surrounding spaces are ignored; any value but true, such as 1 or yes, reads
            // as false, and a null value throws.
            inp=inp.ToLower().Trim();
            return inp=="true";
        }

        private string setBool(bool inp)
        {
            // Same spelling bool.ToString gives, which parseBool reads back.
            return inp?"True":"False";
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            site = SPControl.GetContextSite(Context);
            // getBool may write to the feature properties even on a plain GET, so updates must be
            // allowed. That skips SharePoint's own form digest check, so a postback checks it here.
            if (IsPostBack)
                SPUtility.ValidateFormDigest();
            site.AllowUnsafeUpdates=true;
            
            // Added before the click handler runs; if saving fails, ShowAndLogError replaces the
            // label text, so only the error shows.
            if (IsPostBack)
                lbErrorMessage.Text += wssDigiDoc.Resources.wssDigiDoc.ddocsetting_msgPropertySaved;
        }

        protected override void OnPreRender(EventArgs e)
        {
            try
            {
                // The service URL has no default: if the property is missing this throws, and the
                // checkboxes after it are not loaded.
                txtPropValue1.Text=getFeature().Properties[propname1].Value;
                cbProp2.Checked=getBool(propname2,true);
                cbProp3.Checked=getBool(propname3,true);
                cbProp4.Checked=getBool(propname4,true);
                cbProp5.Checked=getBool(propname5,false);
                cbProp6.Checked=getBool(propname6,true);
                cbProp7.Checked=getBool(propname7,false);
            }
            catch (Exception exc)
            {
                ShowAndLogError(exc, "OnPreRender() failed. Loading the settings from feature.");
            }
        }

        private bool getBool(string propname,bool defaultValue)
        {
            SPFeature f=getFeature();
            // A missing flag is created with its default and saved at once, so the first view of
            // the page seeds it.
            if (f.Properties[propname]==null)
            {
                f.Properties.Add(new SPFeatureProperty(propname,defaultValue.ToString()));
                f.Properties.Update();
            }
            return parseBool(f.Properties[propname].Value);
        }

        protected void theButton_OnClick(object sender, EventArgs e)
        {
            try
            {
                // Each getFeature call repeats the lookup; a failure on any line skips the
                // remaining assignments but not the Update below.
                getFeature().Properties[propname1].Value = txtPropValue1.Text;
                getFeature().Properties[propname2].Value = setBool(cbProp2.Checked);
                getFeature().Properties[propname3].Value = setBool(cbProp3.Checked);
                getFeature().Properties[propname4].Value = setBool(cbProp4.Checked);
                getFeature().Properties[propname5].Value = setBool(cbProp5.Checked);
                getFeature().Properties[propname6].Value = setBool(cbProp6.Checked);
                getFeature().Properties[propname7].Value = setBool(cbProp7.Checked);
            }
            catch (Exception exc)
            {
                ShowAndLogError(exc, "Setting the new settings to feature definition failed.");
            }
            
            try
            {                
                // Own try block, so Update is attempted even when an assignment above failed.
                getFeature().Properties.Update();
            }
            catch (Exception exc)
            {
                ShowAndLogError(exc, "Saving new settings to feature definition failed.");
            }           
            
        }

        private void ShowAndLogError(Exception exc, string message, params object[] messageParams)
        {
            // The user sees only a generic message; the exception and detailed text go to the
            // logger. Assignment rather than append discards earlier label text.
            lbErrorMessage.Text = wssDigiDoc.Resources.wssDigiDoc.error_SystemErrorOccuredUserMessage;
            Logger.Instance.LogError(LoggerEvents.UnhandledExceptionEncountered, exc, message, messageParams);
        }
    }
}
