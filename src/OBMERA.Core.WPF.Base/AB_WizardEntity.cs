using System;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// This class encapsulates the behaviours that are released with a wizard base
    /// </summary>
    public class AB_WizardEntity
    {
        #region fields
        #endregion fields
        #region properties
        /// <summary>
        /// Property-Type of wizard
        /// </summary>
        public Type ap_WizardType { get; set; }
        /// <summary>
        /// Key value ID for the current wizard
        /// </summary>
        public string ap_WizardID { get; set; }
        #endregion properties
        #region constructor/destructor
        /// <summary>
        /// This is the overloaded constructor for the wizard entity
        /// </summary>
        /// <param name="WizardType"></param>
        /// <param name="WizardID"></param>
        public AB_WizardEntity(Type WizardType, string WizardID)
        {
            ap_WizardType = WizardType;
            ap_WizardID = WizardID;
        }
        /// <summary>
        /// This is the default constructor for the wizard entity
        /// </summary>
        public AB_WizardEntity()
        {

        }
        #endregion constructor
    }
}
