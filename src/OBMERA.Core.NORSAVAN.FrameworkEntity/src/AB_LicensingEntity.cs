/*
 * Defines a serializable business entity holding two four-part versions (a program version and a
 * data version) plus a license key string. Every stored value is kept in the base class's property
 * store, not in instance fields. The static constructor first builds one metadata object per
 * stored property, then calls RG_DoStaticInit, which fills the shared _EntityInfo that
 * ap_EntityInfo returns for every instance. Each public property reads and writes through
 * am_GetPropertyValue and am_SetPropertyValue keyed by its metadata object. The two Version
 * properties are computed views over four of those values each, and the message and unique-name
 * texts fall back to built-in values when the base holds none.
 */
using System;
using OBMERA.Core.NORSAVAN.Base;
using System.Runtime.Serialization;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    [DataContract]
    public class AB_LicensingEntity : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// Shared by all instances and assigned only through the out argument in RG_DoStaticInit.
        /// The static constructor calls that method, so the field is set before any instance or
        /// static member of this class is used.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;
        /// <summary>
        /// Keys into the base property store, one per stored value. Each is created in the static
        /// constructor with its name, a description and a null default value.
        /// </summary>
        public static AB_PropertyMetadata<int?> VersionMajorProperty;
        public static AB_PropertyMetadata<int?> VersionMinorProperty;
        public static AB_PropertyMetadata<int?> VersionRevisionProperty;
        public static AB_PropertyMetadata<int?> VersionBuildProperty;
        public static AB_PropertyMetadata<string> LicenseKeyProperty;
        public static AB_PropertyMetadata<int?> DataMajorVersionProperty;
        public static AB_PropertyMetadata<int?> DataMinorVersionProperty;
        public static AB_PropertyMetadata<int?> DataRevisionProperty;
        public static AB_PropertyMetadata<int?> DataBuildProperty;

        public override AB_EntityInfo ap_EntityInfo
        {
            get
            {
                return _EntityInfo;
            }
        }

        /// <summary>
        /// Passes this type, together with the local and shared message and description resource
        /// types, to am_GetPropertyInfo, which hands back the entity info through its out parameter
        /// into _EntityInfo.
        /// </summary>
        private static void RG_DoStaticInit()
        {
            AB_BusinessObjectEntityBase.am_GetPropertyInfo(
                typeof(AB_LicensingEntity),
                typeof(Properties.MessageResource),
                typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource),
                typeof(Properties.DescriptionResource), 
                typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource),
                out _EntityInfo
            );
        }

        /// <summary>
        /// The integer parts below carry an AB_Length limit of 2 and the license key a limit of
        /// 32000, all reported under the BasicLengthError key.
        /// </summary>
        [AB_Length(2, "BasicLengthError")]
        [DataMember]
        public int? VersionMajor
        {
            get
            {
                return am_GetPropertyValue<int?>(VersionMajorProperty);
            }
            set
            {
                am_SetPropertyValue(VersionMajorProperty, value);
            }
        }
        [AB_Length(2, "BasicLengthError")]
        [DataMember]
        public int? VersionMinor
        {
            get
            {
                return am_GetPropertyValue<int?>(VersionMinorProperty);
            }
            set
            {
                am_SetPropertyValue(VersionMinorProperty, value);
            }
        }
        [AB_Length(2, "BasicLengthError")]
        [DataMember]
        public int? VersionRevision
        {
            get
            {
                return am_GetPropertyValue<int?>(VersionRevisionProperty);
            }
            set
            {
                am_SetPropertyValue(VersionRevisionProperty, value);
            }
        }
        [AB_Length(2, "BasicLengthError")]
        [DataMember]
        public int? VersionBuild
        {
            get
            {
                return am_GetPropertyValue<int?>(VersionBuildProperty);
            }
            set
            {
                am_SetPropertyValue(VersionBuildProperty, value);
            }
        }
        [AB_Length(32000, "BasicLengthError")]
        [DataMember]
        public string LicenseKey
        {
            get
            {
                return am_GetPropertyValue<string>(LicenseKeyProperty);
            }
            set
            {
                am_SetPropertyValue(LicenseKeyProperty, value);
            }
        }
        [AB_Length(2, "BasicLengthError")]
        [DataMember]
        public int? DataMajorVersion
        {
            get
            {
                return am_GetPropertyValue<int?>(DataMajorVersionProperty);
            }
            set
            {
                am_SetPropertyValue(DataMajorVersionProperty, value);
            }
        }
        [AB_Length(2, "BasicLengthError")]
        [DataMember]
        public int? DataMinorVersion
        {
            get
            {
                return am_GetPropertyValue<int?>(DataMinorVersionProperty);
            }
            set
            {
                am_SetPropertyValue(DataMinorVersionProperty, value);
            }
        }
        [AB_Length(2, "BasicLengthError")]
        [DataMember]
        public int? DataRevision
        {
            get
            {
                return am_GetPropertyValue<int?>(DataRevisionProperty);
            }
            set
            {
                am_SetPropertyValue(DataRevisionProperty, value);
            }
        }
        [AB_Length(2, "BasicLengthError")]
        [DataMember]
        public int? DataBuild
        {
            get
            {
                return am_GetPropertyValue<int?>(DataBuildProperty);
            }
            set
            {
                am_SetPropertyValue(DataBuildProperty, value);
            }
        }
        /// <summary>
        /// Marked AB_VirtualMember and not DataMember, so it is not serialized as a data member of
        /// its own. It is rebuilt on every read from the four stored data parts.
        /// </summary>
        [AB_VirtualMember]
        public Version DataFullVersion
        {
            get
            {
                // Any unset part counts as 0, so an entity with only DataMajorVersion = 3 yields
                // 3.0.0.0.
                return new Version(DataMajorVersion ?? 0, DataMinorVersion ?? 0, DataRevision ?? 0, DataBuild ?? 0);
            }
            set
            {
                // Copies each component of the given Version into its stored part, one setter at a
                // time. A null value throws on value.Major before anything is written.
                DataMajorVersion = value.Major;
                DataMinorVersion = value.Minor;
                DataRevision = value.Revision;
                DataBuild = value.Build;
            }
        }
        [AB_VirtualMember]
        public Version FullVersion
        {
            get
            {
                // Uses the same rule as DataFullVersion: missing parts become 0. For example,
                // VersionMajor 2 and VersionMinor 5 with the rest unset give 2.5.0.0.
                return new Version(VersionMajor ?? 0, VersionMinor ?? 0, VersionRevision ?? 0, VersionBuild ?? 0);
            }
            set
            {
                // Writes the four parts one after another through the property setters, and each
                // of those goes to the base store.
                VersionMajor = value.Major;
                VersionMinor = value.Minor;
                VersionRevision = value.Revision;
                VersionBuild = value.Build;
            }
        }
        public override string ap_MessageField
        {
            get
            {
                // With no stored message, the title wrapped in double quotes is returned instead:
                // a title of Licensing gives "Licensing" including the quotes. This fallback is
                // computed on each read and never stored.
                if (string.IsNullOrEmpty(base.ap_MessageField))
                {
                    return String.Format("\"{0}\"", this.ap_Title);
                }
                return base.ap_MessageField;
            }
            set
            {
                // Stores the value as given, so setting null or an empty string brings the
                // quoted-title fallback back on the next read.
                base.ap_MessageField = value;
            }
        }
        public override string ap_UniqueName
        {
            get
            {
                // A null or empty stored name yields the fixed default name. Any other stored name
                // is returned unchanged, and the setter below passes values straight to the base.
                if (string.IsNullOrEmpty(base.ap_UniqueName))
                {
                    return "Licensing - FWLC";
                }
                return base.ap_UniqueName;
            }
            set
            {
                base.ap_UniqueName = value;
            }
        }
        static AB_LicensingEntity()
        {
            // Each metadata object gets the property's name, its description text from the shared
            // description resource, and a null default.
            VersionMajorProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>(
                name: "VersionMajor",
                description: global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.VERSIONMAJOR,
                defaultValue: null);

            VersionMinorProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>(
                name: "VersionMinor",
                description: global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.VERSIONMINOR,
                defaultValue: null);

            VersionRevisionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>(
                name: "VersionRevision",
                description: global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.VERSIONREVISION,
                defaultValue: null);

            VersionBuildProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>(
                name: "VersionBuild",
                description: global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.VERSIONBUILD,
                defaultValue: null);

            LicenseKeyProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>(
                name: "LicenseKey",
                description: global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LICENSEKEY,
                defaultValue: null);

            DataMajorVersionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>(
                name: "DataMajorVersion",
                description: global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DATAMAJORVERSION,
                defaultValue: null);

            DataMinorVersionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>(
                name: "DataMinorVersion",
                description: global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DATAMINORVERSION,
                defaultValue: null);

            DataRevisionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>(
                name: "DataRevision",
                description: global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DATAREVISION,
                defaultValue: null);

            DataBuildProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>(
                name: "DataBuild",
                description: global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DATABUILD,
                defaultValue: null);

            // Called last so that all nine metadata fields are already assigned when
            // am_GetPropertyInfo runs for this type.
            RG_DoStaticInit();
        }

    }
}
