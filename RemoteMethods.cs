/*
 * Implements the remote contract as a MarshalByRefObject, so callers across an application-domain
 * boundary work on a proxy. Each public method opens its own SPSite from the siteID string and an
 * SPWeb, does one file operation, and disposes both before returning, so no state is shared
 * between calls. MoveFile and CopyFile add a file to the target folder that keeps the original
 * author, modifier and timestamps, then call copyProps, which copies the content type and the
 * field values that canUpdate accepts. SetDDOCFields writes three signature fields through
 * updateField and saves once at the end. Most methods report failure as returned diagnostic text
 * built from the args and stage trail, but DeleteFile throws.
 */
using System;
using System.Web;
using System.Xml.Serialization;
using System.Xml;
using System.Diagnostics;
using System.Reflection;

using System.Security;
using System.Security.Principal;
using System.Security.Policy;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography.X509Certificates;

using Microsoft.SharePoint;
using Microsoft.SharePoint.WebControls;
using System.Web.UI.WebControls;
using Microsoft.SharePoint.Utilities;



namespace wssDigiDoc
{
    public class RemoteMethods : MarshalByRefObject, IRemoteMethods
    {
        /// <summary>
        /// Resolves fName in the list's fields first and then in the parent web's fields. If the
        /// field exists in neither, it returns silently and the value is dropped. A field found
        /// only at web level is added to the item's fields before the value is set. Nothing is
        /// saved here, so the caller must update the item afterwards.
        /// </summary>
        private void updateField(ref SPFile spFile,string fName,object val)
        {
            SPField sField;
            SPFieldCollection fCollection = spFile.Item.ParentList.Fields;
            if (!fCollection.ContainsField(fName))
            {
                //check in site; the list's own web, so it stays open
                SPWeb w = spFile.Item.ParentList.ParentWeb;
                {
                    // A missing field is not an error: the value is skipped without a message.
                    if (!w.Fields.ContainsField(fName)) return;
                    sField = w.Fields.GetField(fName);
                }
            }
            else
            {
                sField = fCollection.GetField(fName);
            }
            //try to add
            if (!spFile.Item.Fields.ContainsField(sField.Title))
                spFile.Item.Fields.Add(sField);
            // The field is looked up and written by its Title, not by its internal name.
            SPField cField = spFile.Item.Fields.GetField(sField.Title);
            spFile.Item[cField.Title] = val;
        }
        /// <summary>
        /// Sets status, signers and signing time on the item at fileUrl. It always returns true
        /// when it finishes, and any failure reaches the caller as an exception.
        /// </summary>
        public bool SetDDOCFields(string siteID, string fileUrl, string okstatus, string signers, DateTime signingtime)
        {
            using (SPSite Site = new SPSite(siteID))
            {
                // Set to false so an access-denied error is thrown to the caller instead of being
                // handled by SharePoint's own access-denied handling.
                Site.CatchAccessDeniedException = false;
                using (SPWeb Web = Site.OpenWeb())
                {
                    SPFile spFile = Web.GetFile(fileUrl);
                    updateField(ref spFile, "SignatureStatus", okstatus);
                    updateField(ref spFile, "DigitalSigners", signers);
                    // ToLocalTime leaves a Local value unchanged and treats an Unspecified value
                    // as UTC before converting it.
                    updateField(ref spFile, "TimeLastSigned", signingtime.ToLocalTime());

                    // Saves all three field changes at once, leaving the Modified and Editor
                    // values as they were and creating no new version.
                    spFile.Item.SystemUpdate(false);

                    return true;
                }
            }
        }
        
        /// <summary>
        /// Adds a copy of the original file's bytes to folderID/filename, carrying over the author,
        /// modifier and times, then copies the metadata. The source file is not removed here.
        /// </summary>
        public string MoveFile(string siteID, string folderID, string filename, string originalFileUrl, int userID)
        {
            // Stays 0 until the copy and copyProps succeed and becomes 1 for the version step, so
            // the logged stage shows which part failed.
            int stage = 0;
            string args = "params: siteID: '" + siteID + "' folderID: '" + folderID + "' filename: '" + filename
                                + "' userID:" + userID.ToString();
            SPSite Site = null;
            SPWeb Web = null;

            try
            {
            // Create a reference to the Site and get its ID. 
                Site = new SPSite(siteID);
                Site.CatchAccessDeniedException = false;
            // Create a reference to the Web and its ID. 
            Web = Site.OpenWeb();
            //get ddoc file
            SPFile spFile = Web.GetFile(originalFileUrl);
                
                SPFolder Folder = Web.GetFolder(folderID);
                // GetByID throws for an unknown user ID. The catch below reports that failure at
                // stage 0.
                SPUser modifier = Web.AllUsers.GetByID(userID);
                args += " modifier.name: '" + modifier.LoginName;
                //copy modified.author
                SPFile tmpFile = Folder.Files.Add(Folder.Url + "/" + filename,
                      spFile.OpenBinary()
                      , spFile.Author, spFile.ModifiedBy, spFile.TimeCreated, spFile.TimeLastModified);
                // copyProps already saves the new item with SystemUpdate, including the original
                // Editor.
                copyProps(ref spFile, ref tmpFile);
                SPList list = tmpFile.Item.ParentList;
                stage = 1;

                  // Without minor versions, Editor and Author are replaced by the modifier and the
                  // current version is overwritten in place. With minor versions, only a plain
                  // Update is done.
                  if (!list.EnableMinorVersions)
                     {//if no labeling 

                      tmpFile.Item["Editor"] = modifier;
                      tmpFile.Item["Author"] = modifier;
                      tmpFile.Item.UpdateOverwriteVersion();
                  }
                  else
                  {
                      tmpFile.Update();
                  }


            }
                
            catch (System.Exception ex)
            {
                Logger.Instance.LogError(LoggerEvents.MoveFileError, ex, "{0}\n stage: {1}\n", args, stage);
                // The failure is returned as text rather than thrown, so callers must compare the
                // result with "ok".
                return args + "\n stage" + stage + "\n" + ex.Message + "\n" + ex.Source + "\n" + ex.StackTrace;
				
            }
            finally
            {
                // Both references may still be null if the SPSite constructor threw. Web is
                // disposed before the Site that opened it.
                if (Web != null) Web.Dispose();
                if (Site != null) Site.Dispose();
            }
            return "ok";
        }

        /// <summary>
        /// Moves the file to the recycle bin and falls back to a permanent delete. It returns "ok",
        /// or throws ApplicationException on failure.
        /// </summary>
        public string DeleteFile(string siteID, string originalFileUrl)
        {
            string args = "params: siteID: '" + siteID + "' originalFileUrl: '" + originalFileUrl + "'";
            // No step changes this value, so the reported stage is always 0.
            int stage = 0;
            
            // Captured before the try block so the error text can name the Windows account the
            // call ran under.
            WindowsIdentity currentUser = WindowsIdentity.GetCurrent();
            SPSite Site = null;
            SPWeb Web = null;
            try
            {
                // Create a reference to the Site and get its ID. 
                Site = new SPSite(siteID);
                Site.CatchAccessDeniedException = false;
                // Create a reference to the Web and its ID. 
                Web = Site.OpenWeb();
                //get file
                SPFile spFile = Web.GetFile(originalFileUrl);
                // If Recycle throws for any reason, the file is deleted outright instead. An
                // exception from Delete goes to the outer catch.
                try{
                    spFile.Recycle();
                }
                catch (System.Exception )
                {
                    spFile.Delete();
                }
                

                
            }
            catch (System.Exception ex)
            {
                // Unlike the other methods, this one throws, wrapping the original exception as
                // the inner exception.
                throw new System.ApplicationException(currentUser.Name + "\n" + args + "\n" + stage + "\n" + ex.Message + "\n" + ex.Source + "\n" + ex.StackTrace, ex);
            }
            finally
            {
                if (Web != null) Web.Dispose();
                if (Site != null) Site.Dispose();
            }
            return "ok";
        }
        /// <summary>
        /// Overwrites the original file's content with binary and then moves it to
        /// folderID/filename, replacing any file already there. The item is therefore the same one,
        /// with its version history kept. The stage counter runs from 1 to 5 as each SharePoint
        /// object is obtained.
        /// </summary>
        public string CreateNewVersion(string siteID, string folderID, string filename, byte[] binary, string originalFileUrl, int userID)
        {
            int stage = 0;
            string args = "params: siteID: '" + siteID + "' folderID: '" + folderID + "' filename: '" + filename
                                + "' userID:" + userID.ToString();
            SPSite Site = null;
            SPWeb Web = null;

            try
            {
                // Create a reference to the Site and get its ID. 
                Site = new SPSite(siteID);
                stage = 1;
                args += " site.ID: '" + Site.ID.ToString() + "' site.url:'" + Site.Url + "' ";
                Site.CatchAccessDeniedException = false;
                stage = 2;
                // Create a reference to the Web and its ID. 
                Web = Site.OpenWeb();
                stage = 3;
                args += " web.name: '" + Web.Name + "' web.url:'" + Web.Url + "' ";

                SPUser modifier = Web.AllUsers.GetByID(userID);
                args += " modifier.name: '" + modifier.LoginName;
                

                SPFolder Folder = Web.GetFolder(folderID);
                stage = 4;
                // A missing folder returns the args text without the "stage" label or the
                // exception details. Callers still see a value other than "ok".
                if (Folder == null || !Folder.Exists)
                {
                    args += "folder not found";
                    return args;
                }
                args += " folder.name: '" + Folder.Name + "' folder.url:'" + Folder.Url + "' ";

                SPFile spFile = Web.GetFile(originalFileUrl);
                stage = 5;
                if (spFile == null || !spFile.Exists)
                {
                    args += "file not found";
                    return args;
                }
                // SaveBinary runs before MoveTo, so the new content is written while the file is
                // still at originalFileUrl.
                spFile.SaveBinary(binary);
                spFile.MoveTo(Folder.Url + "/" + filename, SPMoveOperations.Overwrite);
                SPListItem item = spFile.Item;
                SPList list = spFile.Item.ParentList;
                // Without minor versions, the author and editor become the modifier and the
                // current version is overwritten. With minor versions, the item is left as saved
                // by SaveBinary and MoveTo.
                if (!list.EnableMinorVersions)
                    {//if no labeling 

                        item["Editor"] = modifier;
                        item["Author"] = modifier;
                        item.UpdateOverwriteVersion();
                    }

                // Returning inside the try block still runs the finally block, so Web and Site are
                // disposed.
                return "ok";
                

            }

            catch (System.Exception ex)
            {
                Logger.Instance.LogError(LoggerEvents.CreateNewVersionError, ex, "{0}\n stage: {1}\n", args, stage);
                return args + "\n stage" + stage + "\n" + ex.Message + "\n" + ex.Source + "\n" + ex.StackTrace;
            }
            finally
            {
                if (Web != null) Web.Dispose();
                if (Site != null) Site.Dispose();
            }

        }
        
        /// <summary>
        /// Creates a file at folderID/filename from the caller's binary, not from the original's
        /// bytes, but with the original's author, modifier and timestamps. It then copies the
        /// original's metadata onto the new file.
        /// </summary>
        public string CopyFile(string siteID, string folderID, string filename, byte[] binary, string originalFileUrl, bool addnew)
        {
            string args = "params: siteID: '" + siteID + "' folderID: '" + folderID + "' filename: '" + filename
                                + "' originalFileUrl: '" + originalFileUrl + "'";
            int stage = 0;
            SPSite Site = null;
            SPWeb Web = null;

            try
            {
                // Create a reference to the Site and get its ID. 
                Site = new SPSite(siteID);
                stage = 1;
                args += " site.ID: '" + Site.ID.ToString() + "' site.url:'" + Site.Url + "' ";
                Site.CatchAccessDeniedException = false;
                stage = 2;
                // Create a reference to the Web and its ID. 
                Web = Site.OpenWeb();
                stage = 3;
                args += " web.name: '" + Web.Name + "' web.url:'" + Web.Url + "' ";

                SPFolder Folder = Web.GetFolder(folderID);
                stage = 4;
                // The folder is not checked for existence, so a bad folderID fails here or at
                // Files.Add.
                args += " folder.name: '" + Folder.Name + "' folder.url:'" + Folder.Url + "' ";

                SPFile spFile = Web.GetFile(originalFileUrl);
                stage = 5;
                // A missing original file throws when its Author is read, which is reported as
                // stage 5.
                args += " originalfile, author: '" + spFile.Author.Name + "'";
                args += " modifiedby: '" + spFile.ModifiedBy.Name + "'";
                args += " timecreated: '" + spFile.TimeCreated.ToString() + "'";
                args += " timelastmodified: '" + spFile.TimeLastModified.ToString() + "'";
                SPFile NewFile = Folder.Files.Add(Folder.Url + "/" + filename
                      , binary
                      , spFile.Author, spFile.ModifiedBy, spFile.TimeCreated, spFile.TimeLastModified);
                stage = 6;
                copyProps(ref spFile,ref NewFile);

                 
                    return "ok";
                

            }

            catch (System.Exception ex)
            {
                Logger.Instance.LogError(LoggerEvents.CopyFileError, ex, "{0}\n stage: {1}\n", args, stage);
                // This text holds the bare stage number with no "stage" label, unlike the other
                // methods.
                return args + "\n" + stage + "\n" + ex.Message + "\n" + ex.Source + "\n" + ex.StackTrace;
            }
            finally
            {
                if (Web != null) Web.Dispose();
                if (Site != null) Site.Dispose();
            }

        }
        
        /// <summary>
        /// Gives the target item the source's content type ID and the value of every field that
        /// canUpdate accepts, matched by field Id. Editor is set explicitly after the loop, so it
        /// always holds the source value. The item is saved with SystemUpdate(false), so no new
        /// version is created. The method always returns true.
        /// </summary>
        private bool copyProps(ref SPFile from, ref SPFile to)
        {
            SPContentType CT = from.Item.ContentType;
            to.Item["ContentTypeId"] = CT.Id;
            foreach (SPField field in from.Item.Fields)
            {
                if (canUpdate(field))
                    to.Item[field.Id] = from.Item[field.Id];
            }
            to.Item["Editor"] = from.Item["Editor"];
            
            to.Item.SystemUpdate(false);
            return true;
        }
        /// <summary>
        /// Rejects computed fields first, then accepts _ModerationComments, then rejects any
        /// internal name in the exception list. Everything else is accepted, for example a custom
        /// Text field.
        /// </summary>
        private bool canUpdate(SPField f)
        {
            if (f.Type == SPFieldType.Computed) return false;
            // Because this check runs before the list, adding _ModerationComments to the list
            // would have no effect.
            if (f.InternalName == "_ModerationComments") return true;
            string[] except  = {"xd_ProgID",
                                "_SourceUrl",
                                "_SharedFileIndex",
                                "_CopySource",
                                "_UIVersionString",
                                "_Level",
                                "_UIVersion",
                                "_CheckinComment",
                                "_HasCopyDestinations",
                                "_IsCurrentVersion",
                                "File_x0020_Type",
                                "HTML_x0020_File_x0020_Type",
                                "TemplateUrl",
                                "FileRef",
                                "FileDirRef",
                                "Last_x0020_Modified",
                                "Created_x0020_Date",
                                "File_x0020_Size",
                                "FSObjType",
                                "CheckedOutUserId",
                                "IsCheckedoutToLocal",
                                "UniqueId",
                                "ProgId",
                                "ScopeId",
                                "VirusStatus",
                                "CheckedOutTitle",
                                "MetaInfo",
                                "ParentVersionString",
                                "ParentLeafName",
                                "FileLeafRef",
                                "owshiddenversion",
                                "GUID",
                                "InstanceID",
                                "ContentType",
                                "ContentTypeId",
                                "ID",
                                "WorkflowVersion",
                                "WorkflowInstanceID"};
            // The match is an exact, case-sensitive comparison with InternalName.
            if (Array.Exists<string>(except, delegate(string test) { return test == f.InternalName; }))
                return false;
            return true;
        }
        #region IDisposable implementation
        /// <summary>
        /// Empty, because each method disposes its own SPSite and SPWeb before returning.
        /// </summary>
        public void Dispose()
        {
        }


        #endregion

    }
}
