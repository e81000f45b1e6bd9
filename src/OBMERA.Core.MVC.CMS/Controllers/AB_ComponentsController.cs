/*
 * Serves JSON to client-side components: a comments demo kept per user in session state, and a
 * listing module that can come back as data, as rendered HTML, or as both. Both comment actions go
 * through the same session-backed list, so a POST appends to the list that later GETs return.
 */
using OBMERA.Core.MVC.Base.Controllers;
using OBMERA.Core.MVC.Base.Infrastructure.Extensions;
using OBMERA.Core.MVC.Base.Infrastructure.Helpers;
using OBMERA.Core.MVC.CMS.Models;
using OBMERA.Core.MVC.CMS.Models.Components;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace OBMERA.Core.MVC.CMS.Controllers
{
    public class AB_ComponentsController : AB_BaseController
    {
        /// <summary>
        /// Reads the comment list from session and stores a two-entry seed list the first time it
        /// is read in a session. Callers change the returned list in place, so additions persist
        /// without being written back to Session.
        /// </summary>
        private List<AB_CommentModel> _Comments
        {
            get
            {
                var _comments = Session["Comments"] as List<AB_CommentModel>;
                if (_comments == null)
                {
                    _comments = new List<AB_CommentModel>()
                    {
                        new AB_CommentModel(){ id= 1, author = "Alex Sample", text = "This is one comment"},
                        new AB_CommentModel(){ id= 2, author = "Robin Example", text = "This is *another* comment"}
                    };
                    Session["Comments"] = _comments;
                }
                return _comments;
            }
        }

        #region Comments demo
        [HttpGet]
        public JsonResult Comments()
        {
            return this.AB_JsonResult("OK", data: _Comments);
        }
        [HttpPost]
        public JsonResult Comments(string author, string text)
        {
            // A new id is one more than the current highest; with the seeded ids 1 and 2, the
            // first posted comment gets 3.
            var id = _Comments.Max(c => c.id) + 1;
            _Comments.Add(new AB_CommentModel()
            {
                id = id,
                author = author,
                text = text
            });
            return this.AB_JsonResult("OK", data: _Comments);
        }
        #endregion

        [HttpGet]
        public JsonResult Listings(int moduleId, bool? render, bool? nodata, string template)
        {
            AB_ListingListModel m;
            try
            {
                // A module that cannot be loaded comes back as a JSON error rather than an
                // unhandled exception.
                m = new AB_ListingListModel(moduleId);
            }
            catch(Exception ex)
            {
                return this.AB_JsonErrorResult(ex.Message);
            }

            string str = null;
            if (render == true)
            {
                // The template name reaches the listing view only through ViewBag, so it has to be
                // set before rendering.
                ViewBag.Template = template;
                try
                {
                    str = this.am_RenderView(
                        "~/Views/AB_Components/AB_ListingList.cshtml",
                        m
                    );
                }
                catch (Exception ex)
                {
                    // A rendering failure becomes the exception view's HTML, and the response is
                    // still reported as OK.
                    str = this.am_RenderView("ExceptionContent", ex);
                }

            }
            // Only an explicit true counts for the nullable flags: with both omitted, the response
            // carries the model as data and null content.
            return this.AB_JsonResult(
                "OK",
                content: str,
                data: nodata != true ? m : null
            );
        }
    }
}
