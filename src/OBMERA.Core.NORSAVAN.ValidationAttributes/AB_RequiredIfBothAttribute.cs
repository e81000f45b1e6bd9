namespace OBMERA.Core.NORSAVAN.ValidationAttributes
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Web.Mvc;

    #endregion

    /// <summary>
    /// Required If Both attribute is an MVC-only extension to the standard
    /// Required notation attribute in that the required notation is only applied
    /// subject to another condition of another property having a particular
    /// value
    /// </summary>
    /// <remarks>
    /// CAN BE USED FOR MULTIPLE ATTRIBUTES ON THE SAME PROPERTY
    /// <para>
    /// You can chain multiple conditions on a single property with multiple AB_RequiredIfBoth notations
    /// such as:
    /// </para>
    /// <code>
    ///  // pay expire date when the channel bank identifier is 300 and the type is national donor or custodial
    /// [AB_RequiredIfBoth("channelBankIdentifier", "dispersalType", OtherPropertyValue = 300, ThirdPropertyValue = "NATDOR")]
    /// [AB_RequiredIfBoth("channelBankIdentifier", "dispersalType", OtherPropertyValue = 300, ThirdPropertyValue = "CUSTDL")]
    /// public DateTime? DeliveryPayExpireDateTime { get; set; }
    /// </code>
    /// This is an MVC-only unique feature
    /// </remarks>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class AB_RequiredIfBothAttribute : AB_RequiredIfAttribute, IClientValidatable
    {
        /// <summary>
        /// Name of the second actual property under test
        /// </summary>
        /// <example>In this sample, for the Delivery Pay Expire Date the required conditions are that the
        /// channelBankIdentifier must be set to 300 and the dispersalType must be "NATDOR"
        /// <code>
        /// [AB_RequiredIfBoth("channelBankIdentifier", "dispersalType", OtherPropertyValue = 300, ThirdPropertyValue = "NATDOR")]
        /// public DateTime? DeliveryPayExpireDateTime { get; set; }
        /// </code>
        /// </example>
        public string ThirdPropertyName { get; private set; }

        /// <summary>
        /// The optional value of the second property under test for conditional activation of the RequiredIfBoth validation condition
        /// </summary>
        public object ThirdPropertyValue { get; set; }

        /// <summary>
        /// Constructor for the RequiredIfBoth Validation attribute to be bound to a property
        /// </summary>
        /// <param name="otherPropertyName">String name of the actual property under test</param>
        /// <param name="thirdPropertyName">String name of the second actual property under test</param>
        public AB_RequiredIfBothAttribute(string otherPropertyName, string thirdPropertyName)
            : base(otherPropertyName)
        {
            ThirdPropertyName = thirdPropertyName;
        }

        /// <summary>
        /// Override the IsValid method to implement the server-side conditional RequiredIfBoth Validation attribute
        /// test
        /// </summary>
        /// <param name="value">The value of the property under test that is being checked</param>
        /// <param name="validationContext">The context of the property being validated, for getting to additional properties for potentially
        /// combined condition checking</param>
        /// <returns>Whether the current property is found to pass validation in the context of the property required if additional condition</returns>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if ((value is string && !string.IsNullOrWhiteSpace(value as string)) || (!(value is string) && value != null)) return ValidationResult.Success;
            var dependentPropertyValue = validationContext.ObjectType.GetProperty(OtherPropertyName)
                .GetValue(validationContext.ObjectInstance, null);
            var thirdDependentPropertyValue = validationContext.ObjectType.GetProperty(ThirdPropertyName)
                .GetValue(validationContext.ObjectInstance, null);
            bool ifcondition = dependentPropertyValue != null && (OtherPropertyValue == null || dependentPropertyValue.Equals(OtherPropertyValue));
            bool thirdifcondition = thirdDependentPropertyValue != null && (ThirdPropertyValue == null || thirdDependentPropertyValue.Equals(ThirdPropertyValue));
            if (ifcondition && thirdifcondition) return new ValidationResult(FormatErrorMessage(validationContext.DisplayName));
            else return ValidationResult.Success;
        }

        /// <summary>
        /// This custom IClientValidatable method provides the attribute with the ability to
        /// emit Unobtrusive Validation client code which produces the
        /// actual client side HTML elements needed to orchestrate validation
        /// </summary>
        /// <remarks>This is an HTML5 notation example:
        /// <code>
        ///     data-val="true" 
        ///     data-val-required="Delivery Pay Expire Date is required if the Channel Bank Identifier is 300 and the type of dispersal is National Care Plan"
        ///     data-val-requiredifboth="Delivery Pay Expire Date is required if the Channel Bank Identifier is 300 and the type of dispersal is National Care Plan"
        ///     data-val-requiredifboth-otherpropertyname="channelBankIdentifier"
        ///     data-val-requiredifboth-otherpropertyvalue="300"
        ///     data-val-requiredifboth-thirdpropertyname="dispersalType"
        ///     data-val-requiredifboth-thirdpropertyvalue="NATDOR"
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
                ValidationType = am_ValidationType(metadata, "requiredifboth")
            };
            rule.ValidationParameters["otherpropertyname"] = OtherPropertyName;
            rule.ValidationParameters["otherpropertyvalue"] = OtherPropertyValue;
            rule.ValidationParameters["thirdpropertyname"] = ThirdPropertyName;
            rule.ValidationParameters["thirdpropertyvalue"] = ThirdPropertyValue;
            yield return rule;
        }
    }
}
