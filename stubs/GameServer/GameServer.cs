// Stand-in for the game's server: an HttpListener on 127.0.0.1 answering the game's SOAP 1.1
// calls (document/literal/wrapped) from the in-memory Store, plus the SMTP receiver (Smtp.cs).
// The SOAPAction names the call; its parameters are read from the body by name.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;

namespace Server
{
    public sealed class GameServer : IDisposable
    {
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>dotnet run --project stubs/GameServer [-- HTTP_PORT [SMTP_PORT]]: 8723 and 2525 by default.</summary>
        public static int Main(string[] args)
        {
            using (var s = Start(args.Length > 0 ? int.Parse(args[0]) : 8723, args.Length > 1 ? int.Parse(args[1]) : 2525))
            {
                Console.Out.WriteLine("GameServer: {0} (SMTP 127.0.0.1:{1})", s.Url, s.SmtpPort);
                // Prints each mail as it arrives, so what the game sent can be read back here.
                for (int read = 0; ; Thread.Sleep(200))
                    lock (s.Mails)
                        for (; read < s.Mails.Count; read++)
                            Console.Out.WriteLine("Mail from {0} to {1}: {2}\n{3}\n", s.Mails[read].From, string.Join(", ", s.Mails[read].To), s.Mails[read].Subject, s.Mails[read].Body);
            }
        }

        public readonly Store Store = new Store();
        readonly HttpListener http = new HttpListener();
        readonly Smtp smtp;

        /// <summary>The base address the game's proxies are pointed at, e.g. http://127.0.0.1:8723/.</summary>
        public string Url { get; private set; }
        public int SmtpPort { get { return smtp.Port; } }
        /// <summary>The mails the SMTP receiver has been sent, in arrival order.</summary>
        public List<Mail> Mails { get { return smtp.Mails; } }

        /// <summary>Starts the server on the port (0: a free one) and the SMTP receiver on smtpPort (0: a free one).</summary>
        public static GameServer Start(int port, int smtpPort = 0) { return new GameServer(port, smtpPort); }

        GameServer(int port, int smtpPort)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Url = "http://127.0.0.1:" + port + "/";
            http.Prefixes.Add(Url);
            http.Start();
            smtp = new Smtp(smtpPort);
            new Thread(Listen) { IsBackground = true }.Start();
        }

        void Listen()
        {
            try
            {
                while (true)
                {
                    var c = http.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Serve(c));
                }
            }
            catch (Exception) { } // closed
        }

        void Serve(HttpListenerContext c)
        {
            DateTime received = DateTime.Now;
            byte[] reply;
            try
            {
                string action = (c.Request.Headers["SOAPAction"] ?? "").Trim('"');
                int cut = action.LastIndexOf('/') + 1;
                string ns = action.Substring(0, cut), op = action.Substring(cut);
                var doc = new XmlDocument();
                doc.Load(c.Request.InputStream);
                var call = doc.GetElementsByTagName("Body", SoapNs)[0].ChildNodes.OfType<XmlElement>().First();
                MethodInfo m = typeof(Store).GetMethod(op, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (m == null || m.ReturnType == typeof(void)) throw new InvalidOperationException("No operation " + op);
                object[] args = m.GetParameters().Select(p => Arg(call[p.Name, ns], p.ParameterType)).ToArray();
                object result;
                lock (Store)
                {
                    try { result = m.Invoke(Store, args); }
                    catch (TargetInvocationException e) { throw e.InnerException; }
                    finally { Monitor.PulseAll(Store); }
                }
                string element = result is DataSet || m.IsDefined(typeof(OpResultAttribute), false) ? op + "Result" : "EventResult";
                reply = Envelope(w =>
                {
                    w.WriteStartElement(op + "Response", ns);
                    w.WriteStartElement(element, ns);
                    var ds = result as DataSet;
                    if (ds != null)
                    {
                        ds.WriteXmlSchema(w);
                        ds.WriteXml(w, XmlWriteMode.DiffGram);
                    }
                    else
                    {
                        var r = (Store.Er)result;
                        w.WriteElementString("RequestMethod", ns, op);
                        w.WriteElementString("ResultCode", ns, r.Code.ToString(CultureInfo.InvariantCulture));
                        w.WriteElementString("ResultReference", ns, r.Ref);
                        w.WriteElementString("CheckEvent", ns, "false");
                        w.WriteElementString("RequestTime", ns, XmlConvert.ToString(received, XmlDateTimeSerializationMode.RoundtripKind));
                        w.WriteElementString("ResponseTime", ns, XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.RoundtripKind));
                    }
                    w.WriteEndElement();
                    w.WriteEndElement();
                });
                c.Response.StatusCode = 200;
            }
            catch (Exception e)
            {
                reply = Envelope(w =>
                {
                    w.WriteStartElement("soap", "Fault", SoapNs);
                    w.WriteElementString("faultcode", "soap:Server");
                    w.WriteElementString("faultstring", e.Message);
                    w.WriteElementString("detail", "");
                    w.WriteEndElement();
                });
                c.Response.StatusCode = 500;
            }
            try
            {
                c.Response.ContentType = "text/xml; charset=utf-8";
                c.Response.ContentLength64 = reply.Length;
                c.Response.OutputStream.Write(reply, 0, reply.Length);
                c.Response.Close();
            }
            catch (Exception) { } // the caller went away
        }

        static object Arg(XmlElement e, Type t)
        {
            if (e == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t == typeof(bool)) return XmlConvert.ToBoolean(e.InnerText);
            return Convert.ChangeType(e.InnerText, t, CultureInfo.InvariantCulture);
        }

        static byte[] Envelope(Action<XmlWriter> body)
        {
            var ms = new MemoryStream();
            using (var w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteStartElement("soap", "Body", SoapNs);
                body(w);
                w.WriteEndDocument();
            }
            return ms.ToArray();
        }

        public void Dispose()
        {
            http.Close();
            smtp.Dispose();
        }
    }

    /// <summary>Marks a call whose EventResult travels in an &lt;OpResult&gt; element (the proxy method has no
    /// [return: XmlElement("EventResult")]).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class OpResultAttribute : Attribute { }
}
