namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Event Args for Entity
    /// </summary>
    public class AB_EntityEventArgs : System.EventArgs
    {
        /// <summary>
        /// Command ID to Execute
        /// </summary>
        public string CommandID { get; set; }
        /// <summary>
        /// Creates A new Instance of Entity Args
        /// </summary>
        public AB_EntityEventArgs() : base()
        {
        }
    }
}
