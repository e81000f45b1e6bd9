/*
 * Return codes, with conversions going through AB_EnumToDescriptionTypeConverter.
 */
using System.ComponentModel;

namespace OBMERA.Core.NORSAVAN.Base
{
    [TypeConverter(typeof(AB_EnumToDescriptionTypeConverter))]
    public enum AB_ReturnCodes
    {
        /// <summary>
        /// OK and ER are 0 and 1, and explicit values start at 2 after them.
        /// </summary>
        OK, ER,

        AB_SUCCESS = 2,
        ERROR = 3,
        EXCEPTION = 4,
        E_Failed = 5,
        Error = 6,
        FAIL = 7,
        FAILURE = 8,
        Fail = 9,
        Failure = 10,
        GD = 11,
        NoError = 12,
        NoErrorsOccured = 13,
        Ok = 14,
        ResourceNotFound = 15,
        ReturnCode_0 = 16,
        SUCCESS = 17,
        /// <summary>
        /// Success aliases OK, so both equal 0, and calling ToString on 0 may yield either name.
        /// </summary>
        Success = OK,
        Successful = 19,
        WARNING = 20,
        code_1 = 21,
        eOs_OK = 22,
        ok = 23,
    }
}
