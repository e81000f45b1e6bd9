/*
 * Defines a data-contract business entity whose fields hold identifying numbers, a name, a
 * description, user and run-time details, a nested AB_QueryEntity, two integer-keyed dictionaries
 * and a row number. Each property stores its value through base-class accessors, passing a static
 * metadata object for that property. The static constructor first creates all fifteen metadata
 * objects and then builds the shared entity info from this type and two pairs of message and
 * description resources. If no title, message field or unique name has been assigned, the getters
 * compute defaults, and the title combines the title-mode text with the Name property.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    [DataContract]
    public partial class AB_QueryResultsEntity : AB_BusinessObjectEntityBase
    {
        #region Properties

        #region Static Properties

        #region _EntityInfo Metadata
        /// <summary>
        /// Shared by every instance. RG_DoStaticInit fills it once during static construction, and
        /// ap_EntityInfo returns it as is.
        /// </summary>
        static AB_EntityInfo _EntityInfo;
        /// <summary>
        /// Optional partial hook. If no other part of the class implements it, the C# compiler
        /// removes the call in RG_DoStaticInit.
        /// </summary>
        static partial void ap_StaticInitialization();

        /// <summary>
        /// Data for the entity in total (properties, messages, etc.)
        ///</summary>
        public override AB_EntityInfo ap_EntityInfo
        {
            get
            {
                return _EntityInfo;
            }
        }

        private static void RG_DoStaticInit()
        {
            // Runs after all fifteen metadata fields are assigned. The resource types are fully
            // qualified because this file has no using directive for the Properties namespace, and
            // each local resource is passed before its shared counterpart.
            am_GetPropertyInfo(typeof(AB_QueryResultsEntity), typeof(FrameworkEntity.Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(FrameworkEntity.Properties.DescriptionResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource), out _EntityInfo);

            // Called only after _EntityInfo is set, so a hook implementation can read it.
            ap_StaticInitialization();
        }
        #endregion

        #region PropertyMetaData Fields

        /// <summary>
        /// One public, writable, static metadata object per property, shared by all instances. Each
        /// property's getter and setter pass it to the base-class accessors.
        /// </summary>
        public static AB_PropertyMetadata<Nullable<int>> QueryIDProperty;
        public static AB_PropertyMetadata<string> NameProperty;
        public static AB_PropertyMetadata<string> DescriptionProperty;
        public static AB_PropertyMetadata<Nullable<int>> SystemNumberProperty;
        public static AB_PropertyMetadata<Nullable<int>> ModuleNumberProperty;
        public static AB_PropertyMetadata<string> TypeProperty;
        public static AB_PropertyMetadata<Nullable<int>> UserIDProperty;
        public static AB_PropertyMetadata<Nullable<bool>> LockedtoUserProperty;
        public static AB_PropertyMetadata<string> LastRunUserProperty;
        public static AB_PropertyMetadata<Nullable<DateTime>> LastRunDatetimeProperty;
        public static AB_PropertyMetadata<Nullable<int>> TimeExecutedProperty;
        public static AB_PropertyMetadata<AB_QueryEntity> QueryProperty;
        public static AB_PropertyMetadata<Dictionary<int, string>> EntitiesProperty;
        public static AB_PropertyMetadata<Dictionary<int, AB_BusinessObjectEntityBase>> ResultEntitiesProperty;
        public static AB_PropertyMetadata<Nullable<int>> RowNumberProperty;
        #endregion

        #region Static Constructor
        /// <summary>
        /// C# runs this once, before the first instance is created or a static member is used.
        /// Every metadata field is created before RG_DoStaticInit, which runs last.
        /// </summary>
        static AB_QueryResultsEntity()
        {
            QueryIDProperty = am_CreatePropertyMetaData<Nullable<int>>("QueryID", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.QUERYID, null);
            NameProperty = am_CreatePropertyMetaData<string>("Name", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.NAME, null);
            DescriptionProperty = am_CreatePropertyMetaData<string>("Description", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DESCRIPTION, null);
            SystemNumberProperty = am_CreatePropertyMetaData<Nullable<int>>("SystemNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMNUMBER, null);
            ModuleNumberProperty = am_CreatePropertyMetaData<Nullable<int>>("ModuleNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.MODULENUMBER, null);
            TypeProperty = am_CreatePropertyMetaData<string>("Type", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.TYPE, null);
            UserIDProperty = am_CreatePropertyMetaData<Nullable<int>>("UserID", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.USERID, null);
            // This is the only metadata object given false instead of null as its last argument.
            // The LockedtoUser property also carries AB_DefaultValueUse(AB_RecordMode.New).
            LockedtoUserProperty = am_CreatePropertyMetaData<Nullable<bool>>("LockedtoUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LOCKEDTOUSER, false);
            LastRunUserProperty = am_CreatePropertyMetaData<string>("LastRunUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTRUNUSER, null);
            LastRunDatetimeProperty = am_CreatePropertyMetaData<Nullable<DateTime>>("LastRunDatetime", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTRUNDATETIME, null);
            TimeExecutedProperty = am_CreatePropertyMetaData<Nullable<int>>("TimeExecuted", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.TIMEEXECUTED, null);
            QueryProperty = am_CreatePropertyMetaData<AB_QueryEntity>("Query", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.QUERY, null);
            EntitiesProperty = am_CreatePropertyMetaData<Dictionary<int, string>>("Entities", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ENTITIES, null);
            // Reuses the ENTITIES description resource, so ResultEntities and Entities get the
            // same display text.
            ResultEntitiesProperty = am_CreatePropertyMetaData<Dictionary<int, AB_BusinessObjectEntityBase>>("ResultEntities", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.ENTITIES, null);
            // The display text is the literal RowNumber rather than a DescriptionResource entry.
            RowNumberProperty = am_CreatePropertyMetaData<Nullable<int>>("RowNumber", "RowNumber", null);

            RG_DoStaticInit();
        }
        #endregion

        #endregion

        #region Instance Properties

        #region Standard Properties
        /// <summary>
        /// QUERYID property
        ///</summary>
        [Display(Name = "QUERYID", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public Nullable<int> QueryID
        {
            // This property has no Required or key attribute, so DataAnnotations validation
            // accepts a null QueryID.
            get
            {
                return am_GetPropertyValue<Nullable<int>>(QueryIDProperty);
            }
            set
            {
                am_SetPropertyValue<Nullable<int>>(QueryIDProperty, value);
            }
        }


        /// <summary>
        /// NAME property
        ///</summary>
        [Display(Name = "NAME", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [StringLength(60)]
        [AB_Length(60, "BasicLengthError")]
        [DataMember]
        public string Name
        {
            // The DataAnnotations StringLength(60) attribute rejects names longer than 60
            // characters during validation. The same value supplies the suffix of the default
            // ap_Title.
            get
            {
                return am_GetPropertyValue<string>(NameProperty);
            }
            set
            {
                am_SetPropertyValue<string>(NameProperty, value);
            }
        }


        /// <summary>
        /// DESCRIPTION property
        ///</summary>
        [Display(Name = "DESCRIPTION", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [StringLength(1024)]
        [AB_Length(1024, "BasicLengthError")]
        [DataMember]
        public string Description
        {
            // StringLength(1024) limits the description to 1024 characters under DataAnnotations
            // validation. Null is allowed because no Required attribute is present.
            get
            {
                return am_GetPropertyValue<string>(DescriptionProperty);
            }
            set
            {
                am_SetPropertyValue<string>(DescriptionProperty, value);
            }
        }


        /// <summary>
        /// SYSTEMNUMBER property
        ///</summary>
        [Display(Name = "SYSTEMNUMBER", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public Nullable<int> SystemNumber
        {
            get
            {
                return am_GetPropertyValue<Nullable<int>>(SystemNumberProperty);
            }
            set
            {
                am_SetPropertyValue<Nullable<int>>(SystemNumberProperty, value);
            }
        }


        /// <summary>
        /// MODULENUMBER property
        ///</summary>
        [Display(Name = "MODULENUMBER", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public Nullable<int> ModuleNumber
        {
            get
            {
                return am_GetPropertyValue<Nullable<int>>(ModuleNumberProperty);
            }
            set
            {
                am_SetPropertyValue<Nullable<int>>(ModuleNumberProperty, value);
            }
        }


        /// <summary>
        /// TYPE property
        ///</summary>
        [Display(Name = "TYPE", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [StringLength(10)]
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string Type
        {
            // StringLength(10) limits this text to 10 characters during DataAnnotations
            // validation.
            get
            {
                return am_GetPropertyValue<string>(TypeProperty);
            }
            set
            {
                am_SetPropertyValue<string>(TypeProperty, value);
            }
        }


        /// <summary>
        /// USERID property
        ///</summary>
        [AB_CreateUser]
        [Display(Name = "USERID", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public Nullable<int> UserID
        {
            // The only property in this entity marked AB_CreateUser. Like the other numeric
            // fields, it is nullable and carries a length attribute of 10.
            get
            {
                return am_GetPropertyValue<Nullable<int>>(UserIDProperty);
            }
            set
            {
                am_SetPropertyValue<Nullable<int>>(UserIDProperty, value);
            }
        }


        /// <summary>
        /// LOCKEDTOUSER property
        ///</summary>
        [AB_DefaultValueUse(AB_RecordMode.New)]
        [Display(Name = "LOCKEDTOUSER", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [DataMember]
        public Nullable<bool> LockedtoUser
        {
            get
            {
                // Starts from the metadata created with false, so this can read false rather than
                // null until another value is set.
                return am_GetPropertyValue<Nullable<bool>>(LockedtoUserProperty);
            }
            set
            {
                am_SetPropertyValue<Nullable<bool>>(LockedtoUserProperty, value);
            }
        }


        /// <summary>
        /// LASTRUNUSER property
        ///</summary>
        [Display(Name = "LASTRUNUSER", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [StringLength(128)]
        [AB_Length(128, "BasicLengthError")]
        [DataMember]
        public string LastRunUser
        {
            get
            {
                // StringLength(128) limits this name to 128 characters under DataAnnotations
                // validation.
                return am_GetPropertyValue<string>(LastRunUserProperty);
            }
            set
            {
                am_SetPropertyValue<string>(LastRunUserProperty, value);
            }
        }


        /// <summary>
        /// LASTRUNDATETIME property
        ///</summary>
        [Display(Name = "LASTRUNDATETIME", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [DataMember]
        public Nullable<DateTime> LastRunDatetime
        {
            get
            {
                // A nullable DateTime, so an unset value is null rather than DateTime.MinValue.
                return am_GetPropertyValue<Nullable<DateTime>>(LastRunDatetimeProperty);
            }
            set
            {
                am_SetPropertyValue<Nullable<DateTime>>(LastRunDatetimeProperty, value);
            }
        }


        /// <summary>
        /// TIMEEXECUTED property
        ///</summary>
        [Display(Name = "TIMEEXECUTED", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public Nullable<int> TimeExecuted
        {
            get
            {
                return am_GetPropertyValue<Nullable<int>>(TimeExecutedProperty);
            }
            set
            {
                am_SetPropertyValue<Nullable<int>>(TimeExecutedProperty, value);
            }
        }


        /// <summary>
        /// QUERY property
        ///</summary>
        [DataMember]
        public AB_QueryEntity Query
        {
            get
            {
                // Holds a nested entity object. Because the property has DataMember,
                // DataContractSerializer includes it when this entity is serialized.
                return am_GetPropertyValue<AB_QueryEntity>(QueryProperty);
            }
            set
            {
                am_SetPropertyValue<AB_QueryEntity>(QueryProperty, value);
            }
        }


        /// <summary>
        /// ENTITIES property
        ///</summary>
        [DataMember]
        public Dictionary<int, string> Entities
        {
            get
            {
                // Part of the data contract. Keys are integers and values are strings, and the
                // display text comes from the same ENTITIES resource used by ResultEntities.
                return am_GetPropertyValue<Dictionary<int, string>>(EntitiesProperty);
            }
            set
            {
                am_SetPropertyValue<Dictionary<int, string>>(EntitiesProperty, value);
            }
        }


        /// <summary>
        /// RESULTENTITIES property
        ///</summary>
        public Dictionary<int, AB_BusinessObjectEntityBase> ResultEntities
        {
            // This is the only property here without DataMember. In this DataContract class,
            // DataContractSerializer therefore omits it, so its dictionary is not carried by
            // data-contract serialization.
            get
            {
                return am_GetPropertyValue<Dictionary<int, AB_BusinessObjectEntityBase>>(ResultEntitiesProperty);
            }
            set
            {
                am_SetPropertyValue<Dictionary<int, AB_BusinessObjectEntityBase>>(ResultEntitiesProperty, value);
            }
        }


        /// <summary>
        /// ROWNUMBER property
        ///</summary>
        [DataMember]
        public Nullable<int> RowNumber
        {
            get
            {
                // Created with a literal display name and null as the last argument, and included
                // in the data contract.
                return am_GetPropertyValue<Nullable<int>>(RowNumberProperty);
            }
            set
            {
                am_SetPropertyValue<Nullable<int>>(RowNumberProperty, value);
            }
        }
        #endregion

        #region Additional Properties
        /// <summary>
        /// The SuppressMessage attribute only silences the CA1065 code-analysis rule for this
        /// property and has no runtime effect.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
        public override string ap_Title
        {
            get
            {
                // A non-empty title that has been assigned is returned unchanged. Only a null or
                // empty base value leads to a title built from the mode and Name.
                if (String.IsNullOrEmpty(base.ap_Title))
                {
                    StringBuilder rField = new StringBuilder();
                    // OPEN, NEW, EDIT, SAVE or DISPLAY
                    switch (ap_TitleMode)
                    {
                        // New, EditNew and EditAccept all map to the TitleNew text.
                        case AB_TitleMode.New:
                        case AB_TitleMode.EditNew:
                        case AB_TitleMode.EditAccept:
                            {
                                rField.AppendFormat("{0}", Properties.MessageResource.TitleNew);
                                break;
                            }
                        case AB_TitleMode.Display:
                            {
                                rField.AppendFormat("{0}", Properties.MessageResource.TitleDisplay);
                                break;
                            }
                        case AB_TitleMode.Open:
                            {
                                rField.AppendFormat("{0}", Properties.MessageResource.TitleOpen);
                                break;
                            }
                        case AB_TitleMode.Subbrowser:
                            {
                                rField.AppendFormat("{0}", Properties.MessageResource.TitleSubbrowser);
                                break;
                            }
                        default:
                            {
                                // Modes not listed above use TitleOpen followed by a trailing
                                // space, unlike the explicit Open case.
                                rField.AppendFormat("{0} ", Properties.MessageResource.TitleOpen);
                                break;
                            }
                    }
                    // A null, empty or whitespace-only Name adds nothing. Otherwise a space and
                    // the name follow the mode text: for example, Display mode with Name Orders
                    // gives the TitleDisplay text, one space, then Orders. In the default branch
                    // the mode text already ends with a space, so two spaces come before the name.
                    if (!string.IsNullOrWhiteSpace(Name))
                    {
                        rField.AppendFormat(" {0}", Name);
                    }
                    return rField.ToString();
                }
                else
                    return base.ap_Title;
            }
            set { base.ap_Title = value; }
        }

        public override string ap_MessageField
        {
            get
            {
                if (String.IsNullOrEmpty(base.ap_MessageField))
                {
                    // Wraps the effective title in double quotes. Because ap_Title falls back to
                    // the mode text plus Name, this default changes with both of them.
                    return "\"" + ap_Title + "\"";
                }
                else
                    return base.ap_MessageField;
            }
            set { base.ap_MessageField = value; }
        }

        public override string ap_UniqueName
        {
            get
            {
                if (String.IsNullOrEmpty(base.ap_UniqueName))
                {
                    // Fixed fallback text. No name or ID is appended after the dash.
                    return "Query Results - " ;
                }
                else
                    return base.ap_UniqueName;
            }
            set { base.ap_UniqueName = value; }
        }
        #endregion
        #endregion
        #endregion
    }
}
