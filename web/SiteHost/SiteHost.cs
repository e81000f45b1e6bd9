// Stand-in for xsp4 (Debian's mono-xsp4 4.2 stops on Mono 6.8 with a TypeLoadException, mono/mono#18500):
// serves an ASP.NET site folder through System.Web's own hosting (ApplicationHost, HttpRuntime) on an HttpListener.
// Usage: mono web/Site/bin/SiteHost.exe --port 8091 --root web/Site   (listens on 127.0.0.1 only)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Hosting;

namespace SiteHost
{
    public class Program
    {
        public static void Main(string[] args)
        {
            string port = "8080", root = ".";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = args[i + 1];
                else if (args[i] == "--root") root = args[i + 1];
            }
            root = Path.GetFullPath(root);
            var host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", root);
            Console.WriteLine("Listening on http://127.0.0.1:" + port + "/, root " + root);
            host.Run("http://127.0.0.1:" + port + "/");
        }
    }

    public class Host : MarshalByRefObject
    {
        public override object InitializeLifetimeService() { return null; }

        public void Run(string prefix)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try { HttpRuntime.ProcessRequest(new ListenerWorkerRequest(context)); }
                catch (Exception ex) { Console.WriteLine(ex); try { context.Response.StatusCode = 500; context.Response.Close(); } catch { } }
            }
        }
    }

    public class ListenerWorkerRequest : SimpleWorkerRequest
    {
        private readonly HttpListenerContext _context;
        private readonly MemoryStream _body = new MemoryStream();
        private byte[] _entity;

        public ListenerWorkerRequest(HttpListenerContext context)
            : base(context.Request.Url.AbsolutePath.TrimStart('/'), context.Request.Url.Query.TrimStart('?'), TextWriter.Null)
        {
            _context = context;
        }

        public override string GetHttpVerbName() { return _context.Request.HttpMethod; }
        public override string GetHttpVersion() { return "HTTP/" + _context.Request.ProtocolVersion; }
        public override string GetUriPath() { return _context.Request.Url.AbsolutePath; }
        public override string GetFilePath() { return _context.Request.Url.AbsolutePath; }
        public override string GetPathInfo() { return ""; }
        public override string GetRawUrl() { return _context.Request.RawUrl; }
        public override string GetRemoteAddress() { return _context.Request.RemoteEndPoint.Address.ToString(); }
        public override int GetRemotePort() { return _context.Request.RemoteEndPoint.Port; }
        public override string GetLocalAddress() { return _context.Request.LocalEndPoint.Address.ToString(); }
        public override int GetLocalPort() { return _context.Request.LocalEndPoint.Port; }
        public override string GetServerName() { return _context.Request.Url.Host; }

        public override string GetKnownRequestHeader(int index) { return _context.Request.Headers[GetKnownRequestHeaderName(index)]; }
        public override string GetUnknownRequestHeader(string name) { return _context.Request.Headers[name]; }
        public override string[][] GetUnknownRequestHeaders()
        {
            return _context.Request.Headers.AllKeys.Where(k => GetKnownRequestHeaderIndex(k) < 0)
                .Select(k => new[] { k, _context.Request.Headers[k] }).ToArray();
        }

        private byte[] Entity()
        {
            if (_entity == null)
            {
                var ms = new MemoryStream();
                if (_context.Request.HasEntityBody) _context.Request.InputStream.CopyTo(ms);
                _entity = ms.ToArray();
            }
            return _entity;
        }
        public override byte[] GetPreloadedEntityBody() { return Entity(); }
        public override int GetPreloadedEntityBodyLength() { return Entity().Length; }
        public override int GetTotalEntityBodyLength() { return Entity().Length; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            _context.Response.StatusCode = statusCode;
            _context.Response.StatusDescription = statusDescription;
        }
        public override void SendKnownResponseHeader(int index, string value) { SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value); }
        public override void SendUnknownResponseHeader(string name, string value)
        {
            if (String.Equals(name, "Content-Length", StringComparison.OrdinalIgnoreCase) || String.Equals(name, "Transfer-Encoding", StringComparison.OrdinalIgnoreCase)) return;
            if (String.Equals(name, "Content-Type", StringComparison.OrdinalIgnoreCase)) _context.Response.ContentType = value;
            else _context.Response.Headers.Add(name, value);
        }
        public override void SendResponseFromMemory(byte[] data, int length) { _body.Write(data, 0, length); }
        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (var fs = File.OpenRead(filename))
            {
                fs.Seek(offset, SeekOrigin.Begin);
                var buffer = new byte[length < 0 ? fs.Length - offset : length];
                int read = fs.Read(buffer, 0, buffer.Length);
                _body.Write(buffer, 0, read);
            }
        }
        public override void SendResponseFromFile(IntPtr handle, long offset, long length) { throw new NotSupportedException(); }
        public override void FlushResponse(bool finalFlush) { }
        // System.Web ends a request that fails before the application starts with CloseConnection, not EndOfRequest.
        public override void CloseConnection() { EndOfRequest(); }
        public override void EndOfRequest()
        {
            _context.Response.ContentLength64 = _body.Length;
            _body.Position = 0;
            _body.CopyTo(_context.Response.OutputStream);
            _context.Response.Close();
        }
    }
}
