using System.Runtime.Serialization;

namespace OBMERA.CF.FrameworkDataComposer
{
    /// <summary>
    /// Specify which tipe of build wil be required.
    /// </summary>
    [DataContract()]
    public enum AB_WizardType
    {
        /// <summary>
        /// Creating new System wizard.
        /// </summary>
        [EnumMember()]
        System,
        /// <summary>
        /// Crating new Application wizard.
        /// </summary>
        [EnumMember()]
        Application,
        /// <summary>
        /// Creating new Module wizard.
        /// </summary>
        [EnumMember()]
        Module,
        /// <summary>
        /// Creating new Scope wizard.
        /// </summary>
        [EnumMember()]
        Scope
    }
}
