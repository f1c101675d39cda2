// Stand-in for the Unity engine: the player runs in real time, so a web request takes as much game time as it
// takes real time. Every http request the game makes goes through this wrapper, which counts it as background
// work from its body (or its response, when it has none) to its response; while any is, the frame loop does not
// run faster than real time.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace UnityEngine.Headless
{
    sealed class WatchedRequest : WebRequest
    {
        readonly HttpWebRequest r;
        int counted;  // 0 not yet, 1 counted, 2 done

        public static void Register() { WebRequest.RegisterPrefix("http://", new Creator()); }

        class Creator : IWebRequestCreate
        {
            public WebRequest Create(Uri uri) { return new WatchedRequest(uri); }
        }

        WatchedRequest(Uri uri) { r = WebRequest.CreateHttp(uri); }

        public override string Method { get { return r.Method; } set { r.Method = value; } }
        public override Uri RequestUri { get { return r.RequestUri; } }
        public override WebHeaderCollection Headers { get { return r.Headers; } set { r.Headers = value; } }
        public override string ContentType { get { return r.ContentType; } set { r.ContentType = value; } }
        public override long ContentLength { get { return r.ContentLength; } set { r.ContentLength = value; } }
        public override int Timeout { get { return r.Timeout; } set { r.Timeout = value; } }
        public override ICredentials Credentials { get { return r.Credentials; } set { r.Credentials = value; } }
        public override bool UseDefaultCredentials { get { return r.UseDefaultCredentials; } set { r.UseDefaultCredentials = value; } }
        public override bool PreAuthenticate { get { return r.PreAuthenticate; } set { r.PreAuthenticate = value; } }
        public override IWebProxy Proxy { get { return r.Proxy; } set { r.Proxy = value; } }
        public override string ConnectionGroupName { get { return r.ConnectionGroupName; } set { r.ConnectionGroupName = value; } }
        public override WebResponse EndGetResponse(IAsyncResult result) { return r.EndGetResponse(result); }

        void Begin() { if (Interlocked.CompareExchange(ref counted, 1, 0) == 0) Engine.BeginBackground(); }
        void End() { if (Interlocked.CompareExchange(ref counted, 2, 1) == 1) Engine.EndBackground(); }

        public override void Abort() { r.Abort(); End(); }

        public override Stream GetRequestStream()
        {
            Begin();
            try { return r.GetRequestStream(); }
            catch { End(); throw; }
        }

        public override IAsyncResult BeginGetRequestStream(AsyncCallback callback, object state)
        {
            Begin();
            try { return r.BeginGetRequestStream(callback, state); }
            catch { End(); throw; }
        }

        public override Stream EndGetRequestStream(IAsyncResult result)
        {
            try { return r.EndGetRequestStream(result); }
            catch { End(); throw; }
        }

        public override WebResponse GetResponse()
        {
            Begin();
            try { return r.GetResponse(); }
            finally { End(); }
        }

        // Counted until the callback, which reads the response, has returned.
        public override IAsyncResult BeginGetResponse(AsyncCallback callback, object state)
        {
            Begin();
            try
            {
                return r.BeginGetResponse(result =>
                {
                    try { if (callback != null) callback(result); }
                    finally { End(); }
                }, state);
            }
            catch { End(); throw; }
        }
    }
}
