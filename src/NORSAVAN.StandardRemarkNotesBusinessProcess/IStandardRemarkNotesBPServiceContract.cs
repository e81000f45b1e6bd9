using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.StandardRemarkNotesDataEntity;

namespace NORSAVAN.StandardRemarkNotesBusinessProcess
{
    [ServiceContract]
    public interface IStandardRemarkNotesBPServiceContract : AB_IBusinessObjectProcessBaseServiceContract<StandardRemarkNotesEntity>
    {
    }
}
