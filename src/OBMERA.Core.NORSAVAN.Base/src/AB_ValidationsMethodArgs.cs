/*
 * Argument types for custom validation: one pairs an entity with the property name to check, the
 * other carries the pass or fail result.
 */
#region Imports

using System.ComponentModel.DataAnnotations;

#endregion

namespace OBMERA.Core.NORSAVAN.Base
{
	public class AB_ValidateMethodsInputArgs
	{
		public AB_BusinessObjectEntityBase ap_EntityToValidate { get; set; }
		public string ap_PropertyNameToValidate { get; set; }

		public AB_ValidateMethodsInputArgs(AB_BusinessObjectEntityBase EntityToValidate, string PropertyNameToValidate)
		{
			ap_EntityToValidate = EntityToValidate;
			ap_PropertyNameToValidate = PropertyNameToValidate;
		}
	}

	/// <summary>
	///     Used to return the success or failure of a custom validation
	/// </summary>
	public class AB_ValidateMethodReturnArgs
	{
		/// <summary>
		/// AB_CustomValidationAttribute treats false as failure; true, or a null args object,
		/// passes.
		/// </summary>
		public bool ap_IsValid { get; set; }

		public AB_ValidateMethodReturnArgs(bool IsValid)
		{
			ap_IsValid = IsValid;
		}
	}
}
