using System;
using System.Runtime.InteropServices;
using System.Xml;
using System.IO;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Security.Cryptography;

namespace wssDigiDoc
{
    /// <summary>
    /// Helpers for DDOC 1.3 containers: parsing, re-encoding embedded data files, hashing them and
    /// swapping data for hash codes.
    /// </summary>
    class DdocUtils
    {
        private const string ddocNameSpace = "http://www.sk.ee/DigiDoc/v1.3.0#";

        [DllImport("urlmon.dll", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        extern static int FindMimeFromData(IntPtr pBC,
              [MarshalAs(UnmanagedType.LPWStr)] string pwzUrl,
              [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1, SizeParamIndex = 3)]
              byte[] pBuffer,
              int cbSize,
              [MarshalAs(UnmanagedType.LPWStr)] string pwzMimeProposed,
              int dwMimeFlags,
              out System.IntPtr ppwzMimeOut, // string output
              int dwReserved);

        // determine MIME-type from data
        public static string MimeTypeFrom(byte[] dataBytes, string mimeProposed)
        {
            if (dataBytes == null)
                throw new ArgumentNullException("dataBytes");

            string mimertn = string.Empty;
            IntPtr pBC = IntPtr.Zero; // as lpBC
            IntPtr pBuffer = IntPtr.Zero;
            IntPtr pMimeOut = IntPtr.Zero; // as return value from fn()

            // try to use proposed mimetype as result, but override later with the discovered one
            if (mimeProposed != null && mimeProposed.Length > 0)
                mimertn = mimeProposed;

            // Returns 0 on success; on any failure the proposed type, or an empty string if none
            // was given, is returned instead.
            int retval = FindMimeFromData(IntPtr.Zero
                , null, dataBytes, dataBytes.Length, mimeProposed, 0, out pMimeOut, 0);

            if (retval == 0 && pMimeOut != IntPtr.Zero)
            {
                // The buffer returned by urlmon is only read here, never freed.
                return Marshal.PtrToStringUni(pMimeOut);
            }
            else
            {
                // if mimeProposed != null, and there's some sort of error, return mimeProposed back...
                return mimertn;
            }
        }

        private static XmlDocument getXmlDoc(string inXml, out XmlElement nodeDoc, out XmlNodeList datafiles)
        {
            // skip any characters preceding the root element
            if (inXml.Length == 0)
                throw new Exception("zero-length input in getXmlDoc");

            // Strips leading bytes such as a byte-order mark or junk before the root. Input with
            // no '<' at all empties the string and Remove then throws.
            while (!inXml.StartsWith("<"))
                inXml = inXml.Remove(0, 1);

            XmlDocument xmlDoc = new XmlDocument();
            // A null resolver keeps LoadXml from fetching external DTDs or entities.
            xmlDoc.XmlResolver = null;

            // Whitespace must survive because the data file text is hashed and reinserted byte for
            // byte.
            xmlDoc.PreserveWhitespace = true;
            XmlNamespaceManager xmlnsm = new XmlNamespaceManager(xmlDoc.NameTable);
            xmlnsm.AddNamespace("dd", ddocNameSpace);

            xmlDoc.LoadXml(inXml);

            // The root must be SignedDoc in the DDOC 1.3 namespace; other versions or namespaces
            // are rejected.
            nodeDoc = (XmlElement)xmlDoc.SelectSingleNode("/dd:SignedDoc", xmlnsm);
            if (nodeDoc == null)
                throw new Exception("not a DDOC 1.3 version file!");

            datafiles = nodeDoc.SelectNodes("dd:DataFile", xmlnsm);
            return xmlDoc;
        }

        public static string getDataFileStr(DataFileData fileDat, ref byte[] fileContents)
        {
            // convert bytes to base64 string
            StringBuilder base64DdocData = new StringBuilder(Convert.ToBase64String(fileContents));

            // insert newlines, 64 columns per line

            int pos = 0;
            // Lines hold 64 base64 characters; after the first insert each step adds one to skip
            // the newline just written.
            int col = 64; // theoretical -1
            int correct = 0;
            do
            {
                // Example: 100 base64 chars gives a newline after char 64, then one at the end, so
                // the last line holds 36 chars plus newline.
                pos = (((base64DdocData.Length - pos) > col) ? (pos + col + correct) : base64DdocData.Length);
                // Every line, including the last, ends with a newline.
                base64DdocData.Insert(pos, '\n');
                correct = 1; // [pos] is newline already (one lf)!
            }
            while ((base64DdocData.Length - pos - correct) > 0);


            // The 512 spare characters cover the element markup around the data.
            StringBuilder sb = new StringBuilder(base64DdocData.Length + 512);
            sb.Append("<DataFile ContentType=\"");
            sb.Append("EMBEDDED_BASE64");
            sb.Append("\" Filename=\"");
            // Only the filename is escaped; Id, MimeType and Size are written as given.
            sb.Append(System.Security.SecurityElement.Escape(fileDat.Filename));
            sb.Append("\" Id=\"");
            sb.Append(fileDat.Id);
            sb.Append("\" MimeType=\"");
            sb.Append(fileDat.MimeType);
            sb.Append("\" Size=\"");
            sb.Append(fileDat.Size);
            // The namespace is declared on DataFile itself so the fragment canonicalizes alone
            // with the same bytes it has inside SignedDoc.
            sb.Append("\" xmlns=\"");
            sb.Append(ddocNameSpace);
            sb.Append("\">");
            sb.Append(base64DdocData.ToString());
            sb.Append("</DataFile>");
            sb.Append('\n');

            return sb.ToString();
        }

        /// <summary>
        /// Hash of the canonical DataFile element rebuilt from the raw bytes; it must match the
        /// DigestValue form the signing service expects for HASHCODE files.
        /// </summary>
        public static string computeSHA1Hash(DataFileData fileDat, ref byte[] fileContents)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(getDataFileStr(fileDat, ref fileContents));

            // now calculate the base64 hash
            XmlDsigC14NTransform canon = new XmlDsigC14NTransform();
            // Inclusive C14N without comments; a different transform yields a different digest.
            canon.LoadInput(doc);
            Stream C14Nstream = (Stream)canon.GetOutput(typeof(Stream));
            StreamReader reader = new StreamReader(C14Nstream);

            SHA1 sha1 = SHA1.Create();

            // Canonical output is re-encoded as UTF-8 before hashing, so the digest is over UTF-8
            // bytes.
            byte[] hash = sha1.ComputeHash(new UTF8Encoding().GetBytes(reader.ReadToEnd()));
            return Convert.ToBase64String(hash);
        }

        /// <summary>
        /// Inverse of removeData: puts full DataFile elements from datafilestr back in place of the
        /// hash-only ones, matched by Id.
        /// </summary>
        public static string reinsertData(string inXml, string datafilestr)
        {
            XmlElement nodeDoc;
            XmlNodeList datafiles;
            XmlDocument xmlDoc = getXmlDoc(inXml, out nodeDoc, out datafiles);

            XmlElement xtmp = xmlDoc.CreateElement("dummy");
            // The wrapper lets several DataFile fragments parse as one, so datafilestr may hold
            // any number of them.
            xtmp.InnerXml = datafilestr;

            XmlNamespaceManager xmlnsm = new XmlNamespaceManager(xmlDoc.NameTable);
            xmlnsm.AddNamespace("dd", ddocNameSpace);

            // now replace the given nodes from xtmp
            string xpath = "/dd:DataFile[@Id='{0}']";
            foreach (XmlNode node in datafiles)
            {
                XmlElement xel = (XmlElement)node;
                // If no fragment has this Id, the result is null and ReplaceChild throws.
                XmlNode datafile = xtmp.SelectSingleNode(String.Format(xpath, xel.GetAttribute("Id")), xmlnsm);
                nodeDoc.ReplaceChild(datafile, node);
            }

            return xmlDoc.InnerXml;
        }
        //
        //	Clientside
        //

        // get a specified datafile, decoded from document, returning bytes (decoded!)
        public static byte[] getDataFile(string inXml, string id,
                        out string fn, out string mime)
        {
            XmlElement rootnode;
            XmlNodeList datafiles;
            XmlDocument xmlDoc = getXmlDoc(inXml, out rootnode, out datafiles);

            // These defaults only survive when no DataFile has the given Id, and an empty array is
            // returned.
            fn = "unknown";
            mime = "application/octet-stream";
            foreach (XmlNode node in datafiles)
            {
                XmlElement xel = (XmlElement)node;
                if (id == xel.GetAttribute("Id"))
                {
                    fn = xel.GetAttribute("Filename");
                    mime = xel.GetAttribute("MimeType");
                    // InnerText includes the 64-column newlines, which FromBase64String ignores.
                    return Convert.FromBase64String(node.InnerText);
                }
            }

            return new byte[0];
        }

        //	given a string containing a ddoc, it will remove data file sections, 
        //	calculate hash codes and replace them in xml
        public static string removeData(string inDoc)
        {
            XmlElement nodeDoc;
            XmlNodeList datafiles;
            XmlDocument xmlDoc = getXmlDoc(inDoc, out nodeDoc, out datafiles);
            
            // Each DataFile keeps its attributes but loses its content; ContentType becomes
            // HASHCODE and a SHA1 digest is added, so only hashes travel to the service.
            foreach (XmlNode node in datafiles)
            {
                DataFileData dat = new DataFileData();
                byte[] filecont = Convert.FromBase64String(node.InnerText);
                // Id, Filename, MimeType, Size and ContentType must all be present, or this throws
                // a null reference.
                dat.Id = node.Attributes["Id"].Value;
                dat.Filename = node.Attributes["Filename"].Value;
                dat.MimeType = node.Attributes["MimeType"].Value;
                // Size is parsed as int, so a non-numeric value throws here.
                dat.Size = int.Parse(node.Attributes["Size"].Value);

                node.Attributes["ContentType"].Value = "HASHCODE";

                // A prefixed name with no namespace URI gives an attribute whose literal name is
                // dd:DigestType.
                XmlAttribute ddigesttype = xmlDoc.CreateAttribute("dd:DigestType");
                ddigesttype.Value = "SHA1";

                XmlAttribute ddigestval = xmlDoc.CreateAttribute("dd:DigestValue");
                ddigestval.Value = DdocUtils.computeSHA1Hash(dat, ref filecont);
                Console.WriteLine("hash " + ddigestval.Value);
                node.Attributes.Append(ddigesttype);
                node.Attributes.Append(ddigestval);
                // finally, remove the b64 version of original file
                node.InnerText = "";
            }

            return xmlDoc.OuterXml;
        }

        public static string removeData(Stream inDoc)
        {
            // The stream is parsed once here to re-serialize it as a string for the string
            // overload.
            XmlTextReader reader = new XmlTextReader(inDoc);
            reader.XmlResolver = null;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.PreserveWhitespace = true;

            doc.Load(reader);

            return removeData(doc.OuterXml);
        }

        /// <summary>
        /// Returns the concatenated outer XML of all DataFile elements; empty when there are none.
        /// The output matches the input shape of reinsertData.
        /// </summary>
        public static string dataFileStrings(Stream inDoc)
        {
            XmlTextReader reader = new XmlTextReader(inDoc);
            reader.XmlResolver = null;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.PreserveWhitespace = true;

            doc.Load(reader);
            XmlElement rootnode;
            XmlNodeList datafiles;
            getXmlDoc(doc.OuterXml , out rootnode, out datafiles);

            string datafilestr = "";
            foreach(XmlNode node in datafiles)
            {
                datafilestr += node.OuterXml;
            }
            return datafilestr;
        }
    }
}
