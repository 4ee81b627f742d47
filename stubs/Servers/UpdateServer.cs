// Stand-in for the game's update server (not available here): on 127.0.0.1 it answers the update POST from its settings, serves <version>/files.txt and the files under it from a folder, and keeps the body of every other POST (event reports).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Web;

namespace StandIn
{
    public class UpdateServer : IDisposable
    {
        // The answer to the update POST; url defaults to this server. Result 2 turns into 1 once the posted
        // version has reached version, as a real server says "no update" to a client that is up to date.
        public string ip = "127.0.0.1";
        public long result = 1;
        public long versionType = 1;
        public string url;
        public long version = 1;
        public string banhao;   // sent when not null
        public int drop;        // this many update POSTs get no answer (the connection is cut)
        public int errors;      // this many update POSTs get an error page (status 500)
        // Content of the current version: GET /<version>/x reads folder/x.
        public string folder;
        public readonly List<string> Checks = new List<string>();   // bodies of update POSTs
        public readonly List<string> Posts = new List<string>();    // bodies of other POSTs
        public readonly List<string> Gets = new List<string>();     // paths asked for with GET
        public int Port { get; private set; }

        readonly HttpListener listener = new HttpListener();

        public UpdateServer(string folder = null)
        {
            this.folder = folder;
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            url = "http://127.0.0.1:" + Port;
            listener.Prefixes.Add(url + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }   // closed
                try { Reply(ctx); }
                catch (Exception e) when (e is IOException || e is HttpListenerException || e is ObjectDisposedException) { }   // the client went away
            }
        }

        void Reply(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath;
            byte[] answer = Answer(ctx.Request);
            Console.WriteLine("update server: " + ctx.Request.HttpMethod + " " + path + " -> " + (answer == null ? "404" : answer == Dropped ? "no answer" : path == "/update" ? Encoding.UTF8.GetString(answer) : answer.Length + " bytes"));
            if (answer == Dropped)
            {
                ctx.Response.ContentLength64 = 1;   // cut after the headers: the client sees a network error
                ctx.Response.Abort();
                return;
            }
            ctx.Response.StatusCode = answer == null ? 404 : answer == ErrorPage ? 500 : 200;
            answer = answer ?? Encoding.UTF8.GetBytes("<html><body>404 Not Found</body></html>");
            ctx.Response.OutputStream.Write(answer, 0, answer.Length);
            ctx.Response.Close();
        }

        static readonly byte[] Dropped = new byte[0];
        static readonly byte[] ErrorPage = Encoding.UTF8.GetBytes("<html><body>500 Internal Server Error</body></html>");

        byte[] Answer(HttpListenerRequest request)
        {
            string path = request.Url.AbsolutePath;
            if (request.HttpMethod == "POST")
            {
                string body = new StreamReader(request.InputStream).ReadToEnd();
                bool check = path == "/update";
                lock (this) (check ? Checks : Posts).Add(body);
                if (!check) return Encoding.UTF8.GetBytes("{}");
                if (drop > 0)
                {
                    drop--;
                    return Dropped;
                }
                if (errors > 0)
                {
                    errors--;
                    return ErrorPage;
                }
                long posted;
                long.TryParse(HttpUtility.ParseQueryString(body)["version"], out posted);
                Dictionary<string, object> dic = new Dictionary<string, object> { { "ip", ip }, { "result", result == 2 && posted >= version ? 1 : result }, { "versionType", versionType }, { "url", url }, { "version", version } };
                if (banhao != null) dic["banhao"] = banhao;
                return JsonSerializer.SerializeToUtf8Bytes(dic);
            }
            lock (this) Gets.Add(path);
            string prefix = "/" + version + "/";
            string file = folder == null || !path.StartsWith(prefix) ? null : Path.Combine(folder, Uri.UnescapeDataString(path.Substring(prefix.Length)));
            return file != null && File.Exists(file) ? File.ReadAllBytes(file) : null;
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
