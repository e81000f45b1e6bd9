/*
 * Holds the login form's input: username and password, each required with its validation message
 * and label taken from DescriptionResource, plus a return URL and a remember-me flag. It also
 * carries the list of cultures offered, the default culture and whether the language dropdown
 * shows.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using Resources;
using OBMERA.Core.NORSAVAN.DataController;
using System.Globalization;
#endregion

namespace OBMERA.Core.MVC.Shared.Models {
	public class AB_LoginModel {
		private CultureInfo _DefaultCulture;

		[Required(ErrorMessageResourceType = typeof(DescriptionResource), ErrorMessageResourceName = "UsernameRequired")]
		[Display(Name = "USERNAME", ResourceType = typeof(DescriptionResource))]
		public String UserName { get; set; }

		[Required(ErrorMessageResourceType = typeof(DescriptionResource), ErrorMessageResourceName = "PasswordRequired")]
		[DataType(DataType.Password)]
		[Display(Name = "PASSWORD", ResourceType = typeof(DescriptionResource))]
		public String Password { get; set; }

		public String ReturnUrl { get; set; }

		[Display(Name = "REMEMBERME", ResourceType = typeof(DescriptionResource))]
		public Boolean RememberMe { get; set; }



		private List<CultureInfo> _EnrolledCultures = new List<CultureInfo>();

		public List<CultureInfo> EnrolledCultures { get { return _EnrolledCultures; } set { _EnrolledCultures = value; } }

		public CultureInfo DefaultCulture {
			get {
				// Until a value is set, the first read copies the client culture from
				// AB_DataPropertyController and keeps it for later reads.
				if (_DefaultCulture == null) {
					_DefaultCulture = AB_DataPropertyController.ap_ClientCultureInfo;
				}
				return _DefaultCulture;
			}
			set { _DefaultCulture = value; }
		}

		public Boolean IsLanguageDropdownVisible { get; set; }
	}
}
