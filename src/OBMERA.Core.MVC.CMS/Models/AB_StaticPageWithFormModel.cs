using Mandrill;
using System;
using System.Collections.Generic;
using System.Linq;
using OBMERA.Core.MVC.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.MVC.Base.Models;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.MVC.CMS.Infrastructure.Helpers;
using System.Web;

namespace OBMERA.Core.MVC.CMS.Models
{
    public abstract class AB_StaticPageWithFormModel
    {
        public int? ap_ModuleNumber { get; set; }
        public string ap_Style { get; set; }
        public int? ap_ConfirmationModuleNumber { get; set; }
        public bool IsSubmitted { get; set; }
        public bool IsSubmitSuccess { get; set; }
        public string ErrorMessage { get; set; }

        public abstract bool Submit();

        protected string am_ExtractTemplateFromCMSContent(string selector, string dataAttributeName)
        {
            if (!ap_ModuleNumber.HasValue) return null;

            AB_FrameworkHelper frameworkHelper = HttpContext.Current.ApplicationInstance.ap_FrameworkHelper();
            AB_ModuleEntity aboutModule = frameworkHelper.am_GetModuleByModuleNumber(ap_ModuleNumber.Value);
            AB_StaticWebContentModel aboutModuleModel = new AB_StaticWebContentModel(aboutModule);

            return HtmlHelpers.am_GetDataAttributeValue(aboutModuleModel.ap_StaticWebContent.HTMLBodyContent, selector, dataAttributeName);
        }

        protected bool sendEmail(string emailTo, string nameTo, string templateName, List<TemplateContent> mergeFields)
        {
            try
            {
                List<EmailResult> results = AB_EmailNotifications.am_Send(emailTo, nameTo, templateName, mergeFields);

                if (results.Any(er => er.Status == EmailResultStatus.Invalid || er.Status == EmailResultStatus.Rejected))
                {
                    IsSubmitSuccess = false;
                    ErrorMessage = String.Join(", ", results.Where(er => !String.IsNullOrWhiteSpace(er.RejectReason)).Select(er => er.RejectReason));
                    return false;
                }
            }
            catch (Exception e)
            {
                ErrorMessage = e.am_FlattenedMessage();
                IsSubmitSuccess = false;
                return false;
            }

            return true;
        }
    }
}
