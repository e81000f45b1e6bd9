namespace OBMERA.Core.NORSAVAN.ValidationAttributes
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Reflection;
    using System.Web.Mvc;
    using System.Web.WebPages;

    #endregion

    /// <summary>
    /// Date Range Attribute is an MVC-only feature which checks for the proper
    /// combination of client side and server side data integrity based on DateTime values
    /// through the <see cref="ValidationResult"/> IsValid method
    /// </summary>
    /// <remarks>
    /// This attribute should be applied to a single-value DateTime data model property for MVC pages
    /// This is an MVC-only unique feature
    /// </remarks>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class AB_DateRangeAttribute : ValidationAttribute, IClientValidatable
    {
        #region Properties

        /// <summary>
        /// Minimum Date Property Name
        /// </summary>
        public string MinDatePropertyName { get; set; }

        /// <summary>
        /// Maximum Date Property Name
        /// </summary>
        public string MaxDatePropertyName { get; set; }

        #endregion

        #region IsValid override

        /// <summary>
        /// Override the IsValid method to implement the server-side date range verifications
        /// </summary>
        /// <param name="value">The value of the decorated property, "deliveryDateTime" in the following example:
        /// <code>
        /// [AB_DateRange( MinDatePropertyName = "DeliveryMinDateTime", MaxDatePropertyName = "DeliveryMaxDateTime" )]
        /// public DateTime DeliveryDateTime { get; set; }
        /// </code>
        /// </param>
        /// <param name="validationContext">The context object used to pass on the value of the DisplayName of the property</param>
        /// <returns>The returned status of the date range validation</returns>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (value == null) return ValidationResult.Success;
            DateTime v;
            if (value is DateTime?) v = (value as DateTime?).Value;
            else if (value is string) 
                if (!DateTime.TryParse(value as string, out v) )
                    return new ValidationResult(FormatErrorMessage(validationContext.DisplayName));
                else;
            else return new ValidationResult(FormatErrorMessage(validationContext.DisplayName));

            PropertyInfo minProp = String.IsNullOrWhiteSpace(MinDatePropertyName) ? null : validationContext.ObjectType.GetProperty(MinDatePropertyName);
            object objMin = minProp == null ? null : minProp.GetValue(validationContext.ObjectInstance, null);
            if (objMin != null)
            {
                DateTime vMinDateTime;
                if (objMin is DateTime?) vMinDateTime = (objMin as DateTime?).Value;
                else if (objMin is string)
                    if (!DateTime.TryParse(objMin as string, out vMinDateTime))
                        return new ValidationResult(FormatErrorMessage(validationContext.DisplayName));
                    else;
                else return new ValidationResult(FormatErrorMessage(validationContext.DisplayName));

                if (v < vMinDateTime) return new ValidationResult(FormatErrorMessage(validationContext.DisplayName));
            }

            PropertyInfo maxProp = String.IsNullOrWhiteSpace(MaxDatePropertyName) ? null : validationContext.ObjectType.GetProperty(MaxDatePropertyName);
            object objMax = maxProp == null ? null : maxProp.GetValue(validationContext.ObjectInstance, null);
            if (objMax != null)
            {
                DateTime vMaxDateTime;
                if (objMax is DateTime?) vMaxDateTime = (objMax as DateTime?).Value;
                else if (objMax is string)
                    if (!DateTime.TryParse(objMax as string, out vMaxDateTime))
                        return new ValidationResult(FormatErrorMessage(validationContext.DisplayName));
                    else;
                else return new ValidationResult(FormatErrorMessage(validationContext.DisplayName));

                if (v > vMaxDateTime ) return new ValidationResult(FormatErrorMessage(validationContext.DisplayName));
            }

            return ValidationResult.Success;
        }

        #endregion

        #region Other IClientValidatable methods

        /// <summary>
        /// This custom IClientValidatable method provides the attribute with the ability to
        /// emit Unobtrusive Validation client code which produces the
        /// actual client side HTML elements needed to orchestrate validation
        /// </summary>
        /// <remarks>
        /// An HTML5 notation example for the following where I want to ensure that the Return Status Date Time is not earlier
        /// than than the Transfer Request Date Time and not later than the maximum forecasted delivery time for the package
        /// as a range result is:
        /// <code>
        /// [AB_DateRange( MinDatePropertyName = "TransferRequestDateTime", MaxDatePropertyName = "DeliveryMaxDateTime" )]
        /// public DateTime ReturnStatusDateTime { get; set; }
        /// </code>
        /// <code>
        /// &lt;input
        ///     data-val="true" 
        ///     data-val-daterange="Return status code date and time must be on or after 01/01/2015 08:00 AM and no later than 01/02/2015 3:00 PM"
        ///     id="ReturnStatusDateTime"
        ///     name="ReturnStatusDateTime" value="" type="text">
        /// </code>
        /// Be sure to set the FormatErrorMessage appropriately, all parameters for error messages need to be built into the actual error text
        /// When using MinDatePropertyName, the compare operation will ensure that the value of the decorated property is greater
        /// than or equal to the value of the DateTime property bearing the name of the MinDatePropertyName string. If the FormatErrorMessage
        /// information provided is not consistent with this the validation error messaging may be misleading
        /// <para></para>
        /// Similarly, when using a MaxDatePropertyName, the compare operation will ensure that the value of the decorated property is 
        /// less than or equal to the value of the DateTime property bearing the name of the MaxDatePropertyName string
        /// </remarks>
        /// <param name="metadata">Metadata with information about the property</param>
        /// <param name="context">The context object</param>
        /// <returns>The JavaScript validation rule</returns>
        public IEnumerable<ModelClientValidationRule> GetClientValidationRules(ModelMetadata metadata, ControllerContext context)
        {
            ModelClientValidationRule rule = new ModelClientValidationRule()
            {
                ErrorMessage = FormatErrorMessage(metadata.GetDisplayName()),
                ValidationType = "daterange"
            };
            yield return rule;
        }

        #endregion
    }
}
