/*
 * Runs when the feature is activated on a site collection: it registers three event log sources,
 * then hands the activating SPSite to GlobalResourcesManager and calls CopyResourcesUnderWebApp.
 * The other feature events do nothing.
 */
using System.Security.Permissions;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint.Utilities;

namespace wssDigiDoc
{
    public class DDocFeatureReceiver : SPFeatureReceiver
    {
        public override void FeatureActivated(SPFeatureReceiverProperties properties)
        {
            // Sources are created before any Logger writes under these names.
            FeatureReceiverHelper.CreateEventLogSource("wssDigiDoc");
            FeatureReceiverHelper.CreateEventLogSource("DDocFeatureReceiver");
            FeatureReceiverHelper.CreateEventLogSource("GlobalResourcesManager");

            Logger logger = new Logger("DDocFeatureReceiver");

            SPSite site = properties.Feature.Parent as SPSite;
            // Site scope is required because the web application and its IIS paths are reached
            // through the SPSite.
            if (site == null) {
                // The parent's actual type is logged so the wrong scope can be seen. Returning
                // without throwing lets activation finish, but no resources are copied.
                logger.LogError(LoggerEvents.Configuration, "Invalid parent. Must be SPSite (scope='Site'). Is of type '{0}'.", properties.Feature.Parent.GetType().ToString());
                return;
            }

            var resManager = new GlobalResourcesManager(site);
            resManager.CopyResourcesUnderWebApp();

        }

        /// <summary>
        /// Nothing is undone here, so the copied resources and the event log sources stay in place
        /// after deactivation.
        /// </summary>
        public override void FeatureDeactivating(SPFeatureReceiverProperties properties)
        {
        }

        public override void FeatureInstalled(SPFeatureReceiverProperties properties)
        {
        }

        public override void FeatureUninstalling(SPFeatureReceiverProperties properties)
        {
        }
    }
}
