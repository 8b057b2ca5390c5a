using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace WhatsupAPISDK.Tests
{
    /// <summary>
    /// A loopback listener that answers one request with the status and JSON body it is given,
    /// and records the method, the path and the body of that request.
    /// </summary>
    sealed class Gateway : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        public string BaseURL { get; } = $"http://127.0.0.1:{FreePort()}/";
        public string Method { get; private set; }
        public string Path { get; private set; }
        public string Body { get; private set; }

        public Gateway(int status, string reply)
        {
            listener.Prefixes.Add(BaseURL);
            listener.Start();
            Task.Run(async () =>
            {
                var context = await listener.GetContextAsync();
                Method = context.Request.HttpMethod;
                Path = context.Request.Url.AbsolutePath;
                using (var reader = new StreamReader(context.Request.InputStream))
                    Body = await reader.ReadToEndAsync();
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                var bytes = Encoding.UTF8.GetBytes(reply);
                await context.Response.OutputStream.WriteAsync(bytes);
                context.Response.Close();
            });
        }

        /// <summary>A port that nothing listens on at the moment of the call.</summary>
        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose() => listener.Close();
    }
}
