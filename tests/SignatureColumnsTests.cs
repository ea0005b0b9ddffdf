/*
 * Checks that the feature's event receivers fill the Signature status, Digital Signers and Time
 * last signed columns when a ddoc file is added to the document library or its content is saved
 * again. Each test builds its own site with the feature active and the service replacement
 * configured, so settings changed in one test do not reach another.
 */
using System;
using Microsoft.SharePoint;
using Xunit;

namespace wssDigiDoc.Tests
{
    public class SignatureColumnsTests
    {
        [Fact]
        public void ASignedDocumentGetsStatusSignersAndTheLatestSigningTime()
        {
            SPSite site = TestSupport.NewSignatureSite();

            // AddDocument adds the file to Shared Documents as user ID 1, and the receivers run
            // during the add.
            SPListItem item = TestSupport.AddDocument(site, "signed.ddoc", TestSupport.Sample("signed.ddoc")).Item;

            // The list had no such column before, so it was added to the list on demand.
            Assert.True(item.ParentList.Fields.ContainsField("Signature status"));
            Assert.Equal("OK", item["Signature status"]);
            // There is one signer per line with a trailing newline. A role follows the name after
            // a comma, and a signer without a role gets the name alone.
            Assert.Equal("Mari Tamm\nJaan Kask,Director\n", item["Digital Signers"]);
            // The latest signing time is stored in local time, so the expected UTC value is
            // converted before comparing.
            Assert.Equal(new DateTime(2024, 5, 20, 14, 30, 0, DateTimeKind.Utc).ToLocalTime(), item["Time last signed"]);
        }

        [Fact]
        public void ADocumentChangedAfterSigningIsInvalid()
        {
            SPSite site = TestSupport.NewSignatureSite();

            SPListItem item = TestSupport.AddDocument(site, "changed.ddoc", TestSupport.Sample("changed.ddoc")).Item;

            // A signature over content that was changed afterwards gives "Invalid" and not an
            // error.
            Assert.Equal("Invalid", item["Signature status"]);
        }

        [Fact]
        public void AnUnsignedDocumentIsNotSignedWithoutSignersOrTime()
        {
            SPSite site = TestSupport.NewSignatureSite();

            SPListItem item = TestSupport.AddDocument(site, "unsigned.ddoc", TestSupport.Sample("unsigned.ddoc")).Item;

            Assert.Equal("Not signed", item["Signature status"]);
            // An unsigned container gets an empty signers string, not null, and no signing time.
            Assert.Equal("", item["Digital Signers"]);
            Assert.Null(item["Time last signed"]);
        }

        [Fact]
        public void AFileThatIsNoDdocGetsNoColumns()
        {
            SPSite site = TestSupport.NewSignatureSite();

            // The bytes are a valid ddoc, but under an .xml name no column is added.
            SPListItem item = TestSupport.AddDocument(site, "signed.xml", TestSupport.Sample("signed.ddoc")).Item;

            Assert.False(item.ParentList.Fields.ContainsField("Signature status"));
        }

        [Fact]
        public void WithoutAutoAddAMissingColumnIsNotSet()
        {
            SPSite site = TestSupport.NewSignatureSite();
            // The setting is stored as the text "False" and is changed before the add, when the
            // receiver reads it.
            site.Features[TestSupport.FeatureId].Properties["AutoAddColumnsToList"].Value = "False";

            SPListItem item = TestSupport.AddDocument(site, "signed.ddoc", TestSupport.Sample("signed.ddoc")).Item;

            Assert.False(item.ParentList.Fields.ContainsField("Signature status"));
            // Without the setting, no column is added to the list, so none can be set.
            Assert.False(item.ParentList.Fields.ContainsField("Digital Signers"));
        }

        [Fact]
        public void SavingNewContentRefreshesTheColumns()
        {
            SPSite site = TestSupport.NewSignatureSite();
            SPFile file = TestSupport.AddDocument(site, "contract.ddoc", TestSupport.Sample("unsigned.ddoc"));

            // Saving new content triggers the update receiver, which reads the container again.
            file.SaveBinary(TestSupport.Sample("signed.ddoc"));

            Assert.Equal("OK", file.Item["Signature status"]);
            Assert.Equal("Mari Tamm\nJaan Kask,Director\n", file.Item["Digital Signers"]);
        }
    }
}
