/*
 * Exposes four read-only type-name strings, one each for the DAL, business process, view model and
 * data maps types.
 */
namespace OBMERA.Core.NORSAVAN.Base
{
    public interface AB_IResolveAssemblies
    {
        string ap_DalTypeName { get; }
        string ap_BusinessProcessTypeName { get; }
        string ap_ViewModelTypeName { get; }
        string ap_DataMapsTypeName { get; }
    }
}
