/*
 * Holds one module record as a data-contract entity. It keeps every stored value in the base
 * class, keyed by a static property-metadata object, and keeps none in its own fields. The static
 * constructor builds each metadata object from a name, a description text and a default value. As
 * its last step it calls RG_DoStaticInit, which asks the base class to fill the shared entity
 * information that ap_EntityInfo returns. Each instance property reads and writes through
 * am_GetPropertyValue and am_SetPropertyValue with its metadata key. A few virtual members instead
 * derive their values from stored ones: ModuleType, DefaultAtStartUp and ExplorerCommandIDIndex.
 */
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.SystemAppModDataEntity.Properties;
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace NORSAVAN.SystemAppModDataEntity
{
    using AcceleratorShared = global::NORSAVAN.AcceleratorShared.Properties;

    /// <summary>	
    /// SystemAppMod基本データエンティティクラス。
    /// </summary>
    [DataContract]
    public class SystemAppModEntity
        :
        AB_BusinessObjectEntityBase
    {

        #region 静的インスタンス変数

        /// <summary>
        /// Shared by every instance. It is written only through the out parameter of
        /// am_GetPropertyInfo in RG_DoStaticInit and is read only by ap_EntityInfo.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;

        #endregion  // 静的インスタンス変数

        #region プロパティの定義（メタデータ）


            /// <summary>
            /// Each metadata field is the key the matching instance property passes to
            /// am_GetPropertyValue and am_SetPropertyValue. The fields are public static and not
            /// readonly, so assigning one from outside would change which value that property reads
            /// and writes for every instance at once.
            /// </summary>
            public static AB_PropertyMetadata<Int32?> SystemNumberProperty;
            public static AB_PropertyMetadata<Int32?> ApplicationNumberProperty;

            public static AB_PropertyMetadata<string> UserProperty;

            public static AB_PropertyMetadata<Int32?> ModuleNumberProperty;
            public static AB_PropertyMetadata<Int32?> SequenceNumberProperty;

            public static AB_PropertyMetadata<string> ModuleNameProperty;

            public static AB_PropertyMetadata<string> ModuleDescriptionProperty;

            public static AB_PropertyMetadata<string> ApplicationNameProperty;

            public static AB_PropertyMetadata<string> SystemNameProperty;

            public static AB_PropertyMetadata<Boolean?> EnableForUniversalInterfaceProperty;

            public static AB_PropertyMetadata<Boolean?> EnableForWindowsProperty;

            public static AB_PropertyMetadata<Boolean?> EnableForWebProperty;

            /// <summary>
            /// Unlike the nullable flags above it, EnableForQuery is a plain Boolean. The static
            /// constructor gives it a default of true, so it has no null state to represent "not
            /// set".
            /// </summary>
            public static AB_PropertyMetadata<Boolean> EnableForQueryProperty;

            public static AB_PropertyMetadata<Boolean?> ShowInNavigatorForAppProperty;

            /// <summary>
            /// ShowInNavigator is a plain Boolean with default false. Its nullable sibling
            /// ShowInNavigatorForApp also defaults to false rather than null.
            /// </summary>
            public static AB_PropertyMetadata<Boolean> ShowInNavigatorProperty;

            public static AB_PropertyMetadata<Int32?> DisplaySequenceProperty;


            public static AB_PropertyMetadata<string> SystemFlagProperty;

            public static AB_PropertyMetadata<Int32?> CreateDateProperty;
            public static AB_PropertyMetadata<Int32?> CreateTimeProperty;

            public static AB_PropertyMetadata<string> CreateUserProperty;
            public static AB_PropertyMetadata<string> CreateSystemUserProperty;
            public static AB_PropertyMetadata<string> CreateJobProperty;
            public static AB_PropertyMetadata<string> CreateJobNumberProperty;

            public static AB_PropertyMetadata<Int32?> LastChangeDateProperty;
            public static AB_PropertyMetadata<Int32?> LastChangeTimeProperty;

            public static AB_PropertyMetadata<string> LastChangeUserProperty;
            public static AB_PropertyMetadata<string> LastChangeSystemUserProperty;
            public static AB_PropertyMetadata<string> LastChangeJobProperty;
            public static AB_PropertyMetadata<string> LastChangeJobNumberProperty;

            public static AB_PropertyMetadata<string> ActiveFlagProperty;

            public static AB_PropertyMetadata<Int32?> ActiveChangeDateProperty;
            public static AB_PropertyMetadata<Int32?> ActiveChangeTimeProperty;

            public static AB_PropertyMetadata<string> ActiveChangeUserProperty;
            public static AB_PropertyMetadata<string> ActiveChangeSystemUserProperty;
            public static AB_PropertyMetadata<string> ActiveChangeJobProperty;
            public static AB_PropertyMetadata<string> ActiveChangeJobNumberProperty;
            /// <summary>
            /// Backs the IsSelected virtual member. Its description is the literal text
            /// "IsSelected" rather than a resource string, and its default is true.
            /// </summary>
            public static AB_PropertyMetadata<bool> IsSelectedProperty;
            /// <summary>
            /// A plain int with default 0, kept apart from the nullable ModuleNumber key. Both use
            /// the same MODULENUMBER description text, so they can show the same label.
            /// </summary>
            public static AB_PropertyMetadata<int> meModuleNumberProperty;
            public static AB_PropertyMetadata<string> ModuleExplorerCommandIDProperty;
            public static AB_PropertyMetadata<string> ModuleExplorerExtensionProperty;
            public static AB_PropertyMetadata<string> ModuleExplorerNameProperty;
            public static AB_PropertyMetadata<string> ModuleExplorerDescriptionProperty;
            public static AB_PropertyMetadata<string> ExplorerComponentProperty;


    /// <summary>
    /// ExplorerBarComponentのプロパティ名
    /// </summary>
    internal const string ExplorerBarComponentPropertyName = "ExplorerBarComponent";

            /// <summary>
            /// The static constructor builds this metadata from ExplorerBarComponentPropertyName
            /// instead of an inline literal. It is the only metadata whose name comes from a
            /// constant, so other code in the assembly can refer to the same name through that
            /// constant.
            /// </summary>
            public static AB_PropertyMetadata<string> ExplorerBarComponentProperty;

            /// <summary>
            /// An instance field placed among the static metadata. It caches the list that
            /// ModuleTypeChoices builds on first read and stays null until then.
            /// </summary>
            private ObservableCollection<Tuple<string, string>> _ModuleTypeChoices;
            public static AB_PropertyMetadata<string> ContentWindowComponentProperty;

            public static AB_PropertyMetadata<Boolean?> AllowFilterProperty;

            public static AB_PropertyMetadata<Boolean?> AllowPositionToProperty;

            public static AB_PropertyMetadata<string> SearchDefaultProperty;

            public static AB_PropertyMetadata<int> ExplorerCommandIDIndexProperty;


            public static AB_PropertyMetadata<string> WAMNameProperty;

            public static AB_PropertyMetadata<string> WebroutineNameProperty;

            public static AB_PropertyMetadata<string> PathProperty;



            /// <summary>
            /// Defaults to "A" when created. It shares the ACTIVEFLAG description with
            /// ActiveFlagProperty, which has no default.
            /// </summary>
            public static AB_PropertyMetadata<string> meActiveFlagProperty;



            /// <summary>
            /// The three MExt values have 128, 128 and 1024 as their length limits on the instance
            /// properties.
            /// </summary>
            public static AB_PropertyMetadata<string> MExtCultureProperty;
            public static AB_PropertyMetadata<string> MExtNameProperty;
            public static AB_PropertyMetadata<string> MExtDescriptionProperty;


            public static AB_PropertyMetadata<string> AssemblyNameProperty;

            public static AB_PropertyMetadata<string> AssemblyVersionProperty;

            public static AB_PropertyMetadata<string> NamespaceProperty;

            public static AB_PropertyMetadata<string> PublicKeyTokenProperty;

            public static AB_PropertyMetadata<string> CultureProperty;

            public static AB_PropertyMetadata<string> ImageProperty;

            /// <summary>
            /// Defaults to "SEARCH". ModuleType treats every value other than exactly "USERCONTROL"
            /// as a search explorer.
            /// </summary>
            public static AB_PropertyMetadata<string> DefaultCommandIDProperty;


            /// <summary>
            /// Nullable, so a module with no parent can hold null instead of a sentinel number.
            /// </summary>
            public static AB_PropertyMetadata<Int32?> ParentModuleNumberProperty;




            public static AB_PropertyMetadata<string> AlternateModuleNameProperty;

            public static AB_PropertyMetadata<string> AlternateModuleDescriptionProperty;

            public static AB_PropertyMetadata<string> ModuleParametersProperty;










        #endregion  // プロパティの定義（メタデータ）


        /// <summary>
        /// エンティティ情報を取得する
        /// </summary>
        /// <value>エンティティ情報</value>
        public override AB_EntityInfo ap_EntityInfo
        {
            // The static constructor runs before any instance exists, so this returns whatever
            // RG_DoStaticInit received from am_GetPropertyInfo. Every instance returns the same
            // object.
            get { return _EntityInfo; }
        }


        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        static SystemAppModEntity()
        {

            // Each call passes three things: the name that identifies the value, the description
            // shown for it, and its default. In every call here the name equals the name of the
            // instance property that uses the result. Most defaults are null, and the non-null
            // ones are noted where they are set.
            SystemNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("SystemNumber", AcceleratorShared.DescriptionResource.SYSTEMNUMBER, null);
            ApplicationNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("ApplicationNumber", AcceleratorShared.DescriptionResource.APPLICATIONNUMBER, null);

            UserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("User", AcceleratorShared.DescriptionResource.USER, null);

            ModuleNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("ModuleNumber", AcceleratorShared.DescriptionResource.MODULENUMBER, null);
            SequenceNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("SequenceNumber", AcceleratorShared.DescriptionResource.SEQUENCENUMBER, null);

            ModuleNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ModuleName", AcceleratorShared.DescriptionResource.MODULENAME, null);

            ModuleDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ModuleDescription", AcceleratorShared.DescriptionResource.MODULEDESCRIPTION, null);

            ApplicationNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ApplicationName", AcceleratorShared.DescriptionResource.APPLICATIONNAME, null);

            SystemNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("SystemName", AcceleratorShared.DescriptionResource.SYSTEMNAME, null);

            EnableForUniversalInterfaceProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Boolean?>("EnableForUniversalInterface", AcceleratorShared.DescriptionResource.ENABLEFORUNIVERSALINTERFACE, null);

            EnableForWindowsProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Boolean?>("EnableForWindows", AcceleratorShared.DescriptionResource.ENABLEFORWINDOWS, null);

            EnableForWebProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Boolean?>("EnableForWeb", AcceleratorShared.DescriptionResource.ENABLEFORWEB, null);

            // Default true, so EnableForQuery reads true unless it is set otherwise.
            EnableForQueryProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Boolean>("EnableForQuery", AcceleratorShared.DescriptionResource.ENABLEFORQUERY, true);

            // Default false even though the type is nullable, so a new value starts as false
            // rather than null.
            ShowInNavigatorForAppProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Boolean?>("ShowInNavigatorForApp", AcceleratorShared.DescriptionResource.SHOWFORAPP, false);

            ShowInNavigatorProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Boolean>("ShowInNavigator", AcceleratorShared.DescriptionResource.SHOWINNAVIGATOR, false);

            DisplaySequenceProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("DisplaySequence", AcceleratorShared.DescriptionResource.DISPLAYSEQUENCE, null);



            SystemFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("SystemFlag", AcceleratorShared.DescriptionResource.SYSTEMFLAG, null);

            CreateDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("CreateDate", AcceleratorShared.DescriptionResource.CREATEDATE, null);
            CreateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("CreateTime", AcceleratorShared.DescriptionResource.CREATETIME, null);

            CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateUser", AcceleratorShared.DescriptionResource.CREATEUSER, null);
            CreateSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateSystemUser", AcceleratorShared.DescriptionResource.CREATESYSTEMUSER, null);
            CreateJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJob", AcceleratorShared.DescriptionResource.CREATEJOB, null);
            CreateJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJobNumber", AcceleratorShared.DescriptionResource.CREATEJOBNUMBER, null);

            LastChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("LastChangeDate", AcceleratorShared.DescriptionResource.LASTCHANGEDATE, null);
            LastChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("LastChangeTime", AcceleratorShared.DescriptionResource.LASTCHANGETIME, null);

            LastChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeUser", AcceleratorShared.DescriptionResource.LASTCHANGEUSER, null);
            LastChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeSystemUser", AcceleratorShared.DescriptionResource.LASTCHANGESYSTEMUSER, null);
            LastChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeJob", AcceleratorShared.DescriptionResource.LASTCHANGEJOB, null);
            LastChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeJobNumber", AcceleratorShared.DescriptionResource.LASTCHANGEJOBNUMBER, null);

            ActiveFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveFlag", AcceleratorShared.DescriptionResource.ACTIVEFLAG, null);

            ActiveChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("ActiveChangeDate", AcceleratorShared.DescriptionResource.ACTIVECHANGEDATE, null);
            ActiveChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("ActiveChangeTime", AcceleratorShared.DescriptionResource.ACTIVECHANGETIME, null);

            ActiveChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeUser", AcceleratorShared.DescriptionResource.ACTIVECHANGEUSER, null);
            ActiveChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeSystemUser", AcceleratorShared.DescriptionResource.ACTIVECHANGESYSTEMUSER, null);
            ActiveChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeJob", AcceleratorShared.DescriptionResource.ACTIVECHANGEJOB, null);
            ActiveChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeJobNumber", AcceleratorShared.DescriptionResource.ACTIVECHANGEJOBNUMBER, null);
            // Description is a literal rather than a resource, and the default is true. The
            // IsSelected property has no DataMember attribute, so a data-contract serializer
            // leaves it out of the serialized record.
            IsSelectedProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool>("IsSelected", "IsSelected", true);
            // Default 0 for the plain int meModuleNumber. The nullable ModuleNumber, by contrast,
            // defaults to null.
            meModuleNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int>("meModuleNumber", AcceleratorShared.DescriptionResource.MODULENUMBER, 0);
            // Default "USERCONTROL". ExplorerCommandIDIndex maps any text other than "RECYCLE
            // BIN", "REUSABLE PART" and "SEARCH" to 3, so this default reads as 3. Writing 3 back
            // stores "WEB PAGE", not "USERCONTROL".
            ModuleExplorerCommandIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ModuleExplorerCommandID", AcceleratorShared.DescriptionResource.COMMANDID, "USERCONTROL");
            // Description is the literal name rather than a resource string, and the default is
            // null.
            ModuleExplorerExtensionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ModuleExplorerExtension", "ModuleExplorerExtension", null);
            ModuleExplorerNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ModuleExplorerName", AcceleratorShared.DescriptionResource.MODULEEXPLORERNAME, null);
            ModuleExplorerDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ModuleExplorerDescription", AcceleratorShared.DescriptionResource.EXPLORERDESCRIPTION, null);
            // Default "AB_ModuleExplorerBase". Upper-cased, it matches none of the cases in
            // ModuleType. So when DefaultCommandID is "USERCONTROL", a module with this default
            // reports "Custom Explorer".
            ExplorerComponentProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ExplorerComponent", AcceleratorShared.DescriptionResource.EXPLORERCOMPONENT, "AB_ModuleExplorerBase");

            // Name comes from the constant, and the default is "USERCONTROL", the same text used
            // as the default command for ModuleExplorerCommandID.
            ExplorerBarComponentProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>(ExplorerBarComponentPropertyName, AcceleratorShared.DescriptionResource.EXPLORERBARCOMPONENT, "USERCONTROL");

            ContentWindowComponentProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ContentWindowComponent", AcceleratorShared.DescriptionResource.EXPLORERCONTENTWINDOWCOMPONENT, null);

            // AllowFilter and AllowPositionTo both default to true. Their properties carry
            // AB_DefaultValueUse(AB_RecordMode.Create), which ties the default to record creation.
            AllowFilterProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Boolean?>("AllowFilter", AcceleratorShared.DescriptionResource.ALLOWFILTER, true);

            AllowPositionToProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Boolean?>("AllowPositionTo", AcceleratorShared.DescriptionResource.ALLOWPOSITIONTO, true);

            // Default null. DefaultAtStartUp reports true only for exactly "P", so this default
            // reads as false.
            SearchDefaultProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("SearchDefault", AcceleratorShared.DescriptionResource.SEARCHDEFAULT, null);

            // Default 0. The ExplorerCommandIDIndex property computes its value from
            // ModuleExplorerCommandID instead of reading or writing through this metadata.
            ExplorerCommandIDIndexProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int>("ExplorerCommandIDIndex", AcceleratorShared.DescriptionResource.EXPLORERCOMMANDID, 0);

            WAMNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("WAMName", AcceleratorShared.DescriptionResource.WAMNAME, null);

            WebroutineNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("WebroutineName", AcceleratorShared.DescriptionResource.WEBROUTINENAME, null);

            PathProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Path", AcceleratorShared.DescriptionResource.PATH, null);


            // Default "A". The meActiveFlag property pairs it with AB_DefaultValueUse(true).
            meActiveFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("meActiveFlag", AcceleratorShared.DescriptionResource.ACTIVEFLAG, "A");



            // MExtCulture and Culture both use the literal "Culture" as their description text.
            // They differ in name and default: null here and "neutral" for Culture.
            MExtCultureProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("MExtCulture", "Culture", null);
            MExtNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("MExtName", AcceleratorShared.DescriptionResource.NAME, null);
            MExtDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("MExtDescription", AcceleratorShared.DescriptionResource.DESCRIPTION, null);


            AssemblyNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("AssemblyName", AcceleratorShared.DescriptionResource.ASSEMBLYNAME, null);

            AssemblyVersionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("AssemblyVersion", AcceleratorShared.DescriptionResource.ASSEMBLYVERSION, "1.0.0.0");

            NamespaceProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Namespace", AcceleratorShared.DescriptionResource.NAMESPACE, null);

            // The default is the four-character text "null", not a null reference.
            // string.IsNullOrEmpty on this default returns false.
            PublicKeyTokenProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("PublicKeyToken", AcceleratorShared.DescriptionResource.PUBLICKEYTOKEN, "null");

            // Default "neutral", the culture token of an assembly display name that has no
            // specific culture.
            CultureProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Culture", "Culture", "neutral");

            // Default is the empty string rather than null, and the description is the literal
            // "Image".
            ImageProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Image", "Image", "");

            // Default "SEARCH". With this default ModuleType returns "Search Explorer", because
            // only exactly "USERCONTROL" leads into the explorer-component switch.
            DefaultCommandIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DefaultCommandID", "DefaultCommandID", "SEARCH");

            ParentModuleNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<Int32?>("ParentModuleNumber", AcceleratorShared.DescriptionResource.PARENTMODULENUMBER, null);

            AlternateModuleNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("AlternateModuleName", AcceleratorShared.DescriptionResource.ALTERNATEMODULENAME, null);

            AlternateModuleDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("AlternateModuleDescription", AcceleratorShared.DescriptionResource.ALTERNATEMODULEDESCRIPTION, null);

            ModuleParametersProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ModuleParameters", AcceleratorShared.DescriptionResource.MODULEPARAMETERS, null);



            // Runs last, after every metadata field above has been assigned. Moving it earlier
            // would have am_GetPropertyInfo run while later fields still hold null.
            RG_DoStaticInit();    // 静的初期化処理

        }


        /// <summary>
        /// 静的初期化処理。エンティティ情報を取得する。
        /// </summary>
        private static void RG_DoStaticInit()
        {
            // Passes this entity's type with four resource types: the message and description
            // resources of this assembly and those of the shared assembly, which is reached
            // through the AcceleratorShared alias. The result is written straight into the static
            // _EntityInfo through the out parameter.
            am_GetPropertyInfo(typeof(SystemAppModEntity), typeof(MessageResource), typeof(AcceleratorShared.MessageResource), typeof(DescriptionResource), typeof(AcceleratorShared.DescriptionResource), out _EntityInfo);
        }


        #endregion  // コンストラクタ

        #region プロパティの実装

        #region 基本情報

                #region キー情報
                    
                /// <summary>
                /// SystemNumberを取得、または設定する
                /// </summary>
                /// <value>SystemNumber</value>
                [AB_Key(ap_IsAutoGenerated = true)]
                [AB_Length(8, "BasicLengthError")]
                [DataMember]
                public Nullable<Int32> SystemNumber
                {
                    // There is no backing field; the value lives in the base class under
                    // SystemNumberProperty. Four properties carry AB_Key with ap_IsAutoGenerated
                    // set: SystemNumber, ApplicationNumber, ModuleNumber and SequenceNumber.
                    get { return am_GetPropertyValue<Nullable<Int32>>(SystemNumberProperty); }
                    set { am_SetPropertyValue<Nullable<Int32>>(SystemNumberProperty, value); }
                }

                /// <summary>
                /// ApplicationNumberを取得、または設定する
                /// </summary>
                /// <value>ApplicationNumber</value>
                [AB_Key(ap_IsAutoGenerated = true)]
                [AB_Length(8, "BasicLengthError")]
                [DataMember]
                public Nullable<Int32> ApplicationNumber
                {
                    get { return am_GetPropertyValue<Nullable<Int32>>(ApplicationNumberProperty); }
                    set { am_SetPropertyValue<Nullable<Int32>>(ApplicationNumberProperty, value); }
                }

                #endregion  // キー情報

                #region データ情報

                /// <summary>
                /// Userを取得、または設定する
                /// </summary>
                /// <value>User</value>
                [AB_Length(128, "BasicLengthError")]
                [DataMember]
                public string User
                {
                    // Not a key and not required. It has a length limit of 128, longer than the 10
                    // allowed for the audit user fields.
                    get { return am_GetPropertyValue<string>(UserProperty); }
                    set { am_SetPropertyValue<string>(UserProperty, value); }
                }


                /// <summary>
                /// ModuleNumberを取得、または設定する
                /// </summary>
                /// <value>ModuleNumber</value>
                [AB_Key(ap_IsAutoGenerated = true)]
                [AB_Length(8, "BasicLengthError")]
                [DataMember]
                public Nullable<Int32> ModuleNumber
                {
                    // Marked AB_Key although it sits in the data region. It is distinct from
                    // meModuleNumber, which is a plain int defaulting to 0.
                    get { return am_GetPropertyValue<Nullable<Int32>>(ModuleNumberProperty); }
                    set { am_SetPropertyValue<Nullable<Int32>>(ModuleNumberProperty, value); }
                }

                /// <summary>
                /// SequenceNumberを取得、または設定する
                /// </summary>
                /// <value>SequenceNumber</value>
                [AB_Key(ap_IsAutoGenerated = true)]
                [AB_Length(3, "BasicLengthError")]
                [DataMember]
                public Nullable<Int32> SequenceNumber
                {
                    get { return am_GetPropertyValue<Nullable<Int32>>(SequenceNumberProperty); }
                    set { am_SetPropertyValue<Nullable<Int32>>(SequenceNumberProperty, value); }
                }


                /// <summary>
                /// ModuleNameを取得、または設定する
                /// </summary>
                /// <value>ModuleName</value>
                [AB_Length(60, "BasicLengthError")]
                [DataMember]
                [AB_RequiredField("BasicRequiredFieldError")]
                public string ModuleName
                {
                    // ModuleName, ModuleDescription and ApplicationName each carry
                    // AB_RequiredField with a length limit of 60. SystemName has the same limit
                    // but is not marked required.
                    get { return am_GetPropertyValue<string>(ModuleNameProperty); }
                    set { am_SetPropertyValue<string>(ModuleNameProperty, value); }
                }


                /// <summary>
                /// ModuleDescriptionを取得、または設定する
                /// </summary>
                /// <value>ModuleDescription</value>
                [AB_Length(60, "BasicLengthError")]
                [DataMember]
                [AB_RequiredField("BasicRequiredFieldError")]
                public string ModuleDescription
                {
                    get { return am_GetPropertyValue<string>(ModuleDescriptionProperty); }
                    set { am_SetPropertyValue<string>(ModuleDescriptionProperty, value); }
                }


                /// <summary>
                /// ApplicationNameを取得、または設定する
                /// </summary>
                /// <value>ApplicationName</value>
                [AB_Length(60, "BasicLengthError")]
                [DataMember]
                [AB_RequiredField("BasicRequiredFieldError")]
                public string ApplicationName
                {
                    get { return am_GetPropertyValue<string>(ApplicationNameProperty); }
                    set { am_SetPropertyValue<string>(ApplicationNameProperty, value); }
                }

                /// <summary>
                /// SystemNameを取得、または設定する
                /// </summary>
                /// <value>SystemName</value>
                [AB_Length(60, "BasicLengthError")]
                [DataMember]
                public string SystemName
                {
                    // Limited to 60 like the other names, but without AB_RequiredField, so it may
                    // be left empty.
                    get { return am_GetPropertyValue<string>(SystemNameProperty); }
                    set { am_SetPropertyValue<string>(SystemNameProperty, value); }
                }


                /// <summary>
                /// EnableForUniversalInterfaceを取得、または設定する
                /// </summary>
                /// <value>EnableForUniversalInterface</value>
                [AB_Length(1, "BasicLengthError")]
                [DataMember]
                public Nullable<Boolean> EnableForUniversalInterface
                {
                    // A nullable Boolean marked with a length limit of 1. EnableForWindows and
                    // EnableForWeb follow the same pattern with no default.
                    get { return am_GetPropertyValue<Nullable<Boolean>>(EnableForUniversalInterfaceProperty); }
                    set { am_SetPropertyValue<Nullable<Boolean>>(EnableForUniversalInterfaceProperty, value); }
                }

                /// <summary>
                /// EnableForWindowsを取得、または設定する
                /// </summary>
                /// <value>EnableForWindows</value>
                [AB_Length(1, "BasicLengthError")]
                [DataMember]
                public Nullable<Boolean> EnableForWindows
                {
                    get { return am_GetPropertyValue<Nullable<Boolean>>(EnableForWindowsProperty); }
                    set { am_SetPropertyValue<Nullable<Boolean>>(EnableForWindowsProperty, value); }
                }

                /// <summary>
                /// EnableForWebを取得、または設定する
                /// </summary>
                /// <value>EnableForWeb</value>
                [AB_Length(1, "BasicLengthError")]
                [DataMember]
                public Nullable<Boolean> EnableForWeb
                {
                    get { return am_GetPropertyValue<Nullable<Boolean>>(EnableForWebProperty); }
                    set { am_SetPropertyValue<Nullable<Boolean>>(EnableForWebProperty, value); }
                }

                
                /// <summary>
                /// EnableForQueryを取得、または設定する
                /// </summary>
                /// <value>EnableForQuery</value>
                [AB_Length(1, "BasicLengthError")]
                [DataMember]
                public Boolean EnableForQuery
                {
                    // Read as a plain Boolean through metadata whose default is true, so a record
                    // that never sets it reports true.
                    get { return am_GetPropertyValue<Boolean>(EnableForQueryProperty); }
                    set { am_SetPropertyValue<Boolean>(EnableForQueryProperty, value); }
                }

                /// <summary>
                /// ShowInNavigatorForAppを取得、または設定する
                /// </summary>
                /// <value>ShowInNavigatorForApp</value>
                [AB_Length(1, "BasicLengthError")]
                [DataMember]
                public Nullable<Boolean> ShowInNavigatorForApp
                {
                    get { return am_GetPropertyValue<Nullable<Boolean>>(ShowInNavigatorForAppProperty); }
                    set { am_SetPropertyValue<Nullable<Boolean>>(ShowInNavigatorForAppProperty, value); }
                }
                
                /// <summary>
                /// ShowInNavigatorを取得、または設定する
                /// </summary>
                /// <value>ShowInNavigator</value>
                [AB_Length(1, "BasicLengthError")]
                [DataMember]
                public Boolean ShowInNavigator
                {
                    // A plain Boolean defaulting to false, next to the nullable
                    // ShowInNavigatorForApp.
                    get { return am_GetPropertyValue<Boolean>(ShowInNavigatorProperty); }
                    set { am_SetPropertyValue<Boolean>(ShowInNavigatorProperty, value); }
                }

                /// <summary>
                /// DisplaySequenceを取得、または設定する
                /// </summary>
                /// <value>DisplaySequence</value>
                [AB_Length(3, "BasicLengthError")]
                [DataMember]
                public Nullable<Int32> DisplaySequence
                {
                    // Nullable, with a length limit of 3 like SequenceNumber.
                    get { return am_GetPropertyValue<Nullable<Int32>>(DisplaySequenceProperty); }
                    set { am_SetPropertyValue<Nullable<Int32>>(DisplaySequenceProperty, value); }
                }

                #endregion  // データ情報

                #region サーバ情報

                /// <summary>
                /// SystemFlagを取得、または設定する
                /// </summary>
                /// <value>SystemFlag</value>
                [AB_Length(1, "BasicLengthError")]
                [DataMember]
                public string SystemFlag
                {
                    // A single-character text flag, not a Boolean. Its only stated limit is a
                    // length of 1.
                    get { return am_GetPropertyValue<string>(SystemFlagProperty); }
                    set { am_SetPropertyValue<string>(SystemFlagProperty, value); }
                }
                

                /// <summary>
                /// CreateDateを取得、または設定する
                /// </summary>
                /// <value>CreateDate</value>
                [AB_Length(8, "BasicLengthError")]
                [DataMember]
                [AB_CreateDate]
                public Nullable<Int32> CreateDate
                {
                    // Dates and times are stored as nullable integers with length limits of 8 and
                    // 6. AB_CreateDate and AB_CreateTime mark which fields hold the creation
                    // stamp.
                    get { return am_GetPropertyValue<Nullable<Int32>>(CreateDateProperty); }
                    set { am_SetPropertyValue<Nullable<Int32>>(CreateDateProperty, value); }
                }

                /// <summary>
                /// CreateTimeを取得、または設定する
                /// </summary>
                /// <value>CreateTime</value>
                [AB_Length(6, "BasicLengthError")]
                [DataMember]
                [AB_CreateTime]
                public Nullable<Int32> CreateTime
                {
                    get { return am_GetPropertyValue<Nullable<Int32>>(CreateTimeProperty); }
                    set { am_SetPropertyValue<Nullable<Int32>>(CreateTimeProperty, value); }
                }

                /// <summary>
                /// CreateUserを取得、または設定する
                /// </summary>
                /// <value>CreateUser</value>
                [AB_Length(10, "BasicLengthError")]
                [DataMember]
                [AB_CreateUser]
                public string CreateUser
                {
                    // Only CreateUser carries AB_CreateUser. CreateSystemUser, CreateJob and
                    // CreateJobNumber have length limits but no such marker.
                    get { return am_GetPropertyValue<string>(CreateUserProperty); }
                    set { am_SetPropertyValue<string>(CreateUserProperty, value); }
                }

                /// <summary>
                /// CreateSystemUserを取得、または設定する
                /// </summary>
                /// <value>CreateSystemUser</value>
                [AB_Length(10, "BasicLengthError")]
                [DataMember]
                public string CreateSystemUser
                {
                    get { return am_GetPropertyValue<string>(CreateSystemUserProperty); }
                    set { am_SetPropertyValue<string>(CreateSystemUserProperty, value); }
                }

                /// <summary>
                /// CreateJobを取得、または設定する
                /// </summary>
                /// <value>CreateJob</value>
                [AB_Length(10, "BasicLengthError")]
                [DataMember]
                public string CreateJob
                {
                    get { return am_GetPropertyValue<string>(CreateJobProperty); }
                    set { am_SetPropertyValue<string>(CreateJobProperty, value); }
                }

                /// <summary>
                /// CreateJobNumberを取得、または設定する
                /// </summary>
                /// <value>CreateJobNumber</value>
                [AB_Length(6, "BasicLengthError")]
                [DataMember]
                public string CreateJobNumber
                {
                    get { return am_GetPropertyValue<string>(CreateJobNumberProperty); }
                    set { am_SetPropertyValue<string>(CreateJobNumberProperty, value); }
                }

                /// <summary>
                /// LastChangeDateを取得、または設定する
                /// </summary>
                /// <value>LastChangeDate</value>
                [AB_Length(8, "BasicLengthError")]
                [DataMember]
                [AB_LastChangeDate]
                public Nullable<Int32> LastChangeDate
                {
                    // Marked AB_LastChangeDate. Together with AB_LastChangeTime and
                    // AB_LastChangeUser, these three are the marked fields in the last-change
                    // group.
                    get { return am_GetPropertyValue<Nullable<Int32>>(LastChangeDateProperty); }
                    set { am_SetPropertyValue<Nullable<Int32>>(LastChangeDateProperty, value); }
                }

                /// <summary>
                /// LastChangeTimeを取得、または設定する
                /// </summary>
                /// <value>LastChangeTime</value>
                [AB_Length(6, "BasicLengthError")]
                [DataMember]
                [AB_LastChangeTime]
                public Nullable<Int32> LastChangeTime
                {
                    get { return am_GetPropertyValue<Nullable<Int32>>(LastChangeTimeProperty); }
                    set { am_SetPropertyValue<Nullable<Int32>>(LastChangeTimeProperty, value); }
                }

                /// <summary>
                /// LastChangeUserを取得、または設定する
                /// </summary>
                /// <value>LastChangeUser</value>
                [AB_Length(10, "BasicLengthError")]
                [DataMember]
                [AB_LastChangeUser]
                public string LastChangeUser
                {
                    get { return am_GetPropertyValue<string>(LastChangeUserProperty); }
                    set { am_SetPropertyValue<string>(LastChangeUserProperty, value); }
                }

                /// <summary>
                /// LastChangeSystemUserを取得、または設定する
                /// </summary>
                /// <value>LastChangeSystemUser</value>
                [AB_Length(10, "BasicLengthError")]
                [DataMember]
                public string LastChangeSystemUser
                {
                    get { return am_GetPropertyValue<string>(LastChangeSystemUserProperty); }
                    set { am_SetPropertyValue<string>(LastChangeSystemUserProperty, value); }
                }

                /// <summary>
                /// LastChangeJobを取得、または設定する
                /// </summary>
                /// <value>LastChangeJob</value>
                [AB_Length(10, "BasicLengthError")]
                [DataMember]
                public string LastChangeJob
                {
                    get { return am_GetPropertyValue<string>(LastChangeJobProperty); }
                    set { am_SetPropertyValue<string>(LastChangeJobProperty, value); }
                }

                /// <summary>
                /// LastChangeJobNumberを取得、または設定する
                /// </summary>
                /// <value>LastChangeJobNumber</value>
                [AB_Length(6, "BasicLengthError")]
                [DataMember]
                public string LastChangeJobNumber
                {
                    get { return am_GetPropertyValue<string>(LastChangeJobNumberProperty); }
                    set { am_SetPropertyValue<string>(LastChangeJobNumberProperty, value); }
                }

                /// <summary>
                /// ActiveFlagを取得、または設定する
                /// </summary>
                /// <value>ActiveFlag</value>
                [AB_Length(1, "BasicLengthError")]
                [DataMember]
                public string ActiveFlag
                {
                    // Has no default, unlike meActiveFlag, which defaults to "A".
                    get { return am_GetPropertyValue<string>(ActiveFlagProperty); }
                    set { am_SetPropertyValue<string>(ActiveFlagProperty, value); }
                }

                /// <summary>
                /// ActiveChangeDateを取得、または設定する
                /// </summary>
                /// <value>ActiveChangeDate</value>
                [AB_Length(8, "BasicLengthError")]
                [DataMember]
                [AB_DeletedDate]
                public Nullable<Int32> ActiveChangeDate
                {
                    // The ActiveChange date, time and user fields carry AB_DeletedDate,
                    // AB_DeletedTime and AB_DeletedUser.
                    get { return am_GetPropertyValue<Nullable<Int32>>(ActiveChangeDateProperty); }
                    set { am_SetPropertyValue<Nullable<Int32>>(ActiveChangeDateProperty, value); }
                }

                /// <summary>
                /// ActiveChangeTimeを取得、または設定する
                /// </summary>
                /// <value>ActiveChangeTime</value>
                [AB_Length(6, "BasicLengthError")]
                [DataMember]
                [AB_DeletedTime]
                public Nullable<Int32> ActiveChangeTime
                {
                    get { return am_GetPropertyValue<Nullable<Int32>>(ActiveChangeTimeProperty); }
                    set { am_SetPropertyValue<Nullable<Int32>>(ActiveChangeTimeProperty, value); }
                }

                /// <summary>
                /// ActiveChangeUserを取得、または設定する
                /// </summary>
                /// <value>ActiveChangeUser</value>
                [AB_Length(10, "BasicLengthError")]
                [DataMember]
                [AB_DeletedUser]
                public string ActiveChangeUser
                {
                    get { return am_GetPropertyValue<string>(ActiveChangeUserProperty); }
                    set { am_SetPropertyValue<string>(ActiveChangeUserProperty, value); }
                }

                /// <summary>
                /// ActiveChangeSystemUserを取得、または設定する
                /// </summary>
                /// <value>ActiveChangeSystemUser</value>
                [AB_Length(10, "BasicLengthError")]
                [DataMember]
                public string ActiveChangeSystemUser
                {
                    get { return am_GetPropertyValue<string>(ActiveChangeSystemUserProperty); }
                    set { am_SetPropertyValue<string>(ActiveChangeSystemUserProperty, value); }
                }

                /// <summary>
                /// ActiveChangeJobを取得、または設定する
                /// </summary>
                /// <value>ActiveChangeJob</value>
                [AB_Length(10, "BasicLengthError")]
                [DataMember]
                public string ActiveChangeJob
                {
                    get { return am_GetPropertyValue<string>(ActiveChangeJobProperty); }
                    set { am_SetPropertyValue<string>(ActiveChangeJobProperty, value); }
                }

                /// <summary>
                /// ActiveChangeJobNumberを取得、または設定する
                /// </summary>
                /// <value>ActiveChangeJobNumber</value>
                [AB_Length(6, "BasicLengthError")]
                [DataMember]
                public string ActiveChangeJobNumber
                {
                    get { return am_GetPropertyValue<string>(ActiveChangeJobNumberProperty); }
                    set { am_SetPropertyValue<string>(ActiveChangeJobNumberProperty, value); }
                }
                #endregion  // サーバ情報

        

        #endregion  // 基本情報


        #region 実体プロパティの実装

        /// <summary>
        /// IsSelectedを取得、または設定する
        /// </summary>
        /// <value>IsSelected</value>
        [AB_VirtualMember]
        [AB_DefaultValueUse(true)]
        public bool IsSelected
        {
            // Marked AB_VirtualMember and AB_DefaultValueUse(true), with no DataMember attribute,
            // so a data-contract serializer does not carry it.
            get { return am_GetPropertyValue<bool>(IsSelectedProperty); }
            set { am_SetPropertyValue<bool>(IsSelectedProperty, value); }
        }

        /// <summary>
        /// meModuleNumberを取得、または設定する
        /// </summary>
        /// <value>meModuleNumber</value>
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public int meModuleNumber
        {
            // Limited to 8 like the key numbers. Being a plain int, it cannot be null and reads 0
            // by default.
            get { return am_GetPropertyValue<int>(meModuleNumberProperty); }
            set { am_SetPropertyValue<int>(meModuleNumberProperty, value); }
        }

        /// <summary>
        /// ModuleExplorerCommandIDを取得、または設定する
        /// </summary>
        /// <value>ModuleExplorerCommandID</value>
        [AB_Length(20, "BasicLengthError")]
        [DataMember]
        [AB_RequiredField("BasicRequiredFieldError")]
        [AB_ReceivedBroadcastDataMember("DefaultCommandID")]
        public string ModuleExplorerCommandID
        {
            // Required, with a length limit of 20. ExplorerCommandIDIndex writes "RECYCLE BIN",
            // "REUSABLE PART", "SEARCH" or "WEB PAGE" here, and the longest of these has 13
            // characters. AB_ReceivedBroadcastDataMember names DefaultCommandID as the source it
            // receives from.
            get { return am_GetPropertyValue<string>(ModuleExplorerCommandIDProperty); }
            set { am_SetPropertyValue<string>(ModuleExplorerCommandIDProperty, value); }
        }


        /// <summary>
        /// ModuleExplorerExtensionを取得、または設定する
        /// </summary>
        /// <value>ModuleExplorerExtension</value>
        [DataMember]
        public string ModuleExplorerExtension
        {
            // Carries only DataMember, with no length or required attribute. Its metadata uses the
            // literal name as its description.
            get { return am_GetPropertyValue<string>(ModuleExplorerExtensionProperty); }
            set { am_SetPropertyValue<string>(ModuleExplorerExtensionProperty, value); }
        }


        /// <summary>
        /// ModuleExplorerNameを取得、または設定する
        /// </summary>
        /// <value>ModuleExplorerName</value>
        [AB_Length(20, "BasicLengthError")]
        [DataMember]
        [AB_RequiredField("BasicRequiredFieldError")]

        public string ModuleExplorerName
        {
            // Required, with a length limit of 20.
            get { return am_GetPropertyValue<string>(ModuleExplorerNameProperty); }
            set { am_SetPropertyValue<string>(ModuleExplorerNameProperty, value); }
        }


        /// <summary>
        /// ModuleExplorerDescriptionを取得、または設定する
        /// </summary>
        /// <value>ModuleExplorerDescription</value>
        [AB_Length(60, "BasicLengthError")]
        [DataMember]
        [AB_RequiredField("BasicRequiredFieldError")]

        public string ModuleExplorerDescription
        {
            // Required, with a length limit of 60, matching ModuleDescription.
            get { return am_GetPropertyValue<string>(ModuleExplorerDescriptionProperty); }
            set { am_SetPropertyValue<string>(ModuleExplorerDescriptionProperty, value); }
        }


        /// <summary>
        /// ExplorerComponentを取得、または設定する
        /// </summary>
        /// <value>ExplorerComponent</value>
        [AB_Length(30, "BasicLengthError")]
        [AB_RequiredField("BasicRequiredFieldError")]
        [AB_DefaultValueUse(AB_RecordMode.Create)]
        [DataMember]

        public string ExplorerComponent
        {
            // The length limit is 30. The default "AB_ModuleExplorerBase" and the longest name in
            // the ModuleType switch, "AB_PROPERTYTABLEEXPLORER" at 24 characters, both fit. Its
            // value, together with DefaultCommandID, decides ModuleType.
            get { return am_GetPropertyValue<string>(ExplorerComponentProperty); }
            set { am_SetPropertyValue<string>(ExplorerComponentProperty, value); }
        }


        /// <summary>
        /// ExplorerBarComponentを取得、または設定する
        /// </summary>
        /// <value>ExplorerBarComponent</value>
        [AB_BroadcastMember]
        [AB_Length(100, "BasicLengthError")]
        [DataMember]
        public string ExplorerBarComponent
        {
            // Marked AB_BroadcastMember, with a length limit of 100. Its metadata name is
            // ExplorerBarComponentPropertyName.
            get { return am_GetPropertyValue<string>(ExplorerBarComponentProperty); }
            set { am_SetPropertyValue<string>(ExplorerBarComponentProperty, value); }
        }

        /// <summary>
        /// モジュールタイプ
        /// </summary>
        [AB_VirtualMember]
        public ObservableCollection<Tuple<string, string>> ModuleTypeChoices
        {
            // Builds the list on the first read and returns the same collection afterwards, per
            // instance, so later changes to it persist on that instance. Each tuple pairs a
            // display name with a command text. The display names are the same strings ModuleType
            // returns, which lets a caller match the current type against this list. "Search
            // Explorer" is the only entry paired with "SEARCH".
            get
            {
                // The null check is the lazy-build guard. Nothing here synchronizes threads, so
                // two threads reading at the same moment could each build a list.
                if (_ModuleTypeChoices == null)
                {
                    _ModuleTypeChoices = new ObservableCollection<Tuple<string, string>>();
                    // Item1 is the label and Item2 the command text. Every label except "Search
                    // Explorer" pairs with "USERCONTROL".
                    _ModuleTypeChoices.Add(new Tuple<string, string>("Custom Explorer", "USERCONTROL"));
                    _ModuleTypeChoices.Add(new Tuple<string, string>("Search Explorer", "SEARCH"));
                    _ModuleTypeChoices.Add(new Tuple<string, string>("PDF Explorer", "USERCONTROL"));
                    _ModuleTypeChoices.Add(new Tuple<string, string>("Drabevik Explorer", "USERCONTROL"));
                    _ModuleTypeChoices.Add(new Tuple<string, string>("Property Table Explorer", "USERCONTROL"));
                    _ModuleTypeChoices.Add(new Tuple<string, string>("Web Explorer", "USERCONTROL"));
                    _ModuleTypeChoices.Add(new Tuple<string, string>("Website Pages Explorer", "USERCONTROL"));
                    _ModuleTypeChoices.Add(new Tuple<string, string>("Static Web Content", "USERCONTROL"));
                }
                return _ModuleTypeChoices;
            }
        }

        /// <summary>
        /// Read-only, and it has no DataMember attribute, so it is computed on each read and not
        /// serialized. Returns one of the display names used in ModuleTypeChoices. DefaultCommandID
        /// picks between the search and non-search branches, and ExplorerComponent then picks the
        /// specific explorer.
        /// </summary>
        public string ModuleType
        {
            get
            {
                // Exact, case-sensitive comparison. A DefaultCommandID of "SEARCH", null, "" or
                // "usercontrol" skips the block and yields "Search Explorer".
                if (DefaultCommandID == "USERCONTROL")
                {
                    // A null, empty or whitespace-only ExplorerComponent yields "Custom Explorer"
                    // without calling ToUpper.
                    if (!string.IsNullOrWhiteSpace(ExplorerComponent))
                    {
                        // Upper-casing makes the match ignore case. For example, "ab_PdfExplorer"
                        // becomes "AB_PDFEXPLORER" and returns "PDF Explorer". ToUpper without
                        // arguments uses the current culture.
                        switch (ExplorerComponent.ToUpper())
                        {
                            case "AB_WEBPAGEEXPLORER":
                                return "Web Explorer";
                            case "AB_PDFEXPLORER":
                                return "PDF Explorer";
                            case "AB_DRABEVIKEXPLORER":
                                return "Drabevik Explorer";
                            case "AB_PROPERTYTABLEEXPLORER":
                                return "Property Table Explorer";
                            case "AB_STATICWEBCONTENT":
                                return "Static Web Content";
                            case "AB_WEBSITEPAGESEXPLORER":
                                return "Website Pages Explorer";
                            // Any unmatched component name, including the default
                            // "AB_ModuleExplorerBase", counts as a custom explorer.
                            default:
                                return "Custom Explorer";
                        }
                    }
                    else
                    {
                        return "Custom Explorer";
                    }
                }
                // Reached for every DefaultCommandID other than exactly "USERCONTROL".
                return "Search Explorer";
            }
        }
        

        /// <summary>
        /// ContentWindowComponentを取得、または設定する
        /// </summary>
        /// <value>ContentWindowComponent</value>
        [AB_Length(100, "BasicLengthError")]
        [DataMember]

        public string ContentWindowComponent
        {
            // Length limit of 100, matching ExplorerBarComponent.
            get { return am_GetPropertyValue<string>(ContentWindowComponentProperty); }
            set { am_SetPropertyValue<string>(ContentWindowComponentProperty, value); }
        }

        /// <summary>
        /// 起動時にオープンするか
        /// </summary>
        [AB_VirtualMember]
        public bool DefaultAtStartUp
        {
            // Only the exact text "P" gives true. "F", null, an empty string and lower-case "p"
            // all give false.
            get
            {
                if (SearchDefault == "P")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            // Stores "P" for true and "F" for false through the SearchDefault property. Reading
            // back gives the same bool: true stores "P", which reads as true.
            set
            {
                SearchDefault = value ? "P" : "F" ;
                // Raises a change notification named SearchDefault explicitly after the write.
                // This setter raises none named DefaultAtStartUp.
                am_FirePropertyChanged("SearchDefault");
            }
        }

        /// <summary>
        /// AllowFilterを取得、または設定する
        /// </summary>
        /// <value>AllowFilter</value>
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        [AB_DefaultValueUse(AB_RecordMode.Create)]

        public Nullable<Boolean> AllowFilter
        {
            // Nullable, with default true applied on create through
            // AB_DefaultValueUse(AB_RecordMode.Create).
            get { return am_GetPropertyValue<Nullable<Boolean>>(AllowFilterProperty); }
            set { am_SetPropertyValue<Nullable<Boolean>>(AllowFilterProperty, value); }
        }


        /// <summary>
        /// AllowPositionToを取得、または設定する
        /// </summary>
        /// <value>AllowPositionTo</value>
        [AB_Length(1, "BasicLengthError")]
        [DataMember]
        [AB_DefaultValueUse(AB_RecordMode.Create)]

        public Nullable<Boolean> AllowPositionTo
        {
            get { return am_GetPropertyValue<Nullable<Boolean>>(AllowPositionToProperty); }
            set { am_SetPropertyValue<Nullable<Boolean>>(AllowPositionToProperty, value); }
        }


        /// <summary>
        /// SearchDefaultを取得、または設定する
        /// </summary>
        /// <value>SearchDefault</value>
        [AB_Length(1, "BasicLengthError")]
        [DataMember]

        public string SearchDefault
        {
            // Limited to one character, which fits the "P" and "F" that DefaultAtStartUp writes.
            get { return am_GetPropertyValue<string>(SearchDefaultProperty); }
            set { am_SetPropertyValue<string>(SearchDefaultProperty, value); }
        }

        /// <summary>
        /// ExplorerCommandIDIndexを取得、または設定する
        /// </summary>
        /// <value>ExplorerCommandIDIndex</value>
        [AB_VirtualMember]
        public int ExplorerCommandIDIndex
        {
            // Maps the command text to an index by exact, case-sensitive match: "RECYCLE BIN"
            // gives 0, "REUSABLE PART" gives 1, "SEARCH" gives 2, and anything else gives 3. "WEB
            // PAGE" and the default "USERCONTROL" both give 3.
            get
            {
                // Null or empty text reports 0, the same index as "RECYCLE BIN", so the two cannot
                // be told apart through this property.
                if (string.IsNullOrEmpty(this.ModuleExplorerCommandID))
                {
                    return 0;
                }
                else if (this.ModuleExplorerCommandID == "RECYCLE BIN")
                {
                    return 0;
                }
                else if (this.ModuleExplorerCommandID == "REUSABLE PART")
                {
                    return 1;
                }
                else if (this.ModuleExplorerCommandID == "SEARCH")
                {
                    return 2;
                }
                else
                {
                    // Catches every other text, including lower-case forms such as "search".
                    return 3;
                }
            }
            // The inverse of the getter for 0, 1 and 2. Any other value, including negatives and
            // numbers above 3, stores "WEB PAGE". For example, setting 7 stores "WEB PAGE", and
            // reading back gives 3.
            set
            {
                switch (value)
                {
                    case 0:
                        this.ModuleExplorerCommandID = "RECYCLE BIN";
                        break;
                    case 1:
                        this.ModuleExplorerCommandID = "REUSABLE PART";
                        break;
                    case 2:
                        this.ModuleExplorerCommandID = "SEARCH";
                        break;
                    default:
                        // "WEB PAGE" is not one of the getter's named cases, but it falls into the
                        // else branch, so it reads back as 3.
                        this.ModuleExplorerCommandID = "WEB PAGE";
                        break;
                }
            }
        }

        /// <summary>
        /// WAMNameを取得、または設定する
        /// </summary>
        /// <value>WAMName</value>
        [AB_Length(60, "BasicLengthError")]
        [DataMember]

        public string WAMName
        {
            // Length limit of 60, the same as WebroutineName.
            get { return am_GetPropertyValue<string>(WAMNameProperty); }
            set { am_SetPropertyValue<string>(WAMNameProperty, value); }
        }


        /// <summary>
        /// WebroutineNameを取得、または設定する
        /// </summary>
        /// <value>WebroutineName</value>
        [AB_Length(60, "BasicLengthError")]
        [DataMember]

        public string WebroutineName
        {
            get { return am_GetPropertyValue<string>(WebroutineNameProperty); }
            set { am_SetPropertyValue<string>(WebroutineNameProperty, value); }
        }


        /// <summary>
        /// Pathを取得、または設定する
        /// </summary>
        /// <value>Path</value>
        [AB_Length(250, "BasicLengthError")]
        [DataMember]

        public string Path
        {
            // Length limit of 250, the largest limit here except the 1024 on MExtDescription.
            get { return am_GetPropertyValue<string>(PathProperty); }
            set { am_SetPropertyValue<string>(PathProperty, value); }
        }



        /// <summary>
        /// meActiveFlagを取得、または設定する
        /// </summary>
        /// <value>meActiveFlag</value>
        [AB_Length(1, "BasicLengthError")]
        [AB_DefaultValueUse(true)]
        [DataMember]

        public string meActiveFlag
        {
            // Default "A" from its metadata, and AB_DefaultValueUse(true) applies it. ActiveFlag,
            // its counterpart, has no default.
            get { return am_GetPropertyValue<string>(meActiveFlagProperty); }
            set { am_SetPropertyValue<string>(meActiveFlagProperty, value); }
        }



        /// <summary>
        /// ap_MessageFieldを取得、設定する
        /// </summary>
        public override string ap_MessageField
        {
            // When the base value is null or empty, this returns ap_Title wrapped in double
            // quotes. For example, with a title of Orders it returns "Orders" with the quote marks
            // included.
            get
            {
                if (string.IsNullOrEmpty(base.ap_MessageField))
                {
                    return "\"" + this.ap_Title + "\"";
                }
                else
                {
                    return base.ap_MessageField;
                }
            }
            // Stores the value in the base class as given. Setting null or an empty string brings
            // back the quoted-title fallback on the next read.
            set
            {
                base.ap_MessageField = value;
                return;
            }
        }

        /// <summary>
        /// ap_UniqueName
        /// </summary>
        public override string ap_UniqueName
        {
            // Falls back to a fixed literal whenever the base value is null or empty.
            get
            {
                if (string.IsNullOrEmpty(base.ap_UniqueName))
                {
                    return "System App Mod - FWSM";
                }
                else
                {
                    return base.ap_UniqueName;
                }
            }
            // Passes the value to the base class. Clearing it makes the getter return the literal
            // again.
            set
            {
                base.ap_UniqueName = value;
                return;
            }
        }




        /// <summary>
        /// MExtCultureを取得、または設定する
        /// </summary>
        /// <value>MExtCulture</value>
        [AB_Length(128, "BasicLengthError")]
        [DataMember]

        public string MExtCulture
        {
            // Length limit of 128. Its metadata shares the literal "Culture" description with the
            // Culture property.
            get { return am_GetPropertyValue<string>(MExtCultureProperty); }
            set { am_SetPropertyValue<string>(MExtCultureProperty, value); }
        }


        /// <summary>
        /// MExtNameを取得、または設定する
        /// </summary>
        /// <value>MExtName</value>
        [AB_Length(128, "BasicLengthError")]
        [DataMember]

        public string MExtName
        {
            get { return am_GetPropertyValue<string>(MExtNameProperty); }
            set { am_SetPropertyValue<string>(MExtNameProperty, value); }
        }


        /// <summary>
        /// MExtDescriptionを取得、または設定する
        /// </summary>
        /// <value>MExtDescription</value>
        [AB_Length(1024, "BasicLengthError")]
        [DataMember]

        public string MExtDescription
        {
            // Length limit of 1024, the largest limit on any property here.
            get { return am_GetPropertyValue<string>(MExtDescriptionProperty); }
            set { am_SetPropertyValue<string>(MExtDescriptionProperty, value); }
        }



        /// <summary>
        /// AssemblyNameを取得、または設定する
        /// </summary>
        /// <value>AssemblyName</value>
        [DataMember]
        public string AssemblyName
        {
            // Carries only DataMember, with no length or required attribute.
            get { return am_GetPropertyValue<string>(AssemblyNameProperty); }
            set { am_SetPropertyValue<string>(AssemblyNameProperty, value); }
        }


        /// <summary>
        /// AssemblyVersionを取得、または設定する
        /// </summary>
        /// <value>AssemblyVersion</value>
        [DataMember]
        [AB_DefaultValueUse(AB_RecordMode.Create)]

        public string AssemblyVersion
        {
            get { return am_GetPropertyValue<string>(AssemblyVersionProperty); }
            set { am_SetPropertyValue<string>(AssemblyVersionProperty, value); }
        }


        /// <summary>
        /// Namespaceを取得、または設定する
        /// </summary>
        /// <value>Namespace</value>
        [DataMember]
        public string Namespace
        {
            get { return am_GetPropertyValue<string>(NamespaceProperty); }
            set { am_SetPropertyValue<string>(NamespaceProperty, value); }
        }


        /// <summary>
        /// PublicKeyTokenを取得、または設定する
        /// </summary>
        /// <value>PublicKeyToken</value>
        [DataMember]
        [AB_DefaultValueUse(AB_RecordMode.Create)]

        public string PublicKeyToken
        {
            // The create-time default is the text "null", not a null reference.
            get { return am_GetPropertyValue<string>(PublicKeyTokenProperty); }
            set { am_SetPropertyValue<string>(PublicKeyTokenProperty, value); }
        }

        /// <summary>
        /// Cultureを取得、または設定する
        /// </summary>
        /// <value>Culture</value>
        [AB_DefaultValueUse(AB_RecordMode.Create)]
        [DataMember]

        public string Culture
        {
            // Default "neutral", applied on create.
            get { return am_GetPropertyValue<string>(CultureProperty); }
            set { am_SetPropertyValue<string>(CultureProperty, value); }
        }

        /// <summary>
        /// Imageを取得、または設定する
        /// </summary>
        /// <value>Image</value>
        [AB_DefaultValueUse(AB_RecordMode.Create)]
        [DataMember]

        public string Image
        {
            // Default is the empty string, applied on create.
            get { return am_GetPropertyValue<string>(ImageProperty); }
            set { am_SetPropertyValue<string>(ImageProperty, value); }
        }

        /// <summary>
        /// デフォルトコマンド
        /// </summary>
        [DataMember]
        [AB_DefaultValueUse(AB_RecordMode.Create)]
        public string DefaultCommandID
        {
            // Default "SEARCH", applied on create. ModuleType reads this value, and
            // ModuleExplorerCommandID names it in AB_ReceivedBroadcastDataMember.
            get { return am_GetPropertyValue<string>(DefaultCommandIDProperty); }
            set { am_SetPropertyValue<string>(DefaultCommandIDProperty, value); }
        }

        /// <summary>
        /// ParentModuleNumberを取得、または設定する
        /// </summary>
        /// <value>ParentModuleNumber</value>
        [AB_Length(8, "BasicLengthError")]
        [DataMember]
        public Nullable<Int32> ParentModuleNumber
        {
            // Nullable, with a length limit of 8 like ModuleNumber.
            get { return am_GetPropertyValue<Nullable<Int32>>(ParentModuleNumberProperty); }
            set { am_SetPropertyValue<Nullable<Int32>>(ParentModuleNumberProperty, value); }
        }


        /// <summary>
        /// AlternateModuleNameを取得、または設定する
        /// </summary>
        /// <value>AlternateModuleName</value>
        [DataMember]
        public string AlternateModuleName
        {
            get { return am_GetPropertyValue<string>(AlternateModuleNameProperty); }
            set { am_SetPropertyValue<string>(AlternateModuleNameProperty, value); }
        }


        /// <summary>
        /// AlternateModuleDescriptionを取得、または設定する
        /// </summary>
        /// <value>AlternateModuleDescription</value>
        [DataMember]

        public string AlternateModuleDescription
        {
            // Carries only DataMember, like AlternateModuleName.
            get { return am_GetPropertyValue<string>(AlternateModuleDescriptionProperty); }
            set { am_SetPropertyValue<string>(AlternateModuleDescriptionProperty, value); }
        }


        /// <summary>
        /// ModuleParametersを取得、または設定する
        /// </summary>
        /// <value>ModuleParameters</value>
        [DataMember]

        public string ModuleParameters
        {
            // Free text with no length or required attribute.
            get { return am_GetPropertyValue<string>(ModuleParametersProperty); }
            set { am_SetPropertyValue<string>(ModuleParametersProperty, value); }
        }








        #endregion  // 実体プロパティの実装

        #endregion  // プロパティの実装

    }

}
