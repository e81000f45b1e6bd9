// ViewsBP names AB_DBObjectTypeEnum.FWRW when it stamps the last-changed date.
// Its members are the framework table codes passed to InitSettingDALForSQL.am_UpdateLastChanged.
namespace NORSAVAN.ViewsBusinessProcess
{
    public enum AB_DBObjectTypeEnum
    {
        FWRW
    }
}
