/*
 * Renders a static CMS page that contains a form and handles its posted submissions by redirecting
 * back to a page. The form model passes between requests through TempData, together with the
 * stored model-state errors, so the page shown after the redirect keeps the submitted values and
 * validation messages. Index creates a fresh model only when nothing was carried over.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.MVC.Base;
using OBMERA.Core.MVC.Base.Controllers;
using OBMERA.Core.MVC.Base.Infrastructure.Attributes.Action;
//using OBMERA.Core.MVC.Base.Infrastructure.Attributes.EntityMapping; (declared nowhere, nothing used from it)
using OBMERA.Core.MVC.Base.Models;
using OBMERA.Core.MVC.CMS.Models;
using NORSAVAN.PropCodeValueDataEntity;
using NORSAVAN.MSG_MessageDataEntity;
using NORSAVAN.MSG_MessageRecipientDataEntity;
using NORSAVAN.MSG_MessageViewModel;
using System.Web.Mvc;
using System.Text.RegularExpressions;

namespace OBMERA.Core.MVC.CMS.Controllers
{
    public class AB_StaticPageWithFormController<TModel> : AB_StaticWebContentController where TModel : AB_StaticPageWithFormModel, new()
    {
        /// <summary>
        /// The key is built from the runtime type name, so each derived controller gets its own
        /// TempData slot, for example "ContactController_FormModel".
        /// </summary>
        private string ModelKey { get { return GetType().Name + "_FormModel"; } }
        protected TModel ap_Model
        {
            get
            {
                // Reading a TempData entry marks it for removal, so a carried model appears once;
                // errors are restored only when a model is found.
                var model = TempData[ModelKey] as TModel;
                if (model != null)
                {
                    am_RestoreModelStateErrors();
                };
                return model;
            }
            set
            {
                TempData[ModelKey] = value;
                // Errors are stored with the model so the redirected request can show them.
                am_StoreModelStateErrors();
            }
        }

        public override ActionResult Index(int? modulenum, string style)
        {
            var model = ap_Model;

            if (model == null)
            {
                model = new TModel() { ap_ModuleNumber = modulenum, ap_Style = style };
                // modulenum.Value throws when Index is reached without a module number.
                var static_model = new AB_StaticWebContentModel(HttpContext.ApplicationInstance.ap_FrameworkHelper().am_GetModuleByModuleNumber(modulenum.Value));

                // The page HTML may name a confirmation module, for example
                // data-form-confirmation-module-number="42" gives 42; a non-numeric value leaves
                // it null.
                var match = Regex.Match(static_model.am_HtmlBodyContent().ToString(), "data-form-confirmation-module-number=['\"](.+?)['\"]");
                if (match.Success)
                {
                    int temp;
                    if (int.TryParse(match.Groups[1].Value, out temp))
                        model.ap_ConfirmationModuleNumber = temp;
                }
            }

            ViewBag.FormModel = model;

            return base.Index(modulenum, style);
        }

        [HttpPost]
        [AB_RequestThrottle]
        public ActionResult Submit(TModel model)
        {
            int? moduleNumber = model.ap_ModuleNumber;

            if (ModelState.IsValid)
            {
                // Only a valid, successful submit moves on to the confirmation module, or the same
                // module when none is set.
                if (model.Submit())
                    moduleNumber = model.ap_ConfirmationModuleNumber ?? model.ap_ModuleNumber;
            }

            // The model must be stored before redirecting so that the next Index can pick it up.
            ap_Model = model;
            return RedirectAfterSubmit(model, moduleNumber, model.ap_Style);
        }

        [NonAction]
        protected virtual ActionResult RedirectAfterSubmit(TModel model, int? moduleNumber, string style)
        {
            return RedirectToAction("Index", "Main", new { modulenum = moduleNumber, style = style });
        }
    }
}
