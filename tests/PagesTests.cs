/*
 * Exercises the view, download and settings layout pages through a Host that serves a web root
 * with the feature active. PagesFixture is built once and shared by every test in PagesTests
 * through IClassFixture, so the feature properties it sets are common state. Each test that
 * changes a setting posts the old value back at its end, in a finally block where a failed assert
 * could otherwise skip it, so the other tests still see the fixture's settings.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using Microsoft.SharePoint;
using wssDigiDoc.Example;
using Xunit;

namespace wssDigiDoc.Tests
{
    /// <summary>
    /// One web root served by the start's host, with the feature active, DigiDocServiceUrl saved
    /// through the settings page and two documents added.
    /// </summary>
    public class PagesFixture
    {
        public readonly Host Host;
        public readonly string Signed, NotDdoc13;

        public PagesFixture()
        {
            // The web root is the "webroot" folder next to the test binaries.
            Host = Host.Create(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webroot"));
            Host.ActivateFeature();
            // The service URL is saved through the settings page before any document is added, so
            // the handlers that run when a document is added already use the service replacement.
            Host.PostBack("/_layouts/ddocsetting.aspx", "theButton", "txtPropValue1=" + TestSupport.ServiceUrl);
            // The first string that AddDocument returns is kept and later passed to the pages as
            // SourceUrl.
            Signed = Host.AddDocument("signed.ddoc", TestSupport.Sample("signed.ddoc"))[0];
            // Rewriting the version marker makes the container declare an older format. The view
            // page must turn this into its error message.
            string old = Encoding.UTF8.GetString(TestSupport.Sample("unsigned.ddoc")).Replace("v1.3.0#", "v1.2.0#");
            NotDdoc13 = Host.AddDocument("old.ddoc", Encoding.UTF8.GetBytes(old))[0];
        }
    }

    public class PagesTests : IClassFixture<PagesFixture>
    {
        readonly PagesFixture pages;

        public PagesTests(PagesFixture pages)
        {
            this.pages = pages;
        }

        string ViewPage(string url)
        {
            // The document URL is URL-encoded because it travels as a query parameter.
            return pages.Host.Get("/_layouts/ViewDDocPage.aspx?SourceUrl=" + HttpUtility.UrlEncode(url)).Text;
        }

        [Fact]
        public void TheViewPageListsDataFilesAndSignatures()
        {
            string html = ViewPage(pages.Signed);

            // Rows returns the cells of each row in the table with the given id. There is one data
            // file, given by name, size and MIME type.
            Assert.Equal(new[] { new[] { "leping.txt", "89", "text/plain" } }, Program.Rows(html, "ddocDataFile"));
            string[][] signatures = Program.Rows(html, "ddocSignature");
            // Only cells 0, 1 and 3 are compared, and cell 2 is skipped. A signer without a role
            // gets an empty second cell.
            Assert.Equal(new[] { "Mari Tamm", "", "OK" }, new[] { signatures[0][0], signatures[0][1], signatures[0][3] });
            Assert.Equal(new[] { "Jaan Kask", "Director", "OK" }, new[] { signatures[1][0], signatures[1][1], signatures[1][3] });
            // The ampersand appears as &amp; because the link is HTML-encoded in the markup. D0 is
            // the id of the first data file.
            Assert.Contains("GetDdocContents.aspx?SourceUrl=" + HttpUtility.UrlEncode(pages.Signed) + "&amp;docid=D0", html);
            // On success the error label is present but empty.
            Assert.Equal("", Program.Element(html, "lbErrorMessage"));
        }

        [Fact]
        public void TheViewPageShowsTheErrorMessageForADocumentThatIsNotDdoc13()
        {
            string html = ViewPage(pages.NotDdoc13);

            // The user sees the generic message from the resources, not the details of the
            // failure.
            Assert.Equal(Resources.wssDigiDoc.error_SystemErrorOccuredUserMessage, Program.Element(html, "lbErrorMessage"));
            // No data file rows are rendered when the document cannot be read.
            Assert.Empty(Program.Rows(html, "ddocDataFile"));
        }

        [Fact]
        public void TheViewPageShowsTheErrorMessageForAServiceFaultWithoutDetail()
        {
            // The saved service URL is switched to a server that answers with a fault that has no
            // detail element. The finally block switches it back because the fixture is shared.
            pages.Host.PostBack("/_layouts/ddocsetting.aspx", "theButton", "txtPropValue1=" + TestSupport.FaultWithoutDetailUrl);
            try
            {
                string html = ViewPage(pages.Signed);

                Assert.Equal(Resources.wssDigiDoc.error_SystemErrorOccuredUserMessage, Program.Element(html, "lbErrorMessage"));
            }
            finally
            {
                pages.Host.PostBack("/_layouts/ddocsetting.aspx", "theButton", "txtPropValue1=" + TestSupport.ServiceUrl);
            }
        }

        [Fact]
        public void TheDownloadGivesADataFileOrAnEmptyUnknown()
        {
            string query = "/_layouts/GetDdocContents.aspx?SourceUrl=" + HttpUtility.UrlEncode(pages.Signed) + "&docid=";

            // D0 names an existing data file, so the response is an attachment with that file's
            // name and content.
            Response file = pages.Host.Get(query + "D0");
            Assert.Equal("attachment; filename=\"leping.txt\"", file.ContentDisposition);
            Assert.StartsWith("Leping nr 17:", Encoding.UTF8.GetString(file.Body));

            // An unknown id still returns an attachment, named "unknown" and with an empty body,
            // instead of an error status.
            Response unknown = pages.Host.Get(query + "D7");
            Assert.Equal("attachment; filename=\"unknown\"", unknown.ContentDisposition);
            Assert.Empty(unknown.Body);
        }

        /// <summary>
        /// This is static and parameterless so it can be passed to AppDomain.DoCallBack, which runs
        /// it in the host's domain where the feature lives.
        /// </summary>
        static void DeleteTwoSettings()
        {
            SPFeature feature = new SPSite(Host.SiteUrl).Features[Host.FeatureId];
            feature.Properties.Delete("ShowDebug");
            feature.Properties.Delete("CreateNewVersion");
        }

        [Fact]
        public void TheSettingsPageWritesMissingDefaultsAndSavesWhatIsPosted()
        {
            pages.Host.Domain.DoCallBack(DeleteTwoSettings);
            // The test first confirms that the property is really gone, before the page is loaded.
            Assert.Contains("ShowDebug = (none)", pages.Host.Properties());

            // A plain GET of the settings page is enough to write the missing defaults back.
            string html = pages.Host.Get("/_layouts/ddocsetting.aspx").Text;

            Assert.Contains("ShowDebug = False", pages.Host.Properties());
            Assert.Contains("CreateNewVersion = True", pages.Host.Properties());
            // Checkbox 6 must be rendered checked and checkbox 5 unchecked, matching the restored
            // defaults.
            Assert.Matches("<input id=\"[^\"]*cbProp6\" type=\"checkbox\" name=\"[^\"]*\" checked=\"checked\"", html);
            Assert.Matches("<input id=\"[^\"]*cbProp5\" type=\"checkbox\" name=\"[^\"]*\" />", html);
            Assert.Contains("value=\"" + TestSupport.ServiceUrl + "\"", html);

            // Posting cbProp5 as "on" sets ShowDebug to True and an empty cbProp2 sets
            // LogDocEvents to False. The service URL is not named in the post, and the test checks
            // that it keeps its value.
            Response saved = pages.Host.PostBack("/_layouts/ddocsetting.aspx", "theButton", "cbProp5=on", "cbProp2=");

            Assert.Equal(Resources.wssDigiDoc.ddocsetting_msgPropertySaved, Program.Element(saved.Text, "lbErrorMessage"));
            Assert.Contains("ShowDebug = True", pages.Host.Properties());
            Assert.Contains("LogDocEvents = False", pages.Host.Properties());
            Assert.Contains("DigiDocServiceUrl = " + TestSupport.ServiceUrl, pages.Host.Properties());

            // A post that does not send back the page's form digest saves nothing.
            Response forged = pages.Host.PostBack("/_layouts/ddocsetting.aspx", "theButton", "__REQUESTDIGEST=", "cbProp5=");
            // The rejected post ends with status 500, and the property still holds the earlier
            // value.
            Assert.Equal(500, forged.Status);
            Assert.Contains("ShowDebug = True", pages.Host.Properties());
            // This puts ShowDebug and LogDocEvents back to the fixture's values for the other
            // tests.
            pages.Host.PostBack("/_layouts/ddocsetting.aspx", "theButton", "cbProp5=", "cbProp2=on");
        }

        [Fact]
        public void EveryPageHeadCarriesSaveAsSystemUserAndTheMenuScript()
        {
            const string script = "src=\"/_layouts/dd_menuitem.js\"";
            string settings = pages.Host.Get("/_layouts/ddocsetting.aspx").Text;
            string view = ViewPage(pages.Signed);
            // Both pages write the SaveAsSystemUser setting into their head as a script variable,
            // and it defaults to false.
            Assert.Contains("var saveAsSystemUser = false;", settings);
            Assert.Contains(script, settings);
            Assert.Contains("var saveAsSystemUser = false;", view);
            Assert.Contains(script, view);

            // cbProp7 controls SaveAsSystemUser, and the view page shows the change on its next
            // request. The last post resets it.
            pages.Host.PostBack("/_layouts/ddocsetting.aspx", "theButton", "cbProp7=on");
            Assert.Contains("var saveAsSystemUser = true;", ViewPage(pages.Signed));
            pages.Host.PostBack("/_layouts/ddocsetting.aspx", "theButton", "cbProp7=");
        }
    }
}
