/*
 * Component placements: five base locations take 0 to 4, Main and PrimaryBrowser alias MainBrowser
 * (0), and the remaining names have explicit values 5 to 18.
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_ComponentLocation
    {        
        MainBrowser,
        SearchAndSelect,
        Detail,
        PreviewPane,
        SecondaryBrowser,

        Main = MainBrowser,
        PrimaryBrowser = MainBrowser,
        Child = 5,
        DRABEVIK = 6,
        Detailer = 7,
        ExistingDom = 8,
        LOOKUP = 9,
        Modal = 10,
        New = 11,
        Popup = 12,
        QSearch = 13,
        SUBBROWSER = 14,
        Search = 15,
        Standalone = 16,
        TopContainer = 17,
        Workarea = 18,
    }
}
