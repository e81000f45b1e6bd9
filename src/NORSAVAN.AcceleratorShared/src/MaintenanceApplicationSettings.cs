/*
 * Holds the connection, credential, binding, proxy and configuration settings of a maintenance
 * application, and turns them into and back from a fixed-order list of 15 strings. ToArgs writes
 * the positions in the same order that LoadFromArgs reads them. Enum values travel as their names,
 * and an absent proxy port travels as an empty string.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace NORSAVAN.AcceleratorShared
{
    public class MaintenanceApplicationSettings
    {
        /// <summary>
        /// Number of positions in the argument list; LoadFromArgs reads indexes 0 to 14 without
        /// checking the length, so a shorter list throws.
        /// </summary>
        public const int ExpectedParameters = 15;

        public string AcceleratorDalAddress { get; set; }
        public string SystemDalAddress { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public int SystemNumber { get; set; }
        public bool ClearCache { get; set; }

        public string AcceleratorBpBindingType { get; set; }
        public SecurityMode AcceleratorBpBindingSecurityMode { get; set; }
        public HttpClientCredentialType AcceleratorBpBindingTransportClientCredentialType { get; set; }

        public bool UseProxyServer { get; set; }
        public string ProxyAddress { get; set; }
        /// <summary>
        /// Null means no port; ToArgs writes it as an empty string, which LoadFromArgs maps back to
        /// null.
        /// </summary>
        public int? ProxyPort { get; set; }
        public string ProxyUsername { get; set; }
        public string ProxyPassword { get; set; }

        public string AcceleratorConfigurationName { get; set; }

        /// <summary>
        /// bool.ToString yields "True" or "False", which bool.Parse accepts, so the list
        /// round-trips through LoadFromArgs.
        /// </summary>
        public string[] ToArgs()
        {
            return new string[] { AcceleratorDalAddress, SystemDalAddress, Username, Password, SystemNumber.ToString(), ClearCache.ToString(),
            AcceleratorBpBindingType, AcceleratorBpBindingSecurityMode.ToString(), AcceleratorBpBindingTransportClientCredentialType.ToString(),
            UseProxyServer.ToString(), ProxyAddress, ProxyPort.ToString(), ProxyUsername, ProxyPassword, AcceleratorConfigurationName};
        }

        /// <summary>
        /// int.Parse and bool.Parse throw on malformed text at positions 4, 5, 9 and 11.
        /// </summary>
        public static MaintenanceApplicationSettings LoadFromArgs(List<string> args)
        {
            var settings = new MaintenanceApplicationSettings
            {
                AcceleratorDalAddress = args[0],
                SystemDalAddress = args[1],
                Username = args[2],
                Password = args[3],
                SystemNumber = int.Parse(args[4]),
                ClearCache = bool.Parse(args[5]),
                AcceleratorBpBindingType = args[6],
                UseProxyServer = bool.Parse(args[9]),
                ProxyAddress = args[10],
                ProxyPort = string.IsNullOrEmpty(args[11]) ? (int?)null : int.Parse(args[11]),
                ProxyUsername = args[12],
                ProxyPassword = args[13],
                AcceleratorConfigurationName = args[14]
            };
            // TryParse is used for both enums, so an unknown name leaves the default value instead
            // of throwing.
            if (Enum.TryParse(args[7], out SecurityMode securityMode)) settings.AcceleratorBpBindingSecurityMode = securityMode;
            if (Enum.TryParse(args[8], out HttpClientCredentialType credentialType)) settings.AcceleratorBpBindingTransportClientCredentialType = credentialType;
            return settings;
        }
    }
}
