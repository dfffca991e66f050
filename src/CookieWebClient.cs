/*
 * Builds the requests of a WebClient and, while setCookie is true, gives each HTTP request the
 * cookie container held in logic.logincookie.
 */
using System;
using System.Net;

namespace fentator
{
    /// <summary>
    /// WebClient whose requests carry logic.logincookie when setCookie is true.
    /// </summary>
    public class CookieWebClient : WebClient
    {
        public bool setCookie { get; set; }

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            // setCookie is read as each request is created, and requests that are not
            // HttpWebRequest, such as FTP ones, get no cookies.
            if (setCookie && request is HttpWebRequest)
            {
                ((HttpWebRequest)request).CookieContainer = logic.logincookie;
            }
            return request;
        }
    }
}
