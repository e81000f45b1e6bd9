/*
 * Lists two label positions, Top and Left, with uppercase aliases that share their values.
 */
using System.Web;

using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using System.Web.Mvc.Html;
using System.Linq.Expressions;
using OBMERA.Core.MVC.Base.Models;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.MVC.Base.Infrastructure.Helpers
{
	public enum AB_FieldLabelPosition
	{
		Top,
		Left,
		/// <summary>
		/// TOP equals Top and LEFT equals Left, so both spellings compare equal.
		/// </summary>
		TOP = Top, LEFT = Left
	}
}
