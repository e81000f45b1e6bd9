/*
 * A WebClient subclass that applies a fixed timeout to each request it builds. It routes requests
 * through the system default proxy, using the process's default credentials for that proxy. When
 * Credentials is set, it sends a Basic Authorization header up front instead of waiting for a
 * server challenge.
 */
using System;
using System.Net;
using System.Text;

namespace OBMERA.Core.NORSAVAN.WebDAVClient
{
    public class AB_WebClient : WebClient
    {
        int _timeoutMS;

        public AB_WebClient(int timeoutMS)
        {
            _timeoutMS = timeoutMS;
            var defaultProxy = HttpWebRequest.DefaultWebProxy;
            defaultProxy.Credentials = CredentialCache.DefaultCredentials;
            Proxy = defaultProxy;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            var req = base.GetWebRequest(address);
            // Timeout is in milliseconds, taken from the constructor; PUT scales it with the
            // file's size.
            req.Timeout = _timeoutMS;
            (req as HttpWebRequest).UnsafeAuthenticatedConnectionSharing = true;
            if (this.Credentials != null)
            {
                String settingUPAMaccess = (Credentials as NetworkCredential).UserName + ":" + (Credentials as NetworkCredential).Password;
                settingUPAMaccess = Convert.ToBase64String(Encoding.UTF8.GetBytes(settingUPAMaccess));
                req.AuthenticationLevel = System.Net.Security.AuthenticationLevel.MutualAuthRequested;
                req.Headers["Authorization"] = "Basic " + settingUPAMaccess;
            }
            return req;
        }
    }
}
