/*
 * Serves a SharePoint layouts page that loads the file at the SourceUrl query value from the
 * current web, drops any bytes before the first '<', and decodes the rest as UTF-8. It then sends
 * the data file that DdocUtils.getDataFile extracts for the docid query value as a download, under
 * the name that call reports.
 */
using System;
using System.Web;
using System.Web.UI;
using Microsoft.SharePoint;
using Microsoft.SharePoint.WebControls;

namespace wssDigiDoc
{
  public class GetDdocContentsPage : LayoutsPageBase
  {
    protected string SourceUrl
    {
      get { return Request.QueryString["SourceUrl"]; }
    }

    protected string DataFileId
    {
      get { return Request.QueryString["docid"]; }
    }
    
    private void sendFile(string sourceUrl) {
      SPFile f = Web.GetFile(sourceUrl);
      byte[] binFile = f.OpenBinary();

      int index = Array.IndexOf(binFile, (byte)'<'); //seek to <-sign where xml really starts .. .document has some junk before it
      // Index 0 needs no trim and -1 means no '<' was found; e.g. with '<' at index 3, the tail
      // moves to the front and the array shrinks by 3 bytes.
      if (index > 0) {
        Array.ConstrainedCopy(binFile, index, binFile, 0, binFile.Length - index);
        Array.Resize(ref binFile, binFile.Length - index);
      }
      String fileName;
      String mimeType;
      var contents = DdocUtils.getDataFile(System.Text.Encoding.UTF8.GetString(binFile), DataFileId, out fileName, out mimeType);

      Response.ContentType = "application/x-unknown";
      Response.AppendHeader("Content-Disposition", "attachment; filename=\"" + fileName + "\"");
      // Mono's response stream refuses an empty buffer, so an unknown id writes nothing.
      if (contents.Length > 0)
        Response.BinaryWrite(contents);
      Response.Flush();
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      string sourceUrl = SourceUrl;
      if (!string.IsNullOrEmpty(sourceUrl))
      {
        sendFile(sourceUrl);
      }
    }

  }
}
