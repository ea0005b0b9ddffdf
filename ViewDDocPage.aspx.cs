/*
 * Shows the data files and signatures of the document at SourceUrl, which comes from the base
 * page. Page_Load reads the file, shows its name and URL, and runs doRevert. It then passes the
 * file stream through DdocUtils.removeData and starts a service session, whose SignedDocInfo feeds
 * the two repeaters. Service, network and other errors show one generic message and are logged
 * with wording that depends on the error type. The session code is kept in a hidden field, so it
 * survives postbacks.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Services.Protocols;
using Microsoft.SharePoint;
using Microsoft.SharePoint.WebControls;
using System.Net;

namespace wssDigiDoc
{
    public class ViewDDocPage : ddocBasePage
    {
        protected Label lbDebug;
        protected HiddenField sessionField;
        protected HiddenField stage;
        protected Content tmp;
        protected Repeater rptDocuments;
        protected Repeater rptSignature;
        protected Label lbDocName;
        protected Label lbDocUrl;
        protected Label lbErrorMessage;
        private SPFile spFile;

        protected override int sessionCode
        {
            // int.Parse throws if the hidden field is empty or not numeric.
            get { return int.Parse(sessionField.Value); }
            set { sessionField.Value = value.ToString(); }
        }
        protected override string dbgLbl
        {
            // There is no getter, and each assignment appends to the error label instead of
            // replacing it.
            set { lbErrorMessage.Text += value; }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs outside the try block, so a failure here is not handled by the catches
            // below.
            spFile = this.Web.GetFile(SourceUrl);
            lbDocName.Text = spFile.Name;
            lbDocUrl.Text = spFile.ServerRelativeUrl;
            try
            {
                bool holdSession = false;
                int sesscode;
                //revert to manually signed version
                doRevert();
                SignedDocInfo sdi;
                svc().StartSession("", DdocUtils.removeData(spFile.OpenBinaryStream()),
                    holdSession, null, out sesscode, out sdi);
                rptDocuments.DataSource = sdi.DataFileInfo;
                rptDocuments.DataBind();
                rptSignature.DataSource = sdi.SignatureInfo;
                rptSignature.DataBind();                
            }
            catch (SoapException ex)
            {
                lbErrorMessage.Text += Resources.wssDigiDoc.error_SystemErrorOccuredUserMessage;
                Logger.Instance.LogError(LoggerEvents.DigiDocServiceError, ex, strErrorSoap("StartSession", ref ex));
            }
            catch (WebException ex)
            {
                lbErrorMessage.Text += Resources.wssDigiDoc.error_SystemErrorOccuredUserMessage;
                Logger.Instance.LogError(LoggerEvents.DigiDocServiceError, ex, strErrorWeb("StartSession", ref ex));
            }
            catch (Exception ex)
            {
                lbErrorMessage.Text += Resources.wssDigiDoc.error_SystemErrorOccuredUserMessage;
                Logger.Instance.LogError(LoggerEvents.DigiDocServiceError, ex, "Application error.");
            }

        }
    }
}
