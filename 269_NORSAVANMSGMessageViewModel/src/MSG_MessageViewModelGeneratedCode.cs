using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.MSG_MessageDataEntity;
using NORSAVAN.MSG_MessageRecipientDataEntity;
using NORSAVAN.MSG_AcceleratorMessagesShared;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.Framework;
using NORSAVAN.MSG_MessageBusinessProcess;
using NORSAVAN.MSG_MessageViewModel.ViewModelExtension;

namespace NORSAVAN.MSG_MessageViewModel
{    
}
