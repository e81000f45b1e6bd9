/*
 * Defines the base that every data access layer derives from: subclasses implement the abstract
 * fetch, insert, update, delete, select, request and title operations, and the base supplies the
 * shared plumbing around them. The constructor stores the initialization info and then calls two
 * virtual hooks, which derived DALs override to set their entity types and parent properties.
 * Assigning ap_DataMapContainer copies its field maps, primary table and relationship maps onto
 * the DAL's own properties. The static am_MergeMaps overloads flatten several map sources into one
 * dictionary in which the first occurrence of a key wins. The protected Each helpers run a batch
 * request as a loop of single-entity calls, and a framework DAL is built lazily by reflection from
 * an assembly-qualified name chosen by the controller's framework DAL type.
 */
using OBMERA.Core.NORSAVAN.DataController;
using System;
using System.Collections.Generic;
using System.Windows;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// This class should serve as the base class to all NORSAVAN DataAccessLayer classes
    /// </summary>
    public abstract class AB_BusinessObjectDALBase
    {
        /// <summary>
        /// Re-exposes the return-args constant so derived DALs can compare return codes against it
        /// without naming the return-args class.
        /// </summary>
        public const string ReturnCodeOK = AB_ReturnArgsBase.ReturnCodeOK;

        /// <summary>
        /// This is the type of DAL being used
        /// </summary>
        protected AB_DalType ap_DataAccessLayerType
        {
            get;
            set;
        }

        /// <summary>
        /// Type of the entity collection
        /// </summary>
        protected Type ap_TypeOfEntityCollection
        {
            get;
            set;
        }

        /// <summary>
        /// Type of the AB_BusinessObjectEntityBase -- this is the "SAME" for both Entity and EntityCollection
        /// </summary>
        protected Type ap_TypeOfEntity
        {
            get;
            set;
        }

        /// <summary>
        /// This is the object containing data that a user might use to instaniate a DAL.
        /// </summary>
        protected dynamic ap_InitializationInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Set together with ap_DataMaps and ap_RelationshipMaps whenever ap_DataMapContainer is
        /// assigned, but it can also be set on its own.
        /// </summary>
        public string ap_PrimaryTable
        {
            get;
            set;
        }

        /// <summary>
        /// Backing field for ap_DataMaps; it stays null until a container is assigned or the
        /// property is set directly.
        /// </summary>
        Dictionary<string, AB_DataSourcePropertyReference> _DataMaps;
        public Dictionary<string, AB_DataSourcePropertyReference> ap_DataMaps
        {
            get
            {
                return _DataMaps;
            }
            set
            {
                _DataMaps = value;
            }
        }

        /// <summary>
        /// This is the list of relationships that exist for a given entity.
        /// </summary>
        public Dictionary<string, AB_RelationshipMap> ap_RelationshipMaps
        {
            get;
            set;
        }

        AB_BusinessObjectDALBase _DalBase;
        /// <summary>
        /// Created on first read from ap_FrameworkDALType through its parameterless constructor and
        /// then cached; the as-cast yields null when the type does not derive from this base, and
        /// because the cache test is on null, a null result is attempted again on the next read.
        /// </summary>
        protected AB_BusinessObjectDALBase ap_FrameworkDAL
        {
            get
            {
                if (_DalBase == null)
                {
                    _DalBase = Activator.CreateInstance(ap_FrameworkDALType, null) as AB_BusinessObjectDALBase;
                }

                return _DalBase;
            }
        }

        Type _FrameworkDALType;
        protected Type ap_FrameworkDALType
        {
            get
            {
                if (_FrameworkDALType == null)
                {
                    // Resolves the assembly-qualified name once and caches the Type; a null result
                    // is not cached, so a later read resolves the name again.
                    _FrameworkDALType = Type.GetType(ap_FrameworkDALAssemblyQualifiedName);
                }

                return _FrameworkDALType;
            }
            set
            {
                _FrameworkDALType = value;
            }
        }

        string _FrameworkDALAssemblyQualifiedName;
        protected string ap_FrameworkDALAssemblyQualifiedName
        {
            get
            {
                // The name is chosen from the controller only while the field is empty, so a value
                // given through the setter takes precedence over the switch.
                if (String.IsNullOrEmpty(_FrameworkDALAssemblyQualifiedName))
                {
                    // Only the Daltavo framework type maps to a name; for Sql and ODBC the field
                    // is left as it was, and the getter returns that unchanged value.
                    switch (AB_DataPropertyController.ap_FrameworkDalType)
                    {
                        case AB_FrameworkDalType.Daltavo:
                            _FrameworkDALAssemblyQualifiedName = _DaltavoFrameworkDAL;
                            break;
                        case AB_FrameworkDalType.Sql:
                            break;
                        case AB_FrameworkDalType.ODBC:
                            break;
                        }
                    }

                return _FrameworkDALAssemblyQualifiedName;
                }
            set
                {
                _FrameworkDALAssemblyQualifiedName = value;
                }
            }

        /// <summary>
        /// Full strong-name form of the framework DAL type, which Type.GetType needs to load the
        /// type from its own assembly when the controller selects Daltavo.
        /// </summary>
        const string _DaltavoFrameworkDAL = "OBMERA.Core.NORSAVAN.FrameworkDAL.AB_FrameworkDataDALForDALTAVO, OBMERA.Core.NORSAVAN.FrameworkDAL, Version=1.0.0.0, Culture=neutral, PublicKeyToken=aa5183d26de8e35d";

        AB_DataMapContainer _DataMapContainer;
        protected AB_DataMapContainer ap_DataMapContainer
            {
                get
                {
                    return _DataMapContainer;
                }
                set
                {
                    // The container must not be null, because its members are read immediately
                    // after the field is set. The dictionaries are shared by reference, while the
                    // primary table string is copied once at assignment.
                    _DataMapContainer = value;
                    ap_DataMaps = _DataMapContainer.ap_FieldMaps;
                    ap_PrimaryTable = _DataMapContainer.ap_PrimaryTable;
                    ap_RelationshipMaps = _DataMapContainer.ap_RelationshipMaps;
                }
            }

        List<Type> _ChildDALTypes;
        protected List<Type> ap_ChildDALTypes
        {
            get
            {
                // Created lazily so derived DALs can Add child types without a null check;
                // assigning null resets the field, and the next read replaces it with a fresh
                // empty list.
                if (_ChildDALTypes == null)
                {
                    _ChildDALTypes = new List<Type>();
                }

                return _ChildDALTypes;
            }
            set
            {
                if (_ChildDALTypes != value)
                {
                    _ChildDALTypes = value;
                }
            }
        }

        /// <summary>
        /// Chains to the main constructor with null initialization info, so both constructors run
        /// the same hooks.
        /// </summary>
        public AB_BusinessObjectDALBase()
            : this( null )
            {

            }

        public AB_BusinessObjectDALBase( object InitializationInfo )
            {
            ap_InitializationInfo = InitializationInfo;
            // Both hooks run from the base constructor, before the body of any derived
            // constructor. Overrides must therefore not depend on fields that the derived
            // constructor sets, though ap_InitializationInfo is already available to them.
            am_SetEntityTypes();
            am_SetParentProperties();
            // Normally concrete DAL classes should always override these methods in order to set entity
            // types correctly.
            }

        /// <summary>
        /// The abstract operations that each concrete DAL implements; every one takes an input-args
        /// object and returns the matching return-args type, which the Each helpers below rely on.
        /// </summary>
        public abstract AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs InputArgs);
        public abstract AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs);
        public abstract AB_BatchInsertReturnArgs am_BatchInsert( AB_BatchInsertInputArgs InputArgs );
        public abstract AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs);
        public abstract AB_BatchPermDeleteReturnArgs am_BatchPermDeleteEntity(AB_BatchPermDeleteInputArgs InputArgs);
        public abstract AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs);
        public abstract AB_SoftDeleteReturnArgs am_SoftDeleteEntity(AB_SoftDeleteInputArgs InputArgs);
        public abstract AB_BatchSoftDeleteReturnArgs am_BatchSoftDeleteEntity(AB_BatchSoftDeleteInputArgs InputArgs);
        public abstract AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs);
        public abstract AB_BatchUpdateReturnArgs am_BatchUpdate( AB_BatchUpdateInputArgs InputArgs );
        public abstract AB_ProcessRequestReturnArgs am_ProcessRequest( AB_ProcessRequestInputArgs InputArgs );
       
        public abstract DateTime am_GetCurrentDbDateAndTime();
        public abstract AB_GetTitleReturnArgs am_GetTitle(AB_GetTitleInputArgs InputArgs);

        // The batch operations of a DAL whose store takes one entity a call: each entity of the collection goes through
        // the single operation; the batch keeps the failing return code and every message.
        protected AB_BatchInsertReturnArgs am_InsertEach<T>(AB_BatchInsertInputArgs InputArgs) where T : AB_BusinessObjectEntityBase
        {
            // Example: with three entities where the second insert fails with code X, messages
            // holds the messages from all three calls, inserted holds the first and third output
            // entities, and the returned code is X. When several inserts fail, the code of the
            // last failure is the one kept.
            List<AB_Message> messages = new List<AB_Message>();
            System.Collections.ObjectModel.ObservableCollection<T> inserted = new System.Collections.ObjectModel.ObservableCollection<T>();
            string returnCode = AB_ReturnCodes.OK.ToString();
            // A null input collection is treated as empty, which gives an OK result with no
            // messages and no entities.
            foreach (T entity in InputArgs.ap_InputCollection ?? new List<T>())
            {
                // Each single insert is built from one entity plus the batch arguments, so
                // batch-level settings reach every single call.
                AB_InsertReturnArgs result = am_Insert(new AB_InsertInputArgs<T>(entity).am_InitializeWith(InputArgs));
                messages.AddRange(result.ap_Messages);
                // Only successful results contribute an output entity; the as-cast adds null if
                // the returned entity is not a T.
                if (result.ap_IsSuccess)
                    inserted.Add(result.ap_OutputEntity as T);
                else
                    returnCode = result.ap_ReturnCode;
            }
            // Carries the caller's user state through, stamps the DAL type via
            // am_SetCommonReturnArgsProperties, and casts the generic result back to the
            // non-generic return type.
            return am_SetCommonReturnArgsProperties(new AB_BatchInsertReturnArgs<T>(returnCode, messages, inserted) { ap_UserState = InputArgs.ap_UserState }) as AB_BatchInsertReturnArgs;
        }

        /// <summary>
        /// Same loop as am_InsertEach, but it goes through am_Update; a null collection again gives
        /// OK with nothing updated.
        /// </summary>
        protected AB_BatchUpdateReturnArgs am_UpdateEach<T>(AB_BatchUpdateInputArgs InputArgs) where T : AB_BusinessObjectEntityBase
        {
            List<AB_Message> messages = new List<AB_Message>();
            System.Collections.ObjectModel.ObservableCollection<T> updated = new System.Collections.ObjectModel.ObservableCollection<T>();
            string returnCode = AB_ReturnCodes.OK.ToString();
            foreach (T entity in InputArgs.ap_InputCollection ?? new List<T>())
            {
                AB_UpdateReturnArgs result = am_Update(new AB_UpdateInputArgs<T>(entity).am_InitializeWith(InputArgs));
                messages.AddRange(result.ap_Messages);
                if (result.ap_IsSuccess)
                    updated.Add(result.ap_OutputEntity as T);
                else
                    returnCode = result.ap_ReturnCode;
            }
            return am_SetCommonReturnArgsProperties(new AB_BatchUpdateReturnArgs<T>(returnCode, messages, updated) { ap_UserState = InputArgs.ap_UserState }) as AB_BatchUpdateReturnArgs;
        }

        /// <summary>
        /// Deletes return no entities, so only the return code and the gathered messages make up
        /// the batch result.
        /// </summary>
        protected AB_BatchPermDeleteReturnArgs am_PermDeleteEach<T>(AB_BatchPermDeleteInputArgs InputArgs) where T : AB_BusinessObjectEntityBase
        {
            List<AB_Message> messages = new List<AB_Message>();
            string returnCode = AB_ReturnCodes.OK.ToString();
            foreach (T entity in InputArgs.ap_InputCollection ?? new List<T>())
            {
                AB_PermDeleteReturnArgs result = am_PermDeleteEntity(new AB_PermDeleteInputArgs<T>(entity).am_InitializeWith(InputArgs));
                messages.AddRange(result.ap_Messages);
                if (!result.ap_IsSuccess)
                    returnCode = result.ap_ReturnCode;
            }
            return am_SetCommonReturnArgsProperties(new AB_BatchPermDeleteReturnArgs(returnCode, messages) { ap_UserState = InputArgs.ap_UserState }) as AB_BatchPermDeleteReturnArgs;
        }

        /// <summary>
        /// Mirrors am_PermDeleteEach for soft deletes, with the same last-failure return code and
        /// the same handling of a null collection.
        /// </summary>
        protected AB_BatchSoftDeleteReturnArgs am_SoftDeleteEach<T>(AB_BatchSoftDeleteInputArgs InputArgs) where T : AB_BusinessObjectEntityBase
        {
            List<AB_Message> messages = new List<AB_Message>();
            string returnCode = AB_ReturnCodes.OK.ToString();
            foreach (T entity in InputArgs.ap_InputCollection ?? new List<T>())
            {
                AB_SoftDeleteReturnArgs result = am_SoftDeleteEntity(new AB_SoftDeleteInputArgs<T>(entity).am_InitializeWith(InputArgs));
                messages.AddRange(result.ap_Messages);
                if (!result.ap_IsSuccess)
                    returnCode = result.ap_ReturnCode;
            }
            return am_SetCommonReturnArgsProperties(new AB_BatchSoftDeleteReturnArgs(returnCode, messages) { ap_UserState = InputArgs.ap_UserState }) as AB_BatchSoftDeleteReturnArgs;
        }

        public abstract AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecord(AB_GetMessageTextForRecordInputArgs InputArgs);

        /// <summary>
        /// This is the virtual function that the DALs should call when they override this method. 
        /// </summary>
        protected virtual void am_SetEntityTypes()
            {
            }

        /// <summary>
        /// This is the virtual function that the DALs should call when they override this method. 
        /// </summary>
        protected virtual void am_SetParentProperties()
            {
            }

        /// <summary>
        /// The base returns null, which means no binding name; overrides map a column name to the
        /// entity's binding name.
        /// </summary>
        protected virtual string am_GetEntityColumnBindingName( string columnName )
            {
            return null;
            }

        /// <summary>
        /// Throws in the base; only a DAL that overrides this method can validate users.
        /// </summary>
        public virtual bool am_Override_ValidateUser(int SystemNumber, string UserID, string Password, string ClientType)
            { throw new NotImplementedException("This DAL obj has not implemented this method.  Only the Framework DAL should implement this method"); }

        /// <summary>
        /// Walks the child relationships depth-first and adds each child's field maps only for keys
        /// not already present, so the parent and earlier children win when names collide.
        /// </summary>
        static void _MergeMapsForChildRelationships( List< AB_SqlChildRelationshipInfo > ChildRelationships, Dictionary< string, AB_DataSourcePropertyReference > StaticMaps )
            {
            foreach( var curRelationship in ChildRelationships )
                {
                foreach( var curDataMap in curRelationship.ap_ChildDataMaps.ap_FieldMaps )
                    {
                    if( !StaticMaps.ContainsKey( curDataMap.Key ) )
                        {
                        StaticMaps.Add( curDataMap.Key, curDataMap.Value );
                        }
                    else
                        {
                        // Duplicate names sometimes happen -- normally they are merged entity names in the same view
                        }
                    }

                // Recurses into grandchildren only when the nested list is non-null and non-empty.
                if( curRelationship.ap_ChildDataMaps.ap_ChildRelationships != null 
                    && curRelationship.ap_ChildDataMaps.ap_ChildRelationships.Count > 0 )
                    _MergeMapsForChildRelationships( curRelationship.ap_ChildDataMaps.ap_ChildRelationships, StaticMaps );
                }
            }
 
        /// <summary>
        /// Example: if PM maps Id and Name, DM[0] maps Name and Code, and a child maps Code and
        /// Qty, the result keeps Id and Name from PM, Code from DM[0] and Qty from the child. PM is
        /// required, because its field maps are read first.
        /// </summary>
        public static AB_DataMapContainer am_MergeMaps( AB_DataMaps PM, List< AB_DataMaps> DM = null )
            {
            AB_DataMapContainer MergedMaps = new AB_DataMapContainer();
            Dictionary< string, AB_DataSourcePropertyReference > StaticMaps = new Dictionary< string, AB_DataSourcePropertyReference >();

            foreach( var Map in PM.ap_FieldMaps )
                {
                if( !StaticMaps.ContainsKey( Map.Key ) )
                    {
                    StaticMaps.Add( Map.Key, Map.Value );
                    }
                else
                    {
                    // Duplicate names sometimes happen -- normally they are merged entity names in the same view
                    }
                }

            // The secondary maps are optional; with DM null, only PM and its child relationships
            // contribute.
            if( DM != null )
                {
                foreach( var curPropertyMaps in DM )
                    {
                    foreach( var Map in curPropertyMaps.ap_FieldMaps )
                        {
                        if( !StaticMaps.ContainsKey( Map.Key ) )
                            {
                            StaticMaps.Add( Map.Key, Map.Value );
                            }
                        else
                            {
                            // Duplicate names sometimes happen -- normally they are merged entity names in the same view
                            }
                        }
                    }
                }

            // Child relationship maps are merged after DM, so any DM entry outranks a child entry
            // that has the same key.
            if( PM.ap_ChildRelationships != 
                null && PM.ap_ChildRelationships.Count > 0 )
                _MergeMapsForChildRelationships( PM.ap_ChildRelationships, StaticMaps );

            // This is the "main" entity of the merging
            MergedMaps.ap_PrimaryTable = PM.ap_PrimaryTable;
            MergedMaps.ap_FieldMaps = StaticMaps;
            // The unmerged DM list is kept next to the flattened dictionary and may be null.
            MergedMaps.ap_MergedDataMaps = DM;
            // The relationship maps, child relationships, aliased table and null support all come
            // from PM alone; DM adds only field maps.
            MergedMaps.ap_RelationshipMaps = PM.ap_RelationshipMaps;
            MergedMaps.ap_ChildRelationships = PM.ap_ChildRelationships;
            MergedMaps.ap_AliasedTable = PM.ap_AliasedTable;
            MergedMaps.ap_TableSupportsNullValues = PM.ap_TableSupportsNullValues;

            return MergedMaps;
            }

        /// <summary>
        /// Flattens the dictionaries in list order, and the first dictionary that holds a key
        /// supplies its value. Example: [{A:1},{A:2,B:3}] yields {A:1,B:3}.
        /// </summary>
        public static Dictionary< string, AB_DataSourcePropertyReference > am_MergeMaps( List< Dictionary< string, AB_DataSourcePropertyReference > > ListOfMapDictionaries )
            {
            Dictionary< string, AB_DataSourcePropertyReference > StaticMaps = new Dictionary< string, AB_DataSourcePropertyReference >();
            foreach( var Maps in ListOfMapDictionaries )
                {
                foreach( var Map in Maps )
                    {
                    if( !StaticMaps.ContainsKey( Map.Key ) )
                        StaticMaps.Add( Map.Key, Map.Value );
                    }
                }

            return StaticMaps;
            }

        /// <summary>
        /// The base only stamps the DAL type on the result and returns the same instance; the Each
        /// helpers route every batch result through here.
        /// </summary>
        protected virtual AB_ReturnArgsBase am_SetCommonReturnArgsProperties( AB_ReturnArgsBase ReturnArgs )
            {
                ReturnArgs.ap_DataAccessLayerType = this.ap_DataAccessLayerType;
                return ReturnArgs;
            }
        }

        /// <summary>
        /// General class to hold all processed data map info.
        /// All of this is processed and put into a DataMapContainer for a DAL to operate on at
        /// select/insert/update time
        /// </summary>
        public class AB_DataMapContainer : AB_IDataMapContainer
            {
            /// <summary>
            /// This is a merged map of property maps instead of a list of maps for efficiency reasons.
            /// </summary>
            public Dictionary< string, AB_DataSourcePropertyReference > ap_FieldMaps
                {
                get;
                set;
                }

            /// <summary>
            /// Holds the secondary map list that am_MergeMaps received, unflattened; it is null
            /// when no secondary maps were given.
            /// </summary>
            public List< AB_DataMaps > ap_MergedDataMaps
                {
                get;
                set;
                }

            /// <summary>
            /// The main table signifies the main entity/table which is the base table for in
            /// SELECT [COLUMNS] FROM [PRIMARY_TABLE] which can also be
            /// SELECT [COLUMNS] FROM [PRIMARY_TABLE] JOIN [other tables]
            /// </summary>
            public string ap_PrimaryTable
                {
                get;
                set;
                }

            /// <summary>
            /// This is the AB_RelationshipMap references for only the Primary entity.
            /// </summary>
            public Dictionary< string, AB_RelationshipMap > ap_RelationshipMaps
                {
                get;
                set;
                }

            /// <summary>
            /// Child relationships of the primary map; am_MergeMaps has already folded their field
            /// maps into ap_FieldMaps.
            /// </summary>
            public List< AB_SqlChildRelationshipInfo > ap_ChildRelationships
                {
                get;
                set;
                }

            /// <summary>
            /// False means that the table does not support nulls.
            /// </summary>
            public bool ap_TableSupportsNullValues
            {
                get;
                set;
            }

            public string ap_AliasedTable
            {
                get;
                set;
            }

            /// <summary>
            /// Leaves every property at its default of null or false until am_MergeMaps or a caller
            /// fills it in.
            /// </summary>
            public AB_DataMapContainer()
                {
                }
            }
    }
