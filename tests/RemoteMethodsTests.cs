/*
 * Calls RemoteMethods directly against a site with the feature active and the service replacement
 * configured. xUnit creates a new instance of the class for each test, so every test gets its own
 * site and users from the field initializers. The string operations report success as "ok" and
 * failure as text that names what was not found, and SetDDOCFields returns a bool.
 */
using System;
using Microsoft.SharePoint;
using Xunit;

namespace wssDigiDoc.Tests
{
    public class RemoteMethodsTests
    {
        const string Folder = "Shared Documents";
        /// <summary>
        /// Fixed times that differ from each other show whether a copy kept the original's times or
        /// took the current time.
        /// </summary>
        static readonly DateTime Created = new DateTime(2024, 2, 1, 8, 0, 0), Modified = new DateTime(2024, 2, 3, 9, 30, 0);

        readonly SPSite site = TestSupport.NewSignatureSite();
        readonly RemoteMethods remote = new RemoteMethods();
        readonly SPUser author, editor;

        public RemoteMethodsTests()
        {
            // EnsureUser adds the two accounts to the web, so their IDs can be passed to the
            // methods that take a user ID.
            author = site.OpenWeb().EnsureUser("DOMAIN\\mari");
            editor = site.OpenWeb().EnsureUser("DOMAIN\\jaan");
        }

        SPFile Add(string name, string sample)
        {
            // Files are added with an explicit author, editor, creation time and modification
            // time, so the copies can be compared with known values.
            return site.OpenWeb().GetFolder(Folder).Files.Add(name, TestSupport.Sample(sample), author, editor, Created, Modified);
        }

        SPFile File(string name)
        {
            return site.OpenWeb().GetFile(Folder + "/" + name);
        }

        [Fact]
        public void CopyFileKeepsTheOriginalsPeopleTimesAndColumns()
        {
            SPFile original = Add("a.ddoc", "signed.ddoc");
            // Title is not a signature column. It shows that the copy also takes the original's
            // other columns.
            original.Item["Title"] = "Contract";

            Assert.Equal("ok", remote.CopyFile(site.Url, Folder, "b.ddoc", original.OpenBinary(), original.ServerRelativeUrl, true));

            SPFile copy = File("b.ddoc");
            // Same requires the very same user object, not just equal names.
            Assert.Same(author, copy.Author);
            Assert.Same(editor, copy.ModifiedBy);
            Assert.Equal(Created, copy.TimeCreated);
            Assert.Equal(Modified, copy.TimeLastModified);
            // Columns are compared by display name, and this includes the three that the event
            // receivers filled in for the original.
            foreach (string column in new[] { "Title", "Signature status", "Digital Signers", "Time last signed" })
                Assert.Equal(original.Item[column], copy.Item[column]);
        }

        [Fact]
        public void CreateNewVersionSavesUnderTheNewNameForTheGivenUser()
        {
            SPFile original = Add("a.ddoc", "unsigned.ddoc");

            // The new content goes under a new name, and the editor's ID is the user that the
            // version is saved for.
            Assert.Equal("ok", remote.CreateNewVersion(site.Url, Folder, "a-signed.ddoc", TestSupport.Sample("signed.ddoc"), original.ServerRelativeUrl, editor.ID));

            SPFile version = File("a-signed.ddoc");
            // The original file is removed, so the new version replaces it under the new name.
            Assert.False(File("a.ddoc").Exists);
            Assert.Equal(TestSupport.Sample("signed.ddoc"), version.OpenBinary());
            // Both Editor and Author are set to the given user.
            Assert.Same(editor, version.Item["Editor"]);
            Assert.Same(editor, version.Item["Author"]);
            // The status comes from the new, signed content, not from the unsigned original.
            Assert.Equal("OK", version.Item["Signature status"]);
        }

        [Fact]
        public void CreateNewVersionNamesAMissingFolderOrFile()
        {
            SPFile original = Add("a.ddoc", "unsigned.ddoc");

            // Any content will do here because the call fails on the lookup. The returned text
            // ends with what was not found.
            Assert.EndsWith("folder not found", remote.CreateNewVersion(site.Url, "Missing", "b.ddoc", new byte[1], original.ServerRelativeUrl, 1));
            Assert.EndsWith("file not found", remote.CreateNewVersion(site.Url, Folder, "b.ddoc", new byte[1], "/Shared Documents/none.ddoc", 1));
            // A failed call leaves the original in place.
            Assert.True(original.Exists);
        }

        [Fact]
        public void MoveFileLeavesACopyWithTheOriginalsColumns()
        {
            SPFile original = Add("a.ddoc", "signed.ddoc");

            Assert.Equal("ok", remote.MoveFile(site.Url, Folder, "b.ddoc", original.ServerRelativeUrl, author.ID));

            SPFile moved = File("b.ddoc");
            // Despite the name, the original still exists after the call.
            Assert.True(original.Exists);
            Assert.Equal(original.OpenBinary(), moved.OpenBinary());
            Assert.Equal("OK", moved.Item["Signature status"]);
            Assert.Equal(original.Item["Digital Signers"], moved.Item["Digital Signers"]);
            // Editor is set from the user ID that was passed in.
            Assert.Same(author, moved.Item["Editor"]);
        }

        [Fact]
        public void DeleteFileRemovesTheFile()
        {
            SPFile original = Add("a.ddoc", "signed.ddoc");

            Assert.Equal("ok", remote.DeleteFile(site.Url, original.ServerRelativeUrl));

            Assert.False(File("a.ddoc").Exists);
        }

        [Fact]
        public void SetDdocFieldsWritesTheColumnsByInternalName()
        {
            SPFile file = Add("a.txt", "plain.txt");
            DateTime signed = new DateTime(2024, 6, 1, 12, 0, 0, DateTimeKind.Utc);

            // The columns are written by internal name, even on a file that is not a ddoc
            // container, and the signers text is stored as given, trailing newline included.
            Assert.True(remote.SetDDOCFields(site.Url, file.ServerRelativeUrl, "OK", "Mari Tamm\n", signed));

            Assert.Equal("OK", file.Item["SignatureStatus"]);
            Assert.Equal("Mari Tamm\n", file.Item["DigitalSigners"]);
            // The time is passed in UTC and read back in local time.
            Assert.Equal(signed.ToLocalTime(), file.Item["TimeLastSigned"]);
        }
    }
}
