namespace OBMERA.Core.NORSAVAN.ValidationAttributes
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Text.RegularExpressions;
    using System.Web.Mvc;

    #endregion

    /// <summary>
    /// Date Range If Attribute is an MVC-only feature which checks for the proper
    /// combination of client side and server side data integrity of DateTime properties
    /// through the <see cref="ValidationResult"/> IsValid method based on a condition
    /// specified by additional attribute properties
    /// </summary>
    /// <remarks>
    /// This attribute should be applied to a nullable string or datetime property of the data model for MVC pages
    /// and requires the specification of the value of another property name and optionally its value when
    /// conditionally triggered,
    /// This is a MVC-only unique feature
    /// </remarks>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class AB_DateRangeIfAttribute : AB_DateRangeAttribute, IClientValidatable
    {
        #region Properties

        /// <summary>
        /// Name of the actual property under test
        /// </summary>
        /// <example>In the following example, "channelBankIdentifier" is the name of the property under test
        /// <code>
        /// [AB_DateRangeIf("channelBankIdentifier", OtherPropertyValue = 300,
        ///                 MinDatePropertyName = "TodaysDateTime",
        ///                 MaxDatePropertyName = "PayExpireDateTime")]
        /// public DateTime? DeliveryDateTime { get; set; }
        /// </code>
        /// </example>
        public string OtherPropertyName { get; private set; }

        /// <summary>
        /// The optional value of the property under test for conditional activation of the DateRangeIf validation condition
        /// </summary>
        public object OtherPropertyValue { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor for the DateRangeIf Validation attribute to be bound to a property
        /// </summary>
        /// <param name="otherPropertyName">String name of the actual property under test</param>
        public AB_DateRangeIfAttribute(string otherPropertyName)
        {
            OtherPropertyName = otherPropertyName;
        }

        #endregion

        #region IsValid override

        /// <summary>
        /// Override the IsValid method to implement the server-side conditional DateRangeIf Validation attribute
        /// test
        /// </summary>
        /// <param name="value">The value of the decorated property, "deliveryDateTime" in the following example:
        /// <code>
        /// [AB_DateRangeIf("channelBankIdentifier", MinDatePropertyName = "TodaysDateTime", MaxDatePropertyName = "PayExpireDateTime")]
        /// public DateTime DeliveryDateTime { get; set; }
        /// </code>
        /// </param>
        /// <param name="validationContext">The context object which contains access to the entire object containing all the properties</param>
        /// <returns>The returned status of the DateRangeIf validation</returns>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var dependentPropertyValue = validationContext.ObjectType.GetProperty(OtherPropertyName)
                                                          .GetValue(validationContext.ObjectInstance, null);

            var OPV_IsStringType = OtherPropertyValue is string;

            var ifcondition = OPV_IsStringType ? ( dependentPropertyValue != null && ( OtherPropertyValue == null || Regex.IsMatch( dependentPropertyValue.ToString(), (string)OtherPropertyValue ) ) )
                              : ( dependentPropertyValue != null && ( OtherPropertyValue == null || dependentPropertyValue.Equals( OtherPropertyValue ) ) );

            if (!ifcondition) return ValidationResult.Success;
            return base.IsValid(value, validationContext);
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
        ///     data-val-daterangeif="Date must be on or after .1/1/2015 and no later than 1/31/2015"
        ///     data-val-daterangeif-otherpropertyname="channelBankIdentifier"
        ///     data-val-daterangeif-otherpropertyvalue="300"
        ///     data-val-required="Beneficiary Date or Time of Issue is required" 
        ///     data-val-regex="^(?:\^\(0\[1-9\]\|1\[012\]\\)(0\[1-9\]\|\[12\]\[0-9\]\|3+\(0\[1-9\]\|\[01\]\\)\{2\|\[0-9\]\{4\})?\(\s+(\[0-1\]\[0-9\])\(:\(\[0-5\]\[0-9\]\)\{1,2\) *\(\[AaPp\]\[Mm\]\)?\\)?$" 
        ///     data-val-regex-pattern="^(?:(0[1-9]|1[012])(0[1-9]|[12][0-9]|3[01])([0-9]{4})?(\s+([0-1][0-9]):([0-5][0-9]){1,2} *([AaPp][Mm])?)?)?$"
        ///     id="BeneficiaryDateTimeOfIssue"
        ///     name="BeneficiaryDateOfIssue" value="" type="text">
        /// </code>
        /// <para>
        /// The presence of the channelBankIdentifier="300" property drives the requirement for a value to be present
        /// </para>
        /// <para>
        /// The specific range check, .05/01/2015 and on or before .05/31/2016 is set in the server side logic but when the IsValid() method
        /// indicates a need for data the client page executes the needed JavaScript (a jQuery custom validator)
        /// </para>
        /// <para>
        /// Be sure to set the FormatErrorMessage appropriately, all parameters for error messages need to be built into the actual error text
        /// When using MinDatePropertyName, the compare operation will ensure that the value of the decorated property is greater
        /// than or equal to the value of the DateTime property bearing the name of the MinDatePropertyName string. If the FormatErrorMessage
        /// information provided is not consistent with this the validation error messaging may be misleading
        /// </para>
        /// <para>
        /// Similarly, when using a MaxDatePropertyName, the compare operation will ensure that the value of the decorated property is 
        /// less than or equal to the value of the DateTime property bearing the name of the MaxDatePropertyName string
        /// </para>
        /// </remarks>
        /// <param name="metadata">Metadata with information about the property</param>
        /// <param name="context">The context object</param>
        /// <returns>The JavaScript validation rule</returns>
        public new IEnumerable<ModelClientValidationRule> GetClientValidationRules(ModelMetadata metadata, ControllerContext context)
        {
            var rule = new ModelClientValidationRule
            {
                ErrorMessage = FormatErrorMessage(metadata.GetDisplayName()),
                ValidationType = "daterangeif"
            };
            rule.ValidationParameters["otherpropertyname"] = OtherPropertyName;
            rule.ValidationParameters["otherpropertyvalue"] = OtherPropertyValue;
            yield return rule;
        }

        #endregion

    }
}
