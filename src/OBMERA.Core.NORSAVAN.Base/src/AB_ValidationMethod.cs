/*
 * Validation attribute, repeatable per property, that delegates to a class implementing
 * AB_IValidation given by type. The constructor checks for the interface, the validator instance
 * is created on first use and then reused, and IsValid runs the shared context and skip checks
 * before calling the validator with the entity and member name.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace OBMERA.Core.NORSAVAN.Base
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
	public class AB_ValidationMethod : AB_ValidationAttribute
	{
		private Type _ValidationClassType;
		/// <summary>
		/// Created once per attribute instance and kept for later validations.
		/// </summary>
		private AB_IValidation _ValClass;

		internal AB_ValidateMethodReturnArgs am_InvokeValidation(AB_ValidateMethodsInputArgs args)
		{
			if (_ValClass == null)
			{
				_ValClass = Activator.CreateInstance(_ValidationClassType) as AB_IValidation;
			}
			return _ValClass.Validate(args);
		}

		public AB_ValidationMethod(Type ValidationClassType, string ErrorMessageID = "BasicValidationError")
			: base(ErrorMessageID)
		{
			// The interface is looked up by its plain name, case-sensitively; a type lacking it
			// throws at construction.
			if (ValidationClassType.GetInterface("AB_IValidation", false) == null)
			{
				throw new Exception("The Validation Class Type must inherit from AB_IValidation<T> where T : AB_BusinessObjectEntityBase");
			}
			this._ValidationClassType = ValidationClassType;
		}

		protected override ValidationResult IsValid(object value, ValidationContext validationContext)
		{
			am_InitializePropertiesFromValidationContext(validationContext);

			if (ap_ContextEntity == null) return ValidationResult.Success;

			if (am_SkipValidationBasedOnTriggerOrLocation()) return ValidationResult.Success;

			if (am_SkipValidationBasedOnPropertiesToValidate(validationContext)) return ValidationResult.Success;

			// The validator receives the entity and member name, not the value passed to IsValid.
			AB_ValidateMethodReturnArgs args = am_InvokeValidation(new AB_ValidateMethodsInputArgs(ap_ContextEntity, validationContext.MemberName));
			if (args.ap_IsValid)
				return ValidationResult.Success;
			else
			{
				var message = am_GetErrorMessage(validationContext.MemberName, new string[] { validationContext.DisplayName });
				ap_ContextEntity.am_SetPropertyModelErrorFlag(validationContext.MemberName, message, true);
				return new ValidationResult(message.Text);
			}
		}
	}
}
