using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;

namespace wssDigiDoc.Example
{
    /// <summary>
    /// The start: does SharePoint's part and no more. It makes a site, activates the feature, saves
    /// the settings through the settings page, adds the documents, then asks the view and download
    /// pages for each of them.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: mono wssDigiDoc.Example.exe <DigiDocService address> <document>...");
                return 2;
            }
            string output = AppDomain.CurrentDomain.BaseDirectory;
            string pages = Path.Combine(output, "pages"), downloads = Path.Combine(output, "downloads");
            Directory.CreateDirectory(pages);
            Directory.CreateDirectory(downloads);
            Host host = Host.Create(Path.Combine(output, "webroot"));

            Console.WriteLine("== Feature activated on " + Host.SiteUrl);
            foreach (string message in host.ActivateFeature())
                Console.WriteLine("GlobalResourcesManager: " + message);

            Console.WriteLine("== Settings page");
            Response settings = host.PostBack("/_layouts/ddocsetting.aspx", "theButton", "txtPropValue1=" + args[0]);
            Console.WriteLine("Message: " + Element(settings.Text, "lbErrorMessage"));
            foreach (string property in host.Properties())
                Console.WriteLine("  " + property);

            string[] urls = new string[args.Length - 1];
            for (int i = 1; i < args.Length; i++)
            {
                string[] added = host.AddDocument(Path.GetFileName(args[i]), File.ReadAllBytes(args[i]));
                urls[i - 1] = added[0];
                Console.WriteLine("== Added " + added[0]);
                Console.WriteLine("  Signature status: " + added[1]);
                Console.WriteLine("  Digital Signers:  " + added[2].TrimEnd('\n').Replace("\n", "; "));
                Console.WriteLine("  Time last signed: " + added[3]);
            }

            foreach (string url in urls)
            {
                Response view = host.Get("/_layouts/ViewDDocPage.aspx?SourceUrl=" + HttpUtility.UrlEncode(url));
                string html = Path.Combine(pages, Path.GetFileName(url) + ".html");
                File.WriteAllText(html, view.Text);
                Console.WriteLine("== View page of " + url + " (" + html + ")");
                string error = Element(view.Text, "lbErrorMessage");
                if (error != "")
                    Console.WriteLine("  Error: " + error);
                foreach (string[] row in Rows(view.Text, "ddocDataFile"))
                    Console.WriteLine("  Data file: " + string.Join(" | ", row));
                foreach (string[] row in Rows(view.Text, "ddocSignature"))
                    Console.WriteLine("  Signature: " + string.Join(" | ", row));

                foreach (Match link in Regex.Matches(view.Text, "href=\"(GetDdocContents\\.aspx\\?[^\"]*)\""))
                {
                    Response file = host.Get("/_layouts/" + HttpUtility.HtmlDecode(link.Groups[1].Value));
                    string name = Regex.Match(file.ContentDisposition ?? "", "filename=\"([^\"]*)\"").Groups[1].Value;
                    File.WriteAllBytes(Path.Combine(downloads, name), file.Body);
                    Console.WriteLine("  Downloaded " + name + ", " + file.Body.Length + " bytes");
                }
            }

            Console.WriteLine("== RemoteMethods on " + urls[0]);
            foreach (string line in host.CallRemoteMethods(urls[0], File.ReadAllBytes(args[Math.Min(2, args.Length - 1)])))
                Console.WriteLine(line);
            return 0;
        }

        /// <summary>The text of the element whose id ends in id.</summary>
        public static string Element(string html, string id)
        {
            Match m = Regex.Match(html, "id=\"[^\"]*" + id + "\"[^>]*>(.*?)</", RegexOptions.Singleline);
            return m.Success ? HttpUtility.HtmlDecode(m.Groups[1].Value).Trim() : "";
        }

        /// <summary>The cells' text of the table rows of that class.</summary>
        public static string[][] Rows(string html, string rowClass)
        {
            return Regex.Matches(html, "<tr class=\"" + rowClass + "\">(.*?)</tr>", RegexOptions.Singleline).Cast<Match>()
                .Select(row => Regex.Matches(row.Groups[1].Value, "<td>(.*?)</td>", RegexOptions.Singleline).Cast<Match>()
                    .Select(cell => HttpUtility.HtmlDecode(Regex.Replace(cell.Groups[1].Value, "<[^>]*>", "")).Trim()).ToArray())
                .ToArray();
        }
    }
}
