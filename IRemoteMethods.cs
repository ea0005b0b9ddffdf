/*
 * Declares the remote contract for SharePoint file operations addressed by a site string and file
 * URLs: writing a new version, copying, deleting, moving, and setting signature fields. It extends
 * IDisposable so callers can release the remote object with a using block.
 */
using System;

using System.Web;
using System.Xml.Serialization;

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
    // Define a remote interface.
    public interface IRemoteMethods : IDisposable
    {
        /// <summary>
        /// In RemoteMethods, the string-returning methods give "ok" on success, and other text
        /// describes a failure.
        /// </summary>
        string CreateNewVersion(string siteID, string folderID, string filename, byte[] binary, string originalFileUrl, int userID);
        string CopyFile(string siteID, string folderID, string filename, byte[] binary, string originalFileUrl, bool addnew);
        string DeleteFile(string siteID, string originalFileUrl);
        string MoveFile(string siteID, string folderID, string filename, string originalFileUrl, int userID);
        bool SetDDOCFields(string siteID, string fileUrl, string okstatus, string signers, DateTime signingtime);
    }
}
