using System;
using System.Collections.Generic;
using System.Web;

using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using System.Web.Mvc.Html;
using System.Linq.Expressions;
using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
using OBMERA.Core.MVC.Base.Models;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.MVC.Base.Infrastructure.Extensions
{
	/// <summary>
	/// Use this interface when you have a Multiple Step Page Form Wizard. Each method must return true if processing was done and false if errors.
	/// Each method is called when given Li is selected and previous method returned "true". First step method should have no special "prev" requirements.
	/// </summary>
	[Obsolete("Use IAB_StagedFormModel instead, for better storage of staged info and more flexible API design", false)]
	public interface IAB_StagedWizardModel
	{
		String ap_SessionKeyPrefix { get; }
		String ap_ErrorMessage { get; set; }
		ERRORLEVEL ap_ErrorLevel { get; set; }
		Int32 ap_Stage { get; set; }

		Dictionary<Int32, String> ap_MethodForStage { get; }
		void am_HandleStageReturnedSuccess();
	}
}
