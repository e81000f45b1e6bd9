/*
 * Describes one generation system as a serializable data contract. It extends AB_SystemEntity with
 * child collections of applications and modules, naming standards, configuration and add-on
 * assembly references. The static constructor builds the type's metadata once, and every instance
 * shares it through ap_EntityInfo. The key counter exposed here is not per instance: it reads and
 * writes a static on AB_SystemEntity, so serializing or deserializing any instance touches state
 * that all instances share.
 */
#region

using System;
using System.Collections.ObjectModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity.Properties;
using System.Runtime.Serialization;

#endregion

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    [DataContractAttribute]
    [KnownType(typeof(AB_GenerationModuleEntity))]
    public class AB_GenerationSystemEntity : AB_SystemEntity
    {
        #region Property Setup

        /// <summary>
        /// Assigned once by the static constructor; every instance returns this same object.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;

        public override AB_EntityInfo ap_EntityInfo
        {
            get { return AB_GenerationSystemEntity._EntityInfo; }
        }

        /// <summary>
        /// Property constant for GenerationApplications
        /// </summary>
        public const string GenerationApplicationsProperty = "GenerationApplications";

        /// <summary>
        /// Property constant for GenerationModuleCollection
        /// </summary>
        public const string GenerationModuleCollectionPropertyName = "GenerationModuleCollection";
        #endregion

        #region Intriduced Properties

        public const string ValueAddAssemblyReferencesProperty = "ValueAddAssemblyReferences";

        /// <summary>
        /// The short member names fix the element names in the serialized form, so renaming the C#
        /// property keeps existing payloads readable. The same holds for cf through cl below.
        /// </summary>
        [DataMemberAttribute(Name = "ce")]
        public Int32 _CurrentKeyNumber
        {
            get
            {
                Int32 _CurrKeyNumber = AB_SystemEntity._CurrentKeyNum;
                return _CurrKeyNumber;
            }
            set
            {
                // Deserializing any instance assigns here, so the last payload read sets the
                // counter for every instance in the process.
                AB_SystemEntity._CurrentKeyNum = value;
            }
        }

        [DataMemberAttribute(Name = "cf")]
        public Int32 SystemNumberToCopy { get; set; }

        [DataMemberAttribute(Name = "cg")]
        public Boolean CopyCommandBars { get; set; }

        [DataMemberAttribute(Name = "ch")]
        public Boolean CopyAppAndModuleRefs { get; set; }

        /// <summary>
        /// This property has no DataMember attribute, so it is left out of serialization and is
        /// null on an instance produced by the serializer.
        /// </summary>
        public ObservableCollection<AB_DropDownRelationship> DropdownRelationships { get; set; }

        #endregion
        #region Static Constructor

        /// <summary>
        /// Static constructor for initializing property information
        /// </summary>
        static AB_GenerationSystemEntity()
        {
            // Runs before the type is first used. The resource types passed here feed the property
            // metadata that is stored in _EntityInfo.
            AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(AB_GenerationSystemEntity),
                                                           typeof(MessageResource),
                                                           typeof(DataController.Properties.AcceleratorMessageFile),
                                                           typeof(DataController.Properties.AcceleratorDescriptions),
                                                           typeof(DescriptionResource),
                                                           out _EntityInfo);
        }
        #endregion

        #region Constructors

        public AB_GenerationSystemEntity(bool AutoIncrement)
            : base(AutoIncrement)
        {
            // Only this collection is created here; GenerationApplications,
            // GenerationModuleCollection and ValueAddApplicationsandModules stay null until
            // assigned. The DataContract serializer does not run constructors, so a deserialized
            // instance has this list only if the payload carries it.
            ValueAddAssemblyReferences = new ObservableCollection<AB_ValueAddAssemblyReference>();
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public AB_GenerationSystemEntity()
        {
            ValueAddAssemblyReferences = new ObservableCollection<AB_ValueAddAssemblyReference>();
        }

        #endregion

        #region Child Collections
        [DataMemberAttribute(Name = "ci")]
        public ObservableCollection<AB_GenerationApplicationEntity> GenerationApplications { get; set; }

        [DataMemberAttribute(Name = "cj")]
        public ObservableCollection<AB_GenerationModuleEntity> GenerationModuleCollection { get; set; }

        [DataMemberAttribute(Name = "ck")]
        public AB_SystemNamingStdEntity NamingStandards { get; set; }

        [DataMemberAttribute(Name = "cl")]
        public AB_SystemConfigurationEntity SystemConfiguration { get; set; }

        #endregion

        /// <summary>
        /// No Name is given here, so the serialized element name is the property name itself.
        /// </summary>
        [DataMemberAttribute()]
        public ObservableCollection<AB_ValueAddAssemblyReference> ValueAddAssemblyReferences { get; set; }

        [DataMemberAttribute()]
        public ObservableCollection<AB_GenerationApplicationEntity> ValueAddApplicationsandModules { get; set; }
    }
}
