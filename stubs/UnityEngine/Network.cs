// Stand-in for the Unity engine: the player runs in real time, so a web request takes as much game time as it
// takes real time. Every http request the game makes goes through this wrapper, which counts the requests in
// flight; while any is, the frame loop does not run faster than real time.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace UnityEngine.Headless
{
    sealed class WatchedRequest : WebRequest
    {
        static int inFlight;
        readonly HttpWebRequest r;

        public static int InFlight { get { return Volatile.Read(ref inFlight); } }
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
        public override void Abort() { r.Abort(); }
        public override Stream GetRequestStream() { return r.GetRequestStream(); }
        public override IAsyncResult BeginGetRequestStream(AsyncCallback callback, object state) { return r.BeginGetRequestStream(callback, state); }
        public override Stream EndGetRequestStream(IAsyncResult result) { return r.EndGetRequestStream(result); }
        public override WebResponse EndGetResponse(IAsyncResult result) { return r.EndGetResponse(result); }

        public override WebResponse GetResponse()
        {
            Interlocked.Increment(ref inFlight);
            try { return r.GetResponse(); }
            finally { Interlocked.Decrement(ref inFlight); }
        }

        public override IAsyncResult BeginGetResponse(AsyncCallback callback, object state)
        {
            Interlocked.Increment(ref inFlight);
            return r.BeginGetResponse(result =>
            {
                Interlocked.Decrement(ref inFlight);
                if (callback != null) callback(result);
            }, state);
        }
    }
}
