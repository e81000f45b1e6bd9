namespace OBMERA.Core.NORSAVAN.ValidationAttributes
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Web.Mvc;

    #endregion

    /// <summary>
    /// Required If attribute is an MVC-only extension to the standard
    /// Required notation attribute in that the required notation is only applied
    /// subject to another condition of another property having a particular
    /// value
    /// </summary>
    /// <remarks>
    /// CAN BE USED FOR MULTIPLE ATTRIBUTES ON THE SAME PROPERTY
    /// <para>
    /// You can chain multiple conditions on a single property with multiple AB_RequiredIf notations
    /// such as:
    /// </para>
    /// <code>
    /// [AB_RequiredIf("packageDeclaredValueIndicator", OtherPropertyValue = 100, ErrorMessage = "The package declared value must be provided when Packages declared value indicator is Yes")]
    /// [AB_RequiredIf("packageDecValueMomentaryIndicator", OtherPropertyValue = "Y", ErrorMessage = "The package declared value must be provided when Packages declared value indicator is Yes")]
    /// public decimal? PackageDeclaredValue { get { return _PackageDeclaredValue.ap_Value; } set { _PackageDeclaredValue.ap_Value = value; } }
    /// </code>
    /// This is an MVC-only unique feature
    /// </remarks>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class AB_RequiredIfAttribute : ValidationAttribute, IClientValidatable
    {
        /// <summary>
        /// Name of the actual property under test
        /// </summary>
        /// <example>In the following example, "packageDeclaredValueIndicator" is the name of the property under test
        /// <code>
        /// [AB_RequiredIf("packageDeclaredValueIndicator")]
        /// public decimal? PackageDeclaredValue { get; set; }
        /// </code>
        /// </example>
        public string OtherPropertyName { get; private set; }

        /// <summary>
        /// The optional value of the property under test for conditional activation of the RequiredIf validation condition
        /// </summary>
        public object OtherPropertyValue { get; set; }

        /// <summary>
        /// Each instance is its own TypeId, so that where attributes are collected by TypeId (as MVC's metadata does)
        /// every AB_RequiredIf of a property is kept, not only the last one
        /// </summary>
        public override object TypeId { get { return this; } }

        /// <summary>
        /// Constructor for the RequiredIf Validation attribute to be bound to a property
        /// </summary>
        /// <param name="otherPropertyName">String name of the actual property under test</param>
        public AB_RequiredIfAttribute(string otherPropertyName)
        {
            OtherPropertyName = otherPropertyName;
        }

        /// <summary>
        /// Override the IsValid method to implement the server-side conditional RequiredIf Validation attribute
        /// test
        /// </summary>
        /// <param name="value">The value of the property being checked</param>
        /// <param name="validationContext">The context object which contains access to the entire object containing all the properties</param>
        /// <returns>The returned status of the RequiredIf validation</returns>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (value is string ? !string.IsNullOrWhiteSpace(value as string) : value != null) return ValidationResult.Success;
            var dependentPropertyValue = validationContext.ObjectType.GetProperty(OtherPropertyName)
                                                          .GetValue(validationContext.ObjectInstance, null);
            var ifcondition = dependentPropertyValue != null && (OtherPropertyValue == null || dependentPropertyValue.Equals(OtherPropertyValue) );
            return ( ifcondition ) ? new ValidationResult( FormatErrorMessage( validationContext.DisplayName ) ) : ValidationResult.Success;
        }

        /// <summary>
        /// This custom IClientValidatable method provides the attribute with the ability to
        /// emit Unobtrusive Validation client code which produces the
        /// actual client side HTML elements needed to orchestrate validation
        /// </summary>
        /// <remarks>This is an HTML5 notation example:
        /// <code>
        ///     data-val="true" 
        ///     data-val-required="Package Declared Value is required if Declared Value Indicator is set for money"
        ///     data-val-requiredif="Package Declared Value is required if Declared Value Indicator is set for money"
        ///     data-val-requiredif-otherpropertyname="packageDeclaredValueIndicator"
        ///     data-val-requiredif-otherpropertyvalue="100"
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
                ValidationType = am_ValidationType(metadata, "requiredif")
            };
            rule.ValidationParameters["otherpropertyname"] = OtherPropertyName;
            rule.ValidationParameters["otherpropertyvalue"] = OtherPropertyValue;
            yield return rule;
        }

        /// <summary>
        /// The validation type of this attribute's client rule: each further attribute of its type on the property
        /// gets its own (requiredifa, requiredifb, ...), as the validation types of a property's rules must differ
        /// </summary>
        protected string am_ValidationType(ModelMetadata metadata, string validationType)
        {
            int index = metadata.ContainerType.GetProperty(metadata.PropertyName).GetCustomAttributes(GetType(), true).Where(attribute => attribute.GetType() == GetType()).ToList().IndexOf(this);
            return index > 0 ? validationType + (char)('a' + index - 1) : validationType;
        }
    }
}
