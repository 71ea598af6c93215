// Stand-in for the online MrxWebService: the HTTP side. Serves MrxWebService.asmx through
// ASP.NET and the data directory's files/ folder (LiveMrxWebServiceDirectoryUrl) on 127.0.0.1 only.
// Not product code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Hosting;

namespace MrxWebServiceStandIn
{
    /// <summary>Entry point: MrxWebService.StandIn.Host.exe &lt;port&gt; &lt;data-dir&gt;.</summary>
    internal static class Program
    {
        private static AspNetHost host;

        private static string rootDirectory;

        private static string filesDirectory;

        private static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("usage: MrxWebService.StandIn.Host.exe <port> <data-dir>");
                return 2;
            }

            var dataDirectory = Path.GetFullPath(args[1]);
            Environment.SetEnvironmentVariable(Database.DataDirectoryVariable, dataDirectory);
            filesDirectory = Path.Combine(dataDirectory, "files");

            // The web root holds MrxWebService.asmx; this program runs from its bin/.
            rootDirectory = Path.GetDirectoryName(Path.GetDirectoryName(typeof(Program).Assembly.Location));
            host = CreateHost();

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("MrxWebService stand-in: http://127.0.0.1:{0}/MrxWebService.asmx, files at http://127.0.0.1:{0}/files, data in {1}", port, dataDirectory);

            while (true)
            {
                var context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        private static AspNetHost CreateHost()
        {
            var created = (AspNetHost)ApplicationHost.CreateApplicationHost(typeof(AspNetHost), "/", rootDirectory);
            created.Open();
            return created;
        }

        private static void Serve(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            try
            {
                var path = request.Url.AbsolutePath;
                if (path.StartsWith("/files/", StringComparison.Ordinal))
                {
                    ServeFile(Uri.UnescapeDataString(path.Substring("/files/".Length)), response);
                    return;
                }

                byte[] body;
                using (var memoryStream = new MemoryStream())
                {
                    request.InputStream.CopyTo(memoryStream);
                    body = memoryStream.ToArray();
                }

                var headers = new List<string>();
                foreach (var name in request.Headers.AllKeys)
                {
                    headers.Add(name);
                    headers.Add(request.Headers[name]);
                }

                var query = request.Url.Query.TrimStart('?');
                AspNetResponse answer;
                try
                {
                    answer = host.Process(request.HttpMethod, path, query, headers.ToArray(), body, request.Url.Port);
                }
                catch (AppDomainUnloadedException)
                {
                    // ASP.NET unloads its domain when the web root changes; start a new one.
                    host = CreateHost();
                    answer = host.Process(request.HttpMethod, path, query, headers.ToArray(), body, request.Url.Port);
                }

                response.StatusCode = answer.StatusCode;
                response.StatusDescription = answer.StatusDescription ?? string.Empty;
                for (var i = 0; i + 1 < answer.Headers.Length; i += 2)
                {
                    var name = answer.Headers[i];
                    if (name == "Content-Type")
                    {
                        response.ContentType = answer.Headers[i + 1];
                    }
                    else if (name != "Content-Length" && name != "Transfer-Encoding" && name != "Connection" && name != "Keep-Alive")
                    {
                        response.Headers[name] = answer.Headers[i + 1];
                    }
                }

                response.ContentLength64 = answer.Body.Length;
                response.OutputStream.Write(answer.Body, 0, answer.Body.Length);
            }
            catch (Exception exception)
            {
                Console.Error.WriteLine(exception);
                response.StatusCode = 500;
            }
            finally
            {
                response.Close();
            }
        }

        private static void ServeFile(string relativePath, HttpListenerResponse response)
        {
            var filePath = Path.GetFullPath(Path.Combine(filesDirectory, relativePath));
            if (!filePath.StartsWith(filesDirectory + Path.DirectorySeparatorChar, StringComparison.Ordinal) || !File.Exists(filePath))
            {
                // An error page as a web server sends it: the updater shows it in its HtmlErrorMessageDialog.
                var page = Encoding.UTF8.GetBytes(
                    "<!DOCTYPE html>\r\n<html><head><title>404 - File or directory not found.</title></head>\r\n" +
                    "<body><h1>Server Error</h1>\r\n<h2>404 - File or directory not found.</h2>\r\n" +
                    "<h3>The resource you are looking for might have been removed, had its name changed, or is temporarily unavailable.</h3>\r\n" +
                    "<p>/files/" + WebUtility.HtmlEncode(relativePath) + "</p></body></html>\r\n");
                response.StatusCode = 404;
                response.ContentType = "text/html; charset=utf-8";
                response.ContentLength64 = page.Length;
                response.OutputStream.Write(page, 0, page.Length);
                return;
            }

            var content = File.ReadAllBytes(filePath);
            // Every file goes out as application/octet-stream, whatever its type.
            response.ContentType = "application/octet-stream";
            response.ContentLength64 = content.Length;
            response.OutputStream.Write(content, 0, content.Length);
        }
    }
}
