/*
 * Holds one module record as a data contract. Most of its values are stored in the inherited
 * property store, each reached through a static metadata object, and a few values are derived or
 * cached. While the record is in insert mode, setting ModuleName also fills ModuleDescription,
 * AssemblyName and Namespace when they are empty or still track the old name. Setting AssemblyName
 * fills Namespace the same way, so the order in which callers assign these matters. Two text
 * members hold serialized attribute objects: each is deserialized on first read and cached until
 * the text changes or the matching store method writes it back. ModuleNumber can draw from a
 * process-wide counter when auto-increment is on. Validation checks AssemblyName and Namespace as
 * identifiers before handing over to the base class.
 */
namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    using System;
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;
    using global::NORSAVAN.AcceleratorShared.Properties;

    using OBMERA.Core.NORSAVAN.Base;
    using System.Text;
    using OBMERA.Core.NORSAVAN.DataController;
    using System.Linq;
    using System.Text.RegularExpressions;
    using OBMERA.Core.NORSAVAN.Base.ModuleExtensions;

    /// <summary>
    /// Class that represents the data of Module.
    /// </summary>
    [DataContract]
    public class AB_ModuleEntity : AB_CachedFrameworkEntity, AB_IResolveAssemblies
    {
        #region AB_EntityInfo

        /// <summary>
        /// Holds the EntityInfo of the AB_ModuleEntity
        /// class.  This is used to get the Title, TitleField,
        /// UniqueName and other properties without having to
        /// create a instance.
        /// </summary>
        private static AB_EntityInfo _EntityInfo;

        /// <summary>
        /// Gets the AB_EntityInfo object for this type of
        /// business object.
        /// </summary>
        public override AB_EntityInfo ap_EntityInfo
        {
            // The static constructor fills this field once, so every instance returns the same
            // shared AB_EntityInfo object.
            get { return _EntityInfo; }
        }

        /// <summary>
        /// Turns free text into an identifier-like string in three passes. First it deletes spaces
        /// and common punctuation, then it spells out four symbols as words, then it adds a leading
        /// z when the result starts with a digit. Trace: "10% Off &amp; More" loses its spaces to
        /// give "10%Off&amp;More", then becomes "10PercentOffAndMore", then "z10PercentOffAndMore".
        /// A null input is returned as null and an empty input as empty. ModuleName's setter uses
        /// this both to build AssemblyName and Namespace and to compare them with the old name.
        /// </summary>
        public string am_RemoveIllegalCharacters(string description)
        {
            if (description != null)
            {
                // Each Replace scans the whole string. The chain keeps letters, digits,
                // underscores, the four symbols handled next, and any character it does not name,
                // such as a tab or an accented letter.
                description = description.Replace(" ", "").Replace("/", "").Replace("\\", "").Replace("(", "").Replace(")", "").Replace("*", "").Replace(".", "").Replace(",", "").Replace("+", "").Replace("-", "").Replace("\"", "").Replace("'", "").Replace(":", "").Replace("@", "").Replace("|", "").Replace("=", "").Replace("?", "").Replace("<", "").Replace(">", "").Replace(";", "").Replace("^", "").Replace("!", "").Replace("[", "").Replace("]", "").Replace("{", "").Replace("}", "").Replace("`", "").Replace("~", "");
                // These four symbols are replaced by words rather than dropped, so some meaning
                // survives: "Cost$" becomes "CostMoney" and "R&D" becomes "RAndD".
                description = description.Replace("%", "Percent");
                description = description.Replace("$", "Money");
                description = description.Replace("#", "Number");
                description = description.Replace("&", "And");
                // The stripping can shrink the text to nothing; for example "(-)" becomes "". This
                // guard stops description[0] from throwing in that case, and the empty string is
                // returned as it is.
                if (description.Length > 0)
                {
                    // If the description starts with a number then add an initial z to allow it to be a valid filename
                    if ("0123456789".Contains(description[0].ToString()))
                    {
                        // Only the ASCII digits 0 to 9 trigger this. For example "3D View" becomes
                        // "3DView" and then "z3DView".
                        description = "z" + description;
                    }
                }
            }
            return description;
        }

        /// <summary>
        /// The pattern matches any character that is not a word character, a dot or an underscore,
        /// and the result is negated. So the method returns true only when every character is one
        /// of those. In .NET, \w includes Unicode letters and digits. "Alpha.Beta_1" passes, while
        /// "Alpha Beta" and "a-b" fail. An empty string has nothing to match and so passes.
        /// Regex.IsMatch throws on a null input, which is why callers test IsNullOrEmpty first.
        /// </summary>
        public bool GetIsValidAssemblyName(string inputString)
        {
            bool myResult = !Regex.IsMatch(inputString, @"[^\w._]");
            return (myResult);
        }

        /// <summary>
        /// Adds two identifier checks before the inherited validation. If AssemblyName or Namespace
        /// holds text that fails GetIsValidAssemblyName, the method flags that property and returns
        /// a one-message collection straight away. The base rules for that property are then not
        /// run in this call. Every other property, and these two when they are valid or empty, goes
        /// to base.am_ValidateProperty, which fills errorMessages.
        /// </summary>
        protected override void am_ValidateProperty(
          string propertyName,
          AB_ValidationLocations locationOfValidation,
          AB_BusinessObjectEntityBase defaultBoeb,
          AB_ValidationTrigger validationTrigger,
          out ObservableCollection<AB_Message> errorMessages)
        {
            // The name is taken from the metadata object rather than typed out, so this test keeps
            // matching as long as the metadata name and the property stay in step.
            if (propertyName == AssemblyNameProperty.ap_PropertyName)
            {
                // Null and empty values skip this check. That keeps a null away from Regex.IsMatch
                // and leaves the missing-value case to the required-field handling in the base
                // rules.
                if (!string.IsNullOrEmpty(AssemblyName) && !GetIsValidAssemblyName(AssemblyName))
                {
                    AB_Message messageInError = new AB_Message(MessageResource.INVALIDASSEMBLY);
                    // The same message object is both recorded against the property and returned
                    // to the caller, so the flag and the returned list agree.
                    am_SetPropertyModelErrorFlag(propertyName, messageInError, true);
                    errorMessages = new ObservableCollection<AB_Message>() {
                        messageInError
                    };
                    // Returning here means the base validation is skipped for this property, and
                    // the out parameter holds only the identifier message.
                    return;
                }
            }
            // Namespace uses the same character rule as assembly names, so dotted names pass.
            // "Alpha.Beta" is accepted, while "Alpha Beta" gets INVALIDNAMESPACE.
            if (propertyName == NamespaceProperty.ap_PropertyName)
            {
                if (!string.IsNullOrEmpty(Namespace) && !GetIsValidAssemblyName(Namespace))
                {
                    AB_Message messageInError = new AB_Message(MessageResource.INVALIDNAMESPACE);
                    am_SetPropertyModelErrorFlag(propertyName, messageInError, true);
                    errorMessages = new ObservableCollection<AB_Message>() {
                        messageInError
                    };
                    return;
                }
            }
            // Reached for every other property, and for AssemblyName or Namespace when they are
            // empty or valid. The base method assigns errorMessages in those cases.
            base.am_ValidateProperty(propertyName,
                             locationOfValidation,
                             defaultBoeb,
                             validationTrigger,
                             out errorMessages);

        }

        #endregion

        #region Key Properties

        /// <summary>
        /// A per-instance switch, set by the bool constructor or by ap_AutoIncrementKey. Only the
        /// ModuleNumber getter reads it, to decide whether a zero key should be replaced from the
        /// shared counter.
        /// </summary>
        private bool _AutoIncrementKey;
        /// <summary>
        /// The monitor that _NextKey locks on, so that the increment and the read of _CurrentKeyNum
        /// happen together.
        /// </summary>
        private static object _lockObj = "";
        /// <summary>
        /// Shared by every instance in the process, because it is static. It starts at 0, so the
        /// first key handed out is 1. In this class only _NextKey changes it.
        /// </summary>
        protected static int _CurrentKeyNum = 0;

        /// <summary>
        /// Every read consumes a number, so reading the property, even just to inspect it, moves
        /// the counter on. Starting from 0, successive reads return 1, 2, 3. Under C#'s default
        /// unchecked arithmetic, going past int.MaxValue would wrap to a negative value.
        /// </summary>
        private static int _NextKey
        {
            get
            {
                // The lock stops two threads from both incrementing and then reading the same
                // value. Without it, two new modules could receive equal keys.
                lock (_lockObj)
                {
                    _CurrentKeyNum++;
                    return _CurrentKeyNum;
                }
            }
        }

        /// <summary>
        /// The name of the property in the property
        /// meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<int> ApplicationNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int>("ApplicationNumber", DescriptionResource.APPLICATIONNUMBER, 0);

        /// <summary>
        /// The name of the property in the property
        /// meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> SystemNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("SystemName", DescriptionResource.SYSTEMNAME, null);

        /// <summary>
        /// The name of the property in the property
        /// meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<int> ModuleNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int>("ModuleNumber", DescriptionResource.MODULENUMBER, 0);

        /// <summary>
        /// The name of the property in the property
        /// meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> UserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("User", DescriptionResource.USER, null);

        /// <summary>
        /// The name of the property in the property
        /// meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<int?> ParentModuleNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("ParentModuleNumber", DescriptionResource.PARENTMODULENUMBER, null);
        /// <summary>
        /// Unlike most metadata here, the description is the literal text "OverrideUser" rather
        /// than a resource entry. The declared default is null.
        /// </summary>
        public static AB_PropertyMetadata<string> OverrideUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("OverrideUser", "OverrideUser", null);
        #endregion

        /// <summary>
        /// Only ModuleExplorers is created here. CommandBars, SBInterfaces, AssemblyExtensions,
        /// ModuleExplorerViews and ViewReferences stay null until they are assigned, so readers
        /// must check for null. DataContractSerializer does not run constructors, so a deserialized
        /// instance has only the collections that were in its payload.
        /// </summary>
        public AB_ModuleEntity()
        {
            _ModuleExplorerCollection = new ObservableCollection<AB_ModuleExplorerEntity>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the explorer collection still exists. Passing
        /// true makes ModuleNumber fetch a fresh key on first read while its stored value is 0.
        /// </summary>
        public AB_ModuleEntity(bool autoIncrement)
            : this()
        {
            _AutoIncrementKey = autoIncrement;
        }

        /// <summary>
        /// The flag is a data member, so a serialized copy keeps its auto-increment behaviour. The
        /// short Name "aaa" is the key on the wire; renaming the C# property keeps existing
        /// payloads readable, but changing the Name does not.
        /// </summary>
        [DataMember(Name = "aaa")]
        public bool ap_AutoIncrementKey
        {
            get { return _AutoIncrementKey; }
            set { _AutoIncrementKey = value; }
        }

        /// <summary>
        /// Reads ModuleNumber, so on an auto-increment instance whose key is still 0, this
        /// comparison first assigns a new key and then compares against it.
        /// </summary>
        public bool IsModule(int moduleNumber)
        {
            return (ModuleNumber == moduleNumber);
        }

        /// <summary>
        /// The double cast unboxes the enum value as int. It works only for enums whose underlying
        /// type is int; other underlying types throw InvalidCastException, and a null argument
        /// throws NullReferenceException. An enum member with value 5 behaves like IsModule(5).
        /// </summary>
        public bool IsModule(Enum moduleNumberEnum)
        {
            return IsModule((int)(object)moduleNumberEnum);
        }

        #region Dependent Parent

        /// <summary>
        /// Typical of the stored members below. Reads and writes go through am_GetPropertyValue and
        /// am_SetPropertyValue, keyed by the static metadata object, and the metadata's declared
        /// default here is 0. The DataMember Name "aab" is the serialized key.
        /// </summary>
        [DataMember(Name = "aab")]
        [AB_Length(8, "BasicLengthError")]
        public int ApplicationNumber
        {
            get { return this.am_GetPropertyValue<int>(ApplicationNumberProperty); }
            set { this.am_SetPropertyValue<int>(ApplicationNumberProperty, value); }
        }

        [DataMember(Name = "aac")]
        [AB_Length(60, "BasicLengthError")]
        public string SystemName
        {
            get { return this.am_GetPropertyValue<string>(SystemNameProperty); }
            set { this.am_SetPropertyValue<string>(SystemNameProperty, value); }
        }

        [DataMember(Name = "aad")]
        [AB_Key(ap_IsAutoGenerated = true)]
        [AB_Length(8, "BasicLengthError")]
        [AB_FieldInErrorForMessage("Validationerrorsdetectedinoneormorefieldspleasecorrect")]
        [AB_DoNotCopy()]
        public int ModuleNumber
        {
            get
            {
                // Reads the stored key first, so a key that was loaded or assigned earlier is
                // always kept as it is.
                int retVal = this.am_GetPropertyValue<int>(ModuleNumberProperty);
                // A new key is drawn only when auto-increment is on and nothing has been stored
                // yet. A module with a stored value of 7 keeps 7 whatever the flag says.
                if (_AutoIncrementKey && retVal == 0)
                {
                    retVal = _NextKey;
                    // Writing the drawn number back through the setter means later reads return
                    // the same key instead of drawing again. Example: two fresh auto-increment
                    // entities read in turn get 1 and then 2, and both keep those values. Anything
                    // that reads the getter, including serialization, triggers this assignment.
                    ModuleNumber = retVal;
                }
                return retVal;
            }
            set { this.am_SetPropertyValue<int>(ModuleNumberProperty, value); }
        }

        [DataMember(Name = "azz")]
        [AB_Length(128, "BasicLengthError")]
        public string User
        {
            get { return this.am_GetPropertyValue<string>(UserProperty); }
            set { this.am_SetPropertyValue<string>(UserProperty, value); }
        }

        /// <summary>
        /// Has no Name on its DataMember, so it serializes under its own property name. Being an
        /// int? lets it hold null, unlike ModuleNumber.
        /// </summary>
        [AB_ReceivedBroadcastDataMember("ModuleNumber")]
        [DataMember]
        public int? ParentModuleNumber
        {
            get { return this.am_GetPropertyValue<int?>(ParentModuleNumberProperty); }
            set { this.am_SetPropertyValue<int?>(ParentModuleNumberProperty, value); }
        }

        #endregion
       
        /// <summary>
        /// Used for holding old module name
        /// </summary>
        private string _holdModuleName;

        #region Module
        [DataMember(Name = "aae")]
        public string OverrideUser
        {
            get { return this.am_GetPropertyValue<string>(OverrideUserProperty); }
            set { this.am_SetPropertyValue<string>(OverrideUserProperty, value); }
        }
        [DataMember(Name = "aaf")]
        [AB_Length(60, "BasicLengthError")]
        [AB_RequiredField("BasicRequiredFieldError")]
        public string ModuleName
        {
            get { return this.am_GetPropertyValue<string>(ModuleNameProperty); }
            set {
                // Only in insert mode, the description follows the name while it is empty or still
                // equal to the current, not yet replaced, name. Once a user types a different
                // description, later name changes leave it alone.
                if(ap_RecordMode == AB_RecordMode.Insert && (string.IsNullOrEmpty(ModuleDescription) || ModuleDescription == ModuleName))
                {
                    ModuleDescription = value;
                }
                // The old name is captured before the new value is stored at the end, so the
                // comparisons below test against what the name was rather than what it is
                // becoming.
                _holdModuleName = ModuleName;
                // AssemblyName follows the name while it is empty or its cleaned form equals the
                // cleaned old name. Assigning it runs AssemblyName's own setter, which may also
                // copy the cleaned value into Namespace. Trace on insert with all fields empty:
                // setting "Sales Report" gives description "Sales Report", AssemblyName
                // "SalesReport" and Namespace "SalesReport".
                if (ap_RecordMode == AB_RecordMode.Insert && (string.IsNullOrEmpty(AssemblyName) || am_RemoveIllegalCharacters(AssemblyName) == am_RemoveIllegalCharacters(_holdModuleName)))
                {
                    AssemblyName = am_RemoveIllegalCharacters(value);
                }
                // Namespace gets its own check against the old name. If AssemblyName's setter has
                // just updated it, the cleaned new value no longer equals the cleaned old name, so
                // this branch is skipped and the value already set stands. Continuing the trace,
                // renaming to "Sales Report 2" moves all three fields on to the new name. A
                // Namespace the user typed, such as "Alpha.Beta", is kept.
                if (ap_RecordMode == AB_RecordMode.Insert && (string.IsNullOrEmpty(Namespace) || am_RemoveIllegalCharacters(Namespace) == am_RemoveIllegalCharacters(_holdModuleName)))
                {
                    Namespace = am_RemoveIllegalCharacters(value);
                }
                // The new name is stored last. The ModuleName reads above depend on still seeing
                // the old value.
                this.am_SetPropertyValue<string>(ModuleNameProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> ModuleNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ModuleName", DescriptionResource.MODULENAME, null);

        [DataMember(Name = "aag")]
        [AB_Length(60, "BasicLengthError")]
        [AB_RequiredField("BasicRequiredFieldError")]
        public string ModuleDescription
        {
            get { return this.am_GetPropertyValue<string>(ModuleDescriptionProperty); }
            set { this.am_SetPropertyValue<string>(ModuleDescriptionProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> ModuleDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ModuleDescription", DescriptionResource.MODULEDESCRIPTION, null);

        [DataMember(Name = "aea")]
        public string AlternateModuleName
        {
            get { return this.am_GetPropertyValue<string>(AlternateModuleNameProperty); }
            set { this.am_SetPropertyValue<string>(AlternateModuleNameProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> AlternateModuleNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("AlternateModuleName", DescriptionResource.ALTERNATEMODULENAME, null);

        [DataMember(Name = "aeb")]
        public string AlternateModuleDescription
        {
            get { return this.am_GetPropertyValue<string>(AlternateModuleDescriptionProperty); }
            set { this.am_SetPropertyValue<string>(AlternateModuleDescriptionProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> AlternateModuleDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("AlternateModuleDescription", DescriptionResource.ALTERNATEMODULEDESCRIPTION, null);

        [DataMember(Name = "aec")]
        public string ModuleParameters
        {
            get { return this.am_GetPropertyValue<string>(ModuleParametersProperty); }
            set
            {
                this.am_SetPropertyValue<string>(ModuleParametersProperty, value);
                // Dropping the cache makes the next read of ap_ModuleParametersAttributes
                // deserialize the new text. Otherwise the object built from the previous text
                // would keep being returned.
                _ModuleParametersAttributes = null;
            }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> ModuleParametersProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ModuleParameters", DescriptionResource.MODULEPARAMETERS, null);

        
        /// <summary>
        /// Holds the deserialized form of ModuleParameters. Null means it has not been built yet,
        /// or that the last attempt did not produce the expected type.
        /// </summary>
        private AB_ModuleParametersAttributes _ModuleParametersAttributes;
        public AB_ModuleParametersAttributes ap_ModuleParametersAttributes
        {
            get
            {
                if (_ModuleParametersAttributes == null)
                {
                    // The fixed type key and the two null arguments select the parameters
                    // attribute type. If the result is not an AB_ModuleParametersAttributes, the
                    // as-cast gives null, the getter returns null, and the next read tries again.
                    // Edits made to the returned object stay in this cache until
                    // am_StoreChangesToModuleParametersAttributes writes them to ModuleParameters.
                    _ModuleParametersAttributes = AB_ModuleExtensions.am_Deserialize("AB_MODULEPARAMETERS", ModuleParameters, null, null) as AB_ModuleParametersAttributes;
                }
                return _ModuleParametersAttributes;
            }
        }

        /// <summary>
        /// Read ap_ModuleParametersAttributes before calling this. If the cache was never filled,
        /// the null branch clears ModuleParameters. The non-null branch writes the serialized text
        /// straight through am_SetPropertyValue instead of the ModuleParameters setter, so the
        /// cached object survives and later edits to it can be stored again.
        /// </summary>
        public void am_StoreChangesToModuleParametersAttributes()
        {
            if (_ModuleParametersAttributes == null)
            {
                ModuleParameters = null;
            }
            else
            {
                this.am_SetPropertyValue<string>(ModuleParametersProperty, AB_ModuleExtensions.am_Serialize<AB_ModuleParametersAttributes>(_ModuleParametersAttributes));
            }
        }

        /// <summary>
        /// The declared default is 0, and ValidateSystemApplicationModule reports 0 as an error, so
        /// a new record must have this set before that check passes.
        /// </summary>
        [DataMember(Name = "aah")]
        [AB_Length(3, "BasicLengthError")]
        public int DisplaySequence
        {
            get { return this.am_GetPropertyValue<int>(DisplaySequenceProperty); }
            set { this.am_SetPropertyValue<int>(DisplaySequenceProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<int> DisplaySequenceProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int>("DisplaySequence", DescriptionResource.DISPLAYSEQUENCE, 0);

        /// <summary>
        /// Has no Name on its DataMember, so it serializes under its own name. The declared default
        /// is false.
        /// </summary>
        [DataMember]
        public bool InsertModuleExplorers
        {
            get { return this.am_GetPropertyValue<bool>(InsertModuleExplorersProperty); }
            set { this.am_SetPropertyValue<bool>(InsertModuleExplorersProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<bool> InsertModuleExplorersProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool>("InsertModuleExplorers", "InsertModuleExplorers", false);

        /// <summary>
        /// The declared default is the text "Default", and the attribute ties the default to insert
        /// mode. The getter simply returns the stored value.
        /// </summary>
        [DataMember(Name = "aai")]
        [AB_DefaultValueUse(AB_RecordMode.Insert)]
        public string Image
        {
            get
            {
                string imageSoFar = this.am_GetPropertyValue<string>(ImageProperty);
                return imageSoFar;
            }
            set { this.am_SetPropertyValue<string>(ImageProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> ImageProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Image", "Image", "Default");

        /// <summary>
        /// The declared default is "SEARCH", which ModuleType maps to "Search Explorer".
        /// </summary>
        [DataMember(Name = "aaj")]
        [AB_DefaultValueUse(AB_RecordMode.Insert)]
        [AB_BroadcastMember]
        public string DefaultCommandID
        {
            get { return this.am_GetPropertyValue<string>(DefaultCommandIDProperty); }
            set {
                this.am_SetPropertyValue<string>(DefaultCommandIDProperty, value);
                // ModuleType is computed from this value and has no storage of its own. Signalling
                // its name here lets anything bound to ModuleType pick up the change.
                am_FirePropertyChanged("ModuleType");
            }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> DefaultCommandIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DefaultCommandID", "DefaultCommandID", "SEARCH");

        /// <summary>
        /// These two key and description pairs are used by ExplorerComponentTypeDesc, ModuleType
        /// and ModuleTypeChoices. Changing one constant changes all three together.
        /// </summary>
        public const string UsersExplorerComponent = "AB_USERSEXPLORER";
        public const string UsersExplorerComponentDescription = "Users Explorer";
        public const string MediaLibraryExplorerComponent = "AB_MEDIALIBRARYEXPLORER";
        public const string MediaLibraryExplorerComponentDescription = "Media Library";

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> ExplorerComponentTypeDescProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ExplorerComponentTypeDesc", "ExplorerComponentTypeDesc", null);

        /// <summary>
        /// Derives a display text from DefaultCommandID and ExplorerComponent, comparing both after
        /// upper-casing, so "UserControl" and "ab_pdfexplorer" still give "PDF Explorer". A null or
        /// unknown command ID gives "", and "SEARCH" gives "Search Explorer". No DataMember is
        /// present, so it is not serialized.
        /// </summary>
        public string ExplorerComponentTypeDesc
        {
            get
            {
                // The null-conditional makes a null command ID switch on null, which falls to the
                // default case and returns "".
                switch (DefaultCommandID?.ToUpper())
                {
                    case "USERCONTROL":
                        // Under a user-control command, a null or unlisted component gives "Custom
                        // Explorer". That includes the ExplorerComponent default, which
                        // upper-cases to "AB_MODULEEXPLORERBASE".
                        switch (ExplorerComponent?.ToUpper())
                        {
                            case "AB_WEBPAGEEXPLORER":
                                return "Web Explorer";
                            case "AB_PDFEXPLORER":
                                return "PDF Explorer";
                            case "AB_DRABEVIKEXPLORER":
                                return "Drabevik Explorer";
                            case "AB_PROPERTYTABLEEXPLORER":
                                return "Property Table Explorer";
                            case "AB_NEWSEXPLORER":
                                return "News Explorer";
                            case "AB_NEWSLETTEREXPLORER":
                                return "Newsletter Explorer";
                            case "AB_EVENTSEXPLORER":
                                return "Events Explorer";
                            // The constants are already upper case, so they match the upper-cased
                            // input in the same way as the literal cases.
                            case AB_ModuleEntity.MediaLibraryExplorerComponent:
                                return AB_ModuleEntity.MediaLibraryExplorerComponentDescription;
                            case "AB_STATICWEBCONTENT":
                                return "Static Web Content";
                            case "AB_WEBSITEPAGESEXPLORER":
                                return "Website Pages Explorer";
                            case AB_ModuleEntity.UsersExplorerComponent:
                                return AB_ModuleEntity.UsersExplorerComponentDescription;
                            default:
                                return "Custom Explorer";
                        }
                    case "SEARCH":
                        return "Search Explorer";
                    default:
                        return "";
                }
            }
        }


        /// <summary>
        /// Always reads "MODULE", and the empty setter discards anything assigned. It carries no
        /// DataMember, so it is not serialized.
        /// </summary>
        [AB_VirtualMember]
        [AB_BroadcastMember]
        public string CommandBarReferenceType
        {
            get { return "MODULE"; }
            set { }
        }

        /// <summary>
        /// Nullable, so null is possible alongside true and false. The declared default is true and
        /// is tied to insert mode; EnableForWindows and EnableForWeb below follow the same pattern.
        /// </summary>
        [DataMember(Name = "aak")]
        [AB_Length(1, "BasicLengthError")]
        [AB_DefaultValueUse(AB_RecordMode.Insert)]
        public bool? EnableForUniversalInterface
        {
            get { return this.am_GetPropertyValue<bool?>(EnableForUniversalInterfaceProperty); }
            set { this.am_SetPropertyValue<bool?>(EnableForUniversalInterfaceProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<bool?> EnableForUniversalInterfaceProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool?>("EnableForUniversalInterface", DescriptionResource.ENABLEFORUNIVERSALINTERFACE, true);

        [DataMember(Name = "aal")]
        [AB_Length(60, "BasicLengthError")]
        public string ApplicationName
        {
            get { return this.am_GetPropertyValue<string>(ApplicationNameProperty); }
            set { this.am_SetPropertyValue<string>(ApplicationNameProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> ApplicationNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ApplicationName", DescriptionResource.APPLICATIONNAME, null);

        [DataMember(Name = "aam")]
        [AB_Length(1, "BasicLengthError")]
        [AB_DefaultValueUse(AB_RecordMode.Insert)]
        public bool? EnableForWindows
        {
            get { return this.am_GetPropertyValue<bool?>(EnableForWindowsProperty); }
            set { this.am_SetPropertyValue<bool?>(EnableForWindowsProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<bool?> EnableForWindowsProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool?>("EnableForWindows", DescriptionResource.ENABLEFORWINDOWS, true);

        [DataMember(Name = "aan")]
        [AB_Length(1, "BasicLengthError")]
        [AB_DefaultValueUse(AB_RecordMode.Insert)]
        public bool? EnableForWeb
        {
            get { return this.am_GetPropertyValue<bool?>(EnableForWebProperty); }
            set { this.am_SetPropertyValue<bool?>(EnableForWebProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<bool?> EnableForWebProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool?>("EnableForWeb", DescriptionResource.ENABLEFORWEB, true);

        /// <summary>
        /// A plain bool whose declared default is true, tied to insert mode.
        /// </summary>
        [DataMember(Name = "aao")]
        [AB_Length(1, "BasicLengthError")]
        [AB_DefaultValueUse(AB_RecordMode.Insert)]
        public bool ShowInNavigator
        {
            get { return this.am_GetPropertyValue<bool>(ShowInNavigatorProperty); }
            set { this.am_SetPropertyValue<bool>(ShowInNavigatorProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<bool> ShowInNavigatorProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool>("ShowInNavigator", DescriptionResource.SHOWINNAVIGATOR, true);

        [DataMember(Name = "aap")]
        [AB_Length(1, "BasicLengthError")]
        public string SystemFlag
        {
            get { return this.am_GetPropertyValue<string>(SystemFlagProperty); }
            set { this.am_SetPropertyValue<string>(SystemFlagProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> SystemFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("SystemFlag", DescriptionResource.SYSTEMFLAG, null);


        /// <summary>
        /// The only collection the constructor creates. The setter replaces the reference, and a
        /// null can be assigned.
        /// </summary>
        private ObservableCollection<AB_ModuleExplorerEntity> _ModuleExplorerCollection;

        [DataMember(Name = "aaq")]
        public ObservableCollection<AB_ModuleExplorerEntity> ModuleExplorers
        {
            get { return _ModuleExplorerCollection; }

            set { _ModuleExplorerCollection = value; }
        }
        /// <summary>
        /// Null until it is assigned, either by a caller or by deserialization.
        /// </summary>
        private ObservableCollection<AB_CommandBarEntity> _CommandBarCollection;

        [DataMember(Name = "aar")]
        public ObservableCollection<AB_CommandBarEntity> CommandBars
        {
            get { return _CommandBarCollection; }

            set { _CommandBarCollection = value; }
        }
        private ObservableCollection<AB_StandardBaseInterfaceEntity> _SbInterfaceCollection;

        [DataMember(Name = "aas")]
        public ObservableCollection<AB_StandardBaseInterfaceEntity> SBInterfaces
        {
            get { return _SbInterfaceCollection; }

            set { _SbInterfaceCollection = value; }
        }
        /// <summary>
        /// Searched by ap_ExplorerComponentAttributes for the entry that says where the explorer
        /// attribute types live. It serializes under the Name "assembly", unlike the short codes
        /// used elsewhere.
        /// </summary>
        private ObservableCollection<AB_AssemblyExtensionEntity> _AssemblyExtensionCollection;

        [DataMember(Name = "assembly")]
        public ObservableCollection<AB_AssemblyExtensionEntity> AssemblyExtensions
        {
            get { return _AssemblyExtensionCollection; }

            set { _AssemblyExtensionCollection = value; }
        }
        [DataMember(Name = "aat")]
        [AB_RequiredField("BasicRequiredFieldError")]
        public string AssemblyName
        {
            get { return this.am_GetPropertyValue<string>(AssemblyNameProperty); }
            // In insert mode, Namespace follows the new value while it is empty or exactly equal
            // to the current AssemblyName. The comparison is case-sensitive and, unlike
            // ModuleName's setter, uses the raw text. Example: with both set to "Old", assigning
            // "New.Asm" makes Namespace "New.Asm" too. The value is stored after the check so that
            // AssemblyName still reads the old value during it.
            set {
                if (ap_RecordMode == AB_RecordMode.Insert && (string.IsNullOrEmpty(Namespace) || Namespace == AssemblyName))
                {
                    Namespace = value;
                }
                this.am_SetPropertyValue<string>(AssemblyNameProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> AssemblyNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("AssemblyName", DescriptionResource.ASSEMBLYNAME, null);

        [DataMember(Name = "aau")]
        [AB_DefaultValueUse(AB_RecordMode.Insert)]
        [AB_RequiredField("BasicRequiredFieldError")]
        public string AssemblyVersion
        {
            get { return this.am_GetPropertyValue<string>(AssemblyVersionProperty); }
            set { this.am_SetPropertyValue<string>(AssemblyVersionProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> AssemblyVersionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("AssemblyVersion", DescriptionResource.ASSEMBLYVERSION, "1.0.0.0");

        [DataMember(Name = "aav")]
        [AB_RequiredField("BasicRequiredFieldError")]
        public string Namespace
        {
            get { return this.am_GetPropertyValue<string>(NamespaceProperty); }
            set { this.am_SetPropertyValue<string>(NamespaceProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> NamespaceProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Namespace", DescriptionResource.NAMESPACE, null);

        /// <summary>
        /// The declared default is the four-letter text "null", not a null reference, so
        /// IsNullOrEmpty reports it as present.
        /// </summary>
        [DataMember(Name = "aaw")]
        [AB_DefaultValueUse(AB_RecordMode.Insert)]
        [AB_RequiredField("BasicRequiredFieldError")]
        public string PublicKeyToken
        {
            get { return this.am_GetPropertyValue<string>(PublicKeyTokenProperty); }
            set { this.am_SetPropertyValue<string>(PublicKeyTokenProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> PublicKeyTokenProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("PublicKeyToken", DescriptionResource.PUBLICKEYTOKEN, "null");

        /// <summary>
        /// The declared default is the text "neutral", tied to insert mode.
        /// </summary>
        [DataMember(Name = "aax")]
        [AB_RequiredField("BasicRequiredFieldError")]
        [AB_DefaultValueUse(AB_RecordMode.Insert)]
        public string Culture
        {
            get { return this.am_GetPropertyValue<string>(CultureProperty); }
            set { this.am_SetPropertyValue<string>(CultureProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> CultureProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Culture", "Culture", "neutral");

        [DataMember(Name = "aaz")]
        [AB_Length(8, "BasicLengthError")]
        public int? SystemNumber2
        {
            get { return this.am_GetPropertyValue<int?>(SystemNumber2Property); }
            set { this.am_SetPropertyValue<int?>(SystemNumber2Property, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<int?> SystemNumber2Property = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("SystemNumber2", DescriptionResource.SYSTEMNUMBER2, null);

        [DataMember(Name = "aba")]
        [AB_Length(3, "BasicLengthError")]
        public int? DisplaySequence2
        {
            get { return this.am_GetPropertyValue<int?>(DisplaySequence2Property); }
            set { this.am_SetPropertyValue<int?>(DisplaySequence2Property, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<int?> DisplaySequence2Property = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("DisplaySequence2", DescriptionResource.DISPLAYSEQUENCE2, null);

        [DataMember(Name = "abb")]
        [AB_Length(8, "BasicLengthError")]
        public int? ApplicationNumber2
        {
            get { return this.am_GetPropertyValue<int?>(ApplicationNumber2Property); }
            set { this.am_SetPropertyValue<int?>(ApplicationNumber2Property, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<int?> ApplicationNumber2Property = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("ApplicationNumber2", DescriptionResource.APPLICATIONNUMBER2, null);

        [DataMember(Name = "abc")]
        [AB_Length(3, "BasicLengthError")]
        public int? SequenceNumber2
        {
            get { return this.am_GetPropertyValue<int?>(SequenceNumber2Property); }
            set { this.am_SetPropertyValue<int?>(SequenceNumber2Property, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<int?> SequenceNumber2Property = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("SequenceNumber2", DescriptionResource.SEQUENCENUMBER2, null);

        /// <summary>
        /// The date, time and user members of the Create, LastChange and ActiveChange groups carry
        /// the framework's audit attributes. Their SystemUser, Job and JobNumber siblings carry
        /// none and are plain stored values. The dates and times are held as nullable integers.
        /// </summary>
        [DataMember(Name = "abd")]
        [AB_Length(8, "BasicLengthError")]
        [AB_CreateDate]
        public int? CreateDate
        {
            get { return this.am_GetPropertyValue<int?>(CreateDateProperty); }
            set { this.am_SetPropertyValue<int?>(CreateDateProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<int?> CreateDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("CreateDate", DescriptionResource.CREATEDATE, null);

        [DataMember(Name = "abe")]
        [AB_Length(6, "BasicLengthError")]
        [AB_CreateTime]
        public int? CreateTime
        {
            get { return this.am_GetPropertyValue<int?>(CreateTimeProperty); }
            set { this.am_SetPropertyValue<int?>(CreateTimeProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<int?> CreateTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("CreateTime", DescriptionResource.CREATETIME, null);

        [DataMember(Name = "abf")]
        [AB_Length(10, "BasicLengthError")]
        [AB_CreateUser]
        public string CreateUser
        {
            get { return this.am_GetPropertyValue<string>(CreateUserProperty); }
            set { this.am_SetPropertyValue<string>(CreateUserProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> CreateUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateUser", DescriptionResource.CREATEUSER, null);

        [DataMember(Name = "abg")]
        [AB_Length(10, "BasicLengthError")]
        public string CreateSystemUser
        {
            get { return this.am_GetPropertyValue<string>(CreateSystemUserProperty); }
            set { this.am_SetPropertyValue<string>(CreateSystemUserProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> CreateSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateSystemUser", DescriptionResource.CREATESYSTEMUSER, null);

        [DataMember(Name = "abh")]
        [AB_Length(10, "BasicLengthError")]
        public string CreateJob
        {
            get { return this.am_GetPropertyValue<string>(CreateJobProperty); }
            set { this.am_SetPropertyValue<string>(CreateJobProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> CreateJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJob", DescriptionResource.CREATEJOB, null);

        [DataMember(Name = "abi")]
        [AB_Length(6, "BasicLengthError")]
        public string CreateJobNumber
        {
            get { return this.am_GetPropertyValue<string>(CreateJobNumberProperty); }
            set { this.am_SetPropertyValue<string>(CreateJobNumberProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> CreateJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("CreateJobNumber", DescriptionResource.CREATEJOBNUMBER, null);

        [DataMember(Name = "abj")]
        [AB_Length(8, "BasicLengthError")]
        [AB_LastChangeDate]
        public int? LastChangeDate
        {
            get { return this.am_GetPropertyValue<int?>(LastChangeDateProperty); }
            set { this.am_SetPropertyValue<int?>(LastChangeDateProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<int?> LastChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("LastChangeDate", DescriptionResource.LASTCHANGEDATE, null);

        [DataMember(Name = "abk")]
        [AB_Length(6, "BasicLengthError")]
        [AB_LastChangeTime]
        public int? LastChangeTime
        {
            get { return this.am_GetPropertyValue<int?>(LastChangeTimeProperty); }
            set { this.am_SetPropertyValue<int?>(LastChangeTimeProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<int?> LastChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("LastChangeTime", DescriptionResource.LASTCHANGETIME, null);

        [DataMember(Name = "abl")]
        [AB_Length(10, "BasicLengthError")]
        [AB_LastChangeUser]
        public string LastChangeUser
        {
            get { return this.am_GetPropertyValue<string>(LastChangeUserProperty); }
            set { this.am_SetPropertyValue<string>(LastChangeUserProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> LastChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeUser", DescriptionResource.LASTCHANGEUSER, null);

        [DataMember(Name = "abm")]
        [AB_Length(10, "BasicLengthError")]
        public string LastChangeSystemUser
        {
            get { return this.am_GetPropertyValue<string>(LastChangeSystemUserProperty); }
            set { this.am_SetPropertyValue<string>(LastChangeSystemUserProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> LastChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeSystemUser", DescriptionResource.LASTCHANGESYSTEMUSER, null);

        [DataMember(Name = "abn")]
        [AB_Length(10, "BasicLengthError")]
        public string LastChangeJob
        {
            get { return this.am_GetPropertyValue<string>(LastChangeJobProperty); }
            set { this.am_SetPropertyValue<string>(LastChangeJobProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> LastChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeJob", DescriptionResource.LASTCHANGEJOB, null);

        [DataMember(Name = "abo")]
        [AB_Length(6, "BasicLengthError")]
        public string LastChangeJobNumber
        {
            get { return this.am_GetPropertyValue<string>(LastChangeJobNumberProperty); }
            set { this.am_SetPropertyValue<string>(LastChangeJobNumberProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> LastChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("LastChangeJobNumber", DescriptionResource.LASTCHANGEJOBNUMBER, null);

        [DataMember(Name = "abp")]
        [AB_Length(1, "BasicLengthError")]
        public string RunTriggerFlagYN
        {
            get { return this.am_GetPropertyValue<string>(RunTriggerFlagYNProperty); }
            set { this.am_SetPropertyValue<string>(RunTriggerFlagYNProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> RunTriggerFlagYNProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("RunTriggerFlagYN", DescriptionResource.RUNTRIGGERFLAGYN, null);

        /// <summary>
        /// The declared default is "A". The attribute here takes true instead of a record mode,
        /// unlike the insert-mode defaults elsewhere.
        /// </summary>
        [DataMember(Name = "abq")]
        [AB_Length(1, "BasicLengthError")]
        [AB_DefaultValueUse(true)]
        [AB_FieldInErrorForMessage("Validationerrorsdetectedinoneormorefieldspleasecorrect")]
        public string ActiveFlag
        {
            get { return this.am_GetPropertyValue<string>(ActiveFlagProperty); }
            set { this.am_SetPropertyValue<string>(ActiveFlagProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> ActiveFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveFlag", DescriptionResource.ACTIVEFLAG, "A");

        /// <summary>
        /// Carries the deleted-date attribute while being named ActiveChangeDate. The time and user
        /// members that follow are paired the same way.
        /// </summary>
        [DataMember(Name = "abr")]
        [AB_Length(8, "BasicLengthError")]
        [AB_DeletedDate]
        public int? ActiveChangeDate
        {
            get { return this.am_GetPropertyValue<int?>(ActiveChangeDateProperty); }
            set { this.am_SetPropertyValue<int?>(ActiveChangeDateProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<int?> ActiveChangeDateProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("ActiveChangeDate", DescriptionResource.ACTIVECHANGEDATE, null);

        [DataMember(Name = "abs")]
        [AB_Length(6, "BasicLengthError")]
        [AB_DeletedTime]
        public int? ActiveChangeTime
        {
            get { return this.am_GetPropertyValue<int?>(ActiveChangeTimeProperty); }
            set { this.am_SetPropertyValue<int?>(ActiveChangeTimeProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<int?> ActiveChangeTimeProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("ActiveChangeTime", DescriptionResource.ACTIVECHANGETIME, null);

        [DataMember(Name = "abt")]
        [AB_Length(10, "BasicLengthError")]
        [AB_DeletedUser]
        public string ActiveChangeUser
        {
            get { return this.am_GetPropertyValue<string>(ActiveChangeUserProperty); }
            set { this.am_SetPropertyValue<string>(ActiveChangeUserProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> ActiveChangeUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeUser", DescriptionResource.ACTIVECHANGEUSER, null);

        [DataMember(Name = "abu")]
        [AB_Length(10, "BasicLengthError")]
        public string ActiveChangeSystemUser
        {
            get { return this.am_GetPropertyValue<string>(ActiveChangeSystemUserProperty); }
            set { this.am_SetPropertyValue<string>(ActiveChangeSystemUserProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> ActiveChangeSystemUserProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeSystemUser", DescriptionResource.ACTIVECHANGESYSTEMUSER, null);

        [DataMember(Name = "abv")]
        [AB_Length(10, "BasicLengthError")]
        public string ActiveChangeJob
        {
            get { return this.am_GetPropertyValue<string>(ActiveChangeJobProperty); }
            set { this.am_SetPropertyValue<string>(ActiveChangeJobProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> ActiveChangeJobProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeJob", DescriptionResource.ACTIVECHANGEJOB, null);

        [DataMember(Name = "abw")]
        [AB_Length(6, "BasicLengthError")]
        public string ActiveChangeJobNumber
        {
            get { return this.am_GetPropertyValue<string>(ActiveChangeJobNumberProperty); }
            set { this.am_SetPropertyValue<string>(ActiveChangeJobNumberProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> ActiveChangeJobNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ActiveChangeJobNumber", DescriptionResource.ACTIVECHANGEJOBNUMBER, null);

        [DataMember(Name = "abx")]
        [AB_Length(3, "BasicLengthError")]
        public int? SequenceNumber
        {
            get { return this.am_GetPropertyValue<int?>(SequenceNumberProperty); }
            set { this.am_SetPropertyValue<int?>(SequenceNumberProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<int?> SequenceNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("SequenceNumber", DescriptionResource.SEQUENCENUMBER, null);

        [DataMember(Name = "aby")]
        [AB_Length(8, "BasicLengthError")]
        public int? SystemNumber
        {
            get { return this.am_GetPropertyValue<int?>(SystemNumberProperty); }
            set { this.am_SetPropertyValue<int?>(SystemNumberProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<int?> SystemNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("SystemNumber", DescriptionResource.SYSTEMNUMBER, null);

        [DataMember(Name = "abz")]
        [AB_Length(128, "BasicLengthError")]
        public string User2
        {
            get { return this.am_GetPropertyValue<string>(User2Property); }
            set { this.am_SetPropertyValue<string>(User2Property, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> User2Property = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("User2", DescriptionResource.USER2, null);

        [DataMember(Name = "aca")]
        [AB_Length(8, "BasicLengthError")]
        public int? ModuleNumber2
        {
            get { return this.am_GetPropertyValue<int?>(ModuleNumber2Property); }
            set { this.am_SetPropertyValue<int?>(ModuleNumber2Property, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<int?> ModuleNumber2Property = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("ModuleNumber2", DescriptionResource.MODULENUMBER2, null);

        [DataMember(Name = "acb")]
        public string DetailComponentName
        {
            get { return this.am_GetPropertyValue<string>(DetailComponentNameProperty); }
            set { this.am_SetPropertyValue<string>(DetailComponentNameProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> DetailComponentNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("DetailComponentName", DescriptionResource.USER, null);

        /// <summary>
        /// The description is the literal "Show in Navigator for App" rather than a resource entry.
        /// The declared default is true.
        /// </summary>
        [DataMember(Name = "acc")]
        public bool ShowInNavigatorForApp
        {
            get { return this.am_GetPropertyValue<bool>(ShowInNavigatorForAppProperty); }
            set { this.am_SetPropertyValue<bool>(ShowInNavigatorForAppProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<bool> ShowInNavigatorForAppProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool>("ShowInNavigatorForApp", "Show in Navigator for App", true);

        /// <summary>
        /// A non-nullable bool whose declared default is true.
        /// </summary>
        [DataMember(Name = "acd")]
        public bool EnableForQuery
        {
            get { return this.am_GetPropertyValue<bool>(EnableForQueryProperty); }
            set { this.am_SetPropertyValue<bool>(EnableForQueryProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<bool> EnableForQueryProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool>("EnableForQuery", DescriptionResource.ENABLEFORQUERY, true);

        /// <summary>
        /// Has no Name on its DataMember, so it serializes as "IsSelected". The declared default is
        /// false.
        /// </summary>
        [DataMember()]
        public bool IsSelected
        {
            get { return this.am_GetPropertyValue<bool>(IsSelectedProperty); }
            set { this.am_SetPropertyValue<bool>(IsSelectedProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<bool> IsSelectedProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool>("IsSelected", "IsSelected", false);
        /// <summary>
        /// Has no DataMember, so DataContractSerializer leaves it out. It lives only in the
        /// in-memory property store.
        /// </summary>
        [AB_VirtualMember]
        public int? AdvancedQueryID
        {
            get { return this.am_GetPropertyValue<int?>(AdvancedQueryIDProperty); }
            set { this.am_SetPropertyValue<int?>(AdvancedQueryIDProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<int?> AdvancedQueryIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int?>("AdvancedQueryID", DescriptionResource.ADVANCEDQUERYID, null);

        /// <summary>
        /// This text is exposed read-only through OBMERA_DaltavoBusinessObjectName, and nothing in
        /// this class reassigns it.
        /// </summary>
        private static string _OBMERA_DaltavoBxName = "RFWMDBX1";
        public static string OBMERA_DaltavoBusinessObjectName
        {
            get { return AB_ModuleEntity._OBMERA_DaltavoBxName; }
        }

        #endregion

        #region Title Property

        #region Initialization
        /// <summary>
        /// Runs once, before the type is first used. C# runs the static field initializers before
        /// this body, so every metadata field above already exists when am_GetPropertyInfo inspects
        /// the type. The four resource types are passed alongside it, and the result is written
        /// into _EntityInfo through the out parameter.
        /// </summary>
        static AB_ModuleEntity()
        {
            AB_BusinessObjectEntityBase.am_GetPropertyInfo(typeof(AB_ModuleEntity),
               typeof(NORSAVAN.FrameworkEntity.Properties.MessageResource),
               typeof(global::NORSAVAN.AcceleratorShared.Properties.MessageResource),
               typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource),
               typeof(FrameworkEntity.Properties.DescriptionResource),
               out _EntityInfo);
        }
        #endregion
        /// <summary>
        /// A title stored in the base class wins. Otherwise the getter builds one from the title
        /// mode and ModuleName. Example: in ReadOnly mode with ModuleName "Orders", the result is
        /// the TitleDisplay text, a space, then "Orders". Copy, New and ParentNew all share the
        /// TitleNew prefix, and any unlisted mode gives just the name.
        /// </summary>
        public override string ap_Title
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_Title))
                {

                    StringBuilder sb = new StringBuilder();
                    switch (ap_TitleMode)
                    {
                        case AB_TitleMode.Copy:
                        case AB_TitleMode.New:
                        case AB_TitleMode.ParentNew:
                            // The format adds a trailing space so the prefix and the module name
                            // do not run together.
                            sb.AppendFormat("{0} ", OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource.TitleNew);
                            break;
                        case AB_TitleMode.ReadOnly:
                            sb.AppendFormat("{0} ", OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource.TitleDisplay);
                            break;
                        case AB_TitleMode.Select:
                            sb.AppendFormat("{0} ", OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource.TitleOpen);
                            break;
                        case AB_TitleMode.Subbrowser:
                            sb.AppendFormat("{0} ", OBMERA.Core.NORSAVAN.FrameworkEntity.Properties.MessageResource.TitleSubbrowser);
                            break;
                    }

                    // StringBuilder.Append ignores a null string, so a null name leaves only the
                    // prefix and its trailing space.
                    sb.Append(ModuleName);

                    return sb.ToString();
                }
                else
                    return base.ap_Title;

            }
            set
            {
                // Storing a non-empty value here makes the getter return it from then on, instead
                // of building a title.
                base.ap_Title = value;
            }
        }

        public override string ap_MessageField
        {
            get
            {
                if (string.IsNullOrEmpty(base.ap_MessageField))
                {
                    // When no message field is stored, the getter returns the literal placeholder
                    // text followed by the quoted name; "Orders" gives {ModuleName} "Orders". A
                    // null name yields empty quotes.
                    return "{ModuleName} \"" + ModuleName + "\"";
                }
                else
                    return base.ap_MessageField;
            }
            set
            {
                base.ap_MessageField = value;
            }
        }

        /// <summary>
        /// The getter always returns the constant and never reads the base value. An assignment
        /// reaches the base class but does not change what this property returns.
        /// </summary>
        public override string ap_UniqueName
        {
            get
            {
                return "Module - FWMD";
            }
            set
            {
                base.ap_UniqueName = value;
            }
        }

        #endregion

        #region Business Functions

        /// <summary>
        /// Checks four values and gathers every failure instead of stopping at the first. For
        /// example, DisplaySequence 0 with a null SystemNumber yields two messages and false.
        /// messages is never null; it is empty on success. On an auto-increment instance, reading
        /// ModuleNumber assigns a key, so the module message does not appear there.
        /// </summary>
        public bool ValidateSystemApplicationModule(out ObservableCollection<AB_Message> messages)
        {
            messages = new ObservableCollection<AB_Message>();
            if (DisplaySequence == 0)
            {
                AB_Message message = new AB_Message("Dispay Sequence can not be 0");
                messages.Add(message);
            }
            if (SystemNumber == null || SystemNumber == 0)
            {
                AB_Message message = new AB_Message("A system must be selected");
                messages.Add(message);
            }
            if (ApplicationNumber == 0)
            {
                AB_Message message = new AB_Message("An application must be selected");
                messages.Add(message);
            }
            if (ModuleNumber == 0)
            {
                AB_Message message = new AB_Message("A module must be selected");
                messages.Add(message);
            }
            if (messages.Count > 0)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region Model Properties

        /// <summary>
        /// A separate stored number under its own metadata. It shares ModuleNumber's description
        /// resource but has no auto-increment logic and is not kept in step with ModuleNumber.
        /// </summary>
        public static AB_PropertyMetadata<int> meModuleNumberProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int>("meModuleNumber", DescriptionResource.MODULENUMBER, 0);

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        [DataMember]
        [AB_Length(8, "BasicLengthError")]
        public int meModuleNumber
        {
            get { return this.am_GetPropertyValue<int>(meModuleNumberProperty); }
            set { this.am_SetPropertyValue<int>(meModuleNumberProperty, value); }
        }

        /// <summary>
        /// The declared default "USERCONTROL" is not one of the three names ExplorerCommandIDIndex
        /// recognises, so a new record reads as index 3.
        /// </summary>
        public static AB_PropertyMetadata<string> ModuleExplorerCommandIDProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ModuleExplorerCommandID", DescriptionResource.COMMANDID, "USERCONTROL");

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        [DataMember]
        [AB_ReceivedBroadcastDataMember("DefaultCommandID")]
        [AB_RequiredField("BasicRequiredFieldError")]
        [AB_Length(20, "BasicLengthError")]
        public string ModuleExplorerCommandID
        {
            get { return this.am_GetPropertyValue<string>(ModuleExplorerCommandIDProperty); }
            set { this.am_SetPropertyValue<string>(ModuleExplorerCommandIDProperty, value); }
        }

        public static AB_PropertyMetadata<string> ModuleExplorerExtensionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ModuleExplorerExtension", DescriptionResource.MODULEEXPLOREREXTENSION, null);

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        [DataMember]
        public string ModuleExplorerExtension
        {
            get { return this.am_GetPropertyValue<string>(ModuleExplorerExtensionProperty); }
            set
            {
                this.am_SetPropertyValue<string>(ModuleExplorerExtensionProperty, value);
                // am_StoreChangesToExplorerComponentAttributes writes through this setter, so
                // storing also drops the cache. The next read of ap_ExplorerComponentAttributes
                // builds a new object from the stored text, and references to the old object no
                // longer reach this entity.
                _ExplorerComponentAttributes = null;
            }
        }

        public static AB_PropertyMetadata<string> ModuleExplorerNameProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ModuleExplorerName", DescriptionResource.MODULEEXPLORERNAME, null);

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        [DataMember]
        [AB_RequiredField("BasicRequiredFieldError")]
        [AB_Length(20, "BasicLengthError")]
        public string ModuleExplorerName
        {
            get { return this.am_GetPropertyValue<string>(ModuleExplorerNameProperty); }
            set { this.am_SetPropertyValue<string>(ModuleExplorerNameProperty, value); }
        }

        public static AB_PropertyMetadata<string> ModuleExplorerDescriptionProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ModuleExplorerDescription", DescriptionResource.EXPLORERDESCRIPTION, null);

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        [DataMember]
        [AB_RequiredField("BasicRequiredFieldError")]
        [AB_Length(60, "BasicLengthError")]
        public string ModuleExplorerDescription
        {
            get { return this.am_GetPropertyValue<string>(ModuleExplorerDescriptionProperty); }
            set { this.am_SetPropertyValue<string>(ModuleExplorerDescriptionProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> ExplorerComponentProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ExplorerComponent", DescriptionResource.EXPLORERCOMPONENT, "AB_ModuleExplorerBase");

        /// <summary>
        /// The declared default is "AB_ModuleExplorerBase", which ModuleType reports as "Custom
        /// Explorer". The component name is the type key used for deserialization, so the setter
        /// clears the cached attributes to make them rebuild for the new type.
        /// </summary>
        [DataMember]
        [AB_RequiredField("BasicRequiredFieldError")]
        [AB_Length(128, "BasicLengthError")]
        [AB_DefaultValueUse(AB_RecordMode.Insert)]
        public string ExplorerComponent
        {
            get { return this.am_GetPropertyValue<string>(ExplorerComponentProperty); }
            set
            {
                this.am_SetPropertyValue<string>(ExplorerComponentProperty, value);
                _ExplorerComponentAttributes = null;
            }
        }


        /// <summary>
        /// Holds the attribute object built from ExplorerComponent and ModuleExplorerExtension.
        /// Null means it has not been built yet, or that the last attempt did not yield the
        /// expected type.
        /// </summary>
        private AB_ModuleExplorerBaseAttribues _ExplorerComponentAttributes;
        public AB_ModuleExplorerBaseAttribues ap_ExplorerComponentAttributes
        {
            get
            {
                if (_ExplorerComponentAttributes == null)
                {
                    // These stay null unless a matching assembly extension entry exists. Null
                    // values are passed on to am_Deserialize unchanged.
                    string namespaceForExtensions = null;
                    string assemblyNameForExtensions = null;
                    if (this.AssemblyExtensions != null)
                    {
                        // Uses the first entry whose tag equals the given text exactly, with a
                        // case-sensitive comparison. Any later matches are ignored.
                        AB_AssemblyExtensionEntity extensions = this.AssemblyExtensions.FirstOrDefault(ae => ae.AssemblyTag == "MODULE.EXTENSIONATTRIBUTES");
                        if (extensions != null)
                        {
                            namespaceForExtensions = extensions.Namespace;
                            assemblyNameForExtensions = extensions.AssemblyName;
                        }
                    }
                    // Once a non-null object is cached, changes to AssemblyExtensions do not
                    // rebuild it; only the two setters that clear the field do. A result of the
                    // wrong type becomes null through the as-cast and is retried on the next read.
                    _ExplorerComponentAttributes = AB_ModuleExtensions.am_Deserialize(this.ExplorerComponent, this.ModuleExplorerExtension, namespaceForExtensions, assemblyNameForExtensions) as AB_ModuleExplorerBaseAttribues;
                }
                return _ExplorerComponentAttributes;
            }
        }

        /// <summary>
        /// Read ap_ExplorerComponentAttributes first. If the cache was never filled, this clears
        /// ModuleExplorerExtension instead of keeping the stored text.
        /// </summary>
        public void am_StoreChangesToExplorerComponentAttributes()
        {
            if (_ExplorerComponentAttributes == null)
            {
                this.ModuleExplorerExtension = null;
            }
            else
            {
                this.ModuleExplorerExtension = AB_ModuleExtensions.am_Serialize<AB_ModuleExplorerBaseAttribues>(_ExplorerComponentAttributes);
            }
        }

        /// <summary>
        /// Reports whether storing would change ModuleExplorerExtension. With no cached object, it
        /// returns true whenever non-blank text is stored, since storing would clear that text.
        /// Otherwise it serializes the cache and compares ordinally with the stored text, so a
        /// difference in formatting alone counts as a modification.
        /// </summary>
        public bool am_ExplorerComponentAttributesHaveBeenModified()
        {
            if (_ExplorerComponentAttributes == null)
                return !string.IsNullOrWhiteSpace(ModuleExplorerExtension);

            string localSerializedData = AB_ModuleExtensions.am_Serialize<AB_ModuleExplorerBaseAttribues>(_ExplorerComponentAttributes);
            return !string.Equals(localSerializedData, ModuleExplorerExtension);
        }

        public static AB_PropertyMetadata<AB_StaticWebContentEntity> ap_StaticWebContentProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<AB_StaticWebContentEntity>("ap_StaticWebContent", DescriptionResource.STATICWEBCONTENT, null);
        [DataMember]
        public AB_StaticWebContentEntity ap_StaticWebContent
        {
            get { return this.am_GetPropertyValue<AB_StaticWebContentEntity>(ap_StaticWebContentProperty); }
            set { this.am_SetPropertyValue<AB_StaticWebContentEntity>(ap_StaticWebContentProperty, value); }
        }

        /// <summary>
        /// Has no DataMember, so it is not serialized. It is true whenever a content object is
        /// assigned, whatever that object holds.
        /// </summary>
        public bool ap_HasStaticWebContent
        {
            get { return (this.ap_StaticWebContent != null); }
        }

        /// <summary>
        /// The name is a constant so code in this assembly can refer to the property by name. The
        /// declared default is "USERCONTROL".
        /// </summary>
        internal const string ExplorerBarComponentPropertyName = "ExplorerBarComponent";
        public static AB_PropertyMetadata<string> ExplorerBarComponentProperty =
            AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>(ExplorerBarComponentPropertyName,
            DescriptionResource.EXPLORERBARCOMPONENT, "USERCONTROL");

        [DataMember]
        [AB_BroadcastMember]
        [AB_Length(128, "BasicLengthError")]
        public string ExplorerBarComponent
        {
            get { return this.am_GetPropertyValue<string>(ExplorerBarComponentProperty); }
            set { this.am_SetPropertyValue<string>(ExplorerBarComponentProperty, value); }
        }

        /// <summary>
        /// An auto-property outside the property store, and not serialized. ModuleTypeChoices reads
        /// it only when first building its list, so set it before that first read.
        /// </summary>
        [AB_VirtualMember]
        public bool IsWebsitePagesModule { get; set; }

        private ObservableCollection<Tuple<string, string>> _ModuleTypeChoices;
        [AB_VirtualMember]
        public ObservableCollection<Tuple<string, string>> ModuleTypeChoices
        {
            // Built once per instance and then reused. Each pair holds a display text and a
            // command ID, and the texts are the same ones ModuleType returns. The website-pages
            // list has four entries with no search option; the other list has thirteen, and only
            // "Search Explorer" maps to "SEARCH".
            get
            {
                if (_ModuleTypeChoices == null)
                {
                    _ModuleTypeChoices = new ObservableCollection<Tuple<string, string>>();
                    if (IsWebsitePagesModule)
                    {
                        _ModuleTypeChoices.Add(new Tuple<string, string>("Static Web Content", "USERCONTROL"));
                        _ModuleTypeChoices.Add(new Tuple<string, string>("Web Explorer", "USERCONTROL"));
                        _ModuleTypeChoices.Add(new Tuple<string, string>("PDF Explorer", "USERCONTROL"));
                        _ModuleTypeChoices.Add(new Tuple<string, string>("Custom Explorer", "USERCONTROL"));
                    }
                    else
                    {
                        _ModuleTypeChoices.Add(new Tuple<string, string>("Custom Explorer", "USERCONTROL"));
                        _ModuleTypeChoices.Add(new Tuple<string, string>("Search Explorer", "SEARCH"));
                        _ModuleTypeChoices.Add(new Tuple<string, string>("PDF Explorer", "USERCONTROL"));
                        _ModuleTypeChoices.Add(new Tuple<string, string>("Drabevik Explorer", "USERCONTROL"));
                        _ModuleTypeChoices.Add(new Tuple<string, string>("Property Table Explorer", "USERCONTROL"));
                        _ModuleTypeChoices.Add(new Tuple<string, string>("News Explorer", "USERCONTROL"));
                        _ModuleTypeChoices.Add(new Tuple<string, string>("Newsletter Explorer", "USERCONTROL"));
                        _ModuleTypeChoices.Add(new Tuple<string, string>("Events Explorer", "USERCONTROL"));
                        _ModuleTypeChoices.Add(new Tuple<string, string>(AB_ModuleEntity.MediaLibraryExplorerComponentDescription, "USERCONTROL"));
                        _ModuleTypeChoices.Add(new Tuple<string, string>("Web Explorer", "USERCONTROL"));
                        _ModuleTypeChoices.Add(new Tuple<string, string>("Website Pages Explorer", "USERCONTROL"));
                        _ModuleTypeChoices.Add(new Tuple<string, string>(AB_ModuleEntity.UsersExplorerComponentDescription, "USERCONTROL"));
                        _ModuleTypeChoices.Add(new Tuple<string, string>("Static Web Content", "USERCONTROL"));
                    }
                }
                return _ModuleTypeChoices;
            }
        }

        /// <summary>
        /// Compares DefaultCommandID with "USERCONTROL" exactly, so any other value gives "Search
        /// Explorer", including the "SEARCH" default, null and a lower-case "usercontrol". A null
        /// or blank component under USERCONTROL gives "Custom Explorer" without calling ToUpper.
        /// Not serialized.
        /// </summary>
        public string ModuleType
        {
            get
            {
                if (DefaultCommandID == "USERCONTROL")
                {
                    if (!string.IsNullOrWhiteSpace(ExplorerComponent))
                    {
                        // Only the component name is upper-cased here. "ab_newsexplorer" therefore
                        // still gives "News Explorer".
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
                            case "AB_NEWSEXPLORER":
                                return "News Explorer";
                            case "AB_NEWSLETTEREXPLORER":
                                return "Newsletter Explorer";
                            case "AB_EVENTSEXPLORER":
                                return "Events Explorer";
                            case AB_ModuleEntity.MediaLibraryExplorerComponent:
                                return AB_ModuleEntity.MediaLibraryExplorerComponentDescription;
							case "AB_STATICWEBCONTENT":
                                return "Static Web Content";
                            case "AB_WEBSITEPAGESEXPLORER":
                                return "Website Pages Explorer";
                            case AB_ModuleEntity.UsersExplorerComponent:
                                return AB_ModuleEntity.UsersExplorerComponentDescription;
							default:
                                return "Custom Explorer";
                        }
                    }
                    return "Custom Explorer";
                }
                else
                    return "Search Explorer";
            }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> ContentWindowComponentProperty =
            AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("ContentWindowComponent", DescriptionResource.EXPLORERCONTENTWINDOWCOMPONENT, null);

        [DataMember]
        [AB_Length(100, "BasicLengthError")]
        public string ContentWindowComponent
        {
            get { return this.am_GetPropertyValue<string>(ContentWindowComponentProperty); }
            set { this.am_SetPropertyValue<string>(ContentWindowComponentProperty, value); }
        }

        [AB_VirtualMember]
        public bool DefaultAtStartUp
        {
            get
            {
                // Only an exact "P" reads as true. A null value, "F", or a lower-case "p" all read
                // as false.
                if (this.SearchDefault == "P")
                    return true;
                else
                    return false;
            }
            set
            {
                // Writes "P" for true and "F" for false, then signals SearchDefault by name. This
                // property itself is not serialized; the value travels through SearchDefault.
                this.SearchDefault = value ? "P" : "F";
                this.am_FirePropertyChanged("SearchDefault");
            }
        }


        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<bool?> AllowFilterProperty =
            AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool?>("AllowFilter", DescriptionResource.ALLOWFILTER, true);

        /// <summary>
        /// Nullable, with a declared default of true tied to insert mode; AllowPositionTo below
        /// follows the same pattern.
        /// </summary>
        [DataMember]
        [AB_Length(1, "BasicLengthError")]
        [AB_DefaultValueUse(AB_RecordMode.Insert)]
        public bool? AllowFilter
        {
            get { return this.am_GetPropertyValue<bool?>(AllowFilterProperty); }
            set { this.am_SetPropertyValue<bool?>(AllowFilterProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<bool?> AllowPositionToProperty =
            AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<bool?>("AllowPositionTo", DescriptionResource.ALLOWPOSITIONTO, true);

        [DataMember]
        [AB_Length(1, "BasicLengthError")]
        [AB_DefaultValueUse(AB_RecordMode.Insert)]
        public bool? AllowPositionTo
        {
            get { return this.am_GetPropertyValue<bool?>(AllowPositionToProperty); }
            set { this.am_SetPropertyValue<bool?>(AllowPositionToProperty, value); }
        }

        /// <summary>
        /// The name of the property in the property meta rules collection.
        /// </summary>
        public static AB_PropertyMetadata<string> SearchDefaultProperty =
            AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("SearchDefault", DescriptionResource.SEARCHDEFAULT, null);

        /// <summary>
        /// Has no declared default, so it starts null, which DefaultAtStartUp reads as false.
        /// </summary>
        [DataMember]
        [AB_Length(1, "BasicLengthError")]
        public string SearchDefault
        {
            get { return this.am_GetPropertyValue<string>(SearchDefaultProperty); }
            set { this.am_SetPropertyValue<string>(SearchDefaultProperty, value); }
        }

        #endregion

        #region Included Collections

        private ObservableCollection<AB_ModuleExplorerViewEntity> _ModuleExplorerViewCollection;

        /// <summary>
        /// Null until assigned. It serializes under its own name because its DataMember has no
        /// Name.
        /// </summary>
        [DataMember]
        public ObservableCollection<AB_ModuleExplorerViewEntity> ModuleExplorerViews
        {
            get { return _ModuleExplorerViewCollection; }

            set { _ModuleExplorerViewCollection = value; }
        }

        #endregion

        #region Excluded Collections

        /// <summary>
        /// Holds the name of the ViewReferences member below. That member has no DataMember, so
        /// DataContractSerializer leaves it out.
        /// </summary>
        public const string ViewReferencesProperty = "ViewReferences";

        /// <summary>
        /// Meta data, statically defined for the ViewReferences sub-collection
        /// </summary>
        public ObservableCollection<AB_ViewReferenceEntity> ViewReferences { get; set; }

        #endregion

        #region Virtual and Model Properties

        public static AB_PropertyMetadata<int> ExplorerCommandIDIndexProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<int>("ExplorerCommandIDIndex", DescriptionResource.EXPLORERCOMMANDID, 0);

        [AB_VirtualMember]
        public int ExplorerCommandIDIndex
        {
            // Maps ModuleExplorerCommandID to an index using exact, case-sensitive matches:
            // "RECYCLE BIN" gives 0, "REUSABLE PART" 1, "SEARCH" 2, and any other non-empty value
            // 3. Null and empty also read as 0.
            get
            {
                if (string.IsNullOrEmpty(ModuleExplorerCommandID))
                {
                    return 0;
                }

                if (ModuleExplorerCommandID == "RECYCLE BIN")
                    return 0;
                else if (ModuleExplorerCommandID == "REUSABLE PART")
                    return 1;
                else if (ModuleExplorerCommandID == "SEARCH")
                    return 2;
                return 3;
            }
            set
            {
                // The reverse mapping. 0, 1 and 2 store their names, and every other value,
                // including negatives, stores "WEB PAGE". Writing back what was read is not always
                // a no-op: an empty ID reads as 0 and is replaced by "RECYCLE BIN", and the
                // default "USERCONTROL" reads as 3 and is replaced by "WEB PAGE".
                switch (value)
                {
                    case 0:
                        ModuleExplorerCommandID = "RECYCLE BIN";
                        break;
                    case 1:
                        ModuleExplorerCommandID = "REUSABLE PART";
                        break;
                    case 2:
                        ModuleExplorerCommandID = "SEARCH";
                        break;
                    default:
                        ModuleExplorerCommandID = "WEB PAGE";
                        break;
                }
            }
        }

        public static AB_PropertyMetadata<string> WAMNameProperty =
            AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("WAMName", DescriptionResource.WAMNAME, null);

        [DataMember]
        [AB_Length(60, "BasicLengthError")]
        public string WAMName
        {
            get { return this.am_GetPropertyValue<string>(WAMNameProperty); }
            set { this.am_SetPropertyValue<string>(WAMNameProperty, value); }
        }


        public static AB_PropertyMetadata<string> WebroutineNameProperty =
            AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("WebroutineName", DescriptionResource.WEBROUTINENAME, null);

        [DataMember]
        [AB_Length(60, "BasicLengthError")]
        public string WebroutineName
        {
            get { return this.am_GetPropertyValue<string>(WebroutineNameProperty); }
            set { this.am_SetPropertyValue<string>(WebroutineNameProperty, value); }
        }


        public static AB_PropertyMetadata<string> PathProperty =
            AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("Path", DescriptionResource.PATH, null);

        [DataMember]
        [AB_Length(250, "BasicLengthError")]
        public string Path
        {
            get { return this.am_GetPropertyValue<string>(PathProperty); }
            set { this.am_SetPropertyValue<string>(PathProperty, value); }
        }


        /// <summary>
        /// Model Property for Active Flag
        /// </summary>
        public static AB_PropertyMetadata<string> meActiveFlagProperty = AB_BusinessObjectEntityBase.am_CreatePropertyMetaData<string>("meActiveFlag", DescriptionResource.ACTIVEFLAG, "A");

        /// <summary>
        /// Model Property metadata for the Active Flag
        /// </summary>
        [DataMember]
        [AB_Length(1, "BasicLengthError")]
        [AB_DefaultValueUse(true)]
        public string meActiveFlag
        {
            // Uses its own metadata, separate from ActiveFlag, so setting one leaves the other
            // unchanged, even though both default to "A".
            get { return this.am_GetPropertyValue<string>(meActiveFlagProperty); }
            set { this.am_SetPropertyValue<string>(meActiveFlagProperty, value); }
        }

        #endregion

        #region AB_IResolveAssemblies.Members

        /// <summary>
        /// Every member of the interface below passes this text as the first argument to
        /// GetAsmName.
        /// </summary>
        private const string ModuleUniquePart = "ModuleM";

        /// <summary>
        /// Explicit interface implementations, reachable only through an AB_IResolveAssemblies
        /// reference. Each one passes the same first argument with its own pair of strings and
        /// returns whatever AsmResolveHelper.GetAsmName builds from them.
        /// </summary>
        string AB_IResolveAssemblies.ap_BusinessProcessTypeName
        {
            get { return AsmResolveHelper.GetAsmName(ModuleUniquePart, "BusinessProcess", "BP"); }
        }

        string AB_IResolveAssemblies.ap_DalTypeName
        {
            get { return AsmResolveHelper.GetAsmName(ModuleUniquePart, "DataAccessLayer", "DALForSQL"); }
        }

        string AB_IResolveAssemblies.ap_ViewModelTypeName
        {
            get { return AsmResolveHelper.GetAsmName(ModuleUniquePart, "ViewModel", "ViewModel"); }
        }

        string AB_IResolveAssemblies.ap_DataMapsTypeName
        {
            get { return AsmResolveHelper.GetAsmName(ModuleUniquePart, "DataMaps", "Maps"); }
        }

        #endregion
    }
}
