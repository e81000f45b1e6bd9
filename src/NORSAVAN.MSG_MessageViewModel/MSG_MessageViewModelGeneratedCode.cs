using System.ServiceModel;
using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.MSG_MessageDataEntity;
using NORSAVAN.MSG_MessageRecipientDataEntity;
using NORSAVAN.MSG_AcceleratorMessagesShared;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkViewModel; // was OBMERA.Core.NORSAVAN.Framework, declared nowhere
using NORSAVAN.MSG_MessageBusinessProcess;
using NORSAVAN.MSG_MessageViewModel.ServiceProxy; // was NORSAVAN.MSG_MessageViewModel.ViewModelExtension, declared nowhere

namespace NORSAVAN.MSG_MessageViewModel
{    
}
