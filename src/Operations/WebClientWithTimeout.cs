/*
 * A WebClient that gives each request it creates a five-minute timeout, in place of the default.
 */
using System;
using System.Net;

namespace Cpos.XmlCore.Operations
{
    public class WebClientWithTimeout : WebClient
    {
        protected override WebRequest GetWebRequest(Uri address)
        {
            var wr = base.GetWebRequest(address);
            // The value is in milliseconds: 5 × 60 × 1000 = 300000, which is five minutes.
            wr.Timeout = 5 * 60 * 1000;
            return wr;
        }
    }
}
