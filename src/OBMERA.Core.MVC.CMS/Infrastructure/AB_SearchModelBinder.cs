using System;
using System.Linq;
using System.Web.Mvc;
using System.Web.Routing;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.MVC.CMS.Infrastructure
{
	/// <summary>
	/// Allows a some conversion function to be applied when encoding/decoding RefreshParam properties
	/// </summary>
	public sealed class AB_RefreshParamConverter
	{
		public Func<string, string> Encoder { get; set; }
		public Func<string, string> Decoder { get; set; }
	}

	/// <summary>
	/// Used to determine the name of the html input param. Example:
	/// [AB_RefreshParam("adrs")]
	/// public string ap_Address
	/// 
	/// Can specify NestedProperties if the param holds a model that is all on one line. Format:
	/// 'name1, name2, name3'
	/// </summary>
	public sealed class AB_RefreshParamAttribute : Attribute
	{
		readonly string _paramName;

		public AB_RefreshParamAttribute(string paramName)
		{
			_paramName = paramName;
		}

		public string ap_ParamName
		{
			get
			{
				return _paramName;
			}
		}

		public string[] ap_NestedProperties
		{
			get
			{
				return !string.IsNullOrWhiteSpace(NestedProperties) ? NestedProperties.Split(',').Select((s) => s.Trim()).ToArray() : null;
			}
		}

		/// <summary>
		/// Name of the property or field on the model that defines the AB_RefreshParamConverter. The property lookup is attempted first
		/// </summary>
		public string ConverterName;

		/// <summary>
		/// Comma separated names of the properties of the param's object that are flattened into the param
		/// </summary>
		public string NestedProperties;
	}

	[AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
	public sealed class AB_SearchFieldAttribute : Attribute
	{
	}
}
