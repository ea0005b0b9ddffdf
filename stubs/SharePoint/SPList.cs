// Stand-in for SharePoint's document libraries and their items: plain in-memory objects, not the
// real product.
using System;
using System.Collections.Generic;

namespace Microsoft.SharePoint
{
    public class SPList
    {
        readonly List<SPListItem> items = new List<SPListItem>();
        int lastItemId;

        internal SPList(SPWeb web, string title, int baseTemplate)
        {
            ID = Guid.NewGuid();
            Title = title;
            ParentWeb = web;
            BaseTemplate = baseTemplate;
            Fields = new SPFieldCollection();
            // Only these six fields exist; a real document library has many more, and GetField on
            // those throws here.
            Fields.Add(new SPField(Guid.NewGuid(), "Title", "Title", SPFieldType.Text));
            Fields.Add(new SPField(Guid.NewGuid(), "Author", "Created By", SPFieldType.User));
            Fields.Add(new SPField(Guid.NewGuid(), "Editor", "Modified By", SPFieldType.User));
            Fields.Add(new SPField(Guid.NewGuid(), "Created", "Created", SPFieldType.DateTime));
            Fields.Add(new SPField(Guid.NewGuid(), "Modified", "Modified", SPFieldType.DateTime));
            Fields.Add(new SPField(Guid.NewGuid(), "ContentTypeId", "Content Type ID", SPFieldType.ContentTypeId));
            RootFolder = new SPFolder(web, title, this);
        }

        public Guid ID { get; private set; }
        public string Title { get; private set; }
        public SPWeb ParentWeb { get; private set; }
        public SPFieldCollection Fields { get; private set; }
        public SPFolder RootFolder { get; private set; }
        public bool EnableMinorVersions { get; set; }
        internal int BaseTemplate { get; private set; }

        public SPListItem GetItemById(int id)
        {
            SPListItem item = items.Find(i => i.ID == id);
            if (item == null)
                throw new ArgumentException("Item does not exist. It may have been deleted by another user.");
            return item;
        }

        internal SPFile AddFile(string url, byte[] content, SPUser createdBy, SPUser modifiedBy, DateTime timeCreated, DateTime timeLastModified)
        {
            if (ParentWeb.Files.ContainsKey(url))
                throw new InvalidOperationException("A file with the name " + url + " already exists.");
            SPFile file = new SPFile(ParentWeb, url);
            file.Content = (byte[])content.Clone();
            SPListItem item = new SPListItem(this, ++lastItemId, file);
            item["ContentTypeId"] = "0x0101";
            item["Author"] = createdBy;
            item["Editor"] = modifiedBy;
            item["Created"] = timeCreated;
            item["Modified"] = timeLastModified;
            file.Item = item;
            items.Add(item);
            ParentWeb.Files[url] = file;
            FireEvent(SPEventReceiverType.ItemAdded, item);
            return file;
        }

        /// <summary>
        /// Removing fires no ItemDeleting or ItemDeleted receivers, unlike SharePoint.
        /// </summary>
        internal void RemoveFile(SPFile file)
        {
            items.Remove(file.Item);
            ParentWeb.Files.Remove(file.Url);
            file.Item = null;
        }

        /// <summary>
        /// Runs the receivers that active features registered for this list's template, a new
        /// receiver object each, unless event firing is disabled on this thread.
        /// </summary>
        internal void FireEvent(SPEventReceiverType type, SPListItem item)
        {
            if (SPItemEventReceiver.EventFiringDisabled)
                return;
            foreach (var registered in ParentWeb.Site.Receivers.ToArray())
            {
                if (registered.ListTemplateId != BaseTemplate || registered.Type != type)
                    continue;
                SPItemEventReceiver receiver = (SPItemEventReceiver)Activator.CreateInstance(registered.Class);
                SPItemEventProperties properties = new SPItemEventProperties(type, item);
                // Only ItemAdded and ItemUpdated ever reach a receiver; ItemAdding and
                // ItemUpdating are never raised, unlike SharePoint, which runs them before the
                // change.
                if (type == SPEventReceiverType.ItemAdded)
                    receiver.ItemAdded(properties);
                else
                    receiver.ItemUpdated(properties);
            }
        }
    }

    public class SPListItem
    {
        // Values by field internal name.
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal SPListItem(SPList list, int id, SPFile file)
        {
            ParentList = list;
            ID = id;
            File = file;
        }

        public int ID { get; private set; }
        public SPFile File { get; private set; }
        public SPList ParentList { get; private set; }
        public string Url { get { return File.Url; } }
        /// <summary>The fields of the item's list.</summary>
        public SPFieldCollection Fields { get { return ParentList.Fields; } }

        public SPContentType ContentType
        {
            get { return new SPContentType(Convert.ToString(this["ContentTypeId"])); }
        }

        /// <summary>
        /// A field's value by title or internal name; an unknown field throws ArgumentException.
        /// </summary>
        public object this[string fieldName]
        {
            get { return Value(Fields.GetField(fieldName)); }
            set { values[Fields.GetField(fieldName).InternalName] = value; }
        }

        public object this[Guid fieldId]
        {
            get { return Value(Fields.GetField(fieldId)); }
            set { values[Fields.GetField(fieldId).InternalName] = value; }
        }

        object Value(SPField field)
        {
            object value;
            return values.TryGetValue(field.InternalName, out value) ? value : null;
        }

        public void Update()
        {
            // Editor is left as it was, unlike SharePoint's Update, which also sets it to the
            // current user.
            this["Modified"] = DateTime.Now;
            ParentList.FireEvent(SPEventReceiverType.ItemUpdated, this);
        }

        /// <summary>
        /// incrementListItemVersion is ignored; no versions are kept.
        /// </summary>
        public void SystemUpdate(bool incrementListItemVersion)
        {
            ParentList.FireEvent(SPEventReceiverType.ItemUpdated, this);
        }

        public void UpdateOverwriteVersion()
        {
            ParentList.FireEvent(SPEventReceiverType.ItemUpdated, this);
        }
    }

    public class SPContentType
    {
        internal SPContentType(string id)
        {
            Id = id;
        }

        public string Id { get; private set; }
    }
}
