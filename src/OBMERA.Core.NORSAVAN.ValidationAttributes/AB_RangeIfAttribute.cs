namespace OBMERA.Core.NORSAVAN.ValidationAttributes
{
    #region Using Directives

    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Text.RegularExpressions;
    using System.Web.Mvc;
    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// Range If attribute is an MVC-only extension to the standard
    /// Range notation attribute in that the range notation is only applied
    /// subject to another condition of another property having a particular
    /// value
    /// </summary>
    /// <remarks>This attribute should be applied to a string data model type for MVC pages
    /// This is an MVC-only unique feature
    /// </remarks>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple=false)]
    public class AB_RangeIfAttribute : RangeAttribute, IClientValidatable
    {

        #region Properties

        /// <summary>
        /// Name of the actual property under test
        /// </summary>
        /// <example>In the following example, "routingAction" is the name of the property under test
        /// <code>
        /// [AB_RangeIf(13, 17, "routingAction", OtherPropertyValue = "FORWARD|BOTH")]
        /// public int? startStatusCode { get; set; }
        /// </code>
        /// </example>
        public string OtherPropertyName { get; private set; }

        /// <summary>
        /// The optional value of the property under test for conditional activation of the RangeIf validation condition
        /// </summary>
        public object OtherPropertyValue { get; set; }

        #endregion

        /// <summary>
        /// Constructor for the RangeIf Validation attribute to be bound to a property
        /// </summary>
        /// <param name="minimum">The minimum inclusive value of an unsigned double range of values</param>
        /// <param name="maximum">The maximum inclusive value of an unsigned double range of values</param>
        /// <param name="otherPropertyName">String name of the actual property under test</param>
        public AB_RangeIfAttribute(double minimum, double maximum, string otherPropertyName): base(minimum, maximum)
        {
            OtherPropertyName = otherPropertyName;
        }

        /// <summary>
        /// Constructor for the RangeIf Validation attribute to be bound to a property
        /// </summary>
        /// <param name="minimum">The minimum inclusive value of an unsigned integer range of values</param>
        /// <param name="maximum">The maximum inclusive value of an unsigned integer range of values</param>
        /// <param name="otherPropertyName">String name of the actual property under test</param>
        public AB_RangeIfAttribute(int minimum, int maximum, string otherPropertyName) : base(minimum, maximum)
        {
            OtherPropertyName = otherPropertyName;
        }

        /// <summary>
        /// Constructor for the RangeIf Validation attribute to be bound to a property
        /// </summary>
        /// <param name="type">The type of the supplied range minimums and maximums</param>
        /// <param name="minimum">The minimum inclusive value of an unsigned range of values</param>
        /// <param name="maximum">The maximum inclusive value of an unsigned range of values</param>
        /// <param name="otherPropertyName">String name of the actual property under test</param>
        public AB_RangeIfAttribute(Type type, string minimum, string maximum, string otherPropertyName)
            : base(type, minimum, maximum)
        {
            OtherPropertyName = otherPropertyName;
        }

        /// <summary>
        /// Override the IsValid method to implement the server-side conditional RangeIf Validation attribute
        /// test
        /// </summary>
        /// <param name="value">The value of the decorated property, "messageNumber" in the following example:
        /// <code>
        /// [AB_RangeIf(13, 17, "startStatusCode", 
        ///                     ErrorMessage = "Start status code can only be in the range of 13 - 17 if the routing action is specified as 'FORWARD' or 'BOTH'")]
        /// public int? messageNumber { get; set; }
        /// </code>
        /// </param>
        /// <param name="validationContext">The context object which contains access to the entire object containing all the properties</param>
        /// <returns>The returned status of the RangeIf validation</returns>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (value is string && Regex.IsMatch((string)value, @"\d")) value = Regex.Replace((string)value, @"[^\d\.\-]", "");        // Turn this into a numeric value for range checking
            var dependentPropertyValue = validationContext.ObjectType.GetProperty(OtherPropertyName).GetValue(validationContext.ObjectInstance, null);

            var isStringType = OtherPropertyValue is string;

            var ifcondition = isStringType ? ( dependentPropertyValue != null && ( OtherPropertyValue == null || Regex.IsMatch(dependentPropertyValue.ToString(), (string)OtherPropertyValue) ) )
                              : ( dependentPropertyValue != null && ( OtherPropertyValue == null || dependentPropertyValue.Equals(OtherPropertyValue) ) );

            if (!ifcondition) return ValidationResult.Success;
            return base.IsValid(value, validationContext);
        }

        /// <summary>
        /// This custom IClientValidatable method provides the attribute with the ability to
        /// emit Unobtrusive Validation client code which produces the
        /// actual client side HTML elements needed to orchestrate validation
        /// </summary>
        /// <remarks>This is an HTML5 notation example:
        /// <code>
        /// &lt;input
        ///     class="form-control text-box error"
        ///     data-val="true" 
        ///     data-val-rangeif="Start status code can only be in the range of 13 - 17 if the routing action is specified as 'FORWARD' or 'BOTH'"
        ///     data-val-rangeif-max="17"  
        ///     data-val-rangeif-min="13"
        ///     data-val-rangeif-otherpropertyname="messageNumber"
        ///     data-val-rangeif-otherpropertyvalue="100"
        ///     data-val-number="The field Start Status Code must be a number."
        ///     data-val-range="The field Start Status Code must be between 13 and 17."
        ///     data-val-regex="^(?:\d*\.?\d*)?$" 
        ///     data-val-regex-pattern="^(?:\d*\.?\d*)?$"
        ///     id="startStatusCode"
        ///     name="startStatusCode" value="" type="text">
        /// </code>
        /// </remarks>
        /// <param name="metadata">Metadata with information about the property</param>
        /// <param name="context">The context object</param>
        /// <returns>The JavaScript validation rule</returns>
        public new IEnumerable<ModelClientValidationRule> GetClientValidationRules(ModelMetadata metadata, ControllerContext context)
        {
            var rule = new ModelClientValidationRangeRule(FormatErrorMessage(metadata.GetDisplayName()), this.Minimum, this.Maximum)
            {
                ValidationType = "rangeif"
            };
            rule.ValidationParameters["otherpropertyname"] = this.OtherPropertyName;
            rule.ValidationParameters["otherpropertyvalue"] = this.OtherPropertyValue;
            yield return rule;
        }
    }
}
