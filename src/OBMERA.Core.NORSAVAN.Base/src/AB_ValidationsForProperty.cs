using System.Collections.Generic;
using System.Reflection;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Defines the AB_ValidationsForProperty object.
    /// </summary>
    public class AB_ValidationsForProperty
    {
        #region Properties

        /// <summary>
        /// Gets or sets the ap_ValidationAttributes.
        /// </summary>
        /// <value>
        /// The ap_ValidationAttributes.
        /// </value>
        public List<AB_ValidationAttribute> ap_ValidationAttributes { get; set; }

        /// <summary>
        /// Gets or sets the ap_PropertyInfo.
        /// </summary>
        /// <value>
        /// The ap_PropertyInfo.
        /// </value>
        public PropertyInfo ap_PropertyInfo { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the AB_ValidationsForProperty class.
        /// </summary>
        public AB_ValidationsForProperty()
        {
            this.ap_ValidationAttributes = new List<AB_ValidationAttribute>();
        }

        /// <summary>
        /// Initializes a new instance of the AB_ValidationsForProperty class.
        /// </summary>
        /// <param name="ValidationAttributes">The validation attributes.</param>
        /// <param name="PropInfo">The property information.</param>
        public AB_ValidationsForProperty(List<AB_ValidationAttribute> ValidationAttributes, PropertyInfo PropInfo)
        {
            this.ap_ValidationAttributes = ValidationAttributes;
            this.ap_PropertyInfo = PropInfo;
        }

        #endregion Constructors
    }
}
