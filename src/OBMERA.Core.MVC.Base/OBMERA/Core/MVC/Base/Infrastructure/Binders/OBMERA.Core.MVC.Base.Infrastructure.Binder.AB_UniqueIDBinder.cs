/*
 * Binds an AB_UniqueID from the single raw submitted string rather than binding it property by
 * property.
 */
using System.Web.Mvc;

using OBMERA.Core.MVC.Base.Models;

namespace OBMERA.Core.MVC.Base.Infrastructure.Binders
{
	/**
	 * Custom Model Binder for AB_UniqueID
	 */
	public class AB_UniqueIDBinder : DefaultModelBinder
	{
		/**
		 * @inherit
		 */
		public override object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext)
		{
			ValueProviderResult inValue = bindingContext.ValueProvider.GetValue(bindingContext.ModelName);

			// A missing, empty or whitespace-only value binds as null.
			if (inValue == null || string.IsNullOrWhiteSpace(inValue.AttemptedValue))
				return null;

			return new AB_UniqueID(inValue.AttemptedValue);
		}
	}
}
