using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.RemarkNotesDataEntity;

namespace NORSAVAN.RemarkNotesBusinessProcess
{
    [ServiceContract]
    public interface IRemarkNotesBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<RemarkNotesEntity>
    {
    }
}
