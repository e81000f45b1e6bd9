/*
 * Declares the completion callback delegates used by the controller's events, plus enums for
 * module explorer orientation, relationship kinds and join field kinds. Each callback receives a
 * sender and a result object.
 */
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using System.Windows;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    /// <summary>
    /// Each callback's second parameter is the same return-args type that the matching synchronous
    /// service method returns.
    /// </summary>
    public delegate void ad_LogOffServiceCallback(object Sender, AB_LogOffReturnArgs ReturnArgs);
    public delegate void ad_LogOnServiceCallback(object Sender, AB_LogOnReturnArgs ReturnArgs);
    public delegate void ad_SelectAllModuleInfoCompletedCallback(object sender, AB_SelectAllModuleInfoReturnArgs ReturnArgs);
    public delegate void ad_SelectApplicationsModulesForNavCallback(object Sender, AB_SelectAppsAndModsReturnArgs ReturnArgs);
    public delegate void ad_SelectModuleCommandBarsCallback(object Sender, AB_SelectModuleCommandBarsReturnArgs ReturnArgs);
    public delegate void ad_SelectModuleExplorerViewsCallback(object Sender, AB_SelectModExpViewsReturnArgs ReturnArgs);
    public delegate void ad_SelectSbInterfaceCompletedCallback(object Sender, AB_SelectSbInterfaceReturnArgs ReturnArgs);
    /// <summary>
    /// Under DataContract, enum members are serialized by name, so renaming Horizontal, Vertical or
    /// the mxo contract name changes what is exchanged.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "mxo")]
    public enum AB_ModuleExplorerOrientation
    {
        [System.Runtime.Serialization.EnumMember]
        Horizontal = 0,
        [System.Runtime.Serialization.EnumMember]
        Vertical = 1
    }
    /// <summary>
    /// Values are fixed explicitly, so stored or compared integers keep their meaning if members
    /// are reordered.
    /// </summary>
    public enum RelationshipType
    {
        OneToMany = 0,
        OneToOne = 1,
        ManyToOne = 2,
        ManyToMany = 3,
        Lookup = 4,
        UserSelect = 5,
        Dot = 6,
        Hyphen = 7
    }
    public enum JoinFieldTypes
    {
        Constant,
        Field
    }


}
