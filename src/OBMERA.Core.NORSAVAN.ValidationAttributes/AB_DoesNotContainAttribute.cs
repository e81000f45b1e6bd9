namespace OBMERA.Core.NORSAVAN.ValidationAttributes
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Web.Mvc;

    #endregion

    /// <summary>
    /// DoesNot Contain Attribute is an MVC-only feature which checks for the proper
    /// combination of client side and server side data integrity of two unrelated string
    /// properties through the <see cref="ValidationResult"/> IsValid method such as a Last Name
    /// that should not contain a First Name
    /// </summary>
    /// <remarks>
    /// This attribute should be applied to a nullable string property of the data model for MVC pages
    /// and requires the specification of the value of another property name 
    /// This is an MVC-only unique feature
    /// </remarks>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class AB_DoesNotContainAttribute : ValidationAttribute, IClientValidatable
    {
        #region Properties

        /// <summary>
        /// Name of the actual property under test
        /// </summary>
        /// <example>In the following example, "DecedentFirstName" is the name of the property under test
        /// <code>
        /// [AB_DoesNotContain("DecedentFirstName")]
        /// public string DecedentLastName;
        /// </code>
        /// </example>
        public string OtherPropertyName { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor for the DoesNotContain Validation attribute to be bound to a property
        /// </summary>
        /// <param name="otherPropertyName">String name of the actual property under test</param>
        public AB_DoesNotContainAttribute(string otherPropertyName)
        {
            OtherPropertyName = otherPropertyName;
        }

        #endregion

        #region IsValid override

        /// <summary>
        /// Override the IsValid method to implement the server-side conditional DoesNotContain attribute
        /// test
        /// </summary>
        /// <param name="value">The value of the decorated property, "DecedentLastName" in the following example:
        /// <code>
        /// [AB_DoesNotContain("DecedentFirstName")]
        /// public string DecedentLastName { get; set; }
        /// </code>
        /// </param>
        /// <param name="validationContext">The context object which contains access to the entire object containing all the properties</param>
        /// <returns>The returned status of the DoesNotContain validation</returns>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var result = ValidationResult.Success;

            object dependentPropertyValue = validationContext.ObjectType.GetProperty(OtherPropertyName).GetValue(validationContext.ObjectInstance, null);
            if (value != null && dependentPropertyValue != null && ((value as string).ToUpperInvariant().Contains((dependentPropertyValue as string).ToUpperInvariant()))) 
                result = new ValidationResult(FormatErrorMessage(validationContext.DisplayName));
            return result;
        }
#endregion

        #region Other IClientValidatable methods

        /// <summary>
        /// This custom IClientValidatable method provides the attribute with the ability to
        /// emit Unobtrusive Validation client code which produces the
        /// actual client side HTML elements needed to orchestrate validation
        /// </summary>
        /// <remarks>As an HTML5 notation example:
        /// <code>
        /// &lt;input
        ///     class="form-control text-box error"
        ///     data-val="true" 
        ///     data-val-doesnotcontain="LastName may not contain the First Name"
        ///     data-val-doesnotcontain-otherpropertyname="DecedentFirstName"
        ///     id="DecedentLastName"
        ///     name="DecedentLastName" value="" type="text">
        /// </code>
        /// <para>Be sure to set the FormatErrorMessage appropriately, all parameters for error messages need to be built into the actual error text
        /// </para>
        /// </remarks>
        /// <param name="metadata">Metadata with information about the property</param>
        /// <param name="context">The context object</param>
        /// <returns>The JavaScript validation rule</returns>
        public IEnumerable<ModelClientValidationRule> GetClientValidationRules(ModelMetadata metadata, ControllerContext context)
        {
            var rule = new ModelClientValidationRule
            {
                ErrorMessage = FormatErrorMessage(metadata.GetDisplayName()),
                ValidationType = "doesnotcontain"
            };
            rule.ValidationParameters["otherpropertyname"] = OtherPropertyName;
            yield return rule;
        }

        #endregion

    }
}
