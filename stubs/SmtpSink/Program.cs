// Stand-in for the mail server of EmailWorker: an SMTP sink on 127.0.0.1 that accepts every
// message and keeps it as a .eml file. No relaying, no authentication. Not product code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpSink
{
    /// <summary>Entry point: SmtpSink.exe &lt;port&gt; &lt;mail-dir&gt;.</summary>
    internal static class Program
    {
        private static int messageCount;

        private static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("usage: SmtpSink.exe <port> <mail-dir>");
                return 2;
            }

            var mailDirectory = Path.GetFullPath(args[1]);
            Directory.CreateDirectory(mailDirectory);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SMTP sink: 127.0.0.1:{0}, messages in {1}", port, mailDirectory);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => Converse(client, mailDirectory)) { IsBackground = true }.Start();
            }
        }

        /// <summary>One SMTP session: HELO/EHLO, MAIL FROM, RCPT TO, DATA, RSET, NOOP, QUIT.</summary>
        private static void Converse(TcpClient client, string mailDirectory)
        {
            using (client)
            using (var stream = client.GetStream())
            using (var reader = new StreamReader(stream, new UTF8Encoding(false)))
            using (var writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true })
            {
                string from = null;
                var recipients = new List<string>();
                writer.WriteLine("220 localhost SMTP sink ready");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var command = line.Length < 4 ? line.ToUpperInvariant() : line.Substring(0, 4).ToUpperInvariant();
                    switch (command)
                    {
                        case "EHLO":
                        case "HELO":
                            // A one-line EHLO reply advertises no extensions, so clients fall back
                            // to plain SMTP without STARTTLS or AUTH.
                            writer.WriteLine("250 localhost");
                            break;
                        case "MAIL":
                            from = Address(line);
                            recipients.Clear();
                            writer.WriteLine("250 OK");
                            break;
                        case "RCPT":
                            // Commands are not checked for order: RCPT without MAIL and DATA
                            // without RCPT are accepted, where a standard server answers 503.
                            recipients.Add(Address(line));
                            writer.WriteLine("250 OK");
                            break;
                        case "DATA":
                            writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                            var file = Keep(reader, mailDirectory, from, recipients);
                            writer.WriteLine("250 OK kept as " + Path.GetFileName(file));
                            break;
                        case "RSET":
                            from = null;
                            recipients.Clear();
                            writer.WriteLine("250 OK");
                            break;
                        case "NOOP":
                            writer.WriteLine("250 OK");
                            break;
                        case "QUIT":
                            writer.WriteLine("221 Bye");
                            return;
                        default:
                            writer.WriteLine("502 Command not implemented");
                            break;
                    }
                }
            }
        }

        /// <summary>Reads the message up to the lone dot and writes it, after the envelope, to a new file.</summary>
        private static string Keep(TextReader reader, string mailDirectory, string from, List<string> recipients)
        {
            var message = new StringBuilder();
            message.Append("X-Envelope-From: ").Append(from).Append("\r\n");
            message.Append("X-Envelope-To: ").Append(string.Join(", ", recipients)).Append("\r\n");
            string line;
            while ((line = reader.ReadLine()) != null && line != ".")
            {
                message.Append(line.StartsWith("..", StringComparison.Ordinal) ? line.Substring(1) : line).Append("\r\n");
            }

            var name = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Interlocked.Increment(ref messageCount) + ".eml";
            var path = Path.Combine(mailDirectory, name);
            File.WriteAllText(path + ".tmp", message.ToString());
            File.Move(path + ".tmp", path);
            return path;
        }

        /// <summary>The address of "MAIL FROM:&lt;a&gt;" or "RCPT TO:&lt;a&gt;".</summary>
        private static string Address(string line)
        {
            var colon = line.IndexOf(':');
            return colon < 0 ? string.Empty : line.Substring(colon + 1).Trim().Trim('<', '>');
        }
    }
}
