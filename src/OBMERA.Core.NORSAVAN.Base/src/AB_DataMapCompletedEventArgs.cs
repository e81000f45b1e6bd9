/*
 * Defines the event-argument types handed back to callers when a data operation completes: fetch,
 * permanent and soft delete, restore, insert, update, process request, and title and message
 * lookups. Every class derives from AB_IoCompletedEventArgs and adds a property holding that
 * operation's return-args object. The insert types also carry the input entity or collection. Most
 * classes have a parameterless constructor plus one that stores the return args, and the latter
 * runs the base constructor first. The title and message types have only the parameterless
 * constructor, so whoever raises them must assign the return-args property afterwards.
 */
using System.Collections;
using System.Collections.Generic;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Fetch results. The typed constructor chains straight to base() rather than this(), which has
    /// the same effect because the parameterless constructor adds nothing.
    /// </summary>
    public class AB_FetchCompletedEventArgs : AB_IoCompletedEventArgs
    {
        public AB_FetchCompletedEventArgs(AB_FetchReturnArgs FetchReturnArgs) : base()
        {
            ap_FetchReturnArgs = FetchReturnArgs;
        }

        public AB_FetchCompletedEventArgs() : base()
        {

        }

        /// <summary>
        /// returns args to the completioned caller
        /// </summary>
        public AB_FetchReturnArgs ap_FetchReturnArgs { get; set; }
    }
    public class AB_PermDeleteCompletedEventArgs : AB_IoCompletedEventArgs
    {
        public AB_PermDeleteCompletedEventArgs() : base()
        {

        }

        /// <summary>
        /// Chaining to this() runs the parameterless constructor, and through it base(), before the
        /// return args are assigned.
        /// </summary>
        public AB_PermDeleteCompletedEventArgs(AB_PermDeleteReturnArgs pra) : this()
        {
            ap_PermDeleteReturnArgs = pra;
        }

        /// <summary>
        /// returns args to the completioned caller
        /// </summary>
        public AB_PermDeleteReturnArgs ap_PermDeleteReturnArgs { get; set; }
    }
    /// <summary>
    /// Batch permanent delete reuses the single-record AB_PermDeleteReturnArgs type, so handlers
    /// read batch and single results through the same type.
    /// </summary>
    public class AB_BatchPermDeleteCompletedEventArgs : AB_IoCompletedEventArgs
    {
        public AB_BatchPermDeleteCompletedEventArgs() : base()
        {

        }

        public AB_BatchPermDeleteCompletedEventArgs(AB_PermDeleteReturnArgs pra) : this()
        {
            ap_PermDeleteReturnArgs = pra;
        }

        /// <summary>
        /// returns args to the completioned caller
        /// </summary>
        public AB_PermDeleteReturnArgs ap_PermDeleteReturnArgs { get; set; }
    }
    public class AB_SoftDeleteCompletedEventArgs : AB_IoCompletedEventArgs
    {
        public AB_SoftDeleteCompletedEventArgs() : base()
        {

        }

        public AB_SoftDeleteCompletedEventArgs(AB_SoftDeleteReturnArgs pra) : this()
        {
            ap_SoftDeleteReturnArgs = pra;
        }

        /// <summary>
        /// returns args to the completioned caller
        /// </summary>
        public AB_SoftDeleteReturnArgs ap_SoftDeleteReturnArgs { get; set; }
    }

    /// <summary>
    /// Like the permanent-delete pair, batch soft delete reuses AB_SoftDeleteReturnArgs.
    /// </summary>
    public class AB_BatchSoftDeleteCompletedEventArgs : AB_IoCompletedEventArgs
    {
        public AB_BatchSoftDeleteCompletedEventArgs() : base()
        {

        }

        public AB_BatchSoftDeleteCompletedEventArgs(AB_SoftDeleteReturnArgs pra) : this()
        {
            ap_SoftDeleteReturnArgs = pra;
        }

        /// <summary>
        /// returns args to the completioned caller
        /// </summary>
        public AB_SoftDeleteReturnArgs ap_SoftDeleteReturnArgs { get; set; }
    }

    public class AB_RestoreSoftDeleteCompletedEventArgs : AB_IoCompletedEventArgs
    {
        public AB_RestoreSoftDeleteCompletedEventArgs() : base()
        {

        }

        public AB_RestoreSoftDeleteCompletedEventArgs(AB_RestoreSoftDeleteReturnArgs pra) : this()
        {
            ap_RestoreSoftDeleteReturnArgs = pra;
        }

        /// <summary>
        /// returns args to the completioned caller
        /// </summary>
        public AB_RestoreSoftDeleteReturnArgs ap_RestoreSoftDeleteReturnArgs { get; set; }
    }

    /// <summary>
    /// Batch restore likewise reuses the single-record AB_RestoreSoftDeleteReturnArgs type.
    /// </summary>
    public class AB_BatchRestoreSoftDeleteCompletedEventArgs : AB_IoCompletedEventArgs
    {
        public AB_BatchRestoreSoftDeleteCompletedEventArgs() : base()
        {

        }

        public AB_BatchRestoreSoftDeleteCompletedEventArgs(AB_RestoreSoftDeleteReturnArgs pra) : this()
        {
            ap_RestoreSoftDeleteReturnArgs = pra;
        }

        /// <summary>
        /// returns args to the completioned caller
        /// </summary>
        public AB_RestoreSoftDeleteReturnArgs ap_RestoreSoftDeleteReturnArgs { get; set; }
    }

    /// <summary>
    /// Besides the return args, insert completion exposes ap_InputEntity and ap_InputCollection.
    /// Neither constructor sets them, so they stay null unless assigned separately.
    /// </summary>
    public class AB_InsertCompletedEventArgs : AB_IoCompletedEventArgs
    {
        public AB_InsertCompletedEventArgs() : base()
        {

        }

        public AB_InsertCompletedEventArgs(AB_InsertReturnArgs ira) : this()
        {
            ap_InsertReturnArgs = ira;
        }

        public AB_BusinessObjectEntityBase ap_InputEntity { get; set; }

        /// <summary>
        /// returns args to the completioned caller
        /// </summary>
        public AB_InsertReturnArgs ap_InsertReturnArgs { get; set; }

        /// <summary>
        /// A non-generic IList, which is why System.Collections is imported; elements of any type
        /// can be stored.
        /// </summary>
        public IList ap_InputCollection { get; set; }
    }

    /// <summary>
    /// Mirrors the insert type but stores AB_BatchInsertReturnArgs. Its input entity and collection
    /// properties are likewise left null by both constructors.
    /// </summary>
    public class AB_BatchInsertCompletedEventArgs : AB_IoCompletedEventArgs
    {
        public AB_BatchInsertCompletedEventArgs() : base()
        {

        }

        public AB_BatchInsertCompletedEventArgs(AB_BatchInsertReturnArgs ira) : this()
        {
            ap_BatchInsertReturnArgs = ira;
        }

        public AB_BusinessObjectEntityBase ap_InputEntity { get; set; }

        /// <summary>
        /// returns args to the completioned caller
        /// </summary>
        public AB_BatchInsertReturnArgs ap_BatchInsertReturnArgs { get; set; }

        public IList ap_InputCollection { get; set; }
    }

    /// <summary>
    /// Holds its result in the generic ap_ReturnArgs property rather than a type-specific name.
    /// </summary>
    public class AB_ProcessRequestEventArgs : AB_IoCompletedEventArgs
    {
        public AB_ProcessRequestEventArgs() : base()
        {
        }

        public AB_ProcessRequestEventArgs(AB_ProcessRequestReturnArgs pra) : this()
        {
            ap_ReturnArgs = pra;
        }

        public AB_ProcessRequestReturnArgs ap_ReturnArgs { get; set; }
    }

    public class AB_UpdateCompletedEventArgs : AB_IoCompletedEventArgs
    {
        public AB_UpdateCompletedEventArgs() : base()
        {
        }

        public AB_UpdateCompletedEventArgs(AB_UpdateReturnArgs ura) : this()
        {
            ap_UpdateReturnArgs = ura;
        }

        public AB_UpdateReturnArgs ap_UpdateReturnArgs { get; set; }


    }

    public class AB_BatchUpdateCompletedEventArgs : AB_IoCompletedEventArgs
    {
        public AB_BatchUpdateCompletedEventArgs() : base()
        {

        }

        public AB_BatchUpdateCompletedEventArgs(AB_BatchUpdateReturnArgs ura) : this()
        {
            ap_BatchUpdateReturnArgs = ura;
        }

        public AB_BatchUpdateReturnArgs ap_BatchUpdateReturnArgs { get; set; }
    }

    /// <summary>
    /// Has no typed constructor, so ap_GetTitleReturnArgs is null until the raiser assigns it after
    /// construction.
    /// </summary>
    public class AB_GetTitleCompletedEventArgs : AB_IoCompletedEventArgs
    {
        public AB_GetTitleReturnArgs ap_GetTitleReturnArgs { get; set; }

        public AB_GetTitleCompletedEventArgs() : base()
        {

        }
    }
    
      /// <summary>
      /// The property name ap_GetMessageReturnArgs differs from its type
      /// AB_GetMessageForRecordReturnArgs. As with the title args, it can only be set after
      /// construction.
      /// </summary>
      public class AB_GetMessageCompletedEventArgs : AB_IoCompletedEventArgs
    {
        public AB_GetMessageForRecordReturnArgs ap_GetMessageReturnArgs { get; set; }

        public AB_GetMessageCompletedEventArgs() : base()
        {

        }
    }
}
