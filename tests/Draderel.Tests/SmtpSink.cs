// STAND-IN (tests only): the mail server. A small SMTP server on this machine that takes every mail and keeps it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Draderel.Tests
{
    /// <summary>A local SMTP server for the tests: keeps each mail's recipients, subject and text (quoted-printable decoded).</summary>
    public sealed class SmtpSink : IDisposable
    {
        /// <summary>
        /// Bound to the loopback address only, so the server is reachable from this machine alone;
        /// Dispose stops it, and that stop is what ends the Serve thread.
        /// </summary>
        private readonly TcpListener listener;
        /// <summary>
        /// Shared between the Serve thread, which adds to it, and callers of Take; every access
        /// locks on the list itself.
        /// </summary>
        private readonly List<SinkMail> mails = new List<SinkMail>();

        public SmtpSink(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            // A background thread does not keep the test process alive, and it serves one
            // connection at a time, so mails arrive in the order their connections were made.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>Refuses every recipient, like a server that takes no mail.</summary>
        public bool Refuse { get; set; }

        /// <summary>The mails received since the last call.</summary>
        public List<SinkMail> Take()
        {
            // The copy and the clear happen under one lock, so a mail that arrives in between
            // cannot be lost, and each mail is handed out by exactly one call.
            lock (mails)
            {
                var taken = mails.ToList();
                mails.Clear();
                return taken;
            }
        }

        /// <summary>
        /// Stopping the listener makes the blocked AcceptTcpClient throw, and Serve returns on a
        /// SocketException or ObjectDisposedException.
        /// </summary>
        public void Dispose() => listener.Stop();

        private void Serve()
        {
            while (true)
            {
                // An IOException from a client that drops mid-conversation ends only that
                // connection; the loop then waits for the next one.
                try
                {
                    using (var client = listener.AcceptTcpClient())
                    using (var reader = new StreamReader(client.GetStream()))
                    using (var writer = new StreamWriter(client.GetStream()) { NewLine = "\r\n", AutoFlush = true })
                    {
                        Converse(reader, writer);
                    }
                }
                catch (IOException)
                {
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Plays the server side of one SMTP session: it greets, collects recipients until DATA,
        /// stores the mail, and answers 250 to every other command.
        /// </summary>
        private void Converse(TextReader reader, TextWriter writer)
        {
            writer.WriteLine("220 sink");
            var to = new List<string>();
            string line;
            while ((line = reader.ReadLine()) != null && !line.StartsWith("QUIT"))
            {
                // Refuse is read on each RCPT line, so setting it mid-session affects later
                // recipients; a refused recipient is not added to the list.
                if (line.StartsWith("RCPT TO:") && Refuse)
                {
                    writer.WriteLine("550 no mail here");
                    continue;
                }
                if (line.StartsWith("RCPT TO:"))
                {
                    // Substring(8) drops "RCPT TO:", and the trim removes spaces and angle
                    // brackets, so "RCPT TO: <x>" gives "x".
                    to.Add(line.Substring(8).Trim(' ', '<', '>'));
                }
                if (line == "DATA")
                {
                    writer.WriteLine("354 go on");
                    var text = new StringBuilder();
                    while ((line = reader.ReadLine()) != ".")
                    {
                        // Lines are joined with a plain \n rather than CRLF; Decode's soft-break
                        // removal and SinkMail's Split('\n') both depend on that.
                        text.Append(line).Append('\n');
                    }
                    lock (mails)
                    {
                        mails.Add(new SinkMail(to, Decode(text.ToString())));
                    }
                    // A new list is started because SinkMail keeps the reference it was given.
                    to = new List<string>();
                }
                writer.WriteLine("250 OK");
            }
            writer.WriteLine("221 bye");
        }

        /// <summary>
        /// Removes the utf-8 Q markers and soft line breaks, then turns each run of =XX escapes
        /// into bytes decoded as UTF-8 together, so a two-byte character such as "=C3=B6" becomes
        /// "ö"; only uppercase hex is matched.
        /// </summary>
        private static string Decode(string text) =>
            Regex.Replace(text.Replace("=?utf-8?Q?", "").Replace("?=", "").Replace("=\n", ""), "(=[0-9A-F]{2})+",
                m => Encoding.UTF8.GetString(m.Value.Split(new[] { '=' }, StringSplitOptions.RemoveEmptyEntries).Select(h => Convert.ToByte(h, 16)).ToArray()));
    }

    public class SinkMail
    {
        public SinkMail(List<string> to, string text)
        {
            To = to;
            Text = text;
            // The subject comes from the first line starting "Subject: ", and 9 is that prefix's
            // length; First throws if no such line exists.
            Subject = text.Split('\n').First(l => l.StartsWith("Subject: ")).Substring(9);
        }

        public List<string> To { get; }

        public string Subject { get; }

        public string Text { get; }
    }
}
