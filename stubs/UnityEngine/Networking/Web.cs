// Stand-in for Unity's web requests (UnityEngine.Networking.UnityWebRequest, DownloadHandler; UnityEngine.WWW, WWWForm): real HTTP through one shared HttpClient, file paths read from disk, hosts mapped to this machine by FARM_HOST_MAP.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        readonly string url;
        readonly WWWForm form;
        WebFetch.Result result;

        // In seconds; 0 waits as long as it takes.
        public int timeout { get; set; }
        public bool isNetworkError { get { return result != null && result.networkError; } }
        // The server answered with an error status (4xx, 5xx).
        public bool isHttpError { get { return result != null && !result.networkError && result.error != null; } }
        public string error { get { return result == null ? null : result.error; } }
        public DownloadHandler downloadHandler { get; private set; }

        UnityWebRequest(string url, WWWForm form)
        {
            this.url = url;
            this.form = form;
            downloadHandler = new DownloadHandler();
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri, null);
        }

        public static UnityWebRequest Post(string uri, WWWForm formData)
        {
            return new UnityWebRequest(uri, formData ?? new WWWForm());
        }

        // Done once the request has finished, failed or timed out.
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            Task<WebFetch.Result> task = WebFetch.Start(url, form, timeout);
            return new UnityWebRequestAsyncOperation(task, r =>
            {
                result = r;
                downloadHandler.data = r.data;
            });
        }

        /// <summary>
        /// Does nothing in this stub, unlike Unity, where Dispose frees the request's resources and
        /// aborts a request still in progress; here a request already sent keeps running on its
        /// worker task.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        readonly Task<WebFetch.Result> task;
        Action<WebFetch.Result> finish;

        internal UnityWebRequestAsyncOperation(Task<WebFetch.Result> task, Action<WebFetch.Result> finish)
        {
            this.task = task;
            this.finish = finish;
        }

        /// <summary>
        /// The finished result reaches error, isNetworkError, isHttpError and downloadHandler.data
        /// only when isDone is read after the task has completed, and only the first such read
        /// copies it. Until then those members stay null or false in this stub, unlike Unity, where
        /// they fill in as soon as the request finishes, whether or not isDone is polled.
        /// </summary>
        public override bool isDone
        {
            get
            {
                if (!task.IsCompleted) return false;
                if (finish != null) { finish(task.Result); finish = null; }
                return true;
            }
        }
    }

    public class DownloadHandler
    {
        public byte[] data { get; internal set; }
        public string text { get { return data == null ? null : Encoding.UTF8.GetString(data); } }
    }

    // Fetches a URL or file on a worker task; the caller polls the task.
    internal static class WebFetch
    {
        static readonly HttpClient client = new HttpClient(new SocketsHttpHandler { UseProxy = false }) { Timeout = Timeout.InfiniteTimeSpan };

        internal class Result
        {
            internal byte[] data = new byte[0];
            internal string error;
            internal bool networkError;
        }

        internal static Task<Result> Start(string url, WWWForm form, int timeoutSeconds)
        {
            return Task.Run(async () =>
            {
                Result r = new Result();
                string path = LocalPath(url);
                try
                {
                    if (path != null)
                    {
                        r.data = File.ReadAllBytes(path);
                        return r;
                    }
                    using (CancellationTokenSource cts = timeoutSeconds > 0 ? new CancellationTokenSource(TimeSpan.FromSeconds(timeoutSeconds)) : new CancellationTokenSource())
                    {
                        HttpRequestMessage request = new HttpRequestMessage(form == null ? HttpMethod.Get : HttpMethod.Post, MapHost(url));
                        if (form != null) request.Content = new FormUrlEncodedContent(form.fields);
                        using (HttpResponseMessage response = await client.SendAsync(request, cts.Token))
                        {
                            r.data = await response.Content.ReadAsByteArrayAsync(cts.Token);
                            if (!response.IsSuccessStatusCode)
                                r.error = "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase;
                        }
                    }
                }
                catch (OperationCanceledException)
                {
                    r.networkError = true;
                    r.error = "Request timeout";
                }
                catch (Exception e) when (e is HttpRequestException || e is IOException || e is UnauthorizedAccessException || e is UriFormatException)
                {
                    r.networkError = true;
                    r.error = e.Message;
                }
                return r;
            });
        }

        // A file path, file:// URL or jar:file://...!/assets/x (x under Application.streamingAssetsPath) gives a path on disk; other URLs null.
        static string LocalPath(string url)
        {
            int assets = url.IndexOf("!/assets/", StringComparison.Ordinal);
            if (url.StartsWith("jar:file://", StringComparison.OrdinalIgnoreCase) && assets >= 0)
                return Path.Combine(Application.streamingAssetsPath, url.Substring(assets + "!/assets/".Length));
            if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                return url.Substring("file://".Length);
            return url.Contains("://") ? null : url;
        }

        // FARM_HOST_MAP holds "host=127.0.0.1:port" entries, comma-separated; a mapped host goes to that address with the same path and query.
        static Uri MapHost(string url)
        {
            Uri uri = new Uri(url);
            string map = Environment.GetEnvironmentVariable("FARM_HOST_MAP") ?? "";
            foreach (string entry in map.Split(','))
            {
                string[] kv = entry.Split('=');
                if (kv.Length == 2 && string.Equals(kv[0].Trim(), uri.Host, StringComparison.OrdinalIgnoreCase))
                    return new Uri("http://" + kv[1].Trim() + uri.PathAndQuery);
            }
            // No request leaves this machine: an unmapped host fails as the network would.
            if (!uri.IsLoopback) throw new HttpRequestException("no address on this machine for " + uri.Host + " (see FARM_HOST_MAP)");
            return uri;
        }
    }
}

namespace UnityEngine
{
    using UnityEngine.Networking;

    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value)
        {
            fields.Add(new KeyValuePair<string, string>(fieldName, value));
        }

        public void AddField(string fieldName, int i)
        {
            AddField(fieldName, i.ToString());
        }
    }

    // A GET of the URL or file; yield it from a coroutine to wait until it is done.
    public class WWW : CustomYieldInstruction
    {
        readonly Task<WebFetch.Result> task;

        public WWW(string url)
        {
            task = WebFetch.Start(url, null, 0);
        }

        public bool isDone { get { return task.IsCompleted; } }
        public override bool keepWaiting { get { return !task.IsCompleted; } }
        // Null on success.
        public string error { get { return task.Result.error; } }
        public byte[] bytes { get { return task.Result.data; } }
    }
}
