namespace OBMERA.Core.NORSAVAN.ValidationAttributes
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Web.Mvc;
    using System.Web.WebPages;

    #endregion

    /// <summary>
    /// ABA Routing Number Checksum Attribute is an MVC-only feature which checks for the proper
    /// combination of client side and server side data validation using a variation on the
    /// Luhn Algorithm through the <see cref="ValidationResult"/> IsValid method
    /// </summary>
    /// <remarks>
    /// This attribute should be applied to a single-value data model <see langword="string"/> property for MVC pages
    /// This is an MVC-only feature
    /// <note type="caution">Unlike value types (<see langword="int"/>, <see langword="double"/>, <see langword="struct"/>),
    /// which by definition are always valued, entity type (<see langword="class"/>) properties are by default nullable
    /// and must be safeguarded with a leading '?' notation as in 'property?.IsValid'</note>
    /// </remarks>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class AB_ABARoutingNumberChecksumAttribute : ValidationAttribute, IClientValidatable
    {
        #region Constructor

        /// <summary>
        /// Create an AB_ABARoutingNumberChecksumAttribute attribute
        /// </summary>
        public AB_ABARoutingNumberChecksumAttribute()
        {
        }

        #endregion

        #region IsValid override

        /// <summary>
        /// Override the IsValid method to implement the server-side ABA Routing Number Checksum verifications
        /// </summary>
        /// <param name="value">The value of the decorated property, "abaRoutingNumber" in the following example:
        /// <code>
        /// [AB_ABARoutingNumberChecksum]
        /// public string abaRoutingNumber { get; set; }
        /// </code>
        /// </param>
        /// <param name="validationContext">The context object used to pass on the value of the DisplayName of the property</param>
        /// <returns>The returned status of the ABA Routing Number validity result doing the Luhn Checksum</returns>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            ValidationResult result = ValidationResult.Success;
            if (value != null)
            {
                var s = value as string;
                if (s.Length != 9 || s.Any(c => c < '0' || c > '9'))
                {
                    return new ValidationResult(FormatErrorMessage(validationContext.DisplayName));
                }

                var digits = s.ToCharArray().Select(c=>int.Parse(c.ToString())).ToArray();

                var checkSum = (3 * digits[0]) + (7 * digits[1]) + digits[2] + (3 * digits[3]) + (7 * digits[4]) + digits[5] + (3 * digits[6]) + (7 * digits[7]) + digits[8];
                if (checkSum == 0 || checkSum % 10 != 0)
                {
                    return new ValidationResult(FormatErrorMessage(validationContext.DisplayName));
                }
            }
            return result;
        }

        #endregion

        #region Other IClientValidatable methods

        /// <summary>
        /// This custom IClientValidatable method provides the attribute with the ability to
        /// emit Unobtrusive Validation client code which produces the
        /// actual client side HTML elements needed to orchestrate validation
        /// </summary>
        /// <remarks>
        /// An HTML5 notation example is:
        /// <code>
        /// &lt;input
        ///     data-val="true" 
        ///     data-val-abaroutingnumberchecksum="Beneficiary Routing Number is invalid"
        ///     id="BeneficiaryRoutingNumber"
        ///     name="BeneficiaryRoutingNumber" value="" type="text">
        /// </code>
        /// </remarks>
        /// <param name="metadata">Metadata with information about the property</param>
        /// <param name="context">The context object</param>
        /// <returns>The JavaScript validation rule</returns>
        public IEnumerable<ModelClientValidationRule> GetClientValidationRules(ModelMetadata metadata, ControllerContext context)
        {
            var rule = new ModelClientValidationRule
            {
                ErrorMessage = FormatErrorMessage(metadata.GetDisplayName()),
                ValidationType = "abaroutingnumberchecksum"
            };
            yield return rule;
        }

        #endregion
    }
}
