#region using

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using OBMERA.Core.MVC.Base.Controllers;
using OBMERA.Core.MVC.Base.Infrastructure.Attributes.Action;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using OBMERA.Core.MVC.Base.Models;
using OBMERA.Core.MVC.CMS.Models;
using OBMERA.WF.NORSAVAN.ClientIntegration;
using OBMERA.WF.MVC.ClientIntegration;

#endregion

namespace OBMERA.Core.MVC.CMS.Controllers {
  public class AB_GeneralFormController : AB_BaseController {
    public static string CurrentModelMetadataKey = "__AB_GeneralFormController.ModelMetadataKey__";

    /*--------------------------------------------------------------------------------*/

    public static Dictionary<string, Type> ap_GeneralFormModelTypes = new Dictionary<string, Type>();

    static AB_GeneralFormController() {
      ap_GeneralFormModelTypes.Add("contact-info", typeof (AB_GF_ContactInfoModel));
    }

    /*--------------------------------------------------------------------------------*/

    #region actions

    [HttpPost]
    [AB_AjaxOnly]
    public JsonResult Form(AB_GeneralFormModelMetadata model) {
      model.am_ApplyOverrides(this.Request);

      AB_GeneralFormModel formModel = am_GetModelInstance(model.FormName);

      if (formModel == null)
        return this.AB_JsonErrorResult("Unrecognized form name");

      model.am_ValidateFieldNames(formModel.GetType());

      try {
        Session[CurrentModelMetadataKey] = model;

        ViewBag.Metadata = model;

        string html = this.am_RenderView(model.ap_DisplayTemplateName, formModel);
        return this.AB_JsonResult("OK", html: html);
      } catch (Exception ex) {
        return this.AB_JsonErrorResult(ex.Message, "", ex);
      }
    }

    [HttpPost]
    [AB_AjaxOnly,
     AB_RequestThrottle]
    public JsonResult Submit(
      [ModelBinder(typeof (AB_GeneralFormModelBinder))]
      AB_GeneralFormModel model,
      AB_GeneralFormModelMetadata meta) {
      AB_GeneralFormModelMetadata modelMetadata = Session[CurrentModelMetadataKey] as AB_GeneralFormModelMetadata;

      try {
        // Occasionally, the session is empty here, so we save the metadata instance as a hidden field on pages
        //   containing AB_GeneralForm, which comes to us in this parameter
        if (modelMetadata == null && meta != null) {
          modelMetadata = meta;
          modelMetadata.am_ApplyOverrides(this.Request);
          modelMetadata.am_ValidateFieldNames(model.GetType());
        }

        if (modelMetadata == null) {
          return this.AB_JsonErrorResult("Form metadata expired or missing");
        }

        am_CheckRequiredFields(model, modelMetadata);

        // If validation (including user email address validity) leads to errors, don't handle the submission: 
        //   re-render the form with error messages
        if (!ModelState.IsValid) {
          string html = this.am_RenderView(modelMetadata.ap_DisplayTemplateName, model);
          return this.AB_JsonResult("OK", html: html);
        }

        model.BrowserIP = Request.UserHostAddress;
        model.UserAgent = Request.UserAgent;
        model.Referer = Request.UrlReferrer == null ? "" : Request.UrlReferrer.OriginalString;
        model.ap_WorkflowNamespace = modelMetadata.WorkflowNamespace;
      }
      catch (Exception exc) {
        // Since we're bailing out, try to save the "fact that we failed" to the workqueue reporting system
        var wswqi = new AB_WebSiteError("AB_GeneralForm processing Failed", exc.Message);
        wswqi.WebPage = model.Referer;
        wswqi.am_AddToWorkQueue();

        return this.AB_JsonErrorResult(exc.Message, "", exc);
      }

      // -------------------- END OF VALIDATION LOGIC -------------------- 

      try {
        string mandrillErrorMessage;

        // If a requestor Mandrill template has been provided, send the email
        if (!string.IsNullOrWhiteSpace(modelMetadata.RequestorMandrillTemplate)) {
          if (!model.am_SendMandrillEmail(
            model.ap_UserEmailAddress,
            model.ap_UserEmailName,
            modelMetadata.RequestorMandrillTemplate,
            out mandrillErrorMessage)) {
            var wswqi = new AB_WebSiteError("AB_GeneralForm Mandrill Error (external)", mandrillErrorMessage);
            wswqi.WebPage = model.Referer;
            wswqi.am_AddToWorkQueue();

            return this.AB_JsonErrorResult(mandrillErrorMessage);
          }
        }

        // If an internal Mandrill template has been provided, send the email to the internal address
        if (!string.IsNullOrWhiteSpace(modelMetadata.InternalMandrillTemplate)) {
          if (!model.am_SendMandrillEmail(ConfigurationManager.AppSettings["AB_GeneralForm.InternalEmail"],
            "",
            modelMetadata.InternalMandrillTemplate,
            out mandrillErrorMessage)) {
            var wswqi = new AB_WebSiteError("AB_GeneralForm Mandrill Error (internal)", mandrillErrorMessage);
            wswqi.WebPage = model.Referer;
            wswqi.am_AddToWorkQueue();

            return this.AB_JsonErrorResult(mandrillErrorMessage);
          }
        }

        if (!string.IsNullOrWhiteSpace(modelMetadata.WorkflowNamespace)) {
          model.am_AddToWorkQueue();
        }

        // -------------------- END OF NORMAL MANDRILL AND WORKFLOW LOGIC -------------------- 

        // Display confirmation...either a completely different module, or a message in the current module
        Session.Remove(CurrentModelMetadataKey);

        if (modelMetadata.ConfirmationModuleNumber != null) {
          // Since we want it to redirect to a different module/page, return the URL in the response, and
          // the JavaScript code will handle the redirect.
          return this.AB_JsonResult("OK", redirectUrl: am_GetConfirmationUrl(modelMetadata.ConfirmationModuleNumber));
        }

        // Code reaches here if we want to show a confirmation msg inside the same control
        return this.AB_JsonResult("OK", "Submission received");
      }
      catch (Exception exc) {
        // Since we're bailing out, try to save the "fact that we failed" to the workqueue reporting system
        var wswqi = new AB_WebSiteError("AB_GeneralForm response Failed", exc.Message);
        wswqi.WebPage = model.Referer;
        wswqi.am_AddToWorkQueue();

        return this.AB_JsonErrorResult(exc.Message, "", exc);
      }
    }

    #endregion

    #region helpers

    [NonAction]
    public static AB_GeneralFormModel am_GetModelInstance(string formName) {
      Type modelType;

      if (ap_GeneralFormModelTypes.TryGetValue(formName, out modelType)) {
        return Activator.CreateInstance(modelType) as AB_GeneralFormModel;
      }
      else
        return null;
    }

    protected virtual string am_GetConfirmationUrl(int? confirmationModuleNumber) {
      return Url.Action("Index", "Main", new {modulenum = confirmationModuleNumber});
    }

    protected void am_CheckRequiredFields(AB_GeneralFormModel model,
      AB_GeneralFormModelMetadata modelMetadata) {
      foreach (var field in modelMetadata
        .ap_FieldNames
        .Where(modelMetadata.am_IsFieldRequired)) {
        var prop = model.GetType()
          .GetProperty(field);
        if (prop != null) {
          var value = prop
            .GetValue(model, null);
          if (value == null || value.ToString() == "") {
            var displayAttr = prop.GetCustomAttributes(typeof (DisplayAttribute), false)
              .FirstOrDefault() as DisplayAttribute;
            var displayName = displayAttr == null ? field : displayAttr.GetName();

            ModelState.AddModelError(field, displayName + " is required");
          }
        }
      }
    }

    #endregion
  }
}
