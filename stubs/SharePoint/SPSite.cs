// Stand-in for SharePoint's SPSite: a plain in-memory site collection, not the real product.
using System;
using System.Collections.Generic;
using Microsoft.SharePoint.Administration;

namespace Microsoft.SharePoint
{
    public class SPSite : IDisposable
    {
        // Site collections opened in this process (this AppDomain), by url.
        static readonly Dictionary<string, SPSite> sites = new Dictionary<string, SPSite>(StringComparer.OrdinalIgnoreCase);

        SPWeb rootWeb;
        // What active features registered: list event receivers and delegate controls.
        internal List<(int ListTemplateId, SPEventReceiverType Type, Type Class)> Receivers;
        internal List<(string Id, Type Class)> Controls;

        /// <summary>
        /// Opens the site collection at url, creating it on first use.
        /// </summary>
        public SPSite(string url)
        {
            string key = url.TrimEnd('/');
            SPSite site;
            lock (sites)
            {
                if (!sites.TryGetValue(key, out site))
                {
                    site = this;
                    sites[key] = site;
                    ID = Guid.NewGuid();
                    Url = key;
                    WebApplication = new SPWebApplication();
                    Features = new SPFeatureCollection(this);
                    Receivers = new List<(int, SPEventReceiverType, Type)>();
                    Controls = new List<(string, Type)>();
                    rootWeb = new SPWeb(this);
                }
            }
            ID = site.ID;
            Url = site.Url;
            WebApplication = site.WebApplication;
            Features = site.Features;
            Receivers = site.Receivers;
            Controls = site.Controls;
            rootWeb = site.rootWeb;
        }

        public Guid ID { get; private set; }
        public string Url { get; private set; }
        public SPWebApplication WebApplication { get; private set; }
        public SPFeatureCollection Features { get; private set; }
        public bool AllowUnsafeUpdates { get; set; }
        public bool CatchAccessDeniedException { get; set; }

        // The path part of Url: "" for a site at the root of its host.
        internal string ServerRelativeUrl
        {
            get { return new Uri(Url).AbsolutePath.TrimEnd('/'); }
        }

        public SPWeb OpenWeb()
        {
            return rootWeb;
        }

        // Objects stay usable after Dispose, so code that disposes early does no harm.
        public void Dispose()
        {
        }
    }
}
