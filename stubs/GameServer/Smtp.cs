// Stand-in for the game's mail server: an SMTP receiver on 127.0.0.1 that takes every message it is
// sent (any login is taken as given, nothing is relayed) and keeps it in Mails.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Server
{
    public class Mail
    {
        public string From, Subject, Body, Data;
        public List<string> To = new List<string>();
    }

    public sealed class Smtp : IDisposable
    {
        public readonly List<Mail> Mails = new List<Mail>();
        public readonly int Port;
        readonly TcpListener listener;

        public Smtp(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(() =>
            {
                try { while (true) { var c = listener.AcceptTcpClient(); ThreadPool.QueueUserWorkItem(_ => Talk(c)); } }
                catch (Exception) { } // stopped
            }) { IsBackground = true }.Start();
        }

        void Talk(TcpClient client)
        {
            try
            {
                using (client)
                using (var s = client.GetStream())
                {
                    var r = new StreamReader(s, Encoding.UTF8);
                    var w = new StreamWriter(s, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
                    w.WriteLine("220 127.0.0.1 SMTP ready");
                    var m = new Mail();
                    string line;
                    while ((line = r.ReadLine()) != null)
                    {
                        // Commands are taken in any order, and every command not named here is
                        // answered 250 OK. A standard SMTP server answers an unknown command with
                        // 500, and a RCPT or DATA that comes before MAIL with 503 for the bad
                        // sequence.
                        string cmd = (line.Length > 4 ? line.Substring(0, 4) : line).ToUpperInvariant();
                        if (cmd == "EHLO") { w.WriteLine("250-127.0.0.1"); w.WriteLine("250-AUTH LOGIN PLAIN"); w.WriteLine("250 8BITMIME"); }
                        else if (cmd == "AUTH")
                        {
                            string[] a = line.Split(' ');
                            if (a.Length > 1 && a[1].ToUpperInvariant() == "LOGIN")
                            {
                                if (a.Length < 3) { w.WriteLine("334 VXNlcm5hbWU6"); r.ReadLine(); }
                                w.WriteLine("334 UGFzc3dvcmQ6"); r.ReadLine();
                            }
                            else if (a.Length < 3) { w.WriteLine("334 "); r.ReadLine(); }
                            w.WriteLine("235 Authenticated");
                        }
                        else if (cmd == "MAIL") { m.From = Address(line); w.WriteLine("250 OK"); }
                        else if (cmd == "RCPT") { m.To.Add(Address(line)); w.WriteLine("250 OK"); }
                        else if (cmd == "DATA")
                        {
                            w.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                            var data = new StringBuilder();
                            while ((line = r.ReadLine()) != null && line != ".")
                                data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                            // A connection that closes before the lone dot still stores the part
                            // of the message that arrived. A standard SMTP server drops a message
                            // whose data never ended.
                            m.Data = data.ToString();
                            Parse(m);
                            lock (Mails) Mails.Add(m);
                            m = new Mail();
                            w.WriteLine("250 OK queued");
                        }
                        else if (cmd == "RSET") { m = new Mail(); w.WriteLine("250 OK"); }
                        else if (cmd == "QUIT") { w.WriteLine("221 Bye"); break; }
                        else w.WriteLine("250 OK");
                    }
                }
            }
            catch (IOException) { } // the sender hung up
        }

        static string Address(string line)
        {
            string a = line.Substring(line.IndexOf(':') + 1).Trim();
            int lt = a.IndexOf('<'), gt = a.IndexOf('>');
            return lt >= 0 && gt > lt ? a.Substring(lt + 1, gt - lt - 1) : a;
        }

        /// <summary>Reads Subject and the body out of the message, undoing the encodings System.Net.Mail uses.</summary>
        static void Parse(Mail m)
        {
            int split = m.Data.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            string head = split < 0 ? m.Data : m.Data.Substring(0, split), body = split < 0 ? "" : m.Data.Substring(split + 4);
            var headers = Regex.Split(Regex.Replace(head, "\r\n[ \t]+", " "), "\r\n")
                .Where(h => h.Contains(':')).GroupBy(h => h.Substring(0, h.IndexOf(':')).Trim().ToLowerInvariant())
                .ToDictionary(g => g.Key, g => g.First().Substring(g.First().IndexOf(':') + 1).Trim());
            string v;
            m.Subject = headers.TryGetValue("subject", out v) ? Words(v) : "";
            Encoding charset = Encoding.UTF8;
            Match cs;
            if (headers.TryGetValue("content-type", out v) && (cs = Regex.Match(v, "charset=\"?([^\";]+)")).Success) charset = Encoding.GetEncoding(cs.Groups[1].Value);
            headers.TryGetValue("content-transfer-encoding", out v);
            v = (v ?? "").ToLowerInvariant();
            if (body.EndsWith("\r\n")) body = body.Substring(0, body.Length - 2);
            if (v == "base64") body = charset.GetString(Convert.FromBase64String(Regex.Replace(body, "\\s", "")));
            else if (v == "quoted-printable") body = Quoted(body.Replace("=\r\n", ""), charset);
            m.Body = body;
        }

        static string Words(string s)
        {
            return Regex.Replace(s, @"=\?([^?]+)\?([BbQq])\?([^?]*)\?=\s*", w =>
            {
                Encoding e = Encoding.GetEncoding(w.Groups[1].Value);
                return char.ToUpperInvariant(w.Groups[2].Value[0]) == 'B'
                    ? e.GetString(Convert.FromBase64String(w.Groups[3].Value))
                    : Quoted(w.Groups[3].Value.Replace('_', ' '), e);
            });
        }

        static string Quoted(string s, Encoding e)
        {
            var bytes = new List<byte>();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '=' && i + 2 < s.Length && Uri.IsHexDigit(s[i + 1]) && Uri.IsHexDigit(s[i + 2])) { bytes.Add(Convert.ToByte(s.Substring(i + 1, 2), 16)); i += 2; }
                else bytes.AddRange(e.GetBytes(s[i].ToString()));
            }
            return e.GetString(bytes.ToArray());
        }

        public void Dispose() { listener.Stop(); }
    }
}
