/*
 * Defines a data-contract business entity that links a query condition ID to a query group ID and
 * holds a list of nullable condition IDs for the group. Each property reads and writes its value
 * through base-class accessors, passing a static metadata object for that property. The static
 * constructor creates the three metadata objects first and then builds the shared entity info from
 * this type and two pairs of message and description resources. When no title, message field or
 * unique name has been assigned, the overriding getters compute defaults: the title comes from the
 * current title mode, the message field is that title in quotes, and the unique name is a fixed
 * prefix.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text;
using System.Windows;
using System.Diagnostics.CodeAnalysis;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity.Properties;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    [DataContract]
    public partial class AB_QueryGroupEntity : AB_BusinessObjectEntityBase
    {
        #region Properties

        #region Static Properties

        #region _EntityInfo Metadata
        /// <summary>
        /// Shared by every instance. RG_DoStaticInit fills it once during static construction, and
        /// ap_EntityInfo returns it unchanged.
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
            // Runs only after the static constructor has assigned all three metadata fields. Each
            // local resource type is passed ahead of its shared counterpart from the
            // NORSAVAN.AcceleratorShared namespace.
            am_GetPropertyInfo(typeof(AB_QueryGroupEntity), typeof(MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(DescriptionResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource), out _EntityInfo);

            // Called after _EntityInfo is assigned, so a hook implementation can already see the
            // entity info.
            ap_StaticInitialization();
        }
        #endregion

        #region PropertyMetaData Fields

        /// <summary>
        /// Public, static and writable, so one object per property is shared by all instances. The
        /// property getter and setter both pass this object to the base-class accessors.
        /// </summary>
        public static AB_PropertyMetadata<Nullable<int>> QueryConditionIDProperty;
        public static AB_PropertyMetadata<Nullable<int>> QueryGroupIDProperty;
        public static AB_PropertyMetadata<ObservableCollection<Nullable<int>>> ConditionsInGroupProperty;
        #endregion

        #region Static Constructor
        /// <summary>
        /// C# runs this once, before the first instance is created or a static member is used. As a
        /// result, the metadata fields and _EntityInfo are set before any property accessor or
        /// ap_EntityInfo runs.
        /// </summary>
        static AB_QueryGroupEntity()
        {
            QueryConditionIDProperty = am_CreatePropertyMetaData<Nullable<int>>("QueryConditionID", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.QUERYCONDITIONID, null);
            QueryGroupIDProperty = am_CreatePropertyMetaData<Nullable<int>>("QueryGroupID", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.QUERYGROUPID, null);
            // Uses a literal display text rather than a DescriptionResource entry. Like the other
            // two, it passes null as the last argument.
            ConditionsInGroupProperty = am_CreatePropertyMetaData<ObservableCollection<Nullable<int>>>("ConditionsInGroup", "Conditions In Group", null);

            RG_DoStaticInit();
        }
        #endregion

        #endregion

        #region Instance Properties

        #region Standard Properties
        /// <summary>
        /// QUERYCONDITIONID property
        ///</summary>
        [AB_ReceivedBroadcastDataMember("QueryConditionID")]
        [AB_Key]
        [AB_DoNotCopy]
        [AB_RequiredField("BasicRequiredFieldError")]
        [Required]
        [Display(Name = "QUERYCONDITIONID", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public Nullable<int> QueryConditionID
        {
            // This key field also carries the DataAnnotations Required attribute, so a null value
            // fails when DataAnnotations validation runs on the entity.
            get
            {
                return am_GetPropertyValue<Nullable<int>>(QueryConditionIDProperty);
            }
            set
            {
                am_SetPropertyValue<Nullable<int>>(QueryConditionIDProperty, value);
            }
        }


        /// <summary>
        /// QUERYGROUPID property
        ///</summary>
        [AB_Key]
        [AB_DoNotCopy]
        [AB_RequiredField("BasicRequiredFieldError")]
        [Required]
        [Display(Name = "QUERYGROUPID", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public Nullable<int> QueryGroupID
        {
            // Carries the same key, required and length attributes as QueryConditionID, but not
            // the AB_ReceivedBroadcastDataMember attribute.
            get
            {
                return am_GetPropertyValue<Nullable<int>>(QueryGroupIDProperty);
            }
            set
            {
                am_SetPropertyValue<Nullable<int>>(QueryGroupIDProperty, value);
            }
        }


        /// <summary>
        /// CONDITIONSINGROUP property
        ///</summary>
        [DataMember]
        public ObservableCollection<Nullable<int>> ConditionsInGroup
        {
            get
            {
                // Returns whatever collection was last stored through the setter. The metadata for
                // this property was created with null as its last argument.
                return am_GetPropertyValue<ObservableCollection<Nullable<int>>>(ConditionsInGroupProperty);
            }
            set
            {
                am_SetPropertyValue<ObservableCollection<Nullable<int>>>(ConditionsInGroupProperty, value);
            }
        }
        #endregion

        #region Additional Properties
        public override string ap_Title
        {
            get
            {
                // A non-empty title that has been assigned takes priority. Only a null or empty
                // base value falls back to text chosen from ap_TitleMode.
                if (String.IsNullOrEmpty(base.ap_Title))
                {
                    StringBuilder rField = new StringBuilder();
                    // OPEN, NEW, EDIT, SAVE or DISPLAY
                    switch (ap_TitleMode)
                    {
                        // New, EditNew and EditAccept all produce the same TitleNew text.
                        case AB_TitleMode.New:
                        case AB_TitleMode.EditNew:
                        case AB_TitleMode.EditAccept:
                            {
                                rField.AppendFormat("{0}", MessageResource.TitleNew);
                                break;
                            }
                        case AB_TitleMode.Display:
                            {
                                rField.AppendFormat("{0}", MessageResource.TitleDisplay);
                                break;
                            }
                        case AB_TitleMode.Open:
                            {
                                rField.AppendFormat("{0}", MessageResource.TitleOpen);
                                break;
                            }
                        case AB_TitleMode.Subbrowser:
                            {
                                rField.AppendFormat("{0}", MessageResource.TitleSubbrowser);
                                break;
                            }
                        default:
                            {
                                // Any mode not listed above falls back to TitleOpen, but here a
                                // trailing space is added, which the explicit Open case does not
                                // do.
                                rField.AppendFormat("{0} ", MessageResource.TitleOpen);
                                break;
                            }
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
                    // Wraps the effective title in double quotes. For example, a title of Open
                    // becomes "Open" with the quote characters included. Because ap_Title also
                    // falls back, this text follows the title mode.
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
                    // Fixed fallback text. Nothing that identifies the instance is appended after
                    // the dash.
                    return "Query Group - " ;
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
