using System;
using System.Net;
using System.Text;
using System.Threading;

namespace OTProgramTool
{
    /// <summary>
    /// Small HTTP server for the local web API. Every request is answered with the string the
    /// responder returns for it, sent as UTF-8.
    /// </summary>
    class WebServer
    {
        #region Attributes

        private readonly HttpListener listener = new HttpListener();
        private readonly Func<HttpListenerRequest, string> responderMethod;

        #endregion

        /// <summary>
        /// Adds the prefixes and starts listening at once, so a prefix that can't be had throws
        /// HttpListenerException here and the caller can try another one.
        /// </summary>
        public WebServer(Func<HttpListenerRequest, string> responder, params string[] prefixes)
        {
            responderMethod = responder;
            foreach (string prefix in prefixes)
            {
                listener.Prefixes.Add(prefix);
            }
            listener.Start();
        }

        /// <summary>
        /// Returns at once. Requests are accepted on a thread-pool thread and each one is answered
        /// on a thread-pool thread of its own, so a responder that waits for the UI thread (or for
        /// a dialog to close) blocks neither the UI nor the other requests.
        /// </summary>
        public void Run()
        {
            ThreadPool.QueueUserWorkItem(o =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        HttpListenerContext context = listener.GetContext();
                        ThreadPool.QueueUserWorkItem(c => Respond((HttpListenerContext)c), context);
                    }
                    catch (Exception ee)
                    {
                        Console.WriteLine(ee);
                    }
                }
            });
        }

        /// <summary>
        /// A responder that throws (e.g. a bad index in select_driver) is answered with status 500
        /// and no body.
        /// </summary>
        private void Respond(HttpListenerContext context)
        {
            try
            {
                byte[] buf;
                try
                {
                    buf = Encoding.UTF8.GetBytes(responderMethod(context.Request));
                }
                catch (Exception ee)
                {
                    Console.WriteLine(ee);
                    buf = new byte[0];
                    context.Response.StatusCode = 500;
                }
                context.Response.ContentType = "text/html; charset=utf-8";
                context.Response.ContentLength64 = buf.Length;
                context.Response.OutputStream.Write(buf, 0, buf.Length);
                context.Response.OutputStream.Close();
            }
            catch (Exception ee)
            {
                // The client has gone; nothing is left to answer.
                Console.WriteLine(ee);
            }
        }
    }
}
