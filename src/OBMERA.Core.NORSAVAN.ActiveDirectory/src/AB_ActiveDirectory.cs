/*
 * Wraps one directory entry opened in the constructor, then uses its path and credentials to check
 * a user's login and to read a user's properties by sAMAccountName. The constructor binds at once,
 * so a bad path or login throws there. Later methods do not throw: they report failure through
 * LastFailureMessage and return false or null. Each public method clears LastFailureMessage first,
 * so it only describes the latest call. Both searches escape the account name with
 * EscapeLdapFilterValue before building the filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace OBMERA.Core.NORSAVAN.ActiveDirectory
{
    /// <summary>
    /// Whether we're connection to entire forest or specific domain, we can operate with this class
    /// For queries, see https://msdn.microsoft.com/en-us/library/ms180882.aspx
    /// </summary>
    public class AB_ActiveDirectory
    {
        /// <summary>
        /// Root entry for all operations; canAuthenticateUser reuses its Path but binds with other
        /// credentials.
        /// </summary>
        private System.DirectoryServices.DirectoryEntry _rootDirectory;
        private Guid _rootGuid;
        
        /// <summary>
        /// status of last operation
        /// </summary>
        public string LastFailureMessage { get; private set; }

        /// <summary>
        /// Opens a connection to the directory at the given path.
        /// </summary>
        /// <param name="path">LDAP://server.fulldomain.domain (no login required)
        /// or LDAP://full.blown.AD.server/dc=my,dc=world,dc=su (login piggybacks on the AD login user state)</param>
        /// <param name="username">Only needed when the AD user can't read the AD directory</param>
        public AB_ActiveDirectory(string path, string username, string password, bool useSSL = false)
        {
            LastFailureMessage = "";
            _useSSL = useSSL;
            // With useSSL the bind asks for AuthenticationTypes.Encryption; otherwise the
            // DirectoryEntry constructor's default authentication types apply.
            if ( _useSSL )
            {
                _rootDirectory = new System.DirectoryServices.DirectoryEntry(path,
                    username, password, System.DirectoryServices.AuthenticationTypes.Encryption);
            }
            else
            {
                _rootDirectory = new System.DirectoryServices.DirectoryEntry(path,
                    username, password);
            }
            try
            {
                // DirectoryEntry binds lazily, so RefreshCache forces the bind now and connection
                // or login errors surface here, rethrown as ArgumentException with the original as
                // inner exception.
                _rootDirectory.RefreshCache();
            }
            catch (Exception x)
            {
                LastFailureMessage = x.Message;
                throw new ArgumentException("Could not open connection to AD " + path,x);
            }
        }

        /// <summary>
        /// Set only by the constructor, so credential checks bind with the same authentication type
        /// as the root entry.
        /// </summary>
        bool _useSSL;

        public bool canAuthenticateUser( string userid, string password, string domain=null )
        {
            LastFailureMessage = "";
            string userName = (domain == null) ? userid : domain + "\\" + userid ;
            System.DirectoryServices.DirectoryEntry directory = null;
            if ( _useSSL )
            {
                directory = new System.DirectoryServices.DirectoryEntry(_rootDirectory.Path,
                    userName, password, System.DirectoryServices.AuthenticationTypes.Encryption);
            }
            else
            {
                directory = new System.DirectoryServices.DirectoryEntry(_rootDirectory.Path,
                    userName, password);
            }
            try
            {
                // Binds as the supplied user; a wrong password throws here and is caught below,
                // giving false.
                directory.RefreshCache();
                System.DirectoryServices.DirectorySearcher seacher
                    = new System.DirectoryServices.DirectorySearcher(directory);
                // The filter uses userid without the domain prefix. Only "cn" is loaded because
                // the method checks only that a match exists.
                seacher.Filter = "(SAMAccountName=" + EscapeLdapFilterValue(userid) + ")";
                seacher.PropertiesToLoad.Add("cn");
                System.DirectoryServices.SearchResult result = seacher.FindOne();
                if (result == null)
                {
                    LastFailureMessage = "Search failure for " + seacher.Filter;
                    return false;
                }
            }
            catch ( Exception x )
            {
                LastFailureMessage = x.Message;
                return false;
            }
            // Reached only when both the bind and the search succeed.
            return true;
        }

        /// <summary>
        /// Searches under the root entry's credentials. Returns null when nothing matches or the
        /// search throws.
        /// </summary>
        public Dictionary<string, List<object>> getUserProperties( string username )
        {
            LastFailureMessage = "";
            try
            {
                System.DirectoryServices.DirectorySearcher seacher
                    = new System.DirectoryServices.DirectorySearcher(_rootDirectory);
                seacher.Filter = "(SAMAccountName=" + EscapeLdapFilterValue(username) + ")";
                System.DirectoryServices.SearchResult result = seacher.FindOne();
                if (result == null)
                {
                    LastFailureMessage = "Search failure for " + seacher.Filter;
                    return null;
                }
                // convert the search result properties into a plain dictionary
                var dic = new Dictionary<string, List<object>>();
                // Each attribute name maps to a list of all its values, so multi-valued attributes
                // keep every value.
                foreach (System.Collections.DictionaryEntry entry in result.Properties)
                {
                    var lst = new List<object>();
                    foreach (object prop in (System.DirectoryServices.ResultPropertyValueCollection)entry.Value)
                    {
                        lst.Add(prop);
                    }
                    dic.Add(entry.Key.ToString(), lst);
                }
                return dic;
            }
            catch (Exception x)
            {
                LastFailureMessage = x.Message;
                return null;
            }
        }

        /// <summary>
        /// Replaces filter metacharacters with backslash-hex escapes so the name is matched
        /// literally, e.g. "a*b" becomes "a\2ab" and no longer acts as a wildcard. A null or empty
        /// value gives "", so the filter becomes "(SAMAccountName=)".
        /// </summary>
        private static string EscapeLdapFilterValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "";
            }
            var sb = new StringBuilder();
            foreach (char c in value)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\5c"); break;
                    case '*': sb.Append("\\2a"); break;
                    case '(': sb.Append("\\28"); break;
                    case ')': sb.Append("\\29"); break;
                    case '\0': sb.Append("\\00"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }

    }
}
