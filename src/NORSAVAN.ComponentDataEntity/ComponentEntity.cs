/*
 * Describes one component record as a serializable entity whose values are kept and fetched
 * through static per-property metadata objects rather than backing fields. The static constructor
 * first creates one metadata object per property, each with its property name, a label from the
 * shared description resource and a default value. It then calls RG_DoStaticInit, which hands the
 * type and four resource classes to the base helper and gets back the entity info that all
 * instances share. Every accessor reads or writes through the base class using its own metadata
 * object, while attributes declare the key, lengths, audit roles and message keys. The title and
 * unique-name overrides generate text whenever the base value is empty.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;

using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.ComponentDataEntity
{
    /// <summary>
    /// Every value property below carries DataMember and so travels with the contract; the static
    /// metadata fields are static and so are never part of the serialized data.
    /// </summary>
    [DataContract]
    ///<summary>
    ///Represents the business object entity Component
    ///</summary>
    public class ComponentEntity : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// Shared by every instance; it stays null until the last step of the static constructor,
        /// RG_DoStaticInit, fills it through an out argument.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;
        /// <summary>
        /// These public static fields are the keys the accessors pass to the base get and set
        /// methods, and all are assigned once in the static constructor. Each property's getter and
        /// setter use the field with the matching name, so a new property needs both a field here
        /// and a creation call in the static constructor.
        /// </summary>
        public static AB_PropertyMetadata<Nullable<int>> ComponentIDProperty;
        public static AB_PropertyMetadata<String> ComponentReferenceNameProperty;
        public static AB_PropertyMetadata<String> ComponentNameProperty;
        public static AB_PropertyMetadata<String> DescriptionProperty;
        public static AB_PropertyMetadata<String> CreateUserProperty;
        public static AB_PropertyMetadata<Nullable<DateTime>> CreateDateProperty;
        public static AB_PropertyMetadata<Nullable<TimeSpan>> CreateTimeProperty;
        public static AB_PropertyMetadata<String> CreateJobProperty;
        public static AB_PropertyMetadata<String> CreateJobNumberProperty;
        public static AB_PropertyMetadata<String> CreateSystemUserProperty;
        public static AB_PropertyMetadata<String> LastChangeUserProperty;
        public static AB_PropertyMetadata<Nullable<DateTime>> LastChangeDateProperty;
        public static AB_PropertyMetadata<Nullable<TimeSpan>> LastChangeTimeProperty;
        public static AB_PropertyMetadata<String> LastChangeJobProperty;
        public static AB_PropertyMetadata<String> LastChangeJobNumberProperty;
        public static AB_PropertyMetadata<String> LastChangeSystemUserProperty;
        public static AB_PropertyMetadata<String> DeleteFlagProperty;
        public static AB_PropertyMetadata<String> DeleteUserProperty;
        public static AB_PropertyMetadata<Nullable<DateTime>> DeleteDateProperty;
        public static AB_PropertyMetadata<Nullable<TimeSpan>> DeleteTimeProperty;
        public static AB_PropertyMetadata<String> DeleteJobProperty;
        public static AB_PropertyMetadata<String> DeleteJobNumberProperty;
        public static AB_PropertyMetadata<String> DeleteSystemUserProperty;

        ///<summary>
        ///Gets the AB_EntityInfo instance associated with the business object entity Component
        ///</summary>
        public override AB_EntityInfo ap_EntityInfo
        {
            get
            {
                // An instance can only exist after the static constructor has finished, so this
                // never returns the value from before RG_DoStaticInit ran, and every instance
                // returns the same object.
                return _EntityInfo;
            }
        }

        /// <summary>
        /// Kept apart from the metadata creation and called only from the end of the static
        /// constructor, once every metadata field is set.
        /// </summary>
        private static void RG_DoStaticInit()
        {
            // Passes the entity type, then this assembly's message resource, the shared message
            // resource, this assembly's description resource and the shared description resource,
            // in that order; the built info arrives through the out parameter into _EntityInfo.
            AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(ComponentEntity), typeof(NORSAVAN.ComponentDataEntity.Properties.MessageResource), typeof(NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(NORSAVAN.ComponentDataEntity.Properties.DescriptionResource), typeof(NORSAVAN.AcceleratorShared.Properties.DescriptionResource), out _EntityInfo);
        }

        #region Property Accessors and Metadata
        /// <summary>
        /// ComponentID is the only property marked AB_Key and the only one whose metadata default
        /// is 0 rather than null. Its length limit is 8 with the shared BasicLengthError message,
        /// its default-value use is tied to update mode, and the first attribute names the message
        /// key reported for this field.
        /// </summary>
        [AB_FieldInErrorForMessage("FWCPIDnotanallowedvaluefilelookup")]
        [AB_DefaultValueUse(AB_RecordMode.Update)]
        [AB_Key]
        [AB_Length(8, "BasicLengthError")]
        [DataMember()]
        public Nullable<int> ComponentID
        {
            get
            {
                // There is no backing field: the base class holds the value under
                // ComponentIDProperty, and every property below repeats this get and set pattern
                // with its own metadata field.
                return this.am_GetPropertyValue<Nullable<int>>(ComponentIDProperty);
            }
            set
            {
                // Null is a legal value for the nullable type; the default of 0 comes from the
                // metadata created in the static constructor, not from this setter.
                this.am_SetPropertyValue<Nullable<int>>(ComponentIDProperty, value);
            }
        }


        /// <summary>
        /// Reference name, name and description share a 60-character limit. ComponentName is also
        /// the text that the generated window title ends with.
        /// </summary>
        [AB_Length(60, "BasicLengthError")]
        [DataMember()]
        public String ComponentReferenceName
        {
            get
            {
                return this.am_GetPropertyValue<String>(ComponentReferenceNameProperty);
            }
            set
            {
                this.am_SetPropertyValue<String>(ComponentReferenceNameProperty, value);
            }
        }


        [AB_Length(60, "BasicLengthError")]
        [DataMember()]
        public String ComponentName
        {
            get
            {
                return this.am_GetPropertyValue<String>(ComponentNameProperty);
            }
            set
            {
                this.am_SetPropertyValue<String>(ComponentNameProperty, value);
            }
        }


        [AB_Length(60, "BasicLengthError")]
        [DataMember()]
        public String Description
        {
            get
            {
                return this.am_GetPropertyValue<String>(DescriptionProperty);
            }
            set
            {
                this.am_SetPropertyValue<String>(DescriptionProperty, value);
            }
        }

        /// <summary>
        /// The create, last-change and delete groups mirror each other: user, date, time, job, job
        /// number and system user. Only user, date and time carry role attributes such as
        /// AB_CreateUser; job, job number and system user are plain length-checked strings.
        /// </summary>
        [AB_CreateUser()]
        [AB_Length(10, "BasicLengthError")]
        [DataMember()]
        public String CreateUser
        {
            get
            {
                return this.am_GetPropertyValue<String>(CreateUserProperty);
            }
            set
            {
                this.am_SetPropertyValue<String>(CreateUserProperty, value);
            }
        }




        /// <summary>
        /// A length of 10 is declared on this nullable date and 8 on the time below; the
        /// last-change and delete date and time properties repeat the same 10 and 8.
        /// </summary>
        [AB_CreateDate()]
        [AB_Length(10, "BasicLengthError")]
        [DataMember()]
        public Nullable<DateTime> CreateDate
        {
            get
            {
                return this.am_GetPropertyValue<Nullable<DateTime>>(CreateDateProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<DateTime>>(CreateDateProperty, value);
            }
        }


        [AB_CreateTime()]
        [AB_Length(8, "BasicLengthError")]
        [DataMember()]
        public Nullable<TimeSpan> CreateTime
        {
            get
            {
                return this.am_GetPropertyValue<Nullable<TimeSpan>>(CreateTimeProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<TimeSpan>>(CreateTimeProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember()]
        public String CreateJob
        {
            get
            {
                return this.am_GetPropertyValue<String>(CreateJobProperty);
            }
            set
            {
                this.am_SetPropertyValue<String>(CreateJobProperty, value);
            }
        }

        /// <summary>
        /// Job numbers are limited to 6 characters, while job names and both kinds of user name are
        /// limited to 10.
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [DataMember()]
        public String CreateJobNumber
        {
            get
            {
                return this.am_GetPropertyValue<String>(CreateJobNumberProperty);
            }
            set
            {
                this.am_SetPropertyValue<String>(CreateJobNumberProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember()]
        public String CreateSystemUser
        {
            get
            {
                return this.am_GetPropertyValue<String>(CreateSystemUserProperty);
            }
            set
            {
                this.am_SetPropertyValue<String>(CreateSystemUserProperty, value);
            }
        }

        [AB_LastChangeUser()]
        [AB_Length(10, "BasicLengthError")]
        [DataMember()]
        public String LastChangeUser
        {
            get
            {
                return this.am_GetPropertyValue<String>(LastChangeUserProperty);
            }
            set
            {
                this.am_SetPropertyValue<String>(LastChangeUserProperty, value);
            }
        }




        [AB_LastChangeDate()]
        [AB_Length(10, "BasicLengthError")]
        [DataMember()]
        public Nullable<DateTime> LastChangeDate
        {
            get
            {
                return this.am_GetPropertyValue<Nullable<DateTime>>(LastChangeDateProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<DateTime>>(LastChangeDateProperty, value);
            }
        }


        [AB_LastChangeTime()]
        [AB_Length(8, "BasicLengthError")]
        [DataMember()]
        public Nullable<TimeSpan> LastChangeTime
        {
            get
            {
                return this.am_GetPropertyValue<Nullable<TimeSpan>>(LastChangeTimeProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<TimeSpan>>(LastChangeTimeProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember()]
        public String LastChangeJob
        {
            get
            {
                return this.am_GetPropertyValue<String>(LastChangeJobProperty);
            }
            set
            {
                this.am_SetPropertyValue<String>(LastChangeJobProperty, value);
            }
        }

        [AB_Length(6, "BasicLengthError")]
        [DataMember()]
        public String LastChangeJobNumber
        {
            get
            {
                return this.am_GetPropertyValue<String>(LastChangeJobNumberProperty);
            }
            set
            {
                this.am_SetPropertyValue<String>(LastChangeJobNumberProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember()]
        public String LastChangeSystemUser
        {
            get
            {
                return this.am_GetPropertyValue<String>(LastChangeSystemUserProperty);
            }
            set
            {
                this.am_SetPropertyValue<String>(LastChangeSystemUserProperty, value);
            }
        }


        /// <summary>
        /// The one-character flag carries no role attribute, unlike DeleteUser, DeleteDate and
        /// DeleteTime, and its metadata default is null.
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [DataMember()]
        public String DeleteFlag
        {
            get
            {
                return this.am_GetPropertyValue<String>(DeleteFlagProperty);
            }
            set
            {
                this.am_SetPropertyValue<String>(DeleteFlagProperty, value);
            }
        }

        /// <summary>
        /// AB_DeletedUser, AB_DeletedDate and AB_DeletedTime mark the delete group the same way the
        /// create and last-change attributes mark theirs.
        /// </summary>
        [AB_DeletedUser()]
        [AB_Length(10, "BasicLengthError")]
        [DataMember()]
        public String DeleteUser
        {
            get
            {
                return this.am_GetPropertyValue<String>(DeleteUserProperty);
            }
            set
            {
                this.am_SetPropertyValue<String>(DeleteUserProperty, value);
            }
        }




        [AB_DeletedDate()]
        [AB_Length(10, "BasicLengthError")]
        [DataMember()]
        public Nullable<DateTime> DeleteDate
        {
            get
            {
                return this.am_GetPropertyValue<Nullable<DateTime>>(DeleteDateProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<DateTime>>(DeleteDateProperty, value);
            }
        }


        [AB_DeletedTime()]
        [AB_Length(8, "BasicLengthError")]
        [DataMember()]
        public Nullable<TimeSpan> DeleteTime
        {
            get
            {
                return this.am_GetPropertyValue<Nullable<TimeSpan>>(DeleteTimeProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<TimeSpan>>(DeleteTimeProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember()]
        public String DeleteJob
        {
            get
            {
                return this.am_GetPropertyValue<String>(DeleteJobProperty);
            }
            set
            {
                this.am_SetPropertyValue<String>(DeleteJobProperty, value);
            }
        }

        [AB_Length(6, "BasicLengthError")]
        [DataMember()]
        public String DeleteJobNumber
        {
            get
            {
                return this.am_GetPropertyValue<String>(DeleteJobNumberProperty);
            }
            set
            {
                this.am_SetPropertyValue<String>(DeleteJobNumberProperty, value);
            }
        }

        [AB_Length(10, "BasicLengthError")]
        [DataMember()]
        public String DeleteSystemUser
        {
            get
            {
                return this.am_GetPropertyValue<String>(DeleteSystemUserProperty);
            }
            set
            {
                this.am_SetPropertyValue<String>(DeleteSystemUserProperty, value);
            }
        }




        ///<summary>
        ///A String representing the corresponding DALTAVO Business Object
        ///</summary>
        public static String OBMERA_DaltavoBusinessObjectName
        {
            get
            {
                // Static field initializers run before the static constructor body, and reading
                // this static property triggers both, so the fixed name below is always set by the
                // time it is returned.
                return _OBMERA_DaltavoBxName;
            }
        }

        /// <summary>
        /// Only this initializer assigns the value within the class, so the public getter always
        /// returns the same text.
        /// </summary>
        private static String _OBMERA_DaltavoBxName = "RFWCPBX1";




        #endregion

        #region Constructor

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used. Each
        /// creation call gives the property name as a string spelled the same as the C# property,
        /// its label from the shared description resource, and its default value. All of these
        /// calls come before RG_DoStaticInit.
        /// </summary>
        static ComponentEntity()
        {
            // The only non-null default, 0; every other metadata object below is created with
            // null.
            ComponentIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<int>>("ComponentID", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.COMPONENTID, 0);
            ComponentReferenceNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ComponentReferenceName", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.COMPONENTREFERENCENAME, null);
            ComponentNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("ComponentName", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.COMPONENTNAME, null);
            DescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("Description", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DESCRIPTION, null);
            CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("CreateUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEUSER, null);
            CreateDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<DateTime>>("CreateDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEDATE, null);
            CreateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<TimeSpan>>("CreateTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATETIME, null);
            CreateJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("CreateJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOB, null);
            CreateJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("CreateJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER, null);
            CreateSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("CreateSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER, null);
            LastChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("LastChangeUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEUSER, null);
            LastChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<DateTime>>("LastChangeDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDATE, null);
            LastChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<TimeSpan>>("LastChangeTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGETIME, null);
            LastChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("LastChangeJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOB, null);
            LastChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("LastChangeJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOBNUMBER, null);
            LastChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("LastChangeSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGESYSTEMUSER, null);
            DeleteFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("DeleteFlag", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEFLAG, null);
            DeleteUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("DeleteUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEUSER, null);
            DeleteDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<DateTime>>("DeleteDate", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEDATE, null);
            DeleteTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Nullable<TimeSpan>>("DeleteTime", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETETIME, null);
            DeleteJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("DeleteJob", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEJOB, null);
            DeleteJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("DeleteJobNumber", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETEJOBNUMBER, null);
            DeleteSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<String>("DeleteSystemUser", NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DELETESYSTEMUSER, null);

            // Called last, so the shared entity info is built only after all 23 metadata fields
            // have been assigned.
            RG_DoStaticInit();
        }
        #endregion
        #region Public Properties

        /// <summary>
        /// An explicitly set title always wins. The generated one is rebuilt on every read and
        /// never stored, so it follows later changes to ComponentName or to the title mode.
        /// </summary>
        public override String ap_Title
        {
            set
            {
                // Setting null or an empty string brings the generated title back, because the
                // getter tests the base value with IsNullOrEmpty.
                base.ap_Title = value;
            }
            get
            {
                if (String.IsNullOrEmpty(base.ap_Title))
                {
                    StringBuilder title = new StringBuilder();
                    // Each listed mode adds a localized prefix followed by a space. A mode that
                    // matches no case adds nothing, so the title is just the component name.
                    switch (base.ap_TitleMode)
                    {
                        case AB_TitleMode.Add:
                            title.AppendFormat("{0} ", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleNew);
                            break;
                        case AB_TitleMode.Copy:
                        // The numeric mode 5 shares the Copy branch, so Add, Copy and mode 5 all
                        // produce the TitleNew prefix.
                        // case (AB_TitleMode)5: is AB_TitleMode.Copy in OBMERA.Core.NORSAVAN.Base, listed just above
                            title.AppendFormat("{0} ", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleNew);
                            break;
                        case AB_TitleMode.Display:
                            title.AppendFormat("{0} ", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleDisplay);
                            break;
                        case AB_TitleMode.Edit:
                            // Edit mode takes its prefix from TitleOpen.
                            title.AppendFormat("{0} ", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleOpen);
                            break;
                        case AB_TitleMode.Subbrowser:
                            title.AppendFormat("{0} ", NORSAVAN.AcceleratorShared.Properties.MessageResource.TitleSubbrowser);
                            break;
                    }
                    // Example: mode Edit with ComponentName "Pump" gives the TitleOpen text, a
                    // space, then "Pump". A null ComponentName appends nothing, leaving only the
                    // prefix and its trailing space.
                    title.Append(ComponentName);
                    return title.ToString();
                }
                else
                {
                    // Reached only once a non-empty title has been stored through the setter or by
                    // the base class.
                    return base.ap_Title;
                }
            }
        }
        /// <summary>
        /// Same fallback pattern as ap_Title, but the default does not depend on any field of the
        /// record, so every component without a stored unique name reports the same text.
        /// </summary>
        public override String ap_UniqueName
        {
            set
            {
                base.ap_UniqueName = value;
            }
            get
            {
                // Null and empty are treated alike here too, so storing an empty string restores
                // the default.
                if (String.IsNullOrEmpty(base.ap_UniqueName))
                {
                    StringBuilder name = new StringBuilder();
                    // The default text is a constant; "FWCP" is also the prefix of the message key
                    // declared on ComponentID.
                    name.Append("Component - FWCP");
                    return name.ToString();
                }
                // Reached only when a non-empty unique name has been stored, which then replaces
                // the default.
                return base.ap_UniqueName;
            }
        }

        #endregion
    }
}
