/*
 * Authenticates a web user and carries the result between requests as a token. The credential
 * constructor validates through AB_FrameworkViewModel and stores the user in static
 * AB_DataPropertyController state and a session-backed identity store. It then builds an
 * AES-encrypted session token and logs the login. The token constructor reverses this: it decrypts
 * the token, or takes it as clear text, splits it into its fields, validates again and checks the
 * result against the system entity. Parse and validation failures go into ap_ErrorMessage instead
 * of being thrown, so callers check ap_IsValidated after construction.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Web;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel_ThreadSafe;

using NORSAVAN.UserGroupsDataEntity;
using NORSAVAN.UsersDataEntity;
using NORSAVAN.UserGroupsViewModel;

using System.Configuration;
using System.IO;
using System.Runtime.Serialization;

namespace OBMERA.Core.MVC.Shared.Infrastructure.Helpers
{
    [DataContractAttribute]
    public class AB_ValidatedUser
    {
        protected string _errorMessage;
        protected string _sessionToken;
        protected string _securityComponent;
        protected Int32  _systemNumber;
        protected string _username;
        protected string _password;
        protected AB_ValidateUserInputArgs.AuthTypes _authTypes;
        private ObservableCollection<UserGroupsEntity> _enrolledGroups;
        private AB_UISettings _UISettings;

        /// <summary>
        /// Key and IV are static and fixed for the process, so a token encrypted by one instance
        /// decrypts in any other.
        /// </summary>
        protected static byte[] _tokenEncryptionKey;
        protected static byte[] _tokenEncryptionIV;

        static AB_ValidatedUser()
        {
            _tokenEncryptionKey = System.Text.Encoding.ASCII.GetBytes("PLACEHOLDER_KEY!");
            _tokenEncryptionIV  = System.Text.Encoding.ASCII.GetBytes("PLACEHOLDER_IV!!");
        }

        #region Public Properties
        /// <summary>
        /// Read from the static controller, not from this instance, so it reflects whichever user
        /// was validated last in that shared state.
        /// </summary>
        public UsersEntity ap_UserEntity { get { return AB_DataPropertyController.ap_UserEntity as UsersEntity; } }
        protected bool _isValidated = false;
        public bool    ap_IsValidated        { get { return _isValidated; } }
        public string  ap_ErrorMessage       { get { return _errorMessage; } }
        public string  ap_SessionToken       { get { return _sessionToken; } }
        public string  ap_SecurityComponent  { get { return _securityComponent; } set { _securityComponent = value; } }

        public ObservableCollection<UserGroupsEntity> ap_EnrolledGroups
        {
            get
            {
                // Loaded once, on first read; before ap_EnrolledGroupIDs is set this returns null.
                if (this._enrolledGroups == null && this.ap_EnrolledGroupIDs != null)
                {
                    this._enrolledGroups = this._GetGroups(this.ap_EnrolledGroupIDs);
                }
                return (this._enrolledGroups);
            }
        }
        public List<int> ap_EnrolledGroupIDs { get; set; }

        public AB_UserJobLogReturnArgs ap_CreateUserJobLogReturnArgs { get; protected set; }

        /// <summary>
        /// Created lazily on first access, so it is never null.
        /// </summary>
        public AB_UISettings ap_UISettings { get { return this._UISettings ?? (this._UISettings = new AB_UISettings()); } }

        #endregion
        /// <summary>
        /// Validation runs inside the constructor; ipaddr is passed on as the computer name for the
        /// login log entry.
        /// </summary>
        public AB_ValidatedUser(Int32 systemNumber, string username, string password, AB_ValidateUserInputArgs.AuthTypes authTypes = AB_ValidateUserInputArgs.AuthTypes.Configured, string ipaddr = null)
        {
            _systemNumber = systemNumber;
            _username = username;
            _password = password;
            _authTypes = authTypes;

            _validateUser(systemNumber, username, password, authTypes, ipaddr);
        }
        protected virtual void _validateUser(Int32 systemNumber, string username, string password, AB_ValidateUserInputArgs.AuthTypes authTypes, string ipaddr = null)
        {
            // Static controller settings are set before the view model is created.
            AB_DataPropertyController.ap_SystemNumber = systemNumber;
            AB_DataPropertyController.ap_UseProxyServer = false;
            AB_DataPropertyController.ap_UseWPFDetails = true;

            var fvm = new AB_FrameworkViewModel();
            var fargs = new AB_ValidateUserInputArgs(systemNumber, username, password) { ap_ClientType = "WEB", TryAuthTypes = authTypes };
            var result = fvm.am_ValidateUserAndGetSysEntity(fargs);


            // On failure only the error message is set and _isValidated stays false; the first
            // returned message wins, otherwise the raw return code is shown.
            if (result.ap_ReturnCode != "OK")
            {
                if (result.ap_Messages != null && result.ap_Messages.Count > 0)
                    _errorMessage = result.ap_Messages[0].Text;
                else
                    _errorMessage = "Unknown error: " + result.ap_ReturnCode;
            }
            else
            {
                AB_DataPropertyController.ap_UserEntity = result.ap_UserEntity;  
                AB_DataPropertyController.ap_UserId     = result.ap_UserIDID;
 
                // Assigning these properties writes them into session state.
                AB_DataPropertyController.ap_UserIdentityStore = new AB_MvcUserIdentityStore()
                {
                    ap_UserName = username,
                    ap_Password = password,
                    ap_UserEntity = result.ap_UserEntity
                };
                
                // Must precede token generation, which reads the security component and the store
                // filled in above.
                ap_SecurityComponent = fvm.ap_SystemEntity.SecurityComponent;

                // only capture user groups here... the rest must be be done in controller 
                ap_EnrolledGroupIDs = fvm.ap_ValidationInformation.ap_EnrolledUserGroups;

                am_GenerateSessionToken();

                _isValidated = true;

                // Runs last, because it reads the user entity back from the identity store.
                ap_CreateUserJobLogReturnArgs = am_CreateUserJobLog(fvm, false, ipaddr);
            }
        }

        private ObservableCollection<UserGroupsEntity> _GetGroups(List<int> groupIDs)
        {
            // An empty list returns early, so no "IN ()" clause is ever built.
            if (!groupIDs.Any()) return new ObservableCollection<UserGroupsEntity>();
            // not cached
            var args = new AB_SelectInputArgs<UserGroupsEntity>(new UserGroupsEntity(), null, null, null);
            args.ap_Query = args.ap_InputEntity.am_BuildDefaultQuery();
            // Group IDs 3, 8 and 12 give the clause value "(3,8,12)".
            args.ap_Query.am_AddWhereClause(UserGroupsEntity.GroupIDProperty, "IN", "(" + string.Join<int>(",", groupIDs) + ")", true);
            var result = (new UserGroupsViewModel()).am_Select(args);
            if (result.ap_IsSuccess)
            {
                // If the records are not that collection type, the cast yields null, and
                // ap_EnrolledGroups will try the load again on its next read.
                return result.ap_OutputRecords as ObservableCollection<UserGroupsEntity>;
            }
            else return new ObservableCollection<UserGroupsEntity>();
        }

        // Track Log In/Out
        public AB_UserJobLogReturnArgs am_CreateUserJobLog(AB_FrameworkViewModel fvm, bool forceCreation = false, string computerName = null)
        {
            // The job name comes from the System.TrackUserSessions.JobName app setting and falls
            // back to "WEB".
            string jobName = System.Configuration.ConfigurationManager.AppSettings["System.TrackUserSessions.JobName"] ?? "WEB";
            var idStore = AB_DataPropertyController.ap_UserIdentityStore as AB_MvcUserIdentityStore;
            // Returns null when there is no MVC identity store or it holds no user entity, for
            // example when no session is available.
            return (idStore == null || idStore.ap_UserEntity == null)
                    ? null
                    : fvm.am_CreateUserJobLog(jobName, forceCreation, computerName, idStore.ap_UserEntity.UserIDID, null);
        }

        #region Token from ctor
        
        /// <summary>
        /// A blank token returns without setting any error message; the instance stays unvalidated
        /// with a null ap_ErrorMessage.
        /// </summary>
        public AB_ValidatedUser(string token)
        {
            if (string.IsNullOrWhiteSpace(token)) return;

            _validateUser(token);
        }
        protected virtual void _validateUser(string token)
        {
            if (string.IsNullOrWhiteSpace(token))
            {
                _errorMessage = "Empty token";
                return;
            }
            string clearToken = null;
            try
            {
                var parts = HttpUtility.UrlDecode(token).Split('&');
                // A token that URL-decodes into three or more '&' parts is taken as clear text;
                // any other token goes through Base64 and AES decryption.
                clearToken = (parts.Count() >= 3)
                             ? token
                             : this.decryptToken(token);
            }
            catch (Exception ex)
            {
                _errorMessage = "Invalid token: " + ex.Message;   
            }

            // A null result from decryptToken lands here, and its own error text is replaced by
            // "Couldn't parse token".
            if (string.IsNullOrWhiteSpace(clearToken))
            {
                _errorMessage = "Couldn't parse token";
                return;
            }

            string[] parts2;
            try
            {
                parts2 = clearToken.Split('&').Select(p => HttpUtility.UrlDecode(p)).ToArray();
            }
            catch (Exception ex)
            {
                _errorMessage = "Invalid token: " + ex.Message;
                return;
            }
            int systemnumber;
            // The first field must parse as the system number, and at least three fields are
            // needed.
            if (parts2.Length < 3 || !int.TryParse(parts2[0], out systemnumber))
            {
                _errorMessage = "Couldn't parse token";
                return;
            }
            var username = parts2[1];
            this._securityComponent = parts2[2];
            // The password is used only when there are exactly four fields; "7&jdoe&sec" gives a
            // null password.
            var password = parts2.Count() == 4 ? parts2[3] : null;

            AB_DataPropertyController.ap_SystemNumber = systemnumber;
            AB_DataPropertyController.ap_UseProxyServer = false;
            AB_DataPropertyController.ap_UseWPFDetails = true;

            // The identity store is filled before validation, so it holds these credentials even
            // if validation fails.
            AB_DataPropertyController.ap_UserIdentityStore = new AB_MvcUserIdentityStore()
            {
                ap_UserName = username,
                ap_Password = password
            };

            var fvm = new AB_FrameworkViewModel();
            var args = new AB_ValidateUserInputArgs(systemnumber, username, password) { ap_ClientType = "WEB", TryAuthTypes = _authTypes };
            var result = fvm.am_ValidateUserAndGetSysEntity(args);
            if (result.ap_ReturnCode != "OK")
            {
                if (result.ap_Messages != null && result.ap_Messages.Count > 0)
                    _errorMessage = result.ap_Messages[0].Text;
                else
                    _errorMessage = "Unknown error: " + result.ap_ReturnCode;
            }
            else 
            {
                // The user entity goes to both the static controller and the session store; this
                // happens before the system entity checks below.
                AB_DataPropertyController.ap_UserEntity = (AB_DataPropertyController.ap_UserIdentityStore as AB_MvcUserIdentityStore).ap_UserEntity = result.ap_UserEntity;

                // The token counts as valid only if the loaded system entity has the same system
                // number and security component as the token.
                var se = fvm.ap_SystemEntity;
                if (se == null)
                {
                    _errorMessage = "Invalid token " + token + ", or couldn't read sysentity from disk cache.";
                    return;
                }
                if (se.SystemNumber != systemnumber)
                {
                    _errorMessage = "Invalid token " + token + ", system number " + systemnumber + " doesn't match cached sysentity";
                    return;
                }
                if (se.SecurityComponent != this._securityComponent)
                {
                    _errorMessage = "Invalid token " + token + ", security component " + this._securityComponent + " doesn't match cached sysentity";
                    return;
                }
                // Clears anything left over from an earlier decryption attempt.
                _errorMessage = null;
                _isValidated = true;
            }
        }

        // I'll get a user object from an HTTPContext
        // But I may or may not have a cookie containing a token with user details
        // Parse cookie, create AB_ValidatedUser object based on ctor that takes a token
        // Return AB_ValidatedUser object
        public static AB_ValidatedUser am_GetUserFromSessionCookie(HttpCookieCollection cookies, Func<string, AB_ValidatedUser> constructor = null)
        {
            // The token is read from the cookie named "session", the same name
            // am_CreateUserSessionCookie writes.
            if (cookies == null || cookies["session"] == null) return null;

            var token = cookies["session"].Value;
            if (string.IsNullOrWhiteSpace(token)) return null;           

            // The optional factory lets a derived type be built from the token; without it a base
            // AB_ValidatedUser is returned.
            if (constructor == null) return new AB_ValidatedUser(token);
            return constructor(token);
        }

        public HttpCookie am_CreateUserSessionCookie(int expirationPeriodMinutes = 15)
        {
            // Generates a token if none exists yet; this needs the identity store to already hold
            // the user name and password.
            if (string.IsNullOrWhiteSpace(ap_SessionToken)) am_GenerateSessionToken();
            // Expiry is local time now plus the given minutes, 15 by default; HttpOnly keeps the
            // cookie out of client script.
            return new HttpCookie("session", ap_SessionToken)
            {
                Expires = DateTime.Now.AddMinutes(expirationPeriodMinutes),
                HttpOnly = true
            };
        }

        /// <summary>
        /// Builds "systemnumber&amp;user&amp;securitycomponent&amp;password" with every field but
        /// the number URL-encoded. For example, system 7 and user "a b" give "7&amp;a+b&amp;…".
        /// Encoding keeps a '&amp;' inside a value from splitting the token when it is parsed.
        /// </summary>
        protected virtual void am_GenerateSessionToken()
        {
            // base class just uses a simple encryption schema to privatize the token text.
            string clearToken = string.Format("{0}&{1}&{2}&{3}", 
                                              AB_DataPropertyController.ap_SystemNumber, 
                                              HttpUtility.UrlEncode(AB_DataPropertyController.ap_UserIdentityStore.ap_UserName), 
                                              HttpUtility.UrlEncode(ap_SecurityComponent), 
                                              HttpUtility.UrlEncode(AB_DataPropertyController.ap_UserIdentityStore.ap_Password));

            _sessionToken = encryptToken(clearToken);
        }

        protected string encryptToken(string clearTextToken)
        {
            byte[] encrypted;

            // The text is written as UTF-8, the StreamWriter default, encrypted with AES, and the
            // bytes are returned as Base64.
            using (var rijAlg = new AesManaged())
            {
                rijAlg.Key = _tokenEncryptionKey;
                rijAlg.IV = _tokenEncryptionIV;

                // Create an encryptor to perform the stream transform.
                ICryptoTransform encryptor = rijAlg.CreateEncryptor(rijAlg.Key, rijAlg.IV);

                // Create the streams used for encryption. 
                using (var msEncrypt = new MemoryStream())
                {
                    using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        using (var swEncrypt = new StreamWriter(csEncrypt))
                        {
                            //Write all data to the stream.
                            swEncrypt.Write(clearTextToken);
                        }
                    }
                    // Read only after the CryptoStream is disposed, because disposing writes the
                    // final padded block into the memory stream.
                    encrypted = msEncrypt.ToArray();
                }
            }

            // Return the encrypted bytes from the memory stream. 
            return Convert.ToBase64String(encrypted);
        }

        protected string decryptToken(string encryptedToken)
        {
            byte[] sourceBytes = null;
            try
            {
                // Invalid Base64 records the error and returns null instead of throwing.
                sourceBytes = Convert.FromBase64String(encryptedToken);
            }
            catch (System.Exception ex)
            {
                _errorMessage = "Can't decode Base64 string '" + encryptedToken + "': " + ex.Message;
                return null;
            }

            try
            {
                using (var rijAlg = new AesManaged())
                {
                    rijAlg.Key = _tokenEncryptionKey;
                    rijAlg.IV  = _tokenEncryptionIV;

                    // Create a decryptor to perform the stream transform.
                    ICryptoTransform decryptor = rijAlg.CreateDecryptor(rijAlg.Key, rijAlg.IV);

                    // Create the streams used for decryption. 
                    using (var msDecrypt = new MemoryStream(sourceBytes))
                    {
                        using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                        {
                            using (var srDecrypt = new StreamReader(csDecrypt))
                            {
                                // Read the decrypted bytes from the decrypting stream and place them in a string.
                                string clearToken = srDecrypt.ReadToEnd();
                                return clearToken;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A wrong key or corrupted padding ends up here; the caller then sees a null
                // token.
                _errorMessage = "Can't decrypt token: " + ex.Message;
                return null;
            }
        }
        #endregion
    }

    #region AB_ValidationResults
    /// <summary>
    /// Holds a validation outcome: success flag, error list, user ID, password and the resulting
    /// AB_ValidatedUser.
    /// </summary>
    public class AB_ValidationResults
    {
        public bool isValidated { get; set; }
        public List<string> Errors { get; set; }
        public string UserID { get; set; }
        public string UserPassword { get; set; }

        public AB_ValidatedUser User { get; set; }
    }
    #endregion
}
