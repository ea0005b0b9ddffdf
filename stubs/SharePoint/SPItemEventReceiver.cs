// Stand-in for SharePoint's list item event receivers: plain in-memory objects, not the real
// product. The stand-in fires the after-events synchronously, on the thread that made the change.
using System;

namespace Microsoft.SharePoint
{
    public enum SPEventReceiverType
    {
        ItemAdding,
        ItemUpdating,
        ItemAdded,
        ItemUpdated
    }

    public class SPItemEventProperties
    {
        readonly SPWeb web;

        internal SPItemEventProperties(SPEventReceiverType eventType, SPListItem item)
        {
            web = item.ParentList.ParentWeb;
            EventType = eventType;
            SiteId = web.Site.ID;
            ListId = item.ParentList.ID;
            ListItemId = item.ID;
            ListItem = item;
        }

        public SPEventReceiverType EventType { get; private set; }
        public Guid SiteId { get; private set; }
        public Guid ListId { get; private set; }
        public int ListItemId { get; private set; }
        public SPListItem ListItem { get; private set; }

        public SPWeb OpenWeb()
        {
            return web;
        }
    }

    public class SPItemEventReceiver
    {
        [ThreadStatic]
        static bool eventFiringDisabled;

        internal static bool EventFiringDisabled
        {
            get { return eventFiringDisabled; }
        }

        /// <summary>Stops events firing on this thread until EnableEventFiring.</summary>
        protected void DisableEventFiring()
        {
            eventFiringDisabled = true;
        }

        protected void EnableEventFiring()
        {
            eventFiringDisabled = false;
        }

        // SharePoint's receiver base does nothing for an event until a subclass overrides it.
        public virtual void ContextEvent(SPItemEventProperties properties) { }
        public virtual void ItemAdded(SPItemEventProperties properties) { }
        public virtual void ItemAdding(SPItemEventProperties properties) { }
        public virtual void ItemAttachmentAdded(SPItemEventProperties properties) { }
        public virtual void ItemAttachmentAdding(SPItemEventProperties properties) { }
        public virtual void ItemDeleted(SPItemEventProperties properties) { }
        public virtual void ItemDeleting(SPItemEventProperties properties) { }
        public virtual void ItemFileMoved(SPItemEventProperties properties) { }
        public virtual void ItemFileMoving(SPItemEventProperties properties) { }
        public virtual void ItemUpdated(SPItemEventProperties properties) { }
        public virtual void ItemUpdating(SPItemEventProperties properties) { }
    }
}
