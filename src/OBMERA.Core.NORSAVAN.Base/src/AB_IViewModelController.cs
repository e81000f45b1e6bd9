///////////////////////////////////////////////////////////////////////////////
//
//        Interface for Server Calling from Silverlight client program interface
//
///////////////////////////////////////////////////////////////////////////////
namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// This interface should be implemented by View Models that dept to provide the Data Entity methods to descendents of AB_DataEntityControl
    /// </summary>
    public interface AB_IViewModelController<T> where T : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// The Async methods below return void, so a caller that needs an outcome subscribes to
        /// these events before starting a call; subscribing afterwards can miss a completion that
        /// is raised early.
        /// </summary>
        event System.EventHandler<AB_SelectCompletedEventArgs> ae_SelectAsyncCompleted;
        event System.EventHandler<AB_FetchCompletedEventArgs> ae_FetchAsyncCompleted;
        event System.EventHandler<AB_UpdateCompletedEventArgs> ae_UpdateAsyncCompleted;
        event System.EventHandler<AB_InsertCompletedEventArgs> ae_InsertAsyncCompleted;
        event System.EventHandler<AB_PermDeleteCompletedEventArgs> ae_PermDeleteAsyncCompleted;
        event System.EventHandler<AB_SoftDeleteCompletedEventArgs> ae_SoftDeleteAsyncCompleted;
        event System.EventHandler<AB_RestoreSoftDeleteCompletedEventArgs> ae_RestoreSoftDeleteAsyncCompleted;
        event System.EventHandler<AB_ProcessRequestEventArgs> ae_ProcessRequestAsyncCompleted;
        /// <summary>
        /// Title and message lookups complete through their own event-args types.
        /// </summary>
        event System.EventHandler<AB_GetTitleCompletedEventArgs> ae_GetTitleAsyncCompleted;
        event System.EventHandler<AB_GetMessageCompletedEventArgs> ae_GetMessageAsyncCompleted;

        /// <summary>
        /// am_DeleteAsync and am_PermDeleteAsync take the same input type,
        /// AB_PermDeleteInputArgs&lt;T&gt;.
        /// </summary>
        void am_DeleteAsync(AB_PermDeleteInputArgs<T> InputArgs, object UserState);

        /// <summary>
        /// UserState is an arbitrary object the caller supplies alongside each request.
        /// </summary>
        void am_FetchAsync(AB_FetchInputArgs<T> InputArgs, object UserState);

        void am_InsertAsync(AB_InsertInputArgs<T> InputArgs, object UserState);

        void am_PermDeleteAsync(AB_PermDeleteInputArgs<T> InputArgs, object UserState);

        void am_SelectAsync(AB_SelectInputArgs<T> InputArgs, object UserState);

        /// <summary>
        /// Unlike the other methods, soft delete takes the non-generic AB_SoftDeleteInputArgs and
        /// has no UserState argument.
        /// </summary>
        void am_SoftDeleteAsync(AB_SoftDeleteInputArgs InputArgs);

        void am_UpdateAsync(AB_UpdateInputArgs<T> InputArgs, object UserState);

        void am_ProcessRequestAsync(AB_ProcessRequestInputArgs<T> InputArgs, object UserState);

        /// <summary>
        /// Title and message requests take non-generic input args, so they do not depend on T.
        /// </summary>
        void am_GetTitleAsync(AB_GetTitleInputArgs InputArgs, object UserState);

        void am_GetMessageTextForRecordAsync(AB_GetMessageTextForRecordInputArgs InputArgs, object UserState);
    }
}
