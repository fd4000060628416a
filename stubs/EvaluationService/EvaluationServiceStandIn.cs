// Stand-in for the vendor's evaluation web service, which can't be had. It listens on this
// machine at the address the add-in's setting names and, like every stand-in for a licence
// server, refuses every call with a SOAP fault. It keeps each request it was sent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace EvaluationService
{
    public class EvaluationServiceStandIn : IDisposable
    {
        const string Fault =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
            "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault>" +
            "<faultcode>soap:Server</faultcode><faultstring>Evaluation registration refused.</faultstring><detail />" +
            "</soap:Fault></soap:Body></soap:Envelope>";

        readonly HttpListener listener = new HttpListener();
        readonly List<string> requests = new List<string>();

        /// <summary>Listens on the host and port of url, which must be on this machine.</summary>
        public EvaluationServiceStandIn(string url)
        {
            listener.Prefixes.Add(new Uri(url).GetLeftPart(UriPartial.Authority) + "/");
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        /// <summary>Each request as its SOAPAction header, a line break and its body.</summary>
        public List<string> Requests
        {
            get { lock (requests) return new List<string>(requests); }
        }

        void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception e) when (e is ObjectDisposedException || e is HttpListenerException)
            {
                return;
            }

            using (StreamReader reader = new StreamReader(context.Request.InputStream))
            {
                string request = context.Request.Headers["SOAPAction"] + "\n" + reader.ReadToEnd();
                lock (requests) requests.Add(request);
            }

            byte[] fault = Encoding.UTF8.GetBytes(Fault);
            context.Response.StatusCode = 500;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(fault, 0, fault.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
