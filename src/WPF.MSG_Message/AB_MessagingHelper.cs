using System.Linq;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.MSG_AcceleratorMessagesShared;
using NORSAVAN.MSG_MessageDataEntity;

namespace WPF.MSG_Message
{
    /// <summary>
    /// Opens a new message in MSG_MessageDetail.
    /// AB_Browser's MESSAGE_CREATE command (OBMERA.Core.WPF.Base) finds CreateReferenceMessage by reflection,
    /// WPF.AcceleratorMessages' Browser calls it, and MSG_MessageDetail's MESSAGE_REPLY calls CreateReplyMessage.
    /// The message travels as the input parameter of a NEW command, as MSG_MessageExpContent sends a reply:
    /// MSG_MessageDetail.am_HandleNewCommand sets its reference, am_AfterProcessCommand copies a reply.
    /// </summary>
    public static class AB_MessagingHelper
    {
        public static void CreateReferenceMessage(AB_BusinessObjectEntityBase referenceEntity)
        {
            MSG_MessageEntity message = new MSG_MessageEntity();
            message.SetMessageReference(referenceEntity);
            _OpenNewMessage(new AB_Command("NEW", "New", message));
        }

        public static void CreateReplyMessage(MSG_MessageEntity messageToReplyTo)
        {
            MSG_MessageEntity reply = messageToReplyTo.CreateReplyMessage(AB_DataPropertyController.ap_UserIdentityStore.ap_UserName);
            _OpenNewMessage(new AB_Command("NEW", Statics.MessageReplyCommandDescription, reply));
        }

        private static void _OpenNewMessage(AB_Command newCommand)
        {
            // The message module is the one whose screens are in this assembly (named as am_GetNonCrypticComponentName names it).
            string assemblyName = typeof(AB_MessagingHelper).Assembly.GetName().Name;
            AB_ModuleEntity messageModule = AB_FrameworkViewModel.ap_AllModules.FirstOrDefault(m => m.AssemblyName != null &&
                (m.AssemblyName.Contains("WPF.") ? m.AssemblyName : "WPF." + m.AssemblyName) == assemblyName);
            AB_DetailController.am_ProcessRecordLevelCommand(new AB_DetailInitializationArgs(messageModule), typeof(MSG_MessageDetail), null, newCommand);
        }
    }
}
