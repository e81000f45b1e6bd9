/*
 * Serves the CMS messaging screens: paged message lists, AJAX panels that open, compose or reply
 * to a message, and the post that saves a new message with optional attachments. Each listing
 * action builds a fresh model through am_NewMessagesModel, fills its paging parameters from the
 * request or a coded id, and runs UpdateSearchResults with the am_CustomizeSelectInputArgs
 * callback. Detail in "new" or "reply" mode prepares an entity and parks it in TempData under
 * MESSAGES_NEW_ENTITY_KEY, and New reads it back, so the reply and reference data set up by Detail
 * reach the saved message. Open and reply both require the current user to be the sender or a
 * recipient.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.MVC.Base.Infrastructure.Attributes.Action;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using OBMERA.Core.MVC.CMS.Infrastructure.Extensions;
using OBMERA.Core.MVC.Base.Controllers;
using OBMERA.Core.MVC.Base.Models;
using OBMERA.Core.MVC.CMS.Models.Messages;
using OBMERA.Core.MVC.CMS.Models.Messages;
using NORSAVAN.MSG_MessageDataEntity;
using NORSAVAN.MSG_MessageViewModel;
using NORSAVAN.MSG_MessageRecipientDataEntity;
using NORSAVAN.UsersDataEntity;
using OBMERA.Core.MVC.CMS.Infrastructure;
using OBMERA.Core.MVC.CMS.Infrastructure.Helpers;
using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
using NORSAVAN.MSG_AcceleratorMessagesShared;

namespace OBMERA.Core.MVC.CMS.Controllers
{
    public partial class AB_MessagesController : AB_BaseController
    {
        private const string MESSAGES_MODEL_KEY = "__AB_MessagesModel__";
        /// <summary>
        /// TempData holds a value only until it is read in a later request, so one Detail call
        /// prepares the entity for one New post.
        /// </summary>
        private const string MESSAGES_NEW_ENTITY_KEY = "__MSG_MessageEntity__New__";

        // GET: AB_Messages (/cms/messages/index)
        [HttpGet]
        public virtual ActionResult Index(string id)
        {
            // Initialize the model
            AB_MessagesModel model = am_NewMessagesModel();

            // Retrieve route parameters from the 'id' coded querystring
            if (!String.IsNullOrWhiteSpace(id))
            {
                // A non-empty id carries the refresh parameters in coded form; they are decoded
                // against the current paging state, and Request.Params is then not consulted at
                // all.
                RouteValueDictionary routeValuesForModel = model.ap_PagingModel.am_NextWithCurrentRefreshUrlParams(id);
                model.ap_PagingModel.am_AssignRefreshParams(routeValuesForModel);
            }
            else
            {
                // Retrieve from query string and other places
                model.ap_PagingModel.am_AssignRefreshParams(Request.Params);
            }

            // Load dynamic data
            model.ap_PagingModel.UpdateSearchResults(am_CustomizeSelectInputArgs);

            // Render the view
            return View(model);
        }

        /// <summary>
        /// Every action creates its model through this virtual method, so a subclass can return a
        /// derived model everywhere at once.
        /// </summary>
        protected virtual AB_MessagesModel am_NewMessagesModel()
        {
            return new AB_MessagesModel();
        }

        /// <summary>
        /// Used by Messages so the paging model's search carries the referenced item's name, key
        /// and title.
        /// </summary>
        protected virtual AB_MessagesModel am_NewMessagesModel(string referenceName, string referenceKey, string referenceTitle)
        {
            AB_MessagesModel newModel = am_NewMessagesModel();
            newModel.ap_PagingModel.ap_InReferenceToName = referenceName;
            newModel.ap_PagingModel.ap_InReferenceToKey = referenceKey;
            newModel.ap_PagingModel.ap_InReferenceToTitle = referenceTitle;
            return newModel;
        }

        /// <summary>
        /// Empty by default; it is passed as the callback to UpdateSearchResults by all four
        /// listing actions, so a subclass can adjust the select arguments before the query runs.
        /// </summary>
        protected virtual void am_CustomizeSelectInputArgs(AB_SelectInputArgs<MSG_MessageEntity> inArgs)
        {
        }

        // GET: AB_Messages/Detail?id=&mode=
        [HttpGet]
        [AB_AjaxOnly]
        public virtual JsonResult Detail(string id, string mode)
        {
            // The current user drives the access checks below and becomes the author of a reply.
            UsersEntity acceleratorUser = AB_DataPropertyController.ap_UserEntity as UsersEntity;

            // The partial views read ViewBag.Mode to render the chosen mode.
            ViewBag.Mode = mode;

            if (mode == "open")
            {
                AB_FetchReturnArgs fetchReturn = _FetchByUniqueId(id, mode);
                if (fetchReturn.ap_IsSuccess && fetchReturn.ap_OutputEntity != null)
                {
                    MSG_MessageEntity entity = fetchReturn.ap_OutputEntity as MSG_MessageEntity;
                    // Only the sender or a listed recipient may open the message; Recipients is
                    // populated because _FetchByUniqueId requests recipient loading.
                    if (entity.SenderUserId == acceleratorUser.UserIDID || entity.Recipients.Any(r => r.RecipientId == acceleratorUser.UserIDID))
                    {
                        string resultHtml = this.am_RenderView("_MessagesDetail", entity);
                        string resultTitleHtml = this.am_RenderView("_MessagesDetailTitle", entity);
                        // A user viewing a message they sent gets canReplyAndSend false; a
                        // recipient gets true.
                        bool canReplyAndSend = (entity.SenderUserId != acceleratorUser.UserIDID);
                        return AB_JsonResult("OK", "", resultHtml,
                            dataObject: new { resultTitleHtml, canReplyAndSend });
                    }
                    else
                    {
                        return AB_JsonNotAuthorizedResult();
                    }
                }
                else
                {
                    // A failed fetch or a missing entity returns all fetch messages joined with ";
                    // ".
                    return AB_JsonErrorResult(String.Join("; ", fetchReturn.am_MessageList()));
                }
            }
            else if (mode == "new")
            {
                // New message
                MSG_MessageEntity entity = new MSG_MessageEntity();
                // The hook runs before the entity goes into TempData, so any defaults it sets,
                // such as reference fields, carry through to New.
                am_CustomizeNewMessageBeforeInsert(entity);
                TempData[MESSAGES_NEW_ENTITY_KEY] = entity;   // Uploaded files is also stored in temp storage

                string resultHtml = this.am_RenderView("_MessagesDetail", entity);
                string resultTitleHtml = this.am_RenderView("_MessagesDetailTitle", entity);
                return AB_JsonResult("OK", "", resultHtml,
                    dataObject: new { resultTitleHtml });
            }
            else if (mode == "reply")
            {
                // Reply
                AB_FetchReturnArgs fetchReturn = _FetchByUniqueId(id, mode);
                if (fetchReturn.ap_IsSuccess && fetchReturn.ap_OutputEntity != null)
                {
                    MSG_MessageEntity replyToEntity = fetchReturn.ap_OutputEntity as MSG_MessageEntity;
                    // The same sender-or-recipient rule as open mode, checked before building a
                    // reply.
                    if (!(replyToEntity.SenderUserId == acceleratorUser.UserIDID || replyToEntity.Recipients.Any(r => r.RecipientId == acceleratorUser.UserIDID)))
                    {
                        return AB_JsonNotAuthorizedResult();
                    }
                    // The reply is derived from the fetched message and stamped with the current
                    // user's ID.
                    MSG_MessageEntity entity = replyToEntity.CreateReplyMessage(acceleratorUser.UserID);
                    TempData[MESSAGES_NEW_ENTITY_KEY] = entity;    // Uploaded files is also stored in temp storage

                    // The partial uses InReplyToEntity to show the message being answered.
                    ViewBag.InReplyToEntity = replyToEntity;
                    string resultHtml = this.am_RenderView("_MessagesDetail", entity);
                    string resultTitleHtml = this.am_RenderView("_MessagesDetailTitle", entity);
                    return AB_JsonResult("OK", "", resultHtml,
                        dataObject: new { resultTitleHtml });
                }
                else
                {
                    return AB_JsonErrorResult(String.Join("; ", fetchReturn.am_MessageList()));
                }
            }
            else
            {
                // Unknown mode
                return AB_JsonErrorResult("Invalid mode");
            }
        }

        /// <summary>
        /// The id is a unique key parsed into a filter entity's properties; the misc params ask the
        /// fetch to mark the message as read, load its recipients and load parent messages up to
        /// three levels deep. Because reply mode uses this too, preparing a reply also marks the
        /// original as read.
        /// </summary>
        private AB_FetchReturnArgs _FetchByUniqueId(string id, string mode)
        {
            MSG_MessageEntity filter = new MSG_MessageEntity();
            filter.ap_UniqueKey = id;
            filter.am_ParseUniqueKeyIntoProperties();
            var inArgs = new AB_FetchInputArgs<MSG_MessageEntity>(filter);
            inArgs.am_AddMiscParam(Statics.FetchMessageAndMarkAsRead_Param, "Y");
            inArgs.am_AddMiscParam(Statics.GetMessageRecipients_Param, true);
            inArgs.am_AddMiscParam(Statics.GetMessageParents_Param, "Y");
            inArgs.am_AddMiscParam(Statics.GetMessageParents_Param_MaxDepth, 3);
            MSG_MessageVM viewModel = new MSG_MessageVM();
            AB_FetchReturnArgs outArgs = viewModel.am_Fetch(inArgs);
            return outArgs;
        }

        // GET: AB_Messages/ReferredItem?rn=&rk=
        [HttpGet]
        public ActionResult ReferredItem(string rn, string rk)
        {
            // Both the reference name and key arrive base64-encoded and are decoded before the
            // redirect.
            string referenceName = rn.am_FromBase64String();
            string referenceKey = rk.am_FromBase64String();

            return am_RedirectToReference(referenceName, referenceKey);
        }

        // GET: AB_Messages/SearchResults
        [HttpGet]
        [AB_RequestThrottle]
        [AB_AjaxOnly]
        public virtual JsonResult SearchResults()
        {
            // Initialize the model
            AB_MessagesModel model = am_NewMessagesModel();

            // Retrieve from query string and other places
            model.ap_PagingModel.am_AssignRefreshParams(Request.Params);

            // Load dynamic data
            model.ap_PagingModel.UpdateSearchResults(am_CustomizeSelectInputArgs);

            // Render the view
            ViewBag.Action = "Index";
            // The paging model's container id, margin and label settings go to the pager partials
            // so the client can place the refreshed pieces.
            ViewBag.Controller = "Messages";
            ViewBag.ParentId = model.ap_PagingModel.ParentId;
            ViewBag.NoMargin = model.ap_PagingModel.NoMargin;
            ViewBag.LabelFormat = model.ap_PagingModel.LabelFormat;
            // The results and three pager fragments are rendered separately and returned in one
            // JSON response, so the client can replace each part.
            string resultHtml = this.am_RenderView("SearchResults", model);
            string pagerLinksHtml = this.am_RenderView("_Pager_Links", model.ap_PagingModel);
            string pagerPageSizeControlHtml = this.am_RenderView("_Pager_PageSizeControl", model.ap_PagingModel);
            string pagerResultsCountHtml = this.am_RenderView("_Pager_ResultsCount", model.ap_PagingModel);

            return AB_JsonResult("OK", "", resultHtml, dataObject: new { pagerLinksHtml, pagerPageSizeControlHtml, pagerResultsCountHtml });
        }

        // GET: AB_Messages/Messages
        [HttpGet]
        [AB_RequestThrottle]
        public virtual ActionResult Messages(string rn, string rk, string rt)
        {
            // Initialize the model
            AB_MessagesModel model = am_NewMessagesModel(rn.am_FromBase64String(), rk.am_FromBase64String(), rt.am_FromBase64String());

            // Load dynamic data
            model.ap_PagingModel.UpdateSearchResults(am_CustomizeSelectInputArgs);

            // Render the view
            return View(model);
        }

        // GET: AB_Messages/MessagesPage
        [HttpGet]
        [AB_RequestThrottle]
        [AB_AjaxOnly]
        public virtual JsonResult MessagesPage()
        {
            // Initialize the model
            AB_MessagesModel model = am_NewMessagesModel();

            // Retrieve from query string and other places
            model.ap_PagingModel.am_AssignRefreshParams(Request.Params);

            // Load dynamic data
            model.ap_PagingModel.UpdateSearchResults(am_CustomizeSelectInputArgs);

            // Render part of the view
            ViewBag.ParentId = "x-js-messagesmodelresults";
            // Unlike SearchResults, this widget uses fixed container and label settings rather
            // than values from the paging model.
            ViewBag.LabelFormat = "IconOnly";
            ViewBag.NoMargin = true;
            ViewBag.MessagesWidget = true;
            string resultHtml = this.am_RenderView("MessagesPage", model);
            string pagerLinksHtml = this.am_RenderView("_Pager_Links", model.ap_PagingModel);
            string pagerPageSizeControlHtml = this.am_RenderView("_Pager_PageSizeControl", model.ap_PagingModel);
            string pagerResultsCountHtml = this.am_RenderView("_Pager_ResultsCount", model.ap_PagingModel);

            return AB_JsonResult("OK", "", resultHtml, dataObject: new { pagerLinksHtml, pagerPageSizeControlHtml, pagerResultsCountHtml });
        }

        /// <summary>
        /// Empty by default; Detail calls it only in "new" mode, before the entity is stored in
        /// TempData.
        /// </summary>
        protected virtual void am_CustomizeNewMessageBeforeInsert(MSG_MessageEntity entity)
        {
        }

        // POST: AB_Messages/New
        [HttpPost]
        [AB_RequestThrottle]
        public virtual async Task<JsonResult> New(MSG_MessageEntity model)
        {
            // An invalid post re-renders the detail panel with the posted values and returns it
            // with the validation error.
            if (!ModelState.IsValid)
            {
                string errorResultHtml = this.am_RenderView("_MessagesDetail", model);
                return AB_JsonErrorResult("Validation Error", errorResultHtml);
            }
            try
            {
                // If nothing is in TempData, for example because Detail was not called first or
                // the value was already read, a blank entity is used.
                MSG_MessageEntity entity = TempData[MESSAGES_NEW_ENTITY_KEY] as MSG_MessageEntity ?? new MSG_MessageEntity();
                // Stored reference values win, and a posted value is used only when the stored one
                // is null; for example a stored key "A1" overrides a posted "B2". Results are
                // trimmed, and a null stays null.
                entity.InReferenceToName = (entity.InReferenceToName ?? model.InReferenceToName)?.Trim();
                entity.InReferenceToKey = (entity.InReferenceToKey ?? model.InReferenceToKey)?.Trim();
                entity.InReferenceToTitle = (entity.InReferenceToTitle ?? model.InReferenceToTitle)?.Trim();
                // Subject and body always come from the post, replacing anything on the stored
                // entity.
                entity.Subject = model.Subject;
                entity.Body = model.Body;
                // A new Guid is assigned only when the entity has no MessageId yet, so an existing
                // id is kept.
                if (!entity.MessageId.HasValue)
                    entity.MessageId = Guid.NewGuid();
                // Process uploaded files
                if (Request.Files.Count > 0)
                {
                    var uploadedFiles = AB_FileUploadHelper.am_GetUploadedFiles(Request);
                    var savePaths = uploadedFiles.Select(f => f.ap_SavePath);
                    // HasAttachments is set only when at least one uploaded file has a save path.
                    if (savePaths.Any())
                    {
                        entity.HasAttachments = true;
                        MSG_MessageAttachmentAdder adder = new MSG_MessageAttachmentAdder();
                        var module = ap_FrameworkHelper.am_GetModuleByModuleName("Message");
                        // This exception and a failed attachment add are both caught below and
                        // returned as a JSON error.
                        if (module == null) throw new InvalidOperationException("Website system must include 'Message' module");
                        if (!adder.AddMessageAttachments(module, entity, savePaths.ToArray()))
                        {
                            throw new Exception(String.Join("; ", adder.Messages));
                        }
                    }
                }
                // The insert result decides the response: empty success JSON, or the insert
                // messages joined with "; ".
                AB_InsertReturnArgs insertReturn = new MSG_MessageVM().am_Insert(new AB_InsertInputArgs<MSG_MessageEntity>(entity));
                if (insertReturn.ap_IsSuccess)
                {
                    return AB_JsonResult();
                }
                else
                {
                    return AB_JsonErrorResult(String.Join("; ", insertReturn.am_MessageList()));
                }
            }
            catch (Exception ex)
            {
                // Any exception in the save path becomes a JSON error carrying the flattened
                // message and the exception.
                return AB_JsonErrorResult(ex.am_FlattenedMessage(), "", ex);
            }
        }
    }
}
