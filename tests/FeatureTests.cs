/*
 * Checks what activating the feature does to a site collection: it copies the RESX file into the
 * Default zone's App_GlobalResources folder, writes the default feature properties, adds three
 * site columns and registers the item event receivers. Each test builds its own site, so the only
 * state shared between tests is the Application event log, which keeps messages from earlier tests
 * and runs.
 */
using System.IO;
using System.Linq;
using Microsoft.SharePoint;
using Xunit;

namespace wssDigiDoc.Tests
{
    public class FeatureTests
    {
        [Fact]
        public void ActivationCopiesResourcesAndGivesPropertiesColumnsAndReceivers()
        {
            // The site starts with an empty App_GlobalResources folder, so any resx file found
            // there afterwards was put there by activation.
            SPSite site = TestSupport.NewSite();

            SPFeature feature = site.Features.Add(TestSupport.FeatureId);

            Assert.True(File.Exists(Path.Combine(TestSupport.GlobalResources(site), "wssDigiDoc.resx")));
            // Other tests also write to the event log, so this matches on a prefix that holds this
            // site's URL. The URL is unique because NewSite builds it from a new GUID.
            Assert.Contains(TestSupport.EventLogMessages("GlobalResourcesManager"), m => m.StartsWith(site.Url + ": Found '1' RESX files."));
            // The collection hands back the same instance that Add returned, not a new copy.
            Assert.Same(feature, site.Features[TestSupport.FeatureId]);
            Assert.Equal("https://www.openxades.org:8443/DigiDocService", feature.Properties["DigiDocServiceUrl"].Value);
            // Properties are compared as strings in this order, so the flags must be stored as the
            // text "True" or "False".
            Assert.Equal(new[] { "True", "True", "True", "False", "True", "False" },
                new[] { "LogDocEvents", "DeleteDocAfterSigning", "AutoAddColumnsToList", "ShowDebug", "CreateNewVersion", "SaveAsSystemUser" }
                    .Select(p => feature.Properties[p].Value));
            // Columns are looked up by internal name, and their titles are the display names that
            // other tests use to read the items.
            SPFieldCollection columns = site.OpenWeb().Fields;
            Assert.Equal("Signature status", columns.GetField("SignatureStatus").Title);
            Assert.Equal("Digital Signers", columns.GetField("DigitalSigners").Title);
            Assert.Equal("Time last signed", columns.GetField("TimeLastSigned").Title);
            // Both receivers are needed: ItemAdded fills the columns for new files and ItemUpdated
            // refreshes them after a save. List template 101 is the document library.
            Assert.Contains(site.Receivers, r => r.ListTemplateId == 101 && r.Type == SPEventReceiverType.ItemAdded && r.Class == typeof(ddocEventHandler));
            Assert.Contains(site.Receivers, r => r.ListTemplateId == 101 && r.Type == SPEventReceiverType.ItemUpdated && r.Class == typeof(ddocEventHandler));
        }

        [Fact]
        public void AZoneWithoutGlobalResourcesIsLoggedAndActivationGoesOn()
        {
            // Here the zone folder has no App_GlobalResources subfolder, so the copy has nowhere
            // to go.
            SPSite site = TestSupport.NewSite(withGlobalResources: false);

            SPFeature feature = site.Features.Add(TestSupport.FeatureId);

            // The failure is logged under the "Installation" prefix and the site's URL and does
            // not throw out of Features.Add.
            Assert.Contains(TestSupport.EventLogMessages("GlobalResourcesManager"), m => m.StartsWith("Installation : " + site.Url + ": Failed to copy resx files."));
            // Activation still completes even though the resources were not copied.
            Assert.NotNull(site.Features[TestSupport.FeatureId]);
        }

        [Fact]
        public void AParentThatIsNoSiteIsAConfigurationError()
        {
            SPSite site = TestSupport.NewSite();
            const string error = "Configuration : Invalid parent. Must be SPSite (scope='Site'). Is of type 'Microsoft.SharePoint.SPWeb'.";
            // The log keeps this exact message from earlier runs, so the test counts it before and
            // after instead of expecting it once.
            int before = TestSupport.EventLogMessages("DDocFeatureReceiver").Count(m => m == error);

            // The receiver is called directly with a feature whose parent is an SPWeb, which
            // Features.Add on a site would never produce.
            new DDocFeatureReceiver().FeatureActivated(new SPFeatureReceiverProperties { Feature = new SPFeature(site.OpenWeb()) });

            Assert.Equal(before + 1, TestSupport.EventLogMessages("DDocFeatureReceiver").Count(m => m == error));
            // The receiver stops before copying anything, so the folder stays empty.
            Assert.Empty(Directory.GetFiles(TestSupport.GlobalResources(site)));
        }
    }
}
