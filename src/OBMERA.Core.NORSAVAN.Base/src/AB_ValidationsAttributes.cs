/*
 * Three concrete validation attributes share one IsValid pipeline from AB_ValidationAttribute.
 * Each loads the context and passes when there is no Entity item. It also passes when the trigger,
 * location or PropertiesToValidate checks say to skip; otherwise it evaluates the value. On
 * failure it builds an AB_Message with the display name as the first placeholder and flags the
 * property on the entity through am_SetPropertyModelErrorFlag. It then returns a ValidationResult
 * with the message text. AB_CustomValidationAttribute delegates to an overridable am_Validate,
 * AB_ValidateRange tests inclusive bounds, and AB_ValidateList tests membership in a fixed list.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Reflection;
using OBMERA.Core.NORSAVAN.DataController;

#endregion

namespace OBMERA.Core.NORSAVAN.Base
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
	public class AB_CustomValidationAttribute : AB_ValidationAttribute
	{
		//The virtual method will allow comparisons for dependant fields
		//This should not be the primary validation for a field, but should be used
		//For dependant field validations

		//For Example:
		//When a patient has medicaid, this field is required
		//If the patient does not have medicaid, this field is not editable

		//Return a validation for a property error
		public virtual AB_ValidateMethodReturnArgs am_Validate(object value)
		{
			// Returns null by default, which IsValid treats as valid; an override fails a value by
			// returning args with ap_IsValid false.
			return null;
		}

		public AB_CustomValidationAttribute(string ErrorMessageID = "BasicValidationError") : base(ErrorMessageID)
		{
		}

		protected override ValidationResult IsValid(object value, ValidationContext validationContext)
		{
			am_InitializePropertiesFromValidationContext(validationContext);
			if (ap_ContextEntity == null) return ValidationResult.Success;
			if (am_SkipValidationBasedOnTriggerOrLocation()) return ValidationResult.Success;
			if (am_SkipValidationBasedOnPropertiesToValidate(validationContext)) return ValidationResult.Success;

			AB_ValidateMethodReturnArgs result = am_Validate(value);
			if (result == null || result.ap_IsValid) return ValidationResult.Success;

			// Only the display name is passed as a placeholder value.
			AB_Message message = am_GetErrorMessage(validationContext.MemberName, validationContext.DisplayName);
			ap_ContextEntity.am_SetPropertyModelErrorFlag(validationContext.MemberName, message, true);

			return new ValidationResult(message.Text);
		}
	}

	/// <summary>
	///     The range validation attribute works on IComparable entities and uses the IComparable entities compareTo method to
	///     ensure the values are inside the range.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class AB_ValidateRange : AB_ValidationAttribute
	{
		public AB_RangeInErrorWhen ap_InErrorWhen { get; private set; }
		public IComparable ap_LowValue { get; internal set; }
		public IComparable ap_HighValue { get; internal set; }

		public bool ap_AllowNullBlankOrZeroValue { get; set; }

		#region Overrides

		/// <summary>
		/// A null message ID picks BasicOutOfRangeError or BasicInRangeError depending on
		/// InErrorWhen. Attribute arguments are constants, so bounds arrive as numbers or strings.
		/// A bound that is null or not IComparable throws when the attribute is constructed.
		/// </summary>
		public AB_ValidateRange(string ErrorMessageID, object InclusiveLowValue, object InclusiveHighValue,
			AB_RangeInErrorWhen InErrorWhen)
			: base(ErrorMessageID ?? (InErrorWhen == AB_RangeInErrorWhen.InErrorWhenOutOfRange
				? "BasicOutOfRangeError"
				: "BasicInRangeError"))
		{
			ap_LowValue = InclusiveLowValue as IComparable;
			ap_HighValue = InclusiveHighValue as IComparable;
			ap_InErrorWhen = InErrorWhen;

			if (ap_LowValue == null || ap_HighValue == null)
				throw new Exception(
					"AB_ValidationRange: Low or High values may not be null and the types must inherit the IComparable interface");
		}

		public AB_ValidateRange(object InclusiveLowValue, object InclusiveHighValue, AB_RangeInErrorWhen InErrorWhen)
			: this(null, InclusiveLowValue, InclusiveHighValue, InErrorWhen)
		{
		}

		public override string FormatErrorMessage(string name)
		{
			// The placeholders are the display name, then the low and high bounds.
			AB_Message message = am_GetErrorMessage(null, name, ap_LowValue.ToString(), ap_HighValue.ToString());
			return message.Text;
		}

		protected override ValidationResult IsValid(object value, ValidationContext validationContext)
		{
			am_InitializePropertiesFromValidationContext(validationContext);
			if (ap_ContextEntity == null) return ValidationResult.Success;
			if (am_SkipValidationBasedOnTriggerOrLocation()) return ValidationResult.Success;
			if (am_SkipValidationBasedOnPropertiesToValidate(validationContext)) return ValidationResult.Success;

			bool isInErrorFlagSet = false;
			Type propType;
			// Date properties may take string bounds that are split on '-' into year, month and
			// day, e.g. "2000-01-31" becomes 31 January 2000. The DateTime replaces the stored
			// bound, so later calls skip this block. A string without '-' stays a string.
			if ((ap_ContextPropertyInfo.ap_PropertyType == typeof (DateTime) ||
			     ap_ContextPropertyInfo.ap_PropertyType == typeof (DateTime?)) && ap_LowValue.GetType() != typeof (DateTime) &&
			    ap_LowValue.GetType() == typeof (string))
			{
				try
				{
					string year, month, day;
					string[] dateArr = null;
					if (((string) ap_LowValue).Contains("-"))
					{
						dateArr = ((string) ap_LowValue).Split('-');
					}
					if (dateArr != null)
					{
						year = dateArr[0];
						month = dateArr[1];
						day = dateArr[2];
						ap_LowValue =
							new DateTime(int.Parse(year), int.Parse(month), int.Parse(day));
					}
					dateArr = null;
					if (((string) ap_HighValue).Contains("-"))
					{
						dateArr = ((string) ap_HighValue).Split('-');
					}
					if (dateArr != null)
					{
						year = dateArr[0];
						month = dateArr[1];
						day = dateArr[2];
						ap_HighValue =
							new DateTime(int.Parse(year), int.Parse(month), int.Parse(day));
					}
				}
				catch
				{
					// Any exception while parsing the dates ends validation as successful, without
					// checking the range.
					return ValidationResult.Success;
				}
			}
			// For a generic property type the first type argument is used, so int? is compared as
			// int.
			if (ap_ContextPropertyInfo.ap_PropertyType.IsGenericType)
			{
				propType = ap_ContextPropertyInfo.ap_PropertyType.GetGenericArguments()[0];
			}
			else
			{
				propType = ap_ContextPropertyInfo.ap_PropertyType;
			}


			// Only a ToString of exactly "0" counts as zero; a decimal 0.00m prints its two
			// decimal places and is range-checked.
			if (ap_AllowNullBlankOrZeroValue && (value == null || string.IsNullOrEmpty(value.ToString()) ||
			                                     value.ToString() == "0"))
			{
				isInErrorFlagSet = false;
			}
			else if (value == null && !ap_AllowNullBlankOrZeroValue)
			{
				// Without the allow flag, a null value is an error whatever the bounds are.
				isInErrorFlagSet = true;
			}
			else if (propType.GetInterface("IComparable", false) != null && value != null
					&& ap_LowValue != null && ap_HighValue != null)
			{
				// Reached only when the property type implements IComparable; other types get no
				// range check and pass.
				bool isInRange = false;

				MethodInfo convertMethod = null;
				// A bound whose type differs from the property type goes through the type's static
				// Parse(string, NumberStyles) with NumberStyles.Any. For example, int bounds 1 and
				// 10 on a decimal property become 1m and 10m and replace the stored bounds. Types
				// without that overload, such as DateTime, keep the bound as it is.
				if (ap_LowValue.GetType() != propType)
				{
					try
					{
						convertMethod = propType.GetMethod("Parse",
							BindingFlags.Static | BindingFlags.Public, Type.DefaultBinder,
							new Type[] {typeof (string), typeof (NumberStyles)}, null);
					}
					catch
					{
					}
					if (convertMethod != null)
					{
						// Invoking a static method ignores the target object, so passing value
						// here does not affect the call.
						ap_LowValue =
							convertMethod.Invoke(value, new object[] {ap_LowValue.ToString(), NumberStyles.Any}) as IComparable;
					}
				}
				if (ap_HighValue.GetType() != propType)
				{
					// Reuses the Parse method found for the low bound, since both lookups are made
					// on the same property type.
					if (convertMethod == null)
					{
						try
						{
							convertMethod = propType.GetMethod("Parse",
								BindingFlags.Static | BindingFlags.Public, Type.DefaultBinder,
								new Type[] {typeof (string), typeof (NumberStyles)}, null);
						}
						catch
						{
						}
					}
					if (convertMethod != null)
					{
						ap_HighValue =
							convertMethod.Invoke(value, new object[] {ap_HighValue.ToString(), NumberStyles.Any}) as IComparable;
					}
				}

				// Both ends are inclusive: low 1, high 10 and value 10 give 1 ≤ 10 and 10 ≥ 10, so
				// the value is in range. For built-in types, CompareTo throws ArgumentException
				// when the value's type still differs from the bound's.
				if (ap_LowValue.CompareTo(value) <= 0)
				{
					if (ap_HighValue.CompareTo(value) >= 0)
						isInRange = true;
				}

				// OutOfRange flags values outside the bounds; InRange flags values inside them.
				if (ap_InErrorWhen == AB_RangeInErrorWhen.InErrorWhenOutOfRange && !isInRange)
				{
					isInErrorFlagSet = true;
				}
				else if (ap_InErrorWhen == AB_RangeInErrorWhen.InErrorWhenInRange && isInRange)
				{
					isInErrorFlagSet = true;
				}
			}

			if (isInErrorFlagSet)
			{
				// The placeholders are the display name and the low and high bounds, after any
				// conversion above.
				AB_Message message = am_GetErrorMessage(validationContext.MemberName, validationContext.DisplayName,
					ap_LowValue.ToString(), ap_HighValue.ToString());

				//update error flag on entity
				ap_ContextEntity.am_SetPropertyModelErrorFlag(validationContext.MemberName, message, true);
				return new ValidationResult(message.Text);

			}
			return ValidationResult.Success;
		}

		#endregion
	}

	/// <summary>
	///     The list validation uses comparisons for IComparable entities to determine if the value is inside the list.  If the
	///     items are not IComparable, there will be an exception thrown.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class AB_ValidateList : AB_ValidationAttribute
	{
		public AB_InErrorWhen ap_InErrorWhen { get; private set; }
		public object[] ap_Values { get; private set; }

		/// <summary>
		/// Matching is case-sensitive unless this is set to false, and the setting affects only
		/// string values.
		/// </summary>
		private bool _IsCaseSenstive = true;

		public bool ap_IsCaseSensitive
		{
			get { return _IsCaseSenstive; }
			set { _IsCaseSenstive = value; }
		}

		public bool ap_AllowNullBlankOrZeroValue { get; set; }

		#region Overrides

		public AB_ValidateList(AB_InErrorWhen InErrorWhen, params object[] ListValues)
			: this(null, InErrorWhen, ListValues)
		{
		}

		/// <summary>
		/// A null message ID picks BasicInListValidationError or BasicNotInListValidationError
		/// depending on InErrorWhen.
		/// </summary>
		public AB_ValidateList(string ErrorMessageID, AB_InErrorWhen InErrorWhen, params object[] ListValues)
			: base(ErrorMessageID ?? (InErrorWhen == AB_InErrorWhen.InErrorWhenValueIsInList
				? "BasicInListValidationError"
				: "BasicNotInListValidationError"))
		{
		    if (ListValues == null || ListValues.Length == 0)
		    {
		        throw new Exception("AB_ValidateList: The list values must not be null and must contain atleast one value");
		    }

		    var hasFailure = false;
			Type firstType = null;
			// Every value must implement IComparable and have the first value's exact runtime
			// type, so 1 and 1L together throw.
			foreach (object listVal in ListValues)
			{
				if (firstType == null)
					firstType = listVal.GetType();
				if (!(listVal is IComparable) || listVal.GetType() != firstType)
				{
					hasFailure = true;
					break;
				}
			}
			if (hasFailure)
				throw new Exception(
					"AB_ValidateList: The elements within the list of values must all be of the same type which implements IComparable");

			ap_InErrorWhen = InErrorWhen;
			ap_Values = ListValues;
		}

		public override string FormatErrorMessage(string name)
		{
			var parms = new List<string> {name};
			parms.AddRange(ap_Values.Select(o => null != o ? o.ToString() : null));

			AB_Message message = am_GetErrorMessage(null, parms.ToArray());
			return message.Text;
		}

		protected override ValidationResult IsValid(object value, ValidationContext validationContext)
		{
			am_InitializePropertiesFromValidationContext(validationContext);

			if (ap_ContextEntity == null) return ValidationResult.Success;
			if (am_SkipValidationBasedOnTriggerOrLocation()) return ValidationResult.Success;
			if (am_SkipValidationBasedOnPropertiesToValidate(validationContext)) return ValidationResult.Success;

			if (ap_Values == null || ap_Values.Length == 0) return ValidationResult.Success;

			Type propType;
			if (ap_ContextPropertyInfo.ap_PropertyType.IsGenericType)
			{
				propType = ap_ContextPropertyInfo.ap_PropertyType.GetGenericArguments()[0];
			}
			else
			{
				propType = ap_ContextPropertyInfo.ap_PropertyType;
			}


			bool isInErrorFlagSet = false;
			// Null, blank and "0" are handled the same way as in the range attribute.
			if (ap_AllowNullBlankOrZeroValue && (value == null || string.IsNullOrEmpty(value.ToString()) ||
			                                     value.ToString() == "0"))
			{
				isInErrorFlagSet = false;
			}
			else if (value == null && !ap_AllowNullBlankOrZeroValue)
			{
				isInErrorFlagSet = true;
			}
			else if (propType.GetInterface("IComparable", false) != null)
			{
				// Reached only when the property type implements IComparable; other types pass.
				bool isInList = false;
				foreach (object o in ap_Values)
				{
					// Matching uses Equals on boxed values, so types must agree exactly: an int 5
					// in the list does not match a long 5. With ap_IsCaseSensitive false, "A" in
					// the list also matches "a" by ordinal comparison.
					if (o == null && value == null || (o != null && (o.Equals(value) ||
						(!ap_IsCaseSensitive && o is string && value is string &&
						 string.Equals((string) o, (string) value, StringComparison.OrdinalIgnoreCase)))))
					{
						isInList = true;
						break;
					}
				}

				// InList flags a match; NotInList flags the absence of one.
				if (ap_InErrorWhen == AB_InErrorWhen.InErrorWhenValueIsInList && isInList)
				{
					isInErrorFlagSet = true;
				}
				else if (ap_InErrorWhen == AB_InErrorWhen.InErrorWhenValueIsNotInList && !isInList)
				{
					isInErrorFlagSet = true;
				}
			}

			if (isInErrorFlagSet)
			{
				// The placeholders are the display name followed by every list value as text, with
				// null entries left null.
				var values = new List<string> {validationContext.DisplayName};
				values.AddRange(ap_Values.Select(o => null != o ? o.ToString() : null));

				AB_Message message = am_GetErrorMessage(validationContext.MemberName, values.ToArray());

				//update error flag on entity
				ap_ContextEntity.am_SetPropertyModelErrorFlag(validationContext.MemberName, message, true);
				return new ValidationResult(message.Text);
			}
			return ValidationResult.Success;
		}

		#endregion
	}
}
