/*
 * Audit stamp kinds with explicit values: Undefined is 0, then date, time and user stamps for
 * create (1 to 3), last change (4 to 6) and delete (7 to 9).
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    #region Using Directives


    #endregion

    public enum AB_AuditStampTypes
    {
        Undefined = 0,
        CreateDate = 1,
        CreateTime = 2,
        CreateUser = 3,
        LastChangeDate = 4,
        LastChangeTime = 5,
        LastChangeUser = 6,
        DeletedDate = 7,
        DeletedTime = 8,
        DeletedUser = 9,
    }
}
