/*
 * A WebClient whose instances each keep one cookie container, attached to every HTTP request so
 * cookies from earlier responses go out with later requests.
 */
using System;
using System.Windows.Forms;
using System.Net;

namespace LEDLinkEditor
{
    class CustomWebClient : WebClient
    {
        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest webRequest = base.GetWebRequest(address);

            if (webRequest is HttpWebRequest)
            {
                (webRequest as HttpWebRequest).CookieContainer = cookieContainer;
            }

            return webRequest;
        }

        private CookieContainer cookieContainer = new CookieContainer();
    }
}
