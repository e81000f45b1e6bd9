/*
 * Validation attribute that bounds the character length of a value's ToString form, with a decimal
 * form that derives its maximum from the digit count. IsValid follows the same sequence as the
 * other validators: it loads the context, returns success when there is no entity or a skip rule
 * applies, then checks the length and flags the property on failure.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace OBMERA.Core.NORSAVAN.Base
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class AB_Length : AB_ValidationAttribute
	{
		private int _MinLength;
		private int _MaxLength;

		public int ap_DecimalLength
		{
			get;
			set;
		}

		public int ap_DecimalPlaces
		{
			get;
			set;
		}

		public bool ap_IsForDecimal
		{
			get;
			set;
		}

		public int ap_MinLength
		{
			get { return this._MinLength; }
			set { this._MinLength = value; }
		}

		/// <summary>
		/// There is no setter, so the maximum is fixed by the constructor used.
		/// </summary>
		public int ap_MaxLength
		{
			get { return this._MaxLength; }
		}

		public AB_Length(int length, string invalidMessageId = "BasicLengthError")
			: base(invalidMessageId)
		{
			this._MinLength = 0;
			this._MaxLength = length;
		}

		public AB_Length(int decimalLength, int decimalPlaces, string MessageIdToShowIfInError = "BasicLengthError")
			: base(MessageIdToShowIfInError)
		{
			this._MinLength = 0;
			// Two characters over the digit count, so a decimalLength of 5 allows strings up to 7
			// long.
			this._MaxLength = decimalLength + 2;
			this.ap_DecimalLength = decimalLength;
			this.ap_DecimalPlaces = decimalPlaces;
			this.ap_IsForDecimal = true;
		}

		public override string FormatErrorMessage(string name)
		{
			// Message arguments are display name, minimum and maximum, in that order, matching the
			// IsValid failure path.
			var message = am_GetErrorMessage(null, new string[] { name, ap_MinLength.ToString(), ap_MaxLength.ToString() });
			return message.Text;
		}

		protected override ValidationResult IsValid(object value, ValidationContext validationContext)
		{
			am_InitializePropertiesFromValidationContext(validationContext);

			if (ap_ContextEntity == null) return ValidationResult.Success;

			if (am_SkipValidationBasedOnTriggerOrLocation()) return ValidationResult.Success;

			if (am_SkipValidationBasedOnPropertiesToValidate(validationContext)) return ValidationResult.Success;

			if (value == null) return ValidationResult.Success;

			Type valueType = ap_ContextPropertyInfo.ap_PropertyType;
			// Only string, double, decimal and int properties are checked; any other declared type
			// passes.
			if (valueType != typeof(string) && valueType != typeof(double) && valueType != typeof(decimal) && valueType != typeof(Int32)) return ValidationResult.Success;

			// Length is measured on ToString, which is culture-formatted for numbers: 12.5m gives
			// "12.5", length 4.
			string stringValue = value.ToString();
			if (stringValue.Length > ap_MaxLength || stringValue.Length < ap_MinLength)
			{
				// String length is not within constraints
				var message = am_GetErrorMessage(validationContext.MemberName, new string[] { validationContext.DisplayName, ap_MinLength.ToString(), ap_MaxLength.ToString() });
				ap_ContextEntity.am_SetPropertyModelErrorFlag(validationContext.MemberName, message, true);
				return new ValidationResult(message.Text);
			}
			return ValidationResult.Success;
		}
	}
}
