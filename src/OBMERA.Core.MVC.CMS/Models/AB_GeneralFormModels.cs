/*
 * Describes a configurable general web form, then binds and emails what users submit. The metadata
 * class parses a comma-separated field list in which a leading asterisk marks a field required. It
 * drops names that are not properties of the model type, and it takes label, placeholder and
 * dropdown overrides from request parameters. The binder reads that metadata from session and gets
 * a concrete model instance from the controller, so posted values land on the form's subclass. The
 * abstract model reads properties by name through an indexer and sends template emails. Their
 * merge fields are the public properties marked directly as workflow fields.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.MVC.Base;
using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
using OBMERA.Core.MVC.Base.Models;
//using OBMERA.Core.MVC.Base.Routing; (declared nowhere, nothing used from it)
using OBMERA.Core.MVC.CMS.Controllers;
using OBMERA.Core.MVC.CMS.Infrastructure.Helpers;
using OBMERA.WF.NORSAVAN.ClientIntegration;
using OBMERA.WF.MVC.ClientIntegration;
using NORSAVAN.AcceleratorShared.Properties;
using Mandrill;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Web;

namespace OBMERA.Core.MVC.CMS.Models
{
    /// <summary>
    /// Holds one form's configuration together with state derived from it. The parsed field lists
    /// are filled lazily, and the override dictionaries are filled by am_ApplyOverrides, so an
    /// instance carries state between calls.
    /// </summary>
    public class AB_GeneralFormModelMetadata
    {
        public string FormName { get; set; }
        public string Fields { get; set; }
        public string DisplayTemplate { get; set; }
        public string SubmitLabel { get; set; }
        public string RequestorMandrillTemplate { get; set; }
        public string InternalMandrillTemplate { get; set; }
        public string WorkflowNamespace { get; set; }
        public int? ConfirmationModuleNumber { get; set; }

        /// <summary>
        /// Treats DisplayTemplate as a module selector. When a module is found, its static web
        /// content supplies the partial view name. When no module is found, or the lookup throws,
        /// the raw DisplayTemplate text is returned unchanged.
        /// </summary>
        public string ap_DisplayTemplateName
        {
            get
            {
                string displayTemplateName = DisplayTemplate;
                try
                {
                    AB_ModuleEntity moduleEntity = System.Web.HttpContext.Current.ApplicationInstance.ap_FrameworkHelper().am_GetModuleBySelector(displayTemplateName);
                    if (moduleEntity != null)
                    {
                        AB_StaticWebContentModel staticWebContentModel = new AB_StaticWebContentModel(moduleEntity);
                        AB_StaticWebContentEntity staticWebContentEntity = staticWebContentModel.ap_StaticWebContent;
                        displayTemplateName = staticWebContentModel.ap_PartialViewName;
                    }
                }
                catch { }
                return displayTemplateName;
            }
        }

        /// <summary>
        /// Keyed by field name with the asterisk removed; the value is true when the name carried
        /// an asterisk in Fields.
        /// </summary>
        Dictionary<string, bool> _IsFieldRequired;
        List<string> _FieldNames;
        /// <summary>
        /// Parsed on first read and then cached, so later changes to Fields are not reparsed.
        /// am_ValidateFieldNames removes entries from this same list object.
        /// </summary>
        public List<string> ap_FieldNames
        {
            get
            {
                if (_FieldNames == null)
                {
                    ParseFieldNames();
                }
                return _FieldNames;
            }
        }

        /// <summary>
        /// Splits Fields on commas, trims each entry and strips a leading asterisk. For Fields = "
        /// *Email, Phone,*Email" the result is [Email, Phone], with Email required and Phone
        /// optional. An empty entry, such as one left by a trailing comma, becomes an empty field
        /// name.
        /// </summary>
        private void ParseFieldNames()
        {
            List<string> Fields = new List<string>();
            Dictionary<string, bool> IsRequired = new Dictionary<string, bool>();
            foreach (string rawFieldName in this.Fields.Split(new[] { ',' }))
            {
                string fieldName = rawFieldName.Trim();
                // Skips a name already seen, whether it was first written with or without the
                // asterisk, so the first occurrence decides whether the field is required.
                if (IsRequired.ContainsKey(fieldName.StartsWith("*") ? fieldName.Substring(1) : fieldName)) continue;
                if (fieldName.StartsWith("*"))
                {
                    Fields.Add(fieldName.Substring(1));
                    IsRequired.Add(fieldName.Substring(1), true);
                }
                else
                {
                    Fields.Add(fieldName);
                    IsRequired.Add(fieldName, false);
                }
            }
            // Both collections are replaced together so that ap_FieldNames and am_IsFieldRequired
            // describe the same parse.
            this._FieldNames = Fields;
            _IsFieldRequired = IsRequired;
        }
        /// <summary>
        /// Null until am_ValidateFieldNames runs; each call to that method starts a fresh list.
        /// </summary>
        public List<string> ap_Errors { get; private set; }

        /// <summary>
        /// Checks each configured field against modelType's public properties with a case-sensitive
        /// lookup, so "email" does not match Email. A message is recorded for each miss. Missing
        /// names are removed only after the loop, because ap_FieldNames returns the very list being
        /// enumerated, and changing it mid-loop would throw. Removal also clears the required flag
        /// and any label or placeholder override for that name.
        /// </summary>
        public void am_ValidateFieldNames(Type modelType)
        {
            ap_Errors = new List<string>();
            List<string> badFieldNames = new List<string>();
            foreach (string fieldName in this.ap_FieldNames)
            {
                PropertyInfo propertyInfo = modelType.GetProperty(fieldName);
                if (propertyInfo == null)
                {
                    ap_Errors.Add(fieldName + " is not a defined field for " + FormName);
                    badFieldNames.Add(fieldName);
                }
            }

            badFieldNames.ForEach(fieldName =>
            {
                _FieldNames.Remove(fieldName);
                _IsFieldRequired.Remove(fieldName);
                if (_OverrideLabel.ContainsKey(fieldName)) _OverrideLabel.Remove(fieldName);
                if (_OverridePlaceholder.ContainsKey(fieldName)) _OverridePlaceholder.Remove(fieldName);
            });
        }

        /// <summary>
        /// Parses Fields on demand. Names absent from the map, including ones removed by
        /// validation, report false.
        /// </summary>
        public bool am_IsFieldRequired(string fieldName)
        {
            if (_IsFieldRequired == null) ParseFieldNames();
            bool isRequired;
            if (_IsFieldRequired.TryGetValue(fieldName, out isRequired))
                return isRequired;
            else
                return false;
        }

        /// <summary>
        /// Filled by am_ApplyOverrides and read by am_Label and am_Placeholder; a missing key means
        /// the request gave no override.
        /// </summary>
        private Dictionary<string, string> _OverrideLabel = new Dictionary<string, string>();
        private Dictionary<string, string> _OverridePlaceholder = new Dictionary<string, string>();
        private Dictionary<string, List<System.Web.Mvc.SelectListItem>> _DropdownOptions = new Dictionary<string, List<System.Web.Mvc.SelectListItem>>();
        /// <summary>
        /// Raw option text per field exactly as it came from the request, kept beside the built
        /// item lists.
        /// </summary>
        public Dictionary<string, string> ap_DropdownOptionFor = new Dictionary<string, string>();

        /// <summary>
        /// For each configured field, reads request parameter Override{field} as label|placeholder
        /// and Options{field} as the dropdown source. It must run before am_IsDropdown,
        /// am_DropdownOptionsFor, am_Label or am_Placeholder, which only read what it stores.
        /// </summary>
        public void am_ApplyOverrides(HttpRequestBase request)
        {
            foreach (string fieldName in ap_FieldNames)
            {
                string labelAndPlaceholder = request.Params["Override" + fieldName];
                if (!String.IsNullOrWhiteSpace(labelAndPlaceholder))
                {
                    // Splits at the first bar only. "Work email|Enter email" gives label "Work
                    // email" and placeholder "Enter email", and "Company" alone sets the label
                    // with a null placeholder. Any later bars stay inside the placeholder.
                    string[] strings = labelAndPlaceholder.Split(new[] { '|' }, 2);
                    _OverrideLabel[fieldName] = strings[0];
                    _OverridePlaceholder[fieldName] = strings.Length > 1 ? strings[1] : null;
                }
                string dropdownOptions = request.Params["Options" + fieldName];
                if (!String.IsNullOrWhiteSpace(dropdownOptions))
                {
                    ap_DropdownOptionFor.Add(fieldName, dropdownOptions);
                    _DropdownOptions[fieldName] = new List<System.Web.Mvc.SelectListItem>();
                    // A comma means a literal list: "Red, Green" yields items Red and Green, with
                    // text and value trimmed. Otherwise the text selects a property code table, by
                    // ID when it parses as an integer and as the PropertyCodeTable text when it
                    // does not.
                    if (dropdownOptions.Contains(","))
                    {
                        string[] listOptions = dropdownOptions.Split(',');
                        _DropdownOptions[fieldName].AddRange(listOptions.Select(s => new System.Web.Mvc.SelectListItem { Text = s.Trim(), Value = s.Trim() })); ;
                    }
                    else
                    {
                        global::NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity propertyEntity = null;
                        int propertyCodeTableNumber;
                        if(int.TryParse(dropdownOptions, out propertyCodeTableNumber))
                        {
                            propertyEntity = new global::NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity
                            {
                                PropertyCodeTableID = propertyCodeTableNumber
                            };
                        }
                        else
                        {
                            propertyEntity = new global::NORSAVAN.PropCodeValueDataEntity.PropCodeValueEntity { PropertyCodeTable = dropdownOptions };
                        }
                        _DropdownOptions[fieldName].AddRange(AB_HtmlHelpers.am_PropertyCodeSelectListItems(propertyEntity));
                    }
                    // Inserts a blank first item unless some item already has an empty or
                    // whitespace value, so the list can start with nothing chosen.
                    if (!_DropdownOptions[fieldName].Any(sli => String.IsNullOrWhiteSpace(sli.Value)))
                    {
                        _DropdownOptions[fieldName].Insert(0, new System.Web.Mvc.SelectListItem { });
                    }
                }
            }
        }

        public bool am_IsDropdown(string fieldName)
        {
            return _DropdownOptions.ContainsKey(fieldName);
        }
        /// <summary>
        /// Marks the item whose value equals currentValue as selected and clears the rest. The
        /// stored list is changed in place, so the marks persist until the next call. A field
        /// without options throws KeyNotFoundException, so check am_IsDropdown first.
        /// </summary>
        public List<System.Web.Mvc.SelectListItem> am_DropdownOptionsFor(string fieldName, string currentValue)
        {
            List<System.Web.Mvc.SelectListItem> selectListItems = _DropdownOptions[fieldName];
            selectListItems.ForEach(sli => sli.Selected = (sli.Value == currentValue));
            return selectListItems;
        }

        /// <summary>
        /// Returns null when the request carried no Override parameter for the field.
        /// </summary>
        public string am_Label(string fieldName)
        {
            return _OverrideLabel.ContainsKey(fieldName) ? _OverrideLabel[fieldName] : null;
        }

        public string am_Placeholder(string fieldName)
        {
            return _OverridePlaceholder.ContainsKey(fieldName) ? _OverridePlaceholder[fieldName] : null;
        }
    }

    /// <summary>
    /// Lets a post bound to the declared form type create the concrete model named by the session's
    /// current form metadata.
    /// </summary>
    public class AB_GeneralFormModelBinder : System.Web.Mvc.DefaultModelBinder
    {
        protected override object CreateModel(System.Web.Mvc.ControllerContext controllerContext, System.Web.Mvc.ModelBindingContext bindingContext, Type modelType)
        {
            // Without metadata in session, or when no instance exists for FormName, default
            // binding creates modelType instead.
            AB_GeneralFormModelMetadata modelMetadata = controllerContext.HttpContext.Session[AB_GeneralFormController.CurrentModelMetadataKey] as AB_GeneralFormModelMetadata;
            if (modelMetadata != null)
            {
                AB_GeneralFormModel model = AB_GeneralFormController.am_GetModelInstance(modelMetadata.FormName);
                if (model != null)
                {
                    // Swaps in the concrete type's metadata so that its properties and validation
                    // attributes, not those of modelType, drive binding.
                    bindingContext.ModelMetadata = System.Web.Mvc.ModelMetadataProviders.Current.GetMetadataForType(() => model, model.GetType());
                    return model;
                }
            }
            return base.CreateModel(controllerContext, bindingContext, modelType);
        }
    }

    /// <summary>
    /// The instance name comes from ap_InstanceName and the namespace from the method named here.
    /// "Website" is given as the default initiator.
    /// </summary>
    [WF_WorkflowInstance(null, "{0}", "ap_InstanceName",
        ap_CustomWorkflowNamespaceMethodName = "am_GetWorkflowNamespace", ap_DefaultInitiator = "Website")]
    public abstract class AB_GeneralFormModel : WF_IWorkflowInstanceData
    {
        /// <summary>
        /// Request details marked as workflow fields, so they also become lowercase merge fields in
        /// emails.
        /// </summary>
        [WF_WorkflowField]
        public string BrowserIP { get; set; }
        [WF_WorkflowField]
        public string UserAgent { get; set; }
        [WF_WorkflowField]
        public string Referer { get; set; }

        /// <summary>
        /// Reads any public property by name through reflection and returns its ToString text, or
        /// null when the value is null. An unknown name throws IndexOutOfRangeException rather than
        /// returning null.
        /// </summary>
        public string this[string fieldName]
        {
            get
            {
                PropertyInfo propertyInfo = this.GetType().GetProperty(fieldName);
                if (propertyInfo == null) throw new IndexOutOfRangeException(fieldName + " is not a property on " + this.GetType().Name);
                object propertyValue = propertyInfo.GetValue(this, null);
                return propertyValue == null ? null : propertyValue.ToString();
            }
        }

        /// <summary>
        /// Subclasses override these; reading one on a subclass that has not overridden it throws
        /// NotImplementedException.
        /// </summary>
        public virtual string ap_UserEmailAddress { get { throw new NotImplementedException(); } }
        public virtual string ap_UserEmailName { get { throw new NotImplementedException(); } }
        public virtual string ap_InstanceName { get { throw new NotImplementedException(); } }
        public virtual string ap_WorkflowNamespace { get; set; }

        /// <summary>
        /// Named in the class attribute as the method that supplies the workflow namespace.
        /// </summary>
        public string am_GetWorkflowNamespace()
        {
            return this.ap_WorkflowNamespace;
        }

        /// <summary>
        /// Builds one merge field per workflow-field property. Each is named by the lowercased
        /// property name, so FirstName becomes firstname, and null values are sent as empty text.
        /// On failure it queues a site error with the Referer as the page and returns false, with
        /// errorMessage giving the reason.
        /// </summary>
        public bool am_SendMandrillEmail(string recipientEmail, string recipientName, string mandrillTemplate, out string errorMessage)
        {
            var webPage = this.Referer;

            IEnumerable<PropertyInfo> properties = this.GetType().GetProperties()
                .Where(pi => pi.IsDefined(typeof(WF_WorkflowFieldAttribute), false));
            List<TemplateContent> mergeFields = new List<TemplateContent>();
            properties.ForEach(pi => mergeFields.Add(new TemplateContent { name = pi.Name.ToLowerInvariant(), content = (pi.GetValue(this, null) ?? "").ToString() }));

            errorMessage = null;
            if (!am_SendEmail(recipientEmail, recipientName, mandrillTemplate, mergeFields, out errorMessage))
            {
                new AB_WebSiteError(this.GetType().Name + " email to user " + recipientEmail + " using " + mandrillTemplate + " failed", errorMessage) { WebPage = webPage}.am_AddToWorkQueue();
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Returns false when sending throws or when any result is Invalid or Rejected; other
        /// statuses count as success. In the rejected case errorMessage joins the non-blank reject
        /// reasons with commas and can be empty.
        /// </summary>
        protected bool am_SendEmail(string emailTo, string nameTo, string templateName, List<TemplateContent> mergeFields, out string errorMessage)
        {
            try
            {
                List<EmailResult> results = AB_EmailNotifications.am_Send(emailTo, nameTo, templateName, mergeFields);

                if (results.Any(er => (er.Status == EmailResultStatus.Invalid) || (er.Status == EmailResultStatus.Rejected)))
                {
                    errorMessage = String.Join(", ", results.Where(er => !String.IsNullOrWhiteSpace(er.RejectReason)).Select(er => er.RejectReason));
                    return false;
                }
            }
            catch (Exception ex)
            {
                errorMessage = ex.am_FlattenedMessage();
                return false;
            }
            errorMessage = null;

            return true;
        }
    }

    /// <summary>
    /// Contact form model whose properties can be listed in a form's Fields. Every property is a
    /// workflow field, so each one reaches the email merge data.
    /// </summary>
    public class AB_GF_ContactInfoModel : AB_GeneralFormModel
    {
        [Display(Name = "First Name")]
        [StringLength(100)]
        [WF_WorkflowField]
        public virtual String FirstName { get; set; }

        [Display(Name = "Last Name")]
        [StringLength(100)]
        [WF_WorkflowField]
        public virtual String LastName { get; set; }

        [Display(Name = "Full Name")]
        [StringLength(100)]
        [WF_WorkflowField]
        public virtual String FullName { get; set; }

        /// <summary>
        /// The display name and the format message come from resources. The pattern accepts text
        /// with exactly one @, no spaces, and a dot somewhere after the @; text with no dot after
        /// the @ fails.
        /// </summary>
        [Display(Name = "EMAIL", ResourceType = typeof(global::NORSAVAN.AcceleratorShared.Properties.DescriptionResource))]
        [DataType(DataType.EmailAddress)]
        [StringLength(100)]
        [RegularExpression(@"^[^@ ]+@[^@ ]+\.[^@ ]+$", ErrorMessageResourceName = "EMAIL_FORMAT", ErrorMessageResourceType = typeof(DescriptionResource))]
        [WF_WorkflowField]
        public virtual String Email { get; set; }

        [Display(Name = "Company")]
        [WF_WorkflowField]
        public virtual String Company { get; set; }

        [Display(Name = "Job Title")]
        [WF_WorkflowField]
        public virtual String Title { get; set; }

        [Display(Name = "Phone")]
        [DataType(DataType.PhoneNumber)]
        [StringLength(15)]
        [WF_WorkflowField]
        public virtual String Phone { get; set; }

        [Display(Name = "Address")]
        [DataType(DataType.MultilineText)]
        [WF_WorkflowField]
        public virtual String Address { get; set; }

        [Display(Name = "Message")]
        [StringLength(500)]
        [DataType(DataType.MultilineText)]
        [WF_WorkflowField]
        public virtual String Message { get; set; }

        [Display(Name = "Additional Information")]
        [StringLength(500)]
        [DataType(DataType.MultilineText)]
        [WF_WorkflowField]
        public virtual String AdditionalInformation { get; set; }

        public override string ap_UserEmailAddress { get { return this.Email; } }
        /// <summary>
        /// String.Join treats a null part as empty, so FirstName "Ann" with no LastName gives "Ann
        /// " with a trailing space.
        /// </summary>
        public override string ap_UserEmailName { get { return String.Join(" ", this.FirstName, this.LastName); } }
        /// <summary>
        /// Built from the current request's host plus the user's name and email, so it needs a live
        /// HttpContext.
        /// </summary>
        public override string ap_InstanceName { get { return System.Web.HttpContext.Current.Request.Url.Host + ": Contact Info submitted by " + this.ap_UserEmailName + " " + this.ap_UserEmailAddress; } }
    }
}
