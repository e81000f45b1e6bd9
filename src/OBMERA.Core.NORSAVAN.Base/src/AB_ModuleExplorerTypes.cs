using System.ComponentModel;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// For module explorer types, use the OBMERA.Core.NORSAVAN.Base.AB_ModuleExplorerTypes to create a constant value to pass to the CreatedExplorerFieldConfiguration.
    /// This is relative and needed for NORSAVANToExcel.This value should be constant and not configurable.
    /// </summary>
    [TypeConverter(typeof(AB_EnumToDescriptionTypeConverter))]
    public enum AB_ModuleExplorerTypes
    {
        AB_ModuleExplorerBase,
        AB_DrabevikExplorer,
        AB_WebpageExplorer,
        AB_PDFExplorer,
        AB_PropertyTableExplorer,
        AB_NewsTableExplorer,
        AB_NewsletterTableExplorer,
        AB_EventsTableExplorer,
        AB_WebsitePagesExplorer,
		AB_UsersExplorer
    }
}
