/*
 * Holds one command bar record as a cached framework entity. Most of its fields live in the base
 * class's property store, each keyed by a static AB_PropertyMetadata object, and a few extra
 * values sit in plain private fields. The static constructor registers every metadata key with its
 * description resource and default value, then builds the shared AB_EntityInfo; C# runs it before
 * any instance or accessor can touch those keys. Each instance owns a collection of command bar
 * element entities, which am_CreateCopy clones element by element. Derived members present the
 * replace flag and the reference type extension in UI-friendly forms,
 * ValidateAssignmentReferenceEntity collects every missing-field message in one pass, and the
 * explicit AB_IResolveAssemblies members name the layer types for the "CommandBar" module part.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

using NORSAVAN.AcceleratorShared.Properties;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    /// <summary>
    /// The Cached Framework View of a Command Bar.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class AB_CommandBarEntity : AB_CachedFrameworkEntity, AB_IResolveAssemblies
    {
        /// <summary>
        /// One AB_EntityInfo object is shared by every instance of the class. It is null until the
        /// last step of the static constructor fills it through an out parameter. ap_EntityInfo
        /// returns this same object each time instead of building one per instance.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;
        /// <summary>
        /// Static Variable Holding Property Metadata For Command Bar Number 
        /// </summary>
        public const string CommandBarNumberPN = "CommandBarNumber";
        /// <summary>
        /// Static Variable Holding Property Metadata For Command Bar Number 
        /// </summary>
        public static AB_PropertyMetadata<int?> CommandBarNumberProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Command Bar Name 
        /// </summary>
        public static AB_PropertyMetadata<string> CommandBarNameProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Command Bar Description 
        /// </summary>
        public static AB_PropertyMetadata<string> CommandBarDescriptionProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Command Bar Type 
        /// </summary>
        public static AB_PropertyMetadata<string> CommandBarTypeProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Command Bar Component 
        /// </summary>
        public static AB_PropertyMetadata<string> CommandBarComponentProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Zero Items Selected Default 
        /// </summary>
        public static AB_PropertyMetadata<string> ZeroItemsSelectedDefaultProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For One Items Selected Default 
        /// </summary>
        public static AB_PropertyMetadata<string> OneItemsSelectedDefaultProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For System Flag 
        /// </summary>
        public static AB_PropertyMetadata<string> SystemFlagProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Sequence Number 
        /// </summary>
        public static AB_PropertyMetadata<int?> SequenceNumberProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Command Bar Replace Flag 
        /// </summary>
        public static AB_PropertyMetadata<bool?> CommandBarReplaceFlagProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Enable For Daltavo Windows 
        /// </summary>
        public static AB_PropertyMetadata<bool?> EnableForDaltavoWindowsProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Enable For Daltavo Web 
        /// </summary>
        public static AB_PropertyMetadata<bool?> EnableForDaltavoWebProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Enable For WPF 
        /// </summary>
        public static AB_PropertyMetadata<bool?> EnableForWPFProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Enable For WebReference 
        /// </summary>
        public static AB_PropertyMetadata<bool?> EnableForSilverlightProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Display Sequence 
        /// </summary>
        public static AB_PropertyMetadata<int> DisplaySequenceProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Reference Type 
        /// </summary>
        public static AB_PropertyMetadata<string> ReferenceTypeProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Reference Number 
        /// </summary>
        public static AB_PropertyMetadata<int> ReferenceNumberProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Reference Type Extension 
        /// </summary>
        public static AB_PropertyMetadata<string> ReferenceTypeExtensionProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Combo Reference Type Extension 
        /// </summary>
        public static AB_PropertyMetadata<string> ComboReferenceTypeExtensionProperty;

        /// <summary>
        /// The owned child elements. The instance constructor creates this collection empty, the
        /// CommandBarElements setter can replace it with any collection including null, and
        /// am_CreateCopy rebuilds it from copies of the source's elements.
        /// </summary>
        private ObservableCollection<AB_CommandBarElementEntity> _CommandBarElementCollection;
        /// <summary>
        /// Kept in a plain field rather than the property store, so it has no AB_PropertyMetadata
        /// key and no registered default. It is serialized through CommandBarLocation under the
        /// member name "aah" and copied field-to-field by am_CreateCopy.
        /// </summary>
        private string _CommandBarLocation;

        /// <summary>
        /// Raw image value, which may be null. The Image getter turns null or empty into "", so
        /// readers of the property never get null even though this field can hold it. It has no
        /// DataMember property, so it is not part of the data contract.
        /// </summary>
        private string _Image;
        /// <summary>
        /// Static Variable Holding Property Metadata For Multiple Items Selected Default 
        /// </summary>
        public static AB_PropertyMetadata<string> MultipleItemsSelectedDefaultProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Active Flag 
        /// </summary>
        public static AB_PropertyMetadata<string> ActiveFlagProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Active Change Date 
        /// </summary>
        public static AB_PropertyMetadata<int?> ActiveChangeDateProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Active Change Time 
        /// </summary>
        public static AB_PropertyMetadata<int?> ActiveChangeTimeProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Active Change User 
        /// </summary>
        public static AB_PropertyMetadata<string> ActiveChangeUserProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Active Change System User 
        /// </summary>
        public static AB_PropertyMetadata<string> ActiveChangeSystemUserProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Active Change Job 
        /// </summary>
        public static AB_PropertyMetadata<string> ActiveChangeJobProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Active Change Job Number 
        /// </summary>
        public static AB_PropertyMetadata<string> ActiveChangeJobNumberProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Create Date 
        /// </summary>
        public static AB_PropertyMetadata<int?> CreateDateProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Create Time 
        /// </summary>
        public static AB_PropertyMetadata<int?> CreateTimeProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Create User 
        /// </summary>
        public static AB_PropertyMetadata<string> CreateUserProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Create System User 
        /// </summary>
        public static AB_PropertyMetadata<string> CreateSystemUserProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Create Job 
        /// </summary>
        public static AB_PropertyMetadata<string> CreateJobProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Create Job Number 
        /// </summary>
        public static AB_PropertyMetadata<string> CreateJobNumberProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Last Change Date 
        /// </summary>
        public static AB_PropertyMetadata<int?> LastChangeDateProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Last Change Time 
        /// </summary>
        public static AB_PropertyMetadata<int?> LastChangeTimeProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Last Change User 
        /// </summary>
        public static AB_PropertyMetadata<string> LastChangeUserProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Last Change System User 
        /// </summary>
        public static AB_PropertyMetadata<string> LastChangeSystemUserProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Last Change Job 
        /// </summary>
        public static AB_PropertyMetadata<string> LastChangeJobProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Last Change Job Number 
        /// </summary>
        public static AB_PropertyMetadata<string> LastChangeJobNumberProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Run Trigger Flag YN 
        /// </summary>
        public static AB_PropertyMetadata<string> RunTriggerFlagYNProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Command ID 
        /// </summary>
        public static AB_PropertyMetadata<string> CommandIDProperty;
        /// <summary>
        /// Static Variable Holding Property Metadata For Reference Location 
        /// </summary>
        public static AB_PropertyMetadata<string> ReferenceLocationProperty;
        /// <summary>
        /// Sub-menu marker, false until set. Like the location and image it has no metadata key.
        /// am_CreateCopy copies the field directly rather than going through the IsSubMenu
        /// property.
        /// </summary>
        private bool _IsSubMenu = false;


        /// <summary>
        /// Static Variable Holding Daltavo Business Object Name.  If this is blank then this Accelerator module does not support access to DALTAVO Business Objects. 
        /// </summary>
        private static string _DaltavoBxName = "RFWBCBX1";

        /// <summary>
        /// The first argument to all four AsmResolveHelper.GetAsmName calls at the end of the
        /// class. Changing it changes the business process, data access, view model and data map
        /// type names together.
        /// </summary>
        private const string ModuleUniquePart = "CommandBar";

        /// <summary>
        /// A Command Bar Collection is a special Observable Framework Collection that allows a View instance of a single Command Bar associated to a Module, System or a Sub-Browser to be opened.
        /// A single Command Bar contains a grouped set of rules for the operating parameters dictating what commands are available in each Accelerator client.  
        /// System Commands bars are associated to and propagate throughout an entire System.  Module Command Bars are relevant to just a single module.
        /// Sub-Browser Command Bars are special Command Bars used in association with a specific View instance of a Command Bar Element Sub-Browser.
        /// The AB_CommandBarEntity constructor initializes the observable collection of AB_CommandBarElementEntity objects that will be associated to a single Command Bar and performing the role of a parent / child association.
        /// </summary>
        public AB_CommandBarEntity()
        {
            // Starting with an empty collection means a new entity exposes a non-null
            // CommandBarElements until a caller assigns null. am_CreateCopy relies on this: when
            // the source collection is null it leaves the copy with this empty one instead of
            // null.
            this._CommandBarElementCollection = new ObservableCollection<AB_CommandBarElementEntity>();
        }

        /// <summary>
        /// Use this instance property when you need to get to information about the AB_CommandBarEntity class type and/or make dynamic references to AB_PropertyMetadata static properties
        /// of the AB_CommandBarEntity class.  Use of this property (as opposed to Reflection) makes it easier for the Accelerator 
        /// to locate the AB_PropertyMetadata objects (e.g. use to localize description names, used as a first class object in AB_PropertyMetadata 'key' locations, 
        /// to associate Accelerator Attributes, etc.
        /// </summary>
        /// <value>
        /// An object containing an immutable instance of AB_EntityInfo.
        /// </value>
        public override AB_EntityInfo ap_EntityInfo
        {
            get
            {
                // The static constructor has already run before any instance exists, so this
                // returns whatever am_GetPropertyInfo produced. It is the same object for every
                // instance.
                return AB_CommandBarEntity._EntityInfo;
            }
        }

        /// <summary>
        /// The static constructor for the AB_CommandBarEntity class contains initialization code that gets run before any first instances of objects of the AB_CommandBarEntity class
        /// are created or before any methods or properties that are part of the AB_CommandBarEntity class are invoked.  The static constructor contains important initialization code that
        /// identifies the metadata about a specific model entity class property (e.g. metadata about an entity class named AB_SystemEntity).
        /// These metadata property definitions are supporting framework features related to field help, prompts, validation length checks, class object graph 'key' definitions, 
        /// localized metadata names and other application support.  If new static properties of AB_PropertyMetadata are added to an AB_CommandBarEntity 
        /// these you must create property in the static constructor as well.
        /// </summary>
        static AB_CommandBarEntity()
        {
            // Each call passes the property name used as the store key, a description resource and
            // a default value. This is the only name also published as a public constant
            // (CommandBarNumberPN), so other code can refer to the key without repeating the
            // literal. The default is 0 even though the type is int?.
            AB_CommandBarEntity.CommandBarNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>(CommandBarNumberPN, DescriptionResource.COMMANDBARNUMBER, 0);
            AB_CommandBarEntity.CommandBarNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CommandBarName", DescriptionResource.COMMANDBARNAME, null);
            AB_CommandBarEntity.CommandBarDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CommandBarDescription", DescriptionResource.COMMANDBARDESCRIPTION, null);
            // The type defaults to "TOOLBAR". On CommandBarType this default is paired with
            // AB_DefaultValueUse(AB_RecordMode.Add).
            AB_CommandBarEntity.CommandBarTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CommandBarType", DescriptionResource.TYPE, "TOOLBAR");
            AB_CommandBarEntity.CommandBarComponentProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CommandBarComponent", DescriptionResource.COMMANDBARCOMPONENT, null);
            AB_CommandBarEntity.ZeroItemsSelectedDefaultProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ZeroItemsSelectedDefault", DescriptionResource.Z0ITEMSSELECTEDDEFAULT, null);
            AB_CommandBarEntity.OneItemsSelectedDefaultProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("OneItemsSelectedDefault", DescriptionResource.Z1ITEMSELECTEDDEFAULT, null);
            AB_CommandBarEntity.SystemFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("SystemFlag", DescriptionResource.SYSTEMFLAG, null);
            AB_CommandBarEntity.SequenceNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("SequenceNumber", DescriptionResource.SEQUENCENUMBER, null);
            // The replace flag is nullable with a default of false. The two derived properties
            // DoesCommandBarReplace and DoesCommandBarNotReplace are read from it.
            AB_CommandBarEntity.CommandBarReplaceFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool?>("CommandBarReplaceFlag", DescriptionResource.COMMANDBARREPLACEFLAG, false);
            // All four EnableFor flags, for Daltavo Windows, Daltavo Web, WPF and Silverlight, are
            // registered with a default of true.
            AB_CommandBarEntity.EnableForDaltavoWindowsProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool?>("EnableForDaltavoWindows", DescriptionResource.ENABLEFORLANSAWINDOWS, true);
            AB_CommandBarEntity.EnableForDaltavoWebProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool?>("EnableForDaltavoWeb", DescriptionResource.ENABLEFORLANSAWEB, true);
            AB_CommandBarEntity.EnableForWPFProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool?>("EnableForWPF", DescriptionResource.ENABLEFORWPF, true);
            AB_CommandBarEntity.EnableForSilverlightProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool?>("EnableForSilverlight", DescriptionResource.ENABLEFORWEBREF, true);
            // DisplaySequence and ReferenceNumber are registered as non-nullable int with a
            // default of 0, unlike the int? number fields above. They can never hold null, so 0 is
            // their empty value.
            AB_CommandBarEntity.DisplaySequenceProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int>("DisplaySequence", DescriptionResource.DISPLAYSEQUENCE, 0);
            AB_CommandBarEntity.ReferenceTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ReferenceType", DescriptionResource.REFERENCETYPE, null);
            AB_CommandBarEntity.ReferenceNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int>("ReferenceNumber", DescriptionResource.REFERENCEEXTENSION, 0);
            // The extension defaults to "BROWSER", which ComboReferenceTypeExtension displays as
            // "Browser".
            AB_CommandBarEntity.ReferenceTypeExtensionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ReferenceTypeExtension", DescriptionResource.REFERENCETYPEEXTENSION, "BROWSER");
            // The combo key is registered with a null default, but the ComboReferenceTypeExtension
            // accessors read and write through ReferenceTypeExtension rather than through this
            // key.
            AB_CommandBarEntity.ComboReferenceTypeExtensionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ComboReferenceTypeExtension", DescriptionResource.REFERENCETYPEEXTENSION, null);

            AB_CommandBarEntity.MultipleItemsSelectedDefaultProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("MultipleItemsSelectedDefault", DescriptionResource.MULTIPLEITEMSSELECTEDDEFAULT, null);
            // The active flag defaults to "A". Every active-change, create and last-change audit
            // field registered after it defaults to null.
            AB_CommandBarEntity.ActiveFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveFlag", DescriptionResource.ACTIVEFLAG, "A");
            AB_CommandBarEntity.ActiveChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("ActiveChangeDate", DescriptionResource.ACTIVECHANGEDATE, null);
            AB_CommandBarEntity.ActiveChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("ActiveChangeTime", DescriptionResource.ACTIVECHANGETIME, null);
            AB_CommandBarEntity.ActiveChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeUser", DescriptionResource.ACTIVECHANGEUSER, null);
            AB_CommandBarEntity.ActiveChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeSystemUser", DescriptionResource.ACTIVECHANGESYSTEMUSER, null);
            AB_CommandBarEntity.ActiveChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeJob", DescriptionResource.ACTIVECHANGEJOB, null);
            AB_CommandBarEntity.ActiveChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeJobNumber", DescriptionResource.ACTIVECHANGEJOBNUMBER, null);
            AB_CommandBarEntity.CreateDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("CreateDate", DescriptionResource.CREATEDATE, null);
            AB_CommandBarEntity.CreateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("CreateTime", DescriptionResource.CREATETIME, null);
            AB_CommandBarEntity.CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateUser", DescriptionResource.CREATEUSER, null);
            AB_CommandBarEntity.CreateSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateSystemUser", DescriptionResource.CREATESYSTEMUSER, null);
            AB_CommandBarEntity.CreateJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJob", DescriptionResource.CREATEJOB, null);
            AB_CommandBarEntity.CreateJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJobNumber", DescriptionResource.CREATEJOBNUMBER, null);
            AB_CommandBarEntity.LastChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("LastChangeDate", DescriptionResource.LASTCHANGEDATE, null);
            AB_CommandBarEntity.LastChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("LastChangeTime", DescriptionResource.LASTCHANGETIME, null);
            AB_CommandBarEntity.LastChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeUser", DescriptionResource.LASTCHANGEUSER, null);
            AB_CommandBarEntity.LastChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeSystemUser", DescriptionResource.LASTCHANGESYSTEMUSER, null);
            AB_CommandBarEntity.LastChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeJob", DescriptionResource.LASTCHANGEJOB, null);
            AB_CommandBarEntity.LastChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeJobNumber", DescriptionResource.LASTCHANGEJOBNUMBER, null);

            AB_CommandBarEntity.RunTriggerFlagYNProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("RunTriggerFlagYN", DescriptionResource.RUNTRIGGERFLAGYN, null);
            AB_CommandBarEntity.CommandIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CommandID", DescriptionResource.COMMANDID, null);
            AB_CommandBarEntity.ReferenceLocationProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ReferenceLocation", DescriptionResource.COMMANDBARLOCATION, null);
            // Runs after every metadata field above has been assigned. It receives the entity
            // type, plus a MessageResource type and a DescriptionResource type from both this
            // assembly's Properties namespace and the shared accelerator assembly, and its result
            // is written through the out parameter into _EntityInfo. A new metadata field needs
            // its own assignment above this call.
            AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(AB_CommandBarEntity), typeof(Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource), typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource), typeof(Properties.DescriptionResource), out AB_CommandBarEntity._EntityInfo);
        }
        /// <summary>
        /// Creates a deep copy of this Entity object.
        /// </summary>
        /// <returns>
        /// The deep copy object.
        /// </returns>
        public AB_CommandBarEntity am_CreateCopy()
        {
            // The new entity's constructor already gives it an empty element collection. Every
            // other value is then copied across member by member.
            AB_CommandBarEntity lae_NewAB_CommandBarEntity = new AB_CommandBarEntity();
            // The description is copied before the name. If the copy's ap_RecordMode is Add, the
            // CommandBarName setter at the later step compares this description with the copy's
            // still-null name. A non-empty description is then kept, while an empty one is
            // replaced by the copied name. For example, source description "" with name "Main"
            // gives a copy whose description is "Main".
            lae_NewAB_CommandBarEntity.CommandBarDescription = this.CommandBarDescription;
            // When the source collection is null, the copy keeps the empty collection from its
            // constructor. The copy's CommandBarElements is therefore a collection here even if
            // the source's was null.
            if (this._CommandBarElementCollection != null)
            {
                lae_NewAB_CommandBarEntity._CommandBarElementCollection = new ObservableCollection<AB_CommandBarElementEntity>();
                foreach (var lae_C in this._CommandBarElementCollection)
                {
                    // Adds what each element's am_CreateCopy returns, in source order, rather than
                    // the source's own element references.
                    lae_NewAB_CommandBarEntity._CommandBarElementCollection.Add(lae_C.am_CreateCopy());
                }
            }
            lae_NewAB_CommandBarEntity._CommandBarLocation = this._CommandBarLocation;
            lae_NewAB_CommandBarEntity.CommandBarName = this.CommandBarName;
            lae_NewAB_CommandBarEntity.CommandBarNumber = this.CommandBarNumber;
            lae_NewAB_CommandBarEntity.CommandBarType = this.CommandBarType;
            // Private fields with no metadata key are copied directly. The same is done for the
            // location above and the image below.
            lae_NewAB_CommandBarEntity._IsSubMenu = this._IsSubMenu;
            lae_NewAB_CommandBarEntity.MultipleItemsSelectedDefault = this.MultipleItemsSelectedDefault;
            lae_NewAB_CommandBarEntity.OneItemsSelectedDefault = this.OneItemsSelectedDefault;
            lae_NewAB_CommandBarEntity.SystemFlag = this.SystemFlag;
            lae_NewAB_CommandBarEntity.ZeroItemsSelectedDefault = this.ZeroItemsSelectedDefault;
            lae_NewAB_CommandBarEntity.CommandBarComponent = this.CommandBarComponent;
            lae_NewAB_CommandBarEntity.SequenceNumber = this.SequenceNumber;
            lae_NewAB_CommandBarEntity.CommandBarReplaceFlag = this.CommandBarReplaceFlag;
            lae_NewAB_CommandBarEntity.EnableForDaltavoWindows = this.EnableForDaltavoWindows;
            lae_NewAB_CommandBarEntity.EnableForDaltavoWeb = this.EnableForDaltavoWeb;
            lae_NewAB_CommandBarEntity.EnableForWPF = this.EnableForWPF;
            lae_NewAB_CommandBarEntity.EnableForSilverlight = this.EnableForSilverlight;
            lae_NewAB_CommandBarEntity.DisplaySequence = this.DisplaySequence;
            lae_NewAB_CommandBarEntity.ReferenceType = this.ReferenceType;
            lae_NewAB_CommandBarEntity.ReferenceNumber = this.ReferenceNumber;
            lae_NewAB_CommandBarEntity.ReferenceTypeExtension = this.ReferenceTypeExtension;
            // The raw field is copied, so a null image stays null in the copy, where going through
            // Image would have turned it into "".
            lae_NewAB_CommandBarEntity._Image = this._Image;
            lae_NewAB_CommandBarEntity.ActiveFlag = this.ActiveFlag;
            lae_NewAB_CommandBarEntity.ActiveChangeDate = this.ActiveChangeDate;
            lae_NewAB_CommandBarEntity.ActiveChangeTime = this.ActiveChangeTime;
            lae_NewAB_CommandBarEntity.ActiveChangeUser = this.ActiveChangeUser;
            lae_NewAB_CommandBarEntity.ActiveChangeSystemUser = this.ActiveChangeSystemUser;
            lae_NewAB_CommandBarEntity.ActiveChangeJob = this.ActiveChangeJob;
            lae_NewAB_CommandBarEntity.ActiveChangeJobNumber = this.ActiveChangeJobNumber;
            lae_NewAB_CommandBarEntity.CreateDate = this.CreateDate;
            lae_NewAB_CommandBarEntity.CreateTime = this.CreateTime;
            lae_NewAB_CommandBarEntity.CreateUser = this.CreateUser;
            lae_NewAB_CommandBarEntity.CreateSystemUser = this.CreateSystemUser;
            lae_NewAB_CommandBarEntity.CreateJob = this.CreateJob;
            lae_NewAB_CommandBarEntity.CreateJobNumber = this.CreateJobNumber;
            lae_NewAB_CommandBarEntity.LastChangeDate = this.LastChangeDate;
            lae_NewAB_CommandBarEntity.LastChangeTime = this.LastChangeTime;
            lae_NewAB_CommandBarEntity.LastChangeUser = this.LastChangeUser;
            lae_NewAB_CommandBarEntity.LastChangeSystemUser = this.LastChangeSystemUser;
            lae_NewAB_CommandBarEntity.LastChangeJob = this.LastChangeJob;
            lae_NewAB_CommandBarEntity.LastChangeJobNumber = this.LastChangeJobNumber;
            lae_NewAB_CommandBarEntity.RunTriggerFlagYN = this.RunTriggerFlagYN;
            lae_NewAB_CommandBarEntity.CommandID = this.CommandID;
            lae_NewAB_CommandBarEntity.ReferenceLocation = this.ReferenceLocation;
            // The copy takes the source's BornOnTimeStamp value. The derived members
            // ComboReferenceTypeExtension, DoesCommandBarReplace and DoesCommandBarNotReplace are
            // not copied, because they compute their values from ReferenceTypeExtension and
            // CommandBarReplaceFlag.
            lae_NewAB_CommandBarEntity.BornOnTimeStamp = this.BornOnTimeStamp;
            return lae_NewAB_CommandBarEntity;
        }

#pragma warning disable 1591
        [AB_FieldInErrorForMessage("Validationerrorsdetectedinoneormorefieldspleasecorrect")]
        [AB_Key(ap_IsAutoGenerated = true)]
        [AB_Length(8, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "aaa")]
        [AB_DefaultValueUse(AB_RecordMode.Add)]
        public int? CommandBarNumber
        {
            get
            {
                return am_GetPropertyValue<int?>(AB_CommandBarEntity.CommandBarNumberProperty);
            }
            set
            {
                am_SetPropertyValue<int?>(AB_CommandBarEntity.CommandBarNumberProperty, value);
            }
        }


        /// <summary>
        /// The name is always passed on when the entity broadcasts data, and is limited to 60
        /// characters.
        /// </summary>
        [AB_BroadcastMember(AB_DataShouldBePassed.Always)]
        [AB_Length(60, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "aab")]
        public string CommandBarName
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.CommandBarNameProperty);
            }
            set
            {
                // Only in Add mode, the description follows the name while the description is
                // empty or still equal to the old name. The comparison runs before the new name is
                // stored, so it sees the previous value. For example, name "Main" with description
                // "Main", then set name "Tools", gives description "Tools". A description edited
                // to "Main bar" then stays when the name changes.
                if (this.ap_RecordMode == AB_RecordMode.Add && (String.IsNullOrEmpty(this.CommandBarDescription) || this.CommandBarDescription == this.CommandBarName))
                {
                    this.CommandBarDescription = value;
                }
                // Stored after the description step. Storing it first would make the comparison
                // above use the new name instead of the old one.
                am_SetPropertyValue<string>(AB_CommandBarEntity.CommandBarNameProperty, value);
            }
        }


        [AB_Length(60, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "aac")]
        public string CommandBarDescription
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.CommandBarDescriptionProperty);
            }
            set
            {
                am_SetPropertyValue<string>(AB_CommandBarEntity.CommandBarDescriptionProperty, value);
            }
        }


        /// <summary>
        /// Carries the "TOOLBAR" default from the static constructor and allows up to 20
        /// characters.
        /// </summary>
        [AB_DefaultValueUse(AB_RecordMode.Add)]
        [AB_Length(20, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "aad")]
        public string CommandBarType
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.CommandBarTypeProperty);
            }
            set
            {
                am_SetPropertyValue<string>(AB_CommandBarEntity.CommandBarTypeProperty, value);
            }
        }


        /// <summary>
        /// Limited to 10 characters, with no registered default.
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "aae")]
        public string CommandBarComponent
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.CommandBarComponentProperty);
            }
            set
            {
                am_SetPropertyValue<string>(AB_CommandBarEntity.CommandBarComponentProperty, value);
            }
        }


        /// <summary>
        /// This and the one-item and multiple-item defaults each allow up to 20 characters and
        /// default to null.
        /// </summary>
        [AB_Length(20, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "aaf")]
        public string ZeroItemsSelectedDefault
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.ZeroItemsSelectedDefaultProperty);
            }
            set
            {
                am_SetPropertyValue<string>(AB_CommandBarEntity.ZeroItemsSelectedDefaultProperty, value);
            }
        }


        [AB_Length(20, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "aag")]
        public string OneItemsSelectedDefault
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.OneItemsSelectedDefaultProperty);
            }
            set
            {
                am_SetPropertyValue<string>(AB_CommandBarEntity.OneItemsSelectedDefaultProperty, value);
            }
        }

        /// <summary>
        /// Plain field accessors with no length attribute and no metadata. Setting it does not go
        /// through am_SetPropertyValue, so nothing that method does on a change happens here.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "aah")]
        public string CommandBarLocation
        {
            get
            {
                return this._CommandBarLocation;
            }
            set
            {
                this._CommandBarLocation = value;
            }
        }


        /// <summary>
        /// A one-character flag with no registered default.
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "aai")]
        public string SystemFlag
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.SystemFlagProperty);
            }
            set
            {
                am_SetPropertyValue<string>(AB_CommandBarEntity.SystemFlagProperty, value);
            }
        }


        /// <summary>
        /// Up to 3 digits. ValidateAssignmentReferenceEntity treats both null and 0 here as not
        /// specified.
        /// </summary>
        [AB_Length(3, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "aaj")]
        public int? SequenceNumber
        {
            get
            {
                return am_GetPropertyValue<int?>(AB_CommandBarEntity.SequenceNumberProperty);
            }
            set
            {
                am_SetPropertyValue<int?>(AB_CommandBarEntity.SequenceNumberProperty, value);
            }
        }


        /// <summary>
        /// The nullable replace flag. Its default of false applies in Add mode according to its
        /// AB_DefaultValueUse attribute.
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "aak")]
        [AB_DefaultValueUse(AB_RecordMode.Add)]
        public bool? CommandBarReplaceFlag
        {
            get
            {
                return am_GetPropertyValue<bool?>(AB_CommandBarEntity.CommandBarReplaceFlagProperty);
            }
            set
            {
                am_SetPropertyValue<bool?>(AB_CommandBarEntity.CommandBarReplaceFlagProperty, value);
                // The two derived properties below have no storage of their own. These
                // notifications are what tell a bound view that their values changed along with
                // the flag.
                am_FirePropertyChanged("DoesCommandBarReplace");
                am_FirePropertyChanged("DoesCommandBarNotReplace");
            }
        }

        /// <summary>
        /// Marked as a virtual member and not serialized, since it has no DataMember.
        /// </summary>
        [AB_VirtualMember]
        public bool DoesCommandBarReplace
        {
            get
            {
                // True only when the flag is exactly true. Null and false both read as false.
                if (this.CommandBarReplaceFlag == true)
                    return true;
                return false;
            }
            // Writes through CommandBarReplaceFlag, so the change notifications for both derived
            // properties are raised by that setter.
            set
            {
                if (value)
                    this.CommandBarReplaceFlag = true;
                else
                    this.CommandBarReplaceFlag = false;

            }
        }
        [AB_VirtualMember]
        public bool DoesCommandBarNotReplace
        {
            get
            {
                // True only when the flag is exactly false. With a null flag, this and
                // DoesCommandBarReplace both read false. The pair is opposite only once the flag
                // holds a value.
                if (this.CommandBarReplaceFlag == false)
                    return true;
                return false;
            }
            set
            {
                // Setting true stores false in the flag, and setting false stores true. This
                // mirrors DoesCommandBarReplace, so either property can drive the same flag.
                if (value)
                    this.CommandBarReplaceFlag = false;
                else
                    this.CommandBarReplaceFlag = true;

            }
        }
        /// <summary>
        /// This and the three following EnableFor flags default to true in Add mode and carry a
        /// length of 1.
        /// </summary>
        [AB_DefaultValueUse(AB_RecordMode.Add)]
        [AB_Length(1, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "aal")]
        public bool? EnableForDaltavoWindows
        {
            get
            {
                return am_GetPropertyValue<bool?>(AB_CommandBarEntity.EnableForDaltavoWindowsProperty);
            }
            set
            {
                am_SetPropertyValue<bool?>(AB_CommandBarEntity.EnableForDaltavoWindowsProperty, value);
            }
        }


        [AB_DefaultValueUse(AB_RecordMode.Add)]
        [AB_Length(1, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "aam")]
        public bool? EnableForDaltavoWeb
        {
            get
            {
                return am_GetPropertyValue<bool?>(AB_CommandBarEntity.EnableForDaltavoWebProperty);
            }
            set
            {
                am_SetPropertyValue<bool?>(AB_CommandBarEntity.EnableForDaltavoWebProperty, value);
            }
        }


        [AB_DefaultValueUse(AB_RecordMode.Add)]
        [AB_Length(1, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "aan")]
        public bool? EnableForWPF
        {
            get
            {
                return am_GetPropertyValue<bool?>(AB_CommandBarEntity.EnableForWPFProperty);
            }
            set
            {
                am_SetPropertyValue<bool?>(AB_CommandBarEntity.EnableForWPFProperty, value);
            }
        }


        [AB_DefaultValueUse(AB_RecordMode.Add)]
        [AB_Length(1, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "aao")]
        public bool? EnableForSilverlight
        {
            get
            {
                return am_GetPropertyValue<bool?>(AB_CommandBarEntity.EnableForSilverlightProperty);
            }
            set
            {
                am_SetPropertyValue<bool?>(AB_CommandBarEntity.EnableForSilverlightProperty, value);
            }
        }


        /// <summary>
        /// Non-nullable, up to 3 digits, defaulting to 0.
        /// </summary>
        [AB_Length(3, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "aap")]
        public int DisplaySequence
        {
            get
            {
                return am_GetPropertyValue<int>(AB_CommandBarEntity.DisplaySequenceProperty);
            }
            set
            {
                am_SetPropertyValue<int>(AB_CommandBarEntity.DisplaySequenceProperty, value);
            }
        }


        /// <summary>
        /// Up to 20 characters, and takes broadcast data under the name "CommandBarReferenceType".
        /// </summary>
        [AB_Length(20, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "aaq")]
        [AB_ReceivedBroadcastDataMember("CommandBarReferenceType")]
        public string ReferenceType
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.ReferenceTypeProperty);
            }
            set
            {
                am_SetPropertyValue<string>(AB_CommandBarEntity.ReferenceTypeProperty, value);
            }
        }


        /// <summary>
        /// Non-nullable, up to 8 digits. It lists three broadcast source names, "SystemNumber",
        /// "ApplicationNumber" and "ModuleNumber", from which it can receive a value.
        /// </summary>
        [AB_Length(8, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "aar")]
        [AB_ReceivedBroadcastDataMember("SystemNumber", "ApplicationNumber", "ModuleNumber")]
        public int ReferenceNumber
        {
            get
            {
                return am_GetPropertyValue<int>(AB_CommandBarEntity.ReferenceNumberProperty);
            }
            set
            {
                am_SetPropertyValue<int>(AB_CommandBarEntity.ReferenceNumberProperty, value);
            }
        }


        /// <summary>
        /// Holds the stored upper-case code, defaulting to "BROWSER", which
        /// ComboReferenceTypeExtension maps to and from display text.
        /// </summary>
        [AB_DefaultValueUse(AB_RecordMode.Add)]
        [AB_Length(20, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "aas")]
        public string ReferenceTypeExtension
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.ReferenceTypeExtensionProperty);
            }
            set
            {
                am_SetPropertyValue<string>(AB_CommandBarEntity.ReferenceTypeExtensionProperty, value);
            }
        }

        /// <summary>
        /// Marked virtual, yet serialized under "aat". Its value is always derived from
        /// ReferenceTypeExtension and never read from its own metadata key.
        /// </summary>
        [AB_VirtualMember]
        [AB_Length(20, "BasicLengthError")] 
        [System.Runtime.Serialization.DataMember(Name = "aat")]
        public string ComboReferenceTypeExtension
        {
            get
            {
                // The match is exact and case-sensitive. "browser" in lower case, null, or any
                // code not listed all fall to the default branch.
                switch (this.ReferenceTypeExtension)
                {
                    case "SYSTEM":
                        return "System";
                    case "BROWSER":
                        return "Browser";
                    case "MODULE":
                        return "Module";
                    case "SYSTEM_SEARCH_SELECT":
                        return "System Search and Select";
                    case "MODULE_SEARCH_SELECT":
                        return "Module Search and Select";
                    case "SUB-BROWSER":
                        return "Sub-Browser";
                    case "SUB-MODULE":
                        return "Sub-Module";
                    case "DETAIL":
                        return "Detail";
                    default:
                        // An empty string rather than null, so a bound combo box gets no selection
                        // instead of a null value.
                        return "";
                }
            }
            set
            {
                // The two search-and-select labels need explicit mapping, because trimming and
                // upper-casing them would give "SYSTEM SEARCH AND SELECT" instead of the
                // underscore code. Any other non-blank label is trimmed and upper-cased, so "
                // Sub-Browser " becomes "SUB-BROWSER". Unlisted text such as "Toolbar" is stored
                // as "TOOLBAR", and the getter then shows "". A null or whitespace value leaves
                // the stored extension unchanged.
                if (value == "System Search and Select")
                    this.ReferenceTypeExtension = "SYSTEM_SEARCH_SELECT";
                else if (value == "Module Search and Select")
                    this.ReferenceTypeExtension = "MODULE_SEARCH_SELECT";
                else if (!String.IsNullOrWhiteSpace(value))
                    this.ReferenceTypeExtension = value.Trim().ToUpper();
            }
        }


        /// <summary>
        /// Exposes the plain _IsSubMenu field, serialized under "aau", with no change notification
        /// from the property store.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "aau")]
        public bool IsSubMenu
        {
            get
            {
                return this._IsSubMenu;
            }
            set
            {
                this._IsSubMenu = value;
            }
        }


        /// <summary>
        /// Returns the owned collection itself, not a copy, so callers that add or remove elements
        /// change this entity directly. Assigning null here is allowed, and am_CreateCopy handles
        /// that case.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "aav")]
        public ObservableCollection<AB_CommandBarElementEntity> CommandBarElements
        {
            get
            {
                return this._CommandBarElementCollection;
            }
            set
            {
                this._CommandBarElementCollection = value;
            }
        }


        /// <summary>
        /// Has no DataMember, so it is not part of the data contract.
        /// </summary>
        public string Image
        {
            get
            {
                // Null and empty both come back as "".
                if (String.IsNullOrEmpty(_Image))
                {
                    return "";
                }
                return _Image;

            }
            set
            {
                _Image = value;
                // Raises a change notification under the name "CommandImage" after storing the
                // value.
                am_FirePropertyChanged("CommandImage");
            }
        }


        /// <summary>
        /// Up to 20 characters, defaulting to null like the zero-item and one-item defaults.
        /// </summary>
        [AB_Length(20, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "aaw")]
        public string MultipleItemsSelectedDefault
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.MultipleItemsSelectedDefaultProperty);
            }
            set
            {
                am_SetPropertyValue<string>(AB_CommandBarEntity.MultipleItemsSelectedDefaultProperty, value);
            }
        }


        /// <summary>
        /// Uses AB_DefaultValueUse(true) rather than an Add-mode argument, together with the "A"
        /// default registered in the static constructor. It is limited to 1 character.
        /// </summary>
        [AB_FieldInErrorForMessage("Validationerrorsdetectedinoneormorefieldspleasecorrect")]
        [AB_Length(1, "BasicLengthError")]
        [AB_DefaultValueUse(true)]
        [System.Runtime.Serialization.DataMember(Name = "aax")]
        public string ActiveFlag
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.ActiveFlagProperty);
            }
            set
            {
                am_SetPropertyValue<string>(AB_CommandBarEntity.ActiveFlagProperty, value);
            }
        }


        /// <summary>
        /// Marked with AB_DeletedDate and limited to 8 digits. The following time and user fields
        /// carry the matching deleted-time and deleted-user attributes.
        /// </summary>
        [AB_Length(8, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "aay")]
        [AB_DeletedDate]
        public int? ActiveChangeDate
        {
            get
            {
                return am_GetPropertyValue<int?>(AB_CommandBarEntity.ActiveChangeDateProperty);
            }
            set
            {
                am_SetPropertyValue<int?>(AB_CommandBarEntity.ActiveChangeDateProperty, value);
            }
        }


        [AB_Length(6, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "aaz")]
        [AB_DeletedTime]
        public int? ActiveChangeTime
        {
            get
            {
                return am_GetPropertyValue<int?>(AB_CommandBarEntity.ActiveChangeTimeProperty);
            }
            set
            {
                am_SetPropertyValue<int?>(AB_CommandBarEntity.ActiveChangeTimeProperty, value);
            }
        }


        [AB_Length(10, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "aba")]
        [AB_DeletedUser]
        public string ActiveChangeUser
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.ActiveChangeUserProperty);
            }
            set
            {
                am_SetPropertyValue<string>(AB_CommandBarEntity.ActiveChangeUserProperty, value);
            }
        }


        /// <summary>
        /// This system user, job and job number have no audit attribute, unlike the date, time and
        /// user fields around them.
        /// </summary>
        [AB_Length(10, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "abb")]
        public string ActiveChangeSystemUser
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.ActiveChangeSystemUserProperty);
            }
            set
            {
                am_SetPropertyValue<string>(AB_CommandBarEntity.ActiveChangeSystemUserProperty, value);
            }
        }


        [AB_Length(10, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "abc")]
        public string ActiveChangeJob
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.ActiveChangeJobProperty);
            }
            set
            {
                am_SetPropertyValue<string>(AB_CommandBarEntity.ActiveChangeJobProperty, value);
            }
        }


        [AB_Length(6, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "abd")]
        public string ActiveChangeJobNumber
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.ActiveChangeJobNumberProperty);
            }
            set
            {
                am_SetPropertyValue<string>(AB_CommandBarEntity.ActiveChangeJobNumberProperty, value);
            }
        }


        /// <summary>
        /// Marked with AB_CreateDate. The create time and create user below carry the matching
        /// attributes, with lengths 6 and 10.
        /// </summary>
        [AB_Length(8, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "abe")]
        [AB_CreateDate]
        public int? CreateDate
        {
            get
            {
                return am_GetPropertyValue<int?>(AB_CommandBarEntity.CreateDateProperty);
            }
            set
            {
                am_SetPropertyValue<int?>(AB_CommandBarEntity.CreateDateProperty, value);
            }
        }


        [AB_Length(6, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "abf")]
        [AB_CreateTime]
        public int? CreateTime
        {
            get
            {
                return am_GetPropertyValue<int?>(AB_CommandBarEntity.CreateTimeProperty);
            }
            set
            {
                am_SetPropertyValue<int?>(AB_CommandBarEntity.CreateTimeProperty, value);
            }
        }


        [AB_Length(10, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "abg")]
        [AB_CreateUser]
        public string CreateUser
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.CreateUserProperty);
            }
            set
            {
                am_SetPropertyValue<string>(AB_CommandBarEntity.CreateUserProperty, value);
            }
        }


        [AB_Length(10, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "abh")]
        public string CreateSystemUser
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.CreateSystemUserProperty);
            }
            set
            {
                am_SetPropertyValue<string>(AB_CommandBarEntity.CreateSystemUserProperty, value);
            }
        }


        [AB_Length(10, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "abi")]
        public string CreateJob
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.CreateJobProperty);
            }
            set
            {
                am_SetPropertyValue<string>(AB_CommandBarEntity.CreateJobProperty, value);
            }
        }


        [AB_Length(6, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "abj")]
        public string CreateJobNumber
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.CreateJobNumberProperty);
            }
            set
            {
                am_SetPropertyValue<string>(AB_CommandBarEntity.CreateJobNumberProperty, value);
            }
        }


        /// <summary>
        /// Marked with AB_LastChangeDate. The last-change time and user below carry the matching
        /// attributes.
        /// </summary>
        [AB_Length(8, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "abk")]
        [AB_LastChangeDate]
        public int? LastChangeDate
        {
            get
            {
                return am_GetPropertyValue<int?>(AB_CommandBarEntity.LastChangeDateProperty);
            }
            set
            {
                am_SetPropertyValue<int?>(AB_CommandBarEntity.LastChangeDateProperty, value);
            }
        }


        [AB_Length(6, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "abl")]
        [AB_LastChangeTime]
        public int? LastChangeTime
        {
            get
            {
                return am_GetPropertyValue<int?>(AB_CommandBarEntity.LastChangeTimeProperty);
            }
            set
            {
                am_SetPropertyValue<int?>(AB_CommandBarEntity.LastChangeTimeProperty, value);
            }
        }


        [AB_Length(10, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "abm")]
        [AB_LastChangeUser]
        public string LastChangeUser
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.LastChangeUserProperty);
            }
            set
            {
                am_SetPropertyValue<string>(AB_CommandBarEntity.LastChangeUserProperty, value);
            }
        }


        [AB_Length(10, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "abn")]
        public string LastChangeSystemUser
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.LastChangeSystemUserProperty);
            }
            set
            {
                am_SetPropertyValue<string>(AB_CommandBarEntity.LastChangeSystemUserProperty, value);
            }
        }


        [AB_Length(10, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "abo")]
        public string LastChangeJob
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.LastChangeJobProperty);
            }
            set
            {
                am_SetPropertyValue<string>(AB_CommandBarEntity.LastChangeJobProperty, value);
            }
        }


        [AB_Length(6, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "abp")]
        public string LastChangeJobNumber
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.LastChangeJobNumberProperty);
            }
            set
            {
                am_SetPropertyValue<string>(AB_CommandBarEntity.LastChangeJobNumberProperty, value);
            }
        }


        /// <summary>
        /// A one-character flag with no registered default.
        /// </summary>
        [AB_Length(1, "BasicLengthError")]
        [System.Runtime.Serialization.DataMember(Name = "abq")]
        public string RunTriggerFlagYN
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.RunTriggerFlagYNProperty);
            }
            set
            {
                am_SetPropertyValue<string>(AB_CommandBarEntity.RunTriggerFlagYNProperty, value);
            }
        }


        /// <summary>
        /// DataMemberAttribute without a Name, so it is serialized under the property name
        /// "CommandID" rather than a short code. It receives broadcast data under the same name.
        /// </summary>
        [AB_ReceivedBroadcastDataMember("CommandID")]
        [AB_Length(20, "BasicLengthError")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommandID
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.CommandIDProperty);
            }
            set
            {
                am_SetPropertyValue<string>(AB_CommandBarEntity.CommandIDProperty, value);
            }
        }


        /// <summary>
        /// Also serialized under its own property name. It both receives broadcast data as
        /// "ReferenceLocation" and is passed on only in the popover-reference case named by its
        /// broadcast attribute.
        /// </summary>
        [AB_ReceivedBroadcastDataMember("ReferenceLocation")]
        [AB_Length(20, "BasicLengthError")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [AB_BroadcastMember(AB_DataShouldBePassed.WhenPopoverReference)]
        public string ReferenceLocation
        {
            get
            {
                return am_GetPropertyValue<string>(AB_CommandBarEntity.ReferenceLocationProperty);
            }
            set
            {
                am_SetPropertyValue<string>(AB_CommandBarEntity.ReferenceLocationProperty, value);
            }
        }
#pragma warning restore 1591
        /// <summary>
        /// Static, so it can be read without an instance. It returns the fixed _DaltavoBxName
        /// value.
        /// </summary>
        public static string ap_DaltavoBusinessObjectName
        {
            get
            {
                return AB_CommandBarEntity._DaltavoBxName;
            }
        }
        /// <summary>
        /// Checks that the reference type, location, command bar and display sequence of this assignment are specified.
        /// </summary>
        /// <returns>If validation fails then the method should return False, the user interface must not proceed with the update.  If everything is valid then return True.</returns>
        public bool ValidateAssignmentReferenceEntity(out List<AB_Message> Messages)
        {
            // A new list is always assigned, so callers get an empty list rather than null when
            // everything passes.
            Messages = new List<AB_Message>();

            // Each check adds its own message and none returns early. One call reports every
            // missing value at once.
            if (this.ReferenceType == null || this.ReferenceType == "")
            {
                Messages.Add(new AB_Message("Command Bar Type Must be specified"));
            }
            if (this.ReferenceTypeExtension == null || this.ReferenceTypeExtension == "")
            {
                Messages.Add(new AB_Message("Command Bar location must be specified"));
            }
            // Null and 0 both count as missing, because the key is an int? that can still hold 0.
            if (this.CommandBarNumber == 0 || this.CommandBarNumber == null)
            {
                Messages.Add(new AB_Message("Command Bar must be specified"));
            }
            // As with the number, both 0 and null on SequenceNumber produce this message.
            if (this.SequenceNumber == 0 || this.SequenceNumber == null)
            {
                Messages.Add(new AB_Message("Display Sequence must be specified"));
            }


            // The result depends only on whether any message was added. For example, ReferenceType
            // "" with SequenceNumber 0 adds two messages and returns false, while all four values
            // present returns true with an empty list.
            if (Messages.Count > 0)
                return false;

            return true;
        }

        public override string ap_Title
        {
            get
            {
                // A title already set on the base class always wins. The title is built here only
                // when none was set.
                if (String.IsNullOrEmpty(base.ap_Title))
                {
                    StringBuilder lae_Title = new StringBuilder();
                    // New, Add and NewDerived share the "new" prefix. Any mode not listed adds no
                    // prefix, so the title is just the name.
                    switch (this.ap_TitleMode)
                    {

                        case AB_TitleMode.New:
                        case AB_TitleMode.Add:
                        case AB_TitleMode.NewDerived:
                            lae_Title.AppendFormat("{0} ", Properties.MessageResource.TitleNew);
                            break;
                        case AB_TitleMode.Display:
                            lae_Title.AppendFormat("{0} ", Properties.MessageResource.TitleDisplay);
                            break;
                        case AB_TitleMode.Maintain:
                            lae_Title.AppendFormat("{0} ", Properties.MessageResource.TitleOpen);
                            break;
                        case AB_TitleMode.ExtensionReference:
                            lae_Title.AppendFormat("{0} ", Properties.MessageResource.TitleSubbrowser);
                            break;
                    }


                    // The name follows the prefix and its trailing space. In Display mode with
                    // name "Orders", the result is the TitleDisplay text, a space, then "Orders".
                    // A null name appends nothing, leaving only the prefix.
                    lae_Title.Append(this.CommandBarName);
                    return lae_Title.ToString();
                }
                return base.ap_Title;
            }
            set
            {
                base.ap_Title = value;
            }
        }
        public override string ap_MessageField
        {
            get
            {
                // Used only when the base class holds no message field.
                if (String.IsNullOrEmpty(base.ap_MessageField))
                {
                    // The name is wrapped in double quotes after the literal "{ModuleName}" token.
                    // Name "Orders" gives {ModuleName} "Orders".
                    return "{ModuleName} \"" + CommandBarName + "\"";
                }
                return base.ap_MessageField;
            }
            set
            {
                base.ap_MessageField = value;
            }
        }
        public override string ap_UniqueName
        {
            get
            {
                // Always returns this constant. The setter below stores its value on the base
                // class, but this getter does not read it back.
                return "Command Bar - FWBC";
            }
            set
            {
                base.ap_UniqueName = value;
            }
        }

        /// <summary>
        /// Explicit interface members, reachable only through an AB_IResolveAssemblies reference
        /// and not as public members of the entity.
        /// </summary>
        string AB_IResolveAssemblies.ap_BusinessProcessTypeName
        {
            get
            {
                // Passes the module part with "BusinessProcess" and "BP". The helper turns these
                // into the business process type name.
                return AsmResolveHelper.GetAsmName(ModuleUniquePart, "BusinessProcess", "BP");
            }
        }

        string AB_IResolveAssemblies.ap_DalTypeName
        {
            get
            {
                // Passes the module part with "DataAccessLayer" and "DALForSQL" for the data
                // access type name.
                return AsmResolveHelper.GetAsmName(ModuleUniquePart, "DataAccessLayer", "DALForSQL");
            }
        }

        string AB_IResolveAssemblies.ap_ViewModelTypeName
        {
            get
            {
                // Passes the module part with "ViewModel" as both the layer and the suffix.
                return AsmResolveHelper.GetAsmName(ModuleUniquePart, "ViewModel", "ViewModel");
            }
        }

        string AB_IResolveAssemblies.ap_DataMapsTypeName {
            get
            {
                // Passes the module part with "DataMaps" and "Maps" for the data map type name.
                return AsmResolveHelper.GetAsmName(ModuleUniquePart, "DataMaps", "Maps");
            }
        }
    }
}
