namespace OBMERA.Core.SharedResources
{
    /// <summary>
    /// A type of the shared resources assembly (the colour themes of the clients) that a client names so that the
    /// assembly is referenced and loaded before its themes are loaded by pack URI.
    /// </summary>
    public class ReferencePlaceHolder
    {
    }
}
