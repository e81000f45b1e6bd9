namespace OBMERA.Core.WPF.Interface
{
    /// <summary>
    /// Command IDs named by the Listing screens; ap_CommandID is a string, these are the strings AB_DetailBase handles.
    /// </summary>
    public static class AB_CommandID
    {
        public const string SAVEANDCLOSE = "SAVE AND CLOSE";
    }
}
