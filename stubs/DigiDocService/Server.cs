// Stand-in for DigiDocService, the signing service's SOAP server: the HTTP and SOAP part of the
// small working replacement (document/literal, wrapped, unqualified parts), not the real service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace DigiDocServiceStandIn
{
    public class Server : IDisposable
    {
        public const string ServiceNamespace = "http://www.sk.ee/DigiDocService/DigiDocService_2_3.wsdl";
        const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

        readonly HttpListener listener = new HttpListener();
        readonly HashSet<int> sessions = new HashSet<int>();
        readonly Random random = new Random();

        /// <summary>Listens at the given http://127.0.0.1:port/... address.</summary>
        public Server(string address)
        {
            listener.Prefixes.Add(address.EndsWith("/") ? address : address + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        void Answer(HttpListenerContext context)
        {
            byte[] body;
            try
            {
                XmlDocument request = new XmlDocument();
                request.XmlResolver = null;
                request.Load(context.Request.InputStream);
                XmlElement call = FirstChild(FirstChild(request.DocumentElement, "Body"), null);
                body = Envelope(writer =>
                {
                    writer.WriteStartElement("d", call.LocalName + "Response", ServiceNamespace);
                    // Only StartSession and CloseSession are answered here, and any other
                    // operation gets a soap:Client fault. DigiDocService itself offers many more
                    // operations.
                    if (call.LocalName == "StartSession")
                        StartSession(call, writer);
                    else if (call.LocalName == "CloseSession")
                        CloseSession(call, writer);
                    else
                        throw new FaultException("Unknown operation " + call.LocalName);
                    writer.WriteEndElement();
                });
            }
            catch (Exception e)
            {
                body = Envelope(writer =>
                {
                    writer.WriteStartElement("soap", "Fault", SoapNamespace);
                    writer.WriteElementString("faultcode", e is FaultException || e is XmlException ? "soap:Client" : "soap:Server");
                    writer.WriteElementString("faultstring", e.Message);
                    writer.WriteStartElement("detail");
                    writer.WriteElementString("message", e.Message);
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                });
                context.Response.StatusCode = 500;
            }
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        static byte[] Envelope(Action<XmlWriter> writeBody)
        {
            MemoryStream envelope = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(envelope, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartElement("soap", "Envelope", SoapNamespace);
                writer.WriteStartElement("soap", "Body", SoapNamespace);
                writeBody(writer);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            return envelope.ToArray();
        }

        void StartSession(XmlElement call, XmlWriter writer)
        {
            SignedDoc doc = new SignedDoc(FirstChild(call, "SigDocXML").InnerText);
            int session;
            lock (sessions)
            {
                do
                    session = random.Next(1, int.MaxValue);
                while (!sessions.Add(session));
            }
            writer.WriteElementString("Status", "OK");
            writer.WriteElementString("Sesscode", session.ToString());
            doc.WriteSignedDocInfo(writer);
        }

        void CloseSession(XmlElement call, XmlWriter writer)
        {
            int session = XmlConvert.ToInt32(FirstChild(call, "Sesscode").InnerText);
            lock (sessions)
            {
                if (!sessions.Remove(session))
                    throw new FaultException("No session " + session);
            }
            writer.WriteElementString("Status", "OK");
        }

        /// <summary>The first child element of that local name, or the first of any when null.</summary>
        internal static XmlElement FirstChild(XmlNode parent, string localName)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node is XmlElement && (localName == null || node.LocalName == localName))
                    return (XmlElement)node;
            }
            throw new FaultException("Missing element " + localName + " in " + parent.Name);
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    /// <summary>A fault that the request caused.</summary>
    public class FaultException : Exception
    {
        public FaultException(string message) : base(message)
        {
        }
    }
}
