using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts
{
}
