using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using OBMERA.Core.NORSAVAN.StorageServerClient;
using Xunit;

namespace Services.Tests
{
    public class StorageTests
    {
        // The few WebDAV answers the client needs, kept in memory: PROPFIND, MKCOL, PUT, GET.
        private static HttpListener StartDav(out string url, Dictionary<string, byte[]> files)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            var folders = new HashSet<string> { "/dav" };
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext c;
                    try { c = listener.GetContext(); } catch { return; }
                    string path = c.Request.Url.AbsolutePath.TrimEnd('/');
                    string parent = path.Substring(0, path.LastIndexOf('/'));
                    var body = new MemoryStream();
                    c.Request.InputStream.CopyTo(body);
                    switch (c.Request.HttpMethod)
                    {
                        case "PROPFIND": c.Response.StatusCode = folders.Contains(path) || files.ContainsKey(path) ? 207 : 404; break;
                        case "MKCOL": c.Response.StatusCode = folders.Contains(path) ? 405 : !folders.Contains(parent) ? 409 : 201; folders.Add(path); break;
                        case "PUT": c.Response.StatusCode = folders.Contains(parent) ? 201 : 409; if (c.Response.StatusCode == 201) files[path] = body.ToArray(); break;
                        default: c.Response.StatusCode = files.ContainsKey(path) ? 200 : 404; if (files.ContainsKey(path)) c.Response.OutputStream.Write(files[path], 0, files[path].Length); break;
                    }
                    c.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        [Fact]
        public void FileIsStoredOverWebDAVAndReadBack()
        {
            var files = new Dictionary<string, byte[]>();
            var listener = StartDav(out string url, files);
            var local = Path.GetTempFileName();
            File.WriteAllText(local, "attachment body");
            try
            {
                var server = AB_StorageServer.ForFileUnderURL("note.txt", url + "dav", null, null, "/module:12/Customer/42/");
                AB_UploadFileCompletedEventArgs done = null;
                server.ae_UploadFileCompleted += (s, e) => done = e;

                server.UploadFile("file://" + local, null, null, true);

                Assert.Equal(HttpStatusCode.Created, done.ap_Status);
                Assert.StartsWith(url + "dav/", done.ap_LocationURL);
                Assert.Equal("attachment body", new WebClient().DownloadString(done.ap_LocationURL));
                Assert.Contains(files.Keys, k => k.EndsWith("/.linkSourceURL"));
                Assert.True(new OBMERA.Core.NORSAVAN.WebDAVClient.AB_WebDAVClient(url, null, null).am_DoesFolderExist("dav"));
            }
            finally
            {
                listener.Stop();
                File.Delete(local);
            }
        }

        [Fact]
        public void BlockingUploadOfAMissingLocalFileReportsTheFailureAndReturns()
        {
            var listener = StartDav(out string url, new Dictionary<string, byte[]>());
            try
            {
                var server = AB_StorageServer.ForFileUnderURL("missing.txt", url + "dav", null, null, "/module:12/Customer/42/");
                AB_UploadFileCompletedEventArgs done = null;
                server.ae_UploadFileCompleted += (s, e) => done = e;

                var upload = Task.Run(() => server.UploadFile("file://" + Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), null, null, true));

                Assert.True(upload.Wait(10000));
                Assert.Equal(HttpStatusCode.InternalServerError, done.ap_Status);
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void StorageURLChoosesTheServerByScheme()
        {
            Assert.IsType<AB_WebDAVStorageServer>(AB_StorageServer.ForURL("http://127.0.0.1:8090/storage/44/51c1/4451c177ac1673097c50962288ec1c4c/a.txt", null, null));
            Assert.IsType<AB_InPlaceStorageServer>(AB_StorageServer.ForFileUnderURL("a.txt", "file:///", null, null));
        }
    }
}
