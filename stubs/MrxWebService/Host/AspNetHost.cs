// Stand-in for the online MrxWebService: runs requests through ASP.NET (System.Web) in the web
// root's application domain, in place of xsp4. Not product code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace MrxWebServiceStandIn
{
    /// <summary>A whole HTTP answer, carried back from the ASP.NET domain.</summary>
    [Serializable]
    public sealed class AspNetResponse
    {
        /// <summary>HTTP status code.</summary>
        public int StatusCode { get; set; } = 200;

        /// <summary>HTTP status text.</summary>
        public string StatusDescription { get; set; }

        /// <summary>Header names and values, alternating.</summary>
        public string[] Headers { get; set; }

        /// <summary>The body.</summary>
        public byte[] Body { get; set; }
    }

    /// <summary>Lives in the ASP.NET application domain of the web root and runs requests there.</summary>
    public sealed class AspNetHost : MarshalByRefObject
    {
        /// <summary>Keeps this object alive for the life of the domain.</summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>Opens the store (seeding a new data file).</summary>
        public void Open()
        {
            Database.Open();
        }

        /// <summary>Runs one request and waits for its whole answer.</summary>
        public AspNetResponse Process(string verb, string path, string query, string[] headers, byte[] body, int port)
        {
            var workerRequest = new WorkerRequest(verb, path, query, headers, body, port);
            HttpRuntime.ProcessRequest(workerRequest);
            // ProcessRequest can return before the page has finished, so the answer is read only
            // once EndOfRequest has set Finished.
            workerRequest.Finished.WaitOne();
            return workerRequest.Answer();
        }

        /// <summary>The request as ASP.NET sees it; buffers the answer.</summary>
        private sealed class WorkerRequest : HttpWorkerRequest
        {
            private readonly string verb;

            private readonly string path;

            private readonly string query;

            private readonly string[] headers;

            private readonly byte[] body;

            private readonly int port;

            private readonly AspNetResponse response = new AspNetResponse();

            private readonly List<string> responseHeaders = new List<string>();

            private readonly MemoryStream responseBody = new MemoryStream();

            internal WorkerRequest(string verb, string path, string query, string[] headers, byte[] body, int port)
            {
                this.verb = verb;
                this.path = path;
                this.query = query;
                this.headers = headers;
                this.body = body;
                this.port = port;
            }

            internal ManualResetEvent Finished { get; } = new ManualResetEvent(false);

            internal AspNetResponse Answer()
            {
                response.Headers = responseHeaders.ToArray();
                response.Body = responseBody.ToArray();
                return response;
            }

            public override string GetUriPath() => path;

            public override string GetQueryString() => query;

            public override string GetRawUrl() => string.IsNullOrEmpty(query) ? path : path + "?" + query;

            public override string GetHttpVerbName() => verb;

            /// <summary>
            /// The version, the client address and port, and the server name are fixed values here,
            /// whatever the caller actually sent.
            /// </summary>
            public override string GetHttpVersion() => "HTTP/1.1";

            public override string GetRemoteAddress() => "127.0.0.1";

            public override int GetRemotePort() => 0;

            public override string GetLocalAddress() => "127.0.0.1";

            public override int GetLocalPort() => port;

            public override string GetServerName() => "127.0.0.1";

            public override string GetFilePath() => path;

            public override string GetAppPath() => HttpRuntime.AppDomainAppVirtualPath;

            public override string GetAppPathTranslated() => HttpRuntime.AppDomainAppPath;

            public override string GetFilePathTranslated() => MapPath(path);

            public override string MapPath(string virtualPath) => Path.Combine(HttpRuntime.AppDomainAppPath, virtualPath.TrimStart('/'));

            public override string GetKnownRequestHeader(int index) => Header(GetKnownRequestHeaderName(index));

            public override string GetUnknownRequestHeader(string name) => Header(name);

            public override string[][] GetUnknownRequestHeaders()
            {
                var unknown = new List<string[]>();
                for (var i = 0; i + 1 < headers.Length; i += 2)
                {
                    if (GetKnownRequestHeaderIndex(headers[i]) < 0)
                    {
                        unknown.Add(new[] { headers[i], headers[i + 1] });
                    }
                }

                return unknown.ToArray();
            }

            public override byte[] GetPreloadedEntityBody() => body;

            public override bool IsEntireEntityBodyIsPreloaded() => true;

            public override void SendStatus(int statusCode, string statusDescription)
            {
                response.StatusCode = statusCode;
                response.StatusDescription = statusDescription;
            }

            public override void SendKnownResponseHeader(int index, string value) => SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);

            public override void SendUnknownResponseHeader(string name, string value)
            {
                responseHeaders.Add(name);
                responseHeaders.Add(value);
            }

            public override void SendResponseFromMemory(byte[] data, int length) => responseBody.Write(data, 0, length);

            public override void SendResponseFromFile(string filename, long offset, long length)
            {
                using (var file = File.OpenRead(filename))
                {
                    file.Seek(offset, SeekOrigin.Begin);
                    var buffer = new byte[length];
                    var read = file.Read(buffer, 0, buffer.Length);
                    responseBody.Write(buffer, 0, read);
                }
            }

            public override void SendResponseFromFile(IntPtr handle, long offset, long length)
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// Nothing leaves on a flush: the whole answer is buffered and reaches the caller only
            /// after the request ends, so a page gives no partial output.
            /// </summary>
            public override void FlushResponse(bool finalFlush)
            {
            }

            public override void EndOfRequest() => Finished.Set();

            public override void CloseConnection()
            {
            }

            private string Header(string name)
            {
                for (var i = 0; i + 1 < headers.Length; i += 2)
                {
                    if (string.Equals(headers[i], name, StringComparison.OrdinalIgnoreCase))
                    {
                        return headers[i + 1];
                    }
                }

                return null;
            }
        }
    }
}
