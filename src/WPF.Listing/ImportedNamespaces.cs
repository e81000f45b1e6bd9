// Namespaces that the files of WPF.Listing import and that no assembly declares: declared here so that the
// imports stand (nothing from them is used).
namespace OBMERA.Core.NORSAVAN.FrameworkDataMap { }
namespace OBMERA.Core.NORSAVAN.DataMap { }
namespace OBMERA.Core.NORSAVAN.Communication { }
namespace OBMERA.Core.NORSAVAN.Exception { }
namespace OBMERA.Core.NORSAVAN.BusinessRule { }
namespace OBMERA.Core.NORSAVAN.Reporting.Excel { }
namespace NORSAVAN.AttachmentDataEntity { }
namespace NORSAVAN.ListingBusinessRule { }
