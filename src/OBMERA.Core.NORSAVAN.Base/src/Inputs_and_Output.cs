/*
 * Builds the argument objects passed to business-object operations: select, fetch, insert, batch
 * insert, permanent delete, batch permanent delete, soft delete, batch soft delete and restore
 * soft delete. Most operations pair a non-generic class with a generic subclass over an entity
 * type T. The subclass's typed property reads and writes ap_InputEntity or ap_InputCollection on
 * AB_InputArgsBase, so code holding only the non-generic type still carries the entity. Static
 * am_CreateGeneric… factories take an entity known only at runtime and close the generic type over
 * its runtime type. They then build the object through reflection with a positional argument
 * array. Constructors chain down to an internal one that hands module number, application number
 * and credentials to AB_InputArgsBase.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;

using Newtonsoft;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using OBMERA.Core.NORSAVAN.DataController;

namespace OBMERA.Core.NORSAVAN.Base
  {
  ///inputs and outputs  and base classes
  // <------ START: SELECT ----------------------------------------------------------------->
  /// <summary>
  /// Arguments to the business objects Select method. Holds the view, the search method, the maximum record count and an entity whose values
  /// are used as selection parameters. Lesser used settings are kept in the advanced select parameters.
  /// </summary>
  [DataContract]
  public class AB_SelectInputArgs : AB_InputArgsBase
    {
    /// <summary>
    /// this method is mainly used in service implementation to build the business object using a type. When select is called in a business object
    /// we will use the actual type of select input parameters not the generic AB_BusinessObjectEntityBase
    /// </summary>
    /// <param name="query"></param>
    public static AB_SelectInputArgs am_CreateGenericSelectInputArgs(string View, AB_SearchMethods Method, AB_BusinessObjectEntityBase EntityWithSelectionParams, AB_Query query = null, int MaxCount = Int32.MaxValue)
      {
      // Closes the generic over the runtime type of the entity, not the declared
      // AB_BusinessObjectEntityBase, so EntityWithSelectionParams later casts successfully. A null
      // entity fails here on GetType before anything is built.
      Type Type = typeof(AB_SelectInputArgs<>).MakeGenericType(EntityWithSelectionParams.GetType());
      // The seven positional values must line up with the public AB_SelectInputArgs<T>(string,
      // AB_SearchMethods, T, int, bool, int, int) constructor. Reordering them, or changing that
      // constructor's signature, makes Activator throw because no matching constructor exists.
      // Filter is fixed to false and module and application numbers to 0.
      AB_SelectInputArgs Result = Activator.CreateInstance(Type, new object[] { View, Method, EntityWithSelectionParams, MaxCount, false, 0, 0 }) as AB_SelectInputArgs;

      // The query is set only after construction because the reflected constructor has no query
      // parameter. ap_Query stores it inside ap_AdvancedSelectParameters, not in a field of its
      // own.
      if (Result != null)
        {
        //add the query objects to the arg. This will go into its proper place when everything else is done
        Result.ap_Query = query;

        }

      return Result;

      }
    /// <summary>
    /// this method is mainly used in service implementation to build the business object using a type. When select is called in a business object
    /// we will use the actual type of select input parameters not the generic AB_BusinessObjectEntityBase
    /// </summary>
    [Obsolete("Filter, ModuleNumber, and ApplicationNumber are no longer used", false)]
    public static AB_SelectInputArgs am_CreateGenericSelectInputArgs(string View, AB_SearchMethods Method, AB_BusinessObjectEntityBase EntityWithSelectionParams, int MaxCount = Int32.MaxValue, bool Filter = false, int ModuleNumber = 0, int ApplicationNumber = 0)
      {
      // Same reflection path as the newer overload, but it forwards the caller's Filter,
      // ModuleNumber and ApplicationNumber instead of fixed values, and sets no query.
      Type Type = typeof(AB_SelectInputArgs<>).MakeGenericType(EntityWithSelectionParams.GetType());

      // The array order View, Method, entity, MaxCount, Filter, ModuleNumber, ApplicationNumber
      // must match the public seven-argument generic constructor.
      return Activator.CreateInstance(Type, new object[] { View, Method, EntityWithSelectionParams, MaxCount, Filter, ModuleNumber, ApplicationNumber }) as AB_SelectInputArgs;

      }

    /// <summary>
    /// Root constructor of the select chain. Every other constructor that sets view and method ends
    /// here, after AB_InputArgsBase has received module, application and credential values.
    /// ap_SetRecord and ap_SelectChildRecords are written through their wrapper properties, which
    /// creates ap_AdvancedSelectParameters on first access.
    /// </summary>
    internal AB_SelectInputArgs(string View, AB_SearchMethods Method, int MaxCount, bool Filter, int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
     : base(ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
      {
      ap_View = View;
      ap_Method = Method;
      ap_MaxCount = MaxCount;
      ap_Filter = Filter;
      // The default "N" is set only on this path. The parameterless constructor leaves
      // ap_SetRecord at whatever AB_AdvancedSelectInputParameters starts with.
      ap_SetRecord = "N";
      ap_SelectChildRecords = false;
      }

    /// <summary>
    /// Chains to the root constructor, then stores the query in the advanced parameters.
    /// </summary>
    public AB_SelectInputArgs(string View, AB_SearchMethods Method, int MaxCount, bool Filter, int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password, AB_Query Query)
     : this(View, Method, MaxCount, Filter, ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
      {
      this.ap_Query = Query;
      }

    /// <summary>
    /// Adds a category on top of the query overload. ap_Category is inherited, since this class
    /// does not declare it.
    /// </summary>
    public AB_SelectInputArgs(string View, AB_SearchMethods Method, int MaxCount, bool Filter, int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password, AB_Query Query, string Category)
     : this(View, Method, MaxCount, Filter, ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password, Query)
      {
      ap_Category = Category;
      }

    /// <summary>
    /// Credential-free overload: UserID, SecurityToken and Password all become empty strings, not
    /// null.
    /// </summary>
    public AB_SelectInputArgs(string View, AB_SearchMethods Method, int MaxCount, bool Filter, int ModuleNumber, int ApplicationNumber)
      : this(View, Method, MaxCount, Filter, ModuleNumber, ApplicationNumber, "", "", "")
      {
      }

    /// <summary>
    /// Sets nothing. View, method and the "N" set-record default stay unset, and MaxCount is 0
    /// rather than Int32.MaxValue.
    /// </summary>
    public AB_SelectInputArgs()
      { }

    //advanced select parameters
    //if using any of these go direct to set, get
    AB_AdvancedSelectInputParameters _AdvancedSelectParameters;
    /// <summary>
    /// container for all the lesser used configuration parameters for select
    /// </summary>
    [DataMember]
    public AB_AdvancedSelectInputParameters ap_AdvancedSelectParameters
      {
      // Lazy creation means this getter never returns null. The four wrapper properties below rely
      // on that, so they can be read or written on any instance without a null check.
      get
        {
        //create the object if its not there
        if (_AdvancedSelectParameters == null)
          { _AdvancedSelectParameters = new AB_AdvancedSelectInputParameters(); }
       return _AdvancedSelectParameters;
        }

      // Assigning null is allowed. The next read then creates a fresh default object, and any
      // earlier SelectChildRecords, SetRecord, Filter or Query values are lost. Replacing the
      // object likewise replaces all four at once.
      internal set
        {
        _AdvancedSelectParameters = value;
        }
      }

    /// <summary>
    /// set to true if you want to select child records related to the select criteria.
    /// </summary>
    public bool ap_SelectChildRecords
     {
     // ap_SelectChildRecords, ap_SetRecord, ap_Filter and ap_Query are not data members here.
     // Their values are carried only by ap_AdvancedSelectParameters, which is a data member.
     get
       {
       return ap_AdvancedSelectParameters.ap_SelectChildRecords;
       }

     set
       {
       ap_AdvancedSelectParameters.ap_SelectChildRecords = value;
       }
     }

    /// <summary>
    /// Set record indicator, kept in the advanced select parameters. Defaults to "N".
    /// </summary>
    public string ap_SetRecord
     {
     get
      {
      return ap_AdvancedSelectParameters.ap_SetRecord;

      }
     set
      {
      ap_AdvancedSelectParameters.ap_SetRecord = value;
      }
     }

    /// <summary  >
    /// Filter flag, kept in the advanced select parameters.
    /// </summary>
    public bool ap_Filter
     {
     get
       {
       return ap_AdvancedSelectParameters.ap_Filter;

       }
     set
       {
       ap_AdvancedSelectParameters.ap_Filter = value;
       }
     }

    /// <summary>
    /// Object containing the search criteria used to query the database, kept in the advanced select parameters.
    /// </summary>
    /// <remarks>depricated.</remarks>
    public AB_Query ap_Query
      {
      // Reading ap_Query may create the advanced parameters object as a side effect. A query
      // assigned here is the same one the factory method attaches after reflection.
      get
        {
        return ap_AdvancedSelectParameters.ap_Query;
        }
      set
        {
        ap_AdvancedSelectParameters.ap_Query = value;
        }
      }

    /// <summary>
    /// View parameter.
    /// </summary>
    [DataMember]
    public string ap_View
      {
      get;

      set;
      }

    /// <summary>
    /// The search method, which defines which iteration of the Select operation to call.
    /// </summary>
    [DataMember]
    public AB_SearchMethods ap_Method
      {
      get;

      set;
      }

    /// <summary>
    /// The maximum number of records to return from the select statement. This is used mainly to override a business objects value.
    /// </summary>
    [DataMember]
    public int ap_MaxCount
      {
      // Most constructors that default it use Int32.MaxValue, so for example a select built with
      // only an entity has no practical limit. The parameterless constructor leaves it at 0.
      get;

      set;
      }

    /// <summary>
    /// Number of records to retrieve per request when data is retrieved in batches.
    /// </summary>
    [DataMember]
    public Nullable<int> ap_RecordsPerRequest
      {
      // Null means no per-request value was given. No constructor in this class sets it.
      get;

      set;
      }

    /// <summary>
    /// Forwards to the generic am_InitializeWith helper on AB_InputArgsBase, fixing its type
    /// argument to AB_SelectInputArgs so the caller gets this type back.
    /// </summary>
    public AB_SelectInputArgs am_InitializeWith(AB_InputArgsBase InputArgs)
      {
      return am_InitializeWith<AB_SelectInputArgs>(InputArgs);
      }
    }
  /// <summary>
  /// Generically typed object used to define the search parameters of a select, using an entity of type T to carry the selection values.
  /// </summary>
  [DataContract]
  public class AB_SelectInputArgs<T> : AB_SelectInputArgs where T : AB_BusinessObjectEntityBase
    {


    /// <summary>
    /// Internal root of the generic chain. The parameter order is View, entity, Method, which
    /// differs from the public View, Method, entity order. Positional calls and reflection argument
    /// arrays must use the public order.
    /// </summary>
    internal AB_SelectInputArgs
      (
      string View,
      T EntityWithSelectionParams,
      AB_SearchMethods Method,
      int MaxCount,
      bool Filter,
      int ModuleNumber,
      int ApplicationNumber,
      string UserID,
      string SecurityToken,
      string Password
      )
      : base(View, Method, MaxCount, Filter, ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
      {
      // Stores the entity in the inherited ap_InputEntity slot through the typed property.
      this.EntityWithSelectionParams = EntityWithSelectionParams;
      }

    /// <summary>
    /// Credential-free public overload. Reflection factories with seven values land here, and it
    /// passes empty strings for UserID, SecurityToken and Password.
    /// </summary>
    public AB_SelectInputArgs
      (
      string View,
      AB_SearchMethods Method,
      T EntityWithSelectionParams,
      int MaxCount,
      bool Filter,
      int ModuleNumber,
      int ApplicationNumber
      )
      : this(View, EntityWithSelectionParams, Method, MaxCount, Filter, ModuleNumber, ApplicationNumber, "", "", "")
      {
      }

    /// <summary>
    /// Builds through the seven-argument overload first, then sets the query. The query therefore
    /// lives in the advanced parameters alongside the entity.
    /// </summary>
    public AB_SelectInputArgs
      (
      string View,
      AB_SearchMethods Method,
      T EntityWithSelectionParams,
      AB_Query Query,
      int MaxCount,
      bool Filter,
      int ModuleNumber,
      int ApplicationNumber
      )
      : this(View, Method, EntityWithSelectionParams, MaxCount, Filter, ModuleNumber, ApplicationNumber)
      {
      this.ap_Query = Query;
     
      }

    /// <summary>
    /// Same as the query overload with module and application numbers fixed at 0.
    /// </summary>
    public AB_SelectInputArgs
      (
      string View,
      AB_SearchMethods Method,
      T EntityWithSelectionParams,
      AB_Query Query,
      int MaxCount,
      bool Filter
      )
      : this
      (
      View,
      Method,
      EntityWithSelectionParams,
      Query,
      MaxCount,
      Filter,
      0,
      0
      )
      {
      }

    /// <summary>
    /// Builds without any entity, so EntityWithSelectionParams stays null, and calls the
    /// non-generic root directly with the given credentials.
    /// </summary>
    public AB_SelectInputArgs
      (
      string View,
      AB_SearchMethods Method,
      int MaxCount,
      bool Filter,
      int ModuleNumber,
      int ApplicationNumber,
      string UserID,
      string SecurityToken,
      string Password,
      AB_Query Query
      )
      : base(View, Method, MaxCount, Filter, ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
      {
      ap_Query = Query;
      }

    /// <summary>
    /// Query null and Filter false. Like every overload routed through the six-argument one, module
    /// and application numbers become 0 and credentials become empty strings.
    /// </summary>
    public AB_SelectInputArgs(string View, AB_SearchMethods Method, T EntityWithSelectionParams, int MaxCount) : this(View, Method, EntityWithSelectionParams, (AB_Query)null, MaxCount, false) { }
    /// <summary>
    /// MaxCount defaults to Int32.MaxValue when omitted.
    /// </summary>
    public AB_SelectInputArgs(string View, AB_SearchMethods Method, T EntityWithSelectionParams, AB_Query Query, int MaxCount = Int32.MaxValue) : this(View, Method, EntityWithSelectionParams, Query, MaxCount, false) { }
    /// <summary>
    /// View is null and the method is InitialSearch. Credentials are first set to empty strings by
    /// the chained constructor, then overwritten here, so omitted ones end up null. The optional
    /// order here is UserID, Password, SecurityToken.
    /// </summary>
    public AB_SelectInputArgs(T EntityWithSelectionParams, string UserID = null, string Password = null, string SecurityToken = null)
     : this((string)null, AB_SearchMethods.InitialSearch         , EntityWithSelectionParams, (AB_Query)null, Int32.MaxValue, false)
      {
      // Credentials are assigned after chaining because the chained overloads take no credential
      // parameters.
      ap_UserID = UserID;
      ap_Password = Password;
      ap_SecurityToken = SecurityToken;
      }

    /// <summary>
    /// default(T) is null for this reference-constrained T, so the select is driven by the query
    /// alone, with null view and InitialSearch.
    /// </summary>
    public AB_SelectInputArgs(AB_Query Query, string UserID = null, string Password = null, string SecurityToken = null)
      : this((string)null, AB_SearchMethods.InitialSearch , default(T), Query, Int32.MaxValue, false)
      {
      ap_UserID = UserID;
      ap_Password = Password;
      ap_SecurityToken = SecurityToken;
      }

    /// <summary>
    /// Query-only select with an explicit view. The entity is null and the credentials are
    /// overwritten as in the entity-only overload.
    /// </summary>
    public AB_SelectInputArgs(string View, AB_Query Query, string UserID = null, string Password = null, string SecurityToken = null)
      : this(View, AB_SearchMethods.InitialSearch, default(T), Query, Int32.MaxValue, false)
      {
      ap_UserID = UserID;
      ap_Password = Password;
      ap_SecurityToken = SecurityToken; 
      }

    /// <summary>
    /// Entity-only select with an explicit view. The query is null and MaxCount is Int32.MaxValue.
    /// </summary>
    public AB_SelectInputArgs(string View, T Entity, string UserID = null, string Password = null, string SecurityToken = null)
      : this(View, AB_SearchMethods.InitialSearch, Entity, (AB_Query)null, Int32.MaxValue, false)
      {
      ap_UserID = UserID;
      ap_Password = Password;
      ap_SecurityToken = SecurityToken; 
      }
    public AB_SelectInputArgs()
      { }

    /// <summary>
    /// ap_InputEntity is typed as a base entity. If it holds an entity that is not a T, for example
    /// after am_InitializeWith copied from another args object, this property reads null rather
    /// than throwing.
    /// </summary>
    [DataMember]
    public T EntityWithSelectionParams
      {
      get { return ap_InputEntity as T; }
      set { ap_InputEntity = value; }
      }

    /// <summary>
    /// Hides the base method so callers get AB_SelectInputArgs&lt;T&gt; back. copyMiscParams is
    /// passed straight to the base helper.
    /// </summary>
    public new AB_SelectInputArgs<T> am_InitializeWith(AB_InputArgsBase InputArgs, bool copyMiscParams = false)
      {
      return am_InitializeWith<AB_SelectInputArgs<T>>(InputArgs, copyMiscParams);
      }
    }

  // <------ END: SELECT ----------------------------------------------------------------->

  // <------ START: FETCH ---------------------------------------------------------------->
  /// <summary>
  /// Base Class for the fetch input args
  /// </summary>
  [DataContract]
  public class AB_FetchInputArgs : AB_InputArgsBase
    {
    /// <summary>
    /// Closes AB_FetchInputArgs&lt;&gt; over the entity's runtime type. A null entity fails on
    /// GetType.
    /// </summary>
    public static AB_FetchInputArgs am_CreateGenericFetchInputArgs(AB_BusinessObjectEntityBase EntityWithSearchParams, bool SelectChildRecords = false, int ModuleNumber = 0, int ApplicationNumber = 0)
      {
      Type _FetchInputParams = EntityWithSearchParams.GetType();
      Type Type = typeof(AB_FetchInputArgs<>).MakeGenericType(_FetchInputParams);

      // The four positional values match the public (T, bool, int, int) constructor. That
      // constructor leaves credentials as empty strings.
      return Activator.CreateInstance(Type, new object[] { EntityWithSearchParams, SelectChildRecords, ModuleNumber, ApplicationNumber }) as AB_FetchInputArgs;
      }

    /// <summary>
    /// Internal root of the fetch chain. Unlike select, SelectChildRecords is an ordinary data
    /// member stored directly on this object.
    /// </summary>
    internal AB_FetchInputArgs(bool SelectChildRecords, int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
     : base(ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
      {
      ap_SelectChildRecords = SelectChildRecords;
      }

    public AB_FetchInputArgs(bool SelectChildRecords, int ModuleNumber, int ApplicationNumber)
      : this(SelectChildRecords, ModuleNumber, ApplicationNumber, "", "", "")
      {
      }

    public AB_FetchInputArgs()
      { }

    /// <summary>
    /// Serialized directly here, while select keeps the same-named flag inside its advanced
    /// parameters.
    /// </summary>
    [DataMember]
    public bool ap_SelectChildRecords
      {
      get;
      set;
      }

    [DataMember]
    public AB_RecordMode ap_RecordMode { get; set; }

    /// <summary >
    /// Depricated: A Fetch by definition is a query by primary key(s) which will return a unique record.
    /// </summary>
    [DataMember]
    public AB_Query ap_Query { get; set; }

    /// <summary>
    /// Returns the base helper's result typed as AB_FetchInputArgs.
    /// </summary>
    public AB_FetchInputArgs am_InitializeWith(AB_InputArgsBase InputArgs)
      {
      return am_InitializeWith<AB_FetchInputArgs>(InputArgs);
      }
    }
  /// <summary>
  /// Input Parameters for the Fetch Method, using an entity of type T to carry the search values.
  /// </summary>
  [DataContract]
  public class AB_FetchInputArgs<T> : AB_FetchInputArgs where T : AB_BusinessObjectEntityBase
    {
    /// <summary>
    /// Internal root for typed fetches. Credential order is UserID, SecurityToken, Password,
    /// matching AB_InputArgsBase's constructor.
    /// </summary>
    internal AB_FetchInputArgs(T EntityWithSearchParams, bool SelectChildRecords, int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
      : base(SelectChildRecords, ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
      {
      this.EntityWithSearchParams = EntityWithSearchParams;
      }
    public AB_FetchInputArgs(T EntityWithSearchParams, bool SelectChildRecords, int ModuleNumber = 0, int ApplicationNumber = 0)
      : this(EntityWithSearchParams, SelectChildRecords, ModuleNumber, ApplicationNumber, "", "", "")
      {
      }
    /// <summary>
    /// Fetch with no child records, module and application 0, and empty-string credentials.
    /// </summary>
    public AB_FetchInputArgs(T EntityWithSearchParams)
      : this(EntityWithSearchParams, false, 0, 0)
      {
      }
    /// <summary>
    /// Built first with empty credentials, then overwritten with the given values, which may be
    /// null. Here the user name comes first and the security token last.
    /// </summary>
    public AB_FetchInputArgs(T EntityWithSearchParams, string UserName, string Password, string SecurityToken)
      : this(EntityWithSearchParams, false, 0, 0)
      {
      ap_UserID = UserName;
      ap_Password = Password;
      ap_SecurityToken = SecurityToken;
      }

    public AB_FetchInputArgs()
      { }

    [DataMember]
    public T EntityWithSearchParams
      {
      // Reads null if ap_InputEntity holds an entity that is not a T.
      get { return ap_InputEntity as T; }
      set { ap_InputEntity = value; }
      }

    public new AB_FetchInputArgs<T> am_InitializeWith(AB_InputArgsBase InputArgs)
      {
      return am_InitializeWith<AB_FetchInputArgs<T>>(InputArgs);
      }
    }
  // <------ END: FETCH ------------------------------------------------------------------>

  // <------ START: INSERT ---------------------------------------------------------------->
  /// <summary>
  /// Entity to be inserted arg.
  /// </summary>
  [DataContract]
  public class AB_InsertInputArgs : AB_InputArgsBase
    {
    /// <summary>
    /// Same reflection pattern as fetch. A null entity fails on GetType.
    /// </summary>
    public static AB_InsertInputArgs am_CreateGenericInsertInputArgs(AB_BusinessObjectEntityBase EntityToInsert, int ModuleNumber = 0, int ApplicationNumber = 0)
      {
      Type _InsertInputParams = EntityToInsert.GetType();
      Type Type = typeof(AB_InsertInputArgs<>).MakeGenericType(_InsertInputParams);

      // The positional array (entity, ModuleNumber, ApplicationNumber) matches only the public (T,
      // int, int) constructor. The string-credential overload cannot take integers.
      return Activator.CreateInstance(Type, new object[] { EntityToInsert, ModuleNumber, ApplicationNumber }) as AB_InsertInputArgs;
      }

    /// <summary>
    /// Insert adds no fields of its own. All state lives in AB_InputArgsBase.
    /// </summary>
    internal AB_InsertInputArgs(int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
     : base(ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
      {
      }

    public AB_InsertInputArgs(int ModuleNumber, int ApplicationNumber)
      : this(ModuleNumber, ApplicationNumber, "", "", "")
      {
      }

    public AB_InsertInputArgs()
      { }

    public new AB_InsertInputArgs am_InitializeWith(AB_InputArgsBase InputArgs)
      {
      return am_InitializeWith<AB_InsertInputArgs>(InputArgs);
      }
    }
  /// <summary>
  /// Entity to be inserted arg.
  /// </summary>
  [DataContract]
  public class AB_InsertInputArgs<T> : AB_InsertInputArgs where T : AB_BusinessObjectEntityBase
    {
    internal AB_InsertInputArgs(T EntityToInsert, int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
      : base(ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
      {
      this.EntityToInsert = EntityToInsert;

      }

    public AB_InsertInputArgs(T EntityToInsert, int ModuleNumber, int ApplicationNumber)
      : this(EntityToInsert, ModuleNumber, ApplicationNumber, "", "", "")
      {
      }

    /// <summary>
    /// Reorders its optional UserID, Password, SecurityToken into the internal UserID,
    /// SecurityToken, Password order, and fixes module and application numbers at 0.
    /// </summary>
    public AB_InsertInputArgs(T EntityToInsert, string UserID = "", string Password = "", string SecurityToken = "")
      : this(EntityToInsert, 0, 0, UserID, SecurityToken, Password)
      {
      }

    public AB_InsertInputArgs()
      { }

    [DataMember]
    public T EntityToInsert
      {
      // Reads null if the stored entity is not a T.
      get { return ap_InputEntity as T; }
      set { ap_InputEntity = value; }
      }

    public new AB_InsertInputArgs<T> am_InitializeWith(AB_InputArgsBase InputArgs)
      {
      return am_InitializeWith<AB_InsertInputArgs<T>>(InputArgs);
      }
    }
  /// <summary>
  /// Batch insert input params. Used to insert all the members of a collection of entities
  /// </summary>
  [DataContract]
  public class AB_BatchInsertInputArgs : AB_InsertInputArgs
    {
    /// <summary>
    /// Wraps a single entity as a one-element batch. Module and application numbers are required
    /// here, unlike the single-insert factory.
    /// </summary>
    public static AB_BatchInsertInputArgs am_CreateGenericBatchInsertInputArgs(AB_BusinessObjectEntityBase EntityToInsert, int ModuleNumber, int ApplicationNumber)
      {
      Type _InsertInputParams = EntityToInsert.GetType();
      Type Type = typeof(AB_BatchInsertInputArgs<>).MakeGenericType(_InsertInputParams);
      // The collection's element type is the entity's runtime type. The resulting
      // ObservableCollection<X> exactly matches the EntitiesToInsert type of
      // AB_BatchInsertInputArgs<X>, so the typed getter does not read null.
      System.Collections.IList _EntitiesToInsert = (System.Collections.IList)Activator.CreateInstance(typeof(ObservableCollection<>).MakeGenericType(_InsertInputParams));
      // After this the batch holds exactly one entity. Callers can add more through
      // EntitiesToInsert.
      _EntitiesToInsert.Add(EntityToInsert);

      // Positional values (collection, ModuleNumber, ApplicationNumber) match the public
      // (ObservableCollection<T>, int, int) constructor.
      return Activator.CreateInstance(Type, new object[] { _EntitiesToInsert, ModuleNumber, ApplicationNumber }) as AB_BatchInsertInputArgs;
      }

    internal AB_BatchInsertInputArgs(int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
      : base(ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
      {
      }

    public AB_BatchInsertInputArgs()
      { }

    public new AB_BatchInsertInputArgs am_InitializeWith(AB_InputArgsBase InputArgs)
      {
      return am_InitializeWith<AB_BatchInsertInputArgs>(InputArgs);
      }
    }
  /// <summary>
  /// Batch insert input params. used to batch insert a collection of entities.
  /// </summary>
  [DataContract]
  public class AB_BatchInsertInputArgs<T> : AB_BatchInsertInputArgs where T : AB_BusinessObjectEntityBase
    {
    /// <summary>
    /// The collection is held by reference in the inherited ap_InputCollection slot, so items added
    /// later by the caller appear in the batch.
    /// </summary>
    internal AB_BatchInsertInputArgs(ObservableCollection<T> EntitiesToInsert, int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
      : base(ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
      {
      this.EntitiesToInsert = EntitiesToInsert;

      }

    public AB_BatchInsertInputArgs(ObservableCollection<T> EntitiesToInsert, int ModuleNumber, int ApplicationNumber)
      : this(EntitiesToInsert, ModuleNumber, ApplicationNumber, "", "", "")
      {
      }

    /// <summary>
    /// Same credential reordering as single insert, with module and application numbers at 0.
    /// </summary>
    public AB_BatchInsertInputArgs(ObservableCollection<T> EntitiesToInsert, string UserID = "", string Password = "", string SecurityToken = "")
      : this(EntitiesToInsert, 0, 0, UserID, SecurityToken, Password)
      {
      }

    public AB_BatchInsertInputArgs()
      { }

    [DataMember]
    public ObservableCollection<T> EntitiesToInsert
      {
      // Reads null when ap_InputCollection is a collection of a different element type.
      get { return ap_InputCollection as ObservableCollection<T>; }
      set { ap_InputCollection = value; }
      }

    /// <summary>
    /// Not set by any constructor here, so it stays 0 unless assigned.
    /// </summary>
    [DataMember]
    public Int32 ap_RecordsPerBatch { get; set; }

    public new AB_BatchInsertInputArgs<T> am_InitializeWith(AB_InputArgsBase InputArgs)
      {
      return am_InitializeWith<AB_BatchInsertInputArgs<T>>(InputArgs);
      }
    }
  // <------ END: INSERT ------------------------------------------------------------->

  // <------ START: PERM DELETE ------------------------------------------------------> 
  /// <summary>
  /// Perm Delete input Args; Contains the Primary Key parmeter.
  /// </summary>
  [DataContract]
  public class AB_PermDeleteInputArgs : AB_InputArgsBase
    {
    /// <summary>
    /// Closes AB_PermDeleteInputArgs&lt;&gt; over the entity's runtime type and calls the public
    /// (T, int, int) constructor.
    /// </summary>
    public static AB_PermDeleteInputArgs am_CreateGenericPermDeleteInputArgs(AB_BusinessObjectEntityBase EntityToDelete, int ModuleNumber = 0, int ApplicationNumber = 0)
      {
      Type _PermDeleteInputParams = EntityToDelete.GetType();
      Type Type = typeof(AB_PermDeleteInputArgs<>).MakeGenericType(_PermDeleteInputParams);

      // Module and application default to 0, and credentials become empty strings.
      return Activator.CreateInstance(Type, new object[] { EntityToDelete, ModuleNumber, ApplicationNumber }) as AB_PermDeleteInputArgs;
      }

    internal AB_PermDeleteInputArgs(int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
     : base(ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
      {
      }

    public AB_PermDeleteInputArgs()
      { }

    public AB_PermDeleteInputArgs(int ModuleNumber, int ApplicationNumber)
      : this(ModuleNumber, ApplicationNumber, "", "", "")
      {
      }
    /// <summary>
    /// The query is a separate data member on permanent delete and is not set by any constructor.
    /// </summary>
    [DataMember]
    public AB_Query ap_Query { get; set; }

    public new AB_PermDeleteInputArgs am_InitializeWith(AB_InputArgsBase InputArgs)
      {
      return am_InitializeWith<AB_PermDeleteInputArgs>(InputArgs);
      }
    }
  /// <summary>
  ///  Perm Delete input Args; Contains the Primary Key parmeter.
  /// </summary>
  [DataContract]
  public class AB_PermDeleteInputArgs<T> : AB_PermDeleteInputArgs where T : AB_BusinessObjectEntityBase
    {
    /// <summary>
    /// Internal root for typed permanent deletes. It stores the entity in ap_InputEntity.
    /// </summary>
    internal AB_PermDeleteInputArgs(T EntityToDelete, int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
      : base(ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
      {
      this.EntityToDelete = EntityToDelete;
      }

    public AB_PermDeleteInputArgs(T EntityToDelete, int ModuleNumber, int ApplicationNumber)
      : this(EntityToDelete, ModuleNumber, ApplicationNumber, "", "", "")
      {
      }

    /// <summary>
    /// Optional credentials are given as UserID, Password, SecurityToken and passed on in the
    /// internal UserID, SecurityToken, Password order.
    /// </summary>
    public AB_PermDeleteInputArgs(T EntityToDelete, string UserID = "", string Password = "", string SecurityToken = "")
      : this(EntityToDelete, 0, 0, UserID, SecurityToken, Password)
      {
      }

    public AB_PermDeleteInputArgs()
      { }

    [DataMember]
    public T EntityToDelete
      {
      get { return ap_InputEntity as T; }
      set { ap_InputEntity = value; }
      }

    public new AB_PermDeleteInputArgs<T> am_InitializeWith(AB_InputArgsBase InputArgs)
      {
      return am_InitializeWith<AB_PermDeleteInputArgs<T>>(InputArgs);
      }
    }
  /// <summary>
  /// Batch Perm Delete InputArgs. used to delete a collection of entities.
  /// </summary>
  [DataContract]
  public class AB_BatchPermDeleteInputArgs : AB_PermDeleteInputArgs
    {
    /// <summary>
    /// One-element batch built the same way as batch insert. The collection's element type is the
    /// entity's runtime type.
    /// </summary>
    public static AB_BatchPermDeleteInputArgs am_CreateGenericBatchPermDeleteInputArgs(AB_BusinessObjectEntityBase EntityToDelete, int ModuleNumber, int ApplicationNumber)
      {
      Type _PermDeleteInputParams = EntityToDelete.GetType();
      Type Type = typeof(AB_BatchPermDeleteInputArgs<>).MakeGenericType(_PermDeleteInputParams);
      // The element type must equal T of the closed type so the EntitiesToDelete getter does not
      // read null.
      System.Collections.IList _EntitiesToDelete = (System.Collections.IList)Activator.CreateInstance(typeof(ObservableCollection<>).MakeGenericType(_PermDeleteInputParams));
      _EntitiesToDelete.Add(EntityToDelete);

      return Activator.CreateInstance(Type, new object[] { _EntitiesToDelete, ModuleNumber, ApplicationNumber }) as AB_BatchPermDeleteInputArgs;
      }

    internal AB_BatchPermDeleteInputArgs(int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
      : base(ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
      {
      }

    public AB_BatchPermDeleteInputArgs()
      { }

    public new AB_BatchPermDeleteInputArgs am_InitializeWith(AB_InputArgsBase InputArgs)
      {
      return am_InitializeWith<AB_BatchPermDeleteInputArgs>(InputArgs);
      }
    }
  /// <summary>
  /// Batch Perm Delet input Args. Used to delete a collection of entities.
  /// </summary>
  [DataContract]
  public class AB_BatchPermDeleteInputArgs<T> : AB_BatchPermDeleteInputArgs where T : AB_BusinessObjectEntityBase
    {

    internal AB_BatchPermDeleteInputArgs(ObservableCollection<T> EntitiesToDelete, int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
      : base(ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
      {
      this.EntitiesToDelete = EntitiesToDelete;
      }

    public AB_BatchPermDeleteInputArgs(ObservableCollection<T> EntitiesToDelete, int ModuleNumber, int ApplicationNumber)
      : this(EntitiesToDelete, ModuleNumber, ApplicationNumber, "", "", "")
      {
      }

    public AB_BatchPermDeleteInputArgs(ObservableCollection<T> EntitiesToDelete, string UserID = "", string Password = "", string SecurityToken = "")
      : this(EntitiesToDelete, 0, 0, UserID, SecurityToken, Password)
      {
      }

    public AB_BatchPermDeleteInputArgs()
      { }

    [DataMember]
    public ObservableCollection<T> EntitiesToDelete
      {
      // Reads null if ap_InputCollection is not an ObservableCollection of this T.
      get { return ap_InputCollection as ObservableCollection<T>; }
      set { ap_InputCollection = value; }
      }

    public new AB_BatchPermDeleteInputArgs<T> am_InitializeWith(AB_InputArgsBase InputArgs)
      {
      return am_InitializeWith<AB_BatchPermDeleteInputArgs<T>>(InputArgs);
      }
    }
  // <------ END: PERM DELETE -------------------------------------------------------------->

  // <------ START: SOFT DELETE -------------------------------------------------------------->
  /// <summary>
  /// mark records for deletion; this is a virtual delete.
  /// </summary>
  [DataContract]
  public class AB_SoftDeleteInputArgs : AB_InputArgsBase
    {
    /// <summary>
    /// Unlike the permanent-delete factory, module and application numbers have no defaults here.
    /// </summary>
    public static AB_SoftDeleteInputArgs am_CreateGenericSoftDeleteInputArgs(AB_BusinessObjectEntityBase EntityToDelete, int ModuleNumber, int ApplicationNumber)
      {
      Type _SoftDeleteInputParams = EntityToDelete.GetType();
      Type Type = typeof(AB_SoftDeleteInputArgs<>).MakeGenericType(_SoftDeleteInputParams);

      // Positional values match the public (T, int, int) soft-delete constructor.
      return Activator.CreateInstance(Type, new object[] { EntityToDelete, ModuleNumber, ApplicationNumber }) as AB_SoftDeleteInputArgs;
      }

    internal AB_SoftDeleteInputArgs(int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
      : base(ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
      {
      }

    public AB_SoftDeleteInputArgs(int ModuleNumber, int ApplicationNumber)
      : this(ModuleNumber, ApplicationNumber, "", "", "")
      {
      }

    public AB_SoftDeleteInputArgs()
      { }

    public new AB_SoftDeleteInputArgs am_InitializeWith(AB_InputArgsBase InputArgs)
      {
      return am_InitializeWith<AB_SoftDeleteInputArgs>(InputArgs);
      }
    }
  /// <summary>
  /// mark records for deletion; this is a virtual delete.
  /// </summary>
  [DataContract]
  public class AB_SoftDeleteInputArgs<T> : AB_SoftDeleteInputArgs where T : AB_BusinessObjectEntityBase
    {
    internal AB_SoftDeleteInputArgs(T EntityToDelete, int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
      : base(ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
      {
      this.EntityToDelete = EntityToDelete;
      }

    public AB_SoftDeleteInputArgs(T EntityToDelete, int ModuleNumber, int ApplicationNumber)
      : this(EntityToDelete, ModuleNumber, ApplicationNumber, "", "", "")
      {
      }

    /// <summary>
    /// Same credential reordering as the other single-entity operations.
    /// </summary>
    public AB_SoftDeleteInputArgs(T EntityToDelete, string UserID = "", string Password = "", string SecurityToken = "")
      : this(EntityToDelete, 0, 0, UserID, SecurityToken, Password)
      {
      }

    public AB_SoftDeleteInputArgs()
      { }

    [DataMember]
    public T EntityToDelete
      {
      get { return ap_InputEntity as T; }
      set { ap_InputEntity = value; }
      }

    public new AB_SoftDeleteInputArgs<T> am_InitializeWith(AB_InputArgsBase InputArgs)
      {
      return am_InitializeWith<AB_SoftDeleteInputArgs<T>>(InputArgs);
      }
    }
  /// <summary>
  /// mark a collection of records for deletion; this is a virtual delete.
  /// </summary>
  [DataContract]
  public class AB_BatchSoftDeleteInputArgs : AB_SoftDeleteInputArgs
    {
    /// <summary>
    /// Takes an entity Type rather than an entity. It has the same name as the inherited
    /// soft-delete factory but a different parameter list.
    /// </summary>
    public static AB_BatchSoftDeleteInputArgs am_CreateGenericSoftDeleteInputArgs(Type EntityToDelete, int ModuleNumber, int ApplicationNumber)
      {
      // MakeGenericType throws ArgumentException if this type does not derive from
      // AB_BusinessObjectEntityBase.
      Type _SoftDeleteInputParams = EntityToDelete;
      Type Type = typeof(AB_BatchSoftDeleteInputArgs<>).MakeGenericType(_SoftDeleteInputParams);
      // The collection starts empty. The returned batch carries no entities until the caller adds
      // them through EntitiesToDelete.
      object _EntitiesToDelete = Activator.CreateInstance(typeof(ObservableCollection<>).MakeGenericType(_SoftDeleteInputParams));

      // Matches the public (ObservableCollection<T>, int, int) constructor, leaving credentials as
      // empty strings.
      return Activator.CreateInstance(Type, new object[] { _EntitiesToDelete, ModuleNumber, ApplicationNumber }) as AB_BatchSoftDeleteInputArgs;
      }
    public AB_BatchSoftDeleteInputArgs()
      { }

    internal AB_BatchSoftDeleteInputArgs(int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
      : base(ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
      {
      }

    public new AB_BatchSoftDeleteInputArgs am_InitializeWith(AB_InputArgsBase InputArgs)
      {
      return am_InitializeWith<AB_BatchSoftDeleteInputArgs>(InputArgs);
      }
    }
  /// <summary>
  /// mark a collection of records for deletion; this is a virtual delete.
  /// </summary>
  [DataContract]
  public class AB_BatchSoftDeleteInputArgs<T> : AB_BatchSoftDeleteInputArgs where T : AB_BusinessObjectEntityBase
    {

    /// <summary>
    /// Internal root for typed batch soft deletes. It stores the collection by reference.
    /// </summary>
    internal AB_BatchSoftDeleteInputArgs(ObservableCollection<T> EntitiesToDelete, int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
      : base(ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
      {
      this.EntitiesToDelete = EntitiesToDelete;
      }

    public AB_BatchSoftDeleteInputArgs(ObservableCollection<T> EntitiesToDelete, int ModuleNumber, int ApplicationNumber)
      : this(EntitiesToDelete, ModuleNumber, ApplicationNumber, "", "", "")
      {
      }

    public AB_BatchSoftDeleteInputArgs(ObservableCollection<T> EntitiesToDelete, string UserID = "", string Password = "", string SecurityToken = "")
      : this(EntitiesToDelete, 0, 0, UserID, SecurityToken, Password)
      {
      }

    public AB_BatchSoftDeleteInputArgs()
      { }

    [DataMember]
    public ObservableCollection<T> EntitiesToDelete
      {
      // Reads null if ap_InputCollection holds a different collection type.
      get { return ap_InputCollection as ObservableCollection<T>; }
      set { ap_InputCollection = value; }
      }

    public new AB_BatchSoftDeleteInputArgs<T> am_InitializeWith(AB_InputArgsBase InputArgs)
      {
      return am_InitializeWith<AB_BatchSoftDeleteInputArgs<T>>(InputArgs);
      }
    }
  // <------ END: SOFT DELETE --------------------------------------------------------->

  // <------ START: RESTORE SOFT DELETE -------------------------------------------------->
  /// <summary>
  /// Restore Soft Delete input Args; restores records marked for deletion.
  /// </summary>
  [DataContract]
  public class AB_RestoreSoftDeleteInputArgs : AB_InputArgsBase
    {
    /// <summary>
    /// Closes the generic restore-soft-delete type over the entity's runtime type. A null entity
    /// fails on GetType.
    /// </summary>
    public static AB_RestoreSoftDeleteInputArgs am_CreateGenericRestoreSoftDeleteInputArgs(AB_BusinessObjectEntityBase EntityToRestore, int ModuleNumber, int ApplicationNumber)
      {
      Type _RestoreSoftDeleteInputParams = EntityToRestore.GetType();
      Type Type = typeof(AB_RestoreSoftDeleteInputArgs<>).MakeGenericType(_RestoreSoftDeleteInputParams);

      // Passes (entity, ModuleNumber, ApplicationNumber) positionally. A public constructor with
      // that shape must exist on the closed type, or Activator throws.
      return Activator.CreateInstance(Type, new object[] { EntityToRestore, ModuleNumber, ApplicationNumber }) as AB_RestoreSoftDeleteInputArgs;
      }

    /// <summary>
    /// Restore adds no fields of its own. Module, application and credentials go to
    /// AB_InputArgsBase.
    /// </summary>
    internal AB_RestoreSoftDeleteInputArgs(int ModuleNumber, int ApplicationNumber, string UserID, string SecurityToken, string Password)
      : base(ModuleNumber, ApplicationNumber, UserID, SecurityToken, Password)
      {
      }

    public AB_RestoreSoftDeleteInputArgs(int ModuleNumber, int ApplicationNumber)
      : this(ModuleNumber, ApplicationNumber, "", "", "")
      {
      }

    public AB_RestoreSoftDeleteInputArgs()
      { }

    /// <summary>
    /// Returns the base helper's result typed as AB_RestoreSoftDeleteInputArgs.
    /// </summary>
    public new AB_RestoreSoftDeleteInputArgs am_InitializeWith(AB_InputArgsBase InputArgs)
      {
      return am_InitializeWith<AB_RestoreSoftDeleteInputArgs>(InputArgs);
      }
    }

  // <------ END: RESTORE SOFT DELETE -------------------------------------------->

  }
