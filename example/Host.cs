using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Utilities;

namespace wssDigiDoc.Example
{
    /// <summary>
    /// What the start does inside the ASP.NET AppDomain that serves the layouts pages, so that the
    /// stand-in site it makes there is the one the pages see.
    /// </summary>
    public class Host : MarshalByRefObject
    {
        public const string SiteUrl = "http://localhost";
        public static readonly Guid FeatureId = new Guid("2889137A-14BF-422c-B2D8-5E1F41B33480");
        public static readonly string[] PropertyNames = { "DigiDocServiceUrl", "LogDocEvents", "DeleteDocAfterSigning",
            "AutoAddColumnsToList", "ShowDebug", "CreateNewVersion", "SaveAsSystemUser" };

        /// <summary>
        /// Lays out a web root (web.config, bin/, _layouts/ and an empty App_GlobalResources/),
        /// points the stand-in's setup root at 12/ and starts ASP.NET on the web root.
        /// </summary>
        public static Host Create(string webRoot)
        {
            string from = AppDomain.CurrentDomain.BaseDirectory;
            if (Directory.Exists(webRoot))
                Directory.Delete(webRoot, true);
            string bin = Path.Combine(webRoot, "bin"), layouts = Path.Combine(webRoot, "_layouts");
            Directory.CreateDirectory(bin);
            Directory.CreateDirectory(layouts);
            Directory.CreateDirectory(Path.Combine(webRoot, "App_GlobalResources"));
            foreach (string file in Directory.GetFiles(from, "*.dll").Concat(Directory.GetFiles(from, "*.exe")))
                File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
            foreach (string file in Directory.GetFiles(Path.Combine(from, "12", "TEMPLATE", "LAYOUTS")))
                File.Copy(file, Path.Combine(layouts, Path.GetFileName(file)));
            File.Copy(Path.Combine(from, "SharePoint", "application.master"), Path.Combine(layouts, "application.master"));
            File.Copy(Path.Combine(from, "SharePoint", "web.config"), Path.Combine(webRoot, "web.config"));
            Environment.SetEnvironmentVariable(SPUtility.SetupRootVariable, Path.Combine(from, "12"));
            return (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", webRoot);
        }

        /// <summary>The AppDomain that serves the pages.</summary>
        public AppDomain Domain
        {
            get { return AppDomain.CurrentDomain; }
        }

        // The host lives as long as the process.
        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// Creates the site and activates the feature; gives what GlobalResourcesManager logged.
        /// </summary>
        public string[] ActivateFeature()
        {
            int logged = GlobalResourcesMessages().Length;
            new SPSite(SiteUrl).Features.Add(FeatureId);
            return GlobalResourcesMessages().Skip(logged).ToArray();
        }

        static string[] GlobalResourcesMessages()
        {
            return EventLogEntries("GlobalResourcesManager").Select(e => e.Message).ToArray();
        }

        /// <summary>What a source wrote to the Application event log.</summary>
        public static EventLogEntry[] EventLogEntries(string source)
        {
            // Mono's local event log makes the Application log only with its first entry
            if (!EventLog.Exists("Application")) return new EventLogEntry[0];
            using (EventLog log = new EventLog("Application"))
                return log.Entries.Cast<EventLogEntry>().Where(e => e.Source == source).ToArray();
        }

        /// <summary>The feature's properties, as "name = value".</summary>
        public string[] Properties()
        {
            SPFeature feature = new SPSite(SiteUrl).Features[FeatureId];
            return PropertyNames.Select(name => name + " = " + (feature.Properties[name] == null ? "(none)" : feature.Properties[name].Value)).ToArray();
        }

        /// <summary>
        /// Adds a file to Shared Documents (its receivers fire); gives its server-relative url and
        /// its three signature columns.
        /// </summary>
        public string[] AddDocument(string name, byte[] content)
        {
            SPWeb web = new SPSite(SiteUrl).OpenWeb();
            SPUser system = web.AllUsers.GetByID(1);
            SPFile file = web.GetFolder("Shared Documents").Files.Add(name, content, system, system, DateTime.Now, DateTime.Now);
            return new[] { file.ServerRelativeUrl }.Concat(Columns(file.ServerRelativeUrl)).ToArray();
        }

        /// <summary>The "Signature status", "Digital Signers" and "Time last signed" of a file.</summary>
        public string[] Columns(string fileUrl)
        {
            SPListItem item = new SPSite(SiteUrl).OpenWeb().GetFile(fileUrl).Item;
            return new[] { "Signature status", "Digital Signers", "Time last signed" }
                .Select(c => item.Fields.ContainsField(c) ? Convert.ToString(item[c]) : "(no column)").ToArray();
        }

        /// <summary>
        /// Calls each RemoteMethods method once on a document of Shared Documents; gives what each
        /// returned and the state of the files after it.
        /// </summary>
        public string[] CallRemoteMethods(string fileUrl, byte[] newContent)
        {
            var lines = new List<string>();
            string folder = "Shared Documents", name = Path.GetFileNameWithoutExtension(fileUrl), extension = Path.GetExtension(fileUrl);
            string copy = "/" + folder + "/" + name + "-copy" + extension, version = "/" + folder + "/" + name + "-v2" + extension;
            string moved = "/" + folder + "/" + name + "-moved" + extension;
            using (RemoteMethods remote = new RemoteMethods())
            {
                byte[] original = new SPSite(SiteUrl).OpenWeb().GetFile(fileUrl).OpenBinary();
                lines.Add("CopyFile: " + remote.CopyFile(SiteUrl, folder, Path.GetFileName(copy), original, fileUrl, true));
                lines.Add("  " + State(copy));
                lines.Add("CreateNewVersion: " + remote.CreateNewVersion(SiteUrl, folder, Path.GetFileName(version), newContent, fileUrl, 1));
                lines.Add("  " + State(fileUrl));
                lines.Add("  " + State(version));
                lines.Add("MoveFile: " + remote.MoveFile(SiteUrl, folder, Path.GetFileName(moved), version, 1));
                lines.Add("  " + State(moved));
                lines.Add("SetDDOCFields: " + remote.SetDDOCFields(SiteUrl, moved, "OK", "Set by the start\n", DateTime.Now));
                lines.Add("  " + State(moved));
                lines.Add("DeleteFile: " + remote.DeleteFile(SiteUrl, copy));
                lines.Add("  " + State(copy));
            }
            return lines.ToArray();
        }

        string State(string fileUrl)
        {
            SPFile file = new SPSite(SiteUrl).OpenWeb().GetFile(fileUrl);
            if (!file.Exists)
                return fileUrl + ": does not exist";
            return fileUrl + ": " + file.OpenBinary().Length + " bytes, created by " + file.Author.Name + ", modified by " + file.ModifiedBy.Name
                + ", " + string.Join(" | ", Columns(fileUrl)).Replace("\n", "; ");
        }

        public Response Get(string pathAndQuery)
        {
            return Send("GET", pathAndQuery, null);
        }

        /// <summary>
        /// GETs a page and posts it back as a browser does when its button is clicked: every text
        /// and hidden input, the checked boxes and that button. A change "id=value" sets the input
        /// of that name or whose name ends in that id ("id=" unchecks a box).
        /// </summary>
        public Response PostBack(string pathAndQuery, string button, params string[] changes)
        {
            var form = new List<KeyValuePair<string, string>>();
            foreach (Match input in Regex.Matches(Get(pathAndQuery).Text, "<input[^>]*>"))
            {
                string type = InputAttribute(input.Value, "type"), name = InputAttribute(input.Value, "name");
                string value = InputAttribute(input.Value, "value") ?? "";
                if (type == "checkbox")
                    value = InputAttribute(input.Value, "checked") != null ? "on" : "";
                if (name == null || (type == "submit" && !name.EndsWith(button)))
                    continue;
                foreach (string change in changes)
                {
                    string[] parts = change.Split(new[] { '=' }, 2);
                    if (name == parts[0] || name.EndsWith("$" + parts[0]))
                        value = type == "checkbox" && parts[1] != "" ? "on" : parts[1];
                }
                if (type != "checkbox" || value != "")
                    form.Add(new KeyValuePair<string, string>(name, value));
            }
            return Send("POST", pathAndQuery, string.Join("&", form.Select(f => HttpUtility.UrlEncode(f.Key) + "=" + HttpUtility.UrlEncode(f.Value))));
        }

        static string InputAttribute(string tag, string name)
        {
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? HttpUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        Response Send(string verb, string pathAndQuery, string form)
        {
            string[] parts = pathAndQuery.Split(new[] { '?' }, 2);
            Response response = new Response();
            WorkerRequest request = new WorkerRequest(parts[0], parts.Length > 1 ? parts[1] : "", verb, form, response);
            HttpRuntime.ProcessRequest(request);
            request.Done.WaitOne();
            return response;
        }

        /// <summary>
        /// One request for a page under the web root, answered into a Response.
        /// </summary>
        class WorkerRequest : SimpleWorkerRequest
        {
            readonly string path, verb;
            readonly byte[] form;
            readonly Response response;
            readonly MemoryStream body = new MemoryStream();
            public readonly ManualResetEvent Done = new ManualResetEvent(false);

            public WorkerRequest(string path, string query, string verb, string form, Response response)
                : base(path.TrimStart('/'), query, TextWriter.Null)
            {
                this.path = path;
                this.verb = verb;
                this.form = form == null ? null : Encoding.UTF8.GetBytes(form);
                this.response = response;
            }

            public override string GetUriPath() { return path; }
            public override string GetFilePath() { return path; }
            public override string GetPathInfo() { return ""; }
            public override string GetFilePathTranslated() { return Path.Combine(HttpRuntime.AppDomainAppPath, path.TrimStart('/')); }
            public override string GetHttpVerbName() { return verb; }
            public override byte[] GetPreloadedEntityBody() { return form; }

            // The request is for the site at SiteUrl.
            public override string GetServerName() { return new Uri(SiteUrl).Host; }

            public override string GetKnownRequestHeader(int index)
            {
                if (index == HeaderHost)
                    return new Uri(SiteUrl).Authority;
                if (form != null && index == HeaderContentType)
                    return "application/x-www-form-urlencoded";
                if (form != null && index == HeaderContentLength)
                    return form.Length.ToString();
                return base.GetKnownRequestHeader(index);
            }

            public override void SendStatus(int statusCode, string statusDescription)
            {
                response.Status = statusCode;
            }

            public override void SendUnknownResponseHeader(string name, string value)
            {
                if (name == "Content-Disposition")
                    response.ContentDisposition = value;
            }

            public override void SendResponseFromMemory(byte[] data, int length)
            {
                body.Write(data, 0, length);
            }

            public override void EndOfRequest()
            {
                response.Body = body.ToArray();
                base.EndOfRequest();
                Done.Set();
            }
        }
    }

    /// <summary>What a page answered.</summary>
    [Serializable]
    public class Response
    {
        public int Status;
        public string ContentDisposition;
        public byte[] Body;

        public string Text
        {
            get { return Encoding.UTF8.GetString(Body); }
        }
    }
}
