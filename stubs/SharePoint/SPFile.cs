// Stand-in for SharePoint's folders and files: plain in-memory objects, not the real product.
using System;
using System.IO;

namespace Microsoft.SharePoint
{
    [Flags]
    public enum SPMoveOperations
    {
        None = 0,
        Overwrite = 1
    }

    public class SPFolder
    {
        readonly SPList list;

        internal SPFolder(SPWeb web, string url, SPList list)
        {
            this.list = list;
            Url = url;
            Files = new SPFileCollection(web, this, list);
        }

        public string Url { get; private set; }
        public string Name { get { return Url.Substring(Url.LastIndexOf('/') + 1); } }
        public bool Exists { get { return list != null; } }
        public SPFileCollection Files { get; private set; }
    }

    public class SPFileCollection
    {
        readonly SPWeb web;
        readonly SPFolder folder;
        readonly SPList list;

        internal SPFileCollection(SPWeb web, SPFolder folder, SPList list)
        {
            this.web = web;
            this.folder = folder;
            this.list = list;
        }

        /// <summary>
        /// Adds a file (a site-relative url, or a name in this folder) with the given author,
        /// editor and times, and fires ItemAdded.
        /// </summary>
        public SPFile Add(string urlOfFile, byte[] file, SPUser createdBy, SPUser modifiedBy, DateTime timeCreated, DateTime timeLastModified)
        {
            if (list == null)
                throw new FileNotFoundException("Folder " + folder.Url + " does not exist.");
            string url = urlOfFile.Contains("/") ? web.SiteRelative(urlOfFile) : folder.Url + "/" + urlOfFile;
            return list.AddFile(url, file, createdBy, modifiedBy, timeCreated, timeLastModified);
        }
    }

    public class SPFile
    {
        readonly SPWeb web;
        internal byte[] Content;

        internal SPFile(SPWeb web, string url)
        {
            this.web = web;
            Url = url;
        }

        /// <summary>The site-relative url.</summary>
        public string Url { get; private set; }
        public string Name { get { return Url.Substring(Url.LastIndexOf('/') + 1); } }
        public string ServerRelativeUrl { get { return web.Site.ServerRelativeUrl + "/" + Url; } }
        public bool Exists { get { return Item != null; } }
        public SPListItem Item { get; internal set; }
        public SPUser Author { get { return (SPUser)ExistingItem()["Author"]; } }
        public SPUser ModifiedBy { get { return (SPUser)ExistingItem()["Editor"]; } }
        public DateTime TimeCreated { get { return (DateTime)ExistingItem()["Created"]; } }
        public DateTime TimeLastModified { get { return (DateTime)ExistingItem()["Modified"]; } }

        SPListItem ExistingItem()
        {
            if (Item == null)
                throw new FileNotFoundException("File Not Found.", Url);
            return Item;
        }

        public byte[] OpenBinary()
        {
            ExistingItem();
            return (byte[])Content.Clone();
        }

        public Stream OpenBinaryStream()
        {
            return new MemoryStream(OpenBinary(), false);
        }

        /// <summary>
        /// Replaces the content and fires ItemUpdated.
        /// </summary>
        public void SaveBinary(byte[] file)
        {
            SPListItem item = ExistingItem();
            Content = (byte[])file.Clone();
            item.ParentList.FireEvent(SPEventReceiverType.ItemUpdated, item);
        }

        /// <summary>
        /// Renames the file within the site; with Overwrite a file of the new name is replaced.
        /// </summary>
        public void MoveTo(string newUrl, SPMoveOperations flags)
        {
            ExistingItem();
            string url = web.SiteRelative(newUrl);
            SPFile existing;
            if (web.Files.TryGetValue(url, out existing) && existing != this)
            {
                if ((flags & SPMoveOperations.Overwrite) == 0)
                    throw new InvalidOperationException("A file with the name " + url + " already exists.");
                existing.Delete();
            }
            web.Files.Remove(Url);
            Url = url;
            web.Files[url] = this;
        }

        public void Recycle()
        {
            Delete();
        }

        public void Delete()
        {
            ExistingItem().ParentList.RemoveFile(this);
        }

        // File properties are kept in memory as they are set, so there is nothing more to save.
        public void Update()
        {
        }
    }
}
