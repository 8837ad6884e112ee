// Stand-in for UnityEngine.WWW and WWWForm: a real HTTP GET/POST through HttpClient, done on another thread.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using EngineHost;

namespace UnityEngine
{
    public class WWWForm
    {
        readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string name, string value) => fields.Add(new KeyValuePair<string, string>(name, value));
        public void AddField(string name, int value) => AddField(name, value.ToString());
        public byte[] data => Encoding.UTF8.GetBytes(new FormUrlEncodedContent(fields).ReadAsStringAsync().Result);
        public Dictionary<string, string> headers => new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } };
    }

    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };
        static readonly HashSet<WWW> open = new HashSet<WWW>();
        readonly CancellationTokenSource cancel = new CancellationTokenSource();
        volatile bool done;
        byte[] body;
        string errorText;

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            Interlocked.Increment(ref Host.PendingIo);
            lock (open)
            {
                open.Add(this);
            }
            Task.Run(() => Send(url, postData, headers));
        }

        async Task Send(string url, byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                HttpRequestMessage req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
                if (postData != null)
                {
                    req.Content = new ByteArrayContent(postData);
                }
                if (headers != null)
                {
                    foreach (KeyValuePair<string, string> h in headers)
                    {
                        if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value) && req.Content != null)
                        {
                            req.Content.Headers.Remove(h.Key);
                            req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                        }
                    }
                }
                using (HttpResponseMessage resp = await client.SendAsync(req, cancel.Token))
                {
                    body = await resp.Content.ReadAsByteArrayAsync();
                    foreach (var h in resp.Headers)
                    {
                        // Only message headers are copied, not content headers such as
                        // Content-Type. No STATUS entry is added either, though Unity's WWW
                        // includes both.
                        responseHeaders[h.Key.ToUpperInvariant()] = string.Join(",", h.Value);
                    }
                    if (!resp.IsSuccessStatusCode)
                    {
                        errorText = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                    }
                }
            }
            catch (Exception ex)
            {
                errorText = ex is OperationCanceledException ? "Aborted" : ex.Message;
            }
            finally
            {
                done = true;
                lock (open)
                {
                    open.Remove(this);
                }
                Interlocked.Decrement(ref Host.PendingIo);
            }
        }

        public string url { get; }
        public bool isDone => done;
        /// <summary>
        /// progress jumps straight from 0 to 1 here, whereas Unity reports partial download
        /// progress.
        /// </summary>
        public float progress => done ? 1f : 0f;
        public override bool keepWaiting => !done;
        public string error => done ? errorText : null;
        public byte[] bytes => done ? body ?? new byte[0] : new byte[0];
        public string text => done && body != null ? Encoding.UTF8.GetString(body) : "";
        public Dictionary<string, string> responseHeaders { get; } = new Dictionary<string, string>();

        public Texture2D texture
        {
            get
            {
                Texture2D t = new Texture2D(4, 4) { name = url };
                t.LoadImage(bytes);
                return t;
            }
        }

        public void Dispose() => cancel.Cancel();

        // Host.Reset: requests still out are given up.
        internal static void CancelAll()
        {
            lock (open)
            {
                foreach (WWW w in open)
                {
                    w.cancel.Cancel();
                }
            }
        }

        public static string EscapeURL(string s) => Uri.EscapeDataString(s);
        public static string UnEscapeURL(string s) => Uri.UnescapeDataString(s);
    }
}
