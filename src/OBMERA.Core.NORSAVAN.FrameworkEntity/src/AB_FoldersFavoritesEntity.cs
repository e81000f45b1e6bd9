/*
 * Defines a data-contract entity for a folder record whose values are all stored through the base
 * entity's metadata-keyed accessors rather than in instance fields. A static constructor creates
 * one static metadata object per property. It then builds the shared entity info from the type and
 * four resource types, so this setup is fixed once per process before any instance is used. Each
 * public property's getter and setter pass its metadata object to the base class, and attributes
 * on the property carry length limits, a key marker or a default-value flag. The three overridden
 * text members fall back to values computed here whenever the base holds null or empty, and the
 * message field is built from the title.
 */
using System.Text;
using System.Runtime.Serialization;

using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    /// <summary>
    /// Marked DataContract, so only the members tagged DataMember below take part in data-contract
    /// serialization; it derives from the business-object base, which owns the value storage, and
    /// also implements AB_ITaskPaneEntity.
    /// </summary>
    [DataContract]
    public class AB_FoldersFavoritesEntity : AB_BusinessObjectEntityBase, AB_ITaskPaneEntity
    {
        #region AB_EntityInfo
        /// <summary>
        /// One object is shared by every instance of this class. RG_DoStaticInit fills it once
        /// through its out parameter, and ap_EntityInfo hands back that same reference, so any
        /// change made to it through one entity is seen by all.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;
        public override AB_EntityInfo ap_EntityInfo { get { return _EntityInfo; } }

        /// <summary>
        /// Passes the entity type and four resource types to am_GetPropertyInfo, which returns the
        /// entity info through its out argument into _EntityInfo. The resource types go in the
        /// order framework messages, shared messages, shared descriptions, framework descriptions;
        /// keep that order when editing, since the call is positional. It is private and is called
        /// only from the static constructor, so it runs once.
        /// </summary>
        private static void RG_DoStaticInit()
        {
            AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(AB_FoldersFavoritesEntity),
                       typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource),
                       typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource),
                       typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource),
                       typeof(OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.DescriptionResource),
                       out _EntityInfo);

        }
        #endregion AB_EntityInfo

        #region Constructor
        /// <summary>
        /// Runs once, before the first instance is created or any static member is touched, and
        /// does all per-type setup. It assigns every static metadata field and only then calls
        /// RG_DoStaticInit. Until it finishes, the metadata fields are null, and the property
        /// accessors would hand null metadata to the base class.
        /// </summary>
        static AB_FoldersFavoritesEntity()
        {
            // Each call pairs the property's name, written again as a string, with its description
            // from the shared description resource, and is typed to match the property as int? or
            // string. If a property is renamed, this string does not follow, so it must be edited
            // by hand to keep the two alike.
            FolderIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("FolderID", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.FOLDERID);
            FolderNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("FolderName", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.FOLDERNAME);
            FolderNameUppercaseProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("FolderNameUppercase", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.FOLDERNAMEUPPERCASE);
            ParentFolderIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("ParentFolderID", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.PARENTFOLDERID);
            FolderTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("FolderType", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.FOLDERTYPE);
            UserNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("UserName", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.USERNAME);
            SystemNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("SystemNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.SYSTEMNUMBER);
            ApplicationNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("ApplicationNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.APPLICATIONNUMBER);
            ModuleNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("ModuleNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.MODULENUMBER);
            FileObjectNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("FileObjectName", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.FILEOBJECTNAME);
            FileObjectKeyProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("FileObjectKey", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.FILEOBJECTKEY);
            TitleProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Title", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.TITLE);
            ControllerNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ControllerName", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CONTROLLERNAME);
            DetailTypeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DetailType", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.DETAILTYPE);
            // Image and FolderImage differ from the rest: they take literal strings in place of a
            // resource entry, plus a third argument. This is the overload used by the two
            // properties marked AB_DefaultValueUse.
            ImageProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Image", "Image", "");
            FolderImageProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("FolderImage", "FolderImage", "");
            CreateDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("CreateDate", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEDATE);
            CreateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("CreateTime", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATETIME);
            CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEUSER);
            CreateSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateSystemUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATESYSTEMUSER);
            CreateJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJob", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOB);
            CreateJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJobNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.CREATEJOBNUMBER);
            LastChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("LastChangeDate", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEDATE);
            LastChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("LastChangeTime", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGETIME);
            LastChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEUSER);
            LastChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeSystemUser", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGESYSTEMUSER);
            LastChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeJob", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOB);
            LastChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeJobNumber", global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource.LASTCHANGEJOBNUMBER);
            // FetchFavFolderID also uses a literal description rather than a resource entry, and,
            // unlike the two image properties, passes no third argument.
            FetchFavFolderIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("FetchFavFolderID", "FetchFavFolderID");
            #region AB_EntityInfo
            // Kept last so that every metadata field above is already assigned when the entity
            // info is built from the type; called earlier, anything it read from those public
            // static fields would still be null.
            RG_DoStaticInit();
            #endregion AB_EntityInfo
        }

        #endregion Constructor

        #region Property Definitions
        [AB_Key(ap_IsAutoGenerated = true)]
        [AB_Length(8, @"BasicLengthError")]
        [DataMember]
        public int? FolderID
        {
            // Reads and writes pass the static FolderIDProperty object, so the value lives
            // wherever the base class keeps values for that metadata; the int? type lets the key
            // stay null until a value is assigned.
            get { return am_GetPropertyValue<int?>(FolderIDProperty); }
            set { am_SetPropertyValue<int?>(FolderIDProperty, value); }
        }
        /// <summary>
        /// Each metadata field is public and static but not readonly. It is assigned once in the
        /// static constructor, and assigning it again from elsewhere would change the key that
        /// every instance's accessor uses.
        /// </summary>
        public static AB_PropertyMetadata<int?> FolderIDProperty;

        [AB_Length(60, @"BasicLengthError")]
        [DataMember]
        public string FolderName
        {
            get { return am_GetPropertyValue<string>(FolderNameProperty); }
            set { am_SetPropertyValue<string>(FolderNameProperty, value); }
        }
        public static AB_PropertyMetadata<string> FolderNameProperty;

        /// <summary>
        /// Stored separately from FolderName: nothing in this class derives it from FolderName or
        /// keeps the two in step, and the title builder appends each of them on its own when
        /// non-empty.
        /// </summary>
        [AB_Length(60, @"BasicLengthError")]
        [DataMember]
        public string FolderNameUppercase
        {
            get { return am_GetPropertyValue<string>(FolderNameUppercaseProperty); }
            set { am_SetPropertyValue<string>(FolderNameUppercaseProperty, value); }
        }
        public static AB_PropertyMetadata<string> FolderNameUppercaseProperty;

        /// <summary>
        /// Same int? shape and limit 8 as FolderID but without the key attribute; no code here ties
        /// its value to any FolderID.
        /// </summary>
        [AB_Length(8, @"BasicLengthError")]
        [DataMember]
        public int? ParentFolderID
        {
            get { return am_GetPropertyValue<int?>(ParentFolderIDProperty); }
            set { am_SetPropertyValue<int?>(ParentFolderIDProperty, value); }
        }
        public static AB_PropertyMetadata<int?> ParentFolderIDProperty;

        [AB_Length(10, @"BasicLengthError")]
        [DataMember]
        public string FolderType
        {
            get { return am_GetPropertyValue<string>(FolderTypeProperty); }
            set { am_SetPropertyValue<string>(FolderTypeProperty, value); }
        }
        public static AB_PropertyMetadata<string> FolderTypeProperty;

        /// <summary>
        /// UserName allows up to 128 under AB_Length, well above the 10 allowed for the create and
        /// change user fields further down; it is the last part the title builder appends.
        /// </summary>
        [AB_Length(128, @"BasicLengthError")]
        [DataMember]
        public string UserName
        {
            get { return am_GetPropertyValue<string>(UserNameProperty); }
            set { am_SetPropertyValue<string>(UserNameProperty, value); }
        }
        public static AB_PropertyMetadata<string> UserNameProperty;

        [AB_Length(8, @"BasicLengthError")]
        [DataMember]
        public int? SystemNumber
        {
            get { return am_GetPropertyValue<int?>(SystemNumberProperty); }
            set { am_SetPropertyValue<int?>(SystemNumberProperty, value); }
        }
        public static AB_PropertyMetadata<int?> SystemNumberProperty;

        [AB_Length(8, @"BasicLengthError")]
        [DataMember]
        public int? ApplicationNumber
        {
            get { return am_GetPropertyValue<int?>(ApplicationNumberProperty); }
            set { am_SetPropertyValue<int?>(ApplicationNumberProperty, value); }
        }
        public static AB_PropertyMetadata<int?> ApplicationNumberProperty;

        [AB_Length(8, @"BasicLengthError")]
        [DataMember]
        public int? ModuleNumber
        {
            get { return am_GetPropertyValue<int?>(ModuleNumberProperty); }
            set { am_SetPropertyValue<int?>(ModuleNumberProperty, value); }
        }
        public static AB_PropertyMetadata<int?> ModuleNumberProperty;

        [AB_Length(60, @"BasicLengthError")]
        [DataMember]
        public string FileObjectName
        {
            get { return am_GetPropertyValue<string>(FileObjectNameProperty); }
            set { am_SetPropertyValue<string>(FileObjectNameProperty, value); }
        }
        public static AB_PropertyMetadata<string> FileObjectNameProperty;

        [AB_Length(200, @"BasicLengthError")]
        [DataMember]
        public string FileObjectKey
        {
            get { return am_GetPropertyValue<string>(FileObjectKeyProperty); }
            set { am_SetPropertyValue<string>(FileObjectKeyProperty, value); }
        }
        public static AB_PropertyMetadata<string> FileObjectKeyProperty;

        /// <summary>
        /// An ordinary stored property with limit 245, distinct from the overridden ap_Title below,
        /// which never reads it.
        /// </summary>
        [AB_Length(245, @"BasicLengthError")]
        [DataMember]
        public string Title
        {
            get { return am_GetPropertyValue<string>(TitleProperty); }
            set { am_SetPropertyValue<string>(TitleProperty, value); }
        }
        public static AB_PropertyMetadata<string> TitleProperty;

        /// <summary>
        /// Limited to 20 and is the first optional part appended after the mode text in ap_Title.
        /// </summary>
        [AB_Length(20, @"BasicLengthError")]
        [DataMember]
        public string ControllerName
        {
            get { return am_GetPropertyValue<string>(ControllerNameProperty); }
            set { am_SetPropertyValue<string>(ControllerNameProperty, value); }
        }
        public static AB_PropertyMetadata<string> ControllerNameProperty;

        [AB_Length(256, @"BasicLengthError")]
        [DataMember]
        public string DetailType
        {
            get { return am_GetPropertyValue<string>(DetailTypeProperty); }
            set { am_SetPropertyValue<string>(DetailTypeProperty, value); }
        }
        public static AB_PropertyMetadata<string> DetailTypeProperty;

        /// <summary>
        /// Has no AB_Length limit but carries AB_DefaultValueUse(true), matching the three-argument
        /// metadata created for it in the static constructor.
        /// </summary>
        [AB_DefaultValueUse(true)]
        [DataMember]
        public string Image
        {
            // The temporary only holds the value before returning it; the getter behaves the same
            // as a direct return.
            get { var tmp = am_GetPropertyValue<string>(ImageProperty); return tmp; }
            set { am_SetPropertyValue<string>(ImageProperty, value); }
        }
        public static AB_PropertyMetadata<string> ImageProperty;

        [AB_DefaultValueUse(true)]
        [DataMember]
        public string FolderImage
        {
            get { var tmp = am_GetPropertyValue<string>(FolderImageProperty); return tmp; }
            set { am_SetPropertyValue<string>(FolderImageProperty, value); }
        }
        public static AB_PropertyMetadata<string> FolderImageProperty;

        /// <summary>
        /// The create and last-change dates and times are stored as nullable integers, with limits
        /// 8 and 6 passed to AB_Length; no conversion to a date or time type happens in this class.
        /// </summary>
        [AB_Length(8, @"BasicLengthError")]
        [DataMember]
        public int? CreateDate
        {
            get { return am_GetPropertyValue<int?>(CreateDateProperty); }
            set { am_SetPropertyValue<int?>(CreateDateProperty, value); }
        }
        public static AB_PropertyMetadata<int?> CreateDateProperty;

        [AB_Length(6, @"BasicLengthError")]
        [DataMember]
        public int? CreateTime
        {
            get { return am_GetPropertyValue<int?>(CreateTimeProperty); }
            set { am_SetPropertyValue<int?>(CreateTimeProperty, value); }
        }
        public static AB_PropertyMetadata<int?> CreateTimeProperty;

        /// <summary>
        /// The user, system user and job fields for both create and last change are strings limited
        /// to 10.
        /// </summary>
        [AB_Length(10, @"BasicLengthError")]
        [DataMember]
        public string CreateUser
        {
            get { return am_GetPropertyValue<string>(CreateUserProperty); }
            set { am_SetPropertyValue<string>(CreateUserProperty, value); }
        }
        public static AB_PropertyMetadata<string> CreateUserProperty;

        [AB_Length(10, @"BasicLengthError")]
        [DataMember]
        public string CreateSystemUser
        {
            get { return am_GetPropertyValue<string>(CreateSystemUserProperty); }
            set { am_SetPropertyValue<string>(CreateSystemUserProperty, value); }
        }
        public static AB_PropertyMetadata<string> CreateSystemUserProperty;

        [AB_Length(10, @"BasicLengthError")]
        [DataMember]
        public string CreateJob
        {
            get { return am_GetPropertyValue<string>(CreateJobProperty); }
            set { am_SetPropertyValue<string>(CreateJobProperty, value); }
        }
        public static AB_PropertyMetadata<string> CreateJobProperty;

        /// <summary>
        /// Job numbers are strings limited to 6 rather than integers, unlike the date and time
        /// fields of the same size.
        /// </summary>
        [AB_Length(6, @"BasicLengthError")]
        [DataMember]
        public string CreateJobNumber
        {
            get { return am_GetPropertyValue<string>(CreateJobNumberProperty); }
            set { am_SetPropertyValue<string>(CreateJobNumberProperty, value); }
        }
        public static AB_PropertyMetadata<string> CreateJobNumberProperty;

        [AB_Length(8, @"BasicLengthError")]
        [DataMember]
        public int? LastChangeDate
        {
            get { return am_GetPropertyValue<int?>(LastChangeDateProperty); }
            set { am_SetPropertyValue<int?>(LastChangeDateProperty, value); }
        }
        public static AB_PropertyMetadata<int?> LastChangeDateProperty;

        [AB_Length(6, @"BasicLengthError")]
        [DataMember]
        public int? LastChangeTime
        {
            get { return am_GetPropertyValue<int?>(LastChangeTimeProperty); }
            set { am_SetPropertyValue<int?>(LastChangeTimeProperty, value); }
        }
        public static AB_PropertyMetadata<int?> LastChangeTimeProperty;

        [AB_Length(10, @"BasicLengthError")]
        [DataMember]
        public string LastChangeUser
        {
            get { return am_GetPropertyValue<string>(LastChangeUserProperty); }
            set { am_SetPropertyValue<string>(LastChangeUserProperty, value); }
        }
        public static AB_PropertyMetadata<string> LastChangeUserProperty;

        [AB_Length(10, @"BasicLengthError")]
        [DataMember]
        public string LastChangeSystemUser
        {
            get { return am_GetPropertyValue<string>(LastChangeSystemUserProperty); }
            set { am_SetPropertyValue<string>(LastChangeSystemUserProperty, value); }
        }
        public static AB_PropertyMetadata<string> LastChangeSystemUserProperty;

        [AB_Length(10, @"BasicLengthError")]
        [DataMember]
        public string LastChangeJob
        {
            get { return am_GetPropertyValue<string>(LastChangeJobProperty); }
            set { am_SetPropertyValue<string>(LastChangeJobProperty, value); }
        }
        public static AB_PropertyMetadata<string> LastChangeJobProperty;

        [AB_Length(6, @"BasicLengthError")]
        [DataMember]
        public string LastChangeJobNumber
        {
            get { return am_GetPropertyValue<string>(LastChangeJobNumberProperty); }
            set { am_SetPropertyValue<string>(LastChangeJobNumberProperty, value); }
        }
        public static AB_PropertyMetadata<string> LastChangeJobNumberProperty;

        /// <summary>
        /// An extra int? with limit 8 that, unlike FolderID, is not a key; its metadata description
        /// is a literal rather than a resource entry.
        /// </summary>
        [AB_Length(8, @"BasicLengthError")]
        [DataMember]
        public int? FetchFavFolderID
        {
            get { return am_GetPropertyValue<int?>(FetchFavFolderIDProperty); }
            set { am_SetPropertyValue<int?>(FetchFavFolderIDProperty, value); }
        }
        public static AB_PropertyMetadata<int?> FetchFavFolderIDProperty;
        #endregion

        #region ap_Title
        /// <summary>
        /// A non-empty value stored in the base always wins. Otherwise a new string is assembled on
        /// every read from the title mode and the non-empty name fields, and nothing is cached.
        /// </summary>
        public override string ap_Title
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_Title))
                {
                    StringBuilder title = new StringBuilder();
                    // New, Add and AddFrom share one resource text, while Display, OpenItem and
                    // Subbrowser each have their own. Any mode not listed appends nothing, so the
                    // title starts straight with the first " - " part or is empty.
                    switch (ap_TitleMode)
                    {
                        case AB_TitleMode.New:
                        case AB_TitleMode.Add:
                        case AB_TitleMode.AddFrom:
                            title.AppendFormat("{0}", Properties.MessageResource.TitleNew);
                            break;
                        case AB_TitleMode.Display:
                            title.AppendFormat("{0}", Properties.MessageResource.TitleDisplay);
                            break;
                        case AB_TitleMode.OpenItem:
                            title.AppendFormat("{0}", Properties.MessageResource.TitleOpen);
                            break;
                        case AB_TitleMode.Subbrowser:
                            title.AppendFormat("{0}", Properties.MessageResource.TitleSubbrowser);
                            break;
                        case AB_TitleMode.Default:
                            // Default appends the open text followed by a space, so with a
                            // controller name the result has two spaces before the dash.
                            title.AppendFormat("{0} ", Properties.MessageResource.TitleOpen);
                            break;
                    }
                    // Optional parts are appended in a fixed order: controller, file object,
                    // folder name, uppercase folder name, user. Each is prefixed by " - " and
                    // skipped when null or empty. Example: Display mode with ControllerName "C1",
                    // FolderName "Docs" and the rest empty gives the display text followed by " -
                    // C1 - Docs".
                    if (!string.IsNullOrEmpty(ControllerName)) title.AppendFormat(@" - {0}", ControllerName);
                    if (!string.IsNullOrEmpty(FileObjectName)) title.AppendFormat(@" - {0}", FileObjectName);
                    if (!string.IsNullOrEmpty(FolderName)) title.AppendFormat(@" - {0}", FolderName);
                    if (!string.IsNullOrEmpty(FolderNameUppercase)) title.AppendFormat(@" - {0}", FolderNameUppercase);
                    if (!string.IsNullOrEmpty(UserName)) title.AppendFormat(@" - {0}", UserName);
                    return title.ToString();
                }
                else
                    return base.ap_Title;
            }
            // Writes straight to the base; storing null or an empty string switches the getter
            // back to the assembled title.
            set { base.ap_Title = value; }
        }
        #endregion ap_Title

        #region ap_MessageField
        /// <summary>
        /// When the base holds no message field, the getter wraps the current ap_Title, stored or
        /// assembled, in double quotes. A title of Docs yields "Docs" with the quote characters,
        /// and an empty title yields just two quote characters.
        /// </summary>
        public override string ap_MessageField
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_MessageField))
                {
                    return "\"" + ap_Title + "\"";
                }

                else
                    return base.ap_MessageField;
            }

            set { base.ap_MessageField = value; }
        }
        #endregion  ap_MessageField
        #region ap_UniqueName
        /// <summary>
        /// Same fallback pattern: an empty base value yields a fixed literal name, and the setter
        /// can replace it; setting null or empty restores the literal.
        /// </summary>
        public override string ap_UniqueName
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_UniqueName))
                {
                    return @"Folders - FWFL";
                }
                else
                    return base.ap_UniqueName;
            }
            set { base.ap_UniqueName = value; }
        }
        #endregion ap_UniqueName

        #region ap_DaltavoBusinessObjectName
        /// <summary>
        /// The name is held in a static field that is not readonly and is exposed through a
        /// get-only static property; nothing in this class assigns the field after its initializer.
        /// </summary>
        static string _DaltavoBxName = @"FWFLRBX1";
        public static string ap_DaltavoBusinessObjectName => _DaltavoBxName;
        #endregion ap_DaltavoBusinessObjectName

    }
}
