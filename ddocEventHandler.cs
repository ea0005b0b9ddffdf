/*
 * Item event receiver that, after a list item is added or updated, sends a .ddoc file to a
 * DigiDocService session and writes its signature status, signer names and latest signing time
 * into list columns. ItemAdded and ItemUpdated take the same steps: disable event firing, open the
 * web, load settings from feature properties, open an optional temp-file log, reload the item,
 * update fields, save with SystemUpdate when anything changed, then dispose and re-enable events.
 * Settings, log streams and the update flag are instance fields that getsettings, openLog and
 * updateDDocFields fill and that dbg, updateField, closeLog and the handlers read, so getsettings
 * has to run before openLog. The other item events have no action.
 */
using System.Web;
using System.Web.UI.WebControls;
using System;
using System.IO;
using System.Xml.Xsl;
using System.Web.Services.Protocols;
using System.Security.Principal;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Diagnostics;

using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.WebControls;


namespace wssDigiDoc
{
    public class ddocEventHandler : SPItemEventReceiver
    {
        private const string featureguid = "{2889137A-14BF-422c-B2D8-5E1F41B33480}"; //wssDigiDoc feature id

        /// <summary>
        /// Session code filled by StartSession and handed straight back to CloseSession.
        /// </summary>
        private int sesscode;
        /// <summary>
        /// Service endpoint from the DigiDocServiceUrl feature property; it is an empty string when
        /// that property is missing.
        /// </summary>
        private string svcurl;

        /// <summary>
        /// Log writer and its stream; both stay null until openLog runs with logging on, which dbg
        /// and closeLog check.
        /// </summary>
        private StreamWriter writer ;
        private FileStream fs;

        /// <summary>
        /// Set true once updateDDocFields has written field values; the handlers call SystemUpdate
        /// only when it is true.
        /// </summary>
        bool wasupdated; 

        // event log flags

        bool logevents;
        /// <summary>
        /// Whether updateField may add a missing column from the web's fields before writing to it.
        /// </summary>
        bool autoaddfields;

        // create a DigiDocService object
        private DigiDocService svc()
        {
            // A new proxy is built on every call, each pointed at svcurl.
            DigiDocService svc = new DigiDocService();
            svc.Url = svcurl;
            return svc;
        }

        /// <summary>
        /// Writes val to the column fName on item. When the list lacks that column, nothing is
        /// written unless autoaddfields is on and the web has a field of that name, which is then
        /// added first. The value is finally set through the field's Title.
        /// </summary>
        private void updateField(ref SPListItem item, ref SPFile spFile, string fName,
										object val)
        {
            SPFieldCollection fields = spFile.Item.ParentList.Fields;

            if (!fields.ContainsField(fName))
            {       
                if (!autoaddfields)
                {
                        return;
                }
                
                dbg("getting site field." + fName);
                
                
                // The ParentWeb belongs to the item's list, so it stays open.
                SPWeb web = spFile.Item.ParentList.ParentWeb;
                {
                    // With no matching web field there is nothing to add, so the value is dropped
                    // silently.
                    if (!web.Fields.ContainsField(fName)) { return; }
                    SPField sfield = web.Fields.GetField(fName);
                    
                    dbg("got site field." + fName);

                    item.Fields.Add(sfield);

                    dbg("field named "+sfield.Title+" was added");
				}
                
            }

            SPField field = fields.GetField(fName);

        // The field is added to the item's collection only when a lookup by Title does not find
        // it.
        if (!item.Fields.ContainsField(field.Title))
        {
            item.Fields.Add(field);
            dbg("field named " + field.Title + " was added to item");
        }

        SPField field2 = item.Fields.GetField(field.Title);

        // update fields and edit values of list item
        item[field2.Title] = val;
    }

        private void openLog(string firstLine)
        {
            if (!logevents)
                return;

            // A random number in the name gives each opened log its own file in the temp folder,
            // so concurrent handlers do not share one.
            string tfilename =
                System.IO.Path.GetTempPath() +
                @"\ddoc_evhandler" +
                new Random().Next() +
                ".log";

            // FileMode.Append creates the file when it does not exist yet.
            fs = new FileStream(tfilename,
                FileMode.Append, FileAccess.Write);

            writer = new StreamWriter(fs);
            writer.WriteLine(firstLine);
            writer.Flush();
            return;
        }

        private void closeLog()
        {
            // Closing the writer also closes fs, so the second Close acts on a stream that is
            // already closed.
            if (writer != null)
                writer.Close();
            if (fs != null)
                fs.Close();
        }

        /// <summary>
        /// Every line is flushed at once, so the log keeps its content even if the handler fails
        /// before closeLog.
        /// </summary>
        private void dbg(string input)
        {
            if (!logevents)
                return;

            if (writer == null)
                return;
            writer.WriteLine(input);
            writer.Flush();
        }

        /// <summary>
        /// Reads the item's file and, for a .ddoc, fills the three signature columns. Returns true
        /// when there was nothing to do or the update succeeded, and false after any exception; the
        /// handlers ignore the result and check wasupdated instead.
        /// </summary>
        private bool updateDDocFields(ref SPListItem item)
        {
            Stream strm = null;
            try
            {
                // Items without a file, such as plain list items, are left untouched.
                if (item.File == null)
                    return true;

                    dbg("update event on filename : " + item.File.Url);

                SPFile file = item.File;

                // The comparison ignores case, so a name ending in .DDOC is also processed.
                if (!file.Name.EndsWith(".ddoc", StringComparison.OrdinalIgnoreCase))
                {
                    dbg(file.Name);
                    dbg("name ends?" + file.Name.EndsWith(".ddoc", StringComparison.OrdinalIgnoreCase));
                    return true;
                }

                SignedDocInfo outSignedDocInfo;
                strm = file.OpenBinaryStream();
                // The file stream goes through DdocUtils.removeData before it is sent; the session
                // is closed right after, as only the returned SignedDocInfo is read.
                svc().StartSession("",
                    DdocUtils.removeData(strm),
                    true,
                    null,
                    out sesscode,
                    out outSignedDocInfo);
                
                dbg("session " + sesscode + " started");
                svc().CloseSession(sesscode);

                bool isSigned = true;
                strm.Close();
                // A null or an empty SignatureInfo array both count as unsigned.
                if (outSignedDocInfo.SignatureInfo == null)
                    isSigned = false;
                else if (outSignedDocInfo.SignatureInfo.Length == 0)
                    isSigned = false;

                // process if not signed at all
                if (!isSigned)
                {
                    dbg("file was unsigned");

                    // Clearing signers and time keeps values from an earlier signed version off an
                    // unsigned file.
                    updateField(ref item, ref file, "Signature status", "Not signed");
                    updateField(ref item, ref file, "Digital Signers", string.Empty);
                    updateField(ref item, ref file, "Time last signed", null);
                    wasupdated = true;
                    return true;
                }

                dbg("file had signatures");
                string signers = "";
                // Starts below any real signing time, so the first signature replaces it.
                DateTime maxDate = new DateTime(1900, 1, 1);
                string status = "OK";
	            // Example: signer A (status OK, role Manager, signed 10:00) and signer B (status
	            // ERROR, no role, signed 11:00) give Digital Signers "A,Manager\nB\n", status
	            // Invalid and a latest time of 11:00.
	            foreach (SignatureInfo info in outSignedDocInfo.SignatureInfo)
		        {
                    string cn = info.Signer.CommonName;
                    // Only the first role is appended to the common name.
                    if (info.SignerRole != null && info.SignerRole.Length > 0) {
                        cn = cn + "," + info.SignerRole[0].Role;
                    }
			        signers += cn + '\n';
			        // A single signature whose status is not OK marks the whole document Invalid.
			        if (info.Status != "OK")
				        status = "Invalid";
                    DateTime date = info.SigningTime.Value;
                    if (date > maxDate)
                        maxDate = date;
		        }
                
                dbg("updating item Signature status:" + status);
                updateField(ref item, ref file, "Signature status", status);
                
                dbg("updating item Digital Signers:" + signers);
                updateField(ref item, ref file, "Digital Signers", signers);

                dbg("updating item(local) Time last signed:" + maxDate.ToLocalTime());
                // The latest signing time is converted to local time before it is stored.
                updateField(ref item, ref file, "Time last signed", maxDate.ToLocalTime());

                wasupdated = true;
            }
            catch (Exception ex)
            {
                // The stream is closed here too, because an exception before the normal Close
                // would leave it open.
                if (strm != null)
                    strm.Close();
                if (writer != null)
                {
                    dbg("exception occured");
                    dbg(ex.Message);
                    dbg(ex.StackTrace);
                    dbg(ex.Source);
                }
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Only logs which of four event types arrived; the item is not changed.
        /// </summary>
        public override void ContextEvent(SPItemEventProperties properties)
        {
            base.ContextEvent(properties);
            openLog("ContextEvent");
            switch (properties.EventType)
            {
                case SPEventReceiverType.ItemAdded: dbg("ctx_itemadded"); break;
                case SPEventReceiverType.ItemAdding: dbg("ctx_ItemAdding"); break;
                case SPEventReceiverType.ItemUpdated: dbg("ctx_ItemUpdated"); break;
                case SPEventReceiverType.ItemUpdating: dbg("ctx_ItemUpdating"); break;
            }

            closeLog();
        }

        /// <summary>
        /// A missing property yields an empty string, so callers can call ToLower and Trim without
        /// a null check.
        /// </summary>
        private string getFeatureProp(ref SPSite site, string propname)
        {
            SPFeatureProperty prop = site.Features[new Guid(featureguid)].Properties[propname];
            if (prop == null)
                return "";
            return prop.Value;
        }

        private void getsettings(ref SPSite site)
        {
            svcurl = getFeatureProp(ref site, "DigiDocServiceUrl");

            // Accepts true, 1 or yes in any case with surrounding spaces; anything else, a missing
            // property included, turns logging off.
            string temp = getFeatureProp(ref site, "LogDocEvents").ToLower().Trim();
            logevents = ((temp.Length > 0) ?
                    ((temp == "true") || (temp == "1") || (temp == "yes"))
                    : false);

            temp = getFeatureProp(ref site, "AutoAddColumnsToList").ToLower().Trim();
            autoaddfields = ((temp.Length > 0) ?
                    ((temp == "true") || (temp == "1") || (temp == "yes"))
                    : false);
            
        }

        /// <summary>
        /// Lets ids be logged as "&lt;NULL&gt;" instead of throwing on a null value.
        /// </summary>
        private string fnull(object val)
        {
            if (val == null)
                return "<NULL>";
            return val.ToString();
        }

        /// <summary>
        /// Event firing is turned off while the handler runs, so SystemUpdate does not raise
        /// ItemUpdated again for the same item.
        /// </summary>
        public override void ItemUpdated(SPItemEventProperties properties)
        {
            this.DisableEventFiring();

            SPList list; SPListItem item;
            SPWeb contextWeb = properties.OpenWeb();
            SPSite contextSite = contextWeb.Site;
            try
            {
            getsettings(ref contextSite);
            openLog("ItemUpdated");
            dbg("props :" + fnull(properties.SiteId) +" "+ fnull(properties.ListId) + " " + fnull(properties.ListItemId));
            // recollect parent list and item, since we're in system context now
		    if (properties.ListItem != null)
			    list = properties.ListItem.ParentList;
		    else list = contextWeb.Lists[properties.ListId];

		    // The item is reloaded by id from the list, so changes go to a fresh object instead of
		    // the one passed in properties.
		    item = list.GetItemById(properties.ListItemId);

            dbg("ItemUpdated " + item.Url);

            updateDDocFields(ref item);

            // SystemUpdate(false) saves the new field values without creating a new version.
            if (wasupdated)
                item.SystemUpdate(false);
            }
            finally
            {
            // The finally block runs on every path, exceptions from getsettings included, so event
            // firing is turned back on after each call.
            contextSite.Dispose(); // dispose the site - it was kind of left open before...
            contextWeb.Dispose(); // dispose the web object that was opened

            closeLog();
            this.EnableEventFiring();
            }
        }

        /// <summary>
        /// Same steps as ItemUpdated, with a fallback to properties.ListItem when the reload yields
        /// null.
        /// </summary>
        public override void ItemAdded(SPItemEventProperties properties)
        {
            this.DisableEventFiring();
            SPList list; SPListItem item;
            SPWeb contextWeb = properties.OpenWeb();
            SPSite contextSite = contextWeb.Site;
            try
            {
            getsettings(ref contextSite);

            openLog("ItemAdded");
            dbg("props :" + fnull(properties.SiteId) + " " + fnull(properties.ListId) + " " + fnull(properties.ListItemId));
            // recollect parent list and item, since we're in system context now
            if (properties.ListItem != null)
                list = properties.ListItem.ParentList;
            else list = contextWeb.Lists[properties.ListId];

            item = list.GetItemById(properties.ListItemId);

            dbg("ItemAdded " + item.Url);
                    
            if (item == null)
		    {
				dbg("original item is null in itemadded");
                
                
				item = properties.ListItem;
                if (item == null)
                {
			
					dbg("recollectitemoriginal item is null in itemadded");
                    // The finally below still enables event firing and disposes the web and site.
                    closeLog();
                    return;
				}
            }

			updateDDocFields(ref item);

            // The null check covers the fallback path, where the item taken from properties may be
            // missing.
            if (wasupdated && item != null)
                item.SystemUpdate(false);
            }
            finally
            {
            contextSite.Dispose(); // dispose the site - it was kind of left open before...
            contextWeb.Dispose(); // dispose the web object that was opened

            closeLog();
            this.EnableEventFiring();
            }
        }

        /// <summary>
        /// The remaining overrides are empty, so these events cause no action.
        /// </summary>
        public override void ItemAdding(SPItemEventProperties properties)
        {
        }

        public override void ItemAttachmentAdded(SPItemEventProperties properties)
        {
        }

        public override void ItemAttachmentAdding(SPItemEventProperties properties)
        {
        }

        public override void ItemDeleted(SPItemEventProperties properties)
        {
        }

        public override void ItemDeleting(SPItemEventProperties properties)
        {
        }

        public override void ItemFileMoved(SPItemEventProperties properties)
        {
        }

        public override void ItemFileMoving(SPItemEventProperties properties)
        {
        }

        public override void ItemUpdating(SPItemEventProperties properties)
        {
        }
    }
}
