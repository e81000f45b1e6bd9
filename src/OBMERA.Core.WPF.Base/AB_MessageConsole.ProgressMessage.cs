namespace OBMERA.Core.WPF.Base
{
    public partial class AB_MessageConsole
    {
        /// <summary>
        /// Adds a progress message that its caller removes again (am_RemoveMessage with the number returned) once the work
        /// is done; such a message is shown at once, since it only matters while the work runs.
        /// </summary>
        public int am_AddMessage(string MessageText, bool ShowImmediately = false, bool isAutoRemoveMessage = false)
        {
            return am_AddMessage(MessageText, ShowImmediately || isAutoRemoveMessage);
        }
    }
}
