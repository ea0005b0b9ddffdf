// Stand-in for DigiDocService, the signing service's SOAP server: reads a DDOC 1.3 document and
// checks its signatures for the small working replacement, not the real service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace DigiDocServiceStandIn
{
    public class SignedDoc
    {
        const string DdocNamespace = "http://www.sk.ee/DigiDoc/v1.3.0#";

        readonly List<XmlElement> dataFiles = new List<XmlElement>();
        readonly List<XmlElement> signatures = new List<XmlElement>();

        public SignedDoc(string xml)
        {
            XmlDocument doc = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            doc.LoadXml(xml);
            XmlElement root = doc.DocumentElement;
            if (root.LocalName != "SignedDoc" || root.NamespaceURI != DdocNamespace)
                throw new FaultException("Not a DDOC 1.3 SignedDoc");
            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.LocalName == "DataFile")
                    dataFiles.Add((XmlElement)node);
                else if (node.LocalName == "Signature")
                    signatures.Add((XmlElement)node);
            }
        }

        public void WriteSignedDocInfo(XmlWriter writer)
        {
            writer.WriteStartElement("SignedDocInfo");
            foreach (XmlElement dataFile in dataFiles)
            {
                writer.WriteStartElement("DataFileInfo");
                foreach (string name in new[] { "Id", "Filename", "MimeType", "ContentType", "Size", "DigestType", "DigestValue" })
                    writer.WriteElementString(name, dataFile.GetAttribute(name));
                writer.WriteEndElement();
            }
            foreach (XmlElement signature in signatures)
            {
                X509Certificate2 certificate = new X509Certificate2(Convert.FromBase64String(Descendant(signature, "X509Certificate").InnerText));
                writer.WriteStartElement("SignatureInfo");
                writer.WriteElementString("Id", signature.GetAttribute("Id"));
                writer.WriteElementString("Status", Verifies(signature, certificate) ? "OK" : "ERROR");
                DateTime signingTime = XmlConvert.ToDateTime(Descendant(signature, "SigningTime").InnerText, XmlDateTimeSerializationMode.Utc);
                writer.WriteElementString("SigningTime", XmlConvert.ToString(signingTime, XmlDateTimeSerializationMode.Utc));
                foreach (XmlNode role in signature.SelectNodes(".//*[local-name()='ClaimedRole']"))
                {
                    writer.WriteStartElement("SignerRole");
                    writer.WriteElementString("Certified", "0");
                    writer.WriteElementString("Role", role.InnerText);
                    writer.WriteEndElement();
                }
                writer.WriteStartElement("Signer");
                writer.WriteElementString("CommonName", certificate.GetNameInfo(X509NameType.SimpleName, false));
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// True when each Reference to a DataFile carries that DataFile's digest and the
        /// SignatureValue is the certificate key's RSA signature of the SHA-1 of the canonical
        /// SignedInfo.
        /// </summary>
        bool Verifies(XmlElement signature, X509Certificate2 certificate)
        {
            // No certificate chain or OCSP confirmation is checked here, and References that name
            // no DataFile are skipped. DigiDocService checks these as well.
            XmlElement signedInfo = Descendant(signature, "SignedInfo");
            foreach (XmlNode reference in signedInfo.SelectNodes("*[local-name()='Reference']"))
            {
                string uri = ((XmlElement)reference).GetAttribute("URI");
                XmlElement dataFile = dataFiles.Find(d => "#" + d.GetAttribute("Id") == uri);
                if (dataFile != null && Descendant(reference, "DigestValue").InnerText.Trim() != dataFile.GetAttribute("DigestValue"))
                    return false;
            }
            RSAPKCS1SignatureDeformatter deformatter = new RSAPKCS1SignatureDeformatter(certificate.PublicKey.Key);
            deformatter.SetHashAlgorithm("SHA1");
            byte[] hash = SHA1.Create().ComputeHash(Canonical(signedInfo));
            return deformatter.VerifySignature(hash, Convert.FromBase64String(Descendant(signature, "SignatureValue").InnerText));
        }

        /// <summary>
        /// Inclusive C14N of an element in its document: the namespaces declared on its ancestors
        /// are in scope, so they are carried onto the copy that is canonicalised.
        /// </summary>
        static byte[] Canonical(XmlElement element)
        {
            XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
            XmlElement copy = (XmlElement)doc.AppendChild(doc.ImportNode(element, true));
            for (XmlNode ancestor = element.ParentNode; ancestor is XmlElement; ancestor = ancestor.ParentNode)
            {
                foreach (XmlAttribute attribute in ancestor.Attributes)
                {
                    if ((attribute.Name == "xmlns" || attribute.Prefix == "xmlns") && copy.GetAttributeNode(attribute.Name) == null)
                        copy.Attributes.Append((XmlAttribute)doc.ImportNode(attribute, false));
                }
            }
            XmlDsigC14NTransform transform = new XmlDsigC14NTransform();
            transform.LoadInput(doc);
            MemoryStream canonical = new MemoryStream();
            ((Stream)transform.GetOutput(typeof(Stream))).CopyTo(canonical);
            return canonical.ToArray();
        }

        static XmlElement Descendant(XmlNode node, string localName)
        {
            XmlElement found = (XmlElement)node.SelectSingleNode(".//*[local-name()='" + localName + "']");
            if (found == null)
                throw new FaultException("Missing " + localName + " in " + node.Name);
            return found;
        }
    }
}
