/*
 * Component roles: Browser and SubBrowser are 0 and 1, and every other role has its own explicit
 * value from 2 to 18.
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_ComponentRole
    {        
        Browser,
        SubBrowser,

        AsDataMartView = 2,
        BrowserCollection = 3,
        Container = 4,
        EXPLORERFRAMEWORK = 5,
        Explorer = 6,
        ExplorerBar = 7,
        Find = 8,
        List = 9,
        Main = 10,
        Module = 11,
        ObjectMap = 12,
        /// <summary>
        /// PRIMARY (13) and Primary (14) differ only in case, but they are separate values.
        /// </summary>
        PRIMARY = 13,
        Primary = 14,
        RecordDetailAfterTypeSelect = 15,
        STANDALONE = 16,
        SearchAndSelect = 17,
        SubModule = 18,
    }
}
