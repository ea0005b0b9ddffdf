// Stand-in for SharePoint's SPWeb and its users: plain in-memory objects, not the real product.
using System;
using System.Collections.Generic;

namespace Microsoft.SharePoint
{
    public class SPWeb : IDisposable
    {
        // The files of every library of the web, by site-relative url.
        internal readonly Dictionary<string, SPFile> Files = new Dictionary<string, SPFile>(StringComparer.OrdinalIgnoreCase);

        internal SPWeb(SPSite site)
        {
            Site = site;
            Fields = new SPFieldCollection();
            Lists = new SPListCollection();
            AllUsers = new SPUserCollection();
            AllUsers.Add(new SPUser(1, "SHAREPOINT\\system", "System Account"));
            Lists.Add(new SPList(this, "Shared Documents", 101));
        }

        public SPSite Site { get; private set; }
        public string Name { get { return ""; } }
        public string Url { get { return Site.Url; } }
        /// <summary>The site columns.</summary>
        public SPFieldCollection Fields { get; private set; }
        public SPListCollection Lists { get; private set; }
        public SPUserCollection AllUsers { get; private set; }

        /// <summary>
        /// The file at a server-relative, site-relative or absolute url; a missing file has Exists
        /// false.
        /// </summary>
        public SPFile GetFile(string strUrl)
        {
            string url = SiteRelative(strUrl);
            SPFile file;
            return Files.TryGetValue(url, out file) ? file : new SPFile(this, url);
        }

        /// <summary>
        /// A library's root folder; any other url gives a folder whose Exists is false.
        /// </summary>
        public SPFolder GetFolder(string strUrl)
        {
            string url = SiteRelative(strUrl);
            foreach (SPList list in Lists)
            {
                if (string.Equals(list.RootFolder.Url, url, StringComparison.OrdinalIgnoreCase))
                    return list.RootFolder;
            }
            return new SPFolder(this, url, null);
        }

        /// <summary>
        /// The user with that login, added to the site with the next ID on first use.
        /// </summary>
        public SPUser EnsureUser(string logonName)
        {
            foreach (SPUser user in AllUsers)
            {
                if (string.Equals(user.LoginName, logonName, StringComparison.OrdinalIgnoreCase))
                    return user;
            }
            SPUser added = new SPUser(AllUsers.Count + 1, logonName, logonName);
            AllUsers.Add(added);
            return added;
        }

        internal string SiteRelative(string url)
        {
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) && uri.Scheme.StartsWith("http"))
                url = Uri.UnescapeDataString(uri.AbsolutePath);
            url = url.Trim('/');
            string root = Site.ServerRelativeUrl.Trim('/');
            if (root.Length > 0 && url.StartsWith(root + "/", StringComparison.OrdinalIgnoreCase))
                url = url.Substring(root.Length + 1);
            return url;
        }

        public void Dispose()
        {
        }
    }

    public class SPListCollection : List<SPList>
    {
        public SPList this[Guid uniqueID]
        {
            get
            {
                SPList list = Find(l => l.ID == uniqueID);
                if (list == null)
                    throw new ArgumentException("List does not exist.");
                return list;
            }
        }
    }

    public class SPUser
    {
        internal SPUser(int id, string loginName, string name)
        {
            ID = id;
            LoginName = loginName;
            Name = name;
        }

        public int ID { get; private set; }
        public string LoginName { get; private set; }
        public string Name { get; private set; }
    }

    public class SPUserCollection : List<SPUser>
    {
        public SPUser GetByID(int id)
        {
            SPUser user = Find(u => u.ID == id);
            if (user == null)
                throw new InvalidOperationException("User cannot be found.");
            return user;
        }
    }
}
