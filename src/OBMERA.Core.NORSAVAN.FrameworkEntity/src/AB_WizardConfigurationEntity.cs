/*
 * Stores the wizard's connection settings for a server and a framework service endpoint:
 * credentials, binding options, proxy settings and a code factory configuration string. Each
 * property has a static metadata field that holds its name, description resource text and default,
 * and the property reads and writes its value through the base class's am_GetPropertyValue and
 * am_SetPropertyValue. IsSSL is read from the scheme of FrameworkAddress, not from its stored
 * value. Setting IsSSL rewrites that address and then updates the binding security mode and
 * credential type. Setting the credential type in turn enables the save-password flag and can fill
 * FrameworkUser with the current Windows account name.
 */
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.AcceleratorShared.Properties;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Security.Principal;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    [Serializable]
    [DataContract]
    public class AB_WizardConfigurationEntity : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// Shared by all instances; the static constructor fills it once and ap_EntityInfo returns
        /// it.
        /// </summary>
        [NonSerialized]
        private static AB_EntityInfo _EntityInfo;

        /// <summary>
        /// Each metadata field pairs the property name with its description resource text and a
        /// default value, null here; the property below reads and writes its value through this
        /// field.
        /// </summary>
        public static AB_PropertyMetadata<string> NameProperty = am_CreatePropertyMetaData<string>("Name", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.NAME, null);
        [DataMember]
        public string Name
        {
            get { return am_GetPropertyValue(NameProperty); }
            set { am_SetPropertyValue(NameProperty, value); }
        }

        /// <summary>
        /// Defaults to AB_ServerTypes.Midrange; being nullable, the value can still be cleared to
        /// null.
        /// </summary>
        public static AB_PropertyMetadata<AB_ServerTypes?> ServerTypeProperty = am_CreatePropertyMetaData<AB_ServerTypes?>("ServerType", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SERVERTYPE, AB_ServerTypes.Midrange);
        [AB_DefaultValueUse(true)]
        [DataMember]
        public AB_ServerTypes? ServerType
        {
            get { return am_GetPropertyValue(ServerTypeProperty); }
            set { am_SetPropertyValue(ServerTypeProperty, value); }
        }

        public static AB_PropertyMetadata<string> UserProperty = am_CreatePropertyMetaData<string>("User", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.USER, null);
        [DataMember]
        public string User
        {
            get { return am_GetPropertyValue(UserProperty); }
            set { am_SetPropertyValue(UserProperty, value); }
        }

        public static AB_PropertyMetadata<string> PasswordProperty = am_CreatePropertyMetaData<string>("Password", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.PASSWORD, null);
        [DataMember]
        public string Password
        {
            get { return am_GetPropertyValue(PasswordProperty); }
            set { am_SetPropertyValue(PasswordProperty, value); }
        }


        public static AB_PropertyMetadata<string> AddressProperty = am_CreatePropertyMetaData<string>("Address", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ADDRESS, null);
        [DataMember]
        public string Address
        {
            get { return am_GetPropertyValue(AddressProperty); }
            set { am_SetPropertyValue(AddressProperty, value); }
        }

        public static AB_PropertyMetadata<string> CollectionProperty = am_CreatePropertyMetaData<string>("Collection", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.COLLECTION, null);
        [DataMember]
        public string Collection
        {
            get { return am_GetPropertyValue(CollectionProperty); }
            set { am_SetPropertyValue(CollectionProperty, value); }
        }

        /// <summary>
        /// Starts as false rather than null.
        /// </summary>
        public static AB_PropertyMetadata<bool?> SavePasswordProperty = am_CreatePropertyMetaData<bool?>("SavePassword", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SAVEPASSWORD, false);
        [AB_DefaultValueUse(true)]
        [DataMember]
        public bool? SavePassword
        {
            get { return am_GetPropertyValue(SavePasswordProperty); }
            set { am_SetPropertyValue(SavePasswordProperty, value); }
        }

        public static AB_PropertyMetadata<string> FrameworkUserProperty = am_CreatePropertyMetaData<string>("FrameworkUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.FRAMEWORKUSER, null);
        [DataMember]
        public string FrameworkUser
        {
            get { return am_GetPropertyValue(FrameworkUserProperty); }
            set { am_SetPropertyValue(FrameworkUserProperty, value); }
        }

        public static AB_PropertyMetadata<string> FrameworkPasswordProperty = am_CreatePropertyMetaData<string>("FrameworkPassword", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.FRAMEWORKPASSWORD, null);
        [DataMember]
        public string FrameworkPassword
        {
            get { return am_GetPropertyValue(FrameworkPasswordProperty); }
            set { am_SetPropertyValue(FrameworkPasswordProperty, value); }
        }


        /// <summary>
        /// The setter below also raises a change for IsSSL, because IsSSL is computed from this
        /// address.
        /// </summary>
        public static AB_PropertyMetadata<string> FrameworkAddressProperty = am_CreatePropertyMetaData<string>("FrameworkAddress", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.FRAMEWORKADDRESS, null);
        [DataMember]
        public string FrameworkAddress
        {
            get { return am_GetPropertyValue(FrameworkAddressProperty); }
            // Without this notification, views bound to IsSSL would keep showing the old scheme
            // after the address is edited directly.
            set { am_SetPropertyValue(FrameworkAddressProperty, value); am_FirePropertyChanged(IsSSLProperty.ap_PropertyName); }
        }

        /// <summary>
        /// These are the schemes IsSSL compares against when reading and writes when setting.
        /// </summary>
        public const string SslScheme = "https";
        public const string DefaultScheme = "http";
        /// <summary>
        /// Has no DataMember and is marked virtual, so it is computed rather than carried in the
        /// data contract; it reuses the FRAMEWORKADDRESS description text.
        /// </summary>
        public static AB_PropertyMetadata<bool> IsSSLProperty = am_CreatePropertyMetaData<bool>("IsSSL", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.FRAMEWORKADDRESS, false);
        [AB_DefaultValueUse(true)]
        [AB_VirtualMember]
        public bool IsSSL
        {
            get
            {
                // With no address there is no scheme, so SSL counts as off.
                if (FrameworkAddress == null)
                {
                    return false;
                }
                else
                {
                    UriBuilder builder = new UriBuilder(FrameworkAddress);
                    return string.Equals(builder.Scheme, SslScheme, StringComparison.CurrentCultureIgnoreCase);
                }
            }
            set
            {
                // The stored value is kept, but the getter above ignores it and reads the address
                // instead.
                am_SetPropertyValue(IsSSLProperty, value);
                if (FrameworkAddress != null)
                {
                    UriBuilder builder = new UriBuilder(FrameworkAddress);
                    bool isDefaultPort = builder.Uri.IsDefaultPort;
                    builder.Scheme = value ? SslScheme : DefaultScheme;
                    if (isDefaultPort)
                        builder.Port = -1;
                    // Goes through the FrameworkAddress setter, which also raises the IsSSL
                    // change.
                    FrameworkAddress = builder.ToString();
                }

                // Reads IsSSL back from the rewritten address. When FrameworkAddress is null, the
                // getter returns false, so the mode becomes None even if true was assigned.
                FrameworkBindingSecurityMode = IsSSL ? SecurityMode.Transport : SecurityMode.None;
                // Goes through the credential setter, so turning SSL off also sets
                // IsFrameworkSavePasswordEnabled to true.
                if (!IsSSL)
                    FrameworkBindingTransportClientCredentialType = HttpClientCredentialType.None;
            }
        }

        /// <summary>
        /// The binding is named by a string, with "BasicHttpBinding" as its default.
        /// </summary>
        public static AB_PropertyMetadata<string> FrameworkBindingTypeProperty = am_CreatePropertyMetaData<string>("FrameworkBindingType", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.FRAMEWORKBINDINGTYPE, "BasicHttpBinding");
        [AB_DefaultValueUse(true)]
        [DataMember]
        public string FrameworkBindingType
        {
            get { return am_GetPropertyValue(FrameworkBindingTypeProperty); }
            set { am_SetPropertyValue(FrameworkBindingTypeProperty, value); }
        }

        /// <summary>
        /// Defaults to None; the IsSSL setter keeps it at Transport or None to match the address
        /// scheme.
        /// </summary>
        public static AB_PropertyMetadata<SecurityMode> FrameworkBindingSecurityModeProperty = am_CreatePropertyMetaData<SecurityMode>("FrameworkBindingSecurityMode", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.FRAMEWORKBINDINGSECURITYMODE, SecurityMode.None);
        [AB_DefaultValueUse(true)]
        [DataMember]
        public SecurityMode FrameworkBindingSecurityMode
        {
            get { return am_GetPropertyValue(FrameworkBindingSecurityModeProperty); }
            set { am_SetPropertyValue(FrameworkBindingSecurityModeProperty, value); }
        }

        public static AB_PropertyMetadata<HttpClientCredentialType> FrameworkBindingTransportClientCredentialTypeProperty = am_CreatePropertyMetaData<HttpClientCredentialType>("FrameworkBindingTransportClientCredentialType", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.FRAMEWORKBINDINGTRANSPORTCLIENTCREDENTIALTYPE, HttpClientCredentialType.None);
        [AB_DefaultValueUse(true)]
        [DataMember]
        public HttpClientCredentialType FrameworkBindingTransportClientCredentialType
        {
            get { return am_GetPropertyValue(FrameworkBindingTransportClientCredentialTypeProperty); }
            // The setter has side effects on other properties, so the order of assignments matters
            // when loading values.
            set
            {
                am_SetPropertyValue(FrameworkBindingTransportClientCredentialTypeProperty, value);
                // Set on every assignment, None included.
                IsFrameworkSavePasswordEnabled = true;

                if (value != HttpClientCredentialType.None)
                {
                    FrameworkUser = WindowsIdentity.GetCurrent().Name;
                }
            }
        }
        /// <summary>
        /// Defaults to true, and the credential setter sets it back to true.
        /// </summary>
        public static AB_PropertyMetadata<bool> IsFrameworkSavePasswordEnabledProperty = am_CreatePropertyMetaData<bool>("IsFrameworkSavePasswordEnabled", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.FRAMEWORKSAVEPASSWORD, true);
        [AB_DefaultValueUse(true)]
        [DataMember]
        public bool IsFrameworkSavePasswordEnabled
        {
            get { return am_GetPropertyValue(IsFrameworkSavePasswordEnabledProperty); }
            set { am_SetPropertyValue(IsFrameworkSavePasswordEnabledProperty, value); }
        }

        public static AB_PropertyMetadata<bool?> FrameworkSavePasswordProperty = am_CreatePropertyMetaData<bool?>("FrameworkSavePassword", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.FRAMEWORKSAVEPASSWORD, false);
        [AB_DefaultValueUse(true)]
        [DataMember]
        public bool? FrameworkSavePassword
        {
            get { return am_GetPropertyValue(FrameworkSavePasswordProperty); }
            set { am_SetPropertyValue(FrameworkSavePasswordProperty, value); }
        }

        /// <summary>
        /// The proxy settings that follow default to null, and FrameworkUseProxy defaults to false.
        /// </summary>
        public static AB_PropertyMetadata<bool?> FrameworkUseProxyProperty = am_CreatePropertyMetaData<bool?>("FrameworkUseProxy", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.USEPROXYSERVER, false);
        [AB_DefaultValueUse(true)]
        [DataMember]
        public bool? FrameworkUseProxy
        {
            get { return am_GetPropertyValue(FrameworkUseProxyProperty); }
            set { am_SetPropertyValue(FrameworkUseProxyProperty, value); }
        }

        public static AB_PropertyMetadata<string> FrameworkProxyAddressProperty = am_CreatePropertyMetaData<string>("FrameworkProxyAddress", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.PROXYADDRESS, null);
        [DataMember]
        public string FrameworkProxyAddress
        {
            get { return am_GetPropertyValue(FrameworkProxyAddressProperty); }
            set { am_SetPropertyValue(FrameworkProxyAddressProperty, value); }
        }

        /// <summary>
        /// Null means no proxy port has been set.
        /// </summary>
        public static AB_PropertyMetadata<int?> FrameworkProxyPortProperty = am_CreatePropertyMetaData<int?>("FrameworkProxyPort", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.PROXYPORT, null);
        [DataMember]
        public int? FrameworkProxyPort
        {
            get { return am_GetPropertyValue(FrameworkProxyPortProperty); }
            set { am_SetPropertyValue(FrameworkProxyPortProperty, value); }
        }

        public static AB_PropertyMetadata<string> FrameworkProxyUserProperty = am_CreatePropertyMetaData<string>("FrameworkProxyUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.PROXYUSER, null);
        [DataMember]
        public string FrameworkProxyUser
        {
            get { return am_GetPropertyValue(FrameworkProxyUserProperty); }
            set { am_SetPropertyValue(FrameworkProxyUserProperty, value); }
        }

        public static AB_PropertyMetadata<string> FrameworkProxyPasswordProperty = am_CreatePropertyMetaData<string>("FrameworkProxyPassword", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.PROXYPASSWORD, null);
        [DataMember]
        public string FrameworkProxyPassword
        {
            get { return am_GetPropertyValue(FrameworkProxyPasswordProperty); }
            set { am_SetPropertyValue(FrameworkProxyPasswordProperty, value); }
        }

        public static AB_PropertyMetadata<string> CodeFactoryConfigurationProperty = am_CreatePropertyMetaData<string>("CodeFactoryConfiguration", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CODEFACTORYCONFIGURATION, null);
        [DataMember]
        public string CodeFactoryConfiguration
        {
            get { return am_GetPropertyValue(CodeFactoryConfigurationProperty); }
            set { am_SetPropertyValue(CodeFactoryConfigurationProperty, value); }
        }

        /// <summary>
        /// Every instance returns the same shared metadata object.
        /// </summary>
        public override AB_EntityInfo ap_EntityInfo
        {
            get { return AB_WizardConfigurationEntity._EntityInfo; }
        }

        /// <summary>
        /// Static field initializers run before this body, so all the property metadata fields
        /// above already exist when am_GetPropertyInfo builds _EntityInfo from this type and its
        /// two message and two description resource types.
        /// </summary>
        static AB_WizardConfigurationEntity()
        {
            am_GetPropertyInfo(typeof(AB_WizardConfigurationEntity),
                typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource),
                typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource),
                typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource),
                typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.DescriptionResource),
                out _EntityInfo);
        }
    }
}
