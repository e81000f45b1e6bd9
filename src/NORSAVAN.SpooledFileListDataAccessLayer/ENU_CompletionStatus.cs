// The completion codes SpooledFileListDALForSQL names.
// Their names are the codes the framework passes as strings (ap_CompletionStatus "LP" = last page, return code "OK"/"ER").
namespace NORSAVAN.SpooledFileListDataAccessLayer
{
    public enum ENU_CompletionStatus
    {
        ER,
        LP
    }

    public enum ENU_LongCompletionStatus
    {
        OK,
        ER
    }
}
