namespace OBMERA.Core.NORSAVAN.Base
{
    public enum AB_UserMessageType
    {
        Internal_Messaging,   // for "internal messaging" (using wam_save_usermessage)
        Instant_Messaging,    // for instant messing pop-ups
        LiveChat,   // for live chat

        NORMAL = 3,
    }
}
