/*
 * Validation attribute that fails when a property's value is missing, where missing means null,
 * blank text, or equal to a freshly created default of the property type.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace OBMERA.Core.NORSAVAN.Base
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class AB_RequiredField : AB_ValidationAttribute
	{
		public AB_RequiredField(string MessageIdToShowWhenValueNotSupplied = "BasicRequiredFieldError")
			: base(MessageIdToShowWhenValueNotSupplied)
		{
		}

		protected override ValidationResult IsValid(object value, ValidationContext validationContext)
		{
			// The context must be loaded first, because the entity and property info checked below
			// come from it.
			am_InitializePropertiesFromValidationContext(validationContext);

			if (ap_ContextEntity == null) return ValidationResult.Success;

			if (am_SkipValidationBasedOnTriggerOrLocation()) return ValidationResult.Success;

			if (am_SkipValidationBasedOnPropertiesToValidate(validationContext)) return ValidationResult.Success;

			bool valueMissing = false;
			if (value == null)
			{
				valueMissing = true;
			}
			else if (value is string)
			{
				if (String.IsNullOrWhiteSpace(value as string))
				{
					valueMissing = true;
				}
			}
			else if (ap_ContextPropertyInfo.ap_PropertyType.IsValueType
				|| (!ap_ContextPropertyInfo.ap_PropertyType.IsAbstract && !ap_ContextPropertyInfo.ap_PropertyType.IsArray
					&& ap_ContextPropertyInfo.ap_PropertyType.GetConstructor(Type.EmptyTypes) != null))
			{
				object defaultValue = Activator.CreateInstance(ap_ContextPropertyInfo.ap_PropertyType);
				if (value.Equals(defaultValue))
				{
					valueMissing = true;
				}
			}

			if (valueMissing)
			{
				var message = am_GetErrorMessage(validationContext.MemberName, new string[] { validationContext.DisplayName });
				// The error is recorded on the entity as well as returned.
				ap_ContextEntity.am_SetPropertyModelErrorFlag(validationContext.MemberName, message, true);
				return new ValidationResult(message.Text);
			}
			else return ValidationResult.Success;
		}
	}
}
