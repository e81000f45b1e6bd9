using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using NORSAVAN.EnvironmentSettingsDataAccessLayer;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.EnvironmentSettingsDataEntity;


namespace NORSAVAN.PasswordSecurity
{
    //typedef for readability;
    using constString = System.String;

    /// <summary>
    /// Class to handle password encryption and validation
    /// </summary>
    public class AB_PasswordSecurity
    {
        /// <summary>
        /// Use this DAL to fetch the hash component of the password hash
        /// </summary>
        private static NORSAVAN.EnvironmentSettingsDataAccessLayer.EnvironmentSettingsDALForSQL _EnvSettingsDAL;

        protected static AB_BusinessObjectDALBase ap_EnvSettingsDAL
        {
            get
            {
                if (_EnvSettingsDAL == null)
                    //strictly speaking, DAL objects should be accessed through Business Object,
                    //but it is highly unlikely that environment settings for hashing would be changed once set.
                    //performance is the key issue here.
                    _EnvSettingsDAL = new EnvironmentSettingsDALForSQL();
                return _EnvSettingsDAL;
            }
        }

        /// <summary>
        /// Hash a password based on the supplied user GUID
        /// Uses HMACSHA512 as the hashing/encryption algorithm.
        /// </summary>
        /// <param name="userGuid">A GUID of a saved user record. May NOT be Guid.Empty</param>
        /// <param name="clearTextPassword">clear-text password to be encrypted</param>
        /// <param name="algorithm">This is the end-to-end algorithm used
        ///,for hashing, both to password set and verification. This parameter is
        ///future proofing against decommissioning this algo, or a change in procs.
        /// </param>
        /// <returns>
        /// Base64 encoded encrypted string
        /// </returns>
        public static String am_HashPassword(Guid userGuid, constString clearTextPassword, String algorithm = "A1")
        {
            if (clearTextPassword == null)
            {
                clearTextPassword = "";
            }
            /* A1 is HMAC_SHA_512 with the guid as the key
             ** no additional hash component is used.
             */

            switch (algorithm)
            {
                case "A1":
                    using (HMACSHA512 hmac = new HMACSHA512(userGuid.ToByteArray()))
                    {
                        byte[] hashBytes = hmac.ComputeHash(System.Text.Encoding.Unicode.GetBytes(clearTextPassword));
                        return Convert.ToBase64String(hashBytes);
                    }
                default:
                    throw new ArgumentException("Unrecognized Hash Algorithm", "algorithm");
            }
        }


        /// <summary>
        /// 1] If a user guid and a hash type are supplied, the guid is used as the key to the hash algorithm named by the hash type, and the password is hashed as is.
        /// 2] Otherwise the environment setting Password Hash is fetched, and the associated algorithm shall
        ///     be applied to the supplied Password.
        /// OBMERA recommends that this function be used rather than directly calling a  specific method
        /// 
        /// </summary>
        /// <param name="userGuid">User GUID. Used together with the hashType; if either is missing, the hash algorithm shall be fetched from environment settings</param>
        /// <param name="hashType">Hash algorithm to use together with the user guid</param>
        /// <param name="cleartextPassword">the cleartext password to be encrypted</param>
        /// <returns>encrypted string</returns>
        public static String am_EncryptNewPassword(Guid? userGuid, String hashType, constString cleartextPassword)
        {
            if (userGuid != null && !String.IsNullOrWhiteSpace(hashType))
            {
                return am_HashPassword(userGuid.Value, cleartextPassword, hashType);
            }
            else
            {
                var hashComponent = am_GetHashComponentFromEnvironment();
                if (hashComponent == null)
                {
                    throw new Exception("Hash algorithm not set for environment");
                }
                return am_ApplyHashComponent(hashComponent, cleartextPassword);
            }


        }

        /// <summary>
        /// Gets the hash idenitifer for use in hashing passwords securely.
        /// Returns null when the environment setting cannot be fetched.
        /// </summary>
        /// <returns></returns>
        public static constString am_GetHashComponentFromEnvironment()
        {
            var x = new EnvironmentSettingsEntity()
            {
                EnvironmentVariableName = "Password Hash"
            };
            //environment with following settings
            var inpArgs = new AB_FetchInputArgs<EnvironmentSettingsEntity>(x, false, 0, 0);

            AB_FetchReturnArgs<EnvironmentSettingsEntity> returnArgs = (AB_FetchReturnArgs<EnvironmentSettingsEntity>)ap_EnvSettingsDAL.am_Fetch(inpArgs);
            if (returnArgs == null || returnArgs.ap_ReturnCode != AB_ReturnCodes.OK.ToString() || returnArgs.ap_OutputEntity == null)
            {
                //null is a legitimate value
                return null;
            }
            return ((EnvironmentSettingsEntity)returnArgs.ap_OutputEntity).EnvironmentVariableValue;
           
        }

        /// <summary>
        /// Applies the hash mentioned to the input.
        /// </summary>
        /// <param name="hashComponent"></param>
        /// <param name="cleartextPassword"></param>
        /// <returns></returns>
        public static constString am_ApplyHashComponent(constString hashComponent, constString cleartextPassword)
        {
            if (cleartextPassword == null)
            {
                cleartextPassword = "";
            }
            Type hashType = Type.GetType(hashComponent);
            HashAlgorithm hashProc = hashType == null ? null : (HashAlgorithm)Activator.CreateInstance(hashType);
            if (hashProc == null)
            {
                throw new Exception("Hash algorithm not set");

            }

            using (hashProc)
            {
                return Convert.ToBase64String(hashProc.ComputeHash(System.Text.Encoding.UTF8.GetBytes(cleartextPassword)));
            }

        }
    }
}
