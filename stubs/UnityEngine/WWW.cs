// Stand-in for UnityEngine.WWW: real HTTP through HttpClient (done in the next frame the host runs), file reads,
// and bundles mapped onto Resources/ (see Resources.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable, IWaitable
    {
        static readonly HttpClient s_Client = new HttpClient(new HttpClientHandler { UseProxy = false }) { Timeout = TimeSpan.FromSeconds(15) };
        static readonly List<WWW> s_Pending = new List<WWW>();

        readonly string m_Url;
        Task<HttpResponseMessage> m_Task;
        bool m_Done;
        string m_Error;
        byte[] m_Bytes = new byte[0];
        Dictionary<string, string> m_Headers;
        AssetBundle m_Bundle;

        public WWW(string url) : this(url, null, null) { }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            m_Url = url ?? "";
            bool http = m_Url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || m_Url.StartsWith("https://", StringComparison.OrdinalIgnoreCase);
            string ext = Path.GetExtension(m_Url.Split('?')[0]).ToLowerInvariant();
            bool bundleUrl = ext == ".unity3d" || ext == ".assetbundle";
            if (http && !(bundleUrl && (m_Bundle = AssetFiles.BundleFor(m_Url)) != null))
            {
                HttpRequestMessage req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, m_Url);
                if (postData != null) req.Content = new ByteArrayContent(postData);
                if (headers != null)
                {
                    foreach (KeyValuePair<string, string> kv in headers)
                    {
                        if (!req.Headers.TryAddWithoutValidation(kv.Key, kv.Value) && req.Content != null)
                            req.Content.Headers.TryAddWithoutValidation(kv.Key, kv.Value);
                    }
                }
                m_Task = s_Client.SendAsync(req);
                s_Pending.Add(this);
                return;
            }
            ReadLocal();
        }

        void ReadLocal()
        {
            m_Done = true;
            string path = m_Url;
            if (path.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                path = "/" + path.Substring(7).TrimStart('/');
                if (path.Length > 2 && path[2] == ':') path = path.Substring(1);
            }
            if (File.Exists(path))
            {
                m_Bytes = File.ReadAllBytes(path);
                return;
            }
            if (m_Bundle == null) m_Bundle = AssetFiles.BundleFor(m_Url);
            if (m_Bundle == null) m_Error = "Couldn't open file " + path;
        }

        // Finishes every request started so far (called by the host at the start of a frame).
        internal static void CompletePending()
        {
            if (s_Pending.Count == 0) return;
            WWW[] list = s_Pending.ToArray();
            s_Pending.Clear();
            foreach (WWW w in list) w.Complete();
        }

        /// <summary>
        /// Blocks on the HTTP task until the response arrives, so a request finishes in one step at
        /// the host's next frame, unlike Unity's WWW, which finishes in the background.
        /// </summary>
        void Complete()
        {
            try
            {
                HttpResponseMessage resp = m_Task.GetAwaiter().GetResult();
                m_Bytes = resp.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                m_Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Headers) m_Headers[h.Key] = string.Join(",", h.Value);
                foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Content.Headers) m_Headers[h.Key] = string.Join(",", h.Value);
                if (!resp.IsSuccessStatusCode) m_Error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
            }
            catch (Exception e)
            {
                Exception inner = e is AggregateException && e.InnerException != null ? e.InnerException : e;
                m_Error = inner.Message;
            }
            m_Done = true;
        }

        bool IWaitable.IsReady { get { return m_Done; } }

        public bool isDone { get { return m_Done; } }
        /// <summary>
        /// Jumps from 0 to 1 with no steps between, unlike Unity, which reports progress during the
        /// download.
        /// </summary>
        public float progress { get { return m_Done ? 1f : 0f; } }
        public string error { get { return m_Error; } }
        public byte[] bytes { get { return m_Done ? m_Bytes : new byte[0]; } }
        public string text
        {
            get
            {
                byte[] b = bytes;
                int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, skip, b.Length - skip);
            }
        }
        public Dictionary<string, string> responseHeaders { get { return m_Headers; } }
        public AssetBundle assetBundle
        {
            get
            {
                if (!m_Done) return null;
                if (m_Bundle == null && m_Error == null) m_Bundle = AssetFiles.BundleFor(m_Url);
                return m_Bundle;
            }
        }

        /// <summary>
        /// Does nothing here, whereas Unity's Dispose aborts an unfinished download.
        /// </summary>
        public void Dispose() { }

        /// <summary>
        /// Ignores the version and caches nothing, unlike Unity, which keeps versioned bundles in
        /// its cache.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }
    }
}
