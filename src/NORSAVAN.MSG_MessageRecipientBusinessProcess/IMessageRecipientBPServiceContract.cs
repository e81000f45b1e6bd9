using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.MSG_MessageRecipientDataEntity;
using System.Linq;
using System.Security.Cryptography;

namespace NORSAVAN.MSG_MessageRecipientBusinessProcess
{
    /// <summary>
    /// Interface MSG_MessageRecipientBP Service Contract (IMessageRecipientBPServiceContract)
    /// Extend Functionality with Methods Signature Here which are not from the base Interface (AB_IBusinessObjectProcessBaseServiceContract)
    /// </summary>
    public interface IMessageRecipientBPServiceContract : OBMERA.Core.NORSAVAN.Base.AB_IBusinessObjectProcessBaseServiceContract<MSG_MessageRecipientEntity>
    {

    }
}
