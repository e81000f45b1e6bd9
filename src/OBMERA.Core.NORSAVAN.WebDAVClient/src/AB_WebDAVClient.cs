/*
 * Wraps a WebDAV server at a fixed base URL and sends PROPFIND, MKCOL, DELETE, PUT, COPY and MOVE
 * requests for paths under it. _MakeRequest gives each request either a preemptive Basic header
 * from the constructor's user name and password or the default Windows credentials. Each
 * synchronous method logs HTTP outcomes at Debug level and turns error statuses carried by a
 * WebException into return values. It logs and rethrows only failures that have no HTTP response.
 * MKCOL walks a path one level at a time, asking am_DoesFolderExist before creating each level.
 * Uploads go through AB_WebClient, either asynchronously with relayed events or synchronously for
 * strings.
 */
using OBMERA.Core.NORSAVAN.Base;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Text;

//http://otn.oracle.com/document/webdav/help/webdav/methods_operations.htm
//WebDAV methods might be CaSe SeNsItIvE!!! so always use uppercase to send them!

namespace OBMERA.Core.NORSAVAN.WebDAVClient
{
    /// <summary>
    /// ap_ServerURL never ends in '/', so each request URL is formed by appending a path that
    /// begins with '/'; some methods add that slash themselves and some rely on the caller.
    /// </summary>
    public class AB_WebDAVClient
    {
        /// <summary>
        /// Null when the user name or password is blank; requests then fall back to the logged-on
        /// user's default credentials.
        /// </summary>
        NetworkCredential _credentials;
        public string ap_ServerURL { get; private set; }


        #region Logging

        /// <summary>
        /// One logger per instance, used for Debug lines on HTTP results and Error lines just
        /// before a rethrow.
        /// </summary>
        private AB_ILogger _logger = AB_LoggerFactory.am_GetLogger();

        #endregion


        #region Constructors

        /// <summary>
        /// Creates a secured WebDAVClient
        /// </summary>
        /// <param name="serverURL">The URL of the WebDAV server, with no leading or trailing '/'</param>
        /// <param name="username">The username for the client</param>
        /// <param name="password">The password for the client</param>
        public AB_WebDAVClient(string serverURL, string username, string password)
        {
            // Only one trailing '/' is removed: a URL ending in "dav/" becomes "dav", but one
            // ending in "dav//" keeps one slash. A null serverURL throws here.
            if (serverURL.EndsWith("/"))
                serverURL = serverURL.Substring(0, serverURL.Length - 1);
            ap_ServerURL = serverURL;
            // Both values must be non-blank for Basic authentication; a blank password alone
            // discards the user name as well.
            if (!String.IsNullOrWhiteSpace(username) && !String.IsNullOrWhiteSpace(password))
            {
                _credentials = new System.Net.NetworkCredential(username, password);
            }
        }

        #endregion
        
        /// <summary>
        /// Builds a new request on each call. allowAutoRedirect defaults to false, so a 3xx status
        /// reaches the caller as a normal response instead of being followed. PreAuthenticate
        /// together with the explicit header sends the credentials on the first request rather than
        /// after a 401 challenge.
        /// </summary>
        HttpWebRequest _MakeRequest(string url, string method, Boolean allowAutoRedirect=false)
        {
            var req = WebRequest.Create(url) as HttpWebRequest;
            req.Method = method;
            req.PreAuthenticate = true;
            req.AllowAutoRedirect = allowAutoRedirect;
            if (_credentials != null)
            {
                req.Credentials = _credentials;
                // The header value is Base64 of the UTF-8 bytes of the user name, a colon and the
                // password.
                String settingUPAMaccess = _credentials.UserName + ":" + _credentials.Password;
                settingUPAMaccess = Convert.ToBase64String(Encoding.UTF8.GetBytes(settingUPAMaccess));
                req.AuthenticationLevel = AuthenticationLevel.MutualAuthRequested;
                req.Headers["Authorization"] = "Basic " + settingUPAMaccess;
            }
            else
            {   // trigger NTLM or Kerberos
                req.UseDefaultCredentials = true;
            }
            // The default proxy object is shared by the process, so setting its Credentials here
            // affects every other request that uses it.
            IWebProxy defaultProxy = HttpWebRequest.DefaultWebProxy;
            defaultProxy.Credentials = CredentialCache.DefaultCredentials;
            req.Proxy = defaultProxy;
            return req;
        }

        /// <summary>
        /// Method to check if folder exists
        /// </summary>
        /// <param name="path">Path with no leading '/'</param>
        /// <returns></returns>
        public Boolean? am_DoesFolderExist(string path)
        {
            // A blank path yields null, the same answer given for any unexpected status.
            if (String.IsNullOrWhiteSpace(path))
                return null;
            // One leading '/' is dropped, so MKCOL can pass "/a/b" and still get a single
            // separator after ap_ServerURL.
            if (path.StartsWith("/"))
                path = path.Substring(1);
            // PROPFIND goes out without a Depth header or body; only the status code is used and
            // the Multi-Status body is never read.
            HttpWebRequest req = _MakeRequest(ap_ServerURL + "/" + path, "PROPFIND");
            try
            {
                using (var resp = req.GetResponse() as HttpWebResponse)
                {
                    _logger.am_WriteLog(GetType().Name, AB_LogLevel.Debug, "am_DoesFolderExist", req.Method + " " + req.RequestUri + " " + (int)resp.StatusCode + " " + resp.StatusDescription);
                    // Statuses that arrive without an exception: 207 means the resource exists.
                    // Any other status yields null, for example 200 or a 301 left unfollowed
                    // because redirects are off.
                    switch (resp.StatusCode)
                    {
                        case HttpStatusCode.NotFound:
                            return false;
                        case (HttpStatusCode)207: // Multi-Status: the folder's properties
                            return true;
                        default:
                            return null;
                    }
                }
            }
            catch(Exception ex)
            {
                // HttpWebRequest throws WebException for 4xx and 5xx statuses, so a missing folder
                // normally lands here. 404 gives false; any other error status, such as 401 or
                // 405, gives null.
                if(ex is WebException && (ex as WebException).Response is HttpWebResponse)
                {
                    var w = ex as WebException;
                    using (var resp = w.Response as HttpWebResponse)
                    {
                        _logger.am_WriteLog(GetType().Name, AB_LogLevel.Debug, "am_DoesFolderExist", req.Method + " " + req.RequestUri + " " + (int)resp.StatusCode + " " + resp.StatusDescription + " ex: " + w.Message);
                        switch (resp.StatusCode)
                        {
                            case HttpStatusCode.NotFound:
                                return false;
                            default:
                                return null;
                        }
                    }
                }
                // Failures with no HTTP response, such as a timeout or a name resolution error,
                // are logged at Error level and passed on to the caller.
                _logger.am_WriteLog("AB_WebDAVClient", AB_LogLevel.Error, "am_DoesFolderExist", req.Method + " " + req.RequestUri.ToString() + ": " + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// MKCOL creates a new collection - returns null if folder already exists
        /// </summary>
        /// <param name="path">Path with no leading '/'</param>
        /// <param name="createAllPaths">True to create folder or False for just the last folder in the path</param>
        /// <returns></returns>
        public AB_WebDAVClientResponse MKCOL(string path, Boolean createAllPaths=true)
        {
            if (String.IsNullOrWhiteSpace(path))
                return null;
            if (path.StartsWith("/"))
                path = path.Substring(1);
            string[] folders;
            // Example: "a/b/c" with createAllPaths true gives the segments a, b and c and checks
            // "/a", "/a/b" and "/a/b/c" in turn. With false, only "/a/b/c" is checked and created,
            // so its parent must already exist. A trailing '/' adds an empty segment, so "/a/b/c/"
            // is checked once more.
            if (createAllPaths)
                folders = path.Split(new char[] { '/' });
            else
                folders = new string[] { path };
            string currFolder = "";
            // Stays null when every level already exists; otherwise it holds the response for the
            // last level that was attempted.
            AB_WebDAVClientResponse resp = null;
            for (var i=0;i<folders.Count();i++)
            {
                currFolder = currFolder + "/" + folders[i];
                // currFolder starts with '/', which am_DoesFolderExist strips before adding its
                // own separator. A null answer does not equal true, so MKCOL is still sent.
                var doesExist = am_DoesFolderExist(currFolder);
                if (doesExist != true)
                {
                    //not just return null if doesExist == null to help diagnose what might be going on
                    HttpWebRequest req = _MakeRequest(ap_ServerURL + currFolder, "MKCOL");
                    try
                    {
                        using (var response = req.GetResponse() as HttpWebResponse)
                        {
                            _logger.am_WriteLog(GetType().Name, AB_LogLevel.Debug, "MKCOL", req.Method + " " + req.RequestUri + " " + (int)response.StatusCode + " " + response.StatusDescription);
                            resp = new AB_WebDAVClientResponse(response);
                            // With redirects off, a 301 can arrive here without an exception.
                            // Every case moves on to the next segment: continue jumps to the next
                            // iteration, and break only leaves the switch, after which the loop
                            // proceeds anyway.
                            switch (response.StatusCode)
                            {
                                case HttpStatusCode.Created:
                                case HttpStatusCode.MovedPermanently:
                                case HttpStatusCode.Forbidden:
                                    continue;
                                default:
                                    break;
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                        // Error statuses come through WebException. 403 and 405 let the walk
                        // continue; 405 is WebDAV's answer to MKCOL on an existing resource. Any
                        // other status, such as 409 for a missing parent, ends the walk and is
                        // returned at once.
                        if (ex is WebException && (ex as WebException).Response is HttpWebResponse)
                        {
                            var w = ex as WebException;
                            var response = w.Response as HttpWebResponse;
                            _logger.am_WriteLog(GetType().Name, AB_LogLevel.Debug, "MKCOL", req.Method + " " + req.RequestUri + " " + (int)response.StatusCode + " " + response.StatusDescription);
                            
                            // The wrapper reads the error body, so the caller gets the server's
                            // explanation along with the status.
                            resp = new AB_WebDAVClientResponse(response);
                            switch (response.StatusCode)
                            {
                                case HttpStatusCode.Created:
                                case HttpStatusCode.MovedPermanently:
                                case HttpStatusCode.Forbidden:
                                case HttpStatusCode.MethodNotAllowed:
                                    continue;
                                default:
                                    return resp;
                            }
                        }
                        // A failure with no HTTP response aborts the walk; any levels already
                        // created stay on the server.
                        _logger.am_WriteLog("AB_WebDAVClient", AB_LogLevel.Error, "MKCOL", req.RequestUri.ToString() + ": Exception " + ex.Message);
                        throw ex;
                    }
                }
            }
            return resp;
        }

        /// <summary>
        /// DELETE removes the named collection or resource.
        /// </summary>
        /// <param name="filePath">The path of the remote file resource to be deleted (no leading '/')</param>
        /// <returns></returns>
        public AB_WebDAVClientResponse DELETE_File(string filePath)
        {
            // TrimStart removes every leading '/', so "/x" and "x" give the same URL. A null
            // filePath throws before any request is sent.
            HttpWebRequest req = _MakeRequest(ap_ServerURL + "/" + filePath.TrimStart('/'), "DELETE");
            try
            {
                using (var resp = req.GetResponse() as HttpWebResponse)
                {
                    _logger.am_WriteLog(GetType().Name, AB_LogLevel.Debug, "DELETE_File", req.Method + " " + req.RequestUri + " " + (int)resp.StatusCode + " " + resp.StatusDescription);
                    return new AB_WebDAVClientResponse(resp);
                }
            }
            catch (Exception ex)
            {
                // Unlike am_DoesFolderExist, any HTTP status, including 404, is returned as a
                // response object, so callers must check StatusCode.
                if (ex is WebException && (ex as WebException).Response is HttpWebResponse)
                {
                    var response = (ex as WebException).Response as HttpWebResponse;
                    _logger.am_WriteLog(GetType().Name, AB_LogLevel.Debug, "DELETE_File", req.Method + " " + req.RequestUri + " " + (int)response.StatusCode + " " + response.StatusDescription);

                    return new AB_WebDAVClientResponse(response);
                }
                // Only failures without an HTTP response reach this point; they are logged and
                // rethrown.
                _logger.am_WriteLog("AB_WebDAVClient", AB_LogLevel.Error, "DELETE_File", req.Method + " " + req.RequestUri.ToString() + ": Exception " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Relayed from the AB_WebClient that PUT creates: sender is that client, and UserState
        /// holds the target Uri.
        /// </summary>
        public event EventHandler<UploadFileCompletedEventArgs> ae_UploadFileCompleted;
        public event EventHandler<UploadProgressChangedEventArgs> ae_UploadProgressChanged;

        /// <summary>
        /// PUT stores a resource identified by the Request-URI. 
        /// This call is totally asynchronous - handle events!!!
        /// </summary>
        public void PUT(string filePath, string localFilePath)
        {
            // FileInfo.Length throws FileNotFoundException for a missing local file, before any
            // request is made.
            var fi = new FileInfo(localFilePath);
            var size = fi.Length;
            // Integer arithmetic, left to right, comes to about one second per 3 KiB. A 1 MiB file
            // gives 1024 × 10 = 10240, × 5 = 51200, / 150 = 341, × 1000 = 341000 ms. Below 15 KiB
            // the result is under 5000 and is raised to 5000.
            long timeout = 5 * (size / 1024 * 10) / 150 * 1000;
            if (timeout<5000)
            {
                timeout = 5000;
            }
            // Convert.ToInt32 throws OverflowException once the timeout exceeds int.MaxValue
            // milliseconds, which happens for files of roughly 6 GiB and up.
            using (var client = new AB_WebClient(Convert.ToInt32(timeout)))
            {
                client.UploadProgressChanged += client_UploadProgressChanged;
                client.UploadFileCompleted += client_UploadFileCompleted;
                // Setting Credentials makes AB_WebClient add its Basic header; otherwise the
                // client uses Windows default credentials.
                if (_credentials != null)
                {
                    client.Credentials = _credentials;
                }
                else
                {
                    client.UseDefaultCredentials = true;
                }

                // filePath is appended with no separator, so it must start with '/'.
                Uri uri = new Uri(ap_ServerURL + filePath);
                _logger.am_WriteLog(GetType().Name, AB_LogLevel.Debug, "PUT - start", "PUT " + uri + " from " + localFilePath);
                // Returns as soon as the upload starts. The Uri passed as userToken comes back as
                // UserState in both events, so handlers can tell uploads apart.
                client.UploadFileAsync(uri, "PUT", localFilePath, uri);
            }
        }

        void client_UploadFileCompleted(object sender, UploadFileCompletedEventArgs e)
        {
            // Forwards only when there is a subscriber; otherwise the completion, including any
            // error in e.Error, is dropped.
            if(ae_UploadFileCompleted!=null)
                ae_UploadFileCompleted(sender, e);
        }

        void client_UploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
            if(ae_UploadProgressChanged!=null)
                ae_UploadProgressChanged(sender, e);
        }

        /// <summary>
        /// PUTs a string value to the given path without leading or following '/'
        /// </summary>
        public string PUT_string(string filePath, string contents)
        {
            // Uses a fixed 5-second timeout whatever the content length. The call blocks and
            // returns the server's response body; error statuses surface as a WebException from
            // UploadString, not as a response object.
            using (var client = new AB_WebClient(5000))
            {
                if (_credentials != null)
                {
                    client.Credentials = _credentials;
                }
                else
                {
                    client.UseDefaultCredentials = true;
                }

                // Leading '/' characters are trimmed and exactly one is added, so filePath works
                // with or without one.
                return client.UploadString(new Uri(ap_ServerURL + "/" + filePath.TrimStart('/')), "PUT", contents);
            }                
            
        }

        /// <summary>
        /// The COPY method creates a duplicate of the source resource identified by the Request-URI, in the destination resource identified by the URI in the Destination header.
        /// /// </summary>
        public AB_WebDAVClientResponse COPY(string sourcePath, string destinationPath, Boolean allowOverwrite = true)
        {
            // sourcePath is appended as given and needs its own leading '/'. The Destination
            // header is an absolute URL on the same server, with destinationPath escaped by
            // Uri.EscapeUriString, so a space becomes %20.
            HttpWebRequest req = _MakeRequest(ap_ServerURL + sourcePath, "COPY");
            req.Headers.Add("Destination", ap_ServerURL + Uri.EscapeUriString(destinationPath));
            // WebDAV's Overwrite header takes T or F; with F the server refuses to replace an
            // existing destination, normally with 412.
            req.Headers.Add("Overwrite", allowOverwrite ? "T" : "F");
            req.Headers.Add("Depth", "0");  //Infinity Depth does not make sense until sub-collections implemented            
            try
            {
                using (var resp = req.GetResponse() as HttpWebResponse)
                {
                    _logger.am_WriteLog(GetType().Name, AB_LogLevel.Debug, "COPY", req.Method + " " + req.RequestUri + " Destination: " + req.Headers["Destination"] + " Overwrite: " + req.Headers["Overwrite"] + " Depth: " + req.Headers["Depth"] + " " + (int)resp.StatusCode + " " + resp.StatusDescription);
                    return new AB_WebDAVClientResponse(resp);
                }
            }
            catch(Exception ex)
            {
                // Error statuses such as 409 or 412 are returned as response objects rather than
                // thrown.
                if (ex is WebException && (ex as WebException).Response is HttpWebResponse)
                {
                    var response = (ex as WebException).Response as HttpWebResponse;
                    _logger.am_WriteLog(GetType().Name, AB_LogLevel.Debug, "COPY", req.Method + " " + req.RequestUri + " Destination: " + req.Headers["Destination"] + " Overwrite: " + req.Headers["Overwrite"] + " Depth: " + req.Headers["Depth"] + " " + (int)response.StatusCode + " " + response.StatusDescription);
                    
                    return new AB_WebDAVClientResponse(response);
                }
                _logger.am_WriteLog("AB_WebDAVClient", AB_LogLevel.Error, "COPY", req.Method + " " + req.RequestUri.ToString() + " Destination:" + req.Headers["Destination"] + " Overwrite:" + req.Headers["Overwrite"] + "; Exception " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// The MOVE method moves the resource identified by the Request-URI to the destination specified in the Destination header.
        /// </summary>
        public AB_WebDAVClientResponse MOVE(string sourcePath, string destinationPath, Boolean allowOverwrite = true)
        {
            // Built the same way as in COPY: sourcePath needs a leading '/', and Destination is an
            // absolute URL on the same server.
            HttpWebRequest req = _MakeRequest(ap_ServerURL + sourcePath, "MOVE");
            req.Headers.Add("Destination", ap_ServerURL + Uri.EscapeUriString(destinationPath));
            req.Headers.Add("Overwrite", allowOverwrite ? "T" : "F");
            req.Headers.Add("Depth", "0");//Infinity Depth does not make sense until sub-collections implemented
            try
            {
                using (var resp = req.GetResponse() as HttpWebResponse)
                {
                    _logger.am_WriteLog(GetType().Name, AB_LogLevel.Debug, "MOVE", req.Method + " " + req.RequestUri + " Destination: " + req.Headers["Destination"] + " Overwrite: " + req.Headers["Overwrite"] + " Depth: " + req.Headers["Depth"] + " " + (int)resp.StatusCode + " " + resp.StatusDescription);
                    return new AB_WebDAVClientResponse(resp);
                }
            }
            catch(Exception ex)
            {
                // Error statuses come back as response objects; only failures without an HTTP
                // response are logged at Error and rethrown.
                if (ex is WebException && (ex as WebException).Response is HttpWebResponse)
                {
                    var response = (ex as WebException).Response as HttpWebResponse;
                    _logger.am_WriteLog(GetType().Name, AB_LogLevel.Debug, "MOVE", req.Method + " " + req.RequestUri + " Destination: " + req.Headers["Destination"] + " Overwrite: " + req.Headers["Overwrite"] + " Depth: " + req.Headers["Depth"] + " " + (int)response.StatusCode + " " + response.StatusDescription);

                    return new AB_WebDAVClientResponse(response);
                }
                _logger.am_WriteLog("AB_WebDAVClient", AB_LogLevel.Error, "MOVE", req.Method + " " + req.RequestUri.ToString() + " Destination:" + req.Headers["Destination"] + " Overwrite:" + req.Headers["Overwrite"] + "; Exception " + ex.Message);
                throw;
            }
        }
    }

    /// <summary>
    /// A response from the WebDAV server.
    /// </summary>
    public class AB_WebDAVClientResponse
    {
        /// <summary>
        /// A copy of the status, headers and body, taken in the constructor so it stays usable
        /// after the underlying response is disposed.
        /// </summary>
        public HttpStatusCode StatusCode { get; private set; }
        public string StatusDescription { get; private set; }
        public Dictionary<string, string> Headers { get; private set; }
        public string Body { get; private set; }

        /// <summary>
        /// Works for success responses and for those taken from WebException.Response alike.
        /// Reading the body consumes the response stream, so each HttpWebResponse can be wrapped
        /// only once.
        /// </summary>
        public AB_WebDAVClientResponse(HttpWebResponse response)
        {
            StatusCode = response.StatusCode;
            StatusDescription = response.StatusDescription;
            Headers = new Dictionary<string, string>();
            // Headers are copied by index, where Keys[i] and the string indexer name the same
            // entry; a header with several values arrives as one comma-joined string.
            for (var i = 0; i < response.Headers.Count; i++)
                Headers.Add(response.Headers.Keys[i], response.Headers[i]);
            using (var receiveStream = response.GetResponseStream())
            using (var readStream = new StreamReader(receiveStream))
                Body = readStream.ReadToEnd();
        }

        /// <summary>
        /// The caller supplies the status because WebClient exposes only ResponseHeaders; Body is
        /// left empty because no content is available here.
        /// </summary>
        public AB_WebDAVClientResponse(WebClient client, HttpStatusCode statusCode, string statusDescription)
        {
            StatusCode = statusCode;
            StatusDescription = statusDescription;
            Headers = new Dictionary<string, string>();
            for (var i = 0; i < client.ResponseHeaders.Count; i++)
                Headers.Add(client.ResponseHeaders.Keys[i], client.ResponseHeaders[i]);
            Body = "";
        }
    }
}
