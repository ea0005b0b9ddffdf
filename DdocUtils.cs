/*
 * Static helpers convert DigiDoc 1.3 containers between embedded and hashcode form and pull single
 * files out of them. getXmlDoc is the shared entry: it parses container text and hands back the
 * SignedDoc root and its direct DataFile children, which removeData, reinsertData, getDataFile and
 * dataFileStrings then walk. removeData rebuilds each DataFile with getDataFileStr, digests it
 * through computeSHA1Hash, stores the digest as attributes and empties the content, while
 * reinsertData swaps full DataFile elements back in by Id. The Stream overloads load the XML first
 * and then reuse the string paths.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;

namespace wssDigiDoc
{
    /// <summary>
    /// Class with some static methods for manipulating with ddoc files
    /// </summary>
    class DdocUtils
    {
        /// <summary>
        /// Namespace the SignedDoc root and DataFile elements must carry; getXmlDoc maps it to the
        /// "dd" prefix for XPath and getDataFileStr writes it as the default namespace of each
        /// rebuilt element.
        /// </summary>
        private const string ddocNameSpace = "http://www.sk.ee/DigiDoc/v1.3.0#";

        #region Mime-type detection code
        [DllImport("urlmon.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
        private static extern int FindMimeFromData(
            IntPtr pBC,
            [MarshalAs(UnmanagedType.LPWStr)]string pwzUrl,
        [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1, SizeParamIndex = 3)] 
            byte[] pBuffer,
            int cbSize,
        [MarshalAs(UnmanagedType.LPWStr)] string pwzMimeProposed,
            int dwMimeFlags,
            out IntPtr ppwzMimeOut,
            int dwReserved
        );

        /// <summary>
        /// Returns the mime-type from the data blob
        /// </summary>
        /// <param name="dataBytes">The data bytes.</param>
        /// <param name="mimeProposed">The mime proposed.</param>
        /// <returns></returns>
        public static string MimeTypeFrom(byte[] dataBytes, string mimeProposed)
        {
            if (dataBytes == null)
                throw new ArgumentNullException("dataBytes");

            // Result when detection fails: the proposed type if one was given, otherwise an empty
            // string.
            string ret = String.Empty;

            IntPtr outPtr = IntPtr.Zero;

            if (mimeProposed != null && mimeProposed.Length > 0)
                ret = mimeProposed;

            int hresult = FindMimeFromData(
                            IntPtr.Zero,
                            null,
                            dataBytes,
                            dataBytes.Length,
                            mimeProposed,
                            0,
                            out outPtr,
                            0
                        );

            // Zero is success for FindMimeFromData. A non-zero result or a null pointer falls back
            // to the proposed type. The returned string is the caller's to free.
            if (hresult == 0 && outPtr != IntPtr.Zero)
            {
                ret = Marshal.PtrToStringUni(outPtr);
                Marshal.FreeCoTaskMem(outPtr);
                return ret;
            }
            else
            {
                return ret;
            }
        }

        #endregion

        /// <summary>
        /// Gets the XML doc.
        /// </summary>
        /// <param name="inXml">The in XML.</param>
        /// <param name="nodeDoc">The node doc.</param>
        /// <param name="datafiles">The datafiles.</param>
        /// <returns></returns>
        private static XmlDocument getXmlDoc(string inXml, out XmlElement nodeDoc, out XmlNodeList datafiles)
        {
            // Empty input is rejected here, before the trimming loop below.
            if (inXml.Length == 0)
                throw new Exception("zero-length input in getXmlDoc");

            // Drops any characters before the first '<', such as a leading byte-order mark or
            // whitespace, so the text given to LoadXml starts at markup.
            while (!inXml.StartsWith("<"))
                inXml = inXml.Remove(0, 1);

            XmlDocument doc = new XmlDocument();
            // Whitespace, including the line breaks inside base64 content, is kept, so callers
            // that serialize the document keep the input's layout.
            doc.PreserveWhitespace = true;
            // No resolver, so external DTDs and entities are not fetched while loading.
            doc.XmlResolver = null;

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("dd", ddocNameSpace);

            doc.LoadXml(inXml);

            // Only a root SignedDoc in the DigiDoc 1.3 namespace matches; any other root name or
            // namespace leaves nodeDoc null.
            nodeDoc = (XmlElement)doc.SelectSingleNode("/dd:SignedDoc", nsmgr);

            if (nodeDoc == null)
                throw new Exception("not a DDOC 1.3 version file!");

            // Only direct DataFile children of the root are returned, in document order.
            datafiles = nodeDoc.SelectNodes("dd:DataFile", nsmgr);

            return doc;
        }

        /// <summary>
        /// Gets the data file STR.
        /// </summary>
        /// <param name="fileDat">The file dat.</param>
        /// <param name="fileContents">The file contents.</param>
        /// <returns></returns>
        public static string getDataFileStr(DataFileData fileDat, ref byte[] fileContents)
        {
            // fileContents is only read here; the array passed by ref is not changed.
            StringBuilder b64Str = new StringBuilder(Convert.ToBase64String(fileContents));
            int offset = 0;
            int step = 64;
            int loffset = 0;
            
            // Wraps the base64 text into lines of 64 characters, each ended by '\n'; offset is the
            // last inserted break and loffset skips past it once one exists. With 100 characters
            // the first pass inserts at 64 (length 101), the second finds 37 left, not over 64, so
            // it appends at the end (length 102), and 102-101-1 is 0, giving 64 chars, break, 36
            // chars, break. Empty content yields a single '\n'.
            do
            {
                offset = b64Str.Length - offset > step ?
                    offset + step + loffset : b64Str.Length;

                b64Str.Insert(offset, '\n');
                loffset = 1;
            }
            while (b64Str.Length - offset - loffset > 0);

            StringBuilder sb = new StringBuilder(b64Str.Length + 512);

            // The content text with its line breaks and the attribute values feed the digest in
            // computeSHA1Hash, so changing them changes every digest. Filename, Id and MimeType
            // are escaped for XML; Size is written as given, not taken from fileContents.
            sb.Append("<DataFile ContentType=\"");
            sb.Append("EMBEDDED_BASE64");
            sb.Append("\" Filename=\"");
            sb.Append(System.Security.SecurityElement.Escape(fileDat.Filename));
            sb.Append("\" Id=\"");
            sb.Append(System.Security.SecurityElement.Escape(fileDat.Id));
            sb.Append("\" MimeType=\"");
            sb.Append(System.Security.SecurityElement.Escape(fileDat.MimeType));
            sb.Append("\" Size=\"");
            sb.Append(fileDat.Size);
            sb.Append("\" xmlns=\"");
            sb.Append(ddocNameSpace);
            sb.Append("\">");
            sb.Append(b64Str.ToString());
            sb.Append("</DataFile>");
            sb.Append('\n');
    
           return sb.ToString();
        }

        /// <summary>
        /// hashcode for ddoc
        /// using C14N transform first
        /// </summary>
        /// <param name="fileDat">The file dat.</param>
        /// <param name="fileContents">The file contents.</param>
        /// <returns></returns>
        public static string computeSHA1Hash(DataFileData fileDat, ref byte[] fileContents)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // The digest covers the element rebuilt from the attributes and bytes, not the
            // original text of the container.
            doc.LoadXml(getDataFileStr(fileDat, ref fileContents));
            // Inclusive canonicalization without comments; the element's own xmlns declaration is
            // part of the canonical output.
            XmlDsigC14NTransform t = 
                new XmlDsigC14NTransform();
            t.LoadInput(doc);
            Stream outStm = (Stream)t.GetOutput(typeof(Stream));
            StreamReader sr = new StreamReader(outStm);

            SHA1 sha = SHA1.Create();
            // The canonical text is read back as a string and re-encoded as UTF-8 before hashing;
            // the Base64 of the 20-byte SHA-1 value is returned.
            byte[] sha1hash = sha.ComputeHash(new UTF8Encoding().GetBytes(sr.ReadToEnd()));

            return Convert.ToBase64String(sha1hash);
        }

        /// <summary>
        /// Reinserts the data.
        /// </summary>
        /// <param name="inXml">The in XML.</param>
        /// <param name="datafilestr">The datafilestr.</param>
        /// <returns></returns>
        public static string reinsertData(string inXml, string datafilestr)
        {
            XmlElement nodeDoc;
            XmlNodeList datafiles;
            XmlDocument doc = getXmlDoc(inXml, out nodeDoc, out datafiles);

            XmlElement df = doc.CreateElement("dummy");
            // datafilestr may hold several DataFile elements; wrapping them in a throwaway element
            // parses them as one fragment owned by doc, so ReplaceChild can take them directly.
            df.InnerXml = datafilestr;

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("dd", ddocNameSpace);

            // The Id placeholder is filled from each container DataFile; the matched element is
            // moved out of the wrapper into the container in place of the original.
            String xpath = "/dd:DataFile[@Id='{0}']";

            // A copy of the list, as replacing nodes would end a walk of the live one.
            foreach (XmlNode origNode in datafiles.Cast<XmlNode>().ToArray())
            {
                XmlElement origDfElement = (XmlElement)origNode;

                XmlNode dfFragment = df.SelectSingleNode(
                    String.Format(xpath, origDfElement.GetAttribute("Id")), nsmgr);

                nodeDoc.ReplaceChild(dfFragment, origNode);
            }

            return doc.InnerXml;
        }

        /// <summary>
        /// Gets the data file.
        /// </summary>
        /// <param name="inXml">The in XML.</param>
        /// <param name="id">The id.</param>
        /// <param name="fn">The fn.</param>
        /// <param name="mime">The mime.</param>
        /// <returns></returns>
        public static byte[] getDataFile(string inXml, string id, out string fn, out string mime)
        {
            XmlElement nodeDoc;
            XmlNodeList datafiles;
            XmlDocument doc = getXmlDoc(inXml, out nodeDoc, out datafiles);

            // Defaults returned through the out parameters when no DataFile has the given Id; the
            // byte result is then empty.
            fn = "unknown";
            mime = "application/octet-stream";

            foreach (XmlNode xnode in datafiles)
            {
                XmlElement elem = (XmlElement)xnode;

                // The first DataFile with a matching Id wins; its text is decoded as base64, with
                // the line breaks ignored by the decoder.
                if (id == elem.GetAttribute("Id"))
                {
                    fn = elem.GetAttribute("Filename");
                    mime = elem.GetAttribute("MimeType");

                    return Convert.FromBase64String(xnode.InnerText);
                }
            }

            return new byte[0];
        }

        /// <summary>
        /// ddoc 'fingerprint' and base64 removal
        /// </summary>
        /// <param name="inDoc">The in doc.</param>
        /// <returns></returns>
        public static string removeData(string inDoc)
        {
            XmlElement nodeDoc;
            XmlNodeList datafiles;
            XmlDocument doc = getXmlDoc(inDoc, out nodeDoc, out datafiles);

            foreach (XmlNode xnode in datafiles)
            {

                // Each DataFile is turned into hashcode form in place.
                DataFileData fileDat = new DataFileData();

                byte[] fileContents =
                    Convert.FromBase64String(xnode.InnerText);

                // Id, Filename, MimeType and Size must all be present and Size must parse as an
                // integer; otherwise the indexer yields null or Parse throws and the whole call
                // fails.
                fileDat.Id = xnode.Attributes["Id"].Value;
                fileDat.Filename = xnode.Attributes["Filename"].Value;
                fileDat.MimeType = xnode.Attributes["MimeType"].Value;
                fileDat.Size = Int32.Parse(xnode.Attributes["Size"].Value);

                // ContentType must exist as well; only its value is changed.
                xnode.Attributes["ContentType"].Value = "HASHCODE";

                XmlAttribute attrDigestType = doc.CreateAttribute("DigestType");
                attrDigestType.Value = "SHA1";
                XmlAttribute attrDigestValue = doc.CreateAttribute("DigestValue");
                // Hashes the element rebuilt by getDataFileStr from these attributes and decoded
                // bytes.
                attrDigestValue.Value = computeSHA1Hash(fileDat, ref fileContents);

                Console.WriteLine("hash " + attrDigestValue.Value);

                xnode.Attributes.Append(attrDigestType);
                xnode.Attributes.Append(attrDigestValue);

                // Content is cleared last, after it has been decoded and hashed.
                xnode.InnerText = "";
            }

            return doc.OuterXml;
        }

        /// <summary>
        /// ddoc 'fingerprint'
        /// stream version
        /// </summary>
        /// <param name="inDoc">The in doc.</param>
        /// <returns></returns>
        public static string removeData(Stream inDoc)
        {
            // The stream is parsed with whitespace kept and no resolver, then serialized back to
            // text for the string overload, which parses it again.
            XmlReader xr = new XmlTextReader(inDoc) { XmlResolver = null };
            XmlDocument doc = new XmlDocument();
            doc.PreserveWhitespace = true;
            doc.XmlResolver = null;
            doc.Load(xr);

            return removeData(doc.OuterXml);
        }

        /// <summary>
        /// ddoc DataFile STRs
        /// stream version
        /// </summary>
        /// <param name="inDoc">The in doc.</param>
        /// <returns></returns>
        public static string dataFileStrings(Stream inDoc)
        {
            XmlReader xr = new XmlTextReader(inDoc) { XmlResolver = null };
            XmlDocument doc = new XmlDocument();
            doc.PreserveWhitespace = true;
            doc.XmlResolver = null;
            doc.Load(xr);

            XmlElement nodeDoc;
            XmlNodeList datafiles;
            // Only the DataFile list is used; the returned document is discarded.
            getXmlDoc(doc.OuterXml, out nodeDoc, out datafiles);
            String outs = "";

            // Each DataFile's markup is appended in document order with no separator; a container
            // with no DataFile gives an empty string.
            foreach (XmlNode xnode in datafiles)
            {
                outs += xnode.OuterXml;
            }

            return outs;
        }
    }
}
