/*
 * Tests DdocUtils on DigiDoc 1.3 XML, using the unsigned.ddoc fixture or a built DataFileData and
 * parsing each result with XmlDocument. removeData must swap each data file's content for a
 * HASHCODE digest from computeSHA1Hash, and reinsertData fed by dataFileStrings must restore the
 * original elements exactly. Other tests cover getDataFile lookup and fallback, the wrapping done
 * by getDataFileStr, filename escaping and refusal of other versions.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using Xunit;

namespace wssDigiDoc.Tests
{
    public class DdocUtilsTests
    {
        const string DdocNs = "http://www.sk.ee/DigiDoc/v1.3.0#";
        /// <summary>
        /// Read once, from a data folder relative to the working directory; if the file is missing,
        /// the static initializer fails and so does every test in the class.
        /// </summary>
        static readonly string Unsigned = File.ReadAllText(Path.Combine("data", "unsigned.ddoc"));

        /// <summary>
        /// Only DataFile children of a root SignedDoc in the 1.3 namespace match, so a document in
        /// any other namespace yields an empty list.
        /// </summary>
        static XmlNodeList DataFiles(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("dd", DdocNs);
            return doc.SelectNodes("/dd:SignedDoc/dd:DataFile", ns);
        }

        [Fact]
        public void RemoveDataReplacesEachDataFileByItsHash()
        {
            XmlNodeList originals = DataFiles(Unsigned);
            XmlNodeList hashed = DataFiles(DdocUtils.removeData(Unsigned));

            Assert.Equal(2, hashed.Count);
            for (int i = 0; i < hashed.Count; i++)
            {
                XmlElement original = (XmlElement)originals[i];
                XmlElement element = (XmlElement)hashed[i];
                byte[] bytes = Convert.FromBase64String(original.InnerText);
                DataFileData dat = new DataFileData { Id = original.GetAttribute("Id"), Filename = original.GetAttribute("Filename"),
                    MimeType = original.GetAttribute("MimeType"), Size = bytes.Length };
                Assert.Equal("HASHCODE", element.GetAttribute("ContentType"));
                // The expected digest is rebuilt from the original element's attributes and
                // decoded bytes, with Size as the decoded length, so metadata and content both
                // count.
                Assert.Equal(DdocUtils.computeSHA1Hash(dat, ref bytes), element.GetAttribute("DigestValue"));
                Assert.Equal("", element.InnerText);
            }
        }

        [Fact]
        public void ReinsertDataPutsTheOriginalDataFilesBack()
        {
            string hashed = DdocUtils.removeData(Unsigned);
            // dataFileStrings reads the full original from a stream and gives the data file
            // elements that reinsertData puts back into the hashed copy.
            string dataFiles = DdocUtils.dataFileStrings(new MemoryStream(Encoding.UTF8.GetBytes(Unsigned)));

            XmlNodeList restored = DataFiles(DdocUtils.reinsertData(hashed, dataFiles));

            XmlNodeList originals = DataFiles(Unsigned);
            Assert.Equal(originals.Count, restored.Count);
            for (int i = 0; i < originals.Count; i++)
                Assert.Equal(originals[i].OuterXml, restored[i].OuterXml);
        }

        [Fact]
        public void GetDataFileGivesBytesNameAndTypeOrUnknown()
        {
            string fn, mime;
            byte[] bytes = DdocUtils.getDataFile(Unsigned, "D0", out fn, out mime);
            Assert.Equal("Two files, no signature.\n", Encoding.UTF8.GetString(bytes));
            Assert.Equal("notes.txt", fn);
            Assert.Equal("text/plain", mime);

            // D9 is not in the fixture: the test expects empty bytes and fallback name and type,
            // not an exception.
            bytes = DdocUtils.getDataFile(Unsigned, "D9", out fn, out mime);
            Assert.Empty(bytes);
            Assert.Equal("unknown", fn);
            Assert.Equal("application/octet-stream", mime);
        }

        [Fact]
        public void GetDataFileStrWrapsBase64At64ColumnsWithANewlineAfterEachLine()
        {
            byte[] bytes = new byte[100];
            DataFileData dat = new DataFileData { Id = "D0", Filename = "a.bin", MimeType = "application/octet-stream", Size = 100 };

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(DdocUtils.getDataFileStr(dat, ref bytes));

            string[] lines = doc.DocumentElement.InnerText.Split('\n');
            // 100 bytes make 136 base64 characters, split 64 + 64 + 8; the newline after the last
            // line leaves an empty fourth piece.
            Assert.Equal(new[] { 64, 64, 8, 0 }, Array.ConvertAll(lines, l => l.Length));
            Assert.Equal(DdocNs, doc.DocumentElement.NamespaceURI);
        }

        [Fact]
        public void AFilenameWithMarkupCharactersStillGivesAHashableDataFile()
        {
            byte[] bytes = Encoding.UTF8.GetBytes("x");
            DataFileData dat = new DataFileData { Id = "D0", Filename = "a&b<c>.txt", MimeType = "text/plain", Size = 1 };

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(DdocUtils.getDataFileStr(dat, ref bytes));

            // Reading the raw characters back proves getDataFileStr escaped them.
            Assert.Equal("a&b<c>.txt", doc.DocumentElement.GetAttribute("Filename"));
            // SHA-1 gives 20 bytes, which is 28 base64 characters with padding.
            Assert.Equal(28, DdocUtils.computeSHA1Hash(dat, ref bytes).Length);
        }

        [Fact]
        public void ADocumentThatIsNotDdoc13IsRefused()
        {
            // Only the namespace changes, so the refusal shows that removeData checks the version
            // through the namespace.
            string other = Unsigned.Replace(DdocNs, "http://www.sk.ee/DigiDoc/v1.2.0#");
            Exception error = Assert.ThrowsAny<Exception>(() => DdocUtils.removeData(other));
            Assert.Equal("not a DDOC 1.3 version file!", error.Message);
        }
    }
}
