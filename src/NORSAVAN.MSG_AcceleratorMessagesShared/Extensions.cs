/*
 * Converts fetch, insert, update and select return args into AB_ProcessRequestReturnArgs, so
 * callers get one result form whatever the data operation was. Each overload passes the return
 * code, messages and its own result object to the new instance, then the shared helper copies the
 * fields that every return-args type has.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using System.Collections.Generic;

namespace NORSAVAN.MSG_AcceleratorMessagesShared
{
    public static class Extensions
    {
        public static AB_ProcessRequestReturnArgs<T> AsProcessRequestReturnArgs<T>(this AB_FetchReturnArgs<T> args) where T : AB_BusinessObjectEntityBase
        {
            AB_ProcessRequestReturnArgs<T> PRRetArgs = new AB_ProcessRequestReturnArgs<T>(args.ap_ReturnCode, args.ap_Messages, args.ap_FetchedEntity);
            _InitializeProcessRequestArgsWithOtherReturnArgs(PRRetArgs, args);
            return PRRetArgs;
        }

        public static AB_ProcessRequestReturnArgs<T> AsProcessRequestReturnArgs<T>(this AB_InsertReturnArgs<T> args) where T : AB_BusinessObjectEntityBase
        {
            AB_ProcessRequestReturnArgs<T> PRRetArgs = new AB_ProcessRequestReturnArgs<T>(args.ap_ReturnCode, args.ap_Messages, args.ap_InsertedEntity);
            _InitializeProcessRequestArgsWithOtherReturnArgs(PRRetArgs, args);
            return PRRetArgs;
        }

        public static AB_ProcessRequestReturnArgs<T> AsProcessRequestReturnArgs<T>(this AB_UpdateReturnArgs<T> args) where T : AB_BusinessObjectEntityBase
        {
            AB_ProcessRequestReturnArgs<T> PRRetArgs = new AB_ProcessRequestReturnArgs<T>(args.ap_ReturnCode, args.ap_Messages, args.ap_UpdatedEntity);
            _InitializeProcessRequestArgsWithOtherReturnArgs(PRRetArgs, args);
            return PRRetArgs;
        }

        public static AB_ProcessRequestReturnArgs<T> AsProcessRequestReturnArgs<T>(this AB_SelectReturnArgs<T> args) where T : AB_BusinessObjectEntityBase
        {
            // A select result has no single entity, so null goes in the entity slot and the record
            // set is passed instead.
            AB_ProcessRequestReturnArgs<T> PRRetArgs = new AB_ProcessRequestReturnArgs<T>(args.ap_ReturnCode, args.ap_Messages, null, args.ap_RecordSet);
            _InitializeProcessRequestArgsWithOtherReturnArgs(PRRetArgs, args);
            return PRRetArgs;
        }

        private static void _InitializeProcessRequestArgsWithOtherReturnArgs<T>(AB_ProcessRequestReturnArgs<T> processRequestArgs, AB_ReturnArgsBase returnArgs) where T : AB_BusinessObjectEntityBase
        {
            // With either argument null, the target is left as the constructor built it.
            if (processRequestArgs == null || returnArgs == null) { return; }
            processRequestArgs.MiscellaneousOuptut = returnArgs.MiscellaneousOuptut;
            processRequestArgs.ap_DataAccessLayerType = returnArgs.ap_DataAccessLayerType;
            processRequestArgs.ap_TransactionObject = returnArgs.ap_TransactionObject;
            processRequestArgs.ap_UserState = returnArgs.ap_UserState;
            // The output-parameter dictionary is copied into a new Dictionary only when it has
            // entries, so adding or removing keys on one result does not affect the other; with a
            // null or empty source, the target keeps its own value.
            if (returnArgs.ap_MiscellaneousOutputParameters != null && returnArgs.ap_MiscellaneousOutputParameters.Count > 0)
            {
                processRequestArgs.ap_MiscellaneousOutputParameters = new Dictionary<string, string>(returnArgs.ap_MiscellaneousOutputParameters);
            }
        }
    }
}
