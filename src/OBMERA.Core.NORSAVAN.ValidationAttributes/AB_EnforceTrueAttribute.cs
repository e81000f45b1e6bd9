namespace OBMERA.Core.NORSAVAN.ValidationAttributes
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Web.Mvc;
    using System.Web.WebPages;

    #endregion

    /// <summary>
    /// Enforce true is an MVC-only feature which checks for the proper
    /// combination of client side and server side data on a boolean property
    /// through the <see cref="ValidationResult"/> IsValid method
    /// </summary>
    /// <remarks>
    /// Use this attribute as an extension of the MVC Required notation when the property
    /// is boolean-typed
    /// <code>
    /// [AB_EnforceTrue( ErrorMessage = "The Beneficiary Privacy Act Release indicator must be checked to allow submission" )]
    /// public bool BeneficiaryPrivacyActReleaseIndicator { get; set; }
    /// </code>
    /// This attribute should be applied to a single-value data model boolean property for MVC pages
    /// This is an MVC-only unique feature
    /// </remarks>
    public class AB_EnforceTrueAttribute : ValidationAttribute, IClientValidatable
    {
        /// <summary>
        /// Override the IsValid method to implement the server-side check that the boolean value is true
        /// </summary>
        /// <param name="value">The boolean value of the decorated property</param>
        /// <returns>True only when the value is the boolean true</returns>
        public override bool IsValid(object value)
        {
            if (value == null) return false;
            if (value.GetType() != typeof(bool)) throw new InvalidOperationException("Can only be used on boolean properties.");
            return ((bool)value);
        }

        /// <summary>
        /// This custom IClientValidatable method provides the attribute with the ability to
        /// emit Unobtrusive Validation client code which produces the
        /// actual client side HTML elements needed to orchestrate validation
        /// </summary>
        /// <remarks>As an HTML5 notation example:
        /// <code>
        /// &lt;input
        ///     class="valid"
        ///     data-val="true"
        ///     data-val-enforcetrue="You must have the Privacy Act checkbox checked"
        ///     data-val-required="The BeneficiaryPrivacyActReleaseIndicator field is required."
        ///     id="BeneficiaryPrivacyActReleaseIndicator"
        ///     name="BeneficiaryPrivacyActReleaseIndicator"
        ///     type="checkbox"
        ///     value="true"&gt;
        /// </code>
        /// </remarks>
        /// <param name="metadata">Metadata with information about the property</param>
        /// <param name="context">The context object</param>
        /// <returns>The JavaScript validation rule</returns>
        public IEnumerable<ModelClientValidationRule> GetClientValidationRules(ModelMetadata metadata, ControllerContext context)
        {
            yield return new ModelClientValidationRule
            {
                ErrorMessage = FormatErrorMessage(metadata.GetDisplayName()),
                ValidationType = "enforcetrue"
            };
        }
    }
}
