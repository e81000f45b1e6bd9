namespace OBMERA.Core.MVC.CMS.Infrastructure
{
    /// <summary>
    /// A model whose state travels in the refresh URL: its [AB_RefreshParam] properties (see AB_InterfaceExtensions).
    /// </summary>
    public interface AB_IRefreshableModel
    {
    }

    /// <summary>
    /// A model with search fields: its [AB_SearchField] properties (see AB_InterfaceExtensions).
    /// </summary>
    public interface AB_IHasSearchFields
    {
    }
}
