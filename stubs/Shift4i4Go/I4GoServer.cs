// Stand-in for the Shift4 i4Go service (a billing service that cannot be had here): it answers every form post the way
// i4Go answers a refusal, with i4Go_ResponseCode 86 (FAILURE), and never authorizes anything.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Shift4i4GoStandIn
{
    public class I4GoServer
    {
        private HttpListener _listener;

        public int Port { get; private set; }

        public void Start(int port)
        {
            Port = port;
            _listener = new HttpListener();
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Stop();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                string form;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    form = reader.ReadToEnd();
                string fuseaction = null;
                foreach (var pair in form.Split('&'))
                    if (pair.StartsWith("fuseaction=")) fuseaction = Uri.UnescapeDataString(pair.Substring(11));
                Console.WriteLine("i4Go stand-in: " + context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + (fuseaction ?? form) + " -> declined");
                var body = Encoding.UTF8.GetBytes("{\"i4Go_Response\":\"DECLINED: payment services cannot be reached here\",\"i4Go_ResponseCode\":86,\"i4Go_CountryCode\":null}");
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
    }
}
