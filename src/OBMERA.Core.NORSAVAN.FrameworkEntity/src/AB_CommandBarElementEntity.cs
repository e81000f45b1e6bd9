/*
 * Defines one entry of a command bar as a data-contract business entity. An entry is a command, a
 * separator or a sub-menu, and it is keyed by command bar number, element type and sequence
 * number. The static constructor creates one metadata object per stored property and then passes
 * the type to am_GetPropertyInfo; the resulting entity info is shared by every instance through
 * ap_EntityInfo. Most properties read and write their values through am_GetPropertyValue and
 * am_SetPropertyValue, keyed by those metadata objects. Command, SubMenuID and SubMenuCommandBar
 * are held in ordinary members instead. Setting ElementType rewrites Element, am_CreateCopy clones
 * an entry together with its nested bar, and the explicit AB_IResolveAssemblies members build
 * layer type names from one module constant.
 */
namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    #region Using
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Text;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using OBMERA.Core.NORSAVAN.Base;
    using global::NORSAVAN.AcceleratorShared;
    #endregion

    #region Using Resources
    using global::NORSAVAN.AcceleratorShared.Properties;
    using DESC = global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource;
    using AEDESC = OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.DescriptionResource;
    using AEMSG = OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource;
    #endregion

    /// <summary>
    /// Command bar element/button
    /// </summary>
    [DataContract]
    public partial class AB_CommandBarElementEntity : AB_BusinessObjectEntityBase, AB_IResolveAssemblies
    {
        #region Attributes
        /// <summary>
        /// Filled once through the out parameter of am_GetPropertyInfo at the end of the static
        /// constructor. It is returned unchanged by ap_EntityInfo, so all instances of this type
        /// share one entity description object.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;

        /// <summary>
        /// Declaration of metadata for <see cref="CommandBarNumber"/> property
        /// </summary>
        public static AB_PropertyMetadata<int?> CommandBarNumberProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="ElementType"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> ElementTypeProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="SequenceNumber"/> property
        /// </summary>
        public static AB_PropertyMetadata<int?> SequenceNumberProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="ComponentID"/> property
        /// </summary>
        public static AB_PropertyMetadata<int?> ComponentIDProperty;
        /// <summary>
        /// Backs SubMenuID. Unlike most values in this class it has no property metadata, so it
        /// bypasses am_GetPropertyValue and am_SetPropertyValue and no change notification is
        /// raised when it is set.
        /// </summary>
        private int _SubMenuID;
        /// <summary>
        /// Declaration of metadata for <see cref="SubMenuPopupCommandBarNumber"/> property
        /// </summary>
        public static AB_PropertyMetadata<int?> SubMenuPopupCommandBarNumberProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="Checkbutton"/> property
        /// </summary>
        public static AB_PropertyMetadata<bool> CheckbuttonProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="CheckGroup"/> property
        /// </summary>
        public static AB_PropertyMetadata<int?> CheckGroupProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="ShowImage"/> property
        /// </summary>
        public static AB_PropertyMetadata<bool> ShowImageProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="ShowText"/> property
        /// </summary>
        public static AB_PropertyMetadata<bool> ShowTextProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="ZeroItemsSelected"/> property.<br/>
        /// Property substitutes inherited property because of database field length limitation.
        /// </summary>
        public static new AB_PropertyMetadata<string> ZeroItemsSelectedProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="OneItemSelected"/> property.<br/>
        /// Property substitutes inherited property because of database field length limitation.
        /// </summary>
        public static new AB_PropertyMetadata<string> OneItemSelectedProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="MultipleItemsSelected"/> property.<br/>
        /// Property substitutes inherited property because of database field length limitation.
        /// </summary>
        public static new AB_PropertyMetadata<string> MultipleItemsSelectedProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="OpenState"/> property.<br/>
        /// Property substitutes inherited property because of database field length limitation.
        /// </summary>
        public static new AB_PropertyMetadata<string> OpenStateProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="NewState"/> property.<br/>
        /// Property substitutes inherited property because of database field length limitation.
        /// </summary>
        public static new AB_PropertyMetadata<string> NewStateProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="DisplayState"/> property.<br/>
        /// Property substitutes inherited property because of database field length limitation.
        /// </summary>
        public static new AB_PropertyMetadata<string> DisplayStateProperty;
        /// <summary>
        /// Backs Command. It stays null until a value is assigned or the getter runs; the getter
        /// then replaces null with an empty AB_CommandEntity, so callers never see null through the
        /// property.
        /// </summary>
        private AB_CommandEntity _Command;
        /// <summary>
        /// Declaration of metadata for <see cref="ReferenceType"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> ReferenceTypeProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="ReferenceTypeExtension"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> ReferenceTypeExtensionProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="ReferenceNumber"/> property
        /// </summary>
        public static AB_PropertyMetadata<int?> ReferenceNumberProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="CommandID"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> CommandIDProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="SystemFlag"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> SystemFlagProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="ActiveFlag"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> ActiveFlagProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="ActiveChangeDate"/> property
        /// </summary>
        public static AB_PropertyMetadata<int?> ActiveChangeDateProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="ActiveChangeTime"/> property
        /// </summary>
        public static AB_PropertyMetadata<int?> ActiveChangeTimeProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="ActiveChangeUser"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> ActiveChangeUserProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="ActiveChangeSystemUser"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> ActiveChangeSystemUserProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="ActiveChangeJob"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> ActiveChangeJobProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="ActiveChangeJobNumber"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> ActiveChangeJobNumberProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="CreateDate"/> property
        /// </summary>
        public static AB_PropertyMetadata<int?> CreateDateProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="CreateTime"/> property
        /// </summary>
        public static AB_PropertyMetadata<int?> CreateTimeProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="CreateUser"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> CreateUserProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="CreateSystemUser"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> CreateSystemUserProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="CreateJob"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> CreateJobProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="CreateJobNumber"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> CreateJobNumberProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="LastChangeDate"/> property
        /// </summary>
        public static AB_PropertyMetadata<int?> LastChangeDateProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="LastChangeTime"/> property
        /// </summary>
        public static AB_PropertyMetadata<int?> LastChangeTimeProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="LastChangeUser"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> LastChangeUserProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="LastChangeSystemUser"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> LastChangeSystemUserProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="LastChangeJob"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> LastChangeJobProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="LastChangeJobNumber"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> LastChangeJobNumberProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="SubMenuCommandBarName"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> SubMenuCommandBarNameProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="SubMenuCommandBarDescription"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> SubMenuCommandBarDescriptionProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="CommandName"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> CommandNameProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="Commanddescription"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> CommanddescriptionProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="ComponentReferenceName"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> ComponentReferenceNameProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="ComponentName"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> ComponentNameProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="ComponentDescription"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> ComponentDescriptionProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="RunTriggerFlagYN"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> RunTriggerFlagYNProperty;
        /// <summary>
        /// Declaration of metadata for <see cref="Element"/> property
        /// </summary>
        public static AB_PropertyMetadata<string> ElementProperty;
        /// <summary>
        /// Assigned once in the static constructor and read only through the static
        /// ap_DaltavoBusinessObjectName. It does not vary between instances.
        /// </summary>
        private static string _DaltavoBxName;
        #endregion

        #region Constructors
        /// <summary>
        /// Runs once per type, before first use. Each metadata field is created from a property
        /// name string and a description resource. That string is the only link between a metadata
        /// object and the property that uses it, so it must match the property name exactly. A
        /// third argument supplies a default value where one exists.
        /// </summary>
        static AB_CommandBarElementEntity()
        {
            CommandBarNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("CommandBarNumber", DESC.COMMANDBARNUMBER);
            // ElementType defaults to "COMMAND". That is the same value which, when assigned
            // through the property setter, copies CommandID into Element.
            ElementTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ElementType", DESC.ELEMENTTYPE, "COMMAND");
            SequenceNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("SequenceNumber", DESC.SEQUENCENUMBER);
            ComponentIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("ComponentID", DESC.COMPONENTID);
            SubMenuPopupCommandBarNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("SubMenuPopupCommandBarNumber", DESC.SUBMENUPOPUPCOMMANDBARNUMBER);
            // The three bool flags register an explicit default of false, the same as the default
            // of bool itself.
            CheckbuttonProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool>("Checkbutton", DESC.CHECK, false);
            CheckGroupProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("CheckGroup", DESC.CHECKGROUP);
            ShowImageProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool>("ShowImage", DESC.SHOWIMAGE, false);
            ShowTextProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool>("ShowText", DESC.SHOWTEXT, false);
            // These six state texts use the fields declared with new. They therefore register
            // metadata of their own under the inherited names instead of reusing the base class's
            // metadata objects.
            ZeroItemsSelectedProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ZeroItemsSelected", DESC.ZEROITEMSSELECTED);
            OneItemSelectedProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("OneItemSelected", DESC.ONEITEMSELECTED);
            MultipleItemsSelectedProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("MultipleItemsSelected", DESC.MULTIPLEITEMSSELECTED);
            OpenStateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("OpenState", DESC.OPENRECORDSTATE);
            NewStateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("NewState", DESC.NEWRECORDSTATE);
            DisplayStateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DisplayState", DESC.DISPLAYRECORDSTATE);
            ReferenceTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ReferenceType", DESC.REFERENCETYPE);
            ReferenceTypeExtensionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ReferenceTypeExtension", DESC.REFERENCETYPEEXTENSION);
            ReferenceNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("ReferenceNumber", DESC.REFERENCENUMBER);
            CommandIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CommandID", DESC.COMMANDID);
            SystemFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("SystemFlag", DESC.SYSTEMFLAG);
            // ActiveFlag starts as "A". Its property carries AB_DefaultValueUse(true), whereas
            // ElementType's default is tied to AB_RecordMode.New.
            ActiveFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveFlag", DESC.ACTIVEFLAG, "A");
            ActiveChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("ActiveChangeDate", DESC.ACTIVECHANGEDATE);
            ActiveChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("ActiveChangeTime", DESC.ACTIVECHANGETIME);
            ActiveChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeUser", DESC.ACTIVECHANGEUSER);
            ActiveChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeSystemUser", DESC.ACTIVECHANGESYSTEMUSER);
            ActiveChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeJob", DESC.ACTIVECHANGEJOB);
            ActiveChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeJobNumber", DESC.ACTIVECHANGEJOBNUMBER);
            CreateDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("CreateDate", DESC.CREATEDATE);
            CreateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("CreateTime", DESC.CREATETIME);
            CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateUser", DESC.CREATEUSER);
            CreateSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateSystemUser", DESC.CREATESYSTEMUSER);
            CreateJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJob", DESC.CREATEJOB);
            CreateJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJobNumber", DESC.CREATEJOBNUMBER);
            LastChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("LastChangeDate", DESC.LASTCHANGEDATE);
            LastChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("LastChangeTime", DESC.LASTCHANGETIME);
            LastChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeUser", DESC.LASTCHANGEUSER);
            LastChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeSystemUser", DESC.LASTCHANGESYSTEMUSER);
            LastChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeJob", DESC.LASTCHANGEJOB);
            LastChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeJobNumber", DESC.LASTCHANGEJOBNUMBER);
            // The remaining entries cover descriptive names and texts, the trigger flag and the
            // Element display value. None of them registers a default.
            SubMenuCommandBarNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("SubMenuCommandBarName", DESC.SUBMENUCOMMANDBARNAME);
            SubMenuCommandBarDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("SubMenuCommandBarDescription", DESC.SUBMENUCOMMANDBARDESCRIPTION);
            CommandNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CommandName", DESC.COMMANDNAME);
            CommanddescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Commanddescription", DESC.COMMANDDESCRIPTION);
            ComponentReferenceNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ComponentReferenceName", DESC.COMPONENTREFERENCENAME);
            ComponentNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ComponentName", DESC.COMPONENTNAME);
            ComponentDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ComponentDescription", DESC.COMPONENTDESCRIPTION);
            RunTriggerFlagYNProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("RunTriggerFlagYN", DESC.RUNTRIGGERFLAGYN);
            ElementProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Element", DESC.ELEMENT);

            // Fixed business object name, exposed through ap_DaltavoBusinessObjectName.
            _DaltavoBxName = "RFWBEBX1";

            // Called after every metadata field above has been assigned, so all of them are set
            // when the entity type is handed over. The type arguments pass message and description
            // resources from both this assembly and the shared one. The result is stored in
            // _EntityInfo through the out parameter.
            AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(AB_CommandBarElementEntity), typeof(AEMSG), typeof(MessageResource), typeof(DescriptionResource), typeof(AEDESC), out _EntityInfo);
        }

        /// <inheritdocs/>
        public override AB_EntityInfo ap_EntityInfo
        {
            get
            {
                // Returns the static _EntityInfo computed in the static constructor; no
                // per-instance work happens on read.
                return _EntityInfo;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Does no setup of its own beyond calling the base constructor.
        /// </summary>
        public AB_CommandBarElementEntity()
            : base()
        {
        }

        /// <summary>
        /// Builds a new entry and copies each listed value across through the public setters, so
        /// any setter logic also runs on the copy. Members not listed here are not carried over,
        /// including ap_Host, ap_Parameter and any title or message text stored through ap_Title or
        /// ap_MessageField.
        /// </summary>
        public AB_CommandBarElementEntity am_CreateCopy()
        {
            AB_CommandBarElementEntity copy = new AB_CommandBarElementEntity();
            copy.Checkbutton = this.Checkbutton;
            copy.CheckGroup = this.CheckGroup;
            // Reading this.Command goes through its lazy getter, so a source with no command gains
            // an empty AB_CommandEntity at this point. The copy then receives that same reference
            // rather than a clone, so later changes to the command object are seen by both
            // entries.
            copy.Command = this.Command;
            copy.CommandBarNumber = this.CommandBarNumber;
            copy.ComponentID = this.ComponentID;
            // ElementType is assigned before CommandID and Element. For a source of type
            // "COMMAND", the setter copies the copy's CommandID, which has not been assigned yet,
            // into Element. For "SEPARATOR", it writes the underscore text. The explicit Element
            // assignment further down overwrites both results, so the copy ends up with the
            // source's Element. Moving that assignment above this one would let the setter's value
            // win instead.
            copy.ElementType = this.ElementType;
            copy.MultipleItemsSelected = this.MultipleItemsSelected;
            copy.NewState = this.NewState;
            copy.OneItemSelected = this.OneItemSelected;
            copy.OpenState = this.OpenState;
            copy.DisplayState = this.DisplayState;
            copy.SequenceNumber = this.SequenceNumber;
            copy.ShowImage = this.ShowImage;
            copy.ShowText = this.ShowText;
            // Reads the private field directly, which gives the same value as the SubMenuID
            // getter.
            copy.SubMenuID = this._SubMenuID;
            copy.ZeroItemsSelected = this.ZeroItemsSelected;
            copy.CommandID = this.CommandID;
            copy.CommandName = this.CommandName;
            copy.Commanddescription = this.Commanddescription;
            copy.ComponentName = this.ComponentName;
            copy.ComponentReferenceName = this.ComponentReferenceName;
            copy.ComponentDescription = this.ComponentDescription;
            // Overwrites whatever the ElementType setter placed in Element above, restoring the
            // source's value exactly.
            copy.Element = this.Element;
            copy.SubMenuPopupCommandBarNumber = this.SubMenuPopupCommandBarNumber;
            copy.ReferenceType = this.ReferenceType;
            copy.ReferenceTypeExtension = this.ReferenceTypeExtension;
            copy.ReferenceNumber = this.ReferenceNumber;
            copy.SystemFlag = this.SystemFlag;
            copy.ActiveFlag = this.ActiveFlag;
            copy.ActiveChangeDate = this.ActiveChangeDate;
            copy.ActiveChangeTime = this.ActiveChangeTime;
            copy.ActiveChangeUser = this.ActiveChangeUser;
            copy.ActiveChangeSystemUser = this.ActiveChangeSystemUser;
            copy.ActiveChangeJob = this.ActiveChangeJob;
            copy.ActiveChangeJobNumber = this.ActiveChangeJobNumber;
            copy.CreateDate = this.CreateDate;
            copy.CreateTime = this.CreateTime;
            copy.CreateUser = this.CreateUser;
            copy.CreateSystemUser = this.CreateSystemUser;
            copy.CreateJob = this.CreateJob;
            copy.CreateJobNumber = this.CreateJobNumber;
            copy.LastChangeDate = this.LastChangeDate;
            copy.LastChangeTime = this.LastChangeTime;
            copy.LastChangeUser = this.LastChangeUser;
            copy.LastChangeSystemUser = this.LastChangeSystemUser;
            copy.LastChangeJob = this.LastChangeJob;
            copy.LastChangeJobNumber = this.LastChangeJobNumber;
            copy.SubMenuCommandBarName = this.SubMenuCommandBarName;
            copy.SubMenuCommandBarDescription = this.SubMenuCommandBarDescription;
            copy.RunTriggerFlagYN = this.RunTriggerFlagYN;
            // The nested bar is cloned through its own am_CreateCopy instead of being shared. When
            // the source has none, the copy's auto-property stays null.
            if (this.SubMenuCommandBar != null)
            {
                copy.SubMenuCommandBar = this.SubMenuCommandBar.am_CreateCopy();
            }

            // The copy carries the same CommandBarNumber, ElementType and SequenceNumber as the
            // source, so its three AB_Key values match until one of them is changed.
            return copy;
        }
        #endregion

        #region Properties

        #region AB_CommandBarElement/CommandBarNumber
        /// <summary>
        /// CommandBarNumber
        /// </summary>
        [AB_Key]
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public Nullable<int> CommandBarNumber
        {
            get
            {
                // First of the three AB_Key properties, together with ElementType and
                // SequenceNumber. The value is held by the base class's property store under
                // CommandBarNumberProperty, not in a field of this class.
                return this.am_GetPropertyValue<Nullable<int>>(CommandBarNumberProperty);
            }
            set
            {
                // Plain store: unlike ElementType, changing this key value does not touch any
                // other property.
                this.am_SetPropertyValue<Nullable<int>>(CommandBarNumberProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/ElementType
        /// <summary>
        /// ElementType
        /// </summary>
        [AB_Key]
        [AB_Length(20, "BasicLengthError")]
        [AB_ValidationMethod(typeof(ValidateCommandBarElementEntity), "InvalidSelectionforCurrentElementType")]
        [AB_DefaultValueUse(AB_RecordMode.New)]
        [DataMember]
        public string ElementType
        {
            get
            {
                // Reads the stored value as is; all dependent work on Element happens in the
                // setter below.
                return this.am_GetPropertyValue<string>(ElementTypeProperty);
            }
            set
            {
                // The new type is stored first, so a handler reacting to the Element notification
                // that follows can already read the updated ElementType.
                this.am_SetPropertyValue<string>(ElementTypeProperty, value);
                // The comparisons are exact and case-sensitive, so "separator", "Command" or null
                // match no branch and leave Element untouched. "SUB-MENU" is matched but changes
                // nothing. The AB_ValidationMethod attribute names
                // InvalidSelectionforCurrentElementType in ValidateCommandBarElementEntity for
                // checking the chosen type.
                if (value == "SEPARATOR")
                {
                    // A separator gets a fixed run of underscores as its Element text, and any
                    // previous Element value is replaced.
                    this.Element = "_____________________________";
                    this.am_FirePropertyChanged("Element");
                }
                else if (value == "COMMAND")
                {
                    // Element takes CommandID as it is at this moment. Example: with CommandID
                    // "SAVE", setting ElementType to "COMMAND" makes Element "SAVE". A later
                    // change of CommandID does not follow, because the CommandID setter has no
                    // such hook, so CommandID has to be set before ElementType.
                    this.Element = this.CommandID;
                    // The Element change notification is raised explicitly, right after the value
                    // is written through the Element property.
                    this.am_FirePropertyChanged("Element");
                }
                else if (value == "SUB-MENU")
                {
                }
            }
        }
        #endregion

        #region AB_CommandBarElement/SequenceNumber
        /// <summary>
        /// SequenceNumber
        /// </summary>
        [AB_Key]
        [AB_Length(3, "BasicLengthError")]
        [DataMember]
        public Nullable<int> SequenceNumber
        {
            get
            {
                // Third key part, next to CommandBarNumber and ElementType. It has no registered
                // default and is never changed by other setters in this class.
                return this.am_GetPropertyValue<Nullable<int>>(SequenceNumberProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<int>>(SequenceNumberProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/ComponentID
        /// <summary>
        /// ComponentID
        /// </summary>
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public Nullable<int> ComponentID
        {
            get
            {
                // Not a key part and not touched by any other member here except am_CreateCopy.
                return this.am_GetPropertyValue<Nullable<int>>(ComponentIDProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<int>>(ComponentIDProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/SubMenuCommandBar

        /// <summary>
        /// SubMenuID is serialized through this property, since the data contract serializer writes
        /// only members marked DataMember; the _SubMenuID field itself carries no such mark.
        /// </summary>
        [DataMember]
        public int SubMenuID
        {
            get
            {
                return _SubMenuID;
            }
            set
            {
                _SubMenuID = value;
            }
        }
        /// <summary>
        /// SubMenuCommandBar
        /// </summary>
        [DataMember]
        public AB_CommandBarEntity SubMenuCommandBar
        {
            // A plain auto-property holding an AB_CommandBarEntity. It starts null, has no
            // metadata, raises no change notification and is still serialized because of its
            // DataMember attribute.
            get;
            set;
        }

        #endregion

        #region AB_CommandBarElement/SubMenuPopupCommandBarNumber
        /// <summary>
        /// SubMenuPopupCommandBarNumber
        /// </summary>
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public Nullable<int> SubMenuPopupCommandBarNumber
        {
            get
            {
                // Held separately from SubMenuCommandBar and SubMenuID; nothing in this class
                // keeps these values in step with one another.
                return this.am_GetPropertyValue<Nullable<int>>(SubMenuPopupCommandBarNumberProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<int>>(SubMenuPopupCommandBarNumberProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/Checkbutton
        /// <summary>
        /// Checkbutton
        /// </summary>
        [AB_Length(5, "BasicLengthError")]
        [DataMember]
        public bool Checkbutton
        {
            get
            {
                // Stored as bool, so it is never null, unlike the Nullable<int> properties; its
                // registered default is false.
                return this.am_GetPropertyValue<bool>(CheckbuttonProperty);
            }
            set
            {
                this.am_SetPropertyValue<bool>(CheckbuttonProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/CheckGroup
        /// <summary>
        /// CheckGroup
        /// </summary>
        [AB_Length(3, "BasicLengthError")]
        [DataMember]
        public Nullable<int> CheckGroup
        {
            get
            {
                // Nullable: an entry without a group simply holds null here.
                return this.am_GetPropertyValue<Nullable<int>>(CheckGroupProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<int>>(CheckGroupProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/ShowImage
        /// <summary>
        /// ShowImage
        /// </summary>
        [AB_Length(5, "BasicLengthError")]
        [DataMember]
        public bool ShowImage
        {
            get
            {
                return this.am_GetPropertyValue<bool>(ShowImageProperty);
            }
            set
            {
                this.am_SetPropertyValue<bool>(ShowImageProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/ShowText
        /// <summary>
        /// ShowText
        /// </summary>
        [AB_Length(5, "BasicLengthError")]
        [DataMember]
        public bool ShowText
        {
            get
            {
                return this.am_GetPropertyValue<bool>(ShowTextProperty);
            }
            set
            {
                this.am_SetPropertyValue<bool>(ShowTextProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/ZeroItemsSelected
        /// <summary>
        /// ZeroItemsSelected
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        public new string ZeroItemsSelected
        {
            get
            {
                // Because this property is declared with new, it hides rather than overrides the
                // inherited one. Code that holds the entity through a base-class reference reaches
                // the inherited property and its metadata, not this one.
                return this.am_GetPropertyValue<string>(ZeroItemsSelectedProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(ZeroItemsSelectedProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/OneItemSelected
        /// <summary>
        /// OneItemSelected
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        public new string OneItemSelected
        {
            get
            {
                // Hides the inherited property in the same way as ZeroItemsSelected, with its own
                // metadata object.
                return this.am_GetPropertyValue<string>(OneItemSelectedProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(OneItemSelectedProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/MultipleItemsSelected
        /// <summary>
        /// MultipleItemsSelected
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        public new string MultipleItemsSelected
        {
            get
            {
                return this.am_GetPropertyValue<string>(MultipleItemsSelectedProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(MultipleItemsSelectedProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/OpenState
        /// <summary>
        /// OpenState
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        public new string OpenState
        {
            get
            {
                // Same hiding as the other state texts: a base-class reference sees the inherited
                // OpenState instead.
                return this.am_GetPropertyValue<string>(OpenStateProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(OpenStateProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/NewState
        /// <summary>
        /// NewState
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        public new string NewState
        {
            get
            {
                return this.am_GetPropertyValue<string>(NewStateProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(NewStateProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/DisplayState
        /// <summary>
        /// DisplayState
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        public new string DisplayState
        {
            get
            {
                return this.am_GetPropertyValue<string>(DisplayStateProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(DisplayStateProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/Command

        /// <summary>
        /// Command
        /// </summary>
        [DataMember]
        public AB_CommandEntity Command
        {
            get
            {
                // Because of the lazy creation, this getter never returns null. After null is
                // assigned, the next read yields a fresh empty AB_CommandEntity. No metadata store
                // is involved, since Command lives only in _Command.
                if (_Command == null)
                    _Command = new AB_CommandEntity();
                return _Command;
            }
            set
            {
                // Keeps the caller's reference without copying it, and calls
                // am_FirePropertyChanged on every assignment, including when the same instance is
                // assigned again.
                this._Command = value;
                this.am_FirePropertyChanged("Command");
            }
        }

        #endregion

        #region AB_CommandBarElement/ReferenceType
        /// <summary>
        /// ReferenceType
        /// </summary>
        [AB_Length(20, "BasicLengthError")]
        [DataMember]
        public string ReferenceType
        {
            get
            {
                return this.am_GetPropertyValue<string>(ReferenceTypeProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(ReferenceTypeProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/ReferenceTypeExtension
        /// <summary>
        /// ReferenceTypeExtension
        /// </summary>
        [AB_Length(20, "BasicLengthError")]
        [DataMember]
        public string ReferenceTypeExtension
        {
            get
            {
                return this.am_GetPropertyValue<string>(ReferenceTypeExtensionProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(ReferenceTypeExtensionProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/ReferenceNumber
        /// <summary>
        /// ReferenceNumber
        /// </summary>
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public Nullable<int> ReferenceNumber
        {
            get
            {
                return this.am_GetPropertyValue<Nullable<int>>(ReferenceNumberProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<int>>(ReferenceNumberProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/CommandID
        /// <summary>
        /// CommandID
        /// </summary>
        [AB_Length(20, "BasicLengthError")]
        [DataMember]
        public string CommandID
        {
            get
            {
                // Feeds Element when ElementType is set to "COMMAND", and is appended to the
                // generated title in ap_Title. Changing it here does not update Element.
                return this.am_GetPropertyValue<string>(CommandIDProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(CommandIDProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/SystemFlag
        /// <summary>
        /// SystemFlag
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        public string SystemFlag
        {
            get
            {
                return this.am_GetPropertyValue<string>(SystemFlagProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(SystemFlagProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/ActiveFlag
        /// <summary>
        /// ActiveFlag
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [AB_DefaultValueUse(true)]
        [DataMember]
        public string ActiveFlag
        {
            get
            {
                // Starts as "A" through its registered default, which AB_DefaultValueUse(true)
                // marks for use.
                return this.am_GetPropertyValue<string>(ActiveFlagProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(ActiveFlagProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/ActiveChangeDate
        /// <summary>
        /// ActiveChangeDate
        /// </summary>
        [AB_Length(8, "BasicLengthError")]
        [AB_DeletedDate]
        [DataMember]
        public Nullable<int> ActiveChangeDate
        {
            get
            {
                // AB_DeletedDate, AB_DeletedTime and AB_DeletedUser tag the ActiveChange date,
                // time and user fields by attribute. This class itself writes them only onto a
                // copy in am_CreateCopy.
                return this.am_GetPropertyValue<Nullable<int>>(ActiveChangeDateProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<int>>(ActiveChangeDateProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/ActiveChangeTime
        /// <summary>
        /// ActiveChangeTime
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [AB_DeletedTime]
        [DataMember]
        public Nullable<int> ActiveChangeTime
        {
            get
            {
                return this.am_GetPropertyValue<Nullable<int>>(ActiveChangeTimeProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<int>>(ActiveChangeTimeProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/ActiveChangeUser
        /// <summary>
        /// ActiveChangeUser
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [AB_DeletedUser]
        [DataMember]
        public string ActiveChangeUser
        {
            get
            {
                return this.am_GetPropertyValue<string>(ActiveChangeUserProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(ActiveChangeUserProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/ActiveChangeSystemUser
        /// <summary>
        /// ActiveChangeSystemUser
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string ActiveChangeSystemUser
        {
            get
            {
                // Unlike ActiveChangeUser, this field and the two job fields carry no audit
                // attribute.
                return this.am_GetPropertyValue<string>(ActiveChangeSystemUserProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(ActiveChangeSystemUserProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/ActiveChangeJob
        /// <summary>
        /// ActiveChangeJob
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string ActiveChangeJob
        {
            get
            {
                return this.am_GetPropertyValue<string>(ActiveChangeJobProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(ActiveChangeJobProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/ActiveChangeJobNumber
        /// <summary>
        /// ActiveChangeJobNumber
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public string ActiveChangeJobNumber
        {
            get
            {
                return this.am_GetPropertyValue<string>(ActiveChangeJobNumberProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(ActiveChangeJobNumberProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/CreateDate
        /// <summary>
        /// CreateDate
        /// </summary>
        [AB_Length(8, "BasicLengthError")]
        [AB_CreateDate]
        [DataMember]
        public Nullable<int> CreateDate
        {
            get
            {
                // The Create fields mirror the ActiveChange group. AB_CreateDate, AB_CreateTime
                // and AB_CreateUser mark the date, time and user by attribute, while the system
                // user and job fields have no marker.
                return this.am_GetPropertyValue<Nullable<int>>(CreateDateProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<int>>(CreateDateProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/CreateTime
        /// <summary>
        /// CreateTime
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [AB_CreateTime]
        [DataMember]
        public Nullable<int> CreateTime
        {
            get
            {
                return this.am_GetPropertyValue<Nullable<int>>(CreateTimeProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<int>>(CreateTimeProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/CreateUser
        /// <summary>
        /// CreateUser
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [AB_CreateUser]
        [DataMember]
        public string CreateUser
        {
            get
            {
                return this.am_GetPropertyValue<string>(CreateUserProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(CreateUserProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/CreateSystemUser
        /// <summary>
        /// CreateSystemUser
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string CreateSystemUser
        {
            get
            {
                return this.am_GetPropertyValue<string>(CreateSystemUserProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(CreateSystemUserProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/CreateJob
        /// <summary>
        /// CreateJob
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string CreateJob
        {
            get
            {
                return this.am_GetPropertyValue<string>(CreateJobProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(CreateJobProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/CreateJobNumber
        /// <summary>
        /// CreateJobNumber
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public string CreateJobNumber
        {
            get
            {
                return this.am_GetPropertyValue<string>(CreateJobNumberProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(CreateJobNumberProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/LastChangeDate
        /// <summary>
        /// LastChangeDate
        /// </summary>
        [AB_Length(8, "BasicLengthError")]
        [AB_LastChangeDate]
        [DataMember]
        public Nullable<int> LastChangeDate
        {
            get
            {
                // AB_LastChangeDate, AB_LastChangeTime and AB_LastChangeUser mark the last-change
                // date, time and user in the same way; the system user and job fields again carry
                // no marker.
                return this.am_GetPropertyValue<Nullable<int>>(LastChangeDateProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<int>>(LastChangeDateProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/LastChangeTime
        /// <summary>
        /// LastChangeTime
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [AB_LastChangeTime]
        [DataMember]
        public Nullable<int> LastChangeTime
        {
            get
            {
                return this.am_GetPropertyValue<Nullable<int>>(LastChangeTimeProperty);
            }
            set
            {
                this.am_SetPropertyValue<Nullable<int>>(LastChangeTimeProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/LastChangeUser
        /// <summary>
        /// LastChangeUser
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [AB_LastChangeUser]
        [DataMember]
        public string LastChangeUser
        {
            get
            {
                return this.am_GetPropertyValue<string>(LastChangeUserProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(LastChangeUserProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/LastChangeSystemUser
        /// <summary>
        /// LastChangeSystemUser
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string LastChangeSystemUser
        {
            get
            {
                return this.am_GetPropertyValue<string>(LastChangeSystemUserProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(LastChangeSystemUserProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/LastChangeJob
        /// <summary>
        /// LastChangeJob
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [DataMember]
        public string LastChangeJob
        {
            get
            {
                return this.am_GetPropertyValue<string>(LastChangeJobProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(LastChangeJobProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/LastChangeJobNumber
        /// <summary>
        /// LastChangeJobNumber
        /// </summary>
        [AB_Length(6, "BasicLengthError")]
        [DataMember]
        public string LastChangeJobNumber
        {
            get
            {
                return this.am_GetPropertyValue<string>(LastChangeJobNumberProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(LastChangeJobNumberProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/SubMenuCommandBarName
        /// <summary>
        /// SubMenuCommandBarName
        /// </summary>
        [AB_Length(60, "BasicLengthError")]
        [DataMember]
        public string SubMenuCommandBarName
        {
            get
            {
                // Stored independently of the SubMenuCommandBar object; nothing here keeps this
                // name in step with the nested bar.
                return this.am_GetPropertyValue<string>(SubMenuCommandBarNameProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(SubMenuCommandBarNameProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/SubMenuCommandBarDescription
        /// <summary>
        /// SubMenuCommandBarDescription
        /// </summary>
        [AB_Length(60, "BasicLengthError")]
        [DataMember]
        public string SubMenuCommandBarDescription
        {
            get
            {
                return this.am_GetPropertyValue<string>(SubMenuCommandBarDescriptionProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(SubMenuCommandBarDescriptionProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/CommandName
        /// <summary>
        /// CommandName
        /// </summary>
        [AB_Length(60, "BasicLengthError")]
        [DataMember]
        public string CommandName
        {
            get
            {
                // Used by ap_MessageField. A null or empty value there leaves an empty pair of
                // quotes in the message.
                return this.am_GetPropertyValue<string>(CommandNameProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(CommandNameProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/Commanddescription
        /// <summary>
        /// Commanddescription
        /// </summary>
        [AB_Length(60, "BasicLengthError")]
        [DataMember]
        public string Commanddescription
        {
            get
            {
                // The lower-case d is part of the registered name string. It must stay identical
                // here, in the static constructor and in am_CreateCopy.
                return this.am_GetPropertyValue<string>(CommanddescriptionProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(CommanddescriptionProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/ComponentReferenceName
        /// <summary>
        /// ComponentReferenceName
        /// </summary>
        [AB_Length(60, "BasicLengthError")]
        [DataMember]
        public string ComponentReferenceName
        {
            get
            {
                return this.am_GetPropertyValue<string>(ComponentReferenceNameProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(ComponentReferenceNameProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/ComponentName
        /// <summary>
        /// ComponentName
        /// </summary>
        [AB_Length(60, "BasicLengthError")]
        [DataMember]
        public string ComponentName
        {
            get
            {
                return this.am_GetPropertyValue<string>(ComponentNameProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(ComponentNameProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/ComponentDescription
        /// <summary>
        /// ComponentDescription
        /// </summary>
        [AB_Length(60, "BasicLengthError")]
        [DataMember]
        public string ComponentDescription
        {
            get
            {
                return this.am_GetPropertyValue<string>(ComponentDescriptionProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(ComponentDescriptionProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/RunTriggerFlagYN
        /// <summary>
        /// RunTriggerFlagYN
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        public string RunTriggerFlagYN
        {
            get
            {
                // No registered default, so it stays unset until assigned or copied.
                return this.am_GetPropertyValue<string>(RunTriggerFlagYNProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(RunTriggerFlagYNProperty, value);
            }
        }
        #endregion

        #region AB_CommandBarElement/Element
        /// <summary>
        /// Element
        /// </summary>
        [AB_Length(60, "BasicLengthError")]
        [DataMember]
        public string Element
        {
            get
            {
                // Display text of the entry. It is written directly through this setter, or
                // indirectly by the ElementType setter, which overwrites it for "SEPARATOR" and
                // "COMMAND".
                return this.am_GetPropertyValue<string>(ElementProperty);
            }
            set
            {
                this.am_SetPropertyValue<string>(ElementProperty, value);
            }
        }
        #endregion
        #endregion

        #region Overrides
        /// <summary>
        /// Name of the business object
        /// </summary>
        public static string ap_DaltavoBusinessObjectName
        {
            // Static, so it is read from the type rather than an instance. Returns the name set in
            // the static constructor.
            get { return _DaltavoBxName; }
        }
        /// <summary>
        /// Title of entity instance
        /// </summary>
        public override string ap_Title
        {
            get
            {
                // A non-empty stored title takes precedence. Only a null or empty stored title
                // leads to the generated one below.
                if (String.IsNullOrEmpty(base.ap_Title))
                {
                    StringBuilder hStringBuilder = new StringBuilder();
                    // Copy, New and NewSave share the TitleNew prefix, while Display, Open and
                    // Subbrowser each have their own. Any other mode adds no prefix, and each
                    // prefix is followed by one space.
                    switch (base.ap_TitleMode)
                    {
                        case AB_TitleMode.Copy:
                        case AB_TitleMode.New:
                        case AB_TitleMode.NewSave:
                            // New
                            hStringBuilder.AppendFormat("{0} ", Properties.MessageResource.TitleNew);
                            break;
                        case AB_TitleMode.Display:
                            // Display
                            hStringBuilder.AppendFormat("{0} ", Properties.MessageResource.TitleDisplay);
                            break;
                        case AB_TitleMode.Open:
                            // Open
                            hStringBuilder.AppendFormat("{0} ", Properties.MessageResource.TitleOpen);
                            break;
                        case AB_TitleMode.Subbrowser:
                            // Subbrowser
                            hStringBuilder.AppendFormat("{0} ", Properties.MessageResource.TitleSubbrowser);
                            break;
                    }

                    // CommandID
                    hStringBuilder.Append(this.CommandID);
                    // The result is the prefix followed by CommandID. Example: in Display mode
                    // with CommandID "SAVE", it is the TitleDisplay text, a space and "SAVE". A
                    // null CommandID appends nothing, leaving only the prefix and its trailing
                    // space, or an empty string when no mode matched. The title is rebuilt on
                    // every read, so it follows later CommandID changes.
                    return hStringBuilder.ToString();
                }
                else
                    return base.ap_Title;
            }
            set
            {
                // Storing a non-empty string disables the generated title; storing null or an
                // empty string brings it back.
                base.ap_Title = value;
            }
        }

        /// <summary>
        /// Message field
        /// </summary>
        public override string ap_MessageField
        {
            get
            {
                if (String.IsNullOrEmpty(base.ap_MessageField))
                {
                    // The {ModuleName} placeholder is returned as literal text and is not filled
                    // in here. Example: CommandName "Save" gives {ModuleName} "Save", while a null
                    // CommandName gives {ModuleName} followed by two adjacent quotes.
                    return "{ModuleName} \"" + this.CommandName + "\"";
                }
                else
                    return base.ap_MessageField;
            }
            set
            {
                // As with ap_Title, a non-empty value stored here replaces the generated message
                // text.
                base.ap_MessageField = value;
            }
        }

        /// <summary>
        /// Unique name - to identify a multibrowser.
        /// </summary>
        public override string ap_UniqueName
        {
            get
            {
                // Returns the same fixed string for every instance. The setter below stores into
                // the base property, but this getter does not read that value back.
                return "Command Bar Element - FWBE";
            }
            set
            {
                base.ap_UniqueName = value;
            }
        }

        /// <summary>
        /// Untyped slots without DataMember, so data-contract serialization leaves them out, and
        /// am_CreateCopy does not carry them to a copy.
        /// </summary>
        public object ap_Host { get; set; }
        public object ap_Parameter { get; set; }
        #endregion

        #region Region Interface Implementation (AB_IResolveAssemblies)

        /// <summary>
        /// Explicit interface implementations, reachable only through an AB_IResolveAssemblies
        /// reference. Each one asks AsmResolveHelper.GetAsmName for a name built from
        /// ModuleUniquePart, a layer name and a suffix; the four differ only in those last two
        /// arguments.
        /// </summary>
        string AB_IResolveAssemblies.ap_BusinessProcessTypeName
        {
            get
            {
                return AsmResolveHelper.GetAsmName(ModuleUniquePart,
                                                    "BusinessProcess",
                                                    "BP");
            }
        }

        string AB_IResolveAssemblies.ap_DalTypeName
        {
            get
            {
                // Data access layer lookup, using the "DataAccessLayer" and "DALForSQL" pair.
                return AsmResolveHelper.GetAsmName(ModuleUniquePart,
                                                    "DataAccessLayer",
                                                    "DALForSQL");
            }
        }

        string AB_IResolveAssemblies.ap_ViewModelTypeName
        {
            get
            {
                // View model lookup, where the layer name and the suffix are the same string.
                return AsmResolveHelper.GetAsmName(ModuleUniquePart,
                                                    "ViewModel",
                                                    "ViewModel");
            }
        }

        string AB_IResolveAssemblies.ap_DataMapsTypeName
        {
            get
            {
                // Data maps lookup, using the "DataMaps" and "Maps" pair.
                return AsmResolveHelper.GetAsmName(ModuleUniquePart,
                                                    "DataMaps",
                                                    "Maps");
            }
        }


        #endregion

        #region Constants
        /// <summary>
        /// Shared first argument of all four type-name lookups above, so changing it changes every
        /// resolved name at once.
        /// </summary>
        private const string ModuleUniquePart = "CommandBarElements";
        #endregion
    }

}
