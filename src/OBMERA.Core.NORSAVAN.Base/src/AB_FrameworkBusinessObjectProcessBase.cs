/*
 * Exposes typed service entry points for one entity type T. Each one hands the request to a
 * non-generic operation inherited from the base class and converts the result to the matching
 * generic return type. Every public service method wraps that call in try/catch: on an exception
 * it logs the full exception text under the request's module name, or "Unknown", and returns an
 * error result built from the exception message. The title and message-text services instead
 * return a result holding an empty string. Insert, update and batch update first switch on
 * modified-tracking for the incoming entities, outside the try.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using OBMERA.Core.NORSAVAN.DataController;
using System.ComponentModel.DataAnnotations;
using System.Collections.ObjectModel;
using System.ServiceModel.Activation;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// This is the base class for all business object specific process classes.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class AB_FrameworkBusinessObjectProcessBase<T> : AB_FrameworkBusinessObjectProcessBase, AB_IBusinessObjectProcessBaseServiceContract<T> where T : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// Each instance takes its logger from the factory when constructed; it is used only in the
        /// catch blocks.
        /// </summary>
        private AB_ILogger logger = AB_LoggerFactory.am_GetLogger();

        #region  Constructors :
        public AB_FrameworkBusinessObjectProcessBase() : base()
        {
        }

        public AB_FrameworkBusinessObjectProcessBase(Object InitializationInfo) : base(InitializationInfo)
        {

        }

        #endregion
        /// <summary>
        /// Supplies the closed generic type to the base so its operations work on T; for a subclass
        /// with T as Customer, ap_EntityType becomes typeof(Customer).
        /// </summary>
        internal override void am_SetEntityType()
        {
            this.ap_EntityType = typeof(T);
        }

        /// <summary>
        /// A non-empty SecurityToken makes this return false at once without consulting the data
        /// layer. Otherwise the credentials, system number and client type go to the DAL's
        /// validation. The cast of ap_DalObject throws InvalidCastException if the DAL object is of
        /// another type.
        /// </summary>
        protected bool am_CheckAuthority(string Username, string Password, string SecurityToken, int SystemNumber, string ClientType)
        {
            if (!string.IsNullOrEmpty(SecurityToken))
            {
                return false;
            }
            return ((AB_BusinessObjectDALBase)ap_DalObject).am_Override_ValidateUser(SystemNumber, Username, Password, ClientType);
        }

        public AB_BatchInsertReturnArgs<T> am_BatchInsertService(
            AB_BatchInsertInputArgs<T> InputArgs)
        {
            try
            {
                // The "as" conversion yields null rather than throwing when the base result is not
                // an AB_BatchInsertReturnArgs<T>, so a caller can receive null instead of an error
                // result.
                return am_BatchInsert(InputArgs) as AB_BatchInsertReturnArgs<T>;
            }
            catch (Exception exc)
            {
                // The log keeps exc.ToString(), including the stack trace, while the caller's
                // error result carries only exc.Message.
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown", AB_LogLevel.Error, "am_BatchInsertService", exc.ToString());
                return AB_BatchInsertReturnArgs<T>.am_CreateErrorReturnArgs("Error Occurred while calling service: " + exc.Message);
            }
        }

        public AB_FetchReturnArgs<T> am_FetchService(AB_FetchInputArgs<T> InputArgs)
        {
            try
            {
                // As with batch insert, a base result of another type reaches the caller as null.
                return am_Fetch(InputArgs) as AB_FetchReturnArgs<T>;
            }
            catch (Exception exc)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown", AB_LogLevel.Error, "am_FetchService", exc.ToString());
                return AB_FetchReturnArgs<T>.am_CreateErrorReturnArgs("Error Occurred while calling service: " + exc.Message);
            }
        }

        public AB_InsertReturnArgs<T> am_InsertService(
            AB_InsertInputArgs<T> InputArgs)
        {
            // Tracking is switched on before the try, so an exception thrown here reaches the
            // caller directly instead of becoming an error result.
            AB_BaseHelperMethods.am_SwitchEntityIsModifiedTrackingFlag(new List<AB_BusinessObjectEntityBase>() { InputArgs.ap_InputEntity }, true);
            try
            {
                return am_Insert(InputArgs) as AB_InsertReturnArgs<T>;
            }
            catch (Exception exc)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown", AB_LogLevel.Error, "am_InsertService", exc.ToString());
                return AB_InsertReturnArgs<T>.am_CreateErrorReturnArgs("Error Occurred while calling service: " + exc.Message);
            }
        }



        public AB_PermDeleteReturnArgs am_DeleteService(
            AB_PermDeleteInputArgs<T> InputArgs)
        {
            try
            {
                // The permanent-delete operations already return non-generic result types, so no
                // conversion is needed.
                return am_Delete(InputArgs);
            }
            catch (Exception exc)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown", AB_LogLevel.Error, "am_DeleteService", exc.ToString());
                return AB_PermDeleteReturnArgs.am_CreateErrorReturnArgs("Error Occurred while calling service: " + exc.Message);
            }
        }
        public AB_BatchPermDeleteReturnArgs am_BatchDeleteService(
            AB_BatchPermDeleteInputArgs<T> InputArgs)
        {
            try
            {
                return am_BatchDelete(InputArgs);
            }
            catch (Exception exc)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown", AB_LogLevel.Error, "am_DeleteService", exc.ToString());
                return AB_BatchPermDeleteReturnArgs.am_CreateErrorReturnArgs("Error Occurred while calling service: " + exc.Message);
            }
        }


        public AB_SoftDeleteReturnArgs am_SoftDeleteService(AB_SoftDeleteInputArgs<T> InputArgs)
        {
            try
            {
                // Soft delete, batch soft delete and the two restore services follow the same
                // pattern: delegate, and on failure log and return the type's own error result.
                return am_SoftDelete(InputArgs);
            }
            catch (Exception exc)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown", AB_LogLevel.Error, "am_SoftDeleteService", exc.ToString());
                return AB_SoftDeleteReturnArgs.am_CreateErrorReturnArgs("Error Occurred while calling service: " + exc.Message);
            }
        }

        public AB_BatchSoftDeleteReturnArgs am_BatchSoftDeleteService(AB_BatchSoftDeleteInputArgs<T> InputArgs)
        {
            try
            {
                return am_BatchSoftDelete(InputArgs);
            }
            catch (Exception exc)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown", AB_LogLevel.Error, "am_BatchSoftDeleteService", exc.ToString());
                return AB_BatchSoftDeleteReturnArgs.am_CreateErrorReturnArgs("Error Occurred while calling service: " + exc.Message);
            }
        }

        public AB_RestoreSoftDeleteReturnArgs am_RestoreSoftDeleteService(AB_RestoreSoftDeleteInputArgs<T> InputArgs)
        {
            try
            {
                return am_RestoreSoftDelete(InputArgs);
            }
            catch (Exception exc)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown", AB_LogLevel.Error, "am_RestoreSoftDeleteService", exc.ToString());
                return AB_RestoreSoftDeleteReturnArgs.am_CreateErrorReturnArgs("Error Occurred while calling service: " + exc.Message);
            }
        }

        public AB_BatchRestoreSoftDeleteReturnArgs am_BatchRestoreSoftDeleteService(AB_BatchRestoreSoftDeleteInputArgs<T> InputArgs)
        {
            try
            {
                return am_BatchRestoreSoftDelete(InputArgs);
            }
            catch (Exception exc)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown", AB_LogLevel.Error, "am_BatchRestoreSoftDeleteService", exc.ToString());
                return AB_BatchRestoreSoftDeleteReturnArgs.am_CreateErrorReturnArgs("Error Occurred while calling service: " + exc.Message);
            }
        }

        public AB_SelectReturnArgs<T> am_SelectService(
            AB_SelectInputArgs<T> InputArgs)
        {
            try
            {
                // A base result that is not AB_SelectReturnArgs<T> becomes null through the "as"
                // conversion.
                return am_Select(InputArgs) as AB_SelectReturnArgs<T>;
            }
            catch (Exception exc)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown", AB_LogLevel.Error, "am_SelectService", exc.ToString());
                return AB_SelectReturnArgs<T>.am_CreateErrorReturnArgs("Error Occurred while calling service: " + exc.Message);
            }
        }

        public AB_UpdateReturnArgs<T> am_UpdateService(
             AB_UpdateInputArgs<T> InputArgs)
        {
            // Switched on outside the try, as in the insert service, so a failure here is not
            // turned into an error result.
            AB_BaseHelperMethods.am_SwitchEntityIsModifiedTrackingFlag(new List<AB_BusinessObjectEntityBase>() { InputArgs.ap_InputEntity }, true);
            try
            {
                AB_UpdateReturnArgs<T> result;

                // The base returns the non-generic type, so it is rebuilt below rather than
                // converted with "as".
                AB_UpdateReturnArgs temp_result = am_Update(InputArgs);
                // Return code and messages are copied as they are; an output entity that is not a
                // T becomes null while the code and messages are kept.
                result = new AB_UpdateReturnArgs<T>(temp_result.ap_ReturnCode, temp_result.ap_Messages, temp_result.ap_OutputEntity as T);
                return result;
            }
            catch (Exception exc)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown", AB_LogLevel.Error, "am_UpdateService", exc.ToString());
                return AB_UpdateReturnArgs<T>.am_CreateErrorReturnArgs("Error Occurred while calling service: " + exc.Message);
            }
        }

        public AB_BatchUpdateReturnArgs<T> am_BatchUpdateService(
             AB_BatchUpdateInputArgs<T> InputArgs)
        {
            // Each entity gets tracking switched on one at a time, before the try. An empty
            // collection skips the loop; a null collection throws to the caller.
            foreach (var item in InputArgs.EntitiesToUpdate)
            {
                // T is constrained to AB_BusinessObjectEntityBase, so this reference conversion
                // never throws, even for a null item.
                AB_BusinessObjectEntityBase temp = (AB_BusinessObjectEntityBase)item;
                AB_BaseHelperMethods.am_SwitchEntityIsModifiedTrackingFlag(new List<AB_BusinessObjectEntityBase>() { temp }, true);
            }

            try
            {
                AB_BatchUpdateReturnArgs<T> result;

                AB_BatchUpdateReturnArgs temp_result = am_BatchUpdate(InputArgs);
                // ap_DataAccessLayerType is copied here as well, which the single-entity update
                // does not do. Output records in any collection type other than
                // ObservableCollection<T> become null.
                result = new AB_BatchUpdateReturnArgs<T>(temp_result.ap_ReturnCode, temp_result.ap_Messages, temp_result.ap_OutputRecords as ObservableCollection<T>) { ap_DataAccessLayerType = temp_result.ap_DataAccessLayerType };

                return result;
            }
            catch (Exception exc)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown", AB_LogLevel.Error, "am_UpdateService", exc.ToString());
                return AB_BatchUpdateReturnArgs<T>.am_CreateErrorReturnArgs("Error Occurred while calling service: " + exc.Message);
            }
        }

        public AB_ProcessRequestReturnArgs<T> am_ProcessRequestService(AB_ProcessRequestInputArgs<T> InputArgs)
        {
            try
            {
                // A base result of another type reaches the caller as null through the "as"
                // conversion.
                return am_ProcessRequest(InputArgs) as AB_ProcessRequestReturnArgs<T>;
            }
            catch (Exception exc)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown", AB_LogLevel.Error, "am_ProcessRequestService", exc.ToString());
                return AB_ProcessRequestReturnArgs<T>.am_CreateErrorReturnArgs("Error Occurred while calling service: " + exc.Message);
            }
        }

        public AB_GetTitleReturnArgs am_GetTitleService(AB_GetTitleInputArgs InputArgs)
        {
            try
            {
                return am_GetTitle(InputArgs);
            }
            catch (Exception exc)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown", AB_LogLevel.Error, "am_GetTitleService", exc.ToString());
                // On failure this returns a title result built from an empty string rather than an
                // error result, so the exception message only reaches the log.
                return new AB_GetTitleReturnArgs("");
            }
        }

        public AB_GetMessageForRecordReturnArgs am_GetMessageTextForRecordService(AB_GetMessageTextForRecordInputArgs InputArgs)
        {
            try
            {
                return am_GetMessageTextForRecord(InputArgs);
            }
            catch (Exception exc)
            {
                logger.am_WriteLog(InputArgs.ap_ModuleName ?? "Unknown", AB_LogLevel.Error, "am_UpdateService", exc.ToString());
                // As with the title service, a failure yields a result holding an empty string,
                // and the details go only to the log.
                return new AB_GetMessageForRecordReturnArgs("");
            }
        }

    }

}
