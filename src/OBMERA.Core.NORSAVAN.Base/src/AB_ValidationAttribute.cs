/*
 * Abstract base for the program's DataAnnotations validation attributes, providing context
 * handling and error-message lookup. A derived IsValid first calls
 * am_InitializePropertiesFromValidationContext, then the two skip checks, and on failure asks
 * am_GetErrorMessage for text. The context values live on the attribute instance, so each IsValid
 * call overwrites what the previous call stored. Messages come from an explicit ErrorMessage
 * setting, else from resources keyed by ap_ErrorMessageID, else from a generic fallback.
 */
#region Imports

using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Resources;
using System.Windows;
using OBMERA.Core.NORSAVAN.DataController;

#endregion

namespace OBMERA.Core.NORSAVAN.Base
{
	//This is used to allow for derived attributes to have multiple instances

	[AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
	public abstract class AB_ValidationAttribute : ValidationAttribute
	{
		/// <summary>
		/// Created lazily from the types given to am_SetResourcesForErrorMessage and then kept, so
		/// that call must come before the first message lookup to take effect.
		/// </summary>
		private ResourceManager _PrimaryMessageResourceManager;
		private ResourceManager _SecondaryMessageResourceManager;

		public AB_ValidationTrigger ap_ValidationTriggers
		{
			get { return _ValidationTriggers; }
			set
			{
				if (_ValidationTriggers == value)
					return;
				_ValidationTriggers = value;
			}
		}

		public string ap_ErrorMessageID { get; private set; }
		public AB_ValidationLocations ap_ValidationLocation { get; set; }

		/// <summary>
		/// These are the default triggers. A context with no ValidationTrigger item counts as
		/// OnSave, so with these defaults the check runs on save only if they share a bit with
		/// OnSave.
		/// </summary>
		private AB_ValidationTrigger _ValidationTriggers = AB_ValidationTrigger.OnLostFocus |
		                                                   AB_ValidationTrigger.OnTextChanged |
		                                                   AB_ValidationTrigger.OnInitialized;

		public AB_ValidationAttribute(string ErrorMessageID = null)
		{
			ap_ErrorMessageID = ErrorMessageID;
		}

		#region Context Properties

		public AB_ValidationLocations ap_ContextValidationLocation { get; private set; }
		public AB_ValidationTrigger ap_ContextValidationTrigger { get; private set; }
		public AB_IPropertyMetadata[] ap_ContextPropertiesToValidate { get; private set; }
		public AB_BusinessObjectEntityBase ap_ContextDefaultBeob { get; private set; }
		public AB_BusinessObjectEntityBase ap_ContextEntity { get; private set; }
		public string ap_ContextPropertyName { get; private set; }

		/// <summary>
		/// First metadata entry whose name matches the member being validated; null when no
		/// PropertiesToValidate list was supplied or none matches.
		/// </summary>
		public AB_IPropertyMetadata ap_ContextPropertyInfo
		{
			get
			{
				if (ap_ContextPropertiesToValidate == null)
					return null;
				return
					ap_ContextPropertiesToValidate.FirstOrDefault(p => p.ap_PropertyName == ap_ContextPropertyName);
			}
		}

		#endregion

		#region Validate Methods

		/// <summary>
		/// Must run at the start of each IsValid. It reads the optional Items keys
		/// ValidationLocation, ValidationTrigger, PropertiesToValidate, DefaultBoeb and Entity,
		/// defaulting to ClientAndServer, OnSave and null. A value of the wrong type under a key
		/// throws InvalidCastException.
		/// </summary>
		protected void am_InitializePropertiesFromValidationContext(ValidationContext context)
		{
			ap_ContextPropertyName = context.MemberName;

			if (context.Items.ContainsKey("ValidationLocation"))
				ap_ContextValidationLocation = (AB_ValidationLocations) context.Items["ValidationLocation"];
			else
				ap_ContextValidationLocation = AB_ValidationLocations.ClientAndServer;

			if (context.Items.ContainsKey("ValidationTrigger"))
				ap_ContextValidationTrigger = (AB_ValidationTrigger) context.Items["ValidationTrigger"];
			else
				ap_ContextValidationTrigger = AB_ValidationTrigger.OnSave;

			if (context.Items.ContainsKey("PropertiesToValidate"))
				ap_ContextPropertiesToValidate = (AB_IPropertyMetadata[]) context.Items["PropertiesToValidate"];
			else
				ap_ContextPropertiesToValidate = null;

			if (context.Items.ContainsKey("DefaultBoeb"))
				ap_ContextDefaultBeob = (AB_BusinessObjectEntityBase) context.Items["DefaultBoeb"];
			else
				ap_ContextDefaultBeob = null;

			if (context.Items.ContainsKey("Entity"))
				ap_ContextEntity = (AB_BusinessObjectEntityBase) context.Items["Entity"];
			else
				ap_ContextEntity = null;
		}

		protected bool am_SkipValidationBasedOnTriggerOrLocation()
		{
			// Skip when the attribute's trigger flags share no bit with the context trigger,
			// unless the context trigger is Undefined, which lets every trigger through.
			if ((ap_ValidationTriggers & ap_ContextValidationTrigger) == 0
			    && ap_ContextValidationTrigger != AB_ValidationTrigger.Undefined)
				return true;
			// Locations are compared for equality. An attribute set to any location other than
			// ClientAndServer or Undefined is therefore skipped when the context names none.
			if (!ap_ValidationLocation.Equals(ap_ContextValidationLocation) &&
			    ap_ValidationLocation != AB_ValidationLocations.Undefined)
				return true;
			return false;
		}

		protected bool am_SkipValidationBasedOnPropertiesToValidate(ValidationContext context)
		{
			// Validation runs only when the caller lists this member in PropertiesToValidate; with
			// no list at all, every property is skipped.
			if (ap_ContextPropertiesToValidate != null && ap_ContextPropertiesToValidate.Any(p => p.ap_PropertyName == context.MemberName))
				return false;
			return true;
		}

		protected ResourceManager ap_PrimaryMessageResourceManager
		{
			get
			{
				try
				{
					// An exception while building the manager is swallowed and the getter returns
					// null.
					if (_PrimaryMessageResourceManager == null)
					{
						if (ap_PrimaryMessageResourcesType != null)
						{
							_PrimaryMessageResourceManager = new ResourceManager(ap_PrimaryMessageResourcesType);
						}
					}
					return _PrimaryMessageResourceManager;
				}
				catch (Exception)
				{
				}
				return null;
			}
		}

		protected Type ap_PrimaryMessageResourcesType { get; private set; }

		protected ResourceManager ap_SecondaryMessageResourceManager
		{
			get
			{
				try
				{
					if (_SecondaryMessageResourceManager == null)
					{
						if (ap_SecondaryMessageResourcesType != null)
						{
							_SecondaryMessageResourceManager = new ResourceManager(ap_SecondaryMessageResourcesType);
						}
					}
					return _SecondaryMessageResourceManager;
				}
				catch (Exception)
				{
				}
				return null;
			}
		}

		protected Type ap_SecondaryMessageResourcesType { get; private set; }

		/// <summary>
		///     Sets the primary and secondary resource types used to look up the error message
		///     identified by ap_ErrorMessageID.
		/// </summary>
		/// <param name="primaryMessageResourceType">the primary message resource type</param>
		/// <param name="secondaryMessageResourceType">the secondary message resource type</param>
		public void am_SetResourcesForErrorMessage(Type primaryMessageResourceType,
			Type secondaryMessageResourceType)
		{
			ap_PrimaryMessageResourcesType = primaryMessageResourceType;
			ap_SecondaryMessageResourcesType = secondaryMessageResourceType;
		}

		/// <summary>
		/// Passes the display name as the only placeholder value.
		/// </summary>
		public override string FormatErrorMessage(string name)
		{
			AB_Message message = _GetErrorMessage(name);
			return message.Text;
		}

		private AB_Message _GetErrorMessage(params string[] parameters)
		{
		    AB_Message message = null;

		    string propertyName = parameters.Length > 0 ? parameters[0] : null;
			// && binds tighter than ||: an explicit ErrorMessage alone is enough, while a resource
			// name also needs ErrorMessageResourceType.
			if (!string.IsNullOrWhiteSpace(ErrorMessage) || !string.IsNullOrWhiteSpace(ErrorMessageResourceName) &&
			    ErrorMessageResourceType != null)
			{
				// The base class formats with the first parameter; then all parameters go to
				// am_ReplaceMessagePlaceholders.
				string error = base.FormatErrorMessage(propertyName);

				if (parameters.Length > 0)
				{
					error = error.am_ReplaceMessagePlaceholders(parameters);
				}

				message = new AB_Message(error);
				return message;
			}


			string errorMessageID = ap_ErrorMessageID;
			if (!string.IsNullOrWhiteSpace(errorMessageID))
			{
				// Looks the ID up through the primary and secondary resource managers, either of
				// which may be null.
				message = AB_ResourceHelper.am_GetMessage(ap_PrimaryMessageResourceManager,ap_SecondaryMessageResourceManager, errorMessageID, parameters);
			}

			if (message == null)
			{
				// Fallback when nothing else produced a message, e.g. "Validation for Age failed"
				// when the first parameter is Age.
				string defaultMessage = "Validation for " + propertyName + " failed";
				message = new AB_Message(defaultMessage);
			}

			return message;
		}

		/// <summary>
		///     Returns the error message for the property, built from the error message settings
		///     or from the message resources.
		/// </summary>
		/// <param name="propertyName">the name of the property</param>
		/// <param name="parameters">the display name followed by the message placeholder values</param>
		/// <returns>description of the error</returns>
		public AB_Message am_GetErrorMessage(string propertyName, params string[] parameters)
		{
			// The text is built from the parameters, starting with the display name; propertyName
			// only tags the result. For example ("Age", "Patient age", "0", "120") builds text
			// from "Patient age" and sets PropertyName to "Age".
			AB_Message message = _GetErrorMessage(parameters);
			message.PropertyName = propertyName;
			return message;
		}

		protected override ValidationResult IsValid(object value, ValidationContext validationContext)
		{
			// The base check always passes; derived attributes override it.
			return ValidationResult.Success;
		}

		#endregion
	}
}
