/*
 * Serves HTTP on a free loopback port. A background thread accepts requests and hands each one to
 * a pool thread. There the request is recorded, answered by the caller's function and written
 * back. Disposing closes the listener, and that ends the accept loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace nongyecaiji.Tests
{
    /// <summary>
    /// A web site on 127.0.0.1 for the tests: each request is answered by the given function from
    /// its path and query and its body (null: 404), and is recorded.
    /// </summary>
    class LocalSite : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Takes the path with its query and the request body, and gives back the response bytes,
        /// or null for a 404.
        /// </summary>
        private readonly Func<string, string, byte[]> answer;
        public readonly string Root;
        /// <summary>
        /// Each entry is the method, the path and, when there is one, the body, such as "GET
        /// /list?page=1". It is locked because answers run on several threads.
        /// </summary>
        public readonly List<string> Requests = new List<string>();

        public LocalSite(Func<string, string, byte[]> answer)
        {
            // Binding port 0 lets the system choose a free port; the probe is stopped so
            // HttpListener can take that port over.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // HttpListener prefixes must end with a slash, and Root also serves as the base that
            // tests append paths to.
            Root = "http://127.0.0.1:" + port + "/";
            this.answer = answer;
            listener.Prefixes.Add(Root);
            listener.Start();
            Thread thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    // GetContext throws once Dispose has closed the listener, and returning then
                    // ends this thread.
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                // Each request is answered on its own pool thread so one blocking answer does not
                // hold up the others; context is declared inside the loop, so each delegate gets
                // its own request.
                ThreadPool.QueueUserWorkItem(delegate { Answer(context); });
            }
        }

        private void Answer(HttpListenerContext context)
        {
            // For a GET with no body this reads an empty string, so the recorded entry has no
            // trailing body.
            string body = new StreamReader(context.Request.InputStream, Encoding.ASCII).ReadToEnd();
            string path = context.Request.Url.PathAndQuery;
            lock (Requests)
            {
                Requests.Add(context.Request.HttpMethod + " " + path + (body == "" ? "" : " " + body));
            }
            byte[] data = answer(path, body);
            try
            {
                // Writing can fail if the client has gone or the listener was closed meanwhile;
                // such errors are ignored so the pool thread ends quietly.
                context.Response.StatusCode = data == null ? 404 : 200;
                data = data ?? new byte[0];
                context.Response.ContentLength64 = data.Length;
                context.Response.OutputStream.Write(data, 0, data.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
            }
        }

        public static byte[] Gbk(string text)
        {
            // Code page 936 is the GBK encoding the tests use for page bodies.
            return Encoding.GetEncoding(936).GetBytes(text);
        }

        /// <summary>
        /// Waits up to ten seconds for the condition.
        /// </summary>
        public static bool WaitFor(Func<bool> condition)
        {
            // 200 tries at 50 ms each give ten seconds; the condition is checked once more after
            // the loop, so it also counts if it turns true on the last wait.
            for (int i = 0; i < 200 && !condition(); i++)
            {
                Thread.Sleep(50);
            }
            return condition();
        }

        public void Dispose()
        {
            // Closing the listener makes the blocked GetContext call throw, which stops Serve.
            listener.Close();
        }
    }
}
