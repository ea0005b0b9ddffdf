using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DigiDocServiceStandIn;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint.Utilities;
using wssDigiDoc.Example;

// Test classes run one at a time: each activates the feature, and two activations at once on an
// empty event log race to create its event sources.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace wssDigiDoc.Tests
{
    static class TestSupport
    {
        public static readonly Guid FeatureId = new Guid("2889137A-14BF-422c-B2D8-5E1F41B33480");
        static readonly Lazy<string> serviceUrl = new Lazy<string>(StartService);

        /// <summary>The DigiDocService replacement, started on a free loopback port on first use.</summary>
        public static string ServiceUrl
        {
            get { return serviceUrl.Value; }
        }

        static TestSupport()
        {
            Environment.SetEnvironmentVariable(SPUtility.SetupRootVariable, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "12"));
        }

        /// <summary>
        /// A new site collection whose Default zone is a new folder, holding an empty
        /// App_GlobalResources unless told otherwise.
        /// </summary>
        public static SPSite NewSite(bool withGlobalResources = true)
        {
            string webRoot = Path.Combine(Path.GetTempPath(), "wssDigiDoc.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(withGlobalResources ? Path.Combine(webRoot, "App_GlobalResources") : webRoot);
            SPSite site = new SPSite("http://test-" + Guid.NewGuid().ToString("N"));
            site.WebApplication.IisSettings[SPUrlZone.Default].Path = new DirectoryInfo(webRoot);
            return site;
        }

        /// <summary>
        /// A new site with the feature active and DigiDocServiceUrl pointing at the DigiDocService
        /// replacement.
        /// </summary>
        public static SPSite NewSignatureSite()
        {
            SPSite site = NewSite();
            site.Features.Add(FeatureId).Properties["DigiDocServiceUrl"].Value = ServiceUrl;
            return site;
        }

        static string FreeUrl()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return "http://127.0.0.1:" + port + "/DigiDocService";
        }

        static string StartService()
        {
            string url = FreeUrl();
            new Server(url).Start();
            return url;
        }

        static readonly Lazy<string> faultWithoutDetailUrl = new Lazy<string>(StartFaultWithoutDetail);

        /// <summary>
        /// A server on a free loopback port, started on first use, that answers every call with a
        /// SOAP fault that has no detail element, as SOAP allows.
        /// </summary>
        public static string FaultWithoutDetailUrl
        {
            get { return faultWithoutDetailUrl.Value; }
        }

        static string StartFaultWithoutDetail()
        {
            string url = FreeUrl();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(url + "/");
            listener.Start();
            byte[] fault = Encoding.UTF8.GetBytes("<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault>"
                + "<faultcode>soap:Server</faultcode><faultstring>Service unavailable</faultstring></soap:Fault></soap:Body></soap:Envelope>");
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    context.Request.InputStream.CopyTo(Stream.Null);
                    context.Response.StatusCode = 500;
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.OutputStream.Write(fault, 0, fault.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return url;
        }

        public static SPFile AddDocument(SPSite site, string name, byte[] content)
        {
            SPWeb web = site.OpenWeb();
            SPUser system = web.AllUsers.GetByID(1);
            return web.GetFolder("Shared Documents").Files.Add(name, content, system, system, DateTime.Now, DateTime.Now);
        }

        public static byte[] Sample(string name)
        {
            return File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name));
        }

        public static string GlobalResources(SPSite site)
        {
            return Path.Combine(site.WebApplication.IisSettings[SPUrlZone.Default].Path.FullName, "App_GlobalResources");
        }

        /// <summary>The messages that a source wrote to the Application event log.</summary>
        public static string[] EventLogMessages(string source)
        {
            return Host.EventLogEntries(source).Select(e => e.Message).ToArray();
        }
    }
}
